/*
 * Creates the DO-260 transmit, ground-station scenario and multilateration tab-page objects of the
 * main form and connects them to the form. Each method builds one page, stores it in a form field,
 * subscribes the form's handlers to the page's events, and, for most pages, passes the page's
 * Controls collection to SetEnterEventHandle. The only state the pages share with the form is
 * these fields and the myContainer and mytools objects handed to some constructors. A page's
 * Initialize method must run before anything else in the form reads its field. None of these
 * methods removes a handler, so calling one again leaves the old page still holding references to
 * this form.
 */
using System.Windows.Forms;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Sets up the DO-260 timing page: mode, number of transmissions, period, trigger and the
        /// random start and width values each get a form handler.
        /// </summary>
        private void InitializeTPGETxDO260TimingControlEvents()
        {
            // The page is created first because every subscription below dereferences this field;
            // subscribing before the assignment would throw on a null field.
            tpgeTxDO260Timing = new TPGETxDO260Timing();
            tpgeTxDO260Timing.EventDO260ModeOnSelectedIndexChanged += HandleEventDO260ModeOnSelectedIndexChanged;
            tpgeTxDO260Timing.EventDO260NumTransmissionsOnSelectedIndexChanged += HandleEventDO260NumTransmissionsOnSelectedIndexChanged;
            tpgeTxDO260Timing.EventDO260PeriodOnAfterChangeValue += HandleEventDO260PeriodOnAfterChangeValue;
            tpgeTxDO260Timing.EventDO260TriggerOnSelectedIndexChanged += HandleEventDO260TriggerOnSelectedIndexChanged;
            tpgeTxDO260Timing.EventDO260RandomStartOnAfterChangeValue += HandleEventDO260RandomStartOnAfterChangeValue;
            tpgeTxDO260Timing.EventDO260RandomWidthOnAfterChangeValue += HandleEventDO260RandomWidthOnAfterChangeValue;
            // Runs only after the page exists, because it reads the page's Controls collection.
            SetEnterEventHandle(tpgeTxDO260Timing.Controls);
        }

        /// <summary>
        /// Sets up the DO-260 generator page. It has the largest set of handlers here, covering
        /// generator enable and selection, message, signal, mode, timing and random-option events.
        /// </summary>
        private void InitializeTPGETxDO260GensControlEvents()
        {
            // Unlike the timing page, this constructor receives the form's myContainer, so the
            // page and the form work against the same container object.
            tpgeTxDO260Gens = new TPGETxDO260Gens(myContainer);
            tpgeTxDO260Gens.EventDO260GensGenEnableCheckedChanged += HandleEventDO260GensGenEnableCheckedChanged;
            tpgeTxDO260Gens.EventDO260GensGeneratorsSelectedIndexChanged += HandleEventDO260GensGeneratorsSelectedIndexChanged;
            tpgeTxDO260Gens.EventDO260GensMessageNameSelectedIndexChanged += HandleEventDO260GensMessageNameSelectedIndexChanged;
            tpgeTxDO260Gens.EventDO260GensTestTypeSelectedIndexChanged += HandleEventDO260GensTestTypeSelectedIndexChanged;
            tpgeTxDO260Gens.EventDO260GensSignalPowerAfterChangeValue += HandleEventDO260GensSignalPowerAfterChangeValue;
            tpgeTxDO260Gens.EventDO260AAOnAfterChangeValue += HandleEventDO260AAOnAfterChangeValue;
            tpgeTxDO260Gens.EventDO260MessageDataOnTextChanged += HandleEventDO260MessageDataOnTextChanged;
            tpgeTxDO260Gens.EventDO260RandomCodeOnCheckedChanged += HandleEventDO260RandomCodeOnCheckedChanged;
            tpgeTxDO260Gens.EventDO260ModeAAOnAfterChangeValue += HandleEventDO260ModeAAOnAfterChangeValue;
            tpgeTxDO260Gens.EventDO260ModeABOnAfterChangeValue += HandleEventDO260ModeABOnAfterChangeValue;
            tpgeTxDO260Gens.EventDO260ModeACOnAfterChangeValue += HandleEventDO260ModeACOnAfterChangeValue;
            tpgeTxDO260Gens.EventDO260ModeADOnAfterChangeValue += HandleEventDO260ModeADOnAfterChangeValue;
            tpgeTxDO260Gens.EventDO260IdentBitOnCheckedChanged += HandleEventDO260IdentBitOnCheckedChanged;
            tpgeTxDO260Gens.EventDO260GensSignalPhaseOnAfterChangeValue += HandleEventDO260GensSignalPhaseOnAfterChangeValue;
            tpgeTxDO260Gens.EventDO260GensSignalPathOnSelectedIndexChanged += HandleEventDO260GensSignalPathOnSelectedIndexChanged;
            tpgeTxDO260Gens.EventDO260GensDelayAfterChangeValue += HandleEventDO260GensDelayAfterChangeValue;
            tpgeTxDO260Gens.EventDO260GensRandomModeSOnCheckedChanged += HandleEventDO260GensRandomModeSOnCheckedChanged;
            tpgeTxDO260Gens.EventDO260GensRandomStartPosOnCheckedChanged += HandleEventDO260GensRandomStartPosOnCheckedChanged;
            tpgeTxDO260Gens.EventDO260WalkOnCheckedChanged += HandleEventDO260WalkOnCheckedChanged;
            tpgeTxDO260Gens.EventDO260GensCoherenceOnCheckedChanged += HandleEventDO260GensCoherenceOnCheckedChanged;
            tpgeTxDO260Gens.EventDO260GenSignalFreqOnAfterChangeValue += HandleEventDO260GenSignalFreqOnAfterChangeValue;
            // Called after the subscriptions, in the same order as the other pages; none of the
            // lines above depends on it.
            SetEnterEventHandle(tpgeTxDO260Gens.Controls);
        }

        /// <summary>
        /// Sets up the DO-260 special-test page. Its events cover bad chips, preamble pulse,
        /// energy, preamble-validation and confidence settings.
        /// </summary>
        private void InitializeTPGETxDO260STControlEvents()
        {
            tpgeTxDO260ST = new TPGETxDO260SpecialTest();
            tpgeTxDO260ST.EventDO260SpecialTestOnSelectedIndexChanged += HandleEventDO260SpecialTestOnSelectedIndexChanged;
            tpgeTxDO260ST.EventSTBadChipsReferenceOnSelectedIndexChanged += HandleEventSTBadChipsReferenceOnSelectedIndexChanged;
            tpgeTxDO260ST.EventSTDO260PGenPwrOnSelectedIndexChanged += HandleEventSTDO260PGenPwrOnSelectedIndexChanged;
            tpgeTxDO260ST.EventSTDO260POnOffOnCheckedChanged += HandleEventSTDO260POnOffOnCheckedChanged;
            tpgeTxDO260ST.EventSTDO260PPosOnAfterChangeValue += HandleEventSTDO260PPosOnAfterChangeValue;
            // The preamble reset is reported through a TextChanged event, not a click event, so
            // the form reacts when the page raises that text notification.
            tpgeTxDO260ST.EventSTDO260PreambleResetOnTextChanged += HandleEventSTDO260PreambleResetOnTextChanged;
            tpgeTxDO260ST.EventSTDO260PWidthOnAfterChangeValue += HandleEventSTDO260PWidthOnAfterChangeValue;
            tpgeTxDO260ST.EventSTEnergyFirstBitOnAfterChangeValue += HandleEventSTEnergyFirstBitOnAfterChangeValue;
            tpgeTxDO260ST.EventSTEnergyLastBitOnAfterChangeValue += HandleEventSTEnergyLastBitOnAfterChangeValue;
            tpgeTxDO260ST.EventSTPulseDelayOnAfterChangeValue += HandleEventSTPulseDelayOnAfterChangeValue;
            tpgeTxDO260ST.EventSTPulseWidthOnAfterChangeValue += HandleEventSTPulseWidthOnAfterChangeValue;
            tpgeTxDO260ST.EventSTDO260BadChipsFirstBitOnAfterChangeValue += HandleEventSTDO260BadChipsFirstBitOnAfterChangeValue;
            tpgeTxDO260ST.EventSTDO260BadChipsLastBitOnAfterChangeValue += HandleEventSTDO260BadChipsLastBitOnAfterChangeValue;
            tpgeTxDO260ST.EventSTPreambleValReferenceOnSelectedIndexChanged += HandleEventSTPreambleValReferenceOnSelectedIndexChanged;
            tpgeTxDO260ST.EventSTPVEnergyFirstBitOnAfterChangeValue += HandleEventSTPVEnergyFirstBitOnAfterChangeValue;
            tpgeTxDO260ST.EventSTPVEnergyLastBitOnAfterChangeValue += HandleEventSTPVEnergyLastBitOnAfterChangeValue;
            tpgeTxDO260ST.EventSTDeltaAmplitudeOnAfterChangeValue += HandleEventSTDeltaAmplitudeOnAfterChangeValue;
            tpgeTxDO260ST.EventSTPVNoEnergyFirstBitOnAfterChangeValue += HandleEventSTPVNoEnergyFirstBitOnAfterChangeValue;
            tpgeTxDO260ST.EventSTPVNoEnergyLastBitOnAfterChangeValue += HandleEventSTPVNoEnergyLastBitOnAfterChangeValue;
            // The energy-chip confidence setting raises two separate events, one for a value
            // change and one for a checked change, so the form handles the number and its on/off
            // state apart.
            tpgeTxDO260ST.EventSTConfEnergyChipOnAfterChangeValue += HandleEventSTConfEnergyChipOnAfterChangeValue;
            tpgeTxDO260ST.EventSTConfEnergyChipOnCheckedChanged += HandleEventSTConfEnergyChipOnCheckedChanged;
            // The bad-chip confidence setting is wired the same way as the energy-chip one, with a
            // value handler and a checked handler.
            tpgeTxDO260ST.EventSTConfBadChipOnAfterChangeValue += HandleEventSTConfBadChipOnAfterChangeValue;
            tpgeTxDO260ST.EventSTConfBadChipOnCheckedChanged += HandleEventSTConfBadChipOnCheckedChanged;
            tpgeTxDO260ST.EventSTIncludePVDAmplitudeOnCheckedChanged += HandleEventSTIncludePVDAmplitudeOnCheckedChanged;
            SetEnterEventHandle(tpgeTxDO260ST.Controls);
        }

        /// <summary>
        /// Only constructs the frame-fields page. No events are subscribed and SetEnterEventHandle
        /// is not called for it.
        /// </summary>
        private void InitializeTPGETxDO260FrameFieldsScreenControlEvents()
        {
            // TPGETCASTxFields is instantiated here and again in
            // InitializeTPGESMLatBFieldsControlEvents, and each result goes into its own field, so
            // the two pages are separate instances.
            tpgeTxDO260FrameDetails = new TPGETCASTxFields();
        }

        /// <summary>
        /// Sets up the ATCRBS pulse page used by the DO-260 generators. The page's generic pulse
        /// events go to handlers whose names are specific to DO-260 generators.
        /// </summary>
        private void InitializeTPGETxDO260GensATCRBSPulseControlEvents()
        {
            tpgeTxDO260GensATCRBSPulse = new TPGEATCRBSPulse();
            // The page exposes generic Pulse* events, and the link to DO-260 behaviour comes only
            // from the handlers chosen here.
            tpgeTxDO260GensATCRBSPulse.EventPulseWidthOnAfterChangeValue += HandleEventDO260GensPulseWidthOnAfterChangeValue;
            tpgeTxDO260GensATCRBSPulse.EventPulsePosOnAfterChangeValue += HandleEventDO260GensPulsePosOnAfterChangeValue;
            tpgeTxDO260GensATCRBSPulse.EventPulseOnOffOnCheckedChanged += HandleEventDO260GensPulseOnOffOnCheckedChanged;
            tpgeTxDO260GensATCRBSPulse.EventPulseInfoResetOnTextChanged += HandleEventDO260GensPulseInfoResetOnTextChanged;
            SetEnterEventHandle(tpgeTxDO260GensATCRBSPulse.Controls);
        }

        /// <summary>
        /// Sets up the Mode S pulse page for the DO-260 generators. It follows the same pattern as
        /// the ATCRBS pulse page, with width, position, on/off and reset events.
        /// </summary>
        private void InitializeTPGETxDO260GensModeSPulseControlEvents()
        {
            // The field name starts with tcas rather than tpge. Any other code must use this exact
            // name to reach the page.
            tcasTxDO260GensModeSPulse = new TPGEModeSPulse();
            tcasTxDO260GensModeSPulse.EventMSPWidthOnAfterChangeValue += HandleEventDO260GensMSPWidthOnAfterChangeValue;
            tcasTxDO260GensModeSPulse.EventMSPPosOnAfterChangeValue += HandleEventDO260GensMSPPosOnAfterChangeValue;
            tcasTxDO260GensModeSPulse.EventMSPOnOffOnCheckedChanged += HandleEventDO260GensMSPOnOffOnCheckedChanged;
            // The reset here also arrives as a TextChanged event, just like the ATCRBS pulse page
            // reset.
            tcasTxDO260GensModeSPulse.EventMSPulsoInfoResetOnTextChanged += HandleEventDO260GensMSPulsoInfoResetOnTextChanged;
            SetEnterEventHandle(tcasTxDO260GensModeSPulse.Controls);
        }

        /// <summary>
        /// Only constructs the interrogator page, with no event subscriptions and no
        /// SetEnterEventHandle call.
        /// </summary>
        private void InitializeTPGEInterrogatorMainControlEvents()
        {
            tpgeInterrogator = new TPGEInterrogator();
        }

        /// <summary>
        /// Sets up the ground-station scenario page. Its handlers cover timing and aircraft counts,
        /// start/stop, load/save, capture, special test, waypoints, slant range, squitter options
        /// and antenna configuration.
        /// </summary>
        private void InitializeTTGGndStationScenarioControlEvents()
        {
            // This is the only constructor here that takes mytools, and it also takes myContainer,
            // so the scenario page works with both objects the form holds.
            ttgGrndStationScenario = new TPGEScenario(mytools, myContainer);
            ttgGrndStationScenario.EventSecsOnAfterChangeValue += HandleEventGndSSecsOnAfterChangeValue;
            ttgGrndStationScenario.EventNStaticOnAfterChangeValue += HandleEventGndSNStaticOnAfterChangeValue;
            ttgGrndStationScenario.EventNDynamicOnAfterChangeValue += HandleEventGndSNDynamicOnAfterChangeValue;
            ttgGrndStationScenario.EventNGndStationsOnAfterChangeValue += HandleEventGndSNGndStationsOnAfterChangeValue;
            ttgGrndStationScenario.EventReplyIntFruitsOnCheckedChanged += HandleEventGndSReplyIntFruitsOnCheckedChanged;
            ttgGrndStationScenario.EventTISIOnCheckedChanged += HandleEventGndSTISIOnCheckedChanged;
            // Start/stop is a checked-state event, so one handler has to tell starting from
            // stopping by the new checked value.
            ttgGrndStationScenario.EventStartStopOnCheckedChanged += HandleEventGndSStartStopOnCheckedChanged;
            // Load and save are both reported as TextChanged events, through two separate
            // handlers.
            ttgGrndStationScenario.EventSLoadOnTextChanged += HandleEventGndSSLoadOnTextChanged;
            ttgGrndStationScenario.EventSSaveOnTextChanged += HandleEventGndSSSaveOnTextChanged;
            ttgGrndStationScenario.EventCoordReplyIOnAfterChangeValue += HandleEventGndSCoordReplyIOnAfterChangeValue;
            ttgGrndStationScenario.EventCaptureOnCheckedChanged += HandleEventGndSCaptureOnCheckedChanged;
            ttgGrndStationScenario.EventSpecialTestOnSelectedIndexChanged += HandleEventGndSSpecialTestOnSelectedIndexChanged;
            ttgGrndStationScenario.EventWaypointsByOnSelectedIndexChanged += HandleEventGndSWaypointsByOnSelectedIndexChanged;
            ttgGrndStationScenario.EventSlantRangeOnCheckedChanged += HandleEventGndSSlantRangeOnCheckedChanged;
            ttgGrndStationScenario.EventScenarioDoSquitterOnCheckedChanged += HandleEventGndSScenarioDoSquitterOnCheckedChanged;
            ttgGrndStationScenario.EventDoSquitterRcvdOnCheckedChanged += HandleEventGndSDoSquitterRcvdOnCheckedChanged;
            ttgGrndStationScenario.EventAntennaConfigurationOnSelectedIndexChanged += HandleEventGndSAntennaConfigurationOnSelectedIndexChanged;
            SetEnterEventHandle(ttgGrndStationScenario.Controls);
        }

        /// <summary>
        /// Only constructs the multilateration main page, with no subscriptions and no
        /// SetEnterEventHandle call.
        /// </summary>
        private void InitializeTPGEMLatMainControlEvents()
        {
            tpgemlat = new TPGEMLat();
        }

        /// <summary>
        /// Sets up the path-loss page, which has a single value-change event.
        /// </summary>
        private void InitializeTPGEMLatPathLossControlEvents()
        {
            tpgeSPathLoss = new TPGESPathLoss();
            tpgeSPathLoss.EventSPathLossOnAfterChangeValue += HandleEventSPathLossOnAfterChangeValue;
            SetEnterEventHandle(tpgeSPathLoss.Controls);
        }

        /// <summary>
        /// Sets up the multilateration settings page. Its events cover mode counts, doublet counts
        /// and spacing, frame period, hit/miss values, load/save/reset and start/stop.
        /// </summary>
        private void InitializeTPGESMLatControlEvents()
        {
            // Like the DO-260 generator page and the scenario page, this constructor receives the
            // form's myContainer.
            tpgeSMLat = new TPGESMLat(myContainer);
            tpgeSMLat.EventSMLatAutoMixOnCheckedChanged += HandleEventSMLatAutoMixOnCheckedChanged;
            tpgeSMLat.EventSMLatDoubletsAASpacingOnAfterChangeValue += HandleEventSMLatDoubletsAASpacingOnAfterChangeValue;
            tpgeSMLat.EventSMLatDoubletsACSpacingOnAfterChangeValue += HandleEventSMLatDoubletsACSpacingOnAfterChangeValue;
            tpgeSMLat.EventSMLatDoubletsACSpacingOnAfterChangeValue += HandleEventSMLatDoubletsACSpacingOnAfterChangeValue;
            tpgeSMLat.EventSMLatLoadOnTextChanged += HandleEventSMLatLoadOnTextChanged;
            tpgeSMLat.EventSMLatMsgsSpacingOnAfterChangeValue += HandleEventSMLatMsgsSpacingOnAfterChangeValue;
            tpgeSMLat.EventSMLatNDoubletsAAOnAfterChangeValue += HandleEventSMLatNDoubletsAAOnAfterChangeValue;
            tpgeSMLat.EventSMLatNDoubletsACOnAfterChangeValue += HandleEventSMLatNDoubletsACOnAfterChangeValue;
            tpgeSMLat.EventSMLatNModeAOnAfterChangeValue += HandleEventSMLatNModeAOnAfterChangeValue;
            tpgeSMLat.EventSMLatNModeCOnAfterChangeValue += HandleEventSMLatNModeCOnAfterChangeValue;
            tpgeSMLat.EventSMLatNModeSOnAfterChangeValue += HandleEventSMLatNModeSOnAfterChangeValue;
            tpgeSMLat.EventSMLatReplyIntFruitsOnCheckedChanged += HandleEventSMLatReplyIntFruitsOnCheckedChanged;
            tpgeSMLat.EventSMLatResetOnTextChanged += HandleEventSMLatResetOnTextChanged;
            tpgeSMLat.EventSMLatSaveOnTextChanged += HandleEventSMLatSaveOnTextChanged;
            tpgeSMLat.EventSMLatStartStopOnCheckedChanged += HandleEventSMLatStartStopOnCheckedChanged;
            tpgeSMLat.EventSMLatNoLimitOnCheckedChanged += HandleEventSMLatNoLimitOnCheckedChanged;
            tpgeSMLat.EventSMLatMissOnAfterChangeValue += HandleEventSMLatMissOnAfterChangeValue;
            tpgeSMLat.EventSMLatHitOnAfterChangeValue += HandleEventSMLatHitOnAfterChangeValue;
            tpgeSMLat.EventSMLatFramePeriodOnAfterChangeValue += HandleEventSMLatFramePeriodOnAfterChangeValue;
            tpgeSMLat.EventSMLatNTxOnAfterChangeValue += HandleEventSMLatNTxOnAfterChangeValue;
            // This page is the only one here with a StateChanged event, handled by
            // HandleEventContInterruptOnStateChanged.
            tpgeSMLat.EventContInterruptOnStateChanged += HandleEventContInterruptOnStateChanged;
            SetEnterEventHandle(tpgeSMLat.Controls);
        }

        /// <summary>
        /// Sets up the multilateration block page. Along with value and checkbox events, it passes
        /// on grid-style events from its transmitter control: cell double-click, key-down and
        /// row-enter.
        /// </summary>
        private void InitializeTPGESMLatBControlEvents()
        {
            tpgeSMLatB = new TPGESMLatBlock(myContainer);
            tpgeSMLatB.EventSMLatBAAOrigOnAfterChangeValue += HandleEventSMLatBAAOrigOnAfterChangeValue;
            tpgeSMLatB.EventSMLatBMasksOnSelectedIndexChanged += HandleEventSMLatBMasksOnSelectedIndexChanged;
            tpgeSMLatB.EventSMLatBPhaseOnAfterChangeValue += HandleEventSMLatBPhaseOnAfterChangeValue;
            tpgeSMLatB.EventSMLatBPwrLvlOnAfterChangeValue += HandleEventSMLatBPwrLvlOnAfterChangeValue;
            tpgeSMLatB.EventSMLatBSDIOnCheckedChanged += HandleEventSMLatBSDIOnCheckedChanged;
            tpgeSMLatB.EventSMLatBTimeOnAfterChangeValue += HandleEventSMLatBTimeOnAfterChangeValue;
            // The double-click and row-enter handlers receive the transmitter control's events
            // through the page's own event fields, not by subscribing to the grid directly.
            tpgeSMLatB.EventSMLatBTransmitterOnCellDoubleClick += HandleEventSMLatBTransmitterOnCellDoubleClick;
            // Key presses from the transmitter control go to frmTMain_KeyDown, so they share the
            // form's own key-down handler. Any change to that handler also affects this control.
            tpgeSMLatB.EventSMLatBTransmitterOnKeyDown += frmTMain_KeyDown;
            tpgeSMLatB.EventSMLatBTransmitterOnRowEnter += HandleEventSMLatBTransmitterOnRowEnter;
            tpgeSMLatB.EventSMLatBXBitOnCheckedChanged += HandleEventSMLatBXBitOnCheckedChanged;
            SetEnterEventHandle(tpgeSMLatB.Controls);
        }

        /// <summary>
        /// Only constructs the block fields page, with a fresh TPGETCASTxFields instance and no
        /// event wiring.
        /// </summary>
        private void InitializeTPGESMLatBFieldsControlEvents()
        {
            tpgeSMLatBFields = new TPGETCASTxFields();
        }
    }
}
