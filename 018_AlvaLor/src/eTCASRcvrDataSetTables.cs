/*
 * Seven names, 0 to 6, with Enable at 5 and Visible at 6.
 */
namespace AlvaLor
{
    public enum eTCASRcvrDataSetTables
    {
        RFTXActivity = 0,
        DataRcvd = 1,
        FIFOMask = 2,
        Display = 3,
        FIFOMaskEnable = 4,
        Enable = 5,
        Visible = 6
    }
}
