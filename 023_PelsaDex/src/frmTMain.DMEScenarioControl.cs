/*
 * Handles the DME page controls of the main form: check boxes, numeric edits and the Load, Save
 * and Reset buttons. The check-box and suppression handlers read the sender's Tag as
 * comma-separated fields and act only when the second field is a non-negative number, the third is
 * non-empty and tpgeDMETx is not loading a page; they then write the bound value into
 * currentDataSet and accept the changes. A setting goes to the kernel only while IsScenarioRunning
 * is true and scenarioRunning is DME, and the start/stop handler is the one that sets that shared
 * state. The button handlers act when the button's text holds a "Resetting", "Loading" or "Saving"
 * word, then put the text and a column of the first data row back to the idle label.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Delegates and Events

        #region Events on each Instrument

        #region DME
        /// <summary>
        /// The Tag needs at least three comma-separated fields, or indexing throws, and a
        /// non-numeric second field makes Convert.ToInt16 throw; for example "x,3,DME" gives screen
        /// order 3 and menu "DME" and passes the guard, while "x,-1,DME" is ignored.
        /// </summary>
        private void HandleEventDMESelfInterrogationOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkSelfInter = (CheckBox)sender;
            string[] sTags = chkSelfInter.Tag.ToString().Split(',');
            short sScreenOrder = Convert.ToInt16(sTags[1]);
            string sMenuNeeded = sTags[2].ToString();
            //--------------------------------
            if (sScreenOrder >= 0 && sMenuNeeded.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                // WriteValue copies the check state into the bound row, and AcceptChanges then
                // commits it so the row no longer shows as modified.
                if (chkSelfInter.DataBindings["Checked"].IsBinding)
                {
                    chkSelfInter.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                // With no DME scenario running, the new value is only kept in the dataset and
                // reaches the kernel when a test setting is next sent.
                if (IsScenarioRunning && scenarioRunning == TPGEUtilities.eScenarioType.DME)
                {
                    // SCMS 39614 : DME Test Setting - Channel A/B is ignored if Self-Interrogation is selected
                    FromUIToKernel.DME_TestSetting();
                }
            }
        }

        /// <summary>
        /// Follows the same guard, write-back and kernel update as the self-interrogation handler.
        /// </summary>
        private void HandleEventDMEEqualizerOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkEqual = (CheckBox)sender;
            string[] sTags = chkEqual.Tag.ToString().Split(',');
            short sScreenOrder = Convert.ToInt16(sTags[1]);
            string sMenuNeeded = sTags[2].ToString();
            //--------------------------------
            if (sScreenOrder >= 0 && sMenuNeeded.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (chkEqual.DataBindings["Checked"].IsBinding)
                {
                    chkEqual.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if (IsScenarioRunning && scenarioRunning == TPGEUtilities.eScenarioType.DME)
                {
                    FromUIToKernel.DME_TestSetting();
                }
            }
        }
        /// <summary>
        /// Passes every range change on to ThruCollectionForRangeChanged without checking the Tag
        /// or the loading state.
        /// </summary>
        private void HandleEventDMEChannelOnRangeChanged(object sender, EventArgs e)
        {
            ThruCollectionForRangeChanged();
        }

        private void HandleEventDMESuppresionPercOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numSupp = (NumericEdit)sender;
            string[] sTags = numSupp.Tag.ToString().Split(',');
            short sScreenOrder = Convert.ToInt16(sTags[1]);
            string sMenuNeeded = sTags[2].ToString();
            //--------------------------------
            if (sScreenOrder >= 0 && sMenuNeeded.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                // The numeric value is written back only when the "Value" binding is active.
                if (numSupp.DataBindings["Value"].IsBinding==true)
                {
                    numSupp.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if (IsScenarioRunning && scenarioRunning == TPGEUtilities.eScenarioType.DME)
                {
                    // The value is cast to ushort, so a fraction is dropped, and it is sent
                    // together with the current SuppressionOut check state.
                    SetTransmissionSuppressionOut(tpgeDMETx.chkSuppressionOut.Checked, (ushort)numSupp.Value);
                }
            }
        }

        /// <summary>
        /// The start/stop check box drives the shared running state that the other DME handlers
        /// test before they talk to the kernel.
        /// </summary>
        private void HandleEventDMEStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkEnable = (CheckBox)sender;
            string[] sTags = chkEnable.Tag.ToString().Split(',');
            short sScreenOrder = Convert.ToInt16(sTags[1]);
            string sMenuNeeded = sTags[2].ToString();
            //--------------------------------
            if (sScreenOrder >= 0 && sMenuNeeded.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                // Unlike the other check-box handlers, this writes the binding without testing
                // IsBinding first.
                chkEnable.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
                // IsScenarioRunning and scenarioRunning are set together, so stopping returns
                // scenarioRunning to Idle.
                IsScenarioRunning = chkEnable.Checked;
                scenarioRunning = IsScenarioRunning ? TPGEUtilities.eScenarioType.DME : TPGEUtilities.eScenarioType.Idle;
                // Note: This is new multiple scenario
                if (IsScenarioRunning == true)
                {
                    // scenarioTypeSelected changes only on start, so after a stop it still names
                    // DME.
                    scenarioTypeSelected = TPGEUtilities.eScenarioType.DME;
                }
              
                //---Update the Scope Measurement and Section
                tpgeDMETx.EnableScopeMeasurement();
                if (chkEnable.Checked)
                {
                    // The wait cursor covers the UUT reading, antenna switch query and settings
                    // request; afterwards it becomes Hand when touch controls are active,
                    // otherwise Default.
                    this.Cursor = Cursors.WaitCursor;
                    tpgeDMETx.InitializeUUTReading();
                    tpgeDMETx.GetAntennaPowerSwitch();
                    BeginWaitingForDMESettings();
                    this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
                else
                {
                    // The stop sequence stops DME in the kernel, pauses through ElapsedTime(10),
                    // sets transmit off, cancels the backDMETxMode worker, re-enables soft keys
                    // and then updates the power path.
                    FromUIToKernel.DME_Stop();
                    mytools.ElapsedTime(10);
                    // Request backDMETxMode to be stopped, in case it is run before Enable on Off//
                    SetTransmissionMode((int)TPGEUtilities.eTxMode.TransmitOff);
                    backDMETxMode.CancelAsync();
                    ProceedThruCollectionForEnablingSoftKeys();
                    // SCMS 43322 : [DME Test] Power path must be active for DME test//
                    DoMakePowerPathEffect(Convert.ToByte(chkEnable.Checked));
                    // doBackProcess is signalled only when doBackProcessWaitOne is set.
                    if (doBackProcessWaitOne)
                    {
                        doBackProcess.Set();
                    }
                }
            }
        }

        /// <summary>
        /// The sign of the value carries the polarity and its magnitude the channel; -17 gives
        /// channel byte 16 and polarity 0, while 17 gives 16 and polarity 1, because one is
        /// subtracted before the cast.
        /// </summary>
        private void HandleEventDMEChannelXYOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numFreq = (NumericEdit)sender;
            double freq = Math.Abs(numFreq.Value);
            int anPolar = (numFreq.Value>0)? 1:0;
            BeginWaitingForDMETxFrequency((byte)(freq - 1), (byte)anPolar);
        }                 

        private void HandleEventDMEFreqOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numFreq = (NumericEdit)sender;
            // The same frequency is stored for both "Gen A" and "Gen C" whether or not a scenario
            // is running.
            tpgeDME.SetFrequency("Gen A", numFreq.Value);
            tpgeDME.SetFrequency("Gen C", numFreq.Value);
            // NOTE: You don't need to set Freq again when running Interference scenarios
            if (IsScenarioRunning && scenarioRunning == TPGEUtilities.eScenarioType.DME)
            {
                // The generator frequencies are pushed to hardware only during a DME scenario, and
                // the test setting is resent only when SDX_RF_OUT_CW is false.
                TTG7000_DME_GensFrequency();
                if (!SDX_RF_OUT_CW)
                {
                    //If you press "Reset", the control should not be operated normally in DME TX page. So, both functions are not needed.
                    FromUIToKernel.DME_TestSetting();
                }
            }
        }

        /// <summary>
        /// Work happens only while the text contains "Resetting", so setting the text back to
        /// "Reset" below does nothing if it raises this handler again.
        /// </summary>
        private void HandleEventDMEResetOnTextChanged(object sender, EventArgs e)
        {
            Button btnReset = (Button)sender;
            this.Cursor = Cursors.WaitCursor;

            //---Reset individual test profile parameters
            try
            {
                if (btnReset.Text.ToString().Contains("Resetting"))
                {
                    tpgeDMETx.ResetControls();
                    // SCMS 39560 : After reset, the channel frequency should not be preset again since the profile file might have changed it.

                    if (collectionMenus[currentMenu].ToString().CompareTo("DME Test Menu") == 0)
                    {
                        // SCMS 33578
                        RefreshSplitCollectionButtonOptionsInPages(true);
                    }

                    btnReset.Text = "Reset";

                    // Column 12 of the first row holds the Reset button's label and is edited
                    // inside BeginEdit and EndEdit.
                    currentDataSet.Tables[0].Rows[0].BeginEdit();
                    currentDataSet.Tables[0].Rows[0][12] = "Reset"; //columns haveto be changed anytime datatable schema changed
                    currentDataSet.Tables[0].Rows[0].EndEdit();
                }
            }
            catch (Exception err)
            {
                // The catch puts the same label and column back, so a failed reset does not leave
                // the button showing "Resetting".
                string sErr = err.Message;
                btnReset.Text = "Reset";
                currentDataSet.Tables[0].Rows[0].BeginEdit();
                currentDataSet.Tables[0].Rows[0][12] = "Reset"; //columns haveto be changed anytime datatable schema changed
                currentDataSet.Tables[0].Rows[0].EndEdit();
            }
            // The cursor is restored after both the normal path and the catch.
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Opens a file dialog for a .CSV DME test profile while the text contains "Loading", and
        /// then stores "Load" in column 10 of the first row without BeginEdit and without changing
        /// the cursor.
        /// </summary>
        private void HandleEventDMELoadOnTextChanged(object sender, EventArgs e)
        {
            Button btnLoad = (Button)sender;
            //---Load individual test profiles
            try
            {
                if (btnLoad.Text.ToString().Contains("Loading"))
                {
                   ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadDMETest, ".CSV");
                    btnLoad.Text = "Load";
                    currentDataSet.Tables[0].Rows[0][10] = "Load"; //columns haveto be changed anytime datatable schema changed
                }
            }
            catch (Exception err)
            {
                string sErr = err.Message;
                btnLoad.Text = "Load";
                currentDataSet.Tables[0].Rows[0][10] = "Load"; //columns haveto be changed anytime datatable schema changed
            }
        }
        
        /// <summary>
        /// Like Load but with column 11; a failure here is also reported through
        /// TTGInterface_Messages with a timestamp and the exception message.
        /// </summary>
        private void HandleEventDMESaveOnTextChanged(object sender, EventArgs e)
        {
            Button btnSave = (Button)sender;
            this.Cursor = Cursors.WaitCursor;
            //---Save individual test profiles
            try
            {
                if (btnSave.Text.ToString().Contains("Saving"))
                {
                    ExplorerStyleViewer_Open(sender, "Save File As", eLoadSaveActions.SaveDMETest, ".CSV");
                    btnSave.Text = "Save";
                    currentDataSet.Tables[0].Rows[0][11] = "Save"; //columns haveto be changed anytime datatable schema changed
                }
            }
            catch (Exception err)
            {
                string sErr = err.Message;
                btnSave.Text = "Save";
                currentDataSet.Tables[0].Rows[0][11] = "Save"; //columns haveto be changed anytime datatable schema changed
                TTGInterface_Messages(DateTime.Now.ToString() + " - Save DME Test - " + sErr, false);
            }
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }
        #endregion

        #endregion

        #endregion
    }
}
