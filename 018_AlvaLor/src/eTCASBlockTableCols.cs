/*
 * Seven names, 0 to 6, running from FramePeriod to NTransmissions.
 */
namespace AlvaLor
{
    public enum eTCASBlockTableCols
    {
        FramePeriod = 0,
        ParityB = 1,
        Continuos = 2,
        SendingNumber = 3,
        MissingNumber = 4,
        NoLimit = 5,
        NTransmissions = 6
    }
}
