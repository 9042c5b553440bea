/*
 * Sixteen names, 0 to 15. Values 0 to 6 match eTCASSetupTableCols, but later shared names differ:
 * PulseWidth is 9 here and 7 there, and AntennaPwrSwitch is 14 here and 10 there.
 */
namespace AlvaLor
{
    public enum eTCASMenuTableCols
    {
        ReceiverPath = 0,
        AntennaDecode = 1,
        SuppressionOut = 2,
        PhaseBias = 3,
        PhaseNoise = 4,
        OEMSelect = 5,
        PhaseAmplitude = 6,
        FactorySetup = 7,
        LastState = 8,
        PulseWidth = 9,
        PowerMax = 10,
        PowerMin = 11,
        ScenarioMode = 12,
        AntennaPath = 13,
        AntennaPwrSwitch = 14,
        UATTestMode = 15
    }
}
