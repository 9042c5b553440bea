/*
 * Eight names, 0 to 7; CName to Default are the eTGConnectionsDataGrid values plus 2.
 */
namespace AlvaLor
{
    public enum eTGConnectionsDisplayTableCols
    {
        Add = 0,
        Remove = 1,
        CName = 2,
        CIPAddress = 3,
        CPort = 4,
        Default = 5,
        Load = 6,
        Save = 7
    }
}
