/*
 * Shuts down the main form. When called with disposing true and a non-null component container, it
 * closes named external processes, sends stop commands to the kernel, unchecks any open
 * transmitter or ATG start/stop controls, and then stops the interpreter agent and its worker
 * threads. The window hook and the failure log are released on every call, then base disposal
 * runs.
 */
namespace PelsaDex
{
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using DorbeVan;
    using SoltaVel;
    using TPGEFruitPower;
    using TPGEMessage;
    using AlvaLor;
    using TPGEUtilities;
    using SYTATIX;
    using TalsaVex;
    using CYVIDOR;
    using NumericEntry;

    public partial class frmTMain : Form
    {
        protected override void Dispose(bool disposing)
        {
            // All of the process, kernel and thread shutdown below runs only on this path. If
            // components is null, none of it runs, even on an explicit Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.ClosePendingProcess("osk");
                this.ClosePendingProcess("AcroRd32");
                // Scope mode is switched off only when the scope screen object exists. The other
                // kernel stop calls below are sent unconditionally.
                if (this.tpgeMeasScope != null)
                {
                    FromUIToKernel.ScopeMode_ScopeModeOnOff(0);
                }
                FromUIToKernel.ATELines_StartStopATEFIFO(0);
                FromUIToKernel.ReceiverSettings_RcvdOnOff(0);
                FromUIToKernel.Instrument_SetOwnPosBroadcasting(0, 0, "", 0);
                if (currentScenario != null)
                {
                    this.RefreshControls(currentScenario, 0x3a.ToString(), "", "", new byte[1]);
                }
                if (this.tpgeTxDO260 != null)
                {
                    this.tpgeTxDO260.chkStartStop.Checked = false;
                }
                if (this.transmitterScreen != null)
                {
                    this.transmitterScreen.chkStartStop.Checked = false;
                }
                if (this.tcasATGMode != null)
                {
                    if (this.tcasATGMode.IsConnected)
                    {
                        FromUIToKernel.Instrument_ABTGDisconnect(false);
                    }
                    if (this.tcasATGMode.chkStartStop.Checked)
                    {
                        this.RefreshControls(this.tcasATGMode.chkStartStop, "", "0", "", null);
                    }
                }
                // A fixed 500 ms pause separates the stop commands above from the socket handling
                // below.
                Thread.Sleep(500);
                if ((KernelConversationHandle.sClient != null) && KernelConversationHandle.sClient.Connected)
                {
                    KernelConversationHandle.GetSocketExceptionError("", false);
                }
                // The agent is asked to stop and given 500 ms before the threads are aborted. Each
                // Join waits at most 500 ms, so disposal cannot block indefinitely on a thread.
                this.agentInterpret.RequestStop();
                Thread.Sleep(500);
                if (this.threadInterpret != null)
                {
                    this.threadInterpret.Abort();
                    this.threadInterpret.Join(500);
                }
                if (this.threadDoCommands != null)
                {
                    this.threadDoCommands.Abort();
                    this.threadDoCommands.Join(500);
                }
            }
            // This runs for both disposing values. Resetting ptrHook to Zero makes a second
            // Dispose skip the unhook.
            if (this.ptrHook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(this.ptrHook);
                this.ptrHook = IntPtr.Zero;
            }
            if (this.sw_mylogfails != null)
            {
                this.sw_mylogfails.Flush();
                this.sw_mylogfails.Close();
            }
            base.Dispose(disposing);
        }
    }
}
