using System;

namespace AlvaLor
{
    #region UAT Data
    /// <summary>
    /// UAT Data Sets enumeration
    /// </summary>
    public enum eUATDataSetTables
    {
        /// <summary>
        /// This is the same table order as eTrueMLatDataSetTables, so code that indexes both can
        /// use the same numbers.
        /// </summary>
        Enable = 0,
        UATSetup = 1,
        SignalGeneratorA = 2,
        SignalGeneratorB = 3,
        SignalGeneratorC = 4,
        SignalGeneratorD = 5,
        SignalGeneratorE = 6,
        SignalGeneratorF = 7,
        ATCRBSPosStartEnd = 8,
        ModeSPosStartEnd = 9
    }
    /// <summary>
    /// UAT Enable Columns enumeration
    /// </summary>
    public enum eUATEnableTableCols
    {
        /// <summary>
        /// OwnAircraft is 1 here but 4 in eTrueMLatEnableTableCols, so the enable tables must not
        /// be indexed alike.
        /// </summary>
        Scenario = 0,
        OwnAircraft = 1,
        Settings = 2,
        Receiver = 3
    }
    /// <summary>
    /// UAT Setup Columns enumeration
    /// </summary>
    public enum eUATSetupTableCols
    {
        ReceiverPath = 0,
        AntennaDecode = 1,
        SuppressionOut = 2,
        PhaseBias = 3,
        PhaseNoise = 4,
        OEMSelect = 5,
        PhaseAmplitude = 6,
        PulseWidth = 7,
        ScenarioMode = 8,
        OwnSource = 9,
        AntennaPwrSwitch = 10,
        UATTestMode = 11
    }
    /// <summary>
    /// UAT Signal generator Columns enumeration
    /// </summary>
    public enum eUATSignalGenTableCols
    {
        /// <summary>
        /// This matches eTrueMLatSignalGenTableCols member for member, 0 to 14.
        /// </summary>
        Frequency = 0,
        Modulation = 1,
        Path = 2,
        Power = 3,
        Phase = 4,
        RiseFall = 5,
        ExtMod = 6,
        SynthCal = 7,
        SRiseFall = 8,
        OnOff = 9,
        PowerMax = 10,
        PowerMin = 11,
        Altitude = 12,
        Latitude = 13,
        Longitude = 14
    }
    #endregion

    #region UAT Ground Uplink Application Data
    /// <summary>
    /// UAT Ground Uplink Application Data Sets enumeration
    /// </summary>
    public enum eUATGUplinkADDataSetTables
    {
        Display = 0,
        Enable = 1
    }
    /// <summary>
    /// UAT Ground Uplink Application Data Display Columns enumeration
    /// </summary>
    public enum eUATGUplinkADDisplayTableCols
    {
        /// <summary>
        /// Information-frame columns. The grid enum keeps only the first four, at the same
        /// positions, so grid and display indexes agree for 0 to 3.
        /// </summary>
        IFNumber = 0,
        IFLength = 1,
        IFType = 2,
        IFData = 3,
        Add = 4,
        Remove = 5
    }
    /// <summary>
    /// UAT Ground Uplink Application Data Enable Columns enumeration
    /// </summary>
    public enum eUATGUplinkADEnableTableCols
    {
        /// <summary>
        /// The order differs from the display table: Remove is 0 here and 5 there.
        /// </summary>
        Remove = 0,
        IFLength = 1,
        IFType = 2,
        IFData = 3
    }
    /// <summary>
    /// UAT Uplink Grid Columns enumeration
    /// </summary>
    public enum eUATUplinkGridCols
    {
        IFNumber = 0,
        IFLength = 1,
        IFType = 2,
        IFData = 3
    }
    #endregion

    #region UAT PFrame Data
    /// <summary>
    /// UAT PFrame Data Grid Columns enumeration
    /// </summary>
    public enum eUATPFrameDataGrid
    {
        /// <summary>
        /// Grid column 0 is the row counter. MaskID at 5 links each frame row to a mask table row.
        /// </summary>
        NPFrame = 0,
        PFTC = 1,
        PFTLC = 2,
        SPFrame = 3,
        PFrame = 4,
        MaskID = 5
    }
    /// <summary>
    /// UAT PFrame Data Sets enumeration
    /// </summary>
    public enum eUATPFrameDataSetTables
    {
        Display = 0,
        Enable = 1
    }
    /// <summary>
    /// UAT PFrame Display Columns enumeration
    /// </summary>
    public enum eUATPFrameDisplayTableCols
    {
        Add = 0,
        Remove = 1,
        PFTC = 2,
        PFTLC = 3
    }
    /// <summary>
    /// UAT PFrame Enable Columns enumeration
    /// </summary>
    public enum eUATPFrameEnableTableCols
    {
        Add = 0,
        Remove = 1,
        PFTC = 2,
        PFTLC = 3,
        PFrameDetails = 4
    }
    #endregion

    #region UF0 Data
    /// <summary>
    /// UF0 Data Grid Columns enumeration
    /// </summary>
    public enum eUF0DataGrid
    {
        /// <summary>
        /// Grid columns from CFrame to CMaskID (8 to 12) hold data about the chosen frame and mask,
        /// and come after the interval fields.
        /// </summary>
        NInterval = 0,
        StartTime = 1,
        StopTime = 2,
        Enable = 3,
        RL = 4,
        AQ = 5,
        BD = 6,
        AP = 7,
        CFrame = 8,
        CRowID = 9,
        CFType = 10,
        CFSize = 11,
        CMaskID = 12
    }
    /// <summary>
    /// UF0 Data Sets enumeration
    /// </summary>
    public enum eUF0DataSetTables
    {
        Display = 0,
        Enable = 1,
        Masks = 2
    }
    /// <summary>
    /// UF0 Display Columns enumeration
    /// </summary>
    public enum eUF0DisplayTableCols
    {
        /// <summary>
        /// Add and Remove lead the display table, and TxId is last at 10. Enable is 2 here but 0 in
        /// eUF0EnableTableCols.
        /// </summary>
        Add = 0,
        Remove = 1,
        Enable = 2,
        RL = 3,
        StartTime = 4,
        StopTime = 5,
        AQ = 6,
        IStartingAt = 7,
        IStoppingAt = 8,
        BD = 9,
        TxId = 10
    }
    /// <summary>
    /// UF0 Enable Columns enumeration
    /// </summary>
    public enum eUF0EnableTableCols
    {
        /// <summary>
        /// MU at 2 has no matching column in the display table.
        /// </summary>
        Enable = 0,
        RL = 1,
        MU = 2,
        StartTime = 3,
        StopTime = 4,
        Remove = 5,
        AQ = 6,
        BD = 7,
        TxId = 8
    }
    /// <summary>
    /// UF0 Masks Columns enumeration
    /// </summary>
    public enum eUF0MasksTableCols
    {
        /// <summary>
        /// This uses the same six-column layout as eTxMasksTableCols, so rows can be handled by the
        /// same index code.
        /// </summary>
        MaskID = 0,
        MaskName = 1,
        Pattern = 2,
        Frame = 3,
        Length = 4,
        Type = 5
    }
    #endregion

    #region VTBOS Data
    /// <summary>
    /// VTBOS Data Grid Columns enumeration
    /// </summary>
    public enum eVTBOSDataGrid
    {
        /// <summary>
        /// Each VTBOS row is one timed event, given by its interval number, its time and an enable
        /// flag.
        /// </summary>
        NInterval = 0,
        AtTime = 1,
        Enable = 2
    }
    /// <summary>
    /// VTBOS Data Sets enumeration
    /// </summary>
    public enum eVTBOSDataSetTables
    {
        Display = 0,
        Enable = 1
    }
    /// <summary>
    /// VTBOS Display Columns enumeration
    /// </summary>
    public enum eVTBOSDisplayTableCols
    {
        Add = 0,
        Remove = 1,
        Enable = 2,
        AtTime = 3,
        IStartingAt = 4,
        IStoppingAt = 5
    }
    /// <summary>
    /// VTBOS Enable Columns enumeration
    /// </summary>
    public enum eVTBOSEnableTableCols
    {
        Enable = 0,
        AtTime = 1,
        Remove = 2
    }
    #endregion

    #region Waypoints Data
    /// <summary>
    /// Waypoints Data Grid Columns enumeration
    /// </summary>
    public enum eWaypointsDataGridCols
    {
        /// <summary>
        /// Columns 5 to 10 describe where a parameter sits in a frame (word, bit map, BDS) and how
        /// its value is shown.
        /// </summary>
        NInterval = 0,
        AtTime = 1,
        Enable = 2,
        ParameterName = 3,
        ParameterValue = 4,
        WordNumber = 5,
        BitMap = 6,
        BDSFrame = 7,
        FormatDisplay = 8,
        FormatPrecision = 9,
        FormatPadding = 10
    }
    #endregion
}
