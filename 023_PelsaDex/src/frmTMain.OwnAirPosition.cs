/*
 * Handles edits from the DO260 generator pulse pages and the own-aircraft position screen, and
 * pushes each accepted value into shared state. Pulse handlers read a comma-separated Tag, write
 * the control's value into currentDataSet, and forward it to tpgeTxDO260 with a per-handler
 * numeric code. Reset buttons react to their own text changing to "Resetting": they rebuild the
 * pulse tables and then set the text back. Own-position handlers write the edited value into the
 * own-air data set and call an UpdateOwn* method. That method updates myContainer and mytools, the
 * traffic display, the ATG, RTCA and SIM grids, and the scenario, then broadcasts the position
 * when broadcasting is checked.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using TPGEUtilities;
using DorbeVan;
using NationalInstruments.UI.WindowsForms;
using SYTATIX;
using NationalInstruments.UI;
using NationalInstruments;
using System.Data;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        //Modes DO260
        #region DO260 Events Handler

        private void HandleEventDO260GensPulsePosOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The Tag holds "pulse,column,table". For example, "3,12,Pulses" gives pulsenumber 3,
            // column 12 and table "Pulses". A null Tag, fewer than three fields or a non-numeric
            // value throws here, before any data is touched.
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];
            int pulsenumber = Convert.ToInt16(tagvalues[0]);

            // Only a control tagged with a non-negative column and a non-empty table name is
            // written back; any other control's change is dropped.
            if (column >= 0 && table.Length > 0)
            {
                // While the pulse page is loading its controls, value changes are neither written
                // back nor sent to the generator.
                if (!tpgeTxDO260GensATCRBSPulse.LoadingPulsePage)
                {
                    // WriteValue must run before AcceptChanges so that the committed row already
                    // holds the new value.
                    editor.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // The leading code differs per handler: 5 here, 6 for ATCRBS enable, 7 for
                    // Mode S width, 8 for Mode S position and 9 for Mode S enable. The generator
                    // is named by the combo's selected text, so an empty selection throws.
                    tpgeTxDO260.UpdatePulsePosData(5, tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), pulsenumber, editor.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Same Tag layout and guards as the position handler. The enable state is forwarded as the
        /// text "True" or "False" from bool.ToString.
        /// </summary>
        private void HandleEventDO260GensPulseOnOffOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] tagvalues = checkBox.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];
            int pulsenumber = Convert.ToInt16(tagvalues[0]);

            if (column >= 0 && table.Length > 0)
            {
                if (!tpgeTxDO260GensATCRBSPulse.LoadingPulsePage)
                {
                    checkBox.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    tpgeTxDO260.UpdatePulseEnableData(6, tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), pulsenumber, checkBox.Checked.ToString());
                }
            }
        }

        /// <summary>
        /// Runs on every text change, but only acts when the text contains "Resetting". Setting the
        /// text back to "Reset" raises this event again, yet that second call does nothing, so it
        /// cannot loop.
        /// </summary>
        private void HandleEventDO260GensPulseInfoResetOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                if (button.Text.ToString().Contains("Resetting"))
                {
                    //Initialize Pulse Table.
                    if (tpgeTxDO260 != null)
                    {
                        // The ATCRBS pulse tables are rebuilt for the selected generator first,
                        // and the controls are refreshed only afterwards, so they show the rebuilt
                        // values.
                        tpgeTxDO260.InitializeATCRBSPulseInfoTables(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString());

                        //Refresh changes and set data binding
                        RefreshDO260GensATCRBSControls(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString());
                    }
                    // The button text and column 59 of the first row are both set back to "Reset",
                    // so the stored state matches the button.
                    button.Text = "Reset";
                    currentDataSet.Tables[0].Rows[0][59] = "Reset";
                }
            }
            catch (Exception er)
            {
                // Any failure still returns the button and column 59 to "Reset", so the button is
                // not left showing "Resetting".
                string x = er.Message;
                button.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][59] = "Reset";
            }
        }

        /// <summary>
        /// Takes the first row from each of the three Mode S lookups for the given generator; an
        /// empty result throws IndexOutOfRange. Fixed zero arrays of length 3 and 5 fill the first
        /// and fourth display parameters.
        /// </summary>
        private void RefreshDO260GensModeSControls(string stxid)
        {
            DataRow[] tblpulseDeltaWidth = tpgeTxDO260.GetModeSPulseDeltaWidth(stxid);
            DataRow[] tblpulseDeltaPos = tpgeTxDO260.GetModeSPulseDeltaPosition(stxid);
            DataRow[] tblpulseOnOff = tpgeTxDO260.GetModeSPulseEnable(stxid);
            tcasTxDO260GensModeSPulse.UpdateDisplayTable(new object[] { 0, 0, 0 }, tblpulseDeltaWidth[0].ItemArray, tblpulseDeltaPos[0].ItemArray,
                                                         new object[] { 0, 0, 0, 0, 0 }, tblpulseOnOff[0].ItemArray);
        }

        /// <summary>
        /// Mode S pulse width edit. It has the same Tag parsing and guards as the ATCRBS handlers,
        /// but it checks the Mode S page's loading flag and forwards with code 7.
        /// </summary>
        private void HandleEventDO260GensMSPWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];
            int pulsenumber = Convert.ToInt16(tagvalues[0]);

            if (column >= 0 && table.Length > 0)
            {
                if (!tcasTxDO260GensModeSPulse.LoadingPulsePage)
                {
                    editor.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    tpgeTxDO260.UpdatePulseWidthData(7, tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), pulsenumber, editor.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Mode S pulse position edit, forwarded with code 8 under the Mode S page's loading guard.
        /// </summary>
        private void HandleEventDO260GensMSPPosOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];
            int pulsenumber = Convert.ToInt16(tagvalues[0]);

            if (column >= 0 && table.Length > 0)
            {
                if (!tcasTxDO260GensModeSPulse.LoadingPulsePage)
                {
                    editor.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    tpgeTxDO260.UpdatePulsePosData(8, tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), pulsenumber, editor.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Mode S pulse enable toggle, forwarded as "True" or "False" with code 9.
        /// </summary>
        private void HandleEventDO260GensMSPOnOffOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] tagvalues = checkBox.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];
            int pulsenumber = Convert.ToInt16(tagvalues[0]);

            if (column >= 0 && table.Length > 0)
            {
                if (!tcasTxDO260GensModeSPulse.LoadingPulsePage)
                {
                    checkBox.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    tpgeTxDO260.UpdatePulseEnableData(9, tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString(), pulsenumber, checkBox.Checked.ToString());
                }
            }
        }

        /// <summary>
        /// Mode S counterpart of the ATCRBS reset handler. It fires on text change, acts only on
        /// "Resetting", and keeps its state in column 19 instead of 59.
        /// </summary>
        private void HandleEventDO260GensMSPulsoInfoResetOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            try
            {
                if (button.Text.ToString().Contains("Resetting"))
                {
                    //Initialize Pulse Table.
                    if (tpgeTxDO260 != null)
                    {
                        // The Mode S tables are rebuilt before RefreshDO260GensModeSControls reads
                        // their first rows back into the display.
                        tpgeTxDO260.InitializeModeSPulseInfoTables(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString());

                        //Refresh changes and set data binding
                        RefreshDO260GensModeSControls(tpgeTxDO260Gens.cboGenerators.SelectedItem.ToString());
                    }
                    button.Text = "Reset";
                    // Column 19 mirrors the Mode S reset button, and it is reset on both the
                    // success path and the exception path.
                    currentDataSet.Tables[0].Rows[0][19] = "Reset";
                }
            }
            catch (Exception er)
            {
                string x = er.Message;
                button.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][19] = "Reset";
            }
        }

        #endregion DO260 Events Handler

        /// <summary>
        /// Builds one ASCII line and hands it to the kernel: a prefix, then the address, latitude,
        /// longitude, altitude and heading, separated by commas. For example, address 0xABC,
        /// latitude 40.5 and heading 90 give prefix + "000ABC,40.5,...,90". Every value is read
        /// from mytools, so callers must store their new value there first.
        /// </summary>
        private void BroadcastOwnPosition()
        {
            //need to broadcast data to the attenuation control program.
            StringBuilder sb = new StringBuilder();
            // Chooses one of three prefixes. Is7000 picks the 7000-series pair, IsMadeInATG then
            // picks within that pair, and otherwise the 5000 prefix is used.
            sb.Append(mytools.Is7000(TxReleaseNumber) ? (mytools.IsMadeInATG(TTG7000ProductKey) ? "TTG-7000 Own Position = " : "RGS-2000NG Own Position = ") : "TTG-5000 Own Position = ");
            // The address is written as uppercase hex padded to six digits. PadLeft never
            // truncates, so a larger value gives more digits; a negative int prints as eight hex
            // digits.
            sb.Append(mytools.OwnModeSAA.ToString("X").PadLeft(6, '0'));
            sb.Append(',');
            // Doubles are formatted with the invariant culture, so the decimal mark is always a
            // dot and never clashes with the comma field separators.
            sb.Append(mytools.OwnLatitude.ToString(CultureInfo.InvariantCulture));
            sb.Append(',');
            sb.Append(mytools.OwnLongitude.ToString(CultureInfo.InvariantCulture));
            sb.Append(',');
            sb.Append(mytools.OwnAltitude.ToString(CultureInfo.InvariantCulture));
            sb.Append(',');
            sb.Append(mytools.OwnHeading.ToString(CultureInfo.InvariantCulture));
            // The finished text is converted to bytes with ASCII encoding before it is passed to
            // the kernel.
            byte[] arraydata = System.Text.Encoding.ASCII.GetBytes(sb.ToString());
            FromUIToKernel.Instrument_SetOwnPosBroadcastingData(arraydata);
        }

        /// <summary>
        /// Column 0 of the own-air row holds latitude. The edit is applied only when OwnInputEnable
        /// is 0 and no scenario is running; otherwise nothing is stored and the control keeps the
        /// typed value.
        /// </summary>
        public void HandleEventLatitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];

            if (column >= 0 && table.Length > 0)
            {
                if (mytools.OwnInputEnable == 0 && (IsScenarioRunning == false))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A bound control writes through its binding. An unbound one has its value
                    // copied straight into the row, so either way the data set holds the edit
                    // before AcceptChanges.
                    if (editor.DataBindings["Value"].IsBinding)
                    {
                        editor.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].Rows[0][0] = editor.Value;
                    }

                    tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].AcceptChanges();
                    // UpdateOwnLatitude does all the fan-out work and exits early when the value
                    // is unchanged.
                    UpdateOwnLatitude(editor.Value, true);
                    // Each user edit outside page loading bumps the pending Mode S position
                    // squitter count. Loads done by code leave the count unchanged.
                    if (!tcasOwnAirPosScreen.LoadingPage)
                        pendingReCreateMSPosSquitters++;
                    // The cursor goes back to Hand when touch controls are active, otherwise to
                    // Default. This only happens inside the guard, because the wait cursor is only
                    // set there too.
                    this.Cursor = ((ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default);
                }
            }
        }

        /// <summary>
        /// Longitude counterpart of the latitude handler. It uses column 1 and the same
        /// input-enable, scenario-running and loading guards.
        /// </summary>
        public void HandleEventLongitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];

            if (column >= 0 && table.Length > 0)
            {
                if (mytools.OwnInputEnable == 0 && (IsScenarioRunning == false))
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (editor.DataBindings["Value"].IsBinding)
                    {
                        editor.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].Rows[0][1] = editor.Value;
                    }

                    tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].AcceptChanges();
                    UpdateOwnLongitude(editor.Value, true);
                    if (!tcasOwnAirPosScreen.LoadingPage)
                        pendingReCreateMSPosSquitters++;
                    this.Cursor = ((ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default);
                }
            }
        }

        /// <summary>
        /// Altitude counterpart, using column 2 and the same guards. It passes false as the second
        /// argument to UpdateOwnAltitude.
        /// </summary>
        public void HandleEventAltitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];

            if (column >= 0 && table.Length > 0)
            {
                if (mytools.OwnInputEnable == 0 && (IsScenarioRunning == false))
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (editor.DataBindings["Value"].IsBinding)
                    {
                        editor.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].Rows[0][2] = editor.Value;
                    }

                    tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].AcceptChanges();
                    UpdateOwnAltitude(editor.Value, false);
                    if (!tcasOwnAirPosScreen.LoadingPage)
                        pendingReCreateMSPosSquitters++;
                    this.Cursor = ((ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default);
                }
            }
        }

        /// <summary>
        /// North-south velocity uses column 3. Unlike latitude, longitude and altitude, it has no
        /// input-enable or scenario-running guard. It also has no unchanged-value check, no
        /// squitter count and no broadcast: the value goes straight to myContainer and mytools.
        /// </summary>
        public void HandleEventNSVelocityOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];

            if (column >= 0 && table.Length > 0)
            {
                if (editor.DataBindings["Value"].IsBinding)
                {
                    editor.DataBindings["Value"].WriteValue();
                }
                else
                {
                    tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].Rows[0][3] = editor.Value;
                }

                tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].AcceptChanges();
                // The container is updated before mytools, which is the same order the UpdateOwn*
                // methods use.
                myContainer.SetOwnNSVelocity(editor.Value);
                mytools.OwnNSVelocity = editor.Value;

                //7/10/2014 Update scenario if needed
                if ((currentScenario != null) && (currentScenario.ScenarioType != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UF0_Short_AC_Surveillance))
                    if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario) && (scenarioRunning != eScenarioType.User_Defined_Aircraft_Scenario)) ||
                        (IsScenarioRunning == false))
                        switch (currentScenario.cboWaypoints.SelectedIndex)
                        {
                            // The scenario is recalculated only when it is not one of the three
                            // DO286 types, and either no scenario is running or the running one is
                            // neither Tracking nor User Defined. Waypoint index 0 recalculates
                            // lat/long; indexes 1 and 2 recalculate range and bearing; any other
                            // index, such as -1 for no selection, does nothing.
                            case 0:
                                currentScenario.ReCalculateLatAndLong(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                            case 1:
                            case 2:
                                currentScenario.ReCalculateRangeAndBearing(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                        }
            }
        }

        /// <summary>
        /// East-west velocity uses column 4 and follows exactly the north-south path: no guard, a
        /// direct store, then the same scenario recalculation rules.
        /// </summary>
        public void HandleEventEWVelocityOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];

            if (column >= 0 && table.Length > 0)
            {
                if (editor.DataBindings["Value"].IsBinding)
                {
                    editor.DataBindings["Value"].WriteValue();
                }
                else
                {
                    tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].Rows[0][4] = editor.Value;
                }

                tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].AcceptChanges();
                myContainer.SetOwnEWVelocity(editor.Value);
                mytools.OwnEWVelocity = editor.Value;
                //7/10/2014 Update scenario if needed
                if ((currentScenario != null) && (currentScenario.ScenarioType != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UF0_Short_AC_Surveillance))
                    if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario) && (scenarioRunning != eScenarioType.User_Defined_Aircraft_Scenario)) ||
                        (IsScenarioRunning == false))
                        switch (currentScenario.cboWaypoints.SelectedIndex)
                        {
                            case 0:
                                currentScenario.ReCalculateLatAndLong(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                            case 1:
                            case 2:
                                currentScenario.ReCalculateRangeAndBearing(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                        }
            }
        }

        /// <summary>
        /// Column 5 holds the own Mode S address. The wait cursor is set before the column/table
        /// check, so it is restored even when that check fails.
        /// </summary>
        private void HandleEventOwnModeSAAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editor = (NumericEdit)sender;
            string[] tagvalues = editor.Tag.ToString().Split(new char[] { ',' });
            int column = Convert.ToInt16(tagvalues[1]);
            string table = tagvalues[2];

            this.Cursor = Cursors.WaitCursor;
            if (column >= 0 && table.Length > 0)
            {
                if (editor.DataBindings["Value"].IsBinding)
                {
                    editor.DataBindings["Value"].WriteValue();
                }
                else
                {
                    tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].Rows[0][5] = editor.Value;
                }

                tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables[0].AcceptChanges();
                // The edit arrives as a double; UpdateOwnMSAddress truncates it to Int32 before
                // comparing and storing.
                UpdateOwnMSAddress(editor.Value);
            }
            this.Cursor = ((ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Does nothing when the value equals mytools.OwnLatitude, so re-entering the same latitude
        /// triggers no recalculation or broadcast. The dosquitters argument is not read here.
        /// </summary>
        private void UpdateOwnLatitude(double value, bool dosquitters)
        {
            if (value != mytools.OwnLatitude)
            {
                // The container and mytools are updated first, because everything after this,
                // including the grids, the scenario and the broadcast, reads mytools.
                myContainer.SetOwnLatitude(value);
                mytools.OwnLatitude = value;
                tcasdisplayScreen.trafficDisplay.numLatitude.Value = mytools.OwnLatitude;

                #region ATG MODE

                // Each mode's own-aircraft grid row is updated only if that mode's screen object
                // exists.
                if (tcasATGMode != null)
                {
                    ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.Latitude, mytools.OwnLatitude);
                }
                #endregion ATG MODE

                #region RTCA MODE
                if (tcasRTCAMode != null)
                {
                    RTCA_UpdateOwnRow(AlvaLor.eTPGERTCAModeIntruderGrid.Latitude, mytools.OwnLatitude);
                }
                #endregion RTCA MODE

                #region SIM MODE
                if (tpgeSimMode != null)
                {
                    Simula_UpdateOwnRow(AlvaLor.eTPGESIMModeIntruderGrid.Latitude, mytools.OwnLatitude);
                }
                #endregion SIM MODE

                //7/10/2014 Update scenario if needed
                if ((currentScenario != null) && (currentScenario.ScenarioType != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UF0_Short_AC_Surveillance))
                    if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario) && (scenarioRunning != eScenarioType.User_Defined_Aircraft_Scenario)) ||
                        (IsScenarioRunning == false))
                        switch (currentScenario.cboWaypoints.SelectedIndex)
                        {
                            // Same waypoint-index rule as the velocity handlers: index 0 gives
                            // lat/long, 1 or 2 give range and bearing, anything else gives
                            // nothing.
                            case 0:
                                currentScenario.ReCalculateLatAndLong(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                            case 1:
                            case 2:
                                currentScenario.ReCalculateRangeAndBearing(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                        }
                // Runs independently of the block above. Each DO286 type recalculates its UAT
                // offset unless that same type is the one running. A User Defined scenario
                // recalculates unless Tracking is running, so when nothing runs it gets both the
                // waypoint recalculation and the offset.
                if (currentScenario != null)
                    switch (currentScenario.ScenarioType)
                    {
                        case eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.DO286_UF0_Short_AC_Surveillance:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_UF0_Short_AC_Surveillance)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.User_Defined_Aircraft_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                    }

                
                //need to broadcast data to the attenuation control program.
                if ((tcasOwnAirPosScreen != null) && (tcasOwnAirPosScreen.chkBroadcasting.Checked == true))
                    BroadcastOwnPosition();
            }
        }

        /// <summary>
        /// Same early-exit and fan-out sequence as UpdateOwnLatitude, applied to longitude.
        /// </summary>
        private void UpdateOwnLongitude(double value, bool dosquitters)
        {
            if (value != mytools.OwnLongitude)
            {
                myContainer.SetOwnLongitude(value);
                mytools.OwnLongitude = value;
                tcasdisplayScreen.trafficDisplay.numLongitude.Value = mytools.OwnLongitude;

                #region ATG MODE
                if (tcasATGMode != null)
                {
                    ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.Longitude, mytools.OwnLongitude);
                }
                #endregion ATG MODE

                #region RTCA MODE
                if (tcasRTCAMode != null)
                {
                    RTCA_UpdateOwnRow(AlvaLor.eTPGERTCAModeIntruderGrid.Longitude, mytools.OwnLongitude);
                }
                #endregion RTCA MODE

                #region SIM MODE
                if (tpgeSimMode != null)
                {
                    Simula_UpdateOwnRow(AlvaLor.eTPGESIMModeIntruderGrid.Longitude, mytools.OwnLongitude);
                }
                #endregion SIM MODE

                //7/10/2014 Update scenario if needed
                if ((currentScenario != null) && (currentScenario.ScenarioType != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UF0_Short_AC_Surveillance))
                    if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario) && (scenarioRunning != eScenarioType.User_Defined_Aircraft_Scenario)) ||
                        (IsScenarioRunning == false))
                        if (currentScenario.dataSetScenario.Tables[0].Rows[0][15].ToString().Contains("Time") == true)
                            currentScenario.ReCalculateLatAndLong(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                        else
                            currentScenario.ReCalculateRangeAndBearing(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                // Unlike latitude and altitude, the recalculation choice here comes from column 15
                // of the scenario's first row rather than the waypoint combo. Text containing
                // "Time" selects lat/long; anything else selects range and bearing. An empty
                // scenario table throws when this row is read.
                if (currentScenario != null)
                    switch (currentScenario.ScenarioType)
                    {
                        case eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.DO286_UF0_Short_AC_Surveillance:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_UF0_Short_AC_Surveillance)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.User_Defined_Aircraft_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                    }

                //need to broadcast data to the attenuation control program.
                if ((tcasOwnAirPosScreen != null) && (tcasOwnAirPosScreen.chkBroadcasting.Checked == true))
                    BroadcastOwnPosition();
            }
        }

        /// <summary>
        /// Same sequence as UpdateOwnLatitude for altitude: early exit, container, mytools,
        /// display, grids, waypoint recalculation, UAT offset, then broadcast.
        /// </summary>
        private void UpdateOwnAltitude(double value, bool dosquitters)
        {
            if (value != mytools.OwnAltitude)
            {
                myContainer.SetOwnAltitude(value);
                mytools.OwnAltitude = value;

                tcasdisplayScreen.trafficDisplay.numAltitude.Value = mytools.OwnAltitude;

                #region ATG MODE
                if (tcasATGMode != null)
                {
                    ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.Altitude, mytools.OwnAltitude);
                }
                #endregion ATG MODE

                #region RTCA MODE
                if (tcasRTCAMode != null)
                {
                    RTCA_UpdateOwnRow(AlvaLor.eTPGERTCAModeIntruderGrid.Altitude, mytools.OwnAltitude);
                }
                #endregion RTCA MODE

                #region SIM MODE
                if (tpgeSimMode != null)
                {
                    Simula_UpdateOwnRow(AlvaLor.eTPGESIMModeIntruderGrid.Altitude, mytools.OwnAltitude);
                }
                #endregion SIM MODE

                //7/10/2014 Update scenario if needed
                if ((currentScenario != null) && (currentScenario.ScenarioType != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario) && (currentScenario.ScenarioType != eScenarioType.DO286_UF0_Short_AC_Surveillance))
                    if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario) && (scenarioRunning != eScenarioType.User_Defined_Aircraft_Scenario)) ||
                        (IsScenarioRunning == false))
                        switch (currentScenario.cboWaypoints.SelectedIndex)
                        {
                            case 0:
                                currentScenario.ReCalculateLatAndLong(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                            case 1:
                            case 2:
                                currentScenario.ReCalculateRangeAndBearing(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                        }
                if (currentScenario != null) 
                    switch(currentScenario.ScenarioType)
                    {
                        case eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_MS_Surveilance_Overlap_Messages_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_UAT_Surveilance_Overlap_Messages_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.DO286_UF0_Short_AC_Surveillance:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.DO286_UF0_Short_AC_Surveillance)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                        case eScenarioType.User_Defined_Aircraft_Scenario:
                            if (((IsScenarioRunning == true) && (scenarioRunning != eScenarioType.Tracking_Scenario)) || (IsScenarioRunning == false))
                                currentScenario.ReCalculateUATOffset(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                            break;
                    }

                //need to broadcast data to the attenuation control program.
                if ((tcasOwnAirPosScreen != null) && (tcasOwnAirPosScreen.chkBroadcasting.Checked == true))
                    BroadcastOwnPosition();
            }
        }

        /// <summary>
        /// Heading is stored raw in myContainer and mytools. The display and all three grids get
        /// the value after AdjustTrackTo180Interval. No scenario recalculation follows, only the
        /// optional broadcast.
        /// </summary>
        private void UpdateOwnHeading(double value)
        {
            if (value != mytools.OwnHeading)
            {
                myContainer.SetOwnHeading(value);
                mytools.OwnHeading = value;

                tcasdisplayScreen.trafficDisplay.numHeading.Value = mytools.AdjustTrackTo180Interval(mytools.OwnHeading);
                #region ATG MODE
                if (tcasATGMode != null)
                {
                    ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.Heading, mytools.AdjustTrackTo180Interval(mytools.OwnHeading));
                }
                #endregion ATG MODE

                #region RTCA MODE
                if (tcasRTCAMode != null)
                {
                    RTCA_UpdateOwnRow(AlvaLor.eTPGERTCAModeIntruderGrid.Heading, mytools.AdjustTrackTo180Interval(mytools.OwnHeading));
                }
                #endregion RTCA MODE

                #region SIM MODE
                if (tpgeSimMode != null)
                {
                    Simula_UpdateOwnRow(AlvaLor.eTPGESIMModeIntruderGrid.Heading, mytools.AdjustTrackTo180Interval(mytools.OwnHeading));
                }
                #endregion SIM MODE

                //need to broadcast data to the attenuation control program.
                if ((tcasOwnAirPosScreen != null) && (tcasOwnAirPosScreen.chkBroadcasting.Checked == true))
                    BroadcastOwnPosition();
            }
        }

        /// <summary>
        /// The comparison uses the value truncated toward zero. For example, changing 12 to 12.9
        /// casts to 12, equals the stored address, and does nothing.
        /// </summary>
        private void UpdateOwnMSAddress(double value)
        {
            if ((Int32)value != mytools.OwnModeSAA)
            {
                myContainer.SetOwnModeSAddress((Int32)value);
                mytools.OwnModeSAA = (Int32)value;

                #region ATG MODE
                if (tcasATGMode != null)
                {
                    // The grids take the address as UInt32, so a negative Int32 would show up as a
                    // large unsigned value.
                    ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.MS_Address, (UInt32)mytools.OwnModeSAA);
                }
                #endregion ATG MODE

                #region RTCA MODE
                if (tcasRTCAMode != null)
                {
                    RTCA_UpdateOwnRow(AlvaLor.eTPGERTCAModeIntruderGrid.MSAddress, (UInt32)mytools.OwnModeSAA);
                }
                #endregion RTCA MODE

                #region SIM MODE
                if (tpgeSimMode != null)
                {
                    Simula_UpdateOwnRow(AlvaLor.eTPGESIMModeIntruderGrid.MSAddress, (UInt32)mytools.OwnModeSAA);
                }
                #endregion SIM MODE

                // The scenario's ground interrogation is updated with the new address before the
                // broadcast. There is no running-state check here.
                if (currentScenario != null)
                    currentScenario.UpdateGndInterrogationByOwnAddress((uint)mytools.OwnModeSAA);

                //need to broadcast data to the attenuation control program.
                if ((tcasOwnAirPosScreen != null) && (tcasOwnAirPosScreen.chkBroadcasting.Checked == true))
                    BroadcastOwnPosition();
            }
        }

        /// <summary>
        /// Copies each 429-source value that differs from mytools into myContainer and mytools,
        /// field by field. It does not touch the display numerics, the grids or the broadcast.
        /// </summary>
        private void UpdateOwnPositionFrom429Source()
        {
            bool bRefresh = false;
            if (ownLatitude429 != mytools.OwnLatitude)
            {
                myContainer.SetOwnLatitude(ownLatitude429);
                mytools.OwnLatitude = ownLatitude429;
                // Only latitude, longitude or altitude changes set the refresh flag; a
                // heading-only change leaves it false.
                bRefresh = true;
            }
            if (ownLongitude429 != mytools.OwnLongitude)
            {
                myContainer.SetOwnLongitude(ownLongitude429);
                mytools.OwnLongitude = ownLongitude429;
                bRefresh = true;
            }
            if (ownAltitude429 != mytools.OwnAltitude)
            {
                myContainer.SetOwnAltitude(ownAltitude429);
                mytools.OwnAltitude = ownAltitude429;
                bRefresh = true;
            }
            if (ownHeading429 != mytools.OwnHeading)
            {
                // Heading is stored unadjusted here, and unlike the other three fields it does not
                // set the refresh flag.
                myContainer.SetOwnHeading(ownHeading429);
                mytools.OwnHeading = ownHeading429;
            }
            //Refresh own position values
            RefreshControls(mainScreen, 304.ToString(), bRefresh.ToString(), "", null);
        }
    }
}
