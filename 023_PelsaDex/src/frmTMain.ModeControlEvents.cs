/*
 * Builds the sub-screens that the main form hosts in its various modes (UAT scenario, UAT uplink,
 * RTCA, simulation, multi-receiver, DME) and wires each one's custom events to handler methods of
 * this form. Each Initialize method follows the same order: create a fresh screen object, store it
 * in a form field, subscribe form handlers to its events, and in most cases finish by passing the
 * screen's Controls collection to SetEnterEventHandle. The handlers and fields belong to the same
 * form, so the screens report their changes back through the form rather than to each other. A few
 * methods only create the screen and subscribe to nothing.
 */
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;
using TPGEUtilities;
using DorbeVan;
using TPGEFruitPower;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
#region Delcarements

        #region UAT

        /// <summary>
        /// Creates the UAT scenario screen and connects roughly three dozen of its events to this
        /// form; the field must be assigned first because every subscription below attaches to that
        /// new instance.
        /// </summary>
        private void InitializeTTGUATScenarioControlEvents()
        {
            
            // Unlike most screens here, this one is built with both mytools and myContainer, so
            // those form fields must already be set when this method runs.
            tpgeUATScenario = new TPGEScenario(mytools, myContainer);

            // Handlers named HandleEventMulti* receive the seconds, static and dynamic count
            // changes; each delegate type is named after the control that raises it.
            tpgeUATScenario.EventSecsOnAfterChangeValue += new numSecs_OnAfterChangeValue(HandleEventMultiSecsOnAfterChangeValue);
            tpgeUATScenario.EventNStaticOnAfterChangeValue += new numStatic_OnAfterChangeValue(HandleEventMultiNStaticOnAfterChangeValue);
            tpgeUATScenario.EventNDynamicOnAfterChangeValue += new numDynamic_OnAfterChangeValue(HandleEventMultiNDynamicOnAfterChangeValue);
            // Check-box toggles arrive through OnCheckedChanged delegates, and this group also
            // goes to HandleEventMulti* handlers.
            tpgeUATScenario.EventReplyIntFruitsOnCheckedChanged += new chkReplyIntFruits_OnCheckedChanged(HandleEventMultiReplyIntFruitsOnCheckedChanged);
            tpgeUATScenario.EventTISIOnCheckedChanged += new chkTISI_OnCheckedChanged(HandleEventMultiTISIOnCheckedChanged);
            // Start/stop, load, save and reset go to UAT-specific handlers instead of the Multi
            // ones, so changes to scenario start or file handling belong in those HandleEventUAT*
            // methods.
            tpgeUATScenario.EventStartStopOnCheckedChanged += new chkStartStop_OnCheckedChanged(HandleEventUATStartStopOnCheckedChanged);
            // Load and save are command buttons, but the form listens to their text-changed
            // events, not to clicks.
            tpgeUATScenario.EventSLoadOnTextChanged += new cmdSLoad_OnTextChanged(HandleEventUATSLoadOnTextChanged);
            tpgeUATScenario.EventSSaveOnTextChanged += new cmdSSave_TextChanged(HandleEventUATSSaveOnTextChanged);
            // Capture and antenna configuration changes also go through the shared Multi handlers.
            tpgeUATScenario.EventCaptureOnCheckedChanged += new chkCapture_OnCheckedChanged(HandleEventMultiCaptureOnCheckedChanged);
            tpgeUATScenario.EventAntennaConfigurationOnSelectedIndexChanged += new cboAntennaConfig_OnSelectedIndexChanged(HandleEventMultiAntennaConfigurationOnSelectedIndexChanged);
            tpgeUATScenario.EventScenarioResetOnTextChanged += new cmdReset_OnTextChanged(HandleEventUATScenarioResetOnTextChanged);
            // Dynamic channel, static channel, channel selection and run time each have their own
            // handler with no UAT or Multi prefix.
            tpgeUATScenario.EventDynamicChannelOnAfterChangeValue += new numDynamicChannel_OnAfterChangeValue(HandleEventDynamicChannelOnAfterChangeValue);
            tpgeUATScenario.EventStaticChannelOnAfterChangeValue += new numStaticChannel_OnAfterChangeValue(HandleEventStaticChannelOnAfterChangeValue);
            tpgeUATScenario.EventChannelOnSelectedIndexChanged += new cboChannel_OnSelectedIndexChanged(HandleEventChannelOnSelectedIndexChanged);
            tpgeUATScenario.EventRunTimeOnAfterChangeValue += new numRunTime_OnAfterChangeValue(HandleEventRunTimeOnAfterChangeValue);
            tpgeUATScenario.EventStaticTMOnCheckedChanged += new chkStaticTM_OnCheckedChanged(HandleEventStaticTMOnCheckedChanged);
            tpgeUATScenario.EventAutoSpacingOnCheckedChanged += new chkAutoSpacing_OnCheckedChanged(HandleEventAutoSpacingOnCheckedChanged);
            tpgeUATScenario.EventSpacingChannelOnAfterChangeValue += new numSpacingChannel_OnAfterChangeValue(HandleEventSpacingChannelOnAfterChangeValue);
            tpgeUATScenario.EventUATMSOStepOnAfterChangeValue += new numUATMSOStep_OnAfterChangeValue(HandleEventUATMSOStepOnAfterChangeValue);
            tpgeUATScenario.EventSUTCGPSOnCheckedChanged += new chkSUTCGPS_OnCheckedChanged(HandleEventSUTCGPSOnCheckedChanged);
            // Compile is the only control here wired for both its text change and its click, so
            // the two handlers can run for separate reasons on the same button.
            tpgeUATScenario.EventCompileOnTextChanged += new cmdCompile_OnTextChanged(HandleEventCompileOnTextChanged);
            tpgeUATScenario.EventCompileOnClick += new cmdCompile_OnClick(HandleEventCompileOnClick);
            tpgeUATScenario.EventCompileALoadOnCheckedChanged += new chkCompileALoad_OnCheckedChanged(HandleEventCompileALoadOnCheckedChanged);
            

            // Sweep toggle, rate and interval, wired as a separate group.
            tpgeUATScenario.EventSweepOnCheckedChanged += new chkSweep_OnCheckedChanged(HandleEventSweepOnCheckedChanged);
            tpgeUATScenario.EventSweepRateOnAfterChangeValue += new numSweepRate_OnAfterChangeValue(HandleEventSweepRateOnAfterChangeValue);
            tpgeUATScenario.EventSweepIntervalOnAfterChangeValue += new numSweepInterval_OnAfterChangeValue(HandleEventSweepIntervalOnAfterChangeValue);

            // Events prefixed Sce cover test mode, pulse power and width, frequency, wavelength
            // switch, modulation frequency, IQ filter and spacing; power and width go to handlers
            // with UAT in their names.
            tpgeUATScenario.EventSceUATTestModeOnSelectedIndexChanged += new cboSceUATTestMode_OnSelectedIndexChanged(HandleEventSceUATTestModeOnSelectedIndexChanged);
            tpgeUATScenario.EventScePPowerOnAfterChangeValue += new numScePPower_OnAfterChangeValue(HandleEventSceUATPPowerOnAfterChangeValue);
            tpgeUATScenario.EventScePWidthOnAfterChangeValue += new numScePWidth_OnAfterChangeValue(HandleEventSceUATPWidthOnAfterChangeValue);
            tpgeUATScenario.EventSceFreqOnAfterChangeValue += new numSceFreq_OnAfterChangeValue(HandleEventSceFreqOnAfterChangeValue);
            // The wavelength switch reports a state change, not a value change, through a delegate
            // type whose name is used here exactly as declared.
            tpgeUATScenario.EventSceWaveLengthOnStateChanged += new swSceWaveLenngth_OnStateChanged(HandleEventSceWaveLengthOnStateChanged);
            tpgeUATScenario.EventSceModFreqOnAfterChangeValue += new numSceModFreq_OnAfterChangeValue(HandleEventSceModFreqOnAfterChangeValue);
            tpgeUATScenario.EventSceIQFilterOnAfterChangeValue += new numSceIQFilter_OnAfterChangeValue(HandleEventSceIQFilterOnAfterChangeValue);
            tpgeUATScenario.EventSceHSpacingOnAfterChangeValue += new numSceHSpacing_OnAfterChangeValue(HandleEventSceHSpacingOnAfterChangeValue);
            // Runs after every subscription, so the screen is fully built and wired when its
            // Controls collection is passed on.
            SetEnterEventHandle(tpgeUATScenario.Controls);
        }

        /// <summary>
        /// Creates the UAT uplink message screen, which takes only myContainer, and wires a single
        /// event.
        /// </summary>
        private void InitializeTPGEUATGUpLinkControlEvents()
        {
            tpgeUATGUpLink = new TPGEUATADSB(myContainer);
            // A double-click on a cell of the message grid is the only interaction this form
            // handles from this screen.
            tpgeUATGUpLink.EventUATADSBMsgOnCellDoubleClick += new dgdUATSquitter_OnCellDoubleClick(HandleEventUATGUpLinkOnCellDoubleClick);
        }


        /// <summary>
        /// Only constructs the uplink header-fields screen; it subscribes to no events and does not
        /// call SetEnterEventHandle.
        /// </summary>
        private void InitializeUATGUplinkHeaderFieldsScreenControlEvents()
        {
            // The header-fields screen reuses the TPGETCASTxFields type and needs no constructor
            // arguments.
            tpgeUATGUplinkHeaderFields = new TPGETCASTxFields();


        }
        /// <summary>
        /// Creates the uplink AD-fields screen and wires add, remove, length, type, data and grid
        /// events to the form.
        /// </summary>
        private void InitializeUATGUplinkADFieldsScreenControlEvents()
        {
            tpgeUATUPLinkAD = new TPGEUATGUplinkAD();
            tpgeUATUPLinkAD.EventIFAddOnTextChanged += new cmdIFAdd_OnTextChanged(HandleEventIFAddOnTextChanged);
            tpgeUATUPLinkAD.EventIFDataOnTextChanged += new txtIFData_OnTextChanged(HandleEventIFDataOnTextChanged);
            // Length changes come through a delegate of the AfterChangeValue kind, even though the
            // event is named OnValueChanged.
            tpgeUATUPLinkAD.EventIFLengthOnValueChanged += new numIFLength_AfterChangeValue(HandleEventIFLengthOnValueChanged);
            tpgeUATUPLinkAD.EventIFRemoveOnTextChanged += new cmdIFRemove_OnTextChanged(HandleEventIFRemoveOnTextChanged);
            // The type-selection event goes to a handler named
            // EventEventIFTypeOnSelectedIndexChanged rather than one following the HandleEvent
            // naming used everywhere else.
            tpgeUATUPLinkAD.EventIFTypeOnSelectedIndexChanged += new cboIFType_OnSelectedIndexChanged(this.EventEventIFTypeOnSelectedIndexChanged);
            // The data text box is wired for three events: text change, validation and key press,
            // so one edit can raise more than one of them.
            tpgeUATUPLinkAD.EventIFDataOnValidated += new txtIFData_OnValidated(HandleEventIFDataOnValidated);
            tpgeUATUPLinkAD.EventIFDataOnKeyPress += new txtIFData_OnKeyPress(HandleEventIFDataOnKeyPress);
            // Entering a grid row is reported separately from the grid's key presses.
            tpgeUATUPLinkAD.EventIFrameOnRowEnter += new dgdIFrame_OnRowEnter(HandleEventIFrameOnRowEnter);
            // Key presses in the grid go straight to frmTMain_KeyDown, so the form's own key
            // handling also applies while the grid has focus.
            tpgeUATUPLinkAD.EventIFrameOnKeyDown += new dgdIFrame_OnKeyDown(this.frmTMain_KeyDown);
            SetEnterEventHandle(tpgeUATUPLinkAD.Controls);
        }
    
        #endregion 

        #region RTCA
        /// <summary>
        /// Creates the RTCA mode screen with no constructor arguments and wires its own-source,
        /// own-ID, start/stop, capture, record/replay, file and table events.
        /// </summary>
        private void InitializeTPGERTCAModeControlEvents()
        {
            tcasRTCAMode = new TPGERTCAScenario();

            tcasRTCAMode.EventRTCAOwnSourceOnAfterChangeValue += new numRTCAOwnSource_OnAfterChangeValue(this.HandleEventRTCAOwnSourceOnAfterChangeValue);
            tcasRTCAMode.EventRTCAOwnIDOnSelectedIndexChanged += new cboRTCAOwnID_OnSelectedIndexChanged(this.HandleEventRTCAOwnIDOnSelectedIndexChanged);
            // Start/stop and capture are check boxes; everything to do with recording and replay
            // is wired through the text-changed events below.
            tcasRTCAMode.EventRTCAStartStopOnCheckedChanged += new chkRTCAStartStop_OnCheckedChanged(this.HandleEventRTCAStartStopOnCheckedChanged);
            tcasRTCAMode.EventRTCACaptureOnCheckedChanged += new chkRTCACapture_OnCheckedChanged(this.HandleEventRTCACaptureOnCheckedChanged);
            tcasRTCAMode.EventRTCARecordingOnTextChanged += new cmdRTCARecording_OnTextChanged(this.HandleEventRTCARecordingOnTextChanged);
            tcasRTCAMode.EventRTCARecordingToOnTextChanged += new txtRTCARecordingTo_OnTextChanged(this.HandleEventRTCARecordingToOnTextChanged);
            tcasRTCAMode.EventRTCARePlayFromOnTextChanged += new txtRTCARePlayFrom_OnTextChanged(this.HandleEventRTCARePlayFromOnTextChanged);
            // The replaying indicator reports a state change, which the form receives like any
            // other control event.
            tcasRTCAMode.EventRTCARePlayingOnStateChanged += new ledRTCARePlaying_OnStateChanged(this.HandleEventRTCARePlayingOnStateChanged);
            tcasRTCAMode.EventRTCAPlayOnTextChanged += new cmdRTCAPlay_OnTextChanged(this.HandleEventRTCAPlayOnTextChanged);
            tcasRTCAMode.EventRTCARecordOnTextChanged += new cmdRTCARecord_OnTextChanged(this.HandleEventRTCARecordOnTextChanged);
            tcasRTCAMode.EventRTCAStopOnTextChanged += new cmdRTCAStop_OnTextChanged(this.HandleEventRTCAStopOnTextChanged);
            tcasRTCAMode.EventRTCAFileNameOnTextChanged += new txtRTCAFileName_OnTextChanged(this.HandleEventRTCAFileNameOnTextChanged);
            tcasRTCAMode.EventRTCAClearTableOnTextChanged += new cmdRTCAClearTable_OnTextChanged(this.HandleEventRTCAClearTableOnTextChanged);
            // The LongTimeNoSee numeric value is the last RTCA event wired, just before
            // SetEnterEventHandle.
            tcasRTCAMode.EventRTCALongTimeNoSeeOnAfterChangeValue += new numRTCALongTimeNoSee_OnAfterChangeValue(this.HandleEventRTCALongTimeNoSeeOnAfterChangeValue);
            SetEnterEventHandle(tcasRTCAMode.Controls);
        }
        #endregion
        #region SIM

        /// <summary>
        /// Creates the simulation screen and wires the same set of event kinds as the RTCA screen,
        /// with Sim names and handlers, plus one extra mode check box.
        /// </summary>
        private void InitializeTPGESimModeControlEvents()
        {
            tpgeSimMode = new TPGESimula();

            tpgeSimMode.EventSimOwnSourceOnAfterChangeValue += new numSimOwnSource_OnAfterChangeValue(this.HandleEventSimOwnSourceOnAfterChangeValue);
            tpgeSimMode.EventSimOwnIDOnSelectedIndexChanged += new cboSimOwnID_OnSelectedIndexChanged(this.HandleEventSimOwnIDOnSelectedIndexChanged);
            tpgeSimMode.EventSimStartStopOnCheckedChanged += new chkSimStartStop_OnCheckedChanged(this.HandleEventSimStartStopOnCheckedChanged);
            tpgeSimMode.EventSimCaptureOnCheckedChanged += new chkSimCapture_OnCheckedChanged(this.HandleEventSimCaptureOnCheckedChanged);
            tpgeSimMode.EventSimRecordingOnTextChanged += new cmdSimRecording_OnTextChanged(this.HandleEventSimRecordingOnTextChanged);
            tpgeSimMode.EventSimRecordingToOnTextChanged += new txtSimRecordingTo_OnTextChanged(this.HandleEventSimRecordingToOnTextChanged);
            tpgeSimMode.EventSimRePlayFromOnTextChanged += new txtSimRePlayFrom_OnTextChanged(this.HandleEventSimRePlayFromOnTextChanged);
            tpgeSimMode.EventSimRePlayingOnStateChanged += new ledSimRePlaying_OnStateChanged(this.HandleEventSimRePlayingOnStateChanged);
            tpgeSimMode.EventSimPlayOnTextChanged += new cmdSimPlay_OnTextChanged(this.HandleEventSimPlayOnTextChanged);
            tpgeSimMode.EventSimRecordOnTextChanged += new cmdSimRecord_OnTextChanged(this.HandleEventSimRecordOnTextChanged);
            tpgeSimMode.EventSimStopOnTextChanged += new cmdSimStop_OnTextChanged(this.HandleEventSimStopOnTextChanged);
            tpgeSimMode.EventSimFileNameOnTextChanged += new txtSimFileName_OnTextChanged(this.HandleEventSimFileNameOnTextChanged);
            tpgeSimMode.EventSimClearTableOnTextChanged += new cmdSimClearTable_OnTextChanged(this.HandleEventSimClearTableOnTextChanged);
            tpgeSimMode.EventSimLongTimeNoSeeOnAfterChangeValue += new numSimLongTimeNoSee_OnAfterChangeValue(this.HandleEventSimLongTimeNoSeeOnAfterChangeValue);
            // This simulation-mode check box has no RTCA counterpart.
            tpgeSimMode.EventSimModeOnCheckedChanged += new chkSimMode_OnCheckedChanged(this.HandleEventSimModeOnCheckedChanged);
            // As in the other methods, called only after all subscriptions are in place.
            SetEnterEventHandle(tpgeSimMode.Controls);
        }
        #endregion
        #region MR

        /// <summary>
        /// Only constructs the multi-receiver main screen; no events are subscribed here and
        /// SetEnterEventHandle is not called for it.
        /// </summary>
        private void InitializeTPGEMRMainControlEvents()
        {
            tpgemulti = new TPGEMultiReceiver();
        }


        /// <summary>
        /// Creates the multi-receiver settings screen and wires signal, antenna, generator and
        /// pulse controls to handlers, most of them named HandleEventS*.
        /// </summary>
        private void InitializeTPGEMRSettingsControlEvents()
        {
            // The multi-receiver settings screen is a TPGETCASSettings instance.
            tpgemultiSettingScreen = new TPGETCASSettings();
            
            tpgemultiSettingScreen.EventOEMSelectedOnSelectedIndexChanged += new cboOEM_OnSelectedIndexChanged(this.HandleEventSOEMSelectedOnSelectedIndexChanged);
            tpgemultiSettingScreen.EventRcvrPathOnSelectedIndexChanged += new cboRcvrPath_OnSelectedIndexChanged(this.HandleEventSRcvrPathOnSelectedIndexChanged);
            // Frequency, power and phase events are named ValueChanged, yet they use
            // AfterChangeValue delegate types.
            tpgemultiSettingScreen.EventSignalFreqOnValueChanged += new numSignalFreq_OnAfterChangeValue(this.HandleEventSSignalFreqOnValueChanged);
            // Modulation, rise/fall, external modulation, synth calibration, antenna decode and
            // suppression are switches, so they report state changes, not values.
            tpgemultiSettingScreen.EventSignalModulationOnStateChanged += new swhSignalModulation_OnStateChanged(this.HandleEventSSignalModulationOnStateChanged);
            tpgemultiSettingScreen.EventSignalPathOnSelectedIndexChanged += new cboSignalPath_OnSelectedIndexChanged(this.HandleEventSSignalPathOnSelectedIndexChanged);
            tpgemultiSettingScreen.EventSignalPowerOnValueChanged += new numSignalPower_OnAfterChangeValue(this.HandleEventSSignalPowerOnValueChanged);
            tpgemultiSettingScreen.EventSignalPhaseOnValueChanged += new numSignalPhase_OnAfterChangeValue(this.HandleEventSSignalPhaseOnValueChanged);
            tpgemultiSettingScreen.EventSignalRiseFallOnStateChanged += new swhSignalRiseFall_OnStateChanged(this.HandleEventSSignalRiseFallOnStateChanged);
            tpgemultiSettingScreen.EventSignalExtModOnStateChanged += new swhSignalExtMod_OnStateChanged(this.HandleEventSSignalExtModOnStateChanged);
            tpgemultiSettingScreen.EventSignalSynthCalOnStateChanged += new swSignalSynthCal_OnStateChanged(this.HandleEventSSignalSynthCalOnStateChanged);
            tpgemultiSettingScreen.EventAntennaDecodeOnStateChanged += new swhAntennaDecode_OnStateChanged(this.HandleEventSAntennaDecodeOnStateChanged);
            tpgemultiSettingScreen.EventSuppressionOutOnStateChanged += new swhSuppressionOut_OnStateChanged(this.HandleEventSSuppressionOutOnStateChanged);
            tpgemultiSettingScreen.EventPhaseAmplitudeOnAfterChangeValue += new numPhaseAmplitude_OnAfterChangeValue(this.HandleEventSPhaseAmplitudeOnAfterChangeValue);
            // Factory setting and last state are buttons handled through their text changes;
            // factory setting goes to an MR-named handler instead of an S-named one.
            tpgemultiSettingScreen.EventFactorySettingOnTextChanged += new cmdFactorySetting_OnTextChanged(this.HandleEventMRFactorySettingOnTextChanged);
            tpgemultiSettingScreen.EventLastStateOnTextChanged += new cmdLastState_OnTextChanged(this.HandleEventSLastStateOnTextChanged);
            // Rise/fall appears twice: as a switch state above and as a selected index here, each
            // with its own handler.
            tpgemultiSettingScreen.EventSignalRiseFallOnSelectedIndexChanged += new cboSignalRiseFall_OnSelectedIndexChanged(this.HandleEventSSignalRiseFallOnSelectedIndexChanged);
            tpgemultiSettingScreen.EventGenOnOffOnStateChanged += new swhGenOnOff_OnStateChanged(this.HandleEventSGenOnOffOnStateChanged);
            tpgemultiSettingScreen.EventTCASPulseWidthOnAfterChangeValue += new numTCASPulseWidth_OnAfterChangeValue(this.HandleEventSPulseWidthOnAfterChangeValue);
            tpgemultiSettingScreen.EventTCASSModeOnSelectedIndexChanged += new cboTCASSMode_OnSelectedIndexChanged(this.HandleEventSSModeOnSelectedIndexChanged);
            tpgemultiSettingScreen.EventAntennaPathOnSelectedIndexChanged += new cboAntennaPath_OnSelectedIndexChanged(this.HandleEventSAntennaPathOnSelectedIndexChanged);
            // The power-switch selection also goes to an MR-named handler.
            tpgemultiSettingScreen.EventTCASAPwrSwitchOnSelectedIndexChanged += new cboTCASAPwrSwitch_OnSelectedIndexChanged(this.HandleEventMRAPwrSwitchOnSelectedIndexChanged);
            // Runs after the subscriptions, matching the order used for every other settings
            // screen.
            SetEnterEventHandle(tpgemultiSettingScreen.Controls);
        }
        #endregion

        #region DME

        /// <summary>
        /// Only constructs the DME main screen; nothing is subscribed and SetEnterEventHandle is
        /// not called for it.
        /// </summary>
        private void InitializeTPGEDMEMainControlEvents()
        {
            tpgeDME = new TPGEDME();

        }


        /// <summary>
        /// Creates the DME settings screen from the TPGEXPDRSettings type; its XPDR-named events
        /// are routed to DME-named handlers on this form.
        /// </summary>
        private void InitializeTPGEDMESettingsControlEvents()
        {
            dmeSettingScreen = new TPGEXPDRSettings();
            // Frequency and power use AfterChangeValue events here, while their handler names end
            // in OnValueChanged.
            dmeSettingScreen.EventXPDRSignalFreqOnAfterChangeValue += new numXPDRSignalFreq_OnAfterChangeValue(this.HandleEventDMESignalFreqOnValueChanged);
            dmeSettingScreen.EventXPDRSignalModulationOnStateChanged += new swhXPDRSignalModulation_OnStateChanged(this.HandleEventDMESignalModulationOnStateChanged);
            dmeSettingScreen.EventXPDRSignalPathOnSelectedIndexChanged += new cboXPDRSignalPath_OnSelectedIndexChanged(this.HandleEventDMESignalPathOnSelectedIndexChanged);
            dmeSettingScreen.EventXPDRSignalPowerOnAfterChangeValue += new numXPDRSignalPower_OnAfterChangeValue(this.HandleEventDMESignalPowerOnValueChanged);
            dmeSettingScreen.EventXPDRFactorySettingOnTextChanged += new cmdXPDRFactorySetting_OnTextChanged(this.HandleEventDMEFactorySettingOnTextChanged);
            dmeSettingScreen.EventXPDRGenOnOffOnStateChanged += new swhXPDRGenOnOff_OnStateChanged(this.HandleEventDMEGenOnOffOnStateChanged);
            // The antenna power-switch event has no XPDR prefix, unlike the other events of this
            // screen.
            dmeSettingScreen.EventAntennaPwrSwitchOnSelectedIndexChanged += new cboAPwrSwitch_OnSelectedIndexChanged(this.HandleEventDMEAntennaPwrSwitchOnSelectedIndexChanged);
            dmeSettingScreen.EventXPDRRcvrPathOnSelectedIndexChanged += new cboXPDRRcvrPath_OnSelectedIndexChanged(this.HandleEventDMERcvrPathOnSelectedIndexChanged);
            // no handler of its own here: the rise/fall chosen is kept in its column
            dmeSettingScreen.EventXPDRSignalRiseFallOnSelectedIndexChanged += (s, e) => WriteTaggedSelectedItem(s);
            // Called after the lambda subscription, so the rise/fall control is already wired when
            // the collection is passed on.
            SetEnterEventHandle(dmeSettingScreen.Controls);

        }
        #endregion
        #endregion
    }
}
