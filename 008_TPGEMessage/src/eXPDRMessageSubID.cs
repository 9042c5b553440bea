/*
 * Maps transponder-test sub-ID names to int values, with InitiateXPDR as the only hex member.
 */
namespace TPGEMessage
{
    /// <summary>
    /// Transponder-test sub-IDs run densely from 0 to 21.
    /// </summary>
    public enum eXPDRMessageSubID : int
    {
        LoadTest = 1,
        SaveTest = 2,
        StartTx = 3,
        StopTx = 4,
        ResetTest = 5,
        SetXPDRControls = 6,
        XPDRQueries = 7,
        SetXPDRDBLInterrogations = 8,
        LoadDBLTest = 9,
        SaveDBLTest = 10,
        StartDBLTx = 11,
        StopDBLTx = 12,
        SetXPDRDBLSettings = 13,
        SetXPDRType = 14,
        SetXPDRITable = 15,
        SetXPDRInterference = 16,
        /// <summary>
        /// These three names also appear in eTCASFrameBlockTransmissionMessageSubID as 1 to 3; here
        /// they are 17 to 19.
        /// </summary>
        TransmitterBlockUpdateAttributes = 17,
        TransmitterBlockNMessages = 18,
        TransmitterBlockMsgUpdateField = 19,
        SetXPDRSyncTo = 20,
        RestoreXPDRSyncTo = 21,
        /// <summary>
        /// InitiateXPDR is the only member with value 0, so it is also what
        /// default(eXPDRMessageSubID) yields.
        /// </summary>
        InitiateXPDR            =0X00
    }
}
