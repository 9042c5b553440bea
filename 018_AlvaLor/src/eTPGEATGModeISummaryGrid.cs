/*
 * totalname is 0 and totalvalue is 1, written out explicitly.
 */
namespace AlvaLor
{
    public enum eTPGEATGModeISummaryGrid
    {
        totalname = 0,
        totalvalue = 1    
    }
}
