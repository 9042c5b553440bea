/*
 * Explicit values 0 to 3, ordered Display, Enable, Masks, Visible.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterDataSetTables
    {
        Display = 0,
        Enable = 1,
        Masks = 2,
        Visible = 3
    }
}
