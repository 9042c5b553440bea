/*
 * Declares the DBL interrogation column layouts: the data set list, the display, enable and
 * visible columns, the grid, the mask table, one pulse-parameter table per interrogation mode, and
 * the top/bottom alternate table. Every enum here numbers its members from 0 without gaps. Columns
 * with the same name often sit at different positions in different enums, so a value cast from one
 * enum indexes only its own layout.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AlvaLor
{
    #region XPDR DBL Interr Data
    #region Interrogation Data Sets
    /// <summary>
    /// XPDR Differential DBL Interrogation Data Sets enumeration
    /// </summary>
    public enum eXPDRDBLInterrDataSetTables
    {
        Display = 0,
        Enable = 1,
        Masks = 2,
        Visible = 3,
        ModeA = 4,
        ModeC = 5,
        ModeAOnlyAllCall = 6,
        ModeCOnlyAllCall = 7,
        ModeAModeS = 8,
        ModeCModeS = 9,
        ModeS = 10,
        Alternate = 11
    }
    #endregion // Interrogation Data Sets

    #region Interrogation Display Data Table
    /// <summary>
    /// XPDR Differential DBL Interrogation Display Data Table Columns enumeration
    /// </summary>
    public enum eXPDRDBLInterrDisplayTableCols
    {
        Mode = 0,
        PRF = 1,
        Power = 2,
        Width = 3,
        Sync = 4,
        Load = 5,
        Save = 6,
        StartStop = 7,
        ElemEnhanced = 8,
        BDS = 9,
        IIS = 10,
        AAInt = 11,
        Capture = 12,
        MaskName = 13,
        DBLInterrogationMode = 14,
        Delay = 15,
        PowerPrecision = 16,
        PowerStep = 17,
        DoubleSpacing = 18,
        Interlaced = 19,
        IRatio = 20,
        PowerMin = 21,
        PowerMax = 22,
        Frequency = 23,
        CableLoss = 24,
        CableLossBot = 25,
        Synchronized = 26,
        PRFMin = 27,
        PRFMax = 28,
        PMode = 29
    }
    #endregion // Interrogation Display Data Table

    #region Interrogation Enable Data Table
    /// <summary>
    /// XPDR Differentail Interrogation Enable Data Table Columns enumeration
    /// </summary>
    public enum eXPDRDBLInterrEnableTableCols
    {
        /// <summary>
        /// Enable and Visible hold subsets of the Display columns at their own positions. For
        /// example, StartStop is 7 in Display, 2 here and 5 in Visible.
        /// </summary>
        Sync = 0,
        Width = 1,
        StartStop = 2,
        Interrogation = 3,
        BDS = 4,
        IIS = 5,
        Mode = 6
    }

    #endregion // Interrogation Enable Data Table

    #region Interrogation Visible Data Table
    /// <summary>
    /// XPDR Differetial Interrogation Visible Data Table Columns enumeration
    /// </summary>
    public enum eXPDRDBLInterrVisibleTableCols
    {
        BDS = 0,
        ElemEnhanced = 1,
        IIS = 2,
        Load = 3,
        Save = 4,
        StartStop = 5,
        Delay = 6,
        Interrogation = 7,
        Sync = 8,
        Width = 9,
        IRatio = 10,
        PSettings = 11,
        Interlaced = 12,
        Mode = 13,
        PMode = 14
    }
    #endregion // Interrogation Visible Data Table

    #region Interrogation Grid

    public enum eXPDRDBLInterrGridCols
    {
        Mode = 0,
        Interrogation = 1,
        Frame = 2,
        PRF = 3,
        Power = 4,
        Frequency = 5,
        Sync = 6,
        Width = 7,
        Delay = 8,
        ElemEnhanced = 9,
        BDS = 10,
        IIS = 11,
        AAInt = 12,
        /// <summary>
        /// The grid has PSP1, PSP2, PSP3 and PSP5 at 13 to 16, so PWP1 follows at 17.
        /// </summary>
        PSP1 = 13,
        PSP2 = 14,
        PSP3 = 15,
        PSP5 = 16,
        PWP1 = 17,
        PWP2 = 18,
        PWP3 = 19,
        PWP4 = 20,
        Suppression = 21,
        SLS = 22,
        SLSPwrDev = 23,
        TBPwrDev = 24,
        TBTime = 25,
        P4PwrDev = 26,
        PLP1Level = 27,
        PLP2Level = 28,
        PLP3Level = 29,
        PLP4Level = 30,
        PLP1PwrDev = 31,
        PLP2PwrDev = 32,
        PLP3PwrDev = 33,
        PLP4PwrDev = 34,
        SPR = 35,
        /// <summary>
        /// Synchronized is 36 in the grid but 26 in eXPDRDBLInterrDisplayTableCols.
        /// </summary>
        Synchronized = 36,
        PLPwrDevMin = 37,
        PLPwrDevMax = 38,
        TBPwrDevMin = 39,
        TBPwrDevMax = 40
    }

    #endregion // Interrogation Grid

    #region Masks Datatable

    /// <summary>
    /// XPDR Differential Interrogation Masks Table
    /// </summary>
    public enum eXPDRDBLInterrMasksTableCols
    {
        /// <summary>
        /// MaskId to Type take the same positions 0 to 5 as in eTxMasksTableCols and
        /// eUF0MasksTableCols. AC is the extra column, at 6.
        /// </summary>
        MaskId = 0,
        MaskName = 1,
        Pattern = 2,
        Frame = 3,
        Length = 4,
        Type = 5,
        AC = 6
    }
    #endregion // XPDR Differential Interrogation Masks DataTable

    #region Mode A Data Table (MOPS)
    /// <summary>
    /// The Mode A and Mode C tables hold the same 18 names. TBTime is 15 here but 7 in
    /// eXPDRDBLInterrModeCTableClos, which shifts the PLP columns by one: PLP1PwrDev is 7 here and
    /// 8 there. Only positions 0 to 6 and PRF and Power (16, 17) agree.
    /// </summary>
    public enum eXPDRDBLInterrModeATableClos
    {
        PSP12 = 0,
        PSP13 = 1,
        PWP1 = 2,
        PWP2 = 3,
        PWP3 = 4,
        SLSPwrDev = 5,
        TBPwrDev = 6,
        PLP1PwrDev = 7,
        PLP2PwrDev = 8,
        PLP3PwrDev = 9,
        PLP1Level = 10,
        PLP2Level = 11,
        PLP3Level = 12,
        SLS = 13,
        Suppression = 14,
        TBTime = 15,
        PRF = 16,
        Power = 17
    }
    #endregion // Mode A Data Table (MOPS)

    #region Mode C Data Table (MOPS)
    public enum eXPDRDBLInterrModeCTableClos
    {
        PSP12 = 0,
        PSP13 = 1,
        PWP1 = 2,
        PWP2 = 3,
        PWP3 = 4,
        SLSPwrDev = 5,
        TBPwrDev = 6,
        TBTime = 7,
        PLP1PwrDev = 8,
        PLP2PwrDev = 9,
        PLP3PwrDev = 10,
        PLP1Level = 11,
        PLP2Level = 12,
        PLP3Level = 13,
        SLS = 14,
        Suppression = 15,
        PRF = 16,
        Power = 17
    }
    #endregion // Mode C Data Table (MOPS)

    #region Mode A/Mode S, AAllCall
    /// <summary>
    /// This table and ModeAModeS, ModeCAllCall and ModeCModeS declare the same 23 names at the same
    /// values, 0 to 22, so an index from any of them picks the same column in the others. PSP34,
    /// PWP4, P4PwrDev, PLP4PwrDev and PLP4Level are what they add over the Mode A and Mode C
    /// tables.
    /// </summary>
    public enum eXPDRDBLInterrModeAAllCallTableClos
    {
        PSP12 = 0,
        PSP13 = 1,
        PSP34 = 2,
        PWP1 = 3,
        PWP2 = 4,
        PWP3 = 5,
        PWP4 = 6,
        SLSPwrDev = 7,
        TBPwrDev = 8,
        TBTime = 9,
        P4PwrDev = 10,
        PLP1PwrDev = 11,
        PLP2PwrDev = 12,
        PLP3PwrDev = 13,
        PLP4PwrDev = 14,
        PLP1Level = 15,
        PLP2Level = 16,
        PLP3Level = 17,
        PLP4Level = 18,
        SLS = 19,
        Suppression = 20,
        PRF = 21,
        Power = 22
    }
    #endregion // Mode A/Mode S, AAllCall

    #region Mode A/Mode S, Mode S
    public enum eXPDRDBLInterrModeAModeSTableClos
    {
        PSP12 = 0,
        PSP13 = 1,
        PSP34 = 2,
        PWP1 = 3,
        PWP2 = 4,
        PWP3 = 5,
        PWP4 = 6,
        SLSPwrDev = 7,
        TBPwrDev = 8,
        TBTime = 9,
        P4PwrDev = 10,
        PLP1PwrDev = 11,
        PLP2PwrDev = 12,
        PLP3PwrDev = 13,
        PLP4PwrDev = 14,
        PLP1Level = 15,
        PLP2Level = 16,
        PLP3Level = 17,
        PLP4Level = 18,
        SLS = 19,
        Suppression = 20,
        PRF = 21,
        Power = 22
    }

    #endregion // Mode A/Mode S, Mode S

    #region Mode C/Mode S, AAllCall
    public enum eXPDRDBLInterrModeCAllCallTableClos
    {
        PSP12 = 0,
        PSP13 = 1,
        PSP34 = 2,
        PWP1 = 3,
        PWP2 = 4,
        PWP3 = 5,
        PWP4 = 6,
        SLSPwrDev = 7,
        TBPwrDev = 8,
        TBTime = 9,
        P4PwrDev = 10,
        PLP1PwrDev = 11,
        PLP2PwrDev = 12,
        PLP3PwrDev = 13,
        PLP4PwrDev = 14,
        PLP1Level = 15,
        PLP2Level = 16,
        PLP3Level = 17,
        PLP4Level = 18,
        SLS = 19,
        Suppression = 20,
        PRF = 21,
        Power = 22
    }
    #endregion // Mode C/Mode S, AAllCall

    #region Mode C/Mode S, Mode S
    public enum eXPDRDBLInterrModeCModeSTableClos
    {
        PSP12 = 0,
        PSP13 = 1,
        PSP34 = 2,
        PWP1 = 3,
        PWP2 = 4,
        PWP3 = 5,
        PWP4 = 6,
        SLSPwrDev = 7,
        TBPwrDev = 8,
        TBTime = 9,
        P4PwrDev = 10,
        PLP1PwrDev = 11,
        PLP2PwrDev = 12,
        PLP3PwrDev = 13,
        PLP4PwrDev = 14,
        PLP1Level = 15,
        PLP2Level = 16,
        PLP3Level = 17,
        PLP4Level = 18,
        SLS = 19,
        Suppression = 20,
        PRF = 21,
        Power = 22
    }
    #endregion // Mode C/Mode S, Mode S

    #region Mode S
    /// <summary>
    /// Mode S uses P6, SPR and P5 columns in place of P3 and P4. It keeps SLS, Suppression, PRF and
    /// Power at 19 to 22, the same positions as in the four combined-mode tables.
    /// </summary>
    public enum eXPDRDBLInterrModeSTableClos
    {
        PSP12 = 0,
        PSP16 = 1,
        PSP1SPR = 2,
        PWP1 = 3,
        PWP2 = 4,
        PWEndP6 = 5,
        PSP1P5 = 6,
        PWP5 = 7,
        SLSPwrDev = 8,
        TBPwrDev = 9,
        TBTime = 10,
        PLP1PwrDev = 11,
        PLP2PwrDev = 12,
        PLEndP6PwrDev = 13,
        PLP1Level = 14,
        PLP2Level = 15,
        PLEndP6Level = 16,
        /// <summary>
        /// The P5 level columns come after the EndP6 ones rather than next to the P1 and P2
        /// columns.
        /// </summary>
        PLP5PwrDev = 17,
        PLP5Level = 18,
        SLS = 19,
        Suppression = 20,
        PRF = 21,
        Power = 22
    }
    #endregion // Mode S

    #region Alternate Data Table
    /// <summary>
    /// XPDR Differential Interrogation Alternate (Top/Bottom) Data Table Columns enumeration
    /// </summary>
    public enum eXPDRDBLInterrAlternateTableCols
    {
        /// <summary>
        /// TopBot, RowIndex and Mode lead each row, and the pulse columns follow at 3 to 23.
        /// </summary>
        TopBot = 0,
        RowIndex = 1,
        Mode = 2,
        /// <summary>
        /// Compared with eXPDRDBLInterrGridCols, PSP1 to PSP3 sit 10 places lower (PSP1 is 13
        /// there, 3 here). There is no PSP5 here, so PWP1 through PLP4PwrDev sit 11 places lower:
        /// PLP2Level is 28 in the grid and 17 here.
        /// </summary>
        PSP1 = 3,
        PSP2 = 4,
        PSP3 = 5,
        PWP1 = 6,
        PWP2 = 7,
        PWP3 = 8,
        PWP4 = 9,
        Suppression = 10,
        SLS = 11,
        SLSPwrDev = 12,
        TBPwrDev = 13,
        TBTime = 14,
        P4PwrDev = 15,
        PLP1Level = 16,
        PLP2Level = 17,
        PLP3Level = 18,
        PLP4Level = 19,
        PLP1PwrDev = 20,
        PLP2PwrDev = 21,
        PLP3PwrDev = 22,
        PLP4PwrDev = 23
    }
    #endregion // Alternate Data Table

    #endregion // XPDR DBL Interr Data
}
