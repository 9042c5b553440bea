// A Mode C intruder the scenario definition collects, to define them in the order of the value read for each.
using System;

namespace PelsaDex
{
    public class ModeC : IComparable
    {
        public ushort IntruderNumber;
        public double Value;

        public ModeC(ushort intrudernumber, double value)
        {
            IntruderNumber = intrudernumber;
            Value = value;
        }

        public int CompareTo(object obj)
        {
            return Value.CompareTo(((ModeC)obj).Value);
        }
    }
}
