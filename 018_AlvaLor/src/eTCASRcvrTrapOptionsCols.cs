/*
 * Four names, 0 to 3, with SelectAll first.
 */
namespace AlvaLor
{
    public enum eTCASRcvrTrapOptionsCols
    {
        SelectAll = 0,
        Unselectall = 1,
        HiLiteSelectAll = 2,
        HiLiteUnselectAll = 3
    }
}
