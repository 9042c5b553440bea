/*
 * Event handlers on the main form that carry edits from the video block page and the video
 * template page into the bound data and the current scenario. Most handlers read a comma-separated
 * Tag from the sending control and check it together with a loading flag. They then push the
 * control value into its data binding, commit currentDataSet, and call
 * currentScenario.UpdateVBlockData with the block number shown in numVBlock and a fixed column
 * index. Button handlers treat a change of the button text to "Adding", "Removing" or "Selecting"
 * as the command, run it, then restore the label both on the button and in currentDataSet. Pulse
 * edits rebuild the waveform text from the grid, using the resolution in cboVResolution or 50 when
 * it does not parse.
 */
using System;
using System.Windows.Forms;
using TPGEUtilities;

namespace PelsaDex
{
    partial class frmTMain
    {
        /// <summary>
        /// Sends an edited value to column 6 of the current block. Unlike the other numeric
        /// handlers, it writes through the binding only when the control value differs from column
        /// 6 of the first row in dataSetVTs table irow. It still calls UpdateVBlockData either way,
        /// so the scenario is refreshed even when the bound row already matched.
        /// </summary>
        private void HandleEventVBAltitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            // Every handler in this file that reads a Tag expects at least three comma-separated
            // parts: part 1 is parsed as a row index and part 2 is a filter string, while part 0
            // is not read. A Tag with fewer than three parts throws IndexOutOfRangeException, and
            // a non-numeric part 1 makes Convert.ToInt16 throw FormatException.
            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            // The edit is applied only for a non-negative row and a non-empty filter string, and
            // only while tcasSVTVideoBlock.LoadingPage is false, so values set on the controls
            // during that phase are not written back.
            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                // Without an active binding there is no bound row to write to, and the scenario is
                // not updated either.
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    // Compares the text forms of the two values; for example, a stored 1200 and a
                    // control value of 1200 both print as 1200, so no write-back happens.
                    if (tcasSVTVideoBlock.dataSetVTs.Tables[irow].Rows[0].ItemArray[6].ToString() != objctrl.Value.ToString())
                    {
                        // WriteValue copies the control value into the bound row before
                        // AcceptChanges, so the commit covers the new value; in the reverse order
                        // the new value would remain a pending change.
                        objctrl.DataBindings["Value"].WriteValue();
                        // AcceptChanges on currentDataSet commits every pending change in the
                        // whole DataSet, not only the row bound to this control.
                        currentDataSet.AcceptChanges();
                    }

                    // UpdateVBlockData receives the block number from numVBlock, a column index
                    // and the value as text. Column 1 and column 14 are each written by two
                    // different handlers below.
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 6, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Same pattern for a check box bound on Checked: the state is stored in column 2 as the
        /// text "True" or "False".
        /// </summary>
        private void HandleEventVBEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox objctrl = (CheckBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Checked"].IsBinding == true)
                {
                    objctrl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 2, objctrl.Checked.ToString());
                }
            }
        }

        /// <summary>
        /// Runs when the block number changes: it loads that block's record from the scenario and
        /// shows it on the page. It does not test the row, the filter or LoadingPage, so it runs
        /// even while the page is loading.
        /// </summary>
        private void HandleEventVBlockOnValueChanged(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });

            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Data.DataRow NewRow = null;

            // GetVBlockRecord looks the row up by the new numVBlock value, and UpdateVBlock
            // receives its ItemArray, the full set of column values; if no record is returned,
            // reading ItemArray throws NullReferenceException.
            NewRow = currentScenario.GetVBlockRecord((Int32)tcasSVTVideoBlock.numVBlock.Value);

            tcasSVTVideoBlock.UpdateVBlock(NewRow.ItemArray);

            VBlock_ClearDataGridRows();

            // actionEvent is reset here so a pending DELETE or CREATEREBRODCAST is not handled
            // later by the mode or switch handlers because of this block change.
            tcasSVTVideoBlock.actionEvent = eActionEvent.NONE;
            // The cursor returns to Hand when touch controls are active and to Default otherwise;
            // every busy handler in this file restores it the same way.
            Cursor = ActivatedTouchCtrls == true ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Handles a mode selection: it consumes any pending actionEvent first, then stores the
        /// mode in column 3. It writes to the scenario without checking or writing a data binding.
        /// </summary>
        private void HandleEventVBModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objctrl = (ComboBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                // DELETE triggers a refresh of the split collection button options on the pages,
                // CREATEREBRODCAST only sets AuthorizedRefreshPages, and any other value does
                // nothing here.
                switch (tcasSVTVideoBlock.actionEvent)
                {
                    case eActionEvent.DELETE:
                        this.RefreshSplitCollectionButtonOptionsInPages(true);
                        break;

                    case eActionEvent.CREATEREBRODCAST:
                        AuthorizedRefreshPages = true;
                        break;
                }

                // Cleared right after it is read so the same action is handled once.
                tcasSVTVideoBlock.actionEvent = eActionEvent.NONE;

                // SelectedItem.ToString throws NullReferenceException when nothing is selected.
                currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 3, objctrl.SelectedItem.ToString());

                // Unless ChangeVTNumber is set, a mode change removes the waypoints of this block,
                // using a DataTable filter expression such as "INumber = 3" for block 3.
                if (tcasSVTVideoBlock.ChangeVTNumber == false)
                {
                    currentScenario.RemoveVTWaypoints("INumber = " + tcasSVTVideoBlock.numVBlock.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Stores the selected reply antenna item in column 17 after pushing it through the
        /// SelectedItem binding and committing.
        /// </summary>
        private void HandleEventVBReplyAntennaOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objctrl = (ComboBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["SelectedItem"].IsBinding == true)
                {
                    objctrl.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 17, objctrl.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Stores the selected reply quad item in column 18, with the same binding write and commit
        /// first.
        /// </summary>
        private void HandleEventVBReplyQuadOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objctrl = (ComboBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["SelectedItem"].IsBinding == true)
                {
                    objctrl.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 18, objctrl.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Phase edits go to column 7. Unlike the altitude handler, this one and the numeric
        /// handlers that follow always write through the binding, with no comparison against the
        /// stored value.
        /// </summary>
        private void HandleEventVBPhaseOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 7, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Reply power edits go to column 9.
        /// </summary>
        private void HandleEventVBPowerReplyOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 9, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Range edits go to column 8.
        /// </summary>
        private void HandleEventVBRangeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 8, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Track edits go to column 13.
        /// </summary>
        private void HandleEventVBTrackOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 13, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Velocity edits go to column 11.
        /// </summary>
        private void HandleEventVBVelocityOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 11, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Vertical speed edits go to column 12.
        /// </summary>
        private void HandleEventVBVerticalSpeedOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 12, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// WS edits go to column 4.
        /// </summary>
        private void HandleEventVBWSOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 4, objctrl.Value.ToString());
                }
            }
        }

        /// <summary>
        /// The switch stores its state in column 10, then reconfigures the altitude editor and
        /// consumes any pending actionEvent. It calls UpdateVBlockData without WriteValue or
        /// AcceptChanges, so the bound data is not written or committed here.
        /// </summary>
        private void HandleEventVBACOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch objctrl = (NationalInstruments.UI.WindowsForms.Switch)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Value"].IsBinding == true)
                {
                    // Value.ToString gives "True" or "False", matching the text stored by the
                    // check box handler.
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 10, ((NationalInstruments.UI.WindowsForms.Boolean)objctrl).Value.ToString());

                    // Convert.ToByte maps false to 0 and true to 1, so exactly one case runs.
                    switch (Convert.ToByte(((NationalInstruments.UI.WindowsForms.Boolean)objctrl).Value))
                    {
                        case 0:
                            // In state 0 the altitude editor accepts -1000 to 50175 on steps of 25
                            // counted from 25. In state 1 the upper limit becomes 126700 with
                            // steps of 100. Both ends lie on their grid: -1000 and 50175 are
                            // multiples of 25, and -1000 and 126700 are multiples of 100.
                            tcasSVTVideoBlock.numAltitude.Range = new NationalInstruments.UI.Range(-1000, 50175);
                            tcasSVTVideoBlock.numAltitude.CoercionInterval = 25;
                            tcasSVTVideoBlock.numAltitude.CoercionIntervalBase = 25;

                            // ToInterval makes the editor coerce entered values onto the interval
                            // grid; without it the interval and base settings would not constrain
                            // input.
                            tcasSVTVideoBlock.numAltitude.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
                            break;

                        case 1:
                            tcasSVTVideoBlock.numAltitude.Range = new NationalInstruments.UI.Range(-1000, 126700);
                            tcasSVTVideoBlock.numAltitude.CoercionInterval = 100;
                            tcasSVTVideoBlock.numAltitude.CoercionIntervalBase = 100;

                            tcasSVTVideoBlock.numAltitude.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
                            break;
                    }

                    // As in the mode handler, a pending DELETE refreshes the split collection
                    // buttons and CREATEREBRODCAST sets AuthorizedRefreshPages, then the action is
                    // cleared.
                    switch (tcasSVTVideoBlock.actionEvent)
                    {
                        case eActionEvent.DELETE:
                            this.RefreshSplitCollectionButtonOptionsInPages(true);
                            break;

                        case eActionEvent.CREATEREBRODCAST:
                            AuthorizedRefreshPages = true;
                            break;
                    }

                    tcasSVTVideoBlock.actionEvent = eActionEvent.NONE;
                }
            }
        }

        /// <summary>
        /// Stores the selected TxID item in column 19 after the binding write and commit.
        /// </summary>
        private void HandleEventVBTxIDOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objctrl = (ComboBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });

            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["SelectedItem"].IsBinding == true)
                {
                    objctrl.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 19, objctrl.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Data block text goes to column 1. TextChanged fires on every keystroke, so each edit is
        /// written through, committed and sent to the scenario immediately.
        /// </summary>
        private void HandleEventVBDataBlockOnTextChanged(object sender, EventArgs e)
        {
            TextBox objctrl = (TextBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Text"].IsBinding == true)
                {
                    objctrl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 1, objctrl.Text);
                }
            }
        }

        /// <summary>
        /// Video block text goes to column 14, the column also written by the amplitude text
        /// handler.
        /// </summary>
        private void HandleEventVBVideoBlockOnTextChanged(object sender, EventArgs e)
        {
            TextBox objctrl = (TextBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && !tcasSVTVideoBlock.LoadingPage)
            {
                if (objctrl.DataBindings["Text"].IsBinding == true)
                {
                    objctrl.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 14, objctrl.Text);
                }
            }
        }

        /// <summary>
        /// Appends a pulse row to the video template grid and selects it. The start is the sum of
        /// columns 4 and 3 of the first row of dataSetVideoTemplate table 0, and the width defaults
        /// to PeriodnSecs.
        /// </summary>
        private void AddVTPulseDataGrid(Int32 inumber)
        {
            Double nstart = 0;
            string[] row = new string[tcasVideoTemplate.dgdVideoPulse.Columns.Count];

            if (tcasVideoTemplate.dgdVideoPulse.Rows.Count > 0)
            {
                // Example: column 4 holding "100" and column 3 holding "40" give a start of 140.
                // Both are parsed as Int32, so text with a decimal part makes Convert.ToInt32
                // throw FormatException.
                nstart = Convert.ToInt32(tcasVideoTemplate.dataSetVideoTemplate.Tables[0].Rows[0][4].ToString()) + Convert.ToInt32(tcasVideoTemplate.dataSetVideoTemplate.Tables[0].Rows[0][3].ToString());
                // A start equal to or beyond MaxTimenSecs is refused with an error box, and no row
                // is added.
                if (nstart >= tcasVideoTemplate.MaxTimenSecs)
                {
                    MessageBox.Show("Invalid Operation.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // With an empty grid the first pulse starts at 0.
                nstart = 0;
            }

            // Pulse names follow the grid count, so with two rows present the new row is named
            // "P3".
            row[0] = "P" + System.Convert.ToString(Convert.ToInt16(tcasVideoTemplate.dgdVideoPulse.Rows.Count + 1));
            row[1] = System.Convert.ToString(nstart);
            row[2] = System.Convert.ToString(tcasVideoTemplate.PeriodnSecs);

            // Rows.Add returns the new row's index, and the selection is cleared so only the new
            // row ends up selected.
            int index = tcasVideoTemplate.dgdVideoPulse.Rows.Add(row);
            tcasVideoTemplate.dgdVideoPulse.ClearSelection();

            if (tcasVideoTemplate.dgdVideoPulse.Rows.Count > 0 && index != -1)
            {
                tcasVideoTemplate.dgdVideoPulse.Rows[index].Selected = true;
                // Making cell 0 current also makes this row the CurrentRow that the position,
                // width and remove handlers read.
                tcasVideoTemplate.dgdVideoPulse.CurrentCell = tcasVideoTemplate.dgdVideoPulse.Rows[index].Cells[0];
                // The position and width editors are set to the new pulse's start and width.
                tcasVideoTemplate.numPPosition.Value = (Double)nstart;
                tcasVideoTemplate.numPWidth.Value = (Double)tcasVideoTemplate.PeriodnSecs;
            }
        }

        /// <summary>
        /// Runs on text changes of the Add button, and only text containing "Adding" starts the
        /// add. Resetting the text to "Add" at the end raises TextChanged again, but "Add" does not
        /// contain "Adding", so that second call does nothing.
        /// </summary>
        private void HandleEventVTAddOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button objctrl = (System.Windows.Forms.Button)sender;
            Double ndbl = 0;

            try
            {
                if (objctrl.Text.ToString().Contains("Adding") == true)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // numVBlock.Value is cast to Int16 here before being widened to the Int32
                    // parameter.
                    AddVTPulseDataGrid((Int16)tcasSVTVideoBlock.numVBlock.Value);

                    // The waveform text is rebuilt with the resolution from cboVResolution when
                    // its item parses as a double (for example "25" gives 25) and with 50
                    // otherwise.
                    tcasVideoTemplate.txtVideo.Text = tcasVideoTemplate.GetWaveformString(Double.TryParse(currentScenario.cboVResolution.SelectedItem.ToString(), out ndbl) == true ? ndbl : 50);

                    tcasVideoTemplate.SetEnableControls(true);

                    this.ThruCollectionForEnablingSoftKeys();

                    this.Cursor = ActivatedTouchCtrls == true ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;

                    objctrl.Text = "Add";
                    // The label is also stored in column 1 of row 0 of currentDataSet table 0.
                    // Remove uses column 2 and Select All uses column 0, keeping each stored label
                    // in step with its button.
                    currentDataSet.Tables[0].Rows[0][1] = "Add";
                }
            }

            catch (Exception ex)
            {
                // Any exception resets the button label, the stored label and the cursor,
                // returning the button to its idle state.
                String message = ex.Message;

                objctrl.Text = "Add";
                currentDataSet.Tables[0].Rows[0][1] = "Add";
                this.Cursor = ActivatedTouchCtrls == true ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Same text-command pattern for "Removing": it asks for confirmation and then removes the
        /// current pulse row.
        /// </summary>
        private void HandleEventVTRemoveOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button objctrl = (System.Windows.Forms.Button)sender;
            Double ndbl = 0;

            try
            {
                if (objctrl.Text.ToString().Contains("Removing") == true)
                {
                    // CurrentRow is read before the dialog opens; with no current row this throws,
                    // and the catch resets the label.
                    Int32 nrow = tcasVideoTemplate.dgdVideoPulse.CurrentRow.Index;
                    DialogResult dlgResult;
                    String strmsg = "Are you sure want to remove the pulse selected?";

                    dlgResult = MessageBox.Show(strmsg, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dlgResult == DialogResult.Yes)
                    {
                        // After removal, an empty grid disables the template controls and
                        // refreshes the soft keys. The waveform text is rebuilt in either case.
                        tcasVideoTemplate.dgdVideoPulse.Rows.RemoveAt(nrow);

                        objctrl.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][2] = "Remove";

                        if (tcasVideoTemplate.dgdVideoPulse.Rows.Count <= 0)
                        {
                            tcasVideoTemplate.SetEnableControls(false);
                            this.ThruCollectionForEnablingSoftKeys();
                        }

                        tcasVideoTemplate.txtVideo.Text = tcasVideoTemplate.GetWaveformString(Double.TryParse(currentScenario.cboVResolution.SelectedItem.ToString(), out ndbl) == true ? ndbl : 50);
                    }
                    else
                    {
                        // Declining only restores the labels and leaves the grid unchanged.
                        objctrl.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][2] = "Remove";
                    }
                }
            }

            catch (Exception ex)
            {
                String message = ex.Message;
                objctrl.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][2] = "Remove";
            }
        }

        /// <summary>
        /// VideoDataBits takes the text as typed when chkHexBinFormat is checked, and otherwise the
        /// result of mytools.GetHexFormat on it. That value goes to column 1, the same column the
        /// data block handler writes.
        /// </summary>
        private void HandleEventVTVideoOnTextChanged(object sender, EventArgs e)
        {
            TextBox objctrl = (TextBox)sender;

            tcasVideoTemplate.VideoDataBits = tcasVideoTemplate.chkHexBinFormat.Checked == true ? objctrl.Text : mytools.GetHexFormat(objctrl.Text);
            currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 1, tcasVideoTemplate.VideoDataBits);
        }

        /// <summary>
        /// Amplitude text is stored unchanged in VideoDataAmplitude and in column 14.
        /// </summary>
        private void HandleEventVTAmplitudeOnTextChanged(object sender, EventArgs e)
        {
            TextBox objctrl = (TextBox)sender;

            tcasVideoTemplate.VideoDataAmplitude = objctrl.Text;
            currentScenario.UpdateVBlockData((Int32)tcasSVTVideoBlock.numVBlock.Value, 14, tcasVideoTemplate.VideoDataAmplitude);
        }

        /// <summary>
        /// Pulse position edits are skipped while tcasVideoTemplate.ChangingRow is set. Otherwise
        /// the value goes into column 1 of the current grid row, through the binding and commit,
        /// and the waveform text is rebuilt from the grid.
        /// </summary>
        private void HandleEventVTPPositionOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";
            bool bEnableRow = false;
            Double ndbl = 0;

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && tcasVideoTemplate.ChangingRow == false)
            {
                // Without a current row there is no pulse to update, so the edit is ignored.
                if (tcasVideoTemplate.dgdVideoPulse.CurrentRow == null)
                    return;

                bEnableRow = true;

                if (bEnableRow == true)
                {
                    // The grid cell is updated before GetWaveformString is called, so the rebuilt
                    // waveform includes the new position.
                    tcasVideoTemplate.dgdVideoPulse[1, tcasVideoTemplate.dgdVideoPulse.CurrentRow.Index].Value = System.Convert.ToString(objctrl.Value);
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    tcasVideoTemplate.txtVideo.Text = tcasVideoTemplate.GetWaveformString(Double.TryParse(currentScenario.cboVResolution.SelectedItem.ToString(), out ndbl) == true ? ndbl : 50);

                    return;
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    objctrl.Value = Convert.ToDouble(tcasVideoTemplate.dgdVideoPulse[1, tcasVideoTemplate.dgdVideoPulse.CurrentRow.Index].Value.ToString());
                    tcasVideoTemplate.dataSetVideoTemplate.Tables[0].Rows[0][4] = objctrl.Value;

                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Pulse width edits follow the same path as position edits but write grid column 2.
        /// </summary>
        private void HandleEventVTPWidthOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit objctrl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";
            bool bEnableRow = false;
            Double ndbl = 0;

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && tcasVideoTemplate.ChangingRow == false)
            {
                if (tcasVideoTemplate.dgdVideoPulse.CurrentRow == null)
                    return;

                bEnableRow = true;

                if (bEnableRow == true)
                {
                    // The width cell is written first so the waveform rebuilt below uses the new
                    // width.
                    tcasVideoTemplate.dgdVideoPulse[2, tcasVideoTemplate.dgdVideoPulse.CurrentRow.Index].Value = System.Convert.ToString(objctrl.Value);
                    objctrl.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    tcasVideoTemplate.txtVideo.Text = tcasVideoTemplate.GetWaveformString(Double.TryParse(currentScenario.cboVResolution.SelectedItem.ToString(), out ndbl) == true ? ndbl : 50);

                    return;
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    objctrl.Value = Convert.ToDouble(tcasVideoTemplate.dgdVideoPulse[2, tcasVideoTemplate.dgdVideoPulse.CurrentRow.Index].Value.ToString());
                    tcasVideoTemplate.dataSetVideoTemplate.Tables[0].Rows[0][3] = objctrl.Value;

                    currentDataSet.AcceptChanges();
                }
            }
        }

        private void HandleEventVideoPulseGridOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgdVideoPulse = (DataGridView)sender;
        }

        private void HandleEventVideoPulseGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Toggling the hex/bin format commits the check box binding, then converts the waveform
        /// text in place.
        /// </summary>
        private void HandleEventVTHexBinFormatOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox objctrl = (CheckBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && tcasVideoTemplate.ChangingRow == false)
            {
                if (objctrl.DataBindings["Checked"].IsBinding == true)
                {
                    objctrl.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // Before hex conversion the text is padded on the right with '0' to a multiple
                    // of 4 characters: a length of 10 gives 10 % 4 = 2, so it is padded to 10 + 4
                    // - 2 = 12, while a length of 8 is left unchanged. Unchecking converts with
                    // mytools.GetBinFormat, passing the current length.
                    tcasVideoTemplate.txtVideo.Text = objctrl.Checked == true ? mytools.GetHexFormat(tcasVideoTemplate.txtVideo.Text.PadRight((tcasVideoTemplate.txtVideo.Text.Length % 4) > 0 ? tcasVideoTemplate.txtVideo.Text.Length + 4 - (tcasVideoTemplate.txtVideo.Text.Length % 4) : tcasVideoTemplate.txtVideo.Text.Length, '0')) : mytools.GetBinFormat(tcasVideoTemplate.txtVideo.Text, tcasVideoTemplate.txtVideo.Text.Length);
                }
            }
        }

        /// <summary>
        /// Amplitude combo edits are skipped while tcasVTAmplitude.ChangingRow is set. This handler
        /// commits dataSetScenario rather than currentDataSet, then applies the selected item to
        /// the selected rows via UpdatedBSelectedRows.
        /// </summary>
        private void HandleEventVTAmplitudeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox objctrl = (ComboBox)sender;
            String[] ctrlinfo;
            Int16 irow = 0;
            String filterinfo = "";

            ctrlinfo = objctrl.Tag.ToString().Split(new char[] { ',' });
            irow = Convert.ToInt16(ctrlinfo[1]);
            filterinfo = ctrlinfo[2];

            if (irow >= 0 && filterinfo.Length > 0 && tcasVTAmplitude.ChangingRow == false)
            {
                if (objctrl.DataBindings["SelectedItem"].IsBinding == true)
                {
                    objctrl.DataBindings["SelectedItem"].WriteValue();
                    currentScenario.dataSetScenario.AcceptChanges();

                    tcasVTAmplitude.UpdatedBSelectedRows(objctrl.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Text-command pattern for "Selecting": it selects all view rows, then restores "Select
        /// All" on the button and in column 0 of the stored labels.
        /// </summary>
        private void HandleEventVTAmpSelectAllOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button objctrl = (System.Windows.Forms.Button)sender;

            try
            {
                if (objctrl.Text.ToString().Contains("Selecting") == true)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    tcasVTAmplitude.SelectAllViewRow();

                    this.Cursor = ActivatedTouchCtrls == true ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;

                    objctrl.Text = "Select All";
                    currentDataSet.Tables[0].Rows[0][0] = "Select All";
                }
            }

            catch (Exception ex)
            {
                String message = ex.Message;

                objctrl.Text = "Select All";
                currentDataSet.Tables[0].Rows[0][0] = "Select All";

                this.Cursor = ActivatedTouchCtrls == true ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards to CreateVTBOneShot, casting the block number to Int16 and passing start time,
        /// enable flag and interval in that order.
        /// </summary>
        public void AddVDBOneShotTable(Int32 inumber, Int16 index, Boolean enable, Double starttime, Int16 ninterval)
        {
            currentScenario.CreateVTBOneShot((Int16)inumber, starttime, enable, ninterval);
        }

        /// <summary>
        /// Replaces the one-shot rows of the current block in scenario table 47 with the contents
        /// of dgdOSFrame. Every matching row is removed first and one row is then added per grid
        /// row, so afterwards the table holds exactly the grid's rows for that block; an empty grid
        /// leaves the block with none.
        /// </summary>
        private void UpdateVTBOSsFromGrid()
        {
            System.Data.DataRow NewRow = null;
            Int32 j = 0;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Select returns an array snapshot, so removing rows while looping over it does not
            // disturb the loop; for block 5 the filter is "NBlock = 5".
            System.Data.DataRow[] RemoveRows = currentScenario.dataSetScenario.Tables[47].Select("NBlock = " + tcasSVTVideoBlock.numVBlock.Value.ToString());
            for (j = 0; j < RemoveRows.Length; j++)
            {
                // Rows.Remove takes the row out of the table at once instead of marking it
                // deleted.
                currentScenario.dataSetScenario.Tables[47].Rows.Remove(RemoveRows[j]);
            }

            for (j = 0; j < tpgeVTBOS.dgdOSFrame.Rows.Count; j++)
            {
                // NewRow builds a row with the table's schema, and the row joins the table only on
                // Rows.Add.
                NewRow = currentScenario.dataSetScenario.Tables[47].NewRow();
                NewRow[0] = (Int32)tcasSVTVideoBlock.numVBlock.Value;
                NewRow[1] = (Int16)(Convert.ToInt16(tpgeVTBOS.dgdOSFrame[0, j].Value.ToString()));
                // The start time is parsed with the invariant culture, so "0.5" reads with a dot
                // whatever the system culture.
                NewRow[2] = Convert.ToDouble(tpgeVTBOS.dgdOSFrame[1, j].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                // Any text containing YES in any letter case, such as "yes" or "Yes", gives true;
                // "No" or other text gives false.
                NewRow[3] = tpgeVTBOS.dgdOSFrame[2, j].Value.ToString().ToUpper().Contains("YES") == true ? true : false;
                currentScenario.dataSetScenario.Tables[47].Rows.Add(NewRow);
                NewRow = null;
            }

            this.Cursor = ActivatedTouchCtrls == true ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
        }

    }
}
