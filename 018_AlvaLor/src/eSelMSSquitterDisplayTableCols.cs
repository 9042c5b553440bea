/*
 * Five names, 0 to 4. SMaskName is 4 here and in eSelMSSquitterEnableTableCols.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterDisplayTableCols
    {
        Enable = 0,
        Rate = 1,
        Add = 2,
        Remove = 3,
        SMaskName = 4
    }
}
