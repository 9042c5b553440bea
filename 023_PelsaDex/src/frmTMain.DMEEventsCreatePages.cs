/*
 * This part of the main form builds its pages lazily. Each Create method checks its page field for
 * null, and only then wires the page's events to handler methods on this form, gives the page's
 * data set its first row through CreateInitialRow, and runs any setup that page needs. Several
 * main pages then check a DoTTG7000…Mode flag and WhichEProcessor on every call, not just the
 * first, and switch the device into that mode when both match. The settings pages raise
 * LoadingPage around handing over the form's BindingContext. The DME transmit and TG connections
 * pages are wired by separate methods that build their page objects on every call.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.ServiceModel;
using System.Security.Permissions;

namespace PelsaDex
{
public partial class frmTMain
{

    /// <summary>
    /// This method has no null check of its own, so each call builds a fresh page on myContainer
    /// and wires that one. The previous tpgeDMETx object, if any, keeps the handlers it was given.
    /// </summary>
    private void InitializeTPGEDMETxControlEvents()
    {
        tpgeDMETx = new AlvaLor.TPGEDMETx(myContainer);

        // Each event of the page gets exactly one handler on this form, so every change made on
        // the page ends up in a method of frmTMain.
        tpgeDMETx.EventDMEChannelOnSelectedIndexChanged += HandleEventDMEChannelOnSelectedIndexChanged;
        tpgeDMETx.EventDMESyncOnSelectedIndexChanged += HandleEventDMESyncOnSelectedIndexChanged;
        tpgeDMETx.EventDMEChannelValueOnAfterChangeValue += HandleEventDMEChannelValueOnAfterChangeValue;
        tpgeDMETx.EventDMEFreqOffsetOnAfterChangeValue += HandleEventDMEFreqOffsetOnAfterChangeValue;
        tpgeDMETx.EventDMEP2PosOnAfterChangeValue += HandleEventDMEP2PosOnAfterChangeValue;
        tpgeDMETx.EventDMEPWidthOnAfterChangeValue += HandleEventDMEPWidthOnAfterChangeValue;
        tpgeDMETx.EventDMEPowerOnAfterChangeValue += HandleEventDMEPowerOnAfterChangeValue;
        tpgeDMETx.EventDMESquitterOnAfterChangeValue += HandleEventDMESquitterOnAfterChangeValue;
        tpgeDMETx.EventDMEReplyOnAfterChangeValue += HandleEventDMEReplyOnAfterChangeValue;
        tpgeDMETx.EventDMEEchoOnCheckedChanged += HandleEventDMEEchoOnCheckedChanged;
        tpgeDMETx.EventDMEEchoPwrOnAfterChangeValue += HandleEventDMEEchoPwrOnAfterChangeValue;
        tpgeDMETx.EventDMERangeOnAfterChangeValue += HandleEventDMERangeOnAfterChangeValue;
        tpgeDMETx.EventDMEVelocityOnAfterChangeValue += HandleEventDMEVelocityOnAfterChangeValue;
        tpgeDMETx.EventDMEAccelerationOnAfterChangeValue += HandleEventDMEAccelerationOnAfterChangeValue;
        tpgeDMETx.EventDMENormalOnSelectedIndexChanged += HandleEventDMENormalOnSelectedIndexChanged;
        tpgeDMETx.EventDMEDirectionOnSelectedIndexChanged += HandleEventDMEDirectionOnSelectedIndexChanged;
        tpgeDMETx.EventDMEIdentOnSelectedIndexChanged += HandleEventDMEIdentOnSelectedIndexChanged;
        tpgeDMETx.EventDMEIdentCodeOnTextChanged += HandleEventDMEIdentCodeOnTextChanged;
        tpgeDMETx.EventDMEDotTimeOnAfterChangeValue += HandleEventDMEDotTimeOnAfterChangeValue;
        tpgeDMETx.EventDMEDashTimeOnAfterChangeValue += HandleEventDMEDashTimeOnAfterChangeValue;
        tpgeDMETx.EventDMESpaceTimeOnAfterChangeValue += HandleEventDMESpaceTimeOnAfterChangeValue;
        tpgeDMETx.EventDMECharSpaceOnAfterChangeValue += HandleEventDMECharSpaceOnAfterChangeValue;
        tpgeDMETx.EventDMECodeRateOnAfterChangeValue += HandleEventDMECodeRateOnAfterChangeValue;
        tpgeDMETx.EventDMEPulseCharOnSelectedIndexChanged += HandleEventDMEPulseCharOnSelectedIndexChanged;
        tpgeDMETx.EventDMETriggerLevelOnAfterChangeValue += HandleEventDMETriggerLevelOnAfterChangeValue;
        tpgeDMETx.EventDMECabLossOnAfterChangeValue += HandleEventDMECabLossOnAfterChangeValue;
        tpgeDMETx.EventDMECabLossBotAfterChangeValue += HandleEventDMECabLossBotAfterChangeValue;
        tpgeDMETx.EventDMESuppressionOutOnCheckedChanged += HandleEventDMESuppressionOutOnCheckedChanged;
        tpgeDMETx.EventDMESuppresionPercOnAfterChangeValue += HandleEventDMESuppresionPercOnAfterChangeValue;
        tpgeDMETx.EventDMELoadOnTextChanged += HandleEventDMELoadOnTextChanged;
        tpgeDMETx.EventDMEResetOnTextChanged += HandleEventDMEResetOnTextChanged;
        tpgeDMETx.EventDMESaveOnTextChanged += HandleEventDMESaveOnTextChanged;
        tpgeDMETx.EventDMEStartStopOnCheckedChanged += HandleEventDMEStartStopOnCheckedChanged;
        tpgeDMETx.EventDMEChannelXYOnAfterChangeValue += HandleEventDMEChannelXYOnAfterChangeValue;
        tpgeDMETx.EventDMEFreqOnAfterChangeValue += HandleEventDMEFreqOnAfterChangeValue;
        tpgeDMETx.EventDMEIdentCodeOnValidated += HandleEventDMEIdentCodeOnValidated;
        tpgeDMETx.EventDMESelfInterrogationOnCheckedChanged += HandleEventDMESelfInterrogationOnCheckedChanged;
        tpgeDMETx.EventDMEEqualizerOnCheckedChanged += HandleEventDMEEqualizerOnCheckedChanged;
        tpgeDMETx.EventDMEChannelOnRangeChanged += HandleEventDMEChannelOnRangeChanged;


        // These events belong to the scope control embedded in the page. measScope must already
        // exist when the page's constructor returns, or the first of these lines throws a
        // NullReferenceException.
        tpgeDMETx.measScope.scope_measurement_switched += HandleScopeMeasurementSwitched;
        tpgeDMETx.measScope.enabledCh1 += HandleEnabledCh1;
        tpgeDMETx.measScope.enabledCh2 += HandleEnabledCh2;
        tpgeDMETx.measScope.sourceSelectedTrig += HandleSourceSelectedTrig;
        tpgeDMETx.measScope.sourceSelectedCh1 += HandleSourceSelectedCh1;
        tpgeDMETx.measScope.sourceSelectedCh2 += HandleSourceSelectedCh2;
        tpgeDMETx.measScope.normal_single_switched += HandleNormalSingleSwitched;
        tpgeDMETx.measScope.rising_falling_switched += HandleRisingFallingSwitched;
        tpgeDMETx.measScope.ssmpleFreqChanged += HandleSsmpleFreqChanged;
        tpgeDMETx.measScope.Top_Bottom_switched += HandleTopBottomSwitched;
        tpgeDMETx.measScope.trigLevelChanged += HandleTrigLevelChanged;
        tpgeDMETx.measScope.single_shot += HandleSingleShot;
        tpgeDMETx.measScope.EventTriggerOnTextChanged += HandleEventTriggerOnTextChanged;
        tpgeDMETx.measScope.EventClearCh2OnTextChanged += HandleEventClearCh2OnTextChanged;
        tpgeDMETx.measScope.EventClearCh1OnTextChanged += HandleEventClearCh1OnTextChanged;
        tpgeDMETx.measScope.EventSignalTestOnCheckedChanged += HandleEventSignalTestOnCheckedChanged;
        tpgeDMETx.measScope.EventSyncModeOnStateChanged += HandleEventSyncModeOnStateChanged;
        tpgeDMETx.measScope.EventATETriggerSourceOnSelectedIndexChanged += HandleEventATETriggerSourceOnSelectedIndexChanged;
        tpgeDMETx.measScope.EventPortsOnSelectedIndexChanged += HandleEventPortsOnSelectedIndexChanged;
        tpgeDMETx.measScope.EventMeasurementsOnSelectedIndexChanged += HandleEventMeasurementsOnSelectedIndexChanged;
        tpgeDMETx.measScope.EventPulseCharOnSelectedIndexChanged += HandleEventPulseCharOnSelectedIndexChanged;
        // The block-count event is the one subscription here whose handler name doesn't follow the
        // Handle-plus-event-name pattern.
        tpgeDMETx.measScope.blkCntChanged += HandleEventSetNumberBlocks;
        tpgeDMETx.measScope.EventScopeWSOnValueChanged += HandleEventScopeWSOnValueChanged;
        tpgeDMETx.measScope.EventSPROnValueChanged += HandleEventSPROnValueChanged;
        tpgeDMETx.measScope.EventAutoAttOnCheckedChanged += HandleEventAutoAttOnCheckedChanged;
        tpgeDMETx.measScope.EventTimerUpdateScale += HandleEventTimerUpdateScale;
        tpgeDMETx.measScope.EventPresetOnTextChanged += HandleEventPresetOnTextChanged;
        tpgeDMETx.measScope.EventScopeAAOnAfterChangeValue += HandleEventScopeAAOnAfterChangeValue;
        tpgeDMETx.measScope.EventScopeQuadrantOnSelectedIndexChanged += HandleEventScopeQuadrantOnSelectedIndexChanged;
        tpgeDMETx.measScope.EventUUTInterrogationsOnCheckedChanged += HandleEventUUTInterrogationsOnCheckedChanged;
        tpgeDMETx.measScope.EventXSecsNoInterrogationsElapsed += HandleEventXSecsNoInterrogationsElapsed;


        // The page's control collection is passed to SetEnterEventHandle only after every
        // subscription above is in place.
        SetEnterEventHandle(tpgeDMETx.Controls);
    }

    /// <summary>
    /// Unlike the DME transmit page, this page is built without a container. No CreateInitialRow
    /// call is made for it here, and it is rebuilt on every call.
    /// </summary>
    public void InitializeTGConnectionsControlEvents()
    {
        tpgeTGConnections = new AlvaLor.TPGETGConnections();
        tpgeTGConnections.EventTGCLoadOnTextChanged += HandleEventTGCLoadOnTextChanged;
        tpgeTGConnections.EventTGCSaveOnTextChanged += HandleEventTGCSaveOnTextChanged;
        tpgeTGConnections.EventTGCAddOnTextChanged += HandleEventTGCAddOnTextChanged;
        tpgeTGConnections.EventTGCRemoveOnTextChanged += HandleEventTGCRemoveOnTextChanged;
        tpgeTGConnections.EventTGCDSNameOnTextChanged += HandleEventTGCDSNameOnTextChanged;
        tpgeTGConnections.EventTGCIPOnTextChanged += HandleEventTGCIPOnTextChanged;
        tpgeTGConnections.EventTGCPortOnAfterChangeValue += HandleEventTGCPortOnAfterChangeValue;
        tpgeTGConnections.EventDefaultOnCheckedChanged += HandleEventDefaultOnCheckedChanged;
        tpgeTGConnections.EventConnectionsGridOnRowEnter += HandleEventConnectionsGridOnRowEnter;
        // Key presses in the connections grid go to frmTMain_KeyDown, so the grid shares that key
        // handling instead of having its own.
        tpgeTGConnections.EventConnectionsGridOnKeyDown += frmTMain_KeyDown;
    }

    public void CreateTTGSystemPage()
    {
        // The null check makes page setup run once; later calls leave the existing page and its
        // row untouched.
        if (tpgesystemScreen is null)
        {
            InitializeTPGESystemControlEvents();

            // The Rows[0] writes below need a row in the first table by this point. Indexing
            // Rows[0] on an empty table throws.
            CreateInitialRow(tpgesystemScreen.dataSetSystem);
            // the scope ports start on the ones read from the config at start, which their handlers write back
            tpgesystemScreen.dataSetSystem.Tables[0].Rows[0][1] = mytools.ScopeName[mytools.ScopePort1Index];
            // Columns 1 and 2 take port names looked up by index in ScopeName. An index past the
            // end of that array throws IndexOutOfRangeException.
            tpgesystemScreen.dataSetSystem.Tables[0].Rows[0][2] = mytools.ScopeName[mytools.ScopePort2Index];
        }
    }

    public void CreateTTGTCASMainPage()
    {
        if (tcasmainScreen is null)
        {
            InitializeTPGETCASMainControlEvents();

            CreateInitialRow(tcasmainScreen.dataSetTCASMain);
            // RemoveBlockTx runs right after the first row is added, the same order used for the
            // transponder and multi-receiver main pages.
            tcasmainScreen.RemoveBlockTx();
        }

        // This block sits outside the null check, so the TCAS mode switch repeats on every call
        // while the flag is true and the processor is eCAS.
        if (DoTTG7000TCASMode == true && WhichEProcessor == TPGEUtilities.eEProcessor.eCAS)
        {
            // The order is refresh, then switch mode, then copy the initial setup into the TCAS
            // main page, so the copy lands on a page already in TCAS mode.
            RefreshControls(mainScreen, "249", "", "", null);
            TTG7000_TCASMode();
            UpdateTCASMainFromInitialSetup();
        }
    }

    public void CreateTTGTCASSettingsPage()
    {
        if (tcasSettingScreen is null)
        {
            InitializeTPGETCASSettingsControlEvents();

            CreateInitialRow(tcasSettingScreen.datasetTCASMenu);

            // Each settings page reads its own slot of Ready25ByEProcessor and
            // ReadyVeryLowByEProcessor: TCAS uses 0, transponder 1, SELEX 2, UAT 3 and
            // multi-receiver 6. The eighth argument is false here and true only for UAT.
            tcasSettingScreen.InitializeControls(TxReleaseNumber, IsATGTest, mytools.IsMLatInclude(TTG7000ProductKey), WhichEProcessor, mytools.OEMSelectIndex, IsAvidyne, Ready25ByEProcessor[0], false, ReadyVeryLowByEProcessor[0], OEMPKeyList);
            // Its fields take their row's values as a page being filled (LoadingPage), so their handlers send only what a user then chooses.
            tcasSettingScreen.LoadingPage = true;
            tcasSettingScreen.BindingContext = BindingContext;
            tcasSettingScreen.LoadingPage = false;
        }
    }

    private void CreateTPGETCASOwnAircraft()
    {
        if (tcasOwnAirPosScreen is null)
        {
            InitializeTPGETCASOwnAirPosControlEvents();

            CreateInitialRow(tcasOwnAirPosScreen.dataSetTCASOwnAir);
        }
    }

    public void CreateTTGTCASScenario()
    {
        // This method never assigns currentScenario itself. Whether later calls skip the refresh
        // and move depends on code outside this method setting that field.
        if (currentScenario is null)
        {
            RefreshControls(mainScreen, "176", "", "", null);
            ProceedMovetoPage();
        }
    }

    private void CreateGndStationPage()
    {
        if (tcasGndStation is null)
        {
            InitializeGndStationControlEvents();

            CreateInitialRow(tcasGndStation.dataSetGndStation);

            // The ground station is set up with IsFFSAddIns only after its data set has its first
            // row.
            tcasGndStation.InitializeGroundStation(IsFFSAddIns);
        }
    }

    public void CreateTTGXPDRMainPage()
    {
        if (tpgeTransponder is null)
        {
            InitializeTPGETransponderMainControlEvents();

            CreateInitialRow(tpgeTransponder.dataSetXPDRMain);
            tpgeTransponder.RemoveBlockTx();

            // The generators are set up with the release number only on first creation, after
            // RemoveBlockTx.
            tpgeTransponder.InitializeXPDRGenerators(TxReleaseNumber);
        }

        if (DoTTG7000XPDRMode == true && WhichEProcessor == TPGEUtilities.eEProcessor.eXPDR)
        {
            // The test mode passed on is the selected index of the SDX page's combo box when that
            // page exists, and 0 when it doesn't. For example, if tpgeXPDRSDX is still null,
            // TTG7000_XPDRMode receives 0 whatever the user chose elsewhere.
            TTG7000_XPDRMode(tpgeXPDRSDX is object ? tpgeXPDRSDX.cboTestMode.SelectedIndex : 0);
        }
    }

    public void CreateTTGXPDRSettingsPage()
    {
        if (tpgeXPDRSettings is null)
        {
            InitializeTPGEXPDRSettingsControlEvents();

            CreateInitialRow(tpgeXPDRSettings.datasetXPDRMenu);
            // LoadingPage stays true only while InitializeControls runs and the fields are bound,
            // and is lowered straight after it.
            tpgeXPDRSettings.LoadingPage = true;
            tpgeXPDRSettings.InitializeControls(TxReleaseNumber, Ready25ByEProcessor[1], WhichEProcessor);
            tpgeXPDRSettings.BindingContext = BindingContext; // its fields take their row's values as the page is filled
            tpgeXPDRSettings.LoadingPage = false;
        }
    }

    public void CreateTPGESysErrorsPage()
    {
        if (tpgeSysErrors is null)
        {
            InitializeTPGESysErrorsControlEvents();

            CreateInitialRow(tpgeSysErrors.dataSetSysErrors);
        }
    }

    public void CreateTTGSELEXMainPage()
    {
        if (tpgemlat is null)
        {
            InitializeTPGEMLatMainControlEvents();

            CreateInitialRow(tpgemlat.datasetMLAT);
        }

        // Like the TCAS and UAT pages, entering this mode is followed by copying the initial setup
        // into the main page. The DME and transponder pages have no such copy step.
        if (DoTTG7000PELRIZAMode == true && WhichEProcessor == TPGEUtilities.eEProcessor.eMLat)
        {
            TTG7000_PELRIZAMode();
            UpdatePELRIZAMainFromInitialSetup();
        }
    }

    public void CreateTTGABTG()
    {
        // As with the scenario page, tcasATGMode isn't assigned here. Later calls skip
        // MoveToABTGMenu only once something else has set it.
        if (tcasATGMode is null)
        {
            MoveToABTGMenu();
        }
    }

    public void CreateTTGSELEXSettingsPage()
    {
        if (pelrizaSettingScreen is null)
        {
            InitializeTPGESELEXSettingsControlEvents();

            CreateInitialRow(pelrizaSettingScreen.datasetTCASMenu);

            // currentSettings is pointed at this page only when the page is first created (before
            // its controls are set up, as its handlers read it). Later calls leave currentSettings
            // unchanged even if another page has taken it over.
            currentSettings = pelrizaSettingScreen;
            pelrizaSettingScreen.LoadingPage = true;
            pelrizaSettingScreen.InitializeControls(TxReleaseNumber, IsATGTest, mytools.IsMLatInclude(TTG7000ProductKey), WhichEProcessor, mytools.OEMSelectIndex, IsAvidyne, Ready25ByEProcessor[2], false, ReadyVeryLowByEProcessor[2], OEMPKeyList);
            pelrizaSettingScreen.BindingContext = BindingContext; // its fields take their row's values as the page is filled
            pelrizaSettingScreen.LoadingPage = false;
        }
    }

    public void CreateTTGUATMainPage()
    {
        if (tpgeUAT is null)
        {
            InitializeTPGEUATMainControlEvents();

            CreateInitialRow(tpgeUAT.datasetUAT);
        }

        if (DoTTG7000UATMode == true && WhichEProcessor == TPGEUtilities.eEProcessor.eUAT)
        {
            TTG7000_UATMode();
            UpdateUATMainFromInitialSetup();
        }
    }

    public void CreateTTGUATSettingsPage()
    {
        if (uatSettingScreen is null)
        {
            InitializeTPGEUATSettingsControlEvents();
            CreateInitialRow(uatSettingScreen.datasetTCASMenu);

            // When GoToSettingsForAllScenarioType is true, LoadingPage is left as it was while the
            // controls are set up and filled from the main screen. When the flag is false,
            // LoadingPage is true for both steps.
            if ((GoToSettingsForAllScenarioType == false))
                uatSettingScreen.LoadingPage = true;
            // This is the only settings page that checks the product key with IsUATInclude instead
            // of IsMLatInclude.
            uatSettingScreen.InitializeControls(TxReleaseNumber, IsATGTest, mytools.IsUATInclude(TTG7000ProductKey), WhichEProcessor, mytools.OEMSelectIndex, IsAvidyne, Ready25ByEProcessor[3], true, ReadyVeryLowByEProcessor[3], OEMPKeyList);

            // The settings are copied from the UAT main page after InitializeControls, so values
            // set there aren't replaced by the control defaults.
            UpdateUATSettingFromMainScreen();
            if ((GoToSettingsForAllScenarioType == false))
                uatSettingScreen.LoadingPage = false;
            // Its fields take their row's values as a page being filled (LoadingPage), so their handlers send only what a user then chooses.
            uatSettingScreen.LoadingPage = true;
            uatSettingScreen.BindingContext = BindingContext;
            uatSettingScreen.LoadingPage = false;
        }
    }

    public void CreateTTGRTCA()
    {
        // tcasRTCAMode isn't assigned in this method. The null check only stops MoveToRTCA317Menu
        // once other code has set it.
        if (tcasRTCAMode is null)
        {
            MoveToRTCA317Menu();
        }
    }

    public void CreateTTGDMEMainPage()
    {
        if (tpgeDME is null)
        {
            InitializeTPGEDMEMainControlEvents();

            // currentDataSet is pointed at the DME data set before the first row is added, and it
            // is left pointing there afterwards. This happens only on first creation, so later
            // calls don't restore it if other code has moved it.
            currentDataSet = tpgeDME.datasetDME;
            CreateInitialRow(currentDataSet);

            // The DME generators are set up with the release number after the first row exists,
            // and only once.
            tpgeDME.InitializeDMEGenerators(TxReleaseNumber);
        }

        // DME mode needs both the flag and the eDME processor, and is re-entered on every call,
        // with no follow-up copy from the initial setup.
        if (DoTTG7000DMEMode == true && WhichEProcessor == TPGEUtilities.eEProcessor.eDME)
        {
            TTG7000_DMEMode();
        }
    }

    public void CreateTTGMRMainPage()
    {
        if (tpgemulti is null)
        {
            InitializeTPGEMRMainControlEvents();

            CreateInitialRow(tpgemulti.datasetMultiRx);
            // RemoveBlockTx follows the first row, as on the TCAS and transponder main pages.
            tpgemulti.RemoveBlockTx();
        }

        // The multi-receiver processor is initialised on every call, with no mode flag or
        // processor check, unlike the other main pages.
        InitializeMRProcessor();
    }

    public void CreateTTGMRSettingsPage()
    {
        if (tpgemultiSettingScreen is null)
        {
            InitializeTPGEMRSettingsControlEvents();
            CreateInitialRow(tpgemultiSettingScreen.datasetTCASMenu);

            // As with the SELEX settings page, currentSettings is taken over only when this page
            // is first created, before InitializeControls runs, so the page's handlers already see
            // it as current.
            currentSettings = tpgemultiSettingScreen;
            tpgemultiSettingScreen.LoadingPage = true;
            tpgemultiSettingScreen.InitializeControls(TxReleaseNumber, IsATGTest, mytools.IsMLatInclude(TTG7000ProductKey), WhichEProcessor, mytools.OEMSelectIndex, IsAvidyne, Ready25ByEProcessor[6], false, ReadyVeryLowByEProcessor[6], OEMPKeyList);
            tpgemultiSettingScreen.BindingContext = BindingContext; // its fields take their row's values as the page is filled
            tpgemultiSettingScreen.LoadingPage = false;
        }
    }
}
}
