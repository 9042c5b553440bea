/*
 * Four names, 0 to 3, running from RangeValue to Active.
 */
namespace AlvaLor
{
    public enum eTCASDisplayRangeTableCols
    {
        RangeValue = 0,
        Number = 1,
        Passive = 2,
        Active = 3
    }
}
