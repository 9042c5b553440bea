/*
 * Tests build VCOM packets byte by byte, feed them to vcomParser.updateParmsList and endParmsList,
 * and check the returned bytes as hex text and the report rows. Packet writes the counter and the
 * record count and places each record that Target fills. One parser persists across the calls in a
 * test, so later calls are checked against what it tracked earlier. Each message ends in
 * 00-FF-FF-FF, which is the whole result when nothing is sent.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using simulationMode;
using Xunit;

namespace Tests
{
    // Packets are built by hand: a 15-byte MTGCOUNTER (header 4, size 15, cycle, target count,
    // type) followed by 277-byte MTGPARAM records.
    public class simulationModeTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts with a parser that
        /// tracks no targets.
        /// </summary>
        readonly vcomParser parser = new vcomParser();

        static byte[] Packet(params byte[][] records)
        {
            // A count of n needs exactly 15 + 277n bytes, which is what the missing-record case in
            // the last test cuts short.
            byte[] b = new byte[15 + 277 * records.Length];
            // On a little-endian machine, 15 × 2^32 + 4 = 64424509444 puts 4 in bytes 0–3 and 15
            // in bytes 4–7.
            BitConverter.GetBytes(64424509444ul).CopyTo(b, 0);
            BitConverter.GetBytes((ushort)records.Length).CopyTo(b, 12);
            for (int i = 0; i < records.Length; i++)
                records[i].CopyTo(b, 15 + 277 * i);
            return b;
        }

        // id at 8, time 10:00:sec at 12, active at 28, flight id at 29, lat at 54, address at 182,
        // Mode S equipped at 194.
        static byte[] Target(int id, byte active, uint sec, double lat, string address)
        {
            byte[] r = new byte[277];
            BitConverter.GetBytes(id).CopyTo(r, 8);
            // The hour 10 goes at 12, and the minute at 16 stays zero, giving 10:00:sec.
            BitConverter.GetBytes(10u).CopyTo(r, 12);
            BitConverter.GetBytes(sec).CopyTo(r, 20);
            r[28] = active;
            Encoding.ASCII.GetBytes("TEST").CopyTo(r, 29);
            BitConverter.GetBytes(lat).CopyTo(r, 54);
            Encoding.ASCII.GetBytes(address).CopyTo(r, 182);
            r[194] = 1;
            return r;
        }

        static string Hex(byte[] b) { return BitConverter.ToString(b); }

        [Fact]
        public void NewTargetIsSentWholeAndAChangeSendsOnlyThatField()
        {
            ArrayList report = new ArrayList();
            byte[] first = parser.updateParmsList(Packet(Target(5, 1, 0, 45.0, "ABCDEF")), report);

            // The id comes out big-endian as 00-00-00-05, and TEST is padded with four 0x20 bytes
            // even though the record holds zeros there.
            Assert.StartsWith("00-00-00-05-00-0F-00-01-00-02-00-00-54-45-53-54-20-20-20-20", Hex(first));
            // The address text ABCDEF appears as the bytes AB CD EF, in the same swapped 16-bit
            // order as the float below.
            Assert.Contains("00-0E-CD-EF-00-AB", Hex(first));
            Assert.EndsWith("00-FF-FF-FF", Hex(first));
            ArrayList row = (ArrayList)report[0];
            Assert.Equal(5, row[(int)ReportFields.INTRUDER_ID]);
            Assert.Equal("ABCDEF", row[(int)ReportFields.MODE_S_ADDRESS]);
            Assert.Equal("TEST", row[(int)ReportFields.IDENT]);
            // The latitude written as the double 45.0 is reported as the float 45.
            Assert.Equal(45f, row[(int)ReportFields.LATITUDE]);

            // 46.0f is 42 38 00 00, sent as 00 00 42 38; the longitude stays 0.
            byte[] second = parser.updateParmsList(Packet(Target(5, 1, 1, 46.0, "ABCDEF")), report);
            // The seconds also changed from 0 to 1, yet only the latitude is in the output.
            Assert.Equal("00-00-00-05-00-04-00-00-00-00-42-38-00-00-00-00-00-FF-FF-FF", Hex(second));
        }

        [Fact]
        public void TargetWhoseAddressArrivesLaterIsThenSentWhole()
        {
            ArrayList report = new ArrayList();
            // The result of this first cycle is not checked; only the cycle where the address
            // appears is checked.
            parser.updateParmsList(Packet(Target(5, 1, 0, 45.0, "")), report);
            byte[] second = parser.updateParmsList(Packet(Target(5, 1, 1, 45.0, "ABCDEF")), report);
            Assert.StartsWith("00-00-00-05-00-0F-00-01-00-02", Hex(second));
            Assert.Contains("00-0E-CD-EF-00-AB", Hex(second));
        }

        // The velocity (74) and the one-byte true/magnetic flag (82) change together: both are sent.
        [Fact]
        public void OneByteFieldAfterAChangedFieldIsSent()
        {
            ArrayList report = new ArrayList();
            parser.updateParmsList(Packet(Target(5, 1, 0, 45.0, "ABCDEF")), report);
            byte[] r = Target(5, 1, 1, 45.0, "ABCDEF");
            BitConverter.GetBytes(100f).CopyTo(r, 74);
            r[82] = 1;
            // The expected bytes end with the flag value 1 written at offset 82.
            Assert.Contains("00-07-00-01", Hex(parser.updateParmsList(Packet(r), report)));
        }

        [Fact]
        public void EndParmsListDeactivatesEveryTrackedTarget()
        {
            ArrayList report = new ArrayList();
            parser.updateParmsList(Packet(Target(5, 1, 0, 45.0, "ABCDEF")), report);
            // The report is cleared so that report[0] below is the row that endParmsList adds.
            report.Clear();

            Assert.Equal("00-00-00-05-00-01-00-00-00-FF-FF-FF", Hex(parser.endParmsList(report)));
            Assert.Equal((byte)0, ((ArrayList)report[0])[(int)ReportFields.ACTIVE]);
            // After a target has been ended it is no longer tracked, so a second call sends only
            // the terminator.
            Assert.Equal("00-FF-FF-FF", Hex(parser.endParmsList(report)));
        }

        // LongTimeNoSee 5: a target last seen at 10:00:00 expires in a cycle at 10:00:20.
        [Fact]
        public void TargetNotSeenForLongTimeNoSeeIsDeactivated()
        {
            ArrayList report = new ArrayList();
            parser.LongTimeNoSee = 5;
            parser.updateParmsList(Packet(Target(5, 1, 0, 45.0, "ABCDEF")), report);
            // Target 5 was last seen 20 seconds ago, which is more than 5, so its deactivation is
            // added after target 6.
            byte[] later = parser.updateParmsList(Packet(Target(6, 1, 20, 45.0, "ABCDEF")), report);

            Assert.EndsWith("00-00-00-05-00-01-00-00-00-FF-FF-FF", Hex(later));
            Assert.Equal("00-00-00-06-00-01-00-00-00-FF-FF-FF", Hex(parser.endParmsList(report)));
        }

        [Fact]
        public void OwnAircraftIsReportedOnlyFromVcomAndSendsNothing()
        {
            ArrayList report = new ArrayList();
            // With the default source, id 1002 is sent nowhere and adds no row.
            Assert.Equal("00-FF-FF-FF", Hex(parser.updateParmsList(Packet(Target(1002, 1, 0, 45.0, "ABCDEF")), report)));
            Assert.Empty(report);

            parser.OwnPosSource = (int)vcomParser.OwnPosSources.VCOM;
            parser.updateParmsList(Packet(Target(1002, 1, 0, 45.0, "ABCDEF")), report);
            Assert.Single(report);
            Assert.Equal(1002, parser.OwnAircraftID);
        }

        [Fact]
        public void ShortBufferWrongHeaderOrMissingRecordsGiveNull()
        {
            ArrayList report = new ArrayList();
            byte[] wrongHeader = Packet(Target(5, 1, 0, 45.0, "ABCDEF"));
            wrongHeader[0] = 5;
            // This packet is 291 bytes, one short of the 292 that a count of 1 requires.
            byte[] missing = Packet(Target(5, 1, 0, 45.0, "ABCDEF")).Take(15 + 276).ToArray();

            // This buffer is shorter than the 15-byte counter.
            Assert.Null(parser.updateParmsList(new byte[14], report));
            Assert.Null(parser.updateParmsList(wrongHeader, report));
            Assert.Null(parser.updateParmsList(missing, report));
            // None of the rejected packets adds a report row.
            Assert.Empty(report);
        }
    }
}
