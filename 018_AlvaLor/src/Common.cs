using System;

namespace AlvaLor
{
    #region Common Classes
    #region Enumerations

    /// <summary>
    /// Transmitter Data Sets enumeration
    /// </summary>
    public enum eTransmitterDataSetTables
    {
        /// <summary>
        /// Each value is the position of a table in the transmitter data set, so the order must
        /// match the order in which the tables are added to it.
        /// </summary>
        Display = 0,
        Masks = 1,
        Block = 2,
        Enable = 3,
        Visible = 4
    }

    /// <summary>
    /// XPDR-ATCRBS Transmitter Masks data set Columns enumeration
    /// </summary>
    public enum eTxMasksTableCols
    {
        /// <summary>
        /// Column positions in the masks table. Screens index rows by these numbers, so inserting a
        /// member shifts every later column.
        /// </summary>
        MaskID = 0,
        MaskName = 1,
        Pattern = 2,
        Frame = 3,
        Length = 4,
        Type = 5
    }

    /// <summary>
    /// XPDR-ATCRBS Transmitter Block data set Columns enumeration
    /// </summary>
    public enum eTxBlockTableCols
    {
        /// <summary>
        /// Column positions of the block table. The first twelve members match eTxFrameTableCols by
        /// value, so a change here needs the same change there.
        /// </summary>
        FramePeriod = 0,
        ParityB = 1,
        Remove = 2,
        Load = 3,
        Save = 4,
        StartStop = 5,
        /// <summary>
        /// The spelling is used as is elsewhere, and eTxFrameTableCols spells the same column
        /// Continuous. Renaming either one breaks every caller that uses it.
        /// </summary>
        Continuos = 6,
        SendingNumber = 7,
        MissingNumber = 8,
        Reset = 9,
        NoLimit = 10,
        NTransmissions = 11,
        PowerMin = 12,
        PowerMax = 13,
        PowerPrecision = 14,
        PowerStep = 15
    }

    /// <summary>
    /// XPDR-ATCRBS Transmitter Enable data set Columns enumeration
    /// </summary>
    public enum eTxEnableTableCols
    {
        /// <summary>
        /// Enable-flag columns for the transmitter controls. The order is independent of the
        /// display table, so AAOrig is 3 here but 1 in eTxDisplayTableCols.
        /// </summary>
        Save = 0,
        Details = 1,
        Remove = 2,
        AAOrig = 3,
        AAInt = 4,
        WS1 = 5,
        WS2 = 6,
        Add = 7,
        FrameDetails = 8,
        Load = 9,
        StartStop = 10,
        SendingNumber = 11,
        MissingNumber = 12,
        Path = 13,
        Phase = 14,
        Rate = 15,
        StartingAt = 16,
        StoppingAt = 17,
        Mode = 18,
        ACMode = 19,
        BadParity = 20,
        NTransmissions = 21
    }

    /// <summary>
    /// XPDR-ATCRBS Transmitter Visible table(Frame) data set Columns enumeration
    /// </summary>
    public enum eTxVisibleTableCols
    {
        /// <summary>
        /// Visibility flags for the frame controls, addressed by position like the other tables.
        /// </summary>
        StartStop = 0,
        MaskName = 1,
        AAOrig = 2,
        AAInt = 3,
        FrameDetails = 4,
        Load = 5,
        Save = 6
    }

    /// <summary>
    /// XPDR-ATCRBS Transmitter Frame table Columns enumeration
    /// </summary>
    public enum eTxFrameTableCols
    {
        /// <summary>
        /// This matches eTxBlockTableCols for values 0 to 11, without the power range columns 12 to
        /// 15.
        /// </summary>
        FramePeriod = 0,
        ParityB = 1,
        Remove = 2,
        Load = 3,
        Save = 4,
        StartStop = 5,
        Continuous = 6,
        SendingNumber = 7,
        MissingNumber = 8,
        Reset = 9,
        NoLimit = 10,
        NTransmissions = 11
    }

    /// <summary>
    /// XPDR-ATCRBS Transmitter Display data set Columns enumeration
    /// </summary>
    public enum eTxDisplayTableCols
    {
        /// <summary>
        /// Display columns of the transmitter table. Grid columns are numbered separately in
        /// eTxDataGrid, so mapping between them must go by name, not by value.
        /// </summary>
        Mode = 0,
        AAOrig = 1,
        AAInt = 2,
        WS1 = 3,
        WS2 = 4,
        Time = 5,
        RFSwitch = 6,
        Phase = 7,
        PwrLvl = 8,
        MaskName = 9,
        AC = 10,
        MinWS = 11,
        MaxWS = 12,
        MaxTime = 13,
        StartingAt = 14,
        StoppingAt = 15,
        Rate = 16,
        TxChannel = 17,
        Quantity = 18,
        Frequency = 19
    }

    /// <summary>
    /// XPDR-ATCRBS Transmitter Data Grid Control Columns enumeration
    /// </summary>
    public enum eTxDataGrid
    {
        /// <summary>
        /// Grid column positions. Column 0 holds the interval number, so every data field sits one
        /// or more places after its display index.
        /// </summary>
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

    #endregion Enumerations
    #endregion Common Classes
}
