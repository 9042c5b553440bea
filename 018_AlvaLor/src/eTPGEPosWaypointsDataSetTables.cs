/*
 * Four names, 0 to 3, with Parameters last at 3.
 */
namespace AlvaLor
{
    public enum eTPGEPosWaypointsDataSetTables
    {
        Display = 0,
        Enable = 1,
        Visible = 2,
        Parameters = 3
    }
}
