/*
 * Maintains the schedule grid and the BDS register table on the main form. The Add and Remove
 * buttons act through their Text: a handler runs only while the text contains "Adding" or
 * "Removing", then resets it to "Add" or "Remove" and mirrors that into currentDataSet. New
 * schedule rows start just after the previous row's stop. Start and stop edits are checked against
 * neighbouring rows before the data binding is written. The BDS grid is rebuilt from the
 * scenario's register rows for an intruder, with each frame passed through
 * mytools.SplitFrameMessage to fill the hex, address and binary columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using AlvaLor;
using DorbeVan;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Appends one schedule row. When the grid is empty, the start is column 5 of the schedule
        /// data row. Otherwise it is the last row's stop (grid column 2) plus 0.1, allowed only
        /// while that stop is below the stop in column 6. Example: last stop 12.3 and column 6
        /// equal to 60 give a new row from 12.4 to 60.0. If the last stop has already reached
        /// column 6, an error box is shown and nothing is added.
        /// </summary>
        private void AddTMSScheduleDataGrid(int maskid, short rowid, string stypesquitter, double power)
        {
            Type itypesquitter = typeof(eIType);
            eIType eIsquitter = eIType.Mode_S_Squitter;
            int rowindex = -1;
            short irow = 1;
            double dbstartnext = 0;
            string[] sarrayschedule = new string[tpgeMSSchedule.dgdSchedule.Columns.Count];

            // The string is compared with the eIType names of the values 0 and 1. Any other string
            // keeps the Mode_S_Squitter default set above.
            if (stypesquitter == Enum.GetName(itypesquitter, 0))
                eIsquitter = eIType.Mode_S_ELM_Squitter;
            if (stypesquitter == Enum.GetName(itypesquitter, 1))
                eIsquitter = eIType.Mode_S_Squitter;

            // The number returned here, together with maskid, forms the filter for the squitter
            // rows read below.
            short iinumber = currentScenario.GetINumber(eIsquitter, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, tcasIntruder.cboTxID.SelectedItem.ToString());

            if (tpgeMSSchedule.dgdSchedule.Rows.Count > 0)
            {
                if (Convert.ToDouble(tpgeMSSchedule.dgdSchedule.Rows[tpgeMSSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) < Convert.ToDouble(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()))
                    dbstartnext = Convert.ToDouble(tpgeMSSchedule.dgdSchedule.Rows[tpgeMSSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) + 0.1;
                else
                {
                    MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the last schedule added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Rows are numbered from 1, so the new row gets Count + 1. An empty grid keeps the
                // initial value of 1.
                irow = (Int16)(tpgeMSSchedule.dgdSchedule.Rows.Count + 1);
            }
            else
            {
                dbstartnext = Convert.ToDouble(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][5].ToString());
            }

            // The first matching squitter row supplies the rate (field 8). If nothing matches,
            // indexing drsquitter[0] throws, and the Add handler's catch resets the button.
            DataRow[] drsquitter = currentScenario.SelectSquitters("INumber = " + iinumber.ToString() + " And MaskID = " + maskid.ToString(), eIsquitter);

            // Grid columns: 0 row number, 1 start, 2 stop, 3 enabled flag, 4 power, 5 rate, 6
            // TxID. Times and rate are written with one decimal in invariant culture, the same
            // culture later used to parse them back.
            sarrayschedule[0] = irow.ToString();
            sarrayschedule[1] = dbstartnext.ToString("F1", CultureInfo.InvariantCulture);
            sarrayschedule[2] = Convert.ToDouble(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()).ToString("F1", CultureInfo.InvariantCulture);
            sarrayschedule[3] = "Yes";
            sarrayschedule[5] = Convert.ToDouble(drsquitter[0][8].ToString()).ToString("F1", CultureInfo.InvariantCulture);
            sarrayschedule[4] = power.ToString(CultureInfo.InvariantCulture);
            sarrayschedule[6] = tcasIntruder.cboTxID.SelectedItem.ToString();

            // Rows.Add returns the index of the new row, which is used to select it and to load
            // its values into the editor controls.
            rowindex = tpgeMSSchedule.dgdSchedule.Rows.Add(sarrayschedule);
            tpgeMSSchedule.dgdSchedule.ClearSelection();

            if (tpgeMSSchedule.dgdSchedule.Rows.Count > 0 && rowindex != -1)
            {
                tpgeMSSchedule.dgdSchedule.Rows[rowindex].Selected = true;
                tpgeMSSchedule.dgdSchedule.CurrentCell = tpgeMSSchedule.dgdSchedule.Rows[rowindex].Cells[3];
                tpgeMSSchedule.chkEnable.Checked = true;
                tpgeMSSchedule.numStart.Value = dbstartnext;
                tpgeMSSchedule.numStop.Value = Convert.ToDouble(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString());
                tpgeMSSchedule.numRate.Value = Convert.ToDouble(drsquitter[0][8].ToString());
                tpgeMSSchedule.numPowerSquitter.Value = power;
            }
        }

        #region Handle Events

        /// <summary>
        /// Runs on every Text change of the Add button, but acts only when the text contains
        /// "Adding". Resetting the text to "Add" raises this event again, and that call does
        /// nothing because "Add" does not contain "Adding". Schedule data-row columns 8 and 12
        /// become the maskid and rowid arguments.
        /// </summary>
        private void HandleEventTMSSchedAddOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            try
            {
                if (button.Text.ToString().Contains("Adding"))
                {
                    Cursor = Cursors.WaitCursor;

                    AddTMSScheduleDataGrid(
                        Convert.ToInt32(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][8].ToString()),
                        Convert.ToInt16(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString()),
                        tcasIntruder.cboType.SelectedItem.ToString(),
                        tcasIntruder.numPowerSquitter.Value);

                    // The third argument is true only when column 15 of the schedule data row
                    // mentions velocity over ground or airspeed and heading, compared in upper
                    // case.
                    tpgeMSSchedule.SetEnableControls(true,
                        tcasIntruder.cboType.SelectedItem.ToString(),
                        tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][15].ToString().ToUpper().Contains("VELOCITY OVER GROUND") ||
                        tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][15].ToString().ToUpper().Contains("AIRSPEED AND HEADING"), true, false);

                    ThruCollectionForEnablingSoftKeys();

                    // Restores the normal cursor, which is the hand cursor when touch controls are
                    // active.
                    Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    button.Text = "Add";
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception e1)
            {
                string msg = e1.Message;

                button.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";

                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on Text changes of the Remove button and acts only while the text contains
        /// "Removing". If no row is current, the null CurrentRow throws and the catch resets the
        /// button text.
        /// </summary>
        private void HandleEventTMSSchedRemoveOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            try
            {
                if (button.Text.ToString().Contains("Removing"))
                {
                    int index = tpgeMSSchedule.dgdSchedule.CurrentRow.Index;

                    DialogResult result;
                    string text = "Are you sure want to remove the schedule selected?";

                    // The row is removed only on Yes. On No, only the button text and the data-set
                    // flag are reset.
                    result = MessageBox.Show(text, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        tpgeMSSchedule.dgdSchedule.Rows.RemoveAt(index);

                        // Renumbers column 0 from 1 so the numbers stay consecutive. Example:
                        // removing row 2 of rows 1, 2, 3 leaves 1, 2.
                        for (int k = 0; k < tpgeMSSchedule.dgdSchedule.Rows.Count; k++)
                        {
                            tpgeMSSchedule.dgdSchedule[0, k].Value = ((Int16)(k + 1)).ToString();
                        }

                        button.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";

                        // Controls stay enabled only while at least one row remains.
                        tpgeMSSchedule.SetEnableControls((tpgeMSSchedule.dgdSchedule.Rows.Count > 0), "Dynamic", false, true, false);

                        ThruCollectionForEnablingSoftKeys();
                    }
                    else
                    {
                        button.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception e1)
            {
                string msg = e1.Message;

                button.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }
        }

        /// <summary>
        /// The Tag holds comma-separated parts: part 1 is a row index and part 2 a column name. A
        /// Tag with fewer than three parts throws here. The checked state is pushed to its binding
        /// and committed only for a non-negative row and a non-empty column, and never while
        /// tpgeMSSchedule.ChangingRow is set.
        /// </summary>
        private void HandleEventTMSSchedEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;
            string[] saux = check.Tag.ToString().Split(new Char[] { ',' });
            Int16 irow = Convert.ToInt16(saux[1]);
            string scolumn = saux[2];

            if (irow >= 0
                && scolumn.Length > 0
                && !tpgeMSSchedule.ChangingRow)
            {
                // WriteValue pushes the control's value into the bound data source. AcceptChanges
                // then commits the pending edits of currentDataSet.
                check.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Follows the same Tag and ChangingRow rule as the Enable handler, for the bound "Value"
        /// of the power control.
        /// </summary>
        private void HandleEventTMSSchedPowerSquitterOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] saux = numeric.Tag.ToString().Split(new Char[] { ',' });
            Int16 irow = Convert.ToInt16(saux[1]);
            string scolumn = saux[2];

            if (irow >= 0
                && scolumn.Length > 0
                && !tpgeMSSchedule.ChangingRow)
            {
                numeric.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Follows the same Tag and ChangingRow rule as the Enable handler, for the bound "Value"
        /// of the rate control.
        /// </summary>
        private void HandleEventTMSSchedRateOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] saux = numeric.Tag.ToString().Split(new Char[] { ',' });
            Int16 irow = Convert.ToInt16(saux[1]);
            string scolumn = saux[2];

            if (irow >= 0
                && scolumn.Length > 0
                && !tpgeMSSchedule.ChangingRow)
            {
                numeric.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Validates a new start before writing it to grid column 1 and to the binding. A rejected
        /// value is replaced by the grid's current start, and that start is also written to data
        /// column 3.
        /// </summary>
        private void HandleEventTMSSchedStartOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] saux = numeric.Tag.ToString().Split(new Char[] { ',' });
            Int16 irow = Convert.ToInt16(saux[1]);
            string scolumn = saux[2];
            double dbstoptime=0;
            double dbstart=0;
            bool bvalid=false;

            if (irow >= 0
                && scolumn.Length > 0
                && !tpgeMSSchedule.ChangingRow
                && tpgeMSSchedule.dgdSchedule.CurrentRow != null)
            {
                // Column 4 of the bound row holds the row's stop; the Stop handler restores it
                // from grid column 2. A start that is not below this stop is always rejected.
                dbstart = Convert.ToDouble(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][4]);

                if (numeric.Value < dbstart)
                {
                    // The first row needs only start below its stop, with no check against the
                    // next row. Later rows must start above the previous row's start and stop.
                    if (tpgeMSSchedule.dgdSchedule.CurrentRow.Index > 0)
                    {
                        dbstart = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        dbstoptime = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[2, tpgeMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        // A middle row must also start below the next row's start. Example:
                        // previous 10.0–20.0, own stop 40.0, next start 50.0: a start of 25.0 is
                        // accepted and 15.0 is rejected.
                        if (tpgeMSSchedule.dgdSchedule.CurrentRow.Index < tpgeMSSchedule.dgdSchedule.Rows.Count - 1)
                        {
                            double dbstartxt = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            if (numeric.Value > dbstoptime && numeric.Value > dbstart && numeric.Value < dbstartxt)
                            {
                                bvalid = true;
                            }
                        }
                        else if (numeric.Value > dbstart && numeric.Value > dbstoptime)
                        {
                            bvalid = true;
                        }
                    }
                    else
                    {
                        bvalid = true;
                    }
                }

                if (bvalid)
                {
                    tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index].Value = numeric.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numeric.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numeric.Value = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][3] = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Validates a new stop before writing it to grid column 2. A rejected value is restored
        /// from the grid, and that stop is also written to data column 4.
        /// </summary>
        private void HandleEventTMSSchedStopOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] saux = numeric.Tag.ToString().Split(new Char[] { ',' });
            Int16 irow = Convert.ToInt16(saux[1]);
            string scolumn = saux[2];
            double dbstoptime = 0;
            double dbstart=0;
            bool bvalid = false;

            if (irow >= 0
                && scolumn.Length > 0
                && !tpgeMSSchedule.ChangingRow
                && tpgeMSSchedule.dgdSchedule.CurrentRow != null)
            {
                // Column 3 of the bound row holds the row's start; the Start handler restores it
                // from grid column 1. A stop that is not above it is always rejected.
                dbstoptime = Convert.ToDouble(tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][3]);

                if (numeric.Value > dbstoptime)
                {
                    if (tpgeMSSchedule.dgdSchedule.CurrentRow.Index > 0)
                    {
                        // The names are swapped here: dbstart holds the previous row's stop and
                        // dbstoptime the previous row's start.
                        dbstart = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[2, tpgeMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        dbstoptime = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        // A middle row's stop must exceed the previous stop and stay below both
                        // the next row's start and the next row's stop. Example: previous stop
                        // 20.0, next start 50.0: 45.0 is accepted and 55.0 is rejected. The last
                        // row is checked only against the previous row's start.
                        if (tpgeMSSchedule.dgdSchedule.CurrentRow.Index < tpgeMSSchedule.dgdSchedule.Rows.Count - 1)
                        {
                            double dbstop = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[2, tpgeMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            double dbstartxt = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            if (numeric.Value < dbstartxt && numeric.Value > dbstart && numeric.Value < dbstop)
                            {
                                bvalid = true;
                            }
                        }
                        else if (numeric.Value > dbstoptime)
                        {
                            bvalid = true;
                        }
                    }
                    else if (tpgeMSSchedule.dgdSchedule.Rows.Count > 1)
                    {
                        double dbstartxt = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[1, tpgeMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                        if (numeric.Value < dbstartxt)
                        {
                            bvalid = true;
                        }
                    }
                    else
                    {
                        bvalid = true;
                    }
                }

                if (bvalid)
                {
                    tpgeMSSchedule.dgdSchedule[2, tpgeMSSchedule.dgdSchedule.CurrentRow.Index].Value = numeric.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numeric.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numeric.Value = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[2, tpgeMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    tpgeMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][4] = Convert.ToDouble(tpgeMSSchedule.dgdSchedule[2, tpgeMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    currentDataSet.AcceptChanges();
                }
            }
        }

        private void HandleEventTMSScheduleOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView datagrid = (DataGridView)sender;
        }

        private void HandleEventTMSScheduleOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion Handle Events

        /// <summary>
        /// Rebuilds the register grid from the scenario's BDS rows for intruder inumber, but only
        /// when cboMasks has items. The table and the field positions in the message row depend on
        /// the squitter type: table 3 with fields 6, 27, 34 and 8, or table 2 with fields 4, 25, 32
        /// and 6.
        /// </summary>
        private void PopulateBDSRegisterTable(int inumber, uint iaddress, string stypesquitter)
        {
            Type itypesquitter = typeof(eIType);
            eIType eIsquitter = eIType.Mode_S_Squitter;
            byte ucBDS1=0;
            byte ucBDS2=0;
            byte ucBDS1aux = 0;
            byte ucBDS2aux = 0;
            string sbinary="";
            string shexmessage = "";
            short siduration = 0;
            uint uiicao24aux = 0;
            int itable = 0;
            int iSLtable = 0;
            int iRItable = 0;
            int iACtable = 0;
            int iidmessage = 0;
            string[] sarrayplot = new string[tcasBDSRegisters.dgdExtended.Columns.Count];

            Cursor = Cursors.WaitCursor;
            if (tcasBDSRegisters.cboMasks.Items.Count > 0)
            {
                if (stypesquitter == Enum.GetName(itypesquitter, 0))
                {
                    eIsquitter = eIType.Mode_S_ELM_Squitter;
                    itable = 3;
                    iSLtable = 27;
                    iRItable = 34;
                    iidmessage = 6;
                    iACtable = 8;
                }
                if (stypesquitter == Enum.GetName(itypesquitter, 1))
                {
                    eIsquitter = eIType.Mode_S_Squitter;
                    itable = 2;
                    iSLtable = 25;
                    iRItable = 32;
                    iidmessage = 4;
                    iACtable = 6;
                }

                int irowselected = 0;
                if (tcasBDSRegisters.dgdExtended.CurrentRow != null)
                    irowselected = tcasBDSRegisters.dgdExtended.CurrentRow.Index;

                // The message row is looked up by the intruder control's value, not by inumber.
                // drmessage[0] must exist, or the first loop pass throws.
                Int16 iiaux = Convert.ToInt16(tcasIntruder.numIntruder.Value);

                DataRow[] drmessage = currentScenario.dataSetScenario.Tables[itable].Select("Number = " + iiaux);

                DataRow[] drbdsregisters = currentScenario.GetBDSRegisterFromIntruder(inumber, eIsquitter);

                // Clears the grid before the loop so that repeated calls rebuild it instead of
                // appending rows.
                tcasBDSRegisters.dgdExtended.Rows.Clear();

                for (int k = 0; k < drbdsregisters.Length; k++)
                {
                    ucBDS1 = Convert.ToByte(drbdsregisters[k][5].ToString());
                    ucBDS2 = Convert.ToByte(drbdsregisters[k][6].ToString());
                    siduration = Convert.ToInt16(drbdsregisters[k][8].ToString());
                    Convert.ToByte(drbdsregisters[k][2]);

                    // Builds the frame bit string from register column 4 and ucBDS2, then
                    // overwrites fixed positions with fields from the message row.
                    sbinary = mytools.GetBinFormat(drbdsregisters[k][4].ToString(), ucBDS2);

                    // Each Remove/Insert pair replaces a fixed-width field: one bit at 5, three
                    // bits of SL at 8, four bits of RI at 13 and thirteen bits of the AC encoding
                    // at 19. Example: an SL of 5 writes "101" at positions 8–10. PadLeft only
                    // widens, so each value must fit its width, or the string grows and later
                    // positions shift.
                    sbinary = sbinary.Remove(5, 1).Insert(5, Convert.ToString(Convert.ToByte(drmessage[0].ItemArray[iidmessage]), 2).PadLeft(1, '0'));
                    sbinary = sbinary.Remove(8, 3).Insert(8, Convert.ToString(mytools.GetSL(drmessage[0].ItemArray[iSLtable].ToString()), 2).PadLeft(3, '0'));
                    sbinary = sbinary.Remove(13, 4).Insert(13, Convert.ToString(mytools.GetRI(drmessage[0].ItemArray[iRItable].ToString()), 2).PadLeft(4, '0'));
                    sbinary = sbinary.Remove(19, 13).Insert(19, Convert.ToString(myContainer.GetACEncode(Convert.ToInt32(drmessage[0].ItemArray[iACtable].ToString())), 2).PadLeft(13, '0'));

                    // Takes the hex form of the patched bits and returns the hex message, 24-bit
                    // address and binary string through the ref arguments. sbinary is overwritten
                    // with the result.
                    mytools.SplitFrameMessage(iaddress, (uint) mytools.OwnModeSAA, ucBDS1, ucBDS2, mytools.GetHexFormat(sbinary), ref ucBDS1aux, ref ucBDS2aux, ref shexmessage, ref uiicao24aux, ref sbinary);

                    // Register column 2 is shown as two uppercase hex digits; for example, 32
                    // becomes "20". The row's selection code parses it back with base 16.
                    sarrayplot[0] = Convert.ToString((short)drbdsregisters[k][2], 16).PadLeft(2, '0').ToUpper();
                    sarrayplot[1] = drbdsregisters[k][1].ToString();
                    sarrayplot[2] = shexmessage.ToUpper();
                    sarrayplot[3] = Convert.ToString(uiicao24aux, 16).PadLeft(6, '0').ToUpper();
                    sarrayplot[4] = sbinary;

                    sarrayplot[5] = drbdsregisters[k][7].ToString();
                    sarrayplot[6] = ucBDS1.ToString();
                    sarrayplot[7] = ucBDS2.ToString();
                    sarrayplot[8] = siduration.ToString();

                    tcasBDSRegisters.dgdExtended.Rows.Add(sarrayplot);

                }

                // Keeps the previously selected index, clamped to the new last row. Example: with
                // row 7 selected before and 5 rows after the rebuild, row 4 is selected. The mask
                // name and register number are then copied into row 0 of dataSetBDSRegister table
                // 1, columns 0 and 3.
                tcasBDSRegisters.dgdExtended.ClearSelection();
                if (tcasBDSRegisters.dgdExtended.Rows.Count > 0)
                {
                    if (irowselected >= tcasBDSRegisters.dgdExtended.Rows.Count)
                        irowselected = tcasBDSRegisters.dgdExtended.Rows.Count - 1;
                    tcasBDSRegisters.cboMasks.SelectedItem = tcasBDSRegisters.dgdExtended[1, irowselected].Value.ToString();
                    tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][0] = tcasBDSRegisters.cboMasks.SelectedItem;
                    tcasBDSRegisters.numRegisterNumber.Value = Convert.ToByte(tcasBDSRegisters.dgdExtended[0, irowselected].Value.ToString(), 16);
                    tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][3] = tcasBDSRegisters.numRegisterNumber.Value;
                    tcasBDSRegisters.dgdExtended.Rows[irowselected].Selected = true;
                    tcasBDSRegisters.dgdExtended.CurrentCell = tcasBDSRegisters.dgdExtended.Rows[irowselected].Cells[1];
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Selects the first row whose column 1 contains bdsname, ignoring case. Setting k to Count
        /// ends the loop. An empty name matches the first row. When nothing matches, the current
        /// selection is left unchanged.
        /// </summary>
        private void SelectRowBDSTableByName(string bdsname)
        {
            for (int k = 0; k < tcasBDSRegisters.dgdExtended.Rows.Count; k++)
            {
                if (tcasBDSRegisters.dgdExtended[1, k].Value.ToString().ToUpper().Contains(bdsname.ToUpper()))
                {
                    tcasBDSRegisters.dgdExtended.ClearSelection();
                    tcasBDSRegisters.dgdExtended.Rows[k].Selected = true;
                    tcasBDSRegisters.dgdExtended.CurrentCell = tcasBDSRegisters.dgdExtended.Rows[k].Cells[1];
                    k = tcasBDSRegisters.dgdExtended.Rows.Count;
                }
            }
        }

        /// <summary>
        /// Parses column 0 as hex and selects the first row with exactly that register number.
        /// Without a match, the selection is unchanged.
        /// </summary>
        private void SelectRowBDSTableByRegister(byte register)
        {
            byte ucBDSaux = 0;

            for (int k = 0; k < tcasBDSRegisters.dgdExtended.Rows.Count; k++)
            {
                ucBDSaux = Convert.ToByte(tcasBDSRegisters.dgdExtended[0, k].Value.ToString(), 16);
                if (ucBDSaux == register)
                {
                    tcasBDSRegisters.dgdExtended.ClearSelection();
                    tcasBDSRegisters.dgdExtended.Rows[k].Selected = true;
                    tcasBDSRegisters.dgdExtended.CurrentCell = tcasBDSRegisters.dgdExtended.Rows[k].Cells[1];
                    k = tcasBDSRegisters.dgdExtended.Rows.Count;
                }
            }
        }

        /// <summary>
        /// Walks cboMasks in order, skipping items whose names contain any of the listed position,
        /// velocity, identity or status phrases. The first remaining item for which the scenario
        /// returns no register rows for this intruder is selected and copied to dataSetBDSRegister.
        /// If every item is skipped or already used, the selection stays as it was.
        /// </summary>
        private void SetBDSRegisterNumber(Int16 inumber, string stypesquitter)
        {
            Type itypesquitter = typeof(eIType);
            eIType eIsquitter = eIType.Mode_S_Squitter;
            int iindex = 0;
            bool bfoundint = false;
            string stext = "";

            if (stypesquitter == Enum.GetName(itypesquitter, 0))
                eIsquitter = eIType.Mode_S_ELM_Squitter;
            if (stypesquitter == Enum.GetName(itypesquitter, 1))
                eIsquitter = eIType.Mode_S_Squitter;

            while (iindex < tcasBDSRegisters.cboMasks.Items.Count && !bfoundint)
            {
                stext = tcasBDSRegisters.cboMasks.Items[iindex].ToString();
                if (!stext.ToUpper().Contains("AIRBORNE POSITION") && !stext.ToUpper().Contains("SURFACE POSITION") && !stext.ToUpper().Contains("NO POSITION INFORMATION")
                    && !stext.ToUpper().Contains("VELOCITY OVER GROUND") && !stext.ToUpper().Contains("AIRSPEED AND HEADING")
                    && !stext.ToUpper().Contains("IDENT AND CATEGORY") && !stext.ToUpper().Contains("TARGET STATE AND STATUS") && !stext.ToUpper().Contains("AIRCRAFT OPERATIONAL STATUS"))
                {
                    DataRow[] drall = currentScenario.GetBDSRegisterFromMasks(inumber, stext, eIsquitter);
                    if (drall.Length <= 0)
                    {
                        bfoundint = true;

                        tcasBDSRegisters.cboMasks.SelectedIndex = iindex;
                        tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][0] = tcasBDSRegisters.cboMasks.SelectedItem.ToString();
                    }
                }
                iindex++;
            }
        }

        /// <summary>
        /// Adds the register for the selected mask to the scenario, then rebuilds the grid. Nothing
        /// is added unless a mask is selected, the mask template and the intruder's message row
        /// both exist, and the field collection built from the template is non-empty.
        /// </summary>
        private void AddBDSRegisterTable(int inumber, uint iaddress, string stypesquitter)
        {
            Type itypesquitter = typeof(eIType);
            eIType eIsquitter = eIType.Mode_S_Squitter;
            int itable=0;
            int irow = 0;
            int irowselected = -1;
            byte ucBDS1=0;
            byte ucBDS2=0;
            byte ucBDS1aux = 0;
            byte ucBDS2aux = 0;
            string sbinary="";
            string shexmessage="";
            uint uiicao24aux = 0;
            string[] sarrayplot = new string[tcasBDSRegisters.dgdExtended.Columns.Count];
            DataTable drexpected;

            Cursor = Cursors.WaitCursor;
            if (tcasBDSRegisters.cboMasks.SelectedItem != null)
            {
                if (stypesquitter == Enum.GetName(itypesquitter, 0))
                {
                    eIsquitter = eIType.Mode_S_ELM_Squitter;
                    itable = 3;
                }
                if (stypesquitter == Enum.GetName(itypesquitter, 1))
                {
                    eIsquitter = eIType.Mode_S_Squitter;
                    itable = 2;
                }

                DataRow[] drbdsregisters = tcasBDSRegisters.GetBDSRegisterFromMasks(tcasBDSRegisters.cboMasks.SelectedItem.ToString());

                DataRow[] drmessage = currentScenario.dataSetScenario.Tables[itable].Select("Number = " + inumber.ToString());

                if (drbdsregisters.Length > 0 && drmessage.Length > 0)
                {
                    Int16 iregister = Convert.ToInt16(drbdsregisters[0][0].ToString());
                    string strxreply = drbdsregisters[0][1].ToString();
                    // Column 2 of the template row must hold a byte array, or this cast throws.
                    drexpected = myContainer.GetMaskIDFieldsCollection(iregister, (byte[])drbdsregisters[0][2]);
                    if (drexpected.Rows.Count > 0)
                    {
                        byte ucI = Convert.ToByte(drbdsregisters[0][6].ToString());
                        currentScenario.CreateSelectedBDS((Int16)inumber, eIsquitter, iregister, strxreply, Convert.ToInt16(drbdsregisters[0][5].ToString()),
                            Convert.ToInt16(drbdsregisters[0][4].ToString()), drexpected, drmessage[0].ItemArray, ucI);

                        // Re-reads the intruder's full register list after CreateSelectedBDS so
                        // the grid includes the new entry.
                        drbdsregisters = currentScenario.GetBDSRegisterFromIntruder(inumber, eIsquitter);

                        tcasBDSRegisters.dgdExtended.Rows.Clear();

                        for (int k = 0; k < drbdsregisters.Length; k++)
                        {
                            ucBDS1 = Convert.ToByte(drbdsregisters[k][5].ToString());
                            ucBDS2 = Convert.ToByte(drbdsregisters[k][6].ToString());
                            // iregister is reused to hold register column 8, which is shown in
                            // grid column 8.
                            iregister = Convert.ToInt16(drbdsregisters[k][8].ToString());
                            ucI = Convert.ToByte(drbdsregisters[k][2]);

                            // Unlike PopulateBDSRegisterTable, column 4 is passed to
                            // SplitFrameMessage as stored, without patching fields from the
                            // message row.
                            mytools.SplitFrameMessage(iaddress, (uint) mytools.OwnModeSAA, ucBDS1, ucBDS2, drbdsregisters[k][4].ToString(), ref ucBDS1aux, ref ucBDS2aux, ref shexmessage, ref uiicao24aux, ref sbinary);

                            sarrayplot[0] = Convert.ToString((short)drbdsregisters[k][2], 16).PadLeft(2, '0').ToUpper();
                            sarrayplot[1] = drbdsregisters[k][1].ToString();
                            sarrayplot[2] = shexmessage.ToUpper();
                            sarrayplot[3] = Convert.ToString(uiicao24aux, 16).PadLeft(6, '0').ToUpper();
                            sarrayplot[4] = sbinary;

                            sarrayplot[5] = drbdsregisters[k][7].ToString();
                            sarrayplot[6] = ucBDS1.ToString();
                            sarrayplot[7] = ucBDS2.ToString();
                            sarrayplot[8] = iregister.ToString();

                            irow = tcasBDSRegisters.dgdExtended.Rows.Add(sarrayplot);

                            // Selects the first row whose name equals the template's name and
                            // whose register is not a default one. If no row qualifies,
                            // irowselected stays -1 and the grid is left with no selection.
                            if (!mytools.IsDefaultBDSRegister(ucI) && irowselected == -1 && drbdsregisters[k][1].ToString() == strxreply)
                            {
                                irowselected = irow;
                            }
                        }

                        tcasBDSRegisters.dgdExtended.ClearSelection();
                        if (tcasBDSRegisters.dgdExtended.Rows.Count > 0 && irowselected != -1)
                        {
                            tcasBDSRegisters.cboMasks.SelectedItem = tcasBDSRegisters.dgdExtended[1, irowselected].Value.ToString();
                            tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][0] = tcasBDSRegisters.cboMasks.SelectedItem;
                            tcasBDSRegisters.numRegisterNumber.Value = Convert.ToByte(tcasBDSRegisters.dgdExtended[0, irowselected].Value.ToString(), 16);
                            tcasBDSRegisters.dataSetBDSRegister.Tables[1].Rows[0][3] = tcasBDSRegisters.numRegisterNumber.Value;
                            tcasBDSRegisters.dgdExtended.Rows[irowselected].Selected = true;
                            tcasBDSRegisters.dgdExtended.CurrentCell = tcasBDSRegisters.dgdExtended.Rows[irowselected].Cells[1];
                        }
                    }
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
    }
}
