/*
 * Seven names, 0 to 6; Add is 5 here but 0 elsewhere.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterScheduleEnableTableCols
    {
        Enable = 0,
        StartTime = 1,
        StopTime = 2,
        Remove = 3,
        Rate = 4,
        Add = 5,
        Power = 6
    }
}
