using System;
using TPGEUtilities;
using Xunit;

namespace Tests
{
    public class TPGEUtilitiesTests
    {
        readonly TPGEUtility tools = new TPGEUtility();

        [Fact]
        public void TxPaths_CodeByRelease()
        {
            // 7000 series: T1..T4, Top, then B1..B4, Bottom from 8; 5000 series: Top 0, Bottom 8.
            Assert.Equal(9, tools.GetPath(2, "B2"));
            Assert.Equal(12, tools.GetPath(2, "Bottom(All)"));
            Assert.Equal(8, tools.GetPath(2, 5));
            Assert.Equal(8, tools.GetPath(50, "Bottom"));
            Assert.Equal(8, tools.GetPath(85, 3));
            Assert.Equal("B1", tools.GetPathName(5));
            Assert.Equal("B2", tools.GetChamberPathName("Gen A", 3));
        }

        [Fact]
        public void LatLongAndRangeBearing_AreInverse()
        {
            double lat = 0, lng = 0, range = 0, brg = 0;
            tools.CalculateLatitudeLongitude(false, 10, 45, 0, 0, 40, -3, ref lat, ref lng);
            tools.CalculateRangeBrgPosition(0, lat, lng, 0, 0, 40, -3, ref range, ref brg);
            Assert.Equal(10, range, 6);
            Assert.Equal(45, brg, 6);
            // 60 NM due north at the equator is about one degree of latitude.
            tools.CalculateLatitudeLongitude(false, 60, 0, 0, 0, 0, 10, ref lat, ref lng);
            Assert.Equal(1.0, lat, 1);
            Assert.Equal(10, lng, 9);
        }

        [Fact]
        public void LatLong_WrapsLongitudeAndUsesThePolarPlane()
        {
            double lat = 0, lng = 0;
            tools.CalculateLatitudeLongitude(false, 60, 90, 0, 0, 0, 179.5, ref lat, ref lng);
            Assert.True(lng < -179 && lng > -180);
            tools.CalculateLatitudeLongitude(false, 0, 0, 0, 0, 85, 20, ref lat, ref lng);
            Assert.Equal(85, lat, 6);
            Assert.Equal(20, lng, 6);
        }

        [Fact]
        public void LatLong_SouthPolarPlane_KeepsOwnLongitudeAndBearing()
        {
            // 50 NM due east of 85 S 90 E lies east of own longitude, and maps back to the same range and bearing.
            double lat = 0, lng = 0, range = 0, brg = 0;
            tools.CalculateLatitudeLongitude(false, 50, 90, 0, 0, -85, 90, ref lat, ref lng);
            Assert.InRange(lng, 99, 100);
            tools.CalculateRangeBrgPosition(0, lat, lng, 0, 0, -85, 90, ref range, ref brg);
            Assert.Equal(50, range, 6);
            Assert.Equal(90, brg, 6);
        }

        [Fact]
        public void ChamberPower_TakesTheLossOfTheBearingSector()
        {
            foreach (string loss in new[] { "5", "1", "3", "1", "15", "1", "0", "1" })
                tools.ChamberPathLoss.Add(loss);
            Assert.Equal(37, tools.GetChamberPower(90, 10));
            Assert.Equal(25, tools.GetChamberPower(359, 0));
            Assert.Equal(20, tools.GetChamberPower(180, 0));
        }

        [Fact]
        public void Tracks_VelocityVectors()
        {
            double vx = 0, vy = 0, v = 0, track = 0;
            tools.GetRectFromPolar(270, 100, ref vx, ref vy);
            tools.GetPolarFromRect(vx, vy, ref v, ref track);
            Assert.Equal(100, v, 9);
            Assert.Equal(-90, track, 9);
            Assert.Equal(270, tools.AdjustTrackTo360Interval(-90));
        }

        [Fact]
        public void Labels_MapToTheirCodesPerVersion()
        {
            Assert.Equal(5, tools.GetGPSAntennaLateral("2 m Right", 2));
            Assert.Equal(3, tools.GetGPSAntennaLateral("GAOLat > 4 m Left", 3));
            Assert.Equal(0, tools.GetGPSAntennaLateral("GAOLat > 4 m Left", 2));
            Assert.Equal(6, tools.GetASEPS("Downed Aircraft", 1));
            Assert.Equal(6, tools.GetASEPS("Aircraft in Distress - Automatic Activation", 3));
            Assert.Equal(2, tools.GetUATAGState("On Ground"));
            Assert.Equal(3, tools.GetSL("Sensitivity Level 3"));
            Assert.Equal("Sensitivity Level 3", tools.GetSLName(3));
        }

        [Fact]
        public void ProductKeyCheck_Refuses()
        {
            // Under Mono kernel32 is absent: no serial, and no key passes.
            string serial = tools.GetVolumeSerial("C");
            Assert.Equal("", serial);
            Assert.False(tools.ValidateHD("ANY-KEY", serial));
            Assert.False(tools.ValidateHD("ANY-KEY", "1234ABCD"));
            Assert.False(tools.IsTTGDemo("DEMO"));
            Assert.False(tools.IsDO260CInclude("ANY-KEY"));
        }

        [Fact]
        public void ReleaseNumbers_NameTheModel()
        {
            Assert.True(tools.IsTTG7000(2) && tools.Is7000(2) && !tools.IsRGS2000NG(2));
            Assert.True(tools.IsRGS2000NG(21) && tools.Is7000(21));
            Assert.True(tools.IsTTG5000(55) && !tools.IsATC5000NG(55) && !tools.Is7000(55));
            Assert.True(tools.IsATC5000NG(80) && !tools.IsTTG5000(80));
        }

        [Fact]
        public void NumberBases_RoundTrip()
        {
            Assert.Equal("1F", tools.GetHexFormat("11111"));
            Assert.Equal("37", tools.GetOctalFormat("11111"));
            Assert.Equal("077", tools.StringHextoStringOctal("3F"));
            Assert.Equal("03F", tools.StringOctaltoStringHex("077"));
            Assert.Equal("000111111", tools.GetBinFormat(eFieldFormats.OCT, "77", 9));
            Assert.Equal(new byte[] { 0x12, 0xAB }, tools.StringToByteArray("12AB"));
            Assert.Equal("AB12", tools.GetString(new byte[] { 0x12, 0xAB }, "X2", true));
            Assert.Equal(new byte[] { 0x01 }, tools.GetBytesAsc("1"));
        }

        [Fact]
        public void AltitudeCodes_DecodeToFeet()
        {
            // 25-ft code: 1040 steps is 25000 ft; Gillham code of 100-ft steps from -1200 ft.
            Assert.Equal(25000, tools.DecodedAltitude(tools.GetModeSAltitudeCode(1040), false));
            Assert.Equal(3500, tools.DecodedAltitude(tools.GetModeCAltitudeCode(47), false));
            Assert.Equal(0, tools.DecodedAltitude(0, false));
        }

        [Fact]
        public void MaskFields_FormatAndRead()
        {
            Assert.Equal("00FF", tools.FieldFormat(255, "H", "4"));
            Assert.Equal(255, tools.FieldValue("FF", "H"));
            Assert.Equal(0, tools.FieldValue("xyz", "O"));
        }

        [Fact]
        public void ModeSFrames_EncodeParityAndSplit()
        {
            // DF17 squitter of 4840D6: PI is the parity alone (576098); the split puts the address in AA.
            byte df = 0, ca = 0, bds = 0, iis = 0;
            string me = "", frame = "";
            uint pi = 0, ap0 = 0;
            tools.SplitFrameMessage(0x4840D6, 0, 1, 112, "8D000000202CC371C32CE0000000", ref df, ref ca, ref me, ref pi, ref frame);
            Assert.Equal("8D4840D6202CC371C32CE0576098", frame);
            Assert.Equal(new object[] { 17, 5, "202CC371C32CE0", 0x576098u }, new object[] { (int)df, (int)ca, me, pi });
            // A reply's AP is the parity plain over its address; an interrogation's (mode 8) over the
            // address as the uplink carries it.
            ushort[] bytes = new ushort[14];
            string bits = tools.GetBinFormat("20001838000000", 56);
            tools.Encoding_ByMode(9, 56, 0, 0, ref bits, ref bytes, ref ap0);
            tools.Encoding_ByMode(9, 56, 0xABCDEF, 0, ref bits, ref bytes, ref pi);
            Assert.Equal(0xABCDEFu, pi ^ ap0);
            Assert.Equal(0x20, bytes[0]);
            tools.Encoding_ByMode(8, 56, 0, 0xABCDEF, ref bits, ref bytes, ref pi);
            Assert.NotEqual(0xABCDEFu, pi ^ ap0);
            // UF4 asking for BDS 1,7 (RR 17, RRS 7) by extended data readout (DI 7), IIS 3.
            bool enhanced = false;
            tools.GetEnhancedInfo("208F3700000000", ref enhanced, ref bds, ref iis);
            Assert.Equal(new object[] { true, (byte)0x17, (byte)3 }, new object[] { enhanced, bds, iis });
        }

        [Fact]
        public void ReplyCode_ToOctalABCD()
        {
            // Reply order C1 A1 C2 A2 C4 A4 B1 D1 B2 D2 B4 D4: A4, D1, C1 and B4 land on their octal digits.
            Assert.Equal(Convert.ToInt32("4000", 8), tools.TransmissionCodetoABCD(1 << 6));
            Assert.Equal(Convert.ToInt32("0001", 8), tools.TransmissionCodetoABCD(1 << 4));
            Assert.Equal(Convert.ToInt32("0010", 8), tools.TransmissionCodetoABCD(1 << 11));
            Assert.Equal(Convert.ToInt32("0400", 8), tools.TransmissionCodetoABCD(1 << 1));
        }

        [Fact]
        public void GeneratorPower_CodeBelowTheModesTop()
        {
            // 7000 low power is -90..-20 dBm: -30 is 10 dB below its top, -100 held at the bottom (70);
            // very low power where the processor is not ready for it falls back to low.
            Assert.Equal(10, tools.GetPower(2, -30, eScenarioMode.LowPower, true, false));
            Assert.Equal(70, tools.GetPower(2, -100, eScenarioMode.LowPower, true, false));
            Assert.Equal(10, tools.GetPower(2, -30, eScenarioMode.VeryLow, true, false));
            Assert.Equal(0, tools.GetPower(2, -40, eScenarioMode.VeryLow, true, true));
        }
    }
}
