using UATencoding;
using Xunit;

namespace Tests
{
    public class UATencodingTests
    {
        readonly CUatEncoder enc = new CUatEncoder();

        // One LSB is 180/2^23 degrees: 45 deg is 2^21; negatives are two's complement in 23 bits
        // for latitude, and longitude is taken as 0..360 in 24 bits.
        [Fact]
        public void LatitudeAndLongitudeEncodeInUnitsOf180Over2To23()
        {
            Assert.Equal(2097152u, enc.latEncode(45.0));
            Assert.Equal(8388608u - 2097152u, enc.latEncode(-45.0));
            Assert.Equal(2097152u, enc.latEncode(405.0));
            Assert.Equal(4194304u, enc.lngEncode(90.0));
            Assert.Equal(12582912u, enc.lngEncode(-90.0));
        }

        // 25 ft steps from -1000 ft (code 1), rounded to the nearest step.
        [Theory]
        [InlineData(-2000.0, 1)]
        [InlineData(0.0, 41)]
        [InlineData(12.4, 41)]
        [InlineData(12.6, 42)]
        [InlineData(10000.0, 441)]
        public void AltitudeEncodesIn25FootSteps(double feet, int code)
        {
            Assert.Equal((ushort)code, enc.altEncode(feet));
        }

        // Each band starts at the code where the previous one ends: 28500 ft -> 1181,
        // 43200 -> 2161, 60000 -> 2833, 90000 -> 3133, 2e6 -> 6953.
        [Theory]
        [InlineData(-1500.0, 0)]
        [InlineData(0.0, 41)]
        [InlineData(30000.0, 1281)]
        [InlineData(50000.0, 2433)]
        [InlineData(70000.0, 2933)]
        [InlineData(100000.0, 3153)]
        [InlineData(2500000.0, 7453)]
        [InlineData(4000000.0, 8191)]
        public void HvaAltitudeUsesOneStepPerBand(double feet, int code)
        {
            Assert.Equal((ushort)code, enc.hvaaltEncode(feet));
        }

        // A target 1 NM north or 10 NM east of a station at the equator (earth radius 3443.9185 NM).
        [Fact]
        public void RangeOffsetIsAbout154Point44PerNauticalMile()
        {
            double oneNmInDeg = 180.0 / System.Math.PI / 3443.9185;
            Assert.Equal(154, enc.calcRangeOffset(0, 0, 1000, oneNmInDeg, 0, 1000));
            Assert.Equal(1544, enc.calcRangeOffset(0, 0, 1000, 0, 10 * oneNmInDeg, 1000));
        }

        // 360 kt is 0.1 NM/s, which is 1/600 degree per second at the equator; 600 ft/min is 10 ft/s.
        [Fact]
        public void IncrementsTurnSpeedTrackAndRateIntoPerSecondSteps()
        {
            double dLat = 0, dLng = 0, dAlt = 0;
            enc.increments(0, 360, 90, 600, ref dLat, ref dLng, ref dAlt);
            Assert.Equal(0.0, dLat, 9);
            Assert.Equal(1.0 / 600, dLng, 9);
            Assert.Equal(10.0, dAlt, 9);

            enc.increments(89.5, 360, 90, 0, ref dLat, ref dLng, ref dAlt);
            Assert.Equal(0.0, dLng);
        }
    }
}
