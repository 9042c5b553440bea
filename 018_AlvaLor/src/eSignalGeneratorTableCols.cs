/*
 * Explicit values 0 to 17. Values 0 to 8 match eSignalGeneratorEnableTableCols, and 0 to 11 match
 * eTCASSignalGeneratorTableCols. The limits pair as min/max for frequency and max/min for power.
 */
namespace AlvaLor
{
    public enum eSignalGeneratorTableCols
    {
        Frequency = 0,
        Modulation = 1,
        Path = 2,
        Power = 3,
        Phase = 4,
        RiseFall = 5,
        ExtMod = 6,
        SynthCal = 7,
        SRiseFall = 8,
        OnOff = 9,
        PowerMax = 10,
        PowerMin = 11,

        PowerPrecision = 12,
        PowerStep = 13,

        FreqMin = 14,
        FreqMax = 15,

        FreqPrecision = 16,
        FreqStep = 17
    }
}
