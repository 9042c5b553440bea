// The TCAS and ground-station scenario screens' handlers (the TPGEScenario events the Initialize…ControlEvents methods wire).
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
        #region Shared by the scenario screens

        /// <summary>
        /// The Tag check every screen handler makes ("x,index,name": index not negative, name not
        /// empty; a field bound to no column is tagged with its name alone); when it passes, a bound
        /// property is written to its row and the data set committed.
        /// </summary>
        private bool WriteTaggedBinding(Control ctrl, string property)
        {
            // The Length test comes first, so a tag holding only a name (one part) returns false
            // before indexes 1 and 2 are read. For example, "x,4,Count" passes, while "x,-1,Count"
            // and "x,4," fail. An index that is not a number makes Convert.ToInt16 throw.
            string[] tagParts = ctrl.Tag.ToString().Split(',');
            if (tagParts.Length < 3 || Convert.ToInt16(tagParts[1]) < 0 || tagParts[2].Length == 0)
                return false;
            // The property is written only when the control carries a binding for it and that
            // binding is active. A control whose tag passes but has no such binding still returns
            // true, so callers go on to act on it.
            if (ctrl.DataBindings[property] != null && ctrl.DataBindings[property].IsBinding)
            {
                // The control's value is pushed into its bound row. The form's current data set is
                // then committed, so each edit is accepted as soon as it is made.
                ctrl.DataBindings[property].WriteValue();
                frmTMain.currentDataSet.AcceptChanges();
            }
            // True means only that the tag check passed, not that anything was written; the
            // handlers below use it to decide whether to go on to the kernel or the intruders.
            return true;
        }

        /// <summary>
        /// These one-line forms pick the bound property for each control kind: Value for numeric
        /// edits, Checked for boxes, SelectedItem for lists. They drop the result. A sender that is
        /// not a Control makes the cast throw.
        /// </summary>
        private void WriteTaggedValue(object sender) { WriteTaggedBinding((Control)sender, "Value"); }
        private void WriteTaggedChecked(object sender) { WriteTaggedBinding((Control)sender, "Checked"); }
        private void WriteTaggedSelectedItem(object sender) { WriteTaggedBinding((Control)sender, "SelectedItem"); }

        /// <summary>
        /// Starts or stops the scenario of the given type, as the multilateration and MR screens
        /// do: the run flag goes to the scenario and versions tables, the other generator modes
        /// are turned off while it runs and back on, with the kernel's scenario stopped, after.
        /// </summary>
        private void ScenarioStartStop(CheckBox checkBox, eScenarioType type)
        {
            // No length test guards indexes 1 and 2 here, so the box's tag must have at least
            // three comma-separated parts. Its DataBindings must also hold a "Checked" entry,
            // since IsBinding is read from it directly.
            string[] tagParts = checkBox.Tag.ToString().Split(',');
            if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0)
            {
                // When the box is bound, the binding carries the flag. When it is not, the flag
                // goes straight into the StartStop column of row 0 of the scenario table. In both
                // cases the scenario data set is committed afterwards.
                if (checkBox.DataBindings["Checked"].IsBinding)
                    checkBox.DataBindings["Checked"].WriteValue();
                else
                    frmTMain.currentScenario.dataSetScenario.Tables[(int)eTPGEScenarioDataset.Scenario].Rows[0][(int)eScenarioTableCols.StartStop] = checkBox.Checked;
                frmTMain.currentScenario.dataSetScenario.AcceptChanges();
                // Row 0, column 3 of the versions table receives the same run flag and is
                // committed separately from the scenario data set.
                frmTMain.mainScreen.dataSetVersions.Tables[0].Rows[0][3] = checkBox.Checked;
                frmTMain.mainScreen.dataSetVersions.Tables[0].AcceptChanges();
            }
            // These flags are set even when the tag check above fails. scenarioRunning holds the
            // type only while running and NoScenario once stopped. scenarioTypeSelected is set
            // only on start, so after a stop it still names the last type started.
            frmTMain.IsScenarioRunning = checkBox.Checked;
            frmTMain.scenarioRunning = frmTMain.IsScenarioRunning ? type : eScenarioType.NoScenario;
            if (frmTMain.IsScenarioRunning)
                frmTMain.scenarioTypeSelected = type;
            // Convert.ToByte turns the check state into 1 when started and 0 when stopped.
            this.DoMakePowerPathEffect(Convert.ToByte(checkBox.Checked));
            // The start path ends with its own return, so none of the stop steps below run when
            // the box is checked.
            if (checkBox.Checked)
            {
                // The worker may not have been created yet, hence the null test. CancelAsync only
                // asks a busy worker to stop and does not wait for it.
                if (this.back429OwnPosition != null && this.back429OwnPosition.IsBusy)
                    this.back429OwnPosition.CancelAsync();
                // All four generator mode flags are cleared before the mode switches to TTGSendRun
                // and the send is made.
                this.DoTTG7000TCASMode = false;
                this.DoTTG7000PELRIZAMode = false;
                this.DoTTG7000UATMode = false;
                this.DoTTG7000MRMode = false;
                frmTMain.ScenarioMode = eTTGScenarioMode.TTGSendRun;
                // The traffic display plots the intruders the send puts in it while the scenario runs (stopped below).
                frmTMain.tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = true;
                // The send comes last, after the mode flags, scenario mode and display timer are
                // already in their running state.
                this.DoSendingDatatoDSP(0);
                return;
            }
            // The stop path first sets the four mode flags back to true, then tells the kernel to
            // stop the scenario, stops the UAT feed and halts the periodic packet timer.
            this.DoTTG7000TCASMode = true;
            this.DoTTG7000PELRIZAMode = true;
            this.DoTTG7000UATMode = true;
            this.DoTTG7000MRMode = true;
            FromUIToKernel.Scenario_Stop();
            this.StopDoUATL();
            this.PeriodicDataPacketMsg.Enabled = false;
            // The display screen stays null until its page is first built. Clearing both intruder
            // lists makes the next run start with an empty plot.
            if (frmTMain.tcasdisplayScreen != null)
            {
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
                frmTMain.tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();
                frmTMain.tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = false;
            }
            // Capture is switched off on the current scenario screen, if there is one.
            if (frmTMain.currentScenario != null)
                frmTMain.currentScenario.chkCapture.Checked = false;
            frmTMain.ScenarioMode = eTTGScenarioMode.TCAS;
            // Own position goes back to the 429 source the scenario names, as on the MR screen.
            if (mytools.OwnInputEnable == 1)
            {
                // This reads currentScenario without a null test, so it must be set whenever 429
                // input is on. With no selection the index is -1, which the byte cast turns into
                // 255 in the default unchecked context. The source is set before the 429 input is
                // begun, the same order the own-source handler uses.
                SetOwnAircraftSource((byte)frmTMain.currentScenario.cboOwnSource.SelectedIndex);
                BeginEnable429Input((byte)frmTMain.currentScenario.cboOwnSource.SelectedIndex);
            }
            // doBackProcess is set only when the flag shows something waits on it.
            if (this.doBackProcessWaitOne)
                this.doBackProcess.Set();
            // Called last, once every flag, timer and mode above is back in its stopped state.
            ThruCollectionForEnablingSoftKeys();
        }

        #endregion

        #region TPGEScenario (TCAS) Events Handle

        // The counts, options and receiver settings are those the other scenario screens share;
        // all of them act on the current scenario and data set.
        private void HandleEventSecsOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiSecsOnAfterChangeValue(sender, e); }
        /// <summary>
        /// The ground-station screen forwards these same controls to the same shared handlers.
        /// </summary>
        private void HandleEventNStaticOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiNStaticOnAfterChangeValue(sender, e); }
        private void HandleEventNDynamicOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiNDynamicOnAfterChangeValue(sender, e); }
        private void HandleEventNGndStationsOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiNGndStationsOnAfterChangeValue(sender, e); }
        private void HandleEventReplyIntFruitsOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiReplyIntFruitsOnCheckedChanged(sender, e); }
        private void HandleEventTISIOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiTISIOnCheckedChanged(sender, e); }
        private void HandleEventCoordReplyIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiCoordReplyIOnAfterChangeValue(sender, e); }
        private void HandleEventCaptureOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiCaptureOnCheckedChanged(sender, e); }
        private void HandleEventSpecialTestOnSelectedIndexChanged(object sender, EventArgs e) { HandleEventMultiSpecialTestOnSelectedIndexChanged(sender, e); }
        private void HandleEventWaypointsByOnSelectedIndexChanged(object sender, EventArgs e) { HandleEventMultiWaypointsByOnSelectedIndexChanged(sender, e); }
        private void HandleEventSlantRangeOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiSlantRangeOnCheckedChanged(sender, e); }
        private void HandleEventDoSquitterRcvdOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiDoSquitterRcvdOnCheckedChanged(sender, e); }
        private void HandleEventAntennaConfigurationOnSelectedIndexChanged(object sender, EventArgs e) { HandleEventMultiAntennaConfigurationOnSelectedIndexChanged(sender, e); }
        private void HandleEventScenarioModeOnSelectedIndexChanged(object sender, EventArgs e) { HandleEventMultiScenarioModeOnSelectedIndexChanged(sender, e); }

        // Options stored with the scenario and read when it is sent.
        private void HandleEventGPSSyncOnCheckedChanged(object sender, EventArgs e) { WriteTaggedChecked(sender); }
        private void HandleEventScopeTriggerOnCheckedChanged(object sender, EventArgs e) { WriteTaggedChecked(sender); }
        private void HandleEventLoopOnCheckedChanged(object sender, EventArgs e) { WriteTaggedChecked(sender); }
        private void HandleEventRandomSpacingOnCheckedChanged(object sender, EventArgs e) { WriteTaggedChecked(sender); }
        private void HandleEventSceManualWSOnCheckedChanged(object sender, EventArgs e) { WriteTaggedChecked(sender); }
        private void HandleEventStaticTMOnCheckedChanged(object sender, EventArgs e) { WriteTaggedChecked(sender); }
        private void HandleEventCompileALoadOnCheckedChanged(object sender, EventArgs e) { WriteTaggedChecked(sender); }
        /// <summary>
        /// The resolution list stores its selected item rather than its index.
        /// </summary>
        private void HandleEventVResolutionSelectedIndexChanged(object sender, EventArgs e) { WriteTaggedSelectedItem(sender); }
        private void HandleEventSNVTOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteTaggedValue(sender); }
        private void HandleEventRunTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteTaggedValue(sender); }

        private void HandleEventScenarioDoSquitterOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // The && evaluates WriteTaggedBinding first, so the flag is always stored when the tag
            // passes, even with no intruders. It is pushed to the intruders only when at least one
            // dynamic or static intruder exists; with zero of both, nothing else happens.
            if (WriteTaggedBinding(checkBox, "Checked") &&
                (frmTMain.currentScenario.GetIQuantity(eIType.Dynamic) > 0 || frmTMain.currentScenario.GetIQuantity(eIType.Static) > 0))
            {
                frmTMain.currentScenario.UpdateIntrudersDoSquitter(checkBox.Checked);
            }
        }

        /// <summary>
        /// The squitter spacing goes to the transmitter as a whole number.
        /// </summary>
        private void HandleEventSquittersSpacingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The check on WriteTaggedBinding means the kernel gets the value only after it has
            // been stored. The ushort cast drops any fraction toward zero, so 12.7 is sent as 12.
            NumericEdit numericEdit = (NumericEdit)sender;
            if (WriteTaggedBinding(numericEdit, "Value"))
                FromUIToKernel.TransmitterSettings_SquittersSpacing((ushort)numericEdit.Value);
        }

        /// <summary>
        /// The own-aircraft source is taken up at once while 429 input drives own position.
        /// </summary>
        private void HandleEventOwnSourceOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // Three conditions must hold: the tag passes, 429 input is on (OwnInputEnable is 1),
            // and an item is selected. An empty selection (-1) is therefore never cast to a byte
            // here.
            if (WriteTaggedBinding(comboBox, "SelectedItem") && mytools.OwnInputEnable == 1 && comboBox.SelectedIndex >= 0)
            {
                SetOwnAircraftSource((byte)comboBox.SelectedIndex);
                BeginEnable429Input((byte)comboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// As the 429 enable box: own position follows the scenario's source while checked, and
        /// the 429 feed stops when cleared.
        /// </summary>
        private void HandleEventOwnInputEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            if (WriteTaggedBinding(checkBox, "Checked"))
            {
                // OwnInputEnable is stored as 1 or 0. That is the value this screen's own-source
                // handler and the stop path of ScenarioStartStop test before setting the source.
                mytools.OwnInputEnable = (Int16)(checkBox.Checked ? 1 : 0);
                if (checkBox.Checked)
                {
                    // The source comes from the current scenario's combo, so currentScenario must
                    // be set when the box is checked.
                    SetOwnAircraftSource((byte)frmTMain.currentScenario.cboOwnSource.SelectedIndex);
                    BeginEnable429Input((byte)frmTMain.currentScenario.cboOwnSource.SelectedIndex);
                }
                else
                {
                    Stop429OwnPosition();
                }
            }
        }

        private void HandleEventStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            // The ground-station screen runs the same routine with GroundST as the type.
            ScenarioStartStop((CheckBox)sender, eScenarioType.TCAS);
        }

        private void HandleEventSLoadOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                // The button's text is the request. Setting it back to "Load" raises TextChanged
                // again, but "Load" does not contain "Loading", so that second call does nothing.
                // Row 0, column 7 of table 0 holds the same text, so the stored state matches the
                // button.
                if (button.Text.ToString().Contains("Loading"))
                {
                    ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadScenario, ".CSV");
                    button.Text = "Load";
                    frmTMain.currentDataSet.Tables[0].Rows[0][7] = "Load";
                }
            }
            catch (Exception ex)
            {
                // Whether the open fails or succeeds, button and column are put back to "Load",
                // leaving the screen idle either way.
                string message = ex.Message;
                button.Text = "Load";
                frmTMain.currentDataSet.Tables[0].Rows[0][7] = "Load";
            }
        }

        private void HandleEventSSaveOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The wait cursor is set on every text change, including the one this handler's own
            // reset to "Save" causes. It is put back after the try, whether or not the save
            // failed.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (button.Text.ToString().Contains("Saving"))
                {
                    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveScenario, ".CSV");
                    button.Text = "Save";
                    frmTMain.currentDataSet.Tables[0].Rows[0][8] = "Save";
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                button.Text = "Save";
                frmTMain.currentDataSet.Tables[0].Rows[0][8] = "Save";
            }
            // A Hand cursor is used while touch controls are active, otherwise the Default cursor.
            this.Cursor = (this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        private void HandleEventScenarioResetOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                // Same text-as-request scheme as load and save, using "Resetting" and column 27 of
                // row 0.
                if (button.Text.ToString().Contains("Resetting"))
                {
                    TCASSystem_ScenarioReset(false, false);
                    button.Text = "Reset";
                    frmTMain.currentDataSet.Tables[0].Rows[0][27] = "Reset";
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
                button.Text = "Reset";
                frmTMain.currentDataSet.Tables[0].Rows[0][27] = "Reset";
            }
        }

        /// <summary>
        /// A compile asked for from the screen runs as one from an external command does, with the
        /// front end as its source; a request while one is running is dropped.
        /// </summary>
        private void HandleEventCompileOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Unlike load, save and reset, only the button text is set back here; no data set
            // column is touched.
            if (button.Text.ToString().Contains("Compiling"))
            {
                DoCompileScenarioData((byte)eSourceOfCommand.TGP_EXTAPI);
                button.Text = "Compile";
            }
        }

        private void HandleEventCompileOnClick(object sender, EventArgs e)
        {
            // A click compiles directly with the same command source as the text-driven path
            // above.
            DoCompileScenarioData((byte)eSourceOfCommand.TGP_EXTAPI);
        }

        #endregion

        #region TTGGndStationScenario Events Handle

        /// <summary>
        /// Every ground-station control is forwarded to the same handler as its TCAS counterpart.
        /// That includes squitter, load and save, so the two screens differ only in the scenario
        /// type passed on start and stop.
        /// </summary>
        private void HandleEventGndSSecsOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiSecsOnAfterChangeValue(sender, e); }
        private void HandleEventGndSNStaticOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiNStaticOnAfterChangeValue(sender, e); }
        private void HandleEventGndSNDynamicOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiNDynamicOnAfterChangeValue(sender, e); }
        private void HandleEventGndSNGndStationsOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiNGndStationsOnAfterChangeValue(sender, e); }
        private void HandleEventGndSReplyIntFruitsOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiReplyIntFruitsOnCheckedChanged(sender, e); }
        private void HandleEventGndSTISIOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiTISIOnCheckedChanged(sender, e); }
        private void HandleEventGndSCoordReplyIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { HandleEventMultiCoordReplyIOnAfterChangeValue(sender, e); }
        private void HandleEventGndSCaptureOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiCaptureOnCheckedChanged(sender, e); }
        private void HandleEventGndSSpecialTestOnSelectedIndexChanged(object sender, EventArgs e) { HandleEventMultiSpecialTestOnSelectedIndexChanged(sender, e); }
        private void HandleEventGndSWaypointsByOnSelectedIndexChanged(object sender, EventArgs e) { HandleEventMultiWaypointsByOnSelectedIndexChanged(sender, e); }
        private void HandleEventGndSSlantRangeOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiSlantRangeOnCheckedChanged(sender, e); }
        private void HandleEventGndSDoSquitterRcvdOnCheckedChanged(object sender, EventArgs e) { HandleEventMultiDoSquitterRcvdOnCheckedChanged(sender, e); }
        private void HandleEventGndSAntennaConfigurationOnSelectedIndexChanged(object sender, EventArgs e) { HandleEventMultiAntennaConfigurationOnSelectedIndexChanged(sender, e); }
        private void HandleEventGndSScenarioDoSquitterOnCheckedChanged(object sender, EventArgs e) { HandleEventScenarioDoSquitterOnCheckedChanged(sender, e); }
        private void HandleEventGndSSLoadOnTextChanged(object sender, EventArgs e) { HandleEventSLoadOnTextChanged(sender, e); }
        private void HandleEventGndSSSaveOnTextChanged(object sender, EventArgs e) { HandleEventSSaveOnTextChanged(sender, e); }

        private void HandleEventGndSStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            ScenarioStartStop((CheckBox)sender, eScenarioType.GroundST);
        }

        #endregion
    }
}
