/*
 * Defines the numeric codes of the message protocol. eMessageID lists the top-level message IDs,
 * and each other enum lists the sub-IDs under one message ID. TMessage.ValidMessageId first looks
 * a received ID up in eMessageID, then scans the sub-ID enum its switch picks for that ID, so
 * adding, removing or renumbering a member here changes what that check accepts. The same number
 * can mean different things in different enums, because a sub-ID is only read together with its
 * message ID. None of these enums declares an underlying type, so all are int-backed, which the
 * int[] casts in ValidMessageId depend on.
 */
using System;

namespace TPGEMessage
{
    #region Message IDs

    /// <summary>
    ///  Message IDs at ICD
    /// </summary>
    public enum eMessageID
    {
        /// <summary>
        /// IDs travel in the single byte TMessage.MessageID, so each value stays within 0x00–0xFF.
        /// ValidMessageId rejects any ID not in this list before it looks at the sub-ID.
        /// </summary>
        XPDR                    =0X0C,
        /// <summary>
        /// Like DSPDump, ValidMessageId accepts this ID with any sub-ID, without scanning an enum.
        /// </summary>
        DSPFPGATasks            =0X31,
        Acknowledge             =0X40,
        ATELines                =0X41,
        AntiSpoof               =0X42,
        SystemSettings          =0X43,
        DSPDebug                =0X44,
        /// <summary>
        /// ValidMessageId returns true for this ID whatever the sub-ID is.
        /// </summary>
        DSPDump                 =0X45, //This is an autonomous message from the DSPs
        Programming             =0X50,
        ReceiverSettings        =0X52,
        Scenario                =0X53,
        TransmitterSettings     =0X54,
        AuxPanel                =0X55,
        ScopeMode               =0X56,
        /// <summary>
        /// Its sub-IDs come from eMLatScenarioMessageSubID, whose values all lie in 0x80–0x84.
        /// </summary>
        MLat                    =0X57,
        TCASFrameBlockTransmission =0X58,
        DME                     =0X59,
        DO260Test               =0X60,
        SystemStatus            =0X65,
        Hwexec                  =0X70,
        InstrumentSettings      =0X80,
        InterfaceAcknowledge    =0X90,
        Measurements            =0X95,
        OwnAircraft             =0XA0,
        MelriTixTrafficGenerator  =0XB0,
        SFruitTable              =0XC0,
        RTCA317                  =0XC1,
        Simula                   =0XC2,
        SDX2000	                =0XC3,
        S1403                    =0XC4,

    }

    /// <summary>
    ///  Message SubIDs
    /// </summary>
    #region enum eAcknowledgeMessageSubID
    public enum eAcknowledgeMessageSubID
    {
        /// <summary>
        /// Sub-IDs valid under eMessageID.Acknowledge run contiguously from 0x00 to 0x0E, so for
        /// example Acknowledge with sub-ID 0x0F fails ValidMessageId. Because ErrorChkSum is 0, a
        /// sub-ID left at the TMessage constructor default of 0 reads as this code.
        /// </summary>
        ErrorChkSum             =0X00,
        ACK                     =0X01,
        MsgUnknown              =0X02,
        MsgIgnored              =0X03,
        ImgIdentical            =0X04,
        IncompleteData          =0X05,
        ValueOutOfRange         =0X06,
        NoCalibObj              =0X07,
        InexistentPort          =0X08,
        CmdFailed               =0X09,
        UnknownIntruderType     =0X0A,
        ACKandWait              =0X0B,
        WaitingAck              =0X0C,
        NoACKNoUUTInterrogations = 0X0D,
        ACKNoUUTInterrogations  =0X0E
    }
    #endregion

    #region enum eATELinesMessageSubID
    /// <summary>
    /// Values run 0x00–0x0B and then jump to 0x87 for ATESource. Sub-IDs in the gap fail
    /// ValidMessageId under eMessageID.ATELines.
    /// </summary>
    public enum eATELinesMessageSubID
    {
        ClearATEFIFO            =0X00,
        StartReadingATEFIFO     =0X01,
        StopReadingATEFIFO      =0X02,
        ReadATEMODECSArray      =0X03,
        ReadATEModeCSArrayCount =0X04,
        ReadATEFIFO             =0X05,
        ReadATEFIFOCount        =0X06,
        MovetoATELinesPage      =0X07,
        CaptureOnOff            =0X08,
        ReceiverLogClear        =0X09,
        SetATESource            =0X0A,
        GetATEReport            =0X0B,
        ATESource               =0x87
    }
    #endregion

    #region enum eAntiSpoofMessageSubID
    /// <summary>
    /// ValidMessageId checks membership only, so 0x80 and 0x81 pass just as 0x00–0x02 do. Values
    /// between them fail.
    /// </summary>
    public enum eAntiSpoofMessageSubID
    {
        //ICD Defined Subfield
        AntiSpoofTxOnOff        =0X00,
        AntiSpoofKeys           =0X01,
        AntiSpoofRxOnOff        =0X02,

        //ICD Undefined Subfield
        //but defined in requirement R-795
        DSPAntiSpoofTog         =0X80,
        DSPAntiSpoofKeys        =0X81
    }

    #endregion

    #region enum eDSPDebugMessageSubID
    /// <summary>
    /// 0x11–0x15 are not members, so ResetTxDSP at 0x16 follows a gap. The members marked
    /// deprecated below still count as valid sub-IDs while they stay in the enum.
    /// </summary>
    public enum eDSPDebugMessageSubID
    {
        OutPort                 =0X00,
        InPort                  =0X01,
        PortDirection           =0X02,
        DSPWriteMem             =0X03,
        ReadMemory              =0X04,
        Flash                   =0X05,
        ReadTestPoint           =0X06,
        SetTestPoint            =0X07,
        GetSWStatus             =0X08,
        SetIPAddress            =0X09,
        ResetFirmware           =0X0A,
        ResetRxDSP              =0X0B,
        HighPower0dbM           =0X0C,
        SetPowerRangePath       =0X0D,
        SetCoherenceOnOff       =0X0E,
        MakePowerPathEffect     =0x0F,
        WriteIPAddress          =0x10,

        ResetTxDSP              =0X16,
        //Deprecated
        DSPOutPort              =0X80,
        DSPINPort               =0X81,
        DSPPortDir              =0X82,
        WriteMemory             =0X83,
        DSPReadMemory           =0X84,
        DSPLedOn                =0X8A,
        DSPLedOff               =0X8B,
        DSPSetHWVersion         =0X8C,
        DSPDSPRestart           =0X8D


    }
    #endregion
    
    #region enum eProgrammingMessageSubID
    /// <summary>
    /// The three TxDSP members sit at 0x83–0x85, each 0x80 above its RxDSP counterpart at
    /// 0x03–0x05. The values 0x09–0x82 are not members.
    /// </summary>
    public enum eProgrammingMessageSubID
    {
        StartProgrammingEPLD    =0X00,
        WritePageEPLD           =0X01,
        ActivateEPLD            =0X02,
        
        StarProgrammingRxDSP    =0X03,
        FillFlashMemoryImageRxDSP =0X04,
        ProgramFlashRxDSP        =0X05,
        ResetDSPChip            =0X06,
        ResetDSPRxChipWithDelay =0X07,
        GetEPLDChipSiliconId    =0X08,

        StartProgrammingTxDSP    =0X83,
        FillFlashMemoryImageTxDSP =0X84,
        ProgramFlashTxDSP        =0X85
    }
    #endregion
    
    #region enum eReceiverSettingsMessageSubID

    /// <summary>
    /// Reflex : Reference Level Receiver Control
    /// DSP Listen to RX Messages
    /// </summary>
    public enum eReceiverSettingsMessageSubID
    {
        // Reflex
        RxGainPhaseSetting  =0X00,

        /// <summary>
        /// 0x03 and 0x08 are not members, so they fail ValidMessageId under
        /// eMessageID.ReceiverSettings.
        /// </summary>
        RxDACSetting        =0X01,
        RxSettingFRlash     =0X02,

        ReceiverFIFORead    =0X04,
        UATReceiverReport   =0X05,
        ReceiverFIFOReset   =0X06,
        ReceiverFIFOMask    =0X07,
        RequestActitivity   =0X09,
        PercentReply        =0X0A,

        ReceiverOnOff       =0X0B,
        AntennaConfiguration=0X0C,
        TimeStampMode       =0X0D,
        ReceiverLogClear    =0X0E,

        CreateHWEXECReport  = 0x0F,
        ReadyToCreateHWEXECReport = 0x10,
        EndofCreateHWEXECReport = 0x11,

        /// <summary>
        /// Shares 0x0F with CreateHWEXECReport, so one number has two names. Enum.GetValues still
        /// contains 0x0F and ValidMessageId accepts it, but turning 0x0F back into a name can yield
        /// either member.
        /// </summary>
        SetFactoryCalibrationParameters =0X0F, 
        
        /// <summary>
        /// Continues after EndofCreateHWEXECReport at 0x11.
        /// </summary>
        SetUTCTimeFormat =0X12, 

        // DSP Listen to RX Messages
        DSPRXPath           =0X82
    }
    #endregion

    #region enum eMLatScenarioMessageSubID
    /// <summary>
    /// Every value lies in 0x80–0x84, so no low sub-ID is valid for eMessageID.MLat.
    /// </summary>
    public enum eMLatScenarioMessageSubID
    {
        ScenarioDefinition = 0x80,
        IntruderDefinition = 0x81,
        BlockDefinition = 0x82,
        StartScenario = 0x83,
        StopScenario = 0x84
    }
    #endregion

    #region enum eAuxPanelMessageSubID
    public enum eAuxPanelMessageSubID
    {
        /// <summary>
        /// This is the only member, so ValidMessageId accepts eMessageID.AuxPanel only with sub-ID
        /// 0x00.
        /// </summary>
        AntennaSettings=0x00
    }
    #endregion

    #region enum eATCRBSPulsesMessageSubID

    /// <summary>
    /// ValidMessageId uses this enum for eMessageID.DO260Test. It has two groups, 0x01–0x0C and
    /// 0x80–0x89, and 0x00 is not a member.
    /// </summary>
    public enum eDO260TestMessageSubID
    {
        InitTest                =0x01,
        STGenTarget             =0x02,
        STUpdateField           =0X03,
        TimingUpdateField       =0X04,
        GensUpdateField         =0X05,
        GensUpdateMSData        =0X06,
        GensUpdateMCData        =0X07,
        LoadTest                =0X08,
        SaveTest                =0X09,
        ATCRBSPulses            =0X0A,
        ModeSPulses             =0X0B,
        GetTestStatus           =0x0C,
        GenAData                =0x80,
        GenBData                =0x81,
        GenCData                =0X82,
        GenDData                =0X83,
        GenEData                =0x84,
        GenFData                =0x85,
        TestFeatures            =0X86,
        StartTest               =0X87,
        StopTest                =0X88,
        ResetTest               =0X89
    }

    #endregion

    #region eHwexecMessageSubID

    /// <summary>
    /// Every value from 0x01 to 0x27 is a member, but they are not listed in numeric order: 0x25
    /// sits inside the TCAS group. Search the whole enum before reusing a number.
    /// </summary>
    public enum eHwexecMessageSubID
    {
        ModulationSourceInternal = 0x01,
        ModulationSourceExternal = 0x02,
        Initialize              = 0x03,
        RunScenario             = 0x04,
        EndRFLog                = 0x05,
        AntennaConfDirectional  = 0x06,
        AntennaConfOnmi         = 0x07,
        Fruit                   = 0x08,
        SpecialTest             = 0x09,

        // TCAS Simulator Interface
        TCASSIMDataInterval     = 0x0A,
        TCASSIMDynamicCoordinationData  = 0x0B,
        TCASSIMDynamicDF16ReplyData     = 0x0C,
        TCASSIMDynamicBroadcastData     = 0x0D,
        TCASSIMDynamicUF0Data           = 0x0E,
        TCASSIMStaticCoordinationData   = 0x0F,
        TCASSIMStaticDF16ReplyData      = 0x10,
        TCASSIMStaticBroadcastData      = 0x11,
        TCASSIMStaticUF0Data            = 0x12,
        TCASSIMGroundStationData        = 0x13,
        TCASSIMGroundStationInterrogationData = 0x14,
        /// <summary>
        /// Numbered 0x25 though listed here. OwnAircarft below resumes the sequence at 0x15, after
        /// 0x14.
        /// </summary>
        TCASSIMDynamicOneShotCoordinationData = 0x25,

        OwnAircarft             = 0x15,
        NumberOfStatic          = 0x16,
        StaticModeCMessage      = 0x17,
        StaticModeSMessage      = 0x18,
        NumberOfDynamic         = 0x19,
        DynamicModeCMessage     = 0x1A,
        DynamicModeSMessage     = 0x1B,

        ScenarioTime            = 0x1C,
        TISI                    = 0x1D,
        DataPacket              = 0x1E,
        StopScenario            = 0x1F,

        SendDataToDSP           = 0X20,
        IntruderClear           = 0x21,
        ScenarioCompleted       = 0x22,
        PulseInformation        = 0x23,
        ReadytoSendGPIBReady    = 0x24,
        DynamicModeAMessage     = 0x26,
        StaticModeAMessage      = 0x27
    }

    #endregion

    #region enum eInterfaceAcknowledge
    /// <summary>
    /// ValidMessageId uses this enum directly as the sub-ID set for
    /// eMessageID.InterfaceAcknowledge. OwnAircraftSource is 0x02 here but 0x03 in
    /// eRTCA317MessageSubID and eMelriTixTrafficGeneratorMessageSubID.
    /// </summary>
    public enum eInterfaceAcknowledge
    {
        Message                 = 0x01,
        OwnAircraftSource       = 0x02
    }
    #endregion

    #region enum eMeasurementsMessageSubID
    /// <summary>
    /// Contiguous values 0x01–0x0E, with 0x00 not a member.
    /// </summary>
    public enum eMeasurementsMessageSubID
    {
        SystemMode              = 0x01,
        SetParameterMeasurement = 0x02,
        GetRelativePhase        = 0x03,
        GetFrequencyError       = 0x04,
        GetPulseAmplitude       = 0x05,
        GetPulseSpacing         = 0x06,
        GetPulseWidth           = 0x07,
        GetPulseRiseTime        = 0x08,
        GetPulseFallTime        = 0x09,
        GetPhaseReversalPosition= 0x0A,
        GetFrequencyComposite   = 0x0B,
        SetScopeControls        = 0x0C,
        SetDataFormat           = 0x0D,
        GetPhaseReversalWidth   = 0x0E
    }
    #endregion

    #region enum eOwnAircraftMessageSubID
    /// <summary>
    /// Contiguous values 0x01–0x08, valid only under eMessageID.OwnAircraft.
    /// </summary>
    public enum eOwnAircraftMessageSubID
    {
        SetOwnLatitude          = 0x01,
        SetOwnLongitude         = 0x02,
        SetOwnHeading           = 0x03,
        SetOwnAltitude          = 0x04,
        SetOwnMSAddress         = 0x05,
        SetOwnPosition          = 0x06,
        SetOwnID                = 0x07,
        GetOwnReport            = 0x08
    }
    #endregion

    #region enum eInstrumentSettingsMessageSubID
    /// <summary>
    /// Contiguous values 0x01–0x1B. The trailing comments are notes kept with the entries; nothing
    /// in the code reads them.
    /// </summary>
    public enum eInstrumentSettingsMessageSubID
    {
        GPIBAddress             = 0x01,     // Derived from SCPI to DIESEL, SRC:GPIB
        GPIBConnected           = 0x02,     // SRC:
        TCPIPConnected          = 0x03,     //
        USBConnected            = 0x04,     // SRC:97
        HWEXECFile              = 0x05,     // exec file
        HWEXECTARA              = 0x06,     // exec file
        HWEXECFileProgressDefine = 0x07,    // exec file
        HWEXECFileReportProgress = 0x08,    // exec file
        HWEXECFileCancelRequest  = 0x09,    // exec file
        GPIBReset               = 0x0A,
        IPHostEntries           = 0x0B,
        RGSCSD                  = 0x0C,
        MelriTixTGConnection      = 0x0D,
        MelriTixTGConnectionStatus = 0x0E,    // This is always "FAILED" .. no use
        MelriTixTGDisconnection   = 0x0F,     // SOURCE:92
        MelriTixTGBind            = 0x10,     // TARASELECT:
        ReBoot                  = 0x11,
        SunPass                 = 0x12,
        SetGPIBPAD              = 0x13,
        SetRemoteLocalControl   = 0x14,
        BeginTTGReset           = 0x15,
        EndTTGReset             = 0x16,
        ThreadSleep             = 0x17, // SOURCE:58,LEVEL:1.2
        SetOwnPosBroadcasting   = 0x18, // SOURCE:59,BROADCAST:ON,xx FT,xx NMI
        SetOwnPosBroadcastingData = 0x19,// SOURCE:59,BROADCAST:ON,xx FT,xx NMI
        StartStopExtractSquitters = 0x1A,// SOURCE:43,EXTRACT:START Type = Data
        Shutdown				= 0x1B
    }
    #endregion

    #region enum eMelriTixTrafficGeneratorMessageSubID
    /// <summary>
    /// Contiguous values 0x01–0x0B, checked only under eMessageID.MelriTixTrafficGenerator.
    /// </summary>
    public enum eMelriTixTrafficGeneratorMessageSubID
    {
        /// <summary>
        /// Same names as the Scenario sub-IDs 0x40..0x4A, but numbered from 0x01 for the
        /// MelriTixTrafficGenerator message ID.
        /// </summary>
        MessageHeaderID04       = 0x01,
        IntruderContent         = 0x02,
        OwnAircraftSource       = 0x03,
        RecordingToPathName     = 0x04,
        TurnOnOffRecordingTo    = 0x05,
        OwnAircraftPosition     = 0x06,
        LongTimeNoSee           = 0x07,
        AllInactiveIntruders    = 0x08,
        VCOMConnectOnOff        = 0x09,
        SetMTGCOUNTERMTGPARAM   = 0x0A,
        KillNonActiveIntruders  = 0x0B
    }
    #endregion

    #region eRTCA317MessageSubID
    /// <summary>
    /// Values 0x01–0x05 for eMessageID.RTCA317. StartScenario and StopScenario here share their
    /// names, but not their numbers, with eMLatScenarioMessageSubID members, so any lookup must go
    /// by message ID first.
    /// </summary>
    public enum eRTCA317MessageSubID
    {
        StartScenario       = 0x01,
        StopScenario        = 0x02,
        OwnAircraftSource   = 0x03,
        IntruderContent     = 0x04,
        TurnOnOffMode       = 0x05
    }
    #endregion

    #region eSDX2000MessageSubID
    /// <summary>
    /// Contiguous values 0x01–0x07 for eMessageID.SDX2000.
    /// </summary>
    public enum eSDX2000MessageSubID
    {
        SetInstrument       = 0x01,
        SetATCRBSInst       = 0x02,
        SetModeSInst        = 0x03,
        SetPulse            = 0x04,
        SetGen              = 0x05,
        SetMeasure          = 0x06,
        SetDatalink         = 0x07
    }
    #endregion

    #region eSFruitTableMessageSubID
    /// <summary>
    /// Values 0x00–0x03, and 0x00 is a valid sub-ID here.
    /// </summary>
    public enum eSFruitTableMessageSubID
    {
        SFruitUpdateAttributes  = 0x00,
        SFruitLoadTable			= 0x01,
        SFruitSaveTable			= 0x02,
        SFruitStart				= 0x03
    }
    #endregion

    #region eDMEMessageSubID
    /// <summary>
    /// Two groups, 0x01–0x03 and 0x90–0x96. Any sub-ID between them fails ValidMessageId under
    /// eMessageID.DME.
    /// </summary>
    public enum eDMEMessageSubID
    {
        GetRxFrequency			= 0x01,
        GetUUTPRF				= 0x02,
        GetTxFrequency			= 0x03,
        TestSettings			= 0x90,
        SetDistance				= 0x91,
        SetRadialVelocity		= 0x92,
        SetRadialAcceleration	= 0x93,
        DecrementDistanceOnenmi = 0x94,
        GetDistance				= 0x95,
        SetDMEControls			= 0x96,
    }
    #endregion

    #region eS1403MessageSubID
    /// <summary>
    /// Only 0x00 and 0x01 pass under eMessageID.S1403.
    /// </summary>
    public enum eS1403MessageSubID
    {
        Commands = 0x00,
        Queries = 0x01
    }
    #endregion

    #region eDataReply
    /// <summary>
    /// A two-value code, 0x00 and 0x01. No case in ValidMessageId scans this enum.
    /// </summary>
    public enum eDataReply
    {
        Packet                  = 0x00,
        Message                 = 0x01
    }
    #endregion

    #region eIOFirmawareMessageSubID
    /// <summary>
    /// Sparse values 0x01, 0x02, 0x14, 0x4E and 0x8A. Like eDataReply, this is not one of the sets
    /// ValidMessageId scans.
    /// </summary>
    public enum eIOFirmawareMessageSubID
    {
        ScopeSet                = 0x01,
        RxPathSet               = 0x02,
        AntiSpoofTurnOnOff      = 0x14,
        AntenaDecodeReplyTurnOnOff = 0x4E,
        RangeOffset             = 0x8A
    }
    #endregion

    #endregion
}
