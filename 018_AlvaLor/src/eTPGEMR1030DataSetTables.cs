/*
 * Five names, 0 to 4, with Defaults at 1 and Enable at 4.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030DataSetTables
    {
        Display = 0,
        Defaults = 1,
        Masks = 2,
        Visible = 3,
        Enable = 4
    }
}
