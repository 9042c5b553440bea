/*
 * Three position types numbered 0 to 2; ADSB is 0 and the default value.
 */
namespace TPGEUtilities
{
    public enum eTISBPosType { ADSB, Fine, Coarse }
}
