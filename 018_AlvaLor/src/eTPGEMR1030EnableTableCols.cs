/*
 * A single name, BDS, with the explicit value 0.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030EnableTableCols
    {
        BDS = 0
    }
}
