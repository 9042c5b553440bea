/*
 * Event handlers for a schedule page and a one-shot message page. They move values between
 * NumericEdit, CheckBox and ComboBox controls, DataGridView grids and data sets. Most handlers
 * split the control's Tag at commas, take field 1 as a table index and field 2 as a binding
 * column, then push the control value through its binding and commit with
 * currentDataSet.AcceptChanges. The schedule Start and Stop handlers check a new value against
 * neighbouring grid rows, and on failure show an error and restore the grid's value.
 * UpdateScenarioSOneShotMessages copies the transmitter grid into scenario table 42, and
 * PopulateSOneShotMessagesGrid rebuilds the grid from that table with the reverse column mapping.
 * Button handlers react to a transient "Removing", "Loading" or "Saving" text, then restore the
 * resting text on the button and in table 2 of currentDataSet.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Diagnostics;
using System.IO.MemoryMappedFiles; 
using System.Globalization;


using System.ServiceModel;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using SYTATIX;
using TPGEMessage;
using DorbeVan;
using TPGEUtilities;
using AlvaLor;

using SoltaVel;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region EventHandles
        #region    DUAT-ADS-B Schedule
        /// <summary>
        /// Writes the edited power value to its bound column and commits it. The Tag must split
        /// into at least three comma fields: fewer throws IndexOutOfRangeException, and a
        /// non-numeric field 1 makes Convert.ToInt16 throw. A negative table index or an empty
        /// column name skips the write.
        /// </summary>
        void HandleEventDUATADSBSchedPowerSquitterOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                // Nothing is written while the schedule page reports ChangingRow, so value changes
                // that arrive during a row switch are not pushed to the data source or accepted.
                if (!tpgeMLatDUATADSBSchedule.ChangingRow)
                {
                    ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// Same Tag parsing, ChangingRow guard and write-back as the power handler, applied to the
        /// rate value.
        /// </summary>
        void HandleEventDUATADSBSchedRateOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                    if (!tpgeMLatDUATADSBSchedule.ChangingRow)
                    {
                    ctrl.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
            }
        }
        /// <summary>
        /// Validates a new schedule start against the current row's end (dataset row 0, column 4)
        /// and the neighbouring grid rows. Grid column 1 holds starts and column 2 holds ends. On
        /// success the value goes to the grid and the binding. On failure both the control and
        /// dataset column 3 are reset from the grid's current start.
        /// </summary>
        void HandleEventDUATADSBSchedStartOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            double dPrevRowEnd = 0;
            double dCurRowEnd = 0;
            bool fPassValidation = false;

            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                // Validation needs a current grid row, because every neighbour lookup below is
                // relative to CurrentRow.Index.
                if (!tpgeMLatDUATADSBSchedule.ChangingRow && tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow != null)
                {
                    // get cur. row end value from dataset
                    dCurRowEnd = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][4]);

                    // start must be before current row end
                    if (ctrl.Value < dCurRowEnd)
                    {
                        // if we are adding a new row there must be a previous row
                        if (tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index > 0)
                        {
                            // start value for prev row
                            dPrevRowEnd = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
                            // end value for prev row
                            dCurRowEnd = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[2, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
                            
                            // if there is already a row after new row then start must be between last rows start/end
                            if (tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index < tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count - 1)
                            {
                                // A next row exists only when the current index is below
                                // Rows.Count - 1, so reading index + 1 cannot run past the grid.
                                double dNextRowStart = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                                // At this point dPrevRowEnd holds the previous row's start and
                                // dCurRowEnd the previous row's end. Example: previous row
                                // 0.0–10.0, next start 30.0, current end 20.0: a start of 15
                                // passes (15 < 20, > 10, > 0, < 30), while a start of 5 fails
                                // because it is not above 10.
                                if ((ctrl.Value > dCurRowEnd) && (ctrl.Value > dPrevRowEnd) && (ctrl.Value < dNextRowStart))
                                    fPassValidation = true;  //between prev and next rows
                            }
                            else
                            {
                                // With no following row, the start only has to exceed both values
                                // read from the previous row, on top of being below the current
                                // end.
                                if ((ctrl.Value > dPrevRowEnd) && (ctrl.Value > dCurRowEnd))
                                    fPassValidation = true; //after new row
                            }
                        }
                        else
                            fPassValidation = true; //adding very first row
                    }

                    // validation passes
                    if (fPassValidation)
                    {
                        tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index].Value = ctrl.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                        ctrl.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
                    else
                    {
                        // The error path restores from the grid cell, which still holds the last
                        // accepted start, because the grid is only updated on success.
                        MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // revert back to what it was before
                        ctrl.Value = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        
                        // revert back in the dataset as well
                        tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][3] =
                                Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        currentDataSet.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Validates a new schedule stop against the current row's start (dataset row 0, column 3)
        /// and the neighbouring grid rows. A passing value is written to grid column 2 and the
        /// binding. A failing value is reset, in the control and in dataset column 4, from the
        /// grid's current stop.
        /// </summary>
        void HandleEventDUATADSBSchedStopOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            double dPrevRowEnd = 0;
            double dCurRowStart = 0;
            bool fPassValidation = false;

            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                // Same guards as the start handler: no checks during a row change, and no checks
                // without a current grid row.
                if (!tpgeMLatDUATADSBSchedule.ChangingRow && tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow != null)
                {
                    // get cur. row start value from dataset
                    dCurRowStart = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][3]);

                    // current row must end after it starts
                    if (ctrl.Value > dCurRowStart)
                    {
                        // if there is a previous row
                        if (tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index > 0)
                        {
                            // end value for prev row
                            dPrevRowEnd = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[2, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
                            // start value for prev row
                            dCurRowStart = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                            // if there is already a row after new row then stop must be between new rows start/end
                            if (tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index < tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count - 1)
                            {
                                // After the previous-row reads, dPrevRowEnd holds the previous
                                // row's end and dCurRowStart the previous row's start. Both bounds
                                // of the following row are read here.
                                double dNextRowStart = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);
                                double dNextRowEnd = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[2, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                                // Example: previous row 0.0–10.0, next row 30.0–40.0, current
                                // start 15: a stop of 25 passes (> 15, > 10, < 30, < 40), while 35
                                // fails because it is not below the next start of 30.
                                if ((ctrl.Value < dNextRowStart) && (ctrl.Value > dPrevRowEnd) && (ctrl.Value < dNextRowEnd))
                                    fPassValidation = true; //between prev and new rows
                            }
                            else
                            {
                                // On the last row, dCurRowStart has been replaced by the previous
                                // row's start, so this compares the stop with that value.
                                if (ctrl.Value > dCurRowStart)
                                    fPassValidation = true; //after new row
                            }
                        }
                        else
                        {
                            // check if validating existing very first row, check the rest of schedule
                            if (tpgeMLatDUATADSBSchedule.dgdSchedule.Rows.Count > 1)
                            {
                                // On the first row with more rows below, only the next row's start
                                // caps the stop. With a single row, any stop above the current
                                // start passes.
                                double dNextRowStart = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[1, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                                if (ctrl.Value < dNextRowStart)
                                    fPassValidation = true;
                            }
                            else
                                fPassValidation = true; //adding very first row
                        }
                    }

                    // validation passes
                    if (fPassValidation)
                    {
                        // Written as one-decimal invariant text, matching how this handler parses
                        // grid cells back.
                        tpgeMLatDUATADSBSchedule.dgdSchedule[2, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index].Value = ctrl.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                        ctrl.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();
                    }
                    else
                    {
                        MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // revert back to what it was before
                        ctrl.Value = Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[2, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);

                        // revert back in the dataset as well
                        tpgeMLatDUATADSBSchedule.dataSetMSSchedule.Tables[0].Rows[0][4] =
                                Convert.ToDouble(tpgeMLatDUATADSBSchedule.dgdSchedule[2, tpgeMLatDUATADSBSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        currentDataSet.AcceptChanges();
                    }
                }
            }
        }

        void HandleEventDUATADSBScheduleOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        void HandleEventDUATADSBScheduleOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion
        
        #region One-Shot Messages Page 4
        /// <summary>
        /// Builds a one-shot message from the squitter mask returned for ID 2 and its field
        /// collection. Nothing is created when either lookup returns no rows. Row 0 supplies the ID
        /// (column 0), name (column 1), visualization bytes (column 2), CA (column 4) and DF
        /// (column 5).
        /// </summary>
        public void AddDF0IMessageTable(short index, uint iaddress, double starttime, double stoptime, string schannel, short ninterval)
        {
            DataTable tbMaskType = myContainer.GetSquitterByMaskID(2);
            if (tbMaskType.Rows.Count > 0)
            {
                short nMaskID = Convert.ToInt16(tbMaskType.Rows[0][0].ToString());
                string strMaskName = tbMaskType.Rows[0][1].ToString();
                // The direct (int) cast needs column 0 to hold a boxed Int32, otherwise it throws
                // InvalidCastException; nMaskID above goes through a string instead.
                int nMaskData = (int)tbMaskType.Rows[0][0];
                // The byte[] cast throws InvalidCastException if column 2 holds DBNull or another
                // type.
                byte[] bMaskVisualization = (byte[])tbMaskType.Rows[0][2];
                DataTable tbDF0I = myContainer.GetMaskIDFieldsCollection(nMaskData, bMaskVisualization);
                if (tbDF0I.Rows.Count > 0)
                {
                    short nDF = Convert.ToInt16(tbMaskType.Rows[0][5].ToString());
                    short nCA = Convert.ToInt16(tbMaskType.Rows[0][4].ToString());
                    currentScenario.CreateDF0IMessage(nMaskID, strMaskName, nDF, nCA, iaddress, starttime, stoptime, schannel, tbDF0I, ninterval);
                }
            }
        }

        /// <summary>
        /// Rebuilds scenario table 42 from the transmitter grid, one row per grid row. The table is
        /// cleared first so that it mirrors the grid exactly. Grid columns 9, 14, 15 and 16 are not
        /// stored. A null grid cell throws NullReferenceException at its Value.ToString().
        /// </summary>
        private void UpdateScenarioSOneShotMessages()
        {
            int nMad = 0;
            short nCA = 0;
            double dPwr = 0;
            DataRow drTransmitter = null;

            Cursor = Cursors.WaitCursor;
            currentScenario.dataSetScenario.Tables[42].Rows.Clear();
            for (int i = 0; i < tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count; i++)
            {
                drTransmitter = currentScenario.dataSetScenario.Tables[42].NewRow();
                drTransmitter[1] = tpgeMLatOneShotMsg.dgdTransmitter[1, i].Value.ToString();
                drTransmitter[2] = tpgeMLatOneShotMsg.dgdTransmitter[2, i].Value.ToString();
                drTransmitter[3] = tpgeMLatOneShotMsg.dgdTransmitter[3, i].Value.ToString();
                // Grid columns 4 and 5 are hex text: "00A1F3" parses to 41459, and text that does
                // not parse is stored as 0.
                drTransmitter[4] = (int.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[4, i].Value.ToString(), NumberStyles.HexNumber, null, out nMad) ? nMad : 0);
                drTransmitter[5] = (int.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[5, i].Value.ToString(), NumberStyles.HexNumber, null, out nMad) ? nMad : 0);
                // Grid columns 7 and 8 shift down one place into table columns 6 and 7, because
                // table column 8 receives the text of grid column 6 further down.
                drTransmitter[6] = (short.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[7, i].Value.ToString(), out nCA) ? nCA : (short)0);
                drTransmitter[7] = (short.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[8, i].Value.ToString(), out nCA) ? nCA : (short)0);
                // Each numeric field falls back to its own default when parsing fails: -20 for
                // column 9, 0 for columns 10 and 11, and 0.5 for column 12.
                drTransmitter[9] = (double.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[10, i].Value.ToString(), out dPwr) ? dPwr : -20);
                drTransmitter[10] = (double.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[11, i].Value.ToString(), out dPwr) ? dPwr : 0);
                drTransmitter[11] = (double.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[12, i].Value.ToString(), out dPwr) ? dPwr : 0);
                drTransmitter[12] = (double.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[13, i].Value.ToString(), out dPwr) ? dPwr : 0.5);
                // Grid column 0 holds the row number, written by the remove handler as 1-based,
                // and defaults to 1 if unreadable. Grid column 17 is stored in table column 13
                // with the same default.
                drTransmitter[0] = (short.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[0, i].Value.ToString(), out nCA) ? nCA : (short)1);
                drTransmitter[8] = tpgeMLatOneShotMsg.dgdTransmitter[6, i].Value.ToString();
                drTransmitter[13] = (short.TryParse(tpgeMLatOneShotMsg.dgdTransmitter[17, i].Value.ToString(), out nCA) ? nCA : (short)1);
                currentScenario.dataSetScenario.Tables[42].Rows.Add(drTransmitter);
            }
            // The cursor returns to Hand when touch controls are active, otherwise to Default.
            // This matches the end of PopulateSOneShotMessagesGrid.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Refills the transmitter grid from table 42 sorted by NInterval, using the reverse of the
        /// column mapping in UpdateScenarioSOneShotMessages. It then restores the previously
        /// selected row index where possible and enables the page's controls only when rows exist.
        /// </summary>
        private void PopulateSOneShotMessagesGrid()
        {
            int nRow = -1;
            // One buffer is reused for every row. Each of the indices 0 to 17 is rewritten on
            // every pass, so no value leaks from one row into the next.
            string[] arrData = new string[tpgeMLatOneShotMsg.dgdTransmitter.Columns.Count]; 
            DataRow[] drCollection;


            Cursor = Cursors.WaitCursor;
            // An empty filter selects every row, and the sort string orders them by the NInterval
            // column ascending.
            drCollection = currentScenario.dataSetScenario.Tables[42].Select("", "NInterval Asc");
            if (tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count > 0)
            {
                // Only the row index is remembered, not the row itself, so after re-sorting a
                // different message can end up selected at that position.
                nRow = tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow.Index;
            }
            tpgeMLatOneShotMsg.dgdTransmitter.Rows.Clear();
            for (int i = 0; i < drCollection.Length; i++)
            {
                arrData[0] = ((short)drCollection[i][0]).ToString();
                arrData[1] = drCollection[i][1].ToString();
                arrData[2] = drCollection[i][2].ToString();
                arrData[3] = drCollection[i][3].ToString();
                // ToString("X") already gives uppercase digits. PadLeft widens short values to six
                // characters, so 41459 becomes "A1F3" and then "00A1F3", which
                // UpdateScenarioSOneShotMessages parses back with HexNumber.
                arrData[4] = ((int)drCollection[i][4]).ToString("X").ToUpper().PadLeft(6, '0');
                arrData[5] = ((int)drCollection[i][5]).ToString("X").ToUpper().PadLeft(6, '0');
                arrData[7] = ((short)drCollection[i][6]).ToString();
                arrData[8] = ((short)drCollection[i][7]).ToString();
                // The displayed power is computed by mytools.GetCorrectPower from the transmitter
                // data set's table 2 row 0 columns 12 and 13, together with the stored value in
                // column 9.
                arrData[10] = mytools.GetCorrectPower(Convert.ToDouble(tpgeMLatOneShotMsg.dataSetTransmitter.Tables[2].Rows[0][12]),
                                                      Convert.ToDouble(tpgeMLatOneShotMsg.dataSetTransmitter.Tables[2].Rows[0][13]),
                                                      Convert.ToDouble(drCollection[i][9])).ToString();
                arrData[11] = ((double)drCollection[i][10]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                arrData[12] = ((double)drCollection[i][11]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                arrData[13] = ((double)drCollection[i][12]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                // Grid columns 9, 14, 15 and 16 get fixed values on every rebuild, because table
                // 42 has no columns for them.
                arrData[14] = "0";
                arrData[15] = "T1";
                arrData[16] = "False";
                arrData[9] = "0";
                arrData[6] = drCollection[i][8].ToString();
                arrData[17] = ((short)drCollection[i][13]).ToString();
                tpgeMLatOneShotMsg.dgdTransmitter.Rows.Add(arrData);
            }
            if (tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count > 0)
            {
                // A missing previous selection, or one past the new end (for example index 5 when
                // only 3 rows remain), falls back to the first row.
                if (nRow == -1 || nRow >= tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count)
                {
                    nRow = 0;
                }
                tpgeMLatOneShotMsg.dgdTransmitter.ClearSelection();
                if (tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count > 0)
                {
                    tpgeMLatOneShotMsg.dgdTransmitter.Rows[nRow].Selected = true;
                    // Setting CurrentCell to column 2 of that row also makes it the grid's current
                    // row, which the Tx start/stop and remove handlers rely on.
                    tpgeMLatOneShotMsg.dgdTransmitter.CurrentCell = tpgeMLatOneShotMsg.dgdTransmitter.Rows[nRow].Cells[2];
                }
            }
            tpgeMLatOneShotMsg.SetEnableControls(tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count > 0);
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Refreshes the mask-name list of the softkey whose Source equals the enum name of the
        /// Tag's table index, a dot, and the binding column. The list is also copied into the
        /// softkey's list control when the Sender is one of two recognised control types. Finally
        /// the pending action event is applied and cleared.
        /// </summary>
        void HandleEventMLatOSModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            Type tpgetableEnum = typeof(eTransmitterDataSetTables);
            ComboBox ctrl = (ComboBox)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            ArrayList collectionSoftkeyInPage;
            string sourceData = Enum.GetName(tpgetableEnum, nTable) + "." + strBindingColumn;

            for (int nPage = 0; nPage < collectionSoftkeyByMenuSplittedinPages.Count; nPage++)
            {
                collectionSoftkeyInPage = (ArrayList)collectionSoftkeyByMenuSplittedinPages[nPage];
                for (int nSoftkey = 0; nSoftkey < collectionSoftkeyInPage.Count; nSoftkey++)
                {
                    SoftKey softkey = (SoftKey)collectionSoftkeyInPage[nSoftkey];
                    if (softkey.Control.Source == sourceData)
                    {
                        softkey.Control.Items = new ArrayList();
                        softkey.Control.Items = tpgeMLatOneShotMsg.GetCollectionMaskName();
                        // The first mask name becomes the initial value, so an empty collection
                        // from GetCollectionMaskName leaves no item to index here.
                        softkey.Control.InitialValue = softkey.Control.Items[0].ToString();
                        softkey.Control.NItems = softkey.Control.Items.Count;
                        if (softkey.Control.Sender != null)
                        {
                            // The Sender type is matched by class name, and both recognised types
                            // get the same list refill: clear, add all names, and select the
                            // initial value by item and by index.
                            if (softkey.Control.Sender.GetType().Name == "EVMENIADiscreteNumeric")
                            {
                                EVMENIADiscreteNumeric incDec = (EVMENIADiscreteNumeric)softkey.Control.Sender;
                                incDec.List.Items.Clear();
                                incDec.List.Items.AddRange(softkey.Control.Items.ToArray());
                                incDec.List.SelectedItem = softkey.Control.InitialValue;
                                incDec.List.SelectedIndex = softkey.Control.Items.IndexOf(softkey.Control.InitialValue);
                            }
                            if (softkey.Control.Sender.GetType().Name == "EVMENIADiscreteIncrementTextBox")
                            {
                                EVMENIADiscreteIncrementTextBox incDec = (EVMENIADiscreteIncrementTextBox)softkey.Control.Sender;
                                incDec.List.Items.Clear();
                                incDec.List.Items.AddRange(softkey.Control.Items.ToArray());
                                incDec.List.SelectedItem = softkey.Control.InitialValue;
                                incDec.List.SelectedIndex = softkey.Control.Items.IndexOf(softkey.Control.InitialValue);
                            }
                        }
                        // The softkey is stored back into its page list, and that page into the
                        // page collection, after it has been changed.
                        collectionSoftkeyInPage[nSoftkey] = softkey;
                        collectionSoftkeyByMenuSplittedinPages[nPage] = collectionSoftkeyInPage;
                        UpdateSourceCollection(softkey);
                        // Setting both counters past their limits ends the two loops after the
                        // first match, so only one softkey is updated per change.
                        nSoftkey = collectionSoftkeyInPage.Count + 1;
                        nPage = collectionSoftkeyByMenuSplittedinPages.Count + 1;
                    }
                }
            }
            // CopyToControl refreshes the button options straight away. CopyToSoftkey only sets
            // AuthorizedRefreshPages, leaving the refresh to code that reads that flag.
            switch (tpgeMLatOneShotMsg.actionEvent)
            {
                case eActionEvent.CopyToControl:
                    RefreshSplitCollectionButtonOptionsInPages(true);
                    break;
                case eActionEvent.CopyToSoftkey:
                    AuthorizedRefreshPages = true;
                    break;
            }
            // actionEvent is reset to None so that the next selection change is not treated as
            // another copy.
            tpgeMLatOneShotMsg.actionEvent = eActionEvent.None;
        }

        /// <summary>
        /// Applies and clears the pending action event in the same way as the mode handler, but
        /// without changing any softkey list.
        /// </summary>
        void HandleEventMLatOSMasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tpgeMLatOneShotMsg.actionEvent)
            {
                case eActionEvent.CopyToControl:
                    RefreshSplitCollectionButtonOptionsInPages(true);
                    break;
                case eActionEvent.CopyToSoftkey:
                    AuthorizedRefreshPages = true;
                    break;
            }
            tpgeMLatOneShotMsg.actionEvent = eActionEvent.None;
        }

        /// <summary>
        /// Writes and commits the value without checking any ChangingRow flag, unlike the schedule
        /// handlers.
        /// </summary>
        void HandleEventMLatOSAAOrigOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
            }
        }

        void HandleEventMLatAAIntOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Reverts to the event's old value if ValidTimeUSecs rejects the new value. In that case
        /// nothing is written back, so the bound column keeps its last accepted value.
        /// </summary>
        void HandleEventMLatOSTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                if (!tpgeMLatOneShotMsg.ValidTimeUSecs(ctrl.Value))
                {
                    MessageBox.Show("Invalid Time(us)", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctrl.Value = e.OldValue;
                }
                else
                {
                    ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        void HandleEventMLatOSPwrLvlOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Rejects a start greater than the page's stop control, while a start equal to the stop is
        /// allowed. Example: with stop at 50, a start of 60 is reverted and a start of 50 is kept.
        /// An accepted value is mirrored into grid column 11, which UpdateScenarioSOneShotMessages
        /// stores in table column 10.
        /// </summary>
        void HandleEventTxStartOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                if (ctrl.Value > tpgeMLatOneShotMsg.numStop.Value)
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctrl.Value = e.OldValue;
                }
                else
                {
                    // The grid is updated only outside a row change, with a current row and with a
                    // mask selected. Otherwise only the bound data source receives the value.
                    if (!tpgeMLatOneShotMsg.changingRow && tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow != null && tpgeMLatOneShotMsg.cboMasks.SelectedItem != null)
                    {
                        tpgeMLatOneShotMsg.dgdTransmitter[11, tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow.Index].Value = ctrl.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                // The write-back runs on both paths, so after a rejection it commits the restored
                // old value.
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Mirror of the start handler: a stop below the start control is reverted, and an accepted
        /// stop goes to grid column 12, which maps to table column 11.
        /// </summary>
        void HandleEventTxStopOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                if (ctrl.Value < tpgeMLatOneShotMsg.numStart.Value)
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctrl.Value = e.OldValue;
                }
                else
                {
                    if (!tpgeMLatOneShotMsg.changingRow && tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow != null && tpgeMLatOneShotMsg.cboMasks.SelectedItem != null)
                    {
                        tpgeMLatOneShotMsg.dgdTransmitter[12, tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow.Index].Value = ctrl.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                ctrl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        void HandleEventTxRateOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ctrl = (NumericEdit)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                ctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
            }
        }

        void HandleEventMLatOSTransmitterTableOnCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    
        /// <summary>
        /// A double click on the transmitter grid is forwarded to the button-option handler with
        /// cmdMEFields as sender, as if that button had been pressed.
        /// </summary>
        void HandleEventMLatOSTransmitterTableOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
                        
            if( tpgeMLatOneShotMsg != null)
                HandleOnClickOnButtonOptionEvent(tpgeMLatOneShotMsg.cmdMEFields, new EventArgs());
        }
        
        /// <summary>
        /// Reacts only while the button text contains "Removing". After a confirmation it deletes
        /// the current grid row and renumbers column 0 from 1. For example, removing the second of
        /// rows 1, 2, 3 leaves 1, 2. Only the grid changes, and table 42 is refreshed separately by
        /// UpdateScenarioSOneShotMessages.
        /// </summary>
        void HandleEventMLatOSRemoveMessageOnTextChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Removing"))
                {
                    if (tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow != null)
                    {
                        DialogResult result;
                        // Grid column 2 of the current row names the message in the prompt.
                        string strAsk = "Are you sure want to remove the message " + tpgeMLatOneShotMsg.dgdTransmitter[2, tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow.Index].Value.ToString() + "?";
                        result = MessageBox.Show(strAsk, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            // Removing Delay Table Item
                            tpgeMLatOneShotMsg.dgdTransmitter.Rows.Remove(tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow);
                            // Reordering
                            for (int i = 0; i < tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count; i++)
                            {
                                tpgeMLatOneShotMsg.dgdTransmitter[0, i].Value = ((short)(i + 1)).ToString();
                            }
                            // Return button to Initial Text 
                            btn.Text = "Remove";
                            // Table 2 row 0 column 2 holds this button's text. Setting the text
                            // back to "Remove" raises this handler again, but "Remove" does not
                            // contain "Removing", so the second call does nothing.
                            currentDataSet.Tables[2].Rows[0][2] = "Remove";
                            // An empty grid disables the page controls and makes the softkeys be
                            // re-evaluated.
                            if (tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count <= 0)
                            {
                                tpgeMLatOneShotMsg.SetEnableControls(false);
                                ThruCollectionForEnablingSoftKeys();
                            }
                        }
                        else
                        {
                            // return button to Initial Text 
                            btn.Text = "Remove";
                            currentDataSet.Tables[2].Rows[0][2] = "Remove";
                        }
                    }
                    else
                    {
                        // return button to Initial Text 
                        btn.Text = "Remove";
                        currentDataSet.Tables[2].Rows[0][2] = "Remove";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to debug output. This catch does not restore the
                // button text.
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Writes the checkbox state through its Checked binding and commits it whenever the Tag
        /// gives a valid table and column.
        /// </summary>
        void HandleEventMLatOSBadParityOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox ctrl = (CheckBox)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                ctrl.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Pushes the checkbox state and refreshes the button options only when it differs from the
        /// stored value. Otherwise it only sets AuthorizedRefreshPages.
        /// </summary>
        void HandleEventMLatOSTxModeOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox ctrl = (CheckBox)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                // The (bool) cast throws InvalidCastException if the bound cell holds DBNull.
                if( (bool)currentDataSet.Tables[nTable].Rows[0][strBindingColumn] != ctrl.Checked)
                {
                    ctrl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    RefreshSplitCollectionButtonOptionsInPages(true);
                }
                else
                    AuthorizedRefreshPages = true;
            }
        }

        void HandleEventMLatOSACOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox ctrl = (CheckBox)sender;
            string[] item = ctrl.Tag.ToString().Split(',');
            int nTable = Convert.ToInt16(item[1]);
            string strBindingColumn = item[2];
            if (nTable >= 0 && strBindingColumn.Length > 0)
            {
                ctrl.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// While the button text contains "Loading", enables the page controls according to the
        /// grid's row count and re-runs softkey enabling. It then resets the text to "Load", both
        /// on the button and in table 2 row 0 column 3.
        /// </summary>
        void HandleEventMLatOSLoadOnTextChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Loading"))
                {
                    tpgeMLatOneShotMsg.SetEnableControls(tpgeMLatOneShotMsg.dgdTransmitter.Rows.Count > 0);
                    // begin Soft Keys activation
                    ThruCollectionForEnablingSoftKeys();
                    // return button to Initial Text 
                    btn.Text = "Load";
                    // Resetting to "Load" raises this handler again, but the new text lacks
                    // "Loading", so the second call does nothing. The catch path resets the text
                    // in the same way.
                    currentDataSet.Tables[2].Rows[0][3] = "Load";
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // return button to Initial Text 
                btn.Text = "Load";
                currentDataSet.Tables[2].Rows[0][3] = "Load";
            }

        }

        /// <summary>
        /// Saving does no work here beyond resetting the transient "Saving" text to "Save", on the
        /// button and in table 2 row 0 column 4.
        /// </summary>
        void HandleEventMLatOSSaveOnTextChanged(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Saving"))
                {
                    // return button to Initial Text 
                    btn.Text = "Save";
                    currentDataSet.Tables[2].Rows[0][4] = "Save";
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // return button to Initial Text 
                btn.Text = "Save";
                currentDataSet.Tables[2].Rows[0][4] = "Save";
            }
        }

        /// <summary>
        /// Every entry into a transmitter row refreshes the button options, so the pages reflect
        /// the newly entered row.
        /// </summary>
        void HandleEventMLatOSTransmitterTableOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            RefreshSplitCollectionButtonOptionsInPages(true);
        }
#endregion
#endregion
    }
}
