/*
 * Clear is 0 and Save is 1, as in eSysErrosEnableTableCols.
 */
namespace AlvaLor
{
    public enum eSysErrosDisplayTableCols
    {
        Clear = 0,
        Save = 1
    }
}
