/*
 * Gives the five names the explicit values 0 to 4 in order.
 */
namespace AlvaLor
{
    public enum eScenarioUATGUplinkADTableCols
    {
        INumber = 0,
        IFNumber = 1,
        IFLength = 2,
        IFType = 3,
        IFData = 4
    }
}
