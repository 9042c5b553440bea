/*
 * Handles commands from the kernel link for the touch-screen main form: transmission-mode
 * requests, intruder and ATE-line reports, page navigation, and SDX-2000 style instrument and
 * ATCRBS commands for the transponder and DME pages. Most handlers take a source byte and an ASCII
 * payload, act on the controls of the current page, and send any reply back through FromUIToKernel
 * to that same source. Most handlers then signal doScenarioMember when they finish, from a finally
 * block in the two SDX handlers, so their completion is signalled even after an error.
 * Transmission-mode requests instead start a wait for the new mode, or signal doBackProcess
 * directly when no mode applies. Page moves go through ProceedMovetoPage, or are deferred with
 * PendingdoMoveToPageSet while either background worker is still busy.
 */
#define RSETRANSLATE
using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TPGEUtilities;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Delegates, Events, Commands

        #region System

        /// <summary>
        /// Maps the one-byte mode code in data[0] to an eTxMode and starts waiting for the
        /// transmitter to reach it. Several codes pick a low-test or high-test variant from the
        /// power mode of the selected processor or from the transponder test-mode combo box.
        /// </summary>
        private void System_SetTransmissionMode(byte source, byte[] data)
        {
            // Stored before the try block, so the requester is recorded even when data is empty
            // and reading data[0] throws into the catch below.
            sourceACT = source;
            try
            {
                // Codes handled: 0 standby, 1 XPDR, 2 MOAPS, 3 ATE, 6 TCAS and 7 ESCM start. Codes
                // 4, 5 and any above 7 fall to the default branch.
                switch (data[0])
                {
                    case 0: // Standby
                        BeginWaitingForTxModeReady((byte)eTxMode.tmSTANDBY);
                        break;
                    case 2: //MOAPS
                        // When the selected processor's power mode equals smLTESTMODE, the
                        // low-test MOAPS mode is requested. Any other power mode gives the
                        // high-test MOAPS mode.
                        BeginWaitingForTxModeReady((PowerModeByEProcessor[(byte)WhichEProcessor] == (byte)eScenarioMode.smLTESTMODE) ? (byte)eTxMode.tmLTMODEMOAPS : (byte)eTxMode.tmHTMODEMOAPS);
                        break;
                    case 1: // XPDR
                        // Only test-mode index 3 selects the low-test transponder mode. Indexes 0
                        // to 2, no selection (-1) or a missing transponder page all fall to the
                        // high-test mode.
                        if ((tpgeXPDRSDX != null) && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0 && (tpgeXPDRSDX.cboTestMode.SelectedIndex == 3))  // Double, single-interrogation mode
                            BeginWaitingForTxModeReady((byte)eTxMode.tmLTMODEXPDR);
                        else // Double-interrogation mode and single interrogation mode
                            BeginWaitingForTxModeReady((byte)eTxMode.tmHTMODEXPDR);
                        break;
                    case 6: // TCAS
                        // Three-way choice: smLTESTMODE gives the low-test TCAS mode, smBEACONMODE
                        // gives the beacon mode, and any other power mode gives the high-test TCAS
                        // mode.
                        BeginWaitingForTxModeReady((PowerModeByEProcessor[(byte)WhichEProcessor] == (byte)eScenarioMode.smLTESTMODE) ? (byte)eTxMode.tmLTMODETCAS :
                            (PowerModeByEProcessor[(byte)WhichEProcessor] == eScenarioMode.smBEACONMODE) ? (byte)eTxMode.tmBEACONMODE : (byte)eTxMode.tmHTMODETCAS);
                        break;
                    case 3: // ATE
                        BeginWaitingForTxModeReady((byte)eTxMode.tmLTMODEATE);
                        break;
                    case 7: // ESCM Start
                        // For code 7 the payload carries no mode of its own. The mode comes from
                        // the scenario type currently selected, using the same rules as the direct
                        // codes above.
                        switch (scenarioTypeSelected)
                        {
                            case eScenarioType.estMOAPS:
                                BeginWaitingForTxModeReady((PowerModeByEProcessor[(byte)WhichEProcessor] == (byte)eScenarioMode.smLTESTMODE) ? (byte)eTxMode.tmLTMODEMOAPS : (byte)eTxMode.tmHTMODEMOAPS);
                                break;
                            case eScenarioType.estATE:
                                BeginWaitingForTxModeReady((byte)eTxMode.tmLTMODEATE);
                                break;
                            case eScenarioType.estXPDR:
                                if ((tpgeXPDRSDX != null) && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0 && (tpgeXPDRSDX.cboTestMode.SelectedIndex == 3))  // Double, single-interrogation mode
                                    BeginWaitingForTxModeReady((byte)eTxMode.tmLTMODEXPDR);
                                else // Double-interrogation mode and single interrogation mode
                                    BeginWaitingForTxModeReady((byte)eTxMode.tmHTMODEXPDR);
                                break;
                            case eScenarioType.estTCAS:
                                BeginWaitingForTxModeReady(
                                    (PowerModeByEProcessor[(byte)WhichEProcessor] == (byte)eScenarioMode.smLTESTMODE) ? (byte)eTxMode.tmLTMODETCAS : 
                                    (PowerModeByEProcessor[(byte)WhichEProcessor] == eScenarioMode.smBEACONMODE) ? (byte)eTxMode.tmBEACONMODE : (byte)eTxMode.tmHTMODETCAS);
                                break;
                            case eScenarioType.estSTDBY:
                                BeginWaitingForTxModeReady((byte)eTxMode.tmSTANDBY);
                                break;
                            default:
                                // No transmission mode applies to this scenario type, so no wait
                                // is started. If a caller is blocked waiting, it is released here
                                // instead.
                                if (doBackProcessWaitOne)
                                    doBackProcess.Set();
                                break;
                        }
                        break;

                    default:
                        // Unknown codes change nothing, but any thread waiting on doBackProcess is
                        // still released so it does not stay blocked.
                        if (doBackProcessWaitOne)
                            doBackProcess.Set();
                        break;
                }
            }
            catch (Exception ex)
            {
                if (doBackProcessWaitOne)
                {
                    // The short pause comes before the signal, so the waiting side is released
                    // only after it, and the error is then reported to the message log.
                    Thread.Sleep(10);
                    doBackProcess.Set();
                }
                TTGInterface_Messages(DateTime.Now.ToString() + " - Unexpected error (" + ex.Message + ")", true);
            }
        }

        /// <summary>
        /// Decodes the payload as ASCII text and reports it as a unit error under the name
        /// "Kernel", then signals doScenarioMember that the command is done.
        /// </summary>
        private void System_ReportKernelLogFail(byte[] data)
        {
            ReportUnitErrors("Kernel", Encoding.ASCII.GetString(data));
            doScenarioMember.Set();
        }

        #endregion System

        #region Scenario

        /// <summary>
        /// Replies with the active intruders on the traffic display as records
        /// "Id,Altitude,Bearing,Range" joined by ';'. For example, two active intruders give
        /// "5,1200,30,4;9,800,270,2". Inactive intruders are skipped. "?" is sent when no scenario
        /// runs, when the running type is not one of the four listed, or when no intruder is
        /// active.
        /// </summary>
        private void Scenario_GetPoints(byte source)
        {
            StringBuilder sb = new StringBuilder();
            if (IsScenarioRunning)
            {
                // Only these four scenario types fill the traffic display whose intruder list is
                // read below.
                if (scenarioRunning == eScenarioType.estTCAS || scenarioRunning == eScenarioType.estCOMMTEST || scenarioRunning == eScenarioType.estTISBRD    // TCAS, COMMTEST, TISBRD - DCP
                    || scenarioRunning == eScenarioType.estTISBTGS) // TCAS BEACON
                    for (int i = 0; i < tcasdisplayScreen.trafficDisplay.LIntruders.Count; i++)
                        if (tcasdisplayScreen.trafficDisplay.LIntruders[i].Active)
                        {
                            // The ';' goes before every record except the first, so the reply
                            // never starts or ends with a separator.
                            if (sb.Length > 0)
                                sb.Append(";");
                            sb.Append(tcasdisplayScreen.trafficDisplay.LIntruders[i].Id);
                            sb.Append(",");
                            sb.Append(tcasdisplayScreen.trafficDisplay.LIntruders[i].Altitude);
                            sb.Append(",");
                            sb.Append(tcasdisplayScreen.trafficDisplay.LIntruders[i].Bearing);
                            sb.Append(",");
                            sb.Append(tcasdisplayScreen.trafficDisplay.LIntruders[i].Range);
                        }
            }
            // The reply is always sent, even when empty, so the requester gets an answer and
            // doScenarioMember is signalled in every case.
            FromUIToKernel.Scenario_CSD(source, sb.Length > 0 ? sb.ToString() : "?");
            doScenarioMember.Set();
        }

        #endregion Scenario

        #region ATE Lines

        /// <summary>
        /// Writes the capture state into column 5 of the first row of the first ATE-lines table:
        /// "Recording" for true, "Paused" for false. This needs that table to already have at least
        /// one row.
        /// </summary>
        private void ATELines_RefreshCapture(bool value)
        {
            if (tcasATELines != null)
            {
                tcasATELines.dataSetATELines.Tables[0].Rows[0][5] = value ? "Recording" : "Paused";
                // AcceptChanges commits the edited cell so the row is no longer marked as
                // modified.
                tcasATELines.dataSetATELines.Tables[0].AcceptChanges();
                // The currentMenu >= 0 test guards the collectionMenus index. Soft keys are
                // redrawn only while the data-logging menu is shown, so the new capture state
                // appears on its keys.
                if (currentMenu >= 0 && (string)collectionMenus[currentMenu] == "ATE Lines Data Logging Menu")
                    RefreshPanelMenuSoftKeys(true);
            }
            doScenarioMember.Set();
        }

        private void ATELines_RcvrLogClear()
        {
            // In demo mode the stored ATE-lines table is left untouched, but completion is still
            // signalled.
            if (!IsDEMO)
                myContainer.TruncateAteLinesTable();
            doScenarioMember.Set();
        }

        private void ATELines_SetATESource(byte value)
        {
            // The byte becomes the combo-box index directly, so it must lie inside the list of ATE
            // sources.
            if (tcasATELines != null)
                tcasATELines.cboATESource.SelectedIndex = value;
            doScenarioMember.Set();
        }

        /// <summary>
        /// Sets the ATE-lines page to the requested quantity, sorts its grid by column 5 in
        /// ascending order, and replies with every grid row as "n,c0,c1,c2,c3,c4,c5". Rows are
        /// joined by ';' and n counts from 1. "?" is sent when the page does not exist or the grid
        /// has no rows.
        /// </summary>
        private void ATELines_GetATEreport(byte source, short quantity)
        {
            var SB = new StringBuilder();
            if (tcasATELines != null)
            {
                // Turning the display off, setting the quantity and relabelling the refresh button
                // come before the grid is read. The rows read below are whatever the grid holds
                // after these settings are applied.
                tcasATELines.chkDisplay.Checked = false;
                tcasATELines.numQuantity.Value = quantity;
                tcasATELines.cmdRefresh.Text = "Refreshing";
                tcasATELines.dgdATELines.Sort(tcasATELines.dgdATELines.Columns[5], System.ComponentModel.ListSortDirection.Ascending);
                for (int i = 0; i < tcasATELines.dgdATELines.Rows.Count; i++)
                {
                    if (SB.Length > 0)
                        SB.Append(";");
                    SB.Append((i + 1).ToString());
                    SB.Append(",");
                    // Each cell is converted with ToString and trimmed, so padding in the grid
                    // does not reach the reply.
                    SB.Append(tcasATELines.dgdATELines[0, i].Value.ToString().Trim());
                    SB.Append(",");
                    SB.Append(tcasATELines.dgdATELines[1, i].Value.ToString().Trim());
                    SB.Append(",");
                    SB.Append(tcasATELines.dgdATELines[2, i].Value.ToString().Trim());
                    SB.Append(",");
                    SB.Append(tcasATELines.dgdATELines[3, i].Value.ToString().Trim());
                    SB.Append(",");
                    SB.Append(tcasATELines.dgdATELines[4, i].Value.ToString().Trim());
                    SB.Append(",");
                    SB.Append(tcasATELines.dgdATELines[5, i].Value.ToString().Trim());
                }
            }
            string theString = SB.ToString();
            // Replies over 8192 characters are cut at the last ';' inside the first 8192
            // characters, so only whole records are sent. For example, with 9000 characters and
            // that ';' at index 8150, the first 8150 characters go out and the rest is dropped.
            FromUIToKernel.Scenario_CSD(source, theString.Length > 0 ?
                                  (theString.Length > 8192 ? theString.Substring(0,theString.Substring(0, 8192).LastIndexOf(';')) : theString) : "?");
            doScenarioMember.Set();
        }

        #endregion ATE Lines

        #region ATE Lines Menu

        // ATE Lines Menu
        private void MoveToATELinesMenu()
        {
            // The TCAS main page and the ATE Lines Menu are built only when TCAS is included for
            // this release number and product key. Either way the pending page move is then
            // completed.
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                // Page MAIN, 15, "TCAS MAIN", , 999, , 0
                CreateTTGTCASMainPage();
                // Goto Page "ATE Lines Menu"
                GoToPageName("ATE Lines Menu");
            }
            ProceedMovetoPage();
        }

        private void GoToATELinesPage()
        {
            // A full page rebuild happens only when a menu is current and it is not already the
            // ATE Lines Menu. Otherwise the pending move is simply completed.
            if (currentMenu >= 0 && (string)collectionMenus[currentMenu] != "ATE Lines Menu")
            {
                MoveToATELinesMenu();
                return;
            }
            ProceedMovetoPage();
        }

        /// <summary>
        /// Builds the COMTEST reply: a 4-bit mask of which firmware version groups are known,
        /// followed by the XMIT, RCVR, MEAS, AUXIO and GUI versions as ';'-separated fields. A
        /// version containing "?" counts as unknown.
        /// </summary>
        private string GetComTest()
        {
            StringBuilder sb = new StringBuilder();
            // Starts with all four bits set (binary 1111). Each line below clears one bit when its
            // version group holds an unknown entry.
            UInt16 comTest = 15;
            const byte ALL_VER_KNOW = 0x1;
            const byte RX_TXAUX_KNOW = 0x02;
            const byte RX_MOD1_MOD2FPGA_KNOW = 0x4;
            const byte TX_MOD3_FPGA_KNOW = 0x8;
            // ~ on the byte constant yields an int with every other bit set. OR-ing in the known
            // flag (0 or 1, shifted to the bit's position) keeps the bit only when the group is
            // known. For example, if only RxFPGA contains "?", bit 1 is cleared and COMTEST=13 is
            // sent.
            comTest &= (UInt16)(~ALL_VER_KNOW | (((myVersions.RxDSP.Contains("?") || myVersions.TxDSP.Contains("?")) ? 0 : 1)));
            comTest &= (UInt16)(~RX_TXAUX_KNOW | ((myVersions.RxFPGA.Contains("?") || myVersions.TxFPGA.Contains("?")) ? 0 : 1) << 1);
            comTest &= (UInt16)(~RX_MOD1_MOD2FPGA_KNOW | ((myVersions.RxMod1FPGA.Contains("?") || myVersions.RxMod2FPGA.Contains("?")) ? 0 : 1) << 2);
            comTest &= (UInt16)(~TX_MOD3_FPGA_KNOW | ((myVersions.TxMod1FPGA.Contains("?") || myVersions.TxMod2FPGA.Contains("?") || myVersions.TxMod3FPGA.Contains("?")) ? 0 : 1) << 3);
            sb.Append("COMTEST=" + comTest.ToString());
            sb.Append(";");
            // XMIT reports the TxMod2FPGA version, but only when all three transmitter module
            // versions are known. Otherwise it shows "?.?", matching bit 3 of the mask.
            sb.Append("XMIT= " + ((myVersions.TxMod1FPGA.Contains("?") || myVersions.TxMod2FPGA.Contains("?") || myVersions.TxMod3FPGA.Contains("?")) ? "?.?" : myVersions.TxMod2FPGA));
            sb.Append(";");
            // RCVR shows RxMod2FPGA when both receiver module versions are known (bit 2). MEAS
            // shows TxFPGA under bit 1's rule, and AUXIO shows TxDSP under bit 0's rule.
            sb.Append("RCVR= " + ((myVersions.RxMod1FPGA.Contains("?") || myVersions.RxMod2FPGA.Contains("?")) ? "?.?" : myVersions.RxMod2FPGA));
            sb.Append(";");
            sb.Append("MEAS= " + ((myVersions.RxFPGA.Contains("?") || myVersions.TxFPGA.Contains("?")) ? "?.?" : myVersions.TxFPGA));
            sb.Append(";");
            sb.Append("AUXIO= " + ((myVersions.RxDSP.Contains("?") || myVersions.TxDSP.Contains("?")) ? "?.?" : myVersions.TxDSP));
            sb.Append(";");
            // The GUI field comes from the transponder page, so that page must exist when COMTEST
            // is answered.
            sb.Append("GUI= " + tpgeXPDRSDX.Version);
            return sb.ToString();
        }

        #endregion ATE Lines Menu

        #region XPDR

        /// <summary>
        /// Builds the transponder main page, opens the Transponder Test Menu, and loads the saved
        /// top and bottom antenna cable losses into its controls.
        /// </summary>
        private void MoveToSDX2000Menu()
        {
            // Page MAIN, 3, "TXPDR MAIN", , 102, , 0
            CreateTTGXPDRMainPage();
            GoToPageName("Transponder Test Menu");
            if (tpgeXPDRSDX != null)
            {
                tpgeXPDRSDX.numCabLoss.Value = AntennaTopCableLoss;
                tpgeXPDRSDX.numCabLossBot.Value = AntennaBottomCableLoss;
            }
            // The page move completes now only if neither background worker exists or is busy.
            // Otherwise PendingdoMoveToPageSet records that the move is still owed.
            if ((backRestoreClearTables == null || (backRestoreClearTables != null && !backRestoreClearTables.IsBusy)) &&
                (backWaitingForHighPwr == null || (backWaitingForHighPwr != null && !backWaitingForHighPwr.IsBusy)))
                ProceedMovetoPage();
            else
                PendingdoMoveToPageSet = true;
        }
        
        private void DOSDX2000GoTo()
        {
            // Same pattern as the ATE-lines page: rebuild only when another menu is current,
            // otherwise just complete the pending move.
            if (currentMenu >= 0 && (string)collectionMenus[currentMenu] != "Transponder Test Menu")
            {
                MoveToSDX2000Menu();
                return;
            }
            ProceedMovetoPage();
        }

        private void DODMEGoTo()
        {
            // Rebuilds the DME page only when a different menu is current, so repeated DME
            // requests do not recreate the page.
            if (currentMenu >= 0 && (string)collectionMenus[currentMenu] != "DME Test Menu")
            {
                MoveToDMEMenu();
                return;
            }
            ProceedMovetoPage();
        }

        #endregion XPDR

        #region XPDR - DME

        /// <summary>
        /// Mirrors MoveToSDX2000Menu for the DME page: build it, open the DME Test Menu, copy in
        /// both cable losses, then move now or mark the move as pending.
        /// </summary>
        private void MoveToDMEMenu()
        {
            // Page MAIN, 22, "DME MAIN", , 180, , 0
            CreateTTGDMEMainPage();
            GoToPageName("DME Test Menu");
            if (tpgeDMETx != null)
            {
                tpgeDMETx.numCabLoss.Value = AntennaTopCableLoss;
                tpgeDMETx.numCabLossBot.Value = AntennaBottomCableLoss;
            }
            if ((backRestoreClearTables == null || (backRestoreClearTables != null && !backRestoreClearTables.IsBusy)) &&
                (backWaitingForHighPwr == null || (backWaitingForHighPwr != null && !backWaitingForHighPwr.IsBusy)))
                ProceedMovetoPage();
            else
                PendingdoMoveToPageSet = true;
        }

        #endregion XPDR - DME

        #region SDX2000

        /// <summary>
        /// Resolves name inside folder and returns the full path only when it stays within that
        /// folder. Otherwise it returns null, and callers treat null as a failed save or load.
        /// </summary>
        private static string CombineInsideFolder(string folder, string name)
        {
            try
            {
                string baseFull = System.IO.Path.GetFullPath(folder);
                // The trailing separator makes the prefix test below match whole folder names
                // only. Without it, a sibling folder whose name starts with the same text would
                // also pass.
                if (!baseFull.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    baseFull += System.IO.Path.DirectorySeparatorChar;
                // GetFullPath resolves "." and ".." segments. A rooted name replaces the base in
                // Combine, so it usually ends up outside the folder.
                string full = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFull, name));
                // For example, "..\x.CSV" resolves to the parent folder, fails the prefix test and
                // gives null. "sub\x.CSV" stays inside and is returned. The comparison ignores
                // case.
                return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase) ? full : null;
            }
            catch (Exception)
            {
                // Any path error, such as illegal characters, also yields null rather than an
                // exception.
                return null;
            }
        }

        /// <summary>
        /// Runs one instrument command from the payload "code,argument". Which command set applies
        /// depends on whether the current menu is the Transponder Test Menu or the DME Test Menu.
        /// Any other menu, or a missing page, gets no action and no reply. Errors are shown on the
        /// menu-name box, and doScenarioMember is always signalled.
        /// </summary>
        private void SDX2000_Instrument(byte source, byte[] data)
        {
            double dValue = 0;
            // slist[0] is the numeric command code and slist[1] its argument. Commands that read
            // slist[1] throw when it is missing, and the catch below handles that.
            string[] slist = System.Text.Encoding.ASCII.GetString(data).Split(',');
            try
            {
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 && tpgeXPDRSDX != null)
                {
                    // Convert.ToByte throws for text that is not a number from 0 to 255. The catch
                    // then shows the error and no reply is sent.
                    switch (Convert.ToByte(slist[0]))
                    {
                        case 0:
                            // The comparison is case-sensitive, so only "DME" exactly switches to
                            // the DME page. Any other text is passed to the transponder page as
                            // the instrument name.
                            if (string.Compare(slist[1], "DME") == 0)
                            {
                                // The running test is stopped before the page change. Afterwards
                                // the DME page is reset, loaded with the shared cable losses and
                                // started before "OK" is sent.
                                System_ForceStopRunningTest();
                                DODMEGoTo();
                                Scenario_SetType((byte)eScenarioType.estRTIONLY);
                                tpgeDMETx.ResetControls();
                                tpgeDMETx.chkStartStop.Checked = true;
                                tpgeDMETx.numCabLoss.Value = AntennaTopCableLoss;
                                tpgeDMETx.numCabLossBot.Value = AntennaBottomCableLoss;
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            }
                            else
                            {
                                tpgeXPDRSDX.SetSDXInstrument(slist[1]);
                                tpgeXPDRSDX.numCabLoss.Value = AntennaTopCableLoss;
                                tpgeXPDRSDX.numCabLossBot.Value = AntennaBottomCableLoss;
                                tpgeXPDRSDX.chkStartStop.Checked = true;
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            }
                            break;
                        case 1:
                            FromUIToKernel.SDX2000_Instrument(source, "Instrument=" + Enum.GetName(typeof(eSDXInstruments), tpgeXPDRSDX.Instrument));
                            break;
                        case 2:
                            #region SAVETEST=
                            // Only an argument with no '.' always gets ".CSV". With two or more
                            // dots, ".CSV" is added unless the last part is already CSV in any
                            // case. For example, "t1" becomes "t1.CSV", "a.b.txt" becomes
                            // "a.b.txt.CSV", while "a.txt" and "a.b.csv" stay unchanged.
                            string extension = ".CSV";
                            string arg = slist[1];
                            if (!arg.Contains("."))
                                arg += extension;
                            else
                            {
                                string[] slist1 = arg.Split('.');
                                if (slist1.Length > 2 && slist1[slist1.Length - 1].ToUpper().CompareTo(extension.Substring(1).ToUpper()) != 0)
                                    arg += extension;
                            }
                            // The file must resolve inside the XPDR Tests folder under the startup
                            // path. A null path skips the save through the && short circuit, and
                            // the reply is "FAIL".
                            string fileXPDR = CombineInsideFolder(Application.StartupPath + @"\Scripts\XPDR Tests\", arg);
                            bool done1 = fileXPDR != null && DoSaveXPDRSDX(fileXPDR);
                            FromUIToKernel.SDX2000_Instrument(source, done1 ? "OK" : "FAIL");
                            #endregion SAVETEST=
                            break;
                        case 3:
                            #region LOADTEST=
                            // extension and arg were declared in the SAVETEST section. Switch
                            // sections share one scope, so they are only reassigned here.
                            extension = ".CSV";
                            arg = slist[1];
                            if (!arg.Contains("."))
                                arg += extension;
                            else
                            {
                                string[] slist1 = arg.Split('.');
                                if (slist1.Length > 2 && slist1[slist1.Length - 1].ToUpper().CompareTo(extension.Substring(1).ToUpper()) != 0)
                                    arg += extension;
                            }
                            string fileXPDR1 = CombineInsideFolder(Application.StartupPath + @"\Scripts\XPDR Tests\", arg);
                            bool done2 = fileXPDR1 != null && DoLoadXPDRSDX(fileXPDR1);
                            FromUIToKernel.SDX2000_Instrument(source, done2 ? "OK" : "FAIL");
                            #endregion LOADTEST=
                            break;
                        case 4:
                            // Text that does not parse sets the loss to 0.0, not an error. Parsing
                            // and the replies both use invariant formatting.
                            tpgeXPDRSDX.numCabLoss.Value = double.TryParse(slist[1], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out dValue) ? dValue : 0.0;
                            // The stored loss is read back from the control, not from the parsed
                            // number, so both hold whatever value the control accepted.
                            AntennaTopCableLoss = tpgeXPDRSDX.numCabLoss.Value;
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 5:
                            // The reply has one decimal with a '.' separator in any culture. For
                            // example, a loss of 2 is sent as "CABLOS=2.0".
                            FromUIToKernel.SDX2000_Instrument(source, "CABLOS=" + tpgeXPDRSDX.numCabLoss.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                            break;
                        case 6:
                            tpgeXPDRSDX.numCabLossBot.Value = double.TryParse(slist[1], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out dValue) ? dValue : 0.0;
                            AntennaBottomCableLoss = tpgeXPDRSDX.numCabLossBot.Value;
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 7:
                            FromUIToKernel.SDX2000_Instrument(source, "CABLOSBOT=" + tpgeXPDRSDX.numCabLossBot.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                            break;
                        case 8:
                            tpgeXPDRSDX.SetInstFormat(slist[1]);
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 9:
                            FromUIToKernel.SDX2000_Instrument(source, "FORMAT=" + tpgeXPDRSDX.MSFormat);
                            break;
                        case 10:    // COMTEST
                            // The reply is the whole COMTEST string built by GetComTest, with
                            // version fields separated by ';'.
                            FromUIToKernel.SDX2000_Instrument(source, GetComTest());
                            break;
                        case 11:    // RMT=REMOTE; RMT=LOCAL
                            // The argument is matched case-insensitively. "LOCAL" shows one image,
                            // and any other text, not only "REMOTE", shows the other.
                            this.cmdRMT.Image = slist[1].ToUpper().CompareTo("LOCAL") == 0 ? PelsaDex.Properties.Resources.Localremote1 : PelsaDex.Properties.Resources.RemoteLocal;
                            // Input is blocked only for "REMOTE". Any other argument unblocks it.
                            // No reply is sent for this command.
                            NativeMethods.BlockInput(slist[1].ToUpper().CompareTo("REMOTE") == 0);
                            break;
                        // Unknown codes are ignored without a reply.
                        default:
                            break;
                    }
                }
                else if (collectionMenus[currentMenu].ToString().CompareTo("DME Test Menu") == 0 && tpgeDMETx != null)
                {
                    switch (Convert.ToByte(slist[0]))
                    {
                        case 0:
                            // Only "ATCRBS" or "MODES", case-sensitive, move from DME to the
                            // transponder page, set the XPDR scenario and start it there. Any
                            // other instrument name restarts the DME page instead.
                            if (string.Compare(slist[1], "ATCRBS") == 0 || string.Compare(slist[1], "MODES") == 0)
                            {
                                System_ForceStopRunningTest();
                                DOSDX2000GoTo();
                                Scenario_SetType((byte)eScenarioType.estXPDR);
                                tpgeXPDRSDX.SetSDXInstrument(slist[1]);
                                tpgeXPDRSDX.numCabLoss.Value = AntennaTopCableLoss;
                                tpgeXPDRSDX.numCabLossBot.Value = AntennaBottomCableLoss;
                                tpgeXPDRSDX.chkStartStop.Checked = true;
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            }
                            else
                            {
                                tpgeDMETx.ResetControls();
                                tpgeDMETx.chkStartStop.Checked = true;
                                tpgeDMETx.numCabLoss.Value = AntennaTopCableLoss;
                                tpgeDMETx.numCabLossBot.Value = AntennaBottomCableLoss;
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            }
                            break;
                        case 1:
                            // On the DME page the instrument is always reported as DME, whatever
                            // the argument of command 0 was.
                            FromUIToKernel.SDX2000_Instrument(source, "Instrument=DME");
                            break;
                        case 2:
                            #region SAVETEST=
                            string extension = ".CSV";
                            string arg = slist[1];
                            if (!arg.Contains("."))
                                arg += extension;
                            else
                            {
                                string[] slist1 = arg.Split('.');
                                if (slist1.Length > 2 && slist1[slist1.Length - 1].ToUpper().CompareTo(extension.Substring(1).ToUpper()) != 0)
                                    arg += extension;
                            }
                            // Same file-name rules as the transponder save, but confined to the
                            // DME Tests folder.
                            string fileDME = CombineInsideFolder(Application.StartupPath + @"\Scripts\DME Tests\", arg);
                            bool done1 = fileDME != null && DoSaveDMETest(fileDME);
                            FromUIToKernel.SDX2000_Instrument(source, done1 ? "OK" : "FAIL");
                            #endregion SAVETEST=
                            break;
                        case 3:
                            #region LOADTEST=
                            extension = ".CSV";
                            arg = slist[1];
                            if (!arg.Contains("."))
                                arg += extension;
                            else
                            {
                                string[] slist1 = arg.Split('.');
                                if (slist1.Length > 2 && slist1[slist1.Length - 1].ToUpper().CompareTo(extension.Substring(1).ToUpper()) != 0)
                                    arg += extension;
                            }
                            string fileDME1 = CombineInsideFolder(Application.StartupPath + @"\Scripts\DME Tests\", arg);
                            bool done2 = fileDME1 != null && DoLoadDMETest(fileDME1);
                            FromUIToKernel.SDX2000_Instrument(source, done2 ? "OK" : "FAIL");
                            #endregion LOADTEST=
                            break;
                        case 4:
                            tpgeDMETx.numCabLoss.Value = double.TryParse(slist[1], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out dValue) ? dValue : 0.0;
                            AntennaTopCableLoss = tpgeDMETx.numCabLoss.Value;
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 5:
                            FromUIToKernel.SDX2000_Instrument(source, "CABLOS=" + tpgeDMETx.numCabLoss.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                            break;
                        case 6:
                            tpgeDMETx.numCabLossBot.Value = double.TryParse(slist[1], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out dValue) ? dValue : 0.0;
                            AntennaBottomCableLoss = tpgeDMETx.numCabLossBot.Value;
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 7:
                            FromUIToKernel.SDX2000_Instrument(source, "CABLOSBOT=" + tpgeDMETx.numCabLossBot.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                            break;
                        case 8:
                            // Format commands 8 and 9 are answered with a notice on the DME page.
                            // Code 10 (COMTEST) has no DME case, so it falls to default and gets
                            // no reply here.
                            FromUIToKernel.SDX2000_Instrument(source, "FUNCTION NOT SUPPORTED FOR DME");
                            break;
                        case 9:
                            FromUIToKernel.SDX2000_Instrument(source, "FUNCTION NOT SUPPORTED FOR DME");
                            break;
                        case 11:    // RMT=REMOTE; RMT=LOCAL
                            this.cmdRMT.Image = slist[1].ToUpper().CompareTo("LOCAL") == 0 ? PelsaDex.Properties.Resources.Localremote1 : PelsaDex.Properties.Resources.RemoteLocal;
                            NativeMethods.BlockInput(slist[1].ToUpper().CompareTo("REMOTE") == 0);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure above, such as a bad code, missing argument or no current menu, ends
                // here. No reply is sent to the kernel in that case.
                this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - SDX-2000 Intrument Commands - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                // Signalled on every path, including errors and ignored menus, so the caller
                // waiting on doScenarioMember is always released.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Runs one ATCRBS command "code,argument,origin" on the transponder page, first switching
        /// that page to the ATCRBS instrument if needed. Replies to set commands are sent only when
        /// the third field equals SDXCommand. Query commands always reply.
        /// </summary>
        private void SDX2000_ATCRBS(byte source, byte[] data)
        {
            double dValue = 0;
            byte bValue = 0;
            string[] slist = System.Text.Encoding.ASCII.GetString(data).Split(',');
            try
            {
                if (tpgeXPDRSDX != null)
                {
                    // The flag is raised for the whole command and cleared in finally, so it is
                    // never left set after an error.
                    tpgeXPDRSDX.DefineTestModeBySDXCmd = true;
                    // When switching to ATCRBS, the top/bottom switch is set to true and both
                    // saved cable losses are loaded. An instrument that is already ATCRBS keeps
                    // its current settings.
                    if (tpgeXPDRSDX.Instrument != eSDXInstruments.ATCRBS)
                    {
                        tpgeXPDRSDX.SetSDXInstrument(Enum.GetName(typeof(eSDXInstruments), eSDXInstruments.ATCRBS));
                        tpgeXPDRSDX.swTopBottom.Value = true;
                        tpgeXPDRSDX.numCabLoss.Value = AntennaTopCableLoss;
                        tpgeXPDRSDX.numCabLossBot.Value = AntennaBottomCableLoss;
                    }
                    switch (Convert.ToByte(slist[0]))
                    {
                        case 0: // MODE=x  x=Altitude/AIMS/Test/None 
                            // The argument is a numeric eSDXATCRBSModes value, not a name. A
                            // number that matches no mode goes to the FAIL reply, and text that is
                            // not a number throws into the catch.
                            switch (Convert.ToByte(slist[1]))
                            {
                                case (byte)eSDXATCRBSModes.ALTITUDE:
                                    tpgeXPDRSDX.ATCRBSMode = eSDXATCRBSModes.ALTITUDE;
                                    // Test-mode index 1 is double interrogation. In that case the
                                    // interrogation table is rebuilt, and when it has entries, its
                                    // first entry's P1 message code is updated before the
                                    // double-interrogation mode is applied.
                                    if (tpgeXPDRSDX.cboTestMode.SelectedIndex == 1)
                                    {
                                        // Type=DBL
                                        tpgeXPDRSDX.SetDoubleInterrogationSchema();
                                        if (tpgeXPDRSDX.ITable.Count > 0)
                                        {
                                            tpgeXPDRSDX.UpdateITable(0, eXPDRSDXEditableFields.xsediP1MsgCode, true);
                                            XPDRSDX_SetMode((int)eXPDRRFTestType.xrftDOUBLEINTERR);
                                        }
                                    }
                                    else
                                    {
                                        // Test-type SINGLE Intr-type ALTITUDE
                                        tpgeXPDRSDX.AllowSendITableToDSP = tpgeXPDRSDX.cboInterrType.SelectedIndex == (int)eATCRBSInterrType.atcVERT;
                                        // Sending was allowed during this test-mode change only if
                                        // the interrogation type already matched. It is then
                                        // re-enabled before the type itself is set.
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = 0;
                                        tpgeXPDRSDX.AllowSendITableToDSP = true;
                                        tpgeXPDRSDX.cboInterrType.SelectedIndex = (int)eATCRBSInterrType.atcVERT;
                                    }
                                    // SDXCommand decides whether "OK" is sent. A third field that
                                    // differs gets no reply, and a missing third field throws into
                                    // the catch.
                                    if (string.Compare(slist[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, "OK");
                                    break;
                                case (byte)eSDXATCRBSModes.AIMS:
                                    tpgeXPDRSDX.ATCRBSMode = eSDXATCRBSModes.AIMS;
                                    if (tpgeXPDRSDX.cboTestMode.SelectedIndex == 1)
                                    {
                                        // Type=DBL
                                        tpgeXPDRSDX.SetDoubleInterrogationSchema();
                                        if (tpgeXPDRSDX.ITable.Count > 0)
                                        {
                                            tpgeXPDRSDX.UpdateITable(0, eXPDRSDXEditableFields.xsediP1MsgCode, true);
                                            XPDRSDX_SetMode((int)eXPDRRFTestType.xrftDOUBLEINTERR);
                                        }
                                    }
                                    else   
                                    {
                                        // Test-type SINGLE Intr-type AIMS
                                        tpgeXPDRSDX.AllowSendITableToDSP = tpgeXPDRSDX.cboInterrType.SelectedIndex == (int)eATCRBSInterrType.atcAIMS;
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = 0;
                                        tpgeXPDRSDX.AllowSendITableToDSP = true;
                                        tpgeXPDRSDX.cboInterrType.SelectedIndex = (int)eATCRBSInterrType.atcAIMS;
                                    }
                                    if (string.Compare(slist[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, "OK");
                                    break;
                                case (byte)eSDXATCRBSModes.TEST:
                                    tpgeXPDRSDX.ATCRBSMode = eSDXATCRBSModes.TEST;
                                    if (tpgeXPDRSDX.cboTestMode.SelectedIndex == 1)
                                    {
                                        // Type=DBL
                                        tpgeXPDRSDX.SetDoubleInterrogationSchema();
                                        if (tpgeXPDRSDX.ITable.Count > 0)
                                        {
                                            tpgeXPDRSDX.UpdateITable(0, eXPDRSDXEditableFields.xsediP1MsgCode, true);
                                            XPDRSDX_SetMode((int)eXPDRRFTestType.xrftDOUBLEINTERR);
                                        }
                                    }
                                    else
                                    {
                                        // Test-type SINGLE Intr-type TEST
                                        tpgeXPDRSDX.AllowSendITableToDSP = tpgeXPDRSDX.cboInterrType.SelectedIndex == (int)eATCRBSInterrType.atcTEST;
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = 0;
                                        tpgeXPDRSDX.AllowSendITableToDSP = true;
                                        tpgeXPDRSDX.cboInterrType.SelectedIndex = (int)eATCRBSInterrType.atcTEST;
                                    }
                                    if (string.Compare(slist[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, "OK");
                                    break;
                                default:
                                    // An unknown mode number changes nothing on the page, but
                                    // "FAIL" is still returned when a reply is wanted.
                                    if (string.Compare(slist[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, "FAIL");
                                    break;
                            }
                            break;
                        case 1: // MODE?
                            // A query, so it always replies, whatever the third field holds.
                            FromUIToKernel.SDX2000_Instrument(source, "MODE=" + tpgeXPDRSDX.GetATCRBSMode());
                            break;
                        case 2: // DOUBLE=x x=ON/OFF
                            // The comparison ignores case. Text other than ON or OFF changes
                            // nothing, yet "OK" is still sent below when the third field matches.
                            switch (slist[1].ToUpper())
                            {
                                case "ON":
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = 1;  // Type=DBL
                                    // Double mode reapplies the spacing already shown in the
                                    // spacing control.
                                    tpgeXPDRSDX.SetDoubleP1ToP1Spacing(tpgeXPDRSDX.numDBLSpacing.Value);
                                    double pwr = tpgeXPDRSDX.numPower.Value;
                                    // The power class comes from the current power. Above -40
                                    // gives DBL3, above -60 gives DBL2, anything else gives DBL1.
                                    // For example, -50 gives DBL2, and exactly -40 also gives DBL2
                                    // because the tests are strict.
                                    if (pwr > -40.0)
                                        tpgeXPDRSDX.SetDoublePowerMode((byte)eXPDRPwrClass.xpcDBL3);
                                    else if (pwr > -60.0)
                                        tpgeXPDRSDX.SetDoublePowerMode((byte)eXPDRPwrClass.xpcDBL2);
                                    else
                                        tpgeXPDRSDX.SetDoublePowerMode((byte)eXPDRPwrClass.xpcDBL1);
                                    // Both interrogations get the same power as the control shows.
                                    tpgeXPDRSDX.SetInterrPower(0, pwr);
                                    tpgeXPDRSDX.SetInterrPower(1, pwr);
                                    break;
                                case "OFF":
                                    // Turning double off restores single mode with the
                                    // interrogation type that matches the stored ATCRBS mode,
                                    // using the same send-flag steps as command 0.
                                    switch (tpgeXPDRSDX.ATCRBSMode)
                                    {
                                        case eSDXATCRBSModes.ALTITUDE:
                                            tpgeXPDRSDX.AllowSendITableToDSP = tpgeXPDRSDX.cboInterrType.SelectedIndex == (int)eATCRBSInterrType.atcVERT;
                                            tpgeXPDRSDX.cboTestMode.SelectedIndex = 0;
                                            tpgeXPDRSDX.AllowSendITableToDSP = true;
                                            tpgeXPDRSDX.cboInterrType.SelectedIndex = (int)eATCRBSInterrType.atcVERT;
                                            break;
                                        case eSDXATCRBSModes.AIMS:
                                            tpgeXPDRSDX.AllowSendITableToDSP = tpgeXPDRSDX.cboInterrType.SelectedIndex == (int)eATCRBSInterrType.atcAIMS;
                                            tpgeXPDRSDX.cboTestMode.SelectedIndex = 0;
                                            tpgeXPDRSDX.AllowSendITableToDSP = true;
                                            tpgeXPDRSDX.cboInterrType.SelectedIndex = (int)eATCRBSInterrType.atcAIMS;
                                            break;
                                        case eSDXATCRBSModes.TEST:
                                            // As in the other two modes, sending stays on when the
                                            // type is already TEST.
                                            tpgeXPDRSDX.AllowSendITableToDSP = tpgeXPDRSDX.cboInterrType.SelectedIndex == (int)eATCRBSInterrType.atcTEST;
                                            tpgeXPDRSDX.cboTestMode.SelectedIndex = 0;
                                            tpgeXPDRSDX.AllowSendITableToDSP = true;
                                            tpgeXPDRSDX.cboInterrType.SelectedIndex = (int)eATCRBSInterrType.atcTEST;
                                            break;
                                    }
                                    break;
                            }
                            if (string.Compare(slist[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 3: // SPACING=xx.xx
                            // Text that does not parse sets the spacing to 10.0 instead of
                            // failing. Parsing uses invariant formatting, so '.' is the decimal
                            // separator.
                            tpgeXPDRSDX.SetDoubleP1ToP1Spacing(double.TryParse(slist[1], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out dValue) ? dValue : 10.0);
                            if (string.Compare(slist[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 4: // SPACING?
                            // In double mode the spacing is sent with three decimals. For example,
                            // a spacing of 10 is sent as "DOUBLE=ON; SPACING=10.000". In single
                            // mode the spacing is reported as "?".
                            if (tpgeXPDRSDX.cboTestMode.SelectedIndex == 1)
                                FromUIToKernel.SDX2000_Instrument(source, "DOUBLE=ON; SPACING=" + tpgeXPDRSDX.numDBLSpacing.Value.ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
                            else // is Single
                                FromUIToKernel.SDX2000_Instrument(source, "DOUBLE=OFF; SPACING=?");
                            break;
                        case 5:
                            // A sub-mode that does not parse as a byte becomes 0 before it is
                            // applied to the page.
                            tpgeXPDRSDX.ATCRBSSubMode = byte.TryParse(slist[1], out bValue) ? bValue : (byte)0;
                            tpgeXPDRSDX.SetSDXATCRBSSubMode();
                            if (string.Compare(slist[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;
                        case 6:
                            FromUIToKernel.SDX2000_Instrument(source, "SUBMODE=" + tpgeXPDRSDX.GetATCRBSSubMode());
                            break;
                    }
                    // Runs after every command that did not throw, including queries and unknown
                    // codes, so the test is always started afterwards.
                    tpgeXPDRSDX.chkStartStop.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // Errors skip the start step above and any reply. The message names the ATCRBS
                // command set.
                this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - SDX-2000 ATCRBS Mode Commands - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                // Cleared only when the page exists, since it is the page's own flag.
                if (tpgeXPDRSDX != null)
                    tpgeXPDRSDX.DefineTestModeBySDXCmd = false;
                // Always signalled, so the caller waiting on doScenarioMember continues even after
                // an error.
                doScenarioMember.Set();
            }
        }

#endregion SDX2000

        #endregion Delegates, Events, Commands
    }
}
