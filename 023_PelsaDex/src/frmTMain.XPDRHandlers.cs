// The transponder transmitter (TPGEXPDRTx) and transponder settings (TPGEXPDRSettings) screens' handlers.
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region TPGEXPDRTx Events Handle

        /// <summary>
        /// The transmitter screen's edits are kept only once the page has loaded; while it loads,
        /// its controls are being filled from the data.
        /// </summary>
        private bool WriteXPDRTxBinding(object sender, string property)
        {
            // The && short-circuits, so WriteTaggedBinding is not called at all while the page
            // loads. The method returns true only when the page has loaded and WriteTaggedBinding
            // returned true, and callers use that to decide whether to cascade further updates.
            return !tpgeXPDRTx.LoadingPage && WriteTaggedBinding((Control)sender, property);
        }

        /// <summary>
        /// A pulse spacing or width edit redraws the pulse schema, as the P1-P5 spacing does.
        /// </summary>
        private void XPDRTxPulseChanged(object sender)
        {
            // The cast assumes the sender is a NumericEdit. The handlers that call this method all
            // pass their own sender.
            NumericEdit editText = (NumericEdit)sender;
            // The write happens first, whatever the other conditions are. The schema is redrawn
            // only when that write succeeds, the SDX page exists with at least one ITable row, and
            // the edit is visible and enabled. A hidden or disabled edit still stores its value
            // but causes no redraw.
            if (WriteXPDRTxBinding(sender, "Value") && tpgeXPDRSDX != null && tpgeXPDRSDX.ITable.Count > 0 && editText.Visible && editText.Enabled)
            {
                // Every pulse edit passes the MOPS field, so the redraw does not depend on which
                // spacing or width changed.
                XPDRTX_UpdatePulseSchema(eXPDRSDXEditableFields.eXPDRSDXField_MOPS);
            }
        }

        /// <summary>
        /// The transmitter's pulses are drawn by the SDX page: its settings are copied there and
        /// the page's schema is rebuilt for the changed field.
        /// </summary>
        private void XPDRTX_UpdatePulseSchema(eXPDRSDXEditableFields field)
        {
            // The copy must come before the rebuild. Otherwise the SDX schema would be drawn from
            // its own earlier values.
            UpdateXPDRSDXFromXPDRTX();
            XPDRSDX_UpdatePulseSchema(field, true);
        }

        /// <summary>
        /// The seven spacing and width handlers share one body and ignore the event args.
        /// </summary>
        private void HandleEventXPDRTxPSP1P2OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { XPDRTxPulseChanged(sender); }
        private void HandleEventXPDRTxPSP1P3OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { XPDRTxPulseChanged(sender); }
        private void HandleEventXPDRTxPSP3P4OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { XPDRTxPulseChanged(sender); }
        private void HandleEventXPDRTxPWP1OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { XPDRTxPulseChanged(sender); }
        private void HandleEventXPDRTxPWP2OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { XPDRTxPulseChanged(sender); }
        private void HandleEventXPDRTxPWP3OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { XPDRTxPulseChanged(sender); }
        private void HandleEventXPDRTxPWP4OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { XPDRTxPulseChanged(sender); }

        // Values stored in the transmitter's data set and sent with the test.
        private void HandleEventXPDRTxPRFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRTxSLSPwrDevOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRTxTBPwrDevOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRTxTBTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRP4PwrDevOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRTxAAIntOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRTXBDSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRIISOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRPulseOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRFrequencyOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRPulseLevelOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        /// <summary>
        /// Combo boxes write SelectedItem, switches and numeric edits write Value, and check boxes
        /// write Checked. The property name must match the binding each control carries.
        /// </summary>
        private void HandleEventXPDRPulseLevelOnSelectedIndexChanged(object sender, EventArgs e) { WriteXPDRTxBinding(sender, "SelectedItem"); }
        private void HandleEventXPDRTxSLSOnStateChanged(object sender, ActionEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRTxSuppressionOnStateChanged(object sender, ActionEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRSyncOnStateChanged(object sender, ActionEventArgs e) { WriteXPDRTxBinding(sender, "Value"); }
        private void HandleEventXPDRInterfP2OnCheckedChanged(object sender, EventArgs e) { WriteXPDRTxBinding(sender, "Checked"); }

        /// <summary>
        /// The power deviation limits follow the new power.
        /// </summary>
        private void HandleEventXPDRTxPowerOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // SetPowerDevRange runs only after a successful write, so it is skipped during page
            // load.
            if (WriteXPDRTxBinding(sender, "Value"))
                tpgeXPDRTx.SetPowerDevRange();
        }

        /// <summary>
        /// Mode and mask decide which fields and soft keys the pages show, so the pages are split
        /// again.
        /// </summary>
        private void HandleEventXPDRTxModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // A failed write, or a change during loading, skips the re-split, so filling the page
            // does not trigger it once per control.
            if (WriteXPDRTxBinding(sender, "SelectedItem"))
                RefreshSplitCollectionButtonOptionsInPages(true);
        }

        /// <summary>
        /// The same rule as for mode: the pages are re-split only after a successful write.
        /// </summary>
        private void HandleEventXPDRTxMasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (WriteXPDRTxBinding(sender, "SelectedItem"))
                RefreshSplitCollectionButtonOptionsInPages(true);
        }

        /// <summary>
        /// The element enhancement option changes only which soft keys are enabled.
        /// </summary>
        private void HandleEventXPDRTXElemEnhaOnCheckedChanged(object sender, EventArgs e)
        {
            // Skipped during page load, like the other binding writes.
            if (WriteXPDRTxBinding(sender, "Checked"))
                ProceedThruCollectionForEnablingSoftKeys();
        }

        /// <summary>
        /// As on the other test screens, capturing turns the kernel's receiver log on or off.
        /// </summary>
        private void HandleEventXPDRTXCaptureOnCheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a CheckBox whose Tag holds at least three comma fields. Unlike
            // the other handlers, this one does not check LoadingPage.
            CheckBox checkBox = (CheckBox)sender;
            string[] tagParts = checkBox.Tag.ToString().Split(',');
            // The capture state changes only when the second Tag field is a non-negative number
            // and the third field is non-empty.
            if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0)
            {
                // IsDataLogging mirrors the check box. Convert.ToByte sends 1 to the kernel for
                // checked and 0 for unchecked.
                IsDataLogging = checkBox.Checked;
                FromUIToKernel.ReceiverSettings_RcvdOnOff(Convert.ToByte(checkBox.Checked));
                // The binding is written last, through WriteTaggedBinding directly, so no loading
                // check applies to it.
                WriteTaggedBinding(checkBox, "Checked");
            }
        }

        /// <summary>
        /// Each pulse tab keeps its values in an alternate row; the chosen tab's row is shown.
        /// </summary>
        private void HandleEventXPDRTabPagePulseOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab changes during page load are ignored, so filling the tabs does not overwrite the
            // display row.
            if (!tpgeXPDRTx.LoadingPage)
            {
                // The selected tab index chooses the alternate row. The power deviation range is
                // then recomputed for the values just shown.
                tpgeXPDRTx.MoveDataFromAlternateToDisplay(((TabControl)sender).SelectedIndex);
                tpgeXPDRTx.SetPowerDevRange();
            }
        }

        /// <summary>
        /// An edited interrogation is committed, and the pages rebuild the interrogation fields
        /// from it.
        /// </summary>
        private void HandleEventXPDRIntrGridOnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so header edits are ignored. Edits during loading are
            // ignored as well.
            if (e.RowIndex >= 0 && !tpgeXPDRTx.LoadingPage)
            {
                // AcceptChanges commits every pending change in the whole data set, not only this
                // grid's row.
                tpgeXPDRTx.datasetXPDRTx.AcceptChanges();
                RefreshSplitCollectionButtonOptionsInPages(true);
            }
        }

        /// <summary>
        /// Double-clicking a data row re-splits the pages, while a header double-click (RowIndex
        /// -1) does nothing. No value is written here.
        /// </summary>
        private void HandleEventXPDRReplyOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                RefreshSplitCollectionButtonOptionsInPages(true);
        }

        /// <summary>
        /// The reply percentage is worked out from the frame counts the kernel reports.
        /// </summary>
        private void HandleEventXPDRPercentReplyTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Nothing is sent while KernelConnected is false. This handler only requests the frame
            // counts and computes no percentage itself.
            if (KernelConnected())
                FromUIToKernel.TransmitterSettings_GetFrameCounts();
        }

        /// <summary>
        /// The button acts through its caption. The handler runs on every text change but works
        /// only while the text contains "Loading".
        /// </summary>
        private void HandleEventXPDRTxLoadOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                if (button.Text.ToString().Contains("Loading"))
                {
                    ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadXPDRTest, ".CSV");
                    // Resetting the caption raises TextChanged again, and that call does nothing
                    // because "Load" does not contain "Loading".
                    button.Text = "Load";
                    // The caption is also stored in the Load column of the first row of table 0,
                    // so the data set agrees with the button.
                    currentDataSet.Tables[0].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Load] = "Load";
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // On any exception the caption and the stored value are reset in the same way, so
                // the button always leaves its busy state.
                button.Text = "Load";
                currentDataSet.Tables[0].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Load] = "Load";
            }
        }

        private void HandleEventXPDRTxSaveOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The wait cursor covers the save dialog. It is restored after the try block on both
            // paths, as the hand cursor when touch controls are active.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (button.Text.ToString().Contains("Saving"))
                {
                    // "Save" does not contain "Saving", so the TextChanged raised by the caption
                    // reset on the next line does nothing.
                    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveXPDRTest, ".CSV");
                    button.Text = "Save";
                    currentDataSet.Tables[0].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Save] = "Save";
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                button.Text = "Save";
                currentDataSet.Tables[0].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Save] = "Save";
            }
            this.Cursor = (this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// "Resetting" puts the transmitter back to the generators' settings of the current test
        /// mode, as the SDX screen's reset does.
        /// </summary>
        private void HandleEventXPDRTxDefaultOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (button.Text.ToString().Contains("Resetting"))
                {
                    // With no SDX page, or nothing selected in its test-mode combo, mode 0 is
                    // used.
                    int testMode = (tpgeXPDRSDX != null && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0) ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0;
                    // The generator settings for that mode are applied first, then the deviation
                    // range is recomputed to follow the new power.
                    TTG7000_XPDR_GenSettings(testMode);
                    tpgeXPDRTx.SetPowerDevRange();
                    // The re-raised TextChanged does nothing, because "Default" does not contain
                    // "Resetting".
                    button.Text = "Default";
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // On failure only the caption is reset; no data set value is written on this path.
                button.Text = "Default";
            }
            this.Cursor = (this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        #endregion

        #region TPGEXPDRSettings Events Handle

        /// <summary>
        /// The settings screen's Tag is "generator,index,name"; generator 0 to 5 (A to F) is
        /// table 1 to 6 of the menu data set and of the transponder's main data set. A change is
        /// written to both, sent to the generator and saved in the transponder settings file, as
        /// the frequency and modulation handlers do.
        /// </summary>
        private bool WriteXPDRSettingsGenerator(Control ctrl, string property, int column, object value, out byte txnum)
        {
            // Tag fields are the generator, an index and a name. A Tag with fewer than three
            // fields throws.
            string[] strTag = ctrl.Tag.ToString().Split(',');
            // txnum is set before any check because an out parameter must be assigned before the
            // early return. Convert.ToByte throws for text outside 0..255.
            txnum = Convert.ToByte(strTag[0]);
            // A Tag of "2,0,Power" passes and selects table 3. A Tag of "6,0,x", or any change
            // while the page loads, returns false with nothing written.
            if (Convert.ToInt16(strTag[1]) < 0 || strTag[2].Length == 0 || tpgeXPDRSettings.LoadingPage || txnum > 5)
                return false;
            // A bound control writes through its binding. An unbound one has the value placed
            // directly in the column.
            if (ctrl.DataBindings[property] != null && ctrl.DataBindings[property].IsBinding)
                ctrl.DataBindings[property].WriteValue();
            else
                tpgeXPDRSettings.datasetXPDRMenu.Tables[txnum + 1].Rows[0][column] = value;
            // The menu table is committed first. The main data set then receives the same value in
            // the same column of table txnum+1, taken from value rather than from the binding.
            tpgeXPDRSettings.datasetXPDRMenu.Tables[txnum + 1].AcceptChanges();
            tpgeTransponder.dataSetXPDRMain.Tables[txnum + 1].Rows[0][column] = value;
            tpgeTransponder.dataSetXPDRMain.Tables[txnum + 1].AcceptChanges();
            return true;
        }

        private void HandleEventXPDRSignalPathOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            byte txnum;
            // SelectedItem is null when nothing is selected. The && then stops before the write,
            // so txnum is not used.
            if (comboBox.SelectedItem != null && WriteXPDRSettingsGenerator(comboBox, "SelectedItem", 2, comboBox.SelectedItem.ToString(), out txnum))
            {
                // The generator gets a path looked up from the selected index and TxReleaseNumber,
                // while the config file stores the displayed text.
                SetSignalPath(txnum, mytools.GetPath(TxReleaseNumber, comboBox.SelectedIndex));
                WritePathToConfig(TTG7000XPDRSettingFile, txnum, comboBox.SelectedItem.ToString());
            }
        }

        private void HandleEventXPDRSignalPowerOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numericEdit = (NumericEdit)sender;
            byte txnum;
            // Power goes to column 3, and the numeric value itself is stored.
            if (WriteXPDRSettingsGenerator(numericEdit, "Value", 3, numericEdit.Value, out txnum))
            {
                // In factory-setting mode the power is not sent to the generator, but it is still
                // written to the file.
                if (!tpgeXPDRSettings.FactorySetting)
                    SetSignalPower(txnum, numericEdit.Value);
                WritePowerToConfig(TTG7000XPDRSettingFile, txnum, numericEdit.Value);
            }
        }

        private void HandleEventXPDRSignalExtModOnStateChanged(object sender, ActionEventArgs e)
        {
            Switch mySwitch = (Switch)sender;
            byte txnum;
            // Column 5 receives the switch's bool, which the file stores as its ToString text,
            // "True" or "False".
            if (WriteXPDRSettingsGenerator(mySwitch, "Value", 5, mySwitch.Value, out txnum))
            {
                SetSignalExternalMod(txnum, mySwitch.Value);
                WriteExtModulationToConfig(TTG7000XPDRSettingFile, txnum, mySwitch.Value.ToString());
            }
        }

        private void HandleEventXPDRSignalRiseFallOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            byte txnum;
            if (comboBox.SelectedItem != null && WriteXPDRSettingsGenerator(comboBox, "SelectedItem", 6, comboBox.SelectedItem.ToString(), out txnum))
            {
                // The generator receives the combo index as a byte, so the item order matters,
                // while the file keeps the item text.
                SetSignalRiseFall(txnum, (byte)comboBox.SelectedIndex);
                WriteRiseFallToConfig(TTG7000XPDRSettingFile, txnum, comboBox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// The switch form of rise/fall only writes through its binding, as the UAT screen's does.
        /// </summary>
        private void HandleEventXPDRSignalRiseFallOnStateChanged(object sender, ActionEventArgs e)
        {
            // This handler bypasses WriteXPDRSettingsGenerator: nothing is sent to a generator and
            // the main data set is not touched.
            Switch mySwitch = (Switch)sender;
            string[] strTag = mySwitch.Tag.ToString().Split(',');
            // The Tag checks match WriteXPDRSettingsGenerator's, but the generator number is
            // neither read nor range-checked.
            if (Convert.ToInt16(strTag[1]) >= 0 && strTag[2].Length > 0 && !tpgeXPDRSettings.LoadingPage && mySwitch.DataBindings["Value"].IsBinding)
            {
                mySwitch.DataBindings["Value"].WriteValue();
                // This commits the whole menu data set, not a single generator table.
                tpgeXPDRSettings.datasetXPDRMenu.AcceptChanges();
            }
        }

        /// <summary>
        /// This handler is public, unlike the others here. It does work only while the caption
        /// contains "Settings".
        /// </summary>
        public void HandleEventXPDRFactorySettingOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The reset caption "Factory Setup" does not contain "Settings", so the
                // TextChanged it raises does nothing.
                if (button.Text.ToString().Contains("Settings"))
                {
                    BeginWaitingForFSReady((byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorXPDRMode);
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                // The caption is reset only on an exception. The FactorySetup column of the menu
                // table is set to match.
                button.Text = "Factory Setup";
                tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.XPDRMenu].Rows[0][(int)eXPDRMenuTableCols.FactorySetup] = "Factory Setup";
            }
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        #endregion
    }
}
