/*
 * Shows a number as eight-digit, zero-padded octal text and accepts edits only when the text reads
 * as octal.
 */
namespace AlvaLor
{
	using System;
using NationalInstruments.UI;

	public class OctalFormatMode: NumericFormatMode
	{
        public override string FormatValue(object context, NumericFormatModeArgs args)
        {
            string result = string.Empty;

            if (args != null)
            {
                // The value is cast to int before conversion, so 8 becomes "00000010". PadLeft
                // only adds zeros, so longer results such as negative numbers stay unshortened.
                result = Convert.ToString((int)args.Value, 8).PadLeft(8, '0');
            }

            return result;
        }

        public override bool IsValidChange(NumericEditChangeArgs changeArgs)
        {
            return CanParse(changeArgs.NewValue);
        }

        public override Boolean TryParse(string s, out double value)
		{
			Boolean result = false;
			value = 0;

			if (s != null)
			{
				s = s.Trim();

                // Parsing reads the trimmed text as octal, so typing 10 stores eight.
                try
                {
                    // Digits 8 or 9 throw, so the catch returns false and leaves value at 0.
                    value = Convert.ToInt32(s, 8);
                    result = true;
                }
                catch (Exception)
                {
                    result = false;
                }
			}

			return result;
		}
	}
}
