/*
 * Four names, 0 to 3; CName is at 0.
 */
namespace AlvaLor
{
    public enum eTGConnectionsDataGrid
    {
        CName = 0,
        CIPAddress = 1,
        CPort = 2,
        Default = 3
    }
}
