/*
 * Holds one target record in public fields: an identifier, address, mode byte and time. These are
 * followed by a range, bearing, altitude and x/y group, and a latitude, longitude, altitude and
 * x/y group, all set by the constructor.
 */
using System;

namespace TrafficDisplay
{
    public class IIPosition : IComparable
    {
        public Int16 Id;
        public String Address;
        public byte IMode;
        public double AtTime;
        public double ARange;
        public double ABearing;
        public double AAltitude;
        public double APx;
        public double APy;

        public double PLatitude;
        public double PLongitude;
        public double PAltitude;
        public double PPx;
        public double PPy;

        /// <summary>
        /// Each argument is copied into the field in the same position, with no checks or
        /// conversion.
        /// </summary>
        public IIPosition(Int16 iid, string iaddress, byte imode, double attime, double iarange, double iabearing, double iaaltitude, double iapx, double iapy, 
            double iplat, double iplong, double ipaltitude, double ippx, double ippy)
        {
            Id = iid;
            Address = iaddress;
            IMode = imode;
            AtTime = attime;
            ARange = iarange;
            ABearing = iabearing;
            AAltitude = iaaltitude;
            APx = iapx;
            APy = iapy;

            PLatitude = iplat; 
            PLongitude = iplong;
            PAltitude = ipaltitude;
            PPx = ippx;
            PPy = ippy;
         }

        public int CompareTo(Object obj)
        {
            return -1;
        }
    }

}
