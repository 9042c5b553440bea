/*
 * Keeps an intruder's message schedule in step between the schedule grid on the tab page and the
 * scenario DataSet, where MLAT rows live in table 40, SLAT rows in table 41 and other message rows
 * in table 46. PopulateMSSCheduleTable loads the stored intervals into the grid and the numeric
 * editors, and the Add and Remove button handlers change only the grid. The Start and Stop editors
 * check each new time against the neighbouring intervals before writing it into the grid, and
 * UpdateIntruderMSSchedule deletes the stored rows for the mask and writes them again from the
 * grid. Most methods read the selected mask from row 0 of tpgeMLatMSSchedule.dataSetMSSchedule:
 * column 8 holds the mask ID, 12 the row ID, 15 the name, and 5 and 6 the default start and stop.
 * The editor handlers do not write back while ChangingRow is set.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.ServiceProcess;
using System.Resources;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using AlvaLor;
using DorbeVan;
using TPGEUtilities;
using PelsaDex;
using TrafficDisplay;


namespace PelsaDex 
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Intales modos S
        /// </summary>
        private void UpdateMLatOtherModeS()
        {
            ArrayList dataFinal = new ArrayList();
            // The wait cursor stays until the end of the method, where it becomes Hand or Default
            // depending on ActivatedTouchCtrls.
            this.Cursor = Cursors.WaitCursor;
            if (tpgeMLatOtherMS.dgdSquitter.CurrentRow != null)
            {
                // Nothing is sent unless the details grid has flagged an edited cell, so opening a
                // message without editing it leaves it as it was.
                if (tpgeMLatOtherMSDetails.CellValueChanged == true)
                {
                    // The intruder's AA numeric supplies the reference passed with the own-ship AA
                    // when the current message is rebuilt below.
                    uint iReference = (uint)tcasIntruder.numAA.Value;
                    int maskID = Convert.ToInt32(tpgeMLatOtherMS.dgdSquitter[6, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString());
                    Int16 mListIndex = Convert.ToInt16(tpgeMLatOtherMS.dgdSquitter[0, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString());
                    string maskName = tpgeMLatOtherMS.dgdSquitter[1, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString();
                    Int16 numIndex = Convert.ToInt16(tpgeMLatOtherMS.dgdSquitter[5, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString());
                    // The edited field table is handed to the container first, and the current
                    // message is updated from the details afterwards.
                    myContainer.UpdateDecodedFields((DataTable)tpgeMLatOtherMSDetails.dgdTxFields.DataSource);
                    tpgeMLatOtherMS.UpdateCurrentMessageFromDetails((uint)mytools.OwnModeSAA, iReference);
                }
            }
            this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Agrega elemento a la tabla de escenario
        /// </summary>
        /// <param name="inumber">intruder number</param>
        /// <param name="maskid">mask Id</param>
        /// <param name="stypesquitter">intruder type</param>
        /// <param name="enable">enable disable</param>
        /// <param name="rate">rate</param>
        /// <param name="starttime">star time</param>
        /// <param name="stoptime">stop time</param>
        /// <param name="ninterval">next interval</param>
        /// <param name="power">power</param>
        /// <param name="channel">channel</param>
        private void AddMSScheduleScenarioTable(int inumber, Int16 maskid, string stypesquitter, bool enable, double rate, double starttime, double stoptime, Int16 ninterval, double power, string channel)
        {
            // The type string is matched against enum names. Any string other than the SLAT name
            // keeps the default table 40.
            Type typeIntruderType = typeof(eIType);
            int tableIndex = 40;
            if (stypesquitter == Enum.GetName(typeIntruderType, eIType.SLATTXMSGONLY))
                tableIndex = 41;
            if (stypesquitter == Enum.GetName(typeIntruderType, eIType.MLATTXMSGONLY))
                tableIndex = 40;

            // Column 2 is filled from ninterval and column 8 is filled from it too.
            // UpdateIntruderMSSchedule puts the row ID in column 8 instead.
            DataRow newRow = currentScenario.dataSetScenario.Tables[tableIndex].NewRow();
            newRow[0] = inumber;
            newRow[1] = maskid;
            newRow[2] = ninterval;
            // The start and stop times are rounded to one decimal by a round trip through
            // invariant text, for example 12.37 becomes "12.4" and then 12.4. This matches the
            // "F1" text the grid shows.
            newRow[3] = Convert.ToDouble(starttime.ToString("F1", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            newRow[4] = Convert.ToDouble(stoptime.ToString("F1", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            newRow[5] = enable;
            newRow[6] = rate;
            newRow[7] = power;
            newRow[8] = ninterval;
            newRow[9] = channel;
            // Column 10 takes the mask's display name from the container, looked up by mask ID.
            newRow[10] = myContainer.GetMaskIDName(maskid);
            currentScenario.dataSetScenario.Tables[tableIndex].Rows.Add(newRow);
        }
        /// <summary>
        /// actualiza el schedule del intruder
        /// </summary>
        private void UpdateIntruderMSSchedule()
        {
            // These defaults mean that an empty or unrecognised type selection is handled as MLAT
            // with table 40.
            Type typeIntruderType = typeof(eIType);
            eIType intruderType = eIType.MLATTXMSGONLY;
            int tableIndex = 40;
            DataRow newRow = null;
            Int16 inumber = 0;
            int maskIDComp = 0;
            string nameTest = "";

            this.Cursor = Cursors.WaitCursor;
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeIntruderType, eIType.SLATTXMSGONLY))
                {
                    intruderType = eIType.SLATTXMSGONLY;
                    tableIndex = 41;
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeIntruderType, eIType.MLATTXMSGONLY))
                {
                    intruderType = eIType.MLATTXMSGONLY;
                    tableIndex = 40;
                }
            }
            // The scenario resolves the internal intruder number from the type, the intruder and
            // reference numerics and the selected channel. Every filter below uses that number.
            inumber = currentScenario.GetINumber(intruderType,
                                                 (Int16)tcasIntruder.numIntruder.Value,
                                                 (Int16)tcasIntruder.numIReference.Value,
                                                 currentScenario.cboChannel.SelectedItem.ToString());

            DataRow[] rows;
            switch (intruderType)
            {
                case eIType.SLATTXMSGONLY:
                    // SLAT masks come in ODD/EVEN pairs. Editing the ODD mask finds the EVEN
                    // squitter of the same intruder, removes its schedule and records its mask ID
                    // (column 7) and name (column 3), so the same grid can be written to it again
                    // after the main loop.
                    if (tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][15].ToString().ToUpper().Contains("ODD"))
                    {
                        rows = currentScenario.SelectSquitters("INumber = " + inumber + " And Name like " + "'" + "%EVEN%" + "'", intruderType);
                        if (rows.Length > 0)
                        {
                            // A mask ID that fails to parse becomes 0. That value also blocks the
                            // paired copy.
                            maskIDComp = (Int32.TryParse(rows[0][7].ToString(), out int outID)) ? outID : 0;
                            nameTest = rows[0][3].ToString();
                            currentScenario.RemoveMSSchedule("INumber = " + inumber + " And MaskID = " + maskIDComp, intruderType);
                        }
                    }
                    // This mirrors the ODD branch: editing the EVEN mask clears and records the
                    // paired ODD mask.
                    if (tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][15].ToString().ToUpper().Contains("EVEN"))
                    {
                        rows = currentScenario.SelectSquitters("INumber = " + inumber + " And Name like " + "'" + "%ODD%" + "'", intruderType);
                        if (rows.Length > 0)
                        {
                            maskIDComp = (Int32.TryParse(rows[0][7].ToString(), out int outID)) ? outID : 0;
                            nameTest = rows[0][3].ToString();
                            currentScenario.RemoveMSSchedule("INumber = " + inumber + " And MaskID = " + maskIDComp, intruderType);
                        }
                    }
                    // The selected mask's own rows are always cleared before the grid is written
                    // back, so repeated saves do not pile up duplicate intervals.
                    currentScenario.RemoveMSSchedule("INumber = " + inumber + " And MaskID = " + tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][8], intruderType);
                    break;

                case eIType.MLATTXMSGONLY:
                    // For MLAT only rows matching both the mask and the row ID (column 12) are
                    // removed. Other rows of the same mask that carry different row IDs stay in
                    // the table.
                    currentScenario.RemoveMSSchedule("INumber = " + inumber +
                                                     " And MaskID = " + tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][8] +
                                                     " And RowID = " + tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][12], intruderType);
                    break;
            }

            // Each grid row becomes one scenario row. Grid columns 0 to 6 are interval number,
            // start, stop, enable, power, rate and channel. The row is tagged with the mask ID,
            // row ID and mask name from the mask row.
            for (int i = 0; i < tpgeMLatMSSchedule.dgdSchedule.Rows.Count; i++)
            {
                newRow = currentScenario.dataSetScenario.Tables[tableIndex].NewRow();
                newRow[0] = inumber;
                // A mask ID that fails to parse is stored as 0 rather than stopping the save.
                newRow[1] = (Int32.TryParse(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][8].ToString(),
                                                   out int outID)) ? outID : 0;
                newRow[2] = (Int16.TryParse(tpgeMLatMSSchedule.dgdSchedule[0, i].Value.ToString(),
                                                   out Int16 outCount)) ? outCount : (Int16)0;
                // The enable flag is true only when the grid cell contains "YES" in any letter
                // case, which is the "Yes"/"No" text the populate and add methods write.
                newRow[5] = (tpgeMLatMSSchedule.dgdSchedule[3, i].Value.ToString().ToUpper().Contains("YES")) ? true : false;
                // An unparsable start falls back to 0.0 and an unparsable stop to the scenario run
                // duration. The interval then covers the run from the beginning or to the end.
                newRow[3] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[1, i].Value.ToString(),
                                            out double outDouble0)) ? outDouble0 : 0.0;
                newRow[4] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[2, i].Value.ToString(),
                                            out double outDouble1)) ? outDouble1 : mytools.ScenarioRunTimeDuration;
                // Rate and power are parsed with the invariant culture and fall back to 0.5 and
                // -50.0 when the cell is not a number.
                newRow[6] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[5, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture,
                                              out double outDouble2)) ? outDouble2 : (double)0.5;
                newRow[7] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[4, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture,
                                             out double outDouble3)) ? outDouble3 : (double)-50.0;
                newRow[8] = (Int16.TryParse(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString(),
                                            out Int16 outRowID)) ? outRowID : (Int16)0;
                newRow[9] = tpgeMLatMSSchedule.dgdSchedule[6, i].Value.ToString();
                // Column 10 keeps the mask name from column 15, the same text the ODD/EVEN test
                // above searches.
                newRow[10] = tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][15].ToString();
                currentScenario.dataSetScenario.Tables[tableIndex].Rows.Add(newRow);

            }
            // The second pass runs only when a paired SLAT mask was found with a positive ID. It
            // writes the same intervals again under the pair's mask ID and name, so ODD and EVEN
            // keep identical schedules.
            if ((nameTest.Length > 0) && (maskIDComp > 0))
            {
                for (int i = 0; i < tpgeMLatMSSchedule.dgdSchedule.Rows.Count; i++)
                {
                    newRow = currentScenario.dataSetScenario.Tables[tableIndex].NewRow();
                    newRow[0] = inumber;
                    newRow[1] = maskIDComp;
                    newRow[2] = (Int16.TryParse(tpgeMLatMSSchedule.dgdSchedule[0, i].Value.ToString(),
                                                   out Int16 outCount)) ? outCount : (Int16)0;
                    newRow[5] = (tpgeMLatMSSchedule.dgdSchedule[3, i].Value.ToString().ToUpper().Contains("YES")) ? true : false;
                    newRow[3] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[1, i].Value.ToString(),
                                                out double outDouble0)) ? outDouble0 : 0.0;
                    newRow[4] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[2, i].Value.ToString(),
                                                out double outDouble1)) ? outDouble1 : mytools.ScenarioRunTimeDuration;
                    newRow[6] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[5, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture,
                                                  out double outDouble2)) ? outDouble2 : (double)0.5;
                    newRow[7] = (Double.TryParse(tpgeMLatMSSchedule.dgdSchedule[4, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture,
                                                 out double outDouble3)) ? outDouble3 : (double)-50.0;
                    newRow[8] = (Int16.TryParse(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString(),
                                                out Int16 outRowID)) ? outRowID : (Int16)0;

                    newRow[9] = tpgeMLatMSSchedule.dgdSchedule[6, i].Value.ToString();
                    newRow[10] = nameTest;
                    currentScenario.dataSetScenario.Tables[tableIndex].Rows.Add(newRow);
                }
            }
            this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// PopulateMSSCheduleTable
        /// </summary>
        private void PopulateMSSCheduleTable(int inumber, double starttime, double stoptime, int maskid, double rate, long rowid, string maskname, string stypesquitter)
        {
            Type typeIntruderType = typeof(eIType);
            int iRowMask = 0;
            // A single buffer sized to the grid's column count is reused for every row. Rows.Add
            // copies its values into new cells, so the next row's values do not overwrite earlier
            // rows.
            string[] RowDatagrid = new string[tpgeMLatMSSchedule.dgdSchedule.Columns.Count];
            eIType intruderType = eIType.MLATTXMSGONLY;
            this.Cursor = Cursors.WaitCursor;
            if (stypesquitter == Enum.GetName(typeIntruderType, eIType.SLATTXMSGONLY))
                intruderType = eIType.SLATTXMSGONLY;
            if (stypesquitter == Enum.GetName(typeIntruderType, eIType.MLATTXMSGONLY))
                intruderType = eIType.MLATTXMSGONLY;
            // The stored intervals for this intruder, mask and row ID are fetched, and the grid is
            // cleared so the new set replaces the old one rather than being appended.
            DataRow[] rows = currentScenario.GetMSScheduleFromIntruder(inumber, maskid, rowid, intruderType);
            tpgeMLatMSSchedule.dgdSchedule.Rows.Clear();
            for (int i = 0; i < rows.Length; i++)
            {
                // The direct casts need column 2 to hold a boxed Int16 and columns 3, 4 and 6 to
                // hold boxed doubles. A value of another type throws InvalidCastException.
                RowDatagrid[0] = Convert.ToString((Int16)rows[i][2]);
                RowDatagrid[1] = ((Double)rows[i][3]).ToString("F1", CultureInfo.InvariantCulture);
                RowDatagrid[2] = ((Double)rows[i][4]).ToString("F1", CultureInfo.InvariantCulture);
                // Stored booleans are shown as "Yes"/"No", which is the text
                // UpdateIntruderMSSchedule looks for when it reads the grid back.
                RowDatagrid[3] = ((Convert.ToString(rows[i][5]).ToUpper().Contains("TRUE")) ? "Yes" : "No");
                // The displayed power is not the stored value as it is. It goes through
                // GetCorrectPower together with columns 11 and 10 of the mask row, and is shown
                // with no decimals.
                RowDatagrid[4] = mytools.GetCorrectPower(Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][11]),
                                                                                                           Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][10]),
                                                                                                           Convert.ToDouble(rows[i][7])).ToString("F0", CultureInfo.InvariantCulture);
                RowDatagrid[5] = ((Double)rows[i][6]).ToString("F1", CultureInfo.InvariantCulture);
                RowDatagrid[6] = Convert.ToString(rows[i][9]);
                tpgeMLatMSSchedule.dgdSchedule.Rows.Add(RowDatagrid);
            }
            // The editors always show the first interval (iRowMask stays 0), and they are left
            // unchanged when no intervals exist.
            if (rows.Length > 0)
            {
                tpgeMLatMSSchedule.chkEnable.Checked = Convert.ToBoolean(rows[iRowMask][5]);
                tpgeMLatMSSchedule.numStart.Value = Convert.ToDouble(rows[iRowMask][3].ToString());
                tpgeMLatMSSchedule.numStop.Value = Convert.ToDouble(rows[iRowMask][4].ToString());
                tpgeMLatMSSchedule.numRate.Value = Convert.ToDouble(rows[iRowMask][6].ToString());
                tpgeMLatMSSchedule.numPowerSquitter.Value = Convert.ToDouble(rows[iRowMask][7].ToString());
            }
            tpgeMLatMSSchedule.dgdSchedule.ClearSelection();
            // The first row is selected and its Enable cell (column 3) is made current, so the
            // editors and the highlighted row match.
            if (tpgeMLatMSSchedule.dgdSchedule.Rows.Count > 0)
            {
                tpgeMLatMSSchedule.dgdSchedule.Rows[iRowMask].Selected = true;
                tpgeMLatMSSchedule.dgdSchedule.CurrentCell = tpgeMLatMSSchedule.dgdSchedule.Rows[iRowMask].Cells[3];
            }
            // The third argument is true when the mask name mentions velocity over ground or
            // airspeed and heading. Enabling depends on whether any interval is loaded.
            tpgeMLatMSSchedule.SetEnableControls((tpgeMLatMSSchedule.dgdSchedule.Rows.Count > 0), tcasIntruder.cboType.SelectedItem.ToString(),
                                                  ((maskname.ToUpper().Contains("VELOCITY OVER GROUND")) || (maskname.ToUpper().Contains("AIRSPEED AND HEADING"))),
                                                  true, true);
            this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Appends one new interval to the grid only. The scenario tables change only when
        /// UpdateIntruderMSSchedule copies the grid. The new interval starts 0.1 after the last
        /// stop and runs to the mask's default stop.
        /// </summary>
        private void AddMSScheduleDataGrid(int maskid, Int16 rowid, string stypesquitter, double power)
        {
            Type typeIntruderType = typeof(eIType);
            eIType intruderType = eIType.MLATTXMSGONLY;
            int iRow = -1;
            Int16 iCount = 1;
            double startTimeValue = 0.0;
            string[] RowDatagrid = new string[tpgeMLatMSSchedule.dgdSchedule.Columns.Count];
            if (stypesquitter == Enum.GetName(typeIntruderType, eIType.SLATTXMSGONLY))
                intruderType = eIType.SLATTXMSGONLY;
            if (stypesquitter == Enum.GetName(typeIntruderType, eIType.MLATTXMSGONLY))
                intruderType = eIType.MLATTXMSGONLY;

            Int16 inumber = currentScenario.GetINumber(intruderType,
                                                 (Int16)tcasIntruder.numIntruder.Value,
                                                 (Int16)tcasIntruder.numIReference.Value,
                                                 currentScenario.cboChannel.SelectedItem.ToString());

            // With existing rows, the last row's stop must be below the mask's default stop. For
            // example, a last stop of 30.0 and a default stop of 60.0 give a new row from 30.1 to
            // 60.0 numbered rows+1. A last stop of 60.0 shows a message and adds nothing.
            if (tpgeMLatMSSchedule.dgdSchedule.Rows.Count > 0)
            {
                if (Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule.Rows[tpgeMLatMSSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) <
                    Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()))
                    startTimeValue = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule.Rows[tpgeMLatMSSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) + (double)0.1;
                else
                {
                    MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the last schedule added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                iCount = (Int16)(tpgeMLatMSSchedule.dgdSchedule.Rows.Count + 1);
            }
            else
            {
                // An empty grid starts the first interval at the mask's default start (column 5),
                // numbered 1.
                startTimeValue = Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][5].ToString());
            }

            // The rate is taken from column 8 of the first squitter row for this mask. If no
            // squitter matches, rows[0] throws and the Add handler's catch resets the button.
            DataRow[] rows = currentScenario.SelectSquitters("INumber = " + inumber +
                                                             " And MaskID = " + maskid,
                                                             intruderType);

            RowDatagrid[0] = iCount.ToString();
            RowDatagrid[1] = startTimeValue.ToString("F1", CultureInfo.InvariantCulture);
            RowDatagrid[2] = Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()).ToString("F1", CultureInfo.InvariantCulture);
            RowDatagrid[3] = "Yes";
            RowDatagrid[5] = Convert.ToDouble(rows[0][8].ToString()).ToString("F1", CultureInfo.InvariantCulture);
            // Power is written with default invariant formatting rather than "F1", so it keeps any
            // decimals it has.
            RowDatagrid[4] = power.ToString(CultureInfo.InvariantCulture);
            RowDatagrid[6] = currentScenario.cboChannel.SelectedItem.ToString();
            // Rows.Add returns the new row's index, which is used to select it and to fill the
            // editors with the same values.
            iRow = tpgeMLatMSSchedule.dgdSchedule.Rows.Add(RowDatagrid);
            tpgeMLatMSSchedule.dgdSchedule.ClearSelection();
            if (tpgeMLatMSSchedule.dgdSchedule.Rows.Count > 0 && (iRow != -1))
            {
                tpgeMLatMSSchedule.dgdSchedule.Rows[iRow].Selected = true;
                tpgeMLatMSSchedule.dgdSchedule.CurrentCell = tpgeMLatMSSchedule.dgdSchedule.Rows[iRow].Cells[3];
                tpgeMLatMSSchedule.chkEnable.Checked = true;
                tpgeMLatMSSchedule.numStart.Value = startTimeValue;
                tpgeMLatMSSchedule.numStop.Value = Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString());
                tpgeMLatMSSchedule.numRate.Value = Convert.ToDouble(rows[0][8].ToString());
                tpgeMLatMSSchedule.numPowerSquitter.Value = power;
            }
        }

        #region Handle Events for Controls
        /// <summary>
        /// Maneja evento de los botones add add other msonly
        /// </summary>
        /// <param name="sender">Button</param>
        private void HandleEventMSSchedAddOnTextChanged(object sender, EventArgs e)
        {
            // The button's text acts as a state signal. Work happens only when the text contains
            // "Adding". Setting it back to "Add" raises TextChanged again, but "Add" does not
            // contain "Adding", so the handler does not run twice.
            Button buttonSend = (Button)sender;
            try
            {
                if (buttonSend.Text.ToString().Contains("Adding"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Mask ID (column 8), row ID (column 12), the intruder type text and the
                    // intruder power come from the mask row and intruder controls. Any conversion
                    // failure goes to the catch below.
                    AddMSScheduleDataGrid(Convert.ToInt32(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][8].ToString()),
                                          Convert.ToInt16(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString()),
                                          tcasIntruder.cboType.SelectedItem.ToString(),
                                          tcasIntruder.numPowerSquitter.Value);
                    // Controls are enabled with true for "has rows" because a row has just been
                    // added. The velocity/airspeed flag comes from the mask name in column 15.
                    tpgeMLatMSSchedule.SetEnableControls(true,
                                                          tcasIntruder.cboType.SelectedItem.ToString(),
                                                          ((tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][15].ToString().ToUpper().Contains("VELOCITY OVER GROUND")) ||
                                                            (tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][15].ToString().ToUpper().Contains("AIRSPEED AND HEADING"))),
                                                          true, true);
                    ThruCollectionForEnablingSoftKeys();
                    this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
                    buttonSend.Text = "Add";
                    // Column 0 of currentDataSet row 0 mirrors the Add button text and is kept
                    // equal to it on both success and failure.
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception exMsg)
            {
                string sTest = exMsg.Message;
                // Any exception from the add resets the button and its mirrored text, so a later
                // press can start a new add.
                buttonSend.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Maneja evento de los botones remove del elemento seleccionado a la tabla of intruder
        /// </summary>
        /// <param name="sender">Button</param>
        private void HandleEventMSSchedRemoveOnTextChanged(object sender, EventArgs e)
        {
            Button buttonSend = (Button)sender;
            try
            {
                // As with Add, the text "Removing" starts the work. If CurrentRow is null, reading
                // Index throws and the catch restores "Remove".
                if (buttonSend.Text.ToString().Contains("Removing"))
                {
                    int iRow = tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index;
                    DialogResult tagResult;
                    string tag = "Are you sure want to remove the schedule selected?";
                    tagResult = MessageBox.Show(tag, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (tagResult == DialogResult.Yes)
                    {
                        tpgeMLatMSSchedule.dgdSchedule.Rows.RemoveAt(iRow);
                        // Interval numbers in column 0 are rewritten from 1 upward, so removing
                        // row 2 of 4 leaves 1, 2, 3 with no gap.
                        for (int i = 0; i < tpgeMLatMSSchedule.dgdSchedule.Rows.Count; i++)
                        {
                            tpgeMLatMSSchedule.dgdSchedule[0, i].Value = ((Int16)(i + 1)).ToString();
                        }
                        buttonSend.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                        // Only the grid changes here. The stored schedule changes when
                        // UpdateIntruderMSSchedule copies the grid.
                        tpgeMLatMSSchedule.SetEnableControls((tpgeMLatMSSchedule.dgdSchedule.Rows.Count > 0), "Dynamic", false, true, true);
                        ThruCollectionForEnablingSoftKeys();
                    }
                    else
                    {
                        // Answering No leaves the grid untouched and only restores the button and
                        // its mirrored text.
                        buttonSend.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception exMsg)
            {
                string sTest = exMsg.Message;
                buttonSend.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }
        }

        /// <summary>
        /// The Tag must be comma-separated text with at least three parts. Part 1 is parsed as a
        /// number and part 2 must be non-empty, or nothing is written.
        /// </summary>
        private void HandleEventMSSchedEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkboxSend = (CheckBox)sender;
            string[] strTag = checkboxSend.Tag.ToString().Split(',');
            int iExtra = Convert.ToInt16(strTag[1]);
            string nameInstrument = strTag[2];
            if ((iExtra >= 0) && (nameInstrument.Length > 0))
            {
                // While ChangingRow is set, the checkbox value is not pushed into its bound
                // source.
                if (tpgeMLatMSSchedule.ChangingRow == false)
                {
                    checkboxSend.DataBindings["Checked"].WriteValue();
                    // The bound value is written first and then AcceptChanges marks every row in
                    // currentDataSet as unchanged.
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same Tag and ChangingRow checks as the enable handler, and commits the power
        /// editor's bound value.
        /// </summary>
        private void HandleEventMSSchedPowerSquitterOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit neSend = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] strTag = neSend.Tag.ToString().Split(',');
            int iExtra = Convert.ToInt16(strTag[1]);
            string nameInstrument = strTag[2];
            if ((iExtra >= 0) && (nameInstrument.Length > 0))
            {
                if (tpgeMLatMSSchedule.ChangingRow == false)
                {
                    neSend.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }

        }

        /// <summary>
        /// Uses the same Tag and ChangingRow checks as the enable handler, and commits the rate
        /// editor's bound value.
        /// </summary>
        private void HandleEventMSSchedRateOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit neSend = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] strTag = neSend.Tag.ToString().Split(',');
            int iExtra = Convert.ToInt16(strTag[1]);
            string nameInstrument = strTag[2];
            if ((iExtra >= 0) && (nameInstrument.Length > 0))
            {
                if (tpgeMLatMSSchedule.ChangingRow == false)
                {
                    neSend.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Validates a new start time for the current grid row before accepting it. A rejected
        /// value shows a message and restores the grid's start time to the editor.
        /// </summary>
        private void HandleEventMSSchedStartOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit neSend = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] strTag = neSend.Tag.ToString().Split(',');
            int iExtra = Convert.ToInt16(strTag[1]);
            string nameInstrument = strTag[2];
            double startPrevTime = 0.0;
            double stopPrevTime = 0.0;
            double stopNextTime = 0.0;
            bool bEnable = false;
            if ((iExtra >= 0) && (nameInstrument.Length > 0))
            {
                if (tpgeMLatMSSchedule.ChangingRow == false)
                {
                    if (tpgeMLatMSSchedule.dgdSchedule.CurrentRow != null)
                    {
                        // The start must be below the current stop from column 4 of the mask row.
                        // A first row needs nothing more.
                        stopPrevTime = Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][4]);
                        if (neSend.Value < stopPrevTime)
                        {
                            // A later row must start after the previous row's start and stop. A
                            // row in the middle must also start before the next row's start
                            // (column 1, held in stopNextTime). With rows 0.0–10.0, 10.1–20.0 and
                            // 20.1–30.0, a start of 15.0 for the middle row passes and 5.0 fails.
                            if (tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index > 0)
                            {
                                startPrevTime = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                                stopPrevTime = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[2, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                                if (tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index < (tpgeMLatMSSchedule.dgdSchedule.Rows.Count - 1))
                                {
                                    stopNextTime = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                                    if ((neSend.Value > stopPrevTime) && (neSend.Value > startPrevTime) && (neSend.Value < stopNextTime))
                                        bEnable = true;
                                }
                                else
                                    if ((neSend.Value > startPrevTime) && (neSend.Value > stopPrevTime))
                                    bEnable = true;
                            }
                            else
                                bEnable = true;
                        }
                        if (bEnable == true)
                        {
                            // An accepted value is stored in the grid as "F1" text and pushed
                            // through the editor's binding, so the grid and the data source agree.
                            tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index].Value =
                                neSend.Value.ToString("F1", CultureInfo.InvariantCulture);
                            neSend.DataBindings["Value"].WriteValue();
                            currentDataSet.AcceptChanges();
                        }
                        else
                        {
                            MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // On rejection the editor and column 3 of the mask row both go back to
                            // the start time shown in the grid.
                            neSend.Value = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                            tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][3] =
                                Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                            currentDataSet.AcceptChanges();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates a new stop time for the current grid row against the current start and the
        /// neighbouring rows. The reject path works like the start handler's, using grid column 2
        /// and mask row column 4.
        /// </summary>
        private void HandleEventMSSchedStopOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit neSend = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] strTag = neSend.Tag.ToString().Split(',');
            int iExtra = Convert.ToInt16(strTag[1]);
            string nameInstrument = strTag[2];
            double startPrevTime = 0.0;
            double stopPrevTime = 0.0;
            double startNextTime = 0.0;
            double stopNextTime = 0.0;
            bool bEnable = false;
            if ((iExtra >= 0) && (nameInstrument.Length > 0))
            {
                if (tpgeMLatMSSchedule.ChangingRow == false)
                {
                    if (tpgeMLatMSSchedule.dgdSchedule.CurrentRow != null)
                    {
                        // The stop must exceed the current start from column 3 of the mask row.
                        // Otherwise the value is rejected at once.
                        startPrevTime = Convert.ToDouble(tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][3]);
                        if (neSend.Value > startPrevTime)
                        {
                            // A middle row's stop must be above the previous stop and below both
                            // the next row's start and stop. A last row's stop only has to exceed
                            // the previous row's start.
                            if (tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index > 0)
                            {
                                stopPrevTime = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[2, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                                startPrevTime = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                                if (tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index < (tpgeMLatMSSchedule.dgdSchedule.Rows.Count - 1))
                                {
                                    stopNextTime = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[2, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                                    startNextTime = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                                    if ((neSend.Value < startNextTime) && (neSend.Value > stopPrevTime) && (neSend.Value < stopNextTime))
                                        bEnable = true;
                                }
                                else
                                    if ((neSend.Value > startPrevTime))
                                        bEnable = true;
                            }
                            else
                                if (tpgeMLatMSSchedule.dgdSchedule.Rows.Count > 1)
                            {
                                double nextStart = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[1, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                                if (neSend.Value < nextStart)
                                    bEnable = true;
                            }
                            else
                                bEnable = true;
                        }
                        if (bEnable == true)
                        {
                            // An accepted stop is stored in grid column 2 as "F1" text and pushed
                            // through the editor's binding.
                            tpgeMLatMSSchedule.dgdSchedule[2, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index].Value =
                                neSend.Value.ToString("F1", CultureInfo.InvariantCulture);
                            neSend.DataBindings["Value"].WriteValue();
                            currentDataSet.AcceptChanges();
                        }
                        else
                        {
                            MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // On rejection the editor and column 4 of the mask row both go back to
                            // the stop time shown in the grid.
                            neSend.Value = Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[2, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                            tpgeMLatMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][4] =
                                Convert.ToDouble(tpgeMLatMSSchedule.dgdSchedule[2, tpgeMLatMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                            currentDataSet.AcceptChanges();
                        }
                    }
                }
            }
        }

        #endregion

        #region Handle Evento for schedule

        private void HandleEventMSScheduleOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgd = (DataGridView)sender;
        }
        private void HandleEventMSScheduleOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Agrega elemento a la tabla de escenario
        /// </summary>
        /// <param name="inumber">intruder number</param>
        /// <param name="mnumber">mask ID</param>
        /// <param name="enable">enable o disable</param>
        /// <param name="rate">rate</param>
        /// <param name="starttime">star time</param>
        /// <param name="stoptime">stop time</param>
        /// <param name="ninterval">interval</param>
        /// <param name="power">power</param>
        private void AddOtherMSScheduleScenarioTable(int inumber, Int16 mnumber, bool enable, double rate, double starttime, double stoptime, Int16 ninterval, double power)
        {
            // Other-message schedules go to table 46. Unlike AddMSScheduleScenarioTable, the times
            // are stored without rounding and only columns 0 to 7 are filled.
            int tableIndex = 46;


            DataRow newRow = currentScenario.dataSetScenario.Tables[tableIndex].NewRow();
            newRow[0] = inumber;
            newRow[1] = mnumber;
            newRow[2] = ninterval;
            newRow[3] = starttime;
            newRow[4] = stoptime;
            newRow[5] = enable;
            newRow[6] = rate;
            newRow[7] = power;
            currentScenario.dataSetScenario.Tables[tableIndex].Rows.Add(newRow);
        }

    }
}
