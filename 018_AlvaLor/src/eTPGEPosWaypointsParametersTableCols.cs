/*
 * Twelve names, 0 to 11. From Enable onward, each is one less than the same name in
 * eScenarioWaypointsTableCols: NInterval is 11 here and 12 there.
 */
namespace AlvaLor
{
    public enum eTPGEPosWaypointsParametersTableCols
    {
        WPIndex = 0,
        Enable = 1,
        Parameter = 2,
        Value = 3,
        Word = 4,
        BitMap = 5,
        BDSFrame = 6,
        FormatDisplay = 7,
        FormatPrecision = 8,
        FormatPadding = 9,
        Visible = 10,
        NInterval = 11
    }
}
