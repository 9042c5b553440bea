/*
 * Nine names take the explicit values 0 to 8, ending with Rate at 8.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterDataGrid
    {
        MNumber = 0,
        Name = 1,
        Frame = 2,
        RowID = 3,
        FType = 4,
        FSize = 5,
        MaskID = 6,
        Enable = 7,
        Rate = 8
    }
}
