/*
 * Six names, 0 to 5. FEC is 5 here but 0 in the display enum.
 */
namespace AlvaLor
{
    public enum eSelUATADSBDataGrid
    {
        MNumber = 0,
        Name = 1,
        SPayLoad = 2,
        Payload = 3,
        MaskID = 4,
        FEC = 5
    }
}
