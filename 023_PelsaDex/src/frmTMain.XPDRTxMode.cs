// frmTMain's transponder test start and stop: the periodic queries of the transmit mode started as the DME's are, the receiver's switches at start and stop, and the fan controller's serial port, for which the code defines nothing.
namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Starts the transponder transmit mode's periodic queries as the DME's start: the replay timer restarted and
        /// the worker run again when it has finished.
        /// </summary>
        private void BeginPeriodicQueriesXPDRTxMode()
        {
            cwatch.Reset();
            cwatch.Start();
            if ((backXPDRTxMode != null) && (!backXPDRTxMode.IsBusy))
                backXPDRTxMode.RunWorkerAsync();
        }

        /// <summary>
        /// The receiver's switches when the transponder test starts (true) or stops (false). No switch setting for
        /// it is defined anywhere, so the receiver keeps its mask.
        /// </summary>
        private void XPDRRcvrInitializeSwitches(bool bSingleSwitch)
        {
        }

        /// <summary>
        /// The fan controller's serial port. No port, speed or detection exchange is defined for it, so no controller
        /// is ever found and the temperature is not read.
        /// </summary>
        private void OpenTemperatureControlSerialPort()
        {
        }
    }
}
