namespace AlvaLor
{
    #region TrueMLat Data
    /// <summary>
    /// TrueMLat Data Sets enumeration
    /// </summary>
    public enum eTrueMLatDataSetTables
    {
        /// <summary>
        /// Enable comes first, at 0, unlike the XPDR data sets, where Enable comes after the
        /// generator tables.
        /// </summary>
        Enable = 0,
        TrueMLatSetup = 1,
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
    /// TrueMLat Enable Columns enumeration
    /// </summary>
    public enum eTrueMLatEnableTableCols
    {
        Scenario = 0,
        Stations = 1,
        Settings = 2,
        Receiver = 3,
        OwnAircraft = 4
    }
    /// <summary>
    /// TrueMLat Setup Columns enumeration
    /// </summary>
    public enum eTrueMLatSetupTableCols
    {
        /// <summary>
        /// The TrueMLat and UAT setup tables share columns 0 to 9. UAT adds AntennaPwrSwitch and
        /// UATTestMode after them.
        /// </summary>
        ReceiverPath = 0,
        AntennaDecode = 1,
        SuppressionOut = 2,
        PhaseBias = 3,
        PhaseNoise = 4,
        OEMSelect = 5,
        PhaseAmplitude = 6,
        PulseWidth = 7,
        ScenarioMode = 8,
        OwnSource = 9
    }
    /// <summary>
    /// TrueMLat Signal generator Columns enumeration
    /// </summary>
    public enum eTrueMLatSignalGenTableCols
    {
        /// <summary>
        /// Generator columns, including the station position (Altitude, Latitude, Longitude) at 12
        /// to 14. This layout matches eUATSignalGenTableCols.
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
    /// <summary>
    /// TrueMLat Stations Data Sets enumeration
    /// </summary>
    public enum eTrueMLatStationsDataSetTable
    {
        /// <summary>
        /// Station tables start at 0 here, while in eTrueMLatDataSetTables the same generators
        /// start at 2.
        /// </summary>
        SignalGeneratorA = 0,
        SignalGeneratorB = 1,
        SignalGeneratorC = 2,
        SignalGeneratorD = 3,
        SignalGeneratorE = 4,
        SignalGeneratorF = 5
    }
    /// <summary>
    /// TrueMLat Stations Signal generator Columns enumeration
    /// </summary>
    public enum eTrueMLatStationsSignalGenTableCols
    {
        /// <summary>
        /// Station columns put the position first, and Power is 3 here but 3 in
        /// eTrueMLatSignalGenTableCols only by chance. The other columns do not line up.
        /// </summary>
        Altitude = 0,
        Latitude = 1,
        Longitude = 2,
        Power = 3,
        OnOff = 4,
        PowerMax = 5,
        PowerMin = 6
    }
    #endregion
}
