// NI Measurement Studio stand-in: how numeric controls keep their value in range and on an increment.
using System;

namespace NationalInstruments.UI
{
    /// <summary>Every mode keeps the value inside the range: it is moved to the nearest end.</summary>
    public enum NumericOutOfRangeMode
    {
        CoerceToRange,
        Coerce,
        CoerceValue,
        CoerceValueToRange,
        CoerceValueAndNotify,
        CoerceToClosestEdge,
        CoerceToClosestValue
    }

    public enum NumericCoercionMode
    {
        None,
        /// <summary>To the nearest CoercionIntervalBase + n * CoercionInterval.</summary>
        ToInterval,
        /// <summary>To the nearest division of the scale (custom divisions first).</summary>
        ToDivisions
    }

    internal static class NumericCoercion
    {
        internal static double Coerce(double value, Range range, NumericCoercionMode mode, double interval, double intervalBase, double[] divisions)
        {
            if (mode == NumericCoercionMode.ToInterval && interval > 0)
                value = intervalBase + Math.Round((value - intervalBase) / interval) * interval;
            else if (mode == NumericCoercionMode.ToDivisions && divisions.Length > 0)
            {
                double best = divisions[0];
                foreach (double d in divisions)
                    if (Math.Abs(d - value) < Math.Abs(best - value))
                        best = d;
                value = best;
            }
            return range.Clamp(value);
        }
    }
}
