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
    }
}
