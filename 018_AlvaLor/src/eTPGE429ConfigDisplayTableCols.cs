/*
 * Ten names, 0 to 9, in five Pos/Label pairs. Each Pos value is even and its Label is one higher:
 * HeadingPos is 6 and HeadingLabel is 7.
 */
namespace AlvaLor
{
    public enum eTPGE429ConfigDisplayTableCols
    {
        AltitudePos = 0,
        AltitudeLabel = 1,
        LatitudePos = 2,
        Latitudelabel = 3,
        LongitudePos = 4,
        LongitudeLabel = 5,
        HeadingPos = 6,
        HeadingLabel = 7,
        UTCTimePos = 8,
        UTCTimeLabel = 9,
    }
}
