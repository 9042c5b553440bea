/*
 * Thirteen names, 0 to 12, ordered differently from eTCASMenuTableCols: PhaseBias is 5 here and 3
 * there, and UATTestMode is 12 here and 15 there.
 */
namespace AlvaLor
{
    public enum eTCASVisibleTableCols
    {
        Phase = 0,
        SynthCal = 1,
        AntennaPath = 2,
        ScenarioMode = 3,
        AntennaDecode = 4,
        PhaseBias = 5,
        OEM = 6,
        AntennaPwrSwitch = 7,
        ReceiverPath = 8,
        PhaseAmplitude = 9,
        PulseWidth = 10,
        SuppressionOut = 11,
        UATTestMode = 12
    }
}
