// What the SDX transponder screen (026 CYVIDOR) alone reads from TPGEUtility: value coercion, instrument format by name, a reply's DF field, test mode and interrogation type by name, PRF and running mean.
using System;

namespace TPGEUtilities
{
    public partial class TPGEUtility
    {
        /// <summary>
        /// The value held to [minimum, maximum].
        /// </summary>
        public double ApplyCoerceToInterval(double value, double minimum, double maximum)
        {
            return value < minimum ? minimum : (value > maximum ? maximum : value);
        }

        /// <summary>
        /// The instrument format whose name is given (any case); a name not listed gives a value outside the enum.
        /// </summary>
        public eSDXInstFormat GetSDXInstFormat(string name)
        {
            eSDXInstFormat format;
            return Enum.TryParse(name, true, out format) ? format : (eSDXInstFormat)(-1);
        }

        /// <summary>
        /// Downlink format of a reply given as hex text of length bits: its first five bits.
        /// </summary>
        public int GetDFField(string hexframe, short length)
        {
            string bits = GetBinFormat(hexframe, length);
            return Convert.ToInt32(bits.Substring(0, 5), 2);
        }

        /// <summary>
        /// Index of a test mode name in SDXTestModes (0 single, 1 double interrogation), or -1 when it is not one.
        /// </summary>
        public int GetSDXTestMode(string name)
        {
            return Array.IndexOf(SDXTestModes, name);
        }

        /// <summary>
        /// Index of an interrogation type name in SDXInterrogationTypeName (the schema's mode byte), or 0xFF when it is not one.
        /// </summary>
        public byte GetInterrogationType(string name)
        {
            int index = Array.IndexOf(SDXInterrogationTypeName, name);
            return index < 0 ? (byte)0xFF : (byte)index;
        }

        /// <summary>
        /// The PRF a double-interrogation row is sent at: held to what the SDX's 9-bit PRF field holds (1 to 511).
        /// </summary>
        public double GetCorrectXPDRDBLPRF(byte mode, double prf)
        {
            return ApplyCoerceToInterval(prf, 1, 511);
        }

        /// <summary>
        /// Running mean over count samples: the previous mean weighted count - 1, the new sample once.
        /// </summary>
        public double GetMM(double previous, double sample, int count)
        {
            return (previous * (count - 1) + sample) / count;
        }

        /// <summary>
        /// Interrogation type of an interrogation table row from its Mode and Name columns: the index in
        /// SDXInterrogationTypeName (0 Mode A, 1 Mode C, 6 Mode S) of its Mode, or of its Name where the Mode holds the
        /// message mode; 0xFF when neither is one.
        /// </summary>
        public byte GetXPDRInterrogationType(string mode, string name)
        {
            byte type = GetInterrogationType(mode);
            return type != 0xFF ? type : GetInterrogationType(name);
        }

        /// <summary>
        /// The 7-bit RF power code of a power in dBm: its 1 dB steps below the top of the release's full power
        /// range, held to 0..127. The code depends only on release and power; the other arguments are the callers' context.
        /// </summary>
        public ushort GetAdjustedPower(byte releasenumber, short power, double value, bool embedded, bool ttg7000, byte scenario, bool readyverylow)
        {
            short minpower = 0, maxpower = 0;
            GetPowerRange(releasenumber, true, eScenarioMode.None, ref minpower, ref maxpower);
            return (ushort)ApplyCoerceToInterval(maxpower - power, 0, 127);
        }
    }
}
