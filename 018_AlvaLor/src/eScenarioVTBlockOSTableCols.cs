/*
 * Explicit values 0 to 3; Enable is 3, not 2 as in eScenarioVTBlockTableCols.
 */
namespace AlvaLor
{
    public enum eScenarioVTBlockOSTableCols
    {
        NBlock = 0,
        NInterval = 1,
        AtTime = 2,
        Enable = 3
    }
}
