// Enumerations the front end names and no part declares: members from their callers, in the order they are first used unless a caller fixes a value.
namespace PelsaDex
{
    public enum TxCol
    {
        JtxType,
        JPtrig,
        JPpow,
        P1P3ns,
        P3P4us,
        Pw,
        PwP1,
        P3,
        Jtype,
        Jfail,
        JF1R2,
        P1negNs,
        SP1SPACE,
        ENDPW,
        P3NM,
        P3PM,
        PowerDrop,
        JAhigh,
        JAlow,
        Psc,
        PC2,
        JAmargin,
        P4,
        JAmid,
        RI,
        DF,
        JFS,
        JFO,
        JFA,
        JFP,
        PUOs,
        MA8,
        JRA,
        ESlevels,
    }

    /// <summary>
    /// Product-key flags (frmTMain.PKeyIncludeFunctionality) a module's scenarios need: the indexes the parser reads directly (23, 10, 13, 21).
    /// </summary>
    public enum eProdkeyItem
    {
        PELRIZA = 10,
        UAT = 13,
        MultiSce = 21,
        TCAS = 23,
    }

    public enum eRefreshControls
    {
        EndUpdate,
        HighlightActualRow,
        HighlightSuccessfulRow,
        SetProgressBarMaximum,
        UpdateProgressBarValue,
        SetFirmwareColumnValue,
        SetProgrammingResultColumnValue,
        SetActualRow,
        SetActualSelection,
        StartTxDSP,
        StartTxDSPTransitional,
        StartRxDSP,
        StartIORx,
        StartIOTx,
        StartIOChamber,
        StartRxM1FPGA,
        StartRxM2FPGA,
        StartTxM1FPGA,
        StartTxM2FPGA,
        StartTxM3FPGA,
        StartAntSimFPGA,
        GetMessageAckAndErrorToFillUI,
        SetProgressBarCurrentValue,
        EndTxDSP,
        EndRxDSP,
        EndIORx,
        EndIOTx,
        EndIOChamber,
        EndRxM1FPGA,
        EndRxM2FPGA,
        EndTxM1FPGA,
        EndTxM2FPGA,
        EndTxM3FPGA,
        EndAntSimFPGA,
        EndTxDSPTransitional,
        SetActionName,
        ConnectTouchScreen,
    }

    public enum InterrPanelType
    {
        Top,
        IP,
        Right,
        Left,
        Pos3,
    }

    /// <summary>
    /// Columns of the container's mask field tables (DorbeVan TPGEContainer.GetMaskIDMEFieldsCollection, as DorbeVan.effields), which the field grids show as they are; the pair of item values is columns 9 and 10, first and second, as every field page adds them; column 16 carries the relative flag's value.
    /// </summary>
    public enum eFieldDetails
    {
        FieldName = 1,
        InitialValue = 2,
        Unit = 3,
        StartBit = 4,
        NumBits = 5,
        Format = 6,
        LSB = 7,
        Note = 8,
        ValueMaxLoc = 9,
        ValueMinLoc = 10,
        Precision = 11,
        CodingID = 12,
        Editable = 13,
        Enabled = 14,
        RelativeBoolControl = 15,
    }

    public enum FromKernelCommandSet
    {
        DME_ID_CHANNEL_Set,
        DME_ID_CHANNEL_Query,
        DME_ID_ASSIGN_Set,
        DME_ID_ASSIGN_Query,
        DME_POWER_CABLE_LOSS_Set,
        DME_POWER_CABLE_LOSS_Query,
        DME_P2_POS_Set,
        DME_P2_POS_Query,
        DME_PULSE_Set,
        DME_PULSE_Query,
        DME_SUPPRESSION_Set,
        DME_SUPPRESSION_Query,
        DME_SUPPRESSION_PERCENTAGE_Set,
        DME_SUPPRESSION_PERCENTAGE_Query,
        DME_Start,
        DME_Stop,
        DME_Reset,
        DME_Save,
        DME_Load,
        DME_PRF_Set,
        SDX_REPLY,
        SDX_REPLY_Query,
        SDX_SQUITTER,
        SDX_SQUITTER_Query,
        DME_RANGE_Set,
        SDX_NORM_Set,
        SDX_NORM_Query,
        SDX_RANGE,
        DME_VELOCITY_Set,
        SDX_VELOCITY_DIRECTION_Set,
        DME_VELOCITY_Direction_Query,
        SDX_VELOCITY_DIRECTION_Query,
        SDX_ACCELERATION,
        DME_ACCELERATION_Query,
        SDX_IDENT_Mode,
        SDX_IDENT_CODE,
        SDX_IDENT_DOT,
        SDX_IDENT_DASH,
        SDX_IDENT_SPACE,
        SDX_IDENT_CHARACTER,
        SDX_IDENT_CHARACTER_Query,
        SDX_IDENT_CODE_Query,
        SDX_IDENT_DASH_Query,
        SDX_IDENT_DOT_Query,
        SDX_IDENT_Mode_Query,
        SDX_IDENT_SPACE_Query,
        SDX_IDENT_RATE,
        SDX_IDENT_RATE_Query,
        SDX_IDENT,
        DME_TOGGLE,
        DME_TOGGLE_Query,
        DME_EQ,
        DME_EQ_LEVEL,
        SDX_SCAN_AMPLITUDE,
        SDX_SCAN_FREQUENCY,
        DME_BARO,
        DME_BARO_REFERENCE,
        DME_BARO_CORRECTION,
        DME_BARO_ALTITUDE,
        DME_BARO_SCALE,
        SDX_EQ,
        SDX_EQ_Query,
        SDX_ECHO,
        SDX_ECHO_POWER,
        SDX_ECHO_POWER_Query,
        SDX_ECHO_Query,
        DME_PWR_Set,
        DME_PWR,
        DME_WIDTH_Set,
        DME_PULSE_WIDTH_Query,
        DME_PATT_Set,
        DME_PATT_VOR_MARKER_INDEX_Set,
        DME_PATT_CHANNEL_X_COUNT_Query,
        DME_PATT_CHANNEL_Y_COUNT_Query,
        DME_CW_Set,
        DME_SELFINTERROG_Set,
        DME_SELFINTERROG_Query,
        DME_PATT_SYNC_Set,
        DME_PATT_SYNC_Query,
    }

    /// <summary>
    /// Firmware ids as the kernel reports them: FirmWareId_N is N, the firmware grid's row (11 shows on row 9).
    /// </summary>
    public enum eFirmwareId
    {
        FirmWareId_0 = 0,
        FirmWareId_1 = 1,
        FirmWareId_2 = 2,
        FirmWareId_3 = 3,
        FirmWareId_4 = 4,
        FirmWareId_5 = 5,
        FirmWareId_6 = 6,
        FirmWareId_7 = 7,
        FirmWareId_8 = 8,
        FirmWareId_9 = 9,
        FirmWareId_10 = 10,
        FirmWareId_11 = 11,
    }

    /// <summary>
    /// Columns of the container's mask field tables (DorbeVan TPGEContainer.GetMaskIDFieldsCollection, as DorbeVan.effields); the pair of item values is columns 9 and 10, first and second, as every field page adds them.
    /// </summary>
    public enum eFieldTXDetail
    {
        valueFieldName = 1,
        valueInitialValue = 2,
        valueUnit = 3,
        valueStartBit = 4,
        valueMaxBits = 5,
        valueFieldFormat = 6,
        valueLSB = 7,
        valueGeneralComment = 8,
        valueQMaxValue = 9,
        valueQMinValue = 10,
        valuePrecision = 11,
        valueCodingID = 12,
        valueEditable = 13,
        valueVisible = 14,
        valueRBool = 15,
        valueRelativeBool = 16,
    }

    public enum eAction
    {
        CheckCommunicationFailed,
        GetSelectedSettings,
        GetSelectedSettingsMode,
        SavePublicParameters,
        SavedPublicParameters,
        GetTcasVersionInformation,
        ShowInfoMessage,
        DisplayDisarmedTcas,
        DisplayTcasInfo,
        GetScenarioAuditTrail,
        GetPresetImmediateWX,
        LogToManualMode,
        PlayRTCAScenario,
        PlaySimulaScenario,
        AckTimeStampRequest,
        ResultsDetected,
        TestResultsDisplay,
        AlarmReceived,
        SetWXReport,
        SetWXReportValue,
        SetAltitudeFilter,
        SetAltitudeFilterValue,
        SelectAltitudeReport,
        ShowFPGatewayParameter,
        SelectAltitudeFilterValue,
        FormatWxStatusandType,
        SelectWXReport,
        SelectWXReportValue,
        SetDatalink,
        SetIntruderData,
        SimulationTestDataCompilation,
        SimulationTestSolicited,
        DisplayAlertMessage,
        SelectedWIntResume,
        RemoveSelectedWIntruder,
        HostReceiveAlarmSVC,
        RecvCallbackWX,
        DF16Replies,
        PingCommunication,
        ExportError,
        ZipCompleted,
        HeadingAndTrackAnglePlot,
        ShowWarningMessage,
    }

    public enum eSDXCmdResponseModeS
    {
        mrmsFreq,
        mrmsFreqOffset,
        mrmsQueryFreq,
        mrmsRFPower,
        mrmsRFPowerOffset,
        mrmsRFPowerControl,
        mrmsRFPowerBottom,
        mrmsQueryRFPower,
        mrmsSetPRF,
        mrmsQueryPRF,
        mrmsSetInterrogationMode,
        mrmsSetScopeInterrOffset,
        mrmsQueryInterrogationMode,
        mrmsSetTransmissionMode,
        mrmsQueryTransmissionMode,
        mrmsSetPosSLSScopeInterr,
        mrmsSetPosSLSScopeUAT,
        mrmsRFSuppressorSwitch,
        mrmsPosSLSSoppSignalInterr,
        mrmsPosSLSSuppSignalUAT,
        mrmsRFSuppressorOffset,
        mrmsQueryRFSuppressor,
        mrmsPosSLSSuppSignalUUTRef,
        mrmsPosSLSScopeUUTRef,
        mrmsSetPosSLSScopeUUTRef,
        mrmsQueryRefSetup,
        mrmsFreqVariation,
        mrmsQueryFreqVariation,
        mrmsModOutAmpVar,
        mrmsQueryModOutAmpVar,
        mrmsModOutDelayVar,
        mrmsQueryModOutDelayVar,
        mrmsModOutDurationVar,
        mrmsQueryModOutDurationVar,
        mrmsRFPowerBottomVar,
        mrmsQueryRFPowerBottomVar,
    }

    public enum eSVT_VIDEO_BLOCK_DATA
    {
        index,
        type,
        mantissa,
        precision,
        start_bit,
        start_ssr_bit,
        stop_ssr_bit,
        octal,
        binary,
        hexa,
        @decimal,
        ENG_min,
        ENG_max,
        phys_eng_units,
        text,
        lsb,
        number_items,
        user_number,
        user_address,
        user_vob,
    }

    /// <summary>
    /// Bytes of the DSP and kernel addresses sent together (DSP 0-3, kernel 4-7), and the number of parts of a dotted address.
    /// </summary>
    public enum eDotIP
    {
        DotIPQuadrant1,
        DotIPQuadrant2,
        DotIPQuadrant3,
        DotIPQuadrant4,
        DotIPQuadrant5,
        DotIPQuadrant6,
        DotIPQuadrant7,
        DotIPQuadrant8,
        DotIPNumberQuadrant = 4,
    }

    public enum eMode
    {
        mode_s,
        mode_a,
        mode_c,
        mode_ac,
        mode_tcas,
        ModeA,
        Mode3A,
        Mode5,
        AllModeCall,
        DualInterr,
    }

    public enum eColumns
    {
        MsgStartTime,
        MsgStopTime,
        MsgDesbordar,
        MsgINI,
        MsgRL,
        MsgAQ,
        MsgComments,
        MsgID,
        MsgSeqINumber,
        MsgParameters,
        MsgType,
        MsgTypeDF,
        MsgTypeCF,
        MsgTypeUDS,
    }

    /// <summary>
    /// Columns of a field grid (TPGETCASTxFields, filled with the mask field table): the value (2), the pair of item values (9, 10) and the discrete initial value (DorbeVan.FieldsCollection.eDInitialValue).
    /// </summary>
    public enum eGridTxColumns
    {
        eTextEditable = 2,
        eValue = 9,
        etxTextDecimal = 10,
        eDValue = 17,
    }

    /// <summary>
    /// Columns of a scenario's coordination rows, at the places eScenarioCoordinationsTableCols gives them.
    /// </summary>
    public enum eCoordinationColumns
    {
        HTools = 2,
        Description = 3,
        DF = 4,
        CF = 5,
        Mask = 7,
        StartTime = 8,
        StopTime = 9,
        Overwrite = 10,
        RL = 11,
        AQ = 12,
        INI = 14,
        NInterval = 15,
    }

    public enum WidthTypeSeq
    {
        All,
        P1,
        P2,
        P3,
        P4,
        P5,
        P6,
    }

    public enum TCASDataIndex
    {
        OEMSelect,
        PowerMode,
    }

    /// <summary>
    /// Query codes of one screen in the kernel's XPDR queries; the screens share one code space, in the order the query switch takes them.
    /// </summary>
    public enum InterrogationPatternScreenCodes
    {
        GetAntPwrDevLeft = 17,
        GetAntTimeDevLeft = 18,
        GetModeAPulseTableSelectLeft = 19,
        GetAllWidthsLeft = 20,
        GetP1WidthLeft = 21,
        GetP2WidthLeft = 22,
        GetfP3WidthLeft = 23,
        GetP4WidthLeft = 24,
        GetP5WidthLeft = 25,
        GetP6WidthLeft = 26,
        GetP1AmplitudeLeft = 27,
        GetP2AmplitudeLeft = 28,
        GetP3AmplitudeLeft = 29,
        GetP4AmplitudeLeft = 30,
        GetP5AmplitudeLeft = 31,
        GetP6AmplitudeLeft = 32,
        GetP2ToP1TimeLeft = 33,
        GetP3ToP1TimeLeft = 34,
        GetP4ToP1TimeLeft = 35,
        GetP5ToP1TimeLeft = 36,
        GetP5ToP1TimeRight = 37,
        GetSPRToP1TimeLeft = 38,
        GetPRFLeft = 39,
        GetX = 40,
        GetSyncLeft = 41,
        GetSLS = 42,
        ResetCounts = 43,
        GetInterrP1Position = 44,
        GetInterrP1P2OnOff = 45,
        GetInterrStateP2 = 46,
        GetInterrP1P2Time = 47,
        GetInterrP1Width = 48,
        GetInterrP2Width = 49,
        GetInterrP1P2Ampl = 50,
    }

    /// <summary>
    /// Query codes of one screen in the kernel's XPDR queries; the screens share one code space, in the order the query switch takes them.
    /// </summary>
    public enum ExtendedDoubleInterrogationScreenCodes
    {
        GetBurstModeEnable = 93,
        GetBurstCount = 94,
        GetGap = 95,
        GetITNInt = 96,
        GetRightPowerMode = 97,
        GetPRFRight = 98,
        GetAntPwrDevRight = 99,
        GetAntTimeDevRight = 100,
        GetInterrState = 101,
        GetModeAPulseTableSelectLevel3 = 102,
        GetModeAPulse3 = 103,
        GetInterrType3 = 104,
        GetAllWidthsRight = 105,
        GetP1WidthRight = 106,
        GetP2WidthRight = 107,
        GetP3WidthRight = 108,
        GetP4WidthRight = 109,
        GetP5WidthRight = 110,
        GetP6WidthRight = 111,
        GetP1AmplitudeRight = 112,
        GetP2AmplitudeRight = 113,
        GetP3AmplitudeRight = 114,
        GetP4AmplitudeRight = 115,
        GetP5AmplitudeRight = 116,
        GetP6AmplitudeRight = 117,
        GetP2ToP1TimeRight = 118,
        GetP3ToP1TimeRight = 119,
        GetP4ToP1TimeRight = 120,
        GetP5ToP1TimeRight = 121,
        GetP6ToP1TimeRight = 122,
        GetSPRToP1TimeRight = 123,
        GetSLSRight = 124,
        GetEntrySyncRight = 125,
    }

    /// <summary>
    /// Slots of frmTMain.PKeyIncludeFunctionality (33): TCAS, UAT, XPDR and MULTISCE where the parser and Module1.Functionality read them, 10 kept for the PELRIZA option, the rest in order.
    /// </summary>
    public enum eTPGEPKeyIncludes
    {
        HWEXEC = 0,
        ATC1400 = 1,
        S1403DL = 2,
        TPGTPL = 3,
        TPGFFC = 4,
        ATG = 5,
        TTGDEMO = 6,
        GNDSTATION = 7,
        TRUEMLAT = 8,
        AVIDYNE = 9,
        MADEINATG = 11,
        OEMOPTIONS = 12,
        UAT = 13,
        HONEYWELL = 14,
        COLLINSPHASE = 15,
        COLLINSMAGNITUDE = 16,
        ACSS = 17,
        GARMIN = 18,
        HONEYWELLTXD = 19,
        XPDR = 20,
        MULTISCE = 21,
        TPU67 = 22,
        TCAS = 23,
        MLAT = 24,
        DO260TEST = 25,
        RTCA317 = 26,
        SDX2000 = 27,
        RGS2000 = 28,
        SIM = 29,
        TGMODE = 30,
        LIVEDATA = 31,
        DMEINCLUDE = 32,
    }

    /// <summary>
    /// Query codes of one screen in the kernel's XPDR queries; the screens share one code space, in the order the query switch takes them.
    /// </summary>
    public enum EnhancedDoubleInterrogationScreenCodes
    {
        GetDblP1Freq = 62,
        GetDblInterlace = 63,
        GetDblInterlaceRatio = 64,
        GetModeAPulseTableSelectLeft = 65,
        GetP1ToP1Spacing = 66,
        GetPowerMode = 67,
        GetDblInterrPower = 68,
        GetP1WidthLeft = 69,
        GetP2WidthLeft = 70,
        GetP3WidthLeft = 71,
        GetP4WidthLeft = 72,
        GetP5WidthLeft = 73,
        GetP6WidthLeft = 74,
        GetP1AmplitudeLeft = 75,
        GetP2AmplitudeLeft = 76,
        GetP3AmplitudeLeft = 77,
        GetP4AmplitudeLeft = 78,
        GetP5AmplitudeLeft = 79,
        GetP6AmplitudeLeft = 80,
        GetP2ToP1TimeLeft = 81,
        GetP3ToP1TimeLeft = 82,
        GetP4ToP1TimeLeft = 83,
        GetP5ToP1TimeLeft = 84,
        GetP6ToP1TimeLeft = 85,
        GetSPRToP1TimeLeft = 86,
        GetModeAPulseTableSelectRight = 87,
        GetPRFLeft = 88,
        GetXLeft = 89,
        GetSyncLeft = 90,
        GetSLSLeft = 91,
        GetEntrySync = 92,
    }

    public enum MTimeMsgTypes
    {
        Doublets,
        ModeA,
        ModeC,
        ModeS,
        ADSB,
    }

    public enum eTasks
    {
        PowerMode,
        OEM,
        Compile,
        InitializeProcessor,
    }

    public enum eSDXDBLState
    {
        STABLE_TYPE,
        PRF,
        PULSE_SYNC,
        PULSE_WIDTH,
        PStable,
        P1_WIDTH,
        P2_WIDTH,
        P3_WIDTH,
        P1_AMP,
        P2_AMP,
        P3_AMP,
        P4_AMP,
        P6_AMP,
        P5_AMP,
        P2_SPACING,
        P1_Width,
        P3_Width,
        P6_WIDTH,
        P7_WIDTH,
        P3_SPACING,
        P4_SPACING,
        P6_SPACING,
        P7_SPACING,
        P5_SPACING,
        SLS_SPACING,
        ENTRY_SYNC,
        Power,
        Frequency,
    }

    public enum BPRColumnIndex
    {
        eATBPRColWaypoint,
        eATBPRColBPRNumber,
        eATBPRColParameterName,
        eATBPRColParity,
        eATBPRColSSM,
        eATBPRColUnit,
        eATBPRColParameterConversion,
        eATBPRColParameterPrecision,
        eATBPRColParameterPadding,
        eATBPRColParameterValue,
        eATBPRColConversionDataType,
    }

    public enum eTrueMLatIntruderDataSetColumns
    {
        IType,
        Enable,
        PowerRF,
        ModeAABCodeA,
        ModeAABCodeB,
        ModeAABCodeC,
        ModeAABCodeD,
        SPI,
        Range1090,
        Range1030,
        ReplyRange1030Description,
        ReplyRangeOffsetDescription,
        ReplyFineAzimuthDescription,
        ReplyFineAzimuthQuadrantDescription,
        Track_Heading,
        TrackWant_Heading,
        StaticRange,
        StaticAzimuthComponent,
        StaticAltitude,
        FollowMe,
        Options,
        AltitudeWant_PPM,
        RangeWant_PPM,
        SpecialAltitudeReply,
        Latitude,
        Longitude,
    }

    /// <summary>
    /// The intruder columns the ADS-B target state and aircraft operational status handlers (frmTMain.IntruderAOSCapabilities) write, in
    /// their order: TargetLMG to AOSTC, alike in the dynamic and static intruders' tables.
    /// </summary>
    public enum eJV
    {
        eJV_Un_Longitude = AlvaLor.eScenarioDynamicTableCols.TargetLMG,
        eJV_Track = AlvaLor.eScenarioDynamicTableCols.AOSSLM,
        eJV_Speed = AlvaLor.eScenarioDynamicTableCols.AOSNT,
        eJV_Trk_HeadingT = AlvaLor.eScenarioDynamicTableCols.AOSPOA,
        eJV_De_CommandedHeading = AlvaLor.eScenarioDynamicTableCols.AOSCDTI,
        eJV_EnClbSpeedIndicator = AlvaLor.eScenarioDynamicTableCols.AOSESI,
        eJV_SensitivityLevel = AlvaLor.eScenarioDynamicTableCols.AOSSLL,
        eJV_ARV = AlvaLor.eScenarioDynamicTableCols.AOSARV,
        eJV_BMTrafficAlert = AlvaLor.eScenarioDynamicTableCols.AOSB2L,
        eJV_De_TrafficSelectionIndicator = AlvaLor.eScenarioDynamicTableCols.AOSTS,
        eJV_Acc_SS = AlvaLor.eScenarioDynamicTableCols.AOSUAT,
        eJV_TC = AlvaLor.eScenarioDynamicTableCols.AOSTC,
    }

    /// <summary>
    /// Columns of a field grid (TPGETCASTxFields, filled with the mask field table): the value (2) and the pair of item values (9, 10).
    /// </summary>
    public enum eHiddenTxFieldsMatrix
    {
        valueDefault = 2,
        valueQMaxValue = 9,
        valueQMinValue = 10,
    }

    public enum eScenarioDataRandom
    {
        IAMConversation,
        Maneuver,
        Altitude,
        Phase_Tets_12,
        Track_Tets_13,
        Track_Tet_3,
        Phase_Tet_3,
        Track_Tet_4,
        Phase_Tets_34,
        Phase_Tet_1,
        Velocity,
        Vertical_Speed,
        Mode,
        Range,
        Power_Squitter,
        TCAS_DORevision,
        IAM_CONV_ULRate,
        TCAS_Message_Synchronizer,
        Velocity_UAT,
        Altitude_UAT,
    }

    public enum eScenarioCommandSuffixFromTouchScreenUI
    {
        Mode,
        Enable,
        CallSign,
        Flag,
        Range,
        BeaconCode,
        PI,
        Velocity,
        Altitude,
        Elevation,
        N_DeltaAlt,
        Bearing,
        VSpeed,
        Heading,
        Track,
        Climb,
        Turn,
        AntennaFlag,
        Azimuth,
    }

    public enum eITracksCol
    {
        slotid,
        bitmode,
        mode_S,
        PelrizaUATPayload_I136,
        UATAGState,
        X,
        Y,
        H,
        AboveSurface,
        IFULLGroup19Type,
    }

    /// <summary>
    /// The dynamic intruders' columns the intruder screen's handlers write (Reply3 and Reply6: the screen's WS1 and
    /// WS2 reply antennas, which they read back from its Display row).
    /// </summary>
    public enum eDInfo
    {
        Range = AlvaLor.eScenarioDynamicTableCols.Range,
        Latitude = AlvaLor.eScenarioDynamicTableCols.Latitude,
        Longitude = AlvaLor.eScenarioDynamicTableCols.Longitude,
        OverrideRangeCal = AlvaLor.eScenarioDynamicTableCols.Override,
        Message2 = AlvaLor.eScenarioDynamicTableCols.MessageRange,
        Reply2 = AlvaLor.eScenarioDynamicTableCols.MSReplyAntenna,
        Reply3 = AlvaLor.eIDisplayTableCols.WS1ReplyAntenna,
        WS1Reply = AlvaLor.eScenarioDynamicTableCols.WS1ReplyAntenna,
        Reply6 = AlvaLor.eIDisplayTableCols.WS2ReplyAntenna,
        WS2Reply = AlvaLor.eScenarioDynamicTableCols.WS2ReplyAntenna,
        Squitter1 = AlvaLor.eScenarioDynamicTableCols.SquitterAntenna,
        TxID = AlvaLor.eScenarioDynamicTableCols.TxID,
        Reply = AlvaLor.eScenarioDynamicTableCols.Probability,
        Squitter = AlvaLor.eScenarioDynamicTableCols.ProbabilitySquitter,
        VelocityType = AlvaLor.eScenarioDynamicTableCols.VelocityType,
    }

    public enum eTxMode
    {
        tmSTANDBY,
        tmLTMODEMOAPS,
        tmHTMODEMOAPS,
        tmLTMODEXPDR,
        tmHTMODEXPDR,
        tmLTMODETCAS,
        tmBEACONMODE,
        tmHTMODETCAS,
        tmLTMODEATE,
    }

    public enum eSpecialTest
    {
        MRTFM,
        WeakDTMROP,
        MidDTMROP,
        StrongDTMROP,
        ValidNoA,
        MRTDM,
    }

    public enum eProcessor
    {
        MainRx,
        MRTCR,
        UAT,
        TCAS,
        XPDR,
    }

    public enum SpacingTypeSeq
    {
        P2P1,
        P3P1,
        P4P1,
        P5P1,
        P6P1,
        SPRP1,
    }

    /// <summary>
    /// Query codes of one screen in the kernel's XPDR queries; the screens share one code space, in the order the query switch takes them.
    /// </summary>
    public enum TransponderTestScreenCodes
    {
        GetModeAReply = 0,
        GetReplyDelay = 1,
        GetInterrType = 2,
        GetAltitudeReply = 3,
        GetModeACodeReply = 4,
        GetJitter = 5,
        GetInterrNum = 6,
        GetCableTop = 7,
        GetCableBottom = 8,
        GetFrequency = 9,
        GetPower = 10,
        GetOnOff = 11,
        GetSuppressionOutInput = 12,
        GetSuppressionPercent = 13,
        GetTestMode = 14,
        GetScopeTriggerSource = 15,
        GetTriggerOffset = 16,
    }

    public enum eSTImpulse
    {
        P1A,
        P1B,
        P2A,
        P2B,
    }

    /// <summary>
    /// The DSP's answers to a firmware page (TPGEMessage.eAcknowledgeMessageSubID): waiting until one comes; a reboot after success is ACKandWait.
    /// </summary>
    public enum eDSPTrans
    {
        DspResponseChecksumError = 0,
        DspResponseSuccess = 1,
        DspResponseMessageUnknown = 2,
        DspResponseIgnoredMessage = 3,
        DspResponseSameFirmwareVersion = 4,
        DspResponseIncompleteData = 5,
        DspResponseValueOutOfRange = 6,
        DspResponseInexistingDevice = 8,
        DspResponseCommandFailed = 9,
        DspResponseSuccessReboot = 11,
        DspNoResponse = 12,
    }

    public enum eXpdrData
    {
        TitleStrings,
    }

    public enum eTypeSquitters
    {
        EmergencyStatus,
        LevelStatus,
        RAStatus,
        AirGround,
        Surface,
    }

    /// <summary>
    /// Factory set modes a processor accepts, as the factory-set switch notes them (0 is the 50 Hz mode).
    /// </summary>
    public enum eFactorySetsAcceptedByEProcessor
    {
        AllowedEProcessorXPDRMode = 1,
        AllowedEProcessorXPDRUATMode = 2,
        AllowedEProcessorMLatMode = 5,
        AllowedEProcessorBothModeVer2 = 6,
        AllowedEProcessorDMEMode = 11,
        AllowedEProcessorUATMode = 13,
        AllowedEProcessorXPDR01Mode = 14,
        AllowedEProcessorBothMode = 15,
    }

    public enum eCoordinationMaskColumns
    {
        ID,
        Name,
        ByteArray,
        Mtype = 5,
        Mformat = 4,
    }

    public enum eCurrentDataSet
    {
        ADSBIntruder = AlvaLor.eTPGEScenarioDataset.Dynamics,
        fraADSBiTarget = AlvaLor.eTPGEScenarioDataset.Statics,
    }

    public enum PosWaypointColumnIndex
    {
        eATPosWaypointColFlag,
        eATPosWaypointColRelative2Waypoint,
        eATPosWaypointColRelative1Waypoint,
        eATPosWaypointColArrivalTime,
        eATPosWaypointColWaypoint,
        eATPosWaypointColSpeed,
        eATPosWaypointColRelAlt,
    }

    public enum ChartSchemaIndex
    {
        eSchemaPosWaypointAircraft,
        eSchemaBPRAircraft,
        eSchemaPosWaypointShip,
        eSchemaBPRShip,
    }

    public enum eXPDRDBLInterrDgdRowIndex
    {
        rowIntIvaChnGndxA,
        rowIntIvaChnGndxB,
    }

    /// <summary>
    /// The same columns of the other intruders' table (eITableIndex.Waypoint), the one ChangingIntruderField writes
    /// for them.
    /// </summary>
    public enum eWInfo
    {
        Range = AlvaLor.eScenarioStaticTableCols.Range,
        Latitude = AlvaLor.eScenarioStaticTableCols.Latitude,
        Longitude = AlvaLor.eScenarioStaticTableCols.Longitude,
        OverrideRangeCal = AlvaLor.eScenarioStaticTableCols.Override,
        Message2 = AlvaLor.eScenarioStaticTableCols.MessageRange,
        Reply2 = AlvaLor.eScenarioStaticTableCols.MSReplyAntenna,
        WS1Reply = AlvaLor.eScenarioStaticTableCols.WS1ReplyAntenna,
        WS2Reply = AlvaLor.eScenarioStaticTableCols.WS2ReplyAntenna,
        Squitter1 = AlvaLor.eScenarioStaticTableCols.SquitterAntenna,
        TxID = AlvaLor.eScenarioStaticTableCols.TxID,
        Reply = AlvaLor.eScenarioStaticTableCols.Probability,
        Squitter = AlvaLor.eScenarioStaticTableCols.ProbabilitySquitter,
        VelocityType = AlvaLor.eScenarioStaticTableCols.VelocityType,
    }

    /// <summary>
    /// The real time simulation's own aircraft sources, its own source knob's values: entered on the screen (0, the own
    /// report sent as it is edited), ARINC 429 input (1), and an intruder of the simulation taken as the own (4, its ID
    /// chosen in the own ID list), as TPGESimula shows them and eOwnSource numbers them.
    /// </summary>
    public enum eOwnAircraftPositionSource
    {
        AIRSPEED = 4,
        INTERNAL = 0,
        EXTERNAL429 = 1,
    }

    public enum eCoordinationTablesIndex
    {
        CoordinationID = 2,
        Coordination = 0,
    }

    public enum ePelrizaChannel
    {
        UATChannelADSB,
        UATChannelTISB,
    }

    public enum eModeSType
    {
        Mode_S_UF24_BIN_UDS,
        Mode_S_DF16_BIN_ES,
        Mode_S_DF17_BIN_ES1090,
    }

    // RemovingS to SavingS: the columns of the transmitter data set's Block table (its table 2) that the Add Message
    // Menu's Remove, Reset, Load and Save handlers write their key's idle caption back to
    public enum eAppConfigurationParameter
    {
        RemovingS = 2,
        ResetS = 9,
        LoadingS = 3,
        SavingS = 4,
        Mask = 4,
    }

    public enum eATCRBSInterrType
    {
        atcVERT,
        atcAIMS,
        atcTEST,
    }

    public enum ModeAssignment
    {
        UF0,
        UF16,
        UF0_UF16,
        UF4,
        UF4_UF16,
        UF4_UF20,
        UF11,
        UF255_UF254,
        UF255_UF254_3BitRandom,
        UF255P1,
        UF255P1P2,
        UF5,
    }

    /// <summary>
    /// The tables PopulateDBLInterrGrid copies between, as their columns show: the SDX's double interrogation table (13),
    /// its display row (0) and its alternate table (18), and the double interrogation page's alternate table (11).
    /// </summary>
    public enum eSheetRecords
    {
        Interrogators = 13,
        GeneralsParameters = 0,
        DoubleInterr = 11,
        ADSBAircraft = 18,
    }

    public enum eScenarioTables
    {
        DynamicIntruder,
        StaticIntruder,
        SVT,
        SVT_VIDEO_BLOCK_DATA,
    }

    public enum eInterrogationFunction
    {
        InterrogationFunction_ALLCALL,
        InterrogationFunction_ATCRBS,
        InterrogationFunction_MixedATCRBS,
        InterrogationFunction_MixedMODES,
        InterrogationFunction_MODES4096,
        InterrogationFunction_MODES,
        InterrogationFunction_ModeS,
        InterrogationFunction_MODESA,
    }

    public enum eDetailioncoordinatonColumnsIndex
    {
        Overwite = 2,
        INI = 10,
        StartTime = 4,
        StopTime = 5,
        RL = 3,
        AQ = 6,
        MaxTime = 8,
        InitialStartTime = 7,
    }

    /// <summary>
    /// Query codes of one screen in the kernel's XPDR queries; the screens share one code space, in the order the query switch takes them.
    /// </summary>
    public enum BlockInterrogationScreenCodes
    {
        GetBlockHit = 51,
        GetBlockMiss = 52,
        GetBlockInterrOperationType = 53,
        GetFrame = 54,
        GetBlockInterrNumTransmissions = 55,
        GetBlockInterrPhase = 56,
        GetBlockInterrPower = 57,
        GetBlkInterrTime = 58,
        GetBlkInterrType = 59,
        GetBlockModeSTableData = 60,
        GetBlockNumMessages = 61,
    }

    public enum eSyncTransponder
    {
        stSQUITTER,
        stInterrogationREPLY,
        stIdentREPLY,
        stEchoIdentREPLY,
        stEchoREPLY,
    }

    public enum eObjectIndexNetworkSys
    {
        Principal,
        Save,
        IPLabel,
    }

    public enum eMessageType
    {
        CLEAR,
        ModeS,
        Mode1,
        ELMS_UF4,
        FruitPower,
        FruitPowerAdsb,
        ScopeAir,
        TCAS,
        ATCRBS,
    }

    public enum eInterval
    {
        InitialPosition,
        IncFinalPosition,
        Toggle,
        Power,
        RandomJitterVal,
    }

    /// <summary>
    /// The scenario's intruder tables, as the handlers' other calls name them (3 and 2).
    /// </summary>
    public enum eITableIndex
    {
        Dynamic = AlvaLor.eTPGEScenarioDataset.Dynamics,
        Waypoint = AlvaLor.eTPGEScenarioDataset.Statics,
    }

    public enum eDownlinkFormat
    {
        DF24,
        DF0,
        DF4,
        DF5,
        DF11,
        DF16,
        DF17,
        DF20,
        DF21,
    }

    public enum eACTSource
    {
        UI,
    }

    public enum TransponderEvents
    {
        ReplyDelay,
        ReplyJitter,
        LastRcvdReplyFrame,
        LastRcvdReplyFrameByUTable,
        CountByType,
        LastRcvdReplyFrameDB,
        LastRcvdReplyFrameITable,
    }

    /// <summary>
    /// The value column of a field grid row a soft key edits (the mask field table's Value, 2).
    /// </summary>
    public enum TPGEFields
    {
        Value = 2,
    }

    public enum RcvdReplyDataMode
    {
        DBInput,
        UTableInput,
    }

    public enum eSDXDBLInterrogationType
    {
        SIMRateAndIdent,
    }

    public enum eIntruder_Mode_Scenario
    {
        AirImSv,
        Mode_5,
        Mode_5_Level1,
    }

    public enum eInterrogationType
    {
        UF04,
        UF05,
        DualInterrogation,
    }

    public enum eITSFunction
    {
        ModeSCapability,
        AircraftIDReport,
        DFTest,
        AircraftIDTest,
        SSMenuTest,
        ModesReply,
        CommBReply,
        DifferentialTest,
    }

    public enum eCommSource
    {
        TARAPanel,
    }

    public enum XpdrInterferenceCommand
    {
        InterferenceOnOff,
        InterferencePRF,
        InterferencePosition,
        InterferenceP2Onoff,
        InterferenceP2P1Spacing,
        InterferenceP1Width,
        InterferenceP2Width,
        InterferenceLevel,
    }

    /// <summary>
    /// Index into TPGEUtility.TTG5000TxPaths (Top, Bottom).
    /// </summary>
    public enum XPDRTxPath
    {
        Path1,
        Path2,
        Both,
    }

    /// <summary>
    /// Waits, in milliseconds.
    /// </summary>
    public enum WaitTime
    {
        Timeout500ms = 500,
        Timeout2s = 2000,
        Timeout10sec = 10000,
        Timeout20sec = 20000,
    }

    public enum eTypeRoll
    {
        WORD4,
        WORD5,
        ROLL,
        ROLL2,
        WORD0,
        ROLLsquitters,
    }

    public enum eTableIndex
    {
        OneShotsADSBVicinity,
        OneShotsADSBVicinity_ModeS,
    }

    public enum eOwnAircraftAction
    {
        SetPosition,
        SetAltitude,
        SetHeading,
        SetLatitude,
        SetLongitude,
        SetMSAddress,
        GetCurrentState,
    }

    public enum eMsgFormat
    {
        Binary,
        BinaryAutoTOD,
        Seconoday,
        SecondayAuto,
        TACAN_CERTIFICATE_DATA,
        CircularGill,
        CircularGillAutoTOD,
    }

    public enum eMessageFormats
    {
        ModeSShortReply,
        ModeSLongReply,
        ModeSAllCallReply,
        ModeCReply,
    }

    public enum eListIDs
    {
        HorizontalVelocity,
        eLatLongPair,
        ThreatCommandandOperation,
        eLatLongMMM,
        AltitudeQNH,
    }

    /// <summary>
    /// The traffic generator's summary grid (TPGEATGMode.dgdISummary, a name and a value column): the value column, the
    /// rows of its three aircraft types (ADS-B Only, TCAS Only, Dual) and the total's row, as ABTG_UpdateTypeSummary and
    /// ABTG_UpdateOwnRow write them.
    /// </summary>
    public enum eISummaryIndex
    {
        TotalTargetsValue = 3,
        TargetsValue = 1,
        FixedValue = 0,
        RotorValue = 1,
        FixedAndRotorValue = 2,
    }

    /// <summary>
    /// Sub-ids of the DO-260 test messages: generators A-F from 0x80, test features 0x86 (start, stop and reset follow at 0x87-0x89).
    /// </summary>
    public enum DO260TEST_SUBID
    {
        GENADATA = 128,
        GENBDATA = 129,
        GENCDATA = 130,
        GENDDATA = 131,
        GENEDATA = 132,
        GENFDATA = 133,
        TESTFEATURES = 134,
    }

    public enum eXPDRDeviceMode
    {
        EnumeratedTest,
        SquittingTest,
        ContinuousTest,
        BurstTest,
    }

    /// <summary>
    /// The scenario data set's intruder tables (eTPGEScenarioDataset): interrogating intruders are filed with the statics.
    /// </summary>
    public enum eTablesIndex
    {
        IntruderInter = 2,
        IntruderDown = 3,
    }

    public enum eSource
    {
        NoSource,
    }

    public enum eScenarioRange
    {
        Own,
        Intruders,
    }

    public enum eReCompilePendingTasks
    {
        scenario_message,
    }

    public enum eKernelParam
    {
        Undefined,
    }

    public enum eINTRUD
    {
        MLAT,
        FIXEDCONTROLLED,
        MOVING,
    }

    public enum eIModes
    {
        DualInterr1,
        DualInterr2,
    }

    public enum eFieldIDs
    {
        Altitude,
        GSAirborne,
        Sensitivity_level,
        Heading_Range,
    }

    public enum eDMEModeTransponder
    {
        tmX,
        tmY,
        tmCustom,
        tmCustomY,
        tmCustomXY,
        tmCustomYX,
    }

    public enum eControlType
    {
        DBUpdate,
        OperationWithMessage,
        ErrorMessage,
        Reboot,
    }

    public enum eCodingFormat
    {
        unsigned_feet,
        alphanumeric,
        hex_ascii,
        binary,
        normal_text,
        bcd,
    }

    public enum eADDRESSTYPES
    {
        DUAL_ADDRESS,
        NO_ADDRESS,
        TCAS_TYPE,
        ADSB_TYPE,
    }

    public enum TCASFieldReference
    {
        TCASOEM,
        OEMfromUIScreen,
        PowerMode,
        FactorySetup,
        XPDRSetup,
    }

    /// <summary>
    /// The own aircraft's source: the database (0) or one of the three ARINC 429 ADIRS (1-3), as the source number selects it.
    /// </summary>
    public enum FruitType
    {
        DB = 0,
        ARINC_429_ADIRS_1 = 1,
        ARINC_429_ADIRS_2 = 2,
        ARINC_429_ADIRS_3 = 3,
    }

    public enum eVirtualBlockAzimuth
    {
        Forward,
        Right,
        After,
        Left,
        Any_Quadrant,
    }

    public enum ePOS_DINT
    {
        POS_DINT_LATITUDE,
        POS_DINT_LONGITUD,
        POS_DINT_INTERVAL_COUNT,
        POS_DINT_SQUITTER_POWER,
        POS_DINT_CLIMB_RATE,
    }

    public enum eMenu
    {
        mnuTPx_Transponder,
        mnuTPx_TransponderSettings,
        mnuDME_Main,
        mnuDME_InstrumentSettings,
    }

    public enum eM429SettingParameterIndex
    {
        AltPosition,
        LatPosition,
        LongPosition,
        HdgPosition,
        UTCPosition,
    }

    /// <summary>
    /// Field 1 of a dynamic intruder update, in the order the handler lists them.
    /// </summary>
    public enum eDSUpdateProperties
    {
        eDSInitialLatEvent,
        eDSFinalLatEvent,
        eDSIntervalSendEvent,
        eDSIntervalUpdRateEvent,
        eDSMaxIntervalsEffRate,
        eDSIntervalEndEvent,
    }

    public enum TestType
    {
        MaxPower,
        PulseSpacingA1_03dB3,
        MinimumOperatingPowerA1A2_03dB3,
        Sensitivity3or4dB3,
        FalseReplyDward,
    }

    public enum MainScreenEvent
    {
        GoStatus,
        GoRefreshMain,
        CompilingStatus,
    }

    public enum IMsgIndex
    {
        PowerLevel,
        APDelay,
        Interrogation,
        TxChannel,
        Message,
    }

    /// <summary>
    /// The intruder columns the slot ID and TIS-B ID handlers (frmTMain.IntruderAOSCapabilities) write, alike in the dynamic and static
    /// intruders' tables.
    /// </summary>
    public enum eVI
    {
        eVI_TargetModeTransponderID = AlvaLor.eScenarioDynamicTableCols.SlotID,
        eVI_TISBID = AlvaLor.eScenarioDynamicTableCols.TISBID,
    }

    public enum eTCASMainDataTable
    {
        TCASConfiguration,
    }

    public enum eSysSettingsEncryption
    {
        N_Modulate,
    }

    public enum eSourceOfCommand
    {
        TGP_EXTAPI,
    }

    public enum eSVT
    {
        index,
        vt_ram_usage,
    }

    public enum eObjectIndex
    {
        Clear,
        Save,
    }

    /// <summary>
    /// OEM indexes (TPGEUtility.TOEMSelectsName, TPGEUtilities.eOEM): Garmin is 8.
    /// </summary>
    public enum eOEMSelectIndex
    {
        OEMGarmin = 8,
    }

    public enum eMultiMainDataTable
    {
        MultiConfiguration,
    }

    public enum eMLATDataTable
    {
        MLATConfiguration,
    }

    public enum eInformationGridView
    {
        Information,
        Chamber,
    }

    public enum eIPPort
    {
        OEM1,
    }

    public enum eDirectionHyperlink
    {
        Click,
        InitAPI,
    }

    /// <summary>
    /// The DSP's acknowledgement as the kernel relays it (TPGEMessage.eAcknowledgeMessageSubID): waiting (WaitingAck) until it comes, then ACK.
    /// </summary>
    public enum eDSPAcknowledgement
    {
        Ok = 1,
        NoAcknowledgement = 12,
    }

    public enum eCalibrationFactorySettings
    {
        Top1090MHz,
        Top1030MHz,
        Bottom1090MHz,
        Bottom1030MHz,
    }

    public enum eBurstInterrogation
    {
        Mode_C,
        Mode_AC,
        Both,
        Mode_S,
    }

    public enum eAntennaSelection
    {
        AllAntennas,
        BottomOnly,
    }

    public enum eAC
    {
        Code_0A,
        Code_1A,
    }

    public enum TCASMainDataIndex
    {
        PowerMode,
    }

    public enum IMsgBlockIndex
    {
        PowerLevel,
        Interrogation,
        TxChannel,
        Message,
    }

    public enum eXPDRRFTestType
    {
        xrftDOUBLEINTERR,
    }

    public enum eXPDRPwrClass
    {
        xpcDBL3,
        xpcDBL2,
        xpcDBL1,
    }

    public enum eSquitterTableColumn
    {
        Description,
        TransmitInterval,
        FormatData,
    }

    public enum eSimulationMode
    {
        SIMULATION_MODE_EXTERNAL,
        Simulation,
    }

    public enum eScenarioDataSetColumns
    {
        TA,
        PowerRF,
    }

    public enum eRadar
    {
        TPR7,
        TPR8,
    }

    public enum ePostDelayTimes
    {
        postBootingTime,
        commandWillBeExecuted,
    }

    public enum eMaskField
    {
        BAPLength,
        IDType,
        IDCodingMask,
    }

    public enum eIPnDSP
    {
        isProcessing,
        Success,
    }

    public enum eExternalCmdsMode
    {
        MRTCR_ModeX,
        TCAS,
        SXPDR,
    }

    public enum eDoublePowerModeTransponder
    {
        dtmSingle,
        dtmHalf,
        dtmDouble,
    }

    public enum IImsgIndex
    {
        SimMode,
    }

    public enum EVMENIAFileStatus
    {
        Close,
    }

    public enum sRange
    {
        sr25,
        sr10,
    }

    public enum eVTCASErrorIndex
    {
        SendError,
    }

    public enum eTypePositionUpdate
    {
        DF17VA,
        DF18IMP,
    }

    public enum eTPGESIMModeISummaryRow
    {
        eTPGESimModeNumberOfIntruders,
    }

    public enum eTEMSGDICT
    {
        eACTfromTAWSScreen,
    }

    public enum eSetRestoreAttenuationTablesID
    {
        NormalCase,
    }

    public enum eScreenTable
    {
        RSquitters,
    }

    public enum eScenarioAgenda
    {
        TTGSend,
    }

    public enum ePelriza1030Chls
    {
        CH1,
    }

    public enum ePOS_ODD_Static
    {
        POS_ODD_INTERVAL_COUNT,
        POS_ODD_SQUITTER_POWER,
    }

    /// <summary>
    /// An OEM the unit's list (TPGEUtility.TOEMSelectsName, 0-15) does not hold: the first index past it.
    /// </summary>
    public enum eOEMScenario
    {
        Timeless8783 = 16,
    }

    public enum eModeSelection
    {
        ModeC,
    }

    public enum eInterrogationModeTransponder
    {
        imTOP,
        imBOTTOM,
    }

    public enum eISource
    {
        System,
    }

    public enum eFieldValueLocation
    {
        valueDetailMsgName,
        valueMessageHexCode,
    }

    public enum eFactorySettingState
    {
        FACTORY_SETTING_RF_ONLY_IN_PROGRESS,
        FACTORY_SETTING_DUAL_IN_PROGRESS,
    }

    /// <summary>
    /// The acknowledgement state before a command is answered: WaitingAck (TPGEMessage.eAcknowledgeMessageSubID).
    /// </summary>
    public enum eDSPAcks
    {
        None = 12,
    }

    public enum eDF11_SQx
    {
        DF11SQ_INTERVAL_COUNT,
        DF11SQ_SQUITTER_POWER,
    }

    public enum eAttributtes
    {
        AZ,
        Speed,
    }

    public enum eAirborneRole
    {
        ALTITUDE_REPORTING,
        MODE_S_TCAS_ONLY,
    }

    public enum eAdapter
    {
        TTG,
    }

    public enum eACCondition
    {
        InAir,
        OnGround,
    }

    /// <summary>
    /// The receivers' time stamp mode byte: UTC from GPS (TPGEUtilities.eTimeStampMode.UTCGPS).
    /// </summary>
    public enum UTC_GPS_Time
    {
        GPS = 2,
    }

    /// <summary>
    /// Sub-ids of the MLat messages (FromUIToKernel headers).
    /// </summary>
    public enum TRUE_MULTILAT_SUBID
    {
        MLAT_SCENARIO_SETTINGS = 128,
        MLAT_ETYPE_BLOCKDEF = 130,
    }

    public enum MLATMainDataIndex
    {
        PowerMode,
    }

    public enum GeneratorType
    {
        PELRIZA_1030B,
    }

    public enum FaultArrayId
    {
        DV_SAID,
        DV_SYNC_CODE,
    }

    /// <summary>
    /// Sub-ids of the block transmission messages (FromUIToKernel headers).
    /// </summary>
    public enum BLOCK_TRANSMISSION_SUBID
    {
        BLOCK_TRANSMISSION_DEFINITIONS = 148,
        BLOCK_TRANSMISSION_START_TX = 149,
    }

    public enum eXPDRTestMode
    {
        XPDRBLOCK,
    }

    public enum eUATTESTMode
    {
        eUATADSBMsg1090ES_Relative,
    }

    public enum eUATGUplinkIFTypes
    {
        eTypeSingleSegment,
    }

    public enum eTypeMSSquitter
    {
        ADSBMessageType18,
    }

    public enum eTestModeTransponder
    {
        tmSingleReply,
    }

    public enum eTaskTOffLineMsg
    {
        OEMFailed,
    }

    public enum eTableCoordIndex
    {
        Coordination = 2,
    }

    /// <summary>The traffic generator's summary grid: its value column.</summary>
    public enum eTPGEATGModeGridIndex
    {
        SummaryTable = 1,
    }

    public enum eSdxMode
    {
        MODE_TX2,
    }

    public enum eScenarioMapType
    {
        All,
    }

    public enum eScenVariableCols
    {
        ascen_Compiled,
    }

    public enum eSDXTable
    {
        Squitter_Extended_Squitter,
    }

    public enum eResult
    {
        ERR_NoError,
    }

    public enum eReleaseNumberMLatFromPhaseOut
    {
        Release07,
    }

    public enum ePositiveLogicObject
    {
        IsInterfaceMessageError,
    }

    /// <summary>
    /// An OEM the unit's list (TPGEUtility.TOEMSelectsName, 0-15) does not hold: the first index past it.
    /// </summary>
    public enum eOEMSelect
    {
        CSL = 16,
    }

    public enum eMPSTransmissionMode
    {
        CW,
    }

    public enum eKernelRequest
    {
        RequestRcvdSquittersTable,
    }

    public enum eErrorType
    {
        ERROR,
    }

    public enum eCommandID
    {
        RequestVersionNo,
    }

    public enum TPGEFUNCIDENTIFIER
    {
        SrcExportPrimaryTransmitterLogIdentifier,
    }

    public enum TCASRevcievedEvent
    {
        SqittersRcvdChanged,
    }

    public enum PriorityLevel
    {
        Normal,
    }

    /// <summary>
    /// An OEM the unit's list (TPGEUtility.TOEMSelectsName, 0-15) does not hold: the first index past it.
    /// </summary>
    public enum OEMSelect
    {
        FAA_REAL_TIME = 16,
    }

    public enum IImsgBlockIndex
    {
        Message,
    }

    /// <summary>
    /// Field 1 of a static intruder update: 2 send intervals, 3 rep rate.
    /// </summary>
    public enum eSIUpdateProperties
    {
        eSIIntervalSendEvent = 2,
        eSIIntervalUpdRateEvent = 3,
        eSIMaxIntervalsEffRate,
    }

    /// <summary>
    /// Message ids the front end sends to the kernel (the kernel hands them on to the DSP), as FromUIToKernel's headers give them.
    /// </summary>
    public enum MID
    {
        TRUE_MULTILAT = 87,
        BLOCK_TRANSMISSION = 88,
        DO260TEST = 96,
    }

    public static class ActiveSettings
    {
        /// <summary>
        /// Product-key flags (frmTMain.PKeyIncludeFunctionality) of the scenario files each module loads: the indexes the parser reads directly.
        /// </summary>
        public enum eSettings
        {
            ELM_FILE_SCENARIOS = 10,
            UAT_FILE_SCENARIOS = 13,
            MODES_FILE_SCENARIOS_VC = 21,
            TCAS_FILE_SCENARIOS = 23,
        }
    }

    public static class InputMsgIDs
    {
        public enum eTouchScreenMsgIDs
        {
            eSetTPGE_MSG_ID_TTG_SIUC_S_TABLE,
            eSetTPGE_MSG_ID_TTG_SIUC_VAR_WIDTH,
            eSetTPGE_MSG_ID_TTG_SIULC_VAR_WIDTH,
            eTPGE_MSG_ID_TTG_SIUC_FIXED_WIDTH,
            eTPGE_MSG_ID_TTG_SIULC_FIXED_WIDTH,
            eTPGE_MSG_ID_TTG_SIULC_GEN_G_FIXED_WIDTH,
            eTPGE_MSG_ID_TTG_SIULC2_GEN_H_FIXED_WIDTH,
            eTPGE_MSG_ID_TTG_GIULC_GEN_H_FIXED_WIDTH,
            eSetTPGE_MSG_ID_TTG_SIUC_VAR_AMPLITUDE,
            eTPGE_MSG_ID_TTG_SIULC_VAR_AMPLITUDE,
            eTPGE_MSG_ID_UPDATE_ES_LEVEL,
            eTPGE_MSG_ID_TTG_SIULC_GEN_G_VAR_AMPLITUDE,
            eTPGE_MSG_ID_TTG_SIULC_GEN_H_VAR_AMPLITUDE,
            eTPGE_MSG_ID_TTG_GIULC_GEN_H_VAR_AMPLITUDE,
            eTPGE_MSG_ID_TTG_SIULC2_GEN_G_VAR_AMPLITUDE,
            eSetTPGE_MSG_ID_TTG_SIUC_VAR_SPACING,
            eTPGE_MSG_ID_TTG_SIULC_VAR_SPACING,
            eSetTPGE_MSG_ID_TTG_SIUC_FIXED_SPACING,
            eTPGE_MSG_ID_TTG_SIULC_FIXED_SPACING,
            eTPGE_MSG_ID_TTG_GIULC_VAR_SPACING,
            eTPGE_MSG_ID_TTG_SIULC_GEN_G_VAR_SPACING,
            eTPGE_MSG_ID_SETUP_ANTENNA_DEVIATION,
            eTPGE_MSG_ID_SETUP_TIME_DEVIATION,
            eTPGE_MSG_ID_HALF_POWER,
            eTPGE_MSG_ID_TTG_SUPPRESSION_STATE,
            eTPGE_MSG_ID_TTG_SUPPRESSION_PERCENT,
            eTPGE_MSG_ID_TTG_FLTR_STATE,
            eTPGE_MSG_ID_TTG_PRF,
            eTPGE_MSG_ID_SET_SCOPE_TTG_MODE,
            eTPGE_MSG_ID_SET_SCOPE_OFFSET_TTG_MODE,
            eTPGE_MSG_ID_TTG_MODE_S_TABLE_DATA,
            eTPGE_MSG_ID_TTG_SYNC_SYNC,
            eTPGE_MSG_ID_TTG_FT_WIDTH,
            eTPGE_MSG_ID_UPDATE_CAB_LOSS,
            eTPGE_MSG_ID_UPDATE_CAB_LOSS_BOT,
            eTPGE_MSG_ID_SET_FREQUENCY,
        }
    }

    public static class StatusError
    {
        public enum eBITBYTE_Erros
        {
            BlockingFirmwareFault,
            Fault,
            NoCommunication,
            TxOverPowerFault,
            PCBTempFault,
        }
    }

    public static class XPDRTxInterrogationReplyCollection
    {
        public enum eXPDRInterrogationReplyColumns
        {
            eTxIntDataField,
            eTxReplyLength,
            eTxReplyFormat,
            eTxReplyMessageReceived,
        }
    }

    public static class TCASsimConstants
    {
        public enum ScenarioTables
        {
            VideoBlocksOneShots,
            VideoBlocksWaypoints,
        }
    }

    public static class mEnums
    {
        public enum TABLECOLLECTION
        {
            TablesMRGenInterferenceConfig,
        }
    }

    public static class TPGCommon
    {
        /// <summary>
        /// Interrogation types past the six (0-5) the double interrogation grid's switch takes by number.
        /// </summary>
        public enum SSRMode4Int
        {
            Mode_ES = 6,
            MILITARY_1090 = 7,
        }
    }

    public enum Commands
    {
        ReadyToRecDataFailed,
        ExecuteTest,
    }
}
