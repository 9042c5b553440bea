/*
 * Creates the multilateration screen's user controls and connects their UI events to handler
 * methods on the main form. Each Initialize method builds one control, passing mytools and/or
 * myContainer where its constructor takes them. It then subscribes the form's handlers to that
 * control's events and usually ends by calling SetEnterEventHandle on the control's Controls
 * collection. The fields stay null until their Initialize method runs. Calling a method again
 * builds a new instance, wires it, and overwrites the field. Some handlers are shared across
 * controls, such as the squitter enable, rate and row-enter handlers and the form's KeyDown
 * handler.
 */
using System.Windows.Forms;
using TPGEUtilities;
using AlvaLor;
using DorbeVan;


namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		//
		// Touch Screen Mylti laterion Functional releated code
		//
		//Regular scenario
		public TPGEScenario ttgMultilaterationScenario;

		// Other Mode S Squitter table and screen for Alterantive Address and non-ADSB messages 09-Jan-2016
		public TPGEMLatMSSchedule tpgeMLatMSSchedule;
		/// <summary>
		/// One-shot message transmitter control, built and wired by
		/// InitializeMLatOneShotMsgScreenControlEvents.
		/// </summary>
		public TPGETransmitter tpgeMLatOneShotMsg;
		/// <summary>
		/// SConfigs control, created with a parameterless constructor, unlike the scenario and
		/// squitter controls, which take the shared container.
		/// </summary>
		public TPGESConfigs tpgeMLatSConfigs;

		//Other Mode S Squitter
		public TPGEMLatMSSchedule tpgeMLatOtherMSSchedule;

		//UAT ADSB
		public TPGEUATADSB tpgeMLatUATADSB;
		/// <summary>
		/// Frame-field display for UAT ADSB; its initializer only constructs it and attaches no
		/// events.
		/// </summary>
		public TPGETCASTxFields TPGEMLatUATADSBFields;

		//Diversity UAT ADSB
		public TPGEDUATADSB tpgeMlatDUATADSB;
		/// <summary>
		/// Frame-field display for diversity UAT ADSB, constructed without any event wiring.
		/// </summary>
		public TPGETCASTxFields TPGEMLatDUATADSBFields;
		/// <summary>
		/// Schedule for diversity UAT ADSB messages, reusing the Mode S schedule control type with
		/// its own DUATADSB handlers.
		/// </summary>
		public TPGEMLatMSSchedule tpgeMLatDUATADSBSchedule;

		//Multilateration 1030 Interrogations
		public TPGEMR1030 tpgemulti1030;
		/// <summary>
		/// Frame-field display for 1030 interrogations; like the other TPGETCASTxFields fields
		/// here, it is only constructed.
		/// </summary>
		public TPGETCASTxFields tpgemulti1030IntrFields;




		/// <summary>
		/// Builds the scenario control from mytools and myContainer, then attaches 45 event
		/// subscriptions, one handler per control event. The method must run before anything uses
		/// ttgMultilaterationScenario, because the field is null until then.
		/// </summary>
		private void InitializeTTGMultilaterationScenarioControlEvents()
		{
			ttgMultilaterationScenario = new TPGEScenario(mytools, myContainer);
			ttgMultilaterationScenario.EventSecsOnAfterChangeValue += HandleEventMultiSecsOnAfterChangeValue;
			ttgMultilaterationScenario.EventNStaticOnAfterChangeValue += HandleEventMultiNStaticOnAfterChangeValue;
			ttgMultilaterationScenario.EventNDynamicOnAfterChangeValue += HandleEventMultiNDynamicOnAfterChangeValue;
			ttgMultilaterationScenario.EventReplyIntFruitsOnCheckedChanged += HandleEventMultiReplyIntFruitsOnCheckedChanged;
			ttgMultilaterationScenario.EventTISIOnCheckedChanged += HandleEventMultiTISIOnCheckedChanged;
			ttgMultilaterationScenario.EventStartStopOnCheckedChanged += HandleEventMultiStartStopOnCheckedChanged;
			ttgMultilaterationScenario.EventSLoadOnTextChanged += HandleEventMultiSLoadOnTextChanged;
			ttgMultilaterationScenario.EventSSaveOnTextChanged += HandleEventMultiSSaveOnTextChanged;
			// Coordinated reply setting; its value-change event is routed like the other numeric
			// settings, through an AfterChangeValue event.
			ttgMultilaterationScenario.EventCoordReplyIOnAfterChangeValue += HandleEventMultiCoordReplyIOnAfterChangeValue;
			ttgMultilaterationScenario.EventCaptureOnCheckedChanged += HandleEventMultiCaptureOnCheckedChanged;
			ttgMultilaterationScenario.EventSpecialTestOnSelectedIndexChanged += HandleEventMultiSpecialTestOnSelectedIndexChanged;
			ttgMultilaterationScenario.EventWaypointsByOnSelectedIndexChanged += HandleEventMultiWaypointsByOnSelectedIndexChanged;
			ttgMultilaterationScenario.EventSlantRangeOnCheckedChanged += HandleEventMultiSlantRangeOnCheckedChanged;
			ttgMultilaterationScenario.EventScenarioDoSquitterOnCheckedChanged += HandleEventMultiScenarioDoSquitterOnCheckedChanged;
			ttgMultilaterationScenario.EventDoSquitterRcvdOnCheckedChanged += HandleEventMultiDoSquitterRcvdOnCheckedChanged;
			ttgMultilaterationScenario.EventAntennaConfigurationOnSelectedIndexChanged += HandleEventMultiAntennaConfigurationOnSelectedIndexChanged;
			ttgMultilaterationScenario.EventScenarioModeOnSelectedIndexChanged += HandleEventMultiScenarioModeOnSelectedIndexChanged;
			ttgMultilaterationScenario.EventScenarioResetOnTextChanged += HandleEventMultiScenarioResetOnTextChanged;
			// From here to the compile events, the handler names drop the "Multi" prefix used
			// above; each event is still wired to its own dedicated handler.
			ttgMultilaterationScenario.EventSConfigsOnSelectedIndexChanged += HandleEventSConfigsOnSelectedIndexChanged;
			ttgMultilaterationScenario.EventDynamicChannelOnAfterChangeValue += HandleEventDynamicChannelOnAfterChangeValue;
			ttgMultilaterationScenario.EventStaticChannelOnAfterChangeValue += HandleEventStaticChannelOnAfterChangeValue;
			ttgMultilaterationScenario.EventChannelOnSelectedIndexChanged += HandleEventChannelOnSelectedIndexChanged;
			ttgMultilaterationScenario.EventRunTimeOnAfterChangeValue += HandleEventRunTimeOnAfterChangeValue;
			ttgMultilaterationScenario.EventStaticTMOnCheckedChanged += HandleEventStaticTMOnCheckedChanged;
			ttgMultilaterationScenario.EventAutoSpacingOnCheckedChanged += HandleEventAutoSpacingOnCheckedChanged;
			ttgMultilaterationScenario.EventSpacingChannelOnAfterChangeValue += HandleEventSpacingChannelOnAfterChangeValue;
			ttgMultilaterationScenario.EventS1030BPeriodOnAfterChangeValue += HandleEventS1030BPeriodOnAfterChangeValue;
			ttgMultilaterationScenario.EventUATMSOStepOnAfterChangeValue += HandleEventUATMSOStepOnAfterChangeValue;
			ttgMultilaterationScenario.EventTOMROnSelectedIndexChanged += HandleEventTOMROnSelectedIndexChanged;
			ttgMultilaterationScenario.EventSUTCGPSOnCheckedChanged += HandleEventSUTCGPSOnCheckedChanged;
			// Each of the four 1090 receivers gets separate load, block-text and data-state
			// handlers, so receivers 1 to 4 are handled by distinct methods rather than one method
			// taking an index.
			ttgMultilaterationScenario.EventLoadMLat1090Rx1OnClick += HandleEventLoadMLat1090Rx1OnClick;
			ttgMultilaterationScenario.EventLoadMLat1090Rx2OnClick += HandleEventLoadMLat1090Rx2OnClick;
			ttgMultilaterationScenario.EventLoadMLat1090Rx3OnClick += HandleEventLoadMLat1090Rx3OnClick;
			ttgMultilaterationScenario.EventLoadMLat1090Rx4OnClick += HandleEventLoadMLat1090Rx4OnClick;
			ttgMultilaterationScenario.EventMLatBlock1090Rx1OnTextChanged += HandleEventMLatBlock1090Rx1OnTextChanged;
			ttgMultilaterationScenario.EventMLatBlock1090Rx2OnTextChanged += HandleEventMLatBlock1090Rx2OnTextChanged;
			ttgMultilaterationScenario.EventMLatBlock1090Rx3OnTextChanged += HandleEventMLatBlock1090Rx3OnTextChanged;
			ttgMultilaterationScenario.EventMLatBlock1090Rx4OnTextChanged += HandleEventMLatBlock1090Rx4OnTextChanged;
			ttgMultilaterationScenario.EventData1090Rx1OnStateChanged += HandleEventData1090Rx1OnStateChanged;
			ttgMultilaterationScenario.EventData1090Rx2OnStateChanged += HandleEventData1090Rx2OnStateChanged;
			ttgMultilaterationScenario.EventData1090Rx3OnStateChanged += HandleEventData1090Rx3OnStateChanged;
			ttgMultilaterationScenario.EventData1090Rx4OnStateChanged += HandleEventData1090Rx4OnStateChanged;
			// Compile is wired three ways: a text change, a click and an auto-load check box, each
			// to its own handler.
			ttgMultilaterationScenario.EventCompileOnTextChanged += HandleEventCompileOnTextChanged;
			ttgMultilaterationScenario.EventCompileOnClick += HandleEventCompileOnClick;
			ttgMultilaterationScenario.EventCompileALoadOnCheckedChanged += HandleEventCompileALoadOnCheckedChanged;

			// Passes the control's child Controls collection to SetEnterEventHandle after all
			// subscriptions are in place; most initializers in this file end with the same step.
			SetEnterEventHandle(ttgMultilaterationScenario.Controls);
		}

		/// <summary>
		/// Creates the 1030 multilateration interrogator control from myContainer alone and wires
		/// its mode, power, PRF, masks, address, BDS, enhancement, IIS, antenna and enable events.
		/// </summary>
		private void InitializeEVMENIAMulti1030ControlEvents()
		{
			tpgemulti1030 = new TPGEMR1030(myContainer);
			tpgemulti1030.EventMR1030ModeOnSelectedIndexChanged += HandleEventMR1030ModeOnSelectedIndexChanged;
			tpgemulti1030.EventMR1030PowerOnAfterChangeValue += HandleEventMR1030PowerOnAfterChangeValue;
			tpgemulti1030.EventMR1030PRFOnAfterChangeValue += HandleEventMR1030PRFOnAfterChangeValue;
			tpgemulti1030.EventMR1030MasksOnSelectedIndexChanged += HandleEventMR1030MasksOnSelectedIndexChanged;
			tpgemulti1030.EventMR1030AAIntOnAfterChangeValue += HandleEventMR1030AAIntOnAfterChangeValue;
			tpgemulti1030.EventMR1030BDSOnAfterChangeValue += HandleEventMR1030BDSOnAfterChangeValue;
			tpgemulti1030.EventMR1030ElemEnhaOnCheckedChanged += HandleEventMR1030ElemEnhaOnCheckedChanged;
			tpgemulti1030.EventMR1030IISOnAfterChangeValue += HandleEventMR1030IISOnAfterChangeValue;
			tpgemulti1030.EventMR1030AntennaOnStateChanged += HandleEventMR1030AntennaOnStateChanged;
			tpgemulti1030.EventMR1030EnableOnCheckedChanged += HandleEventMR1030EnableOnCheckedChanged;
			// Same enter-handling step as the scenario control, applied to the interrogator's
			// child controls.
			SetEnterEventHandle(tpgemulti1030.Controls);
		}

		//Initialize Multilateration 1030 Interrogation Fields UserControl
		private void InitializeEVMENIAMulti1030IntrFieldsScreenControlEvents()
		{
			// Only constructs the fields control; because nothing is subscribed, this control
			// raises no events to the form through this method.
			tpgemulti1030IntrFields = new TPGETCASTxFields();
		}

		//Initialize MLat SConfigs UserControl
		private void InitializeTPGEMLatSConfigsControlEvents()
		{
			// Wires port frequency, config name, rise/fall and RX generator selection events, then
			// applies enter handling to the child controls.
			tpgeMLatSConfigs = new TPGESConfigs();
			tpgeMLatSConfigs.EventPortFreqOnAfterChangeValue += HandleEventPortFreqOnAfterChangeValue;
			tpgeMLatSConfigs.EventSConfigNameOnSelectedIndexChanged += HandleEventSConfigNameOnSelectedIndexChanged;
			tpgeMLatSConfigs.EventPortRiseFallOnSelectedIndexChanged += HandleEventPortRiseFallOnSelectedIndexChanged;
			tpgeMLatSConfigs.EventRXGenOnSelectedIndexChanged += HandleEventRXGenOnSelectedIndexChanged;
			SetEnterEventHandle(tpgeMLatSConfigs.Controls);
		}

		//Initialize MLat ModeS Squitters UserControl
		private void InitializeTPGEMLatModeSSquitterControlEvents()
		{
			// Regular Mode S squitter list; it subscribes fewer events than the other Mode S list
			// built below.
			tpgeMLatSquitters = new TPGEMLatMSSquitters(myContainer);
			tpgeMLatSquitters.EventMSEnableOnCheckedChanged += HandleEventMSEnableOnCheckedChanged;
			tpgeMLatSquitters.EventMSRateOnAfterChangeValue += HandleEventMSRateOnAfterChangeValue;
			// The row-enter and enable/rate handlers are shared with tpgeMLatOtherMS. Code in them
			// that needs to know the source has to use the sender rather than assume either list.
			tpgeMLatSquitters.EventSMSSquitterOnRowEnter += HandleEventSMSSquitterOnRowEnter;
			// Cell double-click is the one event that differs between the two squitter lists: this
			// list uses HandleEventMSSquitterOnCellDoubleClick, the other list
			// HandleEventOtherMSOnCellDoubleClick.
			tpgeMLatSquitters.EventMSSquitterOnCellDoubleClick += HandleEventMSSquitterOnCellDoubleClick;

			SetEnterEventHandle(tpgeMLatSquitters.Controls);
		}

		//Initialize MLat Other ModeS Squitters UserControl
		private void InitializeTPGEMLatOtherModeSControlEvents()
		{
			// Second instance of the same squitter control type, holding the alternative-address
			// and non-ADSB entries.
			tpgeMLatOtherMS = new TPGEMLatMSSquitters(myContainer);
			tpgeMLatOtherMS.EventMSEnableOnCheckedChanged += HandleEventMSEnableOnCheckedChanged;
			tpgeMLatOtherMS.EventMSRateOnAfterChangeValue += HandleEventMSRateOnAfterChangeValue;
			tpgeMLatOtherMS.EventSMSSquitterOnRowEnter += HandleEventSMSSquitterOnRowEnter;
			tpgeMLatOtherMS.EventMSSquitterOnCellDoubleClick += HandleEventOtherMSOnCellDoubleClick;
			// Only this list has add, remove and mask events wired, so rows can be added or
			// removed here but not through the regular squitter list's subscriptions.
			tpgeMLatOtherMS.EventSMSAddOnTextChanged += HandleEventSMSAddOnTextChanged;
			tpgeMLatOtherMS.EventSMSRemoveOnTextChanged += HandleEventSMSRemoveOnTextChanged;
			tpgeMLatOtherMS.EventSMSMasksOnSelectedIndexChanged += HandleEventSMSMasksOnSelectedIndexChanged;

			SetEnterEventHandle(tpgeMLatOtherMS.Controls);
		}

		//Initialize MLat ModeS Squitter Frame Fields UserControl
		private void InitializeMLatMSSquitterFrameFieldsScreenControlEvents()
		{
			// Frame-field display for the regular squitter list, constructed without events.
			tpgeMLatMSSquitterDetails = new TPGETCASTxFields();
		}
		//Initialize MLat Other ModeS Frame Fields UserControl
		private void InitializeMLatOtherMSFrameFieldsScreenControlEvents()
		{
			// Frame-field display for the other Mode S list, constructed without events.
			tpgeMLatOtherMSDetails = new TPGETCASTxFields();
		}
		//Initialize MLat ModeS Schedule UserControl
		private void InitializeTPGEMLatModeSScheduleControlEvents()
		{
			// Regular Mode S schedule. Add, remove, enable, rate, start, stop, power, row-enter
			// and double-click each go to the non-prefixed MSSched handlers.
			tpgeMLatMSSchedule = new TPGEMLatMSSchedule();
			tpgeMLatMSSchedule.EventMSSchedAddOnTextChanged += HandleEventMSSchedAddOnTextChanged;
			tpgeMLatMSSchedule.EventMSSchedEnableOnCheckedChanged += HandleEventMSSchedEnableOnCheckedChanged;
			tpgeMLatMSSchedule.EventMSSchedRateOnAfterChangeValue += HandleEventMSSchedRateOnAfterChangeValue;
			tpgeMLatMSSchedule.EventMSSchedRemoveOnTextChanged += HandleEventMSSchedRemoveOnTextChanged;
			tpgeMLatMSSchedule.EventMSSchedStartOnAfterChangeValue += HandleEventMSSchedStartOnAfterChangeValue;
			tpgeMLatMSSchedule.EventMSSchedStopOnAfterChangeValue += HandleEventMSSchedStopOnAfterChangeValue;
			tpgeMLatMSSchedule.EventMSScheduleOnCellDoubleClick += HandleEventMSScheduleOnCellDoubleClick;
			// Key presses in the schedule grid go to the form's own frmTMain_KeyDown. All three
			// schedule instances in this file do the same, so form-level key handling applies
			// inside each grid.
			tpgeMLatMSSchedule.EventMSScheduleOnKeyDown += frmTMain_KeyDown;
			tpgeMLatMSSchedule.EventMSScheduleOnRowEnter += HandleEventMSScheduleOnRowEnter;
			tpgeMLatMSSchedule.EventMSSchedPowerSquitterOnAfterChangeValue += HandleEventMSSchedPowerSquitterOnAfterChangeValue;

			// Enter handling for the schedule's child controls, matching the other interactive
			// controls.
			SetEnterEventHandle(tpgeMLatMSSchedule.Controls);
		}

		//Initialize MLat Other ModeS Schedule UserControl
		private void InitializeTPGEMLatOtherModeSScheduleControlEvents()
		{
			// Same control type and event list as the regular schedule, but every event except
			// KeyDown goes to a HandleEventOtherMS... handler.
			tpgeMLatOtherMSSchedule = new TPGEMLatMSSchedule();
			tpgeMLatOtherMSSchedule.EventMSSchedAddOnTextChanged += HandleEventOtherMSSchedAddOnTextChanged;
			tpgeMLatOtherMSSchedule.EventMSSchedEnableOnCheckedChanged += HandleEventOtherMSSchedEnableOnCheckedChanged;
			tpgeMLatOtherMSSchedule.EventMSSchedRateOnAfterChangeValue += HandleEventOtherMSSchedRateOnAfterChangeValue;
			tpgeMLatOtherMSSchedule.EventMSSchedRemoveOnTextChanged += HandleEventOtherMSSchedRemoveOnTextChanged;
			tpgeMLatOtherMSSchedule.EventMSSchedStartOnAfterChangeValue += HandleEventOtherMSSchedStartOnAfterChangeValue;
			tpgeMLatOtherMSSchedule.EventMSSchedStopOnAfterChangeValue += HandleEventOtherMSSchedStopOnAfterChangeValue;
			tpgeMLatOtherMSSchedule.EventMSScheduleOnCellDoubleClick += HandleEventOtherMSScheduleOnCellDoubleClick;
			tpgeMLatOtherMSSchedule.EventMSScheduleOnKeyDown += frmTMain_KeyDown;
			tpgeMLatOtherMSSchedule.EventMSScheduleOnRowEnter += HandleEventOtherMSScheduleOnRowEnter;
			tpgeMLatOtherMSSchedule.EventMSSchedPowerSquitterOnAfterChangeValue += HandleEventOtherMSSchedPowerSquitterOnAfterChangeValue;

			SetEnterEventHandle(tpgeMLatOtherMSSchedule.Controls);
		}

		//Initialize MLat OneShot Message UserControl
		private void InitializeMLatOneShotMsgScreenControlEvents()
		{
			// One-shot transmitter built from myContainer. Its 23 events cover message mode,
			// masks, addresses, timing, power, table clicks, load/save, parity, AC and
			// transmit-mode toggles, and quantity.
			tpgeMLatOneShotMsg = new TPGETransmitter(myContainer);
			tpgeMLatOneShotMsg.EventModeOnSelectedIndexChanged += HandleEventMLatOSModeOnSelectedIndexChanged;
			tpgeMLatOneShotMsg.EventMasksOnSelectedIndexChanged += HandleEventMLatOSMasksOnSelectedIndexChanged;
			tpgeMLatOneShotMsg.EventAAOrigOnAfterChangeValue += HandleEventMLatOSAAOrigOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventAAIntOnAfterChangeValue += HandleEventMLatAAIntOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventTimeOnAfterChangeValue += HandleEventMLatOSTimeOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventPwrLvlOnAfterChangeValue += HandleEventMLatOSPwrLvlOnAfterChangeValue;
			// Single click and double click on the transmitter table are wired to separate
			// handlers, and row entry gets a third.
			tpgeMLatOneShotMsg.EventTransmitterTableOnCellClick += HandleEventMLatOSTransmitterTableOnCellClick;
			tpgeMLatOneShotMsg.EventTransmitterTableOnCellDoubleClick += HandleEventMLatOSTransmitterTableOnCellDoubleClick;
			tpgeMLatOneShotMsg.EventRemoveMessageOnTextChanged += HandleEventMLatOSRemoveMessageOnTextChanged;
			tpgeMLatOneShotMsg.EventBadParityOnCheckedChanged += HandleEventMLatOSBadParityOnCheckedChanged;
			tpgeMLatOneShotMsg.EventLoadOnTextChanged += HandleEventMLatOSLoadOnTextChanged;
			tpgeMLatOneShotMsg.EventSaveOnTextChanged += HandleEventMLatOSSaveOnTextChanged;
			tpgeMLatOneShotMsg.EventTransmitterTableOnRowEnter += HandleEventMLatOSTransmitterTableOnRowEnter;
			tpgeMLatOneShotMsg.EventACOnCheckedChanged += HandleEventMLatOSACOnCheckedChanged;
			tpgeMLatOneShotMsg.EventTxModeOnCheckedChanged += HandleEventMLatOSTxModeOnCheckedChanged;
			tpgeMLatOneShotMsg.EventSendingOnAfterChangeValue += HandleEventMLatOSSendingOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventMissingOnAfterChangeValue += HandleEventMLatOSMissingOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventTxFramePeriodOnAfterChangeValue += HandleEventMLatOSTxFramePeriodOnAfterChangeValue;
			// Start, stop and rate are subscribed here to handlers whose names carry no MLat or OS
			// prefix.
			tpgeMLatOneShotMsg.EventTxStartOnAfterChangeValue += HandleEventTxStartOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventTxStopOnAfterChangeValue += HandleEventTxStopOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventTxRateOnAfterChangeValue += HandleEventTxRateOnAfterChangeValue;
			tpgeMLatOneShotMsg.EventSOSTxIDOnSelectedIndexChanged += HandleEventSOSTxIDOnSelectedIndexChanged;
			tpgeMLatOneShotMsg.EventSQuantityOnAfterChangeValue += HandleEventSQuantityOnAfterChangeValue;

			// Enter handling for the one-shot transmitter's child controls.
			SetEnterEventHandle(tpgeMLatOneShotMsg.Controls);
		}

		//Initialize MLat TPGEUATADSB UserControl
		private void InitializeTPGEMLatUATADSBControlEvents()
		{
			// UAT ADSB control with one event wired, the message-cell double-click. This
			// initializer does not call SetEnterEventHandle.
			tpgeMLatUATADSB = new TPGEUATADSB(myContainer);
			tpgeMLatUATADSB.EventUATADSBMsgOnCellDoubleClick += HandleEventUATADSBMsgOnCellDoubleClick;
		}

		//Initialize MLat UATADSB Frame Fields UserControl
		private void InitializeMLatUATADSBFieldsScreenControlEvents()
		{
			TPGEMLatUATADSBFields = new TPGETCASTxFields();
		}

		//Initialize MLat TPGEDUATADSB UserControl
		private void InitializeTPGEMLatDUATADSBControlEvents()
		{
			// Diversity UAT ADSB control. Add, remove, payload selection, row entry, double-click
			// and GPS antenna axis each get a dedicated handler.
			tpgeMlatDUATADSB = new TPGEDUATADSB(myContainer);
			tpgeMlatDUATADSB.EventAddDUATADSBOnTextChanged += HandleEventAddDUATADSBOnTextChanged;
			tpgeMlatDUATADSB.EventDPayloadOnSelectedIndexChanged += HandleEventDPayloadOnSelectedIndexChanged;
			tpgeMlatDUATADSB.EventRemoveDUATADSBOnTextChanged += HandleEventRemoveDUATADSBOnTextChanged;
			tpgeMlatDUATADSB.EventDUATADSBOnRowEnter += HandleEventDUATADSBOnRowEnter;
			tpgeMlatDUATADSB.EventDUATADSBOnCellDoubleClick += HandleEventDUATADSBOnCellDoubleClick;
			tpgeMlatDUATADSB.EventDUATGPSAntennaAxisOnAfterChangeValue += HandleEventDUATGPSAntennaAxisOnAfterChangeValue;

			// Enter handling is applied here, unlike the plain UAT ADSB control above.
			SetEnterEventHandle(tpgeMlatDUATADSB.Controls);
		}

		//Initialize MLat DUATADSB Frame Fields UserControl
		private void InitializeMLatDUATADSBFieldsScreenControlEvents()
		{
			// Frame-field display for diversity UAT ADSB, constructed without events.
			TPGEMLatDUATADSBFields = new TPGETCASTxFields();
		}

		//Initialize MLat TPGEDUATADSB Schedule UserControl
		private void InitializeTPGEMLatDUATADSBScheduleControlEvents()
		{
			// Third schedule instance, wired to the DUATADSB schedule handlers in the same pattern
			// as the two Mode S schedules.
			tpgeMLatDUATADSBSchedule = new TPGEMLatMSSchedule();
			tpgeMLatDUATADSBSchedule.EventMSSchedAddOnTextChanged += HandleEventDUATADSBSchedAddOnTextChanged;
			tpgeMLatDUATADSBSchedule.EventMSSchedEnableOnCheckedChanged += HandleEventDUATADSBSchedEnableOnCheckedChanged;
			tpgeMLatDUATADSBSchedule.EventMSSchedRateOnAfterChangeValue += HandleEventDUATADSBSchedRateOnAfterChangeValue;
			tpgeMLatDUATADSBSchedule.EventMSSchedRemoveOnTextChanged += HandleEventDUATADSBSchedRemoveOnTextChanged;
			tpgeMLatDUATADSBSchedule.EventMSSchedStartOnAfterChangeValue += HandleEventDUATADSBSchedStartOnAfterChangeValue;
			tpgeMLatDUATADSBSchedule.EventMSSchedStopOnAfterChangeValue += HandleEventDUATADSBSchedStopOnAfterChangeValue;
			tpgeMLatDUATADSBSchedule.EventMSScheduleOnCellDoubleClick += HandleEventDUATADSBScheduleOnCellDoubleClick;
			// Shares the form-level KeyDown handler with the other two schedules.
			tpgeMLatDUATADSBSchedule.EventMSScheduleOnKeyDown += frmTMain_KeyDown;
			tpgeMLatDUATADSBSchedule.EventMSScheduleOnRowEnter += HandleEventDUATADSBScheduleOnRowEnter;
			tpgeMLatDUATADSBSchedule.EventMSSchedPowerSquitterOnAfterChangeValue += HandleEventDUATADSBSchedPowerSquitterOnAfterChangeValue;

			// Enter handling for the diversity UAT ADSB schedule's child controls, the last step
			// of its setup.
			SetEnterEventHandle(tpgeMLatDUATADSBSchedule.Controls);
		}
	}
}
