using DorbeVan;
using TalsaVex;
using Xunit;

namespace Tests
{
    public class TalsaVexTests
    {
        // One MI1 row as the SDX screen fills it: P1 standard, P2 at Dev -5 dB, P3 suppressed.
        static ISchema Row()
        {
            return new ISchema(new TPGEContainer())
            {
                Mode = 0, PRF = 100, Power = -30, Frequency = 1030, TopCableLoss = 2, BottomCableLoss = 1,
                PSP1 = 2.0, PSP2 = 8.0, PWP1 = 0.8, PWP2 = 0.8, PWP3 = 0.8, TBTime = 1.0,
                PLP1Level = "Standard", PLP2Level = "Dev", PLP3Level = "Supp", PLP2PwrDev = -5, PSync = true
            };
        }

        static int Word(byte[] b, int at) { return (b[at] << 8) | b[at + 1]; }

        [Fact]
        public void TopBlockCarriesTimingAndPowerCodesHighByteFirst()
        {
            byte[] b = Row().GetPulseBitmap(0, -90, 0);
            Assert.Equal(64, b.Length);
            Assert.Equal(new byte[] { 0x02, 0 }, new[] { b[0], b[1] });      // top antenna with sync, mode MI1
            Assert.Equal(80, Word(b, 2));                                     // 2 us at 25 ns
            Assert.Equal(320, Word(b, 4));
            Assert.Equal(new[] { 32, 32, 0 }, new[] { Word(b, 12), Word(b, 14), Word(b, 16) });  // P3 suppressed
            Assert.Equal(0, Word(b, 22));                                     // top starts first
            // -30 dBm plus 2 dB cable loss is -28: code 8; P2 at -33: code 13, not above P1
            Assert.Equal(new[] { 8, 13, 8 }, new[] { Word(b, 24), Word(b, 26), Word(b, 28) });
            Assert.Equal(new byte[] { 0x00, 0x06, 0x1A, 0x80 }, new[] { b[48], b[49], b[50], b[51] });  // 40e6 / 100
        }

        [Fact]
        public void BottomBlockIsDelayedClampedAndAlternateDropsP2()
        {
            ISchema row = Row();
            row.Alternate = true;
            row.TBPwrDev = -3;
            byte[] b = row.GetPulseBitmap(1, -30, 0);
            Assert.Equal(0x01, b[0]);                                         // no sync on the bottom block
            Assert.Equal(40, Word(b, 22));                                    // TBTime 1 us
            Assert.Equal(0, Word(b, 14));                                     // alternate without SLS
            // -30 + 1 dB loss is -29; with -3 dB bottom deviation -32 is held at the minimum -30
            Assert.Equal(new[] { 10, 10, 10 }, new[] { Word(b, 24), Word(b, 26), Word(b, 28) });
        }
    }
}
