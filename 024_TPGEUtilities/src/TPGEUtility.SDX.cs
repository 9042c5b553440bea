// What the SDX transponder screen (026 CYVIDOR) alone reads from TPGEUtility: value coercion, instrument format by name, a reply's DF field.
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
    }
}
