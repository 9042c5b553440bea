/*
 * Speed is 0 and the default value; MiscInput is 1.
 */
namespace TPGEUtilities
{
    public enum eSurfaceMovement
    {
        Speed, MiscInput
    }
}
