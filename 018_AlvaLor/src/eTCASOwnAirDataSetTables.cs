/*
 * OwnAircraft is 0, Visible is 1 and Enable is 2.
 */
namespace AlvaLor
{
    public enum eTCASOwnAirDataSetTables
    {
        OwnAircraft = 0,
        Visible = 1,
        Enable = 2
    }
}
