/*
 * Six names, 0 to 5; Remove is 5, not the 3 used in eSelMSSquitterDisplayTableCols.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterEnableTableCols
    {
        Details = 0,
        Enable = 1,
        Rate = 2,
        Schedule = 3,
        SMaskName = 4,
        Remove = 5
    }
}
