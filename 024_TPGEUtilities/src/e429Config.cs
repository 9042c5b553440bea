/*
 * Names five selectable data items, numbered 0 through 4 in declared order.
 */
namespace TPGEUtilities
{
    public enum e429Config
    {
        Altitude,
        Latitude,
        Longitude,
        Heading,
        UTCTime
    }
}
