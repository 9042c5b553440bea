/*
 * Event handlers of the main form that push edits from scenario and 1030 multi-receiver page
 * controls into their DataSets, and drive scenario load, save, reset and start/stop. Most handlers
 * split the control's Tag on commas, read field 1 as a position and field 2 as a name, and act
 * only when the position is non-negative and the name is non-empty. A value goes through the
 * control's binding when it is bound, or else straight into a fixed row and column of
 * currentScenario.dataSetScenario, and AcceptChanges then commits it. The button handlers run
 * their action when the button text holds a busy label such as "Loading", then put the idle label
 * back on the button and in currentDataSet table 0. Two copy methods move the interrogation
 * settings between scenario table 53 and tpgemulti1030.dataset1030 table 0, one in each direction.
 */
#region Library

using DorbeVan;
using TPGEUtilities;
using SYTATIX;
using PelsaDex.Properties;
using AlvaLor;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Security;
using System.ServiceModel;
using System.Linq;
using System.Timers;
using System.ComponentModel.Design.Serialization;

#endregion
namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Handle Events
        /// <summary>
        /// Stores the interrogation PRF edit. The Tag must have at least three comma-separated
        /// fields, e.g. "x,3,PRF" gives position 3 and name "PRF". With fewer fields the indexing
        /// throws IndexOutOfRangeException, and a non-numeric second field makes Convert.ToInt16
        /// throw FormatException.
        /// </summary>
        void HandleEventInterrPRFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;
            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                // A bound Value is pushed to its data source by WriteValue; an unbound control
                // writes into column 0 of the first row of scenario table 53 instead.
                if (tmpCtrl.DataBindings["Value"].IsBinding)
                {
                    tmpCtrl.DataBindings["Value"].WriteValue();
                }
                else
                {
                    currentScenario.dataSetScenario.Tables[53].Rows[0][0] = tmpCtrl.Value;
                }
                // Commits the edit so the scenario rows no longer count as modified.
                currentScenario.dataSetScenario.AcceptChanges();
            }
        }

        /// <summary>
        /// Same flow as the PRF handler, but the unbound value goes to column 1 of scenario table
        /// 53.
        /// </summary>
        void HandleEventInterrPowerOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;
            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                if (tmpCtrl.DataBindings["Value"].IsBinding)
                {
                    tmpCtrl.DataBindings["Value"].WriteValue();
                }
                else
                {
                    currentScenario.dataSetScenario.Tables[53].Rows[0][1] = tmpCtrl.Value;
                }
                currentScenario.dataSetScenario.AcceptChanges();
            }
        }

        /// <summary>
        /// Runs the open-file dialog only while the button text holds "Loading". Setting the text
        /// back to "Load" raises this handler again, but the check then fails, so it does not
        /// recurse.
        /// </summary>
        void HandleEventMRLoadOnTextChanged(object sender, EventArgs e)
        {
            Button tmpCtrl = (Button)sender;
            try
            {
                if (tmpCtrl.Text.ToString().Contains("Loading"))
                {
                    ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadMRScenario, ".CSV");
                    tmpCtrl.Text = "Load";
                    // Column 7 of currentDataSet table 0 mirrors the load button's label and is
                    // kept in step with it.
                    currentDataSet.Tables[0].Rows[0][7] = "Load";
                }
            }
            catch (Exception ex)
            {
                // The error is held only in a local. The label is still restored, so the button
                // never stays stuck in its loading state.
                string sumary = ex.Message;
                tmpCtrl.Text = "Load";
                currentDataSet.Tables[0].Rows[0][7] = "Load";
            }
        }

        /// <summary>
        /// Save counterpart of the load handler, with column 8 holding the label. It shows a wait
        /// cursor for the whole operation.
        /// </summary>
        void HandleEventMRSaveOnTextChanged(object sender, EventArgs e)
        {
            Button tmpCtrl = (Button)sender;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (tmpCtrl.Text.ToString().Contains("Saving"))
                {
                    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveMRScenario, ".CSV");
                    tmpCtrl.Text = "Save";
                    currentDataSet.Tables[0].Rows[0][8] = "Save";
                }
            }
            catch (Exception ex)
            {
                string sumary = ex.Message;
                // Unlike the load handler, a failed save is reported through TTGInterface_Messages
                // with a timestamp.
                TTGInterface_Messages(DateTime.Now.ToString() + " - Save Scenario - " + sumary, false);
                tmpCtrl.Text = "Save";
                currentDataSet.Tables[0].Rows[0][8] = "Save";
            }
            // Runs after both success and failure: the Hand cursor when touch controls are active,
            // otherwise the default cursor.
            this.Cursor = (this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Refreshes the split-button options first, then starts or stops the target display to
        /// match the new checked state.
        /// </summary>
        void HandleEventShowDisplayOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCtrl = (CheckBox)sender;
            RefreshSplitCollectionButtonOptionsInPages(true);
            if (tmpCtrl.Checked)
            {
                BeginDisplayTargets();
            }
            else
            {
                StopDisplayTargets();
            }
        }

        /// <summary>
        /// Writes only when Checked is bound; an unbound box changes nothing. It commits
        /// currentDataSet, not the scenario DataSet.
        /// </summary>
        void HandleEventInterrEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCtrl = (CheckBox)sender;
            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                if (tmpCtrl.DataBindings["Checked"].IsBinding)
                {
                    tmpCtrl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Starts or stops the intruder scenario. It stores the checked state, switches the run
        /// flags and the power path, then either hands control to the DSP send path or tears down
        /// the kernel scenario, UAT output and display and restores own-aircraft input.
        /// </summary>
        void HandleEventMRStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCtrl = (CheckBox)sender;
            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                if (tmpCtrl.DataBindings["Checked"].IsBinding)
                {
                    tmpCtrl.DataBindings["Checked"].WriteValue();
                }
                else
                {
                    // Column 6 of scenario table 0 holds the run state when the box is unbound.
                    currentScenario.dataSetScenario.Tables[0].Rows[0][6] = tmpCtrl.Checked;
                }
                currentScenario.dataSetScenario.AcceptChanges();
                // The run state is also mirrored into column 3 of mainScreen.dataSetVersions table
                // 0 and committed there.
                mainScreen.dataSetVersions.Tables[0].Rows[0][3] = tmpCtrl.Checked;
                mainScreen.dataSetVersions.Tables[0].AcceptChanges();
            }

            // Sits outside the Tag check, so the running state follows the box even when the
            // position or name is invalid.
            IsScenarioRunning = tmpCtrl.Checked;
            // scenarioRunning is Intruders while running and None after stopping.
            // scenarioTypeSelected is set only on start, so after a stop it keeps its last value.
            scenarioRunning = IsScenarioRunning ? eScenarioType.Intruders: eScenarioType.None ;
            if (IsScenarioRunning)
            {
                scenarioTypeSelected = eScenarioType.Intruders;
            }
            // Convert.ToByte on a bool gives 1 when checked and 0 when unchecked.
            DoMakePowerPathEffect(Convert.ToByte(tmpCtrl.Checked));

            if (IsScenarioRunning)
            {
                // The own-position background worker is cancelled before the scenario runs, and
                // only if it exists and is busy.
                if (this.back429OwnPosition != null && this.back429OwnPosition.IsBusy)
                {
                    this.back429OwnPosition.CancelAsync();
                }
                // All four TTG7000 mode flags are cleared while the scenario runs and set again on
                // stop.
                this.DoTTG7000TCASMode = false;
                this.DoTTG7000PELRIZAMode = false;
                this.DoTTG7000UATMode = false;
                this.DoTTG7000MRMode = false;
                ScenarioMode = eTTGScenarioMode.TTGSendRun;
                DoSendingDatatoDSP(0);
            }
            else
            {
                this.DoTTG7000TCASMode = true;
                this.DoTTG7000PELRIZAMode = true;
                this.DoTTG7000UATMode = true;
                this.DoTTG7000MRMode = true;

                // The stop sequence halts the kernel scenario, sends the UAT transmit features
                // with arguments 0 and 960, stops UAT, and disables the periodic data packet
                // timer.
                FromUIToKernel.Scenario_Stop();
                SendUATTxFeatures(0, 960);
                StopDoUATL();
                this.PeriodicDataPacketMsg.Enabled = false;
                // The traffic display may not exist, so its intruder lists are cleared and its
                // timer stopped only when it does.
                if (tcasdisplayScreen != null)
                {
                    tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
                    tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();
                    tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = false;
                }

                if (currentScenario != null)
                {
                    currentScenario.chkCapture.Checked = false;
                }
                
                ScenarioMode = eTTGScenarioMode.TCAS;  // Always standard after stopping
                // When own input is enabled (value 1), the own-aircraft source and its 429 input
                // are re-selected from the index chosen in the source combo box.
                if (mytools.OwnInputEnable == 1)
                {
                    SetOwnAircraftSource((byte)currentScenario.cboOwnSource.SelectedIndex);
                    BeginEnable429Input((byte)currentScenario.cboOwnSource.SelectedIndex);
                }
                // doBackProcess is signalled only when the flag shows a background process is
                // waiting on it.
                if (this.doBackProcessWaitOne)
                {
                    this.doBackProcess.Set();
                }
            }
            // Soft keys are re-evaluated after both start and stop.
            ThruCollectionForEnablingSoftKeys();
        }
        /// <summary>
        /// Validates the scenario length against the dynamic intruders before storing it. With
        /// numSecs at 60 the filter is "StartingAt &gt; 60 OR StoppingAt &gt; 60". Any intruder
        /// that matches makes the value invalid, so a message is shown, the previous value is
        /// restored and nothing is written.
        /// </summary>
        public void HandleEventMRSecsOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;
            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                if (currentScenario.SelectIntruder((string.Concat("StartingAt > ", currentScenario.numSecs.Value, " OR StoppingAt > ", currentScenario.numSecs.Value)),"",eIType.AddIntruder).Length > 0)
                {
                    TTGInterface_Messages(DateTime.Now.ToString() + " - Scenario Time - Invalid Value. Review the definition for dynamic intruders.", false);
                    tmpCtrl.Value = e.OldValue;
                    return;
                }
                if (tmpCtrl.DataBindings["Value"].IsBinding)
                {
                    tmpCtrl.DataBindings["Value"].WriteValue();
                }
                else
                {
                    // When unbound, the scenario length goes to column 0 of scenario table 0.
                    currentScenario.dataSetScenario.Tables[0].Rows[0][0] = tmpCtrl.Value;
                }
                currentScenario.dataSetScenario.AcceptChanges();
            }
        }

        /// <summary>
        /// Reset counterpart of the load button: the reset runs with argument false, and column 27
        /// of currentDataSet table 0 mirrors the label.
        /// </summary>
        void HandleEventMRScenarioResetOnTextChanged(object sender, EventArgs e)
        {
            Button tmpCtrl = (Button)sender;
            try
            {
                if (tmpCtrl.Text.ToString().Contains("Resetting"))
                {
                    MRSystem_ScenarioReset(false);
                    tmpCtrl.Text = "Reset";
                    currentDataSet.Tables[0].Rows[0][27] = "Reset";
                }
            }
            catch (Exception ex)
            {
                string sumary = ex.Message;
                tmpCtrl.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][27] = "Reset";
            }
        }

        /// <summary>
        /// Stores the antenna switch state, but only through a binding, and commits the scenario
        /// only in that case.
        /// </summary>
        void HandleEventInterrAntennaOnStateChanged(object sender, ActionEventArgs e)
        {
            Switch dataCtrl = (Switch)sender;

            string[] tmp = dataCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                if (dataCtrl.DataBindings["Value"].IsBinding)
                {
                    dataCtrl.DataBindings["Value"].WriteValue();
                    currentScenario.dataSetScenario.AcceptChanges();
                }
                // Runs whenever the Tag is valid, bound or not. The generators are rebuilt from
                // the configuration text in column 28 of scenario table 0, with every space
                // removed first (e.g. "A B" becomes "AB").
                UpdateGensByMRConfiguration(currentScenario.dataSetScenario.Tables[0].Rows[0][28].ToString().Replace(" ",""),true);

            }
        }
        /// <summary>
        /// Stores the scenario power mode and updates the intruder powers from the selected index.
        /// It then starts waiting for the hardware power change when the new mode differs from the
        /// current one.
        /// </summary>
        void HandleEventMRScenarioModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox tmpCtrl = (ComboBox)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                if (tmpCtrl.DataBindings["SelectedItem"].IsBinding)
                {
                    tmpCtrl.DataBindings["SelectedItem"].WriteValue();
                }
                else
                {
                    // An unbound combo stores the selected item's text, not its index, in column
                    // 22.
                    currentScenario.dataSetScenario.Tables[0].Rows[0][22] = tmpCtrl.SelectedItem.ToString();
                }
                currentScenario.dataSetScenario.AcceptChanges();
                currentScenario.UpdateIntrudersPowers(tmpCtrl.SelectedIndex);
                // Skipped while a scenario is loading, so loading a file does not start a hardware
                // power change.
                if (!currentScenario.LoadingScenario)
                {
                    // Index 1 maps to HighPower, 2 to LowPower and any other index to NormalPower.
                    // The result is compared with the mode recorded for the current E-processor.
                    if (PowerModeByEProcessor[(byte)WhichEProcessor] != (tmpCtrl.SelectedIndex == 1 ? eScenarioMode.HighPower : (tmpCtrl.SelectedIndex == 2 ? eScenarioMode.LowPower : eScenarioMode.NormalPower)))
                    {
                        // The wait starts only if the worker exists and is idle. Otherwise the
                        // mode stays stored but no wait begins. While waiting, the combo is
                        // disabled so it cannot be changed again.
                        if (this.backWaitingForHighPwr != null && !this.backWaitingForHighPwr.IsBusy)
                        {
                            tmpCtrl.Enabled = false;
                            BeginWaitingForHighPowerReady((byte)tmpCtrl.SelectedIndex);
                            ThruCollectionForEnablingSoftKeys();
                        }
                    }
                } 
            }
            
        }

        /// <summary>
        /// Copies the first row of scenario table 53 into the first row of dataset1030 table 0,
        /// covering columns 0 to 10 and 13 to 17; columns 11 and 12 are left unchanged. BeginEdit
        /// and EndEdit apply all the values as one edit.
        /// </summary>
        void UpdateMR1030FromScenario()
        {
            DataRow tmpRow;
            tmpRow = tpgemulti1030.dataset1030.Tables[0].Rows[0];
            tmpRow.BeginEdit();
            tmpRow[0] = currentScenario.dataSetScenario.Tables[53].Rows[0][0];
            tmpRow[1] = currentScenario.dataSetScenario.Tables[53].Rows[0][1];
            tmpRow[2] = currentScenario.dataSetScenario.Tables[53].Rows[0][2];
            tmpRow[3] = currentScenario.dataSetScenario.Tables[53].Rows[0][3];
            tmpRow[4] = currentScenario.dataSetScenario.Tables[53].Rows[0][4];
            tmpRow[5] = currentScenario.dataSetScenario.Tables[53].Rows[0][5];
            tmpRow[6] = currentScenario.dataSetScenario.Tables[53].Rows[0][6];
            tmpRow[7] = currentScenario.dataSetScenario.Tables[53].Rows[0][7];
            tmpRow[8] = currentScenario.dataSetScenario.Tables[53].Rows[0][8];
            tmpRow[9] = currentScenario.dataSetScenario.Tables[53].Rows[0][9];
            tmpRow[10] = currentScenario.dataSetScenario.Tables[53].Rows[0][10];
            tmpRow[13] = currentScenario.dataSetScenario.Tables[53].Rows[0][13];
            tmpRow[14] = currentScenario.dataSetScenario.Tables[53].Rows[0][14];
            tmpRow[15] = currentScenario.dataSetScenario.Tables[53].Rows[0][15];
            tmpRow[16] = currentScenario.dataSetScenario.Tables[53].Rows[0][16];
            tmpRow[17] = currentScenario.dataSetScenario.Tables[53].Rows[0][17];
            tmpRow.EndEdit();
            // - Modos especiales
            if (tmpRow[7].ToString().CompareTo("Mode S") == 0 && tpgemulti1030.dgdInterrogation != null && tpgemulti1030.dgdInterrogation.Rows.Count > 0)
            {
                tpgemulti1030.dgdInterrogation[1, 0].Value = tmpRow[8];
                tpgemulti1030.dgdInterrogation[2, 0].Value = tmpRow[15];
                tpgemulti1030.dgdInterrogation[3, 0].Value = Convert.ToString((int)tmpRow[9], 16).ToUpper().PadLeft(6, '0');
            }
        }

        /// <summary>
        /// Reverse of UpdateMR1030FromScenario. It copies columns 0 to 7, 9, 10 and 13 to 17 from
        /// the 1030 DataSet back into the first row of scenario table 53.
        /// </summary>
        void UpdateScenarioFromMR1030()
        {
            DataRow tmpRow = currentScenario.dataSetScenario.Tables[53].Rows[0];
            tmpRow.BeginEdit();
            tmpRow[0] = tpgemulti1030.dataset1030.Tables[0].Rows[0][0];
            tmpRow[1] = tpgemulti1030.dataset1030.Tables[0].Rows[0][1];
            tmpRow[2] = tpgemulti1030.dataset1030.Tables[0].Rows[0][2];
            tmpRow[3] = tpgemulti1030.dataset1030.Tables[0].Rows[0][3];
            tmpRow[4] = tpgemulti1030.dataset1030.Tables[0].Rows[0][4];
            tmpRow[5] = tpgemulti1030.dataset1030.Tables[0].Rows[0][5];
            tmpRow[6] = tpgemulti1030.dataset1030.Tables[0].Rows[0][6];
            tmpRow[7] = tpgemulti1030.dataset1030.Tables[0].Rows[0][7];
            tmpRow[9] = tpgemulti1030.dataset1030.Tables[0].Rows[0][9];
            tmpRow[10] = tpgemulti1030.dataset1030.Tables[0].Rows[0][10];
            tmpRow[13] = tpgemulti1030.dataset1030.Tables[0].Rows[0][13];
            tmpRow[14] = tpgemulti1030.dataset1030.Tables[0].Rows[0][14];
            tmpRow[16] = tpgemulti1030.dataset1030.Tables[0].Rows[0][16];
            tmpRow[15] = tpgemulti1030.dataset1030.Tables[0].Rows[0][15];
            tmpRow[17] = tpgemulti1030.dataset1030.Tables[0].Rows[0][17];
            // Column 8 comes only from the grid. The grid also overrides column 15, which was just
            // copied from the DataSet, but only when the grid has a current row.
            if (tpgemulti1030.dgdInterrogation != null && tpgemulti1030.dgdInterrogation.Rows.Count > 0 && tpgemulti1030.dgdInterrogation.CurrentRow != null)
            {
                tmpRow[8] = tpgemulti1030.dgdInterrogation[1, tpgemulti1030.dgdInterrogation.CurrentRow.Index].Value;
                tmpRow[15] = tpgemulti1030.dgdInterrogation[2, tpgemulti1030.dgdInterrogation.CurrentRow.Index].Value;
            }
            tmpRow.EndEdit();
        }

        /// <summary>
        /// Handles the 1030 mode combo, except while the page is loading. On an interrogation menu,
        /// any index other than 6 switches to the 1030 messages page. Otherwise the origin of the
        /// change decides whether to refresh the split buttons now or only authorize a page
        /// refresh.
        /// </summary>
        void HandleEventMR1030ModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox tmpCtrl = (ComboBox)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                if (collectionMenus[currentMenu].ToString().Contains("Interrogation Menu") &&
                    tmpCtrl.SelectedIndex != 6)
                {
                    GoToPageName("Multi-Receiver 1030 Messages Menu");
                }
                else
                {
                    switch (this.tpgemulti1030.actionEvent)
                    {
                        case eActionEvent.IsoUserEvent:
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.IsoCodeEvent:
                            this.AuthorizedRefreshPages = true;
                            break;
                        default:
                            break;
                    }
                    // actionEvent is reset after each change, so the next change is not taken to
                    // have the same origin.
                    this.tpgemulti1030.actionEvent = eActionEvent.OtherCase;
                }
            }
        }

        /// <summary>
        /// Writes the 1030 power value only when it is bound, then commits currentDataSet. It is
        /// ignored while the page is loading.
        /// </summary>
        void HandleEventMR1030PowerOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                if (tmpCtrl.DataBindings["Value"].IsBinding)
                {
                    tmpCtrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Same as the 1030 power handler, for the PRF control.
        /// </summary>
        void HandleEventMR1030PRFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                if (tmpCtrl.DataBindings["Value"].IsBinding)
                {
                    tmpCtrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Same origin-based refresh as the mode handler, without any page navigation.
        /// </summary>
        void HandleEventMR1030MasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox tmpCtrl = (ComboBox)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                switch (this.tpgemulti1030.actionEvent)
                {
                    case eActionEvent.IsoUserEvent:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.IsoCodeEvent:
                        this.AuthorizedRefreshPages = true;
                        break;
                    default:
                        break;
                }
                this.tpgemulti1030.actionEvent = eActionEvent.OtherCase;
            }
        }

        /// <summary>
        /// The 1030 value handlers from here call WriteValue without checking IsBinding, so each of
        /// these controls must have a Value binding.
        /// </summary>
        void HandleEventMR1030AAIntOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                tmpCtrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        void HandleEventMR1030BDSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                tmpCtrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Like the numeric 1030 handlers, and the soft keys are re-evaluated because this checkbox
        /// affects which ones are enabled.
        /// </summary>
        void HandleEventMR1030ElemEnhaOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCtrl = (CheckBox)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                tmpCtrl.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
                ThruCollectionForEnablingSoftKeys();
            }
        }

        void HandleEventMR1030IISOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit tmpCtrl = (NumericEdit)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                tmpCtrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Antenna switch on the 1030 page. Its binding goes to currentDataSet, whereas the
        /// scenario antenna switch commits the scenario DataSet.
        /// </summary>
        void HandleEventMR1030AntennaOnStateChanged(object sender, ActionEventArgs e)
        {
            Switch tmpCtrl = (Switch)sender;

            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0 && !tpgemulti1030.LoadingPage)
            {
                tmpCtrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Same as the interrogation enable handler. It is not gated by LoadingPage, so it also
        /// writes while the 1030 page is loading.
        /// </summary>
        void HandleEventMR1030EnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmpCtrl = (CheckBox)sender;
            string[] tmp = tmpCtrl.Tag.ToString().Split(new char[] { ',' });
            int position = Convert.ToInt16(tmp[1]);
            string name = tmp[2];
            if (position >= 0 && name.Length > 0)
            {
                if (tmpCtrl.DataBindings["Checked"].IsBinding)
                {
                    tmpCtrl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }
        #endregion
    }
}
