/*
 * Gives 27 names the explicit values 0 to 26. The TG and TTG settings pair up, with TGIP and TTGIP
 * at 3/4 and TGPort and TTGPort at 7/8. The counter and first parameter each list Id before Len:
 * CounterId is 21, CounterLen 22, Param1Id 23 and Param1Len 24.
 */
namespace AlvaLor
{
    public enum eTPGEATGModeDisplayTableCols
    {
        OwnSource = 0,
        StartStop = 1,
        Capture = 2,
        TGIP = 3,
        TTGIP = 4,
        SimulatorIP = 5,
        Load = 6,
        TGPort = 7,
        TTGPort = 8,
        Protocol = 9,
        OwnID = 10, 
        Recording = 11,
        RecordingTo = 12,
        RePlayFrom = 13,
        Record = 14,
        Play = 15,
        Stop = 16,
        Browse = 17,
        FileName = 18,
        ClearTable = 19,
        LongTimeNoSee = 20,
        CounterId = 21,
        CounterLen = 22,
        Param1Id = 23,
        Param1Len = 24,
        TGDSName = 25,
        TGDSAttributes = 26
    }
}
