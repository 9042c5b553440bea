/*
 * Defines integer indices for 32 start/end columns and for three pulse data-set tables, so callers
 * can refer to them by name.
 */
namespace AlvaLor
{
    #region Enums

    /// <summary>
    /// Each pulse takes two adjacent columns, the start at an even index and its end one higher.
    /// For example, A1 uses columns 4 and 5.
    /// </summary>
    public enum eATCRBSPosStartEndTableCols
    {
        F1PosStart = 0,
        F1PosEnd = 1,
        C1PosStart = 2,
        C1PosEnd = 3,
        A1PosStart = 4,
        A1PosEnd = 5,
        C2PosStart = 6,
        C2PosEnd = 7,
        A2PosStart = 8,
        A2PosEnd = 9,
        C4PosStart = 10,
        C4PosEnd = 11,
        A4PosStart = 12,
        A4PosEnd = 13,
        B1PosStart = 14,
        B1PosEnd = 15,
        D1PosStart = 16,
        D1PosEnd = 17,
        B2PosStart = 18,
        B2PosEnd = 19,
        D2PosStart = 20,
        D2PosEnd = 21,
        B4PosStart = 22,
        B4PosEnd = 23,
        D4PosStart = 24,
        D4PosEnd = 25,
        F2PosStart = 26,
        F2PosEnd = 27,
        XPosStart = 28,
        XPosEnd = 29,
        SPIPosStart = 30,
        SPIPosEnd = 31,
    }

    /// <summary>
    /// Tables are numbered 0 to 2.
    /// </summary>
    public enum eATCRBSPulseDataSetTables
    {
        Display = 0,
        Enable = 1,
        Visible = 2,
    }

    #endregion Enums
}
