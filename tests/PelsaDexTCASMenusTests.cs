using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    [Collection("FrontEnd")]
    public class PelsaDexTCASMenusTests
    {
        readonly FrontEnd frontEnd;

        public PelsaDexTCASMenusTests(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>
        /// The kernel's dynamic waypoint positions whose aircraft number does not parse, and a DF message interval update
        /// that lacks its interval number, are reported as the handlers' other failures are, and release the command
        /// queue's wait for the form (doScenarioMember), so the kernel's next messages are taken.
        /// </summary>
        [Fact]
        public void DynamicWaypointPositionsWithAnAircraftNumberThatDoesNotParseReleaseTheCommandQueue()
        {
            frontEnd.Signalled("doScenarioMember");
            frontEnd.Call("Scenario_DynamicWptNPositions", System.Text.Encoding.ASCII.GetBytes(",1"));
            Assert.True(frontEnd.Signalled("doScenarioMember"), "the command queue left waiting");
            frontEnd.Call("Scenario_DynamicDFMsgIntervalUpdateFields", System.Text.Encoding.ASCII.GetBytes("1,1"));
            Assert.True(frontEnd.Signalled("doScenarioMember"), "the command queue left waiting after a short DF message update");
        }

        /// <summary>
        /// A tap on each list of a screen (but those shown only, disabled) opens the list picker on the list's item, and
        /// its Cancel closes it.
        /// </summary>
        void TapsEachList(string screen)
        {
            string fields = screen + ".Controls.0.Controls.";
            for (int i = 0, count = (int)frontEnd.Get(fields + "Count"); i < count; i++)
                if ((string)frontEnd.Get(fields + i) == "ComboBox" && (bool)frontEnd.Get(fields + i + ".Enabled"))
                {
                    frontEnd.Tap(fields + i);
                    Assert.Equal(frontEnd.Get(fields + i + ".SelectedItem"), frontEnd.Get("tpgeListEntry.lstControl.SelectedItem"));
                    frontEnd.Tap("tpgeListEntry.cmdCancel");
                    Assert.Equal(frontEnd.Get(screen), frontEnd.Get("panelDisplay.Controls.0"));
                }
        }

        /// <summary>
        /// Behind the key check (TCAS MAIN opened by name), each TCAS menu shows its screen with that screen's data
        /// set and Return walks back up the tree; the waypoints' Add key adds a waypoint to their grid, the Scenario
        /// Menu's fields have their captions, and the receiver's Clear key empties the received data in its grid.
        /// </summary>
        [Fact]
        public void TheTCASMenusShowTheirScreensTheirCommandKeysReachTheScreensAndReturnWalksBackUp()
        {
            string[,] menus =
            {
                { "TCAS MAIN", "TPGETCASMain", "tcasmainScreen.dataSetTCASMain" },
                { "RTCA/DO-260 Gen Definition Menu", "TPGETxDO260Gens", "tpgeTxDO260Gens.datasetTxDO260Gens" },
                { "RTCA/DO-260 Mode S Definition", "TPGETxDO260Gens", "tpgeTxDO260Gens.datasetTxDO260Gens" },
                { "Scenario Menu", "TPGEScenario", "tcasScenario.dataSetScenario" },
                { "Traffic Display", "TPGETCASDisplay", "tcasdisplayScreen.dataSetTCASDisplay" },
                { "Targets Menu", "EVMENIAIntruder", "tcasIntruder.dataSetIntruder" },
                { "Behavioral Parameters Menu", "EVMENIAWaypoints", "tcasWaypoints.dataSetWaypoints" },
                { "MV Fields Menu", "TPGETCASTxFields", "tcasBDSRegisterMV.dataSetTxFields" },
                { "Ground Stations", "TPGEGndStation", "tcasGndStation.dataSetGndStation" },
                { "Video Waypoints Menu", "EVMENIAWaypoints", "tcasVTWaypoints.dataSetWaypoints" },
                { "Frame Details Menu", "TPGETCASTxFields", "tcastxfieldsScreen.dataSetTxFields" },
                { "Trigger Menu", "rtcaScope", "tpgeMeasScope.dataSetScope" },
                { "429 Configuration Menu", "TPGE429Config", "tpge429Config.dataSet429Config" },
                { "Settings Menu", "TPGETCASSettings", "tcasSettingScreen.datasetTCASMenu" },
                { "Traffic Generator Mode Menu", "TPGEATGMode", "tcasATGMode.dataSetTGMode" },
                { "RTCA 317 Mode Menu", "TPGERTCAScenario", "tcasRTCAMode.dataSetRTCAMode" },
                { "Real Time Simulation Mode Menu", "TPGESimula", "tpgeSimMode.dataSetSIMMode" },
                { "Fruit Table Menu", "TPGESFruits", "tpgeSFruitTable.dataSetSFruits" },
                { "Rx Frame Details Menu", "TPGETCASTxFields", "tcasrxfieldsScreen.dataSetTxFields" },
            };
            frontEnd.Open("Waypoints Menu");
            frontEnd.Shows("Waypoints Menu", "EVMENIAWaypoints", "tcasWaypoints.dataSetWaypoints");
            int waypoints = (int)frontEnd.Get("tcasWaypoints.dgdWaypoints.RowCount");
            frontEnd.Press("Add");
            Assert.Equal(waypoints + 1, frontEnd.Get("tcasWaypoints.dgdWaypoints.RowCount"));

            // on the Scenario Menu each field showing no text of its own has its column's caption in a label before it,
            // and the screen is high enough for the last of them
            frontEnd.Open("Scenario Menu");
            string fields = "panelDisplay.Controls.0.Controls.0.Controls.";
            int count = (int)frontEnd.Get(fields + "Count");
            for (int i = 0; i < count; i++)
                if (frontEnd.Get(fields + i + ".Tag") != null && (string)frontEnd.Get(fields + i) != "CheckBox" && (string)frontEnd.Get(fields + i) != "Button")
                {
                    Assert.Equal("Label", frontEnd.Get(fields + (i - 1)));
                    Assert.Equal(((string)frontEnd.Get(fields + i + ".Tag")).Split(',').Last(), frontEnd.Get(fields + (i - 1) + ".Text"));
                }
            Assert.True((int)frontEnd.Get(fields + (count - 1) + ".Bottom") <= (int)frontEnd.Get("panelDisplay.Controls.0.Height"));

            for (int i = 0; i < menus.GetLength(0); i++)
            {
                frontEnd.Open(menus[i, 0]);
                frontEnd.Shows(menus[i, 0], menus[i, 1], menus[i, 2]);
            }

            frontEnd.Call("cmdReturn_Click", null, null);
            frontEnd.Shows("Receiver Menu", "TPGETCASRcvr", "tcasrcvrScreen.dataSetTCASRcvd");
            // A received squitter, as the receiver's Refresh reads them (the receiver's columns, category 0).
            DataTable received = new DataTable();
            foreach (string column in System.Enum.GetNames(typeof(TPGEUtilities.eRcvdDataCols)))
                received.Columns.Add(column);
            received.Rows.Add(received.NewRow());
            frontEnd.Call("RefreshRcvrData", received);
            Assert.Equal(1, frontEnd.Get("tcasrcvrScreen.dgdRcvr.DataSource.Rows.Count"));
            frontEnd.Press("Clear");
            Assert.Equal(0, frontEnd.Get("tcasrcvrScreen.dgdRcvr.DataSource.Rows.Count"));

            frontEnd.Call("cmdReturn_Click", null, null);
            frontEnd.Shows("TCAS MAIN", "TPGETCASMain", "tcasmainScreen.dataSetTCASMain");
            frontEnd.Call("cmdReturn_Click", null, null);
            Assert.Equal("Main Menu", frontEnd.Get("txtMenuName.Text"));
            Assert.Equal("EVMENIAVersions", frontEnd.Screen);
        }

        /// <summary>
        /// Each traffic mode started with its menu's Start key (the real time simulation's once its Mode is on) starts the
        /// mode's scenario; on the mode's Record/Replay menu (under the mode's menu, which gives its file key the kind of
        /// file) a traffic file of the loader's records chosen with the file key (its path written to the key's box, as the
        /// file dialog writes it) is the screen's file, and its Replay key sends each record to the kernel as the mode's
        /// traffic. On the real time simulation's menu, an own source entered with the number pad reaches the screen's
        /// data set, the kernel and the own row first.
        /// </summary>
        [Fact]
        public void ATrafficFileChosenWithAModesFileKeyIsReplayedToTheKernelOnceTheModeStarts()
        {
            string[,] modes =
            {
                { "Traffic Generator", "tcasATGMode", ".abt", "B0 01" },
                { "RTCA 317", "tcasRTCAMode", ".abt", "B0 01" },
                { "Real Time Simulation", "tpgeSimMode", ".sim", "C2 0C" },
            };
            for (int i = 0; i < modes.GetLength(0); i++)
            {
                frontEnd.Open(modes[i, 0] + " Mode Menu");
                int mark = frontEnd.Sent;
                if (modes[i, 2] == ".sim")
                {
                    // an own source entered (the 429 input, 1) is the screen's and the kernel's, the own row staying the
                    // own aircraft's; back to the internal one (0), the own row's position is reported to the kernel
                    foreach (string digit in new[] { "One", "Zero" })
                    {
                        frontEnd.Tap("tpgeSimMode.numOwnSource");
                        frontEnd.Tap("tpgeNumEntry.bn" + digit);
                        frontEnd.Tap("tpgeNumEntry.bnEnter");
                        Assert.Equal(digit == "One" ? 1.0 : 0.0, frontEnd.Get("tpgeSimMode.dataSetSIMMode.Tables.0.Rows.0.ItemArray.0"));
                        frontEnd.WaitFrame(mark, "C2 03 0" + (digit == "One" ? 1 : 0));
                        string own = "tpgeSimMode.dgdIntruders.Rows." + frontEnd.Get("ownRowNumber") + ".Cells.";
                        Assert.Equal("OWN", frontEnd.Get(own + "0.Value"));
                        Assert.Equal("N/A", frontEnd.Get(own + "17.Value"));
                    }
                    frontEnd.WaitFrame(mark, "53 98");
                    frontEnd.Set("panelMenu.Controls.pnl_Mode.Controls.swh_Mode.Value", true);
                    mark = frontEnd.Sent;
                }
                frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
                frontEnd.WaitFrame(mark, "53 9F 01");

                // the records as the kernel records them and the replay reads them: a 16-bit length, then the bytes
                string file = Path.Combine(Path.GetTempPath(), "traffic" + modes[i, 2]);
                using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                    foreach (byte[] record in new[] { new byte[] { 0x0A, 0x0B, 0x0C }, new byte[] { 0x0D, 0x0E } })
                    {
                        writer.Write((short)record.Length);
                        writer.Write(record);
                    }
                frontEnd.Press("Record/Replay");
                frontEnd.Set("panelMenu.Controls.brw_File Name.ItemText.Text", file);
                Assert.Equal(file, frontEnd.Get(modes[i, 1] + ".txtFileName.Text"));
                mark = frontEnd.Sent;
                frontEnd.Press("Replay");
                frontEnd.WaitFrame(mark, modes[i, 3] + " 0A 0B 0C");
                frontEnd.WaitFrame(mark, modes[i, 3] + " 0D 0E");
                FrontEnd.Wait(() => (string)frontEnd.Get(modes[i, 1] + ".cmdPlay.Text") == "Replay", "the replay not ended", 10);

                frontEnd.Call("cmdReturn_Click", null, null);
                frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
                if (modes[i, 2] == ".sim")
                    frontEnd.Set("panelMenu.Controls.pnl_Mode.Controls.swh_Mode.Value", false);
            }
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// The test reset on the RTCA/DO-260 Tests menu (which gives it its generators), Mode S chosen as the test type on
        /// its Gen Definition menu (tapped, the list picker's item and OK) is the screen's and its generator's test type,
        /// and shows the squitter's fields with the frames of the masks there are.
        /// </summary>
        [Fact]
        public void ATestTypeChosenOnTheDO260GenDefinitionIsItsGeneratorsTestType()
        {
            frontEnd.Open("RTCA/DO-260 Tests Menu");
            frontEnd.Press("Reset");
            frontEnd.Press("Gen Definition");
            frontEnd.Tap("tpgeTxDO260Gens.cboTestType");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", 1);
            frontEnd.Tap("tpgeListEntry.cmdOk");
            Assert.Equal("Mode S", frontEnd.Get("tpgeTxDO260Gens.datasetTxDO260Gens.Tables.1.Rows.0.ItemArray.10"));
            Assert.Equal("Mode S", frontEnd.Get("tpgeTxDO260.datasetTxDO260.Tables.2.Rows." + frontEnd.Get("tpgeTxDO260Gens.cboGenerators.SelectedIndex") + ".ItemArray.3"));
            Assert.True((bool)frontEnd.Get("tpgeTxDO260Gens.grpSquitter.Enabled"));
            Assert.Equal(frontEnd.Get("tpgeTxDO260Gens.datasetTxDO260Gens.Tables.2.Rows.Count"), frontEnd.Get("tpgeTxDO260Gens.cboMessageName.Items.Count"));
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// On the receiver's Capture menu the RF DF and TX DF switches turned on are in the receiver's FIFO mask (its ModeSRX
        /// and ModeSTX columns) and in the mask sent to the kernel (52 07: bits 0 and 4), and show so when the Receiver Menu
        /// is opened again; turned off, the mask sent is empty.
        /// </summary>
        [Fact]
        public void AReceiverMaskSwitchTurnedIsInTheMaskSentToTheKernel()
        {
            frontEnd.Open("Capture Menu");
            int mark = frontEnd.Sent;
            frontEnd.Set("tcasrcvrScreen.swhRFDF.Value", true);
            frontEnd.WaitFrame(mark, "52 07 00 01");
            frontEnd.Set("tcasrcvrScreen.swhTXDF.Value", true);
            frontEnd.WaitFrame(mark, "52 07 00 11");
            Assert.Equal(new object[] { true, true }, new[] { "0", "4" }.Select(c => frontEnd.Get("tcasrcvrScreen.dataSetTCASRcvd.Tables.2.Rows.0.ItemArray." + c)));
            frontEnd.Open("Main Menu");
            frontEnd.Open("Receiver Menu");
            Assert.Equal(true, frontEnd.Get("tcasrcvrScreen.swhTXDF.Value"));
            mark = frontEnd.Sent;
            frontEnd.Set("tcasrcvrScreen.swhRFDF.Value", false);
            frontEnd.Set("tcasrcvrScreen.swhTXDF.Value", false);
            frontEnd.WaitFrame(mark, "52 07 00 00");
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// A receiver mask set by the kernel (52 07) with bit 10 (TX UAT ADS-B) shows in the receiver's FIFO mask in its
        /// UATADSBTX column (9).
        /// </summary>
        [Fact]
        public void AReceiverMaskWithBit10SetShowsInTheUATADSBTXColumn()
        {
            frontEnd.Open("Capture Menu");
            frontEnd.Send(0x52, 0x07, new byte[] { 0x04, 0x00 });
            FrontEnd.Wait(() => true.Equals(frontEnd.Get("tcasrcvrScreen.dataSetTCASRcvd.Tables.2.Rows.0.ItemArray.9")), "bit 10 not in column 9", 20);
            frontEnd.Send(0x52, 0x07, new byte[] { 0x00, 0x00 });
            FrontEnd.Wait(() => false.Equals(frontEnd.Get("tcasrcvrScreen.dataSetTCASRcvd.Tables.2.Rows.0.ItemArray.9")), "mask 0 not shown", 20);
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// The DO-260 test reset on its Tests menu, Gen A enabled with a Mode A/Mode C reply on its Gen Definition menu, and
        /// started with the screen's Start/Stop check box, sends Gen A's frame with its reply's waveform (60 80), the test's
        /// features and its start (60 86, 60 87) and gives the check box back once sent; unchecked, the test stops (60 88).
        /// </summary>
        [Fact]
        public void TheDO260TestStartedWithItsCheckBoxSendsItsGeneratorsFrameAndStops()
        {
            frontEnd.Open("RTCA/DO-260 Tests Menu");
            frontEnd.Press("Reset");
            frontEnd.Press("Gen Definition");
            frontEnd.Tap("tpgeTxDO260Gens.chkGenEnable");
            frontEnd.Tap("tpgeTxDO260Gens.cboTestType");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedItem", "Mode A/Mode C");
            frontEnd.Tap("tpgeListEntry.cmdOk");
            frontEnd.Call("cmdReturn_Click", null, null);
            int mark = frontEnd.Sent;
            frontEnd.Tap("tpgeTxDO260.chkStartStop");
            // Gen A's header (not random, its own trigger, no delay, DF 255), then its waveform
            Assert.Contains(frontEnd.WaitFrame(mark, "60 80 00 01 00 00 00 FF").Split(' ').Skip(8), b => b != "00");
            frontEnd.WaitFrame(mark, "60 86");
            frontEnd.WaitFrame(mark, "60 87");
            FrontEnd.Wait(() => (bool)frontEnd.Get("tpgeTxDO260.chkStartStop.Enabled"), "the test not sent", 20);
            mark = frontEnd.Sent;
            frontEnd.Tap("tpgeTxDO260.chkStartStop");
            frontEnd.WaitFrame(mark, "60 88");
            frontEnd.Press("Reset");
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// On the Add Message Menu a block file loaded with the Load key (its path typed in the file viewer and OK) shows its
        /// message and frame period; saved with the Save key, emptied with Reset and loaded back, the block shows them again.
        /// </summary>
        [Fact]
        public void ABlockSavedOnTheAddMessageMenuAndLoadedBackShowsAgain()
        {
            string block = Path.Combine(Path.GetTempPath(), "block.CSV"), saved = Path.Combine(Path.GetTempPath(), "block-saved.CSV");
            File.WriteAllLines(block, new[] { "Block Transmission", "Block Definition", "Frame Period, Bad Parity, Mode, Send, Miss, No Limit, No. Transmissions",
                "250,False,Continuous,1,0,True,1", "Block Data Definition", "Number,Mode,Name,Frame,AA Orig.,AA Int.,Phase, Power Level, Tx Channel, Tx Path, Time(us)",
                "1,Mode S,DF17,'8D4840D6202CC371C32CE0576098,4840D6,N/A,0,-20,Gen A,Top,0" });
            try
            {
                frontEnd.Open("Add Message Menu");
                foreach (string[] key in new[] { new[] { "Load", block }, new[] { "Save", saved }, new[] { "Reset" }, new[] { "Load", saved } })
                {
                    frontEnd.Press(key[0]);
                    if (key.Length > 1)
                        frontEnd.FileViewer(key[1]);
                    bool reset = key[0] == "Reset";
                    Assert.Equal(reset ? 0 : 1, frontEnd.Get("transmitterScreen.dgdTransmitter.RowCount"));
                    Assert.Equal(reset ? 100.0 : 250.0, frontEnd.Get("transmitterScreen.numFramePeriod.Value"));
                }
                Assert.Equal(new object[] { "DF17", "8D4840D6202CC371C32CE0576098" }, new[] { "2", "3" }.Select(c => frontEnd.Get("transmitterScreen.dgdTransmitter.Rows.0.Cells." + c + ".Value")));
            }
            finally
            {
                frontEnd.Open("Add Message Menu");
                frontEnd.Press("Reset"); // the block emptied, as the other tests find it
                File.Delete(block);
                File.Delete(saved);
                frontEnd.Open("Main Menu");
            }
        }

        /// <summary>
        /// The own aircraft's latitude, changed with the Own Aircraft menu's key, is the own position the traffic
        /// display (opened from the scenario's menu) shows.
        /// </summary>
        [Fact]
        public void TheTrafficDisplayShowsTheOwnLatitudeSetOnTheOwnAircraftMenu()
        {
            frontEnd.Open("Own Aircraft Menu");
            frontEnd.Shows("Own Aircraft Menu", "TPGETCASOwnAircraft", "tcasOwnAirPosScreen.dataSetTCASOwnAir");
            frontEnd.Set("panelMenu.Controls.pnl_Latitude.Controls.num_Latitude.Value", 45.5);
            Assert.Equal(45.5, frontEnd.Get("tcasOwnAirPosScreen.numLatitude.Value"));
            Assert.Equal(45.5, frontEnd.Get("mytools.OwnLatitude"));
            frontEnd.Open("Traffic Display");
            frontEnd.Shows("Traffic Display", "TPGETCASDisplay", "tcasdisplayScreen.dataSetTCASDisplay");
            Assert.Equal(45.5, frontEnd.Get("tcasdisplayScreen.trafficDisplay.numLatitude.Value"));
        }

        /// <summary>
        /// A channel chosen with the list picker on the Scenario Menu is the scenario's and shows again when the menu is
        /// opened again from the Main Menu.
        /// </summary>
        [Fact]
        public void AChannelChosenOnTheScenarioMenuIsKeptWhenTheMenuIsOpenedAgain()
        {
            frontEnd.Open("Scenario Menu");
            frontEnd.Tap("tcasScenario.cboChannel");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedItem", "1090 RX2");
            frontEnd.Tap("tpgeListEntry.cmdOk");
            Assert.Equal("1090 RX2", frontEnd.Get("tcasScenario.dataSetScenario.Tables.0.Rows.0.ItemArray.41"));
            frontEnd.Open("Main Menu");
            frontEnd.Open("Scenario Menu");
            Assert.Equal("1090 RX2", frontEnd.Get("tcasScenario.cboChannel.SelectedItem"));
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// A new scenario started with its Start key is sent to the kernel with the own position, whose latitude is the
        /// one set on the Own Aircraft menu, and the traffic display plots while it runs.
        /// </summary>
        [Fact]
        public void TheScenarioStartedWithItsKeySendsTheOwnLatitudeAndRunsTheTrafficDisplay()
        {
            frontEnd.Open("Own Aircraft Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Latitude.Controls.num_Latitude.Value", 12.25);
            frontEnd.Open("Scenario Menu");
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            // 12.25 as the big-endian float the own position frame carries after its two velocities.
            Assert.StartsWith("53 82 00 00 00 00 00 00 00 00 41 44 00 00", frontEnd.WaitFrame(mark, "53 82"));
            Assert.Equal(true, frontEnd.Get("tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled"));
            frontEnd.AcknowledgeStart(mark);
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
        }

        /// <summary>
        /// A dynamic intruder added with the scenario's count key and given a waypoint with the keys of its Waypoints
        /// menu (opened from the intruder's) has that waypoint in the scenario once Return leaves the waypoints; the
        /// Waypoints menu opened for another intruder shows that one's. The scenario started with its key then defines
        /// the intruder to the kernel (its number in the Mode C intruder's frame) and the traffic display plots it.
        /// </summary>
        [Fact]
        public void AnIntruderGivenAWaypointWithTheKeysIsSentAsTheScenarioStartsAndPlottedOnTheTrafficDisplay()
        {
            frontEnd.Open("Scenario Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 1.0);
            try
            {
                Assert.Equal(1, frontEnd.Get("tcasScenario.dataSetScenario.Tables.3.Rows.Count"));
                int waypoints = (int)frontEnd.Get("tcasScenario.dataSetScenario.Tables.29.Rows.Count");
                frontEnd.Press("Intruders");
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 1.0);
                frontEnd.Set("panelMenu.Controls.pnl_Type.Controls.cbo_Type.SelectedItem", "Dynamic");
                frontEnd.Press("Waypoints");
                Assert.Equal(0, frontEnd.Get("tcasWaypoints.dgdWaypoints.RowCount"));
                frontEnd.Set("panelMenu.Controls.pnl_Parameter Name.Controls.cbo_Parameter Name.SelectedItem", "Track");
                frontEnd.Set("panelMenu.Controls.pnl_Parameter Value.Controls.num_Parameter_Value.Value", 90.0);
                frontEnd.Press("Add");
                frontEnd.Call("cmdReturn_Click", null, null);
                Assert.Equal("Intruders Menu", frontEnd.Get("txtMenuName.Text"));
                string row = "tcasScenario.dataSetScenario.Tables.29.Rows." + waypoints + ".ItemArray.";
                Assert.Equal("1", frontEnd.Get(row + "0").ToString());
                Assert.Equal("Track", frontEnd.Get(row + "3"));
                Assert.Equal(90.0, System.Convert.ToDouble(frontEnd.Get(row + "4")));
                // another intruder's waypoints menu shows that intruder's (none)
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 2.0);
                frontEnd.Press("Waypoints");
                Assert.Equal(0, frontEnd.Get("tcasWaypoints.dgdWaypoints.RowCount"));

                frontEnd.Open("Scenario Menu");
                int mark = frontEnd.Sent;
                frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
                // the intruder's number at the packet's byte 34
                Assert.Equal("00 01", string.Join(" ", frontEnd.WaitFrame(mark, "53 80").Split(' '), 36, 2));
                // and its waypoint, the scenario's Waypoints By being the own ship
                frontEnd.WaitFrame(mark, "53 83");
                FrontEnd.Wait(() => (int)frontEnd.Get("tcasdisplayScreen.trafficDisplay.Traffic_Display.Annotations.Count") == 1, "the intruder not plotted", 10);
                Assert.Equal("DMC001", frontEnd.Get("tcasdisplayScreen.trafficDisplay.LIntruders.0.Address"));
                frontEnd.AcknowledgeStart(mark);
                frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
            }
            finally
            {
                frontEnd.Open("Scenario Menu");
                frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 0.0);
                frontEnd.Open("Main Menu");
            }
        }

        /// <summary>
        /// Two dynamic intruders: the intruder screen opens on the first, a tap on each of its lists opening the list
        /// picker on its item; given their values there (the first range 5 and altitude 3000, the second range 10 and, with
        /// the number pad, DF 17 and AF/CA 5, which reach its row), the
        /// screen shows each one's own again when the Intruder key (the Targets Menu's too) comes back to it, and a tap on
        /// each list of the scenario screen opens the list picker; the scenario's Start defines each to the kernel with them (53 80: altitude and range as big-endian floats at
        /// packet bytes 10 and 30, its number at 34) and the traffic display, set to 20 NM, plots the two apart. Reset,
        /// on the menu's second page, then writes the scenario's defaults to their end and puts its caption back; the
        /// scenario saved before it (its Save key, a name and OK in the file viewer) and loaded back holds the two again.
        /// </summary>
        [Fact]
        public void IntrudersGivenTheirValuesOnTheIntruderScreenShowThemAgainAreSentAndPlottedApartAndResetEndsTheScenario()
        {
            frontEnd.Open("Scenario Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 2.0);
            string file = null;
            try
            {
                frontEnd.Press("Intruders");
                // opened on the scenario's first intruder, each list on its item
                Assert.Equal("Dynamic", frontEnd.Get("panelMenu.Controls.pnl_Type.Controls.cbo_Type.SelectedItem"));
                Assert.Equal(1.0, frontEnd.Get("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value"));
                TapsEachList("tcasIntruder");
                frontEnd.Set("tcasIntruder.numRange.Value", 5.0);
                frontEnd.Set("tcasIntruder.numAltitude.Value", 3000.0);
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 2.0);
                Assert.Equal(0.0, frontEnd.Get("tcasIntruder.numAltitude.Value"));
                frontEnd.Set("tcasIntruder.numRange.Value", 10.0);
                // its DF 17 and AF/CA 5 entered with the number pad stay on the screen and reach its row (columns 32, 33)
                foreach (string tap in new[] { "tcasIntruder.numDF", "tpgeNumEntry.bnOne", "tpgeNumEntry.bnSeven", "tpgeNumEntry.bnEnter", "tcasIntruder.numAFCA", "tpgeNumEntry.bnFive", "tpgeNumEntry.bnEnter" })
                    frontEnd.Tap(tap);
                Assert.Equal(new object[] { 17.0, 5.0, "17", "5" }, new[] { "tcasIntruder.numDF.Value", "tcasIntruder.numAFCA.Value", "tcasScenario.dataSetScenario.Tables.3.Rows.1.ItemArray.32", "tcasScenario.dataSetScenario.Tables.3.Rows.1.ItemArray.33" }.Select(frontEnd.Get));
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 1.0);
                Assert.Equal(5.0, frontEnd.Get("tcasIntruder.numRange.Value"));
                Assert.Equal(3000.0, frontEnd.Get("tcasIntruder.numAltitude.Value"));
                // a target chosen on the Targets Menu shows its own values
                frontEnd.Open("Scenario Menu");
                frontEnd.Press("Targets");
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 2.0);
                Assert.Equal(10.0, frontEnd.Get("tcasIntruder.numRange.Value"));
                Assert.Equal(17.0, frontEnd.Get("tcasIntruder.numDF.Value"));

                frontEnd.Open("Scenario Menu");
                TapsEachList("tcasScenario");
                // the video block and ground station counts given on the number pad make the blocks and stations: block 2 and
                // station 2 chosen on their menus are shown (a new block a Mode C one from Gen B)
                foreach (string count in new[] { "tcasScenario.numVT", "tcasScenario.numGndStations" })
                {
                    frontEnd.Tap(count);
                    frontEnd.Tap("tpgeNumEntry.bnTwo");
                    frontEnd.Tap("tpgeNumEntry.bnEnter");
                    Assert.Equal(2.0, frontEnd.Get(count + ".Value"));
                }
                foreach (string[] chosen in new[] { new[] { "Video Blocks", "tcasSVTVideoBlock.numVBlock" }, new[] { "Ground Stations", "tcasGndStation.numGndStation" } })
                {
                    frontEnd.Press(chosen[0]);
                    frontEnd.Tap(chosen[1]);
                    frontEnd.Tap("tpgeNumEntry.bnTwo");
                    frontEnd.Tap("tpgeNumEntry.bnEnter");
                    Assert.Equal(2.0, frontEnd.Get(chosen[1] + ".Value"));
                    frontEnd.Open("Scenario Menu");
                }
                Assert.Equal(new object[] { "Mode C", "Gen B" }, new[] { "tcasSVTVideoBlock.cboMode.SelectedItem", "tcasSVTVideoBlock.cboTxID.SelectedItem" }.Select(frontEnd.Get));
                // another antenna configuration chosen in the picker is the scenario's (until Reset)
                frontEnd.Tap("tcasScenario.cboAntennaConfig");
                frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", 2);
                frontEnd.Tap("tpgeListEntry.cmdOk");
                Assert.Equal(frontEnd.Get("tcasScenario.cboAntennaConfig.Items.2"), frontEnd.Get("tcasScenario.dataSetScenario.Tables.0.Rows.0.ItemArray.19"));
                int mark = frontEnd.Sent;
                frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
                string first = frontEnd.WaitFrame(mark, "53 80"), second;
                for (int m = mark; (second = frontEnd.WaitFrame(m, "53 80")) == first; m++) ;
                string[] sent = new[] { first, second }.Select(f => string.Join(" ", f.Split(' '), 12, 4) + " " + string.Join(" ", f.Split(' '), 32, 6)).OrderBy(f => f.Substring(f.Length - 5)).ToArray();
                Assert.Equal(new[] { "45 3B 80 00 40 A0 00 00 00 01", "00 00 00 00 41 20 00 00 00 02" }, sent);
                string display = "tcasdisplayScreen.trafficDisplay.";
                frontEnd.Set(display + "cbonMi.SelectedIndex", 3);
                FrontEnd.Wait(() => (int)frontEnd.Get(display + "Traffic_Display.Annotations.Count") == 2, "the intruders not plotted", 10);
                Assert.NotEqual(frontEnd.Get(display + "Traffic_Display.Annotations.0.YPosition"), frontEnd.Get(display + "Traffic_Display.Annotations.1.YPosition"));
                frontEnd.AcknowledgeStart(mark);
                frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);

                frontEnd.Set("tcasScenario.chkRandomSpacing.Checked", true);
                frontEnd.Call("cmdDown_Click", null, null);
                frontEnd.Press("Save");
                file = frontEnd.FileViewer("tcas-scenario");
                frontEnd.Press("Reset");
                Assert.Equal(0, frontEnd.Get("tcasScenario.dataSetScenario.Tables.3.Rows.Count"));
                Assert.Equal("Ownship", frontEnd.Get("tcasScenario.cboWaypoints.SelectedItem"));
                Assert.Equal(-20.0, frontEnd.Get("tcasScenario.numPower.Value"));
                Assert.Equal(false, frontEnd.Get("tcasScenario.chkRandomSpacing.Checked"));
                Assert.Equal("Reset", frontEnd.Get("tcasScenario.dataSetScenario.Tables.0.Rows.0.ItemArray.27"));

                // the scenario saved before Reset and loaded back holds its two intruders, each with its values
                frontEnd.Press("Load");
                frontEnd.FileViewer(Path.GetFileName(file));
                Assert.Equal(2.0, frontEnd.Get("tcasScenario.numDynamic.Value"));
                frontEnd.Open("Main Menu");
                frontEnd.Open("Scenario Menu");
                frontEnd.Press("Intruders");
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 1.0);
                Assert.Equal(new object[] { 5.0, 3000.0 }, new[] { "tcasIntruder.numRange.Value", "tcasIntruder.numAltitude.Value" }.Select(frontEnd.Get));
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 2.0);
                Assert.Equal(new object[] { 10.0, 17.0 }, new[] { "tcasIntruder.numRange.Value", "tcasIntruder.numDF.Value" }.Select(frontEnd.Get));
            }
            finally
            {
                if (file != null) File.Delete(file);
                frontEnd.Open("Main Menu"); // the Scenario Menu opened again shows its first page
                frontEnd.Open("Scenario Menu");
                frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 0.0);
                frontEnd.Open("Main Menu");
            }
        }

        /// <summary>
        /// On the intruder screen, the second dynamic intruder given with the number pad a Velocity of 7 (its handler's field)
        /// and a Starting At of 8 (a field with no handler of its own) has them in its row and shows them again once chosen
        /// again, as its Override tapped (tapped again, it is off); an AOS field entered (AOSSLM 3) is its own column and
        /// leaves its Mode and Enable as they were; a static intruder's Range entered is in its row.
        /// </summary>
        [Fact]
        public void ValuesEnteredOnTheIntruderScreenAreTheDynamicOrStaticIntrudersAndShowAgain()
        {
            frontEnd.Open("Scenario Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 2.0);
            frontEnd.Set("panelMenu.Controls.pnl_Static Intruders.Controls.num_Static_Intruders.Value", 1.0);
            try
            {
                frontEnd.Press("Intruders");
                frontEnd.Set("panelMenu.Controls.pnl_Type.Controls.cbo_Type.SelectedItem", "Dynamic");
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 2.0);
                string row = "tcasScenario.dataSetScenario.Tables.3.Rows.1.ItemArray.";
                object[] modeAndEnable = new[] { row + "1", row + "2" }.Select(frontEnd.Get).ToArray();
                foreach (string tap in new[] { "tcasIntruder.numVelocity", "tpgeNumEntry.bnSeven", "tpgeNumEntry.bnEnter", "tcasIntruder.numStart", "tpgeNumEntry.bnEight", "tpgeNumEntry.bnEnter",
                    "tcasIntruder.numAOSSLM", "tpgeNumEntry.bnThree", "tpgeNumEntry.bnEnter", "tcasIntruder.chkOverrideRangeCal" })
                    frontEnd.Tap(tap);
                // Velocity (column 18), Starting At (3), Override (11) and AOSSLM (132), the Mode (1) and Enable (2) as they were
                Assert.Equal(new object[] { "7", "8", true, "3" }, new[] { "18", "3", "11", "132" }.Select(column => frontEnd.Get(row + column)));
                Assert.Equal(modeAndEnable, new[] { row + "1", row + "2" }.Select(frontEnd.Get));
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 1.0);
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 2.0);
                Assert.Equal(new object[] { 7.0, 8.0, true }, new[] { "tcasIntruder.numVelocity.Value", "tcasIntruder.numStart.Value", "tcasIntruder.chkOverrideRangeCal.Checked" }.Select(frontEnd.Get));
                frontEnd.Tap("tcasIntruder.chkOverrideRangeCal");
                Assert.Equal(false, frontEnd.Get(row + "11"));
                // the static intruder's Range (its column 8)
                frontEnd.Set("panelMenu.Controls.pnl_Type.Controls.cbo_Type.SelectedItem", "Static");
                frontEnd.Set("panelMenu.Controls.pnl_Intruder.Controls.num_Intruder.Value", 1.0);
                foreach (string tap in new[] { "tcasIntruder.numRange", "tpgeNumEntry.bnFive", "tpgeNumEntry.bnEnter" })
                    frontEnd.Tap(tap);
                Assert.Equal("5", frontEnd.Get("tcasScenario.dataSetScenario.Tables.2.Rows.0.ItemArray.8"));
            }
            finally
            {
                frontEnd.Open("Scenario Menu");
                frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 0.0);
                frontEnd.Set("panelMenu.Controls.pnl_Static Intruders.Controls.num_Static_Intruders.Value", 0.0);
                frontEnd.Open("Main Menu");
            }
        }

        /// <summary>
        /// The FEC Calculator run on an intruder's ADS-B message typed with a character that is not hex ends in its own
        /// catch with the button reading FEC Calculator again and the intruder page no longer being built, so the
        /// intruder's later field edits regenerate its messages.
        /// </summary>
        [Fact]
        public void AFECCalculatedOnAMessageThatIsNotHexLeavesTheIntruderPageEditable()
        {
            frontEnd.Open("Scenario Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 1.0);
            try
            {
                frontEnd.Press("Intruders");
                Assert.Equal(false, frontEnd.Get("CreatingIntruderPage"));
                frontEnd.Set("tcasIntruder.txtADSBMsg.Text", "8D4840D6202CC371C32CE057G0");
                frontEnd.Set("tcasIntruder.cmdFECCalculate.Text", "Calculating");
                Assert.Equal("FEC Calculator", frontEnd.Get("tcasIntruder.cmdFECCalculate.Text"));
                Assert.Equal(false, frontEnd.Get("CreatingIntruderPage"));
            }
            finally
            {
                frontEnd.Open("Scenario Menu");
                frontEnd.Set("panelMenu.Controls.pnl_Dynamic Intruders.Controls.num_Dynamic_Intruders.Value", 0.0);
                frontEnd.Open("Main Menu");
            }
        }
    }
}
