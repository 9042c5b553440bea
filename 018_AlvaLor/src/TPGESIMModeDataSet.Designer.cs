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
        totalvalue,
        eTPGESimModeTCAS = totalname,
        eTPGESimModeCount = totalvalue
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
        PacketCount,
        // the front end's names for the same columns; the own aircraft's Mode S address is its update key
        eTPGESIMModeSimID = IntruderID, eTPGESIMModeType = IType, eTPGESimModeStatus = IState, eTPGESimModeModeS = IMSAddress,
        MSAddress = IMSAddress, OwnAircraft = IMSAddress, eTPGESimModeAir = IVS, eTPGESimModeAlt = IAltitude, Altitude = IAltitude,
        eTPGESimModeLat = ILatitude, Latitude = ILatitude, eTPGESimModeLon = ILongitude, Longitude = ILongitude,
        eTPGESimModeHdg = IHeading, Heading = IHeading, eTPGESimModeHVelEW = IEWVelocity, eTPGESimModeHVelNS = INSVelocity,
        eTPGESimModeHVelVert = IVerticalRate,
        // the own row's cells that Simula_AddOwnRow fills at 4, 5 and 17 (N/A for the own aircraft)
        eTPGESimModeICAO24 = IModeACode, eTPGESimModePath = IIdent, eTPGESimModeSel = PacketCount
    }

    public enum eTPGESIMModeVisibleTableCols {
        Display,
        Replay
    }
}
