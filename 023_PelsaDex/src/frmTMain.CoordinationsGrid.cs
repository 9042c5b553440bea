/*
 * Keeps the selected intruder's coordination messages in step between the coordinations grid and
 * the scenario data set, and checks edits made through the bound controls. Grid rows are turned
 * into rows of scenario table 9 for TCAS or table 10 for ADSB, chosen by the intruder type combo,
 * after that intruder's old rows are deleted. Add and Remove run as a handshake on the button
 * caption: a handler acts only when the caption contains "Adding" or "Removing", then resets the
 * caption and the matching cell of currentDataSet table 0. Start and stop time edits are checked
 * against the display table limits and the neighbouring grid rows before being stored, while level
 * and sense edits rebuild the current row's message through UpdateCoordinationAP. Each
 * bound-control handler reads its row and column from a comma-separated Tag and does nothing while
 * tcasCoordinations.ChangingRow is set.
 */
using System;
using System.Windows.Forms;
using TrafficDisplay;
using System.ServiceModel;
using AlvaLor;
using DorbeVan;
using System.Timers;
using System.Collections.Generic;
using System.Text;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Data;
using CYVIDOR;
using NationalInstruments;
using System.Net.Sockets;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Replaces the intruder's stored coordinations with what the grid shows by deleting them
        /// all and adding them again, so the scenario table ends with one row per grid row.
        /// </summary>
        private void UpdateIntruderCoordinations()
        {
            // REMOVE INTRUDER'S COORDINATIONS
            Type et = typeof(eIType);
            // TCAS and table 9 stay in effect when the combo has no selection or shows a name that
            // matches neither enum value.
            eIType itipo = eIType.TCAS;
            int itable = 9;

            Cursor = Cursors.WaitCursor;

            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(et, eIType.ADSB))
                {
                    itipo = eIType.ADSB;
                    itable = 10;
                }

                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(et, eIType.TCAS))
                {
                    itipo = eIType.TCAS;
                    itable = 9;
                }
            }

            // The matching rows are fetched into an array first, so removing them from the table's
            // row collection does not disturb the loop that walks them.
            DataRow[] rows = currentScenario.GetCoordinationsFromIntruder((int)tcasIntruder.numIntruder.Value, itipo);

            for (int x = 0; x < rows.Length; x++)
            {
                currentScenario.dataSetScenario.Tables[itable].Rows.Remove(rows[x]);
            }



            // ADD INTRUDER'S COORDINATIONS
            rows = tcasCoordinations.dataSetCoordination.Tables[2].Select();

            // Only the first row of coordination table 2 is read, for the turn value in its column
            // 1; if that table is empty nothing is added and the intruder is left with no
            // coordinations.
            if (rows.Length > 0)
            {
                string iturn = rows[0][1].ToString();
                DataRow nRow = null;
                short iinterval = 0;
                // Grid columns map to table columns as 0→15 order, 1→8 start, 2→9 stop, 3→10,
                // 4→14, 5→11, 6→12, 9→1 and 2, 11→4, 12→5 interval, 13→7; columns 6 and 13 of the
                // new row are not set here.
                for (int x = 0; x < tcasCoordinations.dgdCoordinations.Rows.Count; x++)
                {
                    // Grid column 12 is both the bit length passed to GetBinFormat and the
                    // interval stored in column 5; Convert.ToInt16 throws on text that is not a
                    // whole number in the Int16 range.
                    iinterval = Convert.ToInt16(tcasCoordinations.dgdCoordinations[12, x].Value.ToString());
                    switch(itipo)
                    {
                        case eIType.TCAS:
                            nRow = currentScenario.dataSetScenario.Tables[9].NewRow();
                            nRow[0] = (int)tcasIntruder.numIntruder.Value;
                            // The message text in grid column 9 is stored twice: expanded to a
                            // binary string of iinterval bits and turned into bytes in column 1,
                            // and as the grid text in column 2.
                            nRow[1] = mytools.GetBytes(mytools.GetBinFormat(tcasCoordinations.dgdCoordinations[9, x].Value.ToString(), iinterval));
                            nRow[2] = tcasCoordinations.dgdCoordinations[9, x].Value.ToString();
                            nRow[3] = iturn;
                            nRow[4] = Convert.ToInt16(tcasCoordinations.dgdCoordinations[11, x].Value.ToString());
                            nRow[5] = iinterval;
                            nRow[7] = Convert.ToInt32     (tcasCoordinations.dgdCoordinations[13, x].Value.ToString());
                            // The invariant culture makes a cell such as "12.5" parse the same
                            // under any regional setting, matching the "F1" invariant text the
                            // start and stop handlers write.
                            nRow[8] = Convert.ToDouble    (tcasCoordinations.dgdCoordinations[1, x].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                            nRow[9] = Convert.ToDouble    (tcasCoordinations.dgdCoordinations[2, x].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                            // The flag is true when the cell text contains "YES" in any letter
                            // case, so "Yes" and "yes" both count and any other text gives false.
                            nRow[10] = tcasCoordinations.dgdCoordinations[3, x].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            nRow[11] = Convert.ToInt16    (tcasCoordinations.dgdCoordinations[5, x].Value.ToString());
                            nRow[12] = Convert.ToInt16    (tcasCoordinations.dgdCoordinations[6, x].Value.ToString());

                            nRow[14] = tcasCoordinations.dgdCoordinations[4, x].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            nRow[15] = Convert.ToInt16    (tcasCoordinations.dgdCoordinations[0, x].Value.ToString());

                            currentScenario.dataSetScenario.Tables[9].Rows.Add(nRow);
                            break;
                        // The ADSB branch fills table 10 with the same column mapping as the TCAS
                        // branch.
                        case eIType.ADSB:
                            nRow = currentScenario.dataSetScenario.Tables[10].NewRow();
                            nRow[0] = (int)tcasIntruder.numIntruder.Value;
                            nRow[1] = mytools.GetBytes(mytools.GetBinFormat(tcasCoordinations.dgdCoordinations[9, x].Value.ToString(), iinterval));
                            nRow[2] = tcasCoordinations.dgdCoordinations[9, x].Value.ToString();
                            nRow[3] = iturn;
                            nRow[4] = Convert.ToInt16(tcasCoordinations.dgdCoordinations[11, x].Value.ToString());
                            nRow[5] = iinterval;
                            nRow[7] = Convert.ToInt32(tcasCoordinations.dgdCoordinations[13, x].Value.ToString());
                            nRow[8] = Convert.ToDouble(tcasCoordinations.dgdCoordinations[1, x].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                            nRow[9] = Convert.ToDouble(tcasCoordinations.dgdCoordinations[2, x].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                            nRow[10] = tcasCoordinations.dgdCoordinations[3, x].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            nRow[11] = Convert.ToInt16(tcasCoordinations.dgdCoordinations[5, x].Value.ToString());
                            nRow[12] = Convert.ToInt16(tcasCoordinations.dgdCoordinations[6, x].Value.ToString());

                            nRow[14] = tcasCoordinations.dgdCoordinations[4, x].Value.ToString().ToUpper().Contains("YES") ? true : false;
                            nRow[15] = Convert.ToInt16(tcasCoordinations.dgdCoordinations[0, x].Value.ToString());

                            currentScenario.dataSetScenario.Tables[10].Rows.Add(nRow);
                            break;
                    }
                }
            }


            // The cursor returns to the hand shape when touch controls are active, otherwise to
            // the default arrow.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the message of the current grid row: the column 9 text is expanded to a bit
        /// string of column 12 length, the characters at index 8 and 13 are replaced by the column
        /// 5 and column 6 values, and SplitFrameMessage turns the result into the values written
        /// back to columns 7, 8 and 9.
        /// </summary>
        private void UpdateCoordinationAP()
        {
            if (tcasCoordinations.dgdCoordinations.CurrentRow != null)
            {
                byte llalt = 0;
                byte llaltsel = 0;
                string debug = "";
                uint idecaltsel = 0;
                // Convert.ToByte throws when a cell holds a value above 255 or below 0, for
                // example a length of 300.
                byte iFL = Convert.ToByte(tcasCoordinations.dgdCoordinations[5, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value);
                byte isense = Convert.ToByte(tcasCoordinations.dgdCoordinations[6, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value);
                byte ivc = Convert.ToByte(tcasCoordinations.dgdCoordinations[11, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value);
                byte iLength = Convert.ToByte(tcasCoordinations.dgdCoordinations[12, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value);
                short idL = Convert.ToInt16(tcasCoordinations.dgdCoordinations[13, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value);
                string msgsdll = mytools.GetBinFormat(tcasCoordinations.dgdCoordinations[9, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString(), iLength);
                // For a value of 0 or 1 the string keeps its length; for example iFL = 1 puts "1"
                // at index 8 and leaves every other character where it was.
                msgsdll = msgsdll.Remove(8, 1).Insert(8, iFL.ToString());
                msgsdll = msgsdll.Remove(13, 1).Insert(13, isense.ToString());

                // The own Mode S address is passed for both address arguments, and msgsdll goes in
                // as hex and comes back through ref as the decoded message stored in column 9.
                mytools.SplitFrameMessage((UInt32)mytools.OwnModeSAA, (UInt32)mytools.OwnModeSAA, ivc, iLength, mytools.GetHexFormat(msgsdll), ref llalt, ref llaltsel, ref debug, ref idecaltsel, ref msgsdll);

                // The decoded value is written as at least six uppercase hex digits, so 0xABC
                // becomes "000ABC".
                tcasCoordinations.dgdCoordinations[8, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value = Convert.ToString(idecaltsel, 16).PadLeft(6, '0').ToUpper();
                tcasCoordinations.dgdCoordinations[9, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value = msgsdll;
                tcasCoordinations.dgdCoordinations[7, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value = debug.ToUpper();
            }
        }

        /// <summary>
        /// Runs on every caption change but acts only when the caption holds "Adding", which is set
        /// outside this file; it adds a grid row for the intruder's number, address and type name,
        /// enables the dynamic controls and refreshes the soft keys.
        /// </summary>
        private void HandleEventAddOnTextChanged(object sender, EventArgs e)
        {
            Button bua = (Button)sender;
            
            try
            {
                if (bua.Text.ToString().Contains("Adding"))
                {
                    Cursor = Cursors.WaitCursor;

                    // A null combo selection throws here, and the catch below still returns the
                    // button to its idle state.
                    AddCoordinationDataGrid((short)tcasIntruder.numIntruder.Value, (uint)tcasIntruder.numAA.Value, tcasIntruder.cboType.SelectedItem.ToString());

                    tcasCoordinations.SetEnableControls(true, "Dynamic");

                    ThruCollectionForEnablingSoftKeys();

                    Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

                    // Setting the caption fires this handler again, but "Add" does not contain
                    // "Adding", so the second call does nothing.
                    bua.Text = "Add";
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception ex)
            {
                // On any failure the caption, the table 0 cell and the cursor are still reset, so
                // the button can be used again.
                String divm = ex.Message;
                bua.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
                Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on every caption change but acts only on "Removing"; after confirmation it deletes
        /// the current coordination from the scenario table and the grid, then renumbers what is
        /// left.
        /// </summary>
        private void HandleEventRemoveOnTextChanged(object sender, EventArgs e)
        {
            Type et = typeof(eIType);
            Button bur = (Button)sender;

            try
            {
                if (bur.Text.ToString().Contains("Removing"))
                {
                    // A null current row throws here and the exception is caught below, leaving
                    // the caption unchanged.
                    int irow = this.tcasCoordinations.dgdCoordinations.CurrentRow.Index;

                    eIType itipo = eIType.TCAS;
                    int    itable = 0;

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(et, eIType.ADSB))
                    {
                        itipo = eIType.ADSB;
                        itable = 10;
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(et, eIType.TCAS))
                    {
                        itipo = eIType.TCAS;
                        itable = 9;
                    }

                    if (MessageBox.Show("Are you sure want to remove the coordination message selected?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Grid column 10 holds the index used to find the matching scenario rows
                        // for this intruder and type.
                        DataRow[] rows = currentScenario.GetCoordinationByIndex((short)tcasIntruder.numIntruder.Value, Convert.ToInt64(tcasCoordinations.dgdCoordinations[10, irow].Value.ToString()), itipo);

                        for (int i = 0; i < rows.Length; i++)
                            currentScenario.dataSetScenario.Tables[itable].Rows.Remove(rows[i]);

                        tcasCoordinations.dgdCoordinations.Rows.RemoveAt(irow);

                        // The remaining rows for the intruder are read sorted by NInterval
                        // ascending and numbered 1..n in column 15 and grid column 0; for example,
                        // removing the second of three rows turns 1,2,3 into 1,2, with the i-th
                        // grid row getting i+1.
                        rows = currentScenario.SelectCoodinations("INumber = " + ((short)tcasIntruder.numIntruder.Value).ToString(), "NInterval ASC", itipo);

                        for (int i = 0; i < rows.Length; i++)
                        {
                            rows[i].BeginEdit();
                            rows[i][15] = (short)(i + 1);
                            rows[i].EndEdit();
                            tcasCoordinations.dgdCoordinations[0, i].Value = ((short)(i + 1)).ToString();
                        }

                        // The caption is reset whether or not the removal was confirmed, ending
                        // the handshake in both cases.
                        bur.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";

                        // When the last row is gone the dynamic controls are disabled and the soft
                        // keys refreshed.
                        if (tcasCoordinations.dgdCoordinations.Rows.Count <= 0)
                        {
                            tcasCoordinations.SetEnableControls(false, "Dynamic");
                            ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    else
                    {
                        bur.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception ex)
            {
                String mess = ex.Message;
            }
        }

        /// <summary>
        /// Accepts a new start time only inside bounds: never above the display table limit in
        /// column 5; on the first row any value up to that limit; on a middle row at least the
        /// previous row's start and stop and at most the next row's start; on the last row at least
        /// the previous start and stop. Example: previous row 10.0–20.0 and next start 30.0 accept
        /// 25.0 and reject 15.0.
        /// </summary>
        private void HandleEventCStartOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit ncs = (NumericEdit)sender;

            string[] scs = ncs.Tag.ToString().Split(',');

            // The Tag is read as comma-separated parts; parts 1 and 2 give the row and column, and
            // a Tag with fewer than three parts throws.
            int    idrow  = Convert.ToInt16(scs[1]);
            string icolumn = scs[2];

            double imin = 0.0d;
            double imax = 0.0d;
            bool fchange = false;

            if (idrow >= 0 && icolumn.Length > 0 && !tcasCoordinations.ChangingRow && tcasCoordinations.dgdCoordinations.CurrentRow != null)
            {
                imax = Convert.ToDouble(tcasCoordinations.dataSetCoordination.Tables[0].Rows[0][5]);

                if (ncs.Value <= imax)
                {
                    if (tcasCoordinations.dgdCoordinations.CurrentRow.Index > 0)
                    {
                        imin = Convert.ToDouble(tcasCoordinations.dgdCoordinations[1, tcasCoordinations.dgdCoordinations.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
                        imax = Convert.ToDouble(tcasCoordinations.dgdCoordinations[2, tcasCoordinations.dgdCoordinations.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                        if (tcasCoordinations.dgdCoordinations.CurrentRow.Index < tcasCoordinations.dgdCoordinations.Rows.Count - 1)
                        {
                            double isig = Convert.ToDouble(tcasCoordinations.dgdCoordinations[1, tcasCoordinations.dgdCoordinations.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                            if (ncs.Value >= imax && ncs.Value >= imin && ncs.Value <= isig)
                                fchange = true;
                        }
                        else
                            if (ncs.Value >= imin && ncs.Value >= imax)
                                fchange = true;
                    }
                    else
                        fchange = true;
                }

                if (fchange)
                {
                    // The grid cell gets one decimal in invariant form before the binding is
                    // pushed and the changes accepted.
                    this.tcasCoordinations.dgdCoordinations[1, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value = ncs.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                    ncs.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                else
                {
                    // A rejected value is replaced in both the control and the display table's
                    // StartTime cell by the start time still held in the grid.
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ncs.Value = Convert.ToDouble(this.tcasCoordinations.dgdCoordinations[1, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    this.tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationsDataSetTables.Display].Rows[0][(int)eCoordinationsDisplayTableCols.StartTime] = Convert.ToDouble(this.tcasCoordinations.dgdCoordinations[1, this.tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Accepts a new stop time only inside bounds: never below the display table limit in
        /// column 4; on the first row at most the next row's start when there is one; on a middle
        /// row at least the previous stop and at most the next row's start and stop; on the last
        /// row at least the previous start. Example: previous stop 20.0 and next row 30.0–40.0
        /// accept 25.0 and reject 35.0.
        /// </summary>
        private void HandleEventCStopOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nce = (NumericEdit)sender;

            string[] sce = nce.Tag.ToString().Split(',');

            int    idrow  = Convert.ToInt16(sce[1]);
            string icolumn = sce[2];

            double imin = 0.0d;
            double imax = 0.0d;
            bool fchange = false;

            if (idrow >= 0 && icolumn.Length > 0 && !tcasCoordinations.ChangingRow && tcasCoordinations.dgdCoordinations.CurrentRow != null)
            {
                imin = Convert.ToDouble(tcasCoordinations.dataSetCoordination.Tables[0].Rows[0][4]);

                if (nce.Value >= imin)
                {
                    if (tcasCoordinations.dgdCoordinations.CurrentRow.Index > 0)
                    {
                        imax = Convert.ToDouble(tcasCoordinations.dgdCoordinations[2, tcasCoordinations.dgdCoordinations.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
                        imin = Convert.ToDouble(tcasCoordinations.dgdCoordinations[1, tcasCoordinations.dgdCoordinations.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                        if (tcasCoordinations.dgdCoordinations.CurrentRow.Index < tcasCoordinations.dgdCoordinations.Rows.Count - 1)
                        {
                            double isig  = Convert.ToDouble(tcasCoordinations.dgdCoordinations[2, tcasCoordinations.dgdCoordinations.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);
                            double isigd = Convert.ToDouble(tcasCoordinations.dgdCoordinations[1, tcasCoordinations.dgdCoordinations.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                            if (nce.Value <= isigd && nce.Value >= imax && nce.Value <= isig)
                                fchange = true;
                        }
                        else
                            if (nce.Value >= imin)
                                fchange = true;
                    }
                    else
                    {
                        if (tcasCoordinations.dgdCoordinations.Rows.Count > 1)
                        {
                            double isigd = Convert.ToDouble(tcasCoordinations.dgdCoordinations[1, tcasCoordinations.dgdCoordinations.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);

                            if(nce.Value <= isigd)
                                fchange = true;
                        }
                        else 
                            fchange = true;
                    }
                }

                if (fchange)
                {
                    // The grid cell gets one decimal in invariant form before the binding is
                    // pushed and the changes accepted.
                    this.tcasCoordinations.dgdCoordinations[2, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value = nce.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                    nce.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                else
                {
                    // A rejected value is replaced in both the control and the display table's
                    // StopTime cell by the stop time still held in the grid.
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    nce.Value = Convert.ToDouble(this.tcasCoordinations.dgdCoordinations[2, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    this.tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationsDataSetTables.Display].Rows[0][(int)eCoordinationsDisplayTableCols.StopTime] = Convert.ToDouble(this.tcasCoordinations.dgdCoordinations[2, this.tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Commits the checkbox state to its bound source at once and accepts the changes, unless
        /// the grid is switching rows.
        /// </summary>
        private void HandleEventCEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox ce = (CheckBox)sender;

            string[] sce = ce.Tag.ToString().Split(',');

            int    idrow  = Convert.ToInt16(sce[1]);
            string icolumn = sce[2];

            if (idrow >= 0 && icolumn.Length > 0 && !tcasCoordinations.ChangingRow)
            {
                ce.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Commits the checkbox state to its bound source at once and accepts the changes, unless
        /// the grid is switching rows.
        /// </summary>
        private void HandleEventCoordinationsINIOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox cINI = (CheckBox)sender;

            string[] scINI = cINI.Tag.ToString().Split(',');

            int    idrow  = Convert.ToInt16(scINI[1]);
            string icolumn = scINI[2];

            if (idrow >= 0 && icolumn.Length > 0 && !tcasCoordinations.ChangingRow)
            {
                cINI.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Commits the new value, then rebuilds the current row's message so the hex, decoded value
        /// and debug text follow the edit.
        /// </summary>
        private void HandleEventCRLOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nCRL = (NumericEdit)sender;

            string[] sCRL = nCRL.Tag.ToString().Split(',');

            int    idrow  = Convert.ToInt16(sCRL[1]);
            string icolumn = sCRL[2];

            if (idrow >= 0 && icolumn.Length > 0 && !tcasCoordinations.ChangingRow)
            {
                nCRL.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                UpdateCoordinationAP();
            }
        }

        /// <summary>
        /// Commits the new value, then rebuilds the current row's message so the hex, decoded value
        /// and debug text follow the edit.
        /// </summary>
        private void HandleEventCAQOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nCAQ = (NumericEdit)sender;

            string[] sCAQ = nCAQ.Tag.ToString().Split(',');

            int    idrow  = Convert.ToInt16(sCAQ[1]);
            string icolumn = sCAQ[2];

            if (idrow >= 0 && icolumn.Length > 0 && !tcasCoordinations.ChangingRow)
            {
                nCAQ.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                UpdateCoordinationAP();
            }
        }
        private void HandleEventCoordinationsGridOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView bdoc = (DataGridView)sender;
        }
        /// <summary>
        /// A double click on a grid cell is handled as a press of the cmdMUFields button.
        /// </summary>
        private void HandleEventCoordinationsGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tcasCoordinations != null)
                HandleOnClickOnButtonOptionEvent(tcasCoordinations.cmdMUFields, new EventArgs());
        }
    }
}
