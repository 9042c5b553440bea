/*
 * Builds the form's screen user controls and wires their events to the form. Each Initialize
 * method constructs one control, stores it in a field, subscribes form handlers to the control's
 * events and, in most cases, passes the control's Controls collection to SetEnterEventHandle.
 * Nothing here shows, docks or sizes a control, so a field stays null until its method has run.
 * The three TPGETCASTxFields fields each get a separate bare instance with nothing subscribed. The
 * subscriptions make every control hold delegates to this form, and the handlers run as form
 * methods when the control raises its events.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.ServiceModel;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using System.Net.Sockets;

using UATencoding;
using SoltaVel;
using AlvaLor;
using DorbeVan;
using TPGEMessage;
using SYTATIX;
using TalsaVex;
using TPGEUtilities;
using TPGEReedSol;
using CYVIDOR;
using TPGEFruitPower;
using GarneVik;
using Microsoft.VisualBasic.Devices;
using System.Xml.Serialization;
using TrafficDisplay;
using System.ServiceProcess;


namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {

        #region Screen Variables
       // MLat 1030/1090 TX Blocks
        public TPGEMultiBlock tpgemultiBlock;
        /// <summary>
        /// One of three fields of this type. InitializeMultiBlockFrameFieldsScreenControlEvents
        /// fills it with a bare instance that gets no subscriptions, unlike tpgemultiBlock, which
        /// gets nine.
        /// </summary>
        public TPGETCASTxFields tpgemultiBlockFrameFields;
        // OneShots
        public TPGEOneShots tcasOSs;
        /// <summary>
        /// Filled by InitializeOSFieldsScreenControlEvents with its own instance, separate from
        /// tpgemultiBlockFrameFields and tpgeMLatOneShotFrameDetails.
        /// </summary>
        public TPGETCASTxFields tcasOSsFields;
        //Misscompare
        public TPGEMisscompare tcasMissCompare;
        // ATG Mode
        // IP Dialog
        // 1030/1090 OSs
        public TPGETCASTxFields tpgeMLatOneShotFrameDetails;
        // MLat 1030B TXing
        public TPGETransmitter tpgeMLat1030BlockMsg;
        // VT Block OSs
        public TPGEVTBlockOS tpgeVTBOS;
        // Waypoints
        public EVMENIAWaypoints tcasVTWaypoints;
        // SFruit
        public TPGESFruits tpgeSFruitTable;
        // Sce/Data Schema
        public TPGESceSchema tpgeSceDataSchema;
        //UAT
        // UAT Settings
        public TPGETCASSettings uatSettingScreen;
        #endregion // Screen Variables

        #region TPGETransmitter User Control User Event Declarations
        /// <summary>
        /// Builds the MLat 1030B transmitter control with myContainer and connects its mode, masks,
        /// value, checkbox, grid and button events to form handlers before passing its children to
        /// SetEnterEventHandle.
        /// </summary>
        private void InitializeMLat1030BlockMsgScreenControlEvents()
        {
            // Construction must come first, because every subscription below dereferences this
            // field and would throw NullReferenceException on null. A second call assigns a fresh
            // instance, and the earlier one keeps its subscriptions to this form.
            tpgeMLat1030BlockMsg = new TPGETransmitter(myContainer);
            // Each handler is wrapped in the control's own delegate type. This has the same effect
            // as adding the method group directly, but the handler's parameters must match that
            // delegate or the line does not compile.
            tpgeMLat1030BlockMsg.EventModeOnSelectedIndexChanged += new cboIMode_OnSelectedIndexChanged(HandleEventMLat1030BModeOnSelectedIndexChanged);
            tpgeMLat1030BlockMsg.EventMasksOnSelectedIndexChanged +=
                new cboMasks_OnSelectedIndexChanged(
                    HandleEventMLat1030BMasksOnSelectedIndexChanged);
            // This event and several below go to handlers named with the MLatOS prefix. The mode,
            // masks, double-click, remove, row-enter and frame-period events go to MLat1030B
            // handlers instead, so a handler's name does not show which control raised the event.
            tpgeMLat1030BlockMsg.EventAAOrigOnAfterChangeValue +=
                new numAAOrig_OnAfterChangeValue(
                    HandleEventMLatOSAAOrigOnAfterChangeValue);
            tpgeMLat1030BlockMsg.EventAAIntOnAfterChangeValue +=
                new numAAInt_OnAfterChangeValue(
                    HandleEventMLatAAIntOnAfterChangeValue);
            tpgeMLat1030BlockMsg.EventPwrLvlOnAfterChangeValue +=
                new numPwrLvl_OnAfterChangeValue(
                    HandleEventMLatOSPwrLvlOnAfterChangeValue);
            tpgeMLat1030BlockMsg.EventTransmitterTableOnCellClick +=
                new dgdTransmitter_OnCellClick(
                    HandleEventMLatOSTransmitterTableOnCellClick);
            tpgeMLat1030BlockMsg.EventTransmitterTableOnCellDoubleClick +=
                new dgdTransmitter_OnCellDoubleClick(
                    HandleEventMLat1030BTransmitterTableOnCellDoubleClick);
            tpgeMLat1030BlockMsg.EventRemoveMessageOnTextChanged
                += new cmdRemove_OnTextChanged(HandleEventMLat1030BRemoveMessageOnTextChanged);
            tpgeMLat1030BlockMsg.EventBadParityOnCheckedChanged +=
                new chkBadParity_OnCheckedChanged(
                    HandleEventMLatOSBadParityOnCheckedChanged);
            tpgeMLat1030BlockMsg.EventTransmitterTableOnRowEnter
                += new dgdTransmitter_OnRowEnter(HandleEventMLat1030BTransmitterTableOnRowEnter);
            tpgeMLat1030BlockMsg.EventACOnCheckedChanged +=
                new chkAC_OnCheckedChanged(
                    HandleEventMLatOSACOnCheckedChanged);
            tpgeMLat1030BlockMsg.EventTxModeOnCheckedChanged +=
                new chkTxMode_OnCheckedChanged(
                    HandleEventMLatOSTxModeOnCheckedChanged);
            tpgeMLat1030BlockMsg.EventSendingOnAfterChangeValue +=
                new numSending_OnAfterChangeValue(
                    HandleEventMLatOSSendingOnAfterChangeValue);
            tpgeMLat1030BlockMsg.EventMissingOnAfterChangeValue +=
                new numMissing_OnAfterChangeValue(
                    HandleEventMLatOSMissingOnAfterChangeValue);
            tpgeMLat1030BlockMsg.EventTxFramePeriodOnAfterChangeValue
                += new numTxFramePeriod_OnAfterChangeValue(HandleEventMLat1030BTxFramePeriodOnAfterChangeValue);
            // The TxRate and SQuantity events go to handlers whose names carry no screen prefix,
            // unlike every other subscription on this control.
            tpgeMLat1030BlockMsg.EventTxRateOnAfterChangeValue +=
                new numTxRate_OnAfterChangeValue(
                    HandleEventTxRateOnAfterChangeValue);
            // The SOS transmitter ID selection goes to a handler named for S1030B, a different
            // prefix from the MLat1030B handlers above.
            tpgeMLat1030BlockMsg.EventSOSTxIDOnSelectedIndexChanged
                += new cboSOSTxID_OnSelectedIndexChanged(HandleEventS1030BTxIDOnSelectedIndexChanged);
            tpgeMLat1030BlockMsg.EventSQuantityOnAfterChangeValue +=
                new numSQuantity_OnAfterChangeValue(
                    HandleEventSQuantityOnAfterChangeValue);
            // Receives only this control's own Controls collection, so it must follow
            // construction. Most Initialize methods here end with the same call after all their
            // subscriptions.
            SetEnterEventHandle(tpgeMLat1030BlockMsg.Controls);
        }
        #endregion // TPGETransmitter User Control User Event Declarations

        #region TPGETCASTxFields User Control Event Generation

        //--------------------------------------------------------------------------
        //   TPGETCASTxFields (used for Multblock, OS and VTBOS)
        //--------------------------------------------------------------------------
        private void InitializeMLatOneShotFrameFieldsScreenControlEvents()
        {
            // Only fills the field: nothing is subscribed and the control's children are not
            // passed to SetEnterEventHandle.
            tpgeMLatOneShotFrameDetails = new TPGETCASTxFields();
        }

        /// <summary>
        /// Builds the multi-block control with myContainer and connects its block-grid, add,
        /// remove, intruder and masks events.
        /// </summary>
        private void InitializeMultiBlockScreenControlEvents()
        {
            tpgemultiBlock = new TPGEMultiBlock(myContainer);
            // Added as method groups, which the compiler converts to the control's delegate types.
            // A handler whose signature differs from the event's delegate fails to compile here.
            tpgemultiBlock.EventBlockGridOnCellClick +=(this.HandleEventBlockGridOnCellClick);
            tpgemultiBlock.EventBlockGridOnCellDoubleClick +=(this.HandleEventBlockGridOnCellDoubleClick);
            tpgemultiBlock.EventBlockGridOnRowEnter +=(this.HandleEventBlockGridOnRowEnter);
            tpgemultiBlock.EventMBAddOnTextChanged +=(this.HandleEventMBAddOnTextChanged);
            tpgemultiBlock.EventMBIntruderOnValueChanged +=(this.HandleEventMBIntruderOnValueChanged);
            tpgemultiBlock.EventMBMasksOnSelectedIndexChanged +=(this.HandleEventMBMasksOnSelectedIndexChanged);
            tpgemultiBlock.EventMBRemoveOnTextChanged +=(this.HandleEventMBRemoveOnTextChanged);
            tpgemultiBlock.EventMBIntrudersOnSelectedIndexChanged +=(this.HandleEventMBIntrudersOnSelectedIndexChanged);
            // The grid's KeyDown goes to the form-level frmTMain_KeyDown rather than to a
            // multi-block handler, so keys pressed in the block grid get the same handling as keys
            // the form itself receives.
            tpgemultiBlock.EventBlockGridOnKeyDown += (frmTMain_KeyDown);
            SetEnterEventHandle(tpgemultiBlock.Controls);

        }

        /// <summary>
        /// A separate instance from the one-shot fields. It gets no subscriptions and no
        /// SetEnterEventHandle call; it only fills the field.
        /// </summary>
        private void InitializeMultiBlockFrameFieldsScreenControlEvents()
        {
            tpgemultiBlockFrameFields = new TPGETCASTxFields();
        }

        /// <summary>
        /// Builds the one-shots control with myContainer and connects its add, remove, time,
        /// enable, INI, mode, masks and frame-grid events. The frame grid's KeyDown goes to
        /// frmTMain_KeyDown, the same handler the multi-block grid uses.
        /// </summary>
        private void InitializeOSsControlEvents()
        {
            tcasOSs = new TPGEOneShots(myContainer);
            tcasOSs.EventOSAddOnTextChanged +=(this.HandleEventOSAddOnTextChanged);
            tcasOSs.EventOSAtTimeOnAfterChangeValue +=(this.HandleEventOSAtTimeOnAfterChangeValue);
            tcasOSs.EventOSEnableOnCheckedChanged +=(this.HandleEventOSEnableOnCheckedChanged);
            tcasOSs.EventOSFrameGridOnCellDoubleClick +=(this.HandleEventOSFrameGridOnCellDoubleClick);
            tcasOSs.EventOSFrameOnRowEnter +=(this.HandleEventOSFrameOnRowEnter);
            tcasOSs.EventOSMasksOnSelectedIndexChanged +=(this.HandleEventOSMasksOnSelectedIndexChanged);
            tcasOSs.EventOSRemoveOnTextChanged +=(this.HandleEventOSRemoveOnTextChanged);
            tcasOSs.EventOSModeOnSelectedIndexChanged +=(this.HandleEventOSModeOnSelectedIndexChanged);
            tcasOSs.EventOSINIOnCheckedChanged +=(this.HandleEventOSINIOnCheckedChanged);
            tcasOSs.EventOSFrameGridOnKeyDown += (frmTMain_KeyDown);
            SetEnterEventHandle(tcasOSs.Controls);
        }

        /// <summary>
        /// Unlike the multi-block and one-shot controls, this control is built without myContainer
        /// and has no key-down forwarding. Only its add, remove, time, enable and row-enter events
        /// are connected.
        /// </summary>
        private void InitializeVTBOSsControlEvents()
        {
            tpgeVTBOS = new TPGEVTBlockOS();
            tpgeVTBOS.EventVTBOSAddOnTextChanged +=(this.HandleEventVTBOSAddOnTextChanged);
            tpgeVTBOS.EventVTBOSAtTimeOnAfterChangeValue +=(this.HandleEventVTBOSAtTimeOnAfterChangeValue);
            tpgeVTBOS.EventVTBOSEnableOnCheckedChanged +=(this.HandleEventVTBOSEnableOnCheckedChanged);
            tpgeVTBOS.EventVTBOSGridOnRowEnter +=(this.HandleEventVTBOSGridOnRowEnter);
            tpgeVTBOS.EventVTBOSRemoveOnTextChanged +=(this.HandleEventVTBOSRemoveOnTextChanged);
            SetEnterEventHandle(tpgeVTBOS.Controls);
        }
        #endregion // TPGETCASTxFields User Control Event Generation

        #region TPGEWaypoints User Control Event Generation
        /// <summary>
        /// Builds the VT waypoints control and subscribes its events. This method does not end with
        /// SetEnterEventHandle, so unlike most screens here its children are not passed to it.
        /// </summary>
        private void InitializeTPGEVTWaypointsControlEvents()
        {
            tcasVTWaypoints = new EVMENIAWaypoints();
            tcasVTWaypoints.EventAddWaypointOnTextChanged +=(this.HandleEventAddVTWaypointOnTextChanged);
            
            tcasVTWaypoints.EventRemoveWaypointOnTextChanged +=(this.HandleEventRemoveVTWaypointOnTextChanged);
            
            tcasVTWaypoints.EventAtTimeWaypointOnAfterChangeValue +=(this.HandleEventAtTimeVTWaypointOnAfterChangeValue);
            
            tcasVTWaypoints.EventEnableWaypointOnCheckedChanged +=(this.HandleEventEnableVTWaypointOnCheckedChanged);
            
            tcasVTWaypoints.EventParameterNameOnTextChanged +=(this.HandleEventVTParameterNameOnTextChanged);
            
            tcasVTWaypoints.EventParameterValueOnTextChanged +=(this.HandleEventVTParameterValueOnTextChanged);
            
            tcasVTWaypoints.EventWordNumberOnAfterChangeValue +=(this.HandleEventVTWordNumberOnAfterChangeValue);
            
            tcasVTWaypoints.EventBitMapOnAfterChangeValue +=(this.HandleEventVTBitMapOnAfterChangeValue);
            
            tcasVTWaypoints.EventWaypointsGridOnRowEnter +=(this.HandleEventVTWaypointsGridOnRowEnter);

            // Parameter values arrive through separate events for text, bool, double, int and BDS
            // input. Each has its own handler, so each is a separate path from this control into
            // the form.
            tcasVTWaypoints.EventBoolParameterValueOnCheckedChanged +=(this.HandleEventBoolVTParameterValueOnCheckedChanged);
            
            tcasVTWaypoints.EventDoubleParameterValueOnAfterChangeValue +=(this.HandleEventDoubleVTParameterValueOnAfterChangeValue);
            
            tcasVTWaypoints.EventIntParameterValueOnAfterChangeValue +=(this.HandleEventIntVTParameterValueOnAfterChangeValue);

            tcasVTWaypoints.EventBDSParameterValueOnAfterChangeValue += (this.HandleEventBDSVTParameterValueOnAfterChangeValue);

        }
        #endregion

        #region TPGETCASTxFields User Control Event Handling
        /// <summary>
        /// Fills tcasOSsFields with a bare instance and nothing else, the same setup as the other
        /// two TPGETCASTxFields fields.
        /// </summary>
        private void InitializeOSFieldsScreenControlEvents()
        {
            tcasOSsFields = new TPGETCASTxFields();
        }
        #endregion // TPGETCASTxFields User Control Event Handling

        #region TPGEMisscompare User Control Event Declarations
        /// <summary>
        /// The only public initializer here, so code outside the form can call it. Altitude and
        /// range use explicit delegate constructors while phase uses a method group, with the same
        /// effect.
        /// </summary>
        public void InitializeMisscompareControlEvents()
        {
            tcasMissCompare = new TPGEMisscompare();
            tcasMissCompare.EventMissCompAltitudeOnAfterChangeValue +=new numMissCompAltitude_OnAfterChangeValue(HandleEventMissCompAltitudeOnAfterChangeValue);
            tcasMissCompare.EventMisCompPhaseOnAfterChangeValue +=(this.HandleEventMisCompPhaseOnAfterChangeValue);
            tcasMissCompare.EventMissCompRangeOnAfterChangeValue +=new numMissCompRange_OnAfterChangeValue(HandleEventMissCompRangeOnAfterChangeValue);
            SetEnterEventHandle(tcasMissCompare.Controls);
        }
        #endregion // TPGEMisscompare User Control User Event Declarations

        #region TPGEATGMode User Control User Event Declarations
        /// <summary>
        /// Assigns tcasATGMode and connects its source, ID, start/stop, connection status, VCOM
        /// load, IP, port, protocol, capture, record, replay, play, stop, file name, clear-table
        /// and LongTimeNoSee events.
        /// </summary>
        private void InitializeTPGEATGModeControlEvents()
        {
            tcasATGMode = new TPGEATGMode();
            tcasATGMode.EventOwnSourceOnAfterChangeValue +=(this.HandleEventOwnSourceOnAfterChangeValue);
            
            tcasATGMode.EventOwnIDOnSelectedIndexChanged +=(this.HandleEventOwnIDOnSelectedIndexChanged);
            
            tcasATGMode.EventTGStartStopOnCheckedChanged +=(this.HandleEventTGStartStopOnCheckedChanged);
            
            tcasATGMode.EventConnectionStatusOnAfterChangeValue +=(this.HandleEventConnectionStatusOnAfterChangeValue);
            
            tcasATGMode.EventVCOMLoadOnTextChanged +=(this.HandleEventVCOMLoadOnTextChanged);
            
            tcasATGMode.EventTPIPOnTextChanged +=(this.HandleEventTPIPOnTextChanged);
            
            tcasATGMode.EventTPPortOnAfterChangeValue +=(this.HandleEventTPPortOnAfterChangeValue);
            
            tcasATGMode.EventTGProtocolTypeOnStateChanged +=(this.HandleEventTGProtocolTypeOnStateChanged);
            
            tcasATGMode.EventTGCaptureOnCheckedChanged +=(this.HandleEventTGCaptureOnCheckedChanged);
            
            tcasATGMode.EventTGRecordingOnTextChanged +=(this.HandleEventTGRecordingOnTextChanged);
            
            tcasATGMode.EventRecordingToOnTextChanged +=(this.HandleEventRecordingToOnTextChanged);
            
            tcasATGMode.EventRePlayFromOnTextChanged +=(this.HandleEventRePlayFromOnTextChanged);
            
            tcasATGMode.EventRePlayingOnStateChanged +=(this.HandleEventRePlayingOnStateChanged);
            
            tcasATGMode.EventPlayOnTextChanged +=(this.HandleEventPlayOnTextChanged);
            
            tcasATGMode.EventTGRecordOnTextChanged +=(this.HandleEventTGRecordOnTextChanged);
            
            tcasATGMode.EventTGStopOnTextChanged +=(this.HandleEventTGStopOnTextChanged);
            
            tcasATGMode.EventTGFileNameOnTextChanged +=(this.HandleEventTGFileNameOnTextChanged);
            
            tcasATGMode.EventTGClearTableOnTextChanged +=(this.HandleEventTGClearTableOnTextChanged);
            tcasATGMode.EventLongTimeNoSeeOnAfterChangeValue += (this.HandleEventLongTimeNoSeeOnAfterChangeValue);
            SetEnterEventHandle(tcasATGMode.Controls);
        }
        #endregion // TPGEATGMode User Control User Event Declarations

        #region TPGEIPDialog User Control User Event Declarations
        /// <summary>
        /// Builds the IP dialog control and connects its connect and disconnect, port values, bind,
        /// counter and RAM ID values, and its IP, DS name and DS attribute text events.
        /// </summary>
        private void InitializeTPGEIPDialogControlEvents()
        {
            tcasIPDialog = new TPGEIPDialog();
            tcasIPDialog.EventTGConnectOnTextChanged +=(this.HandleEventTGConnectOnTextChanged);
            
            tcasIPDialog.EventTGDisconnectOnTextChanged +=(this.HandleEventTGDisconnectOnTextChanged);
            
            tcasIPDialog.EventTGPortOnAfterChangeValue +=(this.HandleEventTGPortOnAfterChangeValue);
            
            tcasIPDialog.EventTTGPortOnAfterChangeValue +=(this.HandleEventTTGPortOnAfterChangeValue);
            
            // Bind has both a checked-changed and a click event subscribed, each with its own
            // handler. If one user action raises both, the two handlers run in the order the
            // control raises them.
            tcasIPDialog.EventTGBindOnCheckedChanged +=(this.HandleEventTGBindOnCheckedChanged);
            
            tcasIPDialog.EventTGBindOnClick +=(this.HandleEventTGBindOnClick);
            
            tcasIPDialog.EventMTGCounterIDOnAfterChangeValue +=(this.HandleEventMTGCounterIDOnAfterChangeValue);
            
            tcasIPDialog.EventMTGPATRAM1IdOnAfterChangeValue +=(this.HandleEventMTGPATRAM1IdOnAfterChangeValue);

            tcasIPDialog.EventTGIPOnTextChanged += (this.HandleEventTGIPOnTextChanged);
            tcasIPDialog.EventTGDSNameOnTextChanged += (this.HandleEventTGDSNameOnTextChanged);
            tcasIPDialog.EventTGDSAttributesOnTextChanged += (this.HandleEventTGDSAttributesOnTextChanged);
            SetEnterEventHandle(tcasIPDialog.Controls);
        }
        #endregion // TPGEIPDialog User Control User Event Declarations

        #region TPGESFruit User Control User Event Declarations
        /// <summary>
        /// Builds the SFruit table control and connects its ATCRBS and Mode S gens values, the DF4,
        /// DF5, DF17, DF20 and DF21 values, reset, load, save, start/stop and table cell edits.
        /// </summary>
        private void InitializeTPGESFruitControlEvents()
        {
            tpgeSFruitTable = new TPGESFruits();
            tpgeSFruitTable.EventSFruitATCRBSGensOnAfterChangeValue +=(this.HandleEventSFruitATCRBSGensOnAfterChangeValue);
            
            tpgeSFruitTable.EventSFruitModeSGensOnAfterChangeValue +=(this.HandleEventSFruitModeSGensOnAfterChangeValue);
            
            tpgeSFruitTable.EventSFruitResetOnTextChanged +=(this.HandleEventSFruitResetOnTextChanged);
            
            tpgeSFruitTable.EventSFruitLoadOnTextChanged +=(this.HandleEventSFruitLoadOnTextChanged);
            
            tpgeSFruitTable.EventSFruitSaveOnTextChanged +=(this.HandleEventSFruitSaveOnTextChanged);
            
            tpgeSFruitTable.EventSFruitStartStopOnCheckedChanged +=(this.HandleEventSFruitStartStopOnCheckedChanged);
            
            tpgeSFruitTable.EventSFruitDF4OnAfterChangeValue +=(this.HandleEventSFruitDF4OnAfterChangeValue);
            
            tpgeSFruitTable.EventSFruitDF5OnAfterChangeValue +=(this.HandleEventSFruitDF5OnAfterChangeValue);
            
            tpgeSFruitTable.EventSFruitDF17OnAfterChangeValue +=(this.HandleEventSFruitDF17OnAfterChangeValue);
            
            tpgeSFruitTable.EventSFruitDF20OnAfterChangeValue +=(this.HandleEventSFruitDF20OnAfterChangeValue);
            
            tpgeSFruitTable.EventSFruitDF21OnAfterChangeValue +=(this.HandleEventSFruitDF21OnAfterChangeValue);
            
            // Cell edits in the table come through their own event, separate from the per-DF value
            // events above, so each kind of change reaches the form by a different handler.
            tpgeSFruitTable.EventSFruitTableOnCellValueChanged +=(this.HandleEventSFruitTableOnCellValueChanged);
            SetEnterEventHandle(tpgeSFruitTable.Controls);
        }
        #endregion // TPGESFruit User Control User Event Declarations

        #region TPGESceSchema User Control User Event Declarations
        /// <summary>
        /// Builds the TPGESceSchema control and connects its control-state event and all of its
        /// Select events, from altitude and DO260 through latitude, longitude and UAT altitude.
        /// </summary>
        private void InitializeTPGESceDataSchemaControlEvents()
        {
            tpgeSceDataSchema = new TPGESceSchema();
            tpgeSceDataSchema.EventControlOnStateChanged +=(this.HandleEventControlOnStateChanged);
            
            tpgeSceDataSchema.EventSelectAltitudeOnAfterChangeValue +=(this.HandleEventSelectAltitudeOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectDO260OnSelectedIndexChanged +=(this.HandleEventSelectDO260OnSelectedIndexChanged);
            
            tpgeSceDataSchema.EventSelectDoSquitterOnCheckedChanged +=(this.HandleEventSelectDoSquitterOnCheckedChanged);
            
            tpgeSceDataSchema.EventSelectGroundOnCheckedChanged +=(this.HandleEventSelectGroundOnCheckedChanged);
            
            tpgeSceDataSchema.EventSelectModeOnSelectedIndexChanged +=(this.HandleEventSelectModeOnSelectedIndexChanged);
            
            tpgeSceDataSchema.EventSelectPhaseOnAfterChangeValue +=(this.HandleEventSelectPhaseOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectPowerSquitterOnAfterChangeValue +=(this.HandleEventSelectPowerSquitterOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectRangeOnAfterChangeValue +=(this.HandleEventSelectRangeOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectSquitterAntennaOnSelectedIndexChanged +=(this.HandleEventSelectSquitterAntennaOnSelectedIndexChanged);
            
            tpgeSceDataSchema.EventSelectTrackOnAfterChangeValue +=(this.HandleEventSelectTrackOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectVelocityOnAfterChangeValue +=(this.HandleEventSelectVelocityOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectVerticalSpeedOnAfterChangeValue +=(this.HandleEventSelectVerticalSpeedOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectPayloadOnSelectedIndexChanged +=(this.HandleEventSelectPayloadOnSelectedIndexChanged);
            
            tpgeSceDataSchema.EventSelectUATPowerOnAfterChangeValue +=(this.HandleEventSelectUATPowerOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectAGStateOnSelectedIndexChanged +=(this.HandleEventSelectAGStateOnSelectedIndexChanged);
            
            tpgeSceDataSchema.EventSelectLatitudeOnAfterChangeValue +=(this.HandleEventSelectLatitudeOnAfterChangeValue);
            
            tpgeSceDataSchema.EventSelectLongitudeOnAfterChangeValue +=(this.HandleEventSelectLongitudeOnAfterChangeValue);
            // Altitude has two separate events here, SelectAltitude and SelectAltitudeUAT, each
            // with its own handler.
            tpgeSceDataSchema.EventSelectAltitudeUATOnAfterChangeValue += (this.HandleEventSelectAltitudeUATOnAfterChangeValue);
            SetEnterEventHandle(tpgeSceDataSchema.Controls);
        }
        #endregion // TPGESceSchema User Control User Event Declarations

        #region TPGEUAT User Control User Event Declarations
        private void InitializeTPGEUATMainControlEvents()
        {
            // Only constructs tpgeUAT. No events are subscribed and SetEnterEventHandle is not
            // called, so no handler set up here receives events it raises.
            tpgeUAT = new TPGEUAT();            
        }
        #endregion // TPGEUAT User Control User Event Declarations

        #region TPGEUATSettings User Control User Event Declarations
        /// <summary>
        /// Builds a TPGETCASSettings control into uatSettingScreen and routes each event to a
        /// handler with the UAT prefix, even where the event name carries a TCAS prefix, as for
        /// pulse width, S mode and power switch.
        /// </summary>
        private void InitializeTPGEUATSettingsControlEvents()
        {
            uatSettingScreen = new TPGETCASSettings();
            
            uatSettingScreen.EventOEMSelectedOnSelectedIndexChanged +=(this.HandleEventUATOEMSelectedOnSelectedIndexChanged);
            
            uatSettingScreen.EventRcvrPathOnSelectedIndexChanged +=(this.HandleEventUATRcvrPathOnSelectedIndexChanged);
            
            uatSettingScreen.EventSignalFreqOnValueChanged +=(this.HandleEventUATSignalFreqOnValueChanged);
            
            uatSettingScreen.EventSignalModulationOnStateChanged +=(this.HandleEventUATSignalModulationOnStateChanged);
            
            uatSettingScreen.EventSignalPathOnSelectedIndexChanged +=(this.HandleEventUATSignalPathOnSelectedIndexChanged);
            
            uatSettingScreen.EventSignalPowerOnValueChanged +=(this.HandleEventUATSignalPowerOnValueChanged);
            
            uatSettingScreen.EventSignalPhaseOnValueChanged +=(this.HandleEventUATSignalPhaseOnValueChanged);
            
            uatSettingScreen.EventSignalRiseFallOnStateChanged +=(this.HandleEventUATSignalRiseFallOnStateChanged);
            
            uatSettingScreen.EventAntennaDecodeOnStateChanged +=(this.HandleEventUATAntennaDecodeOnStateChanged);
            
            uatSettingScreen.EventSuppressionOutOnStateChanged +=(this.HandleEventUATSuppressionOutOnStateChanged);
            
            uatSettingScreen.EventPhaseAmplitudeOnAfterChangeValue +=(this.HandleEventUATPhaseAmplitudeOnAfterChangeValue);
            
            uatSettingScreen.EventFactorySettingOnTextChanged +=(this.HandleEventUATFactorySettingOnTextChanged);
            
            // Rise/fall is exposed as both a state-change event and a selected-index event, each
            // with its own handler.
            uatSettingScreen.EventSignalRiseFallOnSelectedIndexChanged +=(this.HandleEventUATSignalRiseFallOnSelectedIndexChanged);
            
            uatSettingScreen.EventGenOnOffOnStateChanged +=(this.HandleEventUATGenOnOffOnStateChanged);
            
            uatSettingScreen.EventTCASPulseWidthOnAfterChangeValue +=(this.HandleEventUATPulseWidthOnAfterChangeValue);
            
            uatSettingScreen.EventTCASSModeOnSelectedIndexChanged +=(this.HandleEventUATSModeOnSelectedIndexChanged);
            
            uatSettingScreen.EventAntennaPathOnSelectedIndexChanged +=(this.HandleEventUATAntennaPathOnSelectedIndexChanged);
            
            uatSettingScreen.EventSignalExtModOnStateChanged +=(this.HandleEventUATSignalExtModOnStateChanged);
            
            uatSettingScreen.EventTCASAPwrSwitchOnSelectedIndexChanged +=(this.HandleEventUATAPwrSwitchOnSelectedIndexChanged);
            // no handler of its own here: the switch is kept in its column
            uatSettingScreen.EventSignalSynthCalOnStateChanged += (s, e) => WriteTaggedValue(s);
            // Runs after every subscription, including the lambda, as in the other screens.
            SetEnterEventHandle(uatSettingScreen.Controls);
        }
        #endregion // TPGEUATSettings User Control User Event Declarations
    }
}
