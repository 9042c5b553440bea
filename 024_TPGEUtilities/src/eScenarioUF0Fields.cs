/*
 * Start, Stop and Enable are 0 to 2, as in eScenarioSquitterSFields, and RL, AQ and BDS are 3 to
 * 5.
 */
namespace TPGEUtilities
{
    public enum eScenarioUF0Fields { Start, Stop, Enable, RL, AQ, BDS }
}
