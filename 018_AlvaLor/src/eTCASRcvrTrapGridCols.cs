/*
 * MaskId is 0, MaskName is 1 and Trap is 2.
 */
namespace AlvaLor
{
    public enum eTCASRcvrTrapGridCols
    {
        MaskId = 0,
        MaskName = 1,
        Trap = 2
    }
}
