/*
 * Seven names, 0 to 6, from Mask to Set0sPattern.
 */
namespace AlvaLor
{
    public enum eTCASRcvrCustomMaskTableCols
    {
        Mask = 0,
        Pattern = 1,
        Bits = 2,
        SetAllBitsMask = 3,
        ClearAllBitsMask = 4,
        Set1sPattern = 5,
        Set0sPattern = 6
    }
}
