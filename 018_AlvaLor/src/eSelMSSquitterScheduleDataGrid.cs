/*
 * Seven names with the explicit values 0 to 6, NInterval first.
 */
namespace AlvaLor
{
    public enum eSelMSSquitterScheduleDataGrid
    {
        NInterval = 0,
        StartTime = 1,
        StopTime = 2,
        Enable = 3,
        Power = 4,
        Rate = 5,
        TxID = 6
    }
}
