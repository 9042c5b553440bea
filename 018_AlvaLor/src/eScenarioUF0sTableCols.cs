/*
 * Numbers sixteen names from 0 to 15 with explicit values. StartTime is 8 and StopTime is 9.
 */
namespace AlvaLor
{
    public enum eScenarioUF0sTableCols
    {
        INumber = 0,
        Pattern = 1,
        Frame = 2,
        Name = 3,
        Type = 4,
        Length = 5,
        RowID = 6,
        MaskID = 7,
        StartTime = 8,
        StopTime = 9,
        Enable = 10,
        RL = 11,
        AQ = 12,
        BD = 13,
        TxId = 14,
        NInterval = 15
    }
}
