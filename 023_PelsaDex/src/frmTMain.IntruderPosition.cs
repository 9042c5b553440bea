// An intruder's position from its range and phase (bearing) from the own aircraft, and its range and phase from its latitude and longitude.
namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Latitude and longitude of the intruder at range and phase (degrees from north) from the
        /// own aircraft; the range is slant when the scenario says so, unless the intruder's range
        /// calculation is overridden (then it is the horizontal range as entered).
        /// </summary>
        private void OverrideCalculationRange(bool slantrange, double range, double phase, double altitude, bool ground, bool overriderange, out double latitude, out double longitude)
        {
            latitude = 0;
            longitude = 0;
            mytools.CalculateLatitudeLongitude(slantrange && !overriderange, range, phase, altitude, mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude, ref latitude, ref longitude);
        }

        /// <summary>
        /// Range and phase (degrees from north) of the intruder at latitude and longitude from the
        /// own aircraft; a ground intruder is not airborne (type 0), as the UAT targets pass it.
        /// </summary>
        private void OverrideCalculationRangeFromLatLong(double latitude, double longitude, double altitude, bool ground, bool overriderange, out double range, out double phase)
        {
            range = 0;
            phase = 0;
            mytools.CalculateRangeBrgPosition(ground ? (byte)0 : (byte)1, latitude, longitude, altitude, mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude, ref range, ref phase);
        }
    }
}
