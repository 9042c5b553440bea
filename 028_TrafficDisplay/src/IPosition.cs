/*
 * Holds one target's state in public fields: range, bearing and altitude against own altitude, a
 * second x/y position with its own altitude and active flag, plus identifiers, time and
 * bookkeeping flags. The constructor also starts both annotation indexes at -1 and both flags at
 * false. CompareTo orders instances by XYAnnotationIndex.
 */
using System;

namespace TrafficDisplay{
    public class IPosition : IComparable
    {
        public double Range;
        public double Bearing;
        public double Altitude;
        public double OwnAltitude;
        public bool Active;
        public String Address;
        public double Px;
        public double Py;
        public double PAltitude;
        public bool PActive;
        public Int16 Id;
        public int XYAnnotationIndex;
        public int PXYAnnotationIndex;
        public bool UpdatedPosition;
        public bool RemovePending;
        public byte IMode;
        public double AtTime;

        public IPosition(Int16 iid, byte imode, double irange, double ibearing, double ialtitude, double iownaltitude,
            bool iactive, String iaddress, double ipx, double ipy, double ipaltitude, bool ipactive, double attime)
        {
            Range = irange;
            Bearing = ibearing;
            Altitude = ialtitude;
            OwnAltitude = iownaltitude;
            Active = iactive;
            Address = iaddress;
            Px = ipx;
            Py = ipy;
            PAltitude = ipaltitude;
            PActive = ipactive;
            Id = iid;
            // Because -1 is below any non-negative index, CompareTo sorts these entries first.
            XYAnnotationIndex = -1;
            PXYAnnotationIndex = -1;
            UpdatedPosition = false;
            RemovePending = false;
            IMode = imode;
            AtTime = attime;
        }

        public int CompareTo(Object obj)
        {
            int ret = -1;
            // A non-IPosition argument makes this cast throw, and a null one fails on the next
            // line.
            IPosition p = (IPosition)obj;
            if (p.XYAnnotationIndex == this.XYAnnotationIndex)
            {
                ret = 0;
            }
            else if (p.XYAnnotationIndex < this.XYAnnotationIndex)
            {
                // For example, this index 5 against p index 2 gives 1, so this sorts after p.
                ret = 1;
            }
            else
            {
                ret = -1;
            }
            return ret;
        }

    }
}
