/*
 * Seven names, 0 to 6. AtTime is 0 here but 12 in the display enum.
 */
namespace AlvaLor
{
    public enum eTPGEPosWaypointsVisibleTableCols
    {
        AtTime = 0,
        Latitude = 1,
        Longitude = 2,
        Altitude = 3,
        Bearing = 4,
        Range = 5,
        Parameters = 6
    }
}
