/*
 * Range is 0 and CDisplay is 1, written out explicitly.
 */
namespace AlvaLor
{
    public enum eTCASDisplayDataSetTables
    {
        Range = 0,
        CDisplay = 1
    }
}
