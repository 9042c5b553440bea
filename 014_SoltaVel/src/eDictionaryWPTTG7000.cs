/*
 * Defines an enumeration whose members take implicit consecutive integer values from zero in
 * declaration order, with no explicit values and no accompanying state or methods.
 */
namespace SoltaVel
{
    public enum eDictionaryWPTTG7000
    {
        /// <summary>
        /// As the first member, Enable has value 0, which is also the enum's default value.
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
        RI1,
        SensitivityLevel,
        CrosslinkCapability,
        RI2,
        Transponder,
        DownlinkRequest,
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
        ReplyToMSInterr,
        VTReply,
        VTWS,
        VTReplyQuadrant,
        VTReplyAntenna,
        VTTxChannel,
        AcquisitionReply,
        TrackReply,
        /// <summary>
        /// Last member, with value 53; inserting or reordering members above it shifts every later
        /// value, breaking any stored or cast integers.
        /// </summary>
        CoordinationReply
    }
}
