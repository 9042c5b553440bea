/*
 * Declares plain integer enumerations of table and column names for the SMLat, SPorts and SWUpdate
 * groups. They have no methods or shared state of their own. No member is given an explicit value,
 * so each one equals its zero-based position in its list. Nothing links two enums except matching
 * member names.
 */
namespace AlvaLor
{
    /// <summary>
    /// TxId is 0 and SPI is 16, seventeen members in all; inserting or moving one changes the value
    /// of every member after it.
    /// </summary>
    public enum eSMLatATCRBSPulseTableCols
    {
        TxId,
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
        SPI
    }

    public enum eSMLatBlockDataGrid
    {
        NInterval,
        Mode,
        Name,
        Frame,
        AAOrig,
        TXChannel,
        XBit,
        SDI,
        Phase,
        PwrLvl,
        Time,
        RFSwitch,
        ReferenceGroup,
        ModeParent
    }

    public enum eSMLatBlockDataSetTables
    {
        Display,
        Masks,
        Enable
    }

    public enum eSMLatBlockDisplaytableCols
    {
        Mode,
        AAOrig,
        Time,
        RFSwitch,
        Phase,
        PwrLvl,
        DF17MaskName,
        PowerMax,
        PowerMin,
        XBit,
        SDI,
        MaxTime,
        PowerPrecision,
        PowerStep
    }

    public enum eSMLatBlockEnableTableCols
    {
        AAOrig,
        FrameDetails,
        XBit,
        SDI,
        Phase,
        MaskName
    }

    public enum eSMLatBlockMasksTableCols
    {
        MaskID,
        MaskName,
        Pattern,
        Frame,
        Length,
        Type
    }

    public enum eSMLatBlockTableCols
    {
        Number,
        Mode,
        Name,
        AAOriginator,
        AAXPDR,
        Phase,
        Power,
        Time
    }

    /// <summary>
    /// Display is 0 here and also 0 in eSMLatBlockDataSetTables, but the two are distinct types, so
    /// converting one to the other needs a cast through int.
    /// </summary>
    public enum eSMLatDataSetTables
    {
        Display,
        Block,
        Enable,
        Visible,
        ATCRBSPulse,
        ModeSPulse,
        ATCRBSPWidth,
        ATCRBSPPos,
        ATCRBSPPwr,
        ATCRBSPOnOff,
        ModeSPWidth,
        ModeSPPos,
        ModeSPPwr,
        ModeSPOnOff
    }

    /// <summary>
    /// Member names repeat across these enums at different positions: Save is 12 here but 0 in
    /// eSMLatEnableTableCols and eSMLatVisibleTableCols, so a value taken from one enum names a
    /// different member in another.
    /// </summary>
    public enum eSMLatDisplayTableCols
    {
        DoubletsAA,
        DoubletsAC,
        ModeA,
        ModeC,
        ModeS,
        DoubletsAASp,
        DoubletsACSp,
        Spacing,
        Fruit,
        AutoMix,
        StartStop,
        Load,
        Save,
        Reset,
        FramePeriod,
        Continuous,
        NoLimit,
        Hit,
        Miss,
        NTransmissions,
        MinDAARange,
        MaxDAARange,
        MinDACRange,
        MaxDACRange,
        MinMARange,
        MaxMARange,
        MinMCRange,
        MaxMCRange,
        MinADSBRange,
        MaxADSBRange
    }

    public enum eSMLatEnableTableCols
    {
        Save,
        Load,
        StartStop,
        Block,
        Reset,
        NoLimit,
        Hit,
        Miss,
        NTransmissions,
        Fruit,
        DoubletsAA,
        DoubletsAC,
        ModeA,
        ModeC,
        ModeS,
        Continuous
    }

    public enum eSMLatModeSPulseTableCols
    {
        TxId,
        P1,
        P2,
        P3,
        P4
    }

    public enum eSMLatPulseTableCols
    {
        TxId,
        Reply,
        RiseFall
    }

    public enum eSMLatVisibleTableCols
    {
        Save,
        Load,
        StartStop,
        Reset,
        Continuous,
        Miss,
        Hit,
        NoLimit,
        NTransmissions,
        Fruit,
        ATCRBSPulse,
        ModeSPulse
    }

    public enum eSPortsEnableTableCols
    {
        Frequency,
        RiseFall
    }

    public enum eSPortsTableCols
    {
        Frequency,
        Path,
        Generator,
        RiseFall
    }

    /// <summary>
    /// Lists the same two names as eSPortsEnableTableCols in reverse order, so RiseFall is 0 here
    /// and 1 there, while Frequency is 1 here and 0 there.
    /// </summary>
    public enum eSPortsVisibleTableCols
    {
        RiseFall,
        Frequency
    }

    public enum eSWUpdateDisplayTableCols
    {
        Browse,
        Execute,
        Cancel,
        Refresh
    }

    /// <summary>
    /// Cancel is 0 here but 2 in eSWUpdateDisplayTableCols, which also has Browse where this enum
    /// has Select.
    /// </summary>
    public enum eSWUpdateEnableTableCols
    {
        Cancel,
        Execute,
        Select,
        Refresh
    }
}
