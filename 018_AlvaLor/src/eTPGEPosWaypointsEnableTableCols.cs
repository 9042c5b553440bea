/*
 * Nine names, 0 to 8. Latitude to Range run from 2 to 6.
 */
namespace AlvaLor
{
    public enum eTPGEPosWaypointsEnableTableCols
    {
        Remove = 0,
        Enable = 1,
        Latitude = 2,
        Longitude = 3,
        Altitude = 4,
        Bearing = 5,
        Range = 6,
        Parameters = 7,
        AtTime = 8
    }
}
