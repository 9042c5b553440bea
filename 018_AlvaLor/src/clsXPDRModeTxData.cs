/*
 * Declares three column layouts for XPDR mode transmission: the settings row, a table of limits
 * and a table of visibility flags. Each is numbered from 0 without gaps. The same name can sit at
 * different positions in different layouts: PLP1PwrDev is 28 in the settings layout and 15 in the
 * visible one.
 */
namespace AlvaLor
{
    /// <summary>
    /// XPDR Mode Tx Display Columns enumeration
    /// </summary>
    public enum eXPDRModeTxTableCols
    {
        PRF = 0,
        Power = 1,
        PSP1 = 2,
        PSP2 = 3,
        PSP3 = 4,
        PWP1 = 5,
        PWP2 = 6,
        PWP3 = 7,
        PWP4 = 8,
        Suppression = 9,
        SLS = 10,
        SLSPwrDev = 11,
        TBPwrDev = 12,
        TBTime = 13,
        UF = 14,
        RL = 15,
        AQ = 16,
        BDS = 17,
        MSAddress = 18,
        Mode = 19,
        P4PwrDev = 20,
        MaskName = 21,
        AAInt = 22,
        InterrogationMode = 23,
        /// <summary>
        /// Here PLPnLevel is 23 + n and PLPnPwrDev is 27 + n. The visible layout reverses that
        /// order, with PwrDev at 14 + n and Level at 18 + n.
        /// </summary>
        PLP1Level = 24,
        PLP2Level = 25,
        PLP3Level = 26,
        PLP4Level = 27,
        PLP1PwrDev = 28,
        PLP2PwrDev = 29,
        PLP3PwrDev = 30,
        PLP4PwrDev = 31,
        ElementaryEnhanced = 32,
        IIS = 33,
        Sync = 34,
        PulseWidth = 35,
        PLPwrDevMin = 36,
        PLPwrDevMax = 37,
        PRFMin = 38,
        PRFMax = 39,
        Frame = 40,
        TBPwrDevMin = 41,
        TBPwrDevMax = 42
    }

    /// <summary>
    /// XPDR Mode Tx Ranges Columns enumeration
    /// </summary>
    public enum eTPGEXPDRTxRangesTableCols
    {
        /// <summary>
        /// Limits come in pairs, with the minimum at an even index and the maximum right after it.
        /// For example, MAPWP2Min is 8 and MAPWP2Max is 9.
        /// </summary>
        MAPSP1P2Min = 0,
        MAPSP1P2Max = 1,
        MAPSP1P3Min = 2,
        MAPSP1P3Max = 3,
        MAPSP3P4Min = 4,
        MAPSP3P4Max = 5,
        MAPWP1Min = 6,
        MAPWP1Max = 7,
        MAPWP2Min = 8,
        MAPWP2Max = 9,
        MAPWP3Min = 10,
        MAPWP3Max = 11,
        MAPWP4Min = 12,
        MAPWP4Max = 13,
        /// <summary>
        /// The Mode C block repeats the 14 Mode A limits in the same order, 14 places later:
        /// MAPWP3Min is 10 and MCPWP3Min is 24.
        /// </summary>
        MCPSP1P2Min = 14,
        MCPSP1P2Max = 15,
        MCPSP1P3Min = 16,
        MCPSP1P3Max = 17,
        MCPSP3P4Min = 18,
        MCPSP3P4Max = 19,
        MCPWP1Min = 20,
        MCPWP1Max = 21,
        MCPWP2Min = 22,
        MCPWP2Max = 23,
        MCPWP3Min = 24,
        MCPWP3Max = 25,
        MCPWP4Min = 26,
        MCPWP4Max = 27,
        MSPSP1P2Min = 28,
        MSPSP1P2Max = 29,
        MSPSP1P6Min = 30,
        MSPSP1P6Max = 31,
        MSPSP1SPRMin = 32,
        MSPSP1SPRMax = 33,
        MSPWP1Min = 34,
        MSPWP1Max = 35,
        MSPWP2Min = 36,
        MSPWP2Max = 37,
        MSPWEndP6Min = 38,
        MSPWEndP6Max = 39,
        /// <summary>
        /// Mode A and Mode S have PRF limits here (40 to 43); Mode C has none.
        /// </summary>
        MAPRFMin = 40,
        MAPRFMax = 41,
        MSPRFMin = 42,
        MSPRFMax = 43,
        MSPSP1P5Min = 44,
        MSPSP1P5Max = 45,
        MSPWP5Min = 46,
        MSPWP5Max = 47,
        InterStartP1Min = 48,
        InterStartP1Max = 49,
        InterP1P2Min = 50,
        InterP1P2Max = 51,
        TBPwrDevMin = 52,
        TBPwrDevMax = 53,
        InterPulseWidthMin = 54,
        InterPulseWidthMax = 55,
        /// <summary>
        /// The DEF block repeats four Mode A limits (PSP1P2, PSP1P3, PWP1 and PWP2) as separate
        /// columns 56 to 63.
        /// </summary>
        DEFMAPSP1P2Min = 56,
        DEFMAPSP1P2Max = 57,
        DEFMAPSP1P3Min = 58,
        DEFMAPSP1P3Max = 59,
        DEFMAPWP1Min = 60,
        DEFMAPWP1Max = 61,
        DEFMAPWP2Min = 62,
        DEFMAPWP2Max = 63
    }

    /// <summary>
    /// XPDR Mode Tx Visible Columns enumeration
    /// </summary>
    public enum eTPGEXPDRTxVisibleTableCols
    {
        BDS = 0,
        ElementaryEnhanced = 1,
        IIS = 2,
        PulseLevel = 3,
        PulseSpacing = 4,
        PulseWidth = 5,
        TopBottom = 6,
        SuppressionOut = 7,
        SLS = 8,
        Sync = 9,
        Pulse = 10,
        Load = 11,
        Save = 12,
        StartStop = 13,
        InterfP2 = 14,
        PLP1PwrDev = 15,
        PLP2PwrDev = 16,
        PLP3PwrDev = 17,
        PLP4PwrDev = 18,
        PLP1Level = 19,
        PLP2Level = 20,
        PLP3Level = 21,
        PLP4Level = 22,
        PWP3 = 23
    }
}
