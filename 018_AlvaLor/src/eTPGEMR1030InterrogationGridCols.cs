/*
 * Four names, 0 to 3; Mode is 0 here but 7 in the display enum.
 */
namespace AlvaLor
{
    public enum eTPGEMR1030InterrogationGridCols
    {
        Mode = 0,
        Name = 1,
        Frame = 2,
        AAInt = 3
    }
}
