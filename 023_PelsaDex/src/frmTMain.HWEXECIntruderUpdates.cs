/*
 * Runs a hardware-executed scenario and turns intruder packets from the hardware into scenario
 * table rows. A background worker sends scenario data in one of three ScenarioMode values. Its
 * completion handler either reports completion to the kernel or, in send-and-run mode, starts the
 * scenario and launches a second worker that polls for up to 20 seconds for the DSP
 * acknowledgement text "5389". The DSP wait ends in EndWaitingForDSPReady, which acknowledges the
 * requesting source once, resets sourceACT, starts or defers periodic intruder packet updates, and
 * releases doBackProcess. The four parsers decode Mode C, Mode A and Mode S static packets and
 * Mode C dynamic packets into the matching DataRows, then signal doScenarioMember and, when the
 * packet's flag byte is 1, the GPIB-ready reply.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using SoltaVel;
using TPGEMessage;
using TPGEReedSol;
using AlvaLor;
using TPGEUtilities;
using Timer = System.Timers.Timer;

#endregion

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Background Workers to HW Send Scenario Data and wait for acknowledge

        /// <summary>
        /// Do send TTG or HW EXE Scenario in the background
        /// </summary>
        private void backHWEXECSendScenarioData_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The worker and its event args go to TTG_SendScenario; a ScenarioMode outside these
            // three cases sends nothing.
            switch (ScenarioMode)
            {
                // TransferRGS only sends the hardware-executed scenario data and leaves
                // ScenarioStep unchanged.
                case eTTGScenarioMode.TransferRGS:
                    HWEXEC_SendScenarioData();
                    break;
                case eTTGScenarioMode.TTGSend:
                    // ScenarioStep is marked TTGSend before the send starts, here and in the
                    // TTGSendRun fallback below.
                    ScenarioStep = eScenarioAgenda.TTGSend;
                    TTG_SendScenario(worker, e);
                    break;
                case eTTGScenarioMode.TTGSendRun:
                    // When a scenario is already running and ready for UAT dynamics, only UATL
                    // data is sent and the scenario is not resent; the completion handler checks
                    // the same flag and then skips the start sequence.
                    if (IsScenarioRunningAndReadyForUATDynamic)
                        SendUATL();
                    else
                    {
                        ScenarioStep = eScenarioAgenda.TTGSend;
                        TTG_SendScenario(worker, e);
                    }
                    break;
            }
            // The argument passes through unchanged; in TTGSend mode the completion handler
            // unboxes it as a byte and reports to that source, so RunWorkerAsync must be given a
            // boxed byte there or the cast throws.
            e.Result = e.Argument;
        }

        /// <summary>
        /// After Send the Scenario in the background yields the result
        /// </summary>
        private void backHWEXECSendScenarioData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ScenarioMode is read again here rather than captured when the worker started, so it
            // must stay unchanged while the worker runs.
            switch (ScenarioMode)
            {
                case eTTGScenarioMode.TransferRGS:
                    // Cancelling the idle waiter worker, if it is still spinning, makes its
                    // completion handler run, which refreshes the controls with
                    // ReadyToRecDataFailed.
                    if (backWaitHWSendDataComplete != null
                        && backWaitHWSendDataComplete.IsBusy) backWaitHWSendDataComplete.CancelAsync();
                    FromUIToKernel_Scenario_HWEXECCompleted();
                    currentScenario.EnableControls(true);
                    ThruCollectionForEnablingSoftKeys();
                    // doBackProcess is signalled only when doBackProcessWaitOne is set; the same
                    // guard closes the other branches and EndWaitingForDSPReady.
                    if (doBackProcessWaitOne)
                        doBackProcess
                            .Set();
                    break;
                case eTTGScenarioMode.TTGSend:
                    if (backWaitHWSendDataComplete != null
                        && backWaitHWSendDataComplete.IsBusy) backWaitHWSendDataComplete.CancelAsync();
                    // TTG will signal back if the LSTransfer update the DSP and add files is ok.
                    SetTARAStandByProgressBar("", false, false);
                    // e.Result is the worker argument passed through by DoWork, used as the source
                    // byte for the completion report with "*".
                    FromUIToKernel_Scenario_RGSCompleted((byte)e.Result, "*");
                    currentScenario.EnableControls(true);
                    ThruCollectionForEnablingSoftKeys();
                    if (doBackProcessWaitOne)
                        doBackProcess
                            .Set();
                    break;
                case eTTGScenarioMode.TTGSendRun:
                    // if all goes smoothly, the System should wait until cmdHexAcknowledgement has this value 5389 for at most...like 20 seconds plenty of time for a scenario to run its course - so cmdHexAcknowledgement = "5389"
                    if (!IsScenarioRunningAndReadyForUATDynamic && !e.Cancelled) // this parameter may change if we needed to abort the execution
                    {
                        // If needed due to Fusion or Squitter scenarios, UATL is started here
                        if (ScenarioMode == eTTGScenarioMode.TTGSendRun &&
                            (scenarioRunning == eScenarioType.Fusion ||
                             scenarioRunning == eScenarioType.ADSBOutput ||
                             scenarioRunning == eScenarioType.ADSBOutputFusion ||
                             scenarioRunning == eScenarioType.Standard && currentScenario.ScenarioType == eScenarioType.UATDynamicAllMessages))
                            if (LUATDynamics.Count > 0)
                                BeginDoUATL();
                        // Starting the scenario hands control to the DSP wait, and the early
                        // return skips the doBackProcess signal below, which EndWaitingForDSPReady
                        // issues once the acknowledgement arrives or times out. The UATL start
                        // just above applies to Fusion, ADSBOutput and ADSBOutputFusion runs, or
                        // to a Standard run whose scenario type is UATDynamicAllMessages (&& binds
                        // tighter than ||), and only when LUATDynamics is non-empty.
                        HWEXEC_StartScenario();
                        return;
                    }
                    else if (e.Cancelled)
                    {
                        // A cancelled send is reported as an abort: a message is logged, the
                        // controls are refreshed as ReadyToRecDataFailed, the progress bar is
                        // cleared and the controls are re-enabled.
                        TTGInterface_Messages(
                            DateTime.Now.ToString() +
                            " - Scenario execution was aborted. Some problem identified when sending data.", false);
                        // new byte[1] passes a single zero byte, while the waiter's completion
                        // handler passes { 1 }.
                        RefreshControls(currentScenario, ((short)Commands.ReadyToRecDataFailed).ToString(), "", "", new byte[1]);
                        SetTARAStandByProgressBar("", false, false);
                        currentScenario.EnableControls(true);
                        ThruCollectionForEnablingSoftKeys();
                        if (sourceACT != (byte)eSource.NoSource)
                        {
                            // The requesting source gets "?", and sourceACT is reset so no later
                            // handler acknowledges it a second time.
                            FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                            sourceACT = (byte)eSource.NoSource;
                        }
                    }
                    // Reached after a cancelled send, or when the run was already ready for UAT
                    // dynamics and only UATL was sent; neither case starts the scenario.
                    if (doBackProcessWaitOne)
                        doBackProcess
                            .Set();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// for errors or termination to determine what went wrong, i.e. was the TMessage Command Code 47 (Execute Test) received by the DSP ???
        /// </summary>
        /// <param name="result">true if and only if "0x5389"</param>
        private void EndWaitingForDSPReady(bool result)
        {
            // Stops the stopwatch that bounded the DSP poll; BeginWaitingForDSPReady resets and
            // restarts it for the next wait.
            StartStandBy.Stop();
            switch (ScenarioMode)
            {
                case eTTGScenarioMode.TransferRGS:
                    // A non-TISI scenario with queued data packets enables PeriodicDataPacketMsg
                    // and sends the first update at once. Otherwise the update is deferred by
                    // setting WaitingForTISISyncronization, and TISITriggerSendPacket performs the
                    // same three steps later. This branch ignores result.
                    if (HwexecDataPacketMessage.Length > 0 &&
                        !IsTISIScenario)
                    {
                        PeriodicDataPacketMsg.Enabled = true;
                        DoHwexecModeSIntruderUpdate();
                        WaitingForTISISyncronization = false;
                    }
                    else
                        WaitingForTISISyncronization = true;
                    break;
                case eTTGScenarioMode.TTGSend:
                    SetTARAStandByProgressBar("", false, false);
                    if (sourceACT != (byte)eSource.NoSource)
                    {
                        // result selects "*" for an acknowledgement or "?" for a timeout or busy
                        // worker; sourceACT is reset right after, so the report is made at most
                        // once.
                        FromUIToKernel_Scenario_RGSCompleted(sourceACT, result ? "*" : "?");
                        sourceACT = (byte)eSource.NoSource;
                    }
                    break;
                case eTTGScenarioMode.TTGSendRun:
                    SetTARAStandByProgressBar("", false, false);
                    if (currentScenario != null)
                        currentScenario.EnableControls(true);
                    ThruCollectionForEnablingSoftKeys();
                    if (sourceACT != (byte)eSource.NoSource)
                    {
                        // On success the character depends on the OEM selection: "." when
                        // mytools.OEMSelectIndex is ceLRU, "*" otherwise; a failure sends "?".
                        FromUIToKernel.Acknowledge_ACK(sourceACT, result ? (mytools.OEMSelectIndex == (byte)eOEM.ceLRU ? "." : "*") : "?");
                        sourceACT = (byte)eSource.NoSource;
                    }
                    break;
                default:
                    break;
            }
            // Restores the cursor that HWEXEC_StartScenario set to WaitCursor, using Hand when
            // touch controls are active.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            if (doBackProcessWaitOne)
                doBackProcess.Set();
        }

        /// <summary>
        /// Use a BackgroundWorker for resources needed to remain busy while waiting for the DSP signal to nit use E093 
        /// </summary>
        public void BeginWaitingForDSPReady()
        {
            // A new wait starts only when the worker exists and is idle. If it is null or busy,
            // the wait is reported as failed at once through EndWaitingForDSPReady(false), so both
            // cases end through the same method.
            if (backWaitingForDSP != null && !backWaitingForDSP.IsBusy)
            {
                // The kernel is asked to start the scenario before the stopwatch restarts, so the
                // 20-second limit counts from the start request.
                FromUIToKernel.Scenario_Start();
                StartStandBy.Reset();
                StartStandBy.Start();
                DSPIDAcknowledgement = (byte)Commands.ExecuteTest;
                // The acknowledgement text must be cleared before polling, because a leftover
                // "5389" from an earlier run would end the new wait at once with success.
                cmdHexAcknowledgement = String.Empty;
                backWaitingForDSP.RunWorkerAsync();
            }
            else
                EndWaitingForDSPReady(false);
        }

        /// <summary>
        /// Actual wait for DSP ready
        /// </summary>
        private void WaitingForDSPReady(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Polls every 10 ms until the acknowledgement text, written elsewhere, contains "5389"
            // or StartStandBy passes 20000 ms. There is no cancellation check, so the loop lasts
            // at most about 20 seconds.
            while (!cmdHexAcknowledgement.Contains("5389")
                   && StartStandBy.ElapsedMilliseconds <= 20000)
                Thread.Sleep(10);
            // The result is tested again after the loop, so a timeout gives false and a match
            // gives true; a match arriving at 19990 ms still counts.
            e.Result =
                cmdHexAcknowledgement.Contains(
                    "5389"); // in theory should leave this loop only when "OK" and "X" or due to exceeding time
        }

        /// <summary>
        /// Do work in the background to wait for DSP Acknoledgement.
        /// </summary>
        private void backWaitingForDSP_DoWork(object sender, DoWorkEventArgs e)
        {
            // BackgroundWorker runs this poll off the UI thread, and the boolean result reaches
            // backWaitingForDSP_RunWorkerCompleted.
            WaitingForDSPReady(sender as BackgroundWorker, e);
        }

        /// <summary>
        /// Performs the TransferRGS start that EndWaitingForDSPReady deferred: it enables the
        /// periodic packet timer, sends an intruder update and clears WaitingForTISISyncronization.
        /// </summary>
        public void TISITriggerSendPacket()
        {
            PeriodicDataPacketMsg.Enabled = true;
            DoHwexecModeSIntruderUpdate();
            WaitingForTISISyncronization = false;
        }


        /// <summary>
        /// Process the regsult when Waiting for DSP is completed
        /// </summary>
        private void backWaitingForDSP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Unboxes the poll result; if DoWork threw, reading e.Result throws instead, because
            // the completion args rethrow a stored error.
            EndWaitingForDSPReady((bool)e.Result);
        }

        /// <summary>
        /// Actually Calling the FromUitoKernel.Scenario_Start
        /// </summary>
        private void HWEXEC_StartScenario()
        {
            // The wait cursor stays until EndWaitingForDSPReady resets it.
            Cursor = Cursors.WaitCursor;
            if (ScenarioMode == eTTGScenarioMode.TransferRGS && HwexecDataPacketMessage.Length > 0)
            {
                // With queued packets in TransferRGS mode, the offset is rewound to 0 so updates
                // begin at the first packet. One update is sent before the features message, and
                // mytools.ElapsedTime(5) is called before continuing.
                dataPacketOffset = 0;
                DoHwexecModeSIntruderUpdate();
                mytools.ElapsedTime(5);
            }
            double gap = Convert.ToDouble(currentScenario.dataSetScenario.Tables[0].Rows[0][0].ToString());

            // IsTISIScenario is set before the wait starts because EndWaitingForDSPReady reads it
            // to choose between immediate packet updates and TISI deferral; the same column 2
            // value is sent to the kernel below.
            IsTISIScenario = Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][2]);
            // With chkStaticTM checked the gap is sent as 0; otherwise it is multiplied by ten and
            // truncated to ushort, so 1.5 becomes 15 and 0.25 becomes 2. Columns 89 and 16 of the
            // same row supply the remaining flag and byte.
            FromUIToKernel.Scenario_Features(currentScenario.chkStaticTM.Checked ? (ushort) 0 : (ushort) (gap*10), FruitBoardNumber,
                Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][2]),
                Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][89]),
                SpecialTestNumber, Convert.ToByte(currentScenario.dataSetScenario.Tables[0].Rows[0][16]));
            // mytools.ElapsedTime(25) runs between the features message and the start request made
            // by BeginWaitingForDSPReady.
            mytools.ElapsedTime(25);
            BeginWaitingForDSPReady();
        }
        #endregion

        private void backWaitHWSendDataComplete_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Spins in 10 ms steps until CancelAsync is requested, then marks itself cancelled and
            // exits; cancellation is its only way to end.
            while (!e.Cancel)
            {
                if (worker.CancellationPending) e.Cancel = true;
                Thread.Sleep(10);
            }
        }

        private void backWaitHWSendDataComplete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs whenever the waiter ends, including after the send completion handler cancels
            // it, and refreshes the controls with ReadyToRecDataFailed and a single byte of 1.
            RefreshControls(currentScenario, ((short)Commands.ReadyToRecDataFailed).ToString(), "", "", new byte[] { 1 });
        }

        #region Update Scenario Intruder Controls based on Byte data (Modes: C, S, and A) Static & Dynamic Intruders

        /*** This parsed data has been extracted from the Primary object, hence it is unDone to make it work with the same structure added into the Collections and parsed
         *   the sequence in which static and dynamic objects are sent is the important element for the remaining importantt elements of the update which is where the need of restructure
         *   also the use of data tables and their union to generate the scenario data packets, import, exports and everthing else now has to work off the complete copy of executed commands rather than sent commands.   
         ***/

        public void HWEXEC_UpdateModeCStaticIntruder(byte[] data)
        {
            // Offsets read below: intruder number 0-1, rt 2-5, R3 6, R4 7, reply location 8,
            // quadrant 9, intensity 10-11, range 12-15, bearing 16-19, elevation 20-23, channel
            // 24, transmitter type 25, stop time 26-27, start time 28-29 and ready flag 30, so the
            // packet needs at least 31 bytes.
            byte readyForTheDataPacketReply = 0;
            try
            {
                byte[] int24 = new byte[4];
                // Two-byte fields are assembled big-endian: bytes 0x01, 0x02 give intruder 258.
                short IntruderNumber = (short)(data[0] << 8 | data[1]);
                Buffer.BlockCopy(data, 2, int24, 0, 4);
                // rt and the three float fields go through BitConverter and so use host byte
                // order, unlike the big-endian shorts; the 4-byte int24 buffer is reused for each
                // of them.
                int rt = BitConverter.ToInt32(int24, 0);
                byte R3 = data[6];
                byte R4 = data[7];
                byte ReplyLocation = data[8];
                byte ReplyQuadrant = data[9];
                double Latitude = 0.0;
                double Longitude = 0.0;
                short IntensityLevel = (short)(data[10] << 8 | data[11]);
                // The intensity arrives as a positive magnitude and is stored negated: bytes 0x00,
                // 0x45 give 69, stored as -69.
                IntensityLevel = (short)(IntensityLevel * (-1));
                Buffer.BlockCopy(data, 12, int24, 0, 4);
                double Range = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 16, int24, 0, 4);
                double Bearing = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 20, int24, 0, 4);
                double Elevation = BitConverter.ToSingle(int24, 0);
                // A channel byte of 1 is replaced by 0 when TxReleaseNumber is one of the listed
                // releases; any other byte, or any other release, is kept as received.
                byte ChannelUat = data[24] == 1 &&
                                    (TxReleaseNumber == 1 || TxReleaseNumber == 2 || TxReleaseNumber == 3 ||
                                        TxReleaseNumber == 4 ||
                                        TxReleaseNumber == 5 || TxReleaseNumber == 6 || TxReleaseNumber == 7 ||
                                        TxReleaseNumber == 8 || TxReleaseNumber == 9 || TxReleaseNumber == 20 ||
                                        TxReleaseNumber == 21 || TxReleaseNumber == 50 || TxReleaseNumber == 51 ||
                                        TxReleaseNumber == 52 ||
                                        TxReleaseNumber == 53 || TxReleaseNumber == 54 || TxReleaseNumber == 55 ||
                                        TxReleaseNumber == 80 || TxReleaseNumber == 85) ? (byte)0 : data[24];
                byte TransmitterType = data[25];
                short ReplyStopTimeMS = (short)(data[26] << 8 | data[27]);
                short ReplyStartTimeUs = (short)(data[28] << 8 | data[29]);
                readyForTheDataPacketReply = data[30];

                // GetIntruder can return several rows for one intruder number, and all of them get
                // the same values. An empty result leaves the table untouched, while the
                // special-test and ready-flag handling still run.
                DataRow[] rows = currentScenario.GetIntruder(IntruderNumber, eIType.Static);

                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].BeginEdit();
                    rows[i][1] = "Mode C";
                    rows[i][2] = true;
                    rows[i][14] = R3;
                    rows[i][15] = R4;
                    rows[i][36] = mytools.GetTxChannelName(ChannelUat);
                    rows[i][51] = mytools.GetReplyLocationName(ReplyLocation);
                    rows[i][52] = mytools.GetReplyQuadrantName(ReplyQuadrant);
                    rows[i][53] = mytools.GetReplyLocationName(ReplyLocation);
                    rows[i][54] = mytools.GetReplyQuadrantName(ReplyQuadrant);
                    rows[i][11] = IntensityLevel;
                    rows[i][12] = IntensityLevel;
                    rows[i][8] = Range;
                    rows[i][7] = Bearing;
                    rows[i][6] = Elevation;
                    // rt holds four 3-bit fields and a flag: bits 0-2 go to column 22, bits 3-5 to
                    // 21, bits 6-8 to 20, bits 9-11 to 19 and bit 14 to column 23. For rt = 668
                    // (octal 1234) the columns get 4, 3, 2, 1 and false.
                    rows[i][22] = (short)((rt & 7));
                    rows[i][21] = (short)((rt & 56) >> 3);
                    rows[i][20] = (short)((rt & 448) >> 6);
                    rows[i][19] = (short)((rt & 3584) >> 9);
                    rows[i][23] = Convert.ToBoolean((short)((rt & 16384) >> 14));
                    rows[i][13] = TransmitterType;
                    rows[i][48] = ReplyStopTimeMS;
                    rows[i][49] = ReplyStartTimeUs;

                    // do the slant range if desires
                    mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked, Range, Bearing, Elevation,
                        mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude,
                        ref Latitude, ref Longitude);
                    // The position is computed from range, bearing and elevation relative to
                    // own-ship altitude, latitude and longitude, using slant range when
                    // chkSlantRange is checked.
                    rows[i][38] = Latitude;
                    rows[i][39] = Longitude;
                    rows[i].EndEdit();
                }
                // Under the MRTFM special test the intensity picks a narrower test: -69 gives
                // WeakDTMROP, -52 gives MidDTMROP and -33 gives StrongDTMROP, set in both the
                // combo box and SpecialTestNumber. Any other level leaves MRTFM selected.
                if (SpecialTestNumber == (short)eSpecialTest.MRTFM)
                {
                    if (IntensityLevel == -69)
                    {
                        currentScenario.cboSpecialTest.SelectedIndex = (int)eSpecialTest.WeakDTMROP;
                        SpecialTestNumber = (int)eSpecialTest.WeakDTMROP;
                    }
                    if (IntensityLevel == -52)
                    {
                        currentScenario.cboSpecialTest.SelectedIndex = (int)eSpecialTest.MidDTMROP;
                        SpecialTestNumber = (short)eSpecialTest.MidDTMROP;
                    }
                    if (IntensityLevel == -33)
                    {
                        currentScenario.cboSpecialTest.SelectedIndex = (int)eSpecialTest.StrongDTMROP;
                        SpecialTestNumber = (int)eSpecialTest.StrongDTMROP;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from parsing or from the row updates are shown through
                // ShowErrorIndicator and are not rethrown.
                ShowErrorIndicator(txtMenuName, "Message Packet Parse - Update Mode C Static -" + ex.Message, "Commands Failed",true);
            }
            finally
            {
                // The flag is read again from the packet, so the GPIB-ready reply depends on byte
                // 30 itself and not on how far the try block got. doScenarioMember is set in
                // finally so it is still signalled when the update in the try block failed.
                readyForTheDataPacketReply= data[30];
                if (readyForTheDataPacketReply == 1)
                    FromUIToKernel.HWEXEC_ReadytoSendGPIBReady();
                doScenarioMember.Set(); // Now it could be the case that Dynamic objects are not later part of data and this stops here.
            }
        }

        public void HWEXEC_UpdateModeAStaticIntruder(byte[] data)
        {
            // Reads the same 31-byte layout as HWEXEC_UpdateModeCStaticIntruder and writes the
            // same static-table columns; only the MRTFM handling below differs.
            byte readyForTheDataPacketReply = 0;
            try
            {
                byte[] int24 = new byte[4];
                short IntruderNumber = (short)(data[0] << 8 | data[1]);
                Buffer.BlockCopy(data, 2, int24, 0, 4);
                int rt = BitConverter.ToInt32(int24, 0);
                byte R3 = data[6];
                byte R4 = data[7];
                byte ReplyLocation = data[8];
                byte ReplyQuadrant = data[9];
                double Latitude = 0.0;
                double Longitude = 0.0;
                short IntensityLevel = (short)(data[10] << 8 | data[11]);
                IntensityLevel = (short)(IntensityLevel * (-1));
                Buffer.BlockCopy(data, 12, int24, 0, 4);
                double Range = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 16, int24, 0, 4);
                double Bearing = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 20, int24, 0, 4);
                double Elevation = BitConverter.ToSingle(int24, 0);
                byte ChannelUat = data[24] == 1 &&
                                    (TxReleaseNumber == 1 || TxReleaseNumber == 2 || TxReleaseNumber == 3 ||
                                        TxReleaseNumber == 4 ||
                                        TxReleaseNumber == 5 || TxReleaseNumber == 6 || TxReleaseNumber == 7 ||
                                        TxReleaseNumber == 8 || TxReleaseNumber == 9 || TxReleaseNumber == 20 ||
                                        TxReleaseNumber == 21 || TxReleaseNumber == 50 || TxReleaseNumber == 51 ||
                                        TxReleaseNumber == 52 ||
                                        TxReleaseNumber == 53 || TxReleaseNumber == 54 || TxReleaseNumber == 55 ||
                                        TxReleaseNumber == 80 || TxReleaseNumber == 85) ? (byte)0 : data[24];
                byte TransmitterType = data[25];
                short ReplyStopTimeMS = (short)(data[26] << 8 | data[27]);
                short ReplyStartTimeUs = (short)(data[28] << 8 | data[29]);
                readyForTheDataPacketReply = data[30];

                DataRow[] rows = currentScenario.GetIntruder(IntruderNumber, eIType.Static);

                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].BeginEdit();
                    rows[i][1] = "Mode C";
                    rows[i][2] = true;
                    rows[i][14] = R3;
                    rows[i][15] = R4;
                    rows[i][36] = mytools.GetTxChannelName(ChannelUat);
                    rows[i][51] = mytools.GetReplyLocationName(ReplyLocation);
                    rows[i][52] = mytools.GetReplyQuadrantName(ReplyQuadrant);
                    rows[i][53] = mytools.GetReplyLocationName(ReplyLocation);
                    rows[i][54] = mytools.GetReplyQuadrantName(ReplyQuadrant);
                    rows[i][11] = IntensityLevel;
                    rows[i][12] = IntensityLevel;
                    rows[i][8] = Range;
                    rows[i][7] = Bearing;
                    rows[i][6] = Elevation;
                    rows[i][22] = (short)((rt & 7));
                    rows[i][21] = (short)((rt & 56) >> 3);
                    rows[i][20] = (short)((rt & 448) >> 6);
                    rows[i][19] = (short)((rt & 3584) >> 9);
                    rows[i][23] = Convert.ToBoolean((short)((rt & 16384) >> 14));
                    rows[i][13] = TransmitterType;
                    rows[i][48] = ReplyStopTimeMS;
                    rows[i][49] = ReplyStartTimeUs;

                    // do the slant range if desires
                    mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked, Range, Bearing, Elevation,
                        mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude,
                        ref Latitude, ref Longitude);
                    rows[i][38] = Latitude;
                    rows[i][39] = Longitude;
                    rows[i].EndEdit();
                }
                // Under MRTFM, this parser switches the special test to ValidNoA whatever the
                // intensity level.
                if (SpecialTestNumber == (short)eSpecialTest.MRTFM)
                {
                    currentScenario.cboSpecialTest.SelectedIndex = (int)eSpecialTest.ValidNoA;
                    SpecialTestNumber = (int)eSpecialTest.ValidNoA;
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Message Packet Parse - Update Mode C Static -" + ex.Message, "Commands Failed",true);
            }
            finally
            {
                // As in the Mode C parser, byte 30 decides the GPIB-ready reply, and
                // doScenarioMember is set from finally.
                readyForTheDataPacketReply = data[30];
                if (readyForTheDataPacketReply == 1)
                    FromUIToKernel.HWEXEC_ReadytoSendGPIBReady();
                doScenarioMember.Set();
            }
        }
        
        public void HWEXEC_UpdateModeSStaticIntruder(byte[] data)
        {
            // Offsets read below: intruder number 0-1, rt 2-5, R1-R4 6-9, transponder type 10,
            // default reply position 11, intensity 13-14, range 15-18, bearing 19-22, elevation
            // 23-26, channel 27, transmitter type 28, stop time 29-30, start time 31-32 and ready
            // flag 33, so the packet needs at least 34 bytes.
            byte readyForTheDataPacketReply = 0;
            try
            {
                byte[] int24 = new byte[4];
                short IntruderNumber = (short)(data[0] << 8 | data[1]);
                Buffer.BlockCopy(data, 2, int24, 0, 4);
                int rt = BitConverter.ToInt32(int24, 0);
                // The ID is rt shifted left one byte, OR'ed with the intruder number plus the
                // dynamic intruder count: rt = 0x12, intruder 2 and numDynamic 3 give 0x1205. The
                // same value goes to column 3 and into every table added below.
                uint icaoID = (uint)((rt << 8) | (IntruderNumber + (int)currentScenario.numDynamic.Value));
                byte R1 = data[6];
                byte R2 = data[7];
                byte R3 = data[8];
                byte R4 = data[9];
                byte xpdrType = data[10];
                byte DefaultRIPos = data[11];
                double Latitude = 0.0;
                double Longitude = 0.0;
                short IntensityLevel = (short)(data[13] << 8 | data[14]);
                IntensityLevel = (short)(IntensityLevel * (-1));
                Buffer.BlockCopy(data, 15, int24, 0, 4);
                double Range = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 19, int24, 0, 4);
                double Bearing = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 23, int24, 0, 4);
                double Elevation = BitConverter.ToSingle(int24, 0);
                byte ChannelUat = data[27] == 1 &&
                                    (TxReleaseNumber == 1 || TxReleaseNumber == 2 || TxReleaseNumber == 3 ||
                                        TxReleaseNumber == 4 ||
                                        TxReleaseNumber == 5 || TxReleaseNumber == 6 || TxReleaseNumber == 7 ||
                                        TxReleaseNumber == 8 || TxReleaseNumber == 9 || TxReleaseNumber == 20 ||
                                        TxReleaseNumber == 21 || TxReleaseNumber == 50 || TxReleaseNumber == 51 ||
                                        TxReleaseNumber == 52 ||
                                        TxReleaseNumber == 53 || TxReleaseNumber == 54 || TxReleaseNumber == 55 ||
                                        TxReleaseNumber == 80 || TxReleaseNumber == 85) ? (byte)0 : data[27];
                byte TransmitterType = data[28];
                short ReplyStopTimeMS = (short)(data[29] << 8 | data[30]);
                short ReplyStartTimeUs = (short)(data[31] << 8 | data[32]);
                readyForTheDataPacketReply = data[33];

                DataRow[] rows = currentScenario.GetIntruder(IntruderNumber, eIType.Static);

                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].BeginEdit();
                    rows[i][1] = "Mode S TCAS Only";
                    rows[i][2] = true;
                    rows[i][27] = mytools.GetRIName(R1);
                    rows[i][26] = mytools.GetRIName(R2);
                    rows[i][25] = mytools.GetSLName(R3);
                    rows[i][31] = R4;
                    // The transponder type is stored as a boolean, so any nonzero byte becomes
                    // true.
                    rows[i][4] = Convert.ToBoolean(xpdrType);
                    rows[i][36] = mytools.GetTxChannelName(ChannelUat);
                    rows[i][10] = mytools.GetReplyLocationName(DefaultRIPos);
                    rows[i][11] = IntensityLevel;
                    rows[i][12] = IntensityLevel;
                    rows[i][8] = Range;
                    rows[i][7] = Bearing;
                    rows[i][6] = Elevation;
                    rows[i][3] = icaoID;
                    rows[i][13] = TransmitterType;
                    rows[i][48] = ReplyStopTimeMS;
                    rows[i][49] = ReplyStartTimeUs;

                    // do the slant range if desires
                    mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked, Range, Bearing, Elevation,
                        mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude,
                        ref Latitude, ref Longitude);
                    rows[i][38] = Latitude;
                    rows[i][39] = Longitude;
                    rows[i].EndEdit();
                }

                // you cannot request more than 30 Coordination TABs per Static Object,, this is stored as structures.
                for (int k = 0; k < StaticCoordination.Count; k++)
                {
                    // Each coordination record carries its stop time in bytes 0-1. The start is
                    // fixed at 0, and k gives both the table slot and a 1-based sequence number.
                    byte[] rec = (byte[])StaticCoordination[k];
                    short startSeconds = 0;
                    short stopSeconds = (short)(rec[0] << 8 | rec[1]);
                    // A stop time that is negative or longer than the scenario is clamped to
                    // numSecs: bytes 0xFF, 0xFF read as -1 and become 60 in a 60-second scenario.
                    if (stopSeconds < 0 || stopSeconds > currentScenario.numSecs.Value)
                        stopSeconds = (short)currentScenario.numSecs.Value;
                    AddCoordinationTable(IntruderNumber, (short)k, icaoID, "Static", true, 1, 0, mytools.UDSCoordination, rec[2], rec[3],
                        rec[4], 0, 0, 0, rec[5], icaoID, startSeconds, stopSeconds, true, (short)(k + 1));
                }
                // as many as we want of such attractive message
                for (int k = 0; k < StaticBroadcast.Count; k++)
                {
                    byte[] rec = (byte[])StaticBroadcast[k];
                    short startSeconds = 0;
                    short stopSeconds = (short)(rec[0] << 8 | rec[1]);
                    if (stopSeconds < 0 || stopSeconds > currentScenario.numSecs.Value)
                        stopSeconds = (short)currentScenario.numSecs.Value;
                    // Broadcast records use only their stop time, and the payload arguments are
                    // passed as zero.
                    AddBroadcastTable(IntruderNumber, (short)k, icaoID, "Static", true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0,
                        0, icaoID, startSeconds, stopSeconds, (short)(k + 1));
                }
                // max as many stored in the Static Class again, Up to  8 DF16 replies can be requested
                for (int k = 0; k < StaticDF16Reply.Count; k++)
                {
                    byte[] rec = (byte[])StaticDF16Reply[k];
                    short startSeconds = 0;
                    short stopSeconds = (short)(rec[0] << 8 | rec[1]);
                    if (stopSeconds < 0 || stopSeconds > currentScenario.numSecs.Value)
                        stopSeconds = (short)currentScenario.numSecs.Value;
                    // DF16 records supply a big-endian 16-bit value from bytes 2-3 and one byte
                    // from byte 4, with 0x30 passed as a fixed argument.
                    AddDF16ReplyTable(IntruderNumber, (short)k, icaoID, "Static", true, 0, 0, 0x30, (short)((rec[2] << 8) | rec[3]),
                        rec[4], 0, 0, startSeconds, stopSeconds, (short)(k + 1));
                }
                // max as many stored in the Static Class again, Up to  8 OneShot z'es can be requested
                for (int k = 0; k < StaticUF0.Count; k++)
                {
                    byte[] rec = (byte[])StaticUF0[k];
                    short startSeconds = 0;
                    // UF0 records differ from the others: bytes 0 and 1 are passed as data, and
                    // the stop time sits in bytes 2-3.
                    short stopSeconds = (short)(rec[2] << 8 | rec[3]);
                    if (stopSeconds < 0 || stopSeconds > currentScenario.numSecs.Value)
                        stopSeconds = (short)currentScenario.numSecs.Value;
                    AddUF0Table(IntruderNumber, (short)k, icaoID, "Static", true, rec[0], rec[1], 0, startSeconds, stopSeconds,
                        (short)(k + 1));
                }
                
                // For MRTDM, one DF0 one-shot is added for each value from ReplyStopTimeMS to
                // ReplyStartTimeUs inclusive: 3 to 5 gives three entries with sequence numbers 1,
                // 2 and 3. If the first value is larger, no entries are added.
                if (SpecialTestNumber == (short)eSpecialTest.MRTDM)
                {
                    int numOneShots = 0;
                    for (int i = ReplyStopTimeMS; i <= ReplyStartTimeUs; i++)
                    {
                        AddDF0OneShotTable(IntruderNumber, (short)numOneShots, icaoID, "Static", true, i, true, (short)(numOneShots + 1));
                        numOneShots++;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Message Packet Parse - Update Mode S Static -" + ex.Message, "Commands Failed",true);
            }
            finally
            {
                // In this layout the ready flag is byte 33, three bytes later than in the Mode C
                // and Mode A packets.
                readyForTheDataPacketReply = data[33];
                if (readyForTheDataPacketReply == 1)
                    FromUIToKernel.HWEXEC_ReadytoSendGPIBReady();
                doScenarioMember.Set();
            }
        }

        public void HWEXEC_UpdateModeCDynamicIntruder(byte[] data)
        {
            // Offsets read below: intruder number 0-1, rt 2-5, R3 6, R4 7, reply location 8,
            // quadrant 9, intensity 10-11, maximum range, bearing and elevation 12-23, minimum
            // range, bearing and elevation 24-35, maximum and minimum height 36-39, channel 40,
            // transmitter type 41, three flags 42-44 and ready flag 45, so the packet needs at
            // least 46 bytes.
            byte readyForTheDataPacketReply = 0;
            try
            {
                byte[] int24 = new byte[4];
                short IntruderNumber = (short)(data[0] << 8 | data[1]);
                Buffer.BlockCopy(data, 2, int24, 0, 4);
                int rt = BitConverter.ToInt32(int24, 0);
                byte R3 = data[6];
                byte R4 = data[7];
                byte ReplyLocation = data[8];
                byte ReplyQuadrant = data[9];
                double Latitude = 0.0;
                double Longitude = 0.0;
                short IntensityLevel = (short)(data[10] << 8 | data[11]);
                IntensityLevel = (short)(IntensityLevel * (-1));
                Buffer.BlockCopy(data, 12, int24, 0, 4);
                double MaxRange = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 16, int24, 0, 4);
                double MaxBearing = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 20, int24, 0, 4);
                double MaxElevation = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 24, int24, 0, 4);
                double MinRange = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 28, int24, 0, 4);
                double MinBearing = BitConverter.ToSingle(int24, 0);
                Buffer.BlockCopy(data, 32, int24, 0, 4);
                double MinElevation = BitConverter.ToSingle(int24, 0);
                short MaxHeightFt = (short)(data[36] << 8 | data[37]);
                short MinHeightFt = (short)(data[38] << 8 | data[39]);
                byte ChannelUat = data[40] == 1 &&
                                    (TxReleaseNumber == 1 || TxReleaseNumber == 2 || TxReleaseNumber == 3 ||
                                        TxReleaseNumber == 4 ||
                                        TxReleaseNumber == 5 || TxReleaseNumber == 6 || TxReleaseNumber == 7 ||
                                        TxReleaseNumber == 8 || TxReleaseNumber == 9 || TxReleaseNumber == 20 ||
                                        TxReleaseNumber == 21 || TxReleaseNumber == 50 || TxReleaseNumber == 51 ||
                                        TxReleaseNumber == 52 ||
                                        TxReleaseNumber == 53 || TxReleaseNumber == 54 || TxReleaseNumber == 55 ||
                                        TxReleaseNumber == 80 || TxReleaseNumber == 85) ? (byte)0 : data[40];
                byte TransmitterType = data[41];
                // Each flag byte becomes true when it is nonzero.
                bool replyIfInterrogated = Convert.ToBoolean(data[42]);
                bool fly3DModel = Convert.ToBoolean(data[43]);
                bool gettingA500Ft = Convert.ToBoolean(data[44]);
                readyForTheDataPacketReply = data[45];

                // Dynamic rows use a different column layout from static rows; for example R3 goes
                // to column 16 instead of 14, and the intensity goes to 13 and 14.
                DataRow[] rows = currentScenario.GetIntruder(IntruderNumber, eIType.Dynamic);

                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].BeginEdit();
                    rows[i][1] = "Mode C";
                    rows[i][2] = replyIfInterrogated;
                    rows[i][7] = fly3DModel;
                    rows[i][49] = gettingA500Ft;
                    rows[i][16] = R3;
                    rows[i][17] = R4;
                    rows[i][38] = mytools.GetTxChannelName(ChannelUat);
                    rows[i][51] = mytools.GetReplyLocationName(ReplyLocation);
                    rows[i][52] = mytools.GetReplyQuadrantName(ReplyQuadrant);
                    rows[i][53] = mytools.GetReplyLocationName(ReplyLocation);
                    rows[i][54] = mytools.GetReplyQuadrantName(ReplyQuadrant);
                    rows[i][13] = IntensityLevel;
                    rows[i][14] = IntensityLevel;
                    rows[i][10] = MaxRange;
                    rows[i][9] = MaxBearing;
                    rows[i][8] = MaxElevation;
                    // The same 3-bit split of rt as in the static parsers, written to columns
                    // 21-25 instead of 19-23.
                    rows[i][24] = (short)((rt & 7));
                    rows[i][23] = (short)((rt & 56) >> 3);
                    rows[i][22] = (short)((rt & 448) >> 6);
                    rows[i][21] = (short)((rt & 3584) >> 9);
                    rows[i][25] = Convert.ToBoolean((short)((rt & 16384) >> 14));
                    rows[i][18] = MinRange;
                    rows[i][19] = MinBearing;
                    rows[i][20] = MinElevation;
                    rows[i][3] = MaxHeightFt; 
                    rows[i][4] = MinHeightFt;
                    rows[i][15] = TransmitterType;
                    // When column 6 of the row is true, both position columns are set to 0.0 and
                    // nothing is computed; otherwise the position comes from the maximum range,
                    // bearing and elevation.
                    if (Convert.ToBoolean(rows[i][6]))
                    {
                        rows[i][40] = 0.0;
                        rows[i][41] = 0.0;
                    }
                    else
                    {
                        mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked, MaxRange, MaxBearing, MaxElevation,
                            mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude,
                            ref Latitude, ref Longitude);
                        rows[i][40] = Latitude;
                        rows[i][41] = Longitude;
                    }
                    rows[i].EndEdit();
                }

                // The MRTFM refinement uses the same intensity levels as the static Mode C parser.
                if (SpecialTestNumber == (short)eSpecialTest.MRTFM)
                {
                    if (IntensityLevel == -69)
                    {
                        currentScenario.cboSpecialTest.SelectedIndex = (short)eSpecialTest.WeakDTMROP;
                        SpecialTestNumber = (short)eSpecialTest.WeakDTMROP;
                    }
                    if (IntensityLevel == -52)
                    {
                        currentScenario.cboSpecialTest.SelectedIndex = (int)eSpecialTest.MidDTMROP;
                        SpecialTestNumber = (short)eSpecialTest.MidDTMROP;
                    }
                    if (IntensityLevel == -33)
                    {
                        currentScenario.cboSpecialTest.SelectedIndex = (int)eSpecialTest.StrongDTMROP;
                        SpecialTestNumber = (int)eSpecialTest.StrongDTMROP;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Message Packet Parse - Update Mode C Dynamic -" + ex.Message, "Commands Failed",true);
            }
            finally
            {
                // Byte 45 carries the ready flag here, and doScenarioMember is set from finally as
                // in the other parsers.
                readyForTheDataPacketReply = data[45];
                if (readyForTheDataPacketReply == 1)
                    FromUIToKernel.HWEXEC_ReadytoSendGPIBReady();
                doScenarioMember.Set();
            }
        }

        #endregion
    }
}
