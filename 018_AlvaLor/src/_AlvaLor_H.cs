/*
 * Names small integer codes as enumerations: a device-programming state sequence, file-creation
 * and test-mode states, and many lists that come in Display, Enable, Default, Visible,
 * table-column and grid variants. No member has an explicit value other than 0, so each value is
 * its position in declaration order. Many lists reuse the same member names, but one name often
 * has different numbers in different enums, so a number from one enum must not be read through
 * another. Inserting, deleting or moving a member renumbers every later member. Casting an int
 * past the last member to one of these types raises no error and yields an unnamed value.
 */
namespace AlvaLor
{
    #region Enums
    /// <summary>
    /// Initial states
    /// </summary>
    public enum eConnectionPromptState
    {
        /// <summary>
        /// noProgram is 0, so an unset field of this type holds noProgram; yesProgram and
        /// intrProgram follow as 1 and 2.
        /// </summary>
        noProgram = 0,
        yesProgram,
        intrProgram,
    };
    /// <summary>
    /// Values run in declaration order: Begin is 0 and WaitingVersions is 11, and the front end's
    /// steps continue from Starting at 12 to SeeGetVersion at 23. The order of names sets only the
    /// numbers; no transition between states is encoded here. A state added before WaitingVersions
    /// shifts every front-end step by one, which changes any number saved or compared elsewhere.
    /// </summary>
    public enum eProgrammingStates
    {
        Begin = 0,
        StartProgramming,
        OpenImageFile,
        ReadPage,
        WaitingAck,
        CloseImageFile,
        End,
        FailedProgramming,
        RebootDevice,
        Delay,
        RebootKernel,
        WaitingVersions,
        // the front end's steps of the programming sequence
        Starting, Initialize, ReadImageFile, WaitActivationProgrammingStart, SeeInitializePage,
        FinishTotalProgramming, SeeWritePage, FinishAbortActionBeforeProgramming, SeeWaitForReboot,
        ClosingAndActivating, ActionWaitForReboot, SeeGetVersion,
    };
    /// <summary>
    /// False and True take 0 and 1, the same order as false and true, and And is a third value, 2;
    /// code that treats this type as a two-way flag has to handle And separately.
    /// </summary>
    public enum eBoolAnd
    {
        False = 0,
        True,
        And,
    }

    /// <summary>
    /// The 126 members run from AA at 0 to UATPFrame at 125, each one more than the one before. For
    /// example, ModeACode is 8 and DO260 is 44, and UF0 is 15 (UF0 is a name, not the value 0). The
    /// thirteen GPSWP members occupy 105 to 117, so any index range built from these values moves
    /// when a member is inserted or removed above it.
    /// </summary>
    public enum eIEnableTableCols
    {
        AA = 0,
        WS1,
        WS2,
        Ground,
        Reply,
        Velocity,
        VerticalSpeed,
        Track,
        ModeACode,
        StartingAt,
        StoppingAt,
        ExtendedSquitters,
        Coordinations,
        Broadcasts,
        DF16Replies,
        UF0,
        CC,
        SL,
        RIAQ0,
        RIAQ1,
        VelocityType,
        Identification,
        RIDF16,
        IdentType,
        Probability,
        ProbabilitySquitter,
        ACMode,
        PosType,
        SurfaceType,
        AFCA,
        RL,
        AQ,
        UM,
        DR,
        FS,
        Override,
        PowerReply,
        MSReplyAntenna,
        Waypoints,
        PowerSquitter,
        SquitterAntenna,
        AltitudeReport,
        SquittersCA,
        DoSquitter,
        DO260,
        TxId,
        OneShot,
        AQReply,
        TRKReply,
        CoordReply,
        ReplyToMS,
        OneShotByTime,
        WS1ReplyCriteria1,
        WS2ReplyCriteria1,
        MSReplyCriteria1,
        ReplyCriteria2,
        PosWaypoints,
        MissCompare,
        Movement,
        Speed,
        MiscInput,
        IMode,
        Phase,
        Range,
        SelMSSquitter,
        INumber,
        IReference,
        SelOtherMS,
        Payload,
        AltitudeType,
        MSO,
        UATADSBMsgs,
        UATADSBMsgData,
        UATFEC,
        Altitude,
        Latitude,
        Longitude,
        FECCalculate,
        AGState,
        NIC,
        VVSource,
        UTCFlag,
        UplinkFB,
        AddressQ,
        TAHType,
        AVSize,
        BearingRate,
        RadialRate,
        DUATADSBMsgs,
        Offset,
        GPSAntenna,
        OffsetOverride,
        IMF,
        TISBPosType,
        TargetSubType,
        TCPFormat,
        CPRFormat,
        PValid,
        ADValid,
        SlotID,
        TISBID,
        UATHeader,
        ASSubType,
        WS1Antenna,
        WS2Antenna,
        GPSWPNUCP,
        GPSWPNUCR,
        GPSWPNICS,
        GPSWPNACP,
        GPSWPNACV,
        GPSWPNIC,
        GPSWPSDA,
        GPSWPSIL,
        GPSWPGVA,
        GPSWPNICA,
        GPSWPNICB,
        GPSWPNICC,
        GPSWPPARAMETER,
        SSSubType,
        HVSubType,
        WxAIREPSubType,
        WxPIREPSubType,
        AOSOM,
        HVA,
        DFBA,
        UATPFrame,
    };

    /// <summary>
    /// Shares its first three names and numbers with eMultiRxEnableTableCols (Measurements 0,
    /// DO260Test 1, Scenario 2), then the two part: OwnAircraft is 4 here and 3 there, Settings 6
    /// against 4, and Receiver 7 against 5.
    /// </summary>
    public enum eMLATEnableTableCols
    {
        Measurements = 0,
        DO260Test,
        Scenario,
        Stations,
        OwnAircraft,
        MLat,
        Settings,
        Receiver,
        PathLoss,
        Fruits,
    };

    /// <summary>
    /// Two members per pulse, start before end, in the pulse order of MLATPosCols, so the pulse
    /// whose MLATPosCols value is v starts at 2v and ends at 2v + 1; for A2, v = 4 gives A2PosStart
    /// 8 and A2PosEnd 9. The 32 members cover F1 to SPI (0 to 15) only, so Squitter (16) has no
    /// pair. eMultiRxATCRBSPosStartEndTableCols repeats this list member for member.
    /// </summary>
    public enum eMLATPosATCRBSPosStartEndTableCols
    {
        F1PosStart = 0,
        F1PosEnd,
        C1PosStart,
        C1PosEnd,
        A1PosStart,
        A1PosEnd,
        C2PosStart,
        C2PosEnd,
        A2PosStart,
        A2PosEnd,
        C4PosStart,
        C4PosEnd,
        A4PosStart,
        A4PosEnd,
        B1PosStart,
        B1PosEnd,
        D1PosStart,
        D1PosEnd,
        B2PosStart,
        B2PosEnd,
        D2PosStart,
        D2PosEnd,
        B4PosStart,
        B4PosEnd,
        D4PosStart,
        D4PosEnd,
        F2PosStart,
        F2PosEnd,
        XPosStart,
        XPosEnd,
        SPIPosStart,
        SPIPosEnd,
    };

    /// <summary>
    /// The six signal generators sit at consecutive values, SignalGeneratorA at 2 to
    /// SignalGeneratorF at 7, so SignalGeneratorA plus n for n from 0 to 5 gives generator n;
    /// adding 6 or more lands on ATCRBSPosStartEnd (8) and beyond.
    /// </summary>
    public enum eMLATPosDataSetTables
    {
        Enable = 0,
        PELRIZASetup,
        SignalGeneratorA,
        SignalGeneratorB,
        SignalGeneratorC,
        SignalGeneratorD,
        SignalGeneratorE,
        SignalGeneratorF,
        ATCRBSPosStartEnd,
        ModeSPosStartEnd,
        Visible
    };

    /// <summary>
    /// Same start-then-end pairing as the ATCRBS list, for four pulses: Pk starts at 2(k − 1) and
    /// ends at 2k − 1, so P3 uses 4 and 5. eMultiRxModeSPosStartEndTableCols and
    /// eModeSPosStartEndTableCols repeat it exactly.
    /// </summary>
    public enum eMLATPosModeSPosStartEndTableCols
    {
        P1PosStart = 0,
        P1PosEnd,
        P2PosStart,
        P2PosEnd,
        P3PosStart,
        P3PosEnd,
        P4PosStart,
        P4PosEnd,
    };

    /// <summary>
    /// Fifteen members, Frequency 0 to Longitude 14; eMultiRxSignalGenTableCols has the same names
    /// at the same numbers, so a value of either type, taken as an int, picks the same-named member
    /// of the other.
    /// </summary>
    public enum eMLATPosSignalGenTableCols
    {
        Frequency = 0,
        Modulation,
        Path,
        Power,
        Phase,
        RiseFall,
        ExtMod,
        SynthCal,
        SRiseFall,
        OnOff,
        PowerMax,
        PowerMin,
        Altitude,
        Latitude,
        Longitude,
    };

    /// <summary>
    /// DO260Test is 0 here but 1 in eMLATEnableTableCols, so the two are not interchangeable by
    /// number.
    /// </summary>
    public enum eMLatVisibleTableCols
    {
        DO260Test = 0,
    };

    public enum eModeAModeSAllCallDataSetTables
    {
        Display = 0,
        Enable,
        Default,
    };

    /// <summary>
    /// P3P4 sits at 4, between P1P3 and P1Width, and P4Width at 8, so P1Width is 5 here but 4 in
    /// eModeADefaultTableCols, which has neither. The Mode A, Mode C and Mode C/Mode S all-call
    /// default lists repeat this fourteen-member order exactly.
    /// </summary>
    public enum eModeAModeSAllCallDefaultTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P3P4,
        P1Width,
        P2Width,
        P3Width,
        P4Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
    };

    /// <summary>
    /// P3P4 and P4Width come after Default (17), as 18 and 19, with StartStop at 20. The default
    /// list puts them at 4 and 8, so display and default numbers agree only from PRF to P1P3 and
    /// part from P1Width on (4 here, 5 there).
    /// </summary>
    public enum eModeAModeSAllCallDisplayTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
        ModeACode,
        PRTopModeC,
        PRBottomModeC,
        PRModeS,
        ReplayDelay,
        Default,
        P3P4,
        P4Width,
        StartStop,
    };

    /// <summary>
    /// Index 2 is named P1P2ModeA here, while every other mode group's enable list has P1P3ModeA at
    /// 2; the numbers 0 to 3 are the same in all of them.
    /// </summary>
    public enum eModeAModeSAllCallEnableTableCols
    {
        P3P4 = 0,
        P4Width,
        P1P2ModeA,
        P1P3ModeC,
    };
    
    #endregion

    class _AlvaLor_H
    {
    }

    public enum eModeADataSetTables
    {
        Display = 0,
        Enable,
        Default,
    };
    public enum eModeAEnableTableCols
    {
        P3P4 = 0,
        P4Width,
        P1P3ModeA,
        P1P3ModeC,
    };
    public enum eModeADefaultTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
    };
    /// <summary>
    /// Matches eModeADefaultTableCols from PRF 0 to TBTime 11, since neither has P3P4 or P4Width;
    /// Default is 17 and StartStop 18.
    /// </summary>
    public enum eModeADisplayTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
        ModeACode,
        PRTopModeC,
        PRBottomModeC,
        PRModeS,
        ReplayDelay,
        Default,
        StartStop,
    };
    public enum eModeCDataSetTables
    {
        Display = 0,
        Enable,
        Default,
    };
    public enum eModeCEnableTableCols
    {
        P3P4 = 0,
        P4Width,
        P1P3ModeA,
        P1P3ModeC,
    };
    public enum eModeCDefaultTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
    };
    /// <summary>
    /// Same as eModeADisplayTableCols through Default (17), with Altitude at 12 where that list has
    /// ModeACode; there is no StartStop, so 18 is past the end here.
    /// </summary>
    public enum eModeCDisplayTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
        Altitude,
        PRTopModeC,
        PRBottomModeC,
        PRModeS,
        ReplayDelay,
        Default,
    };
    /// <summary>
    /// The other mode groups put Display, Enable and Default at 0, 1 and 2, but this one has no
    /// Enable, so Default is 1 here and 2 in eModeADataSetTables; code shared across groups cannot
    /// use one number for Default.
    /// </summary>
    public enum eModeSDataSetTables
    {
        Display = 0,
        Default,
    };
    /// <summary>
    /// P1SPR is 4 here but comes last, at 16, in eModeSDisplayTableCols, which moves P1Width to
    /// TBTime down by one there (P1Width 5 here, 4 there). The display list's Default at 10 brings
    /// the two back in step, so UF to Address are 11 to 15 in both.
    /// </summary>
    public enum eModeSDefaultTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P6,
        P1SPR,
        P1Width,
        P2Width,
        EndP6Width,
        Suppression,
        TBPwrDev,
        TBTime,
        UF,
        RL,
        AQ,
        BDS,
        Address,
    };
    public enum eModeSDisplayTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P6,
        P1Width,
        P2Width,
        EndP6Width,
        Suppression,
        TBPwrDev,
        TBTime,
        Default,
        UF,
        RL,
        AQ,
        BDS,
        Address,
        P1SPR,
    };
    public enum eModeCAllCallDataSetTables
    {
        Display = 0,
        Enable,
        Default,
    };
    public enum eModeCAllCallEnableTableCols
    {
        P3P4 = 0,
        P4Width,
        P1P3ModeA,
        P1P3ModeC,
    };
    public enum eModeCAllCallDefaultTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P3P4,
        P1Width,
        P2Width,
        P3Width,
        P4Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
    };
    public enum eModeCAllCallDisplayTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
        Altitude,
        PRTopModeC,
        PRBottomModeC,
        PRModeS,
        ReplayDelay,
        Default,
        P3P4,
        P4Width,
        StartStop,
    };
    public enum eModeCModeSAllCallDataSetTables
    {
        Display = 0,
        Enable,
        Default,
    };
    public enum eModeCModeSAllCallEnableTableCols
    {
        P3P4 = 0,
        P4Width,
        P1P3ModeA,
        P1P3ModeC,
    };
    public enum eModeCModeSAllCallDefaultTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P3P4,
        P1Width,
        P2Width,
        P3Width,
        P4Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
    };
    public enum eModeCModeSAllCallDisplayTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
        Altitude,
        PRTopModeC,
        PRBottomModeC,
        PRModeS,
        ReplayDelay,
        Default,
        P3P4,
        P4Width,
        StartStop,
    };
    public enum eModeAAllCallDataSetTables
    {
        Display = 0,
        Enable,
        Default,
    };
    public enum eModeAAllCallEnableTableCols
    {
        P3P4 = 0,
        P4Width,
        P1P3ModeA,
        P1P3ModeC,
    };
    public enum eModeAAllCallDefaultTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P3P4,
        P1Width,
        P2Width,
        P3Width,
        P4Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
    };

    public enum eModeAAllCallDisplayTableCols
    {
        PRF = 0,
        Power,
        P1P2,
        P1P3,
        P1Width,
        P2Width,
        P3Width,
        SLS,
        SLSPwrDev,
        Suppression,
        TBPwrDev,
        TBTime,
        ModeACode,
        PRTopModeC,
        PRBottomModeC,
        PRModeS,
        ReplayDelay,
        Default,
        P3P4,
        P4Width,
        StartStop,
    };

    /// <summary>
    /// Visible comes before Enable here (1 and 2), the reverse of eIntruderDataSetTables and
    /// eNetworksDataSetTables, where Enable is 1 and Visible 2.
    /// </summary>
    public enum eModeSPulseDataSetTables
    {
        Display = 0,
        Visible,
        Enable,
    };
    public enum eModeSPulseEnableTableCols
    {
        RiseFall = 0,
        Generator,
    };
    public enum eModeSPulseInfoGridCols
    {
        Pulse = 0,
        DeltaWidth,
        DeltaPosition,
        DeltaAmplitude,
        Enable,
    };
    /// <summary>
    /// eModeSPulseInfoTableCols and eModeSPulseTableCols hold the same five names at the same
    /// values, TxId 0 and then P1 to P4, so pulse Pk is k.
    /// </summary>
    public enum eModeSPulseInfoTableCols
    {
        TxId = 0,
        P1,
        P2,
        P3,
        P4,
    };
    public enum eModeSPulseTableCols
    {
        TxId = 0,
        P1,
        P2,
        P3,
        P4,
    };
    /// <summary>
    /// Each pulse takes a pair, its power and then its generator power: Pk's Pwr is 2(k − 1) and
    /// its GenPwr is 2k − 1, so P3 uses 4 and 5. generator and DeltaAmplitude follow at 8 and 9.
    /// </summary>
    public enum eModeSPulseVisibleTableCols
    {
        P1Pwr = 0,
        P1GenPwr,
        P2Pwr,
        P2GenPwr,
        P3Pwr,
        P3GenPwr,
        P4Pwr,
        P4GenPwr,
        generator,
        DeltaAmplitude,
    };
    /// <summary>
    /// After TxId 0 and Reply 1, each pulse takes four members in the order Width, Pos, Pwr, OnOff,
    /// so Pk starts at 2 + 4(k − 1); P3 gives P3Width 10, P3Pos 11, P3Pwr 12 and P3OnOff 13.
    /// RiseFall and Reset close the list at 18 and 19.
    /// </summary>
    public enum eModeSPulseDisplayTableCols
    {
        TxId = 0,
        Reply,
        P1Width,
        P1Pos,
        P1Pwr,
        P1OnOff,
        P2Width,
        P2Pos,
        P2Pwr,
        P2OnOff,
        P3Width,
        P3Pos,
        P3Pwr,
        P3OnOff,
        P4Width,
        P4Pos,
        P4Pwr,
        P4OnOff,
        RiseFall,
        Reset,
    };

    /// <summary>
    /// TxId takes 0, so every pulse here is one more than in MLATPosCols: A2 is 5 here and 4 there.
    /// </summary>
    public enum ePulseInfoTableCols
    {
        TxId = 0,
        F1,
        C1,
        A1,
        C2,
        A2,
        C4,
        A4,
        B1,
        D1,
        B2,
        D2,
        B4,
        D4,
        F2,
        X,
        SPI,
    };
    /// <summary>
    /// ePulseTableCols, ePPulseTableCols and eModeSPPulseTableCols all give TxId 0, Reply 1 and
    /// RiseFall 2.
    /// </summary>
    public enum ePulseTableCols
    {
        TxId = 0,
        Reply,
        RiseFall,
    };

    public enum eMultiBlockDataSetTables
    {
        Display = 0,
        Enable,
        Squitters,
    };
    /// <summary>
    /// Remove and Add are 0 and 1 here, but eMultiBlockDisplayTableCols puts Add at 2 and Remove at
    /// 3, reversed and shifted.
    /// </summary>
    public enum eMultiBlockEnableTableCols
    {
        Remove = 0,
        Add,
        FrameDetails,
    };
    public enum eMultiBlockDisplayTableCols
    {
        IntruderNumber = 0,
        MaskName,
        Add,
        Remove,
        MaxNumber,
        SIntruderNumber,
    };
    /// <summary>
    /// eMultiBlockDataGrid shares INumber (0) and Frame (2) with this list but puts Name at 1
    /// rather than 3 and RNumber at 3 rather than 8, so one order cannot stand in for the other.
    /// </summary>
    public enum eMultiBlockSquittersTableCols
    {
        INumber = 0,
        Pattern,
        Frame,
        Name,
        Type,
        Length,
        RowID,
        MaskID,
        RNumber,
        MSAddress,
    };
    public enum eMultiBlockDataGrid
    {
        INumber = 0,
        Name,
        Frame,
        RNumber,
        DF,
    };

    /// <summary>
    /// ModeSMessage is the 0 member, so an unset field of this type holds ModeSMessage.
    /// </summary>
    public enum eMultiBlockModeTransmission
    {
        ModeSMessage = 0,
        BDSRegister,
    };

    public enum eMultiRxSignalGenTableCols
    {
        Frequency = 0,
        Modulation,
        Path,
        Power,
        Phase,
        RiseFall,
        ExtMod,
        SynthCal,
        SRiseFall,
        OnOff,
        PowerMax,
        PowerMin,
        Altitude,
        Latitude,
        Longitude,
    };

    public enum eMultiRxATCRBSPosStartEndTableCols
    {
        F1PosStart = 0,
        F1PosEnd,
        C1PosStart,
        C1PosEnd,
        A1PosStart,
        A1PosEnd,
        C2PosStart,
        C2PosEnd,
        A2PosStart,
        A2PosEnd,
        C4PosStart,
        C4PosEnd,
        A4PosStart,
        A4PosEnd,
        B1PosStart,
        B1PosEnd,
        D1PosStart,
        D1PosEnd,
        B2PosStart,
        B2PosEnd,
        D2PosStart,
        D2PosEnd,
        B4PosStart,
        B4PosEnd,
        D4PosStart,
        D4PosEnd,
        F2PosStart,
        F2PosEnd,
        XPosStart,
        XPosEnd,
        SPIPosStart,
        SPIPosEnd,
    };

    public enum eMultiRxEnableTableCols
    {
        Measurements = 0,
        DO260Test,
        Scenario,
        OwnAircraft,
        Settings,
        Receiver,
        BlockTx,
    }

    /// <summary>
    /// Same as eMLATPosDataSetTables up to Visible (10), with MultiSetup in the slot of
    /// PELRIZASetup. BlockTx (11) and Block (12) exist only here.
    /// </summary>
    public enum eMultiRxDataSetTables
    {
        Enable = 0,
        MultiSetup,
        SignalGeneratorA,
        SignalGeneratorB,
        SignalGeneratorC,
        SignalGeneratorD,
        SignalGeneratorE,
        SignalGeneratorF,
        ATCRBSPosStartEnd,
        ModeSPosStartEnd,
        Visible,
        BlockTx,
        Block,
    };

    public enum eMultiRxModeSPosStartEndTableCols
    {
        P1PosStart = 0,
        P1PosEnd,
        P2PosStart,
        P2PosEnd,
        P3PosStart,
        P3PosEnd,
        P4PosStart,
        P4PosEnd,
    };

    /// <summary>
    /// The first ten entries match ePELRIZASetupTableCols name for name and index for index,
    /// ReceiverPath 0 to OwnSource 9. AntennaPwrSwitch (10) and SConfiguration (11) exist only
    /// here.
    /// </summary>
    public enum eMultiRxSetupTableCols
    {
        ReceiverPath = 0,
        AntennaDecode,
        SuppressionOut,
        PhaseBias,
        PhaseNoise,
        OEMSelect,
        PhaseAmplitude,
        PulseWidth,
        ScenarioMode,
        OwnSource,
        AntennaPwrSwitch,
        SConfiguration,
    };

    public enum eMultiRxVisibleTableCols
    {
        DO260Test = 0,
    };

    public enum eMultiRxBlockTableCols
    {
        FramePeriod = 0,
        ParityB,
        Continuos,
        SendingNumber,
        MissingNumber,
        NoLimit,
        NTransmissions,
    };

    public enum eMultiRxBlockTxTableCols
    {
        Number = 0,
        Mode,
        Name,
        Frame,
        AAOrig,
        AAInt,
        TxChannel,
        WS1,
        WS2,
        Phase,
        Power,
        StartingAt,
        StoppingAt,
        Rate,
        Time,
        RFSwitch,
        AC,
        Quantity,
    };

    public enum eNetworksDataSetTables
    {
        Display = 0,
        Enable,
        Visible,
    };
    public enum eNetworksDisplayTableCols
    {
        Save = 0,
        Default,
        IPAddress,
        Subnet,
        Gateway,
    };
    public enum eNetworksEnableTableCols
    {
        Save = 0,
        Default,
    };
    /// <summary>
    /// Default is 0 here, but eNetworksDisplayTableCols and eNetworksEnableTableCols both have Save
    /// at 0 and Default at 1.
    /// </summary>
    public enum eNetworksVisibleTableCols
    {
        Default = 0,
    };
    public enum eOBroadcastDataSetTables
    {
        Display = 0,
        Enable,
    };
    public enum eOBroadcastEnableTableCols
    {
        IPBroadAddress = 0,
        Settings,
    };
    public enum eOBroadcastDisplayTableCols
    {
        Broadcasting = 0,
        PortNumber,
        IPBroadcast,
        AnyAddress,
    };
    public enum eOneShotsDataSetTables
    {
        Display = 0,
        Enable,
        Masks,
    };
    public enum eOneShotsEnableTableCols
    {
        Enable = 0,
        Fields,
        AtTime,
        Remove,
        TxId,
        OSMaskName,
        Mode,
        INI,
    };
    public enum eOneShotsMasksTableCols
    {
        MaskID = 0,
        MaskName,
        Pattern,
        Frame,
        Length,
        Type,
    };
    /// <summary>
    /// Enable, AtTime, TxId, OSMaskName, Mode and INI also appear in eOneShotsEnableTableCols, each
    /// at a different number: Enable is 2 here and 0 there, TxId 6 against 4, and INI 9 against 7.
    /// </summary>
    public enum eOneShotsDisplayTableCols
    {
        Add = 0,
        Remove,
        Enable,
        AtTime,
        IStartingAt,
        IStoppingAt,
        TxId,
        OSMaskName,
        Mode,
        INI,
        ModeSAA,
    };
    /// <summary>
    /// A third order again: AtTime is 1, Enable 2, Mode 5 and INI 6, and Frame at 4 differs from
    /// eOneShotsMasksTableCols, where it is 3.
    /// </summary>
    public enum eOneShotsDataGrid
    {
        NInterval = 0,
        AtTime,
        Enable,
        MaskName,
        Frame,
        Mode,
        INI,
        ModeSAA,
    };
    public enum eOwnAircraftEnableTableCols
    {
        Latitude = 0,
        Longitude,
        Altitude,
        Heading,
    };
    /// <summary>
    /// Shares only Latitude, Longitude and Altitude (0 to 2) by number with
    /// eOwnAircraftEnableTableCols; Heading is 7 here and 3 there.
    /// </summary>
    public enum eOwnAircraftTableCols
    {
        Latitude = 0,
        Longitude,
        Altitude,
        NSVelocity,
        EWVelocity,
        ModeSAA,
        VerticalRate,
        Heading,
        Enable429,
        Broadcasting,
    };
    /// <summary>
    /// EWVelocity comes before NSVelocity here (0 and 1), the reverse of eOwnAircraftTableCols,
    /// where NSVelocity is 3 and EWVelocity 4.
    /// </summary>
    public enum eOwnAircraftVisibleTableCols
    {
        EWVelocity = 0,
        NSVelocity,
        VerticalRate,
        BitMap429,
        Broadcasting,
    };
    public enum ePosWaypointsDataGridCols
    {
        WPIndex = 0,
        NInterval,
        AtTime,
        Altitude,
        Latitude,
        Longitude,
        Bearing,
        Range,
        Enable,
    };

    public enum eGdnMovementColors
    {
        Ground = 0,
        Airborne,
        Other,
        Reserved,
    };

    public enum eRcvdDataDgdCols
    {
        SquitterID = 0,
        TypeName,
        MaskName,
        Address,
        Antenna,
        RcvrData,
        Timestamp,
        BackForeColor,
        Size,
    }; // Rcvrd Data grid columns enum

    /// <summary>
    /// After Export, Import, ResponseFile and CustomMask (0 to 3), the twelve activity names run in
    /// the same order as eRFTXActivityTableCols, so each one here equals its value there plus 4:
    /// TXDF is 5 there and 9 here. Time, UTCTime and UTCSource follow at 16 to 18.
    /// </summary>
    public enum eRcvdEnableTableCols
    {
        Export = 0,
        Import,
        ResponseFile,
        CustomMask,
        RFACReply,
        RFDF,
        RFACIntr,
        RFUF,
        TXACReply,
        TXDF,
        TXACIntr,
        TXUF,
        RFUATADSB,
        TXUATADSB,
        RFUATUpLink,
        TXUATUpLink,
        Time,
        UTCTime,
        UTCSource,
    };

    /// <summary>
    /// UTCSource is 0 here and 18 in eRcvdEnableTableCols.
    /// </summary>
    public enum eRcvdVisibleTableCols
    {
        UTCSource = 0,
    };

    public enum eRFTXActivityTableCols
    {
        RFACReply = 0,
        RFDF,
        RFACIntr,
        RFUF,
        TXACReply,
        TXDF,
        TXACIntr,
        TXUF,
        RFUATADSB,
        TXUATADSB,
        RFUATUpLink,
        TXUATUpLink,
    }; // Pulsed RF Transmitter Activity grid columns enum

    public enum eSConfiguration
    {
        Name = 0,
    };

    /// <summary>
    /// watts is the 0 member, so an unset value of this type is watts.
    /// </summary>
    public enum eSDXPowerUnit
    {
        watts = 0,
        dBm,
    };

    /// <summary>
    /// The first group ends with MultiRx at 22, so the front end's owners start at Encoder, 23, and
    /// follow in declaration order; any member added before MultiRx shifts every one of them.
    /// </summary>
    public enum eOwnerFieldDetails
    {
        Receiver = 0,
        Transmitter,
        DO260,
        MSME,
        MSMV,
        MSMU,
        BroadcastMU,
        DF16MV,
        GndStation,
        OneShot,
        XPDRTxInterr,
        XPDRTxReply,
        XPDRDBL,
        SELEXMLatBlock,
        SELEXMLatMS,
        SELEXMLatOtherMS,
        SELEXUATADSB,
        SELEXUATPayload,
        SELEXS1090Individual,
        SELEXS1030Block,
        PELRIZADetails,
        UATGndUplink,
        MultiRx,
        // the front end's other field owners
        Encoder, MSquitter, MsgTCASBDS, Coordination, DF16ReplyDetails, Intruder, eFieldsfromDownlink,
        eFieldsfromReply, Squitter_DF11, TxDBLIN, TABLEINTRFIELDSDETAILS, LATSingleMessageTX, bMLatMSSquitter,
        ModeSMessageOthers, ADSB, Direct, UATUplinkFields_UATHeader, Tabs, fromUATADSB, MLat1030BlockMsg,
        tCAS_GND_I,
    };
    /// <summary>
    /// Member names are case-sensitive, so Dynamic (0), dynamic (4) and DYNAMIC (11) are three
    /// members with three values, as are ADSB (28) and Adsb (32); Enum.Parse without ignoreCase
    /// matches only the exact spelling. static_ carries a trailing underscore because static is a
    /// C# keyword, and its name as text is "static_".
    /// </summary>
    public enum eIType
    {
        Dynamic = 0,
        Static,
        // the MLat squitter schedule's velocity squitters and the MLat Mode S squitters screen
        Velocity,
        MLAT,
        // the front end's intruder, squitter, source and message kinds, matched by name against the screens' lists
        dynamic, static_, modeA, DF_LONG, eDynamic, eStatic, STATIC, DYNAMIC, ntStaticIntruder,
        ntDynamicIntruder, TCAS_INTRUDER, PELRIZA_INTRUDER, ETrueMBufferStatic, Intruder, Individual,
        Waypoint, Interrogator, IBEACON, IADSB, TCP, TIS, Aircraft, Ground, ASTERIX, ADSB, temp_air_traffic,
        temp_gnd_traffic, TA, Adsb, RAD, LOGIC, UAT, Mode_S, Extended, Vehicle, Airplane, noTIS_B, TIS_B, Air,
        Mode_S_Squitter, Mode_S_ELM_Squitter, eADS_B_Uplink, eTCAS_S, eInter, eDown, TCAS, INTC, INTA, ICAO,
        GICB, Mode_S_All, Mode_S_Only, ITypeModeS, ITypeADSB, SI, NONSI, Mode_S_Extended, Mode_S_Short,
        ADSB_SITE, MODES_SITE, Ship, ModeSSquitters, Add_On, SLATTXMSGONLY, MLATTXMSGONLY, POS_TYPE, ALL_TYPE,
        HostIntruder, eIUAT, eADSB, eUATADSBType, eADSBExtendedType, AddIntruder, CIType_Target,
        CIType_Intruder, eTDynamic, eTStatic, Real, Pseudo, Change, Own, RAND, MANNUAL, Squitter, t1090ES,
        ModeSDF18, TrafficModelUAT, DynamicTMTraffic,
    };

    /// <summary>
    /// BottomOnly is 0 and so the value of an unset field; Both is 3.
    /// </summary>
    public enum eIReplyAntenna
    {
        BottomOnly = 0,
        TopOnly,
        Alternating,
        Both,
    };
    /// <summary>
    /// TotalCols is 17, the number of members before it, because values start at 0 with no gaps; it
    /// stays that count only while it remains the last member.
    /// </summary>
    public enum MLATPosCols
    {
        F1 = 0,
        C1,
        A1,
        C2,
        A2,
        C4,
        A4,
        B1,
        D1,
        B2,
        D2,
        B4,
        D4,
        F2,
        X,
        SPI,
        Squitter,
        TotalCols
    };


    /// <summary>
    /// Each combined Mode S value is its plain value plus 3: ModeA 0 becomes ModeAModeS 3, ModeC 1
    /// becomes ModeCModeS 4, and ModeAC 2 becomes ModeACModeS 5.
    /// </summary>
    public enum eTransmissionMode
    {
        ModeA = 0,
        ModeC,
        ModeAC,
        ModeAModeS,
        ModeCModeS,
        ModeACModeS,
    };
    public enum eIntruderDataSetTables
    {
        Display = 0,
        Enable,
        Visible,
    };
    public enum eIntruderType
    {
        ModeS = 0,
        ATCRBS,
        GndStation,
        TPGModeS,
        TPGEATCRBS,
        VideoTemplate,
    }

    public enum eIVisibleTableCols
    {
        TxId = 0,
        Payload,
        DataSetSize,
        GroundUplinkMatrix,
        ModeAIdent,
        AOSAVSize,
        AOSNICB,
        POSSAF,
        AOSHRD,
        AOSESI,
    };

    public enum eMissCompareDataSetTables
    {
        Display = 0,
    };
    public enum eMissCompareDisplayTableCols
    {
        Altitude = 0,
        Phase,
        Range,
    };

    public enum ePELRIZAPathLossDataSet
    {
        Display = 0,
    };
    /// <summary>
    /// LossT1 to LossT4 take 0 to 3 and LossB1 to LossB4 take 4 to 7, so LossTn is n − 1 and LossBn
    /// is n + 3.
    /// </summary>
    public enum ePELRIZAPathLossDisplayTable
    {
        LossT1 = 0,
        LossT2,
        LossT3,
        LossT4,
        LossB1,
        LossB2,
        LossB3,
        LossB4,
    };

    public enum ePELRIZASetupTableCols
    {
        ReceiverPath = 0,
        AntennaDecode,
        SuppressionOut,
        PhaseBias,
        PhaseNoise,
        OEMSelect,
        PhaseAmplitude,
        PulseWidth,
        ScenarioMode,
        OwnSource,
    };

    public enum eSFruitDataSetTables
    {
        Display = 0,
        Block,
        Enable,
        Visible,
    };
    public enum eSFruitEnableTableCols
    {
        Save = 0,
        Load,
        StartStop,
        Reset,
        NATCRBSGens,
        NModeSGens,
        DF4,
        DF5,
        DF17,
        DF20,
        DF21,
    };
    /// <summary>
    /// DF4 to DF21 are 6 to 10 here and in eSFruitEnableTableCols, although the six members before
    /// them are ordered differently. The range bounds follow in min-then-max pairs in the same DF
    /// order, so the d-th DF, counting from 0, has its minimum at 11 + 2d and its maximum at 12 +
    /// 2d; DF17, with d = 2, gives 15 and 16.
    /// </summary>
    public enum eSFruitDisplayTableCols
    {
        NATCRBSGens = 0,
        NModeSGens,
        StartStop,
        Load,
        Save,
        Reset,
        DF4,
        DF5,
        DF17,
        DF20,
        DF21,
        MinDF4Range,
        MaxDF4Range,
        MinDF5Range,
        MaxDF5Range,
        MinDF17Range,
        MaxDF17Range,
        MinDF20Range,
        MaxDF20Range,
        MinDF21Range,
        MaxDF21Range,
    };
    public enum eSFruitTableGrid
    {
        Level = 0,
        ATCRBS,
        ModeS,
    };
    public enum eSFruitBlockTableCols
    {
        Power = 0,
        NATCRBS,
        NModeS,
    };
    /// <summary>
    /// Save, Load, StartStop and Reset have the same values, 0 to 3, as in eSFruitEnableTableCols,
    /// while eSFruitDisplayTableCols puts Save at 4 and Reset at 5.
    /// </summary>
    public enum eSFruitVisibleTableCols
    {
        Save = 0,
        Load,
        StartStop,
        Reset,
    };
    /// <summary>
    /// Name takes 0, so DF, AFCA and AA are each one more than in eMSSquitterDisplayTableCols: DF
    /// is 1 here and 0 there.
    /// </summary>
    public enum eMSSquitterDataGrid
    {
        Name = 0,
        DF,
        AFCA,
        AA,
        ME,
        PI,
        Frame,
        RowID,
        FType,
        FSize,
        MaskID,
        Rate,
    };
    public enum eMSSquitterDisplayTableCols
    {
        DF = 0,
        AFCA,
        AA,
    };
    public enum eMSSquitterEnableTableCols
    {
        Extended = 0,
        MV,
        AFCA,
        MEFields,
        BDSRegisters,
        Schedule,
    };

    /// <summary>
    /// The first member gets 0 without an initializer, so Idle is the value of an unset field;
    /// CheckLE to Done take 1 to 6. Their order sets only these numbers and does not make the steps
    /// follow one another.
    /// </summary>
    public enum FileCreationState
    {
        Idle,
        CheckLE,
        SendingScript,
        SendingBytes,
        ErrorSent,
        Checksum,
        Done
    };
    public enum eModeSSquitterDataSetTables
    {
        Display = 0,
        Enable,
    };
    public enum eModeSPPulseTableCols
    {
        TxId = 0,
        Reply,
        RiseFall,
    };
    public enum ePPulseTableCols
    {
        TxId = 0,
        Reply,
        RiseFall,
    };
    public enum eModeSPosStartEndTableCols
    {
        P1PosStart = 0,
        P1PosEnd,
        P2PosStart,
        P2PosEnd,
        P3PosStart,
        P3PosEnd,
        P4PosStart,
        P4PosEnd,
    };

    /// <summary>
    /// equal is 0 and so the default; higher, more, greater and different take 1 to 4, and each is
    /// a separate value even where the names read alike.
    /// </summary>
    public enum TestModeStates
    {
        equal = 0,
        higher,
        more,
        greater,
        different,
    };
}
