using System;
using System.Windows.Forms;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// This handler only acts when the button text contains "Adding". Setting the text back to
        /// "Add" below raises this event again, but that second call does nothing.
        /// </summary>
        private void HandleEventSDXITableAddOnTextChanged(object sender, EventArgs e)
        {
            Button btnAdd = (Button)sender;

            try
            {
                // If the button says 'Adding'
                if (btnAdd.Text.ToString().Contains("Adding") == true)
                {
                    // And there's at least 1 row in the Interrogation Table
                    if (tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null)
                    {
                        // The limit counts every row in the grid. Once ITableMaxSize is reached, a
                        // message is logged instead and no row is added.
                        if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count < tpgeXPDRSDXITable.ITableMaxSize)
                        {
                            // Add a row to the Interrogation Table
                            tpgeXPDRSDXITable.AddFrameMessage();

                            // And... if that's not happening right now && there IS a collection && there are rows in the data grid && one of them is the current one... 
                            // Populate the new row in the Interrogation table with the transponder, reply, and interference information/pointer
                            if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                            {
                                // FindIndex returns -1 when no ITable entry has a RowIndex equal
                                // to the current grid row.
                                tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index), TPGEUtilities.eXPDRSDXEditableFields.InterferenceReplyData, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
                            }

                            // If there is more than 1 row in the grid, then enable a few of the controls
                            if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 1)
                            {
                                // Enable and sync controls are only turned on once there are at
                                // least two rows.
                                tpgeXPDRSDXITable.SetEnableSyncControl(true);
                                ThruCollectionForEnablingSoftKeys();
                            }
                        }
                        else
                        {
                            TTGInterface_Messages($@"{DateTime.Now.ToString()} - Transponder>>Transponder Test>>Interrogation Table>>Invalid operation. Exceed the maximum number of rows allowed.", false);
                        }
                    }

                    // Toggle the button's text back to 'Add'
                    btnAdd.Text = "Add";
                    // Row 0, column 7 of the data set mirrors the Add button's text. It is reset
                    // together with the button so the two never disagree.
                    currentDataSet.Tables[0].Rows[0][7] = "Add";
                }
            }
            catch (Exception ex)
            {
                // Any exception while adding is swallowed here. The button and the data set are
                // still reset to "Add", so the button is never left showing "Adding".
                string message = ex.Message;
                btnAdd.Text = "Add";
                currentDataSet.Tables[0].Rows[0][7] = "Add";
            }
        }

        private void HandleEventSDXITableGridTransmitterOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void HandleEventSDXITableEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkEnable = (CheckBox)sender;
            // The Tag must hold at least three comma-separated parts. The second part is the index
            // and must fit in a 16-bit integer, and the third part is the binding name.
            string[] tags = chkEnable.Tag.ToString().Split(',');
            int index = Convert.ToInt16(tags[1]);
            string bindMe = tags[2];

            // While the page is loading, the handler skips both the data-set write and the ITable
            // update.
            if (index >= 0 && bindMe.Length > 0 && !tpgeXPDRSDXITable.LoadingPage)
            {
                // Update the data set with the field the user clicked on
                chkEnable.DataBindings["Checked"].WriteValue();
                // The bound value is written into the data set and committed right away, so later
                // reads see it as unchanged data.
                currentDataSet.AcceptChanges();
                // The SDX's interrogation table entry shown (its selected entry) is enabled or
                // disabled with it, as the table's test sends its enabled entries.
                tpgeXPDRSDX.SetModeSTableState(chkEnable.Checked);

                // Populate the appropriate Interrogation Table entry (item) to reflect the newly updated value
                // And... if that's not happening right now && there IS a collection && there are rows in the data grid && one of them is the current one... 
                if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                {
                    tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index), TPGEUtilities.eXPDRSDXEditableFields.InterferencePower, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
                }
            }
        }

        private void HandleEventSDXITableSyncOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkSync = (CheckBox)sender;
            string[] tags = chkSync.Tag.ToString().Split(',');
            int index = Convert.ToInt16(tags[1]);
            string bindMe = tags[2];

            // Unlike the other handlers, this check does not test LoadingPage, so Sync changes
            // made during a page load still write to the data set.
            if (index >= 0 && bindMe.Length > 0)
            {
                // Update the data set with the field the user clicked on
                chkSync.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();

                // Populate the collection to reflect the newly updated value
                // And...
                // If that's not happening right now && there IS a collection && that collection is filled && there are rows in the grid && there IS a current row...
                if (!tpgeXPDRSDXITable.changingRow && tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Sync, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                {
                    // Every row except the last is updated with false, and the last row is updated
                    // on its own below with true, so true is passed only once per change. With a
                    // single row, this loop runs zero times and the block below is skipped, so no
                    // entry is updated.
                    for (int i = 0; i < tpgeXPDRSDXITable.dgdTransmitter.Rows.Count - 1; i++)
                    {
                        tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.Rows[i].Index), TPGEUtilities.eXPDRSDXEditableFields.InterrogationSync, false, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.Rows[i].Index));
                    }

                    // Then, update the last row now
                    if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 1)
                    {
                        // This is the index of the final grid row. It is the only row whose Sync
                        // update is sent with true.
                        int deDupedIndex = tpgeXPDRSDXITable.dgdTransmitter.Rows.Count - 1;
                        tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.Rows[deDupedIndex].Index), TPGEUtilities.eXPDRSDXEditableFields.InterrogationSync, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.Rows[deDupedIndex].Index));
                    }
                }
            }
        }

        private void HandleEventSDXITablePRFOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numPRF = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tags = numPRF.Tag.ToString().Split(',');
            int index = Convert.ToInt16(tags[1]);
            string bindMe = tags[2];

            if (index >= 0 && bindMe.Length > 0 && !tpgeXPDRSDXITable.LoadingPage)
            {
                // Update the data set with the field the user clicked on
                numPRF.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // If that's not happening right now && there are rows in the grid && there IS a current row...
                if (!tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                {
                    // Update the reply time based upon the PRF
                    bool blnContShutDown;
                    // Column 7 counts as true only when its text parses as a bool and equals true.
                    // Any other value, including unparsable text, is treated as false, so the
                    // periodic query rate is left unchanged.
                    bool blnIsContShutDown = bool.TryParse(tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Sync, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value.ToString(), out blnContShutDown) ? blnContShutDown : false;
                    // Only if we are in auto percent
                    if (blnIsContShutDown == true)
                    {
                        tpgeXPDRSDX.PeriodicQueriesRate = tpgeXPDRSDX.PercentReplyTimerInterval(numPRF.Value);
                    }

                    // That populate the selected Interrogation Table entry (item) to reflect the newly updated value
                    if (tpgeXPDRSDX.ITable.Count > 0)
                    {
                        // mytools.ForEachElement is passed in place of a single entry index,
                        // unlike the per-row updates that use FindIndex. The schema passed is
                        // still that of the current row.
                        tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, TPGEUtilities.eXPDRSDXEditableFields.PeriodicRate, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
                    }
                }
            }
        }

        private void HandleEventSDXITablePowerOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numPower = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tags = numPower.Tag.ToString().Split(',');
            int index = Convert.ToInt16(tags[1]);
            string bindMe = tags[2];

            if (index >= 0 && bindMe.Length > 0 && !tpgeXPDRSDXITable.LoadingPage)
            {
                // Update the data set with the field the user clicked on
                numPower.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // If there are rows in the grid && that's not happening right now...
                if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count >= 1 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null)
                {
                    // Is this the top row?
                    if (tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index == 0)
                    {
                        // Then, set the interference power
                        tpgeXPDRSDX.SetInterferencePower(numPower.Value);
                    }
                    // Update the interference amplitude range for the user controls accordingly
                    tpgeXPDRSDXITable.SetPowerDevRange(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index, numPower.Value);
                }

                // And... if that's not happening right now && there IS a collection && we're not updating power ranges right now && there are rows in the data grid && one of them is the current one... 
                // Update the Interrogation Table to reflect the newly updated value
                if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && !tpgeXPDRSDXITable.ChangingPowerRange && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Cells[(int)eXPDRSDXITableDataGrid.Power].Value != null)
                {
                    // The third argument is true for every row except the top one. The top row
                    // first gets false here, and then a second SingleTimeAndSignal update with
                    // true below, so true still comes last.
                    tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index), TPGEUtilities.eXPDRSDXEditableFields.InterferencePower, !(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index == 0), tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
                    // For the top row, also update its single time and signal
                    if (tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index == 0)
                    {
                        tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index), TPGEUtilities.eXPDRSDXEditableFields.SingleTimeAndSignal, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
                    }
                }
            }
        }

        private void HandleEventSDXITablePModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cboPMode = (ComboBox)sender;
            string[] tags = cboPMode.Tag.ToString().Split(',');
            int index = Convert.ToInt16(tags[1]);
            string bindMe = tags[2];
            double dblData = 0.0;

            if (index >= 0 && bindMe.Length > 0 && !tpgeXPDRSDXITable.LoadingPage)
            {
                // If there are rows in the grid...
                if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count >= 1)
                {
                    // Then, set the programmable attenuator if we aren't populating the data grid at the moment
                    if (!tpgeXPDRSDXITable.PopulatingGrid)
                    {
                        // The programmable attenuator is left untouched while the grid is being
                        // populated. The deviation range below is refreshed either way.
                        tpgeXPDRSDX.SetPowerRange(2, cboPMode.SelectedIndex);
                    }
                    // This happens whenever the power range setting has been set
                    // and the user has selected a new row to work with
                    if (tpgeXPDRSDXITable.TopRowChanged)
                    {
                        // If column 8 of the top row doesn't parse as a double, the interference
                        // power falls back to the lower bound of numPower's range.
                        tpgeXPDRSDX.SetInterferencePower(double.TryParse(tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, 0].Value.ToString(), out dblData) ? dblData : tpgeXPDRSDXITable.numPower.Range.Minimum);
                    }
                    // For all cases...
                    // Update the interference amplitude range for the user controls accordingly
                    tpgeXPDRSDXITable.SetPowerDevRange();
                }

                // And... if that's not happening right now && there IS a collection && there are rows in the grid && one of them is the current one... 
                // Update the Interrogation Table to reflect the newly updated value
                if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Cells[(int)eXPDRSDXITableDataGrid.Power].Value != null)
                {
                    // Update all rows
                    for (int i = 0; i < tpgeXPDRSDXITable.dgdTransmitter.Rows.Count; i++)
                    {
                        // Every row's power entry is updated with false. The CWCapable update on
                        // the top row after this loop is the one call in this block that passes
                        // true.
                        tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.Rows[i].Index), TPGEUtilities.eXPDRSDXEditableFields.InterferencePower, false, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.Rows[i].Index));
                    }

                    // Just in case the user changed the range of the top entry (index = 0) make sure that's changed as well
                    if (tpgeXPDRSDXITable.TopRowChanged)
                    {
                        // This only runs when TopRowChanged is set. The flag is cleared below only
                        // inside this block, so if the ITable or grid checks fail, it stays set
                        // for the next range change.
                        tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.Rows[0].Index), TPGEUtilities.eXPDRSDXEditableFields.SingleTimeAndSignal, false, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.Rows[0].Index));
                    }

                    // Toggle CW capitability to the top row
                    tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.Rows[0].Index), TPGEUtilities.eXPDRSDXEditableFields.CWCapable, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.Rows[0].Index));

                    // Turn off changed range flag for next time
                    tpgeXPDRSDXITable.TopRowChanged = false;
                }
                // Reset flag for next time
                tpgeXPDRSDXITable.actionEvent = TPGEUtilities.eActionEvent.None;
            }
        }

        private void HandleEventSDXITableFreqOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numFrequency = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tags = numFrequency.Tag.ToString().Split(',');
            int index = Convert.ToInt16(tags[1]);
            string bindMe = tags[2];

            if (index >= 0 && bindMe.Length > 0 && !tpgeXPDRSDXITable.LoadingPage)
            {
                // Update the data set with the field the user clicked on
                numFrequency.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // All six generators, Gen A through Gen F, are set to the same frequency. This
                // happens before the ITable and row checks, so the hardware changes even when no
                // table entry is updated.
                tpgeTransponder.SetFrequency("Gen A", numFrequency.Value);
                tpgeTransponder.SetFrequency("Gen B", numFrequency.Value);
                tpgeTransponder.SetFrequency("Gen C", numFrequency.Value);
                tpgeTransponder.SetFrequency("Gen D", numFrequency.Value);
                tpgeTransponder.SetFrequency("Gen E", numFrequency.Value);
                tpgeTransponder.SetFrequency("Gen F", numFrequency.Value);

                // Populate the selected Interrogation Table entry (item) to reflect the newly updated value
                // If that's not happening right now && there IS a collection && there are rows in the data grid && one of them is the current one...
                if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null)
                {
                    TTG7000_XPDRMode_GensFrequency();
                    // The generator frequencies are refreshed by TTG7000_XPDRMode_GensFrequency
                    // before the table entries are updated.
                    tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, TPGEUtilities.eXPDRSDXEditableFields.CFOMaxResSyncHz, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
                }
            }
        }

        private void HandleEventSDXITableTransmitterOnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // If that's not happening right now && there IS a collection && there are rows in the data grid && one of them is the current one... 
            // Update the current row in the Interrogation table
            if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && !tpgeXPDRSDXITable.ChangingMessageType && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Mode, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
            {
                tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index), TPGEUtilities.eXPDRSDXEditableFields.InterferencePower, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
            }
        }
    }
}
