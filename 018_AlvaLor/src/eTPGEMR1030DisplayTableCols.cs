/*
 * Gives 22 names the values 0 to 21. The first seven match eTPGEMR1030DefaultsTableCols. The range
 * limits put Min before Max: PRFMin is 11 and PRFMax 12, PowerMin is 18 and PowerMax 19. Mode is 7
 * here but 0 in eTPGEMR1030InterrogationGridCols.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030DisplayTableCols
    {
        PRF = 0,
        Power = 1,
        UF = 2,
        RL = 3,
        AQ = 4,
        BDS = 5,
        MSAddress = 6,
        Mode = 7,
        MaskName = 8,
        AAInt = 9,
        MRInterrogationMode = 10,
        PRFMin = 11,
        PRFMax = 12,
        ElemEnhanced = 13,
        IIS = 14,
        Frame = 15,
        Antenna = 16,
        Enable = 17,
        PowerMin = 18,
        PowerMax = 19,
        PowerPrecision = 20,
        PowerStep = 21,
    }
}
