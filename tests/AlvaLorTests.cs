/*
 * Exercises the screens and input controls through their public members, or by reflection where
 * the member is non-public, and checks the data sets, grids and events they leave behind. Most
 * tests first give each data set table one default row with Rows, because the screens read and
 * write row 0. Keystrokes reach numeric edits through their protected OnKeyDown, so typing and
 * arrow stepping run the same path as a user's. Screens that bind to a data set or move a grid's
 * current cell are put in a shown Form first, so their controls are created and bound. Each test
 * disposes what it creates, and tests that write files or change the thread culture undo that at
 * the end.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AlvaLor;
using DorbeVan;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each fact builds its own screen or control, so no state is shared between tests.
    /// </summary>
    public class AlvaLorTests
    {
        // A user's typing: the text, then Enter, as the numeric edit takes it.
        static void Type(NumericEdit num, string text)
        {
            // The text is set before Enter, so the edit parses and commits exactly this string, as
            // it would after a user's typing.
            num.Text = text;
            // OnKeyDown is protected, so it is found by reflection as a non-public instance method
            // and invoked with a real KeyEventArgs.
            num.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(num, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>
        /// Sends one key with no text change, which is how the arrow-key stepping of the word and
        /// power fields is driven.
        /// </summary>
        static void Key(NumericEdit num, Keys key) =>
            num.GetType().GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(num, new object[] { new KeyEventArgs(key) });

        /// <summary>
        /// PerformClick raises Click as a user's click would, which is how the increment buttons
        /// are stepped.
        /// </summary>
        static void Click(Button b) => b.PerformClick();

        // The front end's CreateInitialRow: one default row in each table of a screen's data set.
        static DataSet Rows(DataSet ds)
        {
            // Each table gets its own new row, so a data set with N tables ends with one default
            // row in each.
            foreach (DataTable dt in ds.Tables)
                dt.Rows.Add(dt.NewRow());
            return ds;
        }

        /// <summary>
        /// The lookup includes public and non-public instance fields, so it reaches data sets the
        /// screen does not expose; it throws if no field has that name.
        /// </summary>
        static DataSet Field(object screen, string name) =>
            (DataSet)screen.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(screen);

        // ---- screens ----

        [Fact]
        public void Tcas_Broadcasts_DynamicIntrudersFollowTheStatus_StaticOnesLockTheirTimes()
        {
            using (TPGEBroadcasts b = new TPGEBroadcasts(new TPGEContainer()))
            {
                // Rows returns the same data set, so enable is the live row 0 of table 1 that
                // SetEnableControls writes into.
                DataRow enable = Rows(b.dataSetBroadcast).Tables[1].Rows[0];
                b.SetEnableControls(true, "Dynamic");
                Assert.True((bool)enable[3] && (bool)enable[4] && (bool)enable[0]);
                // Switching to Static must clear columns 3 and 4 of the same row; column 0 is not
                // rechecked here.
                b.SetEnableControls(true, "Static");
                Assert.False((bool)enable[3]);
                Assert.False((bool)enable[4]);
            }
        }

        [Fact]
        public void Xpdr_Transmitter_EditsReachTheFrontEndsEvents()
        {
            using (TPGETransmitter tx = new TPGETransmitter(new TPGEContainer()))
            {
                double ws1 = -1, pwr = 0;
                tx.EventWS1OnAfterChangeValue += (s, e) => ws1 = e.NewValue;
                tx.EventPwrLvlOnAfterChangeValue += (s, e) => pwr = e.NewValue;
                // The word fields step with the arrow keys only, within the designer's 1..23.
                tx.numWS1.Value = 23;
                // From 23, Down gives 22, Up gives 23 and the second Up stays at 23, so the last
                // event carries 23 and the value never passes the top.
                Key(tx.numWS1, Keys.Down);
                Key(tx.numWS1, Keys.Up);
                Key(tx.numWS1, Keys.Up);
                Assert.Equal(23, ws1);
                Assert.Equal(23, tx.numWS1.Value);
                // With -20 as the maximum, one Up from -31 has room to rise, and the event's new
                // value must match what the control now holds.
                tx.numPwrLvl.Range = new Range(-90, -20);
                tx.numPwrLvl.Value = -31;
                Key(tx.numPwrLvl, Keys.Up);
                Assert.True(pwr > -31 && pwr == tx.numPwrLvl.Value);
            }
        }

        [Fact]
        public void Xpdr_Transmitter_InterrogationRowSelected_RestoresItsOriginatorAddress()
        {
            using (Form f = new Form())
            using (TPGETransmitter tx = new TPGETransmitter(new TPGEContainer()))
            {
                Rows(tx.dataSetTransmitter);
                f.Controls.Add(tx);
                f.Show();
                // The fifth and sixth cells hold the hex texts 000ABC and 000DEF; the test expects
                // the originator field to take 0xABC, so it is read from the fifth cell as
                // hexadecimal.
                tx.dgdTransmitter.Rows.Add("1", "Mode S Interrogation", "", "", "000ABC", "000DEF", "", "", "", "0", "-30", "0", "1", "1", "1", "", "", "");
                tx.dgdTransmitter.CurrentCell = tx.dgdTransmitter.Rows[0].Cells[1];
                // A different value is set first so the assertion shows GetMessageDetail rewrote
                // the field from the current row.
                tx.numAAOrig.Value = 5;
                tx.GetMessageDetail();
                Assert.Equal(0xABC, tx.numAAOrig.Value);
            }
        }

        [Fact]
        public void Dme_GeneratorNamesWithSpaces_SetTheirFrequency_UnlessRfIsOff()
        {
            using (TPGEDME dme = new TPGEDME())
            {
                Rows(dme.datasetDME);
                dme.SetRFNormal();
                // The generator name carries a stray space, yet the frequency must still land in
                // table 2, row 0, column 0.
                dme.SetFrequency("SIG_GENA _CHAN", 1041);
                Assert.Equal(1041.0, Convert.ToDouble(dme.datasetDME.Tables[2].Rows[0][0]));
                dme.SetRFOff();
                // With RF off the same call is ignored, so the stored 1041 survives the request
                // for 962.
                dme.SetFrequency("SIG_GENA_CHAN", 962);
                Assert.Equal(1041.0, Convert.ToDouble(dme.datasetDME.Tables[2].Rows[0][0]));
            }
        }

        [Fact]
        public void Uat_GeneratorPath_IsSetByTheGeneratorsName()
        {
            using (TPGEUAT uat = new TPGEUAT())
            {
                Rows(uat.datasetUAT);
                uat.SetPath("Sig Gen A", "Bottom");
                Assert.Equal("Bottom", uat.datasetUAT.Tables[2].Rows[0][2].ToString());
                // An unknown generator name leaves column 2 as the earlier Bottom.
                uat.SetPath("Sig Gen Z", "Top");
                Assert.Equal("Bottom", uat.datasetUAT.Tables[2].Rows[0][2].ToString());
            }
        }

        [Fact]
        public void Do260_PreambleValidationReply_WithTheEnergyWindowUpToItsLastBit_IsBuilt()
        {
            using (TPGETxDO260 t = new TPGETxDO260(new TPGEContainer()))
            {
                // Fourteen arguments passed in GetMSReplyPulse's parameter order; the first and
                // eighth are both 56, the count that appears in the expected length.
                object[] args = { (byte)56, "FFFFFFFFFFFFFF", eDO260Waveforms.PreambleValidation, new double[] { 0.5, 0.5, 0.5, 0.5 }, new double[] { 0, 1, 3.5, 4.5 },
                    new bool[4], (byte)1, (byte)56, (byte)0, (byte)0, null, null, false, (byte)0 };
                // The method is non-public, so it is invoked by reflection and its object result
                // cast back to a byte array.
                byte[] reply = (byte[])typeof(TPGETxDO260).GetMethod("GetMSReplyPulse", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(t, args);
                // (320 + 56 × 40) / 8 = (320 + 2240) / 8 = 320 bytes are expected.
                Assert.Equal((320 + 56 * 40) / 8, reply.Length);
            }
        }

        [Fact]
        public void Do260_SavedTest_LoadsBackItsTimingIntoTheSameColumns()
        {
            string file = Path.Combine(Path.GetTempPath(), "AlvaLorDO260.csv");
            string err = "";
            using (TPGETxDO260 t = new TPGETxDO260(new TPGEContainer()))
            {
                Rows(t.datasetTxDO260);
                // InitializeTest runs before the fields are set, so the saved values are not
                // overwritten by its defaults.
                t.InitializeTest();
                DataRow test = t.datasetTxDO260.Tables[0].Rows[0];
                test[7] = "Gen B"; test[2] = "Delay -"; test[0] = 25; test[1] = "5"; test[9] = 3; test[10] = 2000;
                Assert.True(t.SaveDO260Test(file, ref err), err);
                // Every saved field is changed before loading, so each one the assertion finds
                // again must have come from the file.
                test[7] = "Gen A"; test[2] = "Delay +"; test[0] = 10; test[1] = "No Limit"; test[9] = 0; test[10] = 120000;
                Assert.True(t.LoadDO260Test(file, ref err), err);
                // Values are compared as strings because the loaded columns may hold text rather
                // than the numbers first written.
                Assert.Equal(new object[] { "Gen B", "Delay -", "25", "5", "3", "2000" },
                    new object[] { test[7].ToString(), test[2].ToString(), test[0].ToString(), test[1].ToString(), test[9].ToString(), test[10].ToString() });
            }
            // The temporary file is removed only after the using block, once the screen is
            // disposed.
            File.Delete(file);
        }

        // Initialising with an empty special-test table still leaves it its one blank row.
        [Fact]
        public void Do260_InitializeTest_OnAnEmptySpecialTestTable_LeavesItsBlankRow()
        {
            using (TPGETxDO260 t = new TPGETxDO260(new TPGEContainer()))
            {
                // No Rows call here: table 3 starts empty and InitializeTest must still leave
                // exactly one row in it.
                t.InitializeTest();
                Assert.Single(t.datasetTxDO260.Tables[3].Rows);
                Assert.Equal(56, t.GetChipsSize());
            }
        }

        [Fact]
        public void MR1030_BdsSetWithNoGridRow_ReachesTheFrontEnd()
        {
            using (TPGEMR1030 m = new TPGEMR1030(new TPGEContainer()))
            {
                bool raised = false;
                m.EventMR1030BDSOnAfterChangeValue += (s, e) => raised = true;
                // No grid row exists, yet setting the BDS value must still raise the event.
                m.numBDS.Value = 3;
                Assert.True(raised);
            }
        }

        [Fact]
        public void MLat_DoubletCountEdit_IsWrittenToTheDataSet_AndRaisedToTheFrontEnd()
        {
            using (TPGESMLat m = new TPGESMLat(new TPGEContainer()))
            {
                Rows(Field(m, "dataSetSMLat"));
                bool raised = false;
                m.EventSMLatNDoubletsAAOnAfterChangeValue += (s, e) => raised = true;
                // The edit is found by name, searching nested controls, as the screen does not
                // expose it as a field.
                NumericEdit num = (NumericEdit)m.Controls.Find("numDoubletsAA", true)[0];
                Type(num, "3");
                Assert.True(raised);
                // Besides the event, the edit must leave the screen's action state at Action.
                Assert.Equal(eActionEvent.Action, m.actionEvent);
            }
        }

        [Fact]
        public void IPDialog_PortAbove32767_IsKeptInItsDataSet()
        {
            using (Form f = new Form())
            using (TPGEIPDialog ip = new TPGEIPDialog())
            {
                Rows(ip.dataSetIPDialog);
                f.Controls.Add(ip);
                f.Show();
                // 40000 is above 32767, the largest short, so the assertion shows the port is
                // carried without narrowing to a short.
                ip.numTGPort.Value = 40000;
                // WriteValue pushes the bound Value into column 2 of the data set row at once,
                // without waiting for focus to leave.
                ip.numTGPort.DataBindings["Value"].WriteValue();
                Assert.Equal(40000, Convert.ToInt32(ip.dataSetIPDialog.Tables[0].Rows[0][2]));
            }
        }

        [Fact]
        public void Fruit_ResetTable_HasOneZeroRowPerDbmFromMinus20ToMinus89()
        {
            using (TPGESFruits f = new TPGESFruits())
            {
                Rows(Field(f, "dataSetSFruits"));
                f.ResetFruitTable();
                ushort[] counts = f.GetDataCollection(eSFruitTableGrid.ATCRBS);
                // -20 down to -89 inclusive is 89 - 20 + 1 = 70 rows, one count per dBm.
                Assert.Equal(70, counts.Length);
                // After the reset the Mode S table reports zero messages.
                Assert.Equal(0, f.GetNumberMessages(eSFruitTableGrid.ModeS));
            }
        }

        [Fact]
        public void MultiBlock_IntruderSelectionCleared_ReachesTheFrontEnd()
        {
            using (TPGEMultiBlock m = new TPGEMultiBlock(new TPGEContainer()))
            {
                Rows(m.dataSetMultiBlock);
                bool raised = false;
                m.EventMBIntrudersOnSelectedIndexChanged += (s, e) => raised = true;
                m.cboIntruders.Items.AddRange(new object[] { "1", "2" });
                // Selecting an item first gives the later clear a change to report; the flag is
                // reset so only the clear is counted.
                m.cboIntruders.SelectedIndex = 1;
                raised = false;
                // An index of -1 (no selection) must still reach the front end.
                m.cboIntruders.SelectedIndex = -1;
                Assert.True(raised);
            }
        }

        [Fact]
        public void Video_AmplitudeChosenForAllBits_IsEncodedAndDecodedBack()
        {
            using (TPGEVideoAmplitude v = new TPGEVideoAmplitude())
            {
                // An empty amplitude string builds the grid with default values.
                v.PopulateDataSource("F", "");
                v.SelectAllViewRow();
                v.UpdatedBSelectedRows("-3 dB");
                string amplitudes = v.GetVideoAmplitude();
                // Feeding the encoded string back in must rebuild every row with the amplitude
                // chosen above.
                v.PopulateDataSource("F", amplitudes);
                // Checked first so the loop below cannot pass on an empty grid.
                Assert.NotEmpty(v.dgdVideoAmplitude.Rows);
                foreach (DataGridViewRow r in v.dgdVideoAmplitude.Rows)
                    Assert.Equal("-3 dB", r.Cells[1].Value);
            }
        }

        [Fact]
        public void Versions_SupportCheckReachesTheFrontEnd()
        {
            using (EVMENIAVersions v = new EVMENIAVersions())
            {
                bool raised = false;
                v.EventSupportOnCheckedChanged += (s, e) => raised = true;
                // Toggling rather than setting true makes the change happen whatever the starting
                // state.
                v.chkSupport.Checked = !v.chkSupport.Checked;
                Assert.True(raised);
            }
        }

        [Fact]
        public void MLatSquitters_MaskSelectionCleared_ReachesTheFrontEnd()
        {
            using (TPGEMLatMSSquitters m = new TPGEMLatMSSquitters(new TPGEContainer()))
            {
                Rows(m.dataSetSelMSSquitter);
                bool raised = false;
                m.EventSMSMasksOnSelectedIndexChanged += (s, e) => raised = true;
                m.cboMasks.Items.AddRange(new object[] { "A", "B" });
                m.cboMasks.SelectedIndex = 1;
                raised = false;
                // As with the intruder list, clearing the mask selection to -1 must still raise
                // the event.
                m.cboMasks.SelectedIndex = -1;
                Assert.True(raised);
            }
        }

        [Fact]
        public void System_ProductKeyTypedInItsBoxes_IsWrittenToTheDataSet_AndIsTheKeyTheScreenGives()
        {
            using (Form f = new Form())
            {
                // Not in its own using block: disposing the form also disposes the controls added
                // to it.
                TPGESystem s = new TPGESystem();
                Rows(s.dataSetSystem);
                f.Controls.Add(s);
                f.Show();
                // Boxes txtPKey1 to txtPKey6 get K1 to K6, found by name through nested controls.
                for (int i = 1; i <= 6; i++)
                    s.Controls.Find("txtPKey" + i, true)[0].Text = "K" + i;
                // The key is the six box texts joined by dashes.
                Assert.Equal("K1-K2-K3-K4-K5-K6", s.GetSystemProductKey());
                // Row 0 of table 0 holds box 1 in column 3, box 5 in column 7 and box 6 in column
                // 10, so the typed text is written through to the data set.
                Assert.Equal(new object[] { "K1", "K5", "K6" }, new[] { s.dataSetSystem.Tables[0].Rows[0][3], s.dataSetSystem.Tables[0].Rows[0][7], s.dataSetSystem.Tables[0].Rows[0][10] });
            }
        }

        [Fact]
        public void Waypoints_TimeEditReachesTheFrontEnd()
        {
            using (EVMENIAWaypoints w = new EVMENIAWaypoints())
            {
                double seen = -1;
                w.EventAtTimeWaypointOnAfterChangeValue += (s, e) => seen = e.NewValue;
                Type(w.numAtTime, "12");
                Assert.Equal(12, seen);
            }
        }

        [Fact]
        public void OwnAircraft_LatitudeTypedReachesTheFrontEnd_HeldWithinItsRange()
        {
            using (TPGETCASOwnAircraft o = new TPGETCASOwnAircraft())
            {
                double seen = 0;
                o.EventLatitudeOnAfterChangeValue += (s, e) => seen = e.NewValue;
                // 95 is above the 90 maximum, so the event must carry the value held at the range
                // end.
                Type(o.numLatitude, "95");
                Assert.Equal(90, seen);
            }
        }

        [Fact]
        public void Tcas_Coordinations_RowEnteredIsShown_AndAnEditGoesBackToIt()
        {
            using (Form f = new Form())
            using (TPGECoordinations c = new TPGECoordinations(new TPGEContainer()))
            {
                Rows(c.dataSetCoordination);
                f.Controls.Add(c);
                f.Show();
                c.dgdCoordinations.Rows.Add("1", "1.5", "2.5", "Yes", "No", "3", "4");
                c.dgdCoordinations.Rows.Add("2", "3.5", "4.5", "No", "Yes", "5", "6");
                // Moving to the second row's start-time cell loads that row's values into the
                // detail controls.
                c.dgdCoordinations.CurrentCell = c.dgdCoordinations.Rows[1].Cells[1];
                // The second row's start text 3.5 must appear in numStart.
                Assert.Equal(3.5, c.numStart.Value);
                // The second row has No then Yes in its fourth and fifth cells, and chkINI must
                // show checked.
                Assert.True(c.chkINI.Checked);
                Type(c.numRL, "9");
                // The typed 9 must replace the 5 in column 5 of the second row.
                Assert.Equal("9", c.dgdCoordinations[5, 1].Value);
            }
        }

        [Fact]
        public void TGConnections_RowWithAPortAbove32767_IsShownInTheDetails()
        {
            using (Form f = new Form())
            using (TPGETGConnections c = new TPGETGConnections())
            {
                Rows(c.dataSetConnections);
                f.Controls.Add(c);
                c.dgdConnections.Rows.Add("A", "10.0.0.1", "2000", "True");
                c.dgdConnections.Rows.Add("B", "10.0.0.2", "40000", "False");
                // An empty handler is attached before the form is shown and the current cell
                // moved.
                c.EventConnectionsGridOnRowEnter += (s, e) => { };
                f.Show();
                c.dgdConnections.CurrentCell = c.dgdConnections.Rows[1].Cells[0];
                // Column 4 of the details row must hold 40000, beyond the 32767 a short could
                // keep.
                Assert.Equal(40000, Convert.ToInt32(c.dataSetConnections.Tables[0].Rows[0][4]));
                // Once the row change finishes, the screen must no longer report it is changing
                // rows.
                Assert.False(c.ChangingRow);
            }
        }

        [Fact]
        public void UplinkAD_FramesOverThePayloadSize_CutTheLastFrameToWhatIsLeft()
        {
            using (TPGEUATGUplinkAD ad = new TPGEUATGUplinkAD())
            {
                // The first frame is 800 A characters and the second 200 B characters.
                ad.dgdIFrame.Rows.Add("1", "400", "FIS-B APDU", new string('A', 800));
                ad.dgdIFrame.Rows.Add("2", "100", "FIS-B APDU", new string('B', 200));
                string payload = ad.GetAD();
                // The whole payload is expected to be 848 characters long.
                Assert.Equal(848, payload.Length);
                // From index 804 the last 44 characters are 0A00 and 40 B characters, so only 40
                // of the second frame's 200 fit.
                Assert.Equal("0A00" + new string('B', 40), payload.Substring(804));
            }
        }

        [Fact]
        public void VideoTemplate_WaveformOfAWidePulse_AndItsHexForm()
        {
            using (TPGEVideoTemplate v = new TPGEVideoTemplate())
            {
                v.dgdVideoPulse.Rows.Add("P1", "0", "300");
                v.dgdVideoPulse.Rows.Add("P2", "100", "50");
                // At a step of 50, the 0..300 pulse fills six steps and the 100..150 pulse lies
                // inside it, so six 1s are expected.
                Assert.Equal("111111", v.GetWaveformString(50));
                v.dgdVideoPulse.Rows.Clear();
                v.dgdVideoPulse.Rows.Add("P1", "0", "50");
                v.dgdVideoPulse.Rows.Add("P2", "200", "50");
                // Switching to hex: pulses at 0..50 and 200..250 give the steps 10001000, which is
                // 88 in hexadecimal.
                v.chkHexBinFormat.Checked = true;
                Assert.Equal("88", v.GetWaveformString(50));
            }
        }

        [Fact]
        public void MSSchedule_RowEnteredOnACommaCulture_LoadsItsRateAndPower()
        {
            // The thread's culture is saved here and put back in the finally block, even if an
            // assertion fails.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                using (TPGEMLatMSSchedule m = new TPGEMLatMSSchedule())
                {
                    Rows(m.dataSetMSSchedule);
                    m.EventMSScheduleOnRowEnter += (s, e) => { };
                    // The rate and power are written with a dot as decimal separator before the
                    // culture changes.
                    m.dgdSchedule.Rows.Add("1", "0.0", "10.0", "Yes", "-20.50", "0.5", "Gen A");
                    // In de-DE the comma is the decimal separator, so a parse that follows the
                    // current culture would misread 0.5 and -20.50.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    // The row-enter handler is private, so it is invoked directly by reflection
                    // for row 0 instead of moving the current cell.
                    m.GetType().GetMethod("dgdSchedule_RowEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(m, new object[] { m.dgdSchedule, new DataGridViewCellEventArgs(0, 0) });
                    // Column 7 must hold the double 0.5 and column 9 -20.5, read independent of
                    // culture.
                    Assert.Equal(0.5, m.dataSetMSSchedule.Tables[0].Rows[0][7]);
                    Assert.Equal(-20.5, m.dataSetMSSchedule.Tables[0].Rows[0][9]);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // ---- the controls' rules ----

        [Fact]
        public void InvalidCharacter_TypedCharacterBecomesItsCode_AndButtonsStopAtTheRangeEnds()
        {
            using (EVMENIAInvalidCharIncrement c = new EVMENIAInvalidCharIncrement())
            {
                c.ControlITxtCharTextChanged += (s, e) => { };
                c.ControlNumICharEditAfterChangeValue += (s, e) => { };
                c.ControlClickUpICharIncrement += (s, e, n) => { };
                c.txtchar.Text = "A";
                // A typed character becomes its character code: A gives 65.
                Assert.Equal(65, c.num.Value);
                // One coercion step below the maximum, so a single Up click reaches the top.
                c.num.Value = c.num.Range.Maximum - c.num.CoercionInterval;
                Click(c.Up);
                Assert.Equal(c.num.Range.Maximum, c.num.Value);
                Assert.False(c.Up.Enabled);
                // The text shows the character whose code is the maximum.
                Assert.Equal(((char)(int)c.num.Range.Maximum).ToString(), c.txtchar.Text);
            }
        }

        [Fact]
        public void DiscreteIncrement_StepsThroughTheListOnly_DisablingTheButtonAtEachEnd()
        {
            using (EVMENIADiscreteIncrementTextBox d = new EVMENIADiscreteIncrementTextBox())
            {
                d.ControlClickUpDiscreteIncrement += (s, e, l) => { };
                d.ControlClickDownDiscreteIncrement += (s, e, l) => { };
                d.ControlListSelectedIndexChanged += (s, e) => { };
                d.List.Items.AddRange(new object[] { "1", "2", "4" });
                d.List.SelectedIndex = 0;
                // From the first item the clicks go to 2, then 4; the third click finds the end
                // and leaves 4.
                Click(d.ListUp); Click(d.ListUp); Click(d.ListUp);
                Assert.Equal("4", d.ItemText.Text);
                Assert.False(d.ListUp.Enabled);
                // Two Down clicks go from 4 to 2 to 1, where Down is disabled.
                Click(d.ListDown); Click(d.ListDown);
                Assert.Equal("1", d.ItemText.Text);
                Assert.False(d.ListDown.Enabled);
            }
        }

        [Fact]
        public void DiscreteNumeric_SelectionClearedWithAHost_EmptiesItsText()
        {
            using (EVMENIADiscreteNumeric d = new EVMENIADiscreteNumeric())
            {
                d.ControlNumListSelectedIndexChanged += (s, e, n) => { };
                d.List.Items.AddRange(new object[] { "1", "2" });
                d.List.SelectedIndex = 1;
                // With a handler attached, clearing the selection to -1 must blank the shown text.
                d.List.SelectedIndex = -1;
                Assert.Equal("", d.ItemText.Text);
            }
        }

        [Fact]
        public void IncrementMaxMin_ClampsToTheRange()
        {
            using (EVMENIAIncrementMaxMin m = new EVMENIAIncrementMaxMin())
            {
                m.ControlClickMinMaxUpIncrement += (s, e, n) => { };
                m.ControlClickMinMaxDownIncrement += (s, e, n) => { };
                m.num.Minimum = 0; m.num.Maximum = 10; m.num.Increment = 2;
                m.num.Value = 9;
                // 9 plus the increment of 2 would be 11, beyond the maximum of 10, so the value
                // stops at 10 and Up is disabled.
                Click(m.Up);
                Assert.Equal(10, m.num.Value);
                Assert.False(m.Up.Enabled);
                m.num.Value = 1;
                // 1 minus 2 would be -1, so the value stops at the minimum 0 and Down is disabled.
                Click(m.Down);
                Assert.Equal(0, m.num.Value);
                Assert.False(m.Down.Enabled);
            }
        }

        [Fact]
        public void OctalFormat_ShowsEightOctalDigits_AndRejectsText()
        {
            using (NumericEdit n = new NumericEdit { FormatMode = new OctalFormatMode(), Range = new Range(0, 4095) })
            {
                n.Value = 4095;
                // 4095 is 7777 in octal, padded with leading zeros to eight digits.
                Assert.Equal("00007777", n.Text);
                // x is not an octal digit, so the text is refused and both value and text stay as
                // they were.
                Type(n, "x1");
                Assert.Equal(4095, n.Value);
                Assert.Equal("00007777", n.Text);
            }
        }

        [Fact]
        public void OctalFormat_TypedOctalText_IsStoredAsItsOctalValue()
        {
            using (NumericEdit n = new NumericEdit { FormatMode = new OctalFormatMode(), Range = new Range(0, 4095) })
            {
                // 17 read as octal is 1 × 8 + 7 = 15.
                Type(n, "17");
                Assert.Equal(15, n.Value);
            }
        }

        [Fact]
        public void Dme_SavedTest_LoadsBackIntoItsDisplayRow()
        {
            string file = Path.Combine(Path.GetTempPath(), "AlvaLorDME.csv");
            string err = "";
            using (TPGEDMETx d = new TPGEDMETx(new TPGEContainer()))
            {
                DataRow row = Rows(d.datasetDMETx).Tables[0].Rows[0];
                // Columns are set by name with the types the load must give back: a string, a
                // double, a double and a string.
                row["Channel"] = "DMEY"; row["ChannelValue"] = 40D; row["Range"] = 12.34; row["IdentCode"] = "ABC";
                Assert.True(d.SaveDMETest(file, ref err), err);
                // The reset must restore the default channel DMEX before the load, so the load
                // visibly puts DMEY back.
                d.ResetControls();
                Assert.Equal("DMEX", row["Channel"]);
                Assert.True(d.LoadDMETest(file, ref err), err);
                Assert.Equal(new object[] { "DMEY", 40D, 12.34, "ABC" }, new[] { row["Channel"], row["ChannelValue"], row["Range"], row["IdentCode"] });
                // Loading from a path that does not exist must report failure.
                Assert.False(d.LoadDMETest(file + ".none", ref err));
            }
            File.Delete(file);
        }

        [Fact]
        public void GndInterrogations_FollowEachOther_AndOverlapsOfAMaskAreRefused()
        {
            using (TPGEGndStationInterrogation g = new TPGEGndStationInterrogation(new TPGEContainer()))
            {
                // The grid's table gets a row, but with table 2 still empty no frame message can
                // be added.
                g.dataSetGndIntrr.Tables[0].Rows.Add(g.dataSetGndIntrr.Tables[0].NewRow());
                Assert.False(g.AddFrameMessage());
                // A row in table 2 gives AddFrameMessage an interrogation to add.
                g.dataSetGndIntrr.Tables[2].Rows.Add(5, "UF20 Ground Station", new byte[] { 1 }, "A0", (short)56, (short)20);
                Assert.True(g.AddFrameMessage());
                // The first row's stop time is set to 100.0 before the next row is added.
                g.dgdGndInterrogation[(int)eGndInterrogationDataGrid.StopTime, 0].Value = "100.0";
                Assert.True(g.AddFrameMessage());
                // The new row starts where the previous one stopped, and its interval count is
                // expected to be 2.
                Assert.Equal("100.0", g.dgdGndInterrogation[(int)eGndInterrogationDataGrid.StartTime, 1].Value);
                Assert.Equal("2", g.dgdGndInterrogation[(int)eGndInterrogationDataGrid.NInterval, 1].Value);
                // A start at 50, before the first row's stop at 100, is refused; a start at 100 is
                // accepted.
                Assert.False(g.IsValidStartTime(5, 1, 50, 6550));
                Assert.True(g.IsValidStartTime(5, 1, 100, 6550));
                // With 200 and 150 as the last two arguments, the stop time is refused.
                Assert.False(g.IsValidStopTime(5, 1, 200, 150));
            }
        }

        [Fact]
        public void AtcrbsPulse_ShowsAGeneratorsScenarioPulseRows()
        {
            using (TPGEATCRBSPulse p = new TPGEATCRBSPulse())
            {
                DataRow row = Rows(p.dataSetATCRBSPulse).Tables[0].Rows[0];
                object[] deltas = new object[17], enables = new object[17];
                // deltas hold 0 to 16, and enables are true at even indices and false at odd ones.
                for (int i = 0; i < 17; i++) { deltas[i] = i; enables[i] = i % 2 == 0; }
                // One entry is a string instead of a bool, so the update has to handle a
                // non-boolean enable.
                enables[1] = "x";
                p.UpdateDisplayTable(new object[] { "Gen B", 5, "100/200" }, deltas, deltas, deltas, enables);
                // The reply 5 and the deltas 2 and 16 are expected back as shorts, and RiseFall as
                // the text given.
                Assert.Equal(new object[] { (short)5, "100/200", (short)2, (short)16, true, false, true },
                    new[] { row["Reply"], row["RiseFall"], row["C1Width"], row["SPIPwr"], row["F1OnOff"], row["XOnOff"], row["SPIOnOff"] });
            }
        }

        [Fact]
        public void RcvrCustomMask_HexAndBitsFollowEachOther()
        {
            using (TPGETCASRcvrCustomMask m = new TPGETCASRcvrCustomMask())
            {
                // The test's handler keeps the check boxes in step with the text: the first four
                // hex digits become sixteen binary digits, padded with leading zeros.
                m.EventMaskOnTextChanged += (s, e) => m.SetBitMask(Convert.ToString(Convert.ToInt64(m.txtMask.Text.Substring(0, 4), 16), 2).PadLeft(16, '0'));
                m.SetAllBitsMask();
                // 28 hex digits of F set all 112 bits.
                Assert.Equal(new string('F', 28), m.txtMask.Text);
                m.ClearAllBitsMask();
                m.chkMaskBits[0].Checked = true;
                m.chkMaskBits[3].Checked = true;
                // Bits 0 and 3 checked give 1001 in the first hex digit, 9, with the other 27
                // digits 0, so bit 0 is the most significant bit of the first digit.
                Assert.Equal("9" + new string('0', 27), m.txtMask.Text);
                // Button.OnClick is protected, so the pattern button for bit 2 is clicked by
                // reflection.
                typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(m.cmdBitPattern[2], new object[] { EventArgs.Empty });
                // Bit 2 alone is 0010 in the first digit, which is 2.
                Assert.Equal("2" + new string('0', 27), m.txtPattern.Text);
                m.cboNBits.SelectedIndex = (int)eTCASRcvrCustomMaskNBits.N56;
                m.Set1sPattern();
                // For 56 bits the all-ones pattern is 56 / 4 = 14 hex digits of F.
                Assert.Equal(new string('F', 14), m.txtPattern.Text);
            }
        }

        [Fact]
        public void TxDO260SpecialTest_LoadsTheTransmittersTestRowAndResetsThePreamble()
        {
            using (TPGETxDO260SpecialTest st = new TPGETxDO260SpecialTest())
            {
                object[] test = new object[72];
                // Each entry holds its own index, so each expected display value shows which entry
                // that column was loaded from.
                for (int i = 0; i < test.Length; i++) test[i] = i;
                test[0] = "ST3";
                st.InitializeGeneratorTest(test, "ADVANCED", 56);
                DataRow d = st.datasetTxDO260ST.Tables[(int)eTPGETxDO260STDataset.Display].Rows[0];
                // The display columns take entries 1, 3, 18, 19, 23, 25, 26, 30, 31, 50, 51 and
                // 71, and ScenarioMode takes the mode passed in.
                Assert.Equal(new object[] { "ST3", 1, 3, 18, 19, 23, 25, 26, 30, 31, 50, 51, 71, "ADVANCED" },
                    new[] { d["SpecialTest"], d["P1Width"], d["P1GenPwr"], d["PDelay"], d["BadChipsReference"], d["BadChipsFirstBit"], d["PreambleValReference"],
                        d["PVEnergyFirstBit"], d["PVNoEnergyLastBit"], d["CEnergyChip1"], d["CBadEnableChip5"], d["IncludePVDeltaAmplitude"], d["CBadEnableChip10"], d["ScenarioMode"] });
                // Loading a special test into a fresh screen sets ThruRestarAddOne.
                Assert.Equal(eActionEvent.ThruRestarAddOne, st.actionEvent);
                d["P1Width"] = 99;
                // P1Width is spoiled first; the reset must bring back the loaded 1, so it reads
                // the stored test, not a fixed default.
                st.InitializePreambleFields();
                Assert.Equal(1, d["P1Width"]);
                st.InitializeGeneratorTest(test, "ADVANCED", 56);
                // Loading the same test again changes the action to ThruRestarNC.
                Assert.Equal(eActionEvent.ThruRestarNC, st.actionEvent);
                test[0] = "None";
                st.InitializeGeneratorTest(test, "ADVANCED", 56);
                // A test named None sets ThruRestarAddOne again and clears column 0 of the Enable
                // table.
                Assert.Equal(eActionEvent.ThruRestarAddOne, st.actionEvent);
                Assert.False((bool)st.datasetTxDO260ST.Tables[(int)eTPGETxDO260STDataset.Enable].Rows[0][0]);
            }
        }

        [Fact]
        public void SysIPHost_ListsTheKernelsHostsAndTheDSP()
        {
            using (TPGESysIPHost ip = new TPGESysIPHost())
            {
                // Two host:port entries are given, so three rows are expected: one per host and a
                // last one for the DSP.
                ip.PopulateIPHostEntriesGrid("10.0.0.2:2001,10.0.0.3:2001", "127.0.0.1", "127.0.0.254", false, false);
                Assert.Equal(3, ip.tableIPHost.Rows.Count);
                // The second row is split into address and port at the colon, and the last row
                // takes the DSP address and gateway arguments.
                Assert.Equal(new object[] { "10.0.0.3", "2001", "127.0.0.1", "127.0.0.254" },
                    new[] { ip.tableIPHost.Rows[1][(int)eSysIPHostGrid.IPAddress], ip.tableIPHost.Rows[1][(int)eSysIPHostGrid.Port], ip.tableIPHost.Rows[2][(int)eSysIPHostGrid.IPAddress], ip.tableIPHost.Rows[2][(int)eSysIPHostGrid.Gateway] });
                Assert.False(ip.DoRefresh);
                // An empty host list leaves only the DSP row, and with these flags DoRefresh must
                // become true.
                ip.PopulateIPHostEntriesGrid("", "127.0.0.1", "", true, false);
                Assert.Single(ip.tableIPHost.Rows);
                Assert.True(ip.DoRefresh);
            }
        }
    }
}
