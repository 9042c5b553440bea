/*
 * Checks TPGEFruitPowerTable. It turns a 70-slot table of reply counts per power slot into a
 * repeating byte image of random replies for ATCRBS or Mode S generators, and it also builds
 * multilateration message blocks. A Load call stores the table and the matching Calculate call
 * fills the image and its period. The period comes from the total reply count and the number of
 * generators.
 */
using System.Collections.Generic;
using System.Linq;
using TPGEFruitPower;
using Xunit;

namespace Tests
{
    public class TPGEFruitPowerTests
    {
        /// <summary>
        /// Takes slot and quantity pairs into a 70-entry table with every other slot zero; Table(3,
        /// 5, 10, 7) sets slot 3 to 5 and slot 10 to 7.
        /// </summary>
        static ushort[] Table(params int[] slotQty)
        {
            ushort[] t = new ushort[70];
            for (int i = 0; i < slotQty.Length; i += 2)
                t[slotQty[i]] = (ushort)slotQty[i + 1];
            return t;
        }

        /// <summary>
        /// Counts the set bits in v by shifting right until nothing is left.
        /// </summary>
        static int Ones(int v) { int n = 0; for (; v != 0; v >>= 1) n += v & 1; return n; }

        // 5 replies at slot 3 and 7 at slot 10: the first 12 entries hold exactly those power
        // slots, positions under 15 for one generator and codes weighted by their count of ones
        // (for 12 replies: one with 4, one with 6, the other ten with 5), then the image repeats.
        [Fact]
        public void AtcrbsImageHoldsTheQuantityPerDbAndRepeats()
        {
            TPGEFruitPowerTable t = new TPGEFruitPowerTable { Number_ATCRBS_Generators = 1 };
            t.LoadATCRBSQtyPerDBTable(Table(3, 5, 10, 7));
            t.CalculateRandomPowerATCRBSMemory();

            // Each ATCRBS entry is four bytes: the power slot, a position, then a 16-bit code
            // stored low byte first.
            var power = Enumerable.Range(0, 12).Select(i => t.ATCRBSData[i * 4]).ToList();
            Assert.Equal(5, power.Count(p => p == 3));
            Assert.Equal(7, power.Count(p => p == 10));
            Assert.All(Enumerable.Range(0, 12), i => Assert.True(t.ATCRBSData[i * 4 + 1] < 15));
            var ones = Enumerable.Range(0, 12).Select(i => Ones(t.ATCRBSData[i * 4 + 2] | t.ATCRBSData[i * 4 + 3] << 8)).ToList();
            Assert.Equal(new[] { 1, 10, 1 }, new[] { 4, 5, 6 }.Select(n => ones.Count(o => o == n)));
            // Twelve replies of four bytes make a 48-byte image, and the next 48 bytes repeat it.
            Assert.Equal(t.ATCRBSData.Take(48), t.ATCRBSData.Skip(48).Take(48));
            // 1000000 / 12 is 83333 in integer division, so one generator gives a period of 83332.
            Assert.Equal(1000000u / 12 - 1, t.ATCRBSPeriod);
        }

        // 100 replies: DF 32 and 40 get 28 each, DF 136 none, DF 160 and 168 get 22 each.
        [Fact]
        public void ModeSImageFollowsTheDfMix()
        {
            TPGEFruitPowerTable t = new TPGEFruitPowerTable { Number_ModeS_Generators = 2 };
            t.LoadModeSQtyPerDBTable(Table(0, 60, 69, 40));
            t.CalculateRandomPowerModeSMemory();

            // Mode S entries are 16 bytes, with the power slot in byte 1 and the DF value in byte
            // 2.
            var entries = Enumerable.Range(0, 100).Select(i => t.ModeSData.Skip(i * 16).Take(16).ToArray()).ToList();
            Assert.Equal(60, entries.Count(e => e[1] == 0));
            Assert.Equal(40, entries.Count(e => e[1] == 69));
            var df = entries.GroupBy(e => e[2]).ToDictionary(g => (int)g.Key, g => g.Count());
            Assert.Equal(new Dictionary<int, int> { { 32, 28 }, { 40, 28 }, { 160, 22 }, { 168, 22 } }, df);
            Assert.Equal(t.ModeSData.Take(16), t.ModeSData.Skip(1600).Take(16));
            // The image repeats after 100 entries (1600 bytes). The period is 1000000 / 100 × 2
            // generators − 1 = 19999.
            Assert.Equal(1000000u / 100 * 2 - 1, t.ModeSPeriod);
        }

        [Fact]
        public void NoGeneratorsOrOversizedTableDisablesAndWrongLengthIsIgnored()
        {
            // With no generators the period is forced to 0, even though it was preset to 5.
            TPGEFruitPowerTable t = new TPGEFruitPowerTable { Number_ATCRBS_Generators = 0, ATCRBSPeriod = 5 };
            t.LoadATCRBSQtyPerDBTable(Table(3, 5));
            t.CalculateRandomPowerATCRBSMemory();
            Assert.Equal(0u, t.ATCRBSPeriod);

            t.Number_ModeS_Generators = 1;
            // 5000 replies in one slot disable Mode S: the period becomes 0 and every image byte
            // is 0.
            t.LoadModeSQtyPerDBTable(Table(1, 5000));
            t.LoadModeSQtyPerDBTable(new ushort[69]);   // ignored: the 5000 stays
            t.CalculateRandomPowerModeSMemory();
            Assert.Equal(0u, t.ModeSPeriod);
            Assert.All(t.ModeSData, b => Assert.Equal(0, b));
        }

        // Types 0 and 1 carry six hex digits, 2 and 3 three, and type 4 is "88" + 26 digits.
        [Fact]
        public void MultilaterationBlockHoldsEachTypeItsCount()
        {
            // Counts per type 1, 2, 0, 1 and 3 give seven messages, and type 2 is absent.
            List<MLatMessage> block = new TPGEFruitPowerTable().GetMultilaterationBlock(new ushort[] { 1, 2, 0, 1, 3 });

            Assert.Equal(7, block.Count);
            Assert.Equal(new[] { 1, 2, 1, 3 }, block.GroupBy(m => m.Ident).OrderBy(g => g.Key).Select(g => g.Count()));
            Assert.All(block, m => Assert.Equal(new[] { 6, 6, 3, 3, 28 }[m.Ident], m.Data.Length));
            Assert.All(block.Where(m => m.Ident == 4), m => Assert.StartsWith("88", m.Data));

            // SetCompareKey is static, so it decides the order of every later Sort of MLatMessage
            // lists.
            MLatMessage.SetCompareKey(MLatMessage.CompareField.Ident);
            block.Sort();
            Assert.Equal(new byte[] { 0, 1, 1, 3, 4, 4, 4 }, block.Select(m => m.Ident));
        }
    }
}
