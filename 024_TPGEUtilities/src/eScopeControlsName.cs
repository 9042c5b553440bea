/*
 * Fifteen scope controls numbered 0 to 14, from Mode to DFFrameBit in declaration order.
 */
namespace TPGEUtilities
{
    public enum eScopeControlsName
    {
        Mode, TriggerSource, TriggerLevel, TriggerEdge, TriggerMode, TriggerAntenna, TriggerWS,
        Port, SPR, Pulse, TriggerMSAddress, TriggerQuadrant, TriggerLevelDBM, DataFormat, DFFrameBit
    }
}
