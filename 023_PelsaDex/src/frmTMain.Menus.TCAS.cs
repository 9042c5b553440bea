// frmTMain's menus: the TCAS area's screens, each created when its menu is first opened, with its data set.
using System.Collections;
using System.Data;
using System.Windows.Forms;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// A scenario screen's first rows, one in each table, but its intruders, ground stations (and their interrogations)
        /// and video blocks, lists empty until their counts are set.
        /// </summary>
        private void CreateScenarioInitialRows(TPGEScenario scenario)
        {
            // The first row is made in every table. Then the five list tables are emptied by
            // casting each enum value to a table index, so the enum's order must match the order
            // of the tables in dataSetScenario.
            CreateInitialRow(scenario.dataSetScenario);
            foreach (eTPGEScenarioDataset list in new[] { eTPGEScenarioDataset.Statics, eTPGEScenarioDataset.Dynamics, eTPGEScenarioDataset.GndStations, eTPGEScenarioDataset.GndInterrogation, eTPGEScenarioDataset.VTBlocks })
                scenario.dataSetScenario.Tables[(int)list].Clear();
        }

        /// <summary>
        /// The screen a menu of this area shows (null when the display is not this area's): created as the code
        /// creates it elsewhere when still null, its data set made the current one; a field-detail menu's keys are
        /// built from the screen whose button opens it, when that screen exists.
        /// </summary>
        private Control TCASMenuScreen(string menu, string display, string cmdname, ref ArrayList keys)
        {
            // Every branch here returns through TCASScreen, which sets currentDataSet. The menu
            // argument is never read here. cmdname is read only by the intruder and waypoints
            // screens.
            switch (display)
            {
                case "tcasmainScreen":
                    // The main page is created on every visit. The return line reads
                    // tcasmainScreen's data set, so this call must leave that field set.
                    CreateTTGTCASMainPage();
                    // The own position and a scenario's intruders are written to the traffic display as soon as they change.
                    CreateTCASDisplayPage();
                    return TCASScreen(tcasmainScreen, tcasmainScreen.dataSetTCASMain);
                case "tcasdisplayScreen":
                    // The display page's set-up is null-guarded inside CreateTCASDisplayPage, so
                    // opening this screen again keeps its rows.
                    CreateTCASDisplayPage();
                    return TCASScreen(tcasdisplayScreen, tcasdisplayScreen.dataSetTCASDisplay);
                case "tcasScenario":
                    if (tcasScenario == null)
                    {
                        InitializeTPGEScenarioControlEvents();
                        CreateScenarioInitialRows(tcasScenario);
                    }
                    // This is set on every visit, not only the first, so the receiver screen's
                    // later set-up reads this scenario's fruit check box.
                    currentScenario = tcasScenario;
                    return TCASScreen(tcasScenario, tcasScenario.dataSetScenario);
                // cmdname must not be null because its Length is read. When the first two tests
                // pass, the entry for previousMenu in collectionDisplayByMenu must exist, since
                // ToString is called on it. The waypoints are folded back before
                // CreateIntruderPage(true) runs, and that call runs on every visit.
                case "tcasIntruder":
                    if (tcasIntruder == null)
                    {
                        InitializeEVMENIAIntruderControlEvents();
                        CreateInitialRow(tcasIntruder.dataSetIntruder);
                    }
                    // back from its waypoints, the intruder's waypoints are the rows left in their grid
                    if (cmdname.Length == 0 && tcasWaypoints != null && collectionDisplayByMenu[previousMenu].ToString() == "tcasWaypoints")
                        UpdateIntruderWaypoints();
                    CreateIntruderPage(true);
                    return TCASScreen(tcasIntruder, tcasIntruder.dataSetIntruder);
                case "tcasWaypoints":
                    // The grid is refilled only when a key opened the screen and the intruder
                    // screen exists. The type passed is null when no type is selected, through the
                    // ?. operator. Returning without a command leaves the grid as it was.
                    if (tcasWaypoints == null)
                    {
                        InitializeTPGEWaypointsControlEvents();
                        CreateInitialRow(tcasWaypoints.dataSetWaypoints);
                    }
                    // opened by the intruder's key, its grid shows that intruder's waypoints
                    if (cmdname.Length > 0 && tcasIntruder != null)
                        PopulateWaypointsGrid((int)tcasIntruder.numIntruder.Value, tcasIntruder.cboType.SelectedItem?.ToString());
                    return TCASScreen(tcasWaypoints, tcasWaypoints.dataSetWaypoints);
                case "tcasGndStation":
                    // The ground station page is created by a call on every visit, and that call
                    // must leave tcasGndStation set.
                    CreateGndStationPage();
                    return TCASScreen(tcasGndStation, tcasGndStation.dataSetGndStation);
                case "tcasSVTVideoBlock":
                    // The video block screen is set up once. Later visits keep the blocks already
                    // entered.
                    if (tcasSVTVideoBlock == null)
                    {
                        InitializeSVTVideoBlocksControlEvents();
                        CreateInitialRow(tcasSVTVideoBlock.dataSetVTs);
                    }
                    return TCASScreen(tcasSVTVideoBlock, tcasSVTVideoBlock.dataSetVTs);
                case "tcasVTWaypoints":
                    if (tcasVTWaypoints == null)
                    {
                        InitializeTPGEVTWaypointsControlEvents();
                        CreateInitialRow(tcasVTWaypoints.dataSetWaypoints);
                    }
                    return TCASScreen(tcasVTWaypoints, tcasVTWaypoints.dataSetWaypoints);
                case "tcasrcvrScreen":
                    // The controls take their settings only when the screen is first created.
                    // Later changes to logging, to the scenario or to the release are not passed
                    // in on later visits through this path.
                    if (tcasrcvrScreen == null)
                    {
                        InitializeTPGERcvrControlEvents();
                        CreateInitialRow(tcasrcvrScreen.dataSetTCASRcvd);
                        // With no scenario yet, the fruit argument is true. The 7000 and 5000
                        // release checks are joined into one flag, and the RGS and ATC checks are
                        // each passed on their own.
                        tcasrcvrScreen.InitializeControls(IsDataLogging, currentScenario != null ? !currentScenario.chkReplyIntFruits.Checked : true, GetRcvrSceType(), RcvrTimeStampMode, mytools.IsTTG7000(TxReleaseNumber) || mytools.IsTTG5000(TxReleaseNumber), mytools.IsRGS2000NG(TxReleaseNumber), mytools.IsATC5000NG(TxReleaseNumber));
                    }
                    return TCASScreen(tcasrcvrScreen, tcasrcvrScreen.dataSetTCASRcvd);
                case "transmitterScreen":
                    if (transmitterScreen == null)
                    {
                        InitializeTransmitterScreenControlEvents();
                        CreateInitialRow(transmitterScreen.dataSetTransmitter);
                    }
                    return TCASScreen(transmitterScreen, transmitterScreen.dataSetTransmitter);
                case "tpgeMeasScope":
                    // The scope screen gets no first row. currentScope is set on every visit so
                    // that it points at this screen.
                    if (tpgeMeasScope == null)
                        InitializeTPGEMeasScopeControlEvents();
                    currentScope = tpgeMeasScope;
                    return TCASScreen(tpgeMeasScope, tpgeMeasScope.dataSetScope);
                case "tcasOwnAirPosScreen":
                    CreateTPGETCASOwnAircraft();
                    CreateTCASDisplayPage(); // the own position entered is written to the traffic display
                    return TCASScreen(tcasOwnAirPosScreen, tcasOwnAirPosScreen.dataSetTCASOwnAir);
                case "tpge429Config":
                    if (tpge429Config == null)
                    {
                        InitializeTPGETCAS429ConfigControlEvents();
                        CreateInitialRow(tpge429Config.dataSet429Config);
                    }
                    return TCASScreen(tpge429Config, tpge429Config.dataSet429Config);
                case "tcasSettingScreen":
                    CreateTTGTCASSettingsPage();
                    return TCASScreen(tcasSettingScreen, tcasSettingScreen.datasetTCASMenu);
                case "tcasATGMode":
                    if (tcasATGMode == null)
                    {
                        InitializeTPGEATGModeControlEvents();
                        CreateInitialRow(tcasATGMode.dataSetTGMode);
                        // The own aircraft is set only once, after the first row exists. Later
                        // visits don't set it again, and the RTCA and simulation modes below
                        // follow the same rule.
                        ABTG_SetOwnAircraft();
                    }
                    return TCASScreen(tcasATGMode, tcasATGMode.dataSetTGMode);
                case "tcasRTCAMode":
                    if (tcasRTCAMode == null)
                    {
                        InitializeTPGERTCAModeControlEvents();
                        CreateInitialRow(tcasRTCAMode.dataSetRTCAMode);
                        RTCA_SetOwnAircraft();
                    }
                    return TCASScreen(tcasRTCAMode, tcasRTCAMode.dataSetRTCAMode);
                case "tpgeSimMode":
                    if (tpgeSimMode == null)
                    {
                        InitializeTPGESimModeControlEvents();
                        CreateInitialRow(tpgeSimMode.dataSetSIMMode);
                        Simula_SetOwnAircraft();
                    }
                    return TCASScreen(tpgeSimMode, tpgeSimMode.dataSetSIMMode);
                // The fruit table is set up once, and its data set becomes current on every visit.
                case "tpgeSFruitTable":
                    if (tpgeSFruitTable == null)
                    {
                        InitializeTPGESFruitControlEvents();
                        CreateInitialRow(tpgeSFruitTable.dataSetSFruits);
                    }
                    return TCASScreen(tpgeSFruitTable, tpgeSFruitTable.dataSetSFruits);
                case "tpgeTxDO260":
                    if (tpgeTxDO260 == null)
                    {
                        InitializeTPGETxDO260ControlEvents();
                        CreateInitialRow(tpgeTxDO260.datasetTxDO260);
                    }
                    return TCASScreen(tpgeTxDO260, tpgeTxDO260.datasetTxDO260);
                case "tpgeTxDO260Gens":
                    if (tpgeTxDO260Gens == null)
                    {
                        InitializeTPGETxDO260GensControlEvents();
                        CreateInitialRow(tpgeTxDO260Gens.datasetTxDO260Gens);
                        // The first row is made before the mask table is emptied, so every other
                        // table keeps its first row.
                        tpgeTxDO260Gens.datasetTxDO260Gens.Tables["Mask"].Clear(); // its masks are a list, read from the masks' database
                        // Its controls first take their row's values as a page being filled: the path list is bound before
                        // the generator list, whose selection its handler reads, so the handlers write nothing meanwhile.
                        tpgeTxDO260Gens.LoadingPage = true;
                        tpgeTxDO260Gens.BindingContext = BindingContext;
                        // LoadingPage is reset right after binding so that later edits reach the
                        // handlers again.
                        tpgeTxDO260Gens.LoadingPage = false;
                    }
                    return TCASScreen(tpgeTxDO260Gens, tpgeTxDO260Gens.datasetTxDO260Gens);
                // The field-detail screens: their keys are the fields of the message selected on the screen that opens them.
                case "tpgeTxDO260FrameDetails":
                    if (tpgeTxDO260FrameDetails == null)
                    {
                        InitializeTPGETxDO260FrameFieldsScreenControlEvents();
                        CreateInitialRow(tpgeTxDO260FrameDetails.dataSetTxFields);
                    }
                    // These keys are rebuilt on every visit with no check on the opener, unlike
                    // the fields screens below.
                    keys = CreateTxDO260FieldsDetailSoftkeys();
                    return TCASScreen(tpgeTxDO260FrameDetails, tpgeTxDO260FrameDetails.dataSetTxFields);
                case "tcastxfieldsScreen":
                    if (tcastxfieldsScreen == null)
                    {
                        InitializeTransmitterFieldsScreenControlEvents();
                        CreateInitialRow(tcastxfieldsScreen.dataSetTxFields);
                    }
                    keys = CreateFieldsDetailSoftkeys();
                    return TCASScreen(tcastxfieldsScreen, tcastxfieldsScreen.dataSetTxFields);
                case "tcasrxfieldsScreen":
                    if (tcasrxfieldsScreen == null)
                    {
                        InitializeRcvdFieldsScreenControlEvents();
                        CreateInitialRow(tcasrxfieldsScreen.dataSetTxFields);
                    }
                    keys = CreateRxFieldsDetailSoftkeys();
                    return TCASScreen(tcasrxfieldsScreen, tcasrxfieldsScreen.dataSetTxFields);
                case "tcasModeSSquitterME":
                    if (tcasModeSSquitterME == null)
                    {
                        InitializeModeSSquitterMEFieldsScreenControlEvents();
                        CreateInitialRow(tcasModeSSquitterME.dataSetTxFields);
                    }
                    // The keys are built only when the squitter screen that opens this one exists.
                    // Otherwise the caller's keys stay as they were, and the cases after this one
                    // keep the same rule with their own openers.
                    if (tcasModeSSquitter != null)
                        keys = CreateMEFieldsDetailSoftkeys();
                    return TCASScreen(tcasModeSSquitterME, tcasModeSSquitterME.dataSetTxFields);
                case "tcasBDSRegisterMV":
                    if (tcasBDSRegisterMV == null)
                    {
                        InitializeModeSSquitterMVFieldsScreenControlEvents();
                        CreateInitialRow(tcasBDSRegisterMV.dataSetTxFields);
                    }
                    if (tcasBDSRegisters != null)
                        keys = CreateMVFieldsDetailSoftkeys();
                    return TCASScreen(tcasBDSRegisterMV, tcasBDSRegisterMV.dataSetTxFields);
                case "tcasCoordinationMU":
                    if (tcasCoordinationMU == null)
                    {
                        InitializeCoordinationMUFieldsScreenControlEvents();
                        CreateInitialRow(tcasCoordinationMU.dataSetTxFields);
                    }
                    if (tcasCoordinations != null)
                        keys = CreateMUFieldsDetailSoftkeys();
                    return TCASScreen(tcasCoordinationMU, tcasCoordinationMU.dataSetTxFields);
                case "tcasBroadcastMU":
                    if (tcasBroadcastMU == null)
                    {
                        InitializeBroadcastMUFieldsScreenControlEvents();
                        CreateInitialRow(tcasBroadcastMU.dataSetTxFields);
                    }
                    if (tcasBroadcasts != null)
                        keys = CreateBMUFieldsDetailSoftkeys();
                    return TCASScreen(tcasBroadcastMU, tcasBroadcastMU.dataSetTxFields);
                case "tcasDF16ReplyMV":
                    if (tcasDF16ReplyMV == null)
                    {
                        InitializeDF16ReplyMVFieldsScreenControlEvents();
                        CreateInitialRow(tcasDF16ReplyMV.dataSetTxFields);
                    }
                    if (tcasDF16Replies != null)
                        keys = CreateRMVFieldsDetailSoftkeys();
                    return TCASScreen(tcasDF16ReplyMV, tcasDF16ReplyMV.dataSetTxFields);
                case "tcasOSsFields":
                    if (tcasOSsFields == null)
                    {
                        InitializeOSFieldsScreenControlEvents();
                        CreateInitialRow(tcasOSsFields.dataSetTxFields);
                    }
                    if (tcasOSs != null)
                        keys = CreateOSDataFieldsDetailSoftkeys();
                    return TCASScreen(tcasOSsFields, tcasOSsFields.dataSetTxFields);
                case "tcasGndIFrameDetails":
                    if (tcasGndIFrameDetails == null)
                    {
                        InitializeGndIMAFieldsScreenControlEvents();
                        CreateInitialRow(tcasGndIFrameDetails.dataSetTxFields);
                    }
                    if (tcasGndInterrogation != null)
                        keys = CreateIFrameFieldsDetailSoftkeys();
                    return TCASScreen(tcasGndIFrameDetails, tcasGndIFrameDetails.dataSetTxFields);
            }
            // Any display outside this area returns null, with currentDataSet and keys unchanged.
            return null;
        }

        /// <summary>The screen, its data set made the current one.</summary>
        private Control TCASScreen(Control screen, DataSet data)
        {
            // Every branch of TCASMenuScreen passes through here, so in that method the current
            // data set always matches the screen returned.
            currentDataSet = data;
            return screen;
        }

        /// <summary>
        /// After the first call sets up tcasdisplayScreen, later calls do nothing. That lets the
        /// main, own-position and scenario screens call it on every visit.
        /// </summary>
        public void CreateTCASDisplayPage()
        {
            if (tcasdisplayScreen is null)
            {
                InitializeTPGETCASDisplayControlEvents();

                // The display's first row is made only after the initialize call has assigned
                // tcasdisplayScreen, which this line reads.
                CreateInitialRow(tcasdisplayScreen.dataSetTCASDisplay);
            }
        }
    }
}
