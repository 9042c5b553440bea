// The intruder mode of a TCAS scenario by its place in TPGEUtility.IModeTCASScenario (ADSB, the Mode S extended squitter, first).
namespace AlvaLor
{
    public enum eModeTCASScenario
    {
        ADSB
    }
}
