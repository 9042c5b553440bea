/*
 * CalDate is 0 and Result is 1, written out explicitly.
 */
namespace AlvaLor
{
    public enum eTPGECalHistoryGridCols
    {
        CalDate = 0,
        Result = 1
    }
}
