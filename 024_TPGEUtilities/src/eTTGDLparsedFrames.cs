/*
 * Seven members numbered 0 to 6, from SquitterID to TimeStamp.
 */
namespace TPGEUtilities
{
    public enum eTTGDLparsedFrames
    {
        SquitterID, RawID, TypeMessage, Data, LocationStatus, Address, TimeStamp
    }
}
