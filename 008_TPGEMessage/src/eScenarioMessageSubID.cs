namespace TPGEMessage
{
    /// <summary>
    /// Sub-IDs for scenario commands and replies. The numbers are wire codes shared with the test
    /// set, so an existing value must never be renumbered or reused.
    /// </summary>
    public enum eScenarioMessageSubID : int
    {
        ResetRunTime = 1,
        SetAutoWSOnOff = 2,
        SetLoopOnOff = 3,
        GetOwnPositionFromUUTSquitters = 7,
        NumberOfStatic = 22,
        StaticModeCMessage = 23,
        StaticModeSMessage = 24,
        NumberOfDynamic = 25,
        DynamicModeCMessage = 26,
        DynamicModeSMessage = 27,
        InitializeResetScenario = 28,
        MoveToScenarioPage = 29,
        SetSlantRange = 30,
        CannedModeSSquitter = 31,
        CannedFruit = 32,
        CaptureOnOff = 33,
        DynamicWaypoint = 34,
        StaticWaypoint = 35,
        NumberOfVT = 36,
        VideoTemplateMessage = 37,
        VideoResolution = 38,
        DynamicCoordinationReply = 39,
        DynamicOneShotReply = 40,
        RGS2000Mode = 41,
        SetScenarioTime = 42,
        SetTISI = 43,
        /// <summary>
        /// The trailing hex comments repeat the decimal value, for example 44 is 0x2C. A new member
        /// should keep the two in step.
        /// </summary>
        ScenarioCompleted = 44,// 0x0000002C

        SendDataToDSP = 45,// 0x0000002D
        ScenarioRGSACT = 46,// 0x0000002E
        StaticCoordinationReply = 47,// 0x0000002F
        StaticOneShotReply = 48,// 0x00000030
        VTBlockWaypoint = 49,// 0x00000031
        AntennaConfiguration = 50,// 0x00000032
        WaypointsMode = 51,// 0x00000033
        NumberOfGndStations = 52,// 0x00000034
        VDBFieldsUpdate = 53,// 0x00000035
        StaticFieldsUpdate = 54,// 0x00000036
        DynamicFieldsUpdate = 55,// 0x00000037
        StaticCoordNIntervals = 56,// 0x00000038
        DynamicCoordFieldsUpdate = 57,// 0x00000039
        StaticCoordFieldsUpdate = 58,// 0x0000003A
        DynamicCoordNIntervals = 59,// 0x0000003B
        SquitterSpacing = 60,// 0x0000003C
        StaticBroadNIntervals = 61,// 0x0000003D
        DynamicBroadFieldsUpdate = 62,// 0x0000003E
        StaticBroadFieldsUpdate = 63,// 0x0000003F
        DynamicBroadNIntervals = 64,// 0x00000040
        StaticDF16NIntervals = 65,// 0x00000041
        StaticDF16FieldsUpdate = 66,// 0x00000042
        DynamicDF16NIntervals = 67,// 0x00000043
        DynamicDF16FieldsUpdate = 68,// 0x00000044
        StaticUF0NIntervals = 69,// 0x00000045
        StaticUF0FieldsUpdate = 70,// 0x00000046
        DynamicUF0NIntervals = 71,// 0x00000047
        DynamicUF0FieldsUpdate = 72,// 0x00000048
        StaticBDSMessage = 73,// 0x00000049
        DynamicBDSMessage = 74,// 0x0000004A
        DynamicWptNTimes = 75,// 0x0000004B
        DynamicWptFieldsUpdate = 76,// 0x0000004C
        DynamicWptNPositions = 77,// 0x0000004D
        DynamicWptPosFieldsUpdate = 78,// 0x0000004E
        LoadScenario = 79,// 0x0000004F
        SaveScenario = 80,// 0x00000050
        InterrogatorFieldsUpdate = 81,// 0x00000051
        InterrogatorNIntervals = 82,// 0x00000052
        InterrogatorInterFieldsUpdate = 83,// 0x00000053
        ATCRBSPulses = 84,// 0x00000054
        ModeSPulses = 85,// 0x00000055
        StaticOSNShots = 86,// 0x00000056
        StaticOSFieldsUpdate = 87,// 0x00000057
        DynamicOSNShots = 88,// 0x00000058
        DynamicOSFieldsUpdate = 89,// 0x00000059
        ScenarioType = 90,// 0x0000005A
        PelrizaConfiguration = 91,// 0x0000005B
        CompileScenarioData = 92,// 0x0000005C
        NumberOfSIndividualMessages = 93,// 0x0000005D
        SIndividualMessageFieldsUpdate = 94,// 0x0000005E
        DynamicDF11NIntervals = 95,// 0x0000005F
        DynamicDF11FieldsUpdate = 96,// 0x00000060
        DynamicPOSNIntervals = 97,// 0x00000061
        DynamicPOSFieldsUpdate = 98,// 0x00000062
        DynamicVelNIntervals = 99,// 0x00000063
        DynamicVelFieldsUpdate = 100,// 0x00000064
        DynamicIdentNIntervals = 101,// 0x00000065
        DynamicIdentFieldsUpdate = 102,// 0x00000066
        DynamicTargetNIntervals = 103,// 0x00000067
        DynamicTargetFieldsUpdate = 104,// 0x00000068
        DynamicAOSNIntervals = 105,// 0x00000069
        DynamicAOSFieldsUpdate = 106,// 0x0000006A
        StaticDF11FieldsUpdate = 107,// 0x0000006B
        StaticPosOddFieldsUpdate = 108,// 0x0000006C
        StaticPosEvenFieldsUpdate = 109,// 0x0000006D
        StaticIdentFieldsUpdate = 110,// 0x0000006E
        StaticVelFieldsUpdate = 111,// 0x0000006F
        StaticTargetFieldsUpdate = 112,// 0x00000070
        StaticAOSFieldsUpdate = 113,// 0x00000071
        I1030NIntervals = 114,// 0x00000072
        I1030FieldsUpdate = 115,// 0x00000073
        I1030BRepetitionRate = 116,// 0x00000074
        ListNumberStatics = 117,// 0x00000075
        ListNumberDynamics = 118,// 0x00000076
        PelrizaChannelGrouping = 119,// 0x00000077
        ListSquitterSpacing = 120,// 0x00000078
        DynamicDFNMessages = 121,// 0x00000079
        DynamicDFMsgsFieldsUpdate = 122,// 0x0000007A
        DynamicDFMsgsNIntervals = 123,// 0x0000007B
        DynamicDFMsgsIntervalFieldsUpdate = 124,// 0x0000007C
        ScenarioStaticTestMode = 125,// 0x0000007D
        VTBOneShot = 126,// 0x0000007E
        SetMSOStep = 127,// 0x0000007F
        DefineDynamicIntruder = 128,// 0x00000080
        DefineStaticIntruder = 129,// 0x00000081
        DefineOwnAircraft = 130,// 0x00000082
        WaypointList = 131,// 0x00000083
        FrameArray = 132,// 0x00000084
        OverrideLiveSpan = 133,// 0x00000085
        ScenarioSetting = 134,// 0x00000086
        BDSTable = 135,// 0x00000087
        ChamberMode = 136,// 0x00000088
        StartScenario = 137,// 0x00000089
        StopScenario = 138,// 0x0000008A
        SetCoordinationRepetitionIntvl = 139,// 0x0000008B
        SquitterToggleTx = 140,// 0x0000008C
        ReplyTxToggle = 141,// 0x0000008D
        GroundStation = 142,// 0x0000008E
        HybridMiscompare = 143,// 0x0000008F
        TPGModeSIntruderUpdate = 144,// 0x00000090
        TPGModeACIntruderUpdate = 145,// 0x00000091
        FruitControl = 146,// 0x00000092
        DynamicIntruderPosition = 147,// 0x00000093
        ResetScenario = 148,// 0x00000094
        /// <summary>
        /// PulseSequence keeps 149 between ResetScenario (148) and ScenarioRuntime (150). The
        /// sequence stays dense from 22 through 195, so any new code goes after the highest value.
        /// </summary>
        PulseSequence = 149,
        ScenarioRuntime = 150,// 0x00000096
        GetOwnAircraft = 151,// 0x00000097
        OwnPositionUpdate = 152,// 0x00000098
        RPosWaypointList = 153,
        DSPPosFrameArray = 154,// 0x0000009A
        FrameBlockOneShot = 155,// 0x0000009B
        ScenarioTimeTick = 156,// 0x0000009C
        SimulationModeEnableDisable = 157,// 0x0000009D
        ABTGIntruderDefinition = 158,// 0x0000009E
        SimulationScenarioStartStop = 159,// 0x0000009F
        SetOwnSource = 160,// 0x000000A0
        FrameArraySize = 161, //  0x000000A1
        DefinePelrizaStatic = 162,// 0x000000A2
        /// <summary>
        /// Set429Configuration here is 163 and belongs to the scenario family.
        /// eSystemSettingsMessageSubID has a member with the same name at 18, so the enum type
        /// decides which code is sent.
        /// </summary>
        Set429Configuration = 163,
        DefineUATStatic = 164,
        SetSELEXTOMR = 165,
        MLatFrameBlock = 166,
        ExportData = 167,
        VDBOneShotsNIntervals = 168,// 0x000000A8
        /// <summary>
        /// The member name is spelled this way and other code refers to it by that name, so
        /// renaming it breaks callers but does not change the code, 169.
        /// </summary>
        VDBOneShotUodateFields = 169,// 0x000000A9
        DynamicUATNADSB = 170,// 0x000000AA
        DynamicUATADSBUpdateFields = 171,// 0x000000AB
        DynamicUATADSBNIntervals = 172,// 0x000000AC
        DynamicUATADSBIntervalUpdateFields = 173,// 0x000000AD
        SetRx1090DataSource = 174,// 0x000000AE
        SetRx1090MLatPath = 175,// 0x000000AF
        SetUTCTimeGPS = 176,
        PELRIZAFruitGens = 177,// 0x000000B1
        SetUATSweep = 178,// 0x000000B2
        StaticASFieldsUpdate = 179,// 0x000000B3
        DynamicASNIntervals = 180,// 0x000000B4
        SetUATSpecialTest = 181,// 0x000000B5
        DynamicPosEvenNIntervals = 182,// 0x000000B6
        DynamicPosEvenFieldsUpdate = 183,// 0x000000B7
        DynamicPosOddNIntervals = 184,// 0x000000B8
        DynamicPosOddFieldsUpdate = 185,// 0x000000B9
        RealSimulationModeEnableDisable = 186,// 0x000000BA
        GetScenarioPoints = 187,// 0x000000BB
        UATTestMode = 188,// 0x000000BC
        DynamicASFieldsUpdate = 189,// 0x000000BD
        SetGarminTISI = 190,// 0x000000BE
        SetGPSTimeMark = 191,
        ScenarioTypeQuery = 192,
        UpdateIntrudersBearing = 193,
        ReDefineModeCStaticIntruder = 194,// 0x000000C2
        ReDefineModeSStaticModeCModeSDynamic = 195,// 0x000000C3
        PlaceOwnAircraft    =0X00,
        PlaceUATIntruder    =0X01,
        PlaceXPDRIntruder   =0X02,
        PlaceRFInterferer   =0X03,
        PlaceBlockReplyLog  =0X04,
        PlaceBlkRpInfo      =0X05,
        PauseRSIActivity    =0X06,
        ChangeFakeUATStatus =0X07,
        ChangeUATICAO       =0X08,
        ChangeUATMode       =0X09,
        ChangeUATLatLong    =0X0A,
        ChangeUATAlt        =0X0B,
        ChangeUATHdg        =0X0C,
        ChangeUATSpeeds     =0X0D,
        ChangeUATClimbRate  =0X0E,
        ChangeFakeXPDRStatus=0X0F,
        ChangeXPDRPara      =0X10,
        ChangeRFIntMode     =0X11,
        ChangeRFFormat      =0X12,
        ChangeRFDuration    =0X13,
        ChangeRFPRF         =0X14,
        ChangeRFPW          =0X15,
        ChangeRFA2          =0X16,
        ChangeRFA4          =0X17,
        ChangeRFB1          =0X18,
        ChangeRFB2          =0X19,
        ChangeRFD2          =0X1A,
        ChangeRFD4          =0X1B,
        ChangeRFAMPD        =0X1C,  //Select D pulse based on Amplitude
        ChangeRFAMPDBlock   =0X1D,  //Remove pulse in multiple ATC block based on amplitude
        ChangeRFPositionDBlock  =0X1E,  //Remove pulse in multiple ATC block based on pulse position
        PlaceScrambler      = 0X20,  //Scrambler
        InitiateScenario    = 0X30,
        RemoveAllUATInts    = 0X32,
        RemoveAllXPDRInts    = 0X33,
        RemoveRFInt = 0X34,
        ChangeXPDRSG = 0x35,
        ChangeXPDRFS = 0x36,
        //MelriTix Traffic Generator
        MessageHeaderID04   = 0X40,
        IntruderContent     = 0X41,
        OwnAircraftSource   = 0X42,
        RecordingToPathName = 0X43,
        TurnOnOffRecordingTo = 0X44,
        OwnAircraftPosition = 0X45,
        LongTimeNoSee       = 0X46,
        AllInactiveIntruders = 0X47,
        VCOMConnectOnOff     = 0X48,
        SetMTGCOUNTERMTGPARAM  = 0X49,  
        KillNonActiveIntruders = 0X4A
    }
}
