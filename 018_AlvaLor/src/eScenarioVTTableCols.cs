/*
 * Two names, 0 and 1; eScenarioVisibleTableCols gives VTDataBit 43 instead.
 */
namespace AlvaLor
{
    public enum eScenarioVTTableCols
    {
        NVT = 0,
        VTDataBit = 1
    }
}
