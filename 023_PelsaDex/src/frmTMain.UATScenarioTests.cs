/*
 * Event handlers for the UAT settings page and the UAT scenario page of the main form, plus
 * helpers that send UAT test frequencies to the instrument. Most handlers follow one pattern. The
 * control's Tag is split on commas into a leading value, a row index and a field name. When the
 * index is non-negative, the field is present and the page is not loading, the control's value is
 * written into the TCAS-menu, UAT or scenario DataSet, the changes are accepted, and a matching
 * setter or kernel call follows. Button handlers react to their own caption changing to a progress
 * word, run the action, then set the caption back, which raises the event again but no longer
 * matches. The start/stop handler moves the form between running and stopped UAT states, and the
 * frequency handlers go through DoUATFrequencyTest to two senders that pack a byte payload for
 * each active receiver, high byte first on a little-endian host.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Saves the external-modulation switch and applies it. The Tag must hold at least three
        /// comma-separated parts, or the indexing throws. The second part must parse as an Int16,
        /// and the first must be a whole number from 0 to 255 for Convert.ToByte, or the exception
        /// leaves the handler.
        /// </summary>
        private void HandleEventUATSignalExtModOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch mySwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;

            string[] myStr = mySwitch.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            // The LoadingPage check means values set while the settings page fills its controls
            // are neither written back nor sent to the hardware.
            if (index >= 0 && field.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                // WriteValue pushes the switch state into the bound data column; AcceptChanges
                // then marks the DataSet unchanged so the edit is not left pending.
                mySwitch.DataBindings["Value"].WriteValue();
                uatSettingScreen.datasetTCASMenu.AcceptChanges();
                // The first Tag part is passed as the first argument, so this one handler can
                // serve several switches that differ only in their Tag.
                SetSignalExternalMod(Convert.ToByte(myStr[0]), mySwitch.Value);
            }
        }
        /// <summary>
        /// Keeps the antenna-decode setting in two places, column 1 of the first row of both the
        /// TCAS-menu table and the UAT table; no hardware command is sent.
        /// </summary>
        private void HandleEventUATAntennaDecodeOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch mySwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;

            string[] myStr = mySwitch.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                // A bound switch writes through its binding, while an unbound one sets column 1 of
                // the first TCAS-menu row directly, so the stored value is updated either way.
                if (mySwitch.DataBindings["Value"].IsBinding)
                {
                    mySwitch.DataBindings["Value"].WriteValue();
                }
                else
                {
                    uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][1] = mySwitch.Value;
                }
                uatSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();
                // The UAT DataSet's second table gets the same value so both views agree.
                tpgeUAT.datasetUAT.Tables[1].Rows[0][1] = mySwitch.Value;
                tpgeUAT.datasetUAT.Tables[1].AcceptChanges();

            }

        }

        /// <summary>
        /// Saves the suppression-out switch and sends it to SetTransmissionSuppressionOut with a
        /// second argument of 100.
        /// </summary>
        private void HandleEventUATSuppressionOutOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch mySwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;

            string[] myStr = mySwitch.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                mySwitch.DataBindings["Value"].WriteValue();
                uatSettingScreen.datasetTCASMenu.AcceptChanges();
                SetTransmissionSuppressionOut(mySwitch.Value, 100);
            }
        }
        /// <summary>
        /// Stores the phase value in column 6 of both the TCAS-menu row and the UAT row, then sends
        /// it unless factory setting mode is on.
        /// </summary>
        private void HandleEventUATPhaseAmplitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myNumericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] myStr = myNumericEdit.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (myNumericEdit.DataBindings["Value"].IsBinding)
                {
                    myNumericEdit.DataBindings["Value"].WriteValue();
                }
                else
                {
                    uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][6] = myNumericEdit.Value;
                }
                uatSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();
                tpgeUAT.datasetUAT.Tables[1].Rows[0][6] = myNumericEdit.Value;
                tpgeUAT.datasetUAT.Tables[1].AcceptChanges();
                // While FactorySetting is true the value is only stored, not sent.
                if (!uatSettingScreen.FactorySetting)
                {
                    // The byte cast truncates the fraction toward zero, so 12.7 is sent as 12.
                    SetPhaseNoise((byte)myNumericEdit.Value);
                }
            }
        }
        /// <summary>
        /// Runs when the factory-setup button's caption changes. BeginWaitingForFSReady with 13
        /// starts only for a caption containing "Settings". Other captions pass through, including
        /// the "Factory Setup" set in the catch block, so resetting the caption does not start the
        /// wait again.
        /// </summary>
        public void HandleEventUATFactorySettingOnTextChanged(object sender, EventArgs e)
        {
            Button myButton = (Button)sender;


            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (myButton.Text.ToString().Contains("Settings"))
                {
                    BeginWaitingForFSReady(13);
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded, and the caption and column 7 of the current
                // DataSet's first row go back to "Factory Setup" so the button returns to its idle
                // text.
                _ = ex.Message;
                myButton.Text = "Factory Setup";
                currentDataSet.Tables[0].Rows[0][7] = "Factory Setup";
            }
            // The wait cursor is cleared on both paths; touch mode uses the hand cursor instead of
            // the default one.
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;



        }

        /// <summary>
        /// Stores the pulse width in column 9 of the TCAS-menu row but in column 7 of the UAT row,
        /// so the two tables do not share a column layout for this field. The value is sent only
        /// outside factory setting mode.
        /// </summary>
        private void HandleEventUATPulseWidthOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myNumericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] myStr = myNumericEdit.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (myNumericEdit.DataBindings["Value"].IsBinding)
                {
                    myNumericEdit.DataBindings["Value"].WriteValue();
                }
                else
                {
                    uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][9] = myNumericEdit.Value;
                }
                uatSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();
                tpgeUAT.datasetUAT.Tables[1].Rows[0][7] = myNumericEdit.Value;
                tpgeUAT.datasetUAT.Tables[1].AcceptChanges();
                if (!uatSettingScreen.FactorySetting)
                {
                    // The Int16 cast drops the fraction, so 2.9 is sent as 2.
                    SetPulseWidth((Int16)myNumericEdit.Value);
                }
            }
        }
        /// <summary>
        /// Saves the selected scenario mode. When it differs from the power mode recorded for the
        /// current processor, the handler starts the background wait for high-power readiness.
        /// </summary>
        private void HandleEventUATSModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox myComboBox = (ComboBox)sender;

            string[] myStr = myComboBox.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (myComboBox.DataBindings["SelectedItem"].IsBinding)
                {
                    myComboBox.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][12] = myComboBox.SelectedItem.ToString();
                }
                uatSettingScreen.datasetTCASMenu.AcceptChanges();
                // The combo index is compared as an eScenarioMode, so the list order has to match
                // that enumeration. No change starts when the chosen mode is already in effect.
                if (PowerModeByEProcessor[(byte)WhichEProcessor] != (TPGEUtilities.eScenarioMode)(byte)myComboBox.SelectedIndex)
                {
                    // If the worker is missing or busy, the new selection is saved but no power
                    // change is started.
                    if (backWaitingForHighPwr != null && !backWaitingForHighPwr.IsBusy)
                    {
                        // Disabling the combo blocks further selections; nothing in this handler
                        // enables it again. ThruCollectionForEnablingSoftKeys then refreshes the
                        // soft keys.
                        myComboBox.Enabled = false;
                        BeginWaitingForHighPowerReady((byte)myComboBox.SelectedIndex);
                        ThruCollectionForEnablingSoftKeys();
                    }
                }
            }

        }
        /// <summary>
        /// Unlike the other settings handlers, this one has no LoadingPage check, so it also writes
        /// and sends while the page is loading. It checks for a missing SelectedItem binding before
        /// using it.
        /// </summary>
        private void HandleEventUATAntennaPathOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox myComboBox = (ComboBox)sender;

            string[] myStr = myComboBox.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0)
            {
                if (myComboBox.DataBindings["SelectedItem"] != null && myComboBox.DataBindings["SelectedItem"].IsBinding)
                {
                    myComboBox.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.TCASMenu].Rows[0][(int)eTCASMenuTableCols.AntennaPath] = myComboBox.SelectedItem.ToString();
                }
                uatSettingScreen.datasetTCASMenu.AcceptChanges();
                // The selected index goes straight to the kernel as the path number.
                FromUIToKernel.Debugging_PowerRangePath((byte)myComboBox.SelectedIndex);

            }
        }

        /// <summary>
        /// Saves the antenna power switch choice in column 14 of the TCAS-menu row and column 10 of
        /// the UAT row. It may bring the UAT settings page forward, then sends the choice.
        /// </summary>
        private void HandleEventUATAPwrSwitchOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox myComboBox = (ComboBox)sender;

            string[] myStr = myComboBox.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                if (myComboBox.DataBindings["SelectedItem"].IsBinding)
                {
                    myComboBox.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][14] = myComboBox.SelectedItem.ToString();
                }
                uatSettingScreen.datasetTCASMenu.AcceptChanges();
                tpgeUAT.datasetUAT.Tables[1].Rows[0][10] = myComboBox.SelectedItem.ToString();
                tpgeUAT.datasetUAT.Tables[1].AcceptChanges();
                // IndexOf returns -1 when no menu has that name, and the byte cast then gives 255
                // in an unchecked context, so the queue is searched for 255.
                if (QueueLIFO_currentMenu.Contains((byte)collectionMenus.IndexOf("UAT Settings Menu")))
                {
                    // The page jump happens only when the UAT settings menu is in the history, a
                    // menu is current, and the current one is not "Settings Menu". CompareTo
                    // returns 0 only for an exact culture-sensitive match.
                    if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") != 0)
                    {
                        GoToPageName("UAT Settings Menu");
                    }
                }
                // The hardware command is sent whether or not the page changed.
                SetAntennaPowerSwitch((byte)myComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Copies the scenario mode and UAT test mode from the UAT table into the current scenario
        /// row, along with the power value for test modes that carry one. It then starts a
        /// power-mode change if the scenario's mode differs from the processor's.
        /// </summary>
        private void UpdateUATScenarioFromMainScreen()
        {
            this.Cursor = Cursors.WaitCursor;

            double tempvalue = 0;

            DataRow thisScenarioRow = currentScenario.dataSetScenario.Tables[0].Rows[0];
            // BeginEdit and EndEdit group the writes so the row is updated as one edit.
            thisScenarioRow.BeginEdit();
            thisScenarioRow[(int)eScenarioTableCols.ScenarioMode] = tpgeUAT.datasetUAT.Tables[1].Rows[0][8];
            thisScenarioRow[(int)eScenarioTableCols.UATTestMode] = tpgeUAT.datasetUAT.Tables[1].Rows[0][11];
            // Test modes 5 and 12 read their power from column 3 of table 3, and modes 2 and 10
            // from column 3 of table 4. Other modes leave PPower as it was.
            switch (tpgeUAT.GetUATTestMode())
            {
                case 5:
                case 12:
                    // If the cell text does not parse as a double, -20.0 is stored. For example,
                    // an empty cell gives -20.0, while "-35.5" gives -35.5.
                    thisScenarioRow[(int)eScenarioTableCols.PPower] = (Double.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][3].ToString(), out tempvalue)) ? tempvalue : -20.0f;
                    break;
                case 2:
                case 10:
                    thisScenarioRow[(int)eScenarioTableCols.PPower] = (Double.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][3].ToString(), out tempvalue)) ? tempvalue : -20.0f;
                    break;
                default:
                    break;
            }
            thisScenarioRow.EndEdit();
            // A SelectedIndex of -1 means nothing is selected and skips the power check.
            if (currentScenario.cboSMode.SelectedIndex >= 0)
            {
                if (PowerModeByEProcessor[(byte)WhichEProcessor] != (TPGEUtilities.eScenarioMode)(byte)currentScenario.cboSMode.SelectedIndex)
                {
                    // As in the scenario-mode handler, a busy or missing worker means the change
                    // is skipped.
                    if (backWaitingForHighPwr != null && !backWaitingForHighPwr.IsBusy)
                    {
                        BeginWaitingForHighPowerReady((byte)currentScenario.cboSMode.SelectedIndex);
                    }
                }
            }
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Writes scenario columns 22 and 77 into columns 8 and 11 of the UAT row. These are the
        /// same two UAT columns that UpdateUATScenarioFromMainScreen reads from, so this copies in
        /// the opposite direction.
        /// </summary>
        private void UpdateUATSettingFromScenario()
        {
            this.Cursor = Cursors.WaitCursor;

            DataRow thisTMenuRow = tpgeUAT.datasetUAT.Tables[1].Rows[0];
            thisTMenuRow.BeginEdit();
            thisTMenuRow[8] = currentScenario.dataSetScenario.Tables[0].Rows[0][22];
            thisTMenuRow[11] = currentScenario.dataSetScenario.Tables[0].Rows[0][77];
            thisTMenuRow.EndEdit();
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Same copy as UpdateUATSettingFromScenario, but into the multi-receiver table and taking
        /// scenario column 28 rather than 77 for column 11.
        /// </summary>
        private void UpdateMRSettingFromScenario()
        {
            this.Cursor = Cursors.WaitCursor;

            DataRow thisTMenuRow = tpgemulti.datasetMultiRx.Tables[1].Rows[0];
            thisTMenuRow.BeginEdit();
            thisTMenuRow[8] = currentScenario.dataSetScenario.Tables[0].Rows[0][22];
            thisTMenuRow[11] = currentScenario.dataSetScenario.Tables[0].Rows[0][28];
            thisTMenuRow.EndEdit();
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Starts or stops the UAT scenario from the start/stop check box. The Tag check guards
        /// only the DataSet writes. The running flags, power path and start or stop commands below
        /// run for any Tag that parses.
        /// </summary>
        private void HandleEventUATStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox myCheckBox = (CheckBox)sender;
            string[] myStr = myCheckBox.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0)
            {
                if (myCheckBox.DataBindings["Checked"].IsBinding)
                {
                    myCheckBox.DataBindings["Checked"].WriteValue();
                }
                else
                {
                    tpgeUATScenario.dataSetScenario.Tables[(int)eTPGEScenarioDataset.Scenario].Rows[0][(int)eScenarioTableCols.StartStop] = myCheckBox.Checked;
                }
                tpgeUATScenario.dataSetScenario.AcceptChanges();
                // The running state is also kept in column 3 of the versions table on the main
                // screen.
                mainScreen.dataSetVersions.Tables[0].Rows[0][3] = myCheckBox.Checked;
                mainScreen.dataSetVersions.Tables[0].AcceptChanges();
            }
            IsScenarioRunning = myCheckBox.Checked;
            // scenarioRunning is UAT while running and Undefined when stopped.
            // scenarioTypeSelected is set only on start and keeps its last value after a stop.
            scenarioRunning = (IsScenarioRunning) ? TPGEUtilities.eScenarioType.UAT : TPGEUtilities.eScenarioType.Undefined;
            if (IsScenarioRunning)
            {
                scenarioTypeSelected = TPGEUtilities.eScenarioType.UAT;
            }
            // Convert.ToByte maps true to 1 and false to 0.
            DoMakePowerPathEffect(Convert.ToByte(myCheckBox.Checked));
            if (myCheckBox.Checked)
            {
                // Starting clears the four TTG7000 mode flags and suspends own-aircraft sourcing
                // before entering run mode and sending data with argument 0. Stopping sets the
                // flags back to true.
                DoTTG7000TCASMode = false;
                DoTTG7000PELRIZAMode = false;
                DoTTG7000UATMode = false;
                DoTTG7000MRMode = false;
                SuspendOwnAircraftSourcing();
                ScenarioMode = TPGEUtilities.eTTGScenarioMode.TTGSendRun;
                DoSendingDatatoDSP(0);
            }
            else
            {
                DoTTG7000TCASMode = true;
                DoTTG7000PELRIZAMode = true;
                DoTTG7000UATMode = true;
                DoTTG7000MRMode = true;
                // On stop the kernel is told first, then the frequency settings used by the
                // selected test mode are reset.
                FromUIToKernel.Scenario_Stop();
                if (currentScenario.cboUATTestMode.SelectedItem != null)
                {
                    // Index 11 does both resets, Doppler to 0 and modulation to the default, which
                    // 8 and 9 each do separately.
                    switch (currentScenario.cboUATTestMode.SelectedIndex)
                    {
                        case 8://Doppler Shift
                            currentScenario.EnableFrequency(true);
                            // A frequency of 0 skips the division, so 0 is sent and the minus flag
                            // has no effect.
                            SendUATDopplerFrequency(0, true);
                            break;
                        case 9://Modulation Freq
                            currentScenario.EnableFrequency(true);
                            SendUATModulationFrequency(mytools.DefaultUATModulationFrequency);
                            break;
                        case 11:
                            currentScenario.EnableFrequency(true);
                            SendUATDopplerFrequency(0, true);
                            SendUATModulationFrequency(mytools.DefaultUATModulationFrequency);
                            break;
                    }
                    // SendUATTxFeatures and the background signal run only when a test mode is
                    // selected.
                    SendUATTxFeatures(0, 960);
                    if (doBackProcessWaitOne)
                    {
                        // doBackProcess is set only when doBackProcessWaitOne is true.
                        doBackProcess.Set();
                    }
                }
                StopDoUATL();
                PeriodicDataPacketMsg.Enabled = false;
                if (tcasdisplayScreen != null)
                {
                    // Clearing both intruder lists and stopping the display timer leaves the
                    // traffic display empty after a stop.
                    tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
                    tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();
                    tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = false;
                }
                if (currentScenario != null)
                {
                    currentScenario.chkCapture.Checked = false;
                }
                // ThruCollectionForEnablingSoftKeys runs after either branch so the soft keys
                // follow the new state.
                ScenarioMode = TPGEUtilities.eTTGScenarioMode.Stopped;
            }
            ThruCollectionForEnablingSoftKeys();
        }

        /// <summary>
        /// Reacts to the reset button's caption, and only a caption containing "Resetting" runs the
        /// reset. Setting the caption to "Reset" raises this event again, but "Reset" does not
        /// contain "Resetting", so that second call does nothing.
        /// </summary>
        private void HandleEventUATScenarioResetOnTextChanged(object sender, EventArgs e)
        {
            Button myButton = (Button)sender;

            try
            {
                if (myButton.Text.ToString().Contains("Resetting"))
                {
                    // The scenario map is refreshed with 48 only when the current scenario is a
                    // UAT one.
                    UATSystem_ScenarioReset(false, false);
                    if (currentScenario.ScenarioType == TPGEUtilities.eScenarioType.UAT)
                    {
                        currentScenario.RefreshScenarioMap(48);
                    }
                    myButton.Text = "Reset";
                    currentDataSet.Tables[0].Rows[0][27] = "Reset";
                }
            }
            catch (Exception ex)
            {
                // On any exception the caption and column 27 still return to "Reset", so the
                // button is not left showing its busy text.
                _ = ex.Message;
                myButton.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][27] = "Reset";
            }
        }

        /// <summary>
        /// Same caption pattern for saving. "Saving" opens the save dialog for a UAT scenario with
        /// a ".CSV" argument, then the caption and column 8 return to "Save", which no longer
        /// matches.
        /// </summary>
        private void HandleEventUATSSaveOnTextChanged(object sender, EventArgs e)
        {
            Button myButton = (Button)sender;


            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (myButton.Text.ToString().Contains("Saving"))
                {

                    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveUATScenario, ".CSV");
                    myButton.Text = "Save";
                    currentDataSet.Tables[0].Rows[0][8] = "Save";
                }
            }
            catch (Exception ex)
            {
                _ = ex.Message;
                myButton.Text = "Save";
                currentDataSet.Tables[0].Rows[0][8] = "Save";
            }
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;



        }

        /// <summary>
        /// Load counterpart of the save handler. "Loading" opens the file dialog, then the caption
        /// and column 7 return to "Load". Unlike the save handler, it does not set the wait cursor.
        /// </summary>
        private void HandleEventUATSLoadOnTextChanged(object sender, EventArgs e)
        {
            Button myButton = (Button)sender;

            try
            {
                if (myButton.Text.ToString().Contains("Loading"))
                {
                    ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadUATScenario, ".CSV");
                    myButton.Text = "Load";
                    currentDataSet.Tables[0].Rows[0][7] = "Load";
                }
            }
            catch (Exception ex)
            {
                _ = ex.Message;
                myButton.Text = "Load";
                currentDataSet.Tables[0].Rows[0][7] = "Load";
            }
        }

        /// <summary>
        /// Applies a newly selected UAT test mode. It sets up the UAT page for the mode and, unless
        /// a file is loading, resets the scenario and builds the special test for that mode. It
        /// then copies the own-aircraft data the test returns into the tool and container settings.
        /// </summary>
        private void HandleEventSceUATTestModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox myComboBox = (ComboBox)sender;

            string[] myStr = myComboBox.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            bool TestRequested = false;
            double[] ownBuffer = new double[8];

            // Nothing happens while LoadingScenario is true, so filling the combo during a
            // scenario load does not rebuild the test.
            if (index >= 0 && field.Length > 0 && !currentScenario.LoadingScenario)
            {
                // The pending action event is used once. A change refreshes the split-button
                // options, a load sets AuthorizedRefreshPages, and the event is then set to
                // undefined so the next selection starts clean.
                switch (currentScenario.actionEvent)
                {
                    case TPGEUtilities.eActionEvent.change:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case TPGEUtilities.eActionEvent.loading:
                        AuthorizedRefreshPages = true;
                        break;
                }
                currentScenario.actionEvent = TPGEUtilities.eActionEvent.undefined;

                tpgeUAT.SetupNormal(TxReleaseNumber, myComboBox.SelectedIndex);
                if (!currentScenario.LoadingFile)
                {
                    // When the selection comes from a file load, the scenario is not reset and no
                    // special test is created, so the loaded content is kept.
                    UATSystem_ScenarioReset(true, false);
                    // Each listed mode passes its own template to CreateUATSpecialTest. Any other
                    // index leaves TestRequested false and skips the own-aircraft update.
                    switch (myComboBox.SelectedIndex)
                    {
                        case (int)AlvaLor.TTG7000.eUATSTest.OverlappingPulses:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STOverlapping, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DME12UsecsSpacing:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STDME12usecs, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.RetriggerMSOQCHAD:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STRetriggerLongADSB, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.RetriggerMSOGround:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STRetriggerGroundLink, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.PRF1090Pulse:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_ST1090PulseInterference, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.InvalidMSOGround:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STGroundLinkInvalidMSO, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.InvalidMSOADSB:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STADSBInvalidMSO, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerShiftTuning:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STDopplerTest, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.ModulationFreq:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STModulationFreq, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DME30UsecsSpacing:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STDME30usecs, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerModulationFreq:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STDopplerModulationFreq, ref ownBuffer);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.ReceiverSelectivity:
                            TestRequested = currentScenario.CreateUATSpecialTest(UATDO282_STReceiverSelectivity, ref ownBuffer);
                            break;
                    }
                    if (TestRequested)
                    {
                        // ownBuffer slots read here are 0 latitude, 1 longitude, 2 altitude, 6
                        // Mode S address and 7 heading; slots 3 to 5 are not used.
                        mytools.OwnLatitude = ownBuffer[0];
                        mytools.OwnLongitude = ownBuffer[1];
                        mytools.OwnAltitude = ownBuffer[2];
                        mytools.OwnHeading = ownBuffer[7];
                        // The int cast truncates the stored double.
                        mytools.OwnModeSAA = (int)ownBuffer[6];

                        // myContainer receives the same values just stored in mytools, so both
                        // hold matching own-aircraft data.
                        myContainer.SetOwnAltitude(mytools.OwnAltitude);
                        myContainer.SetOwnLatitude(mytools.OwnLatitude);
                        myContainer.SetOwnLongitude(mytools.OwnLongitude);
                        myContainer.SetOwnHeading(mytools.OwnHeading);
                        myContainer.SetOwnModeSAddress(mytools.OwnModeSAA);

                        // Both intruder types are renumbered before the map refresh so the map
                        // shows the new numbering.
                        currentScenario.ReNumIntruder(AlvaLor.eIType.eIUAT, "", false);
                        currentScenario.ReNumIntruder(AlvaLor.eIType.eADSB, "", false);
                        currentScenario.RefreshScenarioMap(127);
                        currentScenario.EnableSaveStartStop();
                        currentScenario.EnableIntruders();
                        ThruCollectionForEnablingSoftKeys();
                    }
                }

            }
        }
        /// <summary>
        /// Sends the power value to a low-power generator chosen by test mode. Generator 1 is used
        /// for the receiver selectivity and 1090 pulse tests, and generator 2 for both DME spacing
        /// tests. Other modes only store the value.
        /// </summary>
        private void HandleEventSceUATPPowerOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myNumericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] myStr = myNumericEdit.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            // Hidden controls are ignored, so a value changed while the field is not shown is
            // neither stored nor sent.
            if (index >= 0 && field.Length > 0 && myNumericEdit.Visible)
            {
                // When the control is unbound, the value is not written to the DataSet, but the
                // generator setting below still runs.
                if (myNumericEdit.DataBindings["Value"].IsBinding)
                {
                    myNumericEdit.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                if (currentScenario.cboUATTestMode.SelectedItem != null)
                {
                    switch (currentScenario.cboUATTestMode.SelectedIndex)
                    {
                        case (int)AlvaLor.TTG7000.eUATSTest.ReceiverSelectivity:
                        case (int)AlvaLor.TTG7000.eUATSTest.PRF1090Pulse:
                            tpgeUAT.SetPower(mytools.LowPowerGenerators[1], myNumericEdit.Value);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DME12UsecsSpacing:
                        case (int)AlvaLor.TTG7000.eUATSTest.DME30UsecsSpacing:
                            tpgeUAT.SetPower(mytools.LowPowerGenerators[2], myNumericEdit.Value);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Only stores the pulse width; no command is sent from here.
        /// </summary>
        private void HandleEventSceUATPWidthOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myNumericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] myStr = myNumericEdit.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && myNumericEdit.Visible)
            {
                if (myNumericEdit.DataBindings["Value"].IsBinding)
                {
                    myNumericEdit.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Builds the modulation-frequency payload. For each UAT receiver with dynamic or static
        /// intruders, it adds two bytes from the channel schema followed by two bytes of the
        /// rounded quotient, high byte first on a little-endian host. For example, freq 1000 gives
        /// 87499.52 / 1000 = 87.49952, rounded to 87 and sent as 0x00 0x57.
        /// </summary>
        private void SendUATModulationFrequency(double freq)
        {
            // Math.Round uses banker's rounding, so a quotient of exactly x.5 rounds to the even
            // neighbour.
            Int16 valueInv = (Int16)Math.Round((87499.52 / freq), 0);
            byte[] myBytes = new byte[2];
            System.Collections.ArrayList myArray = new System.Collections.ArrayList();

            // When both receivers qualify the payload is 8 bytes with RX1 first; when neither
            // does, an empty array is still sent.
            if (currentScenario.numDynEUATRX1.Value > 0 || currentScenario.numStatEUATRX1.Value > 0)
            {
                // Row 9 of the schema is indexed by the channel that GetSUATChannel returns for
                // the receiver name; only the first two bytes after reversal are kept.
                myBytes = BitConverter.GetBytes(mytools.TTGUATGensSchema[9, mytools.GetSUATChannel("UAT RX1")]);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);

                myBytes = BitConverter.GetBytes(valueInv);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);
            }
            if (currentScenario.numDynEUATRX2.Value > 0 || currentScenario.numStatEUATRX2.Value > 0)
            {
                myBytes = BitConverter.GetBytes(mytools.TTGUATGensSchema[9, mytools.GetSUATChannel("UAT RX2")]);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);
                myBytes = BitConverter.GetBytes(valueInv);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);
            }
            // ToArray(typeof(byte)) succeeds because every element added is a byte.
            FromUIToKernel.TransmitterSettings_SetModulationFreq((byte[])myArray.ToArray(typeof(byte)));
        }

        /// <summary>
        /// Builds the Doppler payload with the same layout as SendUATModulationFrequency. A
        /// non-zero freq gives 10937.6 / freq, rounded, and negated when minusshift is true. For
        /// example, freq 100 gives 109.376, rounded to 109, then -109 with minusshift, sent as 0xFF
        /// 0x93.
        /// </summary>
        private void SendUATDopplerFrequency(double freq, bool minusshift)
        {
            Int16 valueInv = 0;
            byte[] myBytes = new byte[2];
            System.Collections.ArrayList myArray = new System.Collections.ArrayList();
            // A freq of 0 sends 0 instead of dividing by zero.
            if (freq != 0)
            {
                valueInv = (Int16)Math.Round(10937.6 / freq, 0);
                if (minusshift)
                {
                    // The multiply yields an int, so the Int16 cast is needed to store it back.
                    valueInv = (Int16)(valueInv * -1);
                }
            }

            if (currentScenario.numDynEUATRX1.Value > 0 || currentScenario.numStatEUATRX1.Value > 0)
            {
                myBytes = BitConverter.GetBytes(mytools.TTGUATGensSchema[9, mytools.GetSUATChannel("UAT RX1")]);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);
                myBytes = BitConverter.GetBytes(valueInv);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);
            }
            if (currentScenario.numDynEUATRX2.Value > 0 || currentScenario.numStatEUATRX2.Value > 0)
            {
                myBytes = BitConverter.GetBytes(mytools.TTGUATGensSchema[9, mytools.GetSUATChannel("UAT RX2")]);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);
                myBytes = BitConverter.GetBytes(valueInv);
                Array.Reverse(myBytes);
                myArray.Add(myBytes[0]);
                myArray.Add(myBytes[1]);
            }

            FromUIToKernel.TransmitterSettings_SetDopplerFreq((byte[])myArray.ToArray(typeof(byte)));
        }

        /// <summary>
        /// Sends a frequency for the Doppler or modulation test, but only while a UAT scenario is
        /// running. It first clears both acknowledgement collections and sets the expected
        /// acknowledgement for the mode, so the reply is matched against fresh state. It then sets
        /// CheckingForUATFreqAck.
        /// </summary>
        private void DoUATFrequencyTest(int testmode, double freq)
        {
            if (IsScenarioRunning)
            {
                if (scenarioRunning == TPGEUtilities.eScenarioType.UAT)
                {
                    // Frequency entry is turned off here; this method does not turn it back on.
                    currentScenario.EnableFrequency(false);
                    // Block to use a TCAS DSP ID with no message protocol
                    collectioncmdHexAcknowledgement.Clear();
                    collectionDSPIDAcknowledgement.Clear();
                    DSPIDAcknowledgement = 12;
                    cmdHexAcknowledgement = "";
                    AddToCollectionCmdHexAcknowledgement = true;

                    // Any other testmode sends nothing but still sets CheckingForUATFreqAck.
                    switch (testmode)
                    {
                        case (int)AlvaLor.TTG7000.eUATSTest.ModulationFreq: //number 9 of course
                            DSPACKForTransmitterMode = "5440";
                            SendUATModulationFrequency(freq);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerShiftTuning:  //number 8 of course
                            DSPACKForTransmitterMode = "5441";
                            // The wavelength switch state decides the sign of the Doppler value.
                            SendUATDopplerFrequency(freq, currentScenario.swWaveLenngth.Value);
                            break;
                    }
                    CheckingForUATFreqAck = true;
                }
            }
        }

        /// <summary>
        /// Routes a frequency change by test mode. Selectivity and 1090 pulse set generator 1, and
        /// the DME modes set generator 2. Doppler and the combined Doppler-modulation mode go
        /// through DoUATFrequencyTest as a Doppler test, and the invalid MSO and plain modulation
        /// modes ignore the change.
        /// </summary>
        private void HandleEventSceFreqOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myNumericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] myStr = myNumericEdit.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && myNumericEdit.Visible)
            {
                if (myNumericEdit.DataBindings["Value"].IsBinding)
                {
                    myNumericEdit.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if (currentScenario.cboUATTestMode.SelectedItem != null)
                {
                    switch (currentScenario.cboUATTestMode.SelectedIndex)
                    {
                        case (int)AlvaLor.TTG7000.eUATSTest.ReceiverSelectivity:
                        case (int)AlvaLor.TTG7000.eUATSTest.PRF1090Pulse:
                            tpgeUAT.SetFrequency(mytools.LowPowerGenerators[1], myNumericEdit.Value);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.InvalidMSOGround:
                        case (int)AlvaLor.TTG7000.eUATSTest.InvalidMSOADSB:
                        case (int)AlvaLor.TTG7000.eUATSTest.ModulationFreq:
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerShiftTuning:
                            DoUATFrequencyTest(currentScenario.cboUATTestMode.SelectedIndex, myNumericEdit.Value);
                            ThruCollectionForEnablingSoftKeys();
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DME30UsecsSpacing:
                        case (int)AlvaLor.TTG7000.eUATSTest.DME12UsecsSpacing:
                            tpgeUAT.SetFrequency(mytools.LowPowerGenerators[2], myNumericEdit.Value);
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerModulationFreq:
                            // For the combined mode this field drives only the Doppler part; its
                            // modulation part is sent by HandleEventSceModFreqOnAfterChangeValue.
                            DoUATFrequencyTest((int)AlvaLor.TTG7000.eUATSTest.DopplerShiftTuning, myNumericEdit.Value);
                            ThruCollectionForEnablingSoftKeys();
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Flipping the wavelength switch resends the current numFreq value as a Doppler test so
        /// the new sign takes effect at once. Only the Doppler and combined modes react.
        /// </summary>
        private void HandleEventSceWaveLengthOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch mySwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;

            string[] myStr = mySwitch.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && mySwitch.Visible)
            {
                if (mySwitch.DataBindings["Value"].IsBinding)
                {
                    mySwitch.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if (currentScenario.cboUATTestMode.SelectedItem != null)
                {
                    switch (currentScenario.cboUATTestMode.SelectedIndex)
                    {
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerShiftTuning:
                            DoUATFrequencyTest(currentScenario.cboUATTestMode.SelectedIndex, currentScenario.numFreq.Value);
                            ThruCollectionForEnablingSoftKeys();
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerModulationFreq:
                            DoUATFrequencyTest((int)AlvaLor.TTG7000.eUATSTest.DopplerShiftTuning, currentScenario.numFreq.Value);
                            ThruCollectionForEnablingSoftKeys();
                            break;
                    }
                }
            }


        }
        /// <summary>
        /// Sends a modulation frequency change for the modulation test and for the combined
        /// Doppler-modulation mode, which here takes the modulation path. The combined mode's
        /// Doppler part goes through HandleEventSceFreqOnAfterChangeValue.
        /// </summary>
        private void HandleEventSceModFreqOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myNumericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] myStr = myNumericEdit.Tag.ToString().Split(new char[] { ',' });
            Int16 index = Convert.ToInt16(myStr[1]);
            string field = myStr[2];

            if (index >= 0 && field.Length > 0 && myNumericEdit.Visible)
            {
                if (myNumericEdit.DataBindings["Value"].IsBinding)
                {
                    myNumericEdit.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                if (currentScenario.cboUATTestMode.SelectedItem != null)
                {
                    switch (currentScenario.cboUATTestMode.SelectedIndex)
                    {
                        case (int)AlvaLor.TTG7000.eUATSTest.ModulationFreq:
                            DoUATFrequencyTest(currentScenario.cboUATTestMode.SelectedIndex, myNumericEdit.Value);
                            ThruCollectionForEnablingSoftKeys();
                            break;
                        case (int)AlvaLor.TTG7000.eUATSTest.DopplerModulationFreq:
                            DoUATFrequencyTest((int)AlvaLor.TTG7000.eUATSTest.ModulationFreq, myNumericEdit.Value);
                            ThruCollectionForEnablingSoftKeys();
                            break;
                    }
                }
            }
        }
    }
}
