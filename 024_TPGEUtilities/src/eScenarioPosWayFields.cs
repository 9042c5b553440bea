/*
 * Altitude, Latitude and Longitude are 0 to 2, then Enable, Parameter and Start are 3 to 5.
 */
namespace TPGEUtilities
{
    public enum eScenarioPosWayFields { Altitude, Latitude, Longitude, Enable, Parameter, Start }
}
