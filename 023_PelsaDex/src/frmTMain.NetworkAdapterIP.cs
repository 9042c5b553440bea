/*
 * Routes values from the on-screen numeric pad, list picker and keyboard back into the control
 * each one targets. It also drives a docked file-browser panel whose close event restores the main
 * form's navigation and applies the chosen path, and it treats button-text changes such as
 * "Clearing" or "Refreshing" as commands. The larger part changes a network adapter's address. A
 * Begin method validates the address, builds a netsh command and packs [process, id, address,
 * derived address or gateway] into an ArrayList for backRefreshIP. On that worker,
 * ExecuteIPAddressChanges polls a state machine whose current and next states live in
 * tpgeSysNetworks.primaryState and secondaryState, timed by the shared swatch and
 * waitnumberOfMilliseconds; DSP connection ids first report the address pair to the DSP and wait
 * for DSPIDAcknowledgement, then run netsh, reboot the kernel and wait for VersionsAnswered.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Builds the keyboard host lazily; the null check means repeated calls reuse one
        /// ElementHost and one TPGEKeyboard, so the Enter handler is subscribed only once.
        /// </summary>
        private void CreateKBTouchControl()
        {
            if (elemHostKB == null)
            {
                // ElementHost is the WinForms container for the WPF keyboard; TabStop is off so
                // tabbing through the form skips it.
                elemHostKB = new ElementHost();
                elemHostKB.TabStop = false;
                elemHostKB.EnabledChanged += new EventHandler(elemHostKB_EnabledChanged);
                tpgeKB = new TPGEKeyboard();
                tpgeKB.EventKBEnterOnClick += new AlvaLor.cmdEnter_OnClick(HandleEventKBEnterOnClick);
                elemHostKB.Child = tpgeKB;
            }
        }
        
        /// <summary>
        /// Any change of the list host's Enabled state, on or off, clears IgnoreTouchCtrls.
        /// </summary>
        private void elemHostLBox_EnabledChanged(object sender, EventArgs e)
        {
            IgnoreTouchCtrls = false;
        }

        /// <summary>
        /// Same rule as the list host: enabling or disabling the keyboard host clears
        /// IgnoreTouchCtrls.
        /// </summary>
        private void elemHostKB_EnabledChanged(object sender, EventArgs e)
        {
            IgnoreTouchCtrls = false;
        }
        #region Event Handlers
        // event of cancel button of touch control
        private void HandleEventCancelOnClick(object sender, EventArgs e)
        {
            SendBackTouchCtrl();
        }
        // event of enter button of touch control
        private void HandleEventEnterOnClick(object sender, double value, EventArgs e)
        {
            // Dispatch is by the runtime type's simple name, not by an is-check, so a subclass
            // with another name matches no case and its value is not written back.
            string type = tpgeNumEntry.Target.GetType().Name;
            switch (type)
            {
                case "NumericEdit":
                    // The comparison must run before the assignment below; afterwards the two
                    // values would always be equal. Entering 5 into a NumericEdit already at 5
                    // gives none, and entering 6 gives change. Only NumericEdit targets record
                    // actionTouchEvent here.
                    actionTouchEvent = ((NumericEdit)(tpgeNumEntry.Target)).Value == value ? eActionEvent.none : eActionEvent.change;
                    ((NumericEdit)(tpgeNumEntry.Target)).Value = value;
                    break;
                // The decimal conversion throws OverflowException for NaN or infinity, and
                // NumericUpDown.Value throws when the value lies outside Minimum..Maximum.
                case "NumericUpDown":
                    ((NumericUpDown)(tpgeNumEntry.Target)).Value = (decimal)(double)value;
                    break;
                case "Slide":
                    ((Slide)(tpgeNumEntry.Target)).Value = value;
                    break;
            }

            // The pad is put away only after the target holds the new value.
            SendBackTouchCtrl();
        }

        // event of minus or plus button of touch control
        private void HandleEventPlusMinusOnClick(object sender, double value, EventArgs e)
        {
            // Applies each plus or minus step straight to the target with the same per-type rules
            // as Enter, but does not send the pad back, so it stays open while the user steps.
            string type = tpgeNumEntry.Target.GetType().Name;
            switch (type)
            {
                case "NumericEdit":
                    actionTouchEvent = ((NumericEdit)(tpgeNumEntry.Target)).Value == value ? eActionEvent.none : eActionEvent.change;
                    ((NumericEdit)(tpgeNumEntry.Target)).Value = value;
                    break;
                case "NumericUpDown":
                    ((NumericUpDown)(tpgeNumEntry.Target)).Value = (decimal)(double)value;
                    break;
                case "Slide":
                    ((Slide)(tpgeNumEntry.Target)).Value = value;
                    break;
            }
        }

        // event of cancel button of listbox touch control
        private void HandleEventListBCancelOnClick(object sender, string value, int index, EventArgs e)
        {
            // Unlike the numeric pad, the list picker is sent back before the target is written.
            // The handler still writes the value and index it is handed, so the target ends up
            // showing whatever the picker passes on cancel.
            SendBackListTouchCtrl();
            string type = tpgeListEntry.Target.GetType().Name;
            switch (type)
            {
                // For combo boxes the string value is used as the item to select.
                case "ComboBox":
                    ((ComboBox)(tpgeListEntry.Target)).SelectedItem = value;
                    break;
                case "BetterComboBox":
                    ((BetterComboBox.BetterComboBox)(tpgeListEntry.Target)).SelectedItem = value;
                    break;
                // Knobs are positioned by the item index rather than the string, and on cancel no
                // actionTouchEvent is recorded.
                case "Knob":
                    ((Knob)(tpgeListEntry.Target)).Value = index;
                    break;
            }
        }

        // event of enter button of listbox touch control
        private void HandleEventListBOkOnClick(object sender, string value, int index, EventArgs e)
        {
            SendBackListTouchCtrl();
            string type = tpgeListEntry.Target.GetType().Name;
            switch (type)
            {
                case "ComboBox":
                    ((ComboBox)(tpgeListEntry.Target)).SelectedItem = value;
                    break;
                case "BetterComboBox":
                    ((BetterComboBox.BetterComboBox)(tpgeListEntry.Target)).SelectedItem = value;
                    break;
                case "Knob":
                    // Compared before assigning so an unchanged knob position yields none; only
                    // the Knob case records an action on OK.
                    actionTouchEvent = ((Knob)(tpgeListEntry.Target)).Value == index ? eActionEvent.none : eActionEvent.change;
                    ((Knob)(tpgeListEntry.Target)).Value = index;
                    break;
            }
        }

        // event of enter button of keyboard touch control
        private void HandleEventKBEnterOnClick(string value)
        {
            // The keyboard is sent back first; its text then replaces the whole Text of a TextBox
            // or IPAddressControl target, and other target types are left untouched.
            SendBackKBTouchCtrl();
            string type = tpgeKB.Target.GetType().Name;
            switch (type)
            {
                case "TextBox":
                    ((TextBox)(tpgeKB.Target)).Text = value;
                    break;
                case "IPAddressControl":
                    ((IPAddressControlLib.IPAddressControl)(tpgeKB.Target)).Text = value;
                    break;
            }
        }

        /// <summary>
        /// Runs when the viewer opened by ExplorerStyleViewer_Open closes. It puts back the Up,
        /// Down and Return states captured at open time, re-enables the menu and status bar, then
        /// applies the action's result using PathFileName and the control passed as target.
        /// </summary>
        public void HandleEventExplorerStyleViewerOnFormClosed(object sender, object target, eLoadSaveActions eAction, DialogResult result, bool upstatus, bool downstatus, bool returnstatus, FormClosedEventArgs e)
        {
            cmdUp.Enabled = upstatus;
            panelMenu.Enabled = true;
            panelStatusBar.Enabled = true;
            cmdDown.Enabled = downstatus;
            cmdReturn.Enabled = returnstatus;
            switch (eAction)
            {
                case eLoadSaveActions.LoadTBlock:
                    // The transmitter controls are enabled only when the grid has at least one row
                    // after the load.
                    transmitterScreen.SetEnableControls(transmitterScreen.dgdTransmitter.Rows.Count > 0);
                    ThruCollectionForEnablingSoftKeys();
                    break;
                case eLoadSaveActions.LoadMLatBlock:
                    tpgeSMLat.EnableControls();
                    ThruCollectionForEnablingSoftKeys();
                    break;
                // The label shows the path shortened by FixStringToSize, while the tooltip keeps
                // the full path.
                case eLoadSaveActions.LoadScenarioMLatBlock:
                    ((Label)target).Text = mytools.FixStringToSize(PathFileName, mytools.PelrizaMLatBlockPathNameSize);
                    currentScenario.toolTip.SetToolTip((Label)target, PathFileName);
                    break;
                case eLoadSaveActions.LoadXPDRTBlock:
                    transmitterScreen.SetEnableControls(transmitterScreen.dgdTransmitter.Rows.Count > 0);
                    ThruCollectionForEnablingSoftKeys();
                    break;
                case eLoadSaveActions.LoadXPDRSDX:
                    // The transmitter block is updated from the SDX page only when its test mode
                    // is MODE_TX2; the split-collection buttons are refreshed in every case.
                    if (tpgeXPDRSDX.cboTestMode.SelectedIndex == (int)eSdxMode.MODE_TX2)
                        UpdateXPDRBlockTxFromXPDRSDX();
                    RefreshSplitCollectionButtonOptionsInPages(true);
                    break;
                case eLoadSaveActions.SelectAnyFileName:
                    // A missing file leaves the target text unchanged and shows no message.
                    if (!File.Exists(PathFileName)) break;
                    string tempHexString = mytools.GetString(ConvertAssetFileToByteArray(PathFileName), "X2", false);
                    // Each byte becomes two hex characters, so half the string length is the byte
                    // count, plus 2. A 100-byte file gives 200 characters, so 102 is added to the
                    // current AD length and checked against UATGUplinkADSize; only when it fits
                    // does the hex string become the TextBox text.
                    if (tpgeUATUPLinkAD.GetADLength(true) + (tempHexString.Length / 2 + 2) > mytools.UATGUplinkADSize)
                    {
                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - UAT - Scenario - UAT Ground Uplink : Invalid Operation.\nExceed the allowable space (424 bytes).", false);
                        break;
                    }
                    ((TextBox)target).Text = tempHexString;
                    break;
                case eLoadSaveActions.LoadTGFileName:
                case eLoadSaveActions.SelectTGFileName:
                case eLoadSaveActions.SelectSimulaFileName:
                case eLoadSaveActions.SelectRTCAFileName:
                    ((TextBox)target).Text = PathFileName;
                    break;
                case eLoadSaveActions.ExportData:
                    // An empty PathFileName starts no export; instead the button caption goes back
                    // to "Export" and the same text is written through its binding and into the
                    // dataset cell, so the bound state and the button agree.
                    if (PathFileName.Length > 0)
                    {
                        BeginExportDataProcess(PathFileName, (int)TPGEFUNCIDENTIFIER.SrcExportPrimaryTransmitterLogIdentifier);
                    }
                    else
                    {
                        ((Button)target).Text = "Export";
                        ((Button)target).DataBindings["Text"].WriteValue();
                        // AcceptChanges runs before the cell assignment below, so only that later
                        // write remains a pending change.
                        currentDataSet.AcceptChanges();
                        currentDataSet.Tables[3].Rows[0][2] = "Export";
                    }
                    break;
            }
            var index = panelDisplay.Controls.IndexOf((ExplorerStyleViewer)sender);
            // IndexOf returns -1 when the viewer is no longer in panelDisplay, and then nothing is
            // moved; otherwise the viewer stays in the panel's controls and is only placed behind
            // the others.
            if (index >= 0)
                panelDisplay.Controls[index].SendToBack();
        }

        public void ExplorerStyleViewer_Open(object sender, string title, eLoadSaveActions action, string extension)
        {
            // The current Enabled states of Up, Down and Return are passed in before the lines
            // below disable them, so the close event can hand back the states from before the
            // viewer opened.
            var form = new ExplorerStyleViewer(this,
                                   title,
                                   action,
                                   extension,
                                   sender,
                                   cmdUp.Enabled,
                                   cmdDown.Enabled,
                                   cmdReturn.Enabled);
            form.EventExplorerStyleViewerOnFormClosed += HandleEventExplorerStyleViewerOnFormClosed;
            form.Dock = DockStyle.Fill;
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection; otherwise Add throws.
            form.TopLevel = false;
            form.Visible = true;
            cmdUp.Enabled = false;
            panelMenu.Enabled = false;
            panelStatusBar.Enabled = false;
            cmdDown.Enabled = false;
            cmdReturn.Enabled = false;
            panelDisplay.Controls.Add(form);
            panelDisplay.Controls[panelDisplay.Controls.IndexOf(form)].BringToFront();
        }

        public void HandleEventSysErrorsClearOnTextChanged(object sender, EventArgs e)
        {
            // Acts only when the button's text contains "Clearing". Setting it back to "Clear"
            // raises this handler again, but "Clear" does not contain "Clearing", so there is no
            // second clear.
            var btn = (Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Clearing"))
                {
                    tpgeSysErrors.listErrors.Items.Clear();
                    tpgeSysErrors.cmdSave.Enabled = false;
                    tpgeSysErrors.cmdClear.Enabled = false;
                    // Passing false for the interface-message error indicator turns it off now
                    // that the log is empty.
                    ShowError((int)ePositiveLogicObject.IsInterfaceMessageError, false, "Interface Message Error (go to System>>Errors Log).");
                    btn.Text = "Clear";
                    currentDataSet.Tables[0].Rows[0][(int)eObjectIndex.Clear] = "Clear";
                }
            }
            catch (Exception ex)
            {
                // Whatever fails, the button and its dataset cell are reset to "Clear" so the
                // command does not stay stuck in the "Clearing" state.
                var x = ex.Message;
                tpgeSysErrors.cmdSave.Enabled = false;
                tpgeSysErrors.cmdClear.Enabled = false;
                btn.Text = "Clear";
                currentDataSet.Tables[0].Rows[0][(int)eObjectIndex.Clear] = "Clear";
            }
        }

        public void HandleEventSysErrorSaveOnTextChanged(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            try
            {
                // Same text-as-command pattern: a "Saving" caption opens the file viewer for a
                // .txt save, and resetting to "Save" does not retrigger it.
                if (btn.Text.ToString().Contains("Saving"))
                {
                    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveErrorLog, ".txt");
                    btn.Text = "Save";
                    currentDataSet.Tables[0].Rows[0][(int)eObjectIndex.Save] = "Save";
                }
            }
            catch (Exception ex)
            {
                var x = ex.Message;
                tpgeSysErrors.cmdSave.Enabled = false;
                btn.Text = "Save";
                currentDataSet.Tables[0].Rows[0][(int)eObjectIndex.Save] = "Save";
            }
        }

        /// <summary>
        /// Any change of the Clear button's Enabled state makes the soft keys re-evaluated.
        /// </summary>
        public void HandleEventSysErrorsClearOnEnabledChanged(object sender, EventArgs e)
        {
            ThruCollectionForEnablingSoftKeys();
        }

        public void HandleEventSysErrorSaveOnEnabledChanged(object sender, EventArgs e)
        {
        }

        private void HandleEventIPHostRefreshOnTextChanged(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            try
            {
                // A "Refreshing" caption asks the kernel for the IP host entries and refills the
                // grid from the held entries, DSP address and gateway. The grid also gets a flag
                // that is true only when the kernel is connected and versions were answered.
                if (btn.Text.ToString().Contains("Refreshing"))
                {
                    FromUIToKernel.Instrument_IPHostEntries();
                    tpgeSysIPHost.PopulateIPHostEntriesGrid(TTG7000IPHostEntries, TPG7000DSPIPAddress, TPG7000DSPGateway
                        , KernelConnected() && VersionsAnswered, ActivatedTouchCtrls);
                    btn.Text = "Refresh";
                    currentDataSet.Tables[0].Rows[0][0] = "Refresh";
                }
            }
            catch (Exception ex)
            {
                var x = ex.Message;
                btn.Text = "Refresh";
                currentDataSet.Tables[0].Rows[0][0] = "Refresh";
            }
            finally
            {
                // Runs on every text change, including ones that are not refresh commands, so the
                // soft keys always follow the button's caption.
                ThruCollectionForEnablingSoftKeys();
            }
        }

        /// <summary>
        /// Packs two dotted addresses into an 8-byte array, the DSP address into the slots named
        /// Quadrant1 to 4 and the kernel address into Quadrant5 to 8, and sends it with
        /// Debugging_SetDSPIPAddress. It returns false and sends nothing when either string has
        /// fewer than DotIPNumberQuadrant parts.
        /// </summary>
        private bool ReportingToDSP(string kernelip, string dspip)
        {
            bool rw = false;
            byte tmpByte = 0;
            byte[] arrIP = new byte[8];

            string[] sip = kernelip.Split('.');
            string[] dip = dspip.Split('.');
            if (sip.Length >= (byte)eDotIP.DotIPNumberQuadrant && dip.Length >= (byte)eDotIP.DotIPNumberQuadrant)
            {
                // An octet that does not parse as 0..255, such as "300" or "ab", is sent as 0
                // rather than rejecting the address; parts after the fourth are ignored.
                arrIP[(byte)eDotIP.DotIPQuadrant1] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant1], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant2] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant2], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant3] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant3], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant4] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant4], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant5] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant1], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant6] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant2], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant7] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant3], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant8] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant4], out tmpByte) ? tmpByte : (byte)0;

                FromUIToKernel.Debugging_SetDSPIPAddress(arrIP);
                rw = true;
            }
            return rw;
        }

        /// <summary>
        /// Same packing as ReportingToDSP, but it writes the pair with Debugging_WriteDSPIPAddress
        /// and gives no result. A malformed address silently sends nothing.
        /// </summary>
        private void SaveIPReportToDSP(string kernelip, string dspip)
        {
            byte tmpByte = 0;
            byte[] arrIP = new byte[8];

            string[] sip = kernelip.Split('.');
            string[] dip = dspip.Split('.');
            if (sip.Length >= (byte)eDotIP.DotIPNumberQuadrant && dip.Length >= (byte)eDotIP.DotIPNumberQuadrant)
            {
                arrIP[(byte)eDotIP.DotIPQuadrant1] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant1], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant2] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant2], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant3] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant3], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant4] = byte.TryParse(dip[(byte)eDotIP.DotIPQuadrant4], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant5] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant1], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant6] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant2], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant7] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant3], out tmpByte) ? tmpByte : (byte)0;
                arrIP[(byte)eDotIP.DotIPQuadrant8] = byte.TryParse(sip[(byte)eDotIP.DotIPQuadrant4], out tmpByte) ? tmpByte : (byte)0;

                FromUIToKernel.Debugging_WriteDSPIPAddress(arrIP);
            }
        }

        // quoted adapter name for netsh, without characters that could end the quoting
        private static string NetshInterfaceName(string name)
        {
            // Quotes inside the name are removed and trailing backslashes trimmed, because a
            // backslash just before the closing quote would escape it in Windows command-line
            // parsing. A null name becomes an empty quoted pair.
            return "\"" + (name ?? "").Replace("\"", "").TrimEnd('\\') + "\"";
        }

        // single netsh argument, without characters that could add further arguments
        private static string NetshValue(string value)
        {
            return new string((value ?? "").Where(c => !char.IsWhiteSpace(c) && c != '"').ToArray());
        }

        /// <summary>
        /// Checks the address, builds the netsh command and starts backRefreshIP with [process, id,
        /// ip, derived address or gateway]; when validation fails it puts the Set button text back
        /// to "Set" instead. An address with fewer than four parts is reported as invalid.
        /// </summary>
        private void BeginSetAdpaterSettings(string id, string ip, string subnet, string gateway)
        {
            // arrList becomes the worker's e.Argument: [0] the netsh Process, [1] the connection
            // id, [2] the new address and [3] the derived DSP address or the gateway.
            // ExecuteIPAddressChanges reads these positions by index.
            ArrayList arrList = new ArrayList();
            byte testByte = 0;
            string SIP = "";
            bool BSuccess = true;

            string[] ips = ip.Split('.');
            // All four leading parts must parse as bytes before the range checks below; because of
            // this, the 192 and 1 fallbacks in the later TryParse calls are never used.
            if (ips.Length >= (int)eDotIP.DotIPNumberQuadrant &&
                byte.TryParse(ips[(int)eDotIP.DotIPQuadrant1], out testByte) &&
                byte.TryParse(ips[(int)eDotIP.DotIPQuadrant2], out testByte) &&
                byte.TryParse(ips[(int)eDotIP.DotIPQuadrant3], out testByte) &&
                byte.TryParse(ips[(int)eDotIP.DotIPQuadrant4], out testByte))
            {
                byte Quadrant1 = byte.TryParse(ips[(int)eDotIP.DotIPQuadrant1], out testByte) ? testByte : (byte)192;
                if (Quadrant1 >= 1 && Quadrant1 <= 223)
                {
                    byte Quadrant4 = byte.TryParse(ips[(int)eDotIP.DotIPQuadrant4], out testByte) ? testByte : (byte)1;
                    if (Quadrant4 >= 1 && Quadrant4 <= 254)
                    {
                        // Only the DSP connection id gets a derived address: the same first three
                        // parts with the last octet plus one.
                        if (id.CompareTo(mytools.TTGIntranetDSPConnection) == 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append(ips[(int)eDotIP.DotIPQuadrant1]);
                            sb.Append('.');
                            sb.Append(ips[(int)eDotIP.DotIPQuadrant2]);
                            sb.Append('.');
                            sb.Append(ips[(int)eDotIP.DotIPQuadrant3]);
                            sb.Append('.');
                            Quadrant4 = (byte)((Quadrant4 + 1) & 0xFF);
                            if (Quadrant4 == 0 || Quadrant4 == 255)
                                Quadrant4 = 1;
                            sb.Append(Quadrant4);
                            SIP = sb.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid IP Addresss. The last quadrant(or the machine part) should be a value between 1 and 254.",
                                        AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        BSuccess = false;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid IP Addresss. The first quadrant should be a value between 1 and 223.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BSuccess = false;
                }
            }
            else
            {
                MessageBox.Show("Invalid IP Addresss.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                BSuccess = false;
            }
            if (BSuccess)
            {
                cmdReturn.Enabled = false;
                ProcessStartInfo cmdinfo;
                // With automatic addressing netsh switches the adapter to DHCP and the typed
                // address, subnet and gateway are not passed; the static form passes all three
                // with gateway metric 1.
                if (tpgeSysNetworks.rdoIPAuto.Checked)
                {
                    cmdinfo = new ProcessStartInfo("netsh", "interface ip set address " + NetshInterfaceName(tpgeSysNetworks.txtNetID.Text) + " dhcp");
                }
                else
                {
                    cmdinfo = new ProcessStartInfo("netsh", "interface ip set address " + NetshInterfaceName(tpgeSysNetworks.txtNetID.Text) + " static " + NetshValue(ip) + " " + NetshValue(subnet) + " " + NetshValue(gateway) + " 1");
                }
                cmdinfo.WindowStyle = ProcessWindowStyle.Hidden;
                procExec.StartInfo = cmdinfo;
                // procExec is shared and only configured here; it is started later by the
                // connectionToNewIP state on the worker thread.
                procExec.StartInfo.Verb = "runas";
                arrList.Add(procExec);
                arrList.Add(id);
                // For the DSP id, slot 3 holds the derived address that ReportingToDSP and
                // SaveIPReportToDSP use as the DSP address; for any other id it holds the gateway.
                if (id.CompareTo(mytools.TTGIntranetDSPConnection) == 0)
                {
                    arrList.Add(ip);
                    arrList.Add(SIP);
                }
                else
                {
                    arrList.Add(ip);
                    arrList.Add(gateway);
                }
                // The state must be reset to start before the worker runs, because
                // ExecuteIPAddressChanges begins from whatever primaryState holds.
                tpgeSysNetworks.primaryState = eSetIPAddressStates.start;
                backRefreshIP.RunWorkerAsync(arrList);
            }
            else
            {
                // On a validation failure the Set button and its dataset cell go back to "Set" so
                // the command can be issued again.
                tpgeSysNetworks.cmdSave.Text = "Set";
                tpgeSysNetworks.dataSetNetworks.Tables[0].Rows[0][0] = "Set";
            }
        }

        /// <summary>
        /// Variant for restoring defaults: it checks only that four parts parse as bytes, with no
        /// range checks, always builds a static netsh command and always puts the derived address
        /// in slot 3.
        /// </summary>
        private void BeginSetDefaultAdpaterSettings(string id, string ip, string subnet, string gateway)
        {
            ArrayList arrList = new ArrayList();
            byte testByte = 0;
            string SIP = "";
            bool BSuccess = true;

            string[] ips = ip.Split('.');
            if (byte.TryParse(ips[(int)eDotIP.DotIPQuadrant1], out testByte) &&
                byte.TryParse(ips[(int)eDotIP.DotIPQuadrant2], out testByte) &&
                byte.TryParse(ips[(int)eDotIP.DotIPQuadrant3], out testByte) &&
                byte.TryParse(ips[(int)eDotIP.DotIPQuadrant4], out testByte))
            {
                StringBuilder sb = new StringBuilder();
                byte Quadrant4 = byte.TryParse(ips[(int)eDotIP.DotIPQuadrant4], out testByte) ? testByte : (byte)1;
                sb.Append(ips[(int)eDotIP.DotIPQuadrant1]);
                sb.Append('.');
                sb.Append(ips[(int)eDotIP.DotIPQuadrant2]);
                sb.Append('.');
                sb.Append(ips[(int)eDotIP.DotIPQuadrant3]);
                sb.Append('.');
                sb.Append((Quadrant4 + 1) & 0xFF);
                SIP = sb.ToString();
            }
            else
            {
                MessageBox.Show("Invalid IP Addresss.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                BSuccess = false;
            }
            if (BSuccess)
            {
                cmdReturn.Enabled = false;
                ProcessStartInfo cmdinfo = new ProcessStartInfo("netsh", "interface ip set address " + NetshInterfaceName(tpgeSysNetworks.txtNetID.Text) + " static " + NetshValue(ip) + " " + NetshValue(subnet) + " " + NetshValue(gateway) + " 1");
                cmdinfo.WindowStyle = ProcessWindowStyle.Hidden;
                procExec.StartInfo = cmdinfo;
                arrList.Add(procExec);
                arrList.Add(id);
                arrList.Add(ip);
                arrList.Add(SIP);
                // As in BeginSetAdpaterSettings, the state is reset to start before the worker is
                // launched.
                tpgeSysNetworks.primaryState = eSetIPAddressStates.start;
                backRefreshIP.RunWorkerAsync(arrList);
            }
            else
            {
                tpgeSysNetworks.cmdSave.Text = "Set";
                tpgeSysNetworks.dataSetNetworks.Tables[0].Rows[0][0] = "Set";
            }
        }

        /// <summary>
        /// Loops until e.Cancel is set, handling one state per pass and polling without waiting. On
        /// the DSP path with an acknowledgement the states run: start, reportToDSP,
        /// waitingDSPNetworkInfo, waitingSaveIPFinished (5 s), connectionToNewIP,
        /// checkingCompletion, rebootingKernel, waitingSaveIPFinished (5 s),
        /// waitingAnsweringVersions, done. Other ids skip straight from start to connectionToNewIP.
        /// </summary>
        private void ExecuteIPAddressChanges(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                switch (tpgeSysNetworks.primaryState)
                {
                    case eSetIPAddressStates.start:
                        // Both the DSP and the default DSP connection ids report to the DSP first;
                        // any other id goes directly to running netsh.
                        if (((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDSPConnection) == 0 || ((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDefaultDSPConnection) == 0)
                            tpgeSysNetworks.primaryState = eSetIPAddressStates.reportToDSP;
                        else
                            tpgeSysNetworks.primaryState = eSetIPAddressStates.connectionToNewIP;
                        break;
                    case eSetIPAddressStates.reportToDSP:
                        // Slot 2, the new adapter address, is passed as the kernel address and
                        // slot 3 as the DSP address. If either is malformed nothing is reported
                        // and the machine ends at done without running netsh.
                        if (ReportingToDSP(((ArrayList)e.Argument)[2].ToString(), ((ArrayList)e.Argument)[3].ToString()))
                        {
                            RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Principal).ToString(), "Reporting ...", "True", null);
                            DSPIDAcknowledgement = (byte)eDSPAcknowledgement.NoAcknowledgement;
                            // DSPIDAcknowledgement is cleared just before the wait, so the waiting
                            // state only reacts to an acknowledgement that arrives after the
                            // request; the stopwatch gives it 10000 ms.
                            waitnumberOfMilliseconds = 10000;
                            tpgeSysNetworks.primaryState = eSetIPAddressStates.waitingDSPNetworkInfo;
                            // From start only the two DSP ids reach this state, so the next state
                            // after the acknowledgement is waitingSaveIPFinished.
                            if (((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDSPConnection) == 0 || ((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDefaultDSPConnection) == 0)
                                tpgeSysNetworks.secondaryState = eSetIPAddressStates.waitingSaveIPFinished;
                            else
                                tpgeSysNetworks.secondaryState = eSetIPAddressStates.rebootingKernel;
                            swatch.Reset();
                            swatch.Start();
                        }
                        else
                        {
                            tpgeSysNetworks.primaryState = eSetIPAddressStates.done;
                        }
                        break;
                    case eSetIPAddressStates.waitingDSPNetworkInfo: // wait for done or 10 seconds timeout
                        // Leaves the wait on any acknowledgement value or on the 10 s timeout; on
                        // timeout the value is still NoAcknowledgement, which the default branch
                        // handles.
                        if (DSPIDAcknowledgement != (byte)eDSPAcknowledgement.NoAcknowledgement || swatch.ElapsedMilliseconds >= waitnumberOfMilliseconds)
                        {
                            swatch.Stop();
                            swatch.Reset();
                            switch ((eDSPAcknowledgement)DSPIDAcknowledgement)
                            {
                                case eDSPAcknowledgement.Ok:
                                    tpgeSysNetworks.primaryState = tpgeSysNetworks.secondaryState;
                                    // After an Ok the address pair is written to the DSP and the
                                    // receive DSP is reset. waitingSaveIPFinished then waits 5000
                                    // ms before moving on to connectionToNewIP.
                                    if (((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDSPConnection) == 0 || ((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDefaultDSPConnection) == 0)
                                    {
                                        SaveIPReportToDSP(((ArrayList)e.Argument)[2].ToString(), ((ArrayList)e.Argument)[3].ToString());
                                        mytools.ElapsedTime((int)ePostDelayTimes.postBootingTime);
                                        FromUIToKernel.Programming_ResetRxDSPWithDelay(0);
                                        waitnumberOfMilliseconds = 5000;
                                        tpgeSysNetworks.secondaryState = eSetIPAddressStates.connectionToNewIP;
                                        swatch.Reset();
                                        swatch.Start();
                                    }
                                    break;
                                // Without an Ok, only the default DSP connection id still goes
                                // ahead: it writes the pair, skips the receive DSP reset and waits
                                // only 1000 ms before running netsh. Any other id fails.
                                default:
                                    RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Principal).ToString(), "", "False", null);
                                    if (((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDefaultDSPConnection) == 0)
                                    {
                                        tpgeSysNetworks.primaryState = tpgeSysNetworks.secondaryState;
                                        SaveIPReportToDSP(((ArrayList)e.Argument)[2].ToString(), ((ArrayList)e.Argument)[3].ToString());
                                        mytools.ElapsedTime((int)ePostDelayTimes.postBootingTime);
                                        waitnumberOfMilliseconds = 1000;
                                        tpgeSysNetworks.secondaryState = eSetIPAddressStates.connectionToNewIP;
                                        swatch.Reset();
                                        swatch.Start();
                                    }
                                    else
                                        tpgeSysNetworks.primaryState = eSetIPAddressStates.failedConnectionToNewIP;
                                    break;
                            }
                        }
                        break;
                    case eSetIPAddressStates.connectionToNewIP:
                        RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Principal).ToString(), "Updating ...", "True", null);
                        // Set before starting netsh so that a successful exit in
                        // checkingCompletion leads to the kernel reboot.
                        tpgeSysNetworks.secondaryState = eSetIPAddressStates.rebootingKernel;
                        ((Process)((ArrayList)e.Argument)[0]).Start();
                        // netsh gets up to 50000 ms to exit before checkingCompletion treats it as
                        // failed.
                        waitnumberOfMilliseconds = 50000;
                        tpgeSysNetworks.primaryState = eSetIPAddressStates.checkingCompletion;
                        swatch.Reset();
                        swatch.Start();
                        break;
                    case eSetIPAddressStates.checkingCompletion:
                        if (((Process)((ArrayList)e.Argument)[0]).HasExited || swatch.ElapsedMilliseconds >= waitnumberOfMilliseconds)
                        {
                            swatch.Stop();
                            swatch.Reset();
                            RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Principal).ToString(), "", "False", null);
                            // HasExited is read again because the block above is also entered on
                            // timeout; only an exit code of 0 counts as success.
                            if (((Process)((ArrayList)e.Argument)[0]).HasExited && ((Process)((ArrayList)e.Argument)[0]).ExitCode == 0)
                                tpgeSysNetworks.primaryState = tpgeSysNetworks.secondaryState;
                            else
                                tpgeSysNetworks.primaryState = eSetIPAddressStates.failedConnectionToNewIP;
                        }
                        break;
                    // Marks the Save control and shows "Changes TCP/IP Properties Failed" on the
                    // IP label, then finishes through done on the next pass.
                    case eSetIPAddressStates.failedConnectionToNewIP:
                        tpgeSysNetworks.primaryState = eSetIPAddressStates.done;
                        RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Save).ToString(), "False", "", false);
                        RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.IPLabel).ToString(), "Changes TCP/IP Properties Failed", "", false);
                        break;
                    // Stops the "BrireRex" process after a fixed delay, then waits 5000 ms through
                    // waitingSaveIPFinished, whose next state is waitingAnsweringVersions.
                    case eSetIPAddressStates.rebootingKernel:
                        RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Principal).ToString(), "Rebooting ...", "True", null);
                        DSPIDAcknowledgement = (byte)eDSPAcknowledgement.NoAcknowledgement;
                        tpgeSysNetworks.primaryState = eSetIPAddressStates.waitingSaveIPFinished;
                        mytools.ElapsedTime((int)ePostDelayTimes.commandWillBeExecuted);
                        ClosePendingProcess("BrireRex");
                        waitnumberOfMilliseconds = 5000;
                        tpgeSysNetworks.secondaryState = eSetIPAddressStates.waitingAnsweringVersions;
                        swatch.Reset();
                        swatch.Start();
                        break;
                    // Shared timed pause: once waitnumberOfMilliseconds has passed, it jumps to
                    // whatever secondaryState names and does the set-up that state needs.
                    case eSetIPAddressStates.waitingSaveIPFinished:
                        if (swatch.ElapsedMilliseconds >= waitnumberOfMilliseconds)
                        {
                            swatch.Stop();
                            swatch.Reset();
                            tpgeSysNetworks.primaryState = tpgeSysNetworks.secondaryState;
                            switch (tpgeSysNetworks.secondaryState)
                            {
                                case eSetIPAddressStates.connectionToNewIP:
                                    RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Principal).ToString(), "", "False", null);
                                    break;
                                // Drops the touch-screen connection, clears the version flags and
                                // reboots the kernel. The worker then blocks on doReadPage until
                                // another thread signals it. Only after that does the version wait
                                // start: 300000 ms for the default DSP id and 100000 ms otherwise.
                                case eSetIPAddressStates.waitingAnsweringVersions:
                                    DisconnectTouchScreen("AN EXISTING CONNECTION WAS CLOSED BY THE PROGRAMMING PROCESS");
                                    VersionsAnswered = false;
                                    numberversionsanswered = 0;
                                    RebootKernel();
                                    RefreshControls(tpgeSysNetworks, "34", "", "", null);
                                    doReadPage.WaitOne();
                                    tpgeSysNetworks.secondaryState = eSetIPAddressStates.done;
                                    if (((ArrayList)e.Argument)[1].ToString().CompareTo(mytools.TTGIntranetDefaultDSPConnection) == 0)
                                        waitnumberOfMilliseconds = 300000; //5 minutes
                                    else
                                        waitnumberOfMilliseconds = 100000;
                                    swatch.Reset();
                                    swatch.Start();
                                    break;
                            }
                        }
                        break;
                    // VersionsAnswered is set outside this loop. When it becomes true the IP host
                    // entries are requested again and the machine finishes; a timeout cancels a
                    // running kernel-connection worker and reports failure.
                    case eSetIPAddressStates.waitingAnsweringVersions:
                        if (VersionsAnswered || swatch.ElapsedMilliseconds >= waitnumberOfMilliseconds)
                        {
                            swatch.Stop();
                            swatch.Reset();
                            if (VersionsAnswered)
                            {
                                FromUIToKernel.Instrument_IPHostEntries();
                                tpgeSysNetworks.primaryState = tpgeSysNetworks.secondaryState; // done witout problems
                            }
                            else
                            {
                                if (backKernelConnection != null && backKernelConnection.IsBusy)
                                    backKernelConnection.CancelAsync();
                                tpgeSysNetworks.primaryState = eSetIPAddressStates.failedConnectionToNewIP;
                            }
                        }
                        break;
                    // Setting e.Cancel ends the while loop after this pass. With no e.Result set,
                    // the Save control is refreshed to "True".
                    case eSetIPAddressStates.done:
                        RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Principal).ToString(), "", "False", null);
                        e.Cancel = true;
                        if (e.Result == null)
                            RefreshControls(tpgeSysNetworks, ((short)eObjectIndexNetworkSys.Save).ToString(), "True", "", false);
                        break;
                }
                // A CancelAsync request stops the loop only at the end of a pass, so a blocking
                // step such as the doReadPage wait completes first.
                if (worker.CancellationPending)
                    e.Cancel = true;
            }
        }

       
        #endregion

        #region Debug Methods

        /// <summary>
        /// Runs on the backRefreshIP thread; e.Argument is the ArrayList built by one of the Begin
        /// methods, passed through unchanged.
        /// </summary>
        private void backRefreshIP_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            ExecuteIPAddressChanges(worker, e);
        }
        #endregion
    }
}
