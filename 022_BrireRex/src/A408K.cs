/*
 * Declares the enumerations shared across the namespace: I/O states, hardware command identifiers,
 * dual-port address offsets, GPIB configuration option codes, signal generator and path selectors,
 * serial port kinds and counter slots. It holds no logic, only names and their integer values.
 */
namespace BrireRex
{
    #region import
    #region enums
    /// <summary>
    /// Members take the implicit values 0, 1 and 2, the same values as ioState's IDLE, READING and
    /// WRITING.
    /// </summary>
    public enum IOTYpe
    {
        Idle,
        Read,
        Write,
    }

    /// <summary>
    /// What the GPIB notification callback is doing: waiting, reading a command or writing a reply.
    /// </summary>
    public enum ioState
    {
        IDLE,
        READING,
        WRITING,
    }

    /// <summary>
    /// Values are implicit, from 0 for MODULATION_SOURCE_INTERNAL up to 18 for IDNQUERY, so
    /// inserting or reordering a member changes the value of every member after it.
    /// </summary>
    public enum eHWEXECRepertory {
        MODULATION_SOURCE_INTERNAL,
        MODULATION_SOURCE_EXTERNAL,
        INITIALIZE_CMD,
        RUN_SCENARIO_CMD,
        ANTENNA_CONF_DIRECTIONAL,
        ANTENNA_CONF_OMNI,
        FRUIT_BOARD_1,
        FRUIT_BOARD_2,
        FRUIT_BOARD_3,
        SPECIAL_TEST_CMD,
        TCAS_SIM_DATA_INTERVAL_CMD,
        TCAS_SIM_DATA_DYNAMIC_CMD,
        TCAS_SIM_DATA_STATIC_CMD,
        OWN_DATA_CMD,
        DYNAMIC_CMD,
        STATIC_CMD,
        END_RF_LOG_CMD,
        INTRUDER_CLEAR,
        IDNQUERY
    }
    
    /// <summary>
    /// Offsets fall in two ranges: 0x0 to 0x5, and 0x1001 for pReplyID.
    /// </summary>
    public enum eDualPortAddress {
        pCounter = 0x0,
        pCmdId = 0x1,
        pTxRFRcvdActivity = 0x2,
        pTxRFRcvdBufferCounter = 0x3,
        pScenarioRuntime = 0x4,
        pSimKillNonActiveTicks = 0x5,
        pReplyID = 0x1001,
    }

   

    //GPIB_IbConfig
    public enum eIBCnfig {       
        /// <summary>
        /// Codes run consecutively from 0x0001 to 0x0022 except 0x001E, which has no member, so the
        /// explicit values cannot be replaced by implicit numbering.
        /// </summary>
        IbcPAD = 0x0001,
        IbcSAD = 0x0002,
        IbcTMO = 0x0003,
        IbcEOT = 0x0004,
        IbcPPC = 0x0005,
        IbcREADDR = 0x0006,
        IbcAUTOPOLL = 0x0007,
        IbcCICPROT = 0x0008,
        IbcIRQ = 0x0009,
        IbcSC = 0x000A,
        IbcSRE = 0x000B,
        IbcEOSrd = 0x000C,
        IbcEOSwrt = 0x000D,
        IbcEOScmp = 0x000E,
        IbcEOSchar = 0x000F,
        IbcPP2 = 0x0010,
        IbcTIMING = 0x0011,
        IbcDMA = 0x0012,
        IbcReadAdjust = 0x0013,
        IbcWriteAdjust = 0x0014,
        IbcEventQueue = 0x0015,
        IbcSPollBit = 0x0016,
        IbcSendLLO = 0x0017,
        IbcSPollTime = 0x0018,
        IbcPPollTime = 0x0019,
        IbcEndBitIsNormal = 0x001A,
        IbcUnAddr = 0x001B,
        IbcSignalNumber = 0x001C,
        IbcBlockIfLocked = 0x001D,
        IbcHSCableLength = 0x001F,
        IbcIst = 0x0020,
        IbcRsv = 0x0021,
        IbcLON = 0x0022,
    }

    public enum eSignalGenerators
    {
        GENA,
        GENB,
        GENC,
        GEND,
        GENE,
        GENF
    }

    public enum eSignalGeneratorsPaths
    {
        T1,
        T2,
        T3,
        T4,
        /// <summary>
        /// TopAll is 4 and BottomAll is 9, each placed right after its four single paths.
        /// </summary>
        TopAll,
        B1,
        B2,
        B3,
        B4,
        BottomAll
    }

    public enum eSerialPorts
    {
        GPIBPort,
        USBPort
    }

    /// <summary>
    /// RF and Tx counters alternate: each RF member has an even value and its Tx partner the next
    /// odd one, for example ModeCIntrRF is 4 and ModeCIntrTx is 5.
    /// </summary>
    public enum eTxRfRcvdCounters {
        DFRF,  // received df11
        DFTx,
        ModeCReplyRF, // received ModeC reply
        ModeCReplyTx,
        ModeCIntrRF, // received ModeC intr
        ModeCIntrTx,
        UFRF, // received UF11 & UF16 Rx
        UFTx
    }
    #endregion
    
    #endregion
}
