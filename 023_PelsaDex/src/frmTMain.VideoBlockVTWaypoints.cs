/*
 * Keeps two editing grids for a video block in step with the scenario data set: the one-shot grid
 * dgdOSFrame on tpgeVTBOS and the waypoint grid dgdWaypoints on tcasVTWaypoints. The Populate
 * methods read the matching scenario rows into grid rows of strings, select the first row and load
 * its values into the panel controls. UpdateVTWaypoints goes the other way and replaces every
 * waypoint scenario row of the current video block with the grid's rows. Add and Remove run from a
 * button's TextChanged event: text containing "Adding" or "Removing" starts the action, and the
 * text and row 0 of currentDataSet are then reset to "Add" or "Remove". At Time and Enable edits
 * are copied into the selected grid row unless the panel reports ChangingRow, and then written
 * through the control's data binding.
 */
#region Using Directives
using System;
using System.Data;
using System.ServiceProcess;
using System.ServiceModel;
using System.Xml.Linq;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Globalization;
using DorbeVan;
using TPGEFruitPower;
using TPGEReedSol;
using TPGEUtilities;
using NumericEntry;
#endregion

namespace PelsaDex
{
    /// <summary>
    /// Main user interface form of the TCAS Simulator
    /// Contains all of the code for handling the user interface events and processing
    /// </summary>
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Rebuilds the one-shot grid for video block nblock from the VideoBlocksOneShots scenario
        /// table, then selects the first row and copies its Enable and At Time values into the
        /// panel controls. Scenario column 1 becomes the order cell, column 2 the time with two
        /// decimals and column 3 a Yes/No cell. For example, a row holding 3, 1.5 and True is shown
        /// as 3 | 1.50 | Yes.
        /// </summary>
        private void PopulateVTBOSsTable(int nblock)
        {
            // Stays 0, so the selection below always loads the first row into the controls.
            int index = 0;
            // One buffer serves every row; cells 0 to 2 are overwritten for each record before
            // Rows.Add takes them.
            string[] rowData = new string[tpgeVTBOS.dgdOSFrame.Columns.Count];
            this.Cursor = Cursors.WaitCursor;

            // Let the world know that the Weather Video Block is repopulating
            tpgeVTBOS.PopulatingGrid = true;
            //Get the list of OS records that match the Video Block Definition
            System.Data.DataRow[] rowOS = currentScenario.dataSetScenario.Tables[(int)TCASsimConstants.ScenarioTables.VideoBlocksOneShots].Select("NBlock = " + nblock.ToString());
            // The grid is cleared only after PopulatingGrid is raised, so the clear and the refill
            // happen while the flag is set, and repeated calls never duplicate rows.
            tpgeVTBOS.dgdOSFrame.Rows.Clear();

            #region Populate the Video Block Grid
            for (int j = 0; j < rowOS.Length; j++)
            {
                // The unboxing cast requires scenario column 2 to hold a double. The value is
                // formatted in invariant culture, e.g. 1.5 becomes "1.50".
                rowData[1] = ((double)(rowOS[j][2])).ToString("F2", CultureInfo.InvariantCulture);
                // Any stored value whose text contains TRUE, in any case, shows Yes; anything
                // else, including DBNull (which converts to an empty string), shows No.
                rowData[2] = Convert.ToString(rowOS[j][3]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                rowData[0] = rowOS[j][1].ToString();
                tpgeVTBOS.dgdOSFrame.Rows.Add(rowData);
            }
            #endregion
            
            #region Finish Loading the Video Block Dialogs and Controls
            // Drops the grid's default selection before one row is chosen explicitly.
            tpgeVTBOS.dgdOSFrame.ClearSelection();
            // With no rows, the controls keep whatever values they already had and are not enabled
            // here.
            if (tpgeVTBOS.dgdOSFrame.Rows.Count > 0 && index != -1)
            {
                tpgeVTBOS.dgdOSFrame.Rows[index].Selected = true;
                // Making the Enable cell current also moves CurrentRow, which the edit handlers
                // test before they write into the grid.
                tpgeVTBOS.dgdOSFrame.CurrentCell = tpgeVTBOS.dgdOSFrame.Rows[index].Cells[2];
                // 
                // Update the display With Weather Video Block OS grid data
                // 
                tpgeVTBOS.chkEnable.Checked = tpgeVTBOS.dgdOSFrame.Rows[index].Cells[2].Value.ToString().ToUpper().Contains("YES") ? true : false;
                // Parses the cell text with the same invariant culture used to write it, so "1.50"
                // reads back as 1.5 whatever the user's locale.
                tpgeVTBOS.numAtTime.Value = Convert.ToDouble(tpgeVTBOS.dgdOSFrame.Rows[index].Cells[1].Value.ToString(), CultureInfo.InvariantCulture);
                tpgeVTBOS.SetEnableControls(true);
            }

            tpgeVTBOS.PopulatingGrid = false;
            // The cursor returns to the hand while touch controls are active and to the default
            // arrow otherwise; every busy section in this file ends this way.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            #endregion
        }
        
        /// <summary>
        /// Appends one enabled one-shot row to the grid only, without touching the scenario table,
        /// and selects it. The order number is the last row's order plus one, e.g. a last row of
        /// "4" gives 5; an empty grid gives 1. The start time comes from row 0 of the panel's data
        /// set: column 3 plus 0.1 when rows already exist, otherwise column 4.
        /// </summary>
        private void AddVTBOSDataGrid()
        {
            int index = -1;
            short neworder = 1;
            double atTime = 0;

            string[] rowData = new string[tpgeVTBOS.dgdOSFrame.Columns.Count];

            if (tpgeVTBOS.dgdOSFrame.Rows.Count > 0)
            {
                neworder = (short)(Convert.ToInt16(tpgeVTBOS.dgdOSFrame[0, tpgeVTBOS.dgdOSFrame.Rows.Count - 1].Value.ToString()) + 1);
            }
            if (tpgeVTBOS.dgdOSFrame.Rows.Count > 0)
            {
                atTime = Convert.ToDouble(tpgeVTBOS.dataSetVTBOS.Tables[0].Rows[0][3].ToString()) + 0.1;
            }
            else
            {
                atTime = Convert.ToDouble(tpgeVTBOS.dataSetVTBOS.Tables[0].Rows[0][4].ToString());
            }
            rowData[1] = atTime.ToString("F2", CultureInfo.InvariantCulture);
            rowData[2] = "Yes";
            rowData[0] = neworder.ToString();
            // Rows.Add returns the index of the new row, and that index is used to select it.
            index = tpgeVTBOS.dgdOSFrame.Rows.Add(rowData);
            tpgeVTBOS.dgdOSFrame.ClearSelection();
            if (tpgeVTBOS.dgdOSFrame.Rows.Count > 0 && index != -1)
            {
                tpgeVTBOS.dgdOSFrame.Rows[index].Selected = true;
                tpgeVTBOS.dgdOSFrame.CurrentCell = tpgeVTBOS.dgdOSFrame.Rows[index].Cells[2];
                // The controls are set directly so that the panel shows the new row's Yes state
                // and time.
                tpgeVTBOS.chkEnable.Checked = true;
                tpgeVTBOS.numAtTime.Value = atTime;
            }
        }

        /// <summary>
        /// Returns the index of the first selected one-shot row, or 0 when nothing is selected, so
        /// callers then write into row 0. The edit handlers check CurrentRow before they call this,
        /// which keeps an empty grid from being indexed.
        /// </summary>
        private int VTBOSGridRowSelectedIndex()
        {
            int index = 0;
            if (tpgeVTBOS.dgdOSFrame.SelectedRows.Count > 0)
            {
                index = tpgeVTBOS.dgdOSFrame.SelectedRows[0].Index;
            }
            return (index);
        }

        #region Video Block One Shot Control HandleEvents

        /// <summary>
        /// Runs the add action when the button text is changed to contain "Adding". Setting the
        /// text back to "Add" at the end raises this event again, but "Add" fails the Contains
        /// test, so the second call adds nothing. Column 0 of row 0 in currentDataSet is kept equal
        /// to the button text.
        /// </summary>
        private void HandleEventVTBOSAddOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                if (button.Text.ToString().Contains("Adding"))
                {
                    // Change the mouse cursor to the wait cursor incase this adding takes a long time
                    this.Cursor = Cursors.WaitCursor;
                    this.AddVTBOSDataGrid();
                    // The controls are enabled because the grid now holds at least one row, and
                    // ThruCollectionForEnablingSoftKeys runs after that change.
                    tpgeVTBOS.SetEnableControls(true);
                    this.ThruCollectionForEnablingSoftKeys();
                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    button.Text = "Add";
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception ex)
            {
                // On any exception the button text, its data set cell and the cursor are returned
                // to the idle state, and the exception is not rethrown.
                string exMessage = ex.Message;
                button.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Copies a changed At Time value into column 1 of the selected one-shot row, with two
        /// decimals in invariant culture. The control's Tag is a comma-separated list: its second
        /// item must parse as Int16 and be non-negative, and its third must be non-empty, or
        /// nothing happens. A Tag with fewer than three items throws. The grid write is skipped
        /// while ChangingRow is set, but the binding write and AcceptChanges run in either case.
        /// </summary>
        private void HandleEventVTBOSAtTimeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagValues = numericEdit.Tag.ToString().Split(',');
            int nControlIndex = Convert.ToInt16(tagValues[1]);
            string okMsg = tagValues[2];
            if (nControlIndex >= 0 && okMsg.Length > 0)
            {
                if (tpgeVTBOS.dgdOSFrame.CurrentRow != null && !tpgeVTBOS.ChangingRow)
                {
                    tpgeVTBOS.dgdOSFrame[1, VTBOSGridRowSelectedIndex()].Value = numericEdit.Value.ToString("F2", CultureInfo.InvariantCulture);
                }
                // WriteValue pushes the control value into its bound data source at once;
                // AcceptChanges then marks every row of currentDataSet as unchanged.
                numericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Uses the same Tag rules and ChangingRow guard as the At Time handler and stores the
        /// Enable state in column 2 as Yes or No.
        /// </summary>
        private void HandleEventVTBOSEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] tagValues = checkBox.Tag.ToString().Split(new char[] { ',' });
            int nControlIndex = Convert.ToInt16(tagValues[1]);
            string okMsg = tagValues[2];
            if (nControlIndex >= 0 && okMsg.Length > 0)
            {
                if (tpgeVTBOS.dgdOSFrame.CurrentRow != null && !tpgeVTBOS.ChangingRow)
                {
                    tpgeVTBOS.dgdOSFrame[2, VTBOSGridRowSelectedIndex()].Value = checkBox.Checked ? "Yes" : "No";
                }
                checkBox.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        private void HandleEventVTBOSGridOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Runs the remove action when the button text contains "Removing". It asks for
        /// confirmation, deletes the grid's current row and renumbers the order column. Both
        /// answers reset the text to "Remove" in the button and in column 1 of currentDataSet row
        /// 0. That reset raises this event again with no effect, because "Remove" does not contain
        /// "Removing".
        /// </summary>
        private void HandleEventVTBOSRemoveOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                if (button.Text.ToString().Contains("Removing"))
                {
                    // With no current row this throws, and the catch below then restores the
                    // button.
                    int rownum = tpgeVTBOS.dgdOSFrame.CurrentRow.Index;
                    DialogResult result;
                    string Message = "Are you sure want to remove the one-shot data selected?";
                    result = MessageBox.Show(Message, this.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        tpgeVTBOS.dgdOSFrame.Rows.RemoveAt(rownum);
                        // Renumbers from 1 so the orders stay contiguous; removing the second of
                        // four rows leaves 1, 2, 3 rather than 1, 3, 4.
                        for (int j = 0; j < tpgeVTBOS.dgdOSFrame.Rows.Count; j++)
                        {
                            tpgeVTBOS.dgdOSFrame[0, j].Value = ((short)(j + 1)).ToString();
                        }
                        button.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                        // Once the last row is gone, the editing controls are disabled and the
                        // soft keys are re-evaluated.
                        if (tpgeVTBOS.dgdOSFrame.Rows.Count <= 0)
                        {
                            tpgeVTBOS.SetEnableControls(false);
                            this.ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    else
                    {
                        button.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception ex)
            {
                string exMessage = ex.Message;
                button.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }
        }
        #endregion

        /// <summary>
        /// Copies nine columns from row 0 of the second table of the video block's data set into
        /// row 0 of the waypoint panel's data set, using a fixed column mapping. For example,
        /// target 17 takes source 19 and target 19 takes source 14. BeginEdit and EndEdit group the
        /// assignments so the row is committed as a single edit.
        /// </summary>
        private void UpdateVTWaypointsDisplayFromIntruderDisplay()
        {
            System.Data.DataRow newRow = tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0];
            newRow.BeginEdit();
            newRow[15] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[15];
            newRow[16] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[16];
            newRow[17] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[19];
            newRow[18] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[20];
            newRow[19] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[14];
            newRow[20] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[17];
            newRow[21] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[18];
            newRow[24] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[30];
            newRow[25] = tcasSVTVideoBlock.dataSetVTs.Tables[1].Rows[0].ItemArray[31];
            newRow.EndEdit();
        }

        /// <summary>
        /// Writes the display format, precision and padding into columns 8 to 10 of the selected
        /// waypoint row, based on the soft key named parametername in the Video Blocks Definition
        /// Menu. Numeric edit controls take the triple from the Parameter Value soft key and
        /// default the format to Decimal when it has none. Fields and knobs give Decimal, discretes
        /// give Discrete and switches give Boolean, each with precision and padding 0. An unlisted
        /// control type writes empty strings, and a soft key without a name changes nothing.
        /// </summary>
        private void UpdateVTWaypointsGrid(string parametername)
        {
            string formatDisplay = "";
            string formatPrecision = "";
            string formatPadding = "";

            SoftKey stParameter = this.FindSoftkeyName("Video Blocks Definition Menu", parametername);
            if (stParameter.Name != null && stParameter.Name.Length > 0)
            {
                // The control type name is upper-cased first, so the match ignores case.
                switch (stParameter.Control.Name.ToUpper())
                {
                    case "UCTRLNUMERICEDITMINMAX":
                    case "UCTRLNUMERICEDIT":
                        SoftKey stParameterValue = this.FindSoftkeyNameinPages("Parameter Value");
                        formatDisplay = stParameterValue.Control.DisplayFormat != null && stParameterValue.Control.DisplayFormat.Length > 0 ? stParameterValue.Control.DisplayFormat : "Decimal";
                        formatPrecision = stParameterValue.Control.Precision.ToString();
                        formatPadding = stParameterValue.Control.DisplayPadding.ToString();
                        break;
                    case "UCTRLFIELD":
                        formatDisplay = "Decimal";
                        formatPrecision = "0";
                        formatPadding = "0";
                        break;
                    case "UCTRLDISCRETE":
                        formatDisplay = "Discrete";
                        formatPrecision = "0";
                        formatPadding = "0";
                        break;
                    case "UCTRLDISCRETETEXT":
                        formatDisplay = "Discrete";
                        formatPrecision = "0";
                        formatPadding = "0";
                        break;
                    case "UCTRLKNOB":
                        formatDisplay = "Decimal";
                        formatPrecision = "0";
                        formatPadding = "0";
                        break;
                    case "UCTRLSWITCH":
                        formatDisplay = "Boolean";
                        formatPrecision = "0";
                        formatPadding = "0";
                        break;
                }
                // The writes go to the selected row, or to row 0 when no row is selected.
                if (tcasVTWaypoints.dgdWaypoints.Rows.Count > 0)
                {
                    tcasVTWaypoints.dgdWaypoints[8, VTWaypointGridRowSelectedIndex()].Value = formatDisplay;
                    tcasVTWaypoints.dgdWaypoints[9, VTWaypointGridRowSelectedIndex()].Value = formatPrecision;
                    tcasVTWaypoints.dgdWaypoints[10, VTWaypointGridRowSelectedIndex()].Value = formatPadding;
                }
            }
        }

        /// <summary>
        /// Waypoint-grid version of VTBOSGridRowSelectedIndex: the index of the first selected row,
        /// or 0 when none is selected.
        /// </summary>
        private int VTWaypointGridRowSelectedIndex()
        {
            int index = 0;
            if(tcasVTWaypoints.dgdWaypoints.SelectedRows.Count > 0)
            {
                index = tcasVTWaypoints.dgdWaypoints.SelectedRows[0].Index;
            }
            return (index);
        }

        /// <summary>
        /// Writes the waypoint grid back to the VideoBlocksWaypoints scenario table for the block
        /// number shown in numVBlock. All existing rows of that block are removed first, then one
        /// row is added per grid row, so the table ends up holding exactly the grid's rows in grid
        /// order. Cells that cannot be parsed fall back to 0, the order to 1 and the display format
        /// to Decimal.
        /// </summary>
        private void UpdateVTWaypoints()
        {
            int nScenarioIndex = (int)TCASsimConstants.ScenarioTables.VideoBlocksWaypoints;
            System.Data.DataRow newRow = null;
            short ns1;
            int ns2;
            double nd1;

            this.Cursor = Cursors.WaitCursor;
            // Select returns a separate array of rows, so removing those rows from the table
            // inside the loop does not disturb the iteration.
            System.Data.DataRow[] rows = currentScenario.dataSetScenario.Tables[nScenarioIndex].Select("INumber = " + tcasSVTVideoBlock.numVBlock.Value.ToString());
            for (int i = 0; i < rows.Length; i++)
            {
                currentScenario.dataSetScenario.Tables[nScenarioIndex].Rows.Remove(rows[i]);
            }
            rows = tcasVTWaypoints.dataSetWaypoints.Tables[0].Select();
            // The rebuild runs only when the panel's waypoint data set has at least one row; the
            // loop itself then walks the grid rows.
            if (rows.Length > 0)
            {
                for (int i = 0; i < tcasVTWaypoints.dgdWaypoints.Rows.Count; i++)
                {
                    newRow = currentScenario.dataSetScenario.Tables[(int)TCASsimConstants.ScenarioTables.VideoBlocksWaypoints].NewRow();
                    newRow[0] = (int)tcasSVTVideoBlock.numVBlock.Value;
                    // The time is parsed in invariant culture with thousands separators allowed,
                    // e.g. "1,234.5" becomes 1234.5; a failed parse stores 0.
                    newRow[1] = (Double.TryParse(tcasVTWaypoints.dgdWaypoints[1, i].Value.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out nd1)) ? nd1 : 0;
                    // "Yes" in any case becomes true; any other text becomes false.
                    newRow[2] = tcasVTWaypoints.dgdWaypoints[2, i].Value.ToString().ToUpper().Contains("YES") ? true : false;
                    newRow[3] = tcasVTWaypoints.dgdWaypoints[3, i].Value.ToString();
                    newRow[5] = (Int16.TryParse(tcasVTWaypoints.dgdWaypoints[5, i].Value.ToString(), out ns1)) ? ns1 : (short)0;
                    newRow[6] = (Int16.TryParse(tcasVTWaypoints.dgdWaypoints[6, i].Value.ToString(), out ns1)) ? ns1 : (short)0;
                    // Columns 7 and 8 can hold null cells because AddVTWaypointDataGrid leaves
                    // column 7 empty when there is no frame text. They fall back to an empty
                    // string and Decimal. The other columns are read with ToString directly, so
                    // those cells must hold a value.
                    newRow[7] = (tcasVTWaypoints.dgdWaypoints[7, i].Value != null) ? tcasVTWaypoints.dgdWaypoints[7, i].Value.ToString() : "";
                    newRow[8] = (tcasVTWaypoints.dgdWaypoints[8, i].Value != null) ? tcasVTWaypoints.dgdWaypoints[8, i].Value.ToString() : "Decimal";
                    newRow[9] = (Int16.TryParse(tcasVTWaypoints.dgdWaypoints[9, i].Value.ToString(), out ns1)) ? ns1 : (short)0;
                    newRow[10] = (Int16.TryParse(tcasVTWaypoints.dgdWaypoints[10, i].Value.ToString(), out ns1)) ? ns1 : (short)0;
                    // Hexadecimal values are stored as decimal text: the cell "1F" is parsed as
                    // hex to 31 and saved as "31", and text that is not hex saves "0".
                    // PopulateVTWaypointsGrid turns them back into display text through
                    // ConvertToString.
                    if (newRow[8].ToString().Contains("Hexadecimal"))
                    {
                        newRow[4] = (Int32.TryParse(tcasVTWaypoints.dgdWaypoints[4, i].Value.ToString(), System.Globalization.NumberStyles.HexNumber, null, out ns2)) ? ns2.ToString() : "0";
                    }
                    else
                    {
                        newRow[4] = tcasVTWaypoints.dgdWaypoints[4, i].Value.ToString();
                    }
                    // Grid column 0 holds the order number, which is saved in scenario column 12,
                    // or 1 when it does not parse.
                    newRow[12] = (Int16.TryParse(tcasVTWaypoints.dgdWaypoints[0, i].Value.ToString(), out ns1)) ? ns1 : (short)1;
                    currentScenario.dataSetScenario.Tables[(int)TCASsimConstants.ScenarioTables.VideoBlocksWaypoints].Rows.Add(newRow);
                }
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the waypoint grid from the VideoBlocksWaypoints scenario rows of the block
        /// shown in numVBlock. It then selects the first row and loads it into both the panel
        /// controls and row 0 of the panel's data set. Scenario column 12 becomes order column 0,
        /// and the other columns keep their positions. With no rows, the controls are reset to
        /// parameter Enable, value On and time 0, and then disabled.
        /// </summary>
        private void PopulateVTWaypointsGrid(int inumber)
        {
            int index = 0;
            double ad1;
            string[] rowData = new string[tcasVTWaypoints.dgdWaypoints.Columns.Count];
            short ns1 = 0;
            bool nb1 = false;

            this.Cursor = Cursors.WaitCursor;
            //Get the list of Waypoint records that match the Video Block Definition
            System.Data.DataRow[] rows = currentScenario.dataSetScenario.Tables[(int)TCASsimConstants.ScenarioTables.VideoBlocksWaypoints].Select("INumber = " + tcasSVTVideoBlock.numVBlock.Value.ToString());

            // Column 1, the time column, is made visible on every rebuild.
            tcasVTWaypoints.dgdWaypoints.Columns[1].Visible = true;

            // Let the world know that the Weather Video Block Waypoints is repopulating
            tcasVTWaypoints.PopulatingGrid = true;
            // The grid is cleared while PopulatingGrid is raised, as in the one-shot grid.
            tcasVTWaypoints.dgdWaypoints.Rows.Clear();

            #region Populate the Video Block Grid
            for (int j = 0; j < rows.Length; j++)
            {
                // Waypoint times are shown with one decimal, e.g. 1 becomes "1.0", where the
                // one-shot grid uses two.
                rowData[1] = ((double)rows[j][1]).ToString("F1", CultureInfo.InvariantCulture);
                rowData[2] = Convert.ToString(rows[j][2]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                rowData[3] = rows[j][3].ToString();
                // The short casts unbox, so scenario columns 5, 6, 9, 10 and 12 must hold Int16
                // values; any other stored type throws InvalidCastException.
                rowData[5] = Convert.ToString((short)rows[j][5]);
                rowData[6] = Convert.ToString((short)rows[j][6]);
                rowData[7] = rows[j][7].ToString();
                rowData[8] = rows[j][8].ToString();
                rowData[9] = Convert.ToString((short)rows[j][9]);
                rowData[10] = Convert.ToString((short)rows[j][10]);
                // Decimal text saved for hexadecimal values by UpdateVTWaypoints is formatted back
                // through ConvertToString, using the row's precision and padding.
                if (rowData[8].Contains("Hexadecimal"))
                {
                    rowData[4] = ConvertToString(Convert.ToDouble(rows[j][4].ToString()), rowData[8], (short)rows[j][9], (short)rows[j][10]);
                }
                else
                {
                    rowData[4] = rows[j][4].ToString();
                }
                rowData[0] = Convert.ToString((short)rows[j][12]);
                tcasVTWaypoints.dgdWaypoints.Rows.Add(rowData);
            }
            #endregion
            
            #region Finish Loading the Video Block Dialogs and Controls
            tcasVTWaypoints.dgdWaypoints.ClearSelection();
            // index is 0, so the first waypoint is the one selected and shown.
            if (tcasVTWaypoints.dgdWaypoints.Rows.Count > 0)
            {
                tcasVTWaypoints.dgdWaypoints.Rows[index].Selected = true;
                tcasVTWaypoints.dgdWaypoints.CurrentCell = tcasVTWaypoints.dgdWaypoints.Rows[index].Cells[3];
                tcasVTWaypoints.GridRowIndex = index;
                // 
                // Update the display With Weather Video Block Waypoints grid data
                // 
                tcasVTWaypoints.numAtTime.Value = Convert.ToDouble(rows[index][1].ToString());
                tcasVTWaypoints.chkEnable.Checked = Convert.ToBoolean(rows[index][2]);
                tcasVTWaypoints.txtParameterName.Text = rows[index][3].ToString();
                tcasVTWaypoints.numWordNumber.Value = Convert.ToDouble(rows[index][5].ToString());
                tcasVTWaypoints.numBitMap.Value = Convert.ToDouble(rows[index][6].ToString());
                // The same values also go into row 0 of the panel's data set: parse failures give
                // 0, and the enable flag falls back to true.
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][6] = (Double.TryParse(rows[index][1].ToString(), out ad1)) ? ad1 : 0;
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][5] = (Boolean.TryParse(rows[index][2].ToString(), out nb1)) ? nb1 : true;
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][2] = rows[index][3].ToString();
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][9] = (Int16.TryParse(rows[index][5].ToString(), out ns1)) ? ns1 : (short)0;
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][10] = (Int16.TryParse(rows[index][6].ToString(), out ns1)) ? ns1 : (short)0;
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][3] = rows[index][4].ToString();
                // The parameter value is kept in several typed forms: column 3 holds the text, 11
                // is true only for "ON" in any case, 12 is an Int16 and 13 a double, each 0 when
                // unparseable. "On" gives true, 0, 0, and "25" gives false, 25, 25.
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][11] = rows[index][4].ToString().ToUpper().CompareTo("ON") == 0;
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][12] = (Int16.TryParse(rows[index][4].ToString(), out ns1)) ? ns1 : (short)0;
                tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = (Double.TryParse(rows[index][4].ToString(), out ad1)) ? ad1 : 0;
                // AcceptChanges makes these loaded values the unchanged baseline of the panel's
                // data set.
                tcasVTWaypoints.dataSetWaypoints.Tables[0].AcceptChanges();
            }
            else
            {
                tcasVTWaypoints.numAtTime.Value = 0;
                tcasVTWaypoints.chkEnable.Checked = true;
                tcasVTWaypoints.txtParameterName.Text = "Enable";
                tcasVTWaypoints.txtParameterValue.Text = "On";
                tcasVTWaypoints.chkParameterValue.Checked = true;
                tcasVTWaypoints.numDParameterValue.Value = 0;
                tcasVTWaypoints.numIParameterValue.Value = 0;
                tcasVTWaypoints.numWordNumber.Value = 0;
                tcasVTWaypoints.numBitMap.Value = 0;
            }
            // The controls are enabled only when at least one waypoint exists.
            tcasVTWaypoints.SetEnableControls(tcasVTWaypoints.dgdWaypoints.Rows.Count > 0);
            tcasVTWaypoints.PopulatingGrid = false;
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            #endregion
        }

        /// <summary>
        /// Adds one default waypoint to the scenario table for block inumber, without touching the
        /// grid. The defaults are time 0, enabled, parameter Reply and value On in Boolean format.
        /// Word, bitmap, precision and padding are 0, and ninterval is the order number.
        /// </summary>
        private void AddVTWptScenarioTable(int inumber, short ninterval)
        {
            System.Data.DataRow newRow = null;
            newRow = currentScenario.dataSetScenario.Tables[(int)TCASsimConstants.ScenarioTables.VideoBlocksWaypoints].NewRow();
            newRow[0] = inumber;
            newRow[1] = 0d;
            newRow[2] = true;
            newRow[3] = "Reply";
            newRow[5] = 0;
            newRow[6] = 0;
            newRow[7] = "";
            newRow[8] = "Boolean";
            newRow[9] = (short)0;
            newRow[10] = (short)0;
            newRow[4] = "On";
            newRow[12] = ninterval;
            currentScenario.dataSetScenario.Tables[(int)TCASsimConstants.ScenarioTables.VideoBlocksWaypoints].Rows.Add(newRow);
        }

        /// <summary>
        /// Appends a waypoint row built from the given strings to the grid only, and selects it.
        /// The order number is the last row's plus one, or 1 for an empty grid. The time comes from
        /// row 0 of the panel's data set, column 6 when rows exist and column 7 otherwise, and is
        /// shown with one decimal. The word, bitmap and format arguments are written as given, so
        /// empty strings stay empty.
        /// </summary>
        private void AddVTWaypointDataGrid(string parametername, string parametervalue, string wordnumber, string bitmap, string bdsframe, string formatdisplay, string formatprecision, string formatpadding)
        {
            int index = -1;
            short neworder = 1;
            double atTime = 0;

            string[] rowData = new string[tcasVTWaypoints.dgdWaypoints.Columns.Count];
            if (tcasVTWaypoints.dgdWaypoints.Rows.Count > 0)
            {
                neworder = (short)(Convert.ToInt16(tcasVTWaypoints.dgdWaypoints[0, tcasVTWaypoints.dgdWaypoints.Rows.Count - 1].Value.ToString()) + 1);
            }
            if (tcasVTWaypoints.dgdWaypoints.Rows.Count > 0)
            {
                atTime = Convert.ToDouble(tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][6].ToString());
            }
            else
            {
                atTime = Convert.ToDouble(tcasVTWaypoints.dataSetWaypoints.Tables[0].Rows[0][7].ToString());
            }
            rowData[1] = atTime.ToString("F1", CultureInfo.InvariantCulture);
            rowData[2] = "Yes";
            rowData[3] = parametername;
            rowData[4] = parametervalue;
            rowData[5] = wordnumber;
            rowData[6] = bitmap;
            rowData[8] = formatdisplay;
            rowData[9] = formatprecision;
            rowData[10] = formatpadding;
            rowData[0] = neworder.ToString();
            // An empty frame leaves cell 7 null, and UpdateVTWaypoints later saves that null as an
            // empty string.
            if (bdsframe.Length > 0)
            {
                rowData[7] = bdsframe;
            }
            index = tcasVTWaypoints.dgdWaypoints.Rows.Add(rowData);
            tcasVTWaypoints.dgdWaypoints.ClearSelection();
            if (tcasVTWaypoints.dgdWaypoints.Rows.Count > 0 && index != -1)
            {
                tcasVTWaypoints.dgdWaypoints.Rows[index].Selected = true;
                tcasVTWaypoints.dgdWaypoints.CurrentCell = tcasVTWaypoints.dgdWaypoints.Rows[index].Cells[3];
                tcasVTWaypoints.chkEnable.Checked = true;
                tcasVTWaypoints.numAtTime.Value = atTime;
            }
        }

        #region Video Block Waypoints Control HandleEvents

        /// <summary>
        /// Runs the add-waypoint action when the button text contains "Adding". If the typed
        /// parameter name matches a soft key, the value and its format follow that soft key's
        /// control type. Otherwise the value, word, bitmap, frame and formats are copied from the
        /// selected grid row, so the new row repeats that row's settings under the typed name. The
        /// button is reset to "Add" in the same way as in the one-shot handler.
        /// </summary>
        private void HandleEventAddVTWaypointOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string parametervalue = "";
            string bdsframe = "";
            string wordnumber = "";
            string bitmap = "";
            string formatDisplay = "";
            string formatPrecision = "";
            string formatPadding = "";

            int index = 0;
            int ns1 = 0;
            try
            {
                if (button.Text.ToString().Contains("Adding"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    SoftKey stParameter = this.FindSoftkeyName("Video Blocks Definition Menu", tcasVTWaypoints.txtParameterName.Text);
                    if (stParameter.Name != null && stParameter.Name.Length > 0)
                    {
                        switch (stParameter.Control.Name.ToUpper())
                        {
                            case "UCTRLNUMERICEDITMINMAX":
                            case "UCTRLNUMERICEDIT":
                                SoftKey stParameterValue = this.FindSoftkeyNameinPages("Parameter Value");
                                formatDisplay = stParameterValue.Control.DisplayFormat != null && stParameterValue.Control.DisplayFormat.Length > 0 ? stParameterValue.Control.DisplayFormat : "Decimal";
                                formatPrecision = stParameterValue.Control.Precision.ToString();
                                formatPadding = stParameterValue.Control.DisplayPadding.ToString();
                                // The numeric value is formatted by ConvertToString with the
                                // Parameter Value soft key's format, its precision parsed as an
                                // integer (0 if that fails) and its padding.
                                parametervalue = ConvertToString(tcasVTWaypoints.numDParameterValue.Value, stParameterValue.Control.DisplayFormat, (Int32.TryParse(stParameterValue.Control.Precision, out ns1)) ? ns1 : 0, stParameterValue.Control.DisplayPadding);
                                break;
                            case "UCTRLFIELD":
                                formatDisplay = "Decimal";
                                formatPrecision = "0";
                                formatPadding = "0";
                                // Fields and knobs store the numeric value through plain ToString,
                                // which formats with the current culture.
                                parametervalue = tcasVTWaypoints.numDParameterValue.Value.ToString();
                                break;
                            case "UCTRLDISCRETE":
                                formatDisplay = "Discrete";
                                formatPrecision = "0";
                                formatPadding = "0";
                                parametervalue = tcasVTWaypoints.txtParameterValue.Text;
                                break;
                            case "UCTRLDISCRETETEXT":
                                formatDisplay = "Discrete";
                                formatPrecision = "0";
                                formatPadding = "0";
                                parametervalue = tcasVTWaypoints.txtParameterValue.Text;
                                break;
                            case "UCTRLKNOB":
                                formatDisplay = "Decimal";
                                formatPrecision = "0";
                                formatPadding = "0";
                                parametervalue = tcasVTWaypoints.numDParameterValue.Value.ToString();
                                break;
                            case "UCTRLSWITCH":
                                formatDisplay = "Boolean";
                                formatPrecision = "0";
                                formatPadding = "0";
                                // Switches store On or Off, taken from the check box.
                                parametervalue = tcasVTWaypoints.chkParameterValue.Checked ? "On" : "Off";
                                break;
                        }
                    }
                    else
                    {
                        // The typed value is used only when no grid row is current; otherwise the
                        // selected row's value replaces it.
                        parametervalue = tcasVTWaypoints.txtParameterValue.Text;
                        if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null)
                        {
                            index = VTWaypointGridRowSelectedIndex();
                            bdsframe = (tcasVTWaypoints.dgdWaypoints[7, index].Value != null) ? tcasVTWaypoints.dgdWaypoints[7, index].Value.ToString() : "";
                            parametervalue = tcasVTWaypoints.dgdWaypoints[4, index].Value.ToString();
                            wordnumber = tcasVTWaypoints.dgdWaypoints[5, index].Value.ToString();
                            bitmap = tcasVTWaypoints.dgdWaypoints[6, index].Value.ToString();
                            formatDisplay = tcasVTWaypoints.dgdWaypoints[8, index].Value.ToString();
                            formatPrecision = tcasVTWaypoints.dgdWaypoints[9, index].Value.ToString();
                            formatPadding = tcasVTWaypoints.dgdWaypoints[10, index].Value.ToString();
                        }
                    }
                    // In the soft key path, word number, bitmap and frame stay empty.
                    // UpdateVTWaypoints later saves the empty numbers as 0 and the null frame cell
                    // as an empty string.
                    this.AddVTWaypointDataGrid(tcasVTWaypoints.txtParameterName.Text, parametervalue, wordnumber, bitmap, bdsframe, formatDisplay, formatPrecision, formatPadding);
                    // InitializeVTWaypointsParameterValue runs only when this add produced the
                    // grid's first row.
                    if (tcasVTWaypoints.dgdWaypoints.Rows.Count == 1)
                    {
                        this.InitializeVTWaypointsParameterValue();
                    }
                    tcasVTWaypoints.SetEnableControls(true);
                    this.ThruCollectionForEnablingSoftKeys();
                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    button.Text = "Add";
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception ex)
            {
                string exMessage = ex.Message;
                button.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Confirms and removes the current waypoint row, then renumbers the order column from 1,
        /// as the one-shot remove handler does. When the grid becomes empty, the controls are
        /// disabled. Only the grid changes here; the scenario table is rebuilt from the grid when
        /// UpdateVTWaypoints runs.
        /// </summary>
        private void HandleEventRemoveVTWaypointOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                if (button.Text.ToString().Contains("Removing"))
                {
                    int rownum = tcasVTWaypoints.dgdWaypoints.CurrentRow.Index;
                    DialogResult result;
                    string Message = "Are you sure want to remove the waypoint selected?";
                    result = MessageBox.Show(Message, this.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        tcasVTWaypoints.dgdWaypoints.Rows.RemoveAt(rownum);
                        for (int j = 0; j < tcasVTWaypoints.dgdWaypoints.Rows.Count; j++)
                        {
                            tcasVTWaypoints.dgdWaypoints[0, j].Value = ((short)(j + 1)).ToString();
                        }
                        button.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                        if (tcasVTWaypoints.dgdWaypoints.Rows.Count <= 0)
                        {
                            tcasVTWaypoints.SetEnableControls(false);
                            this.ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    else
                    {
                        button.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception ex)
            {
                string exMessage = ex.Message;
            }
        }

        /// <summary>
        /// Works like the one-shot At Time handler but with one decimal. Here the binding write and
        /// AcceptChanges also run only when a row is current and ChangingRow is not set.
        /// </summary>
        private void HandleEventAtTimeVTWaypointOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numericEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagValues = numericEdit.Tag.ToString().Split(',');
            int nControlIndex = Convert.ToInt16(tagValues[1]);
            string okMsg = tagValues[2];
            if (nControlIndex >= 0 && okMsg.Length > 0)
            {
                if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null && !tcasVTWaypoints.ChangingRow)
                {
                    tcasVTWaypoints.dgdWaypoints[1, VTWaypointGridRowSelectedIndex()].Value = numericEdit.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numericEdit.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Stores Yes or No in column 2 of the selected waypoint row. As in the At Time handler,
        /// the binding write happens only inside the row guard.
        /// </summary>
        private void HandleEventEnableVTWaypointOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] tagValues = checkBox.Tag.ToString().Split(new char[] { ',' });
            int nControlIndex = Convert.ToInt16(tagValues[1]);
            string okMsg = tagValues[2];
            if (nControlIndex >= 0 && okMsg.Length > 0)
            {
                if (tcasVTWaypoints.dgdWaypoints.CurrentRow != null && !tcasVTWaypoints.ChangingRow)
                {
                    tcasVTWaypoints.dgdWaypoints[2, VTWaypointGridRowSelectedIndex()].Value = checkBox.Checked ? "Yes" : "No";
                    checkBox.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }
        #endregion

    } // public class frmTMain
} // namespace PelsaDex
