namespace AlvaLor {
    public enum eTPGETxDO260GensDataset {
        Enable,
        Display,
        Masks,
        Visible
    }

    public enum eTPGETxDO260GensDisplayTableCols {
        GenEnable,
        GenPower,
        ModeSMaskID,
        SquitterName,
        ModeSType,
        ModeSFrame,
        ModeSLength,
        GenName,
        Reset,
        ModeSAddress,
        TestType,
        RandomModeA,
        ModeAA,
        ModeAB,
        ModeAC,
        ModeAD,
        ModeAIdent,
        ScenarioMode,
        GenPhase,
        GenPath,
        GenDelay,
        RandomModeS,
        PowerMax,
        PowerMin,
        GenRandomStartPos,
        GenWalk,
        DelayMin,
        DelayMax,
        Coherence,
        PowerPrecision,
        PowerStep,
        GenFrequency
    }

    public enum eTPGETxDO260GensEnableTableCols {
        ModeS,
        ModeAModeC,
        ModeACode,
        GenDelay,
        TestType,
        GenEnable,
        ModeSAddress,
        SquitterName,
        ModeSFrame,
        RandomModeS,
        GenRandomStartPos,
        GenWalk,
        ATCRBSPulse,
        ModeSPulse
    }

    public enum eTPGETxDO260GensMaskTableCols {
        MaskID,
        MaskName,
        Pattern,
        Frame,
        Length,
        Type,
        AC
    }

    public enum eTPGETxDO260GensVisibleTableCols {
        GenRandomStartPos,
        GenWalk,
        ATCRBSPulse,
        ModeSPulse,
        Coherence,
        GenPhase
    }
}
