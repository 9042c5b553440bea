/*
 * Thirteen names, 0 to 12. From Enable onward, each is one more than the same name in
 * eTPGEPosWaypointsParametersTableCols.
 */
namespace AlvaLor
{
    public enum eScenarioWaypointsTableCols
    {
        INumber = 0,
        AtTime = 1,
        Enable = 2,
        Parameter = 3,
        Value = 4,
        Word = 5,
        BitMap = 6,
        BDSFrame = 7,
        FormatDisplay = 8,
        FormatPrecision = 9,
        FormatPadding = 10,
        Visible = 11,
        NInterval = 12
    }
}
