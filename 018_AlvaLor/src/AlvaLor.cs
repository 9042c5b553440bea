/*
 * Declares public delegate types in the AlvaLor namespace, each returning void and, all but one,
 * taking an object sender plus one event-argument object, so that code elsewhere can hold, combine
 * and raise callbacks whose signatures the compiler checks. The argument types split them into
 * groups: AfterChangeNumericValueEventArgs and ActionEventArgs from NationalInstruments.UI,
 * KeyPressEventArgs and KeyEventArgs from Windows Forms, CancelEventArgs from
 * System.ComponentModel, and plain EventArgs. The declarations hold no state and call nothing;
 * only the code that declares events or fields of these types decides when they fire and with what
 * arguments.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using BetterComboBox;

namespace AlvaLor
{
    /// <summary>
    /// Matches the shape of System.EventHandler yet is a distinct type: a method group with a
    /// compatible signature converts to it directly, but an existing EventHandler instance cannot
    /// be assigned to a variable of this type without wrapping it, for example in a
    /// delegate-creation expression.
    /// </summary>
    public delegate void tabXPDRPulse_OnSelectedIndexChanged(object sender, System.EventArgs e);
    /// <summary>
    /// The fully qualified NationalInstruments.UI.AfterChangeNumericValueEventArgs here names the
    /// same type as the short AfterChangeNumericValueEventArgs imported by the using directive, so
    /// this delegate and the long block below share one parameter list while remaining separate,
    /// non-interchangeable types.
    /// </summary>
    public delegate void num_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Carries a KeyPressEventArgs, so a subscriber can read the typed character from e.KeyChar
    /// and, by setting e.Handled to true, tell the Windows Forms control to drop that character
    /// instead of processing it.
    /// </summary>
    public delegate void num_OnKeyPress(object sender, KeyPressEventArgs e);
    /// <summary>
    /// The three declarations from here take NationalInstruments.UI.ActionEventArgs written out in
    /// full; it is the same type as the unqualified ActionEventArgs used further down, so handlers
    /// for both groups are written with identical parameters.
    /// </summary>
    public delegate void swhGenOnOff_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e);
    public delegate void swhXPDRGenOnOff_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e);
    public delegate void swhMLATGenOnOff_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e);
    /// <summary>
    /// Like every delegate here this returns void; when several handlers are combined with += on
    /// one field, invoking it runs them in the order they were added, and an exception thrown by
    /// one handler stops the rest and reaches the code that raised the call.
    /// </summary>
    public delegate void txtbox_OnTextChanged(object sender, System.EventArgs e);
    /// <summary>
    /// A long run of delegates taking AfterChangeNumericValueEventArgs starts here. One handler
    /// method with that parameter list can be bound to any of them, but instances of two different
    /// types among them cannot be joined with + or Delegate.Combine, which requires matching
    /// runtime types.
    /// </summary>
    public delegate void numXPDRPulse_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTVEG_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVIntent_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBlock_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVTBOSAtTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVTPPosition_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVTMHeadType_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVTPWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVNACV_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVNICSA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVSIL_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVDBA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBAA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBVerticalSpeed_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBVelocity_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBTrack_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBRange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBPowerReply_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBPhase_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBStop_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// The WS1 and WS2 delegates, like the pair two lines below, differ only in name; a handler
    /// method fits both, but an instance of one is not assignable to a field or event declared with
    /// the other.
    /// </summary>
    public delegate void numWS1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numWS2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numWS1ReplyCriteria1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numWS2ReplyCriteria1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVBWS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVNACp_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUF0Start_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATStaticMSO_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATCSID_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATSecondAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATDynMSO_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTOP_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTTGPort_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATNICS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATDynStep_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATStaticStep_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLIRatio_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLFreq_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrAAInt_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrBDS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrDBLSpacing_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrIIS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrPulse_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRDBLInterrDelay_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATMSOStep_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUF0RL_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUF0AQ_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUF0BD_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numWPIndex_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// The TxPWP delegates are declared in the order 1, 3, 2, 4; declaration order inside a
    /// namespace has no effect on the resulting types, so nothing depends on it.
    /// </summary>
    public delegate void numXPDRTxPWP1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPWP3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPWP2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPWP4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPSP1P2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPSP3P4_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPSP1P3_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTXPSP5_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxBDS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxAAInt_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxPRF_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxTBPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxSLSPwrDev_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRTxTBTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// A field or event of any of these types holds null until the first handler is added and
    /// returns to null when the last is removed with -=, so code that invokes it directly must
    /// check for null first or a NullReferenceException follows.
    /// </summary>
    public delegate void numTVMI_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVelHS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTxStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTxStop_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTxRate_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTSILS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTSHS_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numAnalogBW_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numPWPulse_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numPBPulse_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numCorrdinator_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVelAT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTSIL_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTargetSubType_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numWordNumber_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTxBNTx_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTxFramePeriod_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numF1_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUASRPASLatitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUASRPASLongitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUASRPASCurrentNext_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUASRPASCPlan_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUASRPASAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// The delegates from here down to txtbox_OnKeyPress take ActionEventArgs unqualified and share
    /// one parameter list with the three fully qualified ones near the top.
    /// </summary>
    public delegate void swhIPAddress_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhXPDRTxSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhInterrAntenna_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhResponse_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhMode_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhSLS_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhXPDRTxSLS_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhTGProtocolType_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhProtocolType_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhSignalModulation_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhXPDRSignalModulation_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhSignalRiseFall_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhXPDRSignalRiseFall_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swSignalSynthCal_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhSignalExtMod_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhXPDRSignalExtMod_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhAltType_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhContInterrupt_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhDisplay_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhAC_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhMasks_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhVVSource_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhVBAC_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhMR1030Antenna_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhXPDRSync_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhAntennaDecode_OnStateChanged(object sender, ActionEventArgs e);
    /// <summary>
    /// Same parameter list as num_OnKeyPress near the top, so a single method can serve both,
    /// although the two delegate types stay distinct.
    /// </summary>
    public delegate void txtbox_OnKeyPress(object sender, KeyPressEventArgs e);
    /// <summary>
    /// Unlike every other declaration here, this takes three parameters, with an object target
    /// between the sender and the EventArgs. A handler must accept all three, so it cannot be
    /// attached through System.EventHandler or any two-parameter delegate in this namespace, and
    /// the raiser must supply the target value on every call.
    /// </summary>
    public delegate void picTBrowse_OnClick(object sender, object target, EventArgs e);
    /// <summary>
    /// Validated takes plain EventArgs, which carries no data, while the Validating variant two
    /// lines down takes CancelEventArgs; only the latter gives a handler a way to reject the input.
    /// </summary>
    public delegate void txtbox_OnValidated(object sender, EventArgs e);
    /// <summary>
    /// KeyEventArgs, unlike KeyPressEventArgs, reports key codes and modifier state rather than a
    /// character, and offers SuppressKeyPress besides Handled for stopping the key from reaching
    /// the control.
    /// </summary>
    public delegate void txtbox_OnKeyDown(object sender, KeyEventArgs e);
    /// <summary>
    /// A handler that sets e.Cancel to true marks the value as rejected; in the usual Windows Forms
    /// validation flow this keeps focus on the control and skips the Validated event that would
    /// otherwise follow.
    /// </summary>
    public delegate void txtbox_OnValidating(object sender, CancelEventArgs e);
    /// <summary>
    /// Several names from here repeat with different suffixes; each suffix has its own argument
    /// type, so a handler written for one suffix fits another only when the argument types agree,
    /// as TextChanged and Validated do with plain EventArgs.
    /// </summary>
    public delegate void txtAirIdentification_OnValidated(object sender, EventArgs e);
    public delegate void txtAirIdentification_OnKeyPress(object sender, KeyPressEventArgs e);
    public delegate void txtAirIdentification_OnTextChanged(object sender, EventArgs e);
    public delegate void txtFECParity_OnValidated(object sender, EventArgs e);
    public delegate void txtFECParity_OnTextChanged(object sender, EventArgs e);
    public delegate void txtRSBFEC_OnTextChanged(object sender, EventArgs e);
    public delegate void txtRSBFEC_OnValidated(object sender, EventArgs e);
    public delegate void txtRSBPayload_OnValidated(object sender, EventArgs e);
    public delegate void txtRSBPayload_OnTextChanged(object sender, EventArgs e);
    public delegate void txtADSBMsg_OnValidated(object sender, EventArgs e);
    public delegate void txtADSBMsg_OnTextChanged(object sender, EventArgs e);
    public delegate void txtADSBMsg_OnKeyPress(object sender, KeyPressEventArgs e);
    /// <summary>
    /// After the text delegates, ActionEventArgs appears again; handlers for this one take the same
    /// parameters as those in the ActionEventArgs block above.
    /// </summary>
    public delegate void swhModeSSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void txtVTAmplitude_OnTextChanged(object sender, EventArgs e);
    public delegate void txtVTVideo_OnTextChanged(object sender, EventArgs e);
    public delegate void txtVideoBlock_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// numAC keeps the AfterChangeNumericValueEventArgs shape even though it sits among the text
    /// delegates, so a handler written for the earlier numeric block fits it unchanged.
    /// </summary>
    public delegate void numAC_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void txtPattern_OnTextChanged(object sender, EventArgs e);
    public delegate void txtMask_OnTextChanged(object sender, EventArgs e);
    public delegate void txtCallSign_OnTextChanged(object sender, EventArgs e);
    public delegate void numF2_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numEP_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// The EnabledChanged delegates here and below take plain EventArgs, the same shape as
    /// Control.EnabledChanged in Windows Forms, whereas their AfterChangeValue and StateChanged
    /// neighbours carry NationalInstruments.UI argument types.
    /// </summary>
    public delegate void numXPDRSignalFreq_OnEnabledChanged(object sender, EventArgs e);
    public delegate void numXPDRSignalFreq_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRSignalPower_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numXPDRSignalPower_OnEnabledChanged(object sender, EventArgs e);
    public delegate void swhSignalModulation_OnEnabledChanged(object sender, EventArgs e);
    public delegate void swhXPDRSignalModulation_OnEnabledChanged(object sender, EventArgs e);
    /// <summary>
    /// numchar and numoctal each come as a KeyPress and AfterChangeValue pair, with matching
    /// txtchar and txtoctal TextChanged delegates at the end of the namespace; the argument types
    /// differ across these, so each kind needs its own handler method.
    /// </summary>
    public delegate void numchar_OnKeyPress(object sender, KeyPressEventArgs e);
    public delegate void numchar_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numoctal_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numoctal_OnKeyPress(object sender, KeyPressEventArgs e);
    /// <summary>
    /// txtbbox_OnKeyDown has the same parameter list as txtbox_OnKeyDown above; the names differ by
    /// one letter and the two are separate types.
    /// </summary>
    public delegate void txtbbox_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void swhSuppressionOut_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhXPDRSuppressionOut_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhTime_OnStateChanged(object sender, ActionEventArgs e);
    /// <summary>
    /// numArrowRange and numCA use OnValueChanged with plain EventArgs, which carries no values, so
    /// a handler must obtain the current value some other way, such as through the sender; numCA
    /// also has an AfterChangeValue delegate with the NationalInstruments.UI argument type.
    /// </summary>
    public delegate void numArrowRange_OnValueChanged(object sender, EventArgs e);
    public delegate void numCA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numCA_OnValueChanged(object sender, EventArgs e);
    public delegate void txtTPIP_OnTextChanged(object sender, EventArgs e);
    public delegate void txtTGIP_OnTextChanged(object sender, EventArgs e);
    public delegate void txtTGDSName_OnTextChanged(object sender, EventArgs e);
    public delegate void txtTGDSAttributes_OnTextChanged(object sender, EventArgs e);
    public delegate void txtTGFileName_OnTextChanged(object sender, EventArgs e);
    public delegate void txtTTGIP_OnTextChanged(object sender, EventArgs e);
    public delegate void numFileStreamInterval_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numScreenScale_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGlideSlope_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numOffsetAngle_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numEquipmentHeight_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numScreenWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVerticalSpeed_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVerticalRate_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numAxisRotateAngle_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Although its name ends in OnStateChanged, this delegate takes
    /// AfterChangeNumericValueEventArgs rather than ActionEventArgs; only a handler with that
    /// argument type binds to it, and one written for the ActionEventArgs delegates will not
    /// convert.
    /// </summary>
    public delegate void numAxisRotateSign_OnStateChanged(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGSMiddle_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// These OnClick delegates, like wbtnXPDROSK_OnClick below with its qualified System.EventArgs,
    /// use the standard two parameters, unlike picTBrowse_OnClick above with its extra target
    /// argument.
    /// </summary>
    public delegate void wbtnOSK_OnClick(object sender, EventArgs e);
    public delegate void picOSK_OnClick(object sender, EventArgs e);
    public delegate void numDLGamma_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numDLStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numGTStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numRWLength_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMT_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMTStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void txtDataBlock_OnTextChanged(object sender, EventArgs e);
    public delegate void swSceWaveLenngth_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void numNavigationError_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numAccuracyClass_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numRTCAXThreshold_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numFrontCourseRange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numMethod_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numSourceType_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numName_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void txtParameterName_OnTextChanged(object sender, EventArgs e);
    public delegate void txtParameterValue_OnTextChanged(object sender, EventArgs e);
    public delegate void numSLopeChange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numCAType_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numARL_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// These suffixed variants repeat the signatures of numSLopeChange_OnAfterChangeValue and
    /// numARL_OnAfterChangeValue above; a handler method binds to any of them, but the CAType6,
    /// CAType7 and CAType8 types let code keep separate fields or events that the compiler will not
    /// let be assigned to one another.
    /// </summary>
    public delegate void numSLopeChange_OnAfterChangeValue_CAType6(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numARL_OnAfterChangeValue_CAType7(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numARL_OnAfterChangeValue_CAType8(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void wbtnXPDROSK_OnClick(object sender, System.EventArgs e);
    /// <summary>
    /// numASD has four delegates covering after-change, key press, value change and validating,
    /// each with its own argument type; a subscriber that handles all four needs four handler
    /// methods with matching parameters.
    /// </summary>
    public delegate void numASD_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numASD_OnKeyPress(object sender, KeyPressEventArgs e);
    public delegate void numASD_OnValueChanged(object sender, EventArgs e);
    public delegate void numASD_OnValidating(object sender, CancelEventArgs e);
    public delegate void numTTOP_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTVDSI_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numTrack_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUATHVARate_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numUF0Stop_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVIFR_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numVelocity_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// Identifiers are case-sensitive, so the lower-case on in numXPDRFreq_onAfterChangeValue is
    /// part of the type name and must be spelled that way wherever the type is referenced.
    /// </summary>
    public delegate void numXPDRFreq_onAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    /// <summary>
    /// The four Data1090Rx delegates are separate types with one shared ActionEventArgs signature;
    /// a single handler method can be bound to each and can tell the sources apart only through the
    /// sender argument.
    /// </summary>
    public delegate void swhData1090Rx1_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhData1090Rx2_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhData1090Rx3_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhData1090Rx4_OnStateChanged(object sender, ActionEventArgs e);
    /// <summary>
    /// The ModeAAllCall, ModeAMSAllCall, ModeCAllCall, ModeCMSAllCall and ModeC groups each pair an
    /// SLS and a Suppression delegate with the same signature; the compiler accepts a handler on
    /// either member of a pair, so only the names keep them apart.
    /// </summary>
    public delegate void swhModeAAllCallSLS_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeAAllCallSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeAMSAllCallSLS_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeAMSAllCallSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeCAllCallSLS_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeCAllCallSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeCMSAllCallSLS_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeCMSAllCallSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeCSLS_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhModeCSuppression_OnStateChanged(object sender, ActionEventArgs e);
    public delegate void swhPhaseNoise_OnStateChanged(object sender, ActionEventArgs e);
    /// <summary>
    /// Another EnabledChanged delegate with plain EventArgs, matching
    /// swhXPDRSignalModulation_OnEnabledChanged above in shape.
    /// </summary>
    public delegate void swhXPDRSignalExtMod_OnEnabledChanged(object sender, EventArgs e);
    /// <summary>
    /// swh_OnStateChanged has the same ActionEventArgs signature as the swh-prefixed StateChanged
    /// delegates above, so any handler written for those also binds to it.
    /// </summary>
    public delegate void swh_OnStateChanged(object sender, ActionEventArgs e);
    /// <summary>
    /// DMEIdentCode pairs TextChanged with Validated, both on plain EventArgs, so they share a
    /// signature but not a type.
    /// </summary>
    public delegate void txtDMEIdentCode_OnTextChanged(object sender, EventArgs e);
    public delegate void txtDMEIdentCode_OnValidated(object sender, EventArgs e);
    /// <summary>
    /// The RTCA-prefixed replay and recording delegates repeat the shape of the unprefixed
    /// txtRePlayFrom and txtRecordingTo delegates just below; each is still its own type.
    /// </summary>
    public delegate void txtRTCAFileName_OnTextChanged(object sender, EventArgs e);
    public delegate void txtRTCARePlayFrom_OnTextChanged(object sender, EventArgs e);
    public delegate void txtRTCARecordingTo_OnTextChanged(object sender, EventArgs e);
    public delegate void txtRePlayFrom_OnTextChanged(object sender, EventArgs e);
    public delegate void txtRecordingTo_OnTextChanged(object sender, EventArgs e);
    public delegate void txtchar_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// Completes the txtchar and txtoctal pair alongside the numchar and numoctal delegates; unlike
    /// those, it takes plain EventArgs, so their handlers are not interchangeable.
    /// </summary>
    public delegate void txtoctal_OnTextChanged(object sender, EventArgs e);
}
