/*
 * Fourteen names, 0 to 13. OwnAircraft is 7 here but 0 in eTCASMainVisibleTableCols.
 */
namespace AlvaLor
{
    public enum eTCASMainEnableTableCols
    {
        Measurements = 0,
        Options = 1,
        DO260Test = 2,
        Scenario = 3,
        BlockTx = 4,
        ABTG = 5,
        Settings = 6,
        OwnAircraft = 7,
        Receiver = 8,
        Transmitter = 9,
        AteLines = 10,
        ChamberMode = 11,
        RTCA317 = 12,
        Simula = 13
    }
}
