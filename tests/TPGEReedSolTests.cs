using System;
using System.Linq;
using TPGEReedSol;
using Xunit;

namespace Tests
{
    // Checked against the code's definition, independently of the part: GF(2^8) with
    // x^8 + x^7 + x^2 + x + 1, generator roots alpha^120 .. alpha^(120 + parity - 1).
    public class TPGEReedSolTests
    {
        static int Mul(int a, int b)
        {
            int r = 0;
            for (; b != 0; b >>= 1)
            {
                if ((b & 1) != 0) r ^= a;
                a <<= 1;
                if ((a & 0x100) != 0) a ^= 0x187;
            }
            return r;
        }

        // The codeword (first byte highest degree) vanishes at every generator root.
        static bool ZeroSyndromes(byte[] codeword, int npar)
        {
            for (int j = 0; j < npar; j++)
            {
                int x = 1, s = 0;
                for (int i = 0; i < 120 + j; i++) x = Mul(x, 2);
                foreach (byte b in codeword) s = Mul(s, x) ^ b;
                if (s != 0) return false;
            }
            return true;
        }

        // The parity comes lowest degree first, so it goes after the message reversed.
        [Fact]
        public void BasicAndLongAdsbParityMakeCodewords()
        {
            TPGEReedSolomon rs = new TPGEReedSolomon();
            byte[] basic = rs.basicadsb.Concat(rs.CalculateBasicADSBFEC(rs.basicadsb).Reverse()).ToArray();
            byte[] lng = rs.longadsb.Concat(rs.CalculateLongADSBFEC(rs.longadsb).Reverse()).ToArray();

            Assert.Equal(30, basic.Length);
            Assert.True(ZeroSyndromes(basic, 12));
            Assert.Equal(48, lng.Length);
            Assert.True(ZeroSyndromes(lng, 14));
            lng[5] ^= 1;
            Assert.False(ZeroSyndromes(lng, 14));
        }

        // Six 72-byte blocks, each followed by its 20 parity bytes (already highest degree first);
        // the first block is the part's reference block.
        [Fact]
        public void GroundUplinkParityMakesSixCodewords()
        {
            TPGEReedSolomon rs = new TPGEReedSolomon();
            byte[] fec = rs.CalculateGroundUplinkFEC(rs.grounduplinkmpl);

            Assert.Equal(rs.grounduplinkfec, fec.Take(20));
            for (int b = 0; b < 6; b++)
                Assert.True(ZeroSyndromes(rs.grounduplinkmpl.Skip(72 * b).Take(72).Concat(fec.Skip(20 * b).Take(20)).ToArray(), 20));
        }

        [Theory]
        [InlineData(0, 48, 0, 27)]
        [InlineData(1, 64, 16, 11)]
        [InlineData(2, 80, 32, 27)]
        [InlineData(3, 83, 32, 51)]
        [InlineData(4, 107, 56, 51)]
        public void RetriggerableDataSetsCarryALongAdsbCodeword(int set, int length, int start, int fixedAt)
        {
            byte[] data = new TPGEReedSolomon().GenerateRetriggerableDataSet(set);

            Assert.Equal(length, data.Length);
            Assert.Equal(new byte[] { 0x0E, 0xAC, 0xDD, 0xA4, 0xE2 }, data.Skip(fixedAt).Take(5));
            Assert.True(ZeroSyndromes(data.Skip(start).Take(34).Concat(data.Skip(start + 34).Take(14).Reverse()).ToArray(), 14));
        }

        [Fact]
        public void UnknownDataSetIsBlankAndShortBuffersThrow()
        {
            TPGEReedSolomon rs = new TPGEReedSolomon();
            Assert.Equal(new byte[107], rs.GenerateRetriggerableDataSet(9));
            Assert.Throws<IndexOutOfRangeException>(() => rs.CalculateBasicADSBFEC(new byte[17]));
            Assert.Throws<ArgumentException>(() => rs.CalculateGroundUplinkFEC(new byte[431]));
        }
    }
}
