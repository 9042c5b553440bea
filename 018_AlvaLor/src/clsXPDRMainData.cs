using System.Windows.Forms;

namespace AlvaLor
{
    #region XPDR Main Data
    /// <summary>
    /// XPDR Main Data Sets enumeration
    /// </summary>
    public enum eXPDRMainDataSetTables
    {
        /// <summary>
        /// Table positions in the main XPDR data set. BlockTx (8) and Block (10) are different
        /// tables, described by eXPDRBlockTxTableCols and eXPDRBlockTableCols.
        /// </summary>
        XPDRSetup = 0,
        SignalGeneratorA = 1,
        SignalGeneratorB = 2,
        SignalGeneratorC = 3,
        SignalGeneratorD = 4,
        SignalGeneratorE = 5,
        SignalGeneratorF = 6,
        Enable = 7,
        BlockTx = 8,
        Visible = 9,
        Block = 10,
        ModeTx = 11
    }
    /// <summary>
    /// XPDR Main Enable Columns enumeration
    /// </summary>
    public enum eXPDRMainEnableTableCols
    {
        /// <summary>
        /// The trailing comma after SDX2000 is allowed in C# and has no effect on the values.
        /// </summary>
        Settings = 0,
        Measurements = 1,
        Receiver = 2,
        Mode = 3,
        BlockTx = 4,
        DBLInterr = 5,
        SDX2000 = 6,
    }
    /// <summary>
    /// XPDR Main Visible Columns enumeration
    /// </summary>
    public enum eXPDRMainVisibleTableCols
    {
        BlockTx = 0,
        SDX2000 = 1,
        Mode = 2,
        DBLInterr = 3
    }
    /// <summary>
    /// XPDR Main Block Columns enumeration
    /// </summary>
    public enum eXPDRBlockTableCols
    {
        /// <summary>
        /// This is a shorter block layout than eTxBlockTableCols: Continuos is 2 here but 6 there.
        /// </summary>
        FramePeriod = 0,
        ParityB = 1,
        Continuos = 2,
        SendingNumber = 3,
        MissingNumber = 4,
        NoLimit = 5,
        NTransmissions = 6
    }
    /// <summary>
    /// XPDR Main Block Tx Columns enumeration
    /// </summary>
    public enum eXPDRBlockTxTableCols
    {
        /// <summary>
        /// These are the same columns as eTxDataGrid, with Number in place of NInterval and Power
        /// in place of PwrLvl, at matching positions 0 to 17.
        /// </summary>
        Number = 0,
        Mode = 1,
        Name = 2,
        Frame = 3,
        AAOrig = 4,
        AAInt = 5,
        TxChannel = 6,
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
}
