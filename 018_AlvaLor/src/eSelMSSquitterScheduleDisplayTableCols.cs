/*
 * Gives 18 names the values 0 to 17. Most shared names take other values in
 * eSelMSSquitterScheduleEnableTableCols, for example StartTime is 3 here and 1 there, so the two
 * enums can't be swapped.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterScheduleDisplayTableCols
    {
        Add = 0,
        Remove = 1,
        Enable = 2,
        StartTime = 3,
        StopTime = 4,
        IStartingAt = 5,
        IStoppingAt = 6,
        Rate = 7,
        MaskID = 8,
        Power = 9,
        PowerMax = 10,
        PowerMin = 11,
        RowID = 12,
        RateMin = 13,
        RateMax = 14,
        Name = 15,
        PowerPrecision = 16,
        PowerStep = 17
    }
}
