/*
 * Checks the TDictionary tables that map command names to numeric codes and back again. The
 * TTG7000 and TTG7000GoTo tables are loaded as the kernel loads them. The waypoint label tables
 * are filled by TTG7000WP_AddItems and read through the WP and WPW lookups. An unknown name gives
 * the KeyNotFound value, and an unknown code gives a null key.
 */
using System;
using System.Linq;
using SoltaVel;
using Xunit;

namespace Tests
{
    public class SoltaVelTests
    {
        static TDictionary Loaded()
        {
            // As the kernel's frmMain fills it.
            TDictionary d = new TDictionary();
            // Both lists must be added before any lookup, because an empty table answers
            // KeyNotFound for everything.
            d.TTG7000_AddItems();
            d.TTG7000GoTo_AddItems();
            return d;
        }

        [Fact]
        public void EachCommand_MapsToItsCodeAndBack()
        {
            TDictionary d = Loaded();
            // Every one of the 435 entries must round-trip through eDictionaryTTG7000. A ? in a
            // name becomes _QUERY in the key, so a name like "X?" comes back as "X_QUERY".
            Assert.Equal(435, d.dTTG7000.Count);
            foreach (var kv in d.dTTG7000)
            {
                int code = d.TTG7000_GetValue(kv.Key);
                Assert.Equal(kv.Value, code);
                Assert.Equal(kv.Key.Replace("?", "_QUERY"), d.TTG7000_GetKey((eDictionaryTTG7000)code));
            }
            // The numbers the kernel dispatches on (positions of the command list).
            Assert.Equal(0, d.TTG7000_GetValue("NODECODE"));
            // These codes are fixed because the kernel dispatches on them, so inserting a name
            // into the list moves every later code.
            Assert.Equal(2, d.TTG7000_GetValue("ACKCMDERROR"));
            Assert.Equal(12, d.TTG7000_GetValue("ANTISPOOFTX"));
            Assert.Equal(63, d.TTG7000_GetValue("CHD_FREQ"));
            Assert.Equal(202, d.TTG7000_GetValue("IDENTIFICATION"));
            Assert.Equal(398, d.TTG7000_GetValue("SDXBADPARAMETER"));
            Assert.Equal(436, d.TTG7000_GetValue("TTGMSADDRFORMAT"));
            // SCENARIO carries the same code in both the command table and the GoTo table.
            Assert.Equal(d.TTG7000_GetValue("SCENARIO"), d.TTG7000GoTo_GetValue("SCENARIO"));
            Assert.Equal("TTG7000_ANSWER_ACK", d.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK));
        }

        [Fact]
        public void UnknownCommands_GiveKeyNotFound()
        {
            TDictionary d = Loaded();
            Assert.Equal(d.KeyNotFound, d.TTG7000_GetValue("NOSUCHCOMMAND"));
            // Lookup is case-sensitive, the GoTo table holds only its own names, and a null name
            // throws ArgumentNullException, as a Dictionary does.
            Assert.Equal(d.KeyNotFound, d.TTG7000_GetValue("identification"));
            Assert.Equal(d.KeyNotFound, d.TTG7000GoTo_GetValue("IDENTIFICATION"));
            Assert.Null(d.TTG7000_GetKey((eDictionaryTTG7000)9999));
            Assert.Throws<ArgumentNullException>(() => d.TTG7000_GetValue(null));
        }

        [Fact]
        public void ParameterLabels_MapToTheFieldsTheFrontEndSwitchesOn()
        {
            TDictionary d = new TDictionary();
            d.TTG7000WP_AddItems();
            // The WP lookup maps these labels to 47–50. WPW maps some of the same label text to
            // different codes (VT Tx Channel gives 26) and names a field, such as m_txctrl, as its
            // key.
            Assert.Equal(new[] { 47, 48, 49, 50 }, new[] { "VT WS", "VT Reply Quadrant", "VT Reply Antenna", "VT Tx Channel" }.Select(d.TTG7000WP_GetValue));
            Assert.Equal(26, d.TTG7000WPW_GetValue("VT Tx Channel"));
            Assert.Equal("m_txctrl", d.TTG7000WPW_GetKey(d.TTG7000WPW_GetValue("Reply Antenna")));
            Assert.Equal("RI2", d.TTG7000WP_GetKey((eDictionaryWPTTG7000)d.TTG7000WP_GetValue("RI (AQ=0 Equipage)")));
            Assert.Equal(d.KeyNotFound, d.TTG7000WPW_GetValue("Track"));
        }
    }
}
