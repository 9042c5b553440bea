// Column, table and list indexes the screens' code names and no file held, written from their callers and the designers' data sets
namespace AlvaLor
{
    /// <summary>
    /// dgdTransmitter's columns, in the designer's order (No., Mode, Name, Frame, AA Orig., AA Int.,
    /// Tx Channel, WS 1, WS 2, Phase, Power, Starting At, Stopping At, Rate, Time, RF Switch, AC, Quantity).
    /// </summary>
    public enum eDBGridTextTransmitter
    {
        DataFormat = 1, Mask = 2, MFField = 3, AAField = 4, IntAAField = 5, TxID = 6, WS1Field = 7, WS2Field = 8,
        Phase = 9, PowerLevel = 10, TimeDelay = 14, OutputPortNumber = 15
    }

    /// <summary>
    /// The same grid's cells as a block message reads them: the frame period from Time, the system from
    /// Tx Channel, the path from RF Switch, the interrogation from Name, the data from Frame.
    /// </summary>
    public enum MessageControlIndex
    {
        Mode = 1, Interrogation = 2, Data = 3, OGAddress = 4, Interrogator = 5, System = 6, Power = 10, FramePeriod = 14, Path = 15
    }

    /// <summary>
    /// dataSetTransmitter's tables: Display, Masks, Block, Enable, Visible.
    /// </summary>
    public enum DataSetsControlTransmitter
    {
        TransmitterDisplay, TransmitterMasksConfig, TPGETransmitter, TransmitterUpdateButton, TransmitterVisible
    }

    /// <summary>
    /// Columns of the Masks table: MaskID, MaskName, Pattern, Frame, Length, Type, AC.
    /// </summary>
    public enum TransmitterMasksConfigIndex
    {
        ID, MaskName, Pattern, HexFrame, LengthofFrame, Type, AC
    }

    /// <summary>
    /// Columns of the Block table that hold the power range.
    /// </summary>
    public enum TPGETransmitterIndex
    {
        PwrMin = 12, PwrMax = 13
    }

    /// <summary>
    /// Columns of the Enable table (Save, Details, Remove, AAOrig, AAInt, WS1, WS2, Add, FrameDetails, Load,
    /// StartStop, ..., Mode, ACMode). The table has one StartStop column; Stop takes Details, which nothing else sets.
    /// </summary>
    public enum ButtonControlIndex
    {
        AvailableStop = 1, Clear = 2, OGAddress = 3, IAddress = 4, Create = 7, LocationADInfo = 8, Import = 9,
        AvailableStart = 10, ModeStype = 18, PattStype = 19
    }

    public enum TransmitterUpdateButtonIndex
    {
        AvailableStart = ButtonControlIndex.AvailableStart
    }

    /// <summary>
    /// Columns of the Display table read by index.
    /// </summary>
    public enum TransmitterDataIndex
    {
        TransmitFrequency = 19
    }

    /// <summary>
    /// cboMode's positions, as in TPGEUtility.TransmitterDataModes: Mode S Interrogation, ATCRBS Interrogation,
    /// Mode S Message, ATCRBS Reply (four digits), Mode S Reply, BDS Register, Comm-B Register.
    /// </summary>
    public enum eTransmitMode
    {
        ModeS, ModeC, Standard, CommBReply, ModeSReply, Squitter, ExtSquitter
    }

    /// <summary>
    /// Rows of TPGEUtility's TTG5000/TTG7000 power range tables (GenTop low and high power, GenBottom low and high power).
    /// </summary>
    public enum Transmit7000Index
    {
        LowPowerPath, TransmitPath, BottomLowPowerPath, BottomTransmitPath
    }

    public enum Transmit7000Values
    {
        PowerMin, PowerMax
    }

    /// <summary>
    /// TPGEUtility.TxPaths: T1..T4, Top(All), B1..B4, Bottom(All).
    /// </summary>
    public enum eTxPaths
    {
        Upper_1, Upper_2, Upper_3, Upper_4, Upper_5, Lower_1, Lower_2, Lower_3, Lower_4, Lower_5,
        // the front end's names of the all-antenna paths (its fifth and tenth)
        path5 = Upper_5, path10 = Lower_5
    }

    /// <summary>
    /// The attenuation table's ports.
    /// </summary>
    public enum ePort
    {
        Main, Bottom
    }

    /// <summary>
    /// datasetTxDO260's tables, as eTPGETxDO260Dataset orders them.
    /// </summary>
    public enum eDO260Tables
    {
        Test, Enable, Generators, Special, ATCRBSPWidth, ATCRBSPPos, ATCRBSPOnOff, ModeSPWidth, ModeSPPos, ModeSPOnOff
    }

    /// <summary>
    /// Columns of the Generators table; the saved file quotes column 8 (the Mode S frame).
    /// </summary>
    public enum eGenDO260Cols
    {
        GenName, Enable, Power, TestType, ModeSAddress, ModeSMaskID, ModeSType, ModeSLength, Warmup
    }

    /// <summary>
    /// Columns of the Test table that the saved timing line holds, in the order the file keeps them:
    /// trigger source (7), trigger mode (2), period (0), transmissions (1), random start (9), random width (10).
    /// </summary>
    public enum eDO260TxTiming
    {
        dfirsttrig = 0, drepetitiontrig = 1, dxponder = 2, dtxmode = 7, dfirstgenmode = 9, dSConfidenceWindow = 10
    }

    /// <summary>
    /// Chip columns of the SpecialTest table: A1..A5 and C1..C5 are the energy chips 1..10, A6..A10 and
    /// C6..C10 the bad chips 1..10, each with its enable column.
    /// </summary>
    public enum eSpecialDO260Cols
    {
        A1chipB = 31, A1chipBenabled = 41,
        A2chipB = 32, A2chipBenabled = 42,
        A3chipB = 33, A3chipBenabled = 43,
        A4chipB = 34, A4chipBenabled = 44,
        A5chipB = 35, A5chipBenabled = 45,
        C1chipB = 52, C1chipBenabled = 62,
        C2chipB = 53, C2chipBenabled = 63,
        C3chipB = 54, C3chipBenabled = 64,
        C4chipB = 55, C4chipBenabled = 65,
        C5chipB = 56, C5chipBenabled = 66,
        A6chipB = 36, A6chipBenabled = 46,
        A7chipB = 37, A7chipBenabled = 47,
        A8chipB = 38, A8chipBenabled = 48,
        A9chipB = 39, A9chipBenabled = 49,
        A10chipB = 40, A10chipBenabled = 50,
        C6chipB = 57, C6chipBenabled = 67,
        C7chipB = 58, C7chipBenabled = 68,
        C8chipB = 59, C8chipBenabled = 69,
        C9chipB = 60, C9chipBenabled = 70,
        C10chipB = 61, C10chipBenabled = 71
    }

    /// <summary>
    /// The Mode C reply's slots in position order: P1 and D2 frame the twelve code bits P2 (bit 11) .. D4 (bit 0).
    /// </summary>
    public enum eModeSPulse
    {
        P1, P2, P3, P4, F1, X1, A4, A2, A1, B4, B2, B1, D4, D2
    }

    /// <summary>
    /// The DO-260 screen's generator rows, Gen A to Gen F.
    /// </summary>
    public enum eGenerators
    {
        GenAIndex, GenBIndex, GenCIndex, GenDIndex, GenEIndex, GenFIndex
    }

    /// <summary>
    /// Generator names with their spaces removed, as the DME and UAT screens match them.
    /// </summary>
    public enum eTxChannels
    {
        SigGenA, SigGenB, SigGenC, SigGenD, SigGenE, SigGenF,
        SIG_GENA_CHAN, SIG_GENB_CHAN, SIG_GENC_CHAN, SIG_GEND_CHAN, SIG_GENE_CHAN, SIG_GENF_CHAN
    }

    /// <summary>
    /// MLat message kinds, as TPGEUtility.MLatMessages lists them (Doublets AA, Doublets AC, Mode A, Mode C, ADS-B).
    /// </summary>
    public enum eTLAType
    {
        eSMLatDblAA, eSMLatDblAC, eSMLatModeA, eSMLatModeC, eSMLatModeS
    }

    /// <summary>
    /// Transmission mode codes the masks are filtered by: the Mode S message set the transmitter screen loads ({1, 2, 9, 10, 24}).
    /// </summary>
    public enum eTxModes
    {
        TXP1090 = 1, TXP1090E = 2, TXADSB = 9, TXADSBE = 10, TTGTRANSPONDER5000 = 24
    }

    /// <summary>
    /// Mask encoding mode of a downlink Mode S message (TPGEUtility.Encoding_ByMode): the DF long and
    /// short messages keep their own address field.
    /// </summary>
    public enum eTransmitFrameTypes
    {
        ReverseAFIMid = 1
    }

    public enum eMPSMasktypes
    {
        AirDM = eTransmitFrameTypes.ReverseAFIMid
    }

    public enum eTestMode
    {
        Normal, SensitivityTest
    }

    /// <summary>
    /// Columns of the SW programming Display table (Select, Execute, Cancel, Refresh, FileName).
    /// </summary>
    public enum eDisplayColumns
    {
        Select, Execute, Cancel, Refresh, FileName
    }

    public enum MainModes
    {
        TCAS, XPDR, DME, UAT
    }

    /// <summary>
    /// UAT long message payload type codes.
    /// </summary>
    public enum UATLongMsgIID
    {
        UII0, UII1, UII2, UII3, UII4, UII5, UII6, UII7, UII8, UII9, UII10, UII11, UII12, UII13, UII14, UII15
    }
}
