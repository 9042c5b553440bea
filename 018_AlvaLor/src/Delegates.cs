/*
 * Declares public delegate types with no bodies and no shared state, each named after an event it
 * describes, in the AlvaLor namespace. Most use the Windows Forms (object sender, EventArgs e)
 * shape. Some swap in a more specific argument type from Windows Forms, System.Timers,
 * System.ComponentModel's BackgroundWorker or NationalInstruments.UI. Several click delegates and
 * one selection delegate add a third, untyped object parameter. Each declaration is its own type,
 * so two delegates with identical signatures still cannot be assigned to each other; a handler
 * method can be bound to either, but an existing delegate instance must be wrapped to cross types.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Timers;
using System.ComponentModel;

using NationalInstruments.UI;

namespace AlvaLor
{
    #region Events

    /// <summary>
    /// Adds an untyped object c after the usual sender and event arguments. A handler must cast c
    /// itself, so a mismatched value fails at run time rather than at compile time. This shape
    /// cannot be attached straight to a Windows Forms Click event, whose handler takes only two
    /// parameters, so a lambda or wrapper has to supply c.
    /// </summary>
    public delegate void Down_OnClick(object sender, EventArgs e, object c);
    /// <summary>
    /// Same signature as the Down delegate above but a separate type. An Up_OnClick instance cannot
    /// be stored where a Down_OnClick is expected, even though one handler method could be bound to
    /// both.
    /// </summary>
    public delegate void Up_OnClick(object sender, EventArgs e, object c);

    

    /// <summary>
    /// The only selection-change delegate that carries the extra object c. Its two-argument
    /// counterpart for the same list is ListDN_OnSelectionChangeCommitted further down, so the two
    /// cannot share a delegate instance.
    /// </summary>
    public delegate void ListDN_OnSelectedIndexChanged(object sender, EventArgs e, object c);

    /// <summary>
    /// Enabled-changed arguments are a plain EventArgs with no data. A handler must read the new
    /// state from sender, cast to the control type, which presumes sender really is that control.
    /// </summary>
    public delegate void cboSignalPath_OnEnabledChanged(object sender, EventArgs e);
    /// <summary>
    /// In Windows Forms a ComboBox raises SelectedIndexChanged for code that sets SelectedIndex as
    /// well as for user picks. A handler of this type that changes the selection itself can
    /// therefore run again re-entrantly.
    /// </summary>
    public delegate void cboSignalPath_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// Same Enabled/SelectedIndex pairing as the signal-path delegates, kept as separate types for
    /// the rise/fall selection.
    /// </summary>
    public delegate void cboSignalRiseFall_OnEnabledChanged(object sender, EventArgs e);
    public delegate void cboSignalRiseFall_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// The XPDR signal-path pair mirrors the plain signal-path pair in shape. Because they are
    /// distinct types, code cannot hand an instance of one to a slot typed as the other.
    /// </summary>
    public delegate void cboXPDRSignalPath_OnEnabledChanged(object sender, EventArgs e);
    public delegate void cboXPDRSignalPath_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// Completes the XPDR mirror of the rise/fall pair; like every two-argument delegate here, its
    /// e carries no selection data, so the handler reads the index from sender.
    /// </summary>
    public delegate void cboXPDRSignalRiseFall_OnEnabledChanged(object sender, EventArgs e);
    public delegate void cboXPDRSignalRiseFall_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// Plain two-argument selection handler; no extra object parameter, unlike the ListDN variant.
    /// </summary>
    public delegate void HList_OnSelectedIndexChanged(object sender, EventArgs e);


    /// <summary>
    /// Matches BackgroundWorker.DoWork, which runs on a thread-pool thread. A handler must not
    /// touch controls directly, and it reports back by setting e.Result or, after honouring a
    /// cancellation request, e.Cancel.
    /// </summary>
    public delegate void backProgramming_OnDoWork(object sender, DoWorkEventArgs e);
    /// <summary>
    /// Matches BackgroundWorker.RunWorkerCompleted, raised on the synchronization context the
    /// worker was started from. An exception thrown in DoWork arrives in e.Error, and reading
    /// e.Result while Error is set throws, so Error should be checked first.
    /// </summary>
    public delegate void backProgramming_OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e);

    // Buttons

    public delegate void OctalUp_OnClick(object sender, EventArgs e, object c);
    /// <summary>
    /// Paired with OctalUp_OnClick above; both take the extra object c, and the direction is
    /// carried only by which delegate type is used, not by any argument.
    /// </summary>
    public delegate void OctalDown_OnClick(object sender, EventArgs e, object c);

    /// <summary>
    /// Character up/down pair with the three-argument shape; c has to be cast by the handler to
    /// whatever the raiser passes.
    /// </summary>
    public delegate void CharUp_OnClick(object sender, EventArgs e, object c);
    public delegate void CharDown_OnClick(object sender, EventArgs e, object c);

    /// <summary>
    /// Declared Down-then-Up here, the reverse of the neighbouring pairs; order has no effect on
    /// the types.
    /// </summary>
    public delegate void DownIChar_OnClick(object sender, EventArgs e, object c);
    public delegate void UpIChar_OnClick(object sender, EventArgs e, object c);


    /// <summary>
    /// Start of a run of list, DN and field click delegates that all share the three-argument
    /// shape. Each is a distinct type, so a table of them cannot be typed by one delegate without a
    /// common wrapper.
    /// </summary>
    public delegate void ListUp_OnClick(object sender, EventArgs e, object c);
    public delegate void ListDown_OnClick(object sender, EventArgs e, object c);
    public delegate void ListUpDN_OnClick(object sender, EventArgs e, object c);
    public delegate void ListDownDN_OnClick(object sender, EventArgs e, object c);
    /// <summary>
    /// The T-list up/down pair, same three-argument shape as the list pairs above.
    /// </summary>
    public delegate void ListTDown_OnClick(object sender, EventArgs e, object c);
    public delegate void ListTUp_OnClick(object sender, EventArgs e, object c);
    /// <summary>
    /// DN and field up/down clicks close the three-argument group; every delegate after this one
    /// takes only sender and event arguments.
    /// </summary>
    public delegate void DownDN_OnClick(object sender, EventArgs e, object c);
    public delegate void UpDN_OnClick(object sender, EventArgs e, object c);
    /// <summary>
    /// Field down/up pair; as with the others, the handler receives the button's EventArgs, which
    /// carries no data, so any field context must come through c.
    /// </summary>
    public delegate void DownField_OnClick(object sender, EventArgs e, object c);
    public delegate void UpField_OnClick(object sender, EventArgs e, object c);

    /// <summary>
    /// Uses the NationalInstruments.UI after-change arguments, so a handler of this type runs once
    /// the numeric control's value has already been updated rather than before it.
    /// </summary>
    public delegate void DMEtriggerLevel_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Same after-change argument type as the trigger-level delegate but bound to a slide; still a
    /// separate delegate type.
    /// </summary>
    public delegate void Slide_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// CheckedChanged in Windows Forms fires for code that sets Checked as well as for clicks, so a
    /// handler that toggles the box itself can re-enter.
    /// </summary>
    public delegate void Check_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// Same check-changed shape as Check_OnCheckedChanged; all three check delegates here take
    /// plain EventArgs.
    /// </summary>
    public delegate void NACheck_OnCheckedChanged(object sender, EventArgs e);
    public delegate void ICharCheck_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Plain selection-change delegate; from here on the combo box delegates share the (object,
    /// EventArgs) shape, and only the type name tells them apart.
    /// </summary>
    public delegate void cboSetupOEM_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboCPR_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// A method declared as (object sender, EventArgs e) can be bound to any two-argument delegate
    /// in this group, since their parameter lists are identical.
    /// </summary>
    public delegate void cboChannel_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMovement_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboNIC_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboPayload_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboVelocityType_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboRFSwitch_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboAntennaConfig_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboPFall_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboPRise_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboPRiseFall_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboAPwrSwitch_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// The NBits, miscellaneous-input and related combo box delegates keep the plain two-argument
    /// shape.
    /// </summary>
    public delegate void cboNBits_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMiscInput_OnSelectedIndexChanged(object sender, EventArgs e);
    /// <summary>
    /// Name lacks the On prefix its neighbours use. C# names are exact, so references must spell it
    /// exactly as declared here.
    /// </summary>
    public delegate void cboProbability_SelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSL_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboReplyQuad_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboReplyAntenna_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSquitterAntenna_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSelectSquitterAntenna_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboInterrType_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// Position and GPS selection delegates; e is plain EventArgs, and the new index must be read
    /// from the combo box passed as sender.
    /// </summary>
    public delegate void cboPosType_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboGPSLateral_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboGPSLongitudinal_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboIMode_OnSelectedIndexChanged(object sender, EventArgs e);

    public delegate void cboTAHType_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// TCAS and transmit-ID selection delegates; identical shape to the rest.
    /// </summary>
    public delegate void cboTCASSMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboTCASAPwrSwitch_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboTxID_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMR1030Mode_OnSelectedIndexChanged(object sender, EventArgs e);

    public delegate void cboDO260_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// DME combo box selection delegates, all of the plain (object, EventArgs) shape.
    /// </summary>
    public delegate void cboDMEChannel_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDMEDirection_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDMEIdent_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDMENormal_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDMEPulseChar_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// VB-prefixed counterparts of the mode, reply antenna, reply quadrant and transmit-ID
    /// delegates declared earlier; distinct types despite matching signatures.
    /// </summary>
    public delegate void cboVBMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboVBReplyAntenna_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboVBReplyQuad_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboVBTxID_OnSelectedIndexChanged(object sender, EventArgs e);
    
    
    /// <summary>
    /// Mask and UAT selection delegates, plain two-argument shape.
    /// </summary>
    public delegate void cboGndIMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboGndStationMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboOSMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSceUATTestMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboUATTestMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboUplinkFB_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboUATDatasetSize_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboAGState_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSelectAGState_OnSelectedIndexChanged(object sender, EventArgs e);
    
    public delegate void cboUTCSource_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboOwnID_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboOwnSource_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboOEM_OnSelectedIndexChanged(object sender, EventArgs e);
    /// <summary>
    /// SelectionChangeCommitted in Windows Forms fires only when the user commits a choice, not
    /// when code sets SelectedIndex. This pairs with the SelectedIndexChanged delegate above for
    /// handlers that must ignore programmatic changes.
    /// </summary>
    public delegate void cboOEM_OnSelectionChangeCommitted(object sender, EventArgs e);
    public delegate void cboWS1RAntenna_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboWS1RQuadrant_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboWS2RAntenna_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboWS2RQuadrant_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboWaypoints_OnSelectedIndexChanged(object sender, EventArgs e);
    /// <summary>
    /// Another name without the On prefix, to be spelled exactly as declared.
    /// </summary>
    public delegate void cboVResolution_SelectedIndexChanged(object sender, EventArgs e);
    public delegate void cbo1090RXRF_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cbo1090RXGen_OnSelectedIndexChanged(object sender, EventArgs e);
    
    
    /// <summary>
    /// Selection delegates whose names include DF16, AQ0 and AQ1, plain shape.
    /// </summary>
    public delegate void cboRIDF16_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboRIAQ0_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboRIAQ1_OnSelectedIndexChanged(object sender, EventArgs e);
    
    public delegate void cboRcvrPath_OnSelectedIndexChanged(object sender, EventArgs e);
    
    public delegate void cboRTCAOwnID_OnSelectedIndexChanged(object sender, EventArgs e);
   
    /// <summary>
    /// Mask and mode selection delegates for several prefixes; nothing distinguishes them but the
    /// type name.
    /// </summary>
    public delegate void cboTOMR_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSMSMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMBMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMR1030Masks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboXPDRTxMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboOSMode_OnSelectedIndexChanged(object sender, EventArgs e);
    
    /// <summary>
    /// Antenna-path, scope-port, sync and pulse-level selection delegates. Two of these also drop
    /// the On prefix.
    /// </summary>
    public delegate void cboAntennaPath_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboScopePort1_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboScopePort2_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSync_SelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboPulseLevel_SelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboXPDRRcvrPath_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboXPDRDBLInterrMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboXPDRDBLInterrMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboXPDRDBLInterrPMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboProbabilitySquitter_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// Selection delegates for masks, configuration, select-* and special-test combo boxes, all
    /// plain two-argument.
    /// </summary>
    public delegate void cboBDSMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMSPTxID_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSConfigName_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSConfigs_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSelectDO260_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSelectMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSelectPayload_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMSPRiseFall_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSTBadChipsReference_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSTDO260PGenPwr_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSTPreambleValReference_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSpecialTest_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDO260SMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDO260SpecialTest_OnSelectedIndexChanged(object sender, EventArgs e);


    /// <summary>
    /// VT amplitude and data-bit selection delegates.
    /// </summary>
    public delegate void cboVTAmplitude_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboVTDataBit_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// The last block of combo box selection delegates, same (object, EventArgs) shape.
    /// </summary>
    public delegate void cboAVSize_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMBIntruders_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboMSAddressFormat_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboPTxID_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboRGS2000Version_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSMLatBMasks_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboSOSTxID_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboType_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboXPDRTxMode_OnSelectedIndexChanged(object sender, EventArgs e);

    /// <summary>
    /// TextChanged in Windows Forms fires on every edit and on any code assignment to Text, so a
    /// handler of this type can run many times for one typed value.
    /// </summary>
    public delegate void ItemText_OnTextChanged(object sender, EventArgs e);
    public delegate void LItemText_OnTextChanged(object sender, EventArgs e);

    /// <summary>
    /// Uses Windows Forms KeyPressEventArgs, which carries the typed character in KeyChar; setting
    /// e.Handled to true stops the control from accepting that character.
    /// </summary>
    public delegate void Mnum_OnKeyPress(object sender, KeyPressEventArgs e);

    /// <summary>
    /// Takes the NationalInstruments.UI ActionEventArgs rather than plain EventArgs. A handler
    /// written for EventArgs can still be bound to it, because a method group's parameter may be a
    /// base type of the delegate's.
    /// </summary>
    public delegate void Switch_OnStateChanged(object sender, ActionEventArgs e);
    /// <summary>
    /// Value-changed companion for the same switch, with plain EventArgs instead of the action
    /// arguments.
    /// </summary>
    public delegate void Switch_OnValueChanged(object sender, EventArgs e);

    public delegate void ITxtchar_OnTextChanged(object sender, EventArgs e);

    /// <summary>
    /// Uses Windows Forms KeyEventArgs, which exposes KeyCode and the modifier keys. Setting
    /// SuppressKeyPress also stops the matching KeyPress from being raised.
    /// </summary>
    public delegate void TPGETCASTxFields_OnKeyDown(object sender, KeyEventArgs e);

    /// <summary>
    /// Matches System.Timers.Timer.Elapsed, which by default runs on a thread-pool thread. Unless
    /// the timer's SynchronizingObject is set, any control access from the handler must be
    /// marshalled to the UI thread.
    /// </summary>
    public delegate void PercentReplyTimer_OnElapsed(object sender, ElapsedEventArgs e);

    /// <summary>
    /// Plain click delegate with no extra object, unlike the button delegates in the three-argument
    /// group.
    /// </summary>
    public delegate void LinkGo_OnClick(object sender, EventArgs e);
    /// <summary>
    /// T-list pair of SelectedIndexChanged and SelectionChangeCommitted: the first also fires for
    /// changes made by code, the second only for user commits.
    /// </summary>
    public delegate void ListT_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void ListT_OnSelectionChangeCommitted(object sender, EventArgs e);

    /// <summary>
    /// The same two-event pairing for the plain list; the DN list's committed delegate follows with
    /// two arguments, although its selection-changed delegate above takes three.
    /// </summary>
    public delegate void List_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void List_OnSelectionChangeCommitted(object sender, EventArgs e);
    public delegate void ListDN_OnSelectionChangeCommitted(object sender, EventArgs e);

    #endregion
    #region Check Events

    /// <summary>
    /// Start-stop and capture check delegates; every check delegate in this group takes plain
    /// (object, EventArgs), so the new Checked state is read from sender.
    /// </summary>
    public delegate void chkRTCAStartStop_OnCheckedChanged(object sender, EventArgs e);

    public delegate void chkRTCACapture_OnCheckedChanged(object sender, EventArgs e);
    
    /// <summary>
    /// Enable and element check delegates sharing the same shape.
    /// </summary>
    public delegate void chkMR1030Enable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkMR1030ElemEnha_OnCheckedChanged(object sender, EventArgs e);

    public delegate void chkMSEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkMSPOnOff_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Mode S and Mode A start/stop checks.
    /// </summary>
    public delegate void chkModeSStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkModeAStartStop_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Spelled with capital ON, unlike its neighbours. C# names are case-sensitive, so references
    /// must match this exact casing.
    /// </summary>
    public delegate void chkModeCStartStop_ONCheckedChanged(object sender, EventArgs e);
    
    /// <summary>
    /// All-call start/stop checks, followed by the Mode S all-call pair.
    /// </summary>
    public delegate void chkModeAAllCallStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkModeCAllCallStartStop_OnCheckedChanged(object sender, EventArgs e);

    public delegate void chkModeAMSAllCallStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkModeCMSAllCallStartStop_OnCheckedChanged(object sender, EventArgs e);
    
    /// <summary>
    /// Logging and display checks; the display one is declared without the On prefix and must be
    /// referenced that way.
    /// </summary>
    public delegate void chkLogging_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDisplay_CheckedChanged(object sender, EventArgs e);
    public delegate void chkGround_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkInterrEnable_OnCheckedChanged(object sender, EventArgs e);
    /// <summary>
    /// DME check delegates. Because CheckedChanged also fires when code sets Checked, a handler
    /// that starts or stops something should expect calls from code-driven changes too.
    /// </summary>
    public delegate void chkDMEEcho_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDMEEqualizer_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDMEStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDMESelfInterr_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDMESuppressionOut_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDO260StartStop_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Name lacks the On prefix, like chkDisplay_CheckedChanged above.
    /// </summary>
    public delegate void chkDO260GensGenEnable_CheckedChanged(object sender, EventArgs e);
    
    /// <summary>
    /// Ground, B, C and OS enable checks, all plain two-argument.
    /// </summary>
    public delegate void chkGndIEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkGndEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkGndTrackStatus_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkBEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkCEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkOSEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkOSINI_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Reply and altitude checks of the same shape.
    /// </summary>
    public delegate void chkCoordReply_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkAltitudeReport_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkAltitudeNoData_OnCheckedChanged(object sender, EventArgs e);

    public delegate void chkDFBA_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// AQ reply and HVA checks.
    /// </summary>
    public delegate void chkAQReply_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkHVA_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// AC, CC and pulse on/off checks.
    /// </summary>
    public delegate void chkAC_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkCC_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkPulseOnOff_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// No-data and validity checks.
    /// </summary>
    public delegate void chkGrndSpeedNoData_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkPValid_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkADValid_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Sync, input-enable, parity and enable checks.
    /// </summary>
    public delegate void chkGPSSync_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkOwnInputEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkParameterValue_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkBadParity_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkEnable429_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkRPWEnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkOverrideRangeCal_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkMaskBits_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkOneShotByTime_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Loop, ident-bit and squitter checks.
    /// </summary>
    public delegate void chkLoop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkIdentBit_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDoSquitterRcvd_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkDoSquitter_OnCheckedChanged(object sender, EventArgs e);

    public delegate void chkAutoSpacing_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Capture, compile-and-load and INI checks.
    /// </summary>
    public delegate void chkCapture_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkCompileALoad_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkINI_OnCheckedChanged(object sender, EventArgs e);

    /// <summary>
    /// Availability checks ending the check-delegate run; from the next declaration on, the
    /// argument types move to the NationalInstruments.UI family.
    /// </summary>
    public delegate void chkAirSAvailable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkASEPSMEDRAvailable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkASEPSPEDRAvailable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkASEPSWaterVaporAvailable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkGNSSAvailable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkEWVAvailable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void chkNSVAvailable_OnCheckedChanged(object sender, EventArgs e);

        // Raised by the controls' events that no other file declares; the arguments are those of the control event forwarded.
    public delegate void ledRTCARePlaying_OnStateChanged(object sender, ActionEventArgs e);
    /// <summary>
    /// Start of the numeric after-change delegates, each taking AfterChangeNumericValueEventArgs,
    /// so a handler sees the control's value after it has been applied.
    /// </summary>
    public delegate void numAAInt_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numAAOrig_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numAFCA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numBAQ_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numBRL_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numBStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numBStop_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numDF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Spells out System.Windows.Forms.KeyPressEventArgs in full, the same Windows Forms key-press
    /// type the unqualified Mnum_OnKeyPress delegate takes, offering KeyChar and Handled.
    /// </summary>
    public delegate void numDN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e);
    /// <summary>
    /// After-change delegate for the same numeric control whose key-press delegate is just above;
    /// the two are separate types with different argument classes.
    /// </summary>
    public delegate void numDN_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGPIBAddress_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGndStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGndStationAA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGndStation_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGndStop_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numIPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numIWS1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numIWS2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// The only numeric delegate here with plain EventArgs instead of the after-change arguments. A
    /// handler for it gets no change data and must read the value from sender.
    /// </summary>
    public delegate void numMBIntruder_OnValueChanged(object sender, EventArgs e);
    /// <summary>
    /// MR1030-prefixed numeric delegates, all after-change typed.
    /// </summary>
    public delegate void numMR1030AAInt_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMR1030BDS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMR1030IIS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numIIS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numDynamic_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMR1030PRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMR1030Power_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// MSP position, power, reply and width numeric delegates.
    /// </summary>
    public delegate void numMSPPos_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMSPPwr_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMSPReply_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMSPWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMSRate_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Counter and ID numeric delegates of the same after-change shape.
    /// </summary>
    public delegate void numMTGCounterID_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMTGPATRAM1Id_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMisCompPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMissCompAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMissCompRange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Last declaration; like its neighbours, it must be matched by a handler whose second
    /// parameter is AfterChangeNumericValueEventArgs or a base type of it.
    /// </summary>
    public delegate void numMissing_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    #endregion
}
