/*
 * Builds each screen object that the main form hosts and subscribes the form's handler methods to
 * the events that screen raises, with one Initialize method per screen. Every method assigns a
 * newly constructed instance to a form field before wiring it, so the subscriptions belong to that
 * instance only. The transmitter and both scenario screens take myContainer, and the scenario
 * screens also take mytools, so they receive whatever those fields hold when the method runs.
 * Several handlers are shared across screens, such as frmTMain_KeyDown and the compile, capture
 * and channel handlers, so those handlers receive events from more than one source object.
 */
namespace PelsaDex
{
  public partial class frmTMain
  {
        /// <summary>
        /// TPGERcvr Control Events Handlers Initialization
        /// </summary>
        public void InitializeTPGERcvrControlEvents()
        {
            // Only this initializer is public; the trap, mask, transmitter and scenario
            // initializers are private. Each call replaces tcasrcvrScreen, and every subscription
            // below attaches to the new object, not to any earlier one.
            tcasrcvrScreen = new AlvaLor.TPGETCASRcvr();
            // Cell painting and row pre-paint go to form handlers, and so does row post-paint
            // further down, so drawing of the receiver grid passes through three handlers on the
            // form.
            tcasrcvrScreen.EventRcvrDataOnCellPainting += HandleEventRcvrDataOnCellPainting;
            tcasrcvrScreen.EventRcvrDataOnRowPrePaint += HandleEventRcvrDataOnRowPrePaint;
            // The receiver's mask state change goes to HandleEventRcvrMaskOnStateChanged. This is
            // a different handler from the custom mask screen's HandleEventMaskOnTextChanged, so
            // the two mask controls are handled separately.
            tcasrcvrScreen.EventMaskOnStateChanged += HandleEventRcvrMaskOnStateChanged;
            tcasrcvrScreen.EventRcvrDataTableClear += HandleEventRcvrDataTableClear;
            tcasrcvrScreen.EventRcvrDataTableDisplayOnStateChanged += HandleEventRcvrDataTableDisplayOnStateChanged;
            // Import, export, refresh, logging and truncate on the receiver use the unprefixed
            // handler names. The ATE lines screen raises similar events, and they go to
            // ATE-prefixed handlers instead.
            tcasrcvrScreen.EventImportOnTextChanged += HandleEventImportOnTextChanged;
            tcasrcvrScreen.EventExportOnTextChanged += HandleEventExportOnTextChanged;
            tcasrcvrScreen.EventResponseOnStateChanged += HandleEventResponseOnStateChanged;
            tcasrcvrScreen.EventRefreshOnTextChanged += HandleEventRefreshOnTextChanged;
            tcasrcvrScreen.EventRcvrOnRowPostPaint += HandleEventRcvrOnRowPostPaint;
            tcasrcvrScreen.EventTimeOnStateChanged += HandleEventTimeOnStateChanged;
            // The receiver mode change uses HandleEventModeOnStateChanged. The ATE lines mode
            // change goes to HandleEventATEModeOnStateChanged, and the transmitter mode selection
            // goes to HandleEventModeOnSelectedIndexChanged.
            tcasrcvrScreen.EventModeOnStateChanged += HandleEventModeOnStateChanged;
            tcasrcvrScreen.EventOnCellDoubleClick += HandleEventOnCellDoubleClick;
            tcasrcvrScreen.EventLoggingOnTextChanged += HandleEventLoggingOnTextChanged;
            tcasrcvrScreen.EventTruncateOnTextChanged += HandleEventTruncateOnTextChanged;
            tcasrcvrScreen.EventUTCTimeOnCheckedChanged += HandleEventUTCTimeOnCheckedChanged;
            tcasrcvrScreen.EventUTCSourceOnSelectedIndexChanged += HandleEventUTCSourceOnSelectedIndexChanged;
            // Key presses go to the form's own frmTMain_KeyDown, which is the same handler the
            // transmitter table's key event uses, so both screens share one key-handling path.
            tcasrcvrScreen.EventRcvrOnKeyDown += frmTMain_KeyDown;
        }

        private void InitializeTPGERcvrTrapControlEvents()
        {
            // The trap screen gets six subscriptions: select all, unselect all, cell value,
            // current cell, dirty state and group selection.
            tcasrcvrTrap = new AlvaLor.TPGETCASRcvrTrap();
            // Select-all is wired to the handler named HandldeEventRcvrTrapSelectAllOnTextChanged,
            // and unselect-all to HandleEventRcvrTrapUnSelectAllOnTextChanged. The subscription
            // names must match the declared method names exactly for this to compile.
            tcasrcvrTrap.EventRcvrTrapSelectAllOnTextChanged += HandldeEventRcvrTrapSelectAllOnTextChanged;
            tcasrcvrTrap.EventRcvrTrapUnSelectAllOnTextChanged += HandleEventRcvrTrapUnSelectAllOnTextChanged;
            tcasrcvrTrap.EventTrapOnCellValueChanged += HandleEventTrapOnCellValueChanged;
            tcasrcvrTrap.EventTrapOnCurrentCellChanged += HandleEventTrapOnCurrentCellChanged;
            tcasrcvrTrap.EventTrapOnCurrentCellDirtyStateChanged += HandleEventTrapOnCurrentCellDirtyStateChanged;
            tcasrcvrTrap.EventGroupsOnSelectionChanged += HandleEventGroupsOnSelectionChanged;
        }

        private void InitializeTPGERcvrCustomMaskControlEvents()
        {
            // The custom mask screen raises separate set-all and clear-all events for the mask and
            // for the pattern. Four handlers cover those, and others cover the bit count
            // selection, the text edits of each field and the mask bit checkboxes.
            tcasrcvrCustomMask = new AlvaLor.TPGETCASRcvrCustomMask();
            tcasrcvrCustomMask.EventBitPatternOnClick += HandleEventBitPatternOnClick;
            tcasrcvrCustomMask.EventClearAllBitsMaskOnTextChanged += HandleEventClearAllBitsMaskOnTextChanged;
            tcasrcvrCustomMask.EventClearAllBitsPatternOnTextChanged += HandleEventClearAllBitsPatternOnTextChanged;
            tcasrcvrCustomMask.EventSetAllBitsMaskOnTextChanged += HandleEventSetAllBitsMaskOnTextChanged;
            tcasrcvrCustomMask.EventSetAllBitsPatternOnTextChanged += HandleEventSetAllBitsPatternOnTextChanged;
            tcasrcvrCustomMask.EventNBitsOnSelectedIndexChanged += HandleEventNBitsOnSelectedIndexChanged;
            tcasrcvrCustomMask.EventMaskOnTextChanged += HandleEventMaskOnTextChanged;
            tcasrcvrCustomMask.EventPatternOnTextChanged += HandleEventPatternOnTextChanged;
            tcasrcvrCustomMask.EventMaskBitsOnCheckedChanged += HandleEventMaskBitsOnCheckedChanged;
        }

        private void InitializeTPGERcvrHighControlEvents()
        {
            // The highlight screen is a second TPGETCASRcvrTrap, the same type as tcasrcvrTrap,
            // but it is wired to a different set of events: its HiLite select and unselect events
            // plus dirty-state and group selection. Its cell value and current cell events get no
            // handler here.
            tcasrcvrHigh = new AlvaLor.TPGETCASRcvrTrap();
            tcasrcvrHigh.EventHiLiteSelectAllOnTextChanged += HandldeEventHiLiteSelectAllOnTextChanged;
            tcasrcvrHigh.EventHiLiteUnselectAllOnTextChanged += HandleEventHiLiteUnselectAllOnTextChanged;
            // The same event name as on the trap screen goes to a HiLite handler here, so
            // dirty-state changes on the two instances run different code.
            tcasrcvrHigh.EventTrapOnCurrentCellDirtyStateChanged += HandleEventHiLiteOnCurrentCellDirtyStateChanged;
            tcasrcvrHigh.EventGroupsOnSelectionChanged += HandleEventHiliteGroupsOnSelectionChanged;
        }

        private void InitializeRcvdFieldsScreenControlEvents()
        {
            // The received-fields screen is built from TPGETCASTxFields, the same type as the
            // transmitter fields screen, and no handlers are attached to it.
            tcasrxfieldsScreen = new AlvaLor.TPGETCASTxFields();
        }

        /// <summary>
        /// Transmitter Control Events Handlers Initialization
        /// </summary>
        private void InitializeTransmitterScreenControlEvents()
        {
            // The transmitter screen is constructed with the current myContainer.
            transmitterScreen = new AlvaLor.TPGETransmitter(myContainer);
            transmitterScreen.EventModeOnSelectedIndexChanged += HandleEventModeOnSelectedIndexChanged;
            transmitterScreen.EventMasksOnSelectedIndexChanged += HandleEventMasksOnSelectedIndexChanged;
            // AAOrig, AAInt, WS1, WS2, Time, Phase, PwrLvl, Sending, Missing, TxFramePeriod and
            // TxBNTx all raise AfterChangeValue events, and each is routed to its own handler.
            transmitterScreen.EventAAOrigOnAfterChangeValue += HandleEventAAOrigOnAfterChangeValue;
            transmitterScreen.EventAAIntOnAfterChangeValue += HandleEventAAIntOnAfterChangeValue;
            transmitterScreen.EventWS1OnAfterChangeValue += HandleEventWS1OnAfterChangeValue;
            transmitterScreen.EventWS2OnAfterChangeValue += HandleEventWS2OnAfterChangeValue;
            transmitterScreen.EventTimeOnAfterChangeValue += HandleEventTimeOnAfterChangeValue;
            transmitterScreen.EventRFSwitchOnSelectedIndexChanged += HandleEventRFSwitchOnSelectedIndexChanged;
            transmitterScreen.EventPhaseOnAfterChangeValue += HandleEventPhaseOnAfterChangeValue;
            transmitterScreen.EventPwrLvlOnAfterChangeValue += HandleEventPwrLvlOnAfterChangeValue;
            // The transmitter table raises click, double-click, row enter and key down. The first
            // three go to dedicated handlers, and key down goes to frmTMain_KeyDown.
            transmitterScreen.EventTransmitterTableOnCellClick += HandleEventTransmitterTableOnCellClick;
            transmitterScreen.EventTransmitterTableOnCellDoubleClick += HandleEventTransmitterTableOnCellDoubleClick;
            transmitterScreen.EventRemoveMessageOnTextChanged += HandleEventRemoveMessageOnTextChanged;
            transmitterScreen.EventBadParityOnCheckedChanged += HandleEventBadParityOnCheckedChanged;
            transmitterScreen.EventLoadOnTextChanged += HandleEventLoadOnTextChanged;
            transmitterScreen.EventSaveOnTextChanged += HandleEventSaveOnTextChanged;
            transmitterScreen.EventTransmitterTableOnRowEnter += HandleEventTransmitterTableOnRowEnter;
            transmitterScreen.EventACOnCheckedChanged += HandleEventACOnCheckedChanged;
            transmitterScreen.EventTxModeOnCheckedChanged += HandleEventTxModeOnCheckedChanged;
            transmitterScreen.EventSendingOnAfterChangeValue += HandleEventSendingOnAfterChangeValue;
            transmitterScreen.EventMissingOnAfterChangeValue += HandleEventMissingOnAfterChangeValue;
            // Transmit start and stop use EventTxStartStopOnCheckedChanged. The scenario screens
            // raise their own StartStop event, which is wired to separate handlers.
            transmitterScreen.EventTxStartStopOnCheckedChanged += HandleEventTxStartStopOnCheckedChanged;
            transmitterScreen.EventTxFramePeriodOnAfterChangeValue += HandleEventTxFramePeriodOnAfterChangeValue;
            transmitterScreen.EventTransmitterTableOnKeyDown += frmTMain_KeyDown;
            transmitterScreen.EventBlockResetOnTextChanged += HandleEventBlockResetOnTextChanged;
            transmitterScreen.EventTxBNoLimitOnCheckedChanged += HandleEventTxBNoLimitOnCheckedChanged;
            transmitterScreen.EventTxBNTxOnAfterChangeValue += HandleEventTxBNTxOnAfterChangeValue;
        }

        /// <summary>
        /// Transmitter Fields Screen Control Events Handlers Initialization
        /// </summary>
        private void InitializeTransmitterFieldsScreenControlEvents()
        {
            // The transmitter fields screen is created without any event subscriptions.
            tcastxfieldsScreen = new AlvaLor.TPGETCASTxFields();
        }

        /// <summary>
        /// TPGEATELines Control Events Handlers Initialization
        /// </summary>
        private void InitializeTPGEATELinesControlEvents()
        {
            // The ATE lines screen gets nine subscriptions, and each goes to a handler distinct
            // from the receiver's similarly named ones.
            tcasATELines = new AlvaLor.TPGEATELines();
            tcasATELines.EventClearOnTextChanged += HandleEventClearOnTextChanged;
            tcasATELines.EventDisplayOnStateChanged += HandleEventDisplayOnStateChanged;
            tcasATELines.EventModeOnStateChanged += HandleEventATEModeOnStateChanged;
            tcasATELines.EventATEExportOnTextChanged += HandleEventATEExportOnTextChanged;
            tcasATELines.EventATEImportOnTextChanged += HandleEventATEImportOnTextChanged;
            tcasATELines.EventATELoggingOnTextChanged += HandleEventATELoggingOnTextChanged;
            tcasATELines.EventATERefreshOnTextChanged += HandleEventATERefreshOnTextChanged;
            tcasATELines.EventATETruncateOnTextChanged += HandleEventATETruncateOnTextChanged;
            tcasATELines.EventATESourceOnSelectedIndexChanged += HandleEventATESourceOnSelectedIndexChanged;
        }

        /// <summary>
        /// TPGEScenario Control Events Handlers Initialization
        /// </summary>
        private void InitializeTPGEScenarioControlEvents()
        {
            // The scenario screen is built with the current mytools and myContainer.
            tcasScenario = new AlvaLor.TPGEScenario(mytools,myContainer);
            tcasScenario.EventSecsOnAfterChangeValue += HandleEventSecsOnAfterChangeValue;
            tcasScenario.EventNStaticOnAfterChangeValue += HandleEventNStaticOnAfterChangeValue;
            tcasScenario.EventNDynamicOnAfterChangeValue += HandleEventNDynamicOnAfterChangeValue;
            tcasScenario.EventNGndStationsOnAfterChangeValue += HandleEventNGndStationsOnAfterChangeValue;
            tcasScenario.EventReplyIntFruitsOnCheckedChanged += HandleEventReplyIntFruitsOnCheckedChanged;
            tcasScenario.EventTISIOnCheckedChanged += HandleEventTISIOnCheckedChanged;
            tcasScenario.EventGPSSyncOnCheckedChanged += HandleEventGPSSyncOnCheckedChanged;
            // The single scenario's start and stop goes to HandleEventStartStopOnCheckedChanged,
            // while the multi-scenario's goes to HandleEventMRStartStopOnCheckedChanged.
            tcasScenario.EventStartStopOnCheckedChanged += HandleEventStartStopOnCheckedChanged;
            tcasScenario.EventSLoadOnTextChanged += HandleEventSLoadOnTextChanged;
            tcasScenario.EventSSaveOnTextChanged += HandleEventSSaveOnTextChanged;
            tcasScenario.EventCoordReplyIOnAfterChangeValue += HandleEventCoordReplyIOnAfterChangeValue;
            tcasScenario.EventCaptureOnCheckedChanged += HandleEventCaptureOnCheckedChanged;
            tcasScenario.EventScopeTriggerOnCheckedChanged += HandleEventScopeTriggerOnCheckedChanged;
            tcasScenario.EventSpecialTestOnSelectedIndexChanged += HandleEventSpecialTestOnSelectedIndexChanged;
            tcasScenario.EventWaypointsByOnSelectedIndexChanged += HandleEventWaypointsByOnSelectedIndexChanged;
            tcasScenario.EventSlantRangeOnCheckedChanged += HandleEventSlantRangeOnCheckedChanged;
            tcasScenario.EventScenarioDoSquitterOnCheckedChanged += HandleEventScenarioDoSquitterOnCheckedChanged;
            tcasScenario.EventDoSquitterRcvdOnCheckedChanged += HandleEventDoSquitterRcvdOnCheckedChanged;
            tcasScenario.EventAntennaConfigurationOnSelectedIndexChanged += HandleEventAntennaConfigurationOnSelectedIndexChanged;
            tcasScenario.EventOwnInputEnableOnCheckedChanged += HandleEventOwnInputEnableOnCheckedChanged;
            tcasScenario.EventSquittersSpacingOnAfterChangeValue += HandleEventSquittersSpacingOnAfterChangeValue;
            tcasScenario.EventScenarioModeOnSelectedIndexChanged += HandleEventScenarioModeOnSelectedIndexChanged;
            tcasScenario.EventRunTimeOnAfterChangeValue += HandleEventRunTimeOnAfterChangeValue;
            tcasScenario.EventSNVTOnAfterChangeValue += HandleEventSNVTOnAfterChangeValue;
            tcasScenario.EventOwnSourceOnSelectedIndexChanged += HandleEventOwnSourceOnSelectedIndexChanged;
            tcasScenario.EventStaticTMOnCheckedChanged += HandleEventStaticTMOnCheckedChanged;
            tcasScenario.EventLoopOnCheckedChanged += HandleEventLoopOnCheckedChanged;
            tcasScenario.EventScenarioResetOnTextChanged += HandleEventScenarioResetOnTextChanged;
            tcasScenario.EventVResolutionSelectedIndexChanged += HandleEventVResolutionSelectedIndexChanged;
            // Compile raises both a text-changed and a click event, and each has its own handler.
            // The multi-scenario screen subscribes the same two handlers, so compile handling runs
            // for either screen.
            tcasScenario.EventCompileOnTextChanged += HandleEventCompileOnTextChanged;
            tcasScenario.EventCompileOnClick += HandleEventCompileOnClick;
            tcasScenario.EventCompileALoadOnCheckedChanged += HandleEventCompileALoadOnCheckedChanged;
            tcasScenario.EventUATMSOStepOnAfterChangeValue += HandleEventUATMSOStepOnAfterChangeValue;
            tcasScenario.EventRandomSpacingOnCheckedChanged += HandleEventRandomSpacingOnCheckedChanged;
            tcasScenario.EventSceManualWSOnCheckedChanged += HandleEventSceManualWSOnCheckedChanged;
            tcasScenario.EventChannelOnSelectedIndexChanged += HandleEventChannelOnSelectedIndexChanged;
            // After all subscriptions, the scenario's child controls are passed to
            // SetEnterEventHandle. The multi-scenario initializer ends the same way.
            SetEnterEventHandle(tcasScenario.Controls);
        }

        /// <summary>
        /// TPGEMultiScenario Control Events Handlers Initialization
        /// </summary>
        private void InitializeTPGEMultiScenarioControlEvents()
        {
            // The multi-scenario is a second TPGEScenario built with the same arguments and stored
            // in tpgemultiscenario. Many of its events go to MR-prefixed handlers that are
            // separate from the single scenario's.
            tpgemultiscenario = new AlvaLor.TPGEScenario(mytools,myContainer);
            tpgemultiscenario.EventSecsOnAfterChangeValue += HandleEventMRSecsOnAfterChangeValue;
            tpgemultiscenario.EventDynamicChannelOnAfterChangeValue += HandleEventDynamicChannelOnAfterChangeValue;
            tpgemultiscenario.EventStaticChannelOnAfterChangeValue += HandleEventStaticChannelOnAfterChangeValue;
            tpgemultiscenario.EventStartStopOnCheckedChanged += HandleEventMRStartStopOnCheckedChanged;
            // The capture, slant range, run time, StaticTM, compile, CompileALoad and channel
            // handlers are shared with tcasScenario, so each of them runs for events from either
            // instance.
            tpgemultiscenario.EventCaptureOnCheckedChanged += HandleEventCaptureOnCheckedChanged;
            tpgemultiscenario.EventSlantRangeOnCheckedChanged += HandleEventSlantRangeOnCheckedChanged;
            tpgemultiscenario.EventScenarioModeOnSelectedIndexChanged += HandleEventMRScenarioModeOnSelectedIndexChanged;
            tpgemultiscenario.EventRunTimeOnAfterChangeValue += HandleEventRunTimeOnAfterChangeValue;
            tpgemultiscenario.EventStaticTMOnCheckedChanged += HandleEventStaticTMOnCheckedChanged;
            tpgemultiscenario.EventScenarioResetOnTextChanged += HandleEventMRScenarioResetOnTextChanged;
            tpgemultiscenario.EventCompileOnTextChanged += HandleEventCompileOnTextChanged;
            tpgemultiscenario.EventCompileOnClick += HandleEventCompileOnClick;
            tpgemultiscenario.EventCompileALoadOnCheckedChanged += HandleEventCompileALoadOnCheckedChanged;
            // Four UAT events, for dynamic and static MSO and step, all go to one handler,
            // HandleEventUATMSOAndStepOnAfterChangeValue. The single scenario wires only
            // EventUATMSOStepOnAfterChangeValue, and to a different handler.
            tpgemultiscenario.EventUATDynMSOOnAfterChangeValue += HandleEventUATMSOAndStepOnAfterChangeValue;
            tpgemultiscenario.EventUATDynStepOnAfterChangeValue += HandleEventUATMSOAndStepOnAfterChangeValue;
            tpgemultiscenario.EventUATStaticMSOOnAfterChangeValue += HandleEventUATMSOAndStepOnAfterChangeValue;
            tpgemultiscenario.EventUATStaticStepOnAfterChangeValue += HandleEventUATMSOAndStepOnAfterChangeValue;
            tpgemultiscenario.EventInterrPowerOnAfterChangeValue += HandleEventInterrPowerOnAfterChangeValue;
            tpgemultiscenario.EventSLoadOnTextChanged += HandleEventMRLoadOnTextChanged;
            tpgemultiscenario.EventSSaveOnTextChanged += HandleEventMRSaveOnTextChanged;
            tpgemultiscenario.EventInterrAntennaOnStateChanged += HandleEventInterrAntennaOnStateChanged;
            tpgemultiscenario.EventInterrEnableOnCheckedChanged += HandleEventInterrEnableOnCheckedChanged;
            tpgemultiscenario.EventS1030BPeriodOnAfterChangeValue += HandleEventS1030BPeriodOnAfterChangeValue;
            // Here the event names differ from their handlers: SceIQFilter goes to
            // HandleEventUATMSIQFilterOnAfterChangeValue, and SceHSpacing goes to
            // HandleEventUATMSHSpacingOnAfterChangeValue.
            tpgemultiscenario.EventSceIQFilterOnAfterChangeValue += HandleEventUATMSIQFilterOnAfterChangeValue;
            tpgemultiscenario.EventSceHSpacingOnAfterChangeValue += HandleEventUATMSHSpacingOnAfterChangeValue;
            tpgemultiscenario.EventInterrTypeOnSelectedIndexChanged += HandleEventInterrTypeOnSelectedIndexChanged;
            tpgemultiscenario.EventInterrPRFOnAfterChangeValue += HandleEventInterrPRFOnAfterChangeValue;
            tpgemultiscenario.EventShowDisplayOnCheckedChanged += HandleEventShowDisplayOnCheckedChanged;
            tpgemultiscenario.EventChannelOnSelectedIndexChanged += HandleEventChannelOnSelectedIndexChanged;
            // As with the single scenario, the child controls are passed to SetEnterEventHandle
            // once all events are wired.
            SetEnterEventHandle(tpgemultiscenario.Controls);
        }
    }
}
