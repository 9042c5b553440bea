/*
 * Display is 0 and Enable is 1, written out explicitly.
 */
namespace AlvaLor
{
    public enum eSysErrorsDataSetTables
    {
        Display = 0,
        Enable = 1
    }
}
