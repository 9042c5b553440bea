/*
 * Handles the WinForms events of the DME settings pages of frmTMain and turns each control change
 * into dataset updates and, while a DME scenario runs, into calls on FromUIToKernel. Nearly every
 * handler reads the sender's Tag as a comma-separated list, takes field 1 as a numeric control id
 * and field 2 as a data source name, and acts only when the id is not negative, the source name is
 * not empty and the page is not loading. Bound values are pushed to their source with WriteValue
 * and committed with AcceptChanges before any kernel call, so the dataset holds the new value
 * first. Several handlers also consume tpgeDMETx.actionEvent to choose between refreshing split
 * button options and authorizing a page refresh, then reset it to NoAction.
 * InitializeDMEMeasurements and TTG7000_DME_GensFrequency drive the scope and six signal
 * generators from shared form state.
 */
using System;
using System.Windows.Forms;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
       // DME ===========================
        private void HandleEventDMERcvrPathOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The Tag must hold at least three comma-separated fields. For a Tag such as
            // "a,3,Src", tagSplit[1] is "3" and tagSplit[2] is "Src". Fewer fields throw
            // IndexOutOfRangeException, and a field 1 that is not a number in the Int16 range
            // makes Convert.ToInt16 throw. The handlers below split their Tags the same way.
            ComboBox  t         = (ComboBox)sender;
            string[]  tagSplit = t.Tag.ToString().Split(',');
            int       controlId;
            string    datasource;

            controlId  = Convert.ToInt16(tagSplit[1]);
            datasource = tagSplit[2];
            // Unlike the other handlers here, this one is gated by dmeSettingScreen.LoadingPage
            // and not by tpgeDMETx.LoadingPage.
            if (controlId >= 0 && datasource.Length > 0 && !dmeSettingScreen.LoadingPage)
            {
                // When the SelectedItem binding is active, WriteValue pushes the choice to its
                // bound source. Otherwise the selected text goes straight into row 0, column 0 of
                // the first table of datasetXPDRMenu.
                if (t.DataBindings["SelectedItem"].IsBinding) t.DataBindings["SelectedItem"].WriteValue();
                else                                          dmeSettingScreen.datasetXPDRMenu.Tables[0].Rows[0][0] = t.SelectedItem.ToString();

                // AcceptChanges commits the pending edit, so the row no longer reports itself as
                // modified.
                dmeSettingScreen.datasetXPDRMenu.Tables[0].AcceptChanges();

                // Mirrors the same selection text into row 0, column 0 of table 1 of the DME
                // dataset and commits it there too, so both datasets carry the chosen receiver
                // path.
                tpgeDME.datasetDME.Tables[1].Rows[0][0] = t.SelectedItem.ToString();
                tpgeDME.datasetDME.Tables[1].AcceptChanges();

                // The hardware is set from the position in the list, not from the text.
                // SelectedIndex is narrowed to a byte, so index 2 is sent as 2.
                SetReceiverPath((byte)t.SelectedIndex);
            }
        }


        /// <summary>
        /// Prepares DME measurement. It resets the measured pulse on the transmitter page, loads
        /// any calibration tables the scope does not report as loaded, applies the scope setup,
        /// reads its software status and then starts measuring.
        /// </summary>
        private void InitializeDMEMeasurements()
        {
            tpgeDMETx.InitializeMeasuredPulse();

            // Each load runs only while its loaded flag on currentScope is false. Phase offsets
            // are loaded right after the phase tables, inside the same guard, so offsets are never
            // loaded without the tables.
            if (!currentScope.LoadedPowerTable) LoadPowerTables();
            if (!currentScope.LoadedPhaseTable) { LoadPhaseTables(); LoadPhaseOffsets(); }

            // SetScope runs before GetSwStatus, and both run before currentScope.Normal is tested
            // below.
            SetScope();
            currentScope.GetSwStatus();

            // A one-shot measurement with argument false starts only when
            // currentScope.Normal.Value is true. BeginMeasRefreshScale runs in both cases.
            if (currentScope.Normal.Value) BeginMeasOneShot(false);
            BeginMeasRefreshScale();

        }

        /// <summary>
        /// Switches generators 0 to 5 from DME tables 2 to 7 in order, so table n+2 drives
        /// generator n. In row 0 of each table, column 7 is unboxed as a bool enable flag and
        /// column 0 as a double; any other stored type throws InvalidCastException. An enabled row
        /// sends its column 0 value with state 1, and a disabled row sends 0 with state 0. For
        /// example, table 4 with column 7 true and column 0 holding 1030.0 gives SetSignalOnOff(2,
        /// 1030.0, 1).
        /// </summary>
        private void TTG7000_DME_GensFrequency()
        {  
            SetSignalOnOff(0, (bool)tpgeDME.datasetDME.Tables[2].Rows[0][7] ? (double)tpgeDME.datasetDME.Tables[2].Rows[0][0] : 0, (bool)tpgeDME.datasetDME.Tables[2].Rows[0][7] ? (byte)1 : (byte)0);
            SetSignalOnOff(1, (bool)tpgeDME.datasetDME.Tables[3].Rows[0][7] ? (double)tpgeDME.datasetDME.Tables[3].Rows[0][0] : 0, (bool)tpgeDME.datasetDME.Tables[3].Rows[0][7] ? (byte)1 : (byte)0);
            SetSignalOnOff(2, (bool)tpgeDME.datasetDME.Tables[4].Rows[0][7] ? (double)tpgeDME.datasetDME.Tables[4].Rows[0][0] : 0, (bool)tpgeDME.datasetDME.Tables[4].Rows[0][7] ? (byte)1 : (byte)0);
            SetSignalOnOff(3, (bool)tpgeDME.datasetDME.Tables[5].Rows[0][7] ? (double)tpgeDME.datasetDME.Tables[5].Rows[0][0] : 0, (bool)tpgeDME.datasetDME.Tables[5].Rows[0][7] ? (byte)1 : (byte)0);
            SetSignalOnOff(4, (bool)tpgeDME.datasetDME.Tables[6].Rows[0][7] ? (double)tpgeDME.datasetDME.Tables[6].Rows[0][0] : 0, (bool)tpgeDME.datasetDME.Tables[6].Rows[0][7] ? (byte)1 : (byte)0);
            SetSignalOnOff(5, (bool)tpgeDME.datasetDME.Tables[7].Rows[0][7] ? (double)tpgeDME.datasetDME.Tables[7].Rows[0][0] : 0, (bool)tpgeDME.datasetDME.Tables[7].Rows[0][7] ? (byte)1 : (byte)0);
        }

        // DME --------------
        private void HandleEventDMEChannelOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A change of the channel list selection reconfigures the channel range on the
            // transmitter page and then carries out the action that the page requested.
            System.Windows.Forms.ComboBox t = (System.Windows.Forms.ComboBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                // The wait cursor covers the range change and the action handling. At the end the
                // cursor becomes the hand when touch controls are active, else the default.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                tpgeDMETx.SetChannelRange(t.SelectedIndex);
                // While values come from an external source, the action is neither handled nor
                // reset, so actionEvent keeps its value for later code.
                if (!tpgeDMETx.LoadingFromExternalSource)
                {
                    
                    // RefreshPagesOnly refreshes the split collection button options at once.
                    // RefreshControlValueOnly only sets AuthorizedRefreshPages, which leaves the
                    // refresh to code that reads that flag. Any other value does nothing here.
                    switch (tpgeDMETx.actionEvent)
                    {
                        case eActionEvent.RefreshPagesOnly:
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.RefreshControlValueOnly:
                            AuthorizedRefreshPages = true;
                            break;
                    }

                    // Resetting to NoAction makes each requested action run only once. Without it,
                    // the next handler that reads actionEvent would repeat the action.
                    tpgeDMETx.actionEvent = eActionEvent.NoAction;
                }
                this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
            }
        }

        /// <summary>
        /// Sync changes are not written to any dataset here. The handler only resends the DME test
        /// setting while a DME scenario is running.
        /// </summary>
        private void HandleEventDMESyncOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox t = (System.Windows.Forms.ComboBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       // The two nested ifs act as one condition: a scenario must be running, and
                       // its type must be DME.
                       FromUIToKernel.DME_TestSetting();
                }

        }

        /// <summary>
        /// Recomputes derived values after the channel number changes, with the case picked by the
        /// channel list index. Indexes 4 and 5 copy numChannel into numFreq and map it into
        /// numRxFreq. Any other index derives numRxFreq from numChannelXY.
        /// </summary>
        private void HandleEventDMEChannelValueOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // SetP2PosRange runs before the mapping below, on every guarded change, whatever
                // the list index.
                tpgeDMETx.SetP2PosRange();
                switch (tpgeDMETx.cboChannel.SelectedIndex)
                {
                    // With list index 4, values 962 to 1024 map to 1025 + (value - 962), so 970
                    // gives 1033. Values 1151 to 1213 map to 1025 + (value - 1088), so 1151 gives
                    // 1088. Any other value hides grpRxFreq and leaves numRxFreq as it was.
                    case 4:
                        tpgeDMETx.numFreq.Value = (double)tpgeDMETx.numChannel.Value;
                        if (tpgeDMETx.numChannel.Value >= 962 && tpgeDMETx.numChannel.Value <= 1024)
                        {
                            // The (int) cast truncates a fractional channel value, so 970.7
                            // becomes 970 in the arithmetic. The range test before it uses the
                            // unrounded value.
                            tpgeDMETx.numRxFreq.Value = 1025 + ((int)tpgeDMETx.numChannel.Value - 962);
                            tpgeDMETx.grpRxFreq.Visible = true;
                        }
                        else if (tpgeDMETx.numChannel.Value >= 1151 && tpgeDMETx.numChannel.Value <= 1213)
                        {
                            tpgeDMETx.numRxFreq.Value = 1025 + ((int)tpgeDMETx.numChannel.Value - 1088);
                            tpgeDMETx.grpRxFreq.Visible = true;
                        }
                        else tpgeDMETx.grpRxFreq.Visible = false;
                        break;
                    // With list index 5, values 1088 to 1150 map to 1025 + (value - 1088), so 1100
                    // gives 1037. Values 1025 to 1087 map to 1025 + (value - 962), so 1025 gives
                    // 1088. Other values hide grpRxFreq.
                    case 5:
                        tpgeDMETx.numFreq.Value = (double)tpgeDMETx.numChannel.Value;
                        if (tpgeDMETx.numChannel.Value >= 1088 && tpgeDMETx.numChannel.Value <= 1150)
                        {
                            tpgeDMETx.numRxFreq.Value = 1025 + ((int)tpgeDMETx.numChannel.Value - 1088);
                            tpgeDMETx.grpRxFreq.Visible = true;
                        }
                        else if (tpgeDMETx.numChannel.Value >= 1025 && tpgeDMETx.numChannel.Value <= 1087)
                        {
                            tpgeDMETx.numRxFreq.Value = 1025 + ((int)tpgeDMETx.numChannel.Value - 962);
                            tpgeDMETx.grpRxFreq.Visible = true;
                        }
                        else tpgeDMETx.grpRxFreq.Visible = false;
                        break;
                    default:
                        // For any other list index, the receive value is 1025 plus the magnitude
                        // of numChannelXY minus 1. Both 17 and -17 give 1041, and the group is
                        // always shown in this case.
                        tpgeDMETx.numRxFreq.Value = 1025 + (Math.Abs(tpgeDMETx.numChannelXY.Value) - 1);
                        tpgeDMETx.grpRxFreq.Visible = true;
                        break;
                }

                // The pending action is handled and reset only when the page is not loading from
                // an external source and the current menu's text is "DME Pulse Menu". On any other
                // menu, actionEvent keeps its value.
                if (!tpgeDMETx.LoadingFromExternalSource)
                    if (collectionMenus[currentMenu].ToString().CompareTo("DME Pulse Menu") == 0)
                    {

                        switch (tpgeDMETx.actionEvent)
                        {
                            case eActionEvent.RefreshPagesOnly:
                                RefreshSplitCollectionButtonOptionsInPages(true);
                                break;
                            case eActionEvent.RefreshControlValueOnly:
                                AuthorizedRefreshPages = true;
                                break;
                        }

                        tpgeDMETx.actionEvent = eActionEvent.NoAction;
                    }

                // UpdateNumEntryCtrl gets the sender's value after all derived fields are set, and
                // the cursor is restored last.
                UpdateNumEntryCtrl(t.Value);
                this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
            }
        }

        /// <summary>
        /// The binding check is part of the guard, so an unbound offset control does nothing. This
        /// handler writes and commits but makes no kernel call, even during a DME scenario.
        /// </summary>
        private void HandleEventDMEFreqOffsetOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage && t.DataBindings["Value"].IsBinding)
            {
                t.DataBindings["Value"].WriteValue();
                // DataSet.AcceptChanges commits every pending change in currentDataSet, not only
                // the row behind this control.
                currentDataSet.AcceptChanges();
            }
        }



        /// <summary>
        /// The bound value is written and committed before the DME test setting is resent for a
        /// running DME scenario. The resend does not depend on the binding, so an unbound control
        /// still triggers it.
        /// </summary>
        private void HandleEventDMEP2PosOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {

            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }

            }
        }


        /// <summary>
        /// Pulse width follows the same write, commit and resend order as the P2 position handler.
        /// </summary>
        private void HandleEventDMEPWidthOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }

            }
        }

        /// <summary>
        /// Works like the other pulse parameters, with one more condition. The resend happens only
        /// while SDX_RF_OUT_CW is false, so a power change made while that flag is set is stored in
        /// the dataset but not sent to the kernel.
        /// </summary>
        private void HandleEventDMEPowerOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME) if (!SDX_RF_OUT_CW)
                {
                       FromUIToKernel.DME_TestSetting();
                }

            }
        }


        /// <summary>
        /// Squitter changes are written, committed and then resent to a running DME scenario, in
        /// the same order as the other pulse parameters.
        /// </summary>
        private void HandleEventDMESquitterOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }

            }
        }



        /// <summary>
        /// The reply value follows the same write, commit and resend order.
        /// </summary>
        private void HandleEventDMEReplyOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }

            }
        }

        /// <summary>
        /// The check box writes through its Checked binding. The test setting is resent whether or
        /// not that binding is active.
        /// </summary>
        private void HandleEventDMEEchoOnCheckedChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox t = (System.Windows.Forms.CheckBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

                if (t.DataBindings["Checked"].IsBinding)
                {
                    t.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }


            }
        }

        /// <summary>
        /// The echo power value is committed before the resend, as with the echo check box above.
        /// </summary>
        private void HandleEventDMEEchoPwrOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
            }
        }

        /// <summary>
        /// A range change sends only the distance, not the full test setting. The distance is read
        /// back from the page through GetDistance, not taken from the sender's value.
        /// </summary>
        private void HandleEventDMERangeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_SetDistance(tpgeDMETx.GetDistance());
                }

            }
        }

        /// <summary>
        /// A velocity change sends only the radial velocity, taken from GetRadialVelocity on the
        /// page after the new value is written.
        /// </summary>
        private void HandleEventDMEVelocityOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_SetRadialVelocity(tpgeDMETx.GetRadialVelocity());
                }

            }
        }

        /// <summary>
        /// Acceleration is sent straight from the sender's value. The (short) cast drops the
        /// fraction, so 12.9 is sent as 12 and -3.7 as -3.
        /// </summary>
        private void HandleEventDMEAccelerationOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_SetRadialAcceleration((short)t.Value);
                }

            }
        }


        /// <summary>
        /// The Normal selection writes through its SelectedItem binding, commits, and resends the
        /// full test setting for a running DME scenario.
        /// </summary>
        private void HandleEventDMENormalOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox t = (System.Windows.Forms.ComboBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["SelectedItem"].IsBinding)
                {
                    t.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }

            }
        }

        /// <summary>
        /// A direction change resends the radial velocity from GetRadialVelocity, not the test
        /// setting. That value is read after the new direction has been written and committed.
        /// </summary>
        private void HandleEventDMEDirectionOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox t = (System.Windows.Forms.ComboBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["SelectedItem"].IsBinding)
                {
                    t.DataBindings["SelectedItem"].WriteValue();
                    currentDataSet.AcceptChanges();
                }

                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_SetRadialVelocity(tpgeDMETx.GetRadialVelocity());
                }
            }
        }

        /// <summary>
        /// Under a wait cursor, SetIdent receives the new index first. Any pending action is then
        /// handled and reset as in the channel handler, and last the test setting is resent for a
        /// running DME scenario.
        /// </summary>
        private void HandleEventDMEIdentOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox t = (System.Windows.Forms.ComboBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                tpgeDMETx.SetIdent(t.SelectedIndex);

                if (!tpgeDMETx.LoadingFromExternalSource)
                {
                    switch (tpgeDMETx.actionEvent)
                    {
                        case eActionEvent.RefreshPagesOnly:
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.RefreshControlValueOnly:
                            AuthorizedRefreshPages = true;
                            break;
                    }

                    tpgeDMETx.actionEvent = eActionEvent.NoAction;
                }

                if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }

                this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);

            }
        }

        /// <summary>
        /// TextChanged fires on every edit, so each change writes the text to its source and
        /// resends the test setting. This handler calls no AcceptChanges; the Validated handler
        /// below does. The write and the resend both happen only while the Text binding is active.
        /// </summary>
        private void HandleEventDMEIdentCodeOnTextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox t = (System.Windows.Forms.TextBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Text"].IsBinding)
                {
                    t.DataBindings["Text"].WriteValue();
                    if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
                }

            }
        }

        /// <summary>
        /// On validation the text is written again, committed and resent, all only while bound,
        /// under a wait cursor.
        /// </summary>
        private void HandleEventDMEIdentCodeOnValidated(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox t = (System.Windows.Forms.TextBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Text"].IsBinding)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    t.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
                    this.Cursor = (ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default);
                }

            }
        }


        /// <summary>
        /// For this timing field and the four that follow, the resend sits inside the binding
        /// check. An unbound control therefore changes neither the dataset nor the kernel.
        /// </summary>
        private void HandleEventDMEDotTimeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
                }

            }
        }

        /// <summary>
        /// Same order as the dot time: write, commit, then resend, all only while bound.
        /// </summary>
        private void HandleEventDMEDashTimeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
                }

            }
        }

        /// <summary>
        /// Same bound-only write, commit and resend as the dot time.
        /// </summary>
        private void HandleEventDMESpaceTimeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
                }

            }
        }

        /// <summary>
        /// Same bound-only write, commit and resend as the dot time.
        /// </summary>
        private void HandleEventDMECharSpaceOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
                }

            }
        }

        /// <summary>
        /// Same bound-only write, commit and resend as the dot time.
        /// </summary>
        private void HandleEventDMECodeRateOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if(IsScenarioRunning) if(scenarioRunning == eScenarioType.DME)
                {
                       FromUIToKernel.DME_TestSetting();
                }
                }

            }
        }

        private void HandleEventDMEPulseCharOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox t = (System.Windows.Forms.ComboBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {

            }
        }

        /// <summary>
        /// The sender here is a Slide, not a NumericEdit. Its value is written and committed only,
        /// with no kernel call.
        /// </summary>
        private void HandleEventDMETriggerLevelOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Slide t = (NationalInstruments.UI.WindowsForms.Slide)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
        }

        /// <summary>
        /// This handler reads numCabLoss on the page, not the sender, and has no Tag or loading
        /// guard. AntennaTopCableLoss is therefore updated on every change, including while the
        /// page loads.
        /// </summary>
        private void HandleEventDMECabLossOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            AntennaTopCableLoss = tpgeDMETx.numCabLoss.Value;
        }

        /// <summary>
        /// The bottom loss is copied from the sender into AntennaBottomCableLoss whether or not the
        /// binding is active, but only outside page loading.
        /// </summary>
        private void HandleEventDMECabLossBotAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit t = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (t.DataBindings["Value"].IsBinding)
                {
                    t.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                AntennaBottomCableLoss = t.Value;
            }

        }

        /// <summary>
        /// The pending action is handled only when the current menu's text is "DME Instrument
        /// Settings Menu". However, actionEvent is reset to NoAction on every guarded change, so an
        /// action pending on another menu is cleared without running.
        /// </summary>
        private void HandleEventDMESuppressionOutOnCheckedChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox t = (System.Windows.Forms.CheckBox)sender;
            string[] tagSplit = t.Tag.ToString().Split(',');
            Int16 controlId = Convert.ToInt16(tagSplit[1]);
            string datasource = tagSplit[2];
            if (controlId >= 0 && datasource.Length > 0 && !tpgeDMETx.LoadingPage)
            {
                if (collectionMenus[currentMenu].ToString().CompareTo("DME Instrument Settings Menu") == 0)
                {
                    switch (tpgeDMETx.actionEvent)
                    {
                        case eActionEvent.RefreshPagesOnly:
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.RefreshControlValueOnly:
                            AuthorizedRefreshPages = true;
                            break;
                    }
                }

                tpgeDMETx.actionEvent = eActionEvent.NoAction;

                if (IsScenarioRunning)
                    if (scenarioRunning == eScenarioType.DME)
                    {
                        // Sends the check state together with numSuppresionPerc narrowed to
                        // ushort. The cast drops any fraction, so 37.8 becomes 37.
                        SetTransmissionSuppressionOut(t.Checked, (ushort) tpgeDMETx.numSuppresionPerc.Value);
                    }
            }
        }
    }
}
