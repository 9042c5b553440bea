/*
 * Wires the intruder screen's field events to handlers on the main form and implements those
 * handlers, which copy each edited value from the screen into the open scenario's intruder tables.
 * A field change is first written through its data binding into the screen's own data set and
 * committed. It is then stored in the scenario's Dynamic or Waypoint table, either directly
 * through GetINumber and UpdateIntruderData or through ChangingIntruderField. For position,
 * altitude, velocity type and identification edits, the intruder's squitters are rebuilt
 * afterwards. CreateIntruderPage fills the screen from the scenario and sets LoadingPage and
 * CreatingIntruderPage, which the handlers test to tell a load from a user edit, while
 * CalculatingPosition, actionEvent and actionTouchEvent carry state between the position handlers
 * and the page refresh logic. InitializeEVMENIAIntruderControlEvents must run before any page is
 * created, because it creates the control that every other method reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
using Microsoft.Win32; //This Library is used for Editing Windows Registry Values
using System.ServiceModel;
using SoltaVel;
using GarneVik;
using System.ServiceProcess;
namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// The intruder screen made with its lists (the TCAS intruder modes, TIS-B position types and generators its
        /// handlers read), each of its fields' events handled and the touch handler on its fields, as the other screens
        /// are made.
        /// </summary>
        private void InitializeEVMENIAIntruderControlEvents()
        {
            // Every handler below reaches the screen through this field, so it is assigned before
            // any list is filled or any event is subscribed.
            tcasIntruder = new EVMENIAIntruder();
            // The handlers read cboMode both by text, passed to mytools.GetModeSType, and by
            // index, compared with 5 and with eModeSelection.ModeC. The order of this list
            // therefore decides what each index means to them.
            tcasIntruder.cboMode.Items.AddRange(mytools.IModeTCASScenario);
            // The range, latitude and longitude handlers pass cboPosType's selected text to
            // mytools.GetTISBPosTypeIndex, so the entries added here are exactly the strings that
            // lookup receives.
            tcasIntruder.cboPosType.Items.AddRange(mytools.TISBPosTypes);
            // The latitude and longitude handlers pass cboTxID's selected text to
            // mytools.GetPelrizaChannel. The channel it returns decides whether they call
            // UpdateMLatUATADSB or rebuild the position squitters, and whether they recompute the
            // UAT offset.
            tcasIntruder.cboTxID.Items.AddRange(mytools.LowPowerGenerators);
            // The intruder number and the type do not write a value. Each of them reloads the
            // whole page through CreateIntruderPage.
            tcasIntruder.EventIntruderOnAfterChangeValue += HandleEventIntruderOnAfterChangeValue;
            tcasIntruder.EventTypeOnSelectedIndexChanged += HandleEventTypeOnSelectedIndexChanged;
            tcasIntruder.EventIAltitudeOnAfterChangeValue += HandleEventIAltitudeOnAfterChangeValue;
            // Range, latitude and longitude each recompute the other position fields after storing
            // their own value. The CalculatingPosition flag keeps one recomputation from setting
            // off another.
            tcasIntruder.EventIRangeOnAfterChangeValue += HandleEventIRangeOnAfterChangeValue;
            tcasIntruder.EventILatitudeOnAfterChangeValue += HandleEventILatitudeOnAfterChangeValue;
            tcasIntruder.EventILongitudeOnAfterChangeValue += HandleEventILongitudeOnAfterChangeValue;
            // The override flag is stored with its own Data/NoChange bookkeeping, which decides
            // whether the pages are refreshed afterwards.
            tcasIntruder.EventIOverrideRangeCalcOnCheckedChanged += HandleEventIOverrideRangeCalcOnCheckedChanged;
            tcasIntruder.EventMessageRangeOnTextChanged += HandleEventMessageRangeOnTextChanged;
            // Of the four antenna lists, only the WS1 and WS2 reply antennas reject the
            // all-antennas choice for a Mode C intruder. The reply and squitter antennas store any
            // selection.
            tcasIntruder.EventIReplyAntennaOnSelectedIndexChanged += HandleEventIReplyAntennaOnSelectedIndexChanged;
            tcasIntruder.EventWS1RAntennaOnSelectedIndexChanged += HandleEventWS1RAntennaOnSelectedIndexChanged;
            tcasIntruder.EventWS2RAntennaOnSelectedIndexChanged += HandleEventWS2RAntennaOnSelectedIndexChanged;
            tcasIntruder.EventISquitterAntennaOnSelectedIndexChanged += HandleEventISquitterAntennaOnSelectedIndexChanged;
            tcasIntruder.EventTxIDOnSelectedIndexChanged += HandleEventTxIDOnSelectedIndexChanged;
            // Both probability lists also tick or clear a matching checkbox, so that selecting
            // index 0 turns that reply or squitter off.
            tcasIntruder.EventProbabilityOnSelectedIndexChanged += HandleEventProbabilitySelectedIndexChanged;
            tcasIntruder.EventProbabilitySquitterOnSelectedIndexChanged += HandleEventProbabilitySquitterOnSelectedIndexChanged;
            // A velocity type change also deletes the intruder's waypoints and narrows the
            // velocity field's range, through ChangingIntruderVelocityType and SetVelocityRange.
            tcasIntruder.EventVelocityTypeOnSelectedIndexChanged += HandleEventVelocityTypeOnSelectedIndexChanged;
            tcasIntruder.EventAirIdentificationOnTextChanged += HandleEventAirIdentificationOnTextChanged;
            tcasIntruder.EventAirIdentificationOnValidated += HandleEventAirIdentificationOnValidated;
            tcasIntruder.EventADSBMsgOnTextChanged += HandleEventADSBMsgOnTextChanged;
            tcasIntruder.EventRSBPayloadOnTextChanged += HandleEventRSBPayloadOnTextChanged;
            tcasIntruder.EventADSBMsgOnValidated += HandleEventADSBMsgOnValidated;
            tcasIntruder.EventRSBPayloadOnValidated += HandleEventRSBPayloadOnValidated;
            tcasIntruder.EventFECParityOnTextChanged += HandleEventFECParityOnTextChanged;
            tcasIntruder.EventRSBFECOnTextChanged += HandleEventRSBFECOnTextChanged;
            tcasIntruder.EventFECParityOnValidated += HandleEventFECParityOnValidated;
            tcasIntruder.EventRSBFECOnValidated += HandleEventRSBFECOnValidated;
            tcasIntruder.EventSLOnSelectedIndexChanged += HandleEventSLOnSelectedIndexChanged;
            tcasIntruder.EventRIAQ0OnSelectedIndexChanged += HandleEventRIAQ0OnSelectedIndexChanged;
            tcasIntruder.EventRIAQ1OnSelectedIndexChanged += HandleEventRIAQ1OnSelectedIndexChanged;
            tcasIntruder.EventCPROnSelectedIndexChanged += HandleEventCPROnSelectedIndexChanged;
            tcasIntruder.EventRIDF16OnSelectedIndexChanged += HandleEventRIDF16OnSelectedIndexChanged;
            tcasIntruder.EventIReplyQuadOnSelectedIndexChanged += HandleEventIReplyQuadOnSelectedIndexChanged;
            tcasIntruder.EventWS1RQuadrantOnSelectedIndexChanged += HandleEventWS1RQuadrantOnSelectedIndexChanged;
            tcasIntruder.EventWS2RQuadrantOnSelectedIndexChanged += HandleEventWS2RQuadrantOnSelectedIndexChanged;
            tcasIntruder.EventIPowerSquitterOnAfterChangeValue += HandleEventIPowerSquitterOnAfterChangeValue;
            tcasIntruder.EventIPowerReplyOnAfterChangeValue += HandleEventIPowerReplyOnAfterChangeValue;
            tcasIntruder.EventIACOnStateChanged += HandleEventIACOnStateChanged;
            tcasIntruder.EventIWS1OnAfterChangeValue += HandleEventIWS1OnAfterChangeValue;
            tcasIntruder.EventIWS2OnAfterChangeValue += HandleEventIWS2OnAfterChangeValue;
            tcasIntruder.EventWS1ReplyCriteria1OnAfterChangeValue += HandleEventWS1ReplyCriteria1OnAfterChangeValue;
            tcasIntruder.EventWS2ReplyCriteria1OnAfterChangeValue += HandleEventWS2ReplyCriteria1OnAfterChangeValue;
            tcasIntruder.EventMSReplyCriteria1OnAfterChangeValue += HandleEventMSReplyCriteria1OnAfterChangeValue;
            tcasIntruder.EventReplyCriteria2OnAfterChangeValue += HandleEventReplyCriteria2OnAfterChangeValue;
            tcasIntruder.EventIdentTypeOnValueChanged += HandleEventIdentTypeOnValueChanged;
            tcasIntruder.EventPosTypeOnValueChanged += HandleEventPosTypeOnValueChanged;
            tcasIntruder.EventSurfaceTypeOnValueChanged += HandleEventSurfaceTypeOnValueChanged;
            tcasIntruder.EventIDFOnAfterChangeValue += HandleEventIDFOnAfterChangeValue;
            tcasIntruder.EventIAFCAOnAfterChangeValue += HandleEventIAFCAOnAfterChangeValue;
            tcasIntruder.EventIFSOnAfterChangeValue += HandleEventIFSOnAfterChangeValue;
            tcasIntruder.EventIDROnAfterChangeValue += HandleEventIDROnAfterChangeValue;
            tcasIntruder.EventIUMOnAfterChangeValue += HandleEventIUMOnAfterChangeValue;
            tcasIntruder.EventIVelocityOnAfterChangeValue += HandleEventIVelocityOnAfterChangeValue;
            tcasIntruder.EventIVerticalSpeedOnAfterChangeValue += HandleEventIVerticalSpeedOnAfterChangeValue;
            tcasIntruder.EventITrackOnAfterChangeValue += HandleEventITrackOnAfterChangeValue;
            tcasIntruder.EventIModeAAOnAfterChangeValue += HandleEventIModeAAOnAfterChangeValue;
            tcasIntruder.EventIModeABOnAfterChangeValue += HandleEventIModeABOnAfterChangeValue;
            tcasIntruder.EventIModeACOnAfterChangeValue += HandleEventIModeACOnAfterChangeValue;
            tcasIntruder.EventIModeADOnAfterChangeValue += HandleEventIModeADOnAfterChangeValue;
            tcasIntruder.EventIModeAIdentBitOnCheckedChanged += HandleEventIModeAIdentBitOnCheckedChanged;
            tcasIntruder.EventDO260OnSelectedIndexChanged += HandleEventDO260OnSelectedIndexChanged;
            tcasIntruder.EventMovementOnSelectedIndexChanged += HandleEventMovementOnSelectedIndexChanged;
            tcasIntruder.EventSpeedOnAfterChangeValue += HandleEventSpeedOnAfterChangeValue;
            tcasIntruder.EventMiscInputOnSelectedIndexChanged += HandleEventMiscInputOnSelectedIndexChanged;
            tcasIntruder.EventMissAltitudeOnAfterChangeValue += HandleEventMissAltitudeOnAfterChangeValue;
            tcasIntruder.EventMissPhaseOnAfterChangeValue += HandleEventMissPhaseOnAfterChangeValue;
            tcasIntruder.EventMissRangeOnAfterChangeValue += HandleEventMissRangeOnAfterChangeValue;
            tcasIntruder.EventIPayloadOnSelectedIndexChanged += HandleEventIPayloadOnSelectedIndexChanged;
            tcasIntruder.EventAGStateOnSelectedIndexChanged += HandleEventAGStateOnSelectedIndexChanged;
            tcasIntruder.EventNICOnSelectedIndexChanged += HandleEventNICOnSelectedIndexChanged;
            tcasIntruder.EventUplinkFBOnSelectedIndexChanged += HandleEventUplinkFBOnSelectedIndexChanged;
            tcasIntruder.EventIAltTypeOnStateChanged += HandleEventIAltTypeOnStateChanged;
            tcasIntruder.EventVVSourceOnStateChanged += HandleEventVVSourceOnStateChanged;
            tcasIntruder.EventIMSOOnAfterChangeValue += HandleEventIMSOOnAfterChangeValue;
            tcasIntruder.EventOffSetOnAfterChangeValue += HandleEventOffSetOnAfterChangeValue;
            tcasIntruder.EventFECCalculateOnTextChanged += HandleEventFECCalculateOnTextChanged;
            tcasIntruder.EventUTCFlagOnCheckedChanged += HandleEventUTCFlagOnCheckedChanged;
            tcasIntruder.EventUATOffsetOverrideOnCheckedChanged += HandleEventUATOffsetOverrideOnCheckedChanged;
            tcasIntruder.EventAddressQOnAfterChangeValue += HandleEvenAddressQOnAfterChangeValue;
            tcasIntruder.EventTAHTypeOnSelectedIndexChanged += HandleEventTAHTypeOnSelectedIndexChanged;
            tcasIntruder.EventGPSLateralOnSelectedIndexChanged += HandleEventGPSLateralOnSelectedIndexChanged;
            tcasIntruder.EventGPSLongitudinalOnSelectedIndexChanged += HandleEventGPSLongitudinalOnSelectedIndexChanged;
            tcasIntruder.EventAVSizeOnSelectedIndexChanged += HandleEventAVSizeOnSelectedIndexChanged;
            tcasIntruder.EventBearingRateOnAfterChangeValue += HandleEventBearingRateOnAfterChangeValue;
            tcasIntruder.EventPosSSOnAfterChangeValue += HandleEventPosSSOnAfterChangeValue;
            tcasIntruder.EventPosTimeOnAfterChangeValue += HandleEventPosTimeOnAfterChangeValue;
            tcasIntruder.EventPosSAFOnAfterChangeValue += HandleEventPosSAFOnAfterChangeValue;
            tcasIntruder.EventPosNICBOnAfterChangeValue += HandleEventPosNICBOnAfterChangeValue;
            tcasIntruder.EventVIFROnAfterChangeValue += HandleEventVIFROnAfterChangeValue;
            tcasIntruder.EventVIntentOnAfterChangeValue += HandleEventVIntentOnAfterChangeValue;
            tcasIntruder.EventVNACVOnAfterChangeValue += HandleEventVNACVOnAfterChangeValue;
            tcasIntruder.EventVDBAOnAfterChangeValue += HandleEventVDBAOnAfterChangeValue;
            tcasIntruder.EventVelATOnAfterChangeValue += HandleEventVelATOnAfterChangeValue;
            tcasIntruder.EventVelHSOnAfterChangeValue += HandleEventVelHSOnAfterChangeValue;
            tcasIntruder.EventAltitudeNoDataOnCheckedChanged += HandleEventAltitudeNoDataOnCheckedChanged;
            tcasIntruder.EventGrndSpeedNoDataOnCheckedChanged += HandleEventGrndSpeedNoDataOnCheckedChanged;
            tcasIntruder.EventGndTrackStatusOnCheckedChanged += HandleEventGndTrackStatusOnCheckedChanged;
            tcasIntruder.EventPValidOnCheckedChanged += HandleEventPValidOnCheckedChanged;
            tcasIntruder.EventADValidOnCheckedChanged += HandleEventADValidOnCheckedChanged;
            tcasIntruder.EventEWVAvailableOnCheckedChanged += HandleEventEWVAvailableOnCheckedChanged;
            tcasIntruder.EventNSVAvailableOnCheckedChanged += HandleEventNSVAvailableOnCheckedChanged;
            tcasIntruder.EventVRAvailableOnCheckedChanged += HandleEventVRAvailableOnCheckedChanged;
            tcasIntruder.EventGNSSAvailableOnCheckedChanged += HandleEventGNSSAvailableOnCheckedChanged;
            tcasIntruder.EventAirSAvailableOnCheckedChanged += HandleEventAirSAvailableOnCheckedChanged;
            tcasIntruder.EventTVDSIOnAfterChangeValue += HandleEventTVDSIOnAfterChangeValue;
            tcasIntruder.EventTBCFOnAfterChangeValue += HandleEventTBCFOnAfterChangeValue;
            tcasIntruder.EventTACapOnAfterChangeValue += HandleEventTACapOnAfterChangeValue;
            tcasIntruder.EventTVMIOnAfterChangeValue += HandleEventTVMIOnAfterChangeValue;
            tcasIntruder.EventTAltitudeOnAfterChangeValue += HandleEventTAltitudeOnAfterChangeValue;
            tcasIntruder.EventTHDASIOnAfterChangeValue += HandleEventTHDASIOnAfterChangeValue;
            tcasIntruder.EventTAltNoDataOnCheckedChanged += HandleEventTAltNoDataOnCheckedChanged;
            tcasIntruder.EventTHTAOnAfterChangeValue += HandleEventTHTAOnAfterChangeValue;
            tcasIntruder.EventTBPSNoDataOnCheckedChanged += HandleEventTBPSNoDataOnCheckedChanged;
            tcasIntruder.EventTHNoDataOnCheckedChanged += HandleEventTHNoDataOnCheckedChanged;
            tcasIntruder.EventTHTIOnAfterChangeValue += HandleEventTHTIOnAfterChangeValue;
            tcasIntruder.EventTHMIOnAfterChangeValue += HandleEventTHMIOnAfterChangeValue;
            tcasIntruder.EventTNACPOnAfterChangeValue += HandleEventTNACPOnAfterChangeValue;
            tcasIntruder.EventTNICBOnAfterChangeValue += HandleEventTNICBOnAfterChangeValue;
            tcasIntruder.EventTSILOnAfterChangeValue += HandleEventTSILOnAfterChangeValue;
            tcasIntruder.EventTCMCOnAfterChangeValue += HandleEventTCMCOnAfterChangeValue;
            tcasIntruder.EventTEPSOnAfterChangeValue += HandleEventTEPSOnAfterChangeValue;
            tcasIntruder.EventTSILSOnAfterChangeValue += HandleEventTSILSOnAfterChangeValue;
            tcasIntruder.EventTATOnAfterChangeValue += HandleEventTATOnAfterChangeValue;
            tcasIntruder.EventTBPSOnAfterChangeValue += HandleEventTBPSOnAfterChangeValue;
            tcasIntruder.EventTSHSOnAfterChangeValue += HandleEventTSHSOnAfterChangeValue;
            tcasIntruder.EventTMCPMBOnAfterChangeValue += HandleEventTMCPMBOnAfterChangeValue;
            tcasIntruder.EventTAEGOnAfterChangeValue += HandleEventTAEGOnAfterChangeValue;
            tcasIntruder.EventTVEGOnAfterChangeValue += HandleEventTVEGOnAfterChangeValue;
            tcasIntruder.EventTAHMOnAfterChangeValue += HandleEventTAHMOnAfterChangeValue;
            tcasIntruder.EventTADROnAfterChangeValue += HandleEventTADROnAfterChangeValue;
            tcasIntruder.EventTAPPOnAfterChangeValue += HandleEventTAPPOnAfterChangeValue;
            tcasIntruder.EventTTOPOnAfterChangeValue += HandleEventTTOPOnAfterChangeValue;
            tcasIntruder.EventTSubTypeOnAfterChangeValue += HandleEventTSubTypeOnAfterChangeValue;
            tcasIntruder.EventTCPFormatOnAfterChangeValue += HandleEventTCPFormatOnAfterChangeValue;
            tcasIntruder.EventSlotIdOnAfterChangeValue += HandleEventSlotIdOnAfterChangeValue;
            tcasIntruder.EventTISBIDOnAfterChangeValue += HandleEventTISBIDOnAfterChangeValue;
            tcasIntruder.EventTLMGOnAfterChangeValue += HandleEventTLMGOnAfterChangeValue;
            tcasIntruder.EventAOSSLMOnAfterChangeValue += HandleEventAOSSLMOnAfterChangeValue;
            tcasIntruder.EventAOSNTOnAfterChangeValue += HandleEventAOSNTOnAfterChangeValue;
            tcasIntruder.EventAOSPOAOnAfterChangeValue += HandleEventAOSPOAOnAfterChangeValue;
            tcasIntruder.EventAOSCDTIOnAfterChangeValue += HandleEventAOSCDTIOnAfterChangeValue;
            tcasIntruder.EventAOSESIOnAfterChangeValue += HandleEventAOSESIOnAfterChangeValue;
            tcasIntruder.EventAOSSLLOnAfterChangeValue += HandleEventAOSSLLOnAfterChangeValue;
            tcasIntruder.EventAOSARVOnAfterChangeValue += HandleEventAOSARVAfterChangeValue;
            tcasIntruder.EventAOSB2LOnAfterChangeValue += HandleEventAOSB2LOnAfterChangeValue;
            tcasIntruder.EventAOSTSOnAfterChangeValue += HandleEventAOSTSOnAfterChangeValue;
            tcasIntruder.EventAOSUATOnAfterChangeValue += HandleEventAOSUATOnAfterChangeValue;
            tcasIntruder.EventAOSTCOnAfterChangeValue += HandleEventAOSTCOnAfterChangeValue;
            tcasIntruder.EventAOSNACVOnAfterChangeValue += HandleEventAOSNACVOnAfterChangeValue;
            tcasIntruder.EventAOSADROnAfterChangeValue += HandleEventAOSADROnAfterChangeValue;
            tcasIntruder.EventAOSNISCOnAfterChangeValue += HandleEventAOSNISCOnAfterChangeValue;
            tcasIntruder.EventAOSOMOnAfterChangeValue += HandleEventAOSOMOnAfterChangeValue;
            tcasIntruder.EventAOSRAOnAfterChangeValue += HandleEventAOSRAOnAfterChangeValue;
            tcasIntruder.EventAOSIDTOnAfterChangeValue += HandleEventAOSIDTOnAfterChangeValue;
            tcasIntruder.EventAOSATCOnAfterChangeValue += HandleEventAOSATCOnAfterChangeValue;
            tcasIntruder.EventAOSSAFOnAfterChangeValue += HandleEventAOSSAFOnAfterChangeValue;
            tcasIntruder.EventAOSSDAOnAfterChangeValue += HandleEventAOSSDAOnAfterChangeValue;
            tcasIntruder.EventAOSGPSLATOnAfterChangeValue += HandleEventAOSGPSLATOnAfterChangeValue;
            tcasIntruder.EventAOSGPSLONGOnAfterChangeValue += HandleEventAOSGPSLONGOnAfterChangeValue;
            tcasIntruder.EventAOSNISAOnAfterChangeValue += HandleEventAOSNISAOnAfterChangeValue;
            tcasIntruder.EventAOSNISBOnAfterChangeValue += HandleEventAOSNISBOnAfterChangeValue;
            tcasIntruder.EventAOSNACPOnAfterChangeValue += HandleEventAOSNACPOnAfterChangeValue;
            tcasIntruder.EventVelNACPOnAfterChangeValue += HandleEventVelNACPOnAfterChangeValue;
            tcasIntruder.EventSVDIOnAfterChangeValue += HandleEventSVDIOnAfterChangeValue;
            tcasIntruder.EventVNICSAOnAfterChangeValue += HandleEventVNICSAOnAfterChangeValue;
            tcasIntruder.EventVSILOnAfterChangeValue += HandleEventVSILOnAfterChangeValue;
            tcasIntruder.EventVTMHeadTypeOnAfterChangeValue += HandleEventVTMHeadTypeOnAfterChangeValue;
            tcasIntruder.EventIdentECOnAfterChangeValue += HandleEventIdentECOnAfterChangeValue;
            tcasIntruder.EventEPSOnAfterChangeValue += HandleEventEPSOnAfterChangeValue;
            tcasIntruder.EventAirSpeedOnAfterChangeValue += HandleEventAirSpeedOnAfterChangeValue;
            tcasIntruder.EventAOSBAQOnAfterChangeValue += HandleEventAOSBAQOnAfterChangeValue;
            tcasIntruder.EventAOSGVAOnAfterChangeValue += HandleEventAOSGVAOnAfterChangeValue;
            tcasIntruder.EventAOSSILOnAfterChangeValue += HandleEventAOSSILOnAfterChangeValue;
            tcasIntruder.EventAOSNICBOnAfterChangeValue += HandleEventAOSNICBOnAfterChangeValue;
            tcasIntruder.EventAOSTOHOnAfterChangeValue += HandleEventAOSTOHOnAfterChangeValue;
            tcasIntruder.EventAOSHRDOnAfterChangeValue += HandleEventAOSHRDOnAfterChangeValue;
            tcasIntruder.EventAOSSILSOnAfterChangeValue += HandleEventAOSSILSOnAfterChangeValue;
            tcasIntruder.EventAOSAVSizeOnAfterChangeValue += HandleEventAOSAVSizeOnAfterChangeValue;
            tcasIntruder.EventGPSAntennaAxisOnAfterChangeValue += HandleEventGPSAntennaAxisOnAfterChangeValue;
            tcasIntruder.EventIMFOnAfterChangeValue += HandleEventIMFOnAfterChangeValue;
            // Position type has this selected-index subscription in addition to the value-changed
            // subscription registered earlier. Each of the two goes to its own handler.
            tcasIntruder.EventPosTypeOnSelectedIndexChanged += HandleEventPosTypeOnSelectedIndexChanged;
            tcasIntruder.EventASARAOnAfterChangeValue += HandleEventASARAOnAfterChangeValue;
            tcasIntruder.EventASSubTypeOnAfterChangeValue += HandleEventASSubTypeOnAfterChangeValue;
            tcasIntruder.EventASRACOnAfterChangeValue += HandleEventASRACOnAfterChangeValue;
            tcasIntruder.EventASRATOnAfterChangeValue += HandleEventASRATOnAfterChangeValue;
            tcasIntruder.EventASMTEOnAfterChangeValue += HandleEventASMTEOnAfterChangeValue;
            tcasIntruder.EventASTTIOnAfterChangeValue += HandleEventASTTIOnAfterChangeValue;
            tcasIntruder.EventASTIDOnAfterChangeValue += HandleEventASTIDOnAfterChangeValue;
            tcasIntruder.EventUATDatasetSizeOnSelectedIndexChanged += HandleEventUATDatasetSizeOnSelectedIndexChanged;
            tcasIntruder.EventUATReGenerateDataSetOnClick += HandleEventUATReGenerateDataSetOnClick;
            // Fields with no dedicated handler raise this shared event.
            // HandleEventIFieldOnValueChanged finds the target column from the sender's Tag, so
            // one handler serves all of them.
            tcasIntruder.EventFieldOnValueChanged += HandleEventIFieldOnValueChanged;
            // Runs only after every event has been attached, and is given the screen's top-level
            // controls collection.
            SetEnterEventHandle(tcasIntruder.Controls);
        }

        /// <summary>
        /// Shows the chosen intruder (the screen's Intruder and Type) on the intruder screen: its row of the scenario's
        /// table for its type copied into the screen's Display row, column by column of the same name (its reference and
        /// generator under the screen's names), while the page is created and loading, so that no field's handler takes
        /// the values as an edit. Opened on no intruder the scenario holds, the page shows the scenario's first (a dynamic
        /// one before a static one); an intruder the scenario does not hold shows the defaults a new intruder of its type
        /// (a dynamic one when none is chosen) gets, and its page stays one being created: its fields' handlers rebuild none
        /// of its squitters, as it has neither row nor squitters.
        /// </summary>
        private void CreateIntruderPage(bool opening = false)
        {
            // Without an open scenario there is no table to read from. The method returns before
            // touching either loading flag, so the screen keeps whatever it showed before.
            if (currentScenario == null)
                return;
            // Row 0 of the Display table is the single row that the handlers write through their
            // bindings and read back. This method overwrites it in place rather than replacing it.
            DataRow display = tcasIntruder.dataSetIntruder.Tables[(int)eIntruderDataSetTables.Display].Rows[0];
            // Both flags are raised before any Display column changes. Handlers that fire while
            // bound fields follow the new values then see LoadingPage and return without writing
            // to the scenario.
            CreatingIntruderPage = tcasIntruder.LoadingPage = true;
            // An unset type is treated as Dynamic, both here and in the value stored back. A fresh
            // screen therefore looks up dynamic intruders first.
            if (display["IType"] == DBNull.Value)
                display["IType"] = eIType.Dynamic.ToString();
            // The stored string must be an eIType member name; Enum.Parse throws on any other
            // text.
            eIType type = (eIType)Enum.Parse(typeof(eIType), display["IType"].ToString());
            // An unset INumber is looked up as 0. The opening path below is the only place where
            // an empty result is replaced by a stored intruder.
            DataRow[] intruder = currentScenario.GetIntruder(Convert.ToInt32(display["INumber"] == DBNull.Value ? 0 : display["INumber"]), type);
            // On opening, dynamic intruder 1 is tried before static intruder 1. For example, a
            // scenario holding only static intruders gives an empty result for Dynamic, then finds
            // Static 1, and the page switches to that one. The Length test inside the loop stops
            // the Static pass from replacing a dynamic intruder that has already been found.
            if (opening && intruder.Length == 0)
                foreach (eIType held in new[] { eIType.Dynamic, eIType.Static })
                    if (intruder.Length == 0 && currentScenario.GetIntruder(1, held).Length > 0)
                    {
                        // The lookup that succeeded in the test is run again to keep its rows.
                        intruder = currentScenario.GetIntruder(1, held);
                        // The local type is reassigned along with the Display column, so the table
                        // used for the copy below follows the intruder that was actually found.
                        display["IType"] = (type = held).ToString();
                        display["INumber"] = 1;
                    }
            // When the scenario holds no such intruder, NewRow supplies a detached row carrying
            // the column defaults of the Statics or Dynamics table. The row is only read and never
            // added, so the scenario itself is not changed.
            DataRow shown = intruder.Length > 0 ? intruder[0] : currentScenario.dataSetScenario.Tables[(int)(type == eIType.Static ? eTPGEScenarioDataset.Statics : eTPGEScenarioDataset.Dynamics)].NewRow();
            // These two scenario columns appear under different names on the screen. Every other
            // column is matched by an identical name.
            Dictionary<string, string> renamed = new Dictionary<string, string> { { "Reference", "IReference" }, { "TxID", "TxId" } };
            // The loop walks the scenario row's columns. A scenario column missing from Display is
            // skipped, and a Display column with no source keeps the value left by the previous
            // page.
            foreach (DataColumn column in shown.Table.Columns)
            {
                string name;
                if (!renamed.TryGetValue(column.ColumnName, out name))
                    name = column.ColumnName;
                if (display.Table.Columns.Contains(name))
                    display[name] = shown[column];
            }
            // Committing here turns the copied values into the rows' original state, so they are
            // not treated as pending edits.
            tcasIntruder.dataSetIntruder.AcceptChanges();
            // LoadingPage is lowered before CreatingIntruderPage is settled. From this point,
            // field edits reach the handlers as real changes.
            tcasIntruder.LoadingPage = false;
            // CreatingIntruderPage stays true only when no stored intruder was found. The
            // altitude, range, position, antenna and velocity type handlers test this flag and
            // then skip their squitter rebuilds.
            CreatingIntruderPage = intruder.Length == 0;
        }

        /// <summary>
        /// A value given in an intruder screen's field that no handler writes to the intruder (EventFieldOnValueChanged):
        /// written to the screen's row and, as the other fields' handlers write theirs, to the intruder's row in its column
        /// of the field's name (ChangingIntruderField).
        /// </summary>
        private void HandleEventIFieldOnValueChanged(object sender, EventArgs e)
        {
            // Any control type raising the shared event is accepted. Only its Tag and its first
            // data binding are used.
            Control field = (Control)sender;
            // The Tag is read as comma-separated parts with the column name in the third position.
            // This runs before the loading check, so every sender needs at least three parts even
            // while a page loads.
            string column = field.Tag.ToString().Split(',')[2];
            if (tcasIntruder.LoadingPage || tcasIntruder.cboType.SelectedItem == null)
                return;
            // The first binding of the control is written back, then committed. The value passed
            // on below is therefore read from the Display row, not from the control's text.
            field.DataBindings[0].WriteValue();
            tcasIntruder.dataSetIntruder.AcceptChanges();
            // The column name is resolved separately in the Dynamics and Statics tables, and
            // Columns.IndexOf gives -1 for a name a table lacks. Both indexes go to
            // ChangingIntruderField, together with the type text that picks between them.
            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                currentScenario.cboChannel.SelectedItem.ToString(), currentScenario.dataSetScenario.Tables[(int)eTPGEScenarioDataset.Dynamics].Columns.IndexOf(column),
                currentScenario.dataSetScenario.Tables[(int)eTPGEScenarioDataset.Statics].Columns.IndexOf(column),
                tcasIntruder.dataSetIntruder.Tables[(int)eIntruderDataSetTables.Display].Rows[0][column].ToString());
        }

        /// <summary>
        /// CreateIntruderPage writes INumber while LoadingPage is true. Any change raised by that
        /// write is ignored here instead of reloading the page again.
        /// </summary>
        private void HandleEventIntruderOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!tcasIntruder.LoadingPage)
                CreateIntruderPage();
        }

        /// <summary>
        /// Same guard as the intruder number handler: a type change caused by a page load does not
        /// start a second load.
        /// </summary>
        private void HandleEventTypeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!tcasIntruder.LoadingPage)
                CreateIntruderPage();
        }

        /// <summary>
        /// Handles a change to the intruder altitude field, as the range field's handler does: the altitude is written
        /// to the bound data set and to the scenario's intruder table, then the position squitters take it.
        /// </summary>
        private void HandleEventIAltitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // The sender's Tag supplies the table index in its second part and the column in its
            // third.
            NationalInstruments.UI.WindowsForms.NumericEdit edit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arr = edit.Tag.ToString().Split(new char[] { ',' });
            // The table index is converted first, before any other condition is checked, so a
            // non-numeric second part throws even while loading. A negative index or an empty
            // column name leaves the value unstored.
            if (Convert.ToInt16(arr[1]) >= 0 && arr[2].Length > 0 && !tcasIntruder.LoadingPage && edit.DataBindings["Value"].IsBinding)
            {
                // The control's value is written into the screen's data set and committed before
                // the scenario copy. The screen and the scenario therefore hold the same altitude.
                edit.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // The column positions come from the eScenarioDynamicTableCols and
                    // eScenarioStaticTableCols enums rather than from the Tag, and the altitude is
                    // passed as text.
                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                        currentScenario.cboChannel.SelectedItem.ToString(), (int)eScenarioDynamicTableCols.Altitude, (int)eScenarioStaticTableCols.Altitude, edit.Value.ToString());
                    // Squitters are rebuilt only for an intruder the scenario already holds. A
                    // page built on a new default row only stores the value.
                    if (!CreatingIntruderPage)
                        UpdatePositionSquittersOfIntruderByAltitude((short)tcasIntruder.numIntruder.Value, tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboType.SelectedItem.ToString());
                }
            }
        }

        private void HandleEventIRangeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // The type is compared by name against the eIType members. A type text matching
            // neither Dynamic nor Static writes nothing to the scenario.
            Type enumType = typeof(eIType);
            short i = 0;
            NationalInstruments.UI.WindowsForms.NumericEdit edit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arr = edit.Tag.ToString().Split(new char[] { ',' });
            // The table index and column name from the Tag are used only as guards. The column
            // actually written is fixed by eDInfo.Range or eWInfo.Range.
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            // These receive the position computed from the new range and are written into the
            // latitude and longitude fields.
            double newLatitude = 0;
            double newLongitude = 0;
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (edit.DataBindings["Value"].IsBinding)
                    {
                        
                        // The wait cursor is restored only at the end of the binding branch. An
                        // unbound or loading field never changes it.
                        this.Cursor = Cursors.WaitCursor;
                        edit.DataBindings["Value"].WriteValue();
                        // Commits the screen's own intruder data set, as the altitude handler
                        // does.
                        tcasIntruder.dataSetIntruder.AcceptChanges();

                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, eIType.Dynamic))
                            {
                                // i stays 0 when the type is neither Dynamic nor Static. That 0
                                // is still passed to UpdatePositionSquittersOfIntruderByPosition
                                // below.
                                i = currentScenario.GetINumber(eIType.Dynamic, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData((int)eITableIndex.Dynamic, i, (int)eDInfo.Range, edit.Value.ToString());
                            }
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, eIType.Static))
                            {
                                // A static intruder is found and stored through the Waypoint table
                                // and its eWInfo column, not through a separate static table.
                                i = currentScenario.GetINumber(eIType.Waypoint, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData((int)eITableIndex.Waypoint, i, (int)eWInfo.Range, edit.Value.ToString());
                            }
                            // CalculatingPosition is true while latitude, longitude, range or
                            // phase are being set from code. A range change caused that way only
                            // stores itself and does not recompute the position again.
                            if (!this.CreatingIntruderPage && !tcasIntruder.CalculatingPosition)
                            {
                                // A final value is always processed. A value still changing
                                // (ValueChanging) is processed only when the touch handling has
                                // marked it as data with actionTouchEvent.
                                if ((e.Action != NationalInstruments.UI.Action.ValueChanging) || ((e.Action == NationalInstruments.UI.Action.ValueChanging) && (actionTouchEvent == eActionEvent.Data)))
                                {
                                    // The position is recomputed from range only when the first
                                    // waypoint entry is selected, or when the scenario is a
                                    // UATSlave or ADSB one. Otherwise the new range is stored
                                    // without moving the intruder.
                                    if (currentScenario.cboWaypoints.SelectedIndex == 0 || currentScenario.ScenarioType == eScenarioType.UATSlave
                                        || currentScenario.ScenarioType == eScenarioType.ADSB)
                                    {                                                                               
                                        // The flag is raised before the latitude and longitude
                                        // fields are assigned. If their change handlers run, they
                                        // store the new values but skip their reverse calculation
                                        // of range and phase.
                                        tcasIntruder.CalculatingPosition = true;
                                        // The range and the current phase, altitude, ground flag
                                        // and override flag are turned into a latitude and
                                        // longitude. The scenario's slant-range checkbox chooses
                                        // how the range is read.
                                        OverrideCalculationRange(currentScenario.chkSlantRange.Checked, edit.Value,
                                                tcasIntruder.numPhase.Value, tcasIntruder.numAltitude.Value,
                                                tcasIntruder.chkGround.Checked, tcasIntruder.chkOverrideRangeCal.Checked,
                                                out newLatitude, out newLongitude);
                                        tcasIntruder.numLatitude.Value = newLatitude;
                                        tcasIntruder.numLongitude.Value = newLongitude;
                                        // The intruder number passed here is the table number
                                        // returned by GetINumber, not the page number. The
                                        // position values are read back from the fields that were
                                        // just set.
                                        UpdatePositionSquittersOfIntruderByPosition(i, tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboType.SelectedItem.ToString(),
                                                tcasIntruder.numLatitude.Value, tcasIntruder.numLongitude.Value, tcasIntruder.numAltitude.Value, tcasIntruder.chkAltitudeReport.Checked, 
                                                mytools.GetModeSType(tcasIntruder.cboMode.SelectedItem.ToString()), mytools.GetTISBPosTypeIndex(tcasIntruder.cboPosType.SelectedItem.ToString()));
                                        // Cleared so that later manual edits to latitude or
                                        // longitude again recompute range and phase.
                                        tcasIntruder.CalculatingPosition = false;
                                        // A touch-driven value is consumed once. Further
                                        // ValueChanging events wait until the touch handling sets
                                        // Data again.
                                        if ((e.Action == NationalInstruments.UI.Action.ValueChanging) && (actionTouchEvent == eActionEvent.Data))
                                        {
                                            actionTouchEvent = eActionEvent.None;
                                        }
                                    }
                                }
                            }

                        }
                        // Touch mode shows the hand cursor, so the cursor returns to that rather
                        // than always to the default.
                        this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                    }
                }
            }
        }
 
        private void HandleEventILatitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Same flow as the range handler, but the latitude is the input. Range and phase are
            // computed from it, and the UAT offset may be recomputed afterwards.
            Type enumType = typeof(eIType);
            short i = 0;
            NationalInstruments.UI.WindowsForms.NumericEdit edit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arr = edit.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            double newRange = 0;
            double newPhase = 0;
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (edit.DataBindings["Value"].IsBinding)
                    {

                        this.Cursor = Cursors.WaitCursor;
                        edit.DataBindings["Value"].WriteValue();
                        // Commits currentDataSet here, where the range handler commits
                        // tcasIntruder.dataSetIntruder.
                        currentDataSet.AcceptChanges();

                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, eIType.Dynamic))
                            {
                                // The table number found here is both the row written and the
                                // number handed to the squitter updates below.
                                i = currentScenario.GetINumber(eIType.Dynamic, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData((int)eITableIndex.Dynamic, i, (int)eDInfo.Latitude, edit.Value.ToString());
                            }
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, eIType.Static))
                            {
                                i = currentScenario.GetINumber(eIType.Waypoint, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData((int)eITableIndex.Waypoint, i, (int)eWInfo.Latitude, edit.Value.ToString());
                            }
                            // pelrizaChannel is read from cboTxID before any check on its selection.
                            // A null SelectedItem throws here.
                            byte pelrizaChannel = mytools.GetPelrizaChannel(tcasIntruder.cboTxID.SelectedItem.ToString());
                            if (!this.CreatingIntruderPage && !tcasIntruder.CalculatingPosition)
                            {
                                if ((e.Action != NationalInstruments.UI.Action.ValueChanging) || ((e.Action == NationalInstruments.UI.Action.ValueChanging) && (actionTouchEvent == eActionEvent.Data)))
                                {
                                    tcasIntruder.CalculatingPosition = true;
                                    // The new latitude comes from the edited field, and the
                                    // longitude and altitude from the current fields. The ground
                                    // and override flags go in unchanged, and the results are the
                                    // range and phase.
                                    OverrideCalculationRangeFromLatLong(edit.Value, tcasIntruder.numLongitude.Value,
                                                                        tcasIntruder.numAltitude.Value, tcasIntruder.chkGround.Checked,
                                                                        tcasIntruder.chkOverrideRangeCal.Checked, out newRange, out newPhase);
                                    // Because CalculatingPosition is already true, range and phase
                                    // changes set here do not recompute the latitude and
                                    // longitude.
                                    tcasIntruder.numRange.Value = newRange;
                                    tcasIntruder.numPhase.Value = newPhase;
                                    // UpdateMLatUATADSB is used for a UATSlave scenario on the
                                    // ADS-B or TIS-B UAT channel, an ADSB scenario on the ADS-B
                                    // UAT channel, any MultiLink scenario, or a Transponder
                                    // scenario with a payload selected and mode index 5. For
                                    // example, an ADSB scenario on the TIS-B channel falls to the
                                    // position squitters instead.
                                    if (((currentScenario.ScenarioType == eScenarioType.UATSlave) && ((pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB) || (pelrizaChannel == (byte)ePelrizaChannel.UATChannelTISB))) ||
                                        ((currentScenario.ScenarioType == eScenarioType.ADSB) && (pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB))
                                        || (currentScenario.ScenarioType == eScenarioType.MultiLink)
                                        || ((currentScenario.ScenarioType == eScenarioType.Transponder) && (tcasIntruder.cboPayload.SelectedIndex >= 0) && (tcasIntruder.cboMode.SelectedIndex == 5)))
                                    {
                                        // This call takes the payload and air/ground state indexes
                                        // instead of the position values, so those are read from
                                        // the screen at the time of the call.
                                        UpdateMLatUATADSB(i, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboType.SelectedItem.ToString(),
                                                                            tcasIntruder.cboPayload.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex);
                                    }
                                    else
                                    {
                                        // Every other combination rebuilds the ordinary position
                                        // squitters from the current latitude, longitude, altitude
                                        // and altitude-report flag.
                                        UpdatePositionSquittersOfIntruderByPosition(i, tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboType.SelectedItem.ToString(),
                                                                    tcasIntruder.numLatitude.Value, tcasIntruder.numLongitude.Value, tcasIntruder.numAltitude.Value, tcasIntruder.chkAltitudeReport.Checked,
                                                                    mytools.GetModeSType(tcasIntruder.cboMode.SelectedItem.ToString()), mytools.GetTISBPosTypeIndex(tcasIntruder.cboPosType.SelectedItem.ToString()));
                                    }
                                    // Lowered only on this path. The flag is never raised when the
                                    // recalculation is skipped.
                                    tcasIntruder.CalculatingPosition = false;
                                    if ((e.Action == NationalInstruments.UI.Action.ValueChanging) && (actionTouchEvent == eActionEvent.Data))
                                    {
                                        actionTouchEvent = eActionEvent.None;
                                    }
                                }
                            }
                            // The offset test runs whether or not the recalculation above ran, so
                            // even a latitude set by the range handler can update the offset.
                            // Unlike the test above, the Transponder case here does not check the
                            // payload first; the payload range test inside covers it.
                            if (((currentScenario.ScenarioType == eScenarioType.UATSlave) && ((pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB) || (pelrizaChannel == (byte)ePelrizaChannel.UATChannelTISB))) ||
                                        ((currentScenario.ScenarioType == eScenarioType.ADSB) && (pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB))
                                        || (currentScenario.ScenarioType == eScenarioType.MultiLink)
                                        || ((currentScenario.ScenarioType == eScenarioType.Transponder) && 
                                        (tcasIntruder.cboMode.SelectedIndex == 5)))
                            {
                                // Only payload indexes 0 to 10 recompute the offset. For example,
                                // index 11 or no selection (-1) leaves the offset unchanged. A
                                // ticked override checkbox keeps the user's value.
                                if (tcasIntruder.cboPayload.SelectedIndex >= 0 && tcasIntruder.cboPayload.SelectedIndex < 11 && 
                                    !tcasIntruder.chkUATOffsetOverride.Checked)
                                {
                                    // The offset is computed from the own position held in mytools
                                    // and the intruder's new latitude, current longitude and
                                    // altitude.
                                    tcasIntruder.numOffset.Value = currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, edit.Value,
                                                                        tcasIntruder.numLongitude.Value, tcasIntruder.numAltitude.Value);
                                }
                            }
                        }
                        this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);    
                    }
                }
            }
        }

        private void HandleEventILongitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Mirrors the latitude handler, with the edited longitude taking the latitude's place
            // in each calculation.
            Type enumType = typeof(eIType);
            short i = 0;
            NationalInstruments.UI.WindowsForms.NumericEdit edit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arr = edit.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            double newRange = 0;
            double newPhase = 0;
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (edit.DataBindings["Value"].IsBinding)
                    {

                        this.Cursor = Cursors.WaitCursor;
                        edit.DataBindings["Value"].WriteValue();
                        // Commits currentDataSet, as the latitude handler does.
                        currentDataSet.AcceptChanges();

                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, eIType.Dynamic))
                            {
                                // GetINumber maps the page's intruder number, reference and
                                // channel to the row number used for both the table write and the
                                // squitter rebuild.
                                i = currentScenario.GetINumber(eIType.Dynamic, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData((int)eITableIndex.Dynamic, i, (int)eDInfo.Longitude, edit.Value.ToString());
                            }
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enumType, eIType.Static))
                            {
                                i = currentScenario.GetINumber(eIType.Waypoint, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData((int)eITableIndex.Waypoint, i, (int)eWInfo.Longitude, edit.Value.ToString());
                            }
                            // The channel is read once and used by both the squitter branch and
                            // the offset test below.
                            byte pelrizaChannel = mytools.GetPelrizaChannel(tcasIntruder.cboTxID.SelectedItem.ToString());
                            if (!this.CreatingIntruderPage && !tcasIntruder.CalculatingPosition)
                            {
                                // A ValueChanging value is taken only after the touch handling has
                                // marked it as data. Any other action is processed at once.
                                if ((e.Action != NationalInstruments.UI.Action.ValueChanging) || ((e.Action == NationalInstruments.UI.Action.ValueChanging) && (actionTouchEvent == eActionEvent.Data)))
                                {
                                    // Raised before range and phase are written, so the range
                                    // handler only stores the value it receives.
                                    tcasIntruder.CalculatingPosition = true;
                                    // The latitude comes from its field and the new longitude from
                                    // the edit. The altitude, ground flag and override flag are
                                    // the same as in the latitude handler.
                                    OverrideCalculationRangeFromLatLong(tcasIntruder.numLatitude.Value, edit.Value, tcasIntruder.numAltitude.Value, 
                                                                        tcasIntruder.chkGround.Checked, tcasIntruder.chkOverrideRangeCal.Checked, out newRange, out newPhase);
                                    tcasIntruder.numRange.Value = newRange;
                                    tcasIntruder.numPhase.Value = newPhase;
                                    // The branch condition is identical to the latitude handler's.
                                    // The two must be kept in step, or latitude and longitude
                                    // edits would send the same intruder down different update
                                    // paths.
                                    if (((currentScenario.ScenarioType == eScenarioType.UATSlave) && ((pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB) || (pelrizaChannel == (byte)ePelrizaChannel.UATChannelTISB))) ||
                                        ((currentScenario.ScenarioType == eScenarioType.ADSB) && (pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB))
                                        || (currentScenario.ScenarioType == eScenarioType.MultiLink)
                                        || ((currentScenario.ScenarioType == eScenarioType.Transponder) && (tcasIntruder.cboPayload.SelectedIndex >= 0) && (tcasIntruder.cboMode.SelectedIndex == 5)))
                                    {
                                        // The intruder is rebuilt through its payload and
                                        // air/ground selections for the UAT, MultiLink and
                                        // qualifying Transponder cases.
                                        UpdateMLatUATADSB(i, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboType.SelectedItem.ToString(), 
                                                                            tcasIntruder.cboPayload.SelectedIndex, tcasIntruder.cboAGState.SelectedIndex);
                                    }
                                    else
                                    {
                                        // The latitude passed here is the field value, and the
                                        // longitude is the field just written back through its
                                        // binding.
                                        UpdatePositionSquittersOfIntruderByPosition(i, tcasIntruder.cboMode.SelectedIndex, tcasIntruder.cboType.SelectedItem.ToString(),
                                                                    tcasIntruder.numLatitude.Value, tcasIntruder.numLongitude.Value, tcasIntruder.numAltitude.Value, tcasIntruder.chkAltitudeReport.Checked,
                                                                    mytools.GetModeSType(tcasIntruder.cboMode.SelectedItem.ToString()), mytools.GetTISBPosTypeIndex(tcasIntruder.cboPosType.SelectedItem.ToString()));
                                    }
                                    // Cleared so that the next manual longitude or latitude change
                                    // recomputes range and phase again.
                                    tcasIntruder.CalculatingPosition = false;
                                    if ((e.Action == NationalInstruments.UI.Action.ValueChanging) && (actionTouchEvent == eActionEvent.Data))
                                    {
                                        // Resetting the touch state means one touch-driven value
                                        // produces a single recalculation.
                                        actionTouchEvent = eActionEvent.None;
                                    }
                                }
                            }
                            // Same offset gate as in the latitude handler, again checked outside
                            // the recalculation guard.
                            if (((currentScenario.ScenarioType == eScenarioType.UATSlave) && ((pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB) || (pelrizaChannel == (byte)ePelrizaChannel.UATChannelTISB))) ||
                                        ((currentScenario.ScenarioType == eScenarioType.ADSB) && (pelrizaChannel == (byte)ePelrizaChannel.UATChannelADSB))
                                        || (currentScenario.ScenarioType == eScenarioType.MultiLink)
                                        || ((currentScenario.ScenarioType == eScenarioType.Transponder) &&                                         
                                        (tcasIntruder.cboMode.SelectedIndex == 5)))
                            {
                                if (tcasIntruder.cboPayload.SelectedIndex >= 0 && tcasIntruder.cboPayload.SelectedIndex < 11 &&
                                    !tcasIntruder.chkUATOffsetOverride.Checked)
                                {
                                    // The arguments are the own position from mytools, then the
                                    // intruder's latitude field, the edited longitude and the
                                    // altitude.
                                    tcasIntruder.numOffset.Value = currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, tcasIntruder.numLatitude.Value,
                                                                        edit.Value, tcasIntruder.numAltitude.Value);
                                }
                            }
                        }
                        this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                    }
                }
            }
        }

        private void HandleEventIOverrideRangeCalcOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = (CheckBox)sender;
            string[] arr = checkbox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            // The Tag's table index selects the screen table whose stored flag is compared with
            // the checkbox.
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (checkbox.DataBindings["Checked"].IsBinding)
                    {

                        this.Cursor = Cursors.WaitCursor;
                        // The flag is written only when the stored value differs from the box.
                        // Setting the box to the value it already holds is recorded as NoChange.
                        if ((bool)tcasIntruder.dataSetIntruder.Tables[idxTable].Rows[0][dataField]
                                != checkbox.Checked)
                        {
                            // actionEvent is kept on the screen so the refresh decision below
                            // knows whether the data actually changed.
                            tcasIntruder.actionEvent = eActionEvent.Data;
                            checkbox.DataBindings["Checked"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        else
                        {
                            // The scenario is still written below even when nothing changed on the
                            // screen.
                            tcasIntruder.actionEvent = eActionEvent.NoChange;
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            // The flag is stored as the text of Checked, using the
                            // OverrideRangeCal columns of both the dynamic and waypoint layouts.
                            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(),
                                (int)eDInfo.OverrideRangeCal, (int)eWInfo.OverrideRangeCal, checkbox.Checked.ToString());
                        }
                        // During an external load the refresh is skipped and actionEvent keeps its
                        // Data or NoChange value, because the reset to None happens only inside
                        // this block.
                        if (!tcasIntruder.LoadingFromExternalSource)
                        {
                            switch (tcasIntruder.actionEvent)
                            {
                                case eActionEvent.Data:
                                    // A real change refreshes the split collection options on the
                                    // pages.
                                    RefreshSplitCollectionButtonOptionsInPages(true);
                                    break;
                                case eActionEvent.NoChange:
                                    // An unchanged value only permits a later page refresh.
                                    AuthorizedRefreshPages = true;
                                    break;
                            }
                            // Resetting to None means the next change starts with no leftover
                            // state.
                            tcasIntruder.actionEvent = eActionEvent.None;
                        }
                        this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
                    }
                }
            }
        }

        private void HandleEventMessageRangeOnTextChanged(object sender, EventArgs e)
        {
            // The handler is attached to a label, so it fires on any change to the label's text,
            // including one set from code. The bound Text is what gets stored.
            Label label = (Label)sender;            
            string[] arr = label.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (label.DataBindings["Text"].IsBinding)
                    {
                        label.DataBindings["Text"].WriteValue();
                        currentDataSet.AcceptChanges();                        
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            // The text is stored in the Message2 columns. Unlike the antenna
                            // lists, this is done even while the page is being created.
                            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value,
                                (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(),
                                (int)eDInfo.Message2, (int)eWInfo.Message2, label.Text);
                        }
                    }
                }
            }            
        }
 
        private void HandleEventIReplyAntennaOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (combobox.DataBindings["SelectedItem"].IsBinding)
                    {
                        // The choice is written to the screen before the creation check. A page
                        // being created keeps the choice on screen but does not store it in the
                        // scenario.
                        combobox.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {                            
                            if (!CreatingIntruderPage)
                            {
                                // The selected antenna text goes to the Reply2 columns.
                                ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value,
                                                currentScenario.cboChannel.SelectedItem.ToString(), (int)eDInfo.Reply2,(int)eWInfo.Reply2, combobox.SelectedItem.ToString());
                            }
                        }
                    }
                }
            }
        }
        private void HandleEventWS1RAntennaOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    // A Mode C intruder cannot use all antennas for the first reply antenna
                    // selection. The choice is rejected and a message is sent through
                    // TTGInterface_Messages, stamped with the current time.
                    if ((tcasIntruder.cboMode.SelectedIndex == (int)eModeSelection.ModeC) && (combobox.SelectedIndex == (int)eAntennaSelection.AllAntennas))
                    {
                        this.TTGInterface_Messages(DateTime.Now.ToString() + " - TCAS Scenario - Intruder Definition - Selection not available for Mode C Intruder.", false);
                        // If the stored value in eDInfo.Reply3 of the screen's first table
                        // mentions Alternating or Both, it is replaced by Bottom Only and the list
                        // is moved to that entry.
                        if(tcasIntruder.dataSetIntruder.Tables[0].Rows[0][(int)eDInfo.Reply3].ToString().Contains("Alternating") ||
                            tcasIntruder.dataSetIntruder.Tables[0].Rows[0][(int)eDInfo.Reply3].ToString().Contains("Both"))
                        {
                            tcasIntruder.dataSetIntruder.Tables[0].Rows[0][(int)eDInfo.Reply3] = "Bottom Only";
                            tcasIntruder.dataSetIntruder.Tables[0].AcceptChanges();
                            // Assigning SelectedIndex raises this handler again with the
                            // BottomOnly index. That pass takes the normal branch and stores the
                            // value in the scenario.
                            combobox.SelectedIndex = (int)eAntennaSelection.BottomOnly;                            
                        }
                        else
                        {
                            // In any other case, the list is reset from its bound value, which
                            // undoes the rejected selection without writing anything.
                            combobox.DataBindings["SelectedItem"].ReadValue();
                            currentDataSet.AcceptChanges();
                        }                        
                    }
                    else
                    {
                        if (combobox.DataBindings["SelectedItem"].IsBinding)
                        {
                            // The selection is stored only when it is not the rejected Mode C
                            // case.
                            combobox.DataBindings["SelectedItem"].WriteValue();
                            currentDataSet.AcceptChanges();
                            if (tcasIntruder.cboType.SelectedItem != null)
                            {
                                if (!CreatingIntruderPage)
                                {
                                    // The text goes to the WS1Reply columns, and only for an
                                    // intruder the scenario holds.
                                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, 
                                        (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 
                                        (int)eDInfo.WS1Reply, (int)eWInfo.WS1Reply, combobox.SelectedItem.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        private void HandleEventWS2RAntennaOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    // Same Mode C rule as the first reply antenna, applied to the second one.
                    if ((tcasIntruder.cboMode.SelectedIndex == (int)eModeSelection.ModeC) && (combobox.SelectedIndex == (int)eAntennaSelection.AllAntennas))
                    {
                        this.TTGInterface_Messages(DateTime.Now.ToString() + " - TCAS Scenario - Intruder Definition - Selection not available for Mode C Intruder.", false);
                        // Here the stored value checked and replaced is eDInfo.Reply6.
                        if (tcasIntruder.dataSetIntruder.Tables[0].Rows[0][(int)eDInfo.Reply6].ToString().Contains("Alternating") ||
                            tcasIntruder.dataSetIntruder.Tables[0].Rows[0][(int)eDInfo.Reply6].ToString().Contains("Both"))
                        {
                            tcasIntruder.dataSetIntruder.Tables[0].Rows[0][(int)eDInfo.Reply6] = "Bottom Only";
                            tcasIntruder.dataSetIntruder.Tables[0].AcceptChanges();
                            // Setting the index re-enters this handler with Bottom Only, which is
                            // then stored through the normal branch.
                            combobox.SelectedIndex = (int)eAntennaSelection.BottomOnly;
                        }
                        else
                        {
                            // Restores the previous choice from the binding when there is no
                            // Alternating or Both value to replace.
                            combobox.DataBindings["SelectedItem"].ReadValue();
                            currentDataSet.AcceptChanges();
                        }
                    }
                    else
                    {
                        if (combobox.DataBindings["SelectedItem"].IsBinding)
                        {
                            combobox.DataBindings["SelectedItem"].WriteValue();
                            currentDataSet.AcceptChanges();
                            if (tcasIntruder.cboType.SelectedItem != null)
                            {
                                if (!CreatingIntruderPage)
                                {
                                    // Stored in the WS2Reply columns once the page is not being
                                    // created.
                                    ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value, 
                                        (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 
                                        (int)eDInfo.WS2Reply, (int)eWInfo.WS2Reply, combobox.SelectedItem.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        private void HandleEventISquitterAntennaOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    // Unlike the reply antenna lists, the squitter antenna has no Mode C rule and
                    // no creation check. It is stored even for a page built on a default row.
                    if (combobox.DataBindings["SelectedItem"].IsBinding)
                    {
                        combobox.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {                            
                            // The selection goes to the Squitter1 columns.
                            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value,
                                (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 
                                (int)eDInfo.Squitter1,(int)eWInfo.Squitter1, combobox.SelectedItem.ToString());
                        }
                    }
                }
            }

        }

        private void HandleEventTxIDOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (combobox.DataBindings["SelectedItem"].IsBinding)
                    {
                        // The new generator is stored at once. Later latitude and longitude edits
                        // read it back from the list to choose their update path and the offset
                        // gate.
                        combobox.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {                            
                            // Stored in the TxID columns. Nothing here reruns the squitter or
                            // offset logic, so a generator change takes effect on those at the
                            // next position edit.
                            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value,
                                (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 
                                (int)eDInfo.TxID,(int)eWInfo.TxID, combobox.SelectedItem.ToString());
                        }
                    }
                }
            }
        }

        private void HandleEventProbabilitySelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (combobox.DataBindings["SelectedItem"].IsBinding)
                    {
                        combobox.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {                            
                            // The probability text goes to the Reply columns.
                            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value,
                                (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 
                                (int)eDInfo.Reply,(int)eWInfo.Reply, combobox.SelectedItem.ToString());
                        }
                        // The reply checkbox follows the list even when no type is selected. Index
                        // 0 clears it and any later entry ticks it.
                        tcasIntruder.chkReply.Checked = (combobox.SelectedIndex > 0);
                    }
                }
            }
        }

        private void HandleEventProbabilitySquitterOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (combobox.DataBindings["SelectedItem"].IsBinding)
                    {
                        combobox.DataBindings["SelectedItem"].WriteValue();
                        currentDataSet.AcceptChanges();
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {                            
                            // The squitter probability goes to the Squitter columns.
                            ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (short)tcasIntruder.numIntruder.Value,
                                (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 
                                (int)eDInfo.Squitter,(int)eWInfo.Squitter, combobox.SelectedItem.ToString());
                        }
                        // Index 0 clears the squitter checkbox and any higher index ticks it,
                        // independently of the type check above.
                        tcasIntruder.chkDoSquitter.Checked = (combobox.SelectedIndex > 0);
                    }
                }
            }
        }
      
        /// <summary>
        /// Writes the velocity type into the Dynamic or Static table and removes that intruder's
        /// waypoints. When the page is not being created, it rebuilds the velocity-type squitter.
        /// inumber changes from the page number to the table number returned by GetINumber.
        /// </summary>
        private void ChangingIntruderVelocityType(string itype, int imode, short inumber, short ireference, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type enumType = typeof(eIType);
            // The type text picks the table. A Dynamic intruder is written to its Dynamic row with
            // idfield, and a Static one to its Waypoint row with isfield.
            if (itype == Enum.GetName(enumType, eIType.Dynamic))
            {
                // inumber is overwritten with the table row number. The waypoint filter and the
                // squitter rebuild below both use that number, not the page number.
                inumber = currentScenario.GetINumber(eIType.Dynamic, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eITableIndex.Dynamic, inumber, idfield, value);
            }
            if (itype == Enum.GetName(enumType, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.Waypoint, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eITableIndex.Waypoint, inumber, isfield, value);
            }
            // Waypoints are removed only after the new velocity type has been stored, for the same
            // type that was written.
            if (itype == Enum.GetName(enumType, eIType.Dynamic))
            {
                // The filter is a DataTable-style expression. For example, a row number of 4
                // removes the dynamic waypoints matching "INumber = 4".
                currentScenario.RemoveWaypoints("INumber = " + inumber.ToString(), eIType.Dynamic);
            }
            if (itype == Enum.GetName(enumType, eIType.Static))
            {
                currentScenario.RemoveWaypoints("INumber = " + inumber.ToString(), eIType.Waypoint);
            }
            // A page still being created only stores the value and removes waypoints. The squitter
            // rebuild needs an intruder the scenario already holds.
            if (newpage == false)
            {
                // The final true argument is passed unchanged into the rebuild, together with the
                // row number and mode index.
                this.UpdateVelocityTypeSquitterOfIntruderByGround(inumber, imode, itype, true);
            }
        }

        private void HandleEventVelocityTypeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;
            string[] arr = combobox.Tag.ToString().Split(new char[] { ',' });
            int idxTable = Convert.ToInt16(arr[1]);
            string dataField = arr[2];
            if (idxTable >= 0 && dataField.Length > 0)
            {
                if (!tcasIntruder.LoadingPage)
                {
                    if (combobox.DataBindings["SelectedItem"].IsBinding)
                    {

                        this.Cursor = Cursors.WaitCursor;
                        // Stored and selected texts are compared with CompareTo. Equal text counts
                        // as NoChange and the write is skipped.
                        if (tcasIntruder.dataSetIntruder.Tables[idxTable].Rows[0][dataField].ToString().CompareTo(combobox.SelectedItem.ToString()) != 0)
                        {
                            // Data marks a real change, so the page options are refreshed
                            // afterwards.
                            tcasIntruder.actionEvent = eActionEvent.Data;
                            combobox.DataBindings["SelectedItem"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        else
                        {
                            tcasIntruder.actionEvent = eActionEvent.NoChange;
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            // Both enum column indexes are passed, and
                            // ChangingIntruderVelocityType chooses between them.
                            // CreatingIntruderPage is passed as newpage, so a page being created
                            // gets no squitter rebuild.
                            ChangingIntruderVelocityType(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex,
                                (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), (int)eDInfo.VelocityType,
                                (int)eWInfo.VelocityType, combobox.SelectedItem.ToString(), CreatingIntruderPage);
                        }
                        // The cursor is restored before SetVelocityRange, which runs last with the
                        // velocity type index and mode index.
                        this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);

                        // The velocity range is set from the new velocity type index and the
                        // current mode index. It runs even when no intruder type is selected.
                        tcasIntruder.SetVelocityRange(combobox.SelectedIndex, tcasIntruder.cboMode.SelectedIndex);
                    }
                    // This block sits outside the binding check. An unbound list reaches it with
                    // whatever actionEvent already held.
                    if (!tcasIntruder.LoadingFromExternalSource)
                    {
                        switch (tcasIntruder.actionEvent)
                        {
                            case eActionEvent.Data:
                                // A real velocity type change refreshes the split collection
                                // options, as the override flag does.
                                RefreshSplitCollectionButtonOptionsInPages(true);
                                break;
                            case eActionEvent.NoChange:
                                // An unchanged type only authorizes a later page refresh.
                                AuthorizedRefreshPages = true;
                                break;
                        }
                        // Cleared here so the next change starts from None.
                        tcasIntruder.actionEvent = eActionEvent.None;
                    }
                }
            }
        }
        /// <summary>
        /// Writes an identification value into the Dynamic or Static table and, when the page is
        /// not being created, rebuilds the identification squitter. iaa is passed through unchanged
        /// to UpdateIdentificationSquitterOfIntruder.
        /// </summary>
        private void ChangingIntruderIdent(string itype, int imode, short inumber, short ireference, uint iaa, string channel, int idfield, int isfield, string value, bool newpage)
        {
            Type enumType = typeof(eIType);
            // The page number, reference and channel are resolved to a table row before writing.
            // Static intruders use the Waypoint table and the isfield column.
            if (itype == Enum.GetName(enumType, eIType.Dynamic))
            {
                // The row number from GetINumber replaces the page number for the rest of the
                // method, including the squitter rebuild.
                inumber = currentScenario.GetINumber(eIType.Dynamic, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eITableIndex.Dynamic, inumber, idfield, value);
            }
            if (itype == Enum.GetName(enumType, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.Waypoint, inumber, ireference, channel);
                currentScenario.UpdateIntruderData((int)eITableIndex.Waypoint, inumber, isfield, value);
            }
            // A page still being created stores the value but does not rebuild its identification
            // squitter.
            if (newpage == false)
            {
                // The row number, mode index, type text and iaa go to the rebuild, followed by a
                // final true.
                this.UpdateIdentificationSquitterOfIntruder(inumber, imode, itype, iaa, true);
            }
        }
    }
}
