// The high power mode step (BeginWaitingForHighPowerReady), which the scenario, power mode and reset code call: the mode sent to the DSP, its acknowledgement awaited as the transmission mode step does.
using System.ComponentModel;
using System.Threading;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Sends the power mode (the scenario's power mode index) and waits for its acknowledgement;
        /// without a kernel or its versions only the waiting sender is released.
        /// </summary>
        public void BeginWaitingForHighPowerReady(byte mode)
        {
            if (KernelConnected() && VersionsAnswered && !backWaitingForHighPwr.IsBusy)
            {
                SetTARAStandByProgressBar("Power Mode");

                collectioncmdHexAcknowledgement.Clear();
                collectionDSPIDAcknowledgement.Clear();
                DSPIDAcknowledgement = 12;
                cmdHexAcknowledgement = "";
                AddToCollectionCmdHexAcknowledgement = true;

                FromUIToKernel.Debugging_HighPower0dbM(mode);

                StartStandBy.Reset();
                StartStandBy.Start();

                backWaitingForHighPwr.RunWorkerAsync();
            }
            else if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }
        }

        private void backWaitingForHighPwr_DoWork(object sender, DoWorkEventArgs e)
        {
            // "440C": the power mode message's ID and sub-ID
            while (!collectioncmdHexAcknowledgement.Contains("440C") &&
                    (StartStandBy.ElapsedMilliseconds <= (int)WaitTime.Timeout10sec))
            {
                Thread.Sleep(5);
            }
        }

        private void backWaitingForHighPwr_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            AddToCollectionCmdHexAcknowledgement = false;
            SetTARAStandByProgressBar("");

            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }
        }
    }
}
