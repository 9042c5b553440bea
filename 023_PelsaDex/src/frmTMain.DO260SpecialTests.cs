/*
 * Event handlers for the DO260 test pages: start and stop, scan mode, timing, and the special-test
 * pulse, energy and preamble settings. Nearly every handler reads its control's Tag as
 * comma-separated parts, takes part 1 as a number and part 2 as a field name, and acts only when
 * the number is not negative and the name is not empty. The control's value is then written into
 * its dataset, either through its data binding or straight into a fixed cell, and committed with
 * AcceptChanges. The value is then copied into tpgeTxDO260 under a fixed field index through
 * UpdateTimingField, UpdateSpecialTestField or UpdateGeneratorField. The start and stop handler
 * also sets the shared running state and scenario types, switches the power path, and either sends
 * waveform data to the DSP or ends the test. The shared actionEvent fields tell whether the pages
 * need a refresh, and they are set back to NoAction once used.
 */
using System;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Event that executes when starting or stopping the test
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventDO260StartStopOnCheckedChanged(object sender, EventArgs e)
        {
            // The cast throws if the handler is wired to anything other than a CheckBox.
            System.Windows.Forms.CheckBox kCheckBox = (System.Windows.Forms.CheckBox)sender;
            // The Tag must hold at least three comma-separated parts, or the indexing below
            // throws. For example, "1,0,Field" gives evtNumber 0 and evtFieldName "Field".
            string[] EvtSplit = kCheckBox.Tag.ToString().Split(',');
            // Convert.ToInt16 throws on text that is not numeric and on values outside
            // -32768..32767, even though the result is kept in an int.
            int evtNumber = Convert.ToInt16(EvtSplit[1]);
            string evtFieldName = EvtSplit[2];
            // The wait cursor is set before any work and put back at the end of the method,
            // whether or not the guard below passes.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if ((evtNumber >= 0) && (evtFieldName.Length > 0))
            {
                // A bound checkbox pushes its value through the binding. An unbound one writes
                // column 5 of the first row of table 0 directly, so the dataset holds the new
                // state in both cases before it is committed.
                if (kCheckBox.DataBindings["Checked"].IsBinding)
                    kCheckBox.DataBindings["Checked"].WriteValue();
                else
                    tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][5] = kCheckBox.Checked;

                // AcceptChanges marks the written row as unchanged, so the new state counts as the
                // committed value.
                tpgeTxDO260.datasetTxDO260.AcceptChanges();
                // The running state is also copied into column 3 of the first row of the versions
                // dataset and committed there.
                mainScreen.dataSetVersions.Tables[0].Rows[0][3] = kCheckBox.Checked;
                mainScreen.dataSetVersions.Tables[0].AcceptChanges();

                // IsScenarioRunning is static, so every part of the form that reads it sees the
                // new state at once.
                frmTMain.IsScenarioRunning = kCheckBox.Checked;
                // Checked with TCAS gives DO260Running, checked with any other processor gives
                // DO260RunningOther, and unchecked gives NoScenario.
                scenarioRunning = frmTMain.IsScenarioRunning ? (frmTMain.WhichEProcessor == TPGEUtilities.eEProcessor.TCAS ? eScenarioType.DO260Running : eScenarioType.DO260RunningOther) : eScenarioType.NoScenario;
                // scenarioTypeSelected changes only on start. Stopping leaves the last selected
                // type in place.
                if (frmTMain.IsScenarioRunning)
                {
                    switch (frmTMain.WhichEProcessor)
                    {
                        case TPGEUtilities.eEProcessor.PELRIZA:
                            scenarioTypeSelected = eScenarioType.SELEXDO260;
                            break;
                        case TPGEUtilities.eEProcessor.TCASContinuous:
                            scenarioTypeSelected = eScenarioType.TCASContinuousDO260;
                            break;
                        case TPGEUtilities.eEProcessor.MR:
                            scenarioTypeSelected = eScenarioType.MRDO260;
                            break;
                        // TCAS and any processor not listed above fall through to the plain DO260
                        // scenario type.
                        default:
                            scenarioTypeSelected = eScenarioType.DO260;
                            break;
                    }
                }

                // Convert.ToByte on a bool gives 1 for checked and 0 for unchecked. The power path
                // is switched on both start and stop, and before any waveform or end-of-test work.
                DoMakePowerPathEffect(Convert.ToByte(kCheckBox.Checked));

                if (kCheckBox.Checked)
                {
                    tpgeTxDO260.WaveForms();
                    switch (frmTMain.WhichEProcessor)
                    {
                        case TPGEUtilities.eEProcessor.PELRIZA:
                            UpdatePELRIZASettingFromDO260Test();
                            break;
                        case TPGEUtilities.eEProcessor.MR:
                            UpdateMRSettingFromDO260Test();
                            break;
                        // TCAS, TCASContinuous and any processor other than PELRIZA and MR take the
                        // TCAS settings.
                        default:
                            UpdateTCASSettingFromDO260Test();
                            break;
                    }
                    DoSendingDO260DatatoDSP();
                }
                else
                {
                    // Stopping ends the test and turns off the transmit LED.
                    DO260_EndTest();
                    tpgeTxDO260.ledTx.Value = false;
                    // doBackProcess is signalled only when doBackProcessWaitOne is set, which
                    // releases whatever is waiting on it.
                    if (doBackProcessWaitOne)
                    {
                        doBackProcess.Set();
                    }
                }
            }

            // After the wait, the cursor becomes the hand when touch controls are active and the
            // default arrow otherwise.
            this.Cursor = ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Event that executes when changing scenario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventDO260SModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a change of the S mode selection. It uses the same Tag layout and guard as
            // the other handlers.
            System.Windows.Forms.ComboBox kDO260SModeComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] EvtSplit = kDO260SModeComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(EvtSplit[1]);
            string evtFieldName = EvtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0))
            {
                if (kDO260SModeComboBox.DataBindings["SelectedItem"].IsBinding)
                    kDO260SModeComboBox.DataBindings["SelectedItem"].WriteValue();
                else
                    tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][8] = kDO260SModeComboBox.SelectedItem.ToString();

                tpgeTxDO260.datasetTxDO260.AcceptChanges();
                // The test description is rebuilt after the commit, so it reflects the new mode.
                tpgeTxDO260.PopulateTestDescription();

                // The selected index is turned into a power mode: 1 stays 1, 2 stays 2, and
                // anything else, including -1 or 3, becomes 0. A wait starts only when this
                // differs from the current mode stored for the active processor and the worker
                // exists and is not busy. For example, current mode 0 with index 2 selected gives
                // 2 ≠ 0, so the wait begins.
                if (((byte)PowerModeByEProcessor[(byte)frmTMain.WhichEProcessor] != (kDO260SModeComboBox.SelectedIndex == 1 ? 1 : (kDO260SModeComboBox.SelectedIndex == 2 ? 2 : 0))) && (backWaitingForHighPwr != null) && (!backWaitingForHighPwr.IsBusy))
                {
                    // disable control
                    kDO260SModeComboBox.Enabled = false;
                    // BeginWaitingForHighPowerReady receives the raw SelectedIndex, not the mapped
                    // power mode.
                    BeginWaitingForHighPowerReady((byte)kDO260SModeComboBox.SelectedIndex);
                    // The soft-key scan runs after the combo has been disabled, so it sees the
                    // control in its disabled state.
                    ThruCollectionForEnablingSoftKeys();
                }
            }
        }

        /// <summary>
        /// Rebuilds the generator flags after a timing change. Field 17 of the selected generator
        /// is set to "0", and fields 19 and 20 are set across all six generators A to F depending
        /// on the mode change. For example, choosing mode index 3 with "Gen B" selected and
        /// previous trigger "Gen A" sets field 20 True on all six. Gen B then gets fields 19 and 20
        /// False, and Gen A keeps field 20 True.
        /// </summary>
        private void UpdateGensByTiming()
        {
            tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Timing.cboGenerators.SelectedItem.ToString(), 17, "0");
            // The blanket updates below run only when the mode text differs from the previous mode
            // shown in txtPreviousTMode.
            if (tpgeTxDO260.txtPreviousTMode.Text != tpgeTxDO260Timing.cboMode.SelectedItem.ToString())
            {
                // Mode index 3 sets field 20 True on every generator.
                if ((tpgeTxDO260Timing.cboMode.SelectedIndex == 3))
                {
                    tpgeTxDO260.UpdateGeneratorField("Gen A", 20, "True");
                    tpgeTxDO260.UpdateGeneratorField("Gen B", 20, "True");
                    tpgeTxDO260.UpdateGeneratorField("Gen C", 20, "True");
                    tpgeTxDO260.UpdateGeneratorField("Gen D", 20, "True");
                    tpgeTxDO260.UpdateGeneratorField("Gen E", 20, "True");
                    tpgeTxDO260.UpdateGeneratorField("Gen F", 20, "True");
                }
                else
                    if (tpgeTxDO260.txtPreviousTMode.Text.ToUpper().CompareTo("WALK") == 0)
                    {
                        tpgeTxDO260.UpdateGeneratorField("Gen A", 19, "True");
                        tpgeTxDO260.UpdateGeneratorField("Gen B", 19, "True");
                        tpgeTxDO260.UpdateGeneratorField("Gen C", 19, "True");
                        tpgeTxDO260.UpdateGeneratorField("Gen D", 19, "True");
                        tpgeTxDO260.UpdateGeneratorField("Gen E", 19, "True");
                        tpgeTxDO260.UpdateGeneratorField("Gen F", 19, "True");
                    }
            }

            // The selected generator always ends with fields 19 and 20 False, even after the
            // blanket True updates above.
            tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Timing.cboGenerators.SelectedItem.ToString(), 19, "False");
            tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260Timing.cboGenerators.SelectedItem.ToString(), 20, "False");

            // When the selected generator is not the previous trigger generator, the previous one
            // gets field 20 set back to True.
            if (tpgeTxDO260Timing.cboGenerators.SelectedItem.ToString() != tpgeTxDO260.txtPreviousTrigger.Text)
            {
                tpgeTxDO260.UpdateGeneratorField(tpgeTxDO260.txtPreviousTrigger.Text, 20, "True");
            }
        }

        /// <summary>
        /// Event that executes when changing mode 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventDO260ModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a change of the timing mode. Here evtNumber picks the table and evtFieldName
            // picks the column of the timing dataset to compare against.
            System.Windows.Forms.ComboBox kComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] evtSplit = kComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0))
            {
                // Only a real change of value is written and committed, and it marks the pages for
                // a refresh through a restart. Picking the same value again marks the pages as
                // needing no change.
                if (tpgeTxDO260Timing.datasetTxDO260Timing.Tables[evtNumber].Rows[0][evtFieldName].ToString().CompareTo(kComboBox.SelectedItem.ToString()) != 0)
                {
                    actionEvent = eActionEvent.ThruRestarAddOne;

                    // updating table and refreshing tables
                    kComboBox.DataBindings["SelectedItem"].WriteValue();
                    tpgeTxDO260Timing.datasetTxDO260Timing.AcceptChanges();
                }
                else
                {
                    actionEvent = eActionEvent.ThruRestarNC;
                }

                // Timing field 2 gets the mode text whether or not the value changed.
                tpgeTxDO260.UpdateTimingField(2, kComboBox.SelectedItem.ToString());

                // Any index other than 2 resets timing fields 9 and 10 to "0" and "120000". These
                // are the same fields the random start and random width handlers write. Index 2
                // keeps the values already there.
                switch (kComboBox.SelectedIndex)
                {
                    case 2:
                        {
                            break;
                        }
                    default:
                        {
                            tpgeTxDO260.UpdateTimingField(9, "0");
                            tpgeTxDO260.UpdateTimingField(10, "120000");
                            break;
                        }
                }
            }

            // This switch runs even when the guard failed. In that case actionEvent keeps whatever
            // value it held before, which is normally NoAction because of the reset below.
            switch (actionEvent)
            {
                case eActionEvent.ThruRestarAddOne:
                    {
                        // A real mode change rebuilds the split-collection button options on the
                        // pages.
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    }
                case eActionEvent.ThruRestarNC:
                    {
                        // An unchanged mode only allows the pages to refresh.
                        AuthorizedRefreshPages = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // Setting actionEvent back to NoAction keeps this request from carrying over into the
            // next event.
            actionEvent = eActionEvent.NoAction;
        }

        /// <summary>
        /// Handles a change in the number of transmissions. It writes through the binding without
        /// checking for one, commits the shared frmTMain.currentDataSet, and sets timing field 1.
        /// </summary>
        private void HandleEventDO260NumTransmissionsOnSelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox kComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] evtSplit = kComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0))
            {
                kComboBox.DataBindings["SelectedItem"].WriteValue();
                frmTMain.currentDataSet.AcceptChanges();
                tpgeTxDO260.UpdateTimingField(1, kComboBox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Handles a change of period. An unbound edit writes column 0 of the first timing row, and
        /// timing field 0 gets the value as text.
        /// </summary>
        private void HandleEventDO260PeriodOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit kNumericEdit = ((NumericEdit)sender);
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0))
            {
                if (kNumericEdit.DataBindings["Value"].IsBinding)
                    kNumericEdit.DataBindings["Value"].WriteValue();
                else
                    tpgeTxDO260Timing.datasetTxDO260Timing.Tables[0].Rows[0][0] = kNumericEdit.Value;

                tpgeTxDO260Timing.datasetTxDO260Timing.AcceptChanges();
                tpgeTxDO260.UpdateTimingField(0, kNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Handles a change of trigger. Unlike its neighbours, it also requires an active binding,
        /// so changes on an unbound combo are ignored entirely. Timing field 7 gets the item text.
        /// </summary>
        private void HandleEventDO260TriggerOnSelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox kComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] evtSplit = kComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (kComboBox.DataBindings["SelectedItem"].IsBinding))
            {
                kComboBox.DataBindings["SelectedItem"].WriteValue();
                frmTMain.currentDataSet.AcceptChanges();
                tpgeTxDO260.UpdateTimingField(7, kComboBox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Handles a change of random start. An unbound edit writes timing column 5, and the value
        /// goes to timing field 9. The mode handler resets that field to "0" for every mode except
        /// index 2.
        /// </summary>
        private void HandleEventDO260RandomStartOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit kNumericEdit = ((NumericEdit)sender);
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0))
            {
                if (kNumericEdit.DataBindings["Value"].IsBinding)
                    kNumericEdit.DataBindings["Value"].WriteValue();
                else
                    tpgeTxDO260Timing.datasetTxDO260Timing.Tables[0].Rows[0][5] = kNumericEdit.Value;

                tpgeTxDO260Timing.datasetTxDO260Timing.AcceptChanges();
                tpgeTxDO260.UpdateTimingField(9, kNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Handles a change of random width. An unbound edit writes timing column 6, and the value
        /// goes to timing field 10. The mode handler resets that field to "120000" for every mode
        /// except index 2.
        /// </summary>
        private void HandleEventDO260RandomWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit kNumericEdit = ((NumericEdit)sender);
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0))
            {
                if (kNumericEdit.DataBindings["Value"].IsBinding)
                    kNumericEdit.DataBindings["Value"].WriteValue();
                else
                    tpgeTxDO260Timing.datasetTxDO260Timing.Tables[0].Rows[0][6] = kNumericEdit.Value;


                tpgeTxDO260Timing.datasetTxDO260Timing.AcceptChanges();
                tpgeTxDO260.UpdateTimingField(10, kNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// To update Generators modifications by special test
        /// </summary>
        private void UpdateGensByST()
        {
            // Special test index 0 leaves the generators untouched. Any other test first clears
            // fields 19 and 20 on all six generators.
            if (tpgeTxDO260ST.cboSpecialTest.SelectedIndex != 0)
            {
                tpgeTxDO260.UpdateGeneratorField("Gen A", 19, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen B", 19, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen C", 19, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen D", 19, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen E", 19, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen F", 19, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen A", 20, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen B", 20, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen C", 20, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen D", 20, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen E", 20, "False");
                tpgeTxDO260.UpdateGeneratorField("Gen F", 20, "False");

                // For the pulse delay test, the sign of the delay chooses the trigger mode and its
                // size becomes Gen C field 17. For example, -2.5 gives "2.5" in field 17 and
                // trigger mode entry 1, while 0 or more uses entry 0.
                if (tpgeTxDO260ST.cboSpecialTest.SelectedIndex == (int)TPGEUtilities.eSTSpecialTest.PulseDelay)
                {
                    tpgeTxDO260.UpdateGeneratorField("Gen C", 17, Math.Abs((Decimal)tpgeTxDO260ST.numPulseDelay.Value).ToString());
                    tpgeTxDO260.UpdateTimingField(2, frmTMain.mytools.DO260TimingTriggerModes[tpgeTxDO260ST.numPulseDelay.Value >= 0 ? 0 : 1]);
                }
            }
        }
        /// <summary>
        /// Event that happens when changing bad chips reference
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTBadChipsReferenceOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a change of the bad chips reference. Nothing is written while
            // tpgeTxDO260ST.LoadingPage is true. Unlike the timing handlers, the special-test
            // field is updated even when the combo is not bound, here field 19.
            System.Windows.Forms.ComboBox kComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] EvtSplit = kComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(EvtSplit[1]);
            string evtFieldName = EvtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {
                if (kComboBox.DataBindings["SelectedItem"].IsBinding)
                {
                    kComboBox.DataBindings["SelectedItem"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(19, kComboBox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Handles a change of the preamble reference. It follows the same pattern as the bad chips
        /// reference, but writes special-test field 25.
        /// </summary>
        private void HandleEventSTPreambleValReferenceOnSelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox kComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] EvtSplit = kComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(EvtSplit[1]);
            string evtFieldName = EvtSplit[2];

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {
                if (kComboBox.DataBindings["SelectedItem"].IsBinding)
                {
                    kComboBox.DataBindings["SelectedItem"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(25, kComboBox.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Event that happens when changing special test
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventDO260SpecialTestOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a change of special test. It only runs when the page is not loading, and it
            // does not write the combo's own binding.
            System.Windows.Forms.ComboBox kComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] EvtSplit = kComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(EvtSplit[1]);
            string evtFieldName = EvtSplit[2];
            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {
                // The test is reset first, so the new special test name in field 0 and the
                // generator setup start from initial values.
                tpgeTxDO260.InitializeTest();

                tpgeTxDO260.UpdateSpecialTestField(0, kComboBox.SelectedItem.ToString());
                // The generator test is built from the first row of table 3, the S mode text in
                // column 8 of the first row of table 0, and the current chips size.
                tpgeTxDO260ST.InitializeGeneratorTest(tpgeTxDO260.datasetTxDO260.Tables[3].Rows[0].ItemArray, tpgeTxDO260.datasetTxDO260.Tables[0].Rows[0][8].ToString(), tpgeTxDO260.GetChipsSize()); // PreambleCh
                // InitializeGeneratorTest leaves its request in tpgeTxDO260ST.actionEvent. It is
                // acted on here in the same way as in the mode handler, then set back to NoAction.
                switch (tpgeTxDO260ST.actionEvent)
                {
                    case eActionEvent.ThruRestarAddOne:
                        {
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        }
                    case eActionEvent.ThruRestarNC:
                        {
                            AuthorizedRefreshPages = true;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                tpgeTxDO260ST.actionEvent = eActionEvent.NoAction;
            }
        }
        /// <summary>
        /// Event that happens when activation of Impulses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTDO260POnOffOnCheckedChanged(object sender, EventArgs e)
        {
            // Tag part 0 minus one is matched against the eSTImpulse values to choose the pulse. A
            // value matching none still writes the binding but updates no field.
            System.Windows.Forms.CheckBox kCheckBox = (System.Windows.Forms.CheckBox)sender;
            string[] evtSplit = kCheckBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {
                if (kCheckBox.DataBindings["Checked"].IsBinding)
                {
                    kCheckBox.DataBindings["Checked"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }

                // Each pulse takes four consecutive special-test fields: width, position, power
                // and on/off. That gives 1 to 4 for P1A, 5 to 8 for P1B, 9 to 12 for P2A and 13 to
                // 16 for P2B, so on/off goes to 4, 8, 12 or 16.
                switch (eChangeDataType - 1)
                {
                    case (int)eSTImpulse.P1A:
                        tpgeTxDO260.UpdateSpecialTestField(4, kCheckBox.Checked.ToString());
                        break;
                    case (int)eSTImpulse.P1B:
                        tpgeTxDO260.UpdateSpecialTestField(8, kCheckBox.Checked.ToString());
                        break;
                    case (int)eSTImpulse.P2A:
                        tpgeTxDO260.UpdateSpecialTestField(12, kCheckBox.Checked.ToString());
                        break;
                    case (int)eSTImpulse.P2B:
                        tpgeTxDO260.UpdateSpecialTestField(16, kCheckBox.Checked.ToString());
                        break;
                }

            }
        }

        /// <summary>
        /// Event that happens when changing the positions of pulses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTDO260PPosOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of pulse position. It picks the pulse the same way as the on/off
            // handler and writes the position slot: 2, 6, 10 or 14.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                switch (eChangeDataType - 1)
                {
                    case (int)eSTImpulse.P1A:
                        tpgeTxDO260.UpdateSpecialTestField(2, kNumericEdit.Value.ToString());
                        break;
                    case (int)eSTImpulse.P1B:
                        tpgeTxDO260.UpdateSpecialTestField(6, kNumericEdit.Value.ToString());
                        break;
                    case (int)eSTImpulse.P2A:
                        tpgeTxDO260.UpdateSpecialTestField(10, kNumericEdit.Value.ToString());
                        break;
                    case (int)eSTImpulse.P2B:
                        tpgeTxDO260.UpdateSpecialTestField(14, kNumericEdit.Value.ToString());
                        break;
                }

            }
        }

        /// <summary>
        /// Event that happens when changing the voltage of pulses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTDO260PGenPwrOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles a change of pulse power. It writes the power slot of the chosen pulse, 3, 7,
            // 11 or 15, as the combo's item text.
            System.Windows.Forms.ComboBox kComboBox = (System.Windows.Forms.ComboBox)sender;
            string[] evtSplit = kComboBox.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kComboBox.DataBindings["SelectedItem"].IsBinding)
                {
                    kComboBox.DataBindings["SelectedItem"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                switch (eChangeDataType - 1)
                {
                    case (int)eSTImpulse.P1A:
                        tpgeTxDO260.UpdateSpecialTestField(3, kComboBox.SelectedItem.ToString());
                        break;
                    case (int)eSTImpulse.P1B:
                        tpgeTxDO260.UpdateSpecialTestField(7, kComboBox.SelectedItem.ToString());
                        break;
                    case (int)eSTImpulse.P2A:
                        tpgeTxDO260.UpdateSpecialTestField(11, kComboBox.SelectedItem.ToString());
                        break;
                    case (int)eSTImpulse.P2B:
                        tpgeTxDO260.UpdateSpecialTestField(15, kComboBox.SelectedItem.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// Event that happens when changing the Pulse Delay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTPulseDelayOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of pulse delay. The delay goes to special-test field 18, and Tag
            // part 0 is parsed but not used for a choice.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(18, kNumericEdit.Value.ToString());
            }
        }
        /// <summary>
        /// Event that happens when changing the width of pulses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTDO260PWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of pulse width. It writes the first slot of the chosen pulse's
            // block: 1, 5, 9 or 13.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                switch (eChangeDataType - 1)
                {
                    case (int)eSTImpulse.P1A:
                        tpgeTxDO260.UpdateSpecialTestField(1, kNumericEdit.Value.ToString());
                        break;
                    case (int)eSTImpulse.P1B:
                        tpgeTxDO260.UpdateSpecialTestField(5, kNumericEdit.Value.ToString());
                        break;
                    case (int)eSTImpulse.P2A:
                        tpgeTxDO260.UpdateSpecialTestField(9, kNumericEdit.Value.ToString());
                        break;
                    case (int)eSTImpulse.P2B:
                        tpgeTxDO260.UpdateSpecialTestField(13, kNumericEdit.Value.ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// Event that happens when changing the pulse width
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTPulseWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the single pulse width setting. It goes to special-test field
            // 17, just below the pulse delay in field 18.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(17, kNumericEdit.Value.ToString());
            }
        }
        /// <summary>
        /// Event that happens when changing the value of reset preamble
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTDO260PreambleResetOnTextChanged(object sender, EventArgs e)
        {
            // Reacts to the reset button's text changing, not to a click.
            System.Windows.Forms.Button kButton = (System.Windows.Forms.Button)sender;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                // Work happens only while the text contains "Resetting". Setting the text back to
                // "Reset" raises this event again, but that second call finds no "Resetting" and
                // does nothing.
                if (kButton.Text.ToString().Contains("Resetting"))
                {
                    tpgeTxDO260ST.InitializePreambleFields();
                    kButton.Text = "Reset";
                    // Column 19 of the first row of table 1 in the shared dataset is set back to
                    // "Reset" to match the button text.
                    frmTMain.currentDataSet.Tables[1].Rows[0][19] = "Reset";
                }
            }
            catch (Exception ex)
            {
                // On any exception the message is dropped, but the button text and dataset cell
                // are still set back to "Reset", so the button does not stay in the resetting
                // state.
                string what = ex.Message;
                kButton.Text = "Reset";
                frmTMain.currentDataSet.Tables[1].Rows[0][19] = "Reset";

            }
            // The cursor is put back after both the normal path and the exception path.
            this.Cursor = ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Event that happens when changing the initial bit for Energy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTEnergyFirstBitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the energy first bit. The energy and preamble scan bits map to
            // these special-test fields: energy first 20 and last 21, preamble energy first 26 and
            // last 27, preamble no-energy first 29, delta amplitude 28, and bad chips first bit
            // 23.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(20, kNumericEdit.Value.ToString());
            }
        }
        /// <summary>
        /// Event that happens when changing the initial bit for Preamble Energy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTPVEnergyFirstBitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the preamble energy first bit, which is written to field 26. It
            // pairs with the last bit in field 27.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(26, kNumericEdit.Value.ToString());
            }
        }
        /// <summary>
        /// Event that happens when changing the initial bit for Preamble Energy of No Energy Serial / Random
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTPVNoEnergyFirstBitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the first bit for the no-energy serial or random preamble, which
            // goes to field 29.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(29, kNumericEdit.Value.ToString());
            }
        }
        /// <summary>
        ///  Event that happens when changing the last bit for a short bits scan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTEnergyLastBitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the energy last bit, which goes to field 21 as the partner of
            // the first bit in field 20.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(21, kNumericEdit.Value.ToString());
            }
        }
        /// <summary>
        /// Event that happens when changing the last bit for a short bit Energy preamble
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTPVEnergyLastBitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the preamble energy last bit, which goes to field 27.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(27, kNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Event that happens when changing the choosen Delta Amplitude
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTDeltaAmplitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the delta amplitude, written as text to special-test field 28.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(28, kNumericEdit.Value.ToString());
            }
        }
        /// <summary>
        /// Event that happens when changing the initial bit for bad chips skipped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleEventSTDO260BadChipsFirstBitOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Handles a change of the first bit for skipped bad chips, which goes to field 23. The
            // bad chips reference uses field 19.
            NumericEdit kNumericEdit = (NumericEdit)sender;
            string[] evtSplit = kNumericEdit.Tag.ToString().Split(',');
            int evtNumber = Convert.ToInt16(evtSplit[1]);
            string evtFieldName = evtSplit[2];
            int eChangeDataType = Convert.ToInt16(evtSplit[0]);

            if ((evtNumber >= 0) && (evtFieldName.Length > 0) && (tpgeTxDO260ST.LoadingPage != true))
            {

                if (kNumericEdit.DataBindings["Value"].IsBinding)
                {
                    kNumericEdit.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }
                tpgeTxDO260.UpdateSpecialTestField(23, kNumericEdit.Value.ToString());
            }
        }
    }
}
