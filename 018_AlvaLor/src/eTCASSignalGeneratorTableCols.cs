/*
 * Twelve names, 0 to 11, identical to the first twelve in eSignalGeneratorTableCols.
 */
namespace AlvaLor
{
    public enum eTCASSignalGeneratorTableCols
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
        PowerMin = 11
    }
}
