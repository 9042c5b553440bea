/*
 * Declares the XPDR menu layouts: the data set list, the receiver menu columns, the per-generator
 * setting and enable columns, and the menu enable columns. Each starts at 0 with explicit values.
 */
using System.Windows.Forms;

namespace AlvaLor
{
    #region XPDR Menu Data
    /// <summary>
    /// XPDR Menu Data Sets enumeration
    /// </summary>
    public enum eXPDRMenuDataSetTables
    {
        XPDRMenu = 0,
        SignalGeneratorA = 1,
        SignalGeneratorB = 2,
        SignalGeneratorC = 3,
        SignalGeneratorD = 4,
        SignalGeneratorE = 5,
        SignalGeneratorF = 6,
        Visible = 7,
        /// <summary>
        /// Each generator's enable table is 7 places after its settings table, so SignalGeneratorC
        /// at 3 pairs with SignalGeneratorCEnable at 10.
        /// </summary>
        SignalGeneratorAEnable = 8,
        SignalGeneratorBEnable = 9,
        SignalGeneratorCEnable = 10,
        SignalGeneratorDEnable = 11,
        SignalGeneratorEEnable = 12,
        SignalGeneratorFEnable = 13,
        Enable = 14
    }
    /// <summary>
    /// XPDR Menu Receiver Columns enumeration
    /// </summary>
    public enum eXPDRMenuTableCols
    {
        ReceiverPath = 0,
        SuppressionOut = 1,
        LastState = 2,
        FactorySetup = 3,
        AntennaPwrSwitch = 4,
        PowerPrecision = 5,
        PowerStep = 6,
        FreqMin = 7,
        FreqMax = 8,
        SuppressionPerc = 9
    }
    /// <summary>
    /// XPDR Menu Signal generator data set Columns enumeration
    /// </summary>
    public enum eXPDRMenuSignalGeneratorTableCols
    {
        Frequency = 0,
        Modulation = 1,
        Path = 2,
        Power = 3,
        RiseFall = 4,
        ExtMod = 5,
        SRiseFall = 6,
        OnOff = 7,
        PowerMax = 8,
        PowerMin = 9,
        PowerPrecision = 10,
        PowerStep = 11,
        FreqMin = 12,
        FreqMax = 13,
        FreqPrecision = 14,
        FreqStep = 15
    }
    /// <summary>
    /// XPDR Menu Signal generator data set Columns enumeration
    /// </summary>
    public enum eXPDRMenuSignalGeneratorEnableTableCols
    {
        Frequency = 0,
        Modulation = 1,
        Path = 2,
        Power = 3,
        /// <summary>
        /// Frequency to Power keep positions 0 to 3 from the settings layout. There is no RiseFall
        /// column here, so ExtMod is 4 against 5 in the settings layout, and SRiseFall is 5 against
        /// 6.
        /// </summary>
        ExtMod = 4,
        SRiseFall = 5
    }
    /// <summary>
    /// XPDR Enable Columns enumeration
    /// </summary>
    public enum eXPDREnableTableCols
    {
        GenA = 0,
        GenB = 1,
        GenC = 2,
        GenD = 3,
        GenE = 4,
        GenF = 5,
        AntennaPwrSwitch = 6,
        FactorySetup = 7,
        ReceiverPath = 8,
        SuppressionOut = 9
    }
    #endregion
}
