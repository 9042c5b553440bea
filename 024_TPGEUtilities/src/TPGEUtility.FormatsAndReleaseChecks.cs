// The rest of TPGEUtility that the screens (018, 023, 026), the kernel (022) and TalsaVex (025) call: release checks, number and text conversions, power ranges, product-key options.
using System;
using System.Text;

namespace TPGEUtilities
{
    public partial class TPGEUtility
    {
        #region "Release checks"
        /// <summary>
        /// The 7000 series (TTG-7000 and RGS-2000NG): every release below the 5000 band.
        /// </summary>
        public bool Is7000(byte releasenumber)
        {
            return !Is5000(releasenumber);
        }

        /// <summary>
        /// TTG-7000: releases below the RGS-2000NG band (20).
        /// </summary>
        public bool IsTTG7000(byte releasenumber)
        {
            return releasenumber < (byte)eHardwareRelease.RGS2000NG;
        }

        /// <summary>
        /// RGS-2000NG: releases from 20 up to the 5000 band.
        /// </summary>
        public bool IsRGS2000NG(byte releasenumber)
        {
            return releasenumber >= (byte)eHardwareRelease.RGS2000NG && releasenumber < (byte)eHardwareRelease.TTG5000XPDROnly;
        }

        /// <summary>
        /// TTG-5000: releases from 50 up to the ATC-5000NG band (80).
        /// </summary>
        public bool IsTTG5000(byte releasenumber)
        {
            return Is5000(releasenumber) && releasenumber < (byte)eHardwareRelease.ATC5000XPDROnly;
        }

        /// <summary>
        /// ATC-5000NG: releases from 80 up.
        /// </summary>
        public bool IsATC5000NG(byte releasenumber)
        {
            return releasenumber >= (byte)eHardwareRelease.ATC5000XPDROnly;
        }
        #endregion

        #region "Number bases"
        /// <summary>
        /// A string of bits as hex digits, four bits a digit, padded on the left to whole digits.
        /// </summary>
        public string GetHexFormat(string bits)
        {
            return BitsToBase(bits, 4);
        }

        /// <summary>
        /// A string of bits as octal digits, three bits a digit, padded on the left to whole digits.
        /// </summary>
        public string GetOctalFormat(string bits)
        {
            return BitsToBase(bits, 3);
        }

        private string BitsToBase(string bits, int width)
        {
            StringBuilder digits = new StringBuilder();
            bits = bits.PadLeft((bits.Length + width - 1) / width * width, '0');
            for (int i = 0; i < bits.Length; i += width)
                digits.Append(Convert.ToString(Convert.ToInt32(bits.Substring(i, width), 2), 16).ToUpper());
            return digits.ToString();
        }

        /// <summary>
        /// Octal text to a string of bits, three a digit, padded on the left with zeros to length bits.
        /// </summary>
        private string GetOctalBinFormat(string octvalue, int length)
        {
            StringBuilder bits = new StringBuilder();
            foreach (char c in octvalue)
                bits.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 8), 2).PadLeft(3, '0'));
            return bits.ToString().PadLeft(length, '0');
        }

        /// <summary>
        /// Text in the given field format (hex, octal, binary or decimal) to a string of length bits.
        /// </summary>
        public string GetBinFormat(eFieldFormats format, string value, int length)
        {
            switch (format)
            {
                case eFieldFormats.OCT:
                case eFieldFormats.O:
                    return GetOctalBinFormat(value, length);
                case eFieldFormats.D:
                    return Convert.ToString(Convert.ToInt64(value), 2).PadLeft(length, '0');
                case eFieldFormats.BIN:
                    return value.PadLeft(length, '0');
                default:
                    return GetBinFormat(value, length);
            }
        }

        /// <summary>
        /// Hex text to the octal text of the same bits.
        /// </summary>
        public string StringHextoStringOctal(string hexvalue)
        {
            return GetOctalFormat(GetBinFormat(hexvalue, hexvalue.Length * 4));
        }

        /// <summary>
        /// Octal text to the hex text of the same bits.
        /// </summary>
        public string StringOctaltoStringHex(string octvalue)
        {
            return GetHexFormat(GetOctalBinFormat(octvalue, octvalue.Length * 3));
        }
        #endregion

        #region "Bytes and text"
        /// <summary>
        /// Text of digits in base frombase, size digits a byte, to bytes (e.g. hex text, 2 digits a byte, base 16).
        /// </summary>
        public byte[] GetBytes(string text, int size, int frombase)
        {
            byte[] bytes = new byte[text.Length / size];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(text.Substring(i * size, size), frombase);
            return bytes;
        }

        /// <summary>
        /// A string of bits, eight a byte, least significant first; a short last byte is padded with zeros.
        /// </summary>
        public byte[] GetBytesAsc(string bits)
        {
            byte[] bytes = new byte[(bits.Length + 7) / 8];
            for (int i = 0; i < bits.Length; i++)
                if (bits[i] == '1')
                    bytes[i / 8] |= (byte)(1 << (i % 8));
            return bytes;
        }

        /// <summary>
        /// Hex text, two digits a byte, to bytes.
        /// </summary>
        public byte[] StringToByteArray(string hex)
        {
            return GetBytes(hex, 2, 16);
        }

        /// <summary>
        /// Each byte in the given format, joined; with reverse, from the last byte to the first
        /// (the Reed-Solomon parity comes out lowest degree first).
        /// </summary>
        public string GetString(byte[] bytes, string format, bool reverse)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
                text.Append(bytes[reverse ? bytes.Length - 1 - i : i].ToString(format));
            return text.ToString();
        }

        /// <summary>
        /// A 32-bit word as the FPGA takes it: the two 16-bit halves swapped, each half kept in order.
        /// </summary>
        public byte[] SwapFourBytesFPGA(byte[] value)
        {
            return new byte[] { value[2], value[3], value[0], value[1] };
        }
        #endregion

        #region "Power"
        /// <summary>
        /// Index of a power mode name in PowerModeName, or -1 when it is not one.
        /// </summary>
        public int GetPowerModeIndex(string name)
        {
            return Array.IndexOf(PowerModeName, name);
        }

        /// <summary>
        /// Power limits for a release and power mode from the 7000 or 5000 table (set 0 with quarter-dB
        /// resolution, set 1 without): low power is row 0, high power row 1, very low power row 2,
        /// any other mode the full range of row 3.
        /// </summary>
        public void GetPowerRange(byte releasenumber, bool ready25, byte powermode, ref short minpower, ref short maxpower)
        {
            short[,] ranges = (Is7000(releasenumber) ? TTG7000PwrRanges : TTG5000PwrRanges)[ready25 ? 0 : 1];
            int row = powermode <= (byte)eScenarioMode.VeryLow ? powermode : 3;
            minpower = ranges[row, 0];
            maxpower = ranges[row, 1];
        }

        public void GetPowerRange(byte releasenumber, bool ready25, eScenarioMode powermode, ref short minpower, ref short maxpower)
        {
            GetPowerRange(releasenumber, ready25, (byte)powermode, ref minpower, ref maxpower);
        }
        #endregion

        /// <summary>
        /// A frame period in milliseconds as microseconds, the longest time a message may start at.
        /// </summary>
        public double MaxTimeUSecs(double period)
        {
            return period * 1000;
        }

        /// <summary>
        /// Index of the SDX interrogation type whose name is given, or 0xFF when the name is not one.
        /// </summary>
        public byte GetXPDRInterrogationType(string name)
        {
            return Enum.IsDefined(typeof(eXPDRSDXInterrogationType), name) ? (byte)(eXPDRSDXInterrogationType)Enum.Parse(typeof(eXPDRSDXInterrogationType), name) : (byte)0xFF;
        }

        #region "Kernel: commands and intruders"
        /// <summary>
        /// A command in the test set's own set: it starts with the relative header :TTG: or a model's header.
        /// </summary>
        public bool IsTTGCmdHeader(string command)
        {
            string cmd = command.TrimStart(' ').ToUpper();
            return cmd.StartsWith(":TTG:") || cmd.StartsWith(":TTG7000:") || cmd.StartsWith(":TTG5000:");
        }

        /// <summary>
        /// A command under the relative header :TTG:, which names no model.
        /// </summary>
        public bool IsRelativeCmdHeader(string command)
        {
            return command.TrimStart(' ').ToUpper().StartsWith(":TTG:");
        }

        /// <summary>
        /// The relative header :TTG: replaced by the header of the release's model (:TTG5000: or :TTG7000:).
        /// </summary>
        public string ReplaceCommandHeader(string command, byte releasenumber)
        {
            string cmd = command.TrimStart(' ');
            return (Is5000(releasenumber) ? ":TTG5000:" : ":TTG7000:") + cmd.Substring(":TTG:".Length);
        }

        /// <summary>
        /// Whether a waypoint value changes during the run: any of the first waypoints values, up to
        /// stoptime, differs from the first.
        /// </summary>
        public bool Discontinuity<T>(T[] values, double[] time, double stoptime, ushort waypoints)
        {
            for (int i = 1; i < waypoints && i < values.Length && i < time.Length && time[i] <= stoptime; i++)
                if (!values[i].Equals(values[0]))
                    return true;
            return false;
        }

        /// <summary>
        /// Transponder modes whose interrogation has an S1 pulse.
        /// </summary>
        public bool IsS1Present(byte mode)
        {
            return WithS1.Contains(mode);
        }

        /// <summary>
        /// Transponder modes that reply as Mode A.
        /// </summary>
        public bool IsModeAType(byte mode)
        {
            return ModeAType.Contains(mode);
        }

        /// <summary>
        /// Four bytes, most significant first, as an int.
        /// </summary>
        public int GetInt32Value(byte[] value)
        {
            return (value[0] << 24) | (value[1] << 16) | (value[2] << 8) | value[3];
        }

        /// <summary>
        /// An intruder's power from the hardware executive: a signed byte in dB.
        /// </summary>
        public short GetHWExecPower(byte value)
        {
            return (sbyte)value;
        }

        /// <summary>
        /// The 14 bits of a resolution advisory (ARA) as the hardware executive gives them.
        /// </summary>
        public short GetHWExecARA(short value)
        {
            return (short)(value & 0x3FFF);
        }

        /// <summary>
        /// The 4 bits of the RA complement (RAC) as the hardware executive gives them.
        /// </summary>
        public byte GetHWExecRAC(byte value)
        {
            return (byte)(value & 0x0F);
        }
        #endregion

        #region "Altitude codes"
        // 100-foot part (C1 C2 C4) of a Gillham code by its count of 100 ft within a 500-ft step.
        private static readonly byte[] Gillham100 = { 1, 3, 2, 6, 4 };

        /// <summary>
        /// An altitude in 100-ft steps above -1200 ft (low 11 bits) as the 12-bit Gillham code
        /// C1 A1 C2 A2 C4 A4 B1 Q B2 D2 B4 D4, Q clear.
        /// </summary>
        public ushort GetModeCAltitudeCode(ushort altcode)
        {
            int steps = altcode & 0x7FF, n500 = steps / 5, n100 = steps % 5;
            if ((n500 & 1) == 1)
                n100 = 4 - n100;
            int c = Gillham100[n100], g = n500 ^ (n500 >> 1);
            // g, most significant first: D2 D4 A1 A2 A4 B1 B2 B4
            int d2 = (g >> 7) & 1, d4 = (g >> 6) & 1, a1 = (g >> 5) & 1, a2 = (g >> 4) & 1, a4 = (g >> 3) & 1, b1 = (g >> 2) & 1, b2 = (g >> 1) & 1, b4 = g & 1;
            int c1 = (c >> 2) & 1, c2 = (c >> 1) & 1, c4 = c & 1;
            return (ushort)((c1 << 11) | (a1 << 10) | (c2 << 9) | (a2 << 8) | (c4 << 7) | (a4 << 6) | (b1 << 5) | (b2 << 3) | (d2 << 2) | (b4 << 1) | d4);
        }

        /// <summary>
        /// An altitude in 25-ft steps above -1000 ft (low 11 bits) as the 12-bit code with the Q bit (0x10) set.
        /// </summary>
        public ushort GetModeSAltitudeCode(ushort altcode)
        {
            int steps = altcode & 0x7FF;
            return (ushort)(((steps & 0x7F0) << 1) | 0x10 | (steps & 0x0F));
        }

        /// <summary>
        /// Altitude in feet of a 12-bit altitude code (25-ft steps with Q set, Gillham without); with
        /// acfield the code is the 13-bit AC field and its M bit (0x40) is dropped first. 0 is no altitude.
        /// </summary>
        public double DecodedAltitude(uint code, bool acfield)
        {
            if (acfield)
                code = ((code & 0x1F80) >> 1) | (code & 0x3F);
            if (code == 0)
                return 0;
            if ((code & 0x10) != 0)
                return ((((code & 0xFE0) >> 1) | (code & 0x0F)) * 25) - 1000;
            uint b = code;
            int g = (int)((((b >> 2) & 1) << 7) | ((b & 1) << 6) | (((b >> 10) & 1) << 5) | (((b >> 8) & 1) << 4) | (((b >> 6) & 1) << 3) | (((b >> 5) & 1) << 2) | (((b >> 3) & 1) << 1) | ((b >> 1) & 1));
            int n500 = 0;
            for (; g != 0; g >>= 1)
                n500 ^= g;
            int c = (int)((((b >> 11) & 1) << 2) | (((b >> 9) & 1) << 1) | ((b >> 7) & 1));
            int n100 = Array.IndexOf(Gillham100, (byte)c);
            if (n100 < 0)
                return 0;
            if ((n500 & 1) == 1)
                n100 = 4 - n100;
            return (n500 * 5 + n100) * 100 - 1200;
        }
        #endregion

        #region "Reply quadrants"
        /// <summary>
        /// Index of a reply quadrant name in IReplyQuadrant (0 when it is not one).
        /// </summary>
        public byte GetReplyQuadrant(string name)
        {
            int i = Array.IndexOf(IReplyQuadrant, name);
            return (byte)(i < 0 ? 0 : i);
        }

        /// <summary>
        /// Name of a reply quadrant by its index in IReplyQuadrant.
        /// </summary>
        public string GetReplyQuadrantName(byte quadrant)
        {
            return IReplyQuadrant[quadrant];
        }

        /// <summary>
        /// A reply quadrant (IReplyQuadrant order) in the RGS-2000 order of IRGSQuadrant; any other (Any, By Location) is Forward, 0.
        /// </summary>
        public byte GetRGSReplyQuadrant(byte quadrant)
        {
            int i = quadrant < IReplyQuadrant.Length ? Array.IndexOf(IRGSQuadrant, IReplyQuadrant[quadrant]) : -1;
            return (byte)(i < 0 ? 0 : i);
        }
        #endregion

        #region "Product key options"
        /// <summary>
        /// The add-in flags a key carries, one character each, are read from a valid key only; none is
        /// accepted, so no add-in is given.
        /// </summary>
        public string GetAddInsFromProductKey(string pkey)
        {
            return "";
        }

        /// <summary>
        /// The DO-282C option is read from a valid key only; with no key accepted it stays off.
        /// </summary>
        public bool IsDO282CInclude(string pkey)
        {
            return false;
        }

        /// <summary>
        /// The maker a key was issued by is read from a valid key only; none is accepted, so it is not this maker's.
        /// </summary>
        public bool IsMadeInZALLENIX(string pkey)
        {
            return false;
        }
        #endregion

        #region "Product key options of the front end"
        // Each option, the maker and the test key are read from a valid key only; none is accepted,
        // so every one of them is off.
        public bool IsACSSInclude(string pkey) { return false; }
        public bool IsATC1400Include(string pkey) { return false; }
        public bool IsAvidyneInclude(string pkey) { return false; }
        public bool IsCollinsMagnitudeInclude(string pkey) { return false; }
        public bool IsCollinsPhaseInclude(string pkey) { return false; }
        public bool IsDMEInclude(string pkey) { return false; }
        public bool IsDO260TESTInclude(string pkey) { return false; }
        public bool IsGNDStationInclude(string pkey) { return false; }
        public bool IsGarminInclude(string pkey) { return false; }
        public bool IsHWEXECInclude(string pkey) { return false; }
        public bool IsHoneywellInclude(string pkey) { return false; }
        public bool IsHoneywellTXDInclude(string pkey) { return false; }
        public bool IsLiveDataInclude(string pkey) { return false; }
        public bool IsMELRITIXInclude(string pkey) { return false; }
        public bool IsMLatInclude(string pkey) { return false; }
        public bool IsMULTISCEInclude(string pkey) { return false; }
        public bool IsRGS2000Include(string pkey) { return false; }
        public bool IsRTCA317Include(string pkey) { return false; }
        public bool IsS1403DLInclude(string pkey) { return false; }
        public bool IsSDX2000Include(string pkey) { return false; }
        public bool IsSIMInclude(string pkey) { return false; }
        public bool IsTGModeInclude(string pkey) { return false; }
        public bool IsTPGTPLInclude(string pkey) { return false; }
        public bool IsTPU67Include(string pkey) { return false; }
        public bool IsTrueMLatInclude(string pkey) { return false; }
        public bool IsUATInclude(string pkey) { return false; }
        public bool IsMadeInATG(string pkey) { return false; }
        public bool IsOEMOptions(string pkey) { return false; }
        public bool IsATGGTest(string pkey) { return false; }
        public bool IsTCASInclude(byte releasenumber, string pkey) { return false; }
        public bool IsXPDRInclude(byte releasenumber, string pkey) { return false; }

        /// <summary>
        /// The OEM a key selects by default; with no key accepted, the first of TOEMSelectsName.
        /// </summary>
        public byte GetDefaultOEM(string pkey)
        {
            return 0;
        }

        /// <summary>
        /// The OEM names a key unlocks; with no key accepted, the default one alone.
        /// </summary>
        public System.Collections.Generic.List<string> GetOEMList(string pkey)
        {
            return new System.Collections.Generic.List<string> { TOEMSelectsName[GetDefaultOEM(pkey)] };
        }
        #endregion

        #region "OEM selection"
        /// <summary>
        /// Index of an OEM name in TOEMSelectsName, 0 (the default) when it is not one.
        /// </summary>
        public byte GetOEM(string name)
        {
            int i = Array.IndexOf(TOEMSelectsName, name);
            return (byte)(i < 0 ? 0 : i);
        }

        public string GetOEMName(byte oem)
        {
            return TOEMSelectsName[oem];
        }

        /// <summary>
        /// Position of a name in a list, -1 when it is not there.
        /// </summary>
        public int GetItemIndex(System.Collections.Generic.List<string> list, string name)
        {
            return list.IndexOf(name);
        }

        /// <summary>
        /// Receiver paths of a release: with the combiner (7000 series from the Combiner release) or without.
        /// </summary>
        private string[] GetRxPaths(byte releasenumber)
        {
            return Is7000(releasenumber) && releasenumber >= (byte)eHardwareRelease.Combiner ? RxPathCombiner : RxPathNoCombiner;
        }

        /// <summary>
        /// A receiver path index the release has, else the first path.
        /// </summary>
        public int GetOEMRxPathIndex(byte releasenumber, int index)
        {
            return index >= 0 && index < GetRxPaths(releasenumber).Length ? index : 0;
        }

        /// <summary>
        /// A receiver path name the release has, else the first path's name.
        /// </summary>
        public string GetOEMRxPathName(byte releasenumber, string name)
        {
            string[] paths = GetRxPaths(releasenumber);
            return Array.IndexOf(paths, name) >= 0 ? name : paths[0];
        }
        #endregion

        #region "Front end: fields, times and ranges"
        /// <summary>
        /// Waits ms milliseconds while the screens keep handling their messages.
        /// </summary>
        public void ElapsedTime(long ms)
        {
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// A mask field's value as its display format shows it: hex (H) or octal (O) padded to precision
        /// digits, decimal (D) with precision decimals, any other format as the plain number.
        /// </summary>
        public string FieldFormat(double value, string format, string precision)
        {
            int digits;
            int.TryParse(precision, out digits);
            switch (format)
            {
                case "H":
                    return Convert.ToString((long)value, 16).ToUpper().PadLeft(digits, '0');
                case "O":
                    return Convert.ToString((long)value, 8).PadLeft(digits, '0');
                case "D":
                    return value.ToString("F" + digits, System.Globalization.CultureInfo.InvariantCulture);
                default:
                    return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// A mask field's text in its display format (H hex, O octal, else decimal) as a number; 0 when it is not one.
        /// </summary>
        public double FieldValue(string text, string format)
        {
            double value;
            try
            {
                if (format == "H")
                    return Convert.ToInt64(text, 16);
                if (format == "O")
                    return Convert.ToInt64(text, 8);
            }
            catch (Exception)
            {
                return 0;
            }
            return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// A field that is a list only: its items name every code its bits can hold.
        /// </summary>
        public bool IsStrictlyList(int itemscount, int maxbits)
        {
            return itemscount > 0 && maxbits < 31 && itemscount >= (1 << maxbits);
        }

        public bool IsInRange(double minimum, double maximum, double value)
        {
            return value >= minimum && value <= maximum;
        }

        /// <summary>
        /// A register the squitters send by default (eDefaultBDSRegisters, Unspecified aside).
        /// </summary>
        public bool IsDefaultBDSRegister(short bds)
        {
            return bds != (short)eDefaultBDSRegisters.Unspecified && Enum.IsDefined(typeof(eDefaultBDSRegisters), (int)bds);
        }

        /// <summary>
        /// A time in seconds as a count of the 0.1 s waypoint tick; with roundup, the next whole tick.
        /// </summary>
        public ushort GetWaypointTime(double seconds, bool roundup)
        {
            return (ushort)(roundup ? Math.Ceiling(seconds * 10) : Math.Round(seconds * 10));
        }

        /// <summary>
        /// A one-shot time in seconds in the same 0.1 s tick as the waypoints.
        /// </summary>
        public ushort GetOneShotTime(double seconds, bool roundup)
        {
            return GetWaypointTime(seconds, roundup);
        }

        /// <summary>
        /// Index of a pulse name in SDXScopePulseChar, or 0xFF when the SDX scope has no such pulse.
        /// </summary>
        public byte GetSDXScopePulseChar(string name)
        {
            int i = Array.IndexOf(SDXScopePulseChar, name);
            return (byte)(i < 0 ? 0xFF : i);
        }

        /// <summary>
        /// Mode of an SDX transmit block by name: 0 full, 1 single prime (the order of the screen's block modes), 0xFF otherwise.
        /// </summary>
        public byte GetSDXTxBlockMode(string name)
        {
            int i = Array.IndexOf(new string[] { "Full", "SinglePrime" }, name);
            return (byte)(i < 0 ? 0xFF : i);
        }
        #endregion
    }
}
