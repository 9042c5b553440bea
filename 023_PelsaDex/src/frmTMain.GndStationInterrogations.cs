/*
 * Handles edits on the main form's waypoint, ground station and ground interrogation panels. Each
 * control event parses the control's Tag, skips work while the panel's ChangingRow flag is raised,
 * and pushes the value through the control's data binding before committing currentDataSet with
 * AcceptChanges. Station changes then go to currentScenario through UpdateGndStationData, after
 * station start and stop times are checked against the station's interrogations. Interrogations
 * are created in the scenario and the grid together. UpdateGndInterrogations later rebuilds
 * scenario table 17 from the grid, so the grid's column layout must match what both sides read and
 * write.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using DorbeVan;
using TPGEUtilities;
using AlvaLor;
using GarneVik;
using TPGEMessage;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using SYTATIX;
using TPGEFruitPower;
using TPGEExportData;

#endregion

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies a changed bearing into column 6 of the selected waypoint grid row as whole-number
        /// text. It then writes the value through the control's Value binding and commits.
        /// </summary>
        private void HandleEventRPWBearingOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            // The Tag is comma-separated text: part 1 must parse as a short and part 2 is a label,
            // and the handler acts only when the number is zero or more and the label is
            // non-empty. A Tag with fewer than three parts throws IndexOutOfRangeException, and a
            // non-numeric part 1, or one outside the short range, makes Convert.ToInt16 throw.
            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                // ChangingRow is raised while the waypoint panel loads a row, so values set by
                // code are not written back. IsBinding is false while the binding is suspended,
                // and then nothing is written.
                if (!this.tcasPosWaypoints.ChangingRow && nmerico.DataBindings["Value"].IsBinding)
                {
                    if (this.tcasPosWaypoints.dgdPosWaypoints.CurrentRow != null)
                    {
                        // F0 rounds to a whole number in invariant culture, so 123.6 is shown as
                        // "124".
                        this.tcasPosWaypoints.dgdPosWaypoints[6, PosWaypointGridRowSelectedIndex()].Value = nmerico.Value.ToString("F0", CultureInfo.InvariantCulture);
                    }

                    // WriteValue pushes the control value into its bound source first.
                    // AcceptChanges then commits every pending change in currentDataSet, leaving
                    // its rows Unchanged.
                    nmerico.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Same steps as the bearing handler, but the range goes into grid column 7 with three
        /// decimals, so 12.34567 is shown as "12.346".
        /// </summary>
        private void HandleEventRPWRangeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasPosWaypoints.ChangingRow && nmerico.DataBindings["Value"].IsBinding)
                {
                    if (this.tcasPosWaypoints.dgdPosWaypoints.CurrentRow != null)
                    {
                        this.tcasPosWaypoints.dgdPosWaypoints[7, PosWaypointGridRowSelectedIndex()].Value = nmerico.Value.ToString("F3", CultureInfo.InvariantCulture);
                    }

                    nmerico.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Only commits the waypoint index through its binding. Unlike bearing and range, it has no
        /// IsBinding check and leaves the grid untouched.
        /// </summary>
        private void HandleEventWPIndexOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasPosWaypoints.ChangingRow)
                {
                    nmerico.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Loads station gndnumber into the single row of the station panel's table. Enable, start,
        /// stop and columns 7 and 8 are taken from columns 1 to 5 of a scenario row with that
        /// number. With no matching row, only the station number control changes.
        /// </summary>
        private void PopulateGroundStationTable(int gndnumber)
        {
            int MyIndex = 0;

            this.Cursor = Cursors.WaitCursor;
            DataRow[] drows = currentScenario.GetGndStationsFromNumber(gndnumber);

            tcasGndStation.numGndStation.Value = gndnumber;

            // Every pass reads index MyIndex, which stays 0, so the values written are those of
            // the first matching row whatever the count.
            for (int i = 0; i < drows.Length; i++)
            {
                //Load data into table of grid ground station.
                {
                    this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][5] = gndnumber;
                    this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][0] = Convert.ToBoolean(drows[MyIndex][1]);
                    this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][1] = Convert.ToDouble(drows[MyIndex][2].ToString());
                    this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][2] = Convert.ToDouble(drows[MyIndex][3].ToString());
                    this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][7] = drows[MyIndex][4];
                    this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][8] = drows[MyIndex][5];
                }
            }
            // The cursor returns to the hand when touch controls are active, otherwise to the
            // default, as in the other methods here that show a wait cursor.
            this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);

        }

        /// <summary>
        /// Copies the station panel's enable flag, start, stop and selected mask name into columns
        /// 1, 2, 3 and 5 of every scenario row for the displayed station number.
        /// </summary>
        private void UpdateScenarioGndStation()
        {
            this.Cursor = Cursors.WaitCursor;

            // GndStationsEnable runs before the rows are edited, so numGndEnable reflects the rows
            // as they were before this copy.
            currentScenario.numGndEnable.Value = currentScenario.GndStationsEnable();
            System.Data.DataRow[] dRows = currentScenario.GetGndStationsFromNumber((int)this.tcasGndStation.numGndStation.Value);

            for (int i = 0; i < dRows.Length; i++)
            {
                // BeginEdit and EndEdit group the four assignments, deferring the row's change
                // events and constraint checks until EndEdit.
                dRows[i].BeginEdit();
                dRows[i][1] = this.tcasGndStation.chkEnable.Checked;
                dRows[i][2] = Convert.ToDouble(this.tcasGndStation.numStart.Value.ToString());
                dRows[i][3] = Convert.ToDouble(this.tcasGndStation.numStop.Value.ToString());
                // A mask must be selected, since a null SelectedItem makes ToString throw.
                dRows[i][5] = this.tcasGndStation.cboMasks.SelectedItem.ToString();
                dRows[i].EndEdit();
            }

            this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Rewrites every interrogation of the displayed station from row maskindex of the mask
        /// table, dataSetGndStation.Tables[2]. Mask columns 0, 1, 4 and 5 go to interrogation
        /// columns 7, 3, 5 and 4.
        /// </summary>
        private void UpdateGndInterrogationsFrame(int maskindex)
        {
            this.Cursor = Cursors.WaitCursor;
            System.Data.DataRow[] dRows = currentScenario.GetInterrogationFromGndStation((int)this.tcasGndStation.numGndStation.Value);

            for (int i = 0; i < dRows.Length; i++)
            {
                dRows[i].BeginEdit();
                // maskindex must be a valid row of Tables[2], or the row lookup throws.
                dRows[i][7] = Convert.ToInt16(this.tcasGndStation.dataSetGndStation.Tables[2].Rows[maskindex][0].ToString());
                dRows[i][3] = this.tcasGndStation.dataSetGndStation.Tables[2].Rows[maskindex][1].ToString();
                dRows[i][5] = Convert.ToByte(this.tcasGndStation.dataSetGndStation.Tables[2].Rows[maskindex][4].ToString());
                dRows[i][4] = Convert.ToByte(this.tcasGndStation.dataSetGndStation.Tables[2].Rows[maskindex][5].ToString());
                // Column 2 gets the panel's frame as hex, built for OwnModeSAA, and is written
                // before column 1 because column 1 is derived from that stored hex text, with mask
                // column 4 as the second GetBinFormat argument.
                dRows[i][2] = mytools.GetHexFormat(this.tcasGndStation.GetFrameMessage((uint)mytools.OwnModeSAA));
                dRows[i][1] = mytools.GetBytes(mytools.GetBinFormat(dRows[i][2].ToString(), Convert.ToByte(this.tcasGndStation.dataSetGndStation.Tables[2].Rows[maskindex][4].ToString())));
                dRows[i].EndEdit();
            }

            this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Accepts a new station start time only if no interrogation of the station starts before
        /// it. If one does, the old value is restored.
        /// </summary>
        private void HandleEventGndStartOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndStation.ChangingRow)
                {
                    // The filter embeds both numbers in invariant culture, as the filter parser
                    // expects.
                    string MyFilter = "GNumber = " + this.tcasGndStation.numGndStation.Value.ToString(CultureInfo.InvariantCulture) + " And StartTime < " + nmerico.Value.ToString(CultureInfo.InvariantCulture);
                    // With interrogations starting at 2.0 and 5.0, a new start of 3.0 matches the
                    // 2.0 one and is refused, while 1.0 matches none and is accepted.
                    DataRow[] drGndI = currentScenario.SelectGndStationInterrogation(MyFilter, "");

                    if (drGndI.Length > 0)
                    {
                        MessageBox.Show("Invalid Value.\nReview the definition for Ground Station Interrogations.", this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The old value goes back into column 1 of the panel's station row and is
                        // committed, and the scenario is left unchanged.
                        this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][1] = e.OldValue;
                        frmTMain.currentDataSet.AcceptChanges();
                        return;
                    }


                    nmerico.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();

                    // The scenario station's column 2 is updated only after the check passes. The
                    // value text here is in the current culture.
                    currentScenario.UpdateGndStationData((int)this.tcasGndStation.numGndStation.Value, 2, nmerico.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Accepts a new station stop time only if no interrogation of the station stops after it,
        /// restoring the old value otherwise.
        /// </summary>
        private void HandleEventGndStopOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndStation.ChangingRow)
                {
                    string MyFilter = "GNumber = " + this.tcasGndStation.numGndStation.Value.ToString(CultureInfo.InvariantCulture) + " And StopTime > " + nmerico.Value.ToString(CultureInfo.InvariantCulture);
                    // With interrogations stopping at 8.0 and 12.0, a new stop of 10.0 matches the
                    // 12.0 one and is refused, while 15.0 is accepted.
                    DataRow[] drGndI = currentScenario.SelectGndStationInterrogation(MyFilter, "");

                    if (drGndI.Length > 0)
                    {
                        MessageBox.Show("Invalid Value.\nReview the definition for Ground Station Interrogations.", this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Restores the old stop in column 2 of the panel's station row.
                        this.tcasGndStation.dataSetGndStation.Tables[0].Rows[0][2] = e.OldValue;
                        frmTMain.currentDataSet.AcceptChanges();
                        return;
                    }

                    nmerico.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();

                    // The accepted stop is stored in column 3 of the scenario station.
                    currentScenario.UpdateGndStationData((int)this.tcasGndStation.numGndStation.Value, 3, nmerico.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Commits the station enable checkbox and stores its state in column 1 of the scenario
        /// station as the text True or False.
        /// </summary>
        private void HandleEventGndEnableOnCheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox check1 = (CheckBox)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = check1.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndStation.ChangingRow)
                {
                    check1.DataBindings["Checked"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();

                    currentScenario.UpdateGndStationData((int)this.tcasGndStation.numGndStation.Value, 1, check1.Checked.ToString());
                }
            }
        }

        /// <summary>
        /// After the new station number is committed, reloads the panel from the first scenario
        /// station with that number.
        /// </summary>
        private void HandleEventGndStationOnValueChanged(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            // The wait cursor is set before the Tag check, so it is restored at the end on every
            // path that does not throw.
            this.Cursor = Cursors.WaitCursor;
            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndStation.ChangingRow)
                {
                    nmerico.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();

                    // ChangingRow stays raised during UpdateGndStation, so the panel's change
                    // handlers, which all test it, do not write the loaded values back.
                    this.tcasGndStation.ChangingRow = true;
                    DataRow[] drows = currentScenario.GetGndStationsFromNumber((int)this.tcasGndStation.numGndStation.Value);
                    // Skipped when no station has this number, so ChangingRow is still reset.
                    if (drows.Length > 0)
                        this.tcasGndStation.UpdateGndStation(drows[0].ItemArray);
                    this.tcasGndStation.ChangingRow = false;
                }
            }

            this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Commits the changed value and stores it in column 4 of the scenario station for the
        /// displayed number.
        /// </summary>
        private void HandleEventGndModeSAAOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndStation.ChangingRow)
                {
                    nmerico.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                    currentScenario.UpdateGndStationData((int)this.tcasGndStation.numGndStation.Value, 4, nmerico.Value.ToString());
                }
            }

            this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Commits the selected mask name to column 5 of the scenario station, then rebuilds the
        /// station's interrogation frames for that mask.
        /// </summary>
        private void HandleEventGndStationMasksOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cboxbox = (ComboBox)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = cboxbox.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndStation.ChangingRow)
                {
                    cboxbox.DataBindings["SelectedItem"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                    currentScenario.UpdateGndStationData((int)this.tcasGndStation.numGndStation.Value, 5, cboxbox.SelectedItem.ToString());

                    // SelectedIndex is used directly as a row index into
                    // dataSetGndStation.Tables[2], so the combo's items must be in the same order
                    // as that table's rows.
                    this.UpdateGndInterrogationsFrame(cboxbox.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Fills the interrogation grid with station gnumber's interrogations and selects the first
        /// row. That row's enable, start and stop, taken from columns 10, 8 and 9, are loaded into
        /// the editors.
        /// </summary>
        private void PopulateGndITable(int gnumber, uint iaddress)
        {
            int MyIndex = 0;
            int MyColumnCnt = this.tcasGndInterrogation.dgdGndInterrogation.Columns.Count;

            DataRow[] drows = currentScenario.GetInterrogationFromGndStation(gnumber);

            this.tcasGndInterrogation.PopulateGrid(drows);
            this.tcasGndInterrogation.dgdGndInterrogation.ClearSelection();

            if (this.tcasGndInterrogation.dgdGndInterrogation.Rows.Count > 0)
            {
                this.tcasGndInterrogation.dgdGndInterrogation.Rows[MyIndex].Selected = true;              // Hight light the first row
                // The editors read drows[0], which matches grid row 0 only if PopulateGrid keeps
                // the order of drows.
                this.tcasGndInterrogation.dgdGndInterrogation.CurrentCell = this.tcasGndInterrogation.dgdGndInterrogation.Rows[MyIndex].Cells[1];

                //Load data into table of grid interrogation.
                {
                    // ChangingRow is raised so the editors' change handlers ignore these values
                    // set by code.
                    this.tcasGndInterrogation.ChangingRow = true;
                    this.tcasGndInterrogation.chkEnable.Checked = Convert.ToBoolean(drows[MyIndex][10]);
                    this.tcasGndInterrogation.numStart.Value = Convert.ToDouble(drows[MyIndex][8].ToString());
                    this.tcasGndInterrogation.numStop.Value = Convert.ToDouble(drows[MyIndex][9].ToString());

                    this.tcasGndInterrogation.ChangingRow = false;

                }
            }

            // Editors are enabled only when the grid has at least one row.
            tcasGndInterrogation.SetEnableControls((this.tcasGndInterrogation.dgdGndInterrogation.Rows.Count > 0));
            this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Creates an interrogation for station gnumber using the first mask whose name contains
        /// smask. Nothing is created unless a mask matches, the station exists in scenario table 4,
        /// and GetMaskIDFieldsCollection returns at least one field row.
        /// </summary>
        private void AddScenarioGndITable(int gnumber, bool enable, uint iaddress, short pc, short rr, short di, short sdiis, short sdlas, short slc, double starttime, double stoptime, short ninterval, string smask)
        {
            DataRow[] drowsMasks;
            DataRow[] drowsGndStation;
            DataTable dtGndMask;

            short MaskNumber;
            string MaskName;

            // Single quotes are doubled so a quote in smask stays inside the filter's string
            // literal. Any % or * in it still acts as a wildcard.
            drowsMasks = this.tcasGndStation.dataSetGndStation.Tables[2].Select("MaskName LIKE '%" + (smask ?? "").Replace("'", "''") + "%'");
            drowsGndStation = currentScenario.dataSetScenario.Tables[4].Select("Number = " + gnumber);

            if (drowsMasks.Length > 0)
            {
                if (drowsGndStation.Length > 0)
                {
                    MaskNumber = Convert.ToInt16(drowsMasks[0][0].ToString());
                    MaskName = drowsMasks[0][1].ToString();

                    dtGndMask = frmTMain.myContainer.GetMaskIDFieldsCollection(MaskNumber, (byte[])drowsMasks[0][2]);

                    if (dtGndMask.Rows.Count > 0)
                    {
                        // Mask column 5 is passed before mask column 4, and the remaining
                        // arguments pass through unchanged.
                        currentScenario.CreateGndInterrogation((short)gnumber, MaskNumber, MaskName, Convert.ToInt16(drowsMasks[0][5].ToString()),
                                                        Convert.ToInt16(drowsMasks[0][4].ToString()), starttime, stoptime, enable, pc, rr, di, sdiis, sdlas, slc,
                                                        dtGndMask, drowsGndStation[0].ItemArray, ninterval);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as AddScenarioGndITable, but the mask is always the first one whose name
        /// contains "UF20 Ground Station".
        /// </summary>
        private void AddGndITable(int gnumber, bool enable, uint iaddress, short pc, short rr, short di, short sdiis, short sdlas, short slc, double starttime, double stoptime, short ninterval)
        {
            DataRow[] drowsMasks;
            DataRow[] drowsGndStation;
            DataTable dtGndMask;

            short MaskNumber;
            string MaskName;

            drowsMasks = this.tcasGndStation.dataSetGndStation.Tables[2].Select("MaskName LIKE '%UF20 Ground Station%'");
            drowsGndStation = currentScenario.dataSetScenario.Tables[4].Select("Number = " + gnumber);

            if (drowsMasks.Length > 0)
            {
                if (drowsGndStation.Length > 0)
                {
                    MaskNumber = Convert.ToInt16(drowsMasks[0][0].ToString());
                    MaskName = drowsMasks[0][1].ToString();

                    dtGndMask = frmTMain.myContainer.GetMaskIDFieldsCollection(MaskNumber, (byte[])drowsMasks[0][2]);

                    if (dtGndMask.Rows.Count > 0)
                    {
                        currentScenario.CreateGndInterrogation((short)gnumber, MaskNumber, MaskName, Convert.ToInt16(drowsMasks[0][5].ToString()),
                                                        Convert.ToInt16(drowsMasks[0][4].ToString()), starttime, stoptime, enable, pc, rr, di, sdiis, sdlas, slc,
                                                        dtGndMask, drowsGndStation[0].ItemArray, ninterval);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a new enabled interrogation for station gnumber to both the scenario and the
        /// grid, then selects it. It is built from the first row of the interrogation panel's mask
        /// table, dataSetGndIntrr.Tables[2]. Its stop is column 8 of the panel's table row, and its
        /// start depends on whether the grid already has rows.
        /// </summary>
        private void AddGndIDataGrid(int gnumber, uint iaddress)
        {
            int MyRow = -1;
            byte ff = 0;
            byte df = 0;
            byte ti = 0;
            byte li = 0;
            string fs = "";
            string Myresult = "";
            uint pr = 0;
            double dStart = 0;

            short Ninteval = 1;

            string[] Myrow = new string[this.tcasGndInterrogation.dgdGndInterrogation.Columns.Count];

            if (this.tcasGndInterrogation.dgdGndInterrogation.Rows.Count > 0)
            {
                // With rows present, the new interrogation starts at column 5 of the panel row,
                // which the stop handler keeps equal to the grid stop. That start must be below
                // column 8: 10.0 and 20.0 give an interrogation from 10.0 to 20.0, while 25.0 and
                // 20.0 are refused and nothing is added.
                if (Convert.ToDouble(this.tcasGndInterrogation.dataSetGndIntrr.Tables[0].Rows[0][5].ToString()) < Convert.ToDouble(this.tcasGndInterrogation.dataSetGndIntrr.Tables[0].Rows[0][8].ToString()))
                {
                    dStart = Convert.ToDouble(this.tcasGndInterrogation.dataSetGndIntrr.Tables[0].Rows[0][5].ToString());
                }
                else
                {
                    MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the previous message added.", this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                // An empty grid takes the start from column 7 of the panel row instead, with no
                // check against the stop.
                dStart = Convert.ToDouble(this.tcasGndInterrogation.dataSetGndIntrr.Tables[0].Rows[0][7].ToString());
            }


            DataRow[] drMask;
            DataTable dtGndMask;
            DataRow[] drowsGndStation;
            DataRow[] drowsGndInt;

            short MaskNumber;
            string MaskName;

            drMask = this.tcasGndInterrogation.dataSetGndIntrr.Tables[2].Select();
            drowsGndStation = currentScenario.dataSetScenario.Tables[4].Select("Number = " + gnumber);
            // Sorting by NInterval descending puts the largest existing interval number first.
            drowsGndInt = currentScenario.SelectGndStationInterrogation("GNumber = " + gnumber, "NInterval DESC");

            if (drMask.Length > 0)
            {
                if (drowsGndStation.Length > 0)
                {
                    MaskNumber = Convert.ToInt16(drMask[0][0].ToString());
                    MaskName = drMask[0][1].ToString();

                    dtGndMask = frmTMain.myContainer.GetMaskIDFieldsCollection(MaskNumber, (byte[])drMask[0][2]);

                    if (dtGndMask.Rows.Count > 0)
                    {
                        // The new interval is that largest value plus one, so existing 1, 2 and 3
                        // give 4, and with none it stays 1. Column 17 must parse as a short.
                        if (drowsGndInt.Length > 0)
                        {
                            Ninteval = Convert.ToInt16(drowsGndInt[0][17].ToString());
                            Ninteval += 1;
                        }

                        // The interrogation is created enabled with the fixed values 0, 19, 7, 0,
                        // 0 and 0 for pc, rr, di, sdiis, sdlas and slc. The returned array is then
                        // read by position.
                        object[] arrObject = currentScenario.CreateGndInterrogation((short)gnumber, MaskNumber, MaskName, Convert.ToInt16(drMask[0][5].ToString()),
                                                                Convert.ToInt16(drMask[0][4].ToString()), dStart, Convert.ToDouble(this.tcasGndInterrogation.dataSetGndIntrr.Tables[0].Rows[0][8].ToString()), true, 0,
                                                                19, 7, 0, 0, 0, dtGndMask, drowsGndStation[0].ItemArray, Ninteval);

                        // ff, df and the mask number are taken back from positions 4, 5 and 7 of
                        // the created row rather than from the mask table.
                        ff = Convert.ToByte(arrObject[4].ToString());
                        df = Convert.ToByte(arrObject[5].ToString());
                        MaskNumber = Convert.ToInt16(arrObject[7].ToString());
                        // SplitFrameMessage decodes the hex frame at position 2 into Myresult,
                        // which the grid shows as the decoded message.
                        frmTMain.mytools.SplitFrameMessage((uint)frmTMain.mytools.OwnModeSAA, (uint)frmTMain.mytools.OwnModeSAA, ff, df, arrObject[2].ToString(), ref ti, ref li, ref fs, ref pr, ref Myresult);

                        // Grid columns: 0 interval, 1 start, 2 stop, 3 Yes/No, 4 mask name, 5 decoded message,
                        // 6 ff, 7 df, 8 mask number. Times show with one decimal in invariant
                        // culture.
                        Myrow[1] = ((double)arrObject[8]).ToString("F1", CultureInfo.InvariantCulture);
                        Myrow[2] = ((double)arrObject[9]).ToString("F1", CultureInfo.InvariantCulture);
                        // Position 10 is shown as Yes or No, which UpdateGndInterrogations turns
                        // back into a bool by looking for YES.
                        Myrow[3] = (Convert.ToString(arrObject[10]).ToUpper().Contains("TRUE") == true ? "Yes" : "No");
                        Myrow[4] = MaskName;
                        Myrow[5] = Myresult;
                        Myrow[6] = ff.ToString();
                        Myrow[7] = df.ToString();
                        Myrow[8] = MaskNumber.ToString();
                        Myrow[0] = Convert.ToString(arrObject[17]);

                        // Rows.Add returns the index of the new row, which is used to select it
                        // and load the editors.
                        MyRow = this.tcasGndInterrogation.dgdGndInterrogation.Rows.Add(Myrow);
                        this.tcasGndInterrogation.dgdGndInterrogation.ClearSelection();

                        if ((this.tcasGndInterrogation.dgdGndInterrogation.Rows.Count > 0) && (MyRow != -1))
                        {
                            this.tcasGndInterrogation.dgdGndInterrogation.Rows[MyRow].Selected = true;              // Hight light the first row
                            this.tcasGndInterrogation.dgdGndInterrogation.CurrentCell = this.tcasGndInterrogation.dgdGndInterrogation.Rows[MyRow].Cells[1];
                            this.tcasGndInterrogation.chkEnable.Checked = Convert.ToBoolean(arrObject[10]);
                            this.tcasGndInterrogation.numStart.Value = Convert.ToDouble(arrObject[8].ToString());
                            this.tcasGndInterrogation.numStop.Value = Convert.ToDouble(arrObject[9].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the displayed station's interrogations in scenario table 17 with one new row
        /// per grid row, so the grid's current contents decide what the scenario holds.
        /// </summary>
        private void UpdateGndInterrogations()
        {
            short MyMaskNumber;
            DataRow drowgndi = null;

            this.Cursor = Cursors.WaitCursor;

            System.Data.DataRow[] drows = currentScenario.GetInterrogationFromGndStation((int)this.tcasGndStation.numGndStation.Value);

            for (int i = 0; i < drows.Length; i++)
            {
                // Rows.Remove takes the rows out of the table entirely rather than marking them
                // deleted, so the rebuilt rows are added at the end of the table.
                currentScenario.dataSetScenario.Tables[17].Rows.Remove(drows[i]);
            }

            //Find into grid dataset Interrogations as Scenario Data
            for (int i = 0; i < this.tcasGndInterrogation.dgdGndInterrogation.Rows.Count; i++)
            {
                // Grid column 7 serves both as row column 5 and as the second GetBinFormat
                // argument, the same pairing UpdateGndInterrogationsFrame uses with mask column 4.
                MyMaskNumber = Convert.ToInt16(this.tcasGndInterrogation.dgdGndInterrogation[7, i].Value.ToString());

                drowgndi = currentScenario.dataSetScenario.Tables[17].NewRow();
                drowgndi[0] = (int)this.tcasGndStation.numGndStation.Value;
                // Column 1 is derived from the hex text in grid column 5, which is also stored as
                // column 2.
                drowgndi[1] = mytools.GetBytes(mytools.GetBinFormat(this.tcasGndInterrogation.dgdGndInterrogation[5, i].Value.ToString(), MyMaskNumber));
                drowgndi[2] = this.tcasGndInterrogation.dgdGndInterrogation[5, i].Value.ToString();
                drowgndi[3] = this.tcasGndInterrogation.dgdGndInterrogation[4, i].Value.ToString();
                drowgndi[4] = Convert.ToInt16(this.tcasGndInterrogation.dgdGndInterrogation[6, i].Value.ToString());
                drowgndi[5] = Convert.ToInt16(this.tcasGndInterrogation.dgdGndInterrogation[7, i].Value.ToString());
                drowgndi[7] = Convert.ToInt32(this.tcasGndInterrogation.dgdGndInterrogation[8, i].Value.ToString());
                // Times are parsed in invariant culture, matching the one-decimal invariant text
                // written to grid columns 1 and 2.
                drowgndi[8] = Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[1, i].Value.ToString(), CultureInfo.InvariantCulture);
                drowgndi[9] = Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[2, i].Value.ToString(), CultureInfo.InvariantCulture);
                // A value containing YES in any case means enabled, and anything else, including
                // No, means disabled.
                drowgndi[10] = (this.tcasGndInterrogation.dgdGndInterrogation[3, i].Value.ToString().ToUpper().Contains("YES") == true);
                // Columns not set here, such as 6 and 11 to 16, keep the new row's defaults.
                drowgndi[17] = this.tcasGndInterrogation.dgdGndInterrogation[0, i].Value.ToString();

                currentScenario.dataSetScenario.Tables[17].Rows.Add(drowgndi);
            }

            this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Runs the add only when the button text contains Adding, so the text acts as a command
        /// state. Afterwards it resets to Add in both the button and column 0 of currentDataSet's
        /// first table row. Setting the text raises this handler again, which then does nothing
        /// because Adding is gone.
        /// </summary>
        private void HandleEventGndIAddOnTextChanged(object sender, System.EventArgs e)
        {
            Button btn1 = (Button)sender;

            try
            {
                if (btn1.Text.ToString().Contains("Adding") == true)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // A false result from AddFrameMessage means the add was refused. Soft keys are
                    // refreshed only after a successful add.
                    if (tcasGndInterrogation.AddFrameMessage() == false)
                        MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the previous interrogation type added.", this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        ThruCollectionForEnablingSoftKeys();

                    this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
                    btn1.Text = "Add";
                    frmTMain.currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception)
            {
                // Any exception still resets the button and its stored state to Add, so it is not
                // left showing Adding. The exception itself is discarded.
                this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
                btn1.Text = "Add";
                frmTMain.currentDataSet.Tables[0].Rows[0][0] = "Add";
            }

        }

        /// <summary>
        /// Runs the removal only when the button text contains Removing, after a yes/no
        /// confirmation. On every path the state is reset to Remove in the button and in column 1
        /// of currentDataSet's first table row.
        /// </summary>
        private void HandleEventGndIRemoveOnTextChanged(object sender, System.EventArgs e)
        {
            Button btn1 = (Button)sender;

            try
            {
                if (btn1.Text.ToString().Contains("Removing") == true)
                {
                    // A null CurrentRow throws here, and the catch resets the button to Remove.
                    int CurRow = this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index;
                    DialogResult answer;

                    string MyDisplay = "Are you sure want to remove the interrogation selected?";
                    answer = MessageBox.Show(MyDisplay, this.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (answer == DialogResult.Yes)
                    {
                        this.tcasGndInterrogation.RemoveFrameMessage(CurRow);
                        // Resetting the text raises this handler again, which then does nothing
                        // because Removing is gone.
                        btn1.Text = "Remove";
                        frmTMain.currentDataSet.Tables[0].Rows[0][1] = "Remove";
                        // Once the last interrogation is removed, the editors are disabled and
                        // soft keys refreshed.
                        if (this.tcasGndInterrogation.dgdGndInterrogation.Rows.Count <= 0)
                        {
                            tcasGndInterrogation.SetEnableControls(false);
                            ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    else
                    {
                        btn1.Text = "Remove";
                        frmTMain.currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception)
            {
                btn1.Text = "Remove";
                frmTMain.currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }


        }

        /// <summary>
        /// Checks a new start time for the current interrogation with IsValidStartTime. It passes
        /// grid columns 8 and 9 of the current row, the candidate start, and the row's stop from
        /// column 2.
        /// </summary>
        private void HandleEventGndIStartOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;
            bool result = false;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                // CurrentRow is checked because every grid access below indexes through it.
                if (!this.tcasGndInterrogation.ChangingRow && this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow != null)
                {
                    result = this.tcasGndInterrogation.IsValidStartTime
                        (Convert.ToInt16(this.tcasGndInterrogation.dgdGndInterrogation[8, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString()),
                        Convert.ToInt16(this.tcasGndInterrogation.dgdGndInterrogation[9, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString()),
                        nmerico.Value,
                        Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[2, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture));

                    if (result)
                    {
                        // An accepted start is written to grid column 1 as one-decimal invariant
                        // text, so 3.25 is shown as "3.3", and then committed through the binding.
                        this.tcasGndInterrogation.dgdGndInterrogation[1, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value = nmerico.Value.ToString("F1", CultureInfo.InvariantCulture);
                        nmerico.DataBindings["Value"].WriteValue();
                        frmTMain.currentDataSet.AcceptChanges();
                    }
                    else
                    {
                        MessageBox.Show("Invalid Value.", this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A refused start is restored from grid column 1 into both the control and
                        // column 4 of the panel table row.
                        nmerico.Value = Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[1, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                        this.tcasGndInterrogation.dataSetGndIntrr.Tables[0].Rows[0][4] = Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[1, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                        frmTMain.currentDataSet.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the start handler for the stop time. IsValidStopTime gets the row's start from
        /// grid column 1 and the candidate stop as its last argument.
        /// </summary>
        private void HandleEventGndIStopOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nmerico = (NumericEdit)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;
            bool result = false;

            MyArray = nmerico.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndInterrogation.ChangingRow && this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow != null)
                {
                    result = this.tcasGndInterrogation.IsValidStopTime
                        (Convert.ToInt16(this.tcasGndInterrogation.dgdGndInterrogation[8, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString()),
                        Convert.ToInt16(this.tcasGndInterrogation.dgdGndInterrogation[9, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString()),
                        Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[1, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture),
                             nmerico.Value);

                    if (result)
                    {
                        // An accepted stop goes to grid column 2 as one-decimal invariant text.
                        this.tcasGndInterrogation.dgdGndInterrogation[2, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value = nmerico.Value.ToString("F1", CultureInfo.InvariantCulture);
                        nmerico.DataBindings["Value"].WriteValue();
                        frmTMain.currentDataSet.AcceptChanges();
                    }
                    else
                    {
                        MessageBox.Show("Invalid Value.", this.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A refused stop is restored from grid column 2 into the control and
                        // column 5 of the panel table row, the column AddGndIDataGrid later reads
                        // as the next start.
                        nmerico.Value = Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[2, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                        this.tcasGndInterrogation.dataSetGndIntrr.Tables[0].Rows[0][5] = Convert.ToDouble(this.tcasGndInterrogation.dgdGndInterrogation[2, this.tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                        frmTMain.currentDataSet.AcceptChanges();
                    }


                }
            }
        }

        /// <summary>
        /// Commits the interrogation enable checkbox through its Checked binding. Unlike the
        /// station checkbox, it updates no scenario data and no grid cell.
        /// </summary>
        private void HandleEventGndIEnableOnCheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox check1 = (CheckBox)sender;
            string[] MyArray;
            int MyInt;
            string MyLabel;

            MyArray = check1.Tag.ToString().Split(',');

            MyInt = Convert.ToInt16(MyArray[1]);
            MyLabel = MyArray[2];

            if ((MyInt >= 0) && (MyLabel.Length > 0))
            {
                if (!this.tcasGndInterrogation.ChangingRow)
                {
                    check1.DataBindings["Checked"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
            }
        }

        private void HandleEventGndIMasksOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes which soft keys are enabled each time a row of the interrogation grid is
        /// entered.
        /// </summary>
        private void HandleEventGridGndIOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView MyGrid = (DataGridView)sender;
            ThruCollectionForEnablingSoftKeys();
        }

    }
}
