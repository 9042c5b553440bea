/*
 * Code 4 is unused. The interrogation filters at 5 and 6 are the ATCRBS and Mode S reply filters
 * plus 4.
 */
namespace TPGEUtilities
{
    public enum eScopeSignalFilter
    { NoFilter, ATCRBSReply, ModeSReply, DMEY, ATCRBSInterrogation = 5, ModeSInterrogation, DMEX }
}
