/*
 * Assigns 18 names the explicit values 0 to 17. StartingAt (11) and StoppingAt (12) are adjacent,
 * as are WS1 (7) and WS2 (8).
 */
namespace AlvaLor
{
    public enum eTCASBlockTxTableCols
    {
        Number = 0,
        Mode = 1,
        Name = 2,
        Frame = 3,
        AAOrig = 4,
        AAInt = 5,
        TxChannel = 6,
        WS1 = 7,
        WS2 = 8,
        Phase = 9,
        Power = 10,
        StartingAt = 11,
        StoppingAt = 12,
        Rate = 13,
        Time = 14,
        RFSwitch = 15,
        AC = 16,
        Quantity = 17
    }
}
