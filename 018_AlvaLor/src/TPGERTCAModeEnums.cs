/*
 * Declares integer constants numbered from zero in declaration order, naming columns and rows of
 * display, enable, summary, intruder and visibility tables. Each enum numbers its members on its
 * own, so OwnID is 3 in the display enum but 1 in the enable enum.
 */
namespace AlvaLor {
    public enum eTPGERTCAModeDisplayTableCols {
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
        LongTimeNoSee
    }

    /// <summary>
    /// Mode, at 9, has no member of the same name in the display enum above.
    /// </summary>
    public enum eTPGERTCAModeEnableTableCols {
        OwnAircraft,
        OwnID,
        StartStop,
        Recording,
        Play,
        Record,
        Stop,
        Browse,
        Invisible,
        Mode
    }

    public enum eTPGERTCAModeISummaryGrid {
        totalname,
        totalvalue
    }

    /// <summary>
    /// Total is 6 and follows the six category rows.
    /// </summary>
    public enum eTPGERTCAModeISummaryRows {
        ADSBOnly,
        TCASOnly,
        Dual,
        ADSR,
        TISB,
        ATCRBS,
        Total
    }

    /// <summary>
    /// Aliases share values, so Enum.ToString on such a value may return any of its names.
    /// ITCASOper is 15, so the trailing group runs from Range at 16 to Alert at 19.
    /// </summary>
    public enum eTPGERTCAModeIntruderGrid {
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
        ITime,
        ITCASOper,
        // the front end's names for the same columns; the own aircraft's Mode S address is its update key
        ID = IntruderID, Type = IType, Status = IState, Address = IMSAddress, eModeSAACol = IMSAddress, MSAddress = IMSAddress,
        OwnAircraft = IMSAddress, Vs = IVS, Altitude = IAltitude, eAltitudeCol = IAltitude, Latitude = ILatitude,
        eLatitudeCol = ILatitude, Longitude = ILongitude, eLongitudeCol = ILongitude, Heading = IHeading, eHeadingCol = IHeading,
        Vx = IEWVelocity, Vy = INSVelocity, Vz = IVerticalRate,
        // no column of the grid names these
        Range = ITCASOper + 1, Bearing, Altitude_reporting, Alert
    }

    public enum eTPGERTCAModeVisibleTableCols {
        Display,
        Replay
    }
}
