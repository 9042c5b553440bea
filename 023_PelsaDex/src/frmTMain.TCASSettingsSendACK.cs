/*
 * Sends the kernel an ACK for a TCAS settings message, wakes a waiting background process when
 * flagged, and logs a timestamped line.
 */
using System;
using System.Threading;
using TPGEUtilities;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        void TCASSystemSettings_SendACK(byte source)
        {
            // A source of 8 gets no ACK, but the wake-up and log below still run.
            if (source != 8)
            {
                if (ScenarioMode == eTTGScenarioMode.SCENARIO)
                {
                    FromUIToKernel.Acknowledge_ACK(source, "*");
                }
                else
                {
                    // Outside scenario mode, OEM index 9 gets "." and every other index gets "*".
                    FromUIToKernel.Acknowledge_ACK(source, mytools.OEMSelectIndex == 9 ? "." : "*");
                }
            }

            if (doBackProcessWaitOne == true)
            {
                System.Threading.Thread.Sleep(10);
                doBackProcess.Set();
            }

            TTGInterface_Messages(DateTime.Now.ToString() + " - Update Power Mode. Invalid Operation.", true);
        }
    }
}
