/*
 * Fifteen names, 0 to 14. SignalGeneratorA to F take 1 to 6, and each matching Enable name takes
 * its generator's value plus 8. For example, SignalGeneratorB is 2 and SignalGeneratorBEnable is
 * 10.
 */
namespace AlvaLor
{
    public enum eTCASMenuDataSetTables
    {
        TCASMenu = 0,
        SignalGeneratorA = 1,
        SignalGeneratorB = 2,
        SignalGeneratorC = 3,
        SignalGeneratorD = 4,
        SignalGeneratorE = 5,
        SignalGeneratorF = 6,
        Visible = 7,
        Enable = 8,
        SignalGeneratorAEnable = 9,
        SignalGeneratorBEnable = 10,
        SignalGeneratorCEnable = 11,
        SignalGeneratorDEnable = 12,
        SignalGeneratorEEnable = 13,
        SignalGeneratorFEnable = 14
    }
}
