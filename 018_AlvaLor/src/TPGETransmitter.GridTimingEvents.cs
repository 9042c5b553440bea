/*
 * Event handlers for a transmitter grid control keep the grid, a set of detail controls and
 * single-row tables of dataSetTransmitter in step. Entering a row copies its cells into the detail
 * controls while changingRow is true, and edits in those controls write back into the current row
 * only while that flag is false, so loading a row never writes back into it. Most handlers act,
 * and then forward, only when a delegate is attached. The frame period handler stores the maximum
 * message time, which UpdateFrameTime and ReviewMessagesTime then check each row against.
 */
using NationalInstruments.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGETransmitter : UserControl
    {
        #region Event Sinks

        private void cmdSave_TextChanged(object sender, EventArgs e)
        {
            if (EventSaveOnTextChanged != null)
                EventSaveOnTextChanged(sender, e);
        }

        private int HexCellValue(int column, int row, int defaultValue)
        {
            int intLoc = 0;
            // HexNumber accepts hex digits with surrounding whitespace but no sign or "0x" prefix,
            // so "1A" gives 26 and "0x1A" returns defaultValue. Eight digits above 7FFFFFFF parse
            // as negative ("FFFFFFFF" gives -1), and nine digits fail.
            if (int.TryParse(dgdTransmitter[column, row].Value.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out intLoc))
                return intLoc;
            return defaultValue;
        }

        /// <summary>
        /// Loads columns 7 and 8 into numWS1 and numWS2, parsed as hex or decimal depending on
        /// wsformat, with 1 when parsing fails.
        /// </summary>
        private void UpdateWSFields(int row)
        {
            if (wsformat == eDataFormat.Hex)
            {
                numWS1.Value = HexCellValue(7, row, 1);
                numWS2.Value = HexCellValue(8, row, 1);
            }
            else
            {
                int intLoc = 0;
                // The decimal branch uses the current culture, unlike the hex branch, so in this
                // mode "C" falls back to 1.
                numWS1.Value = int.TryParse(dgdTransmitter[7, row].Value.ToString(), out intLoc) ? intLoc : 1;
                numWS2.Value = int.TryParse(dgdTransmitter[8, row].Value.ToString(), out intLoc) ? intLoc : 1;
            }
        }

        /// <summary>
        /// Runs only when EventTransmitterTableOnRowEnter is attached. Setting changingRow first
        /// stops the chkAC, numRate, cboTxID and numQuantity handlers from writing the values
        /// loaded here back into the row.
        /// </summary>
        private void dgdTransmitter_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            double dblLoc = 0;
            bool blnLoc = false;
            if (EventTransmitterTableOnRowEnter != null)
            {
                changingRow = true;
                // Both combos are assigned only when they have items, and column 1's mode text
                // must be selected before SelectedIndex is read below.
                if (cboMode.Items.Count > 0)
                    cboMode.SelectedItem = dgdTransmitter[1, e.RowIndex].Value.ToString();
                if (cboMasks.Items.Count > 0)
                    cboMasks.SelectedItem = dgdTransmitter[2, e.RowIndex].Value.ToString();
                if (cboMode.Items.Count > 0)
                {
                    // The meaning of a mode index depends on the transmitter type. Non-transponder
                    // lists use indexes 0 to 6, transponder lists only 0 and 1. Any other index
                    // loads no address or WS fields and leaves the enabled controls as they were.
                    if (myTxType != eTxType.Transponder)
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            case 0:
                                // Only index 0 fills both address fields (columns 4 and 5).
                                // Indexes 2, 4, 5 and 6 fill only numAAOrig, and index 1 loads
                                // nothing and just sets control enabling.
                                numAAOrig.Value = HexCellValue(4, e.RowIndex, 0);
                                numAAInt.Value = HexCellValue(5, e.RowIndex, 0);
                                SetEnableDetailsControlsForModeSInt();
                                break;
                            case 1:
                                SetEnableDetailsControlsForModeCInt();
                                break;
                            case 2:
                                numAAOrig.Value = HexCellValue(4, e.RowIndex, 0);
                                SetEnableDetailsControlsForModeS();
                                break;
                            case 3:
                                UpdateWSFields(e.RowIndex);
                                SetEnableDetailsControlsForModeCReply();
                                break;
                            case 4:
                                numAAOrig.Value = HexCellValue(4, e.RowIndex, 0);
                                SetEnableDetailsControlsForModeSReply();
                                break;
                            case 5:
                            case 6:
                                numAAOrig.Value = HexCellValue(4, e.RowIndex, 0);
                                SetEnableDetailsControlsForCommBReg();
                                break;
                        }
                    }
                    else
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            // Transponder index 0 behaves like non-transponder index 2, and index
                            // 1 like index 3.
                            case 0:
                                numAAOrig.Value = HexCellValue(4, e.RowIndex, 0);
                                SetEnableDetailsControlsForModeS();
                                break;
                            case 1:
                                UpdateWSFields(e.RowIndex);
                                SetEnableDetailsControlsForModeCReply();
                                break;
                        }
                    }
                }
                // Each column falls back to its own default when parsing fails: time (14), phase
                // (9), start (11), stop (12) and rate (13) give 0, power (10) gives -20, AC (16)
                // gives false and quantity (17) gives 1.
                numTime.Value = double.TryParse(dgdTransmitter[14, e.RowIndex].Value.ToString(), out dblLoc) ? dblLoc : 0;
                cboRFSwitch.SelectedItem = dgdTransmitter[15, e.RowIndex].Value.ToString();
                numPhase.Value = double.TryParse(dgdTransmitter[9, e.RowIndex].Value.ToString(), out dblLoc) ? dblLoc : 0;
                numPwrLvl.Value = double.TryParse(dgdTransmitter[10, e.RowIndex].Value.ToString(), out dblLoc) ? dblLoc : -20;
                chkAC.Checked = bool.TryParse(dgdTransmitter[16, e.RowIndex].Value.ToString(), out blnLoc) ? blnLoc : false;
                numStart.Value = double.TryParse(dgdTransmitter[11, e.RowIndex].Value.ToString(), out dblLoc) ? dblLoc : 0;
                numStop.Value = double.TryParse(dgdTransmitter[12, e.RowIndex].Value.ToString(), out dblLoc) ? dblLoc : 0;
                // Rate is parsed with the invariant culture and thousands separators, matching the
                // "F1" invariant text numRate writes back. For example, "1,000.5" reads as 1000.5.
                numRate.Value = double.TryParse(dgdTransmitter[13, e.RowIndex].Value.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dblLoc) ? dblLoc : 0;
                cboTxID.SelectedItem = dgdTransmitter[6, e.RowIndex].Value.ToString();
                numQuantity.Value = double.TryParse(dgdTransmitter[17, e.RowIndex].Value.ToString(), out dblLoc) ? dblLoc : 1;
                // The flag is cleared before the event is raised, so edits a subscriber makes to
                // the controls write back to the row as usual.
                changingRow = false;
                EventTransmitterTableOnRowEnter(sender, e);
            }
        }

        private void chkAC_CheckedChanged(object sender, EventArgs e)
        {
            if (EventACOnCheckedChanged != null)
            {
                // Write-back needs three things: no row load in progress, a current row, and a
                // selected mask.
                if (!changingRow)
                    if (dgdTransmitter.CurrentRow != null)
                        if (cboMasks.SelectedItem != null)
                            dgdTransmitter[16, dgdTransmitter.CurrentRow.Index].Value = chkAC.Checked;
                EventACOnCheckedChanged(sender, e);
            }
        }

        private void chkTxMode_CheckedChanged(object sender, EventArgs e)
        {
            if (EventTxModeOnCheckedChanged != null)
            {
                // Stores the inverse of the checkbox in columns 11 and 12 of table 3's only used
                // row, so checking it writes false to both.
                dataSetTransmitter.Tables[3].Rows[0][11] = (!chkTxMode.Checked);
                dataSetTransmitter.Tables[3].Rows[0][12] = (!chkTxMode.Checked);
                EventTxModeOnCheckedChanged(sender, e);
            }
        }

        private void numSending_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSendingOnAfterChangeValue != null)
                EventSendingOnAfterChangeValue(sender, e);
        }

        private void numMissing_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventMissingOnAfterChangeValue != null)
                EventMissingOnAfterChangeValue(sender, e);
        }

        private void chkStartStop_CheckedChanged(object sender, EventArgs e)
        {
            if (ma != null)
                ma(sender, e);
        }
        public void UpdateFrameTime(Int32 value)
        {
            for (int i = 0; i < dgdTransmitter.Rows.Count; i++)
            {
                // Convert.ToInt32 expects column 14 to hold integer text. Only rows whose time
                // fails ValidTimeUSecs are replaced with the given value.
                if (!ValidTimeUSecs(Convert.ToInt32(dgdTransmitter[14, i].Value.ToString())))
                {
                    dgdTransmitter[14, i].Value = value.ToString();
                }
            }
            // Re-sorting by time moves rows, so the selection is cleared. Then the current row's
            // first cell is selected and the current cell set to column 1, or the method returns
            // when there is no current row.
            dgdTransmitter.Sort(dgdTransmitter.Columns[14], ListSortDirection.Ascending);
            dgdTransmitter.ClearSelection();
            if (dgdTransmitter.CurrentRow == null)
                return;
            dgdTransmitter[0, dgdTransmitter.CurrentRow.Index].Selected = true;
            dgdTransmitter.CurrentCell = dgdTransmitter.Rows[dgdTransmitter.CurrentRow.Index].Cells[1];
        }
        public void ReviewMessagesTime()
        {
            // The limit is the value numFramePeriod_AfterChangeValue stores in column 13 of table
            // 0.
            double MaximumTime = Convert.ToDouble(dataSetTransmitter.Tables[0].Rows[0][13]);
            for (int i = 0; i < dgdTransmitter.Rows.Count; i++)
            {
                // A time equal to the maximum is not marked. Red is also set as the selection
                // color so an over-limit row stays red when selected, while other rows show white
                // text when selected.
                if (Convert.ToDouble(dgdTransmitter[14, i].Value) > MaximumTime)
                {
                    dgdTransmitter.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    dgdTransmitter.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    dgdTransmitter.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    dgdTransmitter.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                }
            }
        }
        private void numFramePeriod_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (mb != null)
            {
                // The period goes into table 2 and the derived maximum into table 0 column 13.
                // AcceptChanges then commits both so they no longer count as pending row changes.
                double dblMaxValue = myTools.MaxTimeUSecs(numFramePeriod.Value);
                dataSetTransmitter.Tables[2].Rows[0][0] = numFramePeriod.Value;
                dataSetTransmitter.Tables[2].AcceptChanges();
                dataSetTransmitter.Tables[0].Rows[0][13] = dblMaxValue;
                dataSetTransmitter.Tables[0].AcceptChanges();
                // PopulatingGrid is restored to its earlier value rather than cleared, so a change
                // made during an ongoing population leaves it true.
                bool pc = PopulatingGrid;
                PopulatingGrid = true;
                double dblMinValue = numTime.Range.Minimum;
                // The current minimum is kept when it is below the new maximum; otherwise the
                // range becomes 0 to the maximum. For example, a minimum of 10 with a maximum of 5
                // gives 0 to 5.
                if (dblMaxValue > dblMinValue)
                    numTime.Range = new Range(dblMinValue, dblMaxValue);
                else
                    numTime.Range = new Range(0, dblMaxValue);
                PopulatingGrid = pc;
                mb(sender, e);
            }
        }
        private void dgdTransmitter_KeyDown(object sender, KeyEventArgs e)
        {
            if (md != null)
            {
                // Alt+F is never forwarded to md, but e.Handled is left unchanged, so the grid
                // still processes the key.
                if ((e.Alt) && (e.KeyCode == Keys.F))
                    return;
                else
                    md(sender, e);
            }
        }

        private void numStart_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (me != null)
                me(sender, e);
        }

        private void numStop_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (mf != null)
                mf(sender, e);
        }

        private void numRate_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (mg != null)
            {
                // The rate is written as "F1" invariant text, so 12.34 is stored as "12.3".
                if (!changingRow)
                    if (dgdTransmitter.CurrentRow != null)
                        if (cboMasks.SelectedItem != null)
                            dgdTransmitter[13, dgdTransmitter.CurrentRow.Index].Value = numRate.Value.ToString("F1", CultureInfo.InvariantCulture);
                mg(sender, e);
            }
        }

        private void cboTxID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mh != null)
            {
                if (!changingRow)
                    if (dgdTransmitter.CurrentRow != null)
                        if (cboMasks.SelectedItem != null)
                            dgdTransmitter[6, dgdTransmitter.CurrentRow.Index].Value = cboTxID.SelectedItem.ToString();
                // This comparison runs even during a row load. An ID that differs from table 0
                // column 17 sets actionEvent to Destroy and stores the new ID, while a matching ID
                // sets ValueChanged, before mh is called.
                if (dataSetTransmitter.Tables[0].Rows[0][17].ToString().CompareTo(cboTxID.SelectedItem.ToString()) != 0)
                {
                    actionEvent = eActionEvent.Destroy;
                    dataSetTransmitter.Tables[0].Rows[0][17] = cboTxID.SelectedItem.ToString();
                }
                else
                    actionEvent = eActionEvent.ValueChanged;
                mh(sender, e);
            }
        }

        private void numQuantity_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (mi != null)
            {
                // Unlike rate, quantity is written with the current culture's default formatting.
                if (!changingRow)
                    if (dgdTransmitter.CurrentRow != null)
                        if (cboMasks.SelectedItem != null)
                            dgdTransmitter[17, dgdTransmitter.CurrentRow.Index].Value = numQuantity.Value.ToString();
                mi(sender, e);
            }
        }

        private void cmdReset_TextChanged(object sender, EventArgs e)
        {
            if (mj != null)
                mj(sender, e);
        }

        private void chkNoLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (mk != null)
            {
                // Table 3 column 21 holds the inverse of the No Limit checkbox.
                dataSetTransmitter.Tables[3].Rows[0][21] = (!chkNoLimit.Checked);
                mk(sender, e);
            }
        }

        private void numNTx_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (ml != null)
                ml(sender, e);
        }

        private void cboMasks_VisibleChanged(object sender, EventArgs e)
        {
            // Table 4's first row mirrors the visibility of four controls in columns 1 to 4. These
            // handlers run whether or not any delegate is attached.
            dataSetTransmitter.Tables[4].Rows[0][1] = cboMasks.Visible;
        }

        private void numAAOrig_VisibleChanged(object sender, EventArgs e)
        {
            dataSetTransmitter.Tables[4].Rows[0][2] = numAAOrig.Visible;
        }

        private void numAAInt_VisibleChanged(object sender, EventArgs e)
        {
            dataSetTransmitter.Tables[4].Rows[0][3] = numAAInt.Visible;
        }

        private void cmdMEFields_VisibleChanged(object sender, EventArgs e)
        {
            dataSetTransmitter.Tables[4].Rows[0][4] = cmdMEFields.Visible;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
