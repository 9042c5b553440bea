// NI Measurement Studio stand-in: NumericFormatMode, how a numeric control shows and reads its value.
using System;
using System.Globalization;

namespace NationalInstruments.UI
{
    public class NumericFormatModeArgs
    {
        public NumericFormatModeArgs(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }

    public class NumericEditChangeArgs
    {
        public NumericEditChangeArgs(string newValue)
        {
            NewValue = newValue;
        }

        /// <summary>The text the user is about to leave in the control.</summary>
        public string NewValue { get; }
    }

    public abstract class NumericFormatMode
    {
        public abstract string FormatValue(object context, NumericFormatModeArgs args);

        public abstract bool TryParse(string s, out double value);

        public virtual bool IsValidChange(NumericEditChangeArgs changeArgs)
        {
            return changeArgs.NewValue.Length == 0 || changeArgs.NewValue == "-" || CanParse(changeArgs.NewValue);
        }

        public bool CanParse(string s)
        {
            double value;
            return TryParse(s, out value);
        }

        internal string Format(double value)
        {
            return FormatValue(null, new NumericFormatModeArgs(value));
        }

        /// <summary>Fixed-point decimal with the given number of digits after the point.</summary>
        public static NumericFormatMode CreateSimpleDoubleMode(int digitsAfterPoint)
        {
            return new DoubleFormatMode("F" + digitsAfterPoint);
        }

        /// <summary>A .NET numeric format string such as "F0".</summary>
        public static NumericFormatMode CreateGenericMode(string format)
        {
            return new DoubleFormatMode(format);
        }

        public static NumericFormatMode CreateHexadecimalMode(int digits)
        {
            return CreateHexadecimalMode(digits, false);
        }

        /// <summary>Upper-case hexadecimal of the whole part; padded with zeros to digits when asked.</summary>
        public static NumericFormatMode CreateHexadecimalMode(int digits, bool padWithZeros)
        {
            return new HexadecimalMode(padWithZeros ? digits : 0);
        }

        private class DoubleFormatMode : NumericFormatMode
        {
            private readonly string _format;

            public DoubleFormatMode(string format)
            {
                _format = format;
            }

            public override string FormatValue(object context, NumericFormatModeArgs args)
            {
                return args.Value.ToString(_format, CultureInfo.CurrentCulture);
            }

            public override bool TryParse(string s, out double value)
            {
                return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value);
            }
        }

        private class HexadecimalMode : NumericFormatMode
        {
            private readonly int _digits;

            public HexadecimalMode(int digits)
            {
                _digits = digits;
            }

            public override string FormatValue(object context, NumericFormatModeArgs args)
            {
                return ((long)args.Value).ToString("X" + _digits, CultureInfo.InvariantCulture);
            }

            public override bool TryParse(string s, out double value)
            {
                long l;
                bool ok = long.TryParse(s.Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out l);
                value = l;
                return ok;
            }
        }
    }

    public enum FormatStringMode
    {
        Numeric
    }

    /// <summary>A format for a value shown as text, such as a tool tip.</summary>
    public class FormatString
    {
        public FormatString(FormatStringMode mode, string format)
        {
            Mode = mode;
            Format = format;
        }

        internal FormatStringMode Mode { get; }
        internal string Format { get; }

        internal string FormatDouble(double value)
        {
            return value.ToString(Format, CultureInfo.CurrentCulture);
        }
    }
}
