/*
 * Four names with the explicit values 0 to 3, SoftwareUpdate first.
 */
namespace AlvaLor
{
    public enum eSystemEnableTableCols
    {
        SoftwareUpdate = 0,
        BITE = 1,
        CalibrationHistory = 2,
        NetConnections = 3
    }
}
