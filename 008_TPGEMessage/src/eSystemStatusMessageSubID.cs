/*
 * Maps system-status sub-ID names to int values, where the three hex members fall inside the
 * decimal run.
 */
namespace TPGEMessage
{
    /// <summary>
    /// System-status sub-IDs run densely from 0 to 17.
    /// </summary>
    public enum eSystemStatusMessageSubID : int
    {
        ClientLogIn = 1,
        ClientLogOut = 2,
        ProductKey = 3,
        KernelPathName = 4,
        KernelVersion = 5,
        OwnModeSAA = 6,
        FirmwareFault = 7,
        AbortConnectionWithTTG = 8,
        AbortedConnectionWithTTG = 9,
        CloseKernel = 10,
        LoadedTTGDictionary = 11,
        StopAnyExcution = 12,
        DSPIPAddress = 13,
        DSPGateway = 14,
        DBAccessible = 15,
        SetHardwareRelease = 16,
        ReportKernelLogFail = 17,
        /// <summary>
        /// DecodingOn shares 1 with ClientLogIn and Reset shares 3 with ProductKey; GetReport is
        /// the only name for 0.
        /// </summary>
        GetReport               = 0X00,
        DecodingOn              = 0X01,
        Reset                   = 0X03
    }
}
