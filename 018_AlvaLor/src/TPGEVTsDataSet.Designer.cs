namespace AlvaLor {
    public enum eTPGEVTsDataSet {
        Enable,
        Display
    }

    public enum eTPGEVTsDisplayTableCols {
        NBlock,
        DataBlock,
        Enable,
        TriggerSource,
        WS,
        ModeSAA,
        Altitude,
        Phase,
        Range,
        PowerReply,
        ACMode,
        Velocity,
        VerticalSpeed,
        Track,
        AltStep,
        MinWS,
        MaxWS,
        PowerMax,
        PowerMin,
        AltMinRange,
        AltMaxRange,
        MaxNumber,
        VideoBlock,
        StartingAt,
        StoppingAt,
        ScenarioTime,
        ReplyAntenna,
        ReplyQuadrant,
        TxID,
        Reply,
        PowerPrecision,
        PowerStep
    }

    public enum eTPGEVTsEnableTableCols {
        WS,
        ModeSAA,
        ReplyQuadrant,
        ACMode,
        Waypoints,
        OneShots,
        Reply,
        ReplyAntenna
    }
}
