/*
 * N112 is 0 and N56 is 1; neither value equals the number in its name.
 */
namespace AlvaLor
{
    public enum eTCASRcvrCustomMaskNBits
    {
        N112 = 0,
        N56 = 1
    }
}
