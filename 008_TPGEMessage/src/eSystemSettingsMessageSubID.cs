/*
 * Maps system-settings sub-ID names to int values in two overlapping sets: a decimal run from 0 to
 * 37 plus 128, 129 and 138, and a hex set whose values partly coincide with it.
 */
namespace TPGEMessage
{
    public enum eSystemSettingsMessageSubID : int
    {
        BITE = 0,
        ScopeSetting = 1,
        ReceiverPath = 2,
        SetPhMeasurement = 3,
        SelfSuppression = 4,
        CalibrationDate = 5,
        Busy = 6,
        Error = 7,
        AcknowledgeMessage = 8,
        OEMSelect = 9,
        Version = 10,
        RequestPartNumber = 11,
        PathLoss = 12,
        FirmwareVersions = 13,
        SetTxMode = 14,
        SetReceiverLocalOscilatorFrequency = 15,
        OEMRestore = 16,
        RefreshVersion = 17,
        /// <summary>
        /// Set429Configuration is 18 here while the same name in eScenarioMessageSubID is 163, so a
        /// value can't be carried between the two enums by name.
        /// </summary>
        Set429Configuration = 18,
        ReturnHardwareVersion = 19,
        RequestSerialNumber = 20,
        RequestHardwareRelease = 21,
        RequestSoftwareVersion = 22,
        RequestMadeIn = 23,
        SetPN = 24,
        SetSN = 25,
        SetPKey = 26,
        SetPassword = 27,
        SetServiceEndPoint = 28,
        SystemErrorQuery = 29,
        ClearSystemError = 30,
        OptQuery = 31,
        RequestUnitFeatures = 32,
        RequestRGSEmulatorVersion = 33,
        SetRGSEmulatorVersion = 34,
        RGSOEMSelect = 35,
        RequestMSAddressFormat = 36,
        SetMSAddressFormat = 37,
        /// <summary>
        /// 128, 129 and 138 are also ReadWritePort, ReadPORTStatus and EEPROMBlockRead below.
        /// </summary>
        TXModuleTemperature = 128,
        DSPScopeCtrl = 129,
        DSPGetVersion = 138,
        /// <summary>
        /// Values 0 to 12 here duplicate BITE through AllowRAMAccess; for example, Reboot and
        /// ScopeSetting are both 1, and C# rejects two case labels with one value in a single
        /// switch.
        /// </summary>
        SystemHWReport          =0X00,
        Reboot                  =0X01,
        SWVersion               =0X02,
        Shutdown                =0X03,
        ReadHWConfig            =0X04,
        Beep                    =0X05,
        GetConnectionStatus     =0X06,
        SetConnStatus           =0X07,
        GetTimeStampMode        =0X08,
        SetTimeStampMode        =0X09,
        UseLiveIntruder         =0X0A,
        ReadBrickEQ             =0X0B,
        AllowRAMAccess          =0X0C,
        ReadWritePort           =0X80,
        ReadPORTStatus          =0X81,
        ReadTestPoint           =0x82,
        ReadWriteTestPoint      =0X83,
        ReadHWVer               =0X84,
        Calibrate               =0X85,
        EEPROMBlockRead         =0X8A,
        SelectMUX               =0X8B,
        /// <summary>
        /// 0x88 is 136 and sits between 139 and 144; the order of the list has no effect on the
        /// values.
        /// </summary>
        WritePORTStatus         =0X88,
        SelectResBitPort        =0X90,
        AntennaSelect           =0xA8,
        RGSGetConfig            =0xA9,
        RGSMagicWord            =0xAA,
        CalPulseAmp             =0xC9
    }
}
