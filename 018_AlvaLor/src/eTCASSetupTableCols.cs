/*
 * Eleven names, 0 to 10. They agree with eTCASMenuTableCols only through PhaseAmplitude (6); for
 * example, ScenarioMode is 8 here and 12 there.
 */
namespace AlvaLor
{
    public enum eTCASSetupTableCols
    {
        ReceiverPath = 0,
        AntennaDecode = 1,
        SuppressionOut = 2,
        PhaseBias = 3,
        PhaseNoise = 4,
        OEMSelect = 5,
        PhaseAmplitude = 6,
        PulseWidth = 7,
        ScenarioMode = 8,
        OwnSource = 9,
        AntennaPwrSwitch = 10
    }
}
