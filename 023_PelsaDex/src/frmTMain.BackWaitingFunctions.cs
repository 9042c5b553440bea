using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;
using CYVIDOR;
using TalsaVex;
using NationalInstruments.UI.WindowsForms;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region Utilities Functions

        #region Rerading Back from file

        #region Simulation Back Functions

        /// <summary>
        /// Starts simulation re-playing
        /// </summary>
        private void BeginSimulaRePlaying()
        {

            // Replay starts only while a recorded-traffic reader is open. Without one, nothing
            // starts and the LED is left as it was.
            if (br_abtgreader != null)
            {
                //Clear the intruder Gridview
                Simula_ClearIntruderGrid();

                //Turn on the re-playing led
                tpgeSimMode.ledRePlaying.OffColor = Color.DarkGreen;
                // The blink period follows the replay rate in milliseconds. The cast drops any
                // fraction, so a rate of 250.7 blinks every 250 ms.
                tpgeSimMode.ledRePlaying.BlinkInterval = new TimeSpan(0, 0, 0, 0, (int)tpgeSimMode.RePlayingRate);

                //Get the position of the reader
                if (br_abtgreader.BaseStream.Position < br_abtgreader.BaseStream.Length)
                {
                    // The first recorded message is sent at once, before the worker starts. Its
                    // delay value is read but not waited on.
                    long ulTime = 0;
                    short shMsgLen = 0;

                    //Get message Block to be printed out
                    byte[] msg = GetRePLayMsg(ref shMsgLen, ref ulTime);

                    if (msg != null && msg.Length > 0)
                        FromUIToKernel.Simula_IntruderDataPacket(msg);
                }

                //Turn on the led
                tpgeSimMode.ledRePlaying.Value = true;

                // The timer restarts after that first send, so the next message's delay is counted
                // from it. The DME periodic-query start also resets this stopwatch, so running
                // both at once would make each disturb the other's timing.
                cwatch.Reset();
                cwatch.Start();

                //Start the thread
                backSimulaRePlay.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Do the simulation playback
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void DoSimulaRePlaying(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // shMsgLen == 0 means no message is pending. It is set back to 0 after each send so
            // that the next message gets read.
            short shMsgLen = 0;
            long ulTime = 0;
            byte[] msg = null;

            while (!e.Cancel)
            {
                if (shMsgLen == 0)
                {
                    // Reaching the end of the stream ends the loop the same way a cancel request
                    // does, so the completion handler runs in both cases.
                    if (br_abtgreader.BaseStream.Position < br_abtgreader.BaseStream.Length)
                    {
                        msg = GetRePLayMsg(ref shMsgLen, ref ulTime);
                    }
                    else
                    {
                        cwatch.Stop();
                        cwatch.Reset();

                        e.Cancel = true;
                    }
                }

                // A pending message waits until the time since the previous send reaches its
                // recorded delay. A null or empty message is not sent.
                if ((!e.Cancel) && (msg != null) && (msg.Length > 0) && (cwatch.ElapsedMilliseconds >= ulTime))
                {
                    cwatch.Reset();
                    cwatch.Start();

                    FromUIToKernel.Simula_IntruderDataPacket(msg);

                    shMsgLen = 0;
                }

                // Cancellation is checked on every pass, so a stop request ends the replay within
                // one sleep, even while a message is still waiting.
                if (worker.CancellationPending)
                {
                    cwatch.Stop();
                    cwatch.Reset();

                    e.Cancel = true;
                }

                // The 10 ms sleep sets the timing resolution, so a message can leave up to about
                // 10 ms after it is due.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Do the backwork of the easy simula playback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backSimulaRePlay_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            DoSimulaRePlaying(bworker, e);
        }

        /// <summary>
        /// Handle the completion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backSimulaRePlay_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Turn off the led
            this.tpgeSimMode.ledRePlaying.OffColor = Color.LightGray;
            // The reader is closed here rather than in the loop because this handler runs only
            // after the worker has stopped.
            Simula_CloseStreamReader();
            this.tpgeSimMode.cmdStop.Text = "Stopping";
            ReplayJustCompleted = true;
        }
        #endregion

        #region Generic Back Functions

        /// <summary>
        /// Begin a Worker thread that displays targets for TCAS scenarios
        /// </summary>
        private void BeginDisplayTargets()
        {
            //Launch the worker
            if ((this.backDisplayTargets != null) && (!this.backDisplayTargets.IsBusy))
            {
                // RunWorkerAsync throws when the worker is already busy, so a start request while
                // it runs is ignored.
                this.backDisplayTargets.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Stop the worker thread
        /// </summary>
        private void StopDisplayTargets()
        {
            //Stop the worker
            if ((this.backDisplayTargets != null) && (this.backDisplayTargets.IsBusy))
            {
                // CancelAsync only raises CancellationPending. The loop notices it within about 10
                // ms.
                this.backDisplayTargets.CancelAsync();
            }
        }

        /// <summary>
        /// Keeps the display worker alive until cancelled
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void DoDisplayTargets(BackgroundWorker worker, DoWorkEventArgs e)
        {
            //Repeat over and over until cancelling
            while (!e.Cancel)
            {
                //Test the BackgroundWorker object to see if cancellation is pending
                if (worker.CancellationPending)
                {
                    //Cancel the working background task
                    e.Cancel = true;
                }

                // The loop does no work itself. It only keeps the worker busy, so IsBusy tells
                // whether target display is active.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Handle the do work event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDisplayTargets_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            DoDisplayTargets(bworker, e);
        }

        /// <summary>
        /// Handle the back done completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDisplayTargets_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #endregion

        #region Touch Screen and Soft button Support Functions

        #region XPDRSDX functions

        /// <summary>
        /// This sets the Mode
        /// </summary>
        /// <param name="mode"></param>
        /// <remarks></remarks>
        private void XPDRSDX_SetMode(int mode)
        {
            // Only the four test modes are forwarded. Any other index, including -1 from an empty
            // selection, sends nothing.
            switch (mode)
            {
                case (int)eXPDRDeviceMode.EnumeratedTest:
                case (int)eXPDRDeviceMode.SquittingTest:
                case (int)eXPDRDeviceMode.ContinuousTest:
                case (int)eXPDRDeviceMode.BurstTest:
                    FromUIToKernel.TransmitterSettings_SetXPDRMode((byte)mode);
                    // Interference CW is switched on (1) only in squitter test mode and off (0) in
                    // the other three.
                    FromUIToKernel.TransmitterSettings_SetXPDRInterCWOnOff(Convert.ToByte((int)eXPDRDeviceMode.SquittingTest == mode));
                    break;
            }
        }

        /// <summary>
        /// This sets the interference Control
        /// </summary>
        /// <param name="status"></param>
        /// <remarks></remarks>
        private void XPDRSDX_SetInterferenceControl(bool status)
        {
            FromUIToKernel.TransmitterSettings_SetInterferenceControl(Convert.ToByte(status));
        }

        /// <summary>
        /// Set/Unset burst
        /// </summary>
        /// <param name="burst"></param>
        /// <remarks></remarks>
        private void XPDRSDX_SetBurst(bool burst)
        {
            //Test to see if bursting is On
            if (burst)
            {
                // Burst spacing is sent in 0.1 steps, so 2.5 becomes 25. The quotient has to stay
                // within 255 to fit the byte, and the count per burst has to fit a ushort.
                FromUIToKernel.TransmitterSettings_SetXPDRBurstDefinition((ushort)tpgeXPDRSDX.numIPerBurst.Value, (byte)Math.Floor((decimal)tpgeXPDRSDX.numBurstSpacing.Value / 0.1m));
            }
            else
            {
                //If not reset the mode
                XPDRSDX_SetMode(tpgeXPDRSDX.cboTestMode.SelectedIndex);
            }

            // The on/off state is always sent last, after either the burst definition or the
            // re-sent test mode.
            FromUIToKernel.TransmitterSettings_SetXPDRBurstOnOff(Convert.ToByte(tpgeXPDRSDX.swhBurst.Value));
        }

        /// <summary>
        /// Prepare and send XPDR Tables to DSP
        /// </summary>
        /// <param name="senditable"></param>
        /// <param name="sendinterference"></param>
        /// <param name="turnonoff"></param>
        /// <remarks></remarks>
        private void XPDRSDX_SendSchemasToDSP(bool senditable, bool sendinterference, bool turnonoff)
        {
            //Test if waondering when the scenario is playing
            if ((IsScenarioRunning) && (scenarioRunning == eScenarioType.eXPDRSDXMenu))
            {
                // Tables go out only while the SDX test (started by its Start box) is running.
                // Otherwise this call does nothing.
                Cursor = Cursors.WaitCursor;

                //Test if the table has to be reset
                if (senditable)
                {
                    //Create the itable and send it to the DSP
                    FromUIToKernel.TransmitterSettings_BlockDefinition(tpgeXPDRSDX.GetITable());

                    //Need to wait for a while
                    mytools.ElapsedTime(10);
                }

                //Test the interference
                if (tpgeXPDRSDX.chkInterference.Checked)
                {
                    //Test if Pulse need to be sent
                    if (sendinterference)
                    {
                        // The interference table is sent only when both the checkbox and the
                        // caller ask for it. Each table is followed by a 10 ms pause.
                        FromUIToKernel.TransmitterSettings_InterferencePulse(tpgeXPDRSDX.GetInterferenceTable());
                        mytools.ElapsedTime(10);
                    }
                }

                // Restores the cursor that matches the touch setting rather than a fixed default.
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        #endregion

        #region Generic XPDRBack

        /// <summary>
        /// Begin to sent data to DSP
        /// </summary>
        /// <param name="test"></param>
        /// <remarks></remarks>
        private void BeginSendXPDRDatatoDSP(int test)
        {
            // Without the SDX control nothing is sent. A remote caller gets a failure reply and
            // any waiting caller is released.
            if (tpgeXPDRSDX != null)
            {
                // Controls and soft keys stay disabled until the completion handler enables them
                // again.
                tpgeXPDRSDX.EnableControls(false);
                ProceedThruCollectionForEnablingSoftKeys();

                /////////STAND BY CONTROLS///////////
                SetTARAStandByProgressBar("Sending data ...", true);

                //Detect if the user test has a 7000 transponder options or a 2K transponder options
                var tGensFileVersion = (string)mainScreen.dataSetVersions.Tables[1].Rows[0][0];
                // On 7000 releases, the first cell of the main transponder table is rewritten
                // according to the generator file version string.
                if (mytools.Is7000(TxReleaseNumber))
                {
                    var rIns = tpgeTransponder.dataSetXPDRMain.Tables[0].Rows[0];
                    rIns.BeginEdit();
                    if (tGensFileVersion.Contains("Collins Magnitude"))
                    {
                        rIns[0] = "Rx T2/B2";
                    }
                    else
                    {
                        rIns[0] = "Rx T1/B1";
                    }

                    rIns.EndEdit();
                }

                mytools.ElapsedTime(100);

                switch (test)
                {
                    // Test 3 only selects the external decoder path and mode here. Its block is
                    // sent by the worker, which then waits for the acknowledgement.
                    case 3:
                        //Set Ext Decoder Path
                        SetXPDRGensPath(eScenarioType.TxXponderExtDecoderTest);

                        //Change the mode for xpdrSDx
                        TTG7000_XPDRMode(test);

                        break;
                    default:
                        //Set transmission Suppression Out
                        bool sOut;
                        // Suppression-out comes from column 9 of the SDX settings. Text that does
                        // not parse as a boolean counts as false.
                        SetTransmissionSuppressionOut(bool.TryParse(tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9].ToString(), out sOut) ? sOut : false, (ushort)tpgeXPDRSDX.numSuppresionPerc.Value);
                        // Each command in this sequence is followed by a 10 ms pause before the
                        // next one.
                        mytools.ElapsedTime(10);

                        //Set the Transmission Mode
                        SetTransmissionMode(9);
                        mytools.ElapsedTime(10);

                        //Setup the table to be sent for the TPGE 5000/5100 or GICB
                        TTG7000_XPDRMode(test);

                        //Send appropriate Dboard# for the antenna under testing
                        TTG7000_XPDRMode_SetDBGenAntenna();

                        //Create the blocks
                        tpgeXPDRSDX.CreateITable((byte)test);

                        //Send those tables to the DSP
                        XPDRSDX_SendSchemasToDSP(true, true, false);
                        // Tables are sent before the test mode, interference control and burst
                        // settings, and transmission is enabled last.
                        mytools.ElapsedTime(10);

                        //Set the DSP SDX mode
                        XPDRSDX_SetMode(tpgeXPDRSDX.cboTestMode.SelectedIndex);
                        mytools.ElapsedTime(10);

                        //Set the Interference Control
                        XPDRSDX_SetInterferenceControl(tpgeXPDRSDX.chkInterference.Checked);
                        mytools.ElapsedTime(10);

                        //Do it only when mode equals to burst
                        if (tpgeXPDRSDX.cboTestMode.SelectedIndex == (int)eXPDRDeviceMode.BurstTest)
                        {
                            // Burst settings are sent only in burst test mode.
                            XPDRSDX_SetBurst(tpgeXPDRSDX.chkBurst.Checked);
                            mytools.ElapsedTime(10);
                        }

                        SetTransmissionEnable(true);
                        mytools.ElapsedTime(10);

                        break;
                }

                //Launch the BackWorker Thread
                backXPDRTestSendData.RunWorkerAsync(test);
            }
            else
            {
                // A command from a source other than the panel gets a "?" reply. The source then
                // reverts to the panel so that later replies go there.
                if (sourceACT != (int)eCommSource.TARAPanel)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                    sourceACT = (int)eCommSource.TARAPanel;
                }

                if (doBackProcessWaitOne)
                {
                    // Signals doBackProcess so that a caller waiting on it can continue.
                    doBackProcess.Set();
                }
            }
        }

        /// <summary>
        /// Do the actual work of sending XPDR Data to the DSP
        /// this second part is intended for the TPGE7000
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void DoSendingXPDRData(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // The argument is the test number passed to RunWorkerAsync.
            int test = (int)e.Argument;

            switch (test)
            {
                case 3:
                    // If the block send reports failure, the wait is skipped and the result
                    // depends only on whether "5895" is already queued.
                    e.Result = TxBlock_SendBlock();
                    // Polls every 5 ms for "5895" for up to Timeout20sec on StartStandBy, which
                    // this method does not restart.
                    while ((Convert.ToBoolean(e.Result) == true) && (collectioncmdHexAcknowledgement.Contains("5895") == false)
                        && (StartStandBy.ElapsedMilliseconds <= (int)WaitTime.Timeout20sec))
                    {
                        Thread.Sleep(5);
                    }

                    e.Result = collectioncmdHexAcknowledgement.Contains("5895");
                    break;
                default:
                    // Other tests were fully sent before the worker started, so they report
                    // success.
                    e.Result = true;
                    break;
            }
        }

        /// <summary>
        /// Handle the do work event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backXPDRTestSendData_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            DoSendingXPDRData(bworker, e);
        }

        /// <summary>
        /// Handle the back done completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backXPDRTestSendData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            // Stops collecting acknowledgement codes before the controls come back.
            AddToCollectionCmdHexAcknowledgement = false;

            tpgeXPDRSDX.EnableControls(true);
            ProceedThruCollectionForEnablingSoftKeys();
            tpgeXPDRSDX.EnableScopeMeasurement();

            //Test for ok
            if ((bool)e.Result)
            {
                // Periodic transmit-mode queries start only after a successful send.
                BeginPeriodicQueriesXPDRTxMode();
            }

            /////////STAND BY CONTROLS///////////
            SetTARAStandByProgressBar("");

            if (sourceACT != (int)eCommSource.TARAPanel)
            {
                // Success is answered with "." when OEMSelectIndex is 9 and with "*" otherwise.
                // Failure is answered with "?".
                FromUIToKernel.Acknowledge_ACK(sourceACT, Convert.ToBoolean(e.Result) ? (mytools.OEMSelectIndex == 9 ? "." : "*") : "?");
                sourceACT = (int)eCommSource.TARAPanel;
            }

            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }
        }
        #endregion

        #endregion

        #region End for Clearing/Restoring Attenuation Tables for TTG Productions Only

        /// <summary>
        /// This procedure is intended to deal with the end of process of Restoring Clearing Attenuation Tables
        /// </summary>
        /// <remarks></remarks>
        private void EndOfWaitingForRestoreClearTables(bool ok)
        {
            //Send the dummy packet
            if ((KernelConnected()) && (VersionsAnswered))
            {
                // Generators are reset only when the kernel is connected and versions have been
                // answered.
                ReSetGens();
            }

            //Turn on the controls
            switch (WhichEProcessor)
            {
                case eEProcessor.TCAS:
                    tcasmainScreen.EnableControls(true, Utility.TCASScenarioAvailable(), Utility.TCASABTGScenarioAvailable(), Utility.TCASRTCAScenarioAvailable(), Utility.TCASSimulaScenarioAvailable());
                    break;
                case eEProcessor.MLat:
                    tpgemlat.EnableControls(true);
                    break;
                case eEProcessor.transponder:
                    tpgeTransponder.EnableControls(true);
                    break;
                case eEProcessor.UAT:
                    tpgeUAT.EnableControls(true);
                    break;
                case eEProcessor.TrueMLat:
                    tpgeTrueMLat.EnableControls(true);
                    break;
                case eEProcessor.multiModes:
                    tpgemulti.EnableControls(true);
                    break;
                case eEProcessor.DME:
                    tpgeDME.EnableControls(true);
                    break;
            }
            ProceedThruCollectionForEnablingSoftKeys();

            if (sourceACT != (int)eCommSource.TARAPanel)
            {
                if (!IsTTGResetRunning)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, ok ? (mytools.OEMSelectIndex == 9 ? "." : "*") : "?");
                }
                else
                {
                    // During a TTG reset, the outcome goes into UnitTaskFailed[2] for the reset
                    // sequence instead of being sent to the remote source.
                    UnitTaskFailed[2] = ok;
                }

                sourceACT = (int)eCommSource.TARAPanel;
            }

            //Clear the queue
            collectioncmdHexAcknowledgement.Clear();
            // Both queues are cleared together because their entries are matched by position.
            collectionDSPIDAcknowledgement.Clear();

            //Call Back the sender
            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }

            //Go to test if a Moving to page has to be performed
            if (PendingdoMoveToPageSet)
            {
                // The pending page move runs only when none of the four long-running workers is
                // busy. Otherwise the flag stays set for a later completion.
                if (((backRestoreClearTables == null) ||
                    ((backRestoreClearTables != null) && (!backRestoreClearTables.IsBusy))) &&
                    ((backWaitingForOEM == null) ||
                     ((backWaitingForOEM != null) && (!backWaitingForOEM.IsBusy))) &&
                    ((backExternalCmdsCompile == null) ||
                     ((backExternalCmdsCompile != null) && (!backExternalCmdsCompile.IsBusy)))
                    && ((backWaitingForHighPwr == null) || ((backWaitingForHighPwr != null)
                                                            && (!backWaitingForHighPwr.IsBusy))))
                {
                    PendingdoMoveToPageSet = false;
                    ProceedMovetoPage();
                }
            }

            // set the touch control styles
            if (panelDisplay.Controls.Count > 0)
            {
                // Guards against an empty display panel before its first child is reached.
                SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
            }

            SetTouchCtrlsStyle(panelMenu.Controls, ActivatedTouchCtrls, true);
        }

        /// <summary>
        /// This procedure is intended to avoid accessing resource before end of process
        /// </summary>
        /// <remarks></remarks>
        private void BeginWaitingForRestoreClearTables(byte mode)
        {
            //'/////Stop Transmission if Any
            StopTransmissions();

            //'/////Send the Dummy Packet
            if ((KernelConnected()) && (VersionsAnswered))
            {
                //Turn off the controls
                switch (WhichEProcessor)
                {
                    case eEProcessor.TCAS:
                        tcasmainScreen.EnableControls(false, Utility.TCASScenarioAvailable(), Utility.TCASABTGScenarioAvailable(), Utility.TCASRTCAScenarioAvailable(), Utility.TCASSimulaScenarioAvailable());

                        break;
                    case eEProcessor.MLat:
                        tpgemlat.EnableControls(false);

                        break;
                    case eEProcessor.transponder:
                        tpgeTransponder.EnableControls(false);

                        break;
                    case eEProcessor.UAT:
                        tpgeUAT.EnableControls(false);

                        break;
                    case eEProcessor.TrueMLat:
                        tpgeTrueMLat.EnableControls(false);
                        break;

                    case eEProcessor.DME:
                        tpgeDME.EnableControls(false);

                        break;
                    case eEProcessor.multiModes:
                        tpgemulti.EnableControls(false);

                        break;
                }

                //'// Show holdoff in Progress
                ShowError((byte)eVTCASErrorIndex.SendError, false, mode == 0 ? "Invalid Attenuation Correction Tables Clearing." : "Invalid Attenuation Correction Tables Restoring.");

                //Clear the queue
                collectioncmdHexAcknowledgement.Clear();
                // Queues are cleared before collection is switched on, so an older "540E" cannot
                // end the wait early.
                collectionDSPIDAcknowledgement.Clear();

                //por E-ARINC. I have to set this piece of software ON!
                //This is just temporarily implemented
                DSPIDAcknowledgement = 12;
                // DSPIDAcknowledgement is reset to 12 and the hex code emptied, so only a new
                // reply can satisfy later checks for an ID of 1.
                cmdHexAcknowledgement = "";

                AddToCollectionCmdHexAcknowledgement = true;

                switch (WhichEProcessor)
                {
                    case eEProcessor.transponder:
                        if ((tpgeXPDRSDX != null) && (tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0) &&
                            (tpgeXPDRSDX.cboTestMode.SelectedIndex == 3))
                        {
                            // In transponder mode, test-mode index 3 selects transmission mode 14.
                            // Any other index selects 9.
                            SetTransmissionMode(14);
                        }else
                        {
                            SetTransmissionMode(9);
                        }

                        break;
                    case eEProcessor.UAT:
                        SetTransmissionMode(13);

                        break;
                    case eEProcessor.TrueMLat:
                        break;

                    case eEProcessor.DME:
                        break;
                }

                // The expected code is stored before the command goes out so the worker knows what
                // to wait for.
                DSPACKForTransmitterMode = "540E";
                FromUIToKernel.TransmitterSettings_RestoreClearAttCorrTables(mode);

                /////////STAND BY CONTROLS///////////
                SetTARAStandByProgressBar(mode == 0 ? "Clearing Att. Tables" : "Restoring Att. Tables");

                // The timeout clock restarts right before the worker starts, so the limit counts
                // from the command.
                StartStandBy.Reset();
                StartStandBy.Start();

                // Mode 0 clears the tables and any other value restores them, as the progress text
                // shows.
                backRestoreClearTables.RunWorkerAsync(mode);
            }
            else
            {
                // Without a connected kernel and answered versions, nothing is sent and the end
                // routine runs at once with false.
                EndOfWaitingForRestoreClearTables(false);
            }
        }

        /// <summary>
        /// This is the style that waits for the end of process of clearing or restoring transmitter Attenuation tables
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void WaitingForRestoreClearTables(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Polls every 5 ms until the code arrives or Timeout20sec passes.
            while ((!collectioncmdHexAcknowledgement.Contains(DSPACKForTransmitterMode)) &&
                    (StartStandBy.ElapsedMilliseconds <= (int)WaitTime.Timeout20sec))
            {
                Thread.Sleep(5);
            }

            // The completion handler looks the code up again and does not read this result.
            e.Result = collectioncmdHexAcknowledgement.Contains(DSPACKForTransmitterMode);
        }

        /// <summary>
        /// handle the do work to wait for the end of syncing process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backRestoreClearTables_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            WaitingForRestoreClearTables(bworker, e);
        }

        /// <summary>
        /// handle the compléted work for the backgound
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backRestoreClearTables_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            byte isAckFailed = 0;
            bool ok = false;

            StartStandBy.Stop();
            AddToCollectionCmdHexAcknowledgement = false;

            //Get the Ack
            int indilw = collectioncmdHexAcknowledgement.IndexOf(DSPACKForTransmitterMode);

            //Get keyword dsp message
            if (indilw >= 0)
            {
                // The code's position in the hex queue is used to index the ID queue, so both
                // queues have to be filled in step. An ID that does not parse counts as 0.
                byte modIsAckFailed = byte.TryParse(Convert.ToString(collectionDSPIDAcknowledgement[indilw]), out isAckFailed)
                        ? isAckFailed
                        : (byte)0;

                // The end routine gets true only when the acknowledgement arrived carrying
                // NormalCase. A missing acknowledgement or any other ID gives false.
                ok = (modIsAckFailed != (byte)eSetRestoreAttenuationTablesID.NormalCase);
            }
            else
            {
                ok = true;
            }

            ShowError((byte)eVTCASErrorIndex.SendError, ok, "Invalid Restore/Clear Attenuation Correction Tables.");

            //Set default cursor for all controls
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

            /////////STAND BY CONTROLS///////////
            SetTARAStandByProgressBar("");

            //Exit process
            EndOfWaitingForRestoreClearTables(!ok);
        }

        #endregion

        #region Sending TX Mode Back Functions

        /// <summary>
        /// this process sends a TX mode message
        /// </summary>
        /// <param name="mode"></param>
        /// <remarks></remarks>
        public void BeginWaitingForTxModeReady(byte mode)
        {
            if ((KernelConnected()) && (VersionsAnswered))
            {
                //'/////STAND BY CONTROLS///////////
                SetTARAStandByProgressBar("Transmission Mode");

                //Clear the queue
                collectioncmdHexAcknowledgement.Clear();
                // Both queues are cleared before the mode is sent, so only a new "549A" ends the
                // wait.
                collectionDSPIDAcknowledgement.Clear();

                //Send the transmission mode
                SetTransmissionMode(mode);

                StartStandBy.Reset();
                StartStandBy.Start();

                //por E-ARINC. I have to set this piece of software ON!
                //This is just temporarily implemented
                DSPIDAcknowledgement = 12;
                cmdHexAcknowledgement = "";

                AddToCollectionCmdHexAcknowledgement = true;

                backSetTxMode.RunWorkerAsync();
            }
            else
            {
                //'//Call Back the sender
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
        }

        /// <summary>
        /// Wait for the long process to be completed
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void WaitingForTxModeReady(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Waits up to Timeout10sec for "549A". No result is set, because the completion
            // handler checks the queue itself.
            while ((!collectioncmdHexAcknowledgement.Contains("549A")) &&
                    (StartStandBy.ElapsedMilliseconds <= (int)WaitTime.Timeout10sec))
            {
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Handle the do work event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backSetTxMode_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            WaitingForTxModeReady(bworker, e);
        }

        /// <summary>
        /// Handle the back done work completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backSetTxMode_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            AddToCollectionCmdHexAcknowledgement = false;

            //'/////STAND BY CONTROLS///////////
            SetTARAStandByProgressBar("");

            //Record the task status during a reset
            if (IsTTGResetRunning)
            {
                // During a TTG reset, the task counts as failed unless "549A" arrived and the last
                // DSP ID is 1. Outside a reset, nothing is recorded.
                int indilw = collectioncmdHexAcknowledgement.IndexOf("549A");

                if (indilw >= 0)
                {
                    UnitTaskFailed[3] = (DSPIDAcknowledgement != 1);
                }
                else
                {
                    UnitTaskFailed[3] = true;
                }
            }

            //'//Call Back the sender
            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }
        }
        #endregion

        #region Back functions for RX Time stamp mode

        /// <summary>
        /// Sends the receiver time stamp mode and waits for its acknowledgement
        /// </summary>
        /// <remarks></remarks>
        public void BeginWaitingForRxTimeStampModeReady()
        {
            if ((KernelConnected()) && (VersionsAnswered))
            {
                //disable the current screen controls
                if (tcasrcvrScreen != null)
                {
                    tcasrcvrScreen.SetEnableControls(false);
                    ProceedThruCollectionForEnablingSoftKeys();
                }

                //'/////STAND BY CONTROLS///////////
                SetTARAStandByProgressBar("Time Stamp Mode ...");

                //Clear the queue
                if ((backWaitingForHighPwr == null) ||
                    ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy)))
                {
                    // The hex queue is kept while the high-power worker runs, so its pending
                    // acknowledgement survives.
                    collectioncmdHexAcknowledgement.Clear();
                }
                collectionDSPIDAcknowledgement.Clear();

                //Send the Rx Time Stamp mode
                FromUIToKernel.ReceiverSettings_SetTimeStamp((byte)RcvrTimeStampMode);

                StartStandBy.Reset();
                StartStandBy.Start();

                //por E-ARINC. I have to set this piece of software ON!
                //This is just temporarily implemented
                DSPIDAcknowledgement = 12;
                cmdHexAcknowledgement = "";

                AddToCollectionCmdHexAcknowledgement = true;

                backSetRxTimeStampMode.RunWorkerAsync();
            }
            else
            {
                //Call Back the sender
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
        }

        /// <summary>
        /// Waits for the time stamp mode acknowledgement
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void WaitingForRxTimeStampModeReady(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while ((!collectioncmdHexAcknowledgement.Contains("520D")) &&
                    (StartStandBy.ElapsedMilliseconds <= (int)WaitTime.Timeout10sec))
            {
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Handle the do work event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backSetRxTimeStampMode_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            WaitingForRxTimeStampModeReady(bworker, e);
        }

        /// <summary>
        /// Handle the back done work completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backSetRxTimeStampMode_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            if ((backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
            {
                // Collection is switched off only when the high-power worker exists and is idle.
                // Otherwise it stays on.
                AddToCollectionCmdHexAcknowledgement = false;
            }

            //'/////STAND BY CONTROLS///////////
            SetTARAStandByProgressBar("");

            //enable the current screen controls
            if (tcasrcvrScreen != null)
            {
                tcasrcvrScreen.SetEnableControls(true);
                ProceedThruCollectionForEnablingSoftKeys();
            }

            //sends refresh cmd
            RefreshControls(mainScreen, ((Int32)eCommandID.RequestVersionNo).ToString(), GetRcvrMask().ToString(), "",
                                    null);

            //Call Back the sender
            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }
        }
        #endregion

        #region Back functions for DME Transmitter
        /// <summary>
        /// Start waiting for the Tx frequency
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="xy"></param>
        /// <remarks></remarks>
        private void BeginWaitingForDMETxFrequency(byte channel, byte xy)
        {
            // A request is ignored while the worker is busy, or without a connected kernel and
            // answered versions. No waiting caller is signalled on this method.
            if ((KernelConnected()) && (VersionsAnswered) && 
                                    (backDMETxFreq != null)  && (!backDMETxFreq.IsBusy))
            {
                // The flag is cleared before the command is sent, so an earlier reply cannot end
                // the wait.
                Cursor = Cursors.WaitCursor;

                //Clear the boolean
                DMEGotFrequency = false;

                //Send the command
                FromUIToKernel.DME_GetTxFrequency(channel, xy);

                //'/////STAND BY CONTROLS///////////
                SetTARAStandByProgressBar("Tx Frequency ....");

                StartStandBy.Reset();
                StartStandBy.Start();

                backDMETxFreq.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Process to run in background
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void WaitingForDMETxFrequency(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Waits up to Timeout20sec for DMEGotFrequency to become true. The completion handler
            // does not check which way the wait ended.
            while ((!DMEGotFrequency) && (StartStandBy.ElapsedMilliseconds <= (int)WaitTime.Timeout20sec))
            {
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Handle the do work event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDMETxFreq_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            WaitingForDMETxFrequency(bworker, e);
        }

        /// <summary>
        /// Handle the back done completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDMETxFreq_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

            //'/////STAND BY CONTROLS///////////
            SetTARAStandByProgressBar("");

            //Clear the boolean
            DMEGotFrequency = false;
        }
        #endregion

        #region Back functions for EXT DECODER mode
        /// <summary>
        /// Start Back work processing
        /// </summary>
        /// <remarks></remarks>
        private void BeginPeriodicQueriesDMETxMode()
        {
            // This stopwatch is also the replay timer. Restarting it here means the first query
            // goes out one rate interval after the start.
            cwatch.Reset();
            cwatch.Start();

            // If the worker is still busy, for instance finishing a cancel, this flag makes its
            // completion handler start it again.
            PendingRunPeriodicQueriesDMETxMode = true;

            //if backworker process terminated relaunch it
            if ((backDMETxMode != null) && (!backDMETxMode.IsBusy))
            {
                PendingRunPeriodicQueriesDMETxMode = false;

                backDMETxMode.RunWorkerAsync();
            }
        }

        /// <summary>
        /// This sends Queries that are not necessaarily related to the gens packets
        /// These are periodic queries
        /// </summary>
        /// <remarks></remarks>
        private void DoPeriodicQueriesDMETxMode(BackgroundWorker worker, DoWorkEventArgs e)
        {
            //Repeat over and over until cancelling
            while (!e.Cancel)
            {
                //Repeat sending at the periodic queries rate
                if ((cwatch.ElapsedMilliseconds >= tpgeDMETx.PeriodicQueriesRate) && DMEDoPeriodicQueries)
                {
                    // Queries repeat every PeriodicQueriesRate milliseconds, and only while
                    // DMEDoPeriodicQueries is set.
                    cwatch.Reset();
                    cwatch.Start();

                    //Send the queries
                    FromUIToKernel.DME_GetUUTPRF();
                    mytools.ElapsedTime(20);

                    FromUIToKernel.DME_GetRxFreq();
                    mytools.ElapsedTime(20);

                    FromUIToKernel.DME_GetDistance();

                    //Frequency measurement
                    //Send The Receiver Frequency detected---------> 5256h + 2 bytes
                    if (currentScope.objIts.frqready && currentScope.objIts.frqValid &&
                        currentScope.LastFrequencyLoaded != (int)Math.Round(currentScope.emaFreq))
                    {
                        // Tables reload only when the scope frequency is ready and valid and its
                        // rounded average differs from the last one loaded. For example, 1025.6
                        // gives 1026, and because halves round to even, 1026.5 also gives 1026.
                        DME_Rx_Frequency = (int)Math.Round(currentScope.emaFreq);

                        ChangeReceiverDataTable ac = LoadPowerTables;
                        // LoadPowerTables runs on the UI thread through BeginInvoke, which does
                        // not wait for it to finish.
                        BeginInvoke(ac);
                    }
                }

                //Test the BackgroundWorker object to see if cancellation is pending
                if (worker.CancellationPending)
                {
                    cwatch.Stop();
                    cwatch.Reset();

                    //Cancel the working background task
                    e.Cancel = true;
                }

                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Do the backwork processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDMETxMode_DoWork(object sender, DoWorkEventArgs e)
        {
            var bworker = (BackgroundWorker)sender;
            DoPeriodicQueriesDMETxMode(bworker, e);
        }

        /// <summary>
        /// Handle cleaning when complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDMETxMode_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Re-enable the UUT readings
            if (tpgeDMETx != null)
            {
                tpgeDMETx.InitializeUUTReading();
            }

            //if pending do run again
            if (PendingRunPeriodicQueriesDMETxMode)
            {
                PendingRunPeriodicQueriesDMETxMode = false;

                // Restarts a run that was requested while the worker was still busy.
                backDMETxMode.RunWorkerAsync();
            }
        }

        #endregion

        #region Back functions to wait for the Reply -- DME

        /// <summary>
        /// Procedure that has to be performed when the back for DME Testing parameters is done
        /// </summary>
        /// <remarks></remarks>
        private void EndOfWaitingForDMESettings(bool ok)
        {
            if (ok)
            {
                // Motion settings go out only after a successful setup, 10 ms apart, and periodic
                // queries start after them.
                FromUIToKernel.DME_SetRadialAcceleration((short)tpgeDMETx.numAcceleration.Value);
                mytools.ElapsedTime(10);

                FromUIToKernel.DME_SetDistance(tpgeDMETx.GetDistance());
                mytools.ElapsedTime(10);

                FromUIToKernel.DME_SetRadialVelocity(tpgeDMETx.GetRadialVelocity());
                mytools.ElapsedTime(10);

                //Launch the bachground thread
                BeginPeriodicQueriesDMETxMode();
            }

            SetTARAStandByProgressBar("");

            //Enable back the controls
            if (tpgeDMETx != null)
            {
                tpgeDMETx.EnableControls(true);
            }
            ProceedThruCollectionForEnablingSoftKeys();

            if (sourceACT != (int)eCommSource.TARAPanel)
            {
                // Uses the same reply rule as the transponder path.
                FromUIToKernel.Acknowledge_ACK(sourceACT, ok ? (mytools.OEMSelectIndex == 9 ? "." : "*") : "?");
                sourceACT = (int)eCommSource.TARAPanel;
            }

            //Clear the queue
            collectioncmdHexAcknowledgement.Clear();
            collectionDSPIDAcknowledgement.Clear();

            //Call Back the sender
            if (doBackProcessWaitOne)
            {
                doBackProcess.Set();
            }

            // set the touch control styles
            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
            SetTouchCtrlsStyle(panelMenu.Controls, ActivatedTouchCtrls, true);
        }

        /// <summary>
        /// Sends the DME test settings and starts waiting for the acknowledgement
        /// </summary>
        /// <remarks></remarks>
        private void BeginWaitingForDMESettings()
        {
            bool bacponder = false;
            //Test first the version numbers if received

            if (tpgeDMETx != null)
            {
                tpgeDMETx.EnableControls(false);
                ProceedThruCollectionForEnablingSoftKeys();

                ///////STAND BY CONTROLS///////////
                SetTARAStandByProgressBar("Sending data ...");

                // Waits Timeout2s before clearing the queues and sending anything.
                mytools.ElapsedTime((int)WaitTime.Timeout2s);

                //Clear the queue
                collectioncmdHexAcknowledgement.Clear();
                collectionDSPIDAcknowledgement.Clear();

                //por E-ARINC. I have to set this piece of software ON!
                //This is just temporarily implemented
                DSPIDAcknowledgement = 12;
                cmdHexAcknowledgement = "";

                // Collection is switched on before any command goes out, so every reply from this
                // sequence is kept.
                AddToCollectionCmdHexAcknowledgement = true;

                //Set transmission Suppression Out
                SetTransmissionSuppressionOut(bool.TryParse(tpgeDMETx.datasetDMETx.Tables[0].Rows[0][31].ToString(), out bacponder) ? bacponder : false, (ushort)tpgeDMETx.numSuppresionPerc.Value);
                mytools.ElapsedTime(10);

                //Stop any DME transmission
                FromUIToKernel.DME_Stop();
                // After DME_Stop, the longer Timeout500ms pause comes before the new mode is sent.
                mytools.ElapsedTime((int)WaitTime.Timeout500ms);

                //Send the Tx DME Mode
                SetTransmissionMode(11);
                mytools.ElapsedTime(10);

                //Decide what to send depending on the product selected
                TTG7000_DMEMode();
                mytools.ElapsedTime(10);

                //Set The Phase mode
                SetSignalPhase(0, 0);
                // Phase channels 0 and 2 are both set to 0.
                SetSignalPhase(2, 0);  
                mytools.ElapsedTime(10);

                //Send the backround thing --> It seems to be also used for Rx
                DSPACKForTransmitterMode = "5990";
                // "5990" is stored before DME_TestSetting goes out so the worker waits for that
                // code.
                FromUIToKernel.DME_TestSetting();

                //Start the BackWork thread
                StartStandBy.Reset();
                StartStandBy.Start();

                backDMESettings.RunWorkerAsync();
            }
            else
            {
                EndOfWaitingForDMESettings(false);
            }
        }

        /// <summary>
        /// Wait until message reaches the right destination
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void WaitingForDMESettings(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Polls every 5 ms until "5990" arrives or Timeout20sec passes.
            while ((!collectioncmdHexAcknowledgement.Contains(DSPACKForTransmitterMode)) &&
                    (StartStandBy.ElapsedMilliseconds <= (int)WaitTime.Timeout20sec))
            {
                Thread.Sleep(5);
            }

            e.Result = collectioncmdHexAcknowledgement.Contains(DSPACKForTransmitterMode);
        }

        /// <summary>
        /// Handle the back tasking for DME settings with TTG
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDMESettings_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bworker = (BackgroundWorker)sender;
            WaitingForDMESettings(bworker, e);
        }

        /// <summary>
        /// Handle the done of the process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void backDMESettings_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            byte isAckFailed = 0;
            bool ok = false;

            StartStandBy.Stop();
            AddToCollectionCmdHexAcknowledgement = false;

            //Now set the mode for the tX
            int indilw = collectioncmdHexAcknowledgement.IndexOf(DSPACKForTransmitterMode);

            //Get DSP ack message
            if (indilw >= 0)
            {
                // Matches the ID by the code's position, so both queues have to stay in step. An
                // ID that does not parse counts as 0.
                byte modIsAckFailed = byte.TryParse(Convert.ToString(collectionDSPIDAcknowledgement[indilw]), out isAckFailed)
                        ? isAckFailed
                        : (byte)0;

                // EndOfWaitingForDMESettings gets true only when "5990" arrived with NormalCase.
                // Motion settings and queries follow only in that case.
                ok = (modIsAckFailed != (byte)eSetRestoreAttenuationTablesID.NormalCase);
            }
            else
            {
                ok = true;
            }

            //Exit process
            EndOfWaitingForDMESettings(!ok);
        }
        #endregion
#endregion

    }
}
