/*
 * Four names, 0 to 3, with BDS at 0.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030VisibleTableCols
    {
        BDS = 0,
        ElementaryEnhanced = 1,
        IIS = 2,
        Interrogation = 3
    }
}
