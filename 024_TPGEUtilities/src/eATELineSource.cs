/*
 * Two ATE line sources, implicitly 0 and 1, numerically matching eATELinesSource's Direct and
 * ATEInterfaceBox.
 */
namespace TPGEUtilities
{
    public enum eATELineSource
    {
        DirectConnection,
        ATEInterfaceBox
    }
}
