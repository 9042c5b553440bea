/*
 * Gives fixed integer positions to named members, in enums whose names pair a list of tables with
 * a column layout for each table or grid, so that a member cast to int picks a table or column by
 * position. Every enum here starts at 0 and rises by one with no gap or repeat. So default(T) is
 * always its first member, and each value equals the count of members before it. Many enums reuse
 * a name at a different value, so converting between layouts must go by name, not by casting the
 * number.
 */
using System;

namespace CYVIDOR
{
    #region "XPDR-EA2000 DATA SET TABLES ENUM"
    /// <summary>
    /// Twenty-one table positions, 0 through 20. Values are explicit, so appending after RateData =
    /// 20 leaves every existing position unchanged, while renumbering a member moves whichever
    /// table it names for every caller.
    /// </summary>
    public enum eXPDRSDXDataSetTables
    {
        Display = 0,
        Defaults = 1, 
        Enable = 2,
        Ranges = 3,
        ModeA = 4,
        ModeAAllCall = 5,
        ModeAModeS = 6,
        ModeC = 7,
        ModeCAllCall = 8,
        ModeCModeS = 9,
        ModeS = 10,
        Masks = 11,
        Visible = 12,
        DBLInterr = 13,
        Block = 14,
        BlockTx = 15,
        InterfPulse = 16,
        InterrTable = 17,
        Alternate = 18,
        Summary = 19,
        RateData = 20
    }
    #endregion

    #region "XPDR-EA2000 DISPLAY TABLE COLUMN ENUM"
    //eXPDRSDXDisplaytableCols
    public enum eXPDRSDXDisplaytableCols
    {
        /// <summary>
        /// Eighty-four column positions, 0 through 83, the longest layout here; a new column
        /// appended after InterrTriggerOffset takes 84.
        /// </summary>
        PRF = 0,
        Power = 1,
        PSP1 = 2,
        PSP2 = 3,
        PSP3 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWP3 = 7,
        PWP4 = 8,
        Suppression = 9,
        SLS = 10,
        SLSPwrDev = 11,
        TBPwrDev = 12,
        TBTime = 13,
        UF = 14,
        RL = 15,
        AQ = 16,
        BDS = 17,
        MSAddress = 18,
        Default = 19,
        StartStop = 20,
        Mode = 21,
        P4PwrDev = 22,
        MaskName = 23,
        AAInt = 24,
        InterrogationMode = 25,
        PLP1Level = 26,
        PLP2Level = 27,
        PLP3Level = 28,
        PLP4Level = 29,
        PLP1PwrDev = 30,
        PLP2PwrDev = 31,
        PLP3PwrDev = 32,
        PLP4PwrDev = 33,
        Load = 34,
        Save = 35,
        Capture = 36,
        ElementaryEnhanced = 37,
        IIS = 38,
        Sync = 39,
        PulseWidth = 40,
        PLPwrDevMin = 41,
        PLPwrDevMax = 42,
        TestMode = 43,
        PRFMin = 44,
        PRFMax = 45,
        Frequency = 46,
        PulseChar = 47,
        TriggerSource = 48,
        Antenna = 49, 
        TriggerLevel = 50,
        AA = 51,
        WS = 52,
        Quadrant = 53,
        PortSource = 54,
        MinWS = 55,
        MaxWS = 56,
        SPR = 57,
        Frame = 58,
        PSP5 = 59,
        PowerPrecision = 60,
        PowerStep = 61,
        CableLoss = 62,
        CableLossBot = 63,
        DoubleSpacing = 64,
        Interlaced = 65,
        IRatio = 66,
        MaxTime = 67,
        PowerMin = 68,
        PowerMax = 69,
        InterfPulse = 70,
        Burst = 71,
        IPerBurst = 72,
        BurstSpacing = 73,
        BurstStart = 74,
        DoubleI = 75,
        BurstSquitter = 76,
        BurstNSquitter = 77,
        DIPMode = 78,
        SuppressionPerc = 79,
        /// <summary>
        /// TBPwrDevMin precedes TBPwrDevMax in every layout that has both: 80/81 here, 42/43 in
        /// eXPDRSDXDBLInterrTableCols, and 40/41 in eXPDRSDXInterrTblTableCols and
        /// eXPDRSDXITableDataGrid.
        /// </summary>
        TBPwrDevMin = 80,
        TBPwrDevMax = 81,
		ScopeTrigger = 82,
		InterrTriggerOffset = 83
	}
    #endregion

    #region "XPDR-EA2000 DEFAULTS TABLE COLUMN ENUM"
    /// <summary>
    /// Forty-nine positions, 0 through 48. Values 0 through 44 carry the same names as
    /// eXPDRSDXITableDefaultsTableCols, so such a value casts between the two enums to the
    /// same-named member.
    /// </summary>
    public enum eXPDRSDXDefaultsTableCols
    {
        PRF = 0,
        Power = 1,
        /// <summary>
        /// Prefixed groups are not contiguous: MS-prefixed members sit at 5 to 7, 12 to 14 and 45
        /// to 46, and MC-prefixed ones at 25 to 32, so a prefix cannot be treated as one range.
        /// </summary>
        MAPSP1P2 = 2,
        MAPSP1P3 = 3,
        MAPSP3P4 = 4,
        MSPSP1P2 = 5,
        MSPSP1P6 = 6,
        MSPSP1SPR = 7,
        MAPWP1 = 8,
        MAPWP2 = 9,
        MAPWP3 = 10,
        MAPWP4 = 11,
        MSPWP1 = 12,
        MSPWP2 = 13,
        MSPWEndP6 = 14,
        Suppression = 15,
        SLS = 16,
        SLSPwrDev = 17,
        TBPwrDev = 18,
        TBTime = 19,
        UF = 20,
        RL = 21,
        AQ = 22,
        BDS = 23,
        MSAddress = 24,
        MCPSP1P2 = 25,
        MCPSP1P3 = 26,
        MCPSP3P4 = 27,
        MCPWP1 = 28,
        MCPWP2 = 29,
        MCPWP3 = 30,
        MCPWP4 = 31,
        MCMSPWP4 = 32,
        MAMSPWP4 = 33,
        P4PwrDev = 34,
        PLP1PwrDev = 35,
        PLP2PwrDev = 36,
        PLP3PwrDev = 37,
        PLP4PwrDev = 38,
        PLP1Level = 39,
        PLP2Level = 40,
        PLP3Level = 41,
        PLP4Level = 42,
        Sync = 43,
        PulseWidth = 44,
        /// <summary>
        /// Members from here to 48 have no counterpart in eXPDRSDXITableDefaultsTableCols, whose
        /// values stop at 44.
        /// </summary>
        MSPSP1P5 = 45,
        MSPWP5 = 46,
        Frequency = 47,
        SuppressionPerc = 48
    }
    #endregion

    #region "XPDR-EA2000 ENABLE TABLE COLUMN ENUM"
    /// <summary>
    /// Fourteen positions, 0 through 13. Normal, BlockTx and DBLInterr hold 0 to 2 both here and in
    /// eXPDRSDXVisibleTableCols, but later shared names differ: InterfPulse is 7 here and 12 there,
    /// Burst 9 and 14.
    /// </summary>
    public enum eXPDRSDXEnableTableCols
    {
        Normal = 0,
        BlockTx = 1,
        DBLInterr = 2,
        StartStop = 3,
        Mode = 4,
        PulseChar = 5,
        TriggerSource = 6,
        InterfPulse = 7,
        InterrTable = 8,
        Burst = 9,
        Interlace = 10,
        SuppressionOut = 11,
        Load = 12,
        Reset = 13
    }
    #endregion

    #region "XPDR-EA2000 RANGES TABLE COLUMN ENUM"
    /// <summary>
    /// Twenty-three Min/Max pairs over 0 through 45. Each Min is even and its Max is the next
    /// value, e.g. MSPRFMin 42 and MSPRFMax 43, so Max = Min + 1 holds for every pair as long as
    /// new pairs are appended whole.
    /// </summary>
    public enum eXPDRSDXRangesTableCols
    {
        MAPSP1P2Min = 0,
        MAPSP1P2Max = 1,
        MAPSP1P3Min = 2,
        MAPSP1P3Max = 3,
        MAPSP3P4Min = 4,
        MAPSP3P4Max = 5,
        MAPWP1Min = 6,
        MAPWP1Max = 7,
        MAPWP2Min = 8,
        MAPWP2Max = 9,
        MAPWP3Min = 10,
        MAPWP3Max = 11,
        MAPWP4Min = 12,
        MAPWP4Max = 13,
        MCPSP1P2Min = 14,
        MCPSP1P2Max = 15,
        MCPSP1P3Min = 16,
        MCPSP1P3Max = 17,
        MCPSP3P4Min = 18,
        MCPSP3P4Max = 19,
        MCPWP1Min = 20,
        MCPWP1Max = 21,
        MCPWP2Min = 22,
        MCPWP2Max = 23,
        MCPWP3Min = 24,
        MCPWP3Max = 25,
        MCPWP4Min = 26,
        MCPWP4Max = 27,
        MSPSP1P2Min = 28,
        MSPSP1P2Max = 29,
        MSPSP1P6Min = 30,
        MSPSP1P6Max = 31,
        MSPSP1SPRMin = 32,
        MSPSP1SPRMax = 33,
        MSPWP1Min = 34,
        MSPWP1Max = 35,
        MSPWP2Min = 36,
        MSPWP2Max = 37,
        MSPWEndP6Min = 38,
        MSPWEndP6Max = 39,
        MAPRFMin = 40,
        MAPRFMax = 41,
        MSPRFMin = 42,
        MSPRFMax = 43,
        ITPRFMin = 44,
        ITPRFMax = 45
    }
    #endregion

    #region "XPDR-EA2000 MODE A ALL CALL TABLE COLUMN ENUM"
    /// <summary>
    /// Twenty-three positions, 0 through 22. eXPDRSDXModeAModeSTableCols,
    /// eXPDRSDXModeCAllCallTableCols and eXPDRSDXModeCModeSTableCols repeat these names at these
    /// values exactly, so a value casts between the four to the same-named member.
    /// </summary>
    public enum eXPDRSDXModeAAllCallTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1P2 = 2,
        PSP1P3 = 3,
        PSP3P4 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWP3 = 7,
        PWP4 = 8,
        Suppression = 9,
        SLS = 10,
        SLSPwrDev = 11,
        TBPwrDev = 12,
        TBTime = 13,
        /// <summary>
        /// P4PwrDev sits at 14, and the PL deviations (15 to 18) come before the PL levels (19 to
        /// 22). eXPDRSDXDisplaytableCols lists its levels first, at 26 to 29, then its deviations
        /// at 30 to 33.
        /// </summary>
        P4PwrDev = 14,
        PLP1PwrDev = 15,
        PLP2PwrDev = 16,
        PLP3PwrDev = 17,
        PLP4PwrDev = 18,
        PLP1Level = 19,
        PLP2Level = 20,
        PLP3Level = 21,
        PLP4Level = 22
    }
    #endregion

    #region "XPDR-EA2000 MODE A MODE S TABLE COLUMN ENUM"
    public enum eXPDRSDXModeAModeSTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1P2 = 2,
        PSP1P3 = 3,
        PSP3P4 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWP3 = 7,
        PWP4 = 8,
        Suppression = 9,
        SLS = 10,
        SLSPwrDev = 11,
        TBPwrDev = 12,
        TBTime = 13,
        P4PwrDev = 14,
        PLP1PwrDev = 15,
        PLP2PwrDev = 16,
        PLP3PwrDev = 17,
        PLP4PwrDev = 18,
        PLP1Level = 19,
        PLP2Level = 20,
        PLP3Level = 21,
        PLP4Level = 22
    }
    #endregion
    
    #region "XPDR-EA2000 MODE A TABLE COLUMN ENUM"
    /// <summary>
    /// Eighteen positions, 0 through 17, with no PSP3P4, PWP4, P4PwrDev or PLP4 members. Names
    /// after PSP1P3 therefore sit lower than in eXPDRSDXModeAAllCallTableCols: PWP1 is 4 here and 5
    /// there, Suppression 7 and 9. Casting a value across the two reads a different column.
    /// </summary>
    public enum eXPDRSDXModeATableCols
    {
        PRF = 0,
        Power = 1,
        PSP1P2 = 2,
        PSP1P3 = 3,
        PWP1 = 4,
        PWP2 = 5,
        PWP3 = 6,
        Suppression = 7,
        SLS = 8,
        SLSPwrDev = 9,
        TBPwrDev = 10,
        TBTime = 11,
        PLP1PwrDev = 12,
        PLP2PwrDev = 13,
        PLP3PwrDev = 14,
        PLP1Level = 15,
        PLP2Level = 16,
        PLP3Level = 17
    }
    #endregion

    #region "XPDR-EA2000 MODE C ALL CALL TABLE COLUMN ENUM"
    public enum eXPDRSDXModeCAllCallTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1P2 = 2,
        PSP1P3 = 3,
        PSP3P4 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWP3 = 7,
        PWP4 = 8,
        Suppression = 9,
        SLS = 10,
        SLSPwrDev = 11,
        TBPwrDev = 12,
        TBTime = 13,
        P4PwrDev = 14,
        PLP1PwrDev = 15,
        PLP2PwrDev = 16,
        PLP3PwrDev = 17,
        PLP4PwrDev = 18,
        PLP1Level = 19,
        PLP2Level = 20,
        PLP3Level = 21,
        PLP4Level = 22
    }
    #endregion

    #region "XPDR-EA2000 MODE C MODE S TABLE COLUMN ENUM"
    public enum eXPDRSDXModeCModeSTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1P2 = 2,
        PSP1P3 = 3,
        PSP3P4 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWP3 = 7,
        PWP4 = 8,
        Suppression = 9,
        SLS = 10,
        SLSPwrDev = 11,
        TBPwrDev = 12,
        TBTime = 13,
        P4PwrDev = 14,
        PLP1PwrDev = 15,
        PLP2PwrDev = 16,
        PLP3PwrDev = 17,
        PLP4PwrDev = 18,
        PLP1Level = 19,
        PLP2Level = 20,
        PLP3Level = 21,
        PLP4Level = 22
    }
    #endregion

    #region "XPDR-EA2000 MODE C TABLE COLUMN ENUM"
    /// <summary>
    /// Same names at the same values as eXPDRSDXModeATableCols, and offset from
    /// eXPDRSDXModeCAllCallTableCols in the same way.
    /// </summary>
    public enum eXPDRSDXModeCTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1P2 = 2,
        PSP1P3 = 3,
        PWP1 = 4,
        PWP2 = 5,
        PWP3 = 6,
        Suppression = 7,
        SLS = 8,
        SLSPwrDev = 9,
        TBPwrDev = 10,
        TBTime = 11,
        PLP1PwrDev = 12,
        PLP2PwrDev = 13,
        PLP3PwrDev = 14,
        PLP1Level = 15,
        PLP2Level = 16,
        PLP3Level = 17
    }
    #endregion

    #region "XPDR-EA2000 MODE S TABLE COLUMN ENUM"
    /// <summary>
    /// Twenty-eight positions, 0 through 27. The P5 members are appended at 24 to 27 rather than
    /// grouped with the P1 and P2 spacing, width and level members, so positions here do not follow
    /// pulse order.
    /// </summary>
    public enum eXPDRSDXModeSTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1P2 = 2,
        PSP1P6 = 3,
        PSP1SPR = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWEndP6 = 7,
        Suppression = 8,
        SLS = 9,
        SLSPwrDev = 10,
        TBPwrDev = 11,
        TBTime = 12,
        UF = 13,
        RL = 14,
        AQ = 15,
        BDS = 16,
        MSAddress = 17,
        PLP1PwrDev = 18,
        PLP2PwrDev = 19,
        PLEndP6PwrDev = 20,
        PLP1Level = 21,
        PLP2Level = 22,
        PLEndP6Level = 23,
        PSP1P5 = 24,
        PWP5 = 25,
        PLP5PwrDev = 26,
        PLP5Level = 27
    }
    #endregion

    #region "XPDR-EA2000 MASKS TABLE COLUMN ENUM"
    /// <summary>
    /// Six positions, 0 through 5, identical in names and values to eXPDRSDXITableMasksTableCols.
    /// </summary>
    public enum eXPDRSDXMasksTableCols
    {
        MaskID = 0,
        MaskName = 1,
        Pattern = 2,
        Frame = 3,
        Length = 4,
        Type = 5
    }
    #endregion

    #region "XPDR-EA2000 VISIBLE TABLE COLUMN ENUM"
    /// <summary>
    /// Nineteen positions, 0 through 18. SuppressionPerc is 18 here, 79 in eXPDRSDXDisplaytableCols
    /// and 48 in eXPDRSDXDefaultsTableCols, so a position is only meaningful inside its own enum.
    /// </summary>
    public enum eXPDRSDXVisibleTableCols
    {
        Normal = 0,
        BlockTx = 1,
        DBLInterr = 2,
        PulseChar = 3,
        SPR = 4,
        Antenna = 5,
        TriggerSource = 6,
        TriggerLevel = 7,
        WS = 8,
        Quadrant = 9,
        AA = 10,
        Ports = 11,
        InterfPulse = 12,
        InterrTable = 13,
        Burst = 14,
        Interlace = 15,
        IRatio = 16,
        RxInfo = 17,
        SuppressionPerc = 18
    }
    #endregion

    #region "XPDR-EA2000 RECEIVER INFO DISPLAY TABLE COLUMN ENUM"
    /// <summary>
    /// Eleven positions, 0 through 10. Message precedes MessageId here, the reverse of
    /// eXPDRSDXRInfoMessagesTableCols. RateTop, Data, MaskId and FSize sit at 3, 6, 9 and 10,
    /// against 4, 3, 2 and 8 in eSDXRateDataTableCols, so moving a row between these layouts needs
    /// a name-by-name mapping.
    /// </summary>
    public enum eXPDRRInfoGrid
    {
        Message = 0,
        MessageId = 1,
        FieldId = 2,
        RateTop = 3,
        RateBottom = 4,
        RateCombined = 5,
        Data = 6,
        DataExtra = 7,
        IsPosition = 8,
        MaskId = 9,
        FSize = 10
    }
    #endregion

    #region "XPDR-EA2000 BLOCK TABLE COLUMN ENUM"
    /// <summary>
    /// Eighteen positions, 0 through 17, equal in value to eXPDRSDXBlockTxDataGrid. Only the names
    /// at 0 (Number against NInterval) and 10 (Power against PwrLvl) differ, so values cast across
    /// directly.
    /// </summary>
    public enum eXPDRSDXBlockTableCols
    {
        Number = 0,
        Mode = 1,
        Name = 2,
        Frame = 3,
        AAOrig = 4,
        AAInt = 5,
        TXChannel = 6,
        WS1 = 7,
        WS2 = 8,
        Phase = 9,
        Power = 10,
        StartingAt = 11,
        StoppingAt = 12,
        Rate = 13,
        Time = 14,
        RFSwitch = 15,
        AC = 16,
        Quantity = 17
    }
    #endregion

    #region "XPDR-EA2000 BLOCK TX TABLE COLUMN ENUM"
    /// <summary>
    /// Eight positions, 0 through 7, numbered separately from the block row columns above.
    /// </summary>
    public enum eXPDRSDXBlockTxTableCols
    {
        FramePeriod = 0,
        ParityB = 1,
        Continuous = 2,
        SendingNumber = 3,
        MissingNumber = 4,
        NoLimit = 5,
        NTransmissions = 6,
        Alternating = 7
    }
    #endregion

    #region "XPDR-EA2000 BLOCK TEST GRID COLUMN ENUM"
    public enum eXPDRSDXBlockTxDataGrid
    {
        NInterval = 0,
        Mode = 1,
        Name = 2,
        Frame = 3,
        AAOrig = 4,
        AAInt = 5,
        TXChannel = 6,
        WS1 = 7,
        WS2 = 8,
        Phase = 9,
        PwrLvl = 10,
        StartingAt = 11,
        StoppingAt = 12,
        Rate = 13,
        Time = 14,
        RFSwitch = 15,
        AC = 16,
        Quantity = 17
    }
    #endregion

    #region "XPDR-EA2000 DOUBLE INTERROGATION TABLE COLUMN ENUM"
    /// <summary>
    /// Forty-four positions, 0 through 43. From TopBot at 12 on, only Synchronized and Frequency
    /// reappear in eXPDRSDXDBLInterrGridCols.
    /// </summary>
    public enum eXPDRSDXDBLInterrTableCols
    {
        Mode = 0,
        MaskName = 1,
        Frame = 2,
        PRF = 3,
        Power = 4,
        Sync = 5,
        Width = 6,
        Delay = 7,
        ElemEnhanced = 8,
        BDS = 9,
        IIS = 10,
        AAInt = 11,
        TopBot = 12,
        PS1 = 13,
        PS2 = 14,
        PS3 = 15,
        PWP1 = 16,
        PWP2 = 17,
        PWP3 = 18,
        PWP4 = 19,
        Suppression = 20,
        SLS = 21,
        SLSPwrDev = 22,
        TBPwrDev = 23,
        TBTime = 24,
        P4PwrDev = 25,
        PLP1Level = 26,
        PLP2Level = 27,
        PLP3Level = 28,
        PLP4Level = 29,
        PLP1PwrDev = 30,
        PLP2PwrDev = 31,
        PLP3PwrDev = 32,
        PLP4PwrDev = 33,
        PLPwrDevMin = 34,
        PLPwrDevMax = 35,
        SPR = 36,
        PSP5 = 37,
        DBLInterrogationMode = 38,
        DoubleSpacing = 39,
        Synchronized = 40,
        Frequency = 41,
        TBPwrDevMin = 42,
        TBPwrDevMax = 43
    }
    #endregion

    #region "XPDR-EA2000 DOUBLE INTERROGATION GRID COLUMN ENUM"
    /// <summary>
    /// Fourteen positions, 0 through 13. Against eXPDRSDXDBLInterrTableCols, Mode, Frame, PRF and
    /// Power keep 0, 2, 3 and 4, and Interrogation takes 1 where the table has MaskName. Frequency
    /// moves from 41 to 5, which pushes Sync through AAInt up by one (Sync 5 to 6, AAInt 11 to 12).
    /// Synchronized moves from 40 to 13.
    /// </summary>
    public enum eXPDRSDXDBLInterrGridCols
    {
        Mode = 0,
        Interrogation = 1,
        Frame = 2,
        PRF = 3,
        Power = 4,
        Frequency = 5,
        Sync = 6,
        Width = 7,
        Delay = 8,
        ElemEnhanced = 9,
        BDS = 10,
        IIS = 11,
        AAInt = 12,
        Synchronized = 13
    }
    #endregion

    #region "XPDR-EA2000 INTERF PULSE TABLE COLUMN ENUM"
    /// <summary>
    /// Fourteen positions, 0 through 13. Each level is followed at once by its power deviation
    /// (PLP1Level 7, PLP1PwrDev 8, PLP2Level 9, PLP2PwrDev 10), and Suppression comes after them at
    /// 11, unlike the grouped order of the other pulse layouts.
    /// </summary>
    public enum eXPDRSDXInterfPulseTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1 = 2,
        PSP2 = 3,
        P2 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PLP1Level = 7,
        PLP1PwrDev = 8,
        PLP2Level = 9,
        PLP2PwrDev = 10,
        Suppression = 11,
        TBPwrDev = 12,
        TBTime = 13
    }
    #endregion

    #region "XPDR-EA2000 INTERROGATION TABLE GRID COLUMN ENUM"
    /// <summary>
    /// Nine positions, 0 through 8, with the same names and values as the first nine members of
    /// eXPDRSDXInterrTblTableCols.
    /// </summary>
    public enum eXPDRSDXInterrTableDataGrid
    {
        Number = 0,
        Mode = 1,
        Name = 2,
        Frame = 3,
        AAOrig = 4,
        AAInt = 5,
        Enable = 6,
        Sync = 7,
        Power = 8
    }
    #endregion

    #region "XPDR-EA2000 INTERROGATION TABLE COLUMN ENUM"
    /// <summary>
    /// Forty-three positions, 0 through 42. From 1 to 41 the names and values equal those of
    /// eXPDRSDXITableDataGrid; 0 is Number here and NInterval there, and Burst at 42 exists only
    /// here.
    /// </summary>
    public enum eXPDRSDXInterrTblTableCols
    {
        Number = 0,
        Mode = 1,
        Name = 2,
        Frame = 3,
        AAOrig = 4,
        AAInt = 5,
        Enable = 6,
        Sync = 7,
        Power = 8,
        PRF = 9,
        PSP1 = 10,
        PSP2 = 11,
        PSP3 = 12,
        PSP5 = 13,
        PWP1 = 14,
        PWP2 = 15,
        PWP3 = 16,
        PWP4 = 17,
        Suppression = 18,
        SLS = 19,
        SLSPwrDev = 20,
        TBPwrDev = 21,
        TBTime = 22,
        P4PwrDev = 23,
        PLP1Level = 24,
        PLP2Level = 25,
        PLP3Level = 26,
        PLP4Level = 27,
        PLP1PwrDev = 28,
        PLP2PwrDev = 29,
        PLP3PwrDev = 30,
        PLP4PwrDev = 31,
        /// <summary>
        /// Max is listed before Min here (32, 33) and in eXPDRSDXITableDataGrid.
        /// eXPDRSDXDisplaytableCols (41, 42) and eXPDRSDXDBLInterrTableCols (34, 35) list Min
        /// first, so the pair cannot be read by a shared offset across layouts.
        /// </summary>
        PLPwrDevMax = 32,
        PLPwrDevMin = 33,
        SPR = 34,
        PulseSync = 35,
        PulseWidth = 36,
        ElemEnhanced = 37,
        BDS = 38,
        IIS = 39,
        TBPwrDevMin = 40,
        TBPwrDevMax = 41,
        Burst = 42
    }
    #endregion

    #region "XPDR-EA2000 ALTERNATE TABLE COLUMN ENUM"
    /// <summary>
    /// Twenty-four positions, 0 through 23. PSP1 through TBTime (2 to 13) carry the same names and
    /// values as in eXPDRSDXDisplaytableCols. Positions 0 and 1 are RowIndex and Mode instead of
    /// PRF and Power, and from 14 on the layouts part.
    /// </summary>
    public enum eXPDRSDXAlternateTableCols
    {
        RowIndex = 0, 
        Mode = 1,
        PSP1 = 2,
        PSP2 = 3,
        PSP3 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWP3 = 7,
        PWP4 = 8,
        Suppression = 9,
        SLS = 10,
        SLSPwrDev = 11,
        TBPwrDev = 12,
        TBTime = 13,
        P4PwrDev = 14,
        PLP1Level = 15,
        PLP2Level = 16,
        PLP3Level = 17,
        PLP4Level = 18,
        PLP1PwrDev = 19,
        PLP2PwrDev = 20,
        PLP3PwrDev = 21,
        PLP4PwrDev = 22,
        TopBot = 23
    }
    #endregion

    #region "XPDR DATA TRANSMITTER INFO MESSAGES TABLE COLUMN ENUM"
    /// <summary>
    /// Four positions, 0 through 3. The first three equal eXPDRRxInfoMessagesGrid; IsPosition is 3
    /// here and in eSDXSummaryFilterTableCols, but 8 in eXPDRRInfoGrid.
    /// </summary>
    public enum eXPDRSDXRInfoMessagesTableCols
    {
        MessageId = 0,
        Message = 1,
        Trap = 2,
        IsPosition = 3,
    }
    #endregion

    #region "XPDR DATA TRANSMITTER RATE DATA TABLE COLUMN ENUM"
    /// <summary>
    /// Nine positions, 0 through 8, opening with GroupId and GroupName, which have no column in
    /// eXPDRRInfoGrid.
    /// </summary>
    public enum eSDXRateDataTableCols
    {
        GroupId = 0,
        GroupName = 1,
        MaskId = 2,
        Data = 3,
        RateTop = 4,
        RateBottom = 5,
        RateCombined = 6,
        DataExtra = 7,
        FSize = 8
    }
    #endregion

    #region "XPDR-EA2000 RXINFO SETUP DATA SET TABLES ENUM"
    /// <summary>
    /// Two positions, numbered apart from eXPDRSDXDataSetTables: Display is 0 in both, but Visible
    /// is 1 here and 12 there.
    /// </summary>
    public enum eXPDRSDXRxInfoSetupDataSetTables
    {
        Display = 0,
        Visible = 1
    }
    #endregion

    #region "XPDR DATA TRANSMITTER REPLY SUMMARY FILTER TABLE COLUMN ENUM"
    /// <summary>
    /// Five positions, 0 through 4. MessageId, Message and IsPosition hold 0, 1 and 3 as in
    /// eXPDRSDXRInfoMessagesTableCols. Selected sits at 2 where that enum has Trap, and FPGAIndex
    /// is added at 4.
    /// </summary>
    public enum eSDXSummaryFilterTableCols
    {
        MessageId = 0,
        Message = 1,
        Selected = 2,
        IsPosition = 3,
        FPGAIndex = 4
    }
    #endregion
    #region "XPDR-EA2000 SETUP RXINFO DISPLAY TABLE COLUMN ENUM"
    /// <summary>
    /// Four positions, 0 through 3, equal in value to eXPDRSDXRxInfoSetupVisibleTableCols. The
    /// member at 1 is spelled UnselectAll here and UnSelectAll there, and C# names are
    /// case-sensitive.
    /// </summary>
    public enum eXPDRSDXRxInfoSetupDisplayTableCols
    {
        SelectAll = 0,
        UnselectAll = 1,
        MaxNumMessages = 2,
        Defaults = 3
    }
    #endregion

    #region "XPDR-EA2000 SETUP RXINFO VISIBLE TABLE COLUMN ENUM"
    public enum eXPDRSDXRxInfoSetupVisibleTableCols
    {
        SelectAll = 0,
        UnSelectAll = 1,
        MaxNumMessages = 2,
        Defaults = 3
    }
    #endregion

    #region "XPDR-EA2000 ITABLE DEFAULTS DATA SET TABLE ENUM"
    /// <summary>
    /// One member, so Defaults = 0 is also default(eXPDRSDXITableDefaultsDataSetTables).
    /// </summary>
    public enum eXPDRSDXITableDefaultsDataSetTables
    {
        Defaults = 0
    }
    #endregion

    #region "XPDR-EA2000 ITABLE DATA SET TABLES ENUM"
    /// <summary>
    /// Four positions, 0 through 3. Masks and Visible are 1 and 3 here but 11 and 12 in
    /// eXPDRSDXDataSetTables, so a table position from one list is not valid in the other.
    /// </summary>
    public enum eXPDRSDXITableDataSetTables
    {
        Display = 0,
        Masks = 1,
        Enable = 2,
        Visible = 3
    }
    #endregion

    #region "XPDR-EA2000 ITABLE DISPLAY TABLE COLUMN ENUM"
    /// <summary>
    /// Twenty-two positions, 0 through 21. Names shared with eXPDRSDXDisplaytableCols sit elsewhere
    /// there: PRF is 8 here and 0 there, CableLoss 17 and 62.
    /// </summary>
    public enum eXPDRSDXITableDisplayTableCols
    {
        Mode = 0,
        AAOrig = 1,
        AAInt = 2,
        MaskName = 3,
        Enable = 4,
        Sync = 5,
        Remove = 6,
        Add = 7,
        PRF = 8,
        Power = 9,
        PowerPrecision = 10,
        PowerStep = 11,
        PowerMin = 12,
        PowerMax = 13,
        PRFMin = 14,
        PRFMax = 15,
        Frequency = 16,
        CableLoss = 17,
        CableLossBot = 18, 
        PMode = 19,
        PLPwrDevMin = 20,
        PLPwrDevMax = 21
    }
    #endregion

    #region "XPDR-EA2000 ITABLE DEFAULTS TABLE COLUMN ENUM"
    /// <summary>
    /// Forty-five positions, 0 through 44, with the same names and values as the first 45 members
    /// of eXPDRSDXDefaultsTableCols.
    /// </summary>
    public enum eXPDRSDXITableDefaultsTableCols
    {
        PRF = 0,
        Power = 1,
        MAPSP1P2 = 2,
        MAPSP1P3 = 3,
        MAPSP3P4 = 4,
        MSPSP1P2 = 5,
        MSPSP1P6 = 6,
        MSPSP1SPR = 7,
        MAPWP1 = 8,
        MAPWP2 = 9,
        MAPWP3 = 10,
        MAPWP4 = 11,
        MSPWP1 = 12,
        MSPWP2 = 13,
        MSPWEndP6 = 14,
        Suppression = 15,
        SLS = 16,
        SLSPwrDev = 17,
        TBPwrDev = 18,
        TBTime = 19,
        UF = 20,
        RL = 21,
        AQ = 22,
        BDS = 23,
        MSAddress = 24,
        MCPSP1P2 = 25,
        MCPSP1P3 = 26,
        MCPSP3P4 = 27,
        MCPWP1 = 28,
        MCPWP2 = 29,
        MCPWP3 = 30,
        MCPWP4 = 31,
        MCMSPWP4 = 32,
        MAMSPWP4 = 33,
        P4PwrDev = 34,
        PLP1PwrDev = 35,
        PLP2PwrDev = 36,
        PLP3PwrDev = 37,
        PLP4PwrDev = 38,
        PLP1Level = 39,
        PLP2Level = 40,
        PLP3Level = 41,
        PLP4Level = 42,
        Sync = 43,
        PulseWidth = 44
    }
    #endregion

    #region "XPDR-EA2000 ITABLE ENABLE TABLE COLUMN ENUM"
    /// <summary>
    /// Nine positions, 0 through 8. Enable, Sync and Mode sit last here, at 8, 7 and 6, while
    /// eXPDRSDXITableDisplayTableCols has them at 4, 5 and 0.
    /// </summary>
    public enum eXPDRSDXITableEnableTableCols
    {
        Details = 0,
        Remove = 1,
        AAOrig = 2,
        AAInt = 3,
        Add = 4,
        FrameDetails = 5,
        Mode = 6,
        Sync = 7,
        Enable = 8
    }
    #endregion

    #region "XPDR-EA2000 ITABLE MASKS TABLE COLUMN ENUM"
    public enum eXPDRSDXITableMasksTableCols
    {
        MaskID = 0,
        MaskName = 1,
        Pattern = 2,
        Frame = 3,
        Length = 4,
        Type = 5,
    }
    #endregion

    #region "XPDR-EA2000 ITABLE VISIBLE TABLE COLUMN ENUM"
    /// <summary>
    /// Six positions, 0 through 5; PMode is 5 here and 19 in eXPDRSDXITableDisplayTableCols.
    /// </summary>
    public enum eXPDRSDXITableVisibleTableCols
    {
        MaskName = 0,
        AAOrig = 1,
        AAInt = 2,
        FrameDetails = 3,
        PSettings = 4,
        PMode = 5
    }
    #endregion

    #region "XPDR-EA2000 ITABLE GRID COLUMN ENUM"
    public enum eXPDRSDXITableDataGrid
    {
        NInterval = 0,
        Mode = 1,
        Name = 2,
        Frame = 3,
        AAOrig = 4,
        AAInt = 5,
        Enable = 6,
        Sync = 7,
        Power = 8,
        PRF = 9,
        PSP1 = 10,
        PSP2 = 11,
        PSP3 = 12,
        PSP5 = 13,
        PWP1 = 14,
        PWP2 = 15,
        PWP3 = 16,
        PWP4 = 17,
        Suppression = 18,
        SLS = 19,
        SLSPwrDev = 20,
        TBPwrDev = 21,
        TBTime = 22,
        P4PwrDev = 23,
        PLP1Level = 24,
        PLP2Level = 25,
        PLP3Level = 26,
        PLP4Level = 27,
        PLP1PwrDev = 28,
        PLP2PwrDev = 29,
        PLP3PwrDev = 30,
        PLP4PwrDev = 31,
        PLPwrDevMax = 32,
        PLPwrDevMin = 33,
        SPR = 34,
        PulseSync = 35,
        PulseWidth = 36,
        ElemEnhanced = 37,
        BDS = 38,
        IIS = 39,
        TBPwrDevMin = 40,
        TBPwrDevMax = 41
    }
    #endregion

    #region "XPDR-EA2000 RECEIVED DATA DATAGRID COLUMN ENUM"
    public enum eXPDRSDXRcvdDataDgdCols
    {
        SquitterID = 0,
        TypeName = 1,
        MaskName = 2,
        Address = 3,
        Antenna = 4,
        RcvrData = 5,
        Timestamp = 6,
        BackForeColor = 7,
        Size = 8,
        Percent = 9,
        BPercent = 10
    }

    #endregion
    #region "XPDR POWER UNIT ENUM"
    /// <summary>
    /// watts is 0, so a field of this type that was never assigned, or default(eSDXPowerUnit),
    /// reads as watts.
    /// </summary>
    public enum eSDXPowerUnit
    {
        watts = 0,
        dBm = 1
    }
    #endregion

    #region "PULSE MEASUREMENT"
    /// <summary>
    /// Twenty-one positions, 0 through 20, numbered in listed order rather than by name: F1 is 0
    /// but F2 is 13.
    /// </summary>
    public enum eSDXPulseMeasurement
    {
        F1 = 0,
        C1 = 1,
        A1 = 2,
        C2 = 3,
        A2 = 4,
        C4 = 5,
        A4 = 6,
        B1 = 7,
        D1 = 8,
        B2 = 9,
        D2 = 10,
        B4 = 11,
        D4 = 12,
        F2 = 13,
        P1MS_1090 = 14,
        P2MS_1090 = 15,
        P3MS_1090 = 16,
        P4MS_1090 = 17,
        ATCRBS_SPI = 18,
        DF_FRAMEDATA = 19,
        ATCRBS_X = 20
    }
    #endregion
    #region "XPDR OWN-AIRCRAFT DATA TABLES ENUM"
    /// <summary>
    /// Three positions. Visible precedes Enable here (1 and 2), whereas eXPDRSDXITableDataSetTables
    /// puts Enable at 2 before Visible at 3.
    /// </summary>
    public enum eXDPROwnAirDataSetTables
    {
        OwnAircraft = 0,
        Visible = 1,
        Enable = 2
    }
    #endregion
    #region "XPDR OWN-AIRCRAFT TABLE COLUMN ENUM"
    /// <summary>
    /// Eight positions, 0 through 7. The enable and visible column enums below repeat only Latitude
    /// at 0 and Longitude at 1, so only those two columns line up across the three.
    /// </summary>
    public enum eXPDROwnAircraftTableCols
    {
        Latitude = 0,
        Longitude = 1,
        Altitude = 2,
        NSVelocity = 3,
        EWVelocity = 4,
        ModeSAA = 5,
        VerticalRate = 6,
        Heading = 7
    }
    #endregion
    #region "XPDR OWN-AIRCRAFT ENABLE TABLE COLUMN ENUM"
    public enum eXPDROwnAircraftEnableTableCols
    {
        Latitude = 0,
        Longitude = 1
    }
    #endregion
    #region "XPDR OWN-AIRCRAFT VISIBLE TABLE COLUMN ENUM"
    public enum eXPDROwnAircraftVisibleTableCols
    {
        Latitude = 0,
        Longitude = 1
    }
    #endregion
    #region "XPDR-EA2000 RXINFO MESSAGES TABLE COLUMN ENUM"
    public enum eXPDRRxInfoMessagesGrid
    {
        MessageId = 0,
        Message = 1,
        Trap = 2
    }
    #endregion
    #region "XPDR-EA2000 RXINFO GROUP GRID COLUMN ENUM"
    /// <summary>
    /// Same names and values as eXPDRRxInfoFormatsGrid.
    /// </summary>
    public enum eXPDRRxInfoGroupGrid
    {
        GroupId = 0,
        Group = 1,
        Trap = 2
    }
    #endregion
    #region "XPDR-EA2000 RXINFO FORMATS GRID COLUMN ENUM"
    public enum eXPDRRxInfoFormatsGrid
    {
        GroupId = 0,
        Group = 1,
        Trap = 2
    }
    #endregion
}
