/*
 * Add, Remove and SMaskName take the values 0, 1 and 2.
 */
namespace AlvaLor
{
    public enum eSelMSSquittersVisibleTableCols
    {
        Add = 0,
        Remove = 1,
        SMaskName = 2
    }
}
