/*
 * Config429 is 0 and RGS2000Version is 1, written out explicitly.
 */
namespace AlvaLor
{
    public enum eSystemVisibleTableCols
    {
        Config429 = 0,
        RGS2000Version = 1
    }
}
