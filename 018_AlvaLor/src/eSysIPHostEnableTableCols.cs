/*
 * Refresh is 0 and Settings is 1, written out explicitly.
 */
namespace AlvaLor
{
    public enum eSysIPHostEnableTableCols
    {
        Refresh = 0,
        Settings = 1
    }
}
