/*
 * Ten names, 0 to 9. StartStop is 2 here but 1 in eTPGEATGModeDisplayTableCols.
 */
namespace AlvaLor
{
    public enum eTPGEATGModeEnableTableCols
    {
        OwnAircraft = 0,
        OwnID = 1,
        StartStop = 2,
        Recording = 3,
        DataSource = 4,
        Play = 5,
        Record = 6,
        Stop = 7,
        Browse = 8,
        Invisible = 9
    }
}
