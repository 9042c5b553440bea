/*
 * Gives 16 names the values 0 to 15. GenA to GenF run from 1 to 6 in letter order, so each
 * generator's value is one more than its place after A.
 */
namespace AlvaLor
{
    public enum eTCASEnableTableCols
    {
        PhaseBias = 0,
        GenA = 1,
        GenB = 2,
        GenC = 3,
        GenD = 4,
        GenE = 5,
        GenF = 6,
        ScenarioMode = 7,
        OEM = 8,
        General = 9,
        ReceiverPath = 10,
        PhaseAmplitude = 11,
        PulseWidth = 12,
        AntennaPwrSwitch = 13,
        SuppressionOut = 14,
        FactorySetup = 15
    }
}
