/*
 * Maps simulation sub-ID names to int values, with 1 to 14 named in order and a later hex block
 * reusing four of them.
 */
namespace TPGEMessage
{
    public enum eSimulaMessageSubID : int
    {
        StartScenario = 1,
        StopScenario = 2,
        OwnAircraftSource = 3,
        IntruderContent = 4,
        TurnOnOffMode = 5,
        LongTimeNoSee = 6,
        SetOwnID = 7,
        OwnAircraftPosition = 8,
        TurnOnOffRecordingTo = 9,
        RecordingToPathName = 10,
        AllInactiveIntruders = 11,
        IntruderDataPacket = 12,
        KillNonActiveIntruders = 13,
        SimulationStatus = 14,
        /// <summary>
        /// SimTime shares 5 with TurnOnOffMode, so ToString on that value may return either name.
        /// </summary>
        SimTime             = 0x05,
        CoordinatorData     = 0x06,
        RepliesData         = 0x07,
        ICOMConnect         = 0x08
    }
}
