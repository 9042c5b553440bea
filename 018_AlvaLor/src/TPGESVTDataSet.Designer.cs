namespace AlvaLor {
    public enum eTPGESVTBlockTableCols {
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
        VideoBlock,
        StartingAt,
        StoppingAt,
        ReplyAntenna,
        ReplyQuadrant,
        TxID
    }

    public enum eTPGESVTDisplayTableCols {
        NVT,
        VTDataBit
    }

    public enum eTPGESVTEnableTableCols {
        VTs
    }
}
