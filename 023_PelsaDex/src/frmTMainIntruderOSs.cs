/*
 * Keeps the one-shot frames of an intruder in step between the scenario's data tables and the
 * dgdOSFrame grid. AddCoordinationOneShotTable and AddDF0OneShotTable decode a mask's frame and
 * pass the result to currentScenario to create a one-shot. PopulateOSsTable copies an intruder's
 * one-shots into the grid and loads the first row into the edit controls.
 * UpdateIntruderOSsFromGrid writes the grid back by deleting the intruder's one-shot rows and
 * re-adding every grid row. Grid and data-row columns map as 0↔9, 1↔1, 2↔2, 3↔4, 4↔5, 5↔3, 6↔7 and
 * 7↔8, and every one of these methods must keep that mapping.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.IO.Ports;
using System.Globalization;
using DorbeVan;
using System.Resources;
using NationalInstruments.UI;
using System.Linq;
using SYTATIX;
using System.Xml.Linq;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Creates a coordination one-shot for intruder inumber from the first row of the
        /// coordination table. Nothing is created if that table, the intruder lookup or the decoded
        /// field table is empty.
        /// </summary>
        public void AddCoordinationOneShotTable(int inumber, short index, uint iaddress, string stypesquitter, bool enable, short rl, short aq, short uds, 
            short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, double starttime, double stoptime, bool ini, short ninterval)
        {
            Type eitype = typeof(eIType);
            eIType itype = eIType.t1090ES; int tablevalue = 0;
            // The two checks are independent. A squitter name matching neither leaves itype as
            // t1090ES with scenario table 0.
            if (stypesquitter == Enum.GetName(eitype, eIType.ModeSDF18)) { itype = eIType.ModeSDF18; tablevalue = 3; }
            if (stypesquitter == Enum.GetName(eitype, eIType.t1090ES)) { itype = eIType.t1090ES; tablevalue = 2; }
            
            // Only row 0 is used. Its column 0 is the mask id, column 1 the name, column 2 the raw
            // frame bytes, and columns 4 and 5 are passed on below.
            DataRow[] drCooFrame = tcasCoordinations.dataSetCoordination.Tables[(int)eTableCoordIndex.Coordination].Select();
            // The row filter selects intruders by their Number column, and only the first match is
            // passed on.
            DataRow[] drIntruder = currentScenario.dataSetScenario.Tables[tablevalue].Select("Number = " + inumber.ToString());
            
            if (drCooFrame.Length > 0 && drIntruder.Length > 0)
            {
                short mskid = Convert.ToInt16(drCooFrame[0][0].ToString()); string mskname = drCooFrame[0][1].ToString();

                // The cast throws InvalidCastException if column 2 does not hold a byte array.
                DataTable dtEncode = myContainer.GetMaskIDFieldsCollection(mskid, (byte[])drCooFrame[0][2]);

                if (dtEncode.Rows.Count > 0)
                {
                    // Column 5 of the frame row is passed before column 4.
                    currentScenario.CreateCoordinationOneShot(((short)inumber), itype, mskid, mskname, Convert.ToInt16(drCooFrame[0][5].ToString()), Convert.ToInt16(drCooFrame[0][4].ToString()), iaddress,(uint) mytools.OwnModeSAA, starttime, enable, rl, aq, uds, mtb, cvc, vrc, chc, hrc, hsb, vsb, mid, dtEncode, drIntruder[0].ItemArray, ini, ninterval);
                }
            }
        }

        /// <summary>
        /// Creates a DF0 one-shot from the first row that GetSquitterByMaskID(2) returns. It skips
        /// creation under the same empty-table checks as the coordination method.
        /// </summary>
        public void AddDF0OneShotTable(int inumber, short index, uint iaddress, string stypesquitter, bool enable, double starttime, bool ini, short ninterval)
        {
            Type eitype = typeof(eIType);
            eIType itype = eIType.t1090ES; int tablevalue = 0;
            if (stypesquitter == Enum.GetName(eitype, eIType.ModeSDF18)) { itype = eIType.ModeSDF18; tablevalue = 3; }
            if (stypesquitter == Enum.GetName(eitype, eIType.t1090ES)) { itype = eIType.t1090ES; tablevalue = 2; }

            DataTable dtDF0Frame = myContainer.GetSquitterByMaskID(2);
            DataRow[] drIntruder = currentScenario.dataSetScenario.Tables[tablevalue].Select("Number = " + inumber.ToString());
            
            if (dtDF0Frame.Rows.Count > 0 && drIntruder.Length > 0)
            {
                short mskid = Convert.ToInt16(dtDF0Frame.Rows[0][0].ToString()); string mskname = dtDF0Frame.Rows[0][1].ToString();
                // The (int) unboxing throws if column 0 holds any type other than Int32, even a
                // numeric one.
                DataTable dtEncode = myContainer.GetMaskIDFieldsCollection(((int)dtDF0Frame.Rows[0][0]), (byte[])dtDF0Frame.Rows[0][2]);
                
                if (dtEncode.Rows.Count > 0)
                {
                    currentScenario.CreateDF0OneShot(((short)inumber), itype, mskid, mskname, Convert.ToInt16(dtDF0Frame.Rows[0][5].ToString()), Convert.ToInt16(dtDF0Frame.Rows[0][4].ToString()), iaddress, (uint)mytools.OwnModeSAA, starttime, enable, dtEncode, drIntruder[0].ItemArray, ini, ninterval);
                }
            }
        }

        /// <summary>
        /// Replaces every one-shot of the selected intruder with the rows currently in dgdOSFrame.
        /// Without a type selection it defaults to the 1090ES table.
        /// </summary>
        private void UpdateIntruderOSsFromGrid()
        {
            Type eitype = typeof(eIType);
            eIType itype = eIType.t1090ES;int tablevalue = (int)eTableIndex.OneShotsADSBVicinity; DataRow drow = null;
            this.Cursor = Cursors.WaitCursor;
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eitype, eIType.ModeSDF18))
                    {
                        itype = eIType.ModeSDF18;
                        tablevalue = (int)eTableIndex.OneShotsADSBVicinity_ModeS;
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eitype, eIType.t1090ES))
                    {
                        itype = eIType.t1090ES;
                        tablevalue = (int)eTableIndex.OneShotsADSBVicinity;
                    }
                }
                // The intruder's existing rows are removed first, so the grid replaces them
                // instead of adding duplicates. Removal uses tablevalue, while the loop below
                // picks its table from itype. These agree only through the mapping set above.
                DataRow[] drOSs = currentScenario.GetOSsFromIntruder(((int)tcasIntruder.numIntruder.Value), itype);

                for (int i = 0; i < drOSs.Length; i++)
                    currentScenario.dataSetScenario.Tables[tablevalue].Rows.Remove(drOSs[i]);

                for (int i = 0; i < tcasOSs.dgdOSFrame.Rows.Count; i++)
                {
                    // Rows are added in grid order. Grid column 0 becomes data column 9, and the
                    // column 3 and 4 texts swap into data columns 4 and 5.
                    switch (itype)
                    {
                        case eIType.t1090ES:
                            drow = currentScenario.dataSetScenario.Tables[(int)eTableIndex.OneShotsADSBVicinity].NewRow();
                            drow[0] = (int)tcasIntruder.numIntruder.Value;
                            drow[5] = tcasOSs.dgdOSFrame[4, i].Value.ToString();
                            drow[4] = tcasOSs.dgdOSFrame[3, i].Value.ToString();
                            drow[3] = tcasOSs.dgdOSFrame[5, i].Value.ToString();
                            // Parsed with the invariant culture to match the "F2" invariant text
                            // that PopulateOSsTable writes.
                            drow[1] = Convert.ToDouble(tcasOSs.dgdOSFrame[1, i].Value.ToString(), CultureInfo.InvariantCulture);
                            // Any text containing "YES" in any letter case becomes true;
                            // everything else becomes false.
                            drow[2] = tcasOSs.dgdOSFrame[2, i].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            drow[7] = tcasOSs.dgdOSFrame[6, i].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            drow[8] = Convert.ToInt32(tcasOSs.dgdOSFrame[7, i].Value.ToString());
                            drow[9] = Convert.ToInt16(tcasOSs.dgdOSFrame[0, i].Value.ToString());
                            currentScenario.dataSetScenario.Tables[(int)eTableIndex.OneShotsADSBVicinity].Rows.Add(drow);
                            break;

                        case eIType.ModeSDF18:
                            drow = currentScenario.dataSetScenario.Tables[(int)eTableIndex.OneShotsADSBVicinity_ModeS].NewRow();
                            drow[0] = (int)tcasIntruder.numIntruder.Value;
                            drow[5] = tcasOSs.dgdOSFrame[4, i].Value.ToString();
                            drow[4] = tcasOSs.dgdOSFrame[3, i].Value.ToString();
                            drow[3] = tcasOSs.dgdOSFrame[5, i].Value.ToString();
                            drow[1] = Convert.ToDouble(tcasOSs.dgdOSFrame[1, i].Value.ToString(), CultureInfo.InvariantCulture);
                            drow[2] = tcasOSs.dgdOSFrame[2, i].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            drow[7] = tcasOSs.dgdOSFrame[6, i].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            drow[8] = Convert.ToInt32(tcasOSs.dgdOSFrame[7, i].Value.ToString());
                            drow[9] = Convert.ToInt16(tcasOSs.dgdOSFrame[0, i].Value.ToString());
                            currentScenario.dataSetScenario.Tables[(int)eTableIndex.OneShotsADSBVicinity_ModeS].Rows.Add(drow);
                            break;
                    }
                }

            this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }
        
        /// <summary>
        /// Fills dgdOSFrame with the intruder's one-shots and copies the first row into the edit
        /// controls. PopulatingGrid is set while the grid loads.
        /// </summary>
        private void PopulateOSsTable(int inumber, string stypesquitter)
        {
            // selitem never changes from 0, so after a load the first row is always the one
            // selected.
            Type eitype = typeof(eIType); int selitem = 0;
            string[] row = new string[tcasOSs.dgdOSFrame.Columns.Count];           
            eIType itype = eIType.t1090ES;
            this.Cursor = Cursors.WaitCursor;

            tcasOSs.PopulatingGrid = true;

            if (stypesquitter == Enum.GetName(eitype, eIType.ModeSDF18))
            {
                itype = eIType.ModeSDF18;
            }

            if (stypesquitter == Enum.GetName(eitype, eIType.t1090ES))
            {
                itype = eIType.t1090ES;
            }

            DataRow[] drOSs = currentScenario.GetOSsFromIntruder(inumber, itype);
            // The grid is cleared first, so the loop's rows replace the old content instead of
            // adding to it.
            tcasOSs.dgdOSFrame.Rows.Clear();
            for (int i = 0; i < drOSs.Length; i++)
            {
                // The (double) unboxing requires data column 1 to hold a double. The value is
                // formatted with two decimals, for example 3.5 becomes "3.50".
                row[1] = ((double)drOSs[i][1]).ToString("F2", CultureInfo.InvariantCulture);
                // Turns the stored boolean into "Yes" or "No" by testing its text for "TRUE".
                row[2] = Convert.ToString(drOSs[i][2]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                row[3] = drOSs[i][4].ToString();
                row[4] = drOSs[i][5].ToString();
                row[5] = drOSs[i][3].ToString();
                row[6] = Convert.ToString(drOSs[i][7]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                row[7] = drOSs[i][8].ToString();
                row[0] = drOSs[i][9].ToString();
                tcasOSs.dgdOSFrame.Rows.Add(row);
            }

            tcasOSs.dgdOSFrame.ClearSelection();
            if (tcasOSs.dgdOSFrame.Rows.Count > 0 && selitem != -1)
            {
                tcasOSs.dgdOSFrame.Rows[selitem].Selected = true;
                tcasOSs.dgdOSFrame.CurrentCell = tcasOSs.dgdOSFrame.Rows[selitem].Cells[2];
                tcasOSs.chkEnable.Checked = tcasOSs.dgdOSFrame.Rows[selitem].Cells[2].Value.ToString().ToUpper().Contains("YES") ? true : false;
                tcasOSs.numAtTime.Value = Convert.ToDouble(tcasOSs.dgdOSFrame.Rows[selitem].Cells[1].Value.ToString(), CultureInfo.InvariantCulture);
                tcasOSs.cboMode.SelectedItem = tcasOSs.dgdOSFrame.Rows[selitem].Cells[5].Value.ToString();
                tcasOSs.cboMasks.SelectedItem = tcasOSs.dgdOSFrame.Rows[selitem].Cells[3].Value.ToString();
                tcasOSs.chkINI.Checked = tcasOSs.dgdOSFrame.Rows[selitem].Cells[6].Value.ToString().ToUpper().Contains("YES") ? true : false;
                tcasOSs.numMSAA.Value = Convert.ToDouble(tcasOSs.dgdOSFrame.Rows[selitem].Cells[7].Value.ToString());
                tcasOSs.SetEnableControls(true);
            }

            tcasOSs.PopulatingGrid = false;
            this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Appends a new enabled one-shot row built from the selected mask and mode. The new row
        /// becomes the selected row.
        /// </summary>
        private void AddOSDataGrid()
        {
            int selitem = -1; short indexrow = 1; double starttime = 0.0;
            string[] row = new string[tcasOSs.dgdOSFrame.Columns.Count];
            
            // The new index is the last row's column 0 plus one, for example 3 becomes 4, or 1
            // when the grid is empty.
            if (tcasOSs.dgdOSFrame.Rows.Count > 0)
                indexrow = (short)(Convert.ToInt16(tcasOSs.dgdOSFrame[0, tcasOSs.dgdOSFrame.Rows.Count - 1].Value.ToString()) + 1);
           
            // Columns 3 and 4 of the one-shot transmit table's first row supply the start time.
            // With existing rows the start is column 3 plus 0.05, so 12.30 becomes 12.35; with an
            // empty grid it is column 4 as is.
            if (tcasOSs.dgdOSFrame.Rows.Count > 0)
                starttime = Convert.ToDouble(tcasOSs.dataSetOneShotTx.Tables[0].Rows[0][3].ToString()) + 0.05;
            else
                starttime = Convert.ToDouble(tcasOSs.dataSetOneShotTx.Tables[0].Rows[0][4].ToString());

            row[1] = starttime.ToString("F2", CultureInfo.InvariantCulture);
            row[2] = "Yes";
            row[3] = tcasOSs.cboMasks.SelectedItem.ToString();
            string mamessage = mytools.GetHexFormat(tcasOSs.GetFrameMessage(tcasOSs.cboMasks.SelectedIndex, tcasOSs.dataSetOneShotTx.Tables[2].Rows[tcasOSs.cboMasks.SelectedIndex][3].ToString()));
            // Drops the last 6 hex characters, which are 24 bits. For example, a 28-character
            // frame is stored as 22 characters. A frame shorter than 6 characters makes Substring
            // throw.
            row[4] = mamessage.Substring(0, mamessage.Length - 6); //OS Frame must not contain CRC field
            row[5] = tcasOSs.cboMode.SelectedItem.ToString();
            row[6] = "Yes";
            row[7] = tcasOSs.numMSAA.Value.ToString();
            row[0] = indexrow.ToString();
            // Rows.Add returns the index of the new row, which is then selected and made current.
            selitem = tcasOSs.dgdOSFrame.Rows.Add(row);
            tcasOSs.dgdOSFrame.ClearSelection();
            if (tcasOSs.dgdOSFrame.Rows.Count > 0 && selitem != -1)
            {
                tcasOSs.dgdOSFrame.Rows[selitem].Selected = true;
                tcasOSs.dgdOSFrame.CurrentCell = tcasOSs.dgdOSFrame.Rows[selitem].Cells[2];
                tcasOSs.chkEnable.Checked = true;
                tcasOSs.numAtTime.Value = starttime;
                tcasOSs.chkINI.Checked = true;
            }
        }

        /// <summary>
        /// Returns the index of the first selected row, or 0 when no row is selected.
        /// </summary>
        private int OSGridRowSelectedIndex()
        {
            int nrowindex = 0;
            if (tcasOSs.dgdOSFrame.SelectedRows.Count > 0)
            {
                nrowindex = tcasOSs.dgdOSFrame.SelectedRows[0].Index;
            }
            return nrowindex;
        }

        /// <summary>
        /// Acts only while the button caption contains "Adding". The caption and currentDataSet
        /// table 0, row 0, column 0 are reset to "Add" both after success and after any exception,
        /// so the button does not stay in the adding state.
        /// </summary>
        private void HandleEventOSAddOnTextChanged(object sender, EventArgs e)
        {
            Button btnCaption = (Button)sender;
            try
            {
                if (btnCaption.Text.ToString().Contains("Adding"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    AddOSDataGrid();
                    tcasOSs.SetEnableControls(true);
                    ThruCollectionForEnablingSoftKeys();
                    this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                    btnCaption.Text = "Add";
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                btnCaption.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
                this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                return;
            }
        }

        private void HandleEventOSAtTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // The Tag must hold at least three comma-separated parts: part 1 is the table index
            // and part 2 the field name. Fewer parts make the indexing throw.
            string[] tagvalue = objControl.Tag.ToString().Split(',');
            Int16 tableindex = Convert.ToInt16(tagvalue[1]);
            string fieldname = tagvalue[2];            

            if (tableindex >= 0 && fieldname.Length > 0)
            {
                // The selected grid row's time column is updated only when a row is current and
                // tcasOSs.ChangingRow is false.
                if (tcasOSs.dgdOSFrame.CurrentRow != null && !tcasOSs.ChangingRow)
                    tcasOSs.dgdOSFrame[1, OSGridRowSelectedIndex()].Value = objControl.Value.ToString("F2", CultureInfo.InvariantCulture);
                // Pushes the control's value into its bound data source, then AcceptChanges
                // commits it.
                objControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }       

        private void HandleEventOSEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox objControl = (CheckBox)sender; string sbool;
            string[] tagvalue = objControl.Tag.ToString().Split(',');
            Int16 tableindex = Convert.ToInt16(tagvalue[1]);
            string fieldname = tagvalue[2];

            if (tableindex >= 0 && fieldname.Length > 0)
            {
                if (tcasOSs.dgdOSFrame.CurrentRow != null && !tcasOSs.ChangingRow)
                {
                    if (objControl.Checked) sbool = "Yes"; else sbool = "No";
                    // Writes "Yes" or "No" into the enable column of the selected grid row,
                    // matching the text that UpdateIntruderOSsFromGrid tests for.
                    tcasOSs.dgdOSFrame[2, OSGridRowSelectedIndex()].Value = sbool;
                }

                objControl.DataBindings["Checked"].WriteValue();
                
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// A double-click on the one-shot grid acts as a click on cmdOSFields.
        /// </summary>
        private void HandleEventOSFrameGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tcasOSs != null) 
                HandleOnClickOnButtonOptionEvent(tcasOSs.cmdOSFields, new EventArgs());
        }

        private void HandleEventOSFrameOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Page buttons are refreshed on row entry only when tcasOSs.MadeRefreshPages is set.
            if (tcasOSs.MadeRefreshPages)
            {
                RefreshSplitCollectionButtonOptionsInPages(true);
            }    
        }

        private void HandleEventOSMasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objControl = (ComboBox)sender;
            string[] tagvalue = objControl.Tag.ToString().Split(',');
            Int16 tableindex = Convert.ToInt16(tagvalue[1]);
            string fieldname = tagvalue[2];

            if (tableindex >= 0 && fieldname.Length > 0 && !tcasOSs.ChangingRow)
            {
                if (objControl.DataBindings["SelectedItem"].IsBinding)
                {
                    // The binding is written and the pages are refreshed only when the stored
                    // field differs from the new selection. An unchanged selection just sets
                    // AuthorizedRefreshPages.
                    if (currentDataSet.Tables[tableindex].Rows[0][fieldname].ToString().CompareTo(objControl.SelectedItem.ToString()) != 0)
                    {
                        objControl.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        RefreshSplitCollectionButtonOptionsInPages(true);
                    }
                    else
                        AuthorizedRefreshPages = true;
                }
            }
        }
    }
}
