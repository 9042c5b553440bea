/*
 * Values 0 to 5, identical to the first six in eTPGEMR1030MasksTableCols.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterMasksTableCols
    {
        MaskID = 0,
        MaskName = 1,
        Pattern = 2,
        Frame = 3,
        Length = 4,
        Type = 5
    }
}
