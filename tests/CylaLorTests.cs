using System;
using System.Text;
using CylaLor;
using Xunit;

namespace Tests
{
    // The extended squitter ME fields (7 bytes) below are built by hand from the DO-260 layouts.
    public class CylaLorTests
    {
        static byte[] Hex(string s)
        {
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
            return b;
        }

        // TC 4, category 0, then the 6-bit characters K L M 1 0 2 3 space:
        // 001011 001100 001101 110001 110000 110010 110011 100000.
        [Fact]
        public void IdentificationSquitterGivesTypeCategoryAndCallsign()
        {
            EVMENIADecoder dec = new EVMENIADecoder();
            dec.DecodeIdentificationSquitter(Hex("202CC371C32CE0"));
            Assert.Equal(4, dec.FormatTypeCode);
            Assert.Equal(0, dec.Category);
            Assert.Equal("KLM1023 ", Encoding.ASCII.GetString(dec.Ident));
        }

        // TC 11. Altitude code 0xC38 has Q = 1, giving 1560 * 25 - 1000 = 38000 ft.
        // Even frame: lat 93000, lon 51372; odd frame: lat 74158, lon 50194. The CPR pair
        // resolves to 52.2572 N, 3.9194 E from the even frame.
        [Fact]
        public void AirbornePositionNeedsBothParitiesAndFollowsTheNewestFrame()
        {
            EVMENIADecoder dec = new EVMENIADecoder();
            dec.DecodeAirbornePositionSquitter(Hex("58C386435CC412"));
            Assert.Equal(38000.0, dec.Altitude);
            Assert.True(dec.AltitudeAvailable);
            Assert.Equal(0.0, dec.Latitude);

            dec.DecodeAirbornePositionSquitter(Hex("58C382D690C8AC"));
            Assert.Equal(11, dec.FormatTypeCode);
            Assert.Equal(52.2572, dec.Latitude, 4);
            Assert.Equal(3.9194, dec.Longitude, 4);
        }

        // Subtype 1: east-west raw 9 with the west sign, north-south raw 160 with the south sign:
        // 8 kt west, 159 kt south, 159.2 kt over ground on a track of 182.88 (-177.12) degrees.
        [Fact]
        public void VelocitySquitterCombinesBothComponents()
        {
            EVMENIADecoder dec = new EVMENIADecoder();
            dec.DecodeVelocitySquitter(Hex("99440994083817"));
            Assert.True(dec.VelocityValid);
            Assert.Equal(Math.Sqrt(8 * 8 + 159 * 159), dec.Velocity, 6);
            Assert.Equal(182.88 - 360, dec.Heading, 2);

            dec.DecodeVelocitySquitter(Hex("99440014083817"));   // east-west raw 0: not available
            Assert.False(dec.VelocityValid);
            Assert.False(dec.HeadingValid);
        }

        // Subtype 3 with the heading status bit (0x04 of byte 1) set, raw heading 512 and raw
        // airspeed 251: heading 180 degrees, 250 kt.
        [Fact]
        public void AirspeedSquitterTakesHeadingValidFromItsStatusBit()
        {
            EVMENIADecoder dec = new EVMENIADecoder();
            dec.DecodeVelocitySquitter(Hex("9B06001F600000"));
            Assert.True(dec.HeadingValid);
            Assert.Equal(180.0, dec.Heading);
            Assert.Equal(250.0, dec.Velocity);
        }

        [Fact]
        public void ZeroAltitudeCodeAndShortBuffer()
        {
            EVMENIADecoder dec = new EVMENIADecoder();
            dec.DecodeAirbornePositionSquitter(Hex("58000000000000"));
            Assert.False(dec.AltitudeAvailable);
            Assert.Throws<IndexOutOfRangeException>(() => dec.DecodeIdentificationSquitter(Hex("202CC3")));
        }
    }
}
