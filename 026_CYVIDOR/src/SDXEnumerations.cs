// The SDX screen's own enumerations that its files use and the first commit lacks; members as the callers name them.
namespace CYVIDOR
{
    public enum EPulseVariable
    {
        P1
    }

    public enum eATCRBSSubMode
    {
        /// <summary>
        /// RBS_MEASPULSE, RBS_SLS and RBS_INTERFERENCE take 0, 1 and 2. These are the same
        /// positions as MEASPULSE, SLS and INTERFERENCE in eModeSSubMode, so a cast between the two
        /// enums maps each sub mode to its counterpart.
        /// </summary>
        RBS_MEASPULSE, RBS_SLS, RBS_INTERFERENCE
    }

    public enum eCfgTimeVar
    {
        pulHT, pulWD, puPS1, PT_SDX2021, puPS2, pbWD, pbLV
    }

    public enum eDBLPIRREPLY
    {
        /// <summary>
        /// DBLP1FREQ is 0 and the list runs on by position, so PULRESTRICTSTATE is 11,
        /// PULUNCERLIMIT 12, P2SPACING 13 and P1WIDTH 14. The same names are 0 to 3 in eMISSEDREPLY
        /// and 2 to 5 in eSNGPIRREPLY, so each table's columns must be read through its own enum.
        /// </summary>
        DBLP1FREQ, PARI, MODE, INTAMP, INTPRF, INTRESTRICTSTATE, INTUNCERLIMIT, INP1START, INDEVRANGE, INSVCUNEQIPDU,
        INDTRATORXMT, PULRESTRICTSTATE, PULUNCERLIMIT, P2SPACING, P1WIDTH
    }

    public enum eDefaultRecord
    {
        CarrierFrequency
    }

    public enum eDualIntTopBottom
    {
        Top
    }

    public enum eEncoding
    {
        UF_ER_MESSAGE, COMM_B_MESSAGE
    }

    public enum eINTERPULSE
    {
        /// <summary>
        /// P2SPACING is 3 here as in eSDXFD_PagatestOptionsCol, but P1WIDTH is 4 here and 5 there,
        /// so members of the two enums are not interchangeable by value.
        /// </summary>
        PRF, POS, P2STATE, P2SPACING, P1WIDTH, P2WIDTH, P1LEVEL1, P1LEVELV, P2LEVEL1, P2LEVELV
    }

    public enum eINTERROGATOR_MODE
    {
        MODE_S_ONLY_ALL_CALL
    }

    public enum eInterrogationMode
    {
        /// <summary>
        /// Mode1 is 0 through Mode5 at 11, in the same order as eXPDRSDXInterrogationMode. A cast
        /// between the two therefore keeps ModeS at 8 in both, even though ModeA and
        /// AfterPulseInhibit are spelled differently there.
        /// </summary>
        Mode1, Mode2, ModeA, ModeAnP, ModeC, ModeCnP, AfterPulse, AfterPulseInhibit, ModeS, ModeSExt, ModeSELM,
        Mode5
    }

    public enum eInterrogationTypes
    {
        MODEA2ONLY, MODES, MODEACSELF, MODEAC, SLS, SLSALL, SLSEL, PSTC
    }

    public enum eInterrogator
    {
        RawPower, RFDelay, First, Second
    }

    public enum eInterrogatorType
    {
        eSDX1400, eSDX2000Instrument, eDemoUtility
    }

    public enum eMISSEDREPLY
    {
        PULRESTRICTSTATE, PULUNCERLIMIT, P2SPACING, P1WIDTH
    }

    public enum eModeSSubMode
    {
        MEASPULSE, SLS, INTERFERENCE
    }

    public enum eModeType
    {
        SingleInterrogation, Sweep, DualInterrogation, InterrogationBlock, MODESPRI, MODES, MODEC
    }

    public enum ePowerMode
    {
        HIGHPOWER, MEDIUMPOWER, ePowerMode1000
    }

    public enum ePulseType
    {
        pstP1, pstP2
    }

    public enum eSDX2000LMR
    {
        Mode_S, ELMR
    }

    public enum eSDX2000Tables
    {
        FirstInterrogator, SecondInterrogator
    }

    public enum eSDXATCRBSModes
    {
        NORMAL, FLATCODE, TACAN, ALTITUDE, AIMS, TEST
    }

    // The SDX data set's tables (eXPDRSDXDataSetTables) that hold the test's page options, double interrogation, interrogation table and interference pulse.
    public enum eSDXFD
    {
        /// <summary>
        /// The first four members copy the value of their eXPDRSDXDataSetTables member, so a cast
        /// picks the same data set table. LBTAB_MISSEDREPLY has no initializer and so takes
        /// InterfPulse's value plus one.
        /// </summary>
        PAGETESTOPTIONS = eXPDRSDXDataSetTables.Display, LBTAB_DBLPIRREPLY = eXPDRSDXDataSetTables.DBLInterr, LBTAB_SNGPIRREPLY = eXPDRSDXDataSetTables.InterrTable,
        LBTAB_INTERPULSE = eXPDRSDXDataSetTables.InterfPulse, LBTAB_MISSEDREPLY
    }

    public enum eSDXFD_PagatestOptionsCol
    {
        /// <summary>
        /// PRF, MTTLSTATE and MTTLLMTS take 0, 1 and 2 by position. The explicit numbers that
        /// follow leave gaps, so indexes such as 4 or 22 have no name here.
        /// </summary>
        PRF, MTTLSTATE, MTTLLMTS,
        // Columns of the display table (eXPDRSDXDisplaytableCols) that InitializeControls and SetPowerRange read and set.
        P2SPACING = 3, P1WIDTH = 5, MODE = 21, TESTMODE = 43, MINWHISPERSHOUT = 55, MAXWHISPERSHOUT = 56, XMTPRECISION = 60, XMTRESOLUTION = 61,
        CABLELOSSTOP = 62, CABLELOSSBOTTOM = 63, XMTMINLEVEL = 68, XMTMAXLEVEL = 69, TBXMTDEVLMT = 80, TBXMTDEVLMT2 = 81
    }

    public enum eSDXSQLInterrTABLE1
    {
        Offset
    }

    /// <summary>
    /// DBLInterrTABLE1 to MiscTABLE1 take 0 to 3 by position, while AntennaTABLE1 takes the display
    /// table's value. Indexing the data set with it therefore reaches the same table as
    /// eSDXFD.PAGETESTOPTIONS.
    /// </summary>
    public enum eSDXSQLTable
    {
        // the antenna settings' table is the SDX data set's display table (eXPDRSDXDataSetTables), whose ScopeTrigger chkScopeTrigger is bound to
        DBLInterrTABLE1, InterrTABLE1, DialogTABLE1, MiscTABLE1, AntennaTABLE1 = eXPDRSDXDataSetTables.Display
    }

    public enum eSDXTableName
    {
        TIRS_VS, SI_AP, RCP, FORTEXAWG, APARMA_APARMALTA
    }

    public enum eSDXTxBlockMode
    {
        Pulse, Interrogation
    }

    public enum eSNGPIRREPLY
    {
        POWER, PRF, PULRESTRICTSTATE, PULUNCERLIMIT, P2SPACING, P1WIDTH
    }

    public enum eSQLAntennaTable
    {
        /// <summary>
        /// ScopeTrigger carries the display table's column number, so a cast indexes that column
        /// directly.
        /// </summary>
        ScopeTrigger = eXPDRSDXDisplaytableCols.ScopeTrigger
    }

    public enum eSQLDBLInterrFM
    {
        Power
    }

    public enum eSQLDialog
    {
        Load, Unload
    }

    public enum eSQLInterrFM
    {
        Power
    }

    public enum eSQLMiscTable1
    {
        SuppressionPercentage
    }

    public enum eSimplifiedTxBlock
    {
        /// <summary>
        /// These names repeat those of eTxBlock at other values: P1Level is 0 here and 5 in
        /// eTxBlock, and TBPowerDiff is 6 here and 13 there.
        /// </summary>
        P1Level, P1PowerDiff, P2Level, P2PowerDiff, P3Level, P3PowerDiff, TBPowerDiff
    }

    public enum eTableIDSDX
    {
        XPDRSDXDBLInterr, XPDRSDXTxBlockRpl, XPDRSDXTxBlock, XPDRSDXInterr, Default
    }

    public enum eTestExpandableGridViewMode
    {
        eSingleP1P2, eSingleDual
    }

    public enum eTestMode
    {
        /// <summary>
        /// Numbers in the names do not follow the values: SDXTest1_TwoScan is 0,
        /// SDXTest8_GivenDistanceAndVelocity3LaserSourcesComparator is 3 and
        /// SDXTest7_GivenDistanceReflectedSignals is 9.
        /// </summary>
        SDXTest1_TwoScan, SDXTest2_GivenDistanceAndVelocity, SDXTest3_GivenDistanceAndVelocity3LaserSources,
        SDXTest8_GivenDistanceAndVelocity3LaserSourcesComparator, SDXTest9_GivenDistance3LaserSourcesComparator,
        SDXTest4_GivenDistanceAndVelocity2LaserSources, SDXTest5_TwoScanNoInterpolation, SDX_Cycle_Decomposition_Test,
        SensitivityTest, SDXTest7_GivenDistanceReflectedSignals
    }

    public enum eTransponderSingleTestMode
    {
        UL, ACASXPP2, LL, LRMember, InterrogatorBlockUsedType
    }

    public enum eTxBlock
    {
        Number, Mode, Power, PowerMax, PowerMin, P1Level, P1PowerDiff, P2Level, P2PowerDiff, P3Level, P3PowerDiff,
        TBPowerDiffMax, TBPowerDiffMin, TBPowerDiff, SubBlockType, P4Level, P4PowerDiff, Enabled
    }

    public enum eXPDR
    {
        /// <summary>
        /// With IGNORE_0 at 0, AIR_TO_AIR_1 to AIR_TO_AIR_5 take 1 to 5, matching their suffixes.
        /// The later members follow at 6 to 11.
        /// </summary>
        IGNORE_0, AIR_TO_AIR_1, AIR_TO_AIR_2, AIR_TO_AIR_3, AIR_TO_AIR_4, AIR_TO_AIR_5, AIR_TO_GROUND_FORMAT,
        ALL_CALL_REPLY, ACAS_RESOLUTION_ADVISORY, ACAS_COORDINATION_INTERROGATION, M2_POLL, SIMP_FLIGHTID
    }

    public enum eXPDR1030
    {
        UF20_FORMAT, UF21_FORMAT
    }

    public enum eXPDRFrameCounts
    {
        /// <summary>
        /// The r members take 0 to 6, and the bottom counters continue from COUNT_XMTTEST_BDF_0 at
        /// 7 through COUNT_XMTTEST_BDF_21 at 13, with XMTTEST_SAMPLE at 14. The top counters add no
        /// values of their own, so COUNT_XMTTEST_TDF_5 and r144 are both 2.
        /// </summary>
        r56, r112, r144, r160, r200, r256, r280, COUNT_XMTTEST_BDF_0, COUNT_XMTTEST_BDF_4, COUNT_XMTTEST_BDF_5,
        COUNT_XMTTEST_BDF_11, COUNT_XMTTEST_BDF_16, COUNT_XMTTEST_BDF_20, COUNT_XMTTEST_BDF_21, XMTTEST_SAMPLE,
        // The top counter of each trapped format is the one the DF report reads under its r name.
        COUNT_XMTTEST_TDF_0 = r56, COUNT_XMTTEST_TDF_4 = r112, COUNT_XMTTEST_TDF_5 = r144, COUNT_XMTTEST_TDF_11 = r160,
        COUNT_XMTTEST_TDF_16 = r200, COUNT_XMTTEST_TDF_20 = r256, COUNT_XMTTEST_TDF_21 = r280
    }

    public enum eXPDRMFD
    {
        TEST, REPLY
    }

    public enum eXPDRSDEPrimaryType
    {
        DoubleInterrogation, ELMRInterrogation, SingleInterrogation
    }

    public enum eXPDRSDXInterrType
    {
        DF11_MISSEDREPLY
    }

    public enum eXPDRSDXInterrogationMode
    {
        Mode1, Mode2, Mode3A, ModeAnP, ModeC, ModeCnP, AfterPulse, AfterPulseInh, ModeS, ModeSExt, ModeSELM,
        Mode5
    }

    public enum eXPDRSDXPathTarget
    {
        /// <summary>
        /// BOTH is 1 and BothPaths is 3, so they are distinct values and a test against one does
        /// not match the other.
        /// </summary>
        BOTTOM, BOTH, TOP, BothPaths
    }

    public enum eXPDRSDXTestMode
    {
        Single, Double, XPDR, TCAS, ADSB, REP, RF_VERIFY, DBLPIRREPLY, SNGPIRREPLY
    }

    public enum eXPDRSDXTxBlockMode
    {
        Full, SinglePrime
    }

    public enum XPDRMode
    {
        MRPWIDTHS, M3AF, M3APLUSC, MCP, M3A4096, M3AF20PS, M3ACAL, M3BSITIS, MODES, Fixed, Verification, DoubleInterrogation,
        ITable
    }

    public enum SDXInterrType
    {
        SDX2000, SDX2001, SDX2006, SDXFXInterrogationMode_S, SDXCommD, SDXCommD_Extended, SDXMark1, SDXMark1_Extended,
        SDXMark1_Extended2, SDXMark10, SDXCommBRANDOM, SDXRandom_CommA_CommC, SDXRandomCommB_Extended, SDXRandomFS_Extended,
        SDXSingleCommA
    }

    public enum TEST_MODE
    {
        XpdrTestWaveform, XpdrTestMultisite, XpdrTestTransaction, XpdrTestSatellite
    }

    public enum TestSwitch
    {
        normaltesting, optionalcostest, freetesting, pstctesting
    }

    public enum DataBlockTxPreset
    {
        None, Legacy3AonlyVariable
    }

    public enum sModeProtocols
    {
        INTM1, INTM2, INTM3A, CCA, CCB, CCC, ACASX, TCACS
    }

    public enum DSDXPULSE
    {
        SDX2030, SDX2021, SDX2023, SDX2024, SDX2022, SDX2026, SDX2010, SDX2025
    }

    public enum DSDXWAVEFORMS
    {
        SDX2030_ESPSMGPACSLLAORH, SDX2012, SDX2013, SDX2023, SDX2024, SDX2010_PBSAC, SDX2010_NOTC, SDX2010_NOTA
    }

    /// <summary>
    /// Columns of the double interrogation table (eXPDRSDXDBLInterrTableCols) under the names its callers use.
    /// </summary>
    public enum eDoubleInterrogation
    {
        /// <summary>
        /// Each member fixes its column index, and the gaps, such as 1 to 3, are columns with no
        /// name in this enum. The P levels at 26 to 29 sit directly before their power differences
        /// at 30 to 33.
        /// </summary>
        Name = 0, Power = 4, Topbot = 12, TopbotPowerDiff = 23, P1Level = 26, P2Level = 27, P3Level = 28, P4Level = 29,
        P1PowerDiff = 30, P2PowerDiff = 31, P3PowerDiff = 32, P4PowerDiff = 33, PowerMin = 34, PowerMax = 35, Frequency = 41,
        TopbotPowerMin = 42, TopbotPowerMax = 43
    }

    public enum eSDXSetupReference
    {
        INTERNAL, EXTERNAL
    }

    public enum eSDXSetupBottom
    {
        OFF, ON
    }

    public enum eSDXScopeSyncOut
    {
        INTERROGATION, REPLY
    }

    public enum eSDXScopeSyncOutDME
    {
        OFF, ON
    }

    public enum eSDXMSAddressSource
    {
        FIXED, REPLY
    }

    public enum eSDXModeSTableType
    {
        /// <summary>
        /// NONE takes 0, so UF0 is 1 and UF21 is 7; a member's value is not its uplink format
        /// number.
        /// </summary>
        NONE, UF0, UF4, UF5, UF11, UF16, UF20, UF21
    }

    public enum eXPDRReplySource
    {
        None, ModeA, ModeS
    }

    /// <summary>
    /// Tables of the SDX screen's data set under the front end's names.
    /// </summary>
    public enum SDXTables
    {
        /// <summary>
        /// RateTab copies the rate data table's value, so a cast indexes that table of the data
        /// set.
        /// </summary>
        RateTab = eXPDRSDXDataSetTables.RateData
    }
}
