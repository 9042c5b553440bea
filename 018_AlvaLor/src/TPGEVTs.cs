/*
 * Binds a video-block editing panel to a one-row DataSet and passes each control's edits on to
 * subscribers through public events. InitializeControls sets the limits and display formats, then
 * copies a caller's object row first into the Display table and then into the controls, so
 * handlers later find the table and the controls in agreement. The handlers for block number,
 * trigger source and the AC switch compare the control with the Display row, and write and commit
 * through the data binding only when the two differ. They record the reason in actionEvent before
 * raising their event. EnabledChanged handlers copy each control's enabled state into the Enable
 * table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Boolean = System.Boolean;
using DorbeVan;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGEVTs : UserControl
    {
        /// <summary>
        /// Supplies the power resolution and precision, the power range tables, the Tx channel
        /// lists and the default scenario duration used below.
        /// </summary>
        TPGEUtility myTools = new TPGEUtility();

        public bool LoadingPage;
        /// <summary>
        /// True only while EventVBlockOnValueChanged subscribers run, so they can tell a
        /// block-number change from other edits.
        /// </summary>
        public bool ChangeVTNumber;
        /// <summary>
        /// Set by the block-number, mode and AC-switch handlers before they raise their events, so
        /// subscribers can read whether the Display row was changed (DataChange), only the control
        /// moved (ControlValueChanged) or neither (None).
        /// </summary>
        public eActionEvent actionEvent;
        /// <summary>
        /// Container whose SetForceGray is called each time UpdateVBlock loads a row.
        /// </summary>
        TPGEContainer myContainer;
        /// <summary>
        /// Gates the whisper-shout editor and the reply antenna and quadrant combos when the mode
        /// handler takes its case 4 branch; replaced on every InitializeControls call.
        /// </summary>
        bool manualws = true;
        /// <summary>
        /// Set only by the block-number handler. While true, the mode and AC-switch handlers mark
        /// their data changes None instead of DataChange.
        /// </summary>
        bool excludeactionEvent;

        /// <summary>
        /// The container is kept so UpdateVBlock can report the AC switch state back to it.
        /// </summary>
        public TPGEVTs(TPGEContainer mc)
        {
            InitializeComponent();
            myContainer = mc;
        }

        /// <summary>
        /// Hex mode shows six digits, which covers the address editor's full range of 0 to 16777215
        /// (FFFFFF). Otherwise it switches to OctalFormatMode.
        /// </summary>
        public void SetMSAddressFormatMode(bool msaddresshex)
        {
            if (msaddresshex)
                numAA.FormatMode = NumericFormatMode.CreateHexadecimalMode(6, true);
            else
                numAA.FormatMode = new OctalFormatMode();
        }

        /// <summary>
        /// Every write targets row 0 of each table, so that row must already exist or the indexer
        /// throws. drow must hold at least 20 entries (indices 1 to 19 are read).
        /// </summary>
        public void InitializeControls(Object[] drow, byte oem, short minws, short maxws, Double numsecs, short minpwr, short maxpwr, short maxblocks, byte txreleasenumber, bool quarterresolution, bool wsmanual, bool msaddresshex)
        {
            manualws = wsmanual;

            // Display columns 15 and 16 are MinWS and MaxWS.
            dataSetVTs.Tables[1].Rows[0][15] = minws;
            dataSetVTs.Tables[1].Rows[0][16] = maxws;

            SetMSAddressFormatMode(msaddresshex);

            if (quarterresolution)
            {
                // Fine-resolution power takes its step, precision and range from row 3 of the
                // first power-range table, choosing the 7000 or 5000 table by release number.
                // Column 0 is the minimum and column 1 the maximum.
                numPowerReply.CoercionInterval = myTools.PowerResolutionDotOne;
                numPowerReply.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);
                numPowerReply.Range = (myTools.Is7000(txreleasenumber) ? new Range(myTools.TTG7000PwrRanges[0][3, 0], myTools.TTG7000PwrRanges[0][3, 1]) : new Range(myTools.TTG5000PwrRanges[0][3, 0], myTools.TTG5000PwrRanges[0][3, 1]));

                // Columns 30 and 31 are PowerPrecision and PowerStep, and 18 and 17 are PowerMin
                // and PowerMax, kept in step with the range set just above.
                dataSetVTs.Tables[1].Rows[0][30] = myTools.PowerPrecisionDotOne;
                dataSetVTs.Tables[1].Rows[0][31] = myTools.PowerResolutionDotOne;
                dataSetVTs.Tables[1].Rows[0][18] = (myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 0] : myTools.TTG5000PwrRanges[0][3, 0]);
                dataSetVTs.Tables[1].Rows[0][17] = (myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 1] : myTools.TTG5000PwrRanges[0][3, 1]);
            }
            else
            {
                numPowerReply.Range = new Range(minpwr, maxpwr);
                dataSetVTs.Tables[1].Rows[0][17] = maxpwr;
                dataSetVTs.Tables[1].Rows[0][18] = minpwr;
            }

            // Column 21 is MaxNumber and column 25 is ScenarioTime.
            dataSetVTs.Tables[1].Rows[0][21] = maxblocks;
            dataSetVTs.Tables[1].Rows[0][25] = numsecs;

            // Convert.ToInt16 throws if NBlock holds text that is not a whole number.
            short bnum = Convert.ToInt16(dataSetVTs.Tables[1].Rows[0][0].ToString());
            // When maxblocks is 1 the upper bound becomes 1.5 rather than 1, so the range is not
            // zero-width. For maxblocks 12 the range is 1 to 12.
            numVBlock.Range = new Range(1, maxblocks > 1 ? maxblocks : maxblocks + .5);

            // A stored block number beyond the new limit (for example 9 with maxblocks 4) is reset
            // to 1 in both the control and the table.
            if (bnum > maxblocks)
            {
                numVBlock.Value = 1;
                dataSetVTs.Tables[1].Rows[0][0] = 1;
            }

            numWS1.Range = new Range(minws, maxws);

            // OEM codes 2, 3, 6 and 7 show whisper-shout as two hex digits. Every other code shows
            // it as a plain integer.
            switch (oem)
            {
                case 2:
                case 3:
                case 6:
                case 7:
                    numWS1.FormatMode = NumericFormatMode.CreateHexadecimalMode(2, true);
                    break;

                default:
                    numWS1.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
                    break;
            }

            // Release 0 gets the old channel list and the listed release codes get the new one.
            // Any other code leaves the combo's current items unchanged.
            switch (txreleasenumber)
            {
                case 0:
                    cboTxID.Items.Clear();
                    cboTxID.Items.AddRange(myTools.TxChannelsOldRelease);
                    break;

                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 20:
                case 21:
                    cboTxID.Items.Clear();
                    cboTxID.Items.AddRange(myTools.TxChannelsNewRelease);
                    break;

                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 80:
                case 85:
                    cboTxID.Items.Clear();
                    cboTxID.Items.AddRange(myTools.TxChannelsNewRelease);
                    break;
            }

            // The table is filled first so that the control assignments in UpdateVBlock match it,
            // and the compare-based handlers then report ControlValueChanged instead of a data
            // change.
            UpdateVBlockTable(drow);
            UpdateVBlock(drow);
        }

        /// <summary>
        /// drow[1] to drow[13] go to the Display columns of the same index. drow[14] to drow[19] go
        /// to columns 22, 23, 24, 26, 27 and 28. drow[0] is not read. AcceptChanges commits the row
        /// so it becomes the baseline the handlers compare against.
        /// </summary>
        private void UpdateVBlockTable(Object[] drow)
        {
            //Updating the display table used for indexing the video block page controls
            dataSetVTs.Tables[1].Rows[0][1] = drow[1];
            dataSetVTs.Tables[1].Rows[0][22] = drow[14];
            dataSetVTs.Tables[1].Rows[0][3] = drow[3];
            dataSetVTs.Tables[1].Rows[0][2] = drow[2];
            dataSetVTs.Tables[1].Rows[0][5] = drow[5];
            dataSetVTs.Tables[1].Rows[0][6] = drow[6];
            dataSetVTs.Tables[1].Rows[0][7] = drow[7];
            dataSetVTs.Tables[1].Rows[0][8] = drow[8];
            dataSetVTs.Tables[1].Rows[0][9] = drow[9];
            dataSetVTs.Tables[1].Rows[0][10] = drow[10];
            dataSetVTs.Tables[1].Rows[0][4] = drow[4];
            dataSetVTs.Tables[1].Rows[0][11] = drow[11];
            dataSetVTs.Tables[1].Rows[0][12] = drow[12];
            dataSetVTs.Tables[1].Rows[0][13] = drow[13];
            dataSetVTs.Tables[1].Rows[0][23] = drow[15];
            dataSetVTs.Tables[1].Rows[0][24] = drow[16];
            dataSetVTs.Tables[1].Rows[0][26] = drow[17];
            dataSetVTs.Tables[1].Rows[0][27] = drow[18];
            dataSetVTs.Tables[1].Rows[0][28] = drow[19];
            dataSetVTs.AcceptChanges();
        }

        public void UpdateDataBlock(int ifield, string svalue)
        {
            // ifield is a drow field index; 1 is written to Display column 1 and 14 to column 22
            // (VideoBlock), and any other value just commits pending changes.
            switch (ifield)
            {
                case 1:
                    dataSetVTs.Tables[1].Rows[0][ifield] = svalue;
                    break;

                case 14:
                    dataSetVTs.Tables[1].Rows[0][22] = svalue;
                    break;
            }
            dataSetVTs.AcceptChanges();
        }

        /// <summary>
        /// Each field is parsed from its string form. Unparseable input falls back to false or 0,
        /// to -20 for reply power, and to the default scenario duration for the stop time.
        /// </summary>
        public void UpdateVBlock(Object[] drow)
        {
            bool result;
            Int32 mask;
            short numtest;
            double valtest;

            // Setting the mode first runs its handler, which can force the AC switch to true. The
            // switch is assigned from drow[10] afterwards, so the row's value wins.
            cboMode.SelectedItem = drow[3].ToString();
            chkEnable.Checked = (Boolean.TryParse(drow[2].ToString(), out result) ? result : false);
            numAA.Value = Int32.TryParse(drow[5].ToString(), out mask) ? mask : 0;
            numAltitude.Value = Double.TryParse(drow[6].ToString(), out valtest) ? valtest : 0;
            numPhase.Value = Double.TryParse(drow[7].ToString(), out valtest) ? valtest : 0;
            numRange.Value = Double.TryParse(drow[8].ToString(), out valtest) ? valtest : 0;
            numPowerReply.Value = Double.TryParse(drow[9].ToString(), out valtest) ? valtest : -20;
            // result now holds the parsed AC value (false when parsing fails), and it is passed
            // straight to the container below.
            swhAC.Value = (Boolean.TryParse(drow[10].ToString(), out result) ? result : false);
            //updating form forcing color on main form
            myContainer.SetForceGray(result == true ? 1 : 0);
            numWS1.Value = (Int16.TryParse(drow[4].ToString(), out numtest) ? numtest : 0);
            numVelocity.Value = Double.TryParse(drow[11].ToString(), out valtest) ? valtest : 0;
            numVerticalSpeed.Value = Double.TryParse(drow[12].ToString(), out valtest) ? valtest : 0;
            numTrack.Value = Double.TryParse(drow[13].ToString(), out valtest) ? valtest : 0;

            cboReplyAntenna.SelectedItem = drow[17].ToString();
            cboReplyQuad.SelectedItem = drow[18].ToString();
            cboTxID.SelectedItem = drow[19].ToString();

            numStart.Value = Double.TryParse(drow[15].ToString(), out valtest) ? valtest : 0;
            numStop.Value = Double.TryParse(drow[16].ToString(), out valtest) ? valtest : myTools.ScenarioRunTimeDuration;

            // Assigning these texts raises the TextChanged events when the text differs, and those
            // are forwarded to subscribers.
            txtDataBlock.Text = drow[1].ToString();
            txtVideoBlock.Text = drow[14].ToString();
        }

        ///Event definitions and forwarding

        private void numPhase_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBPhaseOnAfterChangeValue != null)
                EventVBPhaseOnAfterChangeValue(sender, e);
        }

        public event numVBPhase_OnAfterChangeValue EventVBPhaseOnAfterChangeValue;

        /// <summary>
        /// Attached to numVBlock2's ValueChanged. It takes no action.
        /// </summary>
        private void numVBlock_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Nothing is written or flagged unless someone subscribes. An unparseable stored NBlock is
        /// treated as 1 for the comparison.
        /// </summary>
        private void numVBlock_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            double dblocknum = 0;

            if (EventVBlockOnValueChanged != null)
            {
                ChangeVTNumber = true;

                // Example: table holds 2 and the user picks 3. The values differ, so 3 is written
                // through the binding, committed, and the event is marked DataChange.
                if ((Double.TryParse(dataSetVTs.Tables[1].Rows[0][0].ToString(), out dblocknum) ? dblocknum : 1) != numVBlock.Value)
                {
                    actionEvent = eActionEvent.DataChange;
                    excludeactionEvent = false;
                    numVBlock.DataBindings["Value"].WriteValue();
                    dataSetVTs.AcceptChanges();
                }
                else
                {
                    // Same value: only the control moved. Later mode and AC data changes are then
                    // marked None until a real block change clears the flag.
                    actionEvent = eActionEvent.ControlValueChanged;
                    excludeactionEvent = true;
                }

                // ChangeVTNumber stays true only for the duration of this call.
                EventVBlockOnValueChanged(sender, e);
                ChangeVTNumber = false;
            }
        }

        public event numVBlock_OnAfterChangeValue EventVBlockOnValueChanged;

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventVBEnableOnCheckedChanged != null)
                EventVBEnableOnCheckedChanged(sender, e);
        }

        public event chkVBEnable_OnCheckedChanged EventVBEnableOnCheckedChanged;

        /// <summary>
        /// Like the other handlers, this does nothing, including the visibility updates below, when
        /// there is no subscriber.
        /// </summary>
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventVBModeOnSelectedIndexChanged != null)
            {
                // Column 3 is TriggerSource. A null selection or a matching value skips the write
                // and is reported as ControlValueChanged.
                if (cboMode.SelectedItem != null && dataSetVTs.Tables[1].Rows[0][3].ToString().CompareTo(cboMode.SelectedItem.ToString()) != 0)
                {
                    actionEvent = (excludeactionEvent ? eActionEvent.None : eActionEvent.DataChange);
                    cboMode.DataBindings["SelectedItem"].WriteValue();
                    dataSetVTs.AcceptChanges();
                }
                else
                    actionEvent = eActionEvent.ControlValueChanged;

                // Index 1 gives case 4 and index 0 gives case 3. With nothing selected (-1) the
                // sum is 2, no case runs and visibility is left as it was.
                switch (cboMode.SelectedIndex + 3)
                {
                    case 4:     //TCAS Only
                        numWS1.Enabled = manualws;
                        numWS1.Visible = manualws;
                        lblWS1.Visible = manualws;
                        // Changing Enabled here fires the EnabledChanged handlers, which copy the
                        // new state into the Enable table.
                        numAA.Enabled = false;
                        numAA.Visible = false;
                        lblModeSAddress.Visible = false;
                        cboReplyQuad.Visible = manualws;
                        lblReplyQuad.Visible = manualws;
                        cboReplyQuad.Enabled = manualws;
                        cboReplyAntenna.Visible = manualws;
                        lblReplyAntenna.Visible = manualws;
                        cboReplyAntenna.Enabled = manualws;
                        grpACMode.Enabled = false;
                        grpACMode.Visible = false;
                        // If this changes the switch, its StateChanged handler runs now. Because
                        // actionEvent is already set, that handler writes the value without
                        // committing or changing actionEvent, unless actionEvent is None.
                        swhAC.Value = true;
                        break;

                    case 3:     //Mode C
                        numWS1.Enabled = false;
                        numWS1.Visible = false;
                        lblWS1.Visible = false;
                        numAA.Enabled = true;
                        numAA.Visible = true;
                        lblModeSAddress.Visible = true;
                        cboReplyQuad.Visible = false;
                        lblReplyQuad.Visible = false;
                        cboReplyQuad.Enabled = false;
                        cboReplyAntenna.Visible = true;
                        lblReplyAntenna.Visible = true;
                        cboReplyAntenna.Enabled = true;
                        grpACMode.Enabled = true;
                        grpACMode.Visible = true;
                        break;
                }

                // Subscribers see the visibility and enablement already applied for the new mode.
                EventVBModeOnSelectedIndexChanged(sender, e);
            }
        }

        public event cboVBMode_OnSelectedIndexChanged EventVBModeOnSelectedIndexChanged;

        private void numAA_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBAAOnAfterChangeValue != null)
                EventVBAAOnAfterChangeValue(sender, e);
        }

        public event numVBAA_OnAfterChangeValue EventVBAAOnAfterChangeValue;

        private void numAA_EnabledChanged(object sender, EventArgs e)
        {
            // Enable table column 1 (ModeSAA) mirrors whether the address editor is enabled.
            dataSetVTs.Tables[0].Rows[0][1] = numAA.Enabled;
        }

        private void numWS1_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBWSOnAfterChangeValue != null)
                EventVBWSOnAfterChangeValue(sender, e);
        }

        public event numVBWS_OnAfterChangeValue EventVBWSOnAfterChangeValue;

        private void numWS1_EnabledChanged(object sender, EventArgs e)
        {
            // Enable table column 0 (WS) mirrors the whisper-shout editor.
            dataSetVTs.Tables[0].Rows[0][0] = numWS1.Enabled;
        }

        private void numRange_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBRangeOnAfterChangeValue != null)
                EventVBRangeOnAfterChangeValue(sender, e);
        }

        public event numVBRange_OnAfterChangeValue EventVBRangeOnAfterChangeValue;

        private void numAltitude_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBAltitudeOnAfterChangeValue != null)
                EventVBAltitudeOnAfterChangeValue(sender, e);
        }

        public event numVBAltitude_OnAfterChangeValue EventVBAltitudeOnAfterChangeValue;

        private void numAltitude_CoercionIntervalChanged(object sender, EventArgs e)
        {
            // Column 14 is AltStep, kept equal to the altitude coercion interval.
            dataSetVTs.Tables[1].Rows[0][14] = numAltitude.CoercionInterval;
        }

        private void numVelocity_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBVelocityOnAfterChangeValue != null)
                EventVBVelocityOnAfterChangeValue(sender, e);
        }

        public event numVBVelocity_OnAfterChangeValue EventVBVelocityOnAfterChangeValue;

        private void numVerticalSpeed_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBVerticalSpeedOnAfterChangeValue != null)
                EventVBVerticalSpeedOnAfterChangeValue(sender, e);
        }

        public event numVBVerticalSpeed_OnAfterChangeValue EventVBVerticalSpeedOnAfterChangeValue;

        private void numTrack_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBTrackOnAfterChangeValue != null)
                EventVBTrackOnAfterChangeValue(sender, e);
        }

        public event numVBTrack_OnAfterChangeValue EventVBTrackOnAfterChangeValue;

        private void numPowerReply_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBPowerReplyOnAfterChangeValue != null)
                EventVBPowerReplyOnAfterChangeValue(sender, e);
        }

        public event numVBPowerReply_OnAfterChangeValue EventVBPowerReplyOnAfterChangeValue;

        /// <summary>
        /// Column 10 is ACMode. The cast assumes the stored value is a non-null bool.
        /// </summary>
        private void swhAC_StateChanged(object sender, ActionEventArgs e)
        {
            if (EventVBACOnStateChanged != null)
            {
                if ((Boolean)dataSetVTs.Tables[1].Rows[0][10] != swhAC.Value)
                {
                    // Only when no other handler has set actionEvent does this one classify the
                    // change and commit it. Otherwise it only writes the value through.
                    if (actionEvent == eActionEvent.None)
                    {
                        actionEvent = (excludeactionEvent ? eActionEvent.None : eActionEvent.DataChange);
                        swhAC.DataBindings["Value"].WriteValue();
                        dataSetVTs.AcceptChanges();
                    }
                    else
                        swhAC.DataBindings["Value"].WriteValue();
                }
                else
                    actionEvent = eActionEvent.ControlValueChanged;

                EventVBACOnStateChanged(sender, e);
            }
        }

        public event swhVBAC_OnStateChanged EventVBACOnStateChanged;

        private void numAltitude_RangeChanged(object sender, EventArgs e)
        {
            // Columns 19 and 20 (AltMinRange, AltMaxRange) track the altitude control's range.
            dataSetVTs.Tables[1].Rows[0][19] = numAltitude.Range.Minimum;
            dataSetVTs.Tables[1].Rows[0][20] = numAltitude.Range.Maximum;
        }

        private void numStart_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBStartOnAfterChangeValue != null)
                EventVBStartOnAfterChangeValue(sender, e);
        }

        public event numVBStart_OnAfterChangeValue EventVBStartOnAfterChangeValue;

        private void numStop_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventVBStopOnAfterChangeValue != null)
                EventVBStopOnAfterChangeValue(sender, e);
        }

        public event numVBStop_OnAfterChangeValue EventVBStopOnAfterChangeValue;

        private void cboReplyAntenna_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventVBReplyAntennaOnSelectedIndexChanged != null)
                EventVBReplyAntennaOnSelectedIndexChanged(sender, e);
        }

        public event cboVBReplyAntenna_OnSelectedIndexChanged EventVBReplyAntennaOnSelectedIndexChanged;

        private void cboReplyQuad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventVBReplyQuadOnSelectedIndexChanged != null)
                EventVBReplyQuadOnSelectedIndexChanged(sender, e);
        }

        public event cboVBReplyQuad_OnSelectedIndexChanged EventVBReplyQuadOnSelectedIndexChanged;

        private void cboReplyQuad_EnabledChanged(object sender, EventArgs e)
        {
            // Enable table column 2 (ReplyQuadrant) mirrors the quadrant combo.
            dataSetVTs.Tables[0].Rows[0][2] = cboReplyQuad.Enabled;
        }

        private void cboTxID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventVBTxIDOnSelectedIndexChanged != null)
                EventVBTxIDOnSelectedIndexChanged(sender, e);
        }

        public event cboVBTxID_OnSelectedIndexChanged EventVBTxIDOnSelectedIndexChanged;

        private void grpACMode_EnabledChanged(object sender, EventArgs e)
        {
            // Enable table column 3 (ACMode) mirrors the altitude code group.
            dataSetVTs.Tables[0].Rows[0][3] = grpACMode.Enabled;
        }

        private void txtDataBlock_TextChanged(object sender, EventArgs e)
        {
            if (EventVBDataBlockOnTextChanged != null)
                EventVBDataBlockOnTextChanged(sender, e);
        }

        public event txtDataBlock_OnTextChanged EventVBDataBlockOnTextChanged;

        private void txtVideoBlock_TextChanged(object sender, EventArgs e)
        {
            if (EventVBVideoBlockOnTextChanged != null)
                EventVBVideoBlockOnTextChanged(sender, e);
        }

        public event txtVideoBlock_OnTextChanged EventVBVideoBlockOnTextChanged;

        private void cboReplyAntenna_EnabledChanged(object sender, EventArgs e)
        {
            // Enable table column 7 (ReplyAntenna) mirrors the antenna combo.
            dataSetVTs.Tables[0].Rows[0][7] = cboReplyAntenna.Enabled;
        }

        /// <summary>
        /// Marks every key press handled, so the combo's text can change only by picking a listed
        /// item, never by typing.
        /// </summary>
        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
