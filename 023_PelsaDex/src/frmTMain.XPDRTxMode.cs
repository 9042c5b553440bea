// frmTMain's transponder test start and stop: the periodic queries of the transmit mode (the stored replies read for the transponder screen) started as the DME's are, the receiver's switches at start and stop, and the fan controller's serial port, for which the code defines nothing.
using System.ComponentModel;
using System.Threading;

namespace PelsaDex
{
    public partial class frmTMain
    {
        // The SDX test mode the periodic queries were started for, and a start asked while the worker was still busy.
        private int XPDRTxTestMode;
        private bool PendingRunPeriodicQueriesXPDRTxMode;

        /// <summary>
        /// Starts the transponder transmit mode's periodic queries as the DME's start: the replay timer restarted and
        /// the worker run again when it has finished.
        /// </summary>
        private void BeginPeriodicQueriesXPDRTxMode()
        {
            cwatch.Reset();
            cwatch.Start();
            XPDRTxTestMode = tpgeXPDRSDX.cboTestMode.SelectedIndex;
            PendingRunPeriodicQueriesXPDRTxMode = true;
            if ((backXPDRTxMode != null) && (!backXPDRTxMode.IsBusy))
            {
                PendingRunPeriodicQueriesXPDRTxMode = false;
                backXPDRTxMode.RunWorkerAsync();
            }
        }

        /// <summary>
        /// At the SDX's periodic queries rate, until cancelled, the replies the receiver stored are read for the
        /// transponder screen, as the test mode has them: double interrogation (1) its counts by type and last reply,
        /// the interrogation table (2) its last reply, the others the last reply.
        /// </summary>
        private void DoPeriodicQueriesXPDRTxMode(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                if (cwatch.ElapsedMilliseconds >= tpgeXPDRSDX.PeriodicQueriesRate)
                {
                    cwatch.Reset();
                    cwatch.Start();
                    switch (XPDRTxTestMode)
                    {
                        case 1:
                            FromUIToDB_GetDBLCountByType();
                            FromUIToDB_GetDBLLastRcvdReplyFrame();
                            break;
                        case 2:
                            FromUIToDB_GetITableLastRcvdReplyFrame();
                            break;
                        default:
                            FromUIToDB_GetLastRcvdReplyFrame();
                            break;
                    }
                }
                if (worker.CancellationPending)
                    e.Cancel = true;
                Thread.Sleep(10);
            }
        }

        private void backXPDRTxMode_DoWork(object sender, DoWorkEventArgs e)
        {
            DoPeriodicQueriesXPDRTxMode((BackgroundWorker)sender, e);
        }

        private void backXPDRTxMode_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (PendingRunPeriodicQueriesXPDRTxMode)
            {
                PendingRunPeriodicQueriesXPDRTxMode = false;
                backXPDRTxMode.RunWorkerAsync();
            }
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
