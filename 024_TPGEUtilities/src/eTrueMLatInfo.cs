/*
 * Altitude, Latitude and Longitude are 0 to 2, Power is 3 and OnOff is 4.
 */
namespace TPGEUtilities
{
    public enum eTrueMLatInfo { Altitude, Latitude, Longitude, Power, OnOff }
}
