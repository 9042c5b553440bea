// A waypoint or BDS parameter's value shown as its conversion shows it (hexadecimal, octal, binary, else decimal with its precision), padded, and read back.
using System;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private static int ConversionBase(string conversion)
        {
            conversion = conversion ?? "";
            return conversion.Contains("H") ? 16 : conversion.Contains("O") ? 8 : conversion.Contains("B") ? 2 : 10;
        }

        private string ConvertToString(double value, string conversion, int precision, int padding)
        {
            int nbase = ConversionBase(conversion);
            string text = nbase == 10 ? value.ToString("F" + Math.Max(precision, 0)) : Convert.ToString((long)value, nbase).ToUpper();
            return text.PadLeft(padding, '0');
        }

        private double ConvertToDouble(string text, string conversion)
        {
            int nbase = ConversionBase(conversion);
            return nbase == 10 ? Convert.ToDouble(text) : Convert.ToInt64(text, nbase);
        }
    }
}
