/*
 * Display is 0, Enable is 1 and Visible is 2.
 */
namespace AlvaLor
{
    public enum eTPGERTCAModeDataSet
    {
        Display = 0,
        Enable = 1,
        Visible = 2,
    }
}
