// The SDX transponder screen's enumerations that its files name in TPGEUtilities (026 CYVIDOR, 023 PelsaDex, 025 TalsaVex).
namespace TPGEUtilities
{
    /// <summary>
    /// Pulse whose amplitude (A1 to A4) or position the SDX pulse controls vary.
    /// </summary>
    public enum ePulseVariable
    {
        A1, A2, A3, A4, P2, E3, P3
    }

    /// <summary>
    /// Remote command format of the SDX instrument generation.
    /// </summary>
    public enum eSDXInstFormat
    {
        SDX1000, SDX2100, SDX2000, SDX2200
    }

    /// <summary>
    /// Instrument personality the SDX screen drives.
    /// </summary>
    public enum eSDXInstruments
    {
        eSDX1401Mtr, eSDX1401Str, eSDX1402, ATCRBS, MODES, ATCRBSMLS, MODESRump, MODESRumpPlus, ModeSMLS,
        ModeSSSR, ModeSExtPanel, XT, I2000, siTransponder, siATC, Generator
    }

    /// <summary>
    /// Mode S sub-modes of the SDX screen.
    /// </summary>
    public enum eSDXModeSModes
    {
        eSDXMDSNone, eSDXMDSSelectivePoll, eSDXMDSACPoll, eMSMODE_S_NULL, FE, FH, RE, RH, STABLE, INTERROG15,
        ATCRBS, DII, MODES, UF17_TO_UF18, UF17_TO_UF21, EHS, ELM, SIMULTANEOUS, ALL_CALL, LINE0, LINE100
    }

    /// <summary>
    /// Layout of a Mode S reply table.
    /// </summary>
    public enum eSDXModeSTableStyle
    {
        Short, Long, DEFAULT, UPDATED, SIGNAL
    }

    /// <summary>
    /// Pulse the SDX pulse variable points at; names are sent as text.
    /// </summary>
    public enum eSDXPulseVariable
    {
        eTxPulse, eReferencePulse, eTestPulse, eComparatorPulse, eTest2Pulse, eComparator2Pulse, eCompensationPulse,
        // the interrogation's pulses as the SDX screen's pulse edits number them (0 the first pulse's column), All (28) every pulse
        P1 = 0, P2, P3, P4, P5, P6, P7, All = 28
    }

    /// <summary>
    /// Where a 1030 MHz Comm-B message comes from.
    /// </summary>
    public enum eXPDR1030BSDXMessageMode
    {
        SSTABLE, USER_DEFINED
    }

    /// <summary>
    /// Mode S uplink request and reply kinds of the SDX screen.
    /// </summary>
    public enum eXPDR1030SDXModeSType
    {
        UF16_REQUEST, UF21_REPLY, UF24_REQUEST, UF20_REPLY, UF18_REQUEST, UF24_REPLY
    }

    /// <summary>
    /// Antenna path of an interrogation.
    /// </summary>
    public enum eXPDRSDXAntennaType
    {
        Top
    }

    /// <summary>
    /// Field of the SDX screen that an edit changed; UpdateITable and the pulse schemas act on it.
    /// </summary>
    public enum eXPDRSDXEditableFields
    {
        RawPower, ResultPower, TestRFName, ShowPowerMode, InterrogationPower, ActualPower, PwrDevMin,
        TBPwrDevMin, Pulse, I_TABLE_ROW_PULSESIGNALSTRENGTH, Accept, bittasresprf, Row_Element_EditableFields,
        Row_Element_EnabledState, MODES, TopCableLoss, BottomCableLoss, DBLInterlaceSpacing, InterlaceMode,
        IPercentRatio, TXFREQUENCY, FREQUENCY, SINGLEDBLMODE, MISCSDX, MISC, INTERPULSE, RFPWRDEVLMT,
        RFPWRDEVLMT2, HighPwrLevel_dBW, HighPwrLevelTB_dBW, XPDR_TX, Diversity, eMode, eSpecAddrs,
        InterferenceTable, AllITable, PRF, PowerDev, MaxPower, Frequency, Mode, Enable, Pressed, PressedALL,
        TBTime, TBTimeALL, ModePRF, ModeMaxPower, InsertRow, RemoveRow, PattDelay, IRatio, IFormat,
        ClearITable, InterferenceSingle, PMode, InterferenceFrequency, PSync, Width, PulseSpacing,
        PulseS, AntPowerDeviation, AntTimeDeviation, DATA, P3Width, ALL, fldFrequency,
        fldMessageType, fldClearTable, DblModeA, PulsesPopulated, PowerP2, InterferenceTransmit, Period,
        Filter, InterferenceReplyData, InterferencePower, InterrogationSync, PeriodicRate, SingleTimeAndSignal,
        CWCapable, CFOMaxResSyncHz, xsediP1MsgCode, Power, DelaySpacing, ModeOfOperation, IntToSuppRatio,
        RandomJitteredPRF, SynchronizedPulsingType,
        // the transmitter's pulse settings edited: its entry rebuilt from the SDX page and sent, as a Mode edit rebuilds it
        eXPDRSDXField_MOPS = Mode
    }

    /// <summary>
    /// Interrogation types in the order of the SDX interrogation type list.
    /// </summary>
    public enum eXPDRSDXInterrogationType
    {
        P1, P2, MTL1, U1, U2, U3, DS1, MTL, ATCRBS_UF0_Reply, ATCRBS_UF4_Reply, ATCRBS_UF5_Reply, RTCA_DO260A_Reply,
        UF16_REQUEST, UF21_REPLY, UF24_REQUEST, UF18_REQUEST, UF24_REPLY, USER_DEFINED
    }

    /// <summary>
    /// Level of a pulse as stored by name in the SDX tables; value 0 is the pulse off, value 1 the one whose power deviation is coerced.
    /// </summary>
    public enum eXPDRSDXPulseLevel
    {
        OFF, Dev, High, Low, Internal, Dynamic, Elevation, LOW, AbsoluteValue, einADditional, Standard,
        MID, VAR, CAL, Supp
    }

    /// <summary>
    /// High or low power test.
    /// </summary>
    public enum eXPDRSDXTestType
    {
        High, Low
    }
}
