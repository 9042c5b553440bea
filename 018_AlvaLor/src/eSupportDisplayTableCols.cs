/*
 * Browse is 0 and Home is 1, as in eSupportVisibleTableCols.
 */
namespace AlvaLor
{
    public enum eSupportDisplayTableCols
    {
        Browse = 0,
        Home = 1
    }
}
