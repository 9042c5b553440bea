/*
 * Display is 0 and Visible is 1; there is no Enable entry.
 */
namespace AlvaLor
{
    public enum eSupportDataSetTables
    {
        Display = 0,
        Visible = 1,
    }
}
