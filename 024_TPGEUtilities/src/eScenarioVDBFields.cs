/*
 * Nineteen fields numbered 0 to 18 in declaration order. Mode is 0, Enable 1, Start 2 and
 * WSLevelReplyQuadrant 18.
 */
using System;

namespace TPGEUtilities
{
    public enum eScenarioVDBFields
    {
        Mode, Enable, Start, Stop, MSAddress, ReplyChannel, Altitude, Bearing, Range,
        ReplyAntenna, ReplyPower, AMode, Velocity, Vertical, Track, Data, Amplitude, WSLevelReplyAntenna, WSLevelReplyQuadrant
    }
}
