/*
 * Nine names, 0 to 8, matching the first nine in eSignalGeneratorTableCols.
 */
namespace AlvaLor
{
    public enum eSignalGeneratorEnableTableCols
    {
        Frequency = 0,
        Modulation = 1,
        Path = 2,
        Power = 3,
        Phase = 4,
        RiseFall = 5,
        ExtMod = 6,
        SynthCal = 7,
        SRiseFall = 8
    }
}
