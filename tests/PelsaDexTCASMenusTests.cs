using System.Data;
using Xunit;

namespace Tests
{
    [Collection("FrontEnd")]
    public class PelsaDexTCASMenusTests
    {
        readonly FrontEnd frontEnd;

        public PelsaDexTCASMenusTests(FrontEnd frontEnd) { this.frontEnd = frontEnd; }

        void Shows(string menu, string screen, string dataSet)
        {
            Assert.Equal(menu, frontEnd.Get("txtMenuName.Text"));
            Assert.Equal(screen, frontEnd.Screen);
            Assert.True(frontEnd.Same("currentDataSet", dataSet), menu + ": " + dataSet);
        }

        /// <summary>
        /// Behind the key check (TCAS MAIN opened by name), each TCAS menu shows its screen with that screen's data
        /// set and Return walks back up the tree; the waypoints' Add key adds a waypoint to their grid and the
        /// receiver's Clear key empties the received data in its grid.
        /// </summary>
        [Fact]
        public void TheTCASMenusShowTheirScreensTheirCommandKeysReachTheScreensAndReturnWalksBackUp()
        {
            string[,] menus =
            {
                { "TCAS MAIN", "TPGETCASMain", "tcasmainScreen.dataSetTCASMain" },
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
            Shows("Waypoints Menu", "EVMENIAWaypoints", "tcasWaypoints.dataSetWaypoints");
            int waypoints = (int)frontEnd.Get("tcasWaypoints.dgdWaypoints.RowCount");
            frontEnd.Press("Add");
            Assert.Equal(waypoints + 1, frontEnd.Get("tcasWaypoints.dgdWaypoints.RowCount"));

            for (int i = 0; i < menus.GetLength(0); i++)
            {
                frontEnd.Open(menus[i, 0]);
                Shows(menus[i, 0], menus[i, 1], menus[i, 2]);
            }

            frontEnd.Call("cmdReturn_Click", null, null);
            Shows("Receiver Menu", "TPGETCASRcvr", "tcasrcvrScreen.dataSetTCASRcvd");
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
            Shows("TCAS MAIN", "TPGETCASMain", "tcasmainScreen.dataSetTCASMain");
            frontEnd.Call("cmdReturn_Click", null, null);
            Assert.Equal("Main Menu", frontEnd.Get("txtMenuName.Text"));
            Assert.Equal("EVMENIAVersions", frontEnd.Screen);
        }

        /// <summary>
        /// The own aircraft's latitude, changed with the Own Aircraft menu's key, is the own position the traffic
        /// display (opened from the scenario's menu) shows.
        /// </summary>
        [Fact]
        public void TheTrafficDisplayShowsTheOwnLatitudeSetOnTheOwnAircraftMenu()
        {
            frontEnd.Open("Own Aircraft Menu");
            Shows("Own Aircraft Menu", "TPGETCASOwnAircraft", "tcasOwnAirPosScreen.dataSetTCASOwnAir");
            frontEnd.Set("panelMenu.Controls.pnl_Latitude.Controls.num_Latitude.Value", 45.5);
            Assert.Equal(45.5, frontEnd.Get("tcasOwnAirPosScreen.numLatitude.Value"));
            Assert.Equal(45.5, frontEnd.Get("mytools.OwnLatitude"));
            frontEnd.Open("Traffic Display");
            Shows("Traffic Display", "TPGETCASDisplay", "tcasdisplayScreen.dataSetTCASDisplay");
            Assert.Equal(45.5, frontEnd.Get("tcasdisplayScreen.trafficDisplay.numLatitude.Value"));
        }
    }
}
