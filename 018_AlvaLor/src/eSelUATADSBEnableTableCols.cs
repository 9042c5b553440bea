/*
 * Four names, 0 to 3, running from ADSBDetails to PFrames.
 */
namespace AlvaLor
{
    public enum eSelUATADSBEnableTableCols
    {
        ADSBDetails = 0,
        Header = 1,
        ApplicationData = 2,
        PFrames = 3
    }
}
