using System;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests
{
    [Collection("FrontEnd")]
    public class PelsaDexTransponderMenusTests
    {
        readonly FrontEnd frontEnd;

        public PelsaDexTransponderMenusTests(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        void Return() { frontEnd.Call("cmdReturn_Click", null, null); }

        /// <summary>
        /// Behind the key check (the transponder menus opened by name), each shows its screen with that screen's data
        /// set and Return walks back up the tree; on the SDX screen a test mode and an interrogation chosen with the
        /// soft keys and the test started send the SDX mode to the kernel, and the DSP's acknowledge is taken: a single
        /// interrogation (its mode and PRF) goes as its pulse bitmap, and the screen's controls come back once it is sent;
        /// an interrogation table goes as its block definition, with the entry enabled on the Interrogation Table screen. A tap
        /// on a list of the transponder screens (the scopes' included) opens the list picker on the list's value. A value entered
        /// as a user does reaches its data set: the transmitter's P1-P5 spacing, the SDX test mode chosen, and the SDX
        /// interrogation trigger offset, which is sent to the kernel.
        /// </summary>
        [Fact]
        public void TheTransponderMenusShowTheirScreensAndTheSDXTestModeIsSentAndAcknowledged()
        {
            string[,] menus =
            {
                { "Interrogation Pulse Settings Menu", "TPGEXPDRTx", "tpgeXPDRTx.datasetXPDRTx" },
                { "XPDR Interrogation Frame Details Menu", "TPGETCASTxFields", "tpgeXPDRTxIntrFields.dataSetTxFields" },
                { "Pulse Settings Menu", "TPGEXPDRTx", "tpgeXPDRTx.datasetXPDRTx" },
                { "Interrogation Definition Menu", "TPGEXPDRDBLInterr", "tpgeXPDRDBLInterr.dataSetDblInterr" },
                { "Interrogation Table Menu", "TPGEXPDRSDXITable", "tpgeXPDRSDXITable.dataSetITable" },
                { "Instrument Settings Menu", "TPGEXPDRSDX", "tpgeXPDRSDX.dataSetSDX" },
                { "Measured Pulse Menu", "TPGEXPDRSDX", "tpgeXPDRSDX.dataSetSDX" },
                { "Transponder Scope Menu", "rtcaScope", "tpgeMeasScope.dataSetScope" },
                { "Transponder Settings Menu", "TPGEXPDRSettings", "tpgeXPDRSettings.datasetXPDRMenu" },
                { "Summary Settings Menu", "TPGEXPDRSDXRxInfoSetup", "tpgeXPDRSDXRxInfoSetup.datasetSetup" },
            };
            for (int i = 0; i < menus.GetLength(0); i++)
            {
                frontEnd.Open(menus[i, 0]);
                frontEnd.Shows(menus[i, 0], menus[i, 1], menus[i, 2]);
            }
            Return();
            frontEnd.Shows("Receiver Summary Menu", "TPGEXPDRRInfo", "tpgeXPDRSDXRxInfo.datasetOwnAir");
            Return();
            frontEnd.Shows("Transponder Test Menu", "TPGEXPDRSDX", "tpgeXPDRSDX.dataSetSDX");
            Return();
            frontEnd.Shows("TXPDR MAIN", "TPGETransponder", "tpgeTransponder.dataSetXPDRMain");

            frontEnd.Open("Transponder Test Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Single Interrogation");
            frontEnd.Set("panelMenu.Controls.pnl_Interrogation.Controls.cbo_Interrogation.SelectedItem", "Mode A");
            frontEnd.Set("panelMenu.Controls.pnl_PRF.Controls.num_PRF.Value", 100.0);
            FrontEnd.Wait(() => (double)frontEnd.Get("tpgeXPDRSDX.numPRF.Value") == 100.0, "PRF not on the SDX screen", 10);
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "54 97");
            frontEnd.WaitFrame(mark, "54 96");
            frontEnd.WaitFrame(mark, "54 A3 00 00");
            FrontEnd.Wait(() => (bool)frontEnd.Get("tpgeXPDRSDX.grpTestMode.Enabled"), "the SDX controls not back once sent", 20);
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);

            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Interrogation Table");
            frontEnd.Set("panelMenu.Controls.pnl_Interrogation.Controls.cbo_Interrogation.SelectedItem", "Mode S");
            Assert.Equal("Mode S", frontEnd.Get("tpgeXPDRSDX.cboInterrType.SelectedItem"));
            frontEnd.Open("Interrogation Table Menu");
            Assert.Equal(1, frontEnd.Get("tpgeXPDRSDXITable.dgdTransmitter.Rows.Count"));
            frontEnd.Set("tpgeXPDRSDXITable.chkEnable.Checked", true);
            frontEnd.Open("Transponder Test Menu");
            mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "54 97");
            frontEnd.WaitFrame(mark, "54 96");
            frontEnd.Acknowledge(mark, "54 A3 00 02");
            FrontEnd.Wait(() => (string)frontEnd.Get("cmdHexAcknowledgement") == "54A3", "no acknowledge taken");
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
            Assert.False((bool)frontEnd.Get("tpgeXPDRSDX.chkStartStop.Checked"));

            // a tap on a screen's list opens the list picker on its value, Cancel leaves it; another port chosen with OK is the scope's too
            string[,] lists =
            {
                { "Single Interrogation Mode Menu", "tpgeXPDRTx.cboXPDRTxMode" }, { "Double Interrogation Menu", "tpgeXPDRDBLInterr.cboMode" },
                { "Transponder Test Menu", "tpgeXPDRSDX.cboTestMode" }, { "Transponder Test Menu", "tpgeXPDRSDX.measScope.cboPulseChar" },
                { "Interrogation Table Menu", "tpgeXPDRSDXITable.cboPMode" }, { "Transponder Scope Menu", "tpgeMeasScope.sourcesTrig" },
                { "Pulse Settings Menu", "tpgeXPDRTx.cboXPDRPulseLevel" },
            };
            for (int i = 0; i < lists.GetLength(0); i++)
            {
                frontEnd.Open(lists[i, 0]);
                frontEnd.Tap(lists[i, 1]);
                Assert.Equal("TPGEListBoxTouch", frontEnd.Get("panelDisplay.Controls.0.Child"));
                Assert.Equal(frontEnd.Get(lists[i, 1] + ".SelectedItem"), frontEnd.Get("tpgeListEntry.InitialItem"));
                frontEnd.Tap("tpgeListEntry.cmdCancel");
            }
            // a pulse spacing opens the number pad on itself
            frontEnd.Tap("tpgeXPDRTx.numXPDRTxPSP1P2");
            Assert.Equal("NumEntry", frontEnd.Get("panelDisplay.Controls.0"));
            Assert.True(frontEnd.Same("tpgeNumEntry.Target", "tpgeXPDRTx.numXPDRTxPSP1P2"));
            frontEnd.Tap("tpgeNumEntry.bnCancel");
            // the P1-P5 spacing entered on the number pad is the display row's PSP5
            frontEnd.Tap("tpgeXPDRTx.numXPDRTXPSP1P5");
            frontEnd.Tap("tpgeNumEntry.bnFour");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            Assert.Equal(4.0, frontEnd.Get("tpgeXPDRTx.datasetXPDRTx.Tables.0.Rows.0.ItemArray.74"));
            frontEnd.Open("Transponder Test Menu");
            frontEnd.Tap("tpgeXPDRSDX.Port");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", 2);
            frontEnd.Tap("tpgeListEntry.cmdOk");
            Assert.Equal(2, frontEnd.Get("tpgeXPDRSDX.measScope.Port.SelectedIndex"));
            // a test mode chosen in the picker is the display row's; the interrogation trigger offset entered (1) is sent with it, as (offset + 1) / 0.025 steps
            frontEnd.Tap("tpgeXPDRSDX.cboTestMode");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", 1);
            frontEnd.Tap("tpgeListEntry.cmdOk");
            Assert.Equal("Double Interrogation", frontEnd.Get("tpgeXPDRSDX.dataSetSDX.Tables.0.Rows.0.ItemArray.43"));
            mark = frontEnd.Sent;
            frontEnd.Tap("tpgeXPDRSDX.numInterrTriggerOffset");
            frontEnd.Tap("tpgeNumEntry.bnOne");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            frontEnd.WaitFrame(mark, "54 A8 00 50");
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// With the SDX's single interrogation running, a P1-P2 spacing entered (4) on the Single Interrogation Mode menu,
        /// its Start box checked, is sent at once in the interrogation's block definition (54 97, then 54 96 with 4 µs as 160
        /// steps). On the SDX screen the Top/Bottom switch turned and the Double and Interlace boxes tapped are kept in its
        /// display row (Antenna, DoubleI, Interlaced), the Scope Trigger box tapped sends the trigger setting with its flag
        /// (54 A8 80), and the Start box tapped stops the test and, with Double Interrogation chosen, starts the double test
        /// (54 A3 00 01) from the double interrogation's two interrogators.
        /// </summary>
        [Fact]
        public void TheSDXSwitchesAreKeptAndASpacingEnteredWhileTheTestRunsIsSent()
        {
            frontEnd.Open("Transponder Test Menu");
            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Single Interrogation");
            frontEnd.Set("panelMenu.Controls.pnl_Interrogation.Controls.cbo_Interrogation.SelectedItem", "Mode A");
            frontEnd.Set("panelMenu.Controls.pnl_PRF.Controls.num_PRF.Value", 100.0);
            FrontEnd.Wait(() => (double)frontEnd.Get("tpgeXPDRSDX.numPRF.Value") == 100.0, "PRF not on the SDX screen", 10);
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "54 96");
            FrontEnd.Wait(() => (bool)frontEnd.Get("tpgeXPDRSDX.grpTestMode.Enabled"), "the SDX controls not back once sent", 20);
            frontEnd.Open("Single Interrogation Mode Menu");
            frontEnd.Tap("tpgeXPDRTx.chkStartStop");
            mark = frontEnd.Sent;
            frontEnd.Tap("tpgeXPDRTx.numXPDRTxPSP1P2");
            frontEnd.Tap("tpgeNumEntry.bnFour");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            frontEnd.WaitFrame(mark, "54 97");
            Assert.StartsWith("54 96 C0 40 00 A0", frontEnd.WaitFrame(mark, "54 96"));
            frontEnd.Tap("tpgeXPDRTx.chkStartStop");
            frontEnd.Open("Transponder Test Menu");
            frontEnd.Tap("tpgeXPDRSDX.chkStartStop");
            Assert.False((bool)frontEnd.Get("tpgeXPDRSDX.chkStartStop.Checked"));

            frontEnd.Set("panelMenu.Controls.pnl_Test Mode.Controls.cbo_Test Mode.SelectedItem", "Double Interrogation");
            frontEnd.Set("tpgeXPDRSDX.swTopBottom.Value", true);
            frontEnd.Tap("tpgeXPDRSDX.chkDouble");
            frontEnd.Tap("tpgeXPDRSDX.chkInterlace");
            foreach (int column in new[] { 49, 75, 65 })
                Assert.Equal(true, frontEnd.Get("tpgeXPDRSDX.dataSetSDX.Tables.0.Rows.0.ItemArray." + column));
            mark = frontEnd.Sent;
            frontEnd.Tap("tpgeXPDRSDX.chkScopeTrigger");
            frontEnd.WaitFrame(mark, "54 A8 80");
            frontEnd.Tap("tpgeXPDRSDX.chkScopeTrigger");
            mark = frontEnd.Sent;
            frontEnd.Tap("tpgeXPDRSDX.chkStartStop");
            frontEnd.WaitFrame(mark, "54 A3 00 01");
            FrontEnd.Wait(() => (bool)frontEnd.Get("tpgeXPDRSDX.grpTestMode.Enabled"), "the SDX controls not back once sent", 20);
            frontEnd.Tap("tpgeXPDRSDX.chkStartStop");
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// Values entered as a user enters them are kept when their menu is opened again from the Main Menu: a PRF on the
        /// Interrogation Table (its page is filled from the SDX's table once, when it is made) and generator A's rise/fall
        /// on the DME Settings.
        /// </summary>
        [Fact]
        public void ValuesEnteredOnTheInterrogationTableAndTheDMESettingsAreKeptWhenTheirMenuIsOpenedAgain()
        {
            frontEnd.Open("Interrogation Table Menu");
            frontEnd.Tap("tpgeXPDRSDXITable.numPRF");
            frontEnd.Tap("tpgeNumEntry.bnSeven");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            frontEnd.Open("DME Settings Menu");
            frontEnd.Tap("dmeSettingScreen.cboSignalARiseFall");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedItem", "100/200");
            frontEnd.Tap("tpgeListEntry.cmdOk");
            frontEnd.Open("Main Menu");
            frontEnd.Open("Interrogation Table Menu");
            Assert.Equal(7.0, frontEnd.Get("tpgeXPDRSDXITable.numPRF.Value"));
            frontEnd.Open("Main Menu");
            frontEnd.Open("DME Settings Menu");
            Assert.Equal("100/200", frontEnd.Get("dmeSettingScreen.cboSignalARiseFall.SelectedItem"));
            Assert.Equal("100/200", frontEnd.Get("dmeSettingScreen.datasetXPDRMenu.Tables.1.Rows.0.ItemArray.6"));
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// On the Transponder Test Menu the burst's Start is neither shown nor pressed while the burst mode is off (the burst
        /// mode shows it, the test running enables it), so no burst starts outside the burst mode.
        /// </summary>
        [Fact]
        public void TheBurstStartIsNotOfferedOutsideTheBurstMode()
        {
            frontEnd.Open("Transponder Test Menu");
            Assert.False((bool)frontEnd.Get("tpgeXPDRSDX.chkBurst.Checked"));
            Assert.False((bool)frontEnd.Get("tpgeXPDRSDX.swhBurst.Visible"));
            Assert.False((bool)frontEnd.Get("tpgeXPDRSDX.swhBurst.Enabled"));
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// The DME menus show their screens with their data sets and Return walks back up; on the DME test screen a
        /// channel chosen with its soft key is sent to the kernel (the Tx frequency asked for channel 20X), once the
        /// kernel has answered the unit's versions and the DSP the Tx frequency asked before it, which the screen shows; the
        /// screen's SDX queries are answered and start nothing.
        /// </summary>
        [Fact]
        public void TheDMEMenusShowTheirScreensAndAChannelChosenIsSentToTheKernel()
        {
            byte[] versions = new byte[28];
            for (int i = 0; i < 24; i++) versions[i] = (byte)'1';
            versions[24] = (byte)'2'; versions[25] = (byte)'1';
            int mark = frontEnd.Sent;
            frontEnd.Send(0x43, 0x0A, versions);
            FrontEnd.Wait(() => (bool)frontEnd.Get("VersionsAnswered"), "versions not answered");

            frontEnd.Open("DME Settings Menu");
            frontEnd.Shows("DME Settings Menu", "TPGEXPDRSettings", "dmeSettingScreen.datasetXPDRMenu");
            frontEnd.Open("DME Scope Menu");
            frontEnd.Shows("DME Scope Menu", "rtcaScope", "tpgeMeasScope.dataSetScope");
            frontEnd.Open("DME Pulse Menu");
            frontEnd.Shows("DME Pulse Menu", "TPGEDMETx", "tpgeDMETx.datasetDMETx");
            Return();
            frontEnd.Shows("DME Test Menu", "TPGEDMETx", "tpgeDMETx.datasetDMETx");
            frontEnd.WaitFrame(mark, "59 03 00 00");
            frontEnd.Send(0x59, 0x03, new byte[] { 0x27, 0x9A });
            FrontEnd.Wait(() => !(bool)frontEnd.Get("backDMETxFreq.IsBusy"), "the Tx frequency's answer not taken");
            Assert.Equal(1013.8, (double)frontEnd.Get("tpgeDMETx.numFreq.Value"), 1);
            mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Channel.Controls.num_Channel.Value", 20.0);
            frontEnd.WaitFrame(mark, "59 03 13 00");
            frontEnd.Send(0x59, 0x03, new byte[] { 0x27, 0xA0 });
            FrontEnd.Wait(() => !(bool)frontEnd.Get("backDMETxFreq.IsBusy"), "the Tx frequency's answer not taken");

            // SDX queries on the DME test screen: the acceleration query sent as the other SDX queries are, its number (33)
            // and "SDX" only, is answered (C3 01 "ACCELERATION="); the X/Y toggle query (50) is answered and, a query
            // only, leaves the DME stopped.
            Assert.False((bool)frontEnd.Get("tpgeDMETx.chkStartStop.Checked"));
            mark = frontEnd.Sent;
            frontEnd.Call("DME_SetControls", (byte)6, Encoding.ASCII.GetBytes("33,SDX"));
            frontEnd.WaitFrame(mark, "C3 01 " + BitConverter.ToString(Encoding.ASCII.GetBytes("ACCELERATION=")).Replace('-', ' '));
            frontEnd.Call("DME_SetControls", (byte)6, Encoding.ASCII.GetBytes("50"));
            frontEnd.WaitFrame(mark, "C3 01 " + BitConverter.ToString(Encoding.ASCII.GetBytes("MODE=")).Replace('-', ' '));
            Assert.False((bool)frontEnd.Get("tpgeDMETx.chkStartStop.Checked"));
            Return();
            frontEnd.Shows("DME MAIN", "TPGEDME", "tpgeDME.datasetDME");
        }
    }
}
