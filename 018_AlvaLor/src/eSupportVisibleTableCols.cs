/*
 * Browse is 0 and Home is 1, as in eSupportDisplayTableCols.
 */
namespace AlvaLor
{
    public enum eSupportVisibleTableCols
    {
        Browse = 0,
        Home = 1
    }
}
