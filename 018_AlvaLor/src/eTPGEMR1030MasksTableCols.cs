/*
 * Seven names, 0 to 6, adding AC to the six eSelMSSquitterMasksTableCols values.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030MasksTableCols
    {
        MaskID = 0,
        MaskName = 1,
        Pattern = 2,
        Frame = 3,
        Length = 4,
        Type = 5,
        AC = 6
    }
}
