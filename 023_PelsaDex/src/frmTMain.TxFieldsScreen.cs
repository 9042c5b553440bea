/*
 * Event handlers and a field builder for the transmitter block screen of the main form. Bound
 * numeric and check box controls carry a comma-separated Tag whose second and third parts give a
 * table index and a field name; when both are usable, the handler writes the control value through
 * its data binding and accepts the changes. Buttons whose text changes to a "…ing" word (Removing,
 * Resetting, Loading, Saving) act as confirmations: their TextChanged handler runs the action,
 * then sets the resting text back both on the button and in row 0 of table 2 of currentDataSet.
 * The start/stop handler works out the scenario type from WhichEProcessor, prepares the generators
 * and sends the block to the DSP, or stops transmission. CreateFieldsDetailSoftkeys turns the
 * selected grid message into 14 bytes, asks myContainer for the field table of the selected mask,
 * and builds one SoftKey per visible field while filling the hidden default, max and min columns
 * of the fields grid.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.ServiceProcess;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;

// EVMENIA Libraries and Tools
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using AlvaLor;
using System.Linq.Expressions;
using System.Reflection;
using CYVIDOR;
using GarneVik;
using System.Xml.Serialization;
using PelsaDex;
using System.ServiceModel.Configuration;

#region frmTMain - CLASS
namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region Numeric events HANDLERS

        #region Power Level Control

        /// <summary>
        /// This is responsible for correct data update based on numeric value selection
        /// which is defined on the tag.
        /// Tag contains: core indexer, the table index and the table field.
        /// </summary>
        /// <param name="sender"> NumericEdit Power Level</param>
        /// <param name="e">AfterChangeValue</param>
        private void HandleEventPwrLvlOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit obj = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // The Tag is split on commas: part 1 is the table index and part 2 the field name, and
            // part 0 is not read. With Tag "X,3,F" this gives coreIndex 3 and tableField "F". A
            // Tag with fewer than three parts makes the indexing throw, and a non-numeric part 1
            // makes Convert.ToInt16 throw.
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();
            // A negative index or an empty field name skips the write, so the control value stays
            // only in the control.
            if (coreIndex >= 0 && tableField.Length > 0)
            {
                // WriteValue pushes the control's current Value into the bound data source.
                // AcceptChanges then commits every pending change in currentDataSet, so a later
                // RejectChanges cannot restore the earlier value.
                obj.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        #endregion

        #region CheckBoxes Buttons

#pragma warning disable IDE1006 // Estilos de nomenclatura

        private void HandleEventTransmitterTableOnCellClick(object sender, DataGridViewCellEventArgs e)
#pragma warning restore IDE1006 // Estilos de nomenclatura
        {
            DataGridView obj = (DataGridView)sender;
        }
        private void HandleEventTransmitterTableOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a message row has the same effect as clicking the screen's
            // cmdMEFields button, through the shared option-button handler. Nothing happens before
            // transmitterScreen exists.
            if (transmitterScreen != null)
            {
                HandleOnClickOnButtonOptionEvent(transmitterScreen.cmdMEFields, new EventArgs());
            }
        }
        #endregion

        #region Dialog Events for Options appears in Message Editor only
        /// <summary>
        /// This event explain the remove message button change value in order to confirm the message is going to be deleted.
        /// </summary>
        private void HandleEventRemoveMessageOnTextChanged(object sender, System.EventArgs e)
        {
            Button obj = (Button)sender;
            try
            {
                // Text changes also fire while this handler resets the text to "Remove". The
                // "Removing" test makes those nested calls return at once, so only the confirming
                // text change acts.
                if (obj.Text.ToString().Contains("Removing"))
                {
                    // With no current row there is nothing to remove, and the else branch only
                    // restores the resting text.
                    if (transmitterScreen.dgdTransmitter.CurrentRow != null)
                    {
                        DialogResult dialogResult;
                        // The question names the message from the valueDetailMsgName column of the
                        // current row. If this throws, the catch block runs and the button keeps
                        // its "Removing" text.
                        string message = "Are you sure want to remove the message " + transmitterScreen.dgdTransmitter[(int)eFieldValueLocation.valueDetailMsgName, transmitterScreen.dgdTransmitter.CurrentRow.Index].Value.ToString() + "?";
                        dialogResult = MessageBox.Show(message, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // The row is removed from the grid before the button text is restored,
                            // so the "Remove" text change that follows sees the grid without that
                            // row.
                            transmitterScreen.dgdTransmitter.Rows.Remove(transmitterScreen.dgdTransmitter.CurrentRow);
                            obj.Text = "Remove";
                            // last state in button object on row 0
                            currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.RemovingS] = "Remove";
                            // Once the last message is gone, the screen's controls are disabled
                            // and the soft-key states are worked out again from the now empty
                            // grid.
                            if (transmitterScreen.dgdTransmitter.Rows.Count <= 0)
                            {
                                transmitterScreen.SetEnableControls(false);
                                ThruCollectionForEnablingSoftKeys();
                            }
                        }
                        else
                        {
                            // Answering No keeps the row. The resting text is still written, both
                            // to the button and to the configuration row, so the confirmation
                            // state ends either way.
                            obj.Text = "Remove";
                            // last state in button object on row 0
                            currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.RemovingS] = "Remove";

                        }
                    }
                    else
                    {
                        // Same restore as on the other paths, so every path through an active
                        // "Removing" state ends with "Remove" in both places.
                        obj.Text = "Remove";
                        // last state in button object on row 0
                        currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.RemovingS] = "Remove";

                    }

                }
            }
            catch (Exception e2)
            {
                string rMessage = e2.Message;
            }
        }

        /// <summary>
        /// This event explain the reset button change value in order to confirm the message is going to be deleted.
        /// </summary>
        private void HandleEventBlockResetOnTextChanged(object sender, System.EventArgs e)
        {
            Button obj = (Button)sender;
            try
            {
                // Only the confirming "Resetting" text acts. The "Reset" text set further down
                // fires this handler again and falls through.
                if (obj.Text.ToString().Contains("Resetting"))
                {
                        // Start/stop is cleared before the other defaults are set. The defaults
                        // are burst mode checked, frame period 100, no limit checked, NTx 1,
                        // sending 1 and missing 0.
                        transmitterScreen.chkStartStop.Checked = false;
                        transmitterScreen.chkTxMode.Checked = true;
                        transmitterScreen.numFramePeriod.Value = 100;
                        transmitterScreen.chkNoLimit.Checked = true;
                        transmitterScreen.numNTx.Value = 1;
                        transmitterScreen.numSending.Value = 1;
                        transmitterScreen.numMissing.Value = 0;
                        // The message grid is emptied and the controls are disabled, as after
                        // removing the last message.
                        transmitterScreen.dgdTransmitter.Rows.Clear();
                        transmitterScreen.SetEnableControls(false);
                        // The kernel side is told to clear its block with the CLEAR message type.
                        // Soft keys are then recomputed against the empty grid.
                        FromUIToKernel.BlockTransmission_Runtime((int)eMessageType.CLEAR);
                        ThruCollectionForEnablingSoftKeys();
                        // Resting text plus its copy in row 0 of the configuration table. Both are
                        // written only when the reset steps all succeed.
                        obj.Text = "Reset";
                        // last state in button object on row 0
                        currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.ResetS] = "Reset";
                    }
            }
            catch (Exception e2)
            {
                string rMessage = e2.Message;
                // On any failure during the reset, the button and its stored state still go back
                // to "Reset", so the button is not left in its confirming state.
                obj.Text = "Reset";
                // last state in button object on row 0
                currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.ResetS] = "Reset";

            }
        }
        #endregion 

        #region General Checking Events for Options

        /// <summary>
        /// This event is responsible for modifying bad parity checking option for the transmitter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventBadParityOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox obj = (CheckBox)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();

            // Same binding pattern as the power level handler: a valid table index and field name
            // cause the check state to be written and currentDataSet to be accepted.
            if (coreIndex >= 0 && tableField.Length > 0)
            {
                obj.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }


        }


        /// <summary>
        /// This event must update display form according to option selected.
        /// current display data must be saved. Form data must be displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 

#pragma warning disable IDE1006 // Estilos de nomenclatura
        private void HandleEventTxModeOnCheckedChanged(object sender, EventArgs e)
#pragma warning restore IDE1006 // Estilos de nomenclatura
        {
            CheckBox obj = (CheckBox)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();

            if (coreIndex >= 0 && tableField.Length > 0)
            {
                // The stored value in row 0 of table coreIndex of dataSetTransmitter is compared
                // with the check box. Only a real difference is written and accepted. That cell
                // must hold a value Convert.ToBoolean accepts; DBNull makes it throw.
                if (Convert.ToBoolean(transmitterScreen.dataSetTransmitter.Tables[coreIndex].Rows[0][tableField]) != obj.Checked)
                {
                    // this is going to toggle the cbo from/to continuular TX and burst mode
                    actionEvent = eActionEvent.ChgValue;
                    obj.DataBindings["Checked"].WriteValue();
                    transmitterScreen.dataSetTransmitter.AcceptChanges();
                }
                else
                {
                    actionEvent = eActionEvent.NoChgValue;
                }

                // A changed value refreshes the split option buttons on the pages. An unchanged
                // value only sets AuthorizedRefreshPages.
                switch (actionEvent)
                {
                    case eActionEvent.ChgValue:
                        RefreshSplitCollectionButtonOptionsInPages(true); // this will always refresh the display
                        break;
                    case eActionEvent.NoChgValue:
                        AuthorizedRefreshPages = true;
                        break;
                }
                // actionEvent is a form-wide field shared with the no-limit handler. It goes back
                // to None so that a later handler does not read this call's outcome.
                actionEvent = eActionEvent.None;
            }

        }


        /// <summary>
        /// This event is responsible for modifying the transmitter start stop check value used for
        /// enabling (true) or disabling (false) the Tx of messages specified in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>      
        private void HandleEventTxStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox obj = (CheckBox)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();

            if (coreIndex >= 0 && tableField.Length > 0)
            {
                // The check state is stored in currentDataSet before any hardware step runs, so
                // the table already shows the new state while the steps below execute.
                obj.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();

                IsScenarioRunning = obj.Checked;
                // Checked gives TCAS when WhichEProcessor is TCAS, FruitPower when it is
                // FruitPower, and XPDR for any other processor. Unchecked always gives NoScenario.
                // For example, FruitPower checked gives scenarioRunning FruitPower.
                scenarioRunning = IsScenarioRunning
                    ? (WhichEProcessor == eEProcessor.TCAS) ? eScenarioType.TCAS : (WhichEProcessor == eEProcessor.FruitPower) ? eScenarioType.FruitPower : eScenarioType.XPDR 
                    : eScenarioType.NoScenario;

                // Only the XPDR scenario calls SetTransmissionEnable. An unchecked box yields
                // NoScenario, so from here this call is made only with true.
                if (scenarioRunning == eScenarioType.XPDR)
                    SetTransmissionEnable(obj.Checked);

                // A running FruitPower scenario also sets scenarioTypeSelected to FruitPowerFruit.
                // Stopping leaves scenarioTypeSelected unchanged.
                if (IsScenarioRunning && scenarioRunning == eScenarioType.FruitPower)
                    scenarioTypeSelected = eScenarioType.FruitPowerFruit;

                // Convert.ToByte on the check state passes 1 when checked and 0 when unchecked.
                DoMakePowerPathEffect(Convert.ToByte(obj.Checked));

                if (obj.Checked)
                {
                    // The wait cursor covers the generator setup and the DSP send. It is then
                    // replaced by Hand when touch controls are active, or by Default otherwise.
                    this.Cursor = Cursors.WaitCursor;

                    if (scenarioRunning == eScenarioType.XPDR)
                    {
                        SetXPDRGensPath(eScenarioType.XPDR);
                        // The XPDR mode uses the test mode combo index of tpgeXPDRSDX when that
                        // object exists, and 0 otherwise.
                        TTG7000_XPDRMode((tpgeXPDRSDX != null) ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0);
                    }

                    if (scenarioRunning == eScenarioType.FruitPower)
                    {
                        // For FruitPower the generator settings are first taken from the block and
                        // the generators reset. Only then is forcesettransmissionmode raised on
                        // tpgemulti, before the block is sent.
                        UpdateMRSettingFromTxBlock();
                        ReSetGens();
                        tpgemulti.forcesettransmissionmode = true;
                    }

                    // The block data goes to the DSP for every running scenario, including TCAS,
                    // after any scenario-specific setup above.
                    DoSendingTxBlockDatatoDSP();
                    this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
                else
                {
                    // Stopping halts the stopwatch and the kernel block transmission. Set is
                    // called on doBackProcess only when doBackProcessWaitOne is true.
                    swatchtxblock.Stop();
                    FromUIToKernel.BlockTransmission_StopTx();
                    if (doBackProcessWaitOne)
                        doBackProcess.Set();
                }
            }
        }

        /// <summary>
        /// This event is responsible for modifying the checking  used for periodic DF replay generator.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventACOnCheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox obj = (CheckBox)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();
            // Same binding pattern: the check state is written through the binding and
            // currentDataSet is accepted when the Tag gives a valid index and field name.
            if (coreIndex >= 0 && tableField.Length > 0)
            {
                obj.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        #endregion 

        #region Load Save Events for Options
        /// <summary>
        /// The explorer dialog appears when the load button has been confirmed.
        /// </summary>
        private void HandleEventLoadOnTextChanged(object sender, System.EventArgs e)
        {
            Button obj = (Button)sender;
            try
            {
                // The file dialog uses the MSG load action for the TCAS and FruitPower processors
                // and the PE load action for any other, with a ".CSV" extension. The button text
                // goes back to "Load" after the dialog call returns.
                if (obj.Text.ToString().Contains("Loading"))
                {
                    ExplorerStyleViewer_Open(sender, "Open File", (WhichEProcessor == eEProcessor.TCAS || WhichEProcessor == eEProcessor.FruitPower) ? eLoadSaveActions.loadSimulatedMSG : eLoadSaveActions.loadSimulatedPE, ".CSV");
                    obj.Text = "Load";
                    // last state in button object on row 0
                    currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.LoadingS] = "Load";
                }
            }
            catch (Exception e2)
            {
                string rMessage = e2.Message;
                // If opening the dialog throws, the resting "Load" text is still restored on the
                // button and in the configuration row.
                obj.Text = "Load";
                // last state in button object on row 0
                currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.LoadingS] = "Load";
            }
        }

        /// <summary>
        /// The explorer dialog appears when the save button has been confirmed.
        /// </summary>
        private void HandleEventSaveOnTextChanged(object sender, System.EventArgs e)
        {
            Button obj = (Button)sender;
            try
            {
                // Same scheme as loading, with the save actions and the "Save File As" title. The
                // resting "Save" text fires this handler again, and the "Saving" test makes that
                // call do nothing.
                if (obj.Text.ToString().Contains("Saving"))
                {
                    ExplorerStyleViewer_Open(sender, "Save File As", (WhichEProcessor == eEProcessor.TCAS || WhichEProcessor == eEProcessor.FruitPower) ? eLoadSaveActions.saveSimulatedMSG : eLoadSaveActions.saveSimulatedPE, ".CSV");
                    obj.Text = "Save";
                    // last state in button object on row 0
                    currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.SavingS] = "Save";
                }
            }
            catch (Exception e2)
            {
                string rMessage = e2.Message;
                // On failure the button and its stored state still return to "Save".
                obj.Text = "Save";
                // last state in button object on row 0
                currentDataSet.Tables[2].Rows[0][(int)eAppConfigurationParameter.SavingS] = "Save";
            }
        }
        #endregion 

        #region Datagrid message editor events options

        /// <summary>
        /// This event is called when any of the transmitter message cell content has been changed
        /// system is going to enable the transmission check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventTransmitterTableOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView obj = (DataGridView)sender;
            // Entering any row recomputes which soft keys are enabled, so their state follows the
            // grid selection.
            ThruCollectionForEnablingSoftKeys();
        }
        #endregion 

        #region Numeric Events for Sending, Missing, NFrames, FramePeriod, Min
        /// <summary>
        /// This event is responsible for modifying Burst / Interval message transmissions in sending number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSendingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit obj = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();
            // Same binding pattern: the new sending count is written through the binding and
            // committed to currentDataSet.
            if (coreIndex >= 0 && tableField.Length > 0)
            {
                obj.DataBindings["Value"].WriteValue();

                currentDataSet.AcceptChanges();
            }
        }

        
        /// <summary>
        /// This event is responsible for modifying Burst / Interval message transmissions in missing number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventMissingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit obj = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();
            // Same binding pattern for the missing count.
            if (coreIndex >= 0 && tableField.Length > 0)
            {
                obj.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// This event is responsible for modifying Burst / Interval message transmissions in frame period number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void HandleEventTxFramePeriodOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {

            NationalInstruments.UI.WindowsForms.NumericEdit obj = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();
            // Unlike the other numeric handlers, this one does not write the binding or accept
            // changes. It only makes transmitterScreen recompute the message timing, under a wait
            // cursor that is then restored to Hand or Default.
            if (coreIndex >= 0 && tableField.Length > 0)
            {
                Cursor = Cursors.WaitCursor;
                transmitterScreen.ReviewMessagesTime();
                Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                
            }

        }
        #endregion 

        #region No Limit Check / NTx numeric for BLOCK
        /// <summary>
        /// This event is responsible for modifying No Limit check value used for
        /// enabling (true)--infinitive interval mode in microtics-- or disabling (false)--burst.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventTxBNoLimitOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox obj = (CheckBox)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();

            if (coreIndex >= 0 && tableField.Length > 0)
            {

                // Same change test as the Tx mode handler: only when the stored row 0 value
                // differs from the check box is it written and accepted. The same shared
                // actionEvent field is used and reset afterwards.
                if (Convert.ToBoolean(transmitterScreen.dataSetTransmitter.Tables[coreIndex].Rows[0][tableField]) != obj.Checked)
                {
                    // this is going to toggle the cbo from/to continuular TX and burst mode
                    actionEvent = eActionEvent.ChgValue;
                    obj.DataBindings["Checked"].WriteValue();
                    transmitterScreen.dataSetTransmitter.AcceptChanges();
                }
                else
                {
                    actionEvent = eActionEvent.NoChgValue;
                }

                switch (actionEvent)
                {
                    case eActionEvent.ChgValue:
                        RefreshSplitCollectionButtonOptionsInPages(true); // this will always refresh the display
                        break;
                    case eActionEvent.NoChgValue:
                        AuthorizedRefreshPages = true;
                        break;
                }
                actionEvent = eActionEvent.None;
            }

        }

        /// <summary>
        /// This event is responsible for modifying NTx events in infitive Tx mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventTxBNTxOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit obj = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tags = obj.Tag.ToString().Split(',');
            Int16 coreIndex = Convert.ToInt16(tags[1]);
            string tableField = tags[2].ToString();
            // Same binding pattern for the NTx count.
            if (coreIndex >= 0 && tableField.Length > 0)
            {
                obj.DataBindings["Value"].WriteValue();                
                currentDataSet.AcceptChanges();
            }
        }
        #endregion 

        #endregion

        #region Fields Detail Criteria
        /// <summary>
        /// This method extracts data from message fields.
        /// </summary>
        /// <param name="format"></param>
        /// <param name="svalue"></param>
        /// <param name="padding"></param>
        /// <returns></returns>
        private string GetValueFormatted(string format, string svalue, int padding)
        {
            // If no format letter matches, the input is returned unchanged. A "D" format, for
            // example, returns svalue as given.
            string whatis = svalue;

            // The letter tests run in order H, O, B, C, and each match overwrites the previous
            // result, so a format with several letters ends up with the last one that matches. Hex
            // parses as Int64; octal and binary parse as Int32. Examples: ("H", "0a", 4) gives
            // "000A", ("O", "17", 4) gives "0017", ("B", "101", 6) gives "000101". PadLeft never
            // shortens a longer result.
            if (format.Contains("H"))
                whatis = Convert.ToString(Convert.ToInt64(svalue, 16), 16).ToUpper().PadLeft(padding, '0');
            if (format.Contains("O"))
                whatis = Convert.ToString(Convert.ToInt32(svalue, 8), 8).ToUpper().PadLeft(padding, '0');
            if (format.Contains("B"))
                whatis = Convert.ToString(Convert.ToInt32(svalue, 2), 2).ToUpper().PadLeft(padding, '0');
            // "C" reads svalue as a decimal byte and returns that single character, so "65" gives
            // "A". A value over 255 makes Convert.ToByte throw an OverflowException.
            if (format.Contains("C"))
                whatis = ((char)Convert.ToByte(svalue)).ToString();

            return whatis;
        }

        /// <summary>
        /// Message Editor extracts field detail from current message data selected in
        /// the transmitter grid.
        /// </summary>
        /// <returns> Array List of SoftKeys </returns>

#pragma warning disable IDE1006 // Estilos de nomenclatura
        private ArrayList CreateFieldsDetailSoftkeys()
#pragma warning restore IDE1006 // Estilos de nomenclatura
        {
            Type tEnumField = typeof(eFieldFormats);          
            SoftKey sfield;
            ArrayList resultarrayfields = new ArrayList();

            // 14 bytes hold the 112-bit frame that the loop below fills 8 bits at a time.
            byte[] bcontent = new byte[14];
            bool barray, bflag, ebool;
            double ddval = 0;
            // With no current grid row, or with a message type not listed below, the method
            // returns an empty list and leaves the fields grid untouched.
            if (transmitterScreen.dgdTransmitter.CurrentRow != null)
            {
                // the second tables contain masks
                // BAPLENGTH, ID MESSAGE TYPE, BAP
                Byte maxbits = Convert.ToByte(transmitterScreen.dataSetTransmitter.Tables[(int)eAppConfigurationParameter.Mask].Rows[transmitterScreen.cboMasks.SelectedIndex][(int)eMaskField.BAPLength].ToString());
                Byte ctype = Convert.ToByte(transmitterScreen.dataSetTransmitter.Tables[(int)eAppConfigurationParameter.Mask].Rows[transmitterScreen.cboMasks.SelectedIndex][(int)eMaskField.IDType].ToString());
                if (ctype == (byte)eMessageType.ModeS || ctype == (byte)eMessageType.Mode1 || ctype == (byte)eMessageType.ELMS_UF4 || ctype == (byte)eMessageType.FruitPower || ctype == (byte)eMessageType.FruitPowerAdsb || ctype == (byte)eMessageType.ScopeAir || ctype == (byte)eMessageType.TCAS || ctype == (byte)eMessageType.ATCRBS)
                {
                    string message, binarymessage;
                    int cr = 0;

                    myContainer.SetDO260(1);
                    message = transmitterScreen.dgdTransmitter[(int)eFieldValueLocation.valueMessageHexCode, transmitterScreen.dgdTransmitter.CurrentRow.Index].Value.ToString();
                    // The hex code in the valueMessageHexCode cell of the current row becomes a
                    // bit string through GetBinFormat with maxbits.
                    binarymessage = mytools.GetBinFormat(message, maxbits);
                    
                    // Shorter strings are brought to 112 bits. ATCRBS is padded left to 16 bits
                    // and then right to 112, so its bits stay at the front of the frame; a 13-bit
                    // code gets 3 leading and 96 trailing zeros. Every other type is padded on the
                    // left only, so a 56-bit message gets 56 leading zeros. Longer strings are not
                    // cut, and the loop below reads only their first 112 bits.
                    if (binarymessage.Length < 112)
                    {
                        if (ctype == (byte)eMessageType.ATCRBS)
                        {
                            binarymessage = binarymessage.PadLeft(16, '0');
                            binarymessage = binarymessage.PadRight(112, '0');
                        }
                        else
                        {
                            binarymessage = binarymessage.PadLeft(112, '0');
                        }
                    }

                    // Each 8-character slice is parsed as base 2, so "00000001" becomes byte 1.
                    // The 14 slices fill bcontent from index 0 to 13.
                    for (int i = 0; i < 112; i += 8)
                    {
                        bcontent[cr++] = Convert.ToByte(binarymessage.Substring(i, 8), 2);
                    }

                    // fields of current message are display in
                    // usercontrol CTrlField                    
                    int ctypebyid = Convert.ToInt16(transmitterScreen.dataSetTransmitter.Tables[(int)eAppConfigurationParameter.Mask].Rows[transmitterScreen.cboMasks.SelectedIndex][(int)eMaskField.IDCodingMask].ToString());
                    // The field table comes from the coding mask id and the decoded bytes. The
                    // fields screen is refreshed with it before any grid cell is set, because
                    // later steps address dgdTxFields row i for selFields row i, and the grid must
                    // hold at least as many rows as the table.
                    DataTable selFields = myContainer.GetMaskIDFieldsCollection(ctypebyid, bcontent);
                    tcastxfieldsScreen.RefreshFieldsDataTable(eOwnerFieldDetails.Transmitter, selFields);

                    #region fields organizer method for Tx mode
                    for (int i = 0; i < selFields.Rows.Count; i++)
                    {
                        // The visible, editable and relative-bool flags are stored as text and
                        // parsed with Convert.ToBoolean, so each must read "True" or "False".
                        barray = Convert.ToBoolean(selFields.Rows[i][(int)eFieldTXDetail.valueVisible].ToString());
                        bflag = Convert.ToBoolean(selFields.Rows[i][(int)eFieldTXDetail.valueEditable].ToString());
                        ebool = Convert.ToBoolean(selFields.Rows[i][(int)eFieldTXDetail.valueRBool].ToString());

                        if (barray)
                        {
                            // The format name is parsed into eFieldFormats and cast to a byte. A
                            // name not in that enum makes Enum.Parse throw. A format without a
                            // case here falls into default, which adds no SoftKey and sets no grid
                            // cell.
                            switch (Convert.ToByte(Enum.Parse(tEnumField, selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString())))
                            {
                                // Octal fields use precision "0" and take their display padding
                                // from the precision column. Items always hold the max value first
                                // and then the min value, hence NItems 2.
                                case (Byte)eFieldFormats.O: // Response Octal
                                    sfield = new SoftKey();
                                    sfield.Control.Name = "UCtrlOctalField";
                                    sfield.Name = selFields.Rows[i][(int)eFieldTXDetail.valueFieldName].ToString();
                                    sfield.Control.StartBit = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueStartBit].ToString());
                                    sfield.Control.MaxBits = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueMaxBits].ToString());
                                    sfield.Control.DisplayFormat = selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString();
                                    sfield.Control.LSB = Convert.ToDouble(selFields.Rows[i][(int)eFieldTXDetail.valueLSB].ToString());
                                    sfield.Control.InitialValue = selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString();
                                    sfield.Control.Unit = selFields.Rows[i][(int)eFieldTXDetail.valueUnit].ToString();
                                    sfield.Control.Note = selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString();
                                    if (sfield.Control.Items == null)
                                        sfield.Control.Items = new System.Collections.ArrayList();
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString());
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString());
                                    sfield.Control.Precision = "0";
                                    sfield.Control.CodingID = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueCodingID].ToString());
                                    sfield.Control.NItems = 2;
                                    sfield.Control.Step = "1";
                                    sfield.Control.DisplayPadding = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valuePrecision].ToString());
                                    sfield.Control.Format = "numeric";
                                    sfield.Control.Editable = bflag;
                                    sfield.Control.Visible = barray;
                                    // Sender ties the control to the grid row with the same index
                                    // as the field.
                                    sfield.Control.Sender = tcastxfieldsScreen.dgdTxFields.Rows[i];

                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = sfield.Control.InitialValue;
                                    // The max value is reformatted as octal and padded with zeros.
                                    // The min value is only padded on the left with spaces, so min
                                    // "7" with padding 3 is stored as "  7".
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString(), sfield.Control.DisplayPadding);
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMinValue, i].Value = selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString().PadLeft(sfield.Control.DisplayPadding);

                                    resultarrayfields.Add(sfield);
                                    break;
                                case (Byte)eFieldFormats.B: // Response Binary
                                    
                                    sfield = new SoftKey();
                                    // The relative-bool flag picks the UCtrlICharField control,
                                    // which also takes its RelativeBoolControl value from the
                                    // table. Otherwise UCtrlCharField is used.
                                    if (ebool)
                                    {
                                        sfield.Control.Name = "UCtrlICharField";
                                        sfield.Control.RelativeBoolControl = Convert.ToBoolean(selFields.Rows[i][(int)eFieldTXDetail.valueRelativeBool].ToString());
                                    }
                                    else
                                    {
                                        sfield.Control.Name = "UCtrlCharField";
                                    }
                                    sfield.Name = selFields.Rows[i][(int)eFieldTXDetail.valueFieldName].ToString();
                                    sfield.Control.StartBit = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueStartBit].ToString());
                                    sfield.Control.MaxBits = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueMaxBits].ToString());
                                    sfield.Control.DisplayFormat = selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString();
                                    sfield.Control.LSB = Convert.ToDouble(selFields.Rows[i][(int)eFieldTXDetail.valueLSB].ToString());
                                    sfield.Control.InitialValue = selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString();
                                    sfield.Control.Unit = selFields.Rows[i][(int)eFieldTXDetail.valueUnit].ToString();
                                    sfield.Control.Note = selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString();
                                    if (sfield.Control.Items == null)
                                        sfield.Control.Items = new System.Collections.ArrayList();
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString());
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString());
                                    sfield.Control.Precision = selFields.Rows[i][(int)eFieldTXDetail.valuePrecision].ToString();
                                    sfield.Control.CodingID = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueCodingID].ToString());
                                    sfield.Control.NItems = 2;
                                    sfield.Control.Step = "1";
                                    //it has to be rounded as an integer type
                                    sfield.Control.DisplayPadding = sfield.Control.MaxBits / 4;
                                    sfield.Control.Format = "numeric";
                                    sfield.Control.Editable = bflag;
                                    sfield.Control.Visible = barray;
                                    sfield.Control.Sender = tcastxfieldsScreen.dgdTxFields.Rows[i];

                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = sfield.Control.InitialValue;
                                    // Both limits are reparsed as binary and zero-padded to that
                                    // width. A limit with more digits than the padding keeps its
                                    // full length.
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString(), sfield.Control.DisplayPadding);
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMinValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString(), sfield.Control.DisplayPadding);

                                    resultarrayfields.Add(sfield);
                                    break;
                                // The char case has no body and runs the decimal code below, with
                                // DisplayFormat still "C". GetValueFormatted then turns the max
                                // and min strings into single characters.
                                case (Byte)eFieldFormats.C: // Response Char
                                    
                                case (Byte)eFieldFormats.D: // Response Decimal
                                    sfield = new SoftKey();
                                    if (ebool)
                                    {
                                        sfield.Control.Name = "UCtrlIField";
                                        sfield.Control.RelativeBoolControl = Convert.ToBoolean(selFields.Rows[i][(int)eFieldTXDetail.valueRelativeBool].ToString());
                                    }
                                    else
                                    {
                                        sfield.Control.Name = "UCtrlField";
                                    }
                                    sfield.Name = selFields.Rows[i][(int)eFieldTXDetail.valueFieldName].ToString();
                                    sfield.Control.StartBit = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueStartBit].ToString());
                                    sfield.Control.MaxBits = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueMaxBits].ToString());
                                    sfield.Control.DisplayFormat = selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString();
                                    sfield.Control.LSB = Convert.ToDouble(selFields.Rows[i][(int)eFieldTXDetail.valueLSB].ToString());
                                    // The initial value is converted to a number with the table's
                                    // format and then formatted back with the table's precision.
                                    // The control shows this formatted value, while the hidden
                                    // default cell keeps the raw table text.
                                    ddval = mytools.FieldValue(selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString(), selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString());
                                    sfield.Control.InitialValue = mytools.FieldFormat(ddval, selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString(), selFields.Rows[i][(int)eFieldTXDetail.valuePrecision].ToString());
                                    sfield.Control.Unit = selFields.Rows[i][(int)eFieldTXDetail.valueUnit].ToString();
                                    sfield.Control.Note = selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString();
                                    if (sfield.Control.Items == null)
                                        sfield.Control.Items = new System.Collections.ArrayList();
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString());
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString());
                                    sfield.Control.Precision = selFields.Rows[i][(int)eFieldTXDetail.valuePrecision].ToString();
                                    sfield.Control.CodingID = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueCodingID].ToString());
                                    sfield.Control.NItems = 2;
                                    sfield.Control.Step = "1";
                                    // Here the padding rounds up: 5 bits give 2, 12 bits give 3,
                                    // unlike the floored width of binary fields.
                                    sfield.Control.DisplayPadding = (int)Math.Ceiling((sfield.Control.MaxBits / 4.0));
                                    sfield.Control.Format = "numeric";
                                    sfield.Control.Editable = bflag;
                                    sfield.Control.Visible = barray;
                                    sfield.Control.Sender = tcastxfieldsScreen.dgdTxFields.Rows[i];
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString();
                                    // With format "D", GetValueFormatted returns the limits
                                    // unchanged, so the padding has an effect only for char
                                    // fields.
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString(), sfield.Control.DisplayPadding);
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMinValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString(), sfield.Control.DisplayPadding);
                                    resultarrayfields.Add(sfield);

                                    break;
                                case (Byte)eFieldFormats.L: // Response Hexa
                                    sfield = new SoftKey();
                                    // The same relative-bool choice between UCtrlIField and
                                    // UCtrlField as for decimal fields.
                                    if (ebool)
                                    {
                                        sfield.Control.Name = "UCtrlIField";
                                        sfield.Control.RelativeBoolControl = Convert.ToBoolean(selFields.Rows[i][(int)eFieldTXDetail.valueRelativeBool].ToString());
                                    }
                                    else
                                    {
                                        sfield.Control.Name = "UCtrlField";
                                    }
                                    
                                    sfield.Name = selFields.Rows[i][(int)eFieldTXDetail.valueFieldName].ToString();
                                    sfield.Control.StartBit = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueStartBit].ToString());
                                    sfield.Control.MaxBits = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueMaxBits].ToString());
                                    // The display format is forced to "H". GetValueFormatted
                                    // therefore parses the max and min values as hexadecimal, while
                                    // FieldValue still receives the table's own format.
                                    sfield.Control.DisplayFormat = "H";
                                    sfield.Control.LSB = Convert.ToDouble(selFields.Rows[i][(int)eFieldTXDetail.valueLSB].ToString());
                                    ddval = mytools.FieldValue(selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString(), selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString());
                                    sfield.Control.InitialValue = mytools.FieldFormat(ddval, selFields.Rows[i][(int)eFieldTXDetail.valueFieldFormat].ToString(), selFields.Rows[i][(int)eFieldTXDetail.valuePrecision].ToString());
                                    sfield.Control.Unit = selFields.Rows[i][(int)eFieldTXDetail.valueUnit].ToString();
                                    sfield.Control.Note = selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString();
                                    if (sfield.Control.Items == null)
                                        sfield.Control.Items = new System.Collections.ArrayList();
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString());
                                    sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString());
                                    // Precision is fixed at "0", and the padding comes from the
                                    // precision column, as for octal fields.
                                    sfield.Control.Precision = "0";
                                    sfield.Control.CodingID = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueCodingID].ToString());
                                    sfield.Control.NItems = 2;
                                    sfield.Control.Step = "1";
                                    sfield.Control.DisplayPadding = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valuePrecision].ToString());
                                    sfield.Control.Format = "numeric";
                                    sfield.Control.Editable = bflag;
                                    sfield.Control.Visible = barray;
                                    sfield.Control.Sender = tcastxfieldsScreen.dgdTxFields.Rows[i];
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString();
                                    // Both limits are parsed as hexadecimal and written in upper
                                    // case padded with zeros, so max "ffffff" with padding 6
                                    // becomes "FFFFFF".
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString(), sfield.Control.DisplayPadding);
                                    tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMinValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString(), sfield.Control.DisplayPadding);
                                    resultarrayfields.Add(sfield);
                                    break;
                                case (Byte)eFieldFormats.T: // Response Discrete Value
                                    sfield = new SoftKey();


                                    
                                    sfield.Name = selFields.Rows[i][(int)eFieldTXDetail.valueFieldName].ToString();
                                    
                                    sfield.Control.CodingID = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueCodingID].ToString());                                    
                                    //List of attributtes are created to define which control must be used.                                    
                                    if (sfield.Control.Items == null)
                                        sfield.Control.Items = new System.Collections.ArrayList();
                                    if (sfield.Control.ItemsValue == null)
                                        sfield.Control.ItemsValue = new System.Collections.ArrayList();

                                    // Items and ItemsValue are filled by reference with the
                                    // attribute list for this CodingID. Their count decides below
                                    // between a text control and a numeric one.
                                    myContainer.GetListOFAttributtes(sfield.Control.CodingID, 0, ref sfield.Control.Items, ref sfield.Control.ItemsValue);
                                    
                                    sfield.Control.MaxBits = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueMaxBits].ToString());
                                    sfield.Control.Step = "1";
                                    // With display format "D", GetValueFormatted hands max and min
                                    // back unchanged. The padding of MaxBits / 4 is floored, as
                                    // for binary fields.
                                    sfield.Control.DisplayFormat = "D";
                                    //This is the general implementation in search of discrete variables
                                    sfield.Control.DisplayPadding =sfield.Control.MaxBits / 4; // required for C1118LS 

                                    // A text control is chosen when IsStrictlyList accepts the
                                    // item count for MaxBits, when CodingID is 32, or when
                                    // CodingID equals the integer value of either PE load/save
                                    // action.
                                    if (mytools.IsStrictlyList(sfield.Control.Items.Count, sfield.Control.MaxBits) || sfield.Control.CodingID == 32 || sfield.Control.CodingID == (int)(eLoadSaveActions.loadSimulatedPE) || sfield.Control.CodingID == (int)(eLoadSaveActions.saveSimulatedPE))
                                    { 
                                        sfield.Control.Name = "UCtrlDiscreteText";
                                        sfield.Control.Format = "discrete";
                                        // The text control starts from the comment column, while
                                        // the hidden default cell keeps the table's initial value.
                                        sfield.Control.InitialValue = selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString();
                                        tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString();
                                        tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString(), sfield.Control.DisplayPadding);
                                        tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMinValue, i].Value = GetValueFormatted(sfield.Control.DisplayFormat, selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString(), sfield.Control.DisplayPadding);
                                    }
                                    else
                                    {
                                        sfield.Control.Name = "UCtrlDiscreteNumeric";
                                        // Name, max and min are appended after the attribute
                                        // items, so the last two entries are always max and min.
                                        // With 4 attributes the list has 7 items, max at index 5
                                        // and min at index 6.
                                        sfield.Control.Items.Add(sfield.Name);
                                        sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMaxValue].ToString());
                                        sfield.Control.Items.Add(selFields.Rows[i][(int)eFieldTXDetail.valueQMinValue].ToString());
                                        sfield.Control.Step = "1";
                                        tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue, i].Value = sfield.Control.Items[sfield.Control.Items.Count - 2];
                                        tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMinValue, i].Value = sfield.Control.Items[sfield.Control.Items.Count - 1];
                                        sfield.Control.DisplayPadding = sfield.Control.MaxBits / 4;
                                        sfield.Control.Format = "numericdiscrete";
                                        sfield.Control.InitialValue = selFields.Rows[i][(int)eFieldTXDetail.valueInitialValue].ToString();
                                        
                                        // The comment column sets DInitialValue. Empty or numeric
                                        // text uses the field name and clears the cell one column
                                        // before valueQMaxValue. Any other text becomes
                                        // DInitialValue and is written into that cell.
                                        if (selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString().Length > 0)
                                        {
                                            if(double.TryParse(selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString(), out ddval))// it belongs to a cbo of discrete values.
                                            {
                                                sfield.Control.DInitialValue = sfield.Name; // might be adequate to put name in this case
                                                tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = sfield.Control.InitialValue;
                                                tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue - 1, i].Value = "";
                                            }
                                            else
                                            {
                                                sfield.Control.DInitialValue = selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString(); // it uses a custom discrete value
                                                tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = sfield.Control.InitialValue;
                                                tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue - 1, i].Value = sfield.Control.DInitialValue;  // requiried for C1118
                                            }                                            
                                        }
                                        else
                                        {
                                            sfield.Control.DInitialValue = sfield.Name; // might be adequate to put name in this case
                                            tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueDefault, i].Value = sfield.Control.InitialValue;
                                            tcastxfieldsScreen.dgdTxFields[(int)eHiddenTxFieldsMatrix.valueQMaxValue - 1, i].Value = "";
                                        }
                                    }
                                        // NItems counts every entry in Items, including the
                                        // attributes and, in the numeric branch, the three
                                        // appended values.
                                        sfield.Control.NItems = sfield.Control.Items.Count;

                                    // These settings apply to both discrete controls after the
                                    // branch above has fixed the control type and the items.
                                    sfield.Control.StartBit = Convert.ToInt16(selFields.Rows[i][(int)eFieldTXDetail.valueStartBit].ToString());                                    
                                    sfield.Control.Precision = selFields.Rows[i][(int)eFieldTXDetail.valuePrecision].ToString();
                                    sfield.Control.LSB = Convert.ToDouble(selFields.Rows[i][(int)eFieldTXDetail.valueLSB].ToString());
                                    sfield.Control.Unit = selFields.Rows[i][(int)eFieldTXDetail.valueUnit].ToString();
                                    sfield.Control.Note = selFields.Rows[i][(int)eFieldTXDetail.valueGeneralComment].ToString();
                                    
                                    sfield.Control.Editable = bflag;
                                    sfield.Control.Visible = barray;
                                    sfield.Control.Sender = tcastxfieldsScreen.dgdTxFields.Rows[i];
                                    resultarrayfields.Add(sfield);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Hidden fields get no SoftKey; only their grid row is hidden. Rows of
                            // visible fields are not made visible here.
                            tcastxfieldsScreen.dgdTxFields.Rows[i].Visible = barray;
                        }
                    }
                    #endregion fields organizer method for tx mode

                    // Selection is cleared so that no field row shows as selected after the
                    // rebuild.
                    tcastxfieldsScreen.dgdTxFields.ClearSelection();
                }
            }
            // The list holds SoftKeys in field table order, one for each visible field whose
            // format has a case above.
            return resultarrayfields;
        }
        #endregion fields
    }
}
#endregion
