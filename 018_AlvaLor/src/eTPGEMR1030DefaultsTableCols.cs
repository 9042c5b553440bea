/*
 * Seven names, 0 to 6, matching the first seven in eTPGEMR1030DisplayTableCols.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030DefaultsTableCols
    {
        PRF = 0,
        Power = 1,
        UF = 2,
        RL = 3,
        AQ = 4,
        BDS = 5,
        MSAddress = 6
    }
}
