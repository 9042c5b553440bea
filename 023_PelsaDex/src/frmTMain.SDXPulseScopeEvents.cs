/*
 * Builds the form's page controls and connects their events to the form's handler methods, with
 * one Initialize method per control. Each method constructs a new control, stores it in a form
 * field, subscribes handlers to that instance's events and, for most controls, ends by passing the
 * control's child collection to SetEnterEventHandle. The pulse editors come from two reusable
 * types, TPGEATCRBSPulse and TPGEModeSPulse, with three instances of each. Every instance gets its
 * own set of handler methods, so the handler that runs tells the form which instance raised the
 * event. A field only refers to a wired control after its Initialize method has run, so code that
 * uses the field depends on that call coming first.
 */
using System.Windows.Forms;
using DorbeVan;
using AlvaLor;
using TPGEUtilities;
using CYVIDOR;
using PelsaDex.Properties;
using uctrlScope;
namespace PelsaDex
{
    public partial class frmTMain
    {
        #region TPGEXPDRSDXITable Events Implementation

        /// <summary>
        /// Wires the SDXI table page: mode and mask lists, numeric value fields, enable and sync
        /// checkboxes, add and remove buttons, and the two grids. Each call constructs a fresh
        /// TPGEXPDRSDXITable and replaces the field, and the subscriptions below attach only to
        /// that new instance.
        /// </summary>
        private void InitializeTPGEXPDRSDXITableScreenControlEvents()
        {
            // The field must be assigned before the subscriptions that follow, because each one is
            // made through this field on the instance just created.
            tpgeXPDRSDXITable = new CYVIDOR.TPGEXPDRSDXITable();
            tpgeXPDRSDXITable.EventSDXITableModeOnSelectedIndexChanged += HandleEventSDXITableModeOnSelectedIndexChanged;
            tpgeXPDRSDXITable.EventSDXITableMasksOnSelectedIndexChanged += HandleEventSDXITableMasksOnSelectedIndexChanged;
            tpgeXPDRSDXITable.EventSDXITableAAOrigOnAfterChangeValue += HandleEventSDXITableAAOrigOnAfterChangeValue;
            tpgeXPDRSDXITable.EventSDXITableAAIntOnAfterChangeValue += HandleEventSDXITableAAIntOnAfterChangeValue;
            tpgeXPDRSDXITable.EventSDXITableEnableOnCheckedChanged += HandleEventSDXITableEnableOnCheckedChanged;
            tpgeXPDRSDXITable.EventSDXITableSyncOnCheckedChanged += HandleEventSDXITableSyncOnCheckedChanged;
            tpgeXPDRSDXITable.EventSDXITableGridOnCellDoubleClick += HandleEventSDXITableGridOnCellDoubleClick;
            tpgeXPDRSDXITable.EventSDXITableRemoveOnTextChanged += HandleEventSDXITableRemoveOnTextChanged;
            tpgeXPDRSDXITable.EventSDXITableAddOnTextChanged += HandleEventSDXITableAddOnTextChanged;
            tpgeXPDRSDXITable.EventSDXITableGridTransmitterOnRowEnter += HandleEventSDXITableGridTransmitterOnRowEnter;
            // The transmitter grid's key-down goes to frmTMain_KeyDown instead of a handler
            // specific to this page. Any change to that method also changes how this grid reacts
            // to keys, and its signature has to match this event's delegate type.
            tpgeXPDRSDXITable.EventSDXITableGridTransmitterOnKeyDown += this.frmTMain_KeyDown;
            tpgeXPDRSDXITable.EventSDXITablePRFOnAfterChangeValue += HandleEventSDXITablePRFOnAfterChangeValue;
            tpgeXPDRSDXITable.EventSDXITablePowerOnAfterChangeValue += HandleEventSDXITablePowerOnAfterChangeValue;
            tpgeXPDRSDXITable.EventSDXITableFreqOnAfterChangeValue += HandleEventSDXITableFreqOnAfterChangeValue;
            tpgeXPDRSDXITable.EventSDXITableTransmitterOnCellValueChanged += HandleEventSDXITableTransmitterOnCellValueChanged;

            // PMode selection gets its own handler, kept apart from the Mode list subscribed
            // above; the two lists report through separate events.
            tpgeXPDRSDXITable.EventSDXITablePModeOnSelectedIndexChanged += HandleEventSDXITablePModeOnSelectedIndexChanged;

            // Runs after every subscription, and receives the control's Controls collection rather
            // than the control itself.
            SetEnterEventHandle(tpgeXPDRSDXITable.Controls);
        }

        #endregion
        #region TPGETCASTxFields Events Implementation

        private void InitializeTPGEXPDRSDXITableIntrFieldsScreenControlEvents()
        {
            // Only constructs and stores the control. No events are subscribed and
            // SetEnterEventHandle is not called, so nothing on this control is connected to the
            // form here.
            tpgeXPDRSDXITableIntrFields = new TPGETCASTxFields();
        }
        #endregion
        #region TPGEXPDRSDXRxInfo Events Implementation

        private void InitializeTPGEXPDRSDXRxInfoScreenControlEvents()
        {
            // The Rx info page is built from TPGEXPDRRInfo and receives myContainer. The Rx info
            // setup page and the DO260 page are given the same field.
            tpgeXPDRSDXRxInfo = new CYVIDOR.TPGEXPDRRInfo(myContainer);
            tpgeXPDRSDXRxInfo.EventXPDRLatitudeOnAfterChangeValue += HandleEventXPDRLatitudeOnAfterChangeValue;
            tpgeXPDRSDXRxInfo.EventXPDRLongitudeOnAfterChangeValue += HandleEventXPDRLongitudeOnAfterChangeValue;

            // Besides the value changes of latitude and longitude, a change in the visibility of
            // the lat/long fields is reported through its own event. This lets the form react when
            // those fields are shown or hidden.
            tpgeXPDRSDXRxInfo.EventXPDRLatLongVisibleChanged += HandleEventXPDRLatLongVisibleChanged;

            SetEnterEventHandle(tpgeXPDRSDXRxInfo.Controls);
        }

        #endregion
        #region TPGEXPDRSDXRxInfoSetup Events Implementation

        private void InitializeTPGEXPDRSDXRxInfoSetupScreenControlEvents()
        {
            // Setup page wiring covers select-all and unselect-all, clicks inside message cells,
            // the maximum message count, and the defaults button.
            tpgeXPDRSDXRxInfoSetup = new CYVIDOR.TPGEXPDRSDXRxInfoSetup(myContainer);
            tpgeXPDRSDXRxInfoSetup.EventSummarySetSelectAllOnTextChanged += HandleEventSummarySetSelectAllOnTextChanged;
            tpgeXPDRSDXRxInfoSetup.EventSummarySetUnselectAllOnTextChanged += HandleEventSummarySetUnselectAllOnTextChanged;
            tpgeXPDRSDXRxInfoSetup.EventMessagCellContentClick += HandleEventMessagCellContentClick;
            tpgeXPDRSDXRxInfoSetup.EventNumMaxMessageAfterChangeValue += HandleEventNumMaxMessageAfterChangeValue;
            // The maximum message count reports two things through separate events and handlers: a
            // change of its value, and a change of its visibility.
            tpgeXPDRSDXRxInfoSetup.EventNumMaxMessageVisibleChanged += HandleEventNumMaxMessageVisibleChanged;
            tpgeXPDRSDXRxInfoSetup.EventDefaultsTextChanged += HandleEventDefaultsTextChanged;
            SetEnterEventHandle(tpgeXPDRSDXRxInfoSetup.Controls);
        }

        #endregion

        #region TPGEChamber Events Implementation

        /// <summary>
        /// Initializes the screen control events of the TPGEChamber control
        /// and sets Enter Events Handle.
        /// </summary>
        private void InitializeTPGEChamberModeControlEvents()
        {
            // Only two value events are wired, loss and fruit power. The control's children are
            // then passed to SetEnterEventHandle like the other pulse and table pages.
            tpgeChamberMode = new TPGEChamber();
            tpgeChamberMode.EventLossOnAfterChangeValue += HandleEventLossOnAfterChangeValue;
            tpgeChamberMode.EventFruitPowerOnAfterChangeValue += HandleEventFruitPowerOnAfterChangeValue;
            SetEnterEventHandle(tpgeChamberMode.Controls);
        }

        #endregion
        #region TPGEWaypoints Events Implementation

        /// <summary>
        /// Initializes the screen control events of the TPGEWaypoints control.
        /// </summary>
        private void InitializeTPGEWaypointsControlEvents()
        {
            // SetEnterEventHandle is not called for tcasWaypoints, so unlike most pages here its
            // child collection is never passed to it.
            tcasWaypoints = new EVMENIAWaypoints();
            tcasWaypoints.EventAddWaypointOnTextChanged += HandleEventAddWaypointOnTextChanged;
            tcasWaypoints.EventRemoveWaypointOnTextChanged += HandleEventRemoveWaypointOnTextChanged;
            tcasWaypoints.EventAtTimeWaypointOnAfterChangeValue += HandleEventAtTimeWaypointOnAfterChangeValue;
            tcasWaypoints.EventEnableWaypointOnCheckedChanged += HandleEventEnableWaypointOnCheckedChanged;
            tcasWaypoints.EventParameterNameOnTextChanged += HandleEventParameterNameOnTextChanged;
            tcasWaypoints.EventParameterValueOnTextChanged += HandleEventParameterValueOnTextChanged;
            tcasWaypoints.EventWordNumberOnAfterChangeValue += HandleEventWordNumberOnAfterChangeValue;
            tcasWaypoints.EventBitMapOnAfterChangeValue += HandleEventBitMapOnAfterChangeValue;
            tcasWaypoints.EventWaypointsGridOnRowEnter += HandleEventWaypointsGridOnRowEnter;
            // A parameter value is reported through separate events for each kind of editor: text,
            // bool, double, int and BDS. Which handler runs depends on which editor raised the
            // event, so a change to how parameter values are handled may need to touch all five
            // handlers.
            tcasWaypoints.EventBoolParameterValueOnCheckedChanged += HandleEventBoolParameterValueOnCheckedChanged;
            tcasWaypoints.EventDoubleParameterValueOnAfterChangeValue += HandleEventDoubleParameterValueOnAfterChangeValue;
            tcasWaypoints.EventIntParameterValueOnAfterChangeValue += HandleEventIntParameterValueOnAfterChangeValue;
            tcasWaypoints.EventBDSParameterValueOnAfterChangeValue += HandleEventBDSParameterValueOnAfterChangeValue;
        }

        #endregion

        #region TPGEPosWaypoints Events Implementation

        /// <summary>
        /// Initializes the screen control events of the TPGEPosWaypoints control.
        /// </summary>
        private void InitializeTPGEPosWaypointsControlEvents()
        {
            // Wires the position waypoint editor: add, remove, row enter, enable, the at-time
            // value, the waypoint index and the position fields. As with tcasWaypoints, its
            // children are not passed to SetEnterEventHandle.
            tcasPosWaypoints = new EVMENIAPosWaypoints();
            tcasPosWaypoints.EventRPWAddOnTextChanged += HandleEventRPWAddOnTextChanged;
            tcasPosWaypoints.EventRPWAltitudeOnAfterChangeValue += HandleEventRPWAltitudeOnAfterChangeValue;
            tcasPosWaypoints.EventRPWBearingOnAfterChangeValue += HandleEventRPWBearingOnAfterChangeValue;
            tcasPosWaypoints.EventRPWEnableOnCheckedChanged += HandleEventRPWEnableOnCheckedChanged;
            tcasPosWaypoints.EventRPWLatitudeOnAfterChangeValue += HandleEventRPWLatitudeOnAfterChangeValue;
            tcasPosWaypoints.EventRPWLongitudeOnAfterChangeValue += HandleEventRPWLongitudeOnAfterChangeValue;
            tcasPosWaypoints.EventRPWRangeOnAfterChangeValue += HandleEventRPWRangeOnAfterChangeValue;
            tcasPosWaypoints.EventRPWRemoveOnTextChanged += HandleEventRPWRemoveOnTextChanged;
            tcasPosWaypoints.EventRPWWaypointsOnRowEnter += HandleEventRPWWaypointsOnRowEnter;
            tcasPosWaypoints.EventWPIndexOnAfterChangeValue += HandleEventWPIndexOnAfterChangeValue;
            tcasPosWaypoints.EventRPWAtTimeOnAfterChangeValue += HandleEventRPWAtTimeOnAfterChangeValue;
        }

        #endregion

        #region TPGEATCRBSPulse Events Implementation

        /// <summary>
        /// Initializes the screen control events of the TPGEATCRBSPulse control
        /// and sets Enter Events Handle.
        /// </summary>
        private void InitializeTPGEATCRBSPulseControlEvents()
        {
            // First of three TPGEATCRBSPulse instances, wired to the handlers without a prefix.
            // Each instance keeps its own event invocation lists, so editing this control runs
            // only these handlers and not the S or SMB ones.
            tcasATCRBSPulse = new TPGEATCRBSPulse();
            tcasATCRBSPulse.EventPulseReplyOnAfterChangeValue += HandleEventPulseReplyOnAfterChangeValue;
            tcasATCRBSPulse.EventPRiseFallOnSelectedIndexChanged += HandleEventPRiseFallOnSelectedIndexChanged;
            tcasATCRBSPulse.EventPulseTxIDOnSelectedIndexChanged += HandleEventPulseTxIDOnSelectedIndexChanged;
            tcasATCRBSPulse.EventPulseWidthOnAfterChangeValue += HandleEventPulseWidthOnAfterChangeValue;
            tcasATCRBSPulse.EventPulsePosOnAfterChangeValue += HandleEventPulsePosOnAfterChangeValue;
            tcasATCRBSPulse.EventPulsePwrOnAfterChangeValue += HandleEventPulsePwrOnAfterChangeValue;
            tcasATCRBSPulse.EventPulseOnOffOnCheckedChanged += HandleEventPulseOnOffOnCheckedChanged;
            tcasATCRBSPulse.EventPulseInfoResetOnTextChanged += HandleEventPulseInfoResetOnTextChanged;
            // Enter handling is set up for each pulse instance separately, because each one has
            // its own child controls.
            SetEnterEventHandle(tcasATCRBSPulse.Controls);
        }

        #endregion

        #region TPGEModeS Events Implementation

        /// <summary>
        /// Initializes the screen control events of the TPGEModeS control
        /// and sets Enter Events Handle.
        /// </summary>
        private void InitializeTPGEModeSPulseControlEvents()
        {
            // First of three TPGEModeSPulse instances. This type names its reset event
            // EventMSPulsoInfoResetOnTextChanged, whereas the ATCRBS type uses
            // EventPulseInfoResetOnTextChanged, so code wiring both types must use each type's own
            // event name.
            tcasModeSPulse = new TPGEModeSPulse();
            tcasModeSPulse.EventMSPReplyOnAfterChangeValue += HandleEventMSPReplyOnAfterChangeValue;
            tcasModeSPulse.EventMSPRiseFallOnSelectedIndexChanged += HandleEventMSPRiseFallOnSelectedIndexChanged;
            tcasModeSPulse.EventMSPTxIDOnSelectedIndexChanged += HandleEventMSPTxIDOnSelectedIndexChanged;
            tcasModeSPulse.EventMSPWidthOnAfterChangeValue += HandleEventMSPWidthOnAfterChangeValue;
            tcasModeSPulse.EventMSPPosOnAfterChangeValue += HandleEventMSPPosOnAfterChangeValue;
            tcasModeSPulse.EventMSPPwrOnAfterChangeValue += HandleEventMSPPwrOnAfterChangeValue;
            tcasModeSPulse.EventMSPOnOffOnCheckedChanged += HandleEventMSPOnOffOnCheckedChanged;
            tcasModeSPulse.EventMSPulsoInfoResetOnTextChanged += HandleEventMSPulsoInfoResetOnTextChanged;

            SetEnterEventHandle(tcasModeSPulse.Controls);
        }
        #endregion

        #region TPGEATCRBSPulse Events Implementation SLS/Sum

        /// <summary>
        /// Initializes the screen control events of the TPGEATCRBSPulse control
        /// and sets Enter Events Handle.
        /// </summary>
        private void InitializeTPGESATCRBSPulseControlEvents()
        {
            // Second TPGEATCRBSPulse instance, wired to S-prefixed handlers. The events subscribed
            // are the same as for tcasATCRBSPulse; only the handler methods differ, and that
            // difference is what tells them apart.
            tcasSATCRBSPulse = new TPGEATCRBSPulse();
            tcasSATCRBSPulse.EventPulseReplyOnAfterChangeValue += HandleEventSPulseReplyOnAfterChangeValue;
            tcasSATCRBSPulse.EventPRiseFallOnSelectedIndexChanged += HandleEventSPRiseFallOnSelectedIndexChanged;
            tcasSATCRBSPulse.EventPulseTxIDOnSelectedIndexChanged += HandleEventSPulseTxIDOnSelectedIndexChanged;
            // The width handler's name carries an extra G compared with its neighbours, so a
            // search for the S-prefixed handlers by pattern will miss it.
            tcasSATCRBSPulse.EventPulseWidthOnAfterChangeValue += HandleEventSGPulseWidthOnAfterChangeValue;
            tcasSATCRBSPulse.EventPulsePosOnAfterChangeValue += HandleEventSPulsePosOnAfterChangeValue;
            tcasSATCRBSPulse.EventPulsePwrOnAfterChangeValue += HandleEventSPulsePwrOnAfterChangeValue;
            tcasSATCRBSPulse.EventPulseOnOffOnCheckedChanged += HandleEventSPulseOnOffOnCheckedChanged;
            tcasSATCRBSPulse.EventPulseInfoResetOnTextChanged += HandleEventSPulseInfoResetOnTextChanged;
            SetEnterEventHandle(tcasSATCRBSPulse.Controls);
        }

        /// <summary>
        /// Initializes the screen control events of the TPGEATCRBSPulse control
        /// and sets Enter Events Handle.
        /// </summary>
        private void InitializeTPGESMBATCRBSPulseControlEvents()
        {
            // Third TPGEATCRBSPulse instance, wired to SMB-prefixed handlers. Keeping the three
            // sets apart means a change made for one pulse group does not reach the other two.
            tcasSMBATCRBSPulse = new TPGEATCRBSPulse();
            tcasSMBATCRBSPulse.EventPulseReplyOnAfterChangeValue += HandleEventSMBPulseReplyOnAfterChangeValue;
            tcasSMBATCRBSPulse.EventPRiseFallOnSelectedIndexChanged += HandleEventSMBPRiseFallOnSelectedIndexChanged;
            tcasSMBATCRBSPulse.EventPulseTxIDOnSelectedIndexChanged += HandleEventSMBPulseTxIDOnSelectedIndexChanged;
            tcasSMBATCRBSPulse.EventPulseWidthOnAfterChangeValue += HandleEventSMBGPulseWidthOnAfterChangeValue;
            tcasSMBATCRBSPulse.EventPulsePosOnAfterChangeValue += HandleEventSMBPulsePosOnAfterChangeValue;
            tcasSMBATCRBSPulse.EventPulsePwrOnAfterChangeValue += HandleEventSMBPulsePwrOnAfterChangeValue;
            tcasSMBATCRBSPulse.EventPulseOnOffOnCheckedChanged += HandleEventSMBPulseOnOffOnCheckedChanged;
            tcasSMBATCRBSPulse.EventPulseInfoResetOnTextChanged += HandleEventSMBPulseInfoResetOnTextChanged;
            SetEnterEventHandle(tcasSMBATCRBSPulse.Controls);
        }


        #endregion

        #region TPGEModeS Events Implementation SLS/SUM

        /// <summary>
        /// Initializes the screen control events of the TPGEModeS control
        /// and sets Enter Events Handle.
        /// </summary>
        private void InitializeTPGESModeSPulseControlEvents()
        {
            // Second TPGEModeSPulse instance, wired to SMSP-prefixed handlers. Its event list is
            // the same as tcasModeSPulse's, so adding an event to that type means wiring it in all
            // three Mode S methods.
            tcasSModeSPulse = new TPGEModeSPulse();
            tcasSModeSPulse.EventMSPReplyOnAfterChangeValue += HandleEventSMSPReplyOnAfterChangeValue;
            tcasSModeSPulse.EventMSPRiseFallOnSelectedIndexChanged += HandleEventSMSPRiseFallOnSelectedIndexChanged;
            tcasSModeSPulse.EventMSPTxIDOnSelectedIndexChanged += HandleEventSMSPTxIDOnSelectedIndexChanged;
            tcasSModeSPulse.EventMSPWidthOnAfterChangeValue += HandleEventSMSPWidthOnAfterChangeValue;
            tcasSModeSPulse.EventMSPPosOnAfterChangeValue += HandleEventSMSPPosOnAfterChangeValue;
            tcasSModeSPulse.EventMSPPwrOnAfterChangeValue += HandleEventSMSPPwrOnAfterChangeValue;
            tcasSModeSPulse.EventMSPOnOffOnCheckedChanged += HandleEventSMSPOnOffOnCheckedChanged;
            tcasSModeSPulse.EventMSPulsoInfoResetOnTextChanged += HandleEventSMSPulsoInfoResetOnTextChanged;

            SetEnterEventHandle(tcasSModeSPulse.Controls);
        }
        /// <summary>
        /// Initializes the screen control events of the TPGEModeS control
        /// and sets Enter Events Handle.
        /// </summary>
        private void InitializeTPGESMBModeSPulseControlEvents()
        {
            // Third TPGEModeSPulse instance, wired to SMBMSP-prefixed handlers. It follows the
            // same pattern and needs the same care when the type's events change.
            tcasSMBModeSPulse = new TPGEModeSPulse();
            tcasSMBModeSPulse.EventMSPReplyOnAfterChangeValue += HandleEventSMBMSPReplyOnAfterChangeValue;
            tcasSMBModeSPulse.EventMSPRiseFallOnSelectedIndexChanged += HandleEventSMBMSPRiseFallOnSelectedIndexChanged;
            tcasSMBModeSPulse.EventMSPTxIDOnSelectedIndexChanged += HandleEventSMBMSPTxIDOnSelectedIndexChanged;
            tcasSMBModeSPulse.EventMSPWidthOnAfterChangeValue += HandleEventSMBMSPWidthOnAfterChangeValue;
            tcasSMBModeSPulse.EventMSPPosOnAfterChangeValue += HandleEventSMBMSPPosOnAfterChangeValue;
            tcasSMBModeSPulse.EventMSPPwrOnAfterChangeValue += HandleEventSMBMSPPwrOnAfterChangeValue;
            tcasSMBModeSPulse.EventMSPOnOffOnCheckedChanged += HandleEventSMBMSPOnOffOnCheckedChanged;
            tcasSMBModeSPulse.EventMSPulsoInfoResetOnTextChanged += HandleEventSMBMSPulsoInfoResetOnTextChanged;

            SetEnterEventHandle(tcasSMBModeSPulse.Controls);
        }
        #endregion

        #region TPGESupport Events Implementation

        /// <summary>
        /// Initializes the screen control events of the TPGESupport.
        /// </summary>
        private void InitializeTPGESupportControlEvents()
        {
            // Both constructor arguments are evaluated once, when this line runs. The result of
            // mytools.IsMadeInATG(TTG7000ProductKey) and the current TxReleaseNumber are passed in
            // as values, so later changes to either reach this instance only if the method is
            // called again.
            tpgeSupport = new TPGESupport(mytools.IsMadeInATG(TTG7000ProductKey), TxReleaseNumber);
            tpgeSupport.EventBrowseOnTextChanged += HandleEventBrowseOnTextChanged;
            // Only the browse and home actions are wired, and SetEnterEventHandle is not called
            // for this page.
            tpgeSupport.EventHomeOnTextChanged += HandleEventHomeOnTextChanged;
        }

        #endregion
        #region TPGEUserManual Events Implementation

        private void InitializeTPGEUserManualControlEvents()
        {
            // Constructs a TPGEHelp for the user manual page with no subscriptions and no Enter
            // handling.
            tpgeUserManual = new TPGEHelp();
        }

        #endregion

        #region TPGEMeasScope Events Implementation

        private void InitializeTPGEMeasScopeControlEvents()
        {
            // The scope page is an rtcaScope. Its events come in two naming styles, such as
            // enabledCh1 and scope_measurement_switched next to Event-prefixed ones, and both
            // styles are wired here to form handlers.
            tpgeMeasScope = new rtcaScope();
            tpgeMeasScope.scope_measurement_switched += HandleScopeMeasurementSwitched;
            // Channel 1 and channel 2 each have their own enable, source and clear events, so
            // per-channel logic is split across paired handlers that must be kept in step.
            tpgeMeasScope.enabledCh1 += HandleEnabledCh1;
            tpgeMeasScope.enabledCh2 += HandleEnabledCh2;
            tpgeMeasScope.sourceSelectedTrig += HandleSourceSelectedTrig;
            tpgeMeasScope.sourceSelectedCh1 += HandleSourceSelectedCh1;
            tpgeMeasScope.sourceSelectedCh2 += HandleSourceSelectedCh2;
            // Trigger behaviour arrives through several separate events: normal/single mode,
            // rising/falling edge, level, source, the single shot itself and the trigger button.
            // Each one reaches the form through a different handler.
            tpgeMeasScope.normal_single_switched += HandleNormalSingleSwitched;
            tpgeMeasScope.rising_falling_switched += HandleRisingFallingSwitched;
            tpgeMeasScope.ssmpleFreqChanged += HandleSsmpleFreqChanged;
            tpgeMeasScope.Top_Bottom_switched += HandleTopBottomSwitched;
            tpgeMeasScope.trigLevelChanged += HandleTrigLevelChanged;
            tpgeMeasScope.single_shot += HandleSingleShot;
            tpgeMeasScope.EventTriggerOnTextChanged += HandleEventTriggerOnTextChanged;
            tpgeMeasScope.EventClearCh2OnTextChanged += HandleEventClearCh2OnTextChanged;
            tpgeMeasScope.EventClearCh1OnTextChanged += HandleEventClearCh1OnTextChanged;
            tpgeMeasScope.EventSignalTestOnCheckedChanged += HandleEventSignalTestOnCheckedChanged;
            tpgeMeasScope.EventSyncModeOnStateChanged += HandleEventSyncModeOnStateChanged;
            tpgeMeasScope.EventATETriggerSourceOnSelectedIndexChanged += HandleEventATETriggerSourceOnSelectedIndexChanged;
            tpgeMeasScope.EventPortsOnSelectedIndexChanged += HandleEventPortsOnSelectedIndexChanged;

            tpgeMeasScope.EventMeasurementsOnSelectedIndexChanged += HandleEventMeasurementsOnSelectedIndexChanged;
            tpgeMeasScope.EventPulseCharOnSelectedIndexChanged += HandleEventPulseCharOnSelectedIndexChanged;

            // blkCntChanged is wired to HandleEventSetNumberBlocks, whose name does not follow the
            // event's name, so searching by the event name will not find this handler.
            tpgeMeasScope.blkCntChanged += HandleEventSetNumberBlocks;

            tpgeMeasScope.EventScopeWSOnValueChanged += HandleEventScopeWSOnValueChanged;

            tpgeMeasScope.EventSPROnValueChanged += HandleEventSPROnValueChanged;
            tpgeMeasScope.EventAutoAttOnCheckedChanged += HandleEventAutoAttOnCheckedChanged;
            tpgeMeasScope.EventTimerUpdateScale += HandleEventTimerUpdateScale;
            tpgeMeasScope.EventPresetOnTextChanged += HandleEventPresetOnTextChanged;

            tpgeMeasScope.EventScopeAAOnAfterChangeValue += HandleEventScopeAAOnAfterChangeValue;
            tpgeMeasScope.EventScopeQuadrantOnSelectedIndexChanged += HandleEventScopeQuadrantOnSelectedIndexChanged;
            tpgeMeasScope.EventUUTInterrogationsOnCheckedChanged += HandleEventUUTInterrogationsOnCheckedChanged;
            // The last scope events cover scope-related settings and UUT interrogation;
            // EventXSecsNoInterrogationsElapsed is wired like the others to a single form handler.
            tpgeMeasScope.EventXSecsNoInterrogationsElapsed += HandleEventXSecsNoInterrogationsElapsed;
            // Runs after all scope subscriptions, so the Enter handling is set up on a fully wired
            // control.
            SetEnterEventHandle(tpgeMeasScope.Controls);
        }

        #endregion

        #region TPGETxDO260 Events Implementation

        private void InitializeTPGETxDO260ControlEvents()
        {
            // Like the Rx info pages, the DO260 page receives myContainer. Load, save, start/stop,
            // reset and mode selection are wired, and the page then joins the Enter handling.
            tpgeTxDO260 = new TPGETxDO260(myContainer);
            tpgeTxDO260.EventDO260LoadOnTextChanged += HandleEventDO260LoadOnTextChanged;
            tpgeTxDO260.EventDO260SaveOnTextChanged += HandleEventDO260SaveOnTextChanged;
            tpgeTxDO260.EventDO260StartStopOnCheckedChanged += HandleEventDO260StartStopOnCheckedChanged;
            tpgeTxDO260.EventDO260ResetOnTextChanged += HandleEventDO260ResetOnTextChanged;
            tpgeTxDO260.EventDO260SModeOnSelectedIndexChanged += HandleEventDO260SModeOnSelectedIndexChanged;
            SetEnterEventHandle(tpgeTxDO260.Controls);
        }

        #endregion
    }
}
