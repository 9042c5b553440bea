/*
 * A single name, Refresh, with the explicit value 0.
 */
namespace AlvaLor
{
    public enum eSysIPHostDisplayTableCols
    {
        Refresh = 0
    }
}
