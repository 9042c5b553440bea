/*
 * Declares the column layouts of the DO260 transmitter tables (timing, test, enable, generator,
 * grid, special test and pulse tables) and the value sets for mode, special test and test type.
 * Each enum starts at 0 with explicit values. A column name shared by two enums does not always
 * have the same position, so a value from one enum only indexes its own layout.
 */
using System;

namespace AlvaLor
{
    #region Data Tables

    #region DO260 TX Data Tables
    public enum eTxDO260TimingTableCols
    {
        Period = 0,
        NTransmissions = 1,
        Mode = 2,
        Trigger = 3,
        ScenarioMode = 4,
        RandomStart = 5,
        RandomWidth = 6
    }

    public enum eTxDO260TimingEnableTableCols
    {
        Mode = 0,
        RandomStart = 1,
        RandomWidth = 2
    }

    /// <summary>
    /// Load, Save, StartSop and Reset sit between Mode and Trigger. Because of that, Trigger,
    /// ScenarioMode, RandomStart and RandomWidth are four places later than in
    /// eTxDO260TimingTableCols: Trigger is 3 there and 7 here. Period, NTransmissions and Mode keep
    /// 0 to 2 in both.
    /// </summary>
    public enum eTxDO260TestTableCols
    {
        Period = 0,
        NTransmissions = 1,
        Mode = 2,
        Load = 3,
        Save = 4,
        StartSop = 5,
        Reset = 6,
        Trigger = 7,
        ScenarioMode = 8,
        RandomStart = 9,
        RandomWidth = 10
    }

    public enum eTxDO260EnableTableCols
    {
        Load = 0,
        Save = 1,
        TestDefinition = 2,
        Delay = 3,
        StartStop = 4,
        ScenarioMode = 5
    }

    /// <summary>
    /// Lock has the same value, 0, as DelayPlus, so the two cannot be told apart at run time, and
    /// one switch cannot list both as separate case labels.
    /// </summary>
    public enum eTxDO260Modes
    {
        DelayPlus = 0,
        DelayMinus = 1,
        Random = 2,
        Walk = 3,
        // a Mode S reply that does not walk keeps its delay
        Lock = DelayPlus
    }

    /// <summary>
    /// None is 0 here and in eTxDO260GensTestType, so a field of either type holds None until it is
    /// assigned.
    /// </summary>
    public enum eTxDO260GensSpecialTest
    {
        None = 0,
        Normal = 1,
        SpecialTest = 2
    }

    public enum eTxDO260GensTestType
    {
        None = 0,
        ModeS = 1,
        ModeAModeC = 2
    }

    public enum eTxDO260GensTableCols
    {
        GenName = 0,
        Enable = 1,
        Power = 2,
        TestType = 3,
        ModeSAddress = 4,
        ModeSMaskID = 5,
        ModeSType = 6,
        ModeSLength = 7,
        ModeSFrame = 8,
        RandomModeA = 9,
        ModeAA = 10,
        ModeAB = 11,
        ModeAC = 12,
        ModeAD = 13,
        ModeAIdent = 14,
        Phase = 15,
        Path = 16,
        Delay = 17,
        RandomModeS = 18,
        RandomStartPos = 19,
        Walk = 20,
        Coherence = 21,
        Frequency = 22
    }

    /// <summary>
    /// The same generator properties are ordered differently from eTxDO260GensTableCols: Frequency
    /// is 2 here and 22 there, and Delay is 6 here and 17 there. Copying between the two must match
    /// columns by name.
    /// </summary>
    public enum eTxDO260Grid
    {
        GenName = 0,
        Enable = 1,
        Frequency = 2,
        Power = 3,
        Phase = 4,
        Path = 5,
        Delay = 6,
        MessageType = 7
    }

    public enum eTxDO260SpecialTestTableCols
    {
        SpecialTest = 0,
        /// <summary>
        /// Each of P1 to P4 takes four consecutive columns (Width, Pos, GenPwr, OnOff), so pulse n
        /// starts at 1 + 4 × (n − 1). For example, P3Pos is 9 + 1 = 10.
        /// </summary>
        P1Width = 1,
        P1Pos = 2,
        P1GenPwr = 3,
        P1OnOff = 4,
        P2Width = 5,
        P2Pos = 6,
        P2GenPwr = 7,
        P2OnOff = 8,
        P3Width = 9,
        P3Pos = 10,
        P3GenPwr = 11,
        P3OnOff = 12,
        P4Width = 13,
        P4Pos = 14,
        P4GenPwr = 15,
        P4OnOff = 16,
        PWidth = 17,
        PDelay = 18,
        BadChipsReference = 19,
        EnergyChipsFirstBit = 20,
        EnergyChipsLastBit = 21,
        GenTarget = 22,
        BadChipsFirstBit = 23,
        BadChipsLastBit = 24,
        PreambleValReference = 25,
        PVEnergyFirstBit = 26,
        PVEnergyLastBit = 27,
        PVDeltaAmplitude = 28,
        PVNoEnergyFirstBit = 29,
        PVNoEnergyLastBit = 30,
        /// <summary>
        /// Chips 1 to 5 fill four runs of five, from 31 to 50. IncludePVDeltaAmplitude takes 51,
        /// and chips 6 to 10 repeat the same runs from 52. A base-plus-chip index therefore only
        /// works within each half: CEnergyChip5 is 35, but CEnergyChip6 is 52, not 36.
        /// </summary>
        CEnergyChip1 = 31,
        CEnergyChip2 = 32,
        CEnergyChip3 = 33,
        CEnergyChip4 = 34,
        CEnergyChip5 = 35,
        CBadChip1 = 36,
        CBadChip2 = 37,
        CBadChip3 = 38,
        CBadChip4 = 39,
        CBadChip5 = 40,
        CEnergyEnableChip1 = 41,
        CEnergyEnableChip2 = 42,
        CEnergyEnableChip3 = 43,
        CEnergyEnableChip4 = 44,
        CEnergyEnableChip5 = 45,
        CBadEnableChip1 = 46,
        CBadEnableChip2 = 47,
        CBadEnableChip3 = 48,
        CBadEnableChip4 = 49,
        CBadEnableChip5 = 50,
        IncludePVDeltaAmplitude = 51,
        CEnergyChip6 = 52,
        CEnergyChip7 = 53,
        CEnergyChip8 = 54,
        CEnergyChip9 = 55,
        CEnergyChip10 = 56,
        CBadChip6 = 57,
        CBadChip7 = 58,
        CBadChip8 = 59,
        CBadChip9 = 60,
        CBadChip10 = 61,
        CEnergyEnableChip6 = 62,
        CEnergyEnableChip7 = 63,
        CEnergyEnableChip8 = 64,
        CEnergyEnableChip9 = 65,
        CEnergyEnableChip10 = 66,
        CBadEnableChip6 = 67,
        CBadEnableChip7 = 68,
        CBadEnableChip8 = 69,
        CBadEnableChip9 = 70,
        CBadEnableChip10 = 71
    }

    public enum eTxDO260ATCRBSPulseTableCols
    {
        TxId = 0,
        F1 = 1,
        C1 = 2,
        A1 = 3,
        C2 = 4,
        A2 = 5,
        C4 = 6,
        A4 = 7,
        B1 = 8,
        D1 = 9,
        B2 = 10,
        D2 = 11,
        B4 = 12,
        D4 = 13,
        F2 = 14,
        X = 15,
        SPI = 16
    }

    /// <summary>
    /// With TxId at 0, pulse Pn sits at index n.
    /// </summary>
    public enum eTxDO260ModeSPulseTableCols
    {
        TxId = 0,
        P1 = 1,
        P2 = 2,
        P3 = 3,
        P4 = 4
    }
    #endregion // DO260 Tables
    #endregion //Data Tables
}
