namespace AlvaLor {
    public enum eTPGESIMModeDataSet {
        Display,
        Enable,
        Visible
    }

    public enum eTPGESIMModeDisplayTableCols {
        OwnSource,
        StartStop,
        Capture,
        OwnID,
        Recording,
        RecordingTo,
        RePlayFrom,
        Record,
        Play,
        Stop,
        Browse,
        FileName,
        ClearTable,
        LongTimeNoSee,
        Mode
    }

    public enum eTPGESIMModeEnableTableCols {
        OwnAircraft,
        OwnID,
        StartStop,
        Recording,
        Play,
        Record,
        Stop,
        Browse,
        Invisible
    }

    public enum eTPGESIMModeISummaryGrid {
        totalname,
        totalvalue
    }

    public enum eTPGESIMModeISummaryRows {
        TCASOnly,
        TISB,
        Dual,
        ADSR,
        ATCRBS,
        Total
    }

    public enum eTPGESIMModeIntruderGrid {
        IntruderID,
        IType,
        IState,
        IMSAddress,
        IModeACode,
        IIdent,
        IVS,
        IAltitude,
        ILatitude,
        ILongitude,
        IHeading,
        IEWVelocity,
        INSVelocity,
        IVerticalRate,
        ITrack,
        ITime,
        ITCASOper,
        PacketCount
    }

    public enum eTPGESIMModeVisibleTableCols {
        Display,
        Replay
    }
}
