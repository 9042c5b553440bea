/*
 * Start, Enable and Parameter are 0 to 2 here, but eScenarioPosWayFields gives them 5, 3 and 4.
 */
namespace TPGEUtilities
{
    public enum eScenarioWayFields { Start, Enable, Parameter }
}
