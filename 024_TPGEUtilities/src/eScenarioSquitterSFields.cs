/*
 * Start, Stop, Enable and Power are 0 to 3 here, but eScenarioUATADSBFields numbers them 4 to 7.
 */
namespace TPGEUtilities
{
    public enum eScenarioSquitterSFields { Start, Stop, Enable, Power, Rate }
}
