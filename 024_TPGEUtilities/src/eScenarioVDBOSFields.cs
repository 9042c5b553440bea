/*
 * Start is 0 and the default value; Enable is 1.
 */
namespace TPGEUtilities
{
    public enum eScenarioVDBOSFields { Start, Enable }
}
