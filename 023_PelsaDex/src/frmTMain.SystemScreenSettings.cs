/*
 * Runs the main form's page navigation soft keys and the system settings screen, and switches
 * touch mode on and off. Each settings handler parses the control's Tag, writes the new value into
 * the bound dataset and commits it with AcceptChanges, then stores it in a field, the
 * configuration files and the kernel. The action buttons respond to TextChanged rather than Click.
 * When the caption holds an in-progress word such as "Updating", the handler runs the action and
 * then writes the idle caption back to both the button and row 0 of currentDataSet. The touch
 * toggle walks the display and menu control trees to switch interaction styles, then saves the new
 * flag.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows;
using System.ServiceModel;

using System.Diagnostics;
using Microsoft.Win32;
using System.Xml.Serialization;

using System.ServiceProcess;

using AlvaLor;

using TPGEUtilities;
using TPGEMessage;
using System.IO;
using BetterComboBox;


using TPGEFruitPower;


namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Once the previous page has been restored, Return is disabled if QueueLIFO_currentMenu
        /// holds no more entries, so it cannot be pressed with nothing to go back to.
        /// </summary>
        void cmdReturn_Click(object sender, System.EventArgs e)
        {
            BackToPreviousPage();
            if (QueueLIFO_currentMenu.Count == 0)
            {
                cmdReturn.Enabled = false;
            }

        }

        void cmdDown_Click(object sender, System.EventArgs e)
        {
            // The menu is identified by its display text. Only the "Intruders Menu" and "UATs
            // Menu" pages rebuild their split-collection buttons, and only when tcasIntruder has
            // flagged that a rebuild is pending.
            if (collectionMenus[currentMenu].ToString().CompareTo("Intruders Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("UATs Menu") == 0)
            {
                if (tcasIntruder != null)
                {
                    if (tcasIntruder.RefreshSplitCollectionButtonOptionsInPages)
                    {
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        // The flag is cleared after the rebuild, so later Down presses skip it
                        // until tcasIntruder sets the flag again.
                        tcasIntruder.RefreshSplitCollectionButtonOptionsInPages = false;
                    }
                }
            }

            // The page index is moved before the redraw because RefreshPanelMenuSoftKeys(true)
            // lays out the soft keys for currentPage.
            currentPage++;
            RefreshPanelMenuSoftKeys(true);
        }

        void cmdUp_Click(object sender, System.EventArgs e)
        {
            // This mirrors cmdDown_Click but without the intruder refresh. It steps back one page
            // and then redraws the soft keys.
            currentPage--;
            RefreshPanelMenuSoftKeys(true);
        }

        void cmdTouch_Click(object sender, System.EventArgs e)
        {
            ActiveTouchCtrlsChanged();
        }

        private void HandleEventGPIBAddressOnValueChanged(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit nedt = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // field Tag is datetye,index,column
            string[] stTag= nedt.Tag.ToString().Split(',');
            // The Tag holds three comma-separated fields. For example, a Tag of
            // "Int,0,GPIBAddress" gives iRow 0 and stCol "GPIBAddress", which passes the check
            // below. A Tag with fewer than three fields would fail at this indexing.
            int iRow = Convert.ToInt16(stTag[1]);
            string stCol = stTag[2];
            // The wait cursor stays in place while the value is written back and sent to the
            // kernel.
            this.Cursor = Cursors.WaitCursor;
            if (iRow >= 0 && stCol.Length > 0)
            {
                // current value on the screen
                nedt.DataBindings["Value"].WriteValue();

                // update TPGEMaintenanceOutSysSettings dataset
                currentDataSet.AcceptChanges();

                // WriteValue and AcceptChanges must run first so the dataset holds the committed
                // address. The kernel receives the value truncated to a byte, so 12.0 is sent as
                // 12.
                FromUIToKernel.SystemSettings_GPIBAddress((byte)nedt.Value);

            }
            // The cursor is restored to match the current touch mode, using the same rule that
            // ActiveTouchCtrlsChanged applies.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

        }


        private void HandleEventScopePort1OnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox cmbBx = (System.Windows.Forms.ComboBox)sender;
            // field Tag is datetye,index,column
            string[] stTag = cmbBx.Tag.ToString().Split(',');
            int iRow = Convert.ToInt16(stTag[1]);
            string stCol = stTag[2];
            // The dataset is updated through the binding when one is active. Otherwise the item
            // text is written directly to row 0, column 1, which is this port's column.
            if (iRow >= 0 && stCol.Length > 0)
            {
                if (cmbBx.DataBindings["SelectedItem"].IsBinding)
                {
                    cmbBx.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    tpgesystemScreen.dataSetSystem.Tables[0].Rows[0][1] = cmbBx.SelectedItem.ToString();
                }

                // update TPGEMaintenanceOutSysSettings dataset
                tpgesystemScreen.dataSetSystem.AcceptChanges();

                // The selected index is kept in three places: mytools, the "Scope"/"Port1"
                // configuration entry (stored as item text) and the kernel (tagged with port
                // number 1).
                mytools.ScopePort1Index = (byte)cmbBx.SelectedIndex;
                 GarneVik.ApplicationConfig.SetConfigValue("Scope", "Port1", cmbBx.SelectedItem.ToString());
                FromUIToKernel.SystemSettings_ScopeSetting(1, (byte)cmbBx.SelectedIndex);
            }
        }

        private void HandleEventScopePort2OnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox cmbBx = (System.Windows.Forms.ComboBox)sender;
            // field Tag is datetye,index,column
            string[] stTag = cmbBx.Tag.ToString().Split(',');
            int iRow = Convert.ToInt16(stTag[1]);
            string stCol = stTag[2];
            // This is the same sequence as the Port1 handler, except that it writes dataset column
            // 2, the "Port2" configuration key and kernel port number 2.
            if (iRow >= 0 && stCol.Length > 0)
            {
                if (cmbBx.DataBindings["SelectedItem"].IsBinding)
                {
                    cmbBx.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    tpgesystemScreen.dataSetSystem.Tables[0].Rows[0][2] = cmbBx.SelectedItem.ToString();
                }

                // update TPGEMaintenanceOutSysSettings dataset
                tpgesystemScreen.dataSetSystem.AcceptChanges();

                mytools.ScopePort2Index = (byte)cmbBx.SelectedIndex;
                 GarneVik.ApplicationConfig.SetConfigValue("Scope", "Port2", cmbBx.SelectedItem.ToString());
                FromUIToKernel.SystemSettings_ScopeSetting(2, (byte)cmbBx.SelectedIndex);
            }
        }

        /// <summary>
        /// The key is read from the system screen and sent to the kernel before the two TTG_PKey
        /// calls run. IsValidKey is read only after all of these, so the label shows "Invalid Key"
        /// for a rejected key and is empty for a valid one.
        /// </summary>
        public static void SetSystemProductKey()
        {
            TTG7000ProductKey = tpgesystemScreen.GetSystemProductKey();

            FromUIToKernel.ProductKey(TTG7000ProductKey);
            TTG_PKeyOEM(true);
            TTG_PKeyIncludes();
            tpgesystemScreen.lblValidKey.Text = IsValidKey ? "" : "Invalid Key";
            DoTTG7000OEMSelect = true;
        }

        private void HandleEventUpdatePKeyOnTextChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button cmd= (System.Windows.Forms.Button)sender;
            try
            {
                // The action runs only while the caption contains "Updating". When the caption is
                // reset to "Update Key" below, TextChanged fires again, but that text does not
                // match, so the key is applied only once.
                if (cmd.Text.ToString().Contains("Updating"))
                {
                    SetSystemProductKey();
  
                    if (IsValidKey)
                    {
                        // The panel colours are refreshed only when the new key is valid.
                        SetPanelsBackColor();
                    }
                    cmd.Text = "Update Key";
                    // reset value in TPGEMaintSysMSGrid.XML file
                    currentDataSet.Tables[0].Rows[0][8] = "Update Key";
                }
            }
            catch (Exception ex)
            {
                // The error is swallowed. The caption and column 8 are still reset so the button
                // is not left showing its in-progress text.
                string stMessage = ex.Message;
                cmd.Text = "Update Key";
                // reset value in TPGEMaintSysMSGrid.XML file
                currentDataSet.Tables[0].Rows[0][8] = "Update Key";
            }



        }

        private void HandleEventGPIBResetOnTextChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button cmd= (System.Windows.Forms.Button)sender;
            try
            {

                // "Reseting" is spelled exactly as the caption it must match. Resetting the
                // caption to "Reset" afterwards ends the TextChanged cycle the same way as the key
                // button does.
                if (cmd.Text.ToString().Contains("Reseting"))
                {
                    FromUIToKernel.Instrument_GPIBReset();
                    cmd.Text = "Reset";
                    // reset value in TPGEMaintSysMSGrid.XML file
                    currentDataSet.Tables[0].Rows[0][9]= "Reset";
                }
            }
            catch (Exception ex)
            {
                string stMessage = ex.Message;
                cmd.Text = "Reset";
                // reset value in TPGEMaintSysMSGrid.XML file
                currentDataSet.Tables[0].Rows[0][9] = "Reset";
            }

        }

        private void HandleEventAlignOnTextChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button cmd= (System.Windows.Forms.Button)sender;
            try
            {
                if (cmd.Text.ToString().Contains("Aligning"))
                {
                    // Three folder spellings under Program Files are tried in order, and AlignExe
                    // is started from the first one that exists. If none exists, nothing is
                    // launched, but the caption and column 11 are still reset.
                    if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\EloTouchSystems"))
                    {
                        procExec.StartInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\EloTouchSystems";
                        procExec.StartInfo.FileName = AlignExe;
                        procExec.Start();
                    }
                    else
                    {
                        if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Elo TouchSystems"))
                        {
                            procExec.StartInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Elo TouchSystems";
                            procExec.StartInfo.FileName = AlignExe;
                            procExec.Start();
                        }
                        else
                        {
                            if (System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Elo Touch Solutions"))
                            {
                                procExec.StartInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Elo Touch Solutions";
                                procExec.StartInfo.FileName = AlignExe;
                                procExec.Start();
                            }
                        }
                    }
                    cmd.Text = "Touch Align";
                    currentDataSet.Tables[0].Rows[0][11] = "Touch Align";
                }
            }
            catch (Exception ex)
            {
                // Unlike the key and GPIB handlers, launch failures are shown to the user before
                // the caption is restored.
                System.Windows.Forms.MessageBox.Show(ex.Message, AppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmd.Text = "Touch Align";
                currentDataSet.Tables[0].Rows[0][11] = "Touch Align";
            }

        }

        private void HandleEventDisplaySettingOnTextChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button cmd= (System.Windows.Forms.Button)sender;
            try
            {
                if (cmd.Text.ToString().Contains("Updating"))
                {
                    // GfxUI.exe is looked up in the Windows system directory and started maximized
                    // if it is present. Otherwise the "ms-settings:display" URI opens the Windows
                    // display settings page.
                    string fullPath = System.IO.Path.Combine(Environment.SystemDirectory, "GfxUI.exe");
                    if (File.Exists(fullPath))
                    {
                        // procExec is the same process object that the align handler uses. That
                        // handler changes only WorkingDirectory and FileName on its StartInfo.
                        procExec.StartInfo.WorkingDirectory = Environment.SystemDirectory;
                        procExec.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                        procExec.StartInfo.FileName = "GfxUI.exe";
                        procExec.Start();
                    }
                    else
                    {
                        Process.Start("ms-settings:display");
                    }
                    cmd.Text = "Display Settings";
                    currentDataSet.Tables[0].Rows[0][12] = "Display Settings";
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, AppTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmd.Text = "Display Settings";
                currentDataSet.Tables[0].Rows[0][12] = "Display Settings";
            }

        }

        private void HandleEventSetAlignExeOnClick(System.Object sender, System.EventArgs e)
        {
            // One button does two jobs. The first press shows the text box filled with the current
            // AlignExe. The second press saves the trimmed text to the "Touch"/"FileName"
            // configuration entry and hides the box and its label.
            if (tpgesystemScreen.txtAlignExe.Visible)
            {
                try
                {
                    AlignExe = tpgesystemScreen.txtAlignExe.Text.Trim();
                    GarneVik.ApplicationConfig.SetConfigValue("Touch", "FileName", AlignExe);
                    tpgesystemScreen.txtAlignExe.Visible = false;
                    tpgesystemScreen.lblAlignExe.Visible = false;
                }
                catch (Exception ex)
                {
                    string stMessage = ex.Message;
                    // If saving fails, AlignExe falls back to "EloVa.exe". The text box stays
                    // visible because the lines that hide it are skipped.
                    AlignExe = "EloVa.exe";
                }
            }
            else
            {
                tpgesystemScreen.txtAlignExe.Text = AlignExe;
                tpgesystemScreen.txtAlignExe.Visible = true;
                tpgesystemScreen.lblAlignExe.Visible = true;
            }
        }
 
        private void HandleEventRGS2000VersionOnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox cmbBx = (System.Windows.Forms.ComboBox)sender;
            // field Tag is datetye,index,column
            string[] stTag = cmbBx.Tag.ToString().Split(',');
            int iRow = Convert.ToInt16(stTag[1]);
            string stCol = stTag[2];
            if (iRow >= 0 && stCol.Length > 0)
            {
                if (cmbBx.DataBindings["SelectedItem"].IsBinding)
                {
                    cmbBx.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    // Row 0, column 17 holds the RGS2000 version when the combo box is not bound.
                    tpgesystemScreen.dataSetSystem.Tables[0].Rows[0][17] = cmbBx.SelectedItem.ToString();
                }

                // update TPGEMaintenanceOutSysSettings dataset
                tpgesystemScreen.dataSetSystem.AcceptChanges();
                myVersions.RGS2000 = cmbBx.SelectedItem.ToString();
                 // The version is written to TTG7000RGSFile, not to TTG7000SysSettingFile, under
                 // section "RGS", key "Version".
                 GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000RGSFile, "RGS", "Version", myVersions.RGS2000);
            }
        }

        private void HandleEventMSAddressFormatOnSelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox cmbBx = (System.Windows.Forms.ComboBox)sender;
            // field Tag is datetye,index,column
            string[] stTag = cmbBx.Tag.ToString().Split(',');
            int iRow = Convert.ToInt16(stTag[1]);
            string stCol = stTag[2];
            if (iRow >= 0 && stCol.Length > 0)
            {
                if (cmbBx.DataBindings["SelectedItem"].IsBinding)
                {
                    cmbBx.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    tpgesystemScreen.dataSetSystem.Tables[0].Rows[0][18] = cmbBx.SelectedItem.ToString();
                }

                // update TPGEMaintenanceOutSysSettings dataset
                tpgesystemScreen.dataSetSystem.AcceptChanges();
                // The flag is true whenever the item text contains "Hexadecimal". For example,
                // "Hexadecimal" gives true and "Decimal" gives false. The flag is saved as "True"
                // or "False".
                MSAddressHexFormat = cmbBx.SelectedItem.ToString().Contains("Hexadecimal");
                GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "MSAddressFormat", "Hexadecimal", MSAddressHexFormat.ToString());

                // This runs after MSAddressHexFormat has been set, so it sees the newly selected
                // format.
                SetMSAddressHexFormatDB();
            }
        }

        /// <summary>
        /// This changes only the direct children of panelDisplay and panelMenu. Controls nested
        /// inside containers keep their own TabStop values.
        /// </summary>
        private void SetTabStop(bool status)
        {
            for (int iCount = 0; iCount < panelDisplay.Controls.Count; iCount++)
            {
                panelDisplay.Controls[iCount].TabStop = status;
            }
            for (int iCount = 0; iCount < panelMenu.Controls.Count; iCount++)
            {
                panelMenu.Controls[iCount].TabStop = status;
            }

        }

        private void SetTouchCtrlsStyle(System.Windows.Forms.Control.ControlCollection ctrls, bool active, bool excludenumericedit)
        {

            for (int iCount = 0; iCount < ctrls.Count; iCount++)
            {
                // Cases are matched on the runtime type's short name, so a subclass with a
                // different name falls to the default case. The active argument means touch
                // styling is being turned on.
                switch (ctrls[iCount].GetType().Name)
                {
                    case "ComboBox":
                        System.Windows.Forms.ComboBox cmbBx = (System.Windows.Forms.ComboBox)ctrls[iCount];
                        // In touch mode the Simple style keeps the list permanently open, so no
                        // drop-down arrow has to be hit.
                        cmbBx.DropDownStyle = active ? System.Windows.Forms.ComboBoxStyle.Simple : System.Windows.Forms.ComboBoxStyle.DropDown;
                        break;
                    case "BetterComboBox":
                        BetterComboBox.BetterComboBox bettercmbBx = (BetterComboBox.BetterComboBox)ctrls[iCount];
                        bettercmbBx.DropDownStyle = active ? System.Windows.Forms.ComboBoxStyle.Simple : System.Windows.Forms.ComboBoxStyle.DropDown;
                        break;
                    case "NumericEdit":
                        // The menu panel passes excludenumericedit as true, so its numeric edits
                        // keep their current mode.
                        if (excludenumericedit)
                            break;
                        NationalInstruments.UI.WindowsForms.NumericEdit nedt = (NationalInstruments.UI.WindowsForms.NumericEdit)ctrls[iCount];
                        // Numeric edits that are already read-only indicators are skipped in both
                        // directions, so turning touch mode off never makes them editable.
                        if (nedt.InteractionMode == NationalInstruments.UI.NumericEditInteractionModes.Indicator)
                            break;
                        nedt.InteractionMode = active ? NationalInstruments.UI.NumericEditInteractionModes.Buttons : NationalInstruments.UI.NumericEditInteractionModes.Default;
                        break;
                   case "Slide":
                        NationalInstruments.UI.WindowsForms.Slide slide = (NationalInstruments.UI.WindowsForms.Slide)ctrls[iCount];
                        // Slides and knobs become display-only while touch mode is on, and they
                        // return to Default when it is off.
                        slide.InteractionMode = active ? NationalInstruments.UI.LinearNumericPointerInteractionModes.Indicator : NationalInstruments.UI.LinearNumericPointerInteractionModes.Default;
                        break;
                    case "Knob":
                        NationalInstruments.UI.WindowsForms.Knob knob = (NationalInstruments.UI.WindowsForms.Knob)ctrls[iCount];
                        knob.InteractionMode = active ? NationalInstruments.UI.RadialNumericPointerInteractionModes.Indicator : NationalInstruments.UI.RadialNumericPointerInteractionModes.Default;
                        break;
                    case "NumericUpDown":
                    case "CheckBox":
                    case "Button":
                    case "Switch":
                    case "WaveformGraph":
                    case "TextBox":
                    case "DataGridView":
                    case "IPAddressControl":
                        // These types only change their TabStop, so they are not in the keyboard
                        // tab order while touch mode is on. Matched types are never searched for
                        // child controls.
                        ctrls[iCount].TabStop = !active;
                        break;
                    default:
                        // Any other control that has children, such as a panel or group box, is
                        // searched recursively with the same arguments.
                        if (ctrls[iCount].HasChildren)
                        {
                            SetTouchCtrlsStyle(ctrls[iCount].Controls, active, excludenumericedit);
                        }
                        break;

                }
            }
        }

        private void ActiveTouchCtrlsChanged()
        {
            // The icon and its alignment are chosen from the old flag value before it is flipped.
            // Going from off to on shows onebit_27 aligned at the top centre.
            cmdTouch.Image = ActivatedTouchCtrls ? PelsaDex.Properties.Resources.diagram_v2_20 : PelsaDex.Properties.Resources.onebit_27;
            cmdTouch.ImageAlign = ActivatedTouchCtrls ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.TopCenter;
            // When touch mode is being turned off, the number entry, list and keyboard overlays
            // are pushed behind the other controls first.
            if (ActivatedTouchCtrls)
            {
                SendBackTouchCtrl();
                SendBackListTouchCtrl();
                SendBackKBTouchCtrl();
            }
            // Styles are applied for the new state, which is the negation of the old flag. On the
            // display panel, only the controls inside its first child are walked.
            SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, !ActivatedTouchCtrls, false);
            SetTouchCtrlsStyle(panelMenu.Controls, !ActivatedTouchCtrls, true);
            ActivatedTouchCtrls = !ActivatedTouchCtrls;

            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            // The flag is flipped before the cursor and the saved value are set, so both reflect
            // the new mode. For example, turning touch on gives a Hand cursor and saves "True"
            // under "Touch"/"Enable".
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Touch", "Enable", ActivatedTouchCtrls.ToString());
        }

        void SendBackTouchCtrl()
        {
            // IndexOf returns -1 when tpgeNumEntry is not on the panel. In that case nothing is
            // changed.
            int idx = panelDisplay.Controls.IndexOf(tpgeNumEntry);
            if (idx >= 0)
            {
                panelDisplay.Controls[idx].Enabled = false;
                panelDisplay.Controls[idx].SendToBack();
            }
        }
        void UpdateNumEntryCtrl(double value)
        {
            int idx = panelDisplay.Controls.IndexOf(tpgeNumEntry);
            // Index 0 is the front of the panel's z-order. Because SendBackTouchCtrl moves the
            // entry control to the back, values are pushed to it only while it is in front.
            if (idx == 0)
            {
                tpgeNumEntry.SetTextValue(value);
            }
        }
        void SendBackListTouchCtrl()
        {
            int idx = panelDisplay.Controls.IndexOf(elemHostLBox);
            if (idx >= 0)
            {
                // The list overlay leaves with tab stops restored on both panels. IgnoreTouchCtrls
                // is set, and the host is disabled before it is moved behind the other controls.
                SetTabStop(true);
                IgnoreTouchCtrls = true;
                elemHostLBox.Enabled = false;
                panelDisplay.Controls[idx].SendToBack();
            }
        }
        void SendBackKBTouchCtrl()
        {
            int idx = panelDisplay.Controls.IndexOf(elemHostKB);
            if (idx >= 0)
            {
                // This matches the list overlay except that tab stops are left as they are.
                IgnoreTouchCtrls = true;
                elemHostKB.Enabled = false;
                panelDisplay.Controls[idx].SendToBack();
            }
        }
	}
}
