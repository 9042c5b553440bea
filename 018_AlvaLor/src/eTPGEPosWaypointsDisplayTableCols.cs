/*
 * Fifteen names, 0 to 14. Remove through Range are each one more than in
 * eTPGEPosWaypointsEnableTableCols; for example, Latitude is 3 here and 2 there.
 */
namespace AlvaLor
{
    public enum eTPGEPosWaypointsDisplayTableCols
    {
        Add = 0,
        Remove = 1,
        Enable = 2,
        Latitude = 3,
        Longitude = 4,
        Altitude = 5,
        Bearing = 6,
        Range = 7,
        AltMinRange = 8,
        AltMaxRange = 9,
        AltStep = 10,
        WPIndex = 11,
        AtTime = 12,
        IStartingAt = 13,
        IStoppingAt = 14,
    }
}
