using Xunit;

namespace Tests
{
    [Collection("FrontEnd")]
    public class PelsaDexMLatMenusTests
    {
        readonly FrontEnd frontEnd;

        public PelsaDexMLatMenusTests(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        /// <summary>Each menu, opened from the Main Menu as the program's navigation opens it, shows its screen
        /// alone with that screen's data set current and sized to hold its fields, and Return brings back the menu above it.</summary>
        void Walk(params string[] menus)
        {
            for (int i = 0; i < menus.Length; i += 2)
            {
                frontEnd.Open("Main Menu");
                frontEnd.Open(menus[i]);
                Assert.True(frontEnd.Same("panelDisplay.Controls.0", menus[i + 1].Substring(0, menus[i + 1].IndexOf('.'))), menus[i] + " shows " + frontEnd.Screen);
                Assert.True(frontEnd.Same("currentDataSet", menus[i + 1]), menus[i] + "'s data set");
                frontEnd.HoldsItsFields(menus[i]);
                string parent = (string)frontEnd.Call("GetSoftKeyParentName", menus[i]);
                frontEnd.Call("cmdReturn_Click", null, null);
                Assert.Equal(parent, frontEnd.Get("txtMenuName.Text"));
            }
        }

        /// <summary>
        /// Behind the product key check, the UAT and multi-receiver menus and the DO-260 tests' menus open with
        /// their screens and data sets and Return walks back up; the DO-260 test's Reset key reaches the screen's
        /// handler, which resets the test and gives the key its idle caption back. A tap on the UAT settings' S mode
        /// opens the list picker on the UAT main's High Power; Low Power chosen there is written to the page (the
        /// front end holds the processor in low power, so nothing is sent), and High Power chosen back is sent to the
        /// kernel once it has answered the unit's versions.
        /// </summary>
        [Fact]
        public void TheUATAndDO260MenusShowTheirScreensAndTheTestResets()
        {
            Walk("UAT MAIN", "tpgeUAT.datasetUAT", "UAT Settings Menu", "uatSettingScreen.datasetTCASMenu",
                "UAT Receiving Station Menu", "tcasOwnAirPosScreen.dataSetTCASOwnAir", "UAT Scenario Menu", "tpgeUATScenario.dataSetScenario",
                "UAT Payload Fields Menu", "TPGEMLatUATADSBFields.dataSetTxFields", "Dynamic UAT Payload Fields Menu", "TPGEMLatDUATADSBFields.dataSetTxFields",
                "UAT-Specific Header Fields Menu", "tpgeUATGUplinkHeaderFields.dataSetTxFields", "Dynamic UAT Payload Frames Menu", "tpgeUATUPLinkAD.dataSetUATGUplink",
                "MULTI-RECEIVER MAIN", "tpgemulti.datasetMultiRx", "Multi-Receiver Settings Menu", "tpgemultiSettingScreen.datasetTCASMenu",
                "Multi-Receiver Own Aircraft Menu", "tcasOwnAirPosScreen.dataSetTCASOwnAir", "Multi-Receiver Receiver Menu", "tcasrcvrScreen.dataSetTCASRcvd",
                "Multi-Receiver Scope Menu", "tpgeMeasScope.dataSetScope", "Multi-Receiver Scenario Menu", "tpgemultiscenario.dataSetScenario",
                "Multi-Receiver 1090 Targets Menu", "tcasIntruder.dataSetIntruder", "Block Frame Details Menu", "tpgemultiBlockFrameFields.dataSetTxFields",
                "Multi-Receiver UAT Targets Menu", "tcasIntruder.dataSetIntruder", "Multi-Receiver 1030 Messages Menu", "tpgemulti1030.dataset1030",
                "Multi-Receiver Interrogation Menu", "tpgemulti1030.dataset1030", "Multi-Rx Add Message Menu", "transmitterScreen.dataSetTransmitter",
                "Multi-Rx Message Details Menu", "tcastxfieldsScreen.dataSetTxFields", "Multi-Receiver RTCA/DO-260 Tests", "tpgeTxDO260.datasetTxDO260",
                "PELRIZA RTCA/DO-260 Tests Menu", "tpgeTxDO260.datasetTxDO260");
            frontEnd.Open("PELRIZA RTCA/DO-260 Tests Menu");
            frontEnd.Press("Reset");
            Assert.Equal("Reset", frontEnd.Get("tpgeTxDO260.cmdReset.Text"));
            Assert.Equal("Reset", frontEnd.Get("panelMenu.Controls.cmd_Reset.Text"));

            byte[] versions = new byte[28];
            for (int i = 0; i < 26; i++) versions[i] = (byte)(i == 24 ? '2' : '1');
            frontEnd.Send(0x43, 0x0A, versions);
            FrontEnd.Wait(() => (bool)frontEnd.Get("VersionsAnswered"), "versions not answered");
            frontEnd.Open("UAT Settings Menu");
            frontEnd.Tap("uatSettingScreen.cboSMode");
            Assert.Equal("High Power", frontEnd.Get("tpgeListEntry.InitialItem"));
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", 0);
            frontEnd.Tap("tpgeListEntry.cmdOk");
            Assert.Equal("Low Power", frontEnd.Get("uatSettingScreen.datasetTCASMenu.Tables.0.Rows.0.ItemArray.12"));
            int mark = frontEnd.Sent;
            frontEnd.Tap("uatSettingScreen.cboSMode");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedIndex", 1);
            frontEnd.Tap("tpgeListEntry.cmdOk");
            frontEnd.Acknowledge(mark, "44 0C 01");
            FrontEnd.Wait(() => !(bool)frontEnd.Get("backWaitingForHighPwr.IsBusy"), "the power mode not acknowledged");
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// The PELRIZA DO-260 test started with its menu's Start key sends its features and its start to the kernel
        /// (60 86, 60 87) and, once sent, gives the screen's Start/Stop back; the key turned back stops it (60 88).
        /// </summary>
        [Fact]
        public void ThePELRIZADO260StartKeySendsItsTest()
        {
            frontEnd.Open("PELRIZA RTCA/DO-260 Tests Menu");
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "60 86");
            frontEnd.WaitFrame(mark, "60 87");
            FrontEnd.Wait(() => (bool)frontEnd.Get("tpgeTxDO260.chkStartStop.Enabled"), "the test not sent", 20);
            mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
            frontEnd.WaitFrame(mark, "60 88");
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// A latitude entered on the UAT Receiving Station menu (tapped, the number pad's 3 7 and Enter) is the own
        /// aircraft's and the traffic display's own position, as from TCAS MAIN; an address entered on the multi-receiver's
        /// Own Aircraft menu, its scenario open, is the own aircraft's Mode S address.
        /// </summary>
        [Fact]
        public void TheOwnPositionAndAddressEnteredOnTheReceivingStationMenusAreTheOwnAircrafts()
        {
            frontEnd.Open("UAT Receiving Station Menu");
            frontEnd.Tap("tcasOwnAirPosScreen.numLatitude");
            frontEnd.Tap("tpgeNumEntry.bnThree");
            frontEnd.Tap("tpgeNumEntry.bnSeven");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            Assert.Equal(37.0, frontEnd.Get("mytools.OwnLatitude"));
            Assert.Equal(37.0, frontEnd.Get("tcasdisplayScreen.trafficDisplay.numLatitude.Value"));
            frontEnd.Open("Multi-Receiver Scenario Menu");
            frontEnd.Open("Multi-Receiver Own Aircraft Menu");
            frontEnd.Tap("tcasOwnAirPosScreen.numModeSAA");
            frontEnd.Tap("tpgeNumEntry.bnSeven");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            Assert.Equal(7, frontEnd.Get("mytools.OwnModeSAA"));
            Assert.Equal("7", frontEnd.Get("tcasOwnAirPosScreen.dataSetTCASOwnAir.Tables.0.Rows.0.ItemArray.5").ToString());
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// Values entered as a user enters them are kept when their menu is opened again from the Main Menu: a phase on the
        /// 1090 Individual Message menu and its No Limit turned off, a time on the 1030 Message menu, the antenna power
        /// switch on the PELRIZA Settings, generator A's synth cal on the UAT Settings and a channel on the multi-receiver scenario.
        /// </summary>
        [Fact]
        public void ValuesEnteredOnThePELRIZAUATAndMultiReceiverScreensAreKeptWhenTheirMenuIsOpenedAgain()
        {
            frontEnd.Open("1090 Individual Message Menu");
            Enter("tpgeMLatOneShotMsg.numPhase");
            frontEnd.Tap("tpgeMLatOneShotMsg.chkNoLimit");
            frontEnd.Open("1030 Message Menu");
            Enter("tpgeMLat1030BlockMsg.numTime");
            frontEnd.Open("PELRIZA Settings Menu");
            Choose("pelrizaSettingScreen.cboAntennaPwrSwitch", "20 dB Amplifier");
            frontEnd.Open("UAT Settings Menu");
            frontEnd.Set("uatSettingScreen.swhSignalASynthCal.Value", true);
            frontEnd.Open("Multi-Receiver Scenario Menu");
            Choose("tpgemultiscenario.cboChannel", "1090 RX3");
            string[,] kept =
            {
                { "1090 Individual Message Menu", "tpgeMLatOneShotMsg.numPhase.Value", "7" }, { "1090 Individual Message Menu", "tpgeMLatOneShotMsg.chkNoLimit.Checked", "False" },
                { "1030 Message Menu", "tpgeMLat1030BlockMsg.numTime.Value", "7" }, { "PELRIZA Settings Menu", "pelrizaSettingScreen.cboAntennaPwrSwitch.SelectedItem", "20 dB Amplifier" },
                { "UAT Settings Menu", "uatSettingScreen.swhSignalASynthCal.Value", "True" }, { "Multi-Receiver Scenario Menu", "tpgemultiscenario.cboChannel.SelectedItem", "1090 RX3" },
            };
            for (int i = 0; i < kept.GetLength(0); i++)
            {
                frontEnd.Open("Main Menu");
                frontEnd.Open(kept[i, 0]);
                Assert.True(kept[i, 2] == frontEnd.Get(kept[i, 1]).ToString(), kept[i, 1] + " is " + frontEnd.Get(kept[i, 1]));
            }
            // in their columns: the antenna power switch, generator A's synth cal, the channel
            Assert.Equal("20 dB Amplifier", frontEnd.Get("pelrizaSettingScreen.datasetTCASMenu.Tables.0.Rows.0.ItemArray.14"));
            Assert.Equal(true, frontEnd.Get("uatSettingScreen.datasetTCASMenu.Tables.1.Rows.0.ItemArray.7"));
            Assert.Equal("1090 RX3", frontEnd.Get("tpgemultiscenario.dataSetScenario.Tables.0.Rows.0.ItemArray.41"));
            frontEnd.Open("Main Menu");
        }

        /// <summary>7 entered in a field with the number pad.</summary>
        void Enter(string field)
        {
            frontEnd.Tap(field);
            frontEnd.Tap("tpgeNumEntry.bnSeven");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
        }

        /// <summary>An item chosen in a list with the list picker.</summary>
        void Choose(string list, string item)
        {
            frontEnd.Tap(list);
            frontEnd.Set("tpgeListEntry.lstControl.SelectedItem", item);
            frontEnd.Tap("tpgeListEntry.cmdOk");
        }

        /// <summary>
        /// Behind the product key check, the UAT scenario's Start key sends the scenario to the kernel and, the send
        /// done, starts it; its Stop ends it. (Its targets' payloads are not sent with it: nothing fills the UAT
        /// dynamics list their frames, 53 A4, are built from.)
        /// </summary>
        [Fact]
        public void TheUATScenarioStartedWithItsKeyIsSentAndStarted()
        {
            frontEnd.Open("UAT Scenario Menu");
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "53 8B 27 10");
            frontEnd.AcknowledgeStart(mark);
            mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
            frontEnd.WaitFrame(mark, "53 8A");
            Assert.False((bool)frontEnd.Get("IsScenarioRunning"));

            // the channel's dynamic count stands for the receiver chosen in the Channel list: 3 entered for UAT RX1 is the
            // scenario's UAT RX1 count, and shows again when the screen is opened again
            frontEnd.Tap("tpgeUATScenario.cboChannel");
            frontEnd.Set("tpgeListEntry.lstControl.SelectedItem", "UAT RX1");
            frontEnd.Tap("tpgeListEntry.cmdOk");
            frontEnd.Tap("tpgeUATScenario.numDynamicChannel");
            frontEnd.Tap("tpgeNumEntry.bnThree");
            frontEnd.Tap("tpgeNumEntry.bnEnter");
            Assert.Equal(3.0, frontEnd.Get("tpgeUATScenario.dataSetScenario.Tables.0.Rows.0.ItemArray.33"));
            frontEnd.Open("Main Menu");
            frontEnd.Open("UAT Scenario Menu");
            Assert.Equal(3.0, frontEnd.Get("tpgeUATScenario.numDynamicChannel.Value"));
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// Behind the product key check, the PELRIZA menus open with their screens and data sets and Return walks
        /// back up; on the multilateration menu, No Limit turned off and Start send the block to the kernel: its
        /// attributes (frame period 1000, hit 1, miss 0, the screen's 1 transmission, no longer 0 for no limit)
        /// and its messages, then the block's start; the screen's Stop ends the run and the kernel's next
        /// message is still taken (the sending left no wait holding the command queue).
        /// </summary>
        [Fact]
        public void TheMLatMenusShowTheirScreensAndSendTheBlockSetUpThroughThem()
        {
            Walk("PELRIZA MAIN", "tpgemlat.datasetMLAT", "PELRIZA Settings Menu", "pelrizaSettingScreen.datasetTCASMenu",
                "MLat Settings Menu", "tmlatSettingScreen.datasetTCASMenu", "Receiving Station Menu", "tcasOwnAirPosScreen.dataSetTCASOwnAir",
                "PELRIZA Scope Menu", "tpgeMeasScope.dataSetScope", "PELRIZA Scenario Menu", "ttgMultilaterationScenario.dataSetScenario",
                "PELRIZA Multilateration Menu", "tpgeSMLat.dataSetSMLat", "Multilateration Block Transmission Menu", "tpgeSMLatB.dataSetSMLatBlock",
                "Multilateration Frame Details Menu", "tpgeSMLatBFields.dataSetTxFields", "Squitter Frame Fields Menu", "tpgeMLatMSSquitterDetails.dataSetTxFields",
                "DF Message Frame Fields Menu", "tpgeMLatOtherMSDetails.dataSetTxFields", "1090 Individual Message Menu", "tpgeMLatOneShotMsg.dataSetTransmitter",
                "Message Frame Details Menu", "tpgeMLatOneShotFrameDetails.dataSetTxFields", "1030 Message Menu", "tpgeMLat1030BlockMsg.dataSetTransmitter",
                "1030 Message Details Menu", "tpgeMLat1030BlockMsg.dataSetTransmitter");
            frontEnd.Open("PELRIZA Multilateration Menu");
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_No Limit.Controls.swh_No Limit.Value", false);
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "58 93 00 00 03 E8 01 00 00 01");
            frontEnd.WaitFrame(mark, "58 94 FF FF");
            frontEnd.WaitFrame(mark, "58 95 00 01");
            mark = frontEnd.Sent;
            frontEnd.Set("tpgeSMLat.chkStartStop.Checked", false); // the screen's own Stop ends the run
            frontEnd.WaitFrame(mark, "58 95 00 00");
            Assert.False((bool)frontEnd.Get("IsScenarioRunning"));
            frontEnd.Send(0x40, 0x01, new byte[] { 0x58, 0x96 });
            FrontEnd.Wait(() => (string)frontEnd.Get("cmdHexAcknowledgement") == "5896", "the kernel's next message not taken", 10);
            frontEnd.Open("Main Menu");
        }

        /// <summary>
        /// Behind the product key check, the multi-receiver scenario's interrogation type and PRF reach its 1030 message's
        /// table and its antenna switch turns; the scenario started with its Start key is sent to the kernel and
        /// started; stopped, it leaves the multi-receiver mode to be set again, and its main menu, opened next, sets the
        /// generators up from its screen:
        /// each generator's on/off and frequency, then the setup's suppression out, phase noise, receiver path and
        /// pulse width.
        /// </summary>
        [Fact]
        public void TheMultiReceiverScenarioStoppedHasItsGeneratorsSetUpFromItsScreen()
        {
            frontEnd.Open("Multi-Receiver Scenario Menu");
            frontEnd.Set("tpgemultiscenario.cboInterrType.SelectedItem", "Mode S");
            frontEnd.Set("tpgemultiscenario.numPRF.Value", 500.0);
            Assert.Equal("Mode S", frontEnd.Get("tpgemultiscenario.dataSetScenario.Tables.53.Rows.0.ItemArray.7"));
            Assert.Equal(500.0, frontEnd.Get("tpgemultiscenario.dataSetScenario.Tables.53.Rows.0.ItemArray.0"));
            frontEnd.Set("tpgemultiscenario.swhInterrAntenna.Value", true);
            int mark = frontEnd.Sent;
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", true);
            frontEnd.WaitFrame(mark, "44 0F 01");
            frontEnd.WaitFrame(mark, "53 8B 27 10");
            frontEnd.AcknowledgeStart(mark);
            frontEnd.Set("panelMenu.Controls.pnl_Start.Controls.swh_Start.Value", false);
            frontEnd.WaitFrame(mark, "53 8A");
            Assert.False((bool)frontEnd.Get("IsScenarioRunning"));
            mark = frontEnd.Sent;
            frontEnd.Open("MULTI-RECEIVER MAIN");
            for (int gen = 0; gen < 6; gen++)
                frontEnd.WaitFrame(mark, "54 87 0" + gen + " 00");
            frontEnd.WaitFrame(mark, "54 9E 00 00 00 64");
            frontEnd.WaitFrame(mark, "54 9F 00");
            frontEnd.Open("Main Menu");
        }
    }
}
