// The DO-260 generators, position waypoints and PELRIZA path loss screens' handlers.
using System;
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region TPGETxDO260Gens Events Handle

        /// <summary>
        /// The generators screen's edits are kept once its page has loaded, as its power,
        /// frequency and phase edits are.
        /// </summary>
        private bool WriteDO260GensBinding(object sender, string property)
        {
            // The && keeps WriteTaggedBinding from running at all while the page loads, so values
            // filled in during loading never reach the data set. Callers that go on to update the
            // generator use the same result to skip that step.
            return !tpgeTxDO260Gens.LoadingPage && WriteTaggedBinding((Control)sender, property);
        }

        /// <summary>
        /// Each one-line handler names the property its control binds: Text for the message data
        /// box, Checked for check boxes and Value for numeric edits. The returned flag is not used
        /// here.
        /// </summary>
        private void HandleEventDO260MessageDataOnTextChanged(object sender, EventArgs e) { WriteDO260GensBinding(sender, "Text"); }
        private void HandleEventDO260RandomCodeOnCheckedChanged(object sender, EventArgs e) { WriteDO260GensBinding(sender, "Checked"); }
        private void HandleEventDO260ModeAAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteDO260GensBinding(sender, "Value"); }
        private void HandleEventDO260ModeABOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteDO260GensBinding(sender, "Value"); }
        private void HandleEventDO260ModeACOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteDO260GensBinding(sender, "Value"); }
        private void HandleEventDO260ModeADOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) { WriteDO260GensBinding(sender, "Value"); }
        private void HandleEventDO260IdentBitOnCheckedChanged(object sender, EventArgs e) { WriteDO260GensBinding(sender, "Checked"); }
        private void HandleEventDO260GensRandomModeSOnCheckedChanged(object sender, EventArgs e) { WriteDO260GensBinding(sender, "Checked"); }
        private void HandleEventDO260GensRandomStartPosOnCheckedChanged(object sender, EventArgs e) { WriteDO260GensBinding(sender, "Checked"); }
        private void HandleEventDO260WalkOnCheckedChanged(object sender, EventArgs e) { WriteDO260GensBinding(sender, "Checked"); }
        private void HandleEventDO260GensCoherenceOnCheckedChanged(object sender, EventArgs e) { WriteDO260GensBinding(sender, "Checked"); }

        /// <summary>
        /// The delay to the start of the burst is the generator's field 15.
        /// </summary>
        private void HandleEventDO260GensDelayAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The cast throws InvalidCastException if this handler is attached to anything but a
            // NumericEdit.
            NumericEdit currentControl = (NumericEdit)sender;
            // The generator field changes only after the binding was written and only when a
            // generator is chosen. With no selection the value is still kept in the data set. The
            // parameterless ToString formats with the current culture.
            if (WriteDO260GensBinding(sender, "Value") && tpgeTxDO260Gens.cboGenerators.SelectedItem != null)
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), 15, currentControl.Value.ToString());
        }

        /// <summary>
        /// Same tag layout and load guard as the ATCRBS position handler; each pulse width table
        /// comes just before its position table (Mode S: 7 and 8), so the ATCRBS width is type 4.
        /// </summary>
        private void HandleEventDO260GensPulseWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            // The tag holds three comma-separated parts: pulse number, column and table name. For
            // example, a tag of 3,1,T gives pulse 3, column 1 and table T. A tag with fewer than
            // three parts throws IndexOutOfRangeException, and a non-numeric first or second part
            // throws FormatException.
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];
            int pulsenumber = Convert.ToInt16(tagvalues[0]);
            // A negative column or an empty table name leaves the edit unwritten, and so does the
            // pulse page while it is filling its editors.
            if (column >= 0 && table.Length > 0 && !tpgeTxDO260GensATCRBSPulse.LoadingPulsePage)
            {
                // WriteValue copies the editor's value into its bound column before AcceptChanges
                // marks the rows unchanged, so the data set holds the value with no pending edit.
                editor.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                // The pulse number from the tag picks which pulse of the selected generator gets
                // the new width.
                tpgeTxDO260.UpdatePulseWidthData(4, tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), pulsenumber, editor.Value.ToString());
            }
        }

        #endregion

        #region TPGEPosWaypoints Events Handle

        /// <summary>
        /// An edit of the selected position waypoint goes to its grid cell (the grid's columns:
        /// index, number, time, altitude, latitude, longitude, bearing, range, enable) and to
        /// the editor's row; values loaded from the grid by a row change are not written back.
        /// </summary>
        private void PosWaypointEdited(Control ctrl, string property, int gridcolumn, string cellvalue)
        {
            // The tag has the same pulse, column and table layout as the pulse editors, but only
            // the column and table parts are checked here.
            string[] tagParts = ctrl.Tag.ToString().Split(',');
            // All four tests must pass. ChangingRow is true while the row-enter handler loads a
            // row, and IsBinding is false when the control's binding is not active.
            if (Convert.ToInt16(tagParts[1]) >= 0 && tagParts[2].Length > 0 && !this.tcasPosWaypoints.ChangingRow && ctrl.DataBindings[property].IsBinding)
            {
                // With no current row only the grid cell is skipped. The editor's own bound row is
                // still written below.
                if (this.tcasPosWaypoints.dgdPosWaypoints.CurrentRow != null)
                    this.tcasPosWaypoints.dgdPosWaypoints[gridcolumn, PosWaypointGridRowSelectedIndex()].Value = cellvalue;
                ctrl.DataBindings[property].WriteValue();
                // AcceptChanges leaves the data set with no pending changes after each edit.
                frmTMain.currentDataSet.AcceptChanges();
            }
        }

        private void HandleEventRPWAtTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            // The invariant culture matches the row-enter handler's parsing. One decimal place is
            // kept, so 12.36 is stored as 12.4.
            PosWaypointEdited(nume, "Value", 2, nume.Value.ToString("F1", CultureInfo.InvariantCulture));
        }

        private void HandleEventRPWAltitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            // Altitude is stored with no decimals, so 3500.6 becomes 3501.
            PosWaypointEdited(nume, "Value", 3, nume.Value.ToString("F0", CultureInfo.InvariantCulture));
        }

        private void HandleEventRPWLatitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            // Six decimal places are kept, so 45.1234567 is stored as 45.123457.
            PosWaypointEdited(nume, "Value", 4, nume.Value.ToString("F6", CultureInfo.InvariantCulture));
        }

        private void HandleEventRPWLongitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nume = (NumericEdit)sender;
            // Longitude uses the same six-place invariant format as latitude, in grid column 5.
            PosWaypointEdited(nume, "Value", 5, nume.Value.ToString("F6", CultureInfo.InvariantCulture));
        }

        private void HandleEventRPWEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // The cell holds Yes or No, which the row-enter handler reads back by looking for YES
            // in upper case.
            PosWaypointEdited(chk, "Checked", 8, chk.Checked ? "Yes" : "No");
        }

        /// <summary>
        /// Loads the chosen grid row into the editor's row, by the names the editor binds.
        /// </summary>
        private void HandleEventRPWWaypointsOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means there is no data row, so nothing is loaded.
            if (e.RowIndex < 0)
                return;
            // While ChangingRow is true, the change events raised by loading the row do not write
            // values back into the grid.
            tcasPosWaypoints.ChangingRow = true;
            // The editor binds to the single row 0 of table 0. Every grid row is copied into it
            // rather than bound directly.
            System.Data.DataRow dr = tcasPosWaypoints.dataSetPosWaypoints.Tables[0].Rows[0];
            DataGridView grid = tcasPosWaypoints.dgdPosWaypoints;
            double dVal;
            dr.BeginEdit();
            // Each cell's text is parsed with the invariant culture, and text that does not parse
            // becomes 0. A cell whose Value is null throws on ToString.
            dr["AtTime"] = Double.TryParse(grid[2, e.RowIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dVal) ? dVal : 0;
            dr["Altitude"] = Double.TryParse(grid[3, e.RowIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dVal) ? dVal : 0;
            dr["Latitude"] = Double.TryParse(grid[4, e.RowIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dVal) ? dVal : 0;
            dr["Longitude"] = Double.TryParse(grid[5, e.RowIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dVal) ? dVal : 0;
            dr["Bearing"] = Double.TryParse(grid[6, e.RowIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dVal) ? dVal : 0;
            dr["Range"] = Double.TryParse(grid[7, e.RowIndex].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dVal) ? dVal : 0;
            // The match is case-insensitive and partial: Yes gives true, while No or any text
            // without yes gives false.
            dr["Enable"] = grid[8, e.RowIndex].Value.ToString().ToUpper().Contains("YES");
            dr.EndEdit();
            // EndEdit and then AcceptChanges commit the loaded values without leaving them marked
            // as changed.
            tcasPosWaypoints.dataSetPosWaypoints.AcceptChanges();
            tcasPosWaypoints.ChangingRow = false;
        }

        /// <summary>
        /// "Adding" appends the editor's waypoint to the grid, numbered after the last one, and
        /// the intruder's position waypoints are rebuilt from the grid.
        /// </summary>
        private void HandleEventRPWAddOnTextChanged(object sender, EventArgs e)
        {
            // The button's text change is the trigger, and the handler acts only when the text
            // contains Adding.
            Button sdr = (Button)sender;
            try
            {
                if (sdr.Text.ToString().Contains("Adding"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    System.Data.DataRow dr = tcasPosWaypoints.dataSetPosWaypoints.Tables[0].Rows[0];
                    DataGridView grid = tcasPosWaypoints.dgdPosWaypoints;
                    // The new number is the row count plus one, so with 3 rows the added waypoint
                    // is numbered 4.
                    int number = grid.Rows.Count + 1;
                    // The values use the same formats as the editor handlers write, so the
                    // row-enter handler can parse them back.
                    grid.Rows.Add(dr["WPIndex"].ToString(), number.ToString(),
                        Convert.ToDouble(dr["AtTime"]).ToString("F1", CultureInfo.InvariantCulture),
                        Convert.ToDouble(dr["Altitude"]).ToString("F0", CultureInfo.InvariantCulture),
                        Convert.ToDouble(dr["Latitude"]).ToString("F6", CultureInfo.InvariantCulture),
                        Convert.ToDouble(dr["Longitude"]).ToString("F6", CultureInfo.InvariantCulture),
                        Convert.ToDouble(dr["Bearing"]).ToString("F0", CultureInfo.InvariantCulture),
                        Convert.ToDouble(dr["Range"]).ToString("F3", CultureInfo.InvariantCulture),
                        Convert.ToBoolean(dr["Enable"]) ? "Yes" : "No");
                    // The grid now holds the new row, so the intruder's waypoints are rebuilt from
                    // it.
                    UpdateIntruderPosWaypoints();
                    ThruCollectionForEnablingSoftKeys();
                    // Setting the text back to Add raises TextChanged again, but the Adding test
                    // then fails, so the handler does not repeat.
                    sdr.Text = "Add";
                    // The editor row's Add column is reset to match the button.
                    dr["Add"] = "Add";
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
                // After an exception the button text still returns to Add, so the next request
                // starts from the same state.
                sdr.Text = "Add";
            }
            // The cursor is restored on both the normal path and the catch: a hand for touch
            // controls, otherwise the default.
            this.Cursor = (this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// "Removing" asks before the selected waypoint goes; the rest are renumbered from 1.
        /// </summary>
        private void HandleEventRPWRemoveOnTextChanged(object sender, EventArgs e)
        {
            Button x = (Button)sender;
            try
            {
                // As with Add, only text containing Removing starts a removal.
                if (x.Text.ToString().Contains("Removing"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    DataGridView grid = tcasPosWaypoints.dgdPosWaypoints;
                    // Nothing is removed when no row is current or the answer is No, but the
                    // button and editor row are still reset.
                    if (grid.CurrentRow != null &&
                        MessageBox.Show("Are you sure want to remove the waypoint selected?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        grid.Rows.RemoveAt(grid.CurrentRow.Index);
                        // Numbers are rewritten from 1 in grid order, so removing waypoint 2 of 4
                        // leaves 1, 2 and 3.
                        for (int i = 0; i < grid.Rows.Count; i++)
                            grid[1, i].Value = ((short)(i + 1)).ToString();
                        UpdateIntruderPosWaypoints();
                        ThruCollectionForEnablingSoftKeys();
                    }
                    x.Text = "Remove";
                    // The editor row's Remove column is reset to match the button text.
                    tcasPosWaypoints.dataSetPosWaypoints.Tables[0].Rows[0]["Remove"] = "Remove";
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
            this.Cursor = (this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        #endregion

        #region TPGESPathLoss Events Handle

        /// <summary>
        /// A path loss is kept in the front end's list (T1..T4, B1..B4 in the table's order) and
        /// in the path loss file it is read from at start.
        /// </summary>
        private void HandleEventSPathLossOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e, ePELRIZAPathLossDisplayTable reference)
        {
            NumericEdit numericEdit = (NumericEdit)sender;
            // Nothing is stored unless WriteTaggedBinding reports that the binding was written.
            if (WriteTaggedBinding(numericEdit, "Value"))
            {
                // The enum's numeric value is the list index, so its members must stay in the
                // list's order. An index beyond the list leaves the list alone but still writes
                // the file.
                int index = (int)reference;
                // The config key is the enum member name with Loss removed, so a member named
                // XLoss writes key X.
                string path = reference.ToString().Replace("Loss", "");
                if (index < mytools.PELRIZAPathLoss.Count)
                    mytools.PELRIZAPathLoss[index] = numericEdit.Value.ToString(CultureInfo.InvariantCulture);
                // The value is written with the invariant culture, so the file always gets a dot
                // as its decimal separator.
                GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", path, numericEdit.Value.ToString(CultureInfo.InvariantCulture));
            }
        }

        #endregion
    }
}
