/*
 * Names a single sub-ID, 1; default(eTargetReportMessageSubID), which is 0, has no name.
 */
namespace TPGEMessage
{
    public enum eTargetReportMessageSubID : int
    {
        TXRFRcvdRdCount = 1,
    }
}
