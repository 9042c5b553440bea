/*
 * Seven names, 0 to 6, with OwnAircraft at 0.
 */
namespace AlvaLor
{
    public enum eTCASMainVisibleTableCols
    {
        OwnAircraft = 0,
        Scenario = 1,
        TGMode = 2,
        ChamberMode = 3,
        RTCA317 = 4,
        Simula = 5,
        DO260Test = 6
    }
}
