/*
 * Drives the form's start-up sequence, scenario compilation and block transmissions to the signal
 * processor, mostly through BackgroundWorker pairs. Each DoWork runs off the UI thread, and each
 * RunWorkerCompleted handler moves shared state on. Start-up is a step machine: BeginWakeUpAgenda
 * starts a loop that reads WakeUpStep, each long step parks the machine at anEvent while its own
 * worker runs, and that worker's completion handler writes the next step. Compilation walks the
 * Change and then the Own intruder rows, rebuilds their squitter and frame data, and then answers
 * a pending kernel request or restores the Compile button. The block-transmission and compile
 * completion handlers answer the requester through sourceACT and release doBackProcess when
 * doBackProcessWaitOne is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;
using System.ServiceProcess;
using System.Security.Principal;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;

using SoltaVel;
using TPGEMessage;
using TPGEUtilities;
using AlvaLor;
using TPGEFruitPower;
using TPGEReedSol;
using Microsoft.Win32;
using TPGEExportData;
using TalsaVex;
using System.Net.NetworkInformation;
using System.Runtime.ConstrainedExecution;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization.Formatters;
using Keys = System.Windows.Forms.Keys;
using MessageBox = System.Windows.Forms.MessageBox;



namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Compiles the scenario on a worker thread, handling Change rows first and then Own rows
        /// in the same way. Each kind reads different columns (3, 4 and 36 for Change; 5, 6 and 38
        /// for Own) and writes its result to a different place (table 2, column 30 against table 3,
        /// column 32). Progress goes up by one per row and by one per schedule cleanup, so 4 Change
        /// rows and 2 Own rows end at 8. The completion handler unboxes e.Result as a byte, so the
        /// caller must pass a boxed byte to RunWorkerAsync.
        /// </summary>
        private void DoCSD(BackgroundWorker worker, DoWorkEventArgs e)
        {
            short ashort = 0;
            short common_intruder_id = 0;
            short common_intruder_index = 0;
            short common_coordination_number = 0;
            int i = 0;
            int pos = 0;
            int tisb_pos_type = 0;
            uint common_sa_address = 0;
            uint sa_address_old = 0;
            byte ascenario_result = 0;
            bool pass = false;
            DataRow[] procand;
            DataRow[] drows = currentScenario.SelectIntruder("", "", eIType.Change);
            DataRow[] orows = currentScenario.SelectIntruder("", "", eIType.Own);
            // The row total plus 3 is passed here before any row is processed.
            RefreshControls(mainScreen, ((short)186).ToString(), Convert.ToString((drows.Length + orows.Length) + 3), "");
            foreach (DataRow irow in drows)
            {
                // An id or index that does not parse falls back to 1, and the coordination number
                // below falls back to 0, so a blank cell still yields a value instead of an
                // exception.
                common_intruder_id = short.TryParse(irow[0].ToString(), out ashort) ? ashort : (short)1;
                common_intruder_index = short.TryParse(irow[70].ToString(), out ashort) ? ashort : (short)1;
                // FindIndex returns -1 when the mode text is not in the list. Such a row skips all
                // frame building but is still cleared and counted below.
                pos = Array.FindIndex(mytools.AllIntruderModeScenario, s => s == irow[1].ToString());
                tisb_pos_type = Array.FindIndex(mytools.TISBPosTypes, s => s == irow[171].ToString());
                common_coordination_number = short.TryParse(irow[166].ToString(), out ashort) ? ashort : (short)0;
                if (pos >= 0)
                {
                    switch (pos)
                    {
                        // MLAT rows take their data from column 36 and are labelled Static. The
                        // payload and state indexes are -1 when the cell text is not in the list.
                        case (int)eINTRUD.MLAT:
                            UpdateMLatUATADSB(common_intruder_id, common_intruder_index, irow[36].ToString(), "Static", 
                                Array.FindIndex(mytools.SELEXUATPayLoads, s => s == irow[71].ToString()),
                                Array.FindIndex(mytools.IUATAGState, s => s == irow[74].ToString()));
                            break;
                        default:
                            // An address that fails to parse becomes 0 and is still passed to
                            // squitter creation and to the frame-row updates.
                            common_sa_address = uint.TryParse(irow[3].ToString(), out sa_address_old) ? sa_address_old : 0;
                            CreateModeSSquitters(common_intruder_id, "Static", pos, tisb_pos_type, common_sa_address, Array.FindIndex(mytools.IDO260, s => s == irow[50].ToString()), bool.TryParse(irow[4].ToString(), out pass) ? pass : false, true, common_coordination_number, ref ascenario_result);
                            // A zero result writes nothing back. A non-zero result is stored as
                            // text for this intruder.
                            if (ascenario_result != 0)
                                currentScenario.UpdateIntruderData(2, common_intruder_id, 30, ascenario_result.ToString());
                            // Coordination, broadcast and DF16 reply frames are refreshed only for
                            // fixed-controlled and moving intruders, and never in
                            // ground-operations, MOPS-reply or active-squitter scenarios. The
                            // first two updates use the address parsed above together with the
                            // own-unit address.
                            if (scenarioTypeSelected != eScenarioType.GroundOperations && scenarioTypeSelected != eScenarioType.MOPSReply && scenarioTypeSelected != eScenarioType.ActiveSquitters)
                                if (pos == (int)eINTRUD.FIXEDCONTROLLED || pos == (int)eINTRUD.MOVING)
                                {
                                    procand = currentScenario.GetCoordinationsFromIntruder(common_intruder_id, eIType.Change);
                                    for (int j = 0; j < procand.Length; j++)
                                        currentScenario.UpdateFrameCoordinationRow(procand[j], common_sa_address, (uint)mytools.OwnModeSAA, false);
                                    procand = currentScenario.GetBroadcastsFromIntruder(common_intruder_id, eIType.Change);
                                    for (int j = 0; j < procand.Length; j++)
                                        currentScenario.UpdateFrameBroadcastRow(procand[j], common_sa_address, (uint)mytools.OwnModeSAA, false);
                                    procand = currentScenario.GetDF16RepliesFromIntruder(common_intruder_id, eIType.Change);
                                    // Unlike the other two updates, the DF16 replies receive the
                                    // whole intruder row, so they can read any of its columns.
                                    for (int j = 0; j < procand.Length; j++)
                                        currentScenario.UpdateFrameDF16ReplyRow(irow, procand[j], eIType.Change);
                                }
                            break;
                    }
                }
                // Columns 193 and 194 are reset to false for every row, including rows whose mode
                // was not recognised.
                irow.BeginEdit();
                irow[193] = false;
                irow[194] = false;
                irow.EndEdit();
                i++;
                worker.ReportProgress(i);
            }

            // Own rows go through the same steps as the loop above, with the Dynamic label, their
            // own columns and their own target table.
            foreach (DataRow irow in orows)
            {
                common_intruder_id = short.TryParse(irow[0].ToString(), out ashort) ? ashort : (short)1;
                common_intruder_index = short.TryParse(irow[70].ToString(), out ashort) ? ashort : (short)1;
                pos = Array.FindIndex(mytools.AllIntruderModeScenario, s => s == irow[1].ToString());
                tisb_pos_type = Array.FindIndex(mytools.TISBPosTypes, s => s == irow[171].ToString());
                common_coordination_number = short.TryParse(irow[166].ToString(), out ashort) ? ashort : (short)0;
                if (pos >= 0)
                {
                    switch (pos)
                    {
                        case (int)eINTRUD.MLAT:
                            UpdateMLatUATADSB(common_intruder_id, common_intruder_index, irow[38].ToString(), "Dynamic",
                                Array.FindIndex(mytools.SELEXUATPayLoads, s => s == irow[71].ToString()),
                                Array.FindIndex(mytools.IUATAGState, s => s == irow[74].ToString()));
                            break;
                        default:
                            common_sa_address = uint.TryParse(irow[5].ToString(), out sa_address_old) ? sa_address_old : 0;
                            CreateModeSSquitters(common_intruder_id, "Dynamic", pos, tisb_pos_type, common_sa_address, Array.FindIndex(mytools.IDO260, s => s == irow[50].ToString()), bool.TryParse(irow[6].ToString(), out pass) ? pass : false, true, common_coordination_number, ref ascenario_result);
                            if (ascenario_result != 0)
                                currentScenario.UpdateIntruderData(3, common_intruder_id, 32, ascenario_result.ToString());
                            if (scenarioTypeSelected != eScenarioType.GroundOperations && scenarioTypeSelected != eScenarioType.MOPSReply && scenarioTypeSelected != eScenarioType.ActiveSquitters)
                                if (pos == (int)eINTRUD.FIXEDCONTROLLED || pos == (int)eINTRUD.MOVING)
                                {
                                    procand = currentScenario.GetCoordinationsFromIntruder(common_intruder_id, eIType.Own);
                                    for (int j = 0; j < procand.Length; j++)
                                        currentScenario.UpdateFrameCoordinationRow(procand[j], common_sa_address, (uint)mytools.OwnModeSAA, false);
                                    procand = currentScenario.GetBroadcastsFromIntruder(common_intruder_id, eIType.Own);
                                    for (int j = 0; j < procand.Length; j++)
                                        currentScenario.UpdateFrameBroadcastRow(procand[j], common_sa_address, (uint)mytools.OwnModeSAA, false);
                                    procand = currentScenario.GetDF16RepliesFromIntruder(common_intruder_id, eIType.Own);
                                    for (int j = 0; j < procand.Length; j++)
                                        currentScenario.UpdateFrameDF16ReplyRow(irow, procand[j], eIType.Own);
                                }
                            break;
                    }
                }
                irow.BeginEdit();
                irow[193] = false;
                irow[194] = false;
                irow.EndEdit();
                i++;
                worker.ReportProgress(i);
            }

            // Schedule cleanup runs only after both row loops, once per intruder type, and each
            // counts as one progress step.
            currentScenario.GarbageCollectorMSSchedule(eIType.Change);
            i++;
            worker.ReportProgress(i);
            currentScenario.GarbageCollectorMSSchedule(eIType.Own);
            i++;
            worker.ReportProgress(i);
            e.Result = e.Argument;
        }

        /// <summary>
        /// The worker is taken from sender so DoCSD can report progress through it.
        /// </summary>
        private void backExternalCmdsCompile_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            DoCSD(worker, e);
        }

        /// <summary>
        /// Each value from the compile worker is a running step count, not a percentage, and is
        /// passed straight to the progress setter.
        /// </summary>
        private void backExternalCmdsCompile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SetRFFileProgressReport(e.ProgressPercentage);
        }

        /// <summary>
        /// Runs on the UI thread after compilation. It refreshes the map for three scenario types
        /// and re-enables the scenario controls and soft keys. It then either answers the kernel or
        /// restores the Compile button, releases any waiting background process, and finally
        /// performs a page move that was held back while workers were busy.
        /// </summary>
        private void backExternalCmdsCompile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            switch (scenarioTypeSelected)
            {
                case eScenarioType.GroundOperations:
                    currentScenario.RefreshScenarioMap(127);
                    break;
                case eScenarioType.MOPSReply:
                    currentScenario.RefreshScenarioMap(48);
                    break;
                case eScenarioType.ActiveSquitters:
                    currentScenario.RefreshScenarioMap(17);
                    break;
            }
            if (currentScenario != null)
            {
                currentScenario.EnableIntruders();
                currentScenario.EnableControls(true);
                ThruCollectionForEnablingSoftKeys();
            }
            RefreshControls(mainScreen, ((short)184).ToString(), "0", "");
            // The kernel is answered unless the result is 1 and nobody requested the compile. When
            // a requester is pending, its code is sent; otherwise the result byte itself is sent.
            // Example: result 1 with sourceACT 8 takes the else branch, while result 0 with
            // sourceACT 8 sends 0.
            if ((byte)e.Result != 1 || sourceACT != 8)
            {
                // The acknowledgement character is "." for TELSAVEX units and "*" otherwise.
                // sourceACT is returned to 8 once the request has been answered.
                FromUIToKernel.Scenario_CSD(sourceACT != 8 ? sourceACT : (byte)e.Result, mytools.OEMSelectIndex == (byte)eOEM.TELSAVEX ? "." : "*");
                if (sourceACT != 8) sourceACT = 8;
            }
            else if (currentScenario != null)
            {
                // The button caption and column 64 of the scenario's first row get the same text,
                // so the stored state matches the screen.
                currentScenario.cmdCompile.Text = "&Compile";
                currentScenario.dataSetScenario.Tables[0].Rows[0][64] = "&Compile";
            }
            // doBackProcess is set only when a waiter flagged itself through doBackProcessWaitOne.
            // The solicited-data flag is cleared first, so the released waiter already sees it
            // off.
            if (doBackProcessWaitOne)
            {
                if (SolicitedScenarioCompileData) SolicitedScenarioCompileData = false;
                doBackProcess.Set();
            }
            // The deferred page move runs only when none of the four workers is busy.
            // BackgroundWorker clears IsBusy before raising RunWorkerCompleted, so the compile
            // worker's own check does not block the move here.
            if (PendingdoMoveToPageSet)
                if (backRestoreClearTables == null || !backRestoreClearTables.IsBusy)
                    if (backWaitingForOEM == null || !backWaitingForOEM.IsBusy)
                        if (backExternalCmdsCompile == null || !backExternalCmdsCompile.IsBusy)
                            if (backWaitingForHighPwr == null || !backWaitingForHighPwr.IsBusy)
                            {
                                PendingdoMoveToPageSet = false;
                                ProceedMovetoPage();
                            }
            // This flag is cleared on every completion, whichever branch ran above.
            TheWaitWasTransferred = false;
        }

        /// <summary>
        /// True once DSPTransitions reaches 2; the values 0 and 1 give false.
        /// </summary>
        private bool DSPIPConflict() { return myVersions.DSPTransitions >= 2; }

        /// <summary>
        /// Chooses the processor from the release number and the product-key options. Releases 50
        /// to 55, 80 and 85 try XPDR first and never yield TCAS or MLAT. Any other release tries
        /// TCAS, XPDR, multi, UAT and MLAT in that order and falls back to TCAS. Example: release
        /// 60 with only the UAT option gives SELEXUAT, and release 52 with no option gives XPDR.
        /// </summary>
        private eEProcessor SetTTGDefaultProcessor()
        {
            eEProcessor teep = eEProcessor.TCAS;
            switch (TxReleaseNumber)
            {
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 80:
                case 85:
                    if (mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey)) teep = eEProcessor.XPDR;
                    else if (mytools.IsMULTISCEInclude(TTG7000ProductKey)) teep = eEProcessor.SELEXMR;
                    else if (mytools.IsUATInclude(TTG7000ProductKey)) teep = eEProcessor.SELEXUAT;
                    else teep = eEProcessor.XPDR;
                    break;
                default:
                    if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey)) teep = eEProcessor.TCAS;
                    else if (mytools.IsXPDRInclude(TxReleaseNumber, TTG7000ProductKey)) teep = eEProcessor.XPDR;
                    else if (mytools.IsMULTISCEInclude(TTG7000ProductKey)) teep = eEProcessor.SELEXMR;
                    else if (mytools.IsUATInclude(TTG7000ProductKey)) teep = eEProcessor.SELEXUAT;
                    else if (mytools.IsMLatInclude(TTG7000ProductKey)) teep = eEProcessor.SELEXMLAT;
                    else teep = eEProcessor.TCAS;
                    break;
            }
            return teep;
        }

        /// <summary>
        /// Builds the main screen for the release, but only when no automatic-programming path is
        /// set. Release 52 builds nothing here. The multi-receiver and TCAS screens are created at
        /// most once, guarded by their null checks, while the configuration and generator steps
        /// after them run on every call.
        /// </summary>
        private void WakeUpTTGDefaultProcessor()
        {
            if (AutoPrgPathName.Length <= 0)
                switch (TxReleaseNumber)
                {
                    case 52:
                        break;
                    case 50:
                    case 80:
                        CreateTTGXPDRMainPage();
                        break;
                    case 51:
                    case 53:
                    case 54:
                    case 55:
                    case 85:
                        // The screen is created first because its dataset is where the initial row
                        // goes, and that happens before the block is removed and the controls are
                        // initialised.
                        if (tpgemulti == null)
                        {
                            InitializeTPGEMRMainControlEvents();
                            currentDataSet = tpgemulti.datasetMultiRx;
                            CreateInitialRow(currentDataSet);
                            tpgemulti.RemoveBlockTx();
                            tpgemulti.InitializeControls(TxReleaseNumber, Utility.MultiSceAvailable(), false, Utility.MRTxBlockAvailable(), mytools.Is7000(TxReleaseNumber), mytools.IsMadeInZALLENIX(TTG7000ProductKey), mytools.IsDO260TESTInclude(TTG7000ProductKey));
                        }
                        // Column 11 of the first row of table 1 is passed with all spaces removed,
                        // so "A B" and "AB" are treated alike.
                        UpdateGensByMRConfiguration(tpgemulti.datasetMultiRx.Tables[1].Rows[0][11].ToString().Replace(" ", ""), true);
                        break;
                    default:
                        if (tcasmainScreen == null)
                        {
                            InitializeTPGETCASMainControlEvents();
                            CreateInitialRow(tcasmainScreen.dataSetTCASMain);
                            tcasmainScreen.RemoveBlockTx();
                        }
                        InitializeGenerators();
                        break;
                }
        }

        /// <summary>
        /// Finishes start-up after the wake-up loop has ended. With an automatic-programming path
        /// set, it hands over to automatic programming and returns. Otherwise, unless a reconnect
        /// for automatic programming is under way, it talks to the kernel and pushes the stored
        /// scope, ATE, 429 and calibration settings. It then selects and wakes the default
        /// processor and starts the page-refresh and own-position workers.
        /// </summary>
        private void EndOfWakeUpAgenda()
        {
            if (AutoPrgPathName.Length > 0)
            {
                AutomaticProgramming();
                return;
            }

            if (!(ReConnectToKernelAutoProgramming))
            {
                if (KernelConnected())
                {
                    BeginConversationWithKernel();
                    if (VersionsAnswered)
                    {
                        // ShowError is told whether the configuration check failed. The settings
                        // below are still sent whenever the versions were answered.
                        ShowError(0, !IsCorrectConfiguration(), "Invalid Configuration.");
                        if (AutoPrgPathName.Length <= 0)
                        {                            
                            FromUIToKernel.SystemSettings_ScopeSetting(1, mytools.ScopePort1Index);
                            FromUIToKernel.SystemSettings_ScopeSetting(2, mytools.ScopePort2Index);
                            FromUIToKernel.ATELines_ATESource(mytools.ATELineSourceIndex);
                            FromUIToKernel.Scenario_Set429Configuration();
                            SetFactoryCalibrationParameters();
                            // The temperature timer is enabled only when a temperature control was
                            // detected earlier.
                            if (temp_control_detected) tmrReadUnitTemperature.Enabled = true;
                        }
                    }
                    else ShowError(0, true, "Invalid Configuration.");
                    // The processor is picked and its screen built even when the versions were not
                    // answered, after the error has been shown.
                    WhichEProcessor = SetTTGDefaultProcessor();
                    WakeUpTTGDefaultProcessor();
                }
                else ShowError(0, true, "Invalid Configuration.");
                // In demo mode the key-combination and hiding calls are skipped.
                if (!IsDEMO)
                {
                    KillCtrlAltDelete();
                    HideStuff();
                }
                // RunWorkerAsync throws InvalidOperationException on a worker that is still busy,
                // so this part must run only once while these workers are active.
                backRefreshPages.RunWorkerAsync();
                DoHyperlink(eDirectionHyperlink.InitAPI, "");
                backOwnPosition.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Gives the menu, the right split panel and the status bar the system highlight colour,
        /// and lets the logo box size itself to its image.
        /// </summary>
        private void SetPanelsBackColor()
        {
            panelMenu.BackColor = SystemColors.Highlight;
            splitTMain.Panel2.BackColor = SystemColors.Highlight;
            panelStatusBar.BackColor = SystemColors.Highlight;
            picIconCompany.SizeMode = PictureBoxSizeMode.AutoSize;
        }

        /// <summary>
        /// Starts the wake-up sequence at the kernel-connection step. The logo and web label use
        /// the same product-key check that later decides whether the web-request step runs. The
        /// progress bar is shown before the worker starts, so it is visible while the loop runs.
        /// </summary>
        private void BeginWakeUpAgenda()
        {
            SetPanelsBackColor();
            picIconCompany.Image = mytools.IsMadeInZALLENIX(TTG7000ProductKey) ? Properties.Resources.ZALLENIXMain : Properties.Resources.MainFenmenia;
            lblZALLENIXWeb.Visible = mytools.IsMadeInZALLENIX(TTG7000ProductKey);
            WakeUpStep = eWakeUpAgenda.KernelConnection;
            pbarConnection.Show();
            backWakeUpAgenda.RunWorkerAsync();
        }

        /// <summary>
        /// Runs the step machine until the Ready step sets e.Cancel, which here serves only as the
        /// loop's stop flag. When cancellation is requested, each step jumps ahead instead of doing
        /// its work: the connection and recovery steps go to the database check, the database check
        /// goes to the web request or Ready, and the web request goes to Ready. While WakeUpStep is
        /// anEvent no case matches, so the loop keeps spinning until a completion handler writes
        /// the next step, and a cancel request is not acted on until then.
        /// </summary>
        private void DoWakeUpAgenda(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // `!e.Cancel == true` holds exactly when e.Cancel is false.
            while (!e.Cancel == true)
            {
                switch (WakeUpStep)
                {
                    case eWakeUpAgenda.KernelConnection: // connection loop with the Kernel
                        if (worker.CancellationPending) WakeUpStep = eWakeUpAgenda.AccessToDBChecking; else ConnectToKernel();
                        break;
                    case eWakeUpAgenda.OutSetDefaultDSPAdapterSettings: // helper step to recover TTG7000 in case of faillures
                        if (worker.CancellationPending) WakeUpStep = eWakeUpAgenda.AccessToDBChecking; else BeginSetDefaultDSPAdpaterSettings(mytools.TTGIntranetDSPConnection, mytools.TTGIntranetDSPConnectionNetId, mytools.TTGIntranetDefaultDSPIPAddress, mytools.TTGIntranetDefaultDSPSubnet, mytools.TTGIntranetDefaultDSPGateway);
                        break;
                    case eWakeUpAgenda.OutRestartWindows: // helper step to recover TTG7000 in case of faillures
                        if (worker.CancellationPending) WakeUpStep = eWakeUpAgenda.AccessToDBChecking; else RestartWindows();
                        break;
                    case eWakeUpAgenda.AccessToDBChecking: // checkin' that the tpgedict database is accessible
                        if (worker.CancellationPending) WakeUpStep = mytools.IsMadeInZALLENIX(TTG7000ProductKey) ? eWakeUpAgenda.WebRequest : eWakeUpAgenda.Ready; else CheckDBAccessible();
                        break;
                    case eWakeUpAgenda.WebRequest: // web request to the company page
                        if (worker.CancellationPending) WakeUpStep = eWakeUpAgenda.Ready; else DoWebRequest();
                        break;
                    case eWakeUpAgenda.Ready: // finish, oh yeah !!
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void backWakeUpAgenda_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            DoWakeUpAgenda(worker, e);
        }

        /// <summary>
        /// The sequence finishes only with a connected kernel and answered versions, plus either an
        /// accessible database or an automatic-programming path. Because &amp;&amp; binds tighter
        /// than ||, this reads as (connected and answered and database) or (connected and answered
        /// and path). Otherwise the Continue button is enabled.
        /// </summary>
        private void backWakeUpAgenda_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pbarConnection.Visible = false;
            cmdCancelConnection.Visible = false;
            if (KernelConnected() && VersionsAnswered && IsDBAccessible || (KernelConnected() && VersionsAnswered && AutoPrgPathName.Length > 0)) EndOfWakeUpAgenda();
            else cmdContinue.Enabled = true;
        }

        /// <summary>
        /// Parks the step machine at anEvent, keeps the real step in WakeUpStepDoing, and starts
        /// the database worker. That worker's completion handler moves the machine on.
        /// </summary>
        private void CheckDBAccessible()
        {
            RefreshControls(this, ((short)0).ToString(), "225", "");
            WakeUpStepDoing = WakeUpStep;
            WakeUpStep = eWakeUpAgenda.anEvent;
            backDBAccesible.RunWorkerAsync();
        }

        /// <summary>
        /// Polls until the database is reachable and the dictionary is loaded, or until cancelled,
        /// with no time limit. k starts at 100, so the first pass checks at once. Later checks come
        /// every 100 passes of 10 ms, about once a second plus the time the check itself takes.
        /// IsDBAccessible is assigned before the &amp;&amp; test, so it keeps the last check's
        /// result even while the dictionary is not yet loaded.
        /// </summary>
        private void ExecuteCheckDBAccessible(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int k = 100;
            while (!e.Cancel == true)
            {
                k++;
                if (k >= 100)
                {
                    if ((IsDBAccessible = MyDBIsAccessible()) && IsDictionaryLoaded) e.Cancel = true; // Checking that the DB into DVD is accesible and dictionary data loaded 
                    k = 0;
                }
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        private void backDBAccesible_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ExecuteCheckDBAccessible(worker, e);
        }

        /// <summary>
        /// Reports the final IsDBAccessible value whether the worker ended on success or on
        /// cancellation.
        /// </summary>
        private void backDBAccesible_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RefreshControls(this, ((short)283).ToString(), IsDBAccessible.ToString(), "");
            // The web request step applies only to ZALLENIX-made units. Other units finish right
            // after the database check.
            WakeUpStep = mytools.IsMadeInZALLENIX(TTG7000ProductKey) ? eWakeUpAgenda.WebRequest : eWakeUpAgenda.Ready;
        }

        /// <summary>
        /// Uses the same parking pattern as the database check. StartStandBy is restarted here
        /// because the worker measures its ten-second limit from this moment.
        /// </summary>
        private void DoWebRequest()
        {
            RefreshControls(this, ((short)0).ToString(), "262", "");
            WakeUpStepDoing = WakeUpStep;
            WakeUpStep = eWakeUpAgenda.anEvent;
            StartStandBy.Reset();
            StartStandBy.Start();
            backWebRequest.RunWorkerAsync();
        }

        /// <summary>
        /// Polls in the same way as the database check, but the loop also ends once StartStandBy
        /// passes 10000 ms. A host that never answers therefore costs about ten seconds and roughly
        /// ten ping attempts at most. OkWebRequest keeps the result of the last attempt.
        /// </summary>
        private void ExecuteDoWebRequest(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int k = 100;
            while (!e.Cancel == true && StartStandBy.ElapsedMilliseconds <= 10000)
            {
                k++;
                if (k >= 100)
                {
                    if (OkWebRequest = mytools.OkWebPingRequest("www.vendor-site.example")) e.Cancel = true; // Checking if evmenia is online, eg: active web page connexion 
                    k = 0;
                }
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        private void backWebRequest_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ExecuteDoWebRequest(worker, e);
        }

        /// <summary>
        /// The next step is always Ready, whether the request succeeded, timed out or was
        /// cancelled.
        /// </summary>
        private void backWebRequest_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            RefreshControls(this, ((short)284).ToString(), OkWebRequest.ToString(), "");
            WakeUpStep = eWakeUpAgenda.Ready;
        }
        #region TxBlock autoBW

        /// <summary>
        /// Loads the block parameters into the processor and starts transmission only if that load
        /// succeeded. Squitter scenarios read row 0 of table 15 in the transponder screen's
        /// dataset; all other scenarios read the transmitter screen's controls.
        /// </summary>
        private bool TxBlock_SendBlock()
        {
            bool result = true;
            switch (scenarioRunning)
            {
                case eScenarioType.Squitters:
                    bool pass = false;
                    byte baux = 0;
                    int aux = 0;
                    ushort usaux = 0;
                    SetTransmissionMode(14);
                    // Flags that do not parse default to true, so a blank repeat or no-limit cell
                    // means repeat forever with no count limit.
                    bool repeatforever = bool.TryParse(tpgeXPDRSDX.dataSetSDX.Tables[15].Rows[0][2].ToString(), out pass) ? pass : true;
                    bool dontlimit = bool.TryParse(tpgeXPDRSDX.dataSetSDX.Tables[15].Rows[0][5].ToString(), out pass) ? pass : true;
                    // Repeating forever forces the sending and missing counts to 1 and 0. The
                    // frame period defaults to 100, and the transmission count defaults to 1, or
                    // is 0 when there is no limit. Example: repeat false, column 3 "3", column 4
                    // "2", column 0 blank and no-limit true gives 3, 2, 100, 0.
                    result = DoBlockTransmission(repeatforever ? (byte)1 : (byte.TryParse(tpgeXPDRSDX.dataSetSDX.Tables[15].Rows[0][3].ToString(), out baux) ? baux : (byte)1),
                                                repeatforever ? (byte)0 : (byte.TryParse(tpgeXPDRSDX.dataSetSDX.Tables[15].Rows[0][4].ToString(), out baux) ? baux : (byte)0),
                                                (int.TryParse(tpgeXPDRSDX.dataSetSDX.Tables[15].Rows[0][0].ToString(), out aux) ? aux : 100),
                                                dontlimit ? (ushort)0 : (ushort.TryParse(tpgeXPDRSDX.dataSetSDX.Tables[15].Rows[0][6].ToString(), out usaux) ? usaux : (ushort)1), tpgeXPDRSDX.dgdBlockTx);
                    break;
                default:
                    SetTransmissionMode(7);
                    // The TCAS screen's forcesettransmissionmode flag is raised only in TCAS
                    // scenarios and only when that screen exists.
                    if (scenarioRunning == eScenarioType.TCAS && tcasmainScreen != null) tcasmainScreen.forcesettransmissionmode = true;
                    result = DoBlockTransmission((transmitterScreen.chkTxMode.Checked) ? (byte)1 : (byte)transmitterScreen.numSending.Value,
                                                (transmitterScreen.chkTxMode.Checked) ? (byte)0 : (byte)transmitterScreen.numMissing.Value,
                                                (int)transmitterScreen.numFramePeriod.Value,
                                                (transmitterScreen.chkNoLimit.Checked) ? (ushort)0 : (ushort)transmitterScreen.numNTx.Value, transmitterScreen.dgdTransmitter);
                    break;
            }
            // The acknowledgement store is cleared and collection switched on before StartTx, so a
            // code left from an earlier command cannot end the wait in the send worker. Both
            // stopwatches start from the moment transmission was requested.
            if (result)
            {
                collectioncmdHexAcknowledgement.Clear();
                collectionDSPIDAcknowledgement.Clear();
                DSPIDAcknowledgement = (int)eDSPAcks.None;
                cmdHexAcknowledgement = "";
                AddToCollectionCmdHexAcknowledgement = true;
                FromUIToKernel.BlockTransmission_StartTx();
                swatchtxblock.Reset();
                swatchtxblock.Start();
                StartStandBy.Reset();
                StartStandBy.Start();
            }
            return result;
        }

        /// <summary>
        /// Starts the block send only for the listed scenarios, and for TCAS, XPDRS and Squitters
        /// only when their screen exists. In any other case nothing is shown or started.
        /// </summary>
        private void DoSendingTxBlockDatatoDSP()
        {
            if ((scenarioRunning == eScenarioType.TCAS && tcasmainScreen != null) ||
                scenarioRunning == eScenarioType.DO181D || ((scenarioRunning == eScenarioType.XPDRS || scenarioRunning == eScenarioType.Squitters) && tpgeTransponder != null))
            {
                SetTARAStandByProgressBar("Sending data ...", true);
                backTxBlockSendData.RunWorkerAsync();
            }
        }

        private void backTxBlockSendData_DoWork(object sender, DoWorkEventArgs e)
        {
            // The wait for code "5895" polls every 5 ms for up to 20000 ms from the StartStandBy
            // restart, and is skipped when the block could not be loaded. The result is whether
            // that code is in the collection when the wait ends.
            bool result = TxBlock_SendBlock();
            while (result && !collectioncmdHexAcknowledgement.Contains("5895") && StartStandBy.ElapsedMilliseconds <= 20000) System.Threading.Thread.Sleep(5);
            e.Result = collectioncmdHexAcknowledgement.Contains("5895");
        }

        /// <summary>
        /// Collection is switched off before answering, so acknowledgements that arrive later are
        /// not stored.
        /// </summary>
        private void backTxBlockSendData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            AddToCollectionCmdHexAcknowledgement = false;
            SetTARAStandByProgressBar("", false);
            if (sourceACT != 8)
            {
                // Success is acknowledged with "." for TELSAVEX or "*" otherwise, and failure with
                // "?". sourceACT then goes back to 8, meaning no pending requester.
                FromUIToKernel.Acknowledge_ACK(sourceACT, (bool)e.Result ? mytools.OEMSelectIndex == (byte)eOEM.TELSAVEX ? "." : "*" : "?");
                sourceACT = 8;
            }
            if (doBackProcessWaitOne) doBackProcess.Set();
        }

        /// <summary>
        /// Resets the generators and computes pulse positions before the MLAT block is built and
        /// transmission started. Unlike TxBlock_SendBlock, it returns no result, and nothing waits
        /// for an acknowledgement.
        /// </summary>
        private void MLatBlock_SendBlock()
        {
            if (tpgemlat != null) tpgemlat.forcesettransmissionmode = true;
            PELRIZAResetGenerators("");
            CalculateSMBStartStopPulsePosition();
            DoMLatBlockTransmission();
            FromUIToKernel.BlockTransmission_StartTx();
            swatchtxblock.Reset();
            swatchtxblock.Start();
        }

        /// <summary>
        /// The transmission mode is set here on the UI thread before the worker starts, whereas the
        /// non-MLAT path sets it inside its worker.
        /// </summary>
        private void DoSendingMLatBlockDatatoDSP()
        {
            if (tpgemlat != null)
            {
                SetTransmissionMode(7);
                SetTARAStandByProgressBar("Sending data ...", true);
                backMLatBlockSendData.RunWorkerAsync();
            }
        }

        private void backMLatBlockSendData_DoWork(object sender, DoWorkEventArgs e)
        {
            MLatBlock_SendBlock();
        }

        /// <summary>
        /// A pending requester is always acknowledged as a success, because the MLAT send reports
        /// no outcome. The requester is then cleared and any waiting process released.
        /// </summary>
        private void backMLatBlockSendData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetTARAStandByProgressBar("", false);
            if (sourceACT != 8)
            {
                FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == (byte)eOEM.TELSAVEX ? "." : "*");
                sourceACT = 8;
            }
            if (doBackProcessWaitOne) doBackProcess.Set();
        }
        #endregion

        /// <summary>
        /// Sets all six generators, A to F, to 1090 and then resets them.
        /// </summary>
        private void PELRIZAGenSetting_FruitTable()
        {
            tpgemlat.SetFrequency("Gen A", 1090);
            tpgemlat.SetFrequency("Gen B", 1090);
            tpgemlat.SetFrequency("Gen C", 1090);
            tpgemlat.SetFrequency("Gen D", 1090);
            tpgemlat.SetFrequency("Gen E", 1090);
            tpgemlat.SetFrequency("Gen F", 1090);
            PELRIZAResetGenerators("");
        }

        /// <summary>
        /// Sends a frame table and returns whether the processor acknowledged it with ID 1 within
        /// 3000 ms. A signal carrying any other ID counts as a failure. Since attempts starts at 0
        /// and the limit is 1, the loop body runs once, so there is no retry.
        /// </summary>
        private bool ToDSP_SFruitTable_FrameArray(byte[] data)
        {
            bool acknowledged = false;
            byte attempts = 0;
            do
            {
                // The wait is raised before sending, so an acknowledgement that comes back at once
                // is kept and signals it.
                DSPIDAcknowledgement = (int)eDSPAcks.None;
                WaitingForDSPACK = true;
                FromUIToKernel.Scenario_PelrizaFruits(data);
                acknowledged = doDSPCmdSignalization.WaitOne(3000);
                WaitingForDSPACK = false;
                if (acknowledged && DSPIDAcknowledgement != 1) acknowledged = false;
                attempts++;
            } while (!acknowledged && attempts < 1);
            return acknowledged;
        }
    }
}
