/*
 * Builds the form's intruder, schedule, video-template and system setup screens and connects their
 * UI events to the form's handler methods. Each Initialize method creates one screen object,
 * stores it in a form field, then subscribes the form's HandleEvent methods to that object's
 * events. A screen must be built by its method before its field is read and before its events can
 * reach the form. The squitter, BDS, coordination, broadcast, DF16, UF0, ground-station and
 * video-block screens receive myContainer at construction, while the TPGETCASTxFields screens are
 * only created here. PutCalibrationHistoryDataGrid later fills the calibration screen's grid from
 * myContainer.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEExportData;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
using TalsaVex;
using CYVIDOR;
using System.Data;
using System.Runtime.Serialization.Json;




namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        void InitializeTPGEIntruderModeSSquitterControlEvents()
        {
            // The screen is stored in the field before any subscription, because the handlers
            // attach to this instance's events; calling the method again puts a new screen in the
            // field and leaves the old subscriptions on the previous object.
            tcasModeSSquitter = new TPGEModeSSquitter(myContainer);
            tcasModeSSquitter.EventDFOnAfterChangeValue += HandleEventDFOnAfterChangeValue;
            tcasModeSSquitter.EventAFCAOnAfterChangeValue += HandleEventAFCAOnAfterChangeValue;
            tcasModeSSquitter.EventExtendedGridOnCellClick += HandleEventExtendedGridOnCellClick;
            tcasModeSSquitter.EventSquitterDataGridOnCellDoubleClick += HandleEventSquitterDataGridOnCellDoubleClick;
            // Key presses in the extended grid go to the form-wide frmTMain_KeyDown rather than a
            // screen-specific handler, so this grid shares key handling with the other screens
            // routed there.
            tcasModeSSquitter.EventExtendedGridOnKeyDown += frmTMain_KeyDown;
        }
        void InitializeModeSSquitterMEFieldsScreenControlEvents()
        {
            // Only creates the extended-squitter field-details screen; none of its events are
            // subscribed here.
            tcasModeSSquitterME = new TPGETCASTxFields();
        }

        void InitializeBDSRegisterControlEvents()
        {
            // Same pattern as the squitter screen: construct with myContainer, keep it in the
            // field, then attach handlers to that instance.
            tcasBDSRegisters = new TPGEBDSRegister(myContainer);
            tcasBDSRegisters.EventBDSMasksOnSelectedIndexChanged += HandleEventBDSMasksOnSelectedIndexChanged;
            tcasBDSRegisters.EventBDSExtendedOnRowEnter += HandleEventBDSExtendedOnRowEnter;

            tcasBDSRegisters.EventRegisterNumberOnAfterChangeValue += HandleEventRegisterNumberOnAfterChangeValue;

            // Add and Remove are hooked through their TextChanged events, not click events, so
            // these handlers run when that control's text changes.
            tcasBDSRegisters.EventBDSAddOnTextChanged += HandleEventBDSAddOnTextChanged;
            tcasBDSRegisters.EventBDSRemoveOnTextChanged += HandleEventBDSRemoveOnTextChanged;
            tcasBDSRegisters.EventBDSDataGridOnCellDoubleClick += HandleEventBDSDataGridOnCellDoubleClick;
            // The BDS data grid also forwards key presses to the shared frmTMain_KeyDown.
            tcasBDSRegisters.EventBDSDataGridOnKeyDown += frmTMain_KeyDown;
        }

        void InitializeModeSSquitterMVFieldsScreenControlEvents()
        {
            // Field-details screen for BDS registers; like the other TPGETCASTxFields screens it
            // is created with no events wired.
            tcasBDSRegisterMV = new TPGETCASTxFields();
        }
        void InitializeTPGEModeSScheduleControlEvents()
        {
            //'Mlat MS Schedule Screen
            tpgeMSSchedule = new TPGEMLatMSSchedule();
            // The MS schedule screen is built without myContainer, unlike the squitter, BDS,
            // coordination and broadcast screens.
            tpgeMSSchedule.EventMSSchedAddOnTextChanged += HandleEventTMSSchedAddOnTextChanged;

            tpgeMSSchedule.EventMSSchedEnableOnCheckedChanged += HandleEventTMSSchedEnableOnCheckedChanged;
            tpgeMSSchedule.EventMSSchedRateOnAfterChangeValue += HandleEventTMSSchedRateOnAfterChangeValue;
            tpgeMSSchedule.EventMSSchedRemoveOnTextChanged += HandleEventTMSSchedRemoveOnTextChanged;
            tpgeMSSchedule.EventMSSchedStartOnAfterChangeValue += HandleEventTMSSchedStartOnAfterChangeValue;
            tpgeMSSchedule.EventMSSchedStopOnAfterChangeValue += HandleEventTMSSchedStopOnAfterChangeValue;
            tpgeMSSchedule.EventMSScheduleOnCellDoubleClick += HandleEventTMSScheduleOnCellDoubleClick;
            // Grid key presses join the shared frmTMain_KeyDown route, while row entry gets its
            // own handler.
            tpgeMSSchedule.EventMSScheduleOnKeyDown += frmTMain_KeyDown;
            tpgeMSSchedule.EventMSScheduleOnRowEnter += HandleEventTMSScheduleOnRowEnter;
            // The power-squitter value is wired alongside the rate, start and stop value changes
            // of the same schedule screen.
            tpgeMSSchedule.EventMSSchedPowerSquitterOnAfterChangeValue += HandleEventTMSSchedPowerSquitterOnAfterChangeValue;
        }

        public void InitializeCoordinationsControlEvents()
        {
            // Public, like the broadcast, DF16, UF0 and ground-station initializers, so code
            // outside this class can rebuild the screen and its subscriptions.
            tcasCoordinations = new TPGECoordinations(myContainer);

            tcasCoordinations.EventAddOnTextChanged += HandleEventAddOnTextChanged;
            tcasCoordinations.EventRemoveOnTextChanged += HandleEventRemoveOnTextChanged;

            tcasCoordinations.EventCStartOnAfterChangeValue += HandleEventCStartOnAfterChangeValue;
            tcasCoordinations.EventCStopOnAfterChangeValue += HandleEventCStopOnAfterChangeValue;

            tcasCoordinations.EventCEnableOnCheckedChanged += HandleEventCEnableOnCheckedChanged;
            tcasCoordinations.EventCRLOnAfterChangeValue += HandleEventCRLOnAfterChangeValue;
            tcasCoordinations.EventCAQOnAfterChangeValue += HandleEventCAQOnAfterChangeValue;
            tcasCoordinations.EventCoordinationsGridOnRowEnter += HandleEventCoordinationsGridOnRowEnter;
            tcasCoordinations.EventCoordinationsGridOnCellDoubleClick += HandleEventCoordinationsGridOnCellDoubleClick;
            // The INI checkbox has its own CheckedChanged handler, separate from the enable
            // checkbox wired above.
            tcasCoordinations.EventCoordinationsINIOnCheckedChanged += HandleEventCoordinationsINIOnCheckedChanged;
            tcasCoordinations.EventCoordinationsOnKeyDown += frmTMain_KeyDown;
        }

        void InitializeCoordinationMUFieldsScreenControlEvents()
        {
            tcasCoordinationMU = new TPGETCASTxFields();
        }

        public void InitializeBroadcastsControlEvents()
        {
            // Broadcast screen wiring mirrors the coordination screen: add/remove by TextChanged,
            // start/stop/RL/AQ by value change, enable by checkbox, plus grid row-enter,
            // double-click and key-down.
            tcasBroadcasts = new TPGEBroadcasts(myContainer);

            tcasBroadcasts.EventBAddOnTextChanged += HandleEventBAddOnTextChanged;
            tcasBroadcasts.EventBRemoveOnTextChanged += HandleEventBRemoveOnTextChanged;

            tcasBroadcasts.EventBStartOnAfterChangeValue += HandleEventBStartOnAfterChangeValue;
            tcasBroadcasts.EventBStopOnAfterChangeValue += HandleEventBStopOnAfterChangeValue;

            tcasBroadcasts.EventBEnableOnCheckedChanged += HandleEventBEnableOnCheckedChanged;
            tcasBroadcasts.EventBRLOnAfterChangeValue += HandleEventBRLOnAfterChangeValue;
            tcasBroadcasts.EventBAQOnAfterChangeValue += HandleEventBAQOnAfterChangeValue;
            tcasBroadcasts.EventBroadcastsGridOnRowEnter += HandleEventBroadcastsGridOnRowEnter;
            tcasBroadcasts.EventBroadcastsGridOnCellDoubleClick += HandleEventBroadcastsGridOnCellDoubleClick;
            tcasBroadcasts.EventBroadcastsOnKeyDown += frmTMain_KeyDown;
        }

        void InitializeBroadcastMUFieldsScreenControlEvents()
        {
            // Field-details screen for broadcasts, created without subscriptions.
            tcasBroadcastMU = new TPGETCASTxFields();
        }

        public void InitializeDF16RepliesControlEvents()
        {
            // The DF16 replies screen has start, stop, enable and grid events but no RL or AQ
            // value events.
            tcasDF16Replies = new TPGEDF16Replies(myContainer);

            tcasDF16Replies.EventRAddOnTextChanged += HandleEventRAddOnTextChanged;
            tcasDF16Replies.EventRRemoveOnTextChanged += HandleEventRRemoveOnTextChanged;

            tcasDF16Replies.EventRStartOnAfterChangeValue += HandleEventRStartOnAfterChangeValue;
            tcasDF16Replies.EventRStopOnAfterChangeValue += HandleEventRStopOnAfterChangeValue;

            tcasDF16Replies.EventREnableOnCheckedChanged += HandleEventREnableOnCheckedChanged;
            tcasDF16Replies.EventDF16RepliesGridOnCellDoubleClick += HandleEventDF16RepliesGridOnCellDoubleClick;
            tcasDF16Replies.EventDF16RepliesGridOnRowEnter += HandleEventDF16RepliesGridOnRowEnter;
            tcasDF16Replies.EventDF16RepliesOnKeyDown += frmTMain_KeyDown;
        }

        void InitializeDF16ReplyMVFieldsScreenControlEvents()
        {
            tcasDF16ReplyMV = new TPGETCASTxFields();
        }

        public void InitializeUF0ControlEvents()
        {
            // The UF0 screen adds a BD value event to the usual set.
            tcasUF0 = new TPGEUF0(myContainer);

            tcasUF0.EventUF0AddOnTextChanged += HandleEventUF0AddOnTextChanged;
            tcasUF0.EventUF0RemoveOnTextChanged += HandleEventUF0RemoveOnTextChanged;

            tcasUF0.EventUF0StartOnAfterChangeValue += HandleEventUF0StartOnAfterChangeValue;
            tcasUF0.EventUF0StopOnAfterChangeValue += HandleEventUF0StopOnAfterChangeValue;
            tcasUF0.EventUF0EnableOnCheckedChanged += HandleEventUF0EnableOnCheckedChanged;

            tcasUF0.EventUF0RLOnAfterChangeValue += HandleEventUF0RLOnAfterChangeValue;
            tcasUF0.EventUF0AQOnAfterChangeValue += HandleEventUF0AQOnAfterChangeValue;
            tcasUF0.EventUF0BDOnAfterChangeValue += HandleEventUF0BDOnAfterChangeValue;
            tcasUF0.EventUF0GridOnCellDoubleClick += HandleEventUF0GridOnCellDoubleClick;
            // The UF0 grid has no KeyDown subscription to frmTMain_KeyDown, unlike the other grid
            // screens in this file.
            tcasUF0.EventUF0GridOnRowEnter += HandleEventUF0GridOnRowEnter;
        }

        public void InitializeGndStationControlEvents()
        {
            // The ground-station screen has no add/remove or grid events here; its station
            // selector uses a ValueChanged event.
            tcasGndStation = new TPGEGndStation(myContainer);

            tcasGndStation.EventGndEnableOnCheckedChanged += HandleEventGndEnableOnCheckedChanged;
            tcasGndStation.EventGndStartOnAfterChangeValue += HandleEventGndStartOnAfterChangeValue;
            tcasGndStation.EventGndStationOnValueChanged += HandleEventGndStationOnValueChanged;
            tcasGndStation.EventGndStopOnAfterChangeValue += HandleEventGndStopOnAfterChangeValue;
            tcasGndStation.EventGndStationAAOnAfterChangeValue += HandleEventGndModeSAAOnAfterChangeValue;
            tcasGndStation.EventGndStationMasksOnSelectedIndexChanged += HandleEventGndStationMasksOnSelectedIndexChanged;
            // The screen's top-level Controls collection is passed to SetEnterEventHandle after
            // every event is wired; the same call is made for the video-block, system,
            // software-update and network screens.
            SetEnterEventHandle(tcasGndStation.Controls);
        }

        public void InitializeGndIControlEvents()
        {
            //'BEGIN Ground Station Interrogation Schedule Item Screen Events
            tcasGndInterrogation = new TPGEGndStationInterrogation(myContainer);

            // Ground-station interrogation items follow the schedule-screen pattern, with mask
            // selection added.
            tcasGndInterrogation.EventGndIAddOnTextChanged += HandleEventGndIAddOnTextChanged;
            tcasGndInterrogation.EventGndIRemoveOnTextChanged += HandleEventGndIRemoveOnTextChanged;

            tcasGndInterrogation.EventGndIStartOnAfterChangeValue += HandleEventGndIStartOnAfterChangeValue;
            tcasGndInterrogation.EventGndIStopOnAfterChangeValue += HandleEventGndIStopOnAfterChangeValue;

            tcasGndInterrogation.EventGndIEnableOnCheckedChanged += HandleEventGndIEnableOnCheckedChanged;
            tcasGndInterrogation.EventGndIMasksOnSelectedIndexChanged += HandleEventGndIMasksOnSelectedIndexChanged;

            tcasGndInterrogation.EventGridGndIOnCellDoubleClick += HandleEventGridGndIOnCellDoubleClick;
            tcasGndInterrogation.EventGridGndIOnRowEnter += HandleEventGridGndIOnRowEnter;
            // This grid wires CellClick as well as CellDoubleClick and RowEnter, each to its own
            // handler.
            tcasGndInterrogation.EventGridGndIOnCellClick += HandleEventGridGndIOnCellClick;
            tcasGndInterrogation.EventGridGndIOnKeyDown += frmTMain_KeyDown;
            //'END Ground Station Interrogation Schedule Item Screen Events
        }

        void InitializeGndIMAFieldsScreenControlEvents()
        {
            // Frame-details screen for ground interrogations, created with no events.
            tcasGndIFrameDetails = new TPGETCASTxFields();
        }

        void InitializeScenarioVTControlEvents()
        {
            // The scenario video-template screen is built without myContainer and carries only a
            // count value and a data-bit selector.
            tcasScenarioVT = new TPGEScenarioVT();

            tcasScenarioVT.EventNVTOnAfterChangeValue += HandleEventNVTOnAfterChangeValue;
            tcasScenarioVT.EventVTDataBitOnSelectedIndexChanged += HandleEventVTDataBitOnSelectedIndexChanged;
        }

        void InitializeSVTVideoBlocksControlEvents()
        {
            // The video-block screen has the widest event set here: position, motion, power,
            // antenna, timing and text fields each route to a separate handler.
            tcasSVTVideoBlock = new TPGEVTs(myContainer);

            tcasSVTVideoBlock.EventVBAAOnAfterChangeValue += HandleEventVBAAOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBAltitudeOnAfterChangeValue += HandleEventVBAltitudeOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBEnableOnCheckedChanged += HandleEventVBEnableOnCheckedChanged;
            tcasSVTVideoBlock.EventVBlockOnValueChanged += HandleEventVBlockOnValueChanged;
            tcasSVTVideoBlock.EventVBModeOnSelectedIndexChanged += HandleEventVBModeOnSelectedIndexChanged;
            tcasSVTVideoBlock.EventVBPhaseOnAfterChangeValue += HandleEventVBPhaseOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBPowerReplyOnAfterChangeValue += HandleEventVBPowerReplyOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBRangeOnAfterChangeValue += HandleEventVBRangeOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBTrackOnAfterChangeValue += HandleEventVBTrackOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBVelocityOnAfterChangeValue += HandleEventVBVelocityOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBVerticalSpeedOnAfterChangeValue += HandleEventVBVerticalSpeedOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBWSOnAfterChangeValue += HandleEventVBWSOnAfterChangeValue;
            // The AC control is wired by StateChanged, not CheckedChanged or a value change like
            // the rest of this screen.
            tcasSVTVideoBlock.EventVBACOnStateChanged += HandleEventVBACOnStateChanged;
            tcasSVTVideoBlock.EventVBStartOnAfterChangeValue += HandleEventVBStartOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBStopOnAfterChangeValue += HandleEventVBStopOnAfterChangeValue;
            tcasSVTVideoBlock.EventVBReplyAntennaOnSelectedIndexChanged += HandleEventVBReplyAntennaOnSelectedIndexChanged;
            tcasSVTVideoBlock.EventVBReplyQuadOnSelectedIndexChanged += HandleEventVBReplyQuadOnSelectedIndexChanged;
            // Transmitter ID, reply antenna and quadrant are selection-list events.
            tcasSVTVideoBlock.EventVBTxIDOnSelectedIndexChanged += HandleEventVBTxIDOnSelectedIndexChanged;
            tcasSVTVideoBlock.EventVBDataBlockOnTextChanged += HandleEventVBDataBlockOnTextChanged;
            tcasSVTVideoBlock.EventVBVideoBlockOnTextChanged += HandleEventVBVideoBlockOnTextChanged;

            // Done last, after all subscriptions, as for the other screens passed to
            // SetEnterEventHandle.
            SetEnterEventHandle(tcasSVTVideoBlock.Controls);
        }

        void InitializeVideoTemplateControlEvents()
        {
            // The video pulse template screen is built without myContainer; its grid and pulse
            // position and width fields get their own handlers.
            tcasVideoTemplate = new TPGEVideoTemplate();

            tcasVideoTemplate.EventVideoPulseGridOnCellDoubleClick += HandleEventVideoPulseGridOnCellDoubleClick;
            tcasVideoTemplate.EventVideoPulseGridOnRowEnter += HandleEventVideoPulseGridOnRowEnter;
            tcasVideoTemplate.EventVTAddOnTextChanged += HandleEventVTAddOnTextChanged;
            tcasVideoTemplate.EventVTPPositionOnAfterChangeValue += HandleEventVTPPositionOnAfterChangeValue;
            tcasVideoTemplate.EventVTPWidthOnAfterChangeValue += HandleEventVTPWidthOnAfterChangeValue;
            tcasVideoTemplate.EventVTRemoveOnTextChanged += HandleEventVTRemoveOnTextChanged;
            // The hex/binary format checkbox is a CheckedChanged event separate from the video and
            // amplitude text events.
            tcasVideoTemplate.EventVTHexBinFormatOnCheckedChanged += HandleEventVTHexBinFormatOnCheckedChanged;
            tcasVideoTemplate.EventVTVideoOnTextChanged += HandleEventVTVideoOnTextChanged;
            tcasVideoTemplate.EventVTAmplitudeOnTextChanged += HandleEventVTAmplitudeOnTextChanged;
        }

        void InitializeVTAmplitudeControlEvents()
        {
            // The amplitude selector screen is built without myContainer and has two events: a
            // list selection and a select-all TextChanged.
            tcasVTAmplitude = new TPGEVideoAmplitude();

            tcasVTAmplitude.EventVTAmplitudeOnSelectedIndexChanged += HandleEventVTAmplitudeOnSelectedIndexChanged;
            tcasVTAmplitude.EventVTAmpSelectAllOnTextChanged += HandleEventVTAmpSelectAllOnTextChanged;
        }

        void InitializeTPGESystemControlEvents()
        {
            // The system settings screen covers instrument address, scope ports, version and
            // address-format selection.
            tpgesystemScreen = new TPGESystem();

            tpgesystemScreen.EventGPIBAddressOnValueChanged += HandleEventGPIBAddressOnValueChanged;
            tpgesystemScreen.EventScopePort1OnSelectedIndexChanged += HandleEventScopePort1OnSelectedIndexChanged;
            tpgesystemScreen.EventScopePort2OnSelectedIndexChanged += HandleEventScopePort2OnSelectedIndexChanged;
            //'Dongle encryption password change
            tpgesystemScreen.EventUpdatePKeyOnTextChanged += HandleEventUpdatePKeyOnTextChanged;
            // GPIB reset, alignment and display setting are TextChanged events, while the align
            // executable below uses Click.
            tpgesystemScreen.EventGPIBResetOnTextChanged += HandleEventGPIBResetOnTextChanged;
            tpgesystemScreen.EventAlignOnTextChanged += HandleEventAlignOnTextChanged;
            tpgesystemScreen.EventDisplaySettingOnTextChanged += HandleEventDisplaySettingOnTextChanged;
            // One of the few Click subscriptions in this file; the others are on the
            // software-update screen.
            tpgesystemScreen.EventSetAlignExeOnClick += HandleEventSetAlignExeOnClick;
            tpgesystemScreen.EventRGS2000VersionOnSelectedIndexChanged += HandleEventRGS2000VersionOnSelectedIndexChanged;
            tpgesystemScreen.EventMSAddressFormatOnSelectedIndexChanged += HandleEventMSAddressFormatOnSelectedIndexChanged;

            SetEnterEventHandle(tpgesystemScreen.Controls);
        }

        void InitializeTPGESystemSWUpdateControlEvents()
        {
            // The software-update screen mixes Click events for opening and executing a script
            // with TextChanged events for the same actions.
            tpgeswprogScreen = new TPGESWProg();

            tpgeswprogScreen.EventOpenScriptOnClick += HandleEventOpenScriptOnClick;
            tpgeswprogScreen.EventExecuteOnClick += HandleEventExecuteOnClick;
            tpgeswprogScreen.EventOpenScriptOnTextChanged += HandleEventOpenScriptOnTextChanged;
            tpgeswprogScreen.EventExecuteOnTextChanged += HandleEventExecuteOnTextChanged;
            tpgeswprogScreen.EventCancelOnTextChanged += HandleEventCancelOnTextChanged;
            tpgeswprogScreen.EventScriptFileOnTextChanged += HandleEventScriptFileOnTextChanged;
            // The three programming events give the form separate handlers for the work itself,
            // for progress reports and for completion.
            tpgeswprogScreen.EventProgrammingOnDoWork += HandleEventProgrammingOnDoWork;
            tpgeswprogScreen.EventProgrammingOnRunWorkerCompleted += HandleEventProgrammingOnRunWorkerCompleted;
            tpgeswprogScreen.EventProgrammingOnProgressChanged += HandleEventProgrammingOnProgressChanged;
            // The script-file control reports ReadOnly changes to its own handler, in addition to
            // its text changes.
            tpgeswprogScreen.EventScriptFileOnReadOnlyChanged += HandleEventScriptFileOnReadOnlyChanged;
            tpgeswprogScreen.EventSWUpdRefreshOnTextChanged += HandleEventSWUpdRefreshOnTextChanged;            
            tpgeswprogScreen.EventSWAssignScriptFileOnClick += HandleEventSWAssignScriptFileOnClick;

            // Like the other screens with editable fields, its Controls go to SetEnterEventHandle
            // after wiring.
            SetEnterEventHandle(tpgeswprogScreen.Controls);
        }

        void InitializeTPGESysCalibrationControlEvents()
        {
            // The calibration screen is only created here; its grid is filled by
            // PutCalibrationHistoryDataGrid, which reads this field and so needs this method to
            // run first.
            tpgeSysCalibration = new TPGECalibration();
        }

        public void InitializeTPGESysErrorsControlEvents()
        {
            tpgeSysErrors = new TPGESysErrors();

            tpgeSysErrors.EventSysErrorsClearOnTextChanged += HandleEventSysErrorsClearOnTextChanged;
            // Clear and Save buttons on the error screen report both text and Enabled changes.
            tpgeSysErrors.EventSysErrorsClearOnEnabledChanged += HandleEventSysErrorsClearOnEnabledChanged;
            tpgeSysErrors.EventSysErrorSaveOnEnabledChanged += HandleEventSysErrorSaveOnEnabledChanged;
            tpgeSysErrors.EventSysErrorSaveOnTextChanged += HandleEventSysErrorSaveOnTextChanged;
        }

        void InitializeTPGESysIPHostControlEvents()
        {
            // The IP host screen has one subscription, for its refresh action.
            tpgeSysIPHost = new TPGESysIPHost();

            tpgeSysIPHost.EventIPHostRefreshOnTextChanged += HandleEventIPHostRefreshOnTextChanged;
        }

        void InitializeTPGESysNetControlEvents()
        {
            // The network screen's save and default actions are TextChanged subscriptions.
            tpgeSysNetworks = new TPGENetworkSys();

            tpgeSysNetworks.EventNetSaveOnTextChanged += HandleEventNetSaveOnTextChanged;
            tpgeSysNetworks.EventNetDefaultOnTextChanged += HandleEventNetDefaultOnTextChanged;

            SetEnterEventHandle(tpgeSysNetworks.Controls);
        }

        /// <summary>
        /// Binds the calibration history from myContainer.GetCalInfo into the calibration screen's
        /// grid and relabels its first two columns. Precondition: tpgeSysCalibration exists and the
        /// table has at least two columns.
        /// </summary>
        void PutCalibrationHistoryDataGrid()
        {
            DataTable dtCal = myContainer.GetCalInfo();
            // A null or empty table leaves the grid showing whatever it held before. For example,
            // 3 rows bind and show 3 rows, but 0 rows changes nothing.
            if (dtCal != null && dtCal.Rows.Count > 0)
            {
                // Existing columns are removed before rebinding, so columns from an earlier bind
                // do not carry over.
                tpgeSysCalibration.dgdCal.Columns.Clear();
                tpgeSysCalibration.dgdCal.DataSource = dtCal;
                // Binding can leave a row selected; clearing the selection shows the history with
                // no row highlighted.
                tpgeSysCalibration.dgdCal.ClearSelection();
                // Headers are set by index after binding, so the table's first column is labelled
                // Date and its second Result, whatever their names in the DataTable.
                tpgeSysCalibration.dgdCal.Columns[0].HeaderText = "Date";
                tpgeSysCalibration.dgdCal.Columns[1].HeaderText = "Result";
            }
        }
    }
}
