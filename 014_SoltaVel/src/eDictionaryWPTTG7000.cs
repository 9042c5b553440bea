namespace SoltaVel
{
    /// <summary>
    /// Transponder settings that can be edited. Values are implicit and follow declaration order,
    /// so reordering the list changes the integer each setting maps to.
    /// </summary>
    public enum eDictionaryWPTTG7000
    {
        /// <summary>
        /// Member zero, so it is the default for any unassigned field of this type.
        /// </summary>
        Enable,
        EnableModeC,
        Reply,
        ReplyModeC,
        Squitter,
        Ground,
        AltitudeReport,
        TxChannel,
        TxChannelModeC,
        TxChannelModeCRGS,
        WS1,
        WS2,
        Altitude,
        Range,
        Bearing,
        ReplyAntenna,
        ReplyPower,
        SquitterAntenna,
        SquitterPower,
        WS1ReplyQuadrant,
        WS2ReplyQuadrant,
        WS1ReplyAntenna,
        WS2ReplyAntenna,
        ReplyLength,
        AcquisitionSpecial,
        TransponderCap,
        RIAQ1,
        SensitivityLevel,
        CrosslinkCapability,
        RIAQ0Equipage,
        TransponderStatusReadoutsUM,
        DownlinkRequestDR,
        FlightStatus,
        ReplyProbPattern,
        SquitterProbPattern,
        PositionFormatType,
        SurfaceFormatType,
        IdentFormatType,
        Track,
        Velocity,
        VerticalSpeed,
        WS1ReplyCriteria,
        WS2ReplyCriteria,
        MSReplyCriteria,
        ReplyCriteriaII,
        ReplyTo,
        /// <summary>
        /// The VT members mirror the earlier reply, WS, quadrant, antenna and channel settings.
        /// Keep them together when adding members.
        /// </summary>
        VTReply,
        VTWS,
        VTReplyQuadrant,
        VTReplyAntenna,
        VTTxChannel,
        AQReply,
        TRKReply,
        CoordReply
    }
}
