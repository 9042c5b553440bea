/*
 * Drives the SDX transponder screen control on a real, shown WinForms form. It checks the screen
 * both ways: values written to its data set rows must show up in the bound controls, and calls to
 * its methods must leave the expected values in those rows. Other tests cover its reply grid,
 * scope readings and saved test files. The last few tests cover the interrogation table control,
 * the Mode S address lookup and the receiver summary grid. Each test builds its own form and
 * screen and disposes them at the end, and tests that save files use a temp file deleted in a
 * finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVIDOR;
using DorbeVan;
using Xunit;

namespace Tests
{
    public class CYVIDORTests
    {
        // The SDX screen on a shown form, as the front end hosts it.
        static TPGEXPDRSDX Screen(Form form)
        {
            // The screen fills the form, and the form is shown and given a DoEvents pass before
            // the test uses it, so its controls and bindings are set up first.
            TPGEXPDRSDX sdx = new TPGEXPDRSDX(new TPGEContainer()) { Dock = DockStyle.Fill };
            form.Controls.Add(sdx);
            form.Show();
            Application.DoEvents();
            return sdx;
        }

        [Fact]
        public void Screen_IsCreatedWithItsSetup_AndInitializedForARelease()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                // As the assertions show, the arguments -10 and 10 become the WS range and 1.5 and
                // 2.5 the top and bottom cable loss.
                sdx.InitializeControls(10, 0, -10, 10, false, false, 1.5, 2.5);

                DataRow display = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0];
                Assert.Equal(-10d, Convert.ToDouble(display["MinWS"]));
                Assert.Equal(10d, Convert.ToDouble(display["MaxWS"]));
                Assert.Equal(1.5, display["CableLoss"]);
                Assert.Equal(2.5, display["CableLossBot"]);
                Assert.Equal(-10, sdx.numWS.Range.Minimum);
                Assert.Equal(10, sdx.numWS.Range.Maximum);
                Assert.True(sdx.measScope.Parent != null && sdx.dgdReply.Visible);
            }
        }

        // Test mode and interrogation type as a loaded setup holds them; the bound lists follow.
        static void Select(TPGEXPDRSDX sdx, string testmode, string interrogation)
        {
            // Table 0 is the Display table; the combo boxes are bound to its TestMode and Mode
            // columns.
            DataRow display = sdx.dataSetSDX.Tables[0].Rows[0];
            display["TestMode"] = testmode;
            display["Mode"] = interrogation;
            // These asserts check that the bindings carried the row values into the combo boxes.
            Assert.Equal(testmode, sdx.cboTestMode.SelectedItem);
            Assert.Equal(interrogation, sdx.cboInterrType.SelectedItem);
        }

        // Defaults row: the pulse level deviations the sub-modes copy (columns 35 to 38).
        static void SetDefaultDeviations(TPGEXPDRSDX sdx)
        {
            DataRow defaults = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Defaults].Rows[0];
            // Column c gets c/10, so columns 35, 36, 37 and 38 hold 3.5, 3.6, 3.7 and 3.8. The
            // expected deviations below come from these values.
            for (int c = 35; c <= 38; c++)
                defaults[c] = c / 10d;
        }

        [Fact]
        public void AtcrbsSubMode_Sls_SetsDynamicLevelsAndDefaultDeviations()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                SetDefaultDeviations(sdx);
                Select(sdx, "Single Interrogation", "Mode A");

                // Sub-mode 1 is read back as "SLS" by GetATCRBSSubMode.
                sdx.ATCRBSSubMode = 1;
                sdx.SetSDXATCRBSSubMode();

                DataRow display = sdx.dataSetSDX.Tables[0].Rows[0];
                Assert.Equal("SLS", sdx.GetATCRBSSubMode());
                Assert.Equal("A", sdx.GetATCRBSMode());
                Assert.True((bool)display["SLS"]);
                Assert.Equal("Dynamic", display["PLP1Level"]);
                Assert.Equal("Dynamic", display["PLP4Level"]);
                // 3.5 is Defaults column 35 and 3.8 is column 38, as set by SetDefaultDeviations.
                Assert.Equal(3.5, display["PLP1PwrDev"]);
                Assert.Equal(3.8, display["PLP4PwrDev"]);
            }
        }

        [Fact]
        public void ModeSSubMode_RollCall_SetsSlsWithPulsesOff_AndIsNotReappliedForTheSameSubMode()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                SetDefaultDeviations(sdx);
                Select(sdx, "Single Interrogation", "Mode S");
                // The Mode S instrument must be chosen before SetSDXDefaultSubMode is called.
                sdx.Instrument = TPGEUtilities.eSDXInstruments.MODES;

                sdx.SetSDXDefaultSubMode(1);

                DataRow display = sdx.dataSetSDX.Tables[0].Rows[0];
                Assert.Equal("SLS", sdx.GetModeSSubMode());
                Assert.True((bool)display["SLS"]);
                Assert.Equal("OFF", display["PLP1Level"]);
                // 3.6 is copied from Defaults column 36.
                Assert.Equal(3.6, display["PLP2PwrDev"]);

                // SLS is cleared by hand, and the same sub-mode is set again. SLS stays false,
                // which shows the defaults are not applied twice for an unchanged sub-mode.
                display["SLS"] = false;
                sdx.SetSDXDefaultSubMode(1);
                Assert.False((bool)display["SLS"]);
            }
        }

        [Fact]
        public void ModeSSubMode_Precanned_EditsThePrecannedRowsAndLeavesTheDisplayRow()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                SetDefaultDeviations(sdx);
                Select(sdx, "Single Interrogation", "Alternate Mode A/Mode C");   // the precanned pair
                sdx.Instrument = TPGEUtilities.eSDXInstruments.MODES;

                sdx.SetSDXDefaultSubMode(1);

                // With the precanned pair chosen, the sub-mode defaults go to the first row of the
                // Alternate table.
                DataRow precanned = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Alternate].Rows[0];
                Assert.True((bool)precanned["SLS"]);
                Assert.Equal(3.5, precanned["PLP1PwrDev"]);
                // The Display row's SLS is still false, so the defaults went to the Alternate
                // table only.
                Assert.False((bool)sdx.dataSetSDX.Tables[0].Rows[0]["SLS"]);
            }
        }

        [Fact]
        public void EditedPower_IsHeldToItsRange_Stored_AndSentToTheFrontEnd()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                // This call differs from the earlier one in its fifth argument (true) and in zero
                // cable losses.
                sdx.InitializeControls(10, 0, -10, 10, true, false, 0, 0);
                double sent = double.NaN;
                // The handler records the value the control holds when the event fires, so the
                // test can see whether the event came after clamping.
                sdx.EventSDXPowerOnAfterChangeValue += (o, e) => sent = sdx.numPower.Value;

                // 1000 is above the range set above, so the control clamps it to the range
                // maximum.
                sdx.numPower.Value = 1000;

                Assert.Equal(sdx.numPower.Range.Maximum, sdx.numPower.Value);
                // The event saw the clamped value, not 1000.
                Assert.Equal(sdx.numPower.Value, sent);
                Assert.Equal(sdx.numPower.Value, sdx.dataSetSDX.Tables[0].Rows[0]["Power"]);
            }
        }

        [Fact]
        public void ModeSBurst_IsReportedFromItsFields_OnlyInBurstMode()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                Select(sdx, "Interrogation Table", "Mode S");
                // Before any burst field is set, every field in the report is a question mark.
                Assert.Equal("BURST=?;SQUITTER=?;COUNT=?;COUNT=?;GAP=?", sdx.GetModeSBurst());

                DataRow display = sdx.dataSetSDX.Tables[0].Rows[0];
                display["Burst"] = true;
                display["BurstSquitter"] = true;
                display["BurstNSquitter"] = 3;
                // In the report, the first COUNT comes from BurstNSquitter (3), the second from
                // numIPerBurst (2), and GAP from BurstSpacing (2.5).
                display["BurstSpacing"] = 2.5;
                sdx.numIPerBurst.Value = 2;
                // With Burst on, the Mode S mode reads BURST.
                Assert.Equal("BURST", sdx.GetModeSMode());
                Assert.Equal("BURST=STOP;SQUITTER=ON;COUNT=3;COUNT=2;GAP=2.5", sdx.GetModeSBurst());
            }
        }

        /// <summary>
        /// A reply table with nine columns c0 to c8, all of type string. A null name gives a table
        /// with no rows.
        /// </summary>
        static DataTable Replies(string name, string hex, int bits)
        {
            DataTable dt = new DataTable();
            for (int c = 0; c < 9; c++)
                dt.Columns.Add("c" + c);
            if (name != null)
                dt.Rows.Add(1, 0, name, "ABC123", "Top", hex, "", "", bits);
            return dt;
        }

        [Fact]
        public void ReceivedReply_IsShownInTheGrid_ItsFormatTrapped_AndTheScopeReadingReported()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                sdx.RefreshModeRcvrData(Replies("DF11 All-Call Reply", "5DABC1230000AA", 56));

                Assert.Equal("Rcvd Data", sdx.dgdReply.Columns[5].HeaderText);
                Assert.False(sdx.dgdReply.Columns[0].Visible);
                Assert.Equal("ABC123", sdx.dgdReply.Rows[0].Cells[3].Value);
                // GetMeasReplyDFInfo reports DF=11 for this reply.
                Assert.Equal("DF=11", sdx.GetMeasReplyDFInfo());
                Assert.False(sdx.SPI_Pulse_present);

                // A scope amplitude of 30 is reported both as POWERDBM=30.000 and as POWER=1.0,
                // the same level in watts.
                sdx.measScope.objIts.amplitude = 30;
                Assert.Equal("POWER=1.0", sdx.GetMeasPowerInfo(0));
                Assert.Equal("POWERDBM=30.000", sdx.GetMeasPowerInfo(1));
            }
        }

        [Fact]
        public void ReceivedReply_UnknownFormat_EmptyTable_AndNoScopeReading()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                sdx.RefreshModeRcvrData(Replies("ATCRBS Reply w/ SPI", "F8000000000000", 56));
                // A reply format the screen does not recognize is reported as DF=#, and the SPI
                // reply sets SPI_Pulse_present.
                Assert.Equal("DF=#", sdx.GetMeasReplyDFInfo());
                Assert.True(sdx.SPI_Pulse_present);

                // An empty table leaves the grid and the SPI flag as they were.
                sdx.RefreshModeRcvrData(Replies(null, null, 0), "", "");
                Assert.Equal(1, sdx.dgdReply.Rows.Count);
                Assert.True(sdx.SPI_Pulse_present);

                // This screen's scope has no reading, so the power is reported as " -".
                Assert.Equal("POWER= -", sdx.GetMeasPowerInfo(0));
            }
        }

        // An interrogation table row as the front end fills it from the SDX screen's table 17.
        static string[] ITableRow(string number, string name, string power)
        {
            // The row is as long as eXPDRSDXITableDataGrid has names. Columns not set here stay
            // null.
            string[] row = new string[Enum.GetNames(typeof(eXPDRSDXITableDataGrid)).Length];
            row[0] = number; row[1] = "ATCRBS Interrogation"; row[2] = name; row[3] = "";
            // Column 8 holds the power and column 9 holds 150, the PRF that the schema reports.
            row[4] = "000000"; row[5] = "000000"; row[6] = "True"; row[7] = "False"; row[8] = power; row[9] = "150";
            // Column 24 becomes the schema's PLP1Level and column 28 its PLP1PwrDev.
            row[24] = "Dev"; row[25] = "OFF"; row[26] = "OFF"; row[27] = "OFF"; row[28] = "-3";
            return row;
        }

        [Fact]
        public void InterrogationTable_RowBecomesItsSchema_AddCopiesIt_AndSyncNeedsTwoRows()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDXITable table = new TPGEXPDRSDXITable { Dock = DockStyle.Fill };
                form.Controls.Add(table);
                form.Show();
                // The frequency comes from the table's data set, not from the grid row, and the
                // schema below reports it.
                table.dataSetITable.Tables[0].Rows[0]["Frequency"] = 1030.5;
                table.dgdTransmitter.Rows.Add(ITableRow("1", "Mode C", "-35"));
                table.dgdTransmitter.CurrentCell = table.dgdTransmitter[0, 0];
                // With a single row, power can be edited but Sync is disabled.
                table.SetOneRowTable();
                Assert.True(table.numPower.Enabled);
                Assert.False(table.chkSync.Enabled);

                TalsaVex.ISchema schema = table.GetSingleInterrSchema(0);
                // The type name "Mode C" gives mode 1.
                Assert.Equal(1, schema.Mode);               // Mode C
                Assert.Equal(150, schema.PRF);
                Assert.Equal(-35, schema.Power);
                Assert.Equal(1030.5, schema.Frequency);
                Assert.Equal("Dev", schema.PLP1Level);
                Assert.Equal(-3, schema.PLP1PwrDev);
                Assert.True(schema.Enable);

                // AddFrameMessage copies the current row, numbers the copy 2 and makes it the
                // current row.
                table.AddFrameMessage();
                Assert.Equal(2, table.dgdTransmitter.Rows.Count);
                Assert.Equal(1, table.dgdTransmitter.CurrentRow.Index);
                Assert.Equal("2", table.dgdTransmitter[0, 1].Value);
                Assert.Equal("Mode C", table.dgdTransmitter[2, 1].Value);
                table.SetOneRowTable();
                // Once there are two rows, Sync is enabled.
                Assert.True(table.chkSync.Enabled);

                // A name that is no interrogation type gives the schema no mode.
                table.dgdTransmitter[2, 1].Value = "Unknown";
                // The mode 0xFF here stands for no known mode.
                Assert.Equal(0xFF, table.GetSingleInterrSchema(1).Mode);
            }
        }

        [Fact]
        public void DoubleInterrogation_AlternateRow_SavedAndLoaded_KeepsItsPrfPowerSyncAndFrequency()
        {
            string path = System.IO.Path.GetTempFileName();
            try
            {
                using (Form form = new Form())
                {
                    TPGEXPDRSDX sdx = Screen(form);
                    sdx.dataSetSDX.Tables[0].Rows[0]["TestMode"] = "Double Interrogation";
                    DataRow entry = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Rows[0];
                    // The Alternate table is refilled with exactly two phases, P1 and P2, on
                    // antenna 0.
                    entry["Mode"] = "RTCA_DO260A_Reply";   // interrogation type 11: its phases follow in the alternate table
                    entry["PRF"] = (short)150;
                    entry["Power"] = -30d;
                    entry["Synchronized"] = true;
                    entry["Frequency"] = 1031d;
                    DataTable phases = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Alternate];
                    phases.Rows.Clear();
                    foreach (string phase in new[] { "P1", "P2" })
                    {
                        DataRow row = phases.NewRow();
                        row["Mode"] = phase;
                        row["TopBot"] = 0;
                        phases.Rows.Add(row);
                    }
                    string error = "";
                    // The error text is passed by ref and used as the assertion message if saving
                    // fails.
                    Assert.True(sdx.SaveXPDRSDXTest(path, ref error), error);

                    // Every saved value is overwritten, so the checks after loading can only pass
                    // if the file restored them.
                    entry["PRF"] = (short)100;
                    entry["Power"] = -20d;
                    entry["Synchronized"] = false;
                    entry["Frequency"] = 1030d;
                    Assert.True(sdx.LoadXPDRSDXTest(path, ref error), error);

                    // The row is fetched again after loading, in case the load replaced the rows.
                    entry = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Rows[0];
                    Assert.Equal("RTCA_DO260A_Reply", entry["Mode"]);
                    Assert.Equal(150, Convert.ToInt32(entry["PRF"]));
                    Assert.Equal(-30d, Convert.ToDouble(entry["Power"]));
                    Assert.True((bool)entry["Synchronized"]);
                    Assert.Equal(1031d, Convert.ToDouble(entry["Frequency"]));
                }
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void ModeSTableType_DoubleInterrogationWithoutTheSecondInterrogator_DoesNotThrow()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                sdx.dataSetSDX.Tables[0].Rows[0]["TestMode"] = "Double Interrogation";
                DataTable dbl = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr];
                // Delete only marks the row as deleted; AcceptChanges then removes it, which
                // leaves a single DBLInterr row.
                dbl.Rows[1].Delete();
                dbl.AcceptChanges();
                sdx.CreateITable(1);
                Assert.NotEmpty(sdx.ITable);
                // Entry 2 is chosen even though the second interrogator's row is gone.
                sdx.ModeSTableEntry = 2;

                sdx.SetModeSTableType(20);

                // Setting the table type neither threw nor put the second row back.
                Assert.Equal(1, dbl.Rows.Count);
            }
        }

        /// <summary>
        /// A result of 0 means a full registration; 1 means a partial one marked with *. Examples:
        /// 0xA00001 is N1, 0xA0025A is N10, 0xC00001 is C-FAAA in Canada, and 0xFFFFFF is
        /// "(Invalid)" with just *.
        /// </summary>
        [Theory]
        [InlineData(0xA00001u, 0, "United States", "N1")]
        [InlineData(0xA00003u, 0, "United States", "N1AA")]
        [InlineData(0xA0025Au, 0, "United States", "N10")]
        [InlineData(0xADF7C7u, 0, "United States", "N99999")]
        [InlineData(0xC00001u, 0, "Canada", "C-FAAA")]
        [InlineData(0xAFFFFFu, 1, "United States", "N*")]
        [InlineData(0x440000u, 0, "Austria", "OE-")]
        [InlineData(0xFFFFFFu, 1, "(Invalid)", "*")]
        public void ModeSAddress_GivesItsStateAndRegistration(uint address, int result, string country, string tail)
        {
            // The lookup runs on a screen that is never shown; the using block disposes it.
            using (TPGEXPDRSDX sdx = new TPGEXPDRSDX(new TPGEContainer()))
            {
                // Tail returns the result code and stores the country and the registration in
                // CountryString and TailString.
                Assert.Equal(result, sdx.Tail(address));
                Assert.Equal(country, sdx.CountryString);
                Assert.Equal(tail, sdx.TailString);
            }
        }

        [Fact]
        public void DoubleInterrogation_PrfIsReportedFromItsTopRow()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                Select(sdx, "Double Interrogation", "Mode A");
                sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Rows[0]["PRF"] = (short)250;

                // GetPRF(1) gives the top row's rate in hertz; GetPRF(0) gives its period, 1/250
                // s, as 0.0040sec.
                Assert.Equal("250 Hz", sdx.GetPRF(1));
                Assert.Equal("0.0040sec", sdx.GetPRF(0));
            }
        }

        [Fact]
        public void ModeSSubMode_RollCall_DoubleInterrogation_ResetsBothRows()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                SetDefaultDeviations(sdx);
                Select(sdx, "Double Interrogation", "Mode S");
                sdx.Instrument = TPGEUtilities.eSDXInstruments.MODES;
                DataTable dbl = sdx.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr];
                // The Double Interrogation table starts with two rows here.
                Assert.Equal(2, dbl.Rows.Count);

                sdx.SetSDXDefaultSubMode(1);

                // The roll-call defaults must be on both rows, not just the first.
                foreach (DataRow row in dbl.Rows)
                {
                    Assert.True((bool)row["SLS"]);
                    Assert.Equal("OFF", row["PLP1Level"]);
                    Assert.Equal(3.6, row["PLP2PwrDev"]);
                }
            }
        }

        [Fact]
        public void DoubleInterrogation_BlockDefinition_KeepsTheBottomRowInItsHalf_WhenTheTopRowIsDisabled()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                Select(sdx, "Double Interrogation", "Mode A");
                sdx.CreateITable(1);
                // The schema of the bottom row (RowIndex 1) is kept so its bitmap can be compared
                // below.
                TalsaVex.ISchema bottom = sdx.ITable.Find(it => it.RowIndex == 1);
                // Every schema of the top row (RowIndex 0) is disabled.
                sdx.ITable.FindAll(it => it.RowIndex == 0).ForEach(it => it.Enable = false);

                byte[] table = sdx.GetITable();

                // The table is split into two equal halves: the first for the top row, the second
                // for the bottom row.
                int half = table.Length / 2;
                // The disabled top row leaves its half all zeros.
                Assert.All(new ArraySegment<byte>(table, 0, half), b => Assert.Equal(0, b));
                Assert.Contains(table, b => b != 0);
                // The bottom half is exactly the bottom row's pulse bitmap, built from argument 1
                // and the screen's power limits.
                Assert.Equal(bottom.GetPulseBitmap(1, sdx.minpwr, sdx.maxpwr), new ArraySegment<byte>(table, half, half));
            }
        }

        [Fact]
        public void AlternateModeTest_LoadedWithoutInterference_ClearsTheInterferencePulse()
        {
            string path = System.IO.Path.GetTempFileName();
            try
            {
                using (Form form = new Form())
                {
                    TPGEXPDRSDX sdx = Screen(form);
                    string error = "";
                    // The test is saved once only to get a valid first line, which is kept when
                    // the file is rewritten below.
                    Assert.True(sdx.SaveXPDRSDXTest(path, ref error), error);
                    // A single interrogation test of type 11 (its phases in the alternate table), no interference section.
                    System.IO.File.WriteAllLines(path, new[] { System.IO.File.ReadAllLines(path)[0], "Test Mode", "Single Interrogation",
                        "Mode Definition", "Mode, PRF, Power", "RTCA_DO260A_Reply,100,-20,False,False,False,0.8,0,0,1030,0,0,100",
                        "Alternate Mode A/Mode C Definition", "Mode, PSP1, PSP2", "P1,2,8,0.8,0.8,0.8,False,False,0,0,OFF,0,OFF,0,OFF,0",
                        "Measured Pulse", "Pulse, Antenna, Trigger", "P1,Top,400" });
                    // InterfPulse is set on before loading, so the load must turn it off.
                    sdx.dataSetSDX.Tables[0].Rows[0]["InterfPulse"] = true;   // on in the test loaded before

                    Assert.True(sdx.LoadXPDRSDXTest(path, ref error), error);

                    // A file with no interference section turns the interference pulse off.
                    Assert.False((bool)sdx.dataSetSDX.Tables[0].Rows[0]["InterfPulse"]);
                }
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void ReceiverSummary_ShowsEachRateRow_AndTheOwnPositionItWasTakenAt()
        {
            using (Form form = new Form())
            {
                TPGEXPDRSDX sdx = Screen(form);
                DataTable rates = sdx.dataSetSDX.Tables[(int)SDXTables.RateTab];
                rates.Rows.Clear();
                // The seventh value, 0.1, is the one the RateCombined column must show.
                rates.Rows.Add(17, "DF17 Airborne Position", 5, new byte[14], 0.5, 0.6, 0.1, new byte[14], 112);
                TPGEXPDRRInfo info = new TPGEXPDRRInfo(new TPGEContainer());
                // The info control is added to a form that is already shown.
                form.Controls.Add(info);

                // 40.5 and -3.5 are the own position, shown in the latitude and longitude fields.
                info.UpdateSummaryGrid(rates, 40.5, -3.5, 2000);

                Assert.Equal(1, info.dgdSummary.Rows.Count);
                Assert.Equal("DF17 Airborne Position", info.dgdSummary[(int)eXPDRRInfoGrid.Message, 0].Value);
                Assert.Equal(0.1, info.dgdSummary[(int)eXPDRRInfoGrid.RateCombined, 0].Value);
                Assert.Equal(40.5, info.numLatitude.Value);
                Assert.Equal(-3.5, info.numLongitude.Value);
            }
        }
    }
}
