// NI Measurement Studio stand-in: Range, the minimum and maximum of a scale or numeric control.
using System;

namespace NationalInstruments.UI
{
    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; }
        public double Maximum { get; }

        public bool Contains(double value)
        {
            return value >= Minimum && value <= Maximum;
        }

        internal static readonly Range Unbounded = new Range(double.NegativeInfinity, double.PositiveInfinity);

        internal double Clamp(double value)
        {
            return Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public override string ToString()
        {
            return Minimum + ", " + Maximum;
        }
    }
}
