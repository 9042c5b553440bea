/*
 * Numbers twelve message kinds 1 to 12; starting at 1 leaves zero matching no member.
 */
namespace DorbeVan
{
    public enum eDBMsgType : int
    {
        UUTDF = 1,
        UUTACReply,
        UUTUF,
        UUTACIntr,
        TTGDF,
        TTGACReply,
        TTGUF,
        TTGACIntr,
        UUTUATADSB,
        UUTUATUL,
        TTGUATADSB,
        TTGUATUL
    }
}
