/*
 * Handles operator edits for own-aircraft values, 429 input settings, own-position broadcasting
 * and ATE Lines controls, and loads and saves scenario files. Most handlers read a comma-separated
 * Tag on the sender, using field 1 as a dataset row and field 2 as a column name. They act only
 * when the row is non-negative and the column is non-empty: they push the control's value into its
 * binding, commit with AcceptChanges, then copy the value into mytools or send it on through
 * myContainer or FromUIToKernel. Button handlers react to a temporary caption, do the work, then
 * set the caption back, and that second change does not match again. Load methods initialize a
 * scenario object and let its loader fill mytools own-aircraft fields by ref; on success they push
 * those fields into myContainer. Save methods pass the mytools values out, and any failure is
 * logged with a timestamp.
 */
#region Using Directives

using System;
using System.Data;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;

using System.Linq;


using DorbeVan;
using TPGEUtilities;
using AlvaLor;

#endregion

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        //================================================================
        // Function: HandleEventVerticalRateOnAfterChangeValue
        //================================================================
        private void HandleEventVerticalRateOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // The Tag is split on commas and field 0 is ignored. For example, Tag "n,3,VertRate"
            // gives dsRow 3 and colName "VertRate". A Tag with fewer than three fields throws
            // IndexOutOfRangeException, and a non-numeric or out-of-range field 1 makes
            // Convert.ToInt16 throw.
            NationalInstruments.UI.WindowsForms.NumericEdit theControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            // A row of -1 (or an empty column name in field 2) is how an unbound control skips
            // every dataset write and every downstream update below.
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                // WriteValue must run before AcceptChanges: it moves the control's value into the
                // bound row, and AcceptChanges then commits that row. In the reverse order the
                // edit would be left pending.
                theControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                // Value is a double, and the cast to short drops the fraction, so 1250.7 becomes
                // 1250. The same short goes to the container and to mytools. DoSaveScenario and
                // its siblings read mytools.OwnVerticalRate when they write a file.
                myContainer.SetOwnVerticalRate((short)theControl.Value);
                mytools.OwnVerticalRate = (short)theControl.Value; //vertical rate changes don't generate Config message
            }
        } // HandleEventVerticalRateOnAfterChangeValue

        //================================================================
        // Function: HandleEventEnable429OnCheckedChanged
        //================================================================
        private void HandleEventEnable429OnCheckedChanged(object sender, EventArgs e)
        {
            // The enable checkbox uses the same Tag gate. Unlike the vertical-rate handler, it
            // writes the binding only while the binding is active. The mytools flag and the start
            // or stop of input still run whenever the Tag gate passes, bound or not.
            CheckBox theControl = (CheckBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                if (theControl.DataBindings["Checked"].IsBinding)
                {
                    theControl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                // OwnInputEnable is stored as 1 or 0. Both heading handlers below ignore edits
                // unless it is 0, so turning 429 input on locks out manual heading changes.
                mytools.OwnInputEnable = (Int16)(theControl.Checked ? 1 : 0);
                if (theControl.Checked)
                {
                    // The aircraft source is selected before input is started, so input begins
                    // with the source already switched.
                    SetOwnAircraftSource(1); //make sure Source is 429
                    BeginEnable429Input(1); //the 1 means not to re-post the message
                }
                else
                {
                    // Unchecking stops the 429-driven own position. The source selected when it
                    // was enabled is not changed back here.
                    Stop429OwnPosition();
                }
            }
        } // HandleEventEnable429OnCheckedChanged

        //================================================================
        // Function: HandleEventHeadingOnAfterChangeValue
        //================================================================
        private void HandleEventHeadingOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Writes a manual heading into the own-aircraft position table, either through its
            // binding or directly into that table.
            NationalInstruments.UI.WindowsForms.NumericEdit theControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // The wait cursor is set before the gate, so it also shows for edits that are ignored.
            // It is restored at the end on every path that returns normally.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0 && mytools.OwnInputEnable == 0 && !IsScenarioRunning)
            {
                // A bound control writes through its binding. An unbound one writes its value
                // straight into column 7 of row 0 of the first table on the own-aircraft position
                // screen.
                if (theControl.DataBindings["Value"].IsBinding)
                {
                    theControl.DataBindings["Value"].WriteValue();
                }
                else
                {
                    tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].Rows[0][7] = theControl.Value;
                }

                // The commit targets that screen's own table, not currentDataSet as the other
                // handlers do, because that is where the heading was written on either branch.
                tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].AcceptChanges();
            }
            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
        } // HandleEventHeadingOnAfterChangeValue
        /// <summary>
        /// A second heading handler with the same Tag, 429 and scenario gates. It touches no
        /// dataset and hands the heading to UpdateOwnHeading as an int, so 359.9 becomes 359.
        /// </summary>
        private void HandleEventHeading360OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit theControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0 && mytools.OwnInputEnable == 0 && !IsScenarioRunning)
            {
                UpdateOwnHeading((int)theControl.Value);
            }
            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
        } // HandleEventHeading360OnAfterChangeValue

        //================================================================
        // Function: HandleEventAltPosOnSelectedIndexChanged
        //================================================================
        private void HandleEventAltPosOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Each position or label combo stores its SelectedIndex in a fixed slot and then
            // resends the whole 429 configuration. This one uses position slot 0.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                // SelectedItem, not the index, is what the binding writes into the dataset. The
                // index is what goes into mytools below.
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // In the default unchecked context a SelectedIndex of -1 (no selection) casts to
                // byte 255. The slot is updated before the configuration is sent, so the message
                // carries the new value.
                mytools.TCAS429ConfigPos[0] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventAltPosOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventLatPosOnSelectedIndexChanged
        //================================================================
        private void HandleEventLatPosOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as the altitude combo, writing position slot 1 of TCAS429ConfigPos
            // before resending the configuration.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // Slot 1 of the position array. Sending the configuration sends every slot, not
                // just the one that changed.
                mytools.TCAS429ConfigPos[1] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventLatPosOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventLatLabelOnSelectedIndexChanged
        //================================================================
        private void HandleEventLatLabelOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Label combo paired with the latitude position. It writes slot 1 of
            // TCAS429ConfigLabel, not the position array.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // The label array uses the same slot numbers as the position array for the same
                // field, here 1.
                mytools.TCAS429ConfigLabel[1] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventLatLabelOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventLongPosOnSelectedIndexChanged
        //================================================================
        private void HandleEventLongPosOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Longitude position combo, written to position slot 2.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // Slot 2 of the position array, followed by a full configuration resend.
                mytools.TCAS429ConfigPos[2] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventLongPosOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventLongLabelOnSelectedIndexChanged
        //================================================================
        private void HandleEventLongLabelOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Longitude label combo, written to label slot 2.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // Slot 2 of the label array, matching longitude's position slot.
                mytools.TCAS429ConfigLabel[2] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventLongLabelOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventHeadingPosOnSelectedIndexChanged
        //================================================================
        private void HandleEventHeadingPosOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Heading position combo, written to position slot 3.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // Slot 3 of the position array.
                mytools.TCAS429ConfigPos[3] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventHeadingPosOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventHeadingLabelOnSelectedIndexChanged
        //================================================================
        private void HandleEventHeadingLabelOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Heading label combo, written to label slot 3.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // Slot 3 of the label array, matching heading's position slot.
                mytools.TCAS429ConfigLabel[3] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventHeadingLabelOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventUTCTimePosOnSelectedIndexChanged
        //================================================================
        private void HandleEventUTCTimePosOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // UTC time position combo, written to position slot 4. No label combo in this group
            // writes label slot 4.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // Slot 4, the highest position slot set by these handlers.
                mytools.TCAS429ConfigPos[4] = (byte)(theControl.SelectedIndex);

                // send configuration of TCAS
                FromUIToKernel.Scenario_Set429Configuration();
            }
        } // HandleEventUTCTimePosOnSelectedIndexChanged

        //================================================================
        // Function: HandleEventBroadcastingOnStateChanged
        //================================================================
        private void HandleEventBroadcastingOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // The broadcasting switch commits its state, refreshes the soft keys and mirrors the
            // state onto the own-position screen. When switched on, it prepares the broadcast
            // messages. It then sends the kernel the on/off flag, the IP-address switch as a byte,
            // the address text and the port.
            NationalInstruments.UI.WindowsForms.Switch theControl = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                // The kernel call that follows runs for both on and off. Convert.ToByte turns each
                // bool into 1 or 0, and the port's double is cast to ushort, so a fractional port
                // value is truncated.
                theControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                // Soft keys are re-evaluated after the commit so they see the new broadcasting
                // state.
                ThruCollectionForEnablingSoftKeys();

                // The own-position screen may not exist yet. The checkbox is only synchronized
                // when it does.
                if (tcasOwnAirPosScreen != null)
                {
                    tcasOwnAirPosScreen.chkBroadcasting.Checked = theControl.Value;
                }

                // In order to optimize the start of the Own Aircraft Position Broadcasting, we need to get
                // the messages ready to go ahead of time.
                if (theControl.Value)
                {
                    BroadcastOwnPosition();
                }

                // send the change to the kernel
                FromUIToKernel.Instrument_SetOwnPosBroadcasting(Convert.ToByte(theControl.Value),
                                                    Convert.ToByte(tpgeOwnBroadcast.swhIPAddress.Value),
                                                        tpgeOwnBroadcast.ipAddressControl.ToString(),
                                                            (ushort)(tpgeOwnBroadcast.numPort.Value));

            }
        } // HandleEventBroadcastingOnStateChanged

        //================================================================
        // Function: HandleEventIPAddressOnStateChanged
        //================================================================
        private void HandleEventIPAddressOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // The IP-address switch only stores its state in the dataset and sends nothing. The
            // broadcasting handler reads the IP switch from tpgeOwnBroadcast the next time it
            // sends its kernel message.
            NationalInstruments.UI.WindowsForms.Switch theControl = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                // Uses the same WriteValue-then-AcceptChanges order as the other bound controls,
                // so the row is committed rather than left modified.
                theControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        } // HandleEventIPAddressOnStateChanged

        //================================================================
        // Function: HandleEventPortOnAfterChangeValue
        //================================================================
        private void HandleEventPortOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // The port edit, like the IP switch, only updates the dataset. The port goes to the
            // kernel when the broadcasting switch next changes.
            NationalInstruments.UI.WindowsForms.NumericEdit theControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }

        } // HandleEventPortOnAfterChangeValue

        //================================================================
        // Function: HandleEventClearOnTextChanged
        //================================================================
        private void HandleEventClearOnTextChanged(object sender, EventArgs e)
        {
            // The Clear button works through its caption: the action runs only while the caption
            // contains "Clearing". Setting it back to "Clear" raises TextChanged again, but that
            // call matches nothing and returns.
            Button theControl = (Button)sender;

            // Any exception in the block is caught, its message is held in a local and discarded,
            // and the handler returns without further action.
            try
            {
                if (theControl.Text.ToString().Contains("Clearing"))
                {
                    DataTable dt;

                    // If the grid's DataSource is not a DataTable, the cast throws and the catch
                    // below swallows it. A null source simply skips clearing the rows.
                    dt = (DataTable)tcasATELines.dgdATELines.DataSource;
                    if (dt != null)
                    {
                        dt.Rows.Clear();
                    }
                    // The caption is reset and pushed through its binding before committing. The
                    // direct write of "Clear" to column 0 comes after AcceptChanges, so that row
                    // is left in the Modified state.
                    theControl.Text = "Clear";
                    theControl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][0] = "Clear";
                }
            }
            catch (Exception generic)
            {
                String sMsg = generic.Message;
            }
        } // HandleEventClearOnTextChanged

        #region Handling Events
        //================================================================
        // Function: HandleEventDisplayOnStateChanged
        //================================================================
        private void HandleEventDisplayOnStateChanged(object sender, EventArgs e)
        {
            // Stores whether the ATE Lines are displayed, then refreshes the soft keys, whose
            // enabled states can depend on that flag.
            CheckBox theControl = (CheckBox)sender;

            DisplayATELines = theControl.Checked;
            ThruCollectionForEnablingSoftKeys();
        } // HandleEventDisplayOnStateChanged

        //================================================================
        // Function: HandleEventATEModeOnStateChanged
        //================================================================
        private void HandleEventATEModeOnStateChanged(object sender, EventArgs e)
        {
            // Only sets the update flag. Unlike the display handler, it does not refresh the soft
            // keys.
            CheckBox theControl = (CheckBox)sender;

            UpdateATELines = theControl.Checked;
        } // HandleEventATEModeOnStateChanged

        //================================================================
        // Function: HandleEventATEImportOnTextChanged
        //================================================================
        private void HandleEventATEImportOnTextChanged(object sender, EventArgs e)
        {
            // When the caption shows "Importing", it is returned to "Import" and the binding,
            // dataset and column 7 of row 0 are updated. No import work happens in this handler.
            Button theControl = (Button)sender;

            try
            {
                if (theControl.Text.ToString().Contains("Importing"))
                {
                    theControl.Text = "Import";
                    theControl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][7] = "Import";
                }
            }
            catch (Exception generic)
            {
                String sMsg = generic.Message;
            }
        } // HandleEventATEImportOnTextChanged

        //================================================================
        // Function: HandleEventATEExportOnTextChanged
        //================================================================
        private void HandleEventATEExportOnTextChanged(object sender, EventArgs e)
        {
            // Same reset pattern for the export caption, using column 6 of row 0. The export
            // itself is not performed here.
            Button theControl = (Button)sender;

            try
            {
                if (theControl.Text.ToString().Contains("Exporting"))
                {
                    theControl.Text = "Export";
                    theControl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][6] = "Export";
                }
            }
            catch (Exception generic)
            {
                String sMsg = generic.Message;
            }
        } // HandleEventATEExportOnTextChanged

        //================================================================
        // Function: HandleEventATELoggingOnTextChanged
        //================================================================
        private void HandleEventATELoggingOnTextChanged(object sender, EventArgs e)
        {
            // "Recording" starts the ATE FIFO with 1 and "Paused" stops it with 0. The two checks
            // are independent, so a caption with neither word sends nothing. The caption is not
            // reset here.
            Button theControl = (Button)sender;

            try
            {
                if (theControl.Text.ToString().Contains("Recording"))
                {
                    FromUIToKernel.ATELines_StartStopATEFIFO(1);
                }
                if (theControl.Text.ToString().Contains("Paused"))
                {
                    FromUIToKernel.ATELines_StartStopATEFIFO(0);
                }
            }
            catch (Exception generic)
            {
                String sMsg = generic.Message;
            }
        } // HandleEventATELoggingOnTextChanged

        //================================================================
        // Function: HandleEventATERefreshOnTextChanged
        //================================================================
        private void HandleEventATERefreshOnTextChanged(object sender, EventArgs e)
        {
            // On "Refreshing", it fetches the last frames from the container and redraws the grid.
            // It uses the quantity numeric cast to int, so 50.0 requests 50, and passes 0 as the
            // second argument. The caption is then reset and column 3 of row 0 is set.
            Button theControl = (Button)sender;

            try
            {
                if (theControl.Text.ToString().Contains("Refreshing"))
                {
                    DataTable dt;

                    dt = myContainer.GetLastATEFrames((int)tcasATELines.numQuantity.Value, 0);
                    RefreshATELines(dt);
                    theControl.Text = "Refresh";
                    theControl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][3] = "Refresh";
                }
            }
            catch (Exception generic)
            {
                String sMsg = generic.Message;
            }
        } // HandleEventATERefreshOnTextChanged

        //================================================================
        // Function: HandleEventATETruncateOnTextChanged
        //================================================================
        private void HandleEventATETruncateOnTextChanged(object sender, EventArgs e)
        {
            // Removing the ATE Lines logging table needs a Yes in a modal prompt. The caption is
            // reset to "Clear", and column 8 is set, whether the answer is Yes or No.
            Button theControl = (Button)sender;

            try
            {
                if (theControl.Text.ToString().Contains("Clearing"))
                {
                    DialogResult result;
                    string msg;

                    msg = "Are you sure want to remove the ATE Lines receiver data logging?";
                    result = MessageBox.Show(msg, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        myContainer.TruncateAteLinesTable();
                    }
                    theControl.Text = "Clear";
                    theControl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][8] = "Clear";
                }
            }
            catch (Exception generic)
            {
                String sMsg = generic.Message;
            }
        } // HandleEventATETruncateOnTextChanged

        //================================================================
        // Function: HandleEventATESourceOnSelectedIndexChanged
        //================================================================
        private void HandleEventATESourceOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the usual Tag gate. It stores the source index in mytools, saves the selected
            // item's text in the application configuration under "ATESource"/"Name", and sends the
            // index to the kernel as Int16.
            ComboBox theControl = (ComboBox)sender;
            string[] tagValues;
            int dsRow;
            string colName;

            // get control specifics from Control's Tag string
            tagValues = theControl.Tag.ToString().Split(',');
            dsRow = Convert.ToInt16(tagValues[1]);
            colName = tagValues[2];

            // apply changes to dataset - if bound
            if (dsRow >= 0 && colName.Length > 0)
            {
                theControl.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // With no selection, SelectedIndex -1 casts to byte 255 here in the default
                // unchecked context, while the kernel call below receives -1 as Int16.
                mytools.ATELineSourceIndex = (Byte)(theControl.SelectedIndex);

                GarneVik.ApplicationConfig.SetConfigValue("ATESource", "Name", theControl.SelectedItem.ToString());

                FromUIToKernel.ATELines_ATESource((Int16)(theControl.SelectedIndex));
            }

        } // HandleEventATESourceOnSelectedIndexChanged
        #endregion

        //================================================================
        // Function: DoLoadScenario
        //
        // Description:
        // Loads a pre-defined scenario.
        //================================================================
        public bool DoLoadScenario(string pathname)
        {
            // Loads a scenario into currentScenario. On success it returns true and pushes the
            // loaded own-aircraft state into myContainer; on failure it logs the loader's error
            // text and returns false.
            string errmsg = "";
            bool status = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The scenario is initialized before the file is read. It receives the squitter
            // spacing limits, a fixed 200, and own and intruder power ranges from row 1 of
            // TTG7000PwrRanges for the selected processor's power mode. It also receives entry 0
            // of each Ready array, where the multilateration and UAT loads use entries 2 and 3.
            currentScenario.InitializeScenario(TxReleaseNumber, false, mytools.TCASSquitterSpacingMin, mytools.TCASSquitterSpacingMax, 200,
                                    mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(int)WhichEProcessor], (int)eScenarioRange.Own],
                                    mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(int)WhichEProcessor], (int)eScenarioRange.Intruders], Ready25ByEProcessor[0], ReadyVeryLowByEProcessor[0]);

            // The scenario type picks the loader. Both loaders take the same arguments, so any
            // type other than ADSB_TCAS goes to the alternate loader.
            if (currentScenario.ScenarioType == eScenarioType.ADSB_TCAS)
            {
                // Convert.ToString(0xFFFFFFFF, 2) yields 32 '1' characters, so PadLeft(32, '0')
                // changes nothing. The ref arguments let the loader write own-aircraft values
                // straight into the mytools fields.
                status = currentScenario.LoadScenario(pathname, Convert.ToString(0xFFFFFFFF, 2).PadLeft(32, '0'),
                        TxReleaseNumber, mytools.OEMSelectIndex,
                        ref mytools.OwnLatitude, ref mytools.OwnLongitude, ref mytools.OwnAltitude,
                        ref mytools.OwnNSVelocity, ref mytools.OwnEWVelocity, ref mytools.OwnVerticalRate,
                        ref mytools.OwnModeSAA, ref mytools.OwnHeading, ref errmsg);
            }
            else
            {
                status = currentScenario.LoadAvidyneScenario(pathname, Convert.ToString(0xFFFFFFFF, 2).PadLeft(32, '0'),
                                                            TxReleaseNumber, mytools.OEMSelectIndex,
                                                            ref mytools.OwnLatitude, ref mytools.OwnLongitude, ref mytools.OwnAltitude,
                                                            ref mytools.OwnNSVelocity, ref mytools.OwnEWVelocity, ref mytools.OwnVerticalRate,
                                                            ref mytools.OwnModeSAA, ref mytools.OwnHeading,
                                                            ref errmsg); // Avidyne

            }

            // Only a successful load copies mytools into the container, in the order altitude,
            // position, velocities, vertical rate, address, heading.
            if (status == true)
            {
                myContainer.SetOwnAltitude(mytools.OwnAltitude);
                myContainer.SetOwnLatitude(mytools.OwnLatitude);
                myContainer.SetOwnLongitude(mytools.OwnLongitude);
                myContainer.SetOwnNSVelocity(mytools.OwnNSVelocity);
                myContainer.SetOwnEWVelocity(mytools.OwnEWVelocity);
                myContainer.SetOwnVerticalRate(mytools.OwnVerticalRate);
                myContainer.SetOwnModeSAddress(mytools.OwnModeSAA);
                myContainer.SetOwnHeading(mytools.OwnHeading);

                // After the own state is set, the four enable numerics are refreshed from the
                // scenario's own counts of static, dynamic, ground and VT entries.
                currentScenario.numStaticEnable.Value = currentScenario.StaticIntrudersEnable();
                currentScenario.numDynamicEnable.Value = currentScenario.DynamicIntruderEnable();
                currentScenario.numGndEnable.Value = currentScenario.GndStationsEnable();
                currentScenario.numVTEnable.Value = currentScenario.GetVTsEnable();
            }
            else
            {
                // Failures go to the message log as the current local time, " - ", and the
                // loader's error text. An empty errmsg leaves just the timestamp and separator.
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + errmsg, false);
            }

            // Runs on both branches, so the cursor returns to Hand when touch controls are active
            // and Default otherwise.
            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            return (status);
        }  // DoLoadScenario


        //================================================================
        // Function: DoSaveScenario
        //
        // Description:
        // Saves the current set of intruders in the scenario to a file
        //================================================================
        public void DoSaveScenario(string pathname)
        {
            // Writes the current scenario plus the mytools own-aircraft state to a file and logs
            // any failure. Nothing is returned, so callers cannot see the outcome.
            string errmsg = "";
            bool status = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Deferred work flagged by a positive pending counter is done before the file is
            // written. Each counter is reset to 0 so the work is not repeated on the next save.
            if (pendingReCreateMSPosSquitters > 0)
            {
                ReCreateMSPositionSquitters();
                pendingReCreateMSPosSquitters = 0;
            }

            if (pendingReUpdateGndInterrogationByOwnAddress > 0)
            {
                // The own Mode S address is passed as UInt32 to regenerate ground interrogations
                // before saving.
                currentScenario.UpdateGndInterrogationByOwnAddress((UInt32)mytools.OwnModeSAA);
                pendingReUpdateGndInterrogationByOwnAddress = 0;
            }

            // The same type test as in loading selects the matching saver. Both savers take the
            // eight own-aircraft values by value plus errmsg by ref.
            if (currentScenario.ScenarioType == eScenarioType.ADSB_TCAS)
            {
                status = currentScenario.SaveScenario(pathname, mytools.OEMSelectIndex,
                                        mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                        mytools.OwnNSVelocity, mytools.OwnEWVelocity, mytools.OwnVerticalRate,
                                        mytools.OwnModeSAA, mytools.OwnHeading, ref errmsg);
            }
            else
            {
                status = currentScenario.SaveAvidyneScenario(pathname, mytools.OEMSelectIndex,
                                        mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                        mytools.OwnNSVelocity, mytools.OwnEWVelocity, mytools.OwnVerticalRate,
                                        mytools.OwnModeSAA, mytools.OwnHeading,
                                        ref errmsg); // Avidyne
            }

            // Unlike the load methods, the cursor is restored before the error is logged.
            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            if (status == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + errmsg, false);
            }
        } // DoSaveScenario


        //================================================================
        // Function: DoLoadPelrizaScenario()
        //================================================================
        public bool DoLoadPelrizaScenario(string pathname)
        {
            // Loads a multilateration scenario into ttgMultilaterationScenario. Its loader returns
            // only position, altitude, address and heading, so the velocity and vertical-rate
            // fields in mytools keep whatever values they held.
            string errmsg = "";
            bool status = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // NEW version with PELRIZA squitterspacing parameters
            ttgMultilaterationScenario.InitializeScenario(TxReleaseNumber, false, mytools.PELRIZASquitterSpacingMin, mytools.PELRIZASquitterSpacingMax, 1000,
                                    mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(int)WhichEProcessor], (int)eScenarioRange.Own],
                                    mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(int)WhichEProcessor], (int)eScenarioRange.Intruders],
                                    Ready25ByEProcessor[2],
                                    ReadyVeryLowByEProcessor[2]);

            status = ttgMultilaterationScenario.LoadMLatScenario(pathname, Convert.ToString(0xFFFFFFFF, 2).PadLeft(32, '0'),
                    TxReleaseNumber,
                    ref mytools.OwnLatitude, ref mytools.OwnLongitude, ref mytools.OwnAltitude,
                    ref mytools.OwnModeSAA, ref mytools.OwnHeading,
                    ref errmsg);

            // Only the five values the loader fills are pushed to the container. The renumbering,
            // map refresh and enabling that follow act on currentScenario, not on the scenario
            // object that was loaded.
            if (status == true)
            {
                myContainer.SetOwnAltitude(mytools.OwnAltitude);
                myContainer.SetOwnLatitude(mytools.OwnLatitude);
                myContainer.SetOwnLongitude(mytools.OwnLongitude);
                myContainer.SetOwnModeSAddress(mytools.OwnModeSAA);
                myContainer.SetOwnHeading(mytools.OwnHeading);

                // Renumbers both intruder types with an empty string and false, then refreshes the
                // map with the argument 0x7F. The enabling calls and the soft-key refresh come
                // last so they see the new state.
                currentScenario.ReNumIntruder(eIType.TCAS_INTRUDER, "", false);
                currentScenario.ReNumIntruder(eIType.PELRIZA_INTRUDER, "", false);
                currentScenario.RefreshScenarioMap(0x7F);

                currentScenario.EnableSaveStartStop();
                currentScenario.EnableIntruders();
                ThruCollectionForEnablingSoftKeys();
            }
            else
            {
                // Uses the same timestamped error logging as the other load methods. The soft keys
                // are not refreshed on failure.
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + errmsg, false);
            }

            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            return (status);
        }  // DoLoadPelrizaScenario

        //================================================================
        // Function: DoSavePelrizaScenario
        //
        // Description:
        // Saves the MLAT scenario with the updated fields data by the GUI operator
        //================================================================
        public void DoSavePelrizaScenario(string pathname)
        {
            // Saves the multilateration scenario with just the five own-aircraft values its loader
            // reads back: latitude, longitude, altitude, address and heading.
            string errmsg = "";
            bool status = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // A false status from the saver is the only failure signal, and its error text is what
            // gets logged below.
            status = ttgMultilaterationScenario.SaveMLatScenario(pathname,
                                        mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                        mytools.OwnModeSAA, mytools.OwnHeading, ref errmsg);

            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            if (status == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + errmsg, false);
            }
        } // DoSavePelrizaScenario


        //================================================================
        // Function: DoSaveUATScenario
        //
        // Description:
        // Saves the UAT scenario with the updated fields data by the GUI operator
        //================================================================
        public void DoSaveUATScenario(string pathname)
        {
            // Saves the UAT scenario with the same five own-aircraft values as the multilateration
            // save, through tpgeUATScenario.
            String errmsg = "";
            Boolean status = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            status = tpgeUATScenario.SaveUATScenario(pathname,
                                        mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                                        mytools.OwnModeSAA, mytools.OwnHeading, ref errmsg);

            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            if (status == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + errmsg, false);
            }
        } // DoSaveUATScenario


        //================================================================
        // Function: DoLoadUATScenario
        //================================================================
        public bool DoLoadUATScenario(string pathname)
        {
            // Loads a UAT scenario into tpgeUATScenario, following the multilateration load step
            // for step.
            string errmsg = "";
            bool status = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // NEW version with PELRIZA squitterspacing parameters
            tpgeUATScenario.InitializeScenario(TxReleaseNumber, false, mytools.PELRIZASquitterSpacingMin, mytools.PELRIZASquitterSpacingMax, 1000,
                                    mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(int)WhichEProcessor], (int)eScenarioRange.Own],
                                    mytools.TTG7000PwrRanges[1][(int)PowerModeByEProcessor[(int)WhichEProcessor], (int)eScenarioRange.Intruders],
                                    Ready25ByEProcessor[3],
                                    ReadyVeryLowByEProcessor[3]);

            // Fills the same five mytools fields by ref. Velocities and vertical rate in mytools
            // are left as they were.
            status = tpgeUATScenario.LoadUATScenario(pathname, Convert.ToString(0xFFFFFFFF, 2).PadLeft(32, '0'),
                    TxReleaseNumber,
                    ref mytools.OwnLatitude, ref mytools.OwnLongitude, ref mytools.OwnAltitude,
                    ref mytools.OwnModeSAA, ref mytools.OwnHeading,
                    ref errmsg);

            // On success the container and currentScenario are updated in the same order as after
            // a multilateration load.
            if (status == true)
            {
                myContainer.SetOwnAltitude(mytools.OwnAltitude);
                myContainer.SetOwnLatitude(mytools.OwnLatitude);
                myContainer.SetOwnLongitude(mytools.OwnLongitude);
                myContainer.SetOwnModeSAddress(mytools.OwnModeSAA);
                myContainer.SetOwnHeading(mytools.OwnHeading);

                // The renumbering and map refresh act on currentScenario, as in the
                // multilateration load.
                currentScenario.ReNumIntruder(eIType.TCAS_INTRUDER, "", false);
                currentScenario.ReNumIntruder(eIType.PELRIZA_INTRUDER, "", false);

                currentScenario.RefreshScenarioMap(0x7F);

                currentScenario.EnableSaveStartStop();
                currentScenario.EnableIntruders();
                ThruCollectionForEnablingSoftKeys();
            }
            else
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + errmsg, false);
            }

            // The cursor is restored on both branches before the status is returned.
            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            return (status);
        }  // DoLoadUATScenario

        /// <summary>
        /// Builds a table of six transmitter rows from tpgeTrueMLat and saves it through
        /// currentScenario with the full own-aircraft state. If tpgeTrueMLat is null, status stays
        /// false and the log line holds only the timestamp and " - ".
        /// </summary>
        public void DoSaveTrueMLatScenario(string pathname)
        {
            string errmsg = "";
            bool status = false;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (tpgeTrueMLat != null)
            {
                // Every column is added without a type, so each one holds strings. The values
                // below are stored as ToString() text.
                DataTable dt = new DataTable();
                dt.Columns.Add("Altitude");
                dt.Columns.Add("Latitude");
                dt.Columns.Add("Longitude");
                dt.Columns.Add("Power");
                dt.Columns.Add("OnOff");

                // The array is reused for every row. Each row takes its values when Add runs, so
                // overwriting the array afterwards leaves earlier rows unchanged.
                string[] values = new string[5];
                // Tables 2 through 7 each supply row 0. Columns 12, 13, 14, 3 and 9 fill Altitude,
                // Latitude, Longitude, Power and OnOff, in that order.
                values[0] = tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][12].ToString();
                values[1] = tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][13].ToString();
                values[2] = tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][14].ToString();
                values[3] = tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][3].ToString();
                values[4] = tpgeTrueMLat.datasetTrueMLat.Tables[2].Rows[0][9].ToString();
                dt.Rows.Add(values);

                // Second row, from table 3, using the same column mapping.
                values[0] = tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][12].ToString();
                values[1] = tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][13].ToString();
                values[2] = tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][14].ToString();
                values[3] = tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][3].ToString();
                values[4] = tpgeTrueMLat.datasetTrueMLat.Tables[3].Rows[0][9].ToString();
                dt.Rows.Add(values);

                // Third row, from table 4.
                values[0] = tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][12].ToString();
                values[1] = tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][13].ToString();
                values[2] = tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][14].ToString();
                values[3] = tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][3].ToString();
                values[4] = tpgeTrueMLat.datasetTrueMLat.Tables[4].Rows[0][9].ToString();
                dt.Rows.Add(values);

                // Fourth row, from table 5.
                values[0] = tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][12].ToString();
                values[1] = tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][13].ToString();
                values[2] = tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][14].ToString();
                values[3] = tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][3].ToString();
                values[4] = tpgeTrueMLat.datasetTrueMLat.Tables[5].Rows[0][9].ToString();
                dt.Rows.Add(values);

                // Fifth row, from table 6.
                values[0] = tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][12].ToString();
                values[1] = tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][13].ToString();
                values[2] = tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][14].ToString();
                values[3] = tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][3].ToString();
                values[4] = tpgeTrueMLat.datasetTrueMLat.Tables[6].Rows[0][9].ToString();
                dt.Rows.Add(values);

                // Sixth and last row, from table 7. A table with no rows throws here, before any
                // save is attempted.
                values[0] = tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][12].ToString();
                values[1] = tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][13].ToString();
                values[2] = tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][14].ToString();
                values[3] = tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][3].ToString();
                values[4] = tpgeTrueMLat.datasetTrueMLat.Tables[7].Rows[0][9].ToString();
                dt.Rows.Add(values);

                // Unlike the multilateration save, this passes velocities and vertical rate as
                // well, plus the transmitter table built above.
                status = currentScenario.SaveTrueMLatScenario(pathname, mytools.OEMSelectIndex,
                        mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude,
                        mytools.OwnNSVelocity, mytools.OwnEWVelocity, mytools.OwnVerticalRate,
                        mytools.OwnModeSAA, mytools.OwnHeading,
                        dt, ref errmsg);
            }

            this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            // Logs both a saver failure and the skipped save when tpgeTrueMLat is null.
            if (status == false)
            {
                TTGInterface_Messages(DateTime.Now.ToString() + " - " + errmsg, false);
            }
        } // DoSaveTrueMLatScenario

    }  // Class: frmTMain
} // Namespace: PelsaDex
