/*
 * Four sweep settings, from SweepEnable at 0 to SpacingRandom at 3.
 */
namespace TPGEUtilities
{
    public enum eScenarioUATSweep { SweepEnable, SweepRate, SweepInterval, SpacingRandom }
}
