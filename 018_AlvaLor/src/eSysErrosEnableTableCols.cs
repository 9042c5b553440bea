/*
 * Clear is 0 and Save is 1, as in eSysErrosDisplayTableCols.
 */
namespace AlvaLor
{
    public enum eSysErrosEnableTableCols
    {
        Clear = 0,
        Save = 1
    }
}
