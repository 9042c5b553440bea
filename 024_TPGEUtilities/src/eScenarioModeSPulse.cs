/*
 * Five pulse settings numbered 0 to 4, from RiseFall to Enable.
 */
using TPGEUtilities;

namespace TPGEUtilities
{
    public enum eScenarioModeSPulse { RiseFall, DWidth, DPos, DAmp, Enable };
}
