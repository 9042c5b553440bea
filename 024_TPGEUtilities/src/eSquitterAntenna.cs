/*
 * None is 0, and Both (3) numerically equals TopOnly (1) | BottomOnly (2).
 */
namespace TPGEUtilities
{
    public enum eSquitterAntenna
    {
        None,
        TopOnly, BottomOnly, Both
    }
}
