/*
 * Holds the control's fixed lookup data and the record types it is built from. A read-only list of
 * countrystruct rows pairs an address value with a mask, a function name and a registration
 * prefix. A name array kept in the same row order sits beside it, along with a nine-slot char
 * array. These statics are shared by every instance of the control and do not change after the
 * class loads. Each instance also owns a 1000-slot array of s1403_smenu settings records. Those
 * slots start as default structs, so code reading them must cope with null strings until a slot is
 * written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using NationalInstruments;
using System.Collections.ObjectModel;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        // Country Lookup Table
        private static readonly IList<countrystruct> CountryStruct = new ReadOnlyCollection<countrystruct>(new[]
        {
            new countrystruct(0x004000,0xFFFC00,"","Z-"),
            new countrystruct(0x006000,0xFFF000,"","C9-"),
            new countrystruct(0x008000,0xFF8000,"","ZS-"),
            new countrystruct(0x010000,0xFF8000,"","SU-"),
            new countrystruct(0x018000,0xFF8000,"","5A-"),
            new countrystruct(0x020000,0xFF8000,"","CN-"),
            new countrystruct(0x028000,0xFF8000,"","TS-"),
            new countrystruct(0x030000,0xFFFC00,"","A2-"),
            new countrystruct(0x032000,0xFFF000,"","9U-"),
            new countrystruct(0x034000,0xFFF000,"","TJ-"),
            new countrystruct(
                0x035000,0xFFFC00,"","D6-"),
            new countrystruct(0x036000,0xFFF000,"","TN-"),
            new countrystruct(0x038000,0xFFF000,"","TU-"),
            new countrystruct(0x03E000,0xFFF000,"","TR-"),
            new countrystruct(0x040000,0xFFF000,"","ET-"),
            new countrystruct(0x042000,0xFFF000,"","3C-"),
            new countrystruct(0x044000,0xFFF000,"","9G-"),
            new countrystruct(0x046000,0xFFF000,"","3X-"),
            new countrystruct(0x048000,0xFFFC00,"","J5-"),
            new countrystruct(0x04A000,0xFFFC00,"","7P-"),
            new countrystruct(0x04C000,0xFFF000,"","5Y-"),
            new countrystruct(0x050000,0xFFF000,"","A8-"),
            new countrystruct(0x054000,0xFFF000,"","5R-"),
            new countrystruct(0x058000,0xFFF000,"","7Q-"),

            new countrystruct(0x05A000,0xFFFC00,"","8Q-"),
            new countrystruct(0x05C000,0xFFF000,"","TZ-"),
            new countrystruct(0x05E000,0xFFFC00,"","5T-"),
            new countrystruct(0x060000,0xFFFC00,"","3B-"),
            new countrystruct(0x062000,0xFFF000,"","5U-"),
            new countrystruct(0x064000,0xFFF000,"","5N-"),
            new countrystruct(0x068000,0xFFF000,"","5X-"),
            new countrystruct(0x06A000,0xFFFC00,"","A7-"),
            new countrystruct(0x06C000,0xFFF000,"","TL-"),
            new countrystruct(0x06E000,0xFFF000,"","9XR-"),

            new countrystruct(0x070000,0xFFF000,"","6V-"),
            new countrystruct(0x074000,0xFFFC00,"","S7-"),
            new countrystruct(0x076000,0xFFFC00,"","9L-"),
            new countrystruct(0x078000,0xFFF000,"","6O-"),
            new countrystruct(0x07A000,0xFFFC00,"","3D-"),
            new countrystruct(0x07C000,0xFFF000,"","ST-"),
            new countrystruct(0x080000,0xFFF000,"","5H-"),
            new countrystruct(0x084000,0xFFF000,"","TT-"),
            new countrystruct(0x088000,0xFFF000,"","5V-"),
            new countrystruct(0x08A000,0xFFF000,"","9J-"),

            new countrystruct(0x08C000,0xFFF000,"","9Q-"),
            new countrystruct(0x090000,0xFFF000,"","D2-"),
            new countrystruct(0x094000,0xFFFC00,"","TY-"),
            new countrystruct(0x096000,0xFFFC00,"","D4-"),
            new countrystruct(0x098000,0xFFFC00,"","J2-"),
            new countrystruct(0x09A000,0xFFF000,"","C5-"),
            new countrystruct(0x09C000,0xFFF000,"","XT-"),
            new countrystruct(0x09E000,0xFFFC00,"","S9-"),
            new countrystruct(0x0A0000,0xFF8000,"","7T-"),

            new countrystruct(0x0A8000,0xFFF000,"","C6-"),
            new countrystruct(0x0AA000,0xFFFC00,"","8P-"),
            new countrystruct(0x0AB000,0xFFFC00,"","V3-"),
            new countrystruct(0x0AC000,0xFFF000,"","HK-"),
            new countrystruct(0x0AE000,0xFFF000,"","TI-"),

            new countrystruct(0x0B0000,0xFFF000,"","CU-"),
            new countrystruct(0x0B2000,0xFFF000,"","YS-"),
            new countrystruct(0x0B4000,0xFFF000,"","TG-"),

            new countrystruct(0x0B6000,0xFFF000,"","8R-"),
            new countrystruct(0x0B8000,0xFFF000,"","HH-"),

            new countrystruct(0x0BA000,0xFFF000,"","HR-"),
            new countrystruct(0x0BC000,0xFFFC00,"","J8-"),
            new countrystruct(0x0BE000,0xFFF000,"","6Y-"),
            new countrystruct(0x0C0000,0xFFF000,"","YN-"),
            new countrystruct(0x0C2000,0xFFF000,"","HP-"),
            new countrystruct(0x0C4000,0xFFF000,"","HI-"),
            new countrystruct(0x0C6000,0xFFF000,"","9Y-"),
            new countrystruct(0x0C8000,0xFFF000,"","PZ-"),
            new countrystruct(0x0CA000,0xFFFC00,"","V2-"),
            new countrystruct(0x0CC000,0xFFFC00,"","J3-"),
            new countrystruct(0x0D0000,0xFF8000,"","XA-"),   // Mexico
            new countrystruct(0x0D8000,0xFF8000,"","YV-"),
            new countrystruct(0x100000,0xF00000,"","RA-"),
            new countrystruct(0x200000,0xF80000,"","?"),
            new countrystruct(0x201000,0xFFFC00,"","V5-"),
            new countrystruct(0x202000,0xFFFC00,"","E3-"),
            new countrystruct(0x280000,0xF80000,"","?"),
            new countrystruct(0x300000,0xFC0000,"","I-"),  // Italy

            new countrystruct(0x340000,0xFC0000,"","EC-"),  // Spain
            new countrystruct(0x380000,0xFC0000,"tail_france","F-"),
            new countrystruct(0x3C0000,0xFC0000,"tail_germany","D-"),
            new countrystruct(0x400000,0xFC0000,"","G-"),
            new countrystruct(0x440000,0xFF8000,"","OE-"),   // Austria
            new countrystruct(0x448000,0xFF8000,"tail_belgium","OO-"),
            new countrystruct(0x450000,0xFF8000,"","LZ-"),   // Bulgaria
            new countrystruct(0x458000,0xFF8000,"tail_denmark","OY-"),
            new countrystruct(0x460000,0xFF8000,"","OH-"),   // Finland
            new countrystruct(0x468000,0xFF8000,"tail_belgium","SX-"),
            new countrystruct(0x470000,0xFF8000,"","HA-"),   // Hungary
            new countrystruct(0x478000,0xFF8000,"","LN-"),
            new countrystruct(0x480000,0xFF8000,"","PH-"),
            new countrystruct(0x488000,0xFF8000,"tail_poland","SP-"),
            new countrystruct(0x490000,0xFF8000,"","CR-"),   // Portugal
            new countrystruct(0x498000,0xFF8000,"","OK-"),   // Czech Republic
            new countrystruct(0x4A0000,0xFF8000,"","YR-"),   // Romania
            new countrystruct(0x4A8000,0xFF8000,"tail_sweden","SE-"),
            new countrystruct(0x4B0000,0xFF8000,"tail_swiss","HB-"),
            new countrystruct(0x4B8000,0xFF8000,"tail_belgium","TC-"),
            new countrystruct(0x4C0000,0xFF8000,"","YU-"),   // Yugoslavia
            new countrystruct(0x4C8000,0xFFFC00,"","5B-"),
            new countrystruct(0x4CA000,0xFFF000,"","EI-"),
            new countrystruct(0x4CC000,0xFFF000,"","TF-"),
            new countrystruct(0x4D0000,0xFFFC00,"","LX-"),
            new countrystruct(0x4D2000,0xFFFC00,"","9H-"),
            new countrystruct(0x4D4000,0xFFFC00,"","3A-"),
            new countrystruct(0x500000,0xF00000,"","?"),
            new countrystruct(0x500000,0xFFFC00,"","T7-"),
            new countrystruct(0x501000,0xFFFC00,"","ZA-"),
            new countrystruct(0x501C00,0xFFFC00,"","9A-"),
            new countrystruct(0x502C00,0xFFFC00,"","YL-"),
            new countrystruct(0x503C00,0xFFFC00,"","LY-"),
            new countrystruct(0x504C00,0xFFFC00,"","ER-"),
            new countrystruct(0x505C00,0xFFFC00,"","OM-"),
            new countrystruct(0x506C00,0xFFFC00,"","S5-"),
            new countrystruct(0x507C00,0xFFFC00,"","UK-"),
            new countrystruct(0x508000,0xFF8000,"","UR-"),
            new countrystruct(0x510000,0xFFFC00,"","EW-"),
            new countrystruct(0x511000,0xFFFC00,"","ES-"),
            new countrystruct(0x512000,0xFFFC00,"","Z3-"),
            new countrystruct(0x513000,0xFFFC00,"","E7-"),
            new countrystruct(0x514000,0xFFFC00,"","4L-"),
            new countrystruct(0x515000,0xFFFC00,"","EY-"),
            new countrystruct(0x516000,0xFFFC00,"","4O-"),
            new countrystruct(0x600000,0xF80000,"","?"),
            new countrystruct(0x600000,0xFFFC00,"","EK-"),
            new countrystruct(0x600800,0xFFFC00,"","4K-"),
            new countrystruct(0x601000,0xFFFC00,"","EX-"),
            new countrystruct(0x601800,0xFFFC00,"","EZ-"),
            new countrystruct(0x680000,0xF80000,"","?"),
            new countrystruct(0x680000,0xFFFC00,"","A5-"),
            new countrystruct(0x681000,0xFFFC00,"","V6-"),
            new countrystruct(0x682000,0xFFFC00,"","JU-"),
            new countrystruct(0x683000,0xFFFC00,"","UP-"),
            new countrystruct(0x684000,0xFFFC00,"","T8-"),
            new countrystruct(0x700000,0xFFF000,"","YA-"),
            new countrystruct(0x702000,0xFFF000,"","S2-"),
            new countrystruct(0x704000,0xFFF000,"","XY-"),
            new countrystruct(0x706000,0xFFF000,"","9K-"),
            new countrystruct(0x708000,0xFFF000,"","RDPL-"),
            new countrystruct(0x70A000,0xFFF000,"","9N-"),
            new countrystruct(0x70C000,0xFFFC00,"","A4O-"),
            new countrystruct(0x70E000,0xFFF000,"","XU-"),
            new countrystruct(0x710000,0xFF8000,"","HZ-"),
            new countrystruct(0x718000,0xFF8000,"tail_s_korea","HL"),
            new countrystruct(0x720000,0xFF8000,"","P-"),    // North Korea
            new countrystruct(0x728000,0xFF8000,"","YI-"),
            new countrystruct(0x730000,0xFF8000,"","EP-"),
            new countrystruct(0x738000,0xFF8000,"","4X-"),
            new countrystruct(0x740000,0xFF8000,"","JY-"),
            new countrystruct(0x748000,0xFF8000,"","OD-"),   // Lebanon
            new countrystruct(0x750000,0xFF8000,"","9M-"),
            new countrystruct(0x758000,0xFF8000,"","RP-"),
            new countrystruct(0x760000,0xFF8000,"","AP-"),
            new countrystruct(0x768000,0xFF8000,"","9V-"),
            new countrystruct(0x770000,0xFF8000,"","4R-"),
            new countrystruct(0x778000,0xFF8000,"","YK-"),
            new countrystruct(0x780000,0xFC0000,"","B-"),   // China
            new countrystruct(0x7C0000,0xFC0000,"tail_australia","VH-"),    // Australia
            new countrystruct(0x800000,0xFC0000,"","VT-"),   // India
            new countrystruct(0x840000,0xFC0000,"","JA"),    // Japan
            new countrystruct(0x880000,0xFF8000,"","HS-"),
            new countrystruct(0x888000,0xFF8000,"","XV-"),
            new countrystruct(0x890000,0xFFF000,"","7O-"),
            new countrystruct(0x894000,0xFFF000,"","A9C-"),
            new countrystruct(0x895000,0xFFFC00,"","V8-"),
            new countrystruct(0x896000,0xFFF000,"","A6-"),
            new countrystruct(0x897000,0xFFFC00,"","H4-"),
            new countrystruct(0x898000,0xFFF000,"","P2-"),
            new countrystruct(0x899000,0xFFFC00,"","?"),
            new countrystruct(0x8A0000,0xFF8000,"","PK-"),
            new countrystruct(0x900000,0xF00000,"","?"),
            new countrystruct(0x900000,0xFFFC00,"","V7-"),
            new countrystruct(0x901000,0xFFFC00,"","E5-"),
            new countrystruct(0x902000,0xFFFC00,"","5W-"),
            new countrystruct(0xA00000,0xF00000,"tail_usa","N"),    // USA
            new countrystruct(0xB00000,0xF00000,"","?"),
            new countrystruct(0xC00000,0xFC0000,"tail_canada","C-"),    // Canada
            new countrystruct(0xC80000,0xFF8000,"","ZK-"),
            new countrystruct(0xC88000,0xFFF000,"","DQ-"),
            new countrystruct(0xC8A000,0xFFFC00,"","C2-"),
            new countrystruct(0xC8C000,0xFFFC00,"","J6-"),
            new countrystruct(0xC8D000,0xFFFC00,"","A3-"),
            new countrystruct(0xC8E000,0xFFFC00,"","T3-"),
            new countrystruct(0xC90000,0xFFFC00,"","YJ-"),
            new countrystruct(0xD00000,0xF00000,"","?"),
            new countrystruct(0xE00000,0xFC0000,"","LQ-"),   // Argentina
            new countrystruct(0xE40000,0xFC0000,"","PP-"),   // Brazil
            new countrystruct(0xE80000,0xFFF000,"","CC-"),
            new countrystruct(0xE84000,0xFFF000,"","HC-"),
            new countrystruct(0xE88000,0xFFF000,"","ZP-"),   // Paraguay
            new countrystruct(0xE8C000,0xFFF000,"","OB-"),   // Peru
            new countrystruct(0xE90000,0xFFF000,"","CX-"),
            new countrystruct(0xE94000,0xFFF000,"","CP-"),
            new countrystruct(0xEC0000,0xFC0000,"","?"),
            new countrystruct(0xF00000,0xF00000,"","?"),
            new countrystruct(0xF00000,0xFF8000,"","?"),
            new countrystruct(0xF09000,0xFFFC00,"","?")
        });                
        // State of each row of CountryStruct, in the same order (ICAO address block allocation); "Reserved" for
        // blocks no state holds, "ICAO" for ICAO's own.
        private static readonly string[] CountryName =
        {
            "Zimbabwe", "Mozambique", "South Africa", "Egypt", "Libya", "Morocco", "Tunisia", "Botswana",
            "Burundi", "Cameroon", "Comoros", "Congo", "Cote d'Ivoire", "Gabon", "Ethiopia",
            "Equatorial Guinea", "Ghana", "Guinea", "Guinea-Bissau", "Lesotho", "Kenya", "Liberia",
            "Madagascar", "Malawi", "Maldives", "Mali", "Mauritania", "Mauritius", "Niger", "Nigeria",
            "Uganda", "Qatar", "Central African Republic", "Rwanda", "Senegal", "Seychelles", "Sierra Leone",
            "Somalia", "Swaziland", "Sudan", "Tanzania", "Chad", "Togo", "Zambia",
            "Democratic Republic of the Congo", "Angola", "Benin", "Cape Verde", "Djibouti", "Gambia",
            "Burkina Faso", "Sao Tome and Principe", "Algeria", "Bahamas", "Barbados", "Belize", "Colombia",
            "Costa Rica", "Cuba", "El Salvador", "Guatemala", "Guyana", "Haiti", "Honduras",
            "Saint Vincent and the Grenadines", "Jamaica", "Nicaragua", "Panama", "Dominican Republic",
            "Trinidad and Tobago", "Suriname", "Antigua and Barbuda", "Grenada", "Mexico", "Venezuela",
            "Russian Federation", "Reserved", "Namibia", "Eritrea", "Reserved", "Italy", "Spain", "France",
            "Germany", "United Kingdom", "Austria", "Belgium", "Bulgaria", "Denmark", "Finland", "Greece",
            "Hungary", "Norway", "Netherlands", "Poland", "Portugal", "Czech Republic", "Romania", "Sweden",
            "Switzerland", "Turkey", "Yugoslavia", "Cyprus", "Ireland", "Iceland", "Luxembourg", "Malta",
            "Monaco", "Reserved", "San Marino", "Albania", "Croatia", "Latvia", "Lithuania", "Moldova",
            "Slovakia", "Slovenia", "Uzbekistan", "Ukraine", "Belarus", "Estonia", "Macedonia",
            "Bosnia and Herzegovina", "Georgia", "Tajikistan", "Montenegro", "Reserved", "Armenia",
            "Azerbaijan", "Kyrgyzstan", "Turkmenistan", "Reserved", "Bhutan", "Micronesia", "Mongolia",
            "Kazakhstan", "Palau", "Afghanistan", "Bangladesh", "Myanmar", "Kuwait", "Laos", "Nepal", "Oman",
            "Cambodia", "Saudi Arabia", "Republic of Korea", "Democratic People's Republic of Korea", "Iraq",
            "Iran", "Israel", "Jordan", "Lebanon", "Malaysia", "Philippines", "Pakistan", "Singapore",
            "Sri Lanka", "Syria", "China", "Australia", "India", "Japan", "Thailand", "Viet Nam", "Yemen",
            "Bahrain", "Brunei Darussalam", "United Arab Emirates", "Solomon Islands", "Papua New Guinea",
            "Reserved", "Indonesia", "Reserved", "Marshall Islands", "Cook Islands", "Samoa", "United States",
            "Reserved", "Canada", "New Zealand", "Fiji", "Nauru", "Saint Lucia", "Tonga", "Kiribati",
            "Vanuatu", "Reserved", "Argentina", "Brazil", "Chile", "Ecuador", "Paraguay", "Peru", "Uruguay",
            "Bolivia", "Reserved", "Reserved", "ICAO", "ICAO"
        };

        // First letter of the newer German registrations (four base-26 letters, the first one of nine); the nine
        // letters are held nowhere in the files, so they stay blank.
        private static readonly char[] GermanyNew1st = new char[9];
        /// <summary>
        /// One menu set of Mode S reply settings; the control keeps 1000 of these, the S1403
        /// menu's entries, the first ten the "Set" entries in cboMenu.
        /// </summary>
        private struct s1403_smenu                
        {                    
            /// <summary>
            /// Off by default: both the constructor and a default-initialized array slot leave it
            /// false, so a slot counts as disabled until code sets it.
            /// </summary>
            public bool enable;                    
            /// <summary>
            /// Zero after either kind of initialization; the byte type holds it to 0-255.
            /// </summary>
            public byte df;                    
            /// <summary>
            /// The constructor fills this with fourteen '0' characters, "00000000000000", but a
            /// slot taken straight from the default array holds null here, so code that reads its
            /// Length or indexes into it must know which case it has.
            /// </summary>
            public string data;                    
            /// <summary>
            /// Six '0' characters after the constructor, null in a slot that was never assigned.
            /// </summary>
            public string addr;                    
            /// <summary>
            /// The constructor sets "S"; an unassigned slot has null, so a comparison such as
            /// format == "S" is simply false for it rather than throwing.
            /// </summary>
            public string format;                    
            /// <summary>
            /// Assigns all five fields; calling it is the only way to get the zero-filled strings,
            /// because new s1403_smenu[1000] and default(s1403_smenu) do not run it.
            /// </summary>
            public s1403_smenu(byte n)                    
            {                        
                enable = false;                        
                df = 0;                        
                data = new string('0', 14);                        
                addr = "000000";                        
                format = "S";                    
            }                
        }        
        
        
        /// <summary>
        /// Immutable table row: its four fields are readonly, set only by the constructor and
        /// exposed only through get-only properties, so rows in the static ReadOnlyCollection
        /// cannot be altered after the class loads. Being a struct, each row read from the list
        /// comes back as a copy.
        /// </summary>
        private struct countrystruct
        {
            /// <summary>
            /// Starting value of the row's block. It is not unique in the table: 0x500000,
            /// 0x600000, 0x680000, 0x900000 and 0xF00000 each appear in two rows with different
            /// masks (0x500000 with 0xF00000 and again with 0xFFFC00, for example), so only address
            /// and mask together tell such rows apart.
            /// </summary>
            private readonly uint address;
            /// <summary>
            /// Every mask in the table is a run of set high bits within 24 bits, from 0xF00000 to
            /// 0xFFFC00. In the row 0x380000 with 0xFC0000, the mask keeps the top six bits and the
            /// address has zeros in all eighteen bits below them.
            /// </summary>
            private readonly uint mask;
            /// <summary>
            /// Holds the empty string for most rows; a few hold a name such as "tail_france" or
            /// "tail_usa", and a name can repeat, as "tail_belgium" does for the OO-, SX- and TC-
            /// rows.
            /// </summary>
            private readonly string function;
            /// <summary>
            /// Most prefixes end with a hyphen, but some do not ("N", "HL", "JA") and several rows
            /// hold "?", so code that builds a registration from this value should not assume one
            /// fixed form.
            /// </summary>
            private readonly string tailprefix;

            /// <summary>
            /// Copies the arguments into the readonly fields in the order address, mask, function,
            /// tail prefix, the same order that every table row passes them; nothing is checked, so
            /// a mask with low bits set, or an address with bits below its mask, would be stored as
            /// given.
            /// </summary>
            public countrystruct(uint address, uint mask, string function, string tailprefix)
            {
                this.address = address;
                this.mask = mask;
                this.function = function;
                this.tailprefix = tailprefix;
            }

            /// <summary>
            /// Like the other three properties, this getter only returns its field; with no setters
            /// and readonly fields, a row cannot change once constructed.
            /// </summary>
            public uint Address
            {
                get { return address; }
            }

            public uint Mask
            {
                get { return mask; }
            }

            public string Function
            {
                get { return function; }
            }

            public string TailPrefix
            {
                get { return tailprefix; }
            }
        }
        /// <summary>
        /// 1000 slots, the S1403 menu's entries 0 to 999 that its commands walk; "Set 1" to "Set 10"
        /// in cboMenu are the first ten, so the selected index is the slot index. The array is
        /// filled with default structs, and the s1403_smenu constructor is not run for them. Until
        /// a slot is assigned, data, addr and format are null rather than the zero-filled strings,
        /// enable is false and df is 0.
        /// </summary>
        private s1403_smenu[] smenu = new s1403_smenu[1000];
    }
}
