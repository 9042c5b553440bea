namespace AlvaLor {
    public enum eTPGEWaypointsDataSetTables {
        Display,
        Enable,
        Visible
    }

    public enum eTPGEWaypointsDisplayTableCols {
        Add,
        Remove,
        ParameterName,
        SParameterValue,
        IMode,
        Enable,
        AtTime,
        IStartingAt,
        IStoppingAt,
        WordNumber,
        BitMap,
        BParameterValue,
        IParameterValue,
        DParameterValue,
        BDSParameterValue,
        MinWS,
        MaxWS,
        AltMinRange,
        AltMaxRange,
        AltStep,
        PowerMax,
        PowerMin,
        VelMinRange,
        VelMaxRange,
        PowerPrecision,
        PowerStep
    }

    public enum eTPGEWaypointsEnableTableCols {
        Remove,
        AtTime,
        Enable,
        ParameterName,
        ParameterValue
    }

    public enum eTPGEWaypointsVisibleTableCols {
        AtTime
    }
}
