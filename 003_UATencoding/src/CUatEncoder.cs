/*
 * Turns geographic positions and altitudes into fixed-width integer codes, and computes a scaled
 * range from a station and per-step position changes from speed, track and vertical rate. Er
 * interpolates a per-degree radius table and feeds both calcRangeOffset and increments.
 * reduceTo0_360 feeds the latitude and longitude encoders. The public deltaTime field is the only
 * mutable state, and it scales every result of increments.
 */
using System;

namespace UATencoding
{
    public class CUatEncoder
    {
        private const double FT_TO_NM = 0.000164581961817;
        private const double DEG_TO_RAD = 0.01745329252;
        private const double EARTH_RAD_E = 3443.9185;
        private const double DELTA_T = 4.62962963e-06;

        /// <summary>
        /// Multiplier applied to all three outputs of increments; set it before calling increments.
        /// </summary>
        public double deltaTime = 1.0;

        private double Er(double geodLat)
        {
            double[] er = {
                EARTH_RAD_E, 3443.915012, 3443.904554, 3443.887136, 3443.862781, 3443.831517,
                3443.793381, 3443.748418, 3443.696682, 3443.638235, 3443.573145, 3443.501491,
                3443.423357, 3443.338837, 3443.248031, 3443.151047, 3443.048002, 3442.939017,
                3442.824223, 3442.703757, 3442.577762, 3442.446389, 3442.309795, 3442.168144,
                3442.021605, 3441.870353, 3441.71457, 3441.554442, 3441.390162, 3441.221926,
                3441.049938, 3440.874403, 3440.695534, 3440.513545, 3440.328655, 3440.141089,
                3439.951072, 3439.758833, 3439.564606, 3439.368626, 3439.171129, 3438.972355,
                3438.772546, 3438.571944, 3438.370792, 3438.169337, 3437.967822, 3437.766494,
                3437.565598, 3437.36538,  3437.166083, 3436.967953, 3436.771231, 3436.576158,
                3436.382973, 3436.191915, 3436.003216, 3435.81711,  3435.633825, 3435.453587,
                3435.276617, 3435.103135, 3434.933355, 3434.767485, 3434.605731, 3434.448293,
                3434.295366, 3434.147139, 3434.003796, 3433.865515, 3433.732467, 3433.604817,
                3433.482725, 3433.366341, 3433.25581,  3433.151271, 3433.052853, 3432.960678,
                3432.874862, 3432.795512, 3432.722725, 3432.656594, 3432.597201, 3432.544619,
                3432.498915, 3432.460145, 3432.428358, 3432.403593, 3432.385882, 3432.375247,
                3432.3717 };
            // The table holds one radius per whole degree of absolute latitude, and the fraction
            // interpolates linearly toward the next entry, e.g. -10.25 gives 3443.573145 + 0.25 ×
            // (3443.501491 − 3443.573145) ≈ 3443.555232.
            ushort latInt = (ushort)Math.Abs(geodLat);
            double latFrac = Math.Abs(geodLat) - latInt;
            double erResult = er[latInt >= er.Length ? 0 : latInt];
            erResult += latFrac * (er[latInt + 1 < er.Length ? latInt + 1 : 1] - erResult);

            return erResult;
        }

        public ushort calcRangeOffset(double stationLat, double stationLng, double stationAlt, double lat, double lng, double alt)
        {
            // Altitudes are converted to the table's units so that they can be added to the radii.
            double deltaAlt_NM = (alt - stationAlt) * FT_TO_NM;
            double stAlt_NM = stationAlt * FT_TO_NM;
            double medRad = Er((lat + stationLat) / 2) + stAlt_NM;
            double longRad = (Er(lat) + stAlt_NM) * Math.Cos(lat * DEG_TO_RAD);
            // Each horizontal offset is a chord length, 2R·sin(Δ/2): the latitude offset uses the
            // radius at the mean latitude, and the longitude offset uses the target's radius
            // scaled by cos(lat).
            double deltaLat = medRad * 2 * Math.Sin((lat - stationLat) * DEG_TO_RAD / 2);
            double deltaLng = longRad * 2 * Math.Sin((lng - stationLng) * DEG_TO_RAD / 2);

            double rSqrt = Math.Sqrt(deltaLng * deltaLng + deltaLat * deltaLat + deltaAlt_NM * deltaAlt_NM);
            // Lengthens the straight-line distance by the fraction of the radius that the altitude
            // difference represents; Abs makes the correction positive whether the target is above
            // or below the station.
            rSqrt += Math.Abs(deltaAlt_NM * rSqrt / medRad);
 
            // The cast truncates the scaled distance toward zero.
            return (ushort)(rSqrt * 154.43966572125);
        }

        /// <summary>
        /// Keeps the input's sign and reduces only the whole-degree magnitude, and only when it
        /// exceeds 360, e.g. -725.5 becomes -5.5 and 360.5 stays 360.5.
        /// </summary>
        private double reduceTo0_360(double ang)
        {
            long intpart = (long)Math.Abs(ang);
            double fractpart = Math.Abs(ang) - intpart;
            if (intpart > 360)
                intpart = intpart % 360;
            return Math.Sign(ang) * (intpart + fractpart);
        }

        public uint latEncode(double lat)
        {
            long tempValue;

            lat = reduceTo0_360(lat);
            // Folds the angle into [-180, 180] before quantising.
            if (lat > 180.0)
                lat = lat - 360;
            if (lat < -180.0)
                lat = lat + 360;
            // Each unit is 180/2^23 degrees, and the mask keeps 23 bits, so negatives wrap in
            // two's complement: 45 encodes to 2097152 and -45 to 6291456.
            tempValue = (long)(lat / (180.0 / (1 << 23)));
            return ((uint)tempValue & 0x7FFFFF);
        }

        public uint lngEncode(double lng)
        {
            long tempValue;

            lng = reduceTo0_360(lng);     
            // Negative longitudes are shifted up by 360, so -90 becomes 270, which encodes to
            // 12582912 in 24 bits.
            if (lng < 0.0)
                lng = 360.0 + lng;
            tempValue = (long)(lng / (180.0 / (1 << 23)));
            return ((uint)tempValue & 0xFFFFFF);
        }

        public ushort altEncode(double hParm)
        {
            ushort retval;

            retval = 1;
            // Values at or below -1000 encode as 1; otherwise the code counts 25-unit steps offset
            // by 1012.5, so 0 encodes as 41.
            if (hParm > -1000.0)
                retval = (ushort)((int)((hParm + 1012.5) / 25.0) + 1);
            return (retval);
        }

        public ushort hvaaltEncode(double hParm)
        {
            ushort retval = 0;

            // Piecewise linear: below -1000 gives 0, each band uses its own step size and starting
            // code, e.g. 30000 gives (1500/15)+1181 = 1281, and 3237500 and above saturate at
            // 8191.
            if (hParm >= -1000)
                if (hParm >= 3237500) /* 3237500 <= H */
                    retval = (1 << 13) - 1;
                else if (hParm < 28507.5) /* H < 28507.5 */
                    retval = (ushort)((hParm + 1000) / 25 + 1);
                else if (hParm < 43212.5) /* H < 43212.5 */
                    retval = (ushort)((hParm - 28500) / 15 + 1181);
                else if (hParm <= 60000) /* H <= 60000. */
                    retval = (ushort)((hParm - 43200) / 25 + 2161);
                else if (hParm <= 90000) /* H <= 90000. */
                    retval = (ushort)((hParm - 60000) / 100 + 2833);
                else if (hParm <= 2e6) /* H <= 2e6 */
                    retval = (ushort)((hParm - 90000) / 500 + 3133);
                else /* 2e6 <= H */
                    retval = (ushort)((hParm - 2e6) / 1000 + 6953);
            return retval;
        }

        public void increments(double lat, double Vc, double Track, double Vrate,
                ref double deltaLat, ref double deltaLng, ref double deltaAlt)
        {
            // Scales the distance moved by the ratio of EARTH_RAD_E to the latitude's table
            // radius.
            double holdR = EARTH_RAD_E / Er(lat);
            deltaLat = Vc * Math.Cos(Track * DEG_TO_RAD) * DELTA_T * deltaTime * holdR;
            // Within one degree of a pole cos(lat) nears zero, so the longitude change is set to
            // zero instead of being divided by it.
            if ((90.0 - Math.Abs(lat)) > 1.0)
                deltaLng = Vc * Math.Sin(Track * DEG_TO_RAD) * DELTA_T * deltaTime * holdR / Math.Cos(lat * DEG_TO_RAD);
            else
                deltaLng = 0.0;
            // Dividing by 60 treats Vrate as a per-minute rate.
            deltaAlt = Vrate * deltaTime / 60;
        }
    }

}
