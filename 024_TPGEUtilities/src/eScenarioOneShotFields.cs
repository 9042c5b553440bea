/*
 * Four fields numbered 0 to 3; Time is 0 and the default value.
 */
namespace TPGEUtilities
{
    public enum eScenarioOneShotFields { Time, Enable, UF, DF }
}
