/*
 * Fourteen names, 0 to 13. The six SignalGenerator names take 4 through 9 in letter order, one
 * apart, so SignalGeneratorC is 4 + 2 = 6.
 */
namespace AlvaLor
{
    public enum eTCASMainDataSetTables
    {
        Enable = 0,
        ATCRBSPosStartEnd = 1,
        ModeSPosStartEnd = 2,
        TCASSetup = 3,
        SignalGeneratorA = 4,
        SignalGeneratorB = 5,
        SignalGeneratorC = 6,
        SignalGeneratorD = 7,
        SignalGeneratorE = 8,
        SignalGeneratorF = 9,
        Visible = 10,
        BlockTx = 11,
        Block = 12,
        Measurement = 13
    }
}
