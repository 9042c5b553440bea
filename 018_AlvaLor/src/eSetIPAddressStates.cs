/*
 * Declares 26 states without explicit values, so each state takes its position: Begin is 0, End is
 * 9, start is 10 and ResetSystemInConsequence is 25.
 */
namespace AlvaLor
{
    public enum eSetIPAddressStates
    {
        /// <summary>
        /// Names that differ only in case are distinct members with different values, such as
        /// ReportToDSP (1) and reportToDSP (11). Inserting or reordering a name shifts every later
        /// value.
        /// </summary>
        Begin,
        ReportToDSP,
        WaitingAck,
        NetSH,
        ProcessHasExited,
        RebootDevice,
        RebootKernel,
        FailedSet,
        Delay,
        End,
        // the front end's steps of the same sequence
        start, reportToDSP, connectionToNewIP, waitingDSPNetworkInfo, waitingSaveIPFinished, rebootingKernel,
        done, failedConnectionToNewIP, checkingCompletion, waitingAnsweringVersions, Init,
        SetDefaultDSPNetworkConnection, WaitingForSetReply, SetADAPTERReportingError, Exit,
        ResetSystemInConsequence,
    }
}
