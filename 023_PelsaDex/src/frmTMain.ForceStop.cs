// The running test stopped before the remote command moves between the SDX (transponder) and DME pages: each page's start/stop switch turned off.
namespace PelsaDex
{
    public partial class frmTMain
    {
        private void System_ForceStopRunningTest()
        {
            if (tpgeXPDRSDX != null)
                tpgeXPDRSDX.chkStartStop.Checked = false;
            if (tpgeDMETx != null)
                tpgeDMETx.chkStartStop.Checked = false;
        }
    }
}
