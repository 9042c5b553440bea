/*
 * Seven modes, 0 to 6, ending with ModeS at 6.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030Modes
    {
        ModeA = 0,
        ModeC = 1,
        ModeAOnlyAllCall = 2,
        ModeCOnlyAllCall = 3,
        ModeAModeSAllCall = 4,
        ModeCModeSAllCall = 5,
        ModeS = 6
    }
}
