/*
 * Gives 21 names the explicit values 0 to 20. NBlock is 0, as in eScenarioVTBlockOSTableCols, but
 * the two enums differ after it; StartingAt (15) and StoppingAt (16) are adjacent.
 */
namespace AlvaLor
{
    public enum eScenarioVTBlockTableCols
    {
        NBlock = 0,
        DataBlock = 1,
        Enable = 2,
        TriggerSource = 3,
        WS = 4,
        ModeSAA = 5,
        Altitude = 6,
        Phase = 7,
        Range = 8,
        PowerReply = 9,
        ACMode = 10,
        Velocity = 11,
        VerticalSpeed = 12,
        Track = 13,
        VideoBlock = 14,
        StartingAt = 15,
        StoppingAt = 16,
        ReplyAntenna = 17,
        ReplyQuadrant = 18,
        TxID = 19,
        OneShotByTime = 20
    }
}
