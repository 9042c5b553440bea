// The intruder screen: one intruder of the scenario (type, number, mode, position, velocity, squitter and UAT message fields), bound to its intruder data set's Display row.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace AlvaLor
{
    /// <summary>
    /// A user control that puts every field of one intruder into a single scrolling flow panel and
    /// binds each field to a column of its own data set's Display table, so a value moves between
    /// the control and that row in both directions. The front end never subscribes to the controls.
    /// Each control's change event is passed on through one of the public events below, with the
    /// control as sender. The front end calls the public methods to push ranges, a number format,
    /// decoded squitters, UAT fields and uplink blocks back into the row and the controls.
    /// </summary>
    public class EVMENIAIntruder : UserControl
    {
        // One event for each of the front end's handlers of this screen, raised by the field the handler is written
        // for; the intruder, its kind and its altitude for the page's fill and the altitude's handler.
        public event num_OnAfterChangeValue EventIntruderOnAfterChangeValue;
        /// <summary>
        /// Raised on every change of cboType's selection. This includes a change made by its
        /// binding when the row's IType is written, because a ComboBox raises SelectedIndexChanged
        /// for a programmatic selection as well as for a user's pick.
        /// </summary>
        public event EventHandler EventTypeOnSelectedIndexChanged;
        /// <summary>
        /// The num_OnAfterChangeValue events are attached by lambdas that take a sender and
        /// arguments and hand both on unchanged, so each carries whatever the NumericEdit's
        /// AfterChangeValue supplied. Here that is numAltitude, bound to the Altitude column.
        /// </summary>
        public event num_OnAfterChangeValue EventIAltitudeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIRangeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventILatitudeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventILongitudeOnAfterChangeValue;
        /// <summary>
        /// Raised by chkOverrideRangeCal, which is bound to the Override column rather than to a
        /// column named after the check box.
        /// </summary>
        public event EventHandler EventIOverrideRangeCalcOnCheckedChanged;
        /// <summary>
        /// Raised by lblMessageRange's TextChanged. A label cannot be edited, so this fires only
        /// when its text changes through the binding to MessageRange, never from typing.
        /// </summary>
        public event EventHandler EventMessageRangeOnTextChanged;
        public event EventHandler EventIReplyAntennaOnSelectedIndexChanged;
        public event EventHandler EventWS1RAntennaOnSelectedIndexChanged;
        public event EventHandler EventWS2RAntennaOnSelectedIndexChanged;
        public event EventHandler EventISquitterAntennaOnSelectedIndexChanged;
        public event EventHandler EventTxIDOnSelectedIndexChanged;
        public event EventHandler EventProbabilityOnSelectedIndexChanged;
        public event EventHandler EventProbabilitySquitterOnSelectedIndexChanged;
        public event EventHandler EventVelocityTypeOnSelectedIndexChanged;
        public event EventHandler EventAirIdentificationOnTextChanged;
        /// <summary>
        /// Validated fires only when txtAirIdentification loses focus after passing validation. A
        /// handler of the TextChanged event above sees every keystroke, while a handler of this one
        /// sees the finished entry once.
        /// </summary>
        public event EventHandler EventAirIdentificationOnValidated;
        public event EventHandler EventADSBMsgOnTextChanged;
        /// <summary>
        /// Shared by all six RSB payload boxes, as EventRSBPayloadOnValidated is. The sender is the
        /// box that changed, so a handler must work out the block from the sender, not from the
        /// event.
        /// </summary>
        public event EventHandler EventRSBPayloadOnTextChanged;
        public event EventHandler EventADSBMsgOnValidated;
        public event EventHandler EventRSBPayloadOnValidated;
        public event EventHandler EventFECParityOnTextChanged;
        /// <summary>
        /// Shared by all six RSB FEC boxes, as EventRSBFECOnValidated is. The block is known only
        /// from the sender.
        /// </summary>
        public event EventHandler EventRSBFECOnTextChanged;
        public event EventHandler EventFECParityOnValidated;
        public event EventHandler EventRSBFECOnValidated;
        public event EventHandler EventSLOnSelectedIndexChanged;
        public event EventHandler EventRIAQ0OnSelectedIndexChanged;
        public event EventHandler EventRIAQ1OnSelectedIndexChanged;
        public event EventHandler EventCPROnSelectedIndexChanged;
        public event EventHandler EventRIDF16OnSelectedIndexChanged;
        public event EventHandler EventIReplyQuadOnSelectedIndexChanged;
        public event EventHandler EventWS1RQuadrantOnSelectedIndexChanged;
        public event EventHandler EventWS2RQuadrantOnSelectedIndexChanged;
        public event num_OnAfterChangeValue EventIPowerSquitterOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIPowerReplyOnAfterChangeValue;
        /// <summary>
        /// Raised by swhAC's StateChanged. After the front end's handler has run, a later handler
        /// in the constructor also writes swhAC's value into the ACMode column.
        /// </summary>
        public event swh_OnStateChanged EventIACOnStateChanged;
        public event num_OnAfterChangeValue EventIWS1OnAfterChangeValue;
        public event num_OnAfterChangeValue EventIWS2OnAfterChangeValue;
        public event num_OnAfterChangeValue EventWS1ReplyCriteria1OnAfterChangeValue;
        public event num_OnAfterChangeValue EventWS2ReplyCriteria1OnAfterChangeValue;
        public event num_OnAfterChangeValue EventMSReplyCriteria1OnAfterChangeValue;
        public event num_OnAfterChangeValue EventReplyCriteria2OnAfterChangeValue;
        /// <summary>
        /// Raised by numIdentType's AfterChangeValue, so its handler has the num_OnAfterChangeValue
        /// signature even though the event's name ends in OnValueChanged.
        /// </summary>
        public event num_OnAfterChangeValue EventIdentTypeOnValueChanged;
        /// <summary>
        /// Raised by nudPosType, a NumericUpDown, through its ValueChanged. It is a different event
        /// from EventPosTypeOnSelectedIndexChanged, which cboPosType raises for the TISBPosType
        /// column.
        /// </summary>
        public event EventHandler EventPosTypeOnValueChanged;
        public event EventHandler EventSurfaceTypeOnValueChanged;
        public event num_OnAfterChangeValue EventIDFOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIAFCAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIFSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIDROnAfterChangeValue;
        public event num_OnAfterChangeValue EventIUMOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIVelocityOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIVerticalSpeedOnAfterChangeValue;
        public event num_OnAfterChangeValue EventITrackOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIModeAAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIModeABOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIModeACOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIModeADOnAfterChangeValue;
        public event EventHandler EventIModeAIdentBitOnCheckedChanged;
        public event EventHandler EventDO260OnSelectedIndexChanged;
        public event EventHandler EventMovementOnSelectedIndexChanged;
        public event num_OnAfterChangeValue EventSpeedOnAfterChangeValue;
        public event EventHandler EventMiscInputOnSelectedIndexChanged;
        public event num_OnAfterChangeValue EventMissAltitudeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventMissPhaseOnAfterChangeValue;
        public event num_OnAfterChangeValue EventMissRangeOnAfterChangeValue;
        public event EventHandler EventIPayloadOnSelectedIndexChanged;
        public event EventHandler EventAGStateOnSelectedIndexChanged;
        public event EventHandler EventNICOnSelectedIndexChanged;
        public event EventHandler EventUplinkFBOnSelectedIndexChanged;
        /// <summary>
        /// swhAltType and swhVVSource raise these two through StateChanged, with
        /// swh_OnStateChanged's two arguments passed through.
        /// </summary>
        public event swh_OnStateChanged EventIAltTypeOnStateChanged;
        public event swh_OnStateChanged EventVVSourceOnStateChanged;
        public event num_OnAfterChangeValue EventIMSOOnAfterChangeValue;
        public event num_OnAfterChangeValue EventOffSetOnAfterChangeValue;
        /// <summary>
        /// Raised when cmdFECCalculate's caption changes, not when the button is clicked. The
        /// caption is bound to the FECCalculate column, so any write to that column can fire it.
        /// </summary>
        public event EventHandler EventFECCalculateOnTextChanged;
        public event EventHandler EventUTCFlagOnCheckedChanged;
        public event EventHandler EventUATOffsetOverrideOnCheckedChanged;
        public event num_OnAfterChangeValue EventAddressQOnAfterChangeValue;
        public event EventHandler EventTAHTypeOnSelectedIndexChanged;
        public event EventHandler EventGPSLateralOnSelectedIndexChanged;
        public event EventHandler EventGPSLongitudinalOnSelectedIndexChanged;
        public event EventHandler EventAVSizeOnSelectedIndexChanged;
        public event num_OnAfterChangeValue EventBearingRateOnAfterChangeValue;
        public event num_OnAfterChangeValue EventPosSSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventPosTimeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventPosSAFOnAfterChangeValue;
        public event num_OnAfterChangeValue EventPosNICBOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVIFROnAfterChangeValue;
        public event num_OnAfterChangeValue EventVIntentOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVNACVOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVDBAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVelATOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVelHSOnAfterChangeValue;
        public event EventHandler EventAltitudeNoDataOnCheckedChanged;
        public event EventHandler EventGrndSpeedNoDataOnCheckedChanged;
        public event EventHandler EventGndTrackStatusOnCheckedChanged;
        public event EventHandler EventPValidOnCheckedChanged;
        public event EventHandler EventADValidOnCheckedChanged;
        public event EventHandler EventEWVAvailableOnCheckedChanged;
        public event EventHandler EventNSVAvailableOnCheckedChanged;
        public event EventHandler EventVRAvailableOnCheckedChanged;
        public event EventHandler EventGNSSAvailableOnCheckedChanged;
        public event EventHandler EventAirSAvailableOnCheckedChanged;
        public event num_OnAfterChangeValue EventTVDSIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTBCFOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTACapOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTVMIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTAltitudeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTHDASIOnAfterChangeValue;
        public event EventHandler EventTAltNoDataOnCheckedChanged;
        public event num_OnAfterChangeValue EventTHTAOnAfterChangeValue;
        public event EventHandler EventTBPSNoDataOnCheckedChanged;
        public event EventHandler EventTHNoDataOnCheckedChanged;
        public event num_OnAfterChangeValue EventTHTIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTHMIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTNACPOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTNICBOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTSILOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTCMCOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTEPSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTSILSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTATOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTBPSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTSHSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTMCPMBOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTAEGOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTVEGOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTAHMOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTADROnAfterChangeValue;
        public event num_OnAfterChangeValue EventTAPPOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTTOPOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTSubTypeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTCPFormatOnAfterChangeValue;
        public event num_OnAfterChangeValue EventSlotIdOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTISBIDOnAfterChangeValue;
        public event num_OnAfterChangeValue EventTLMGOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSSLMOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSNTOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSPOAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSCDTIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSESIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSSLLOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSARVOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSB2LOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSTSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSUATOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSTCOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSNACVOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSADROnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSNISCOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSOMOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSRAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSIDTOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSATCOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSSAFOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSSDAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSGPSLATOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSGPSLONGOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSNISAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSNISBOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSNACPOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVelNACPOnAfterChangeValue;
        public event num_OnAfterChangeValue EventSVDIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVNICSAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVSILOnAfterChangeValue;
        public event num_OnAfterChangeValue EventVTMHeadTypeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIdentECOnAfterChangeValue;
        public event num_OnAfterChangeValue EventEPSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAirSpeedOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSBAQOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSGVAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSSILOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSNICBOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSTOHOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSHRDOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSSILSOnAfterChangeValue;
        public event num_OnAfterChangeValue EventAOSAVSizeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventGPSAntennaAxisOnAfterChangeValue;
        public event num_OnAfterChangeValue EventIMFOnAfterChangeValue;
        /// <summary>
        /// Raised by cboPosType's selection, with the same forward-then-write-back order as the
        /// other lists handled by the loop at the end of the constructor.
        /// </summary>
        public event EventHandler EventPosTypeOnSelectedIndexChanged;
        public event num_OnAfterChangeValue EventASARAOnAfterChangeValue;
        public event num_OnAfterChangeValue EventASSubTypeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventASRACOnAfterChangeValue;
        public event num_OnAfterChangeValue EventASRATOnAfterChangeValue;
        public event num_OnAfterChangeValue EventASMTEOnAfterChangeValue;
        public event num_OnAfterChangeValue EventASTTIOnAfterChangeValue;
        public event num_OnAfterChangeValue EventASTIDOnAfterChangeValue;
        /// <summary>
        /// cboDatasetSize is disabled, so the user cannot pick from it. Any change it reports comes
        /// through its binding to the DataSetSize column, which SetDataSetSize writes.
        /// </summary>
        public event EventHandler EventUATDatasetSizeOnSelectedIndexChanged;
        /// <summary>
        /// The only event raised by a click. The regenerate button has no bound property and
        /// nothing else of its own to report.
        /// </summary>
        public event EventHandler EventUATReGenerateDataSetOnClick;
        // The fields whose value no handler of the front end writes to the intruder (the Mode list, the Mode S address,
        // Ground, Phase, Altitude Report, Reply, Squitter, Starting At, Stopping At and the TCP format): one event, by which
        // the front end writes each to it.
        public event EventHandler EventFieldOnValueChanged;

        /// <summary>
        /// Holds the intruder kinds as strings and is bound through SelectedItem. The IType column
        /// has to hold one of those exact strings for a selection to show.
        /// </summary>
        public ComboBox cboType;
        public NumericEdit numIntruder;
        public NumericEdit numIReference;
        public ComboBox cboAGState;
        public ComboBox cboDO260;
        public Switch swhAC;
        public NumericEdit numSpeed;
        public ComboBox cboGPSLateral;
        public ComboBox cboGPSLongitudinal;
        public NumericEdit numAA;
        /// <summary>
        /// Bound through SelectedItem to the Mode column. Its change reaches the front end only
        /// through the shared EventFieldOnValueChanged.
        /// </summary>
        public ComboBox cboMode;
        public ComboBox cboPayload;
        public TextBox txtADSBMsg;
        public TextBox txtFECParity;
        public ComboBox cboTxID;
        public NumericEdit numPowerSquitter;
        public ComboBox cboPosType;
        public CheckBox chkGround;
        public NumericEdit numIMF;
        public ComboBox cboVelocityType;
        public NumericEdit numVerticalSpeed;
        public NumericEdit numTrack;
        public CheckBox chkEWVAvailable;
        public CheckBox chkNSVAvailable;
        public CheckBox chkVRAvailable;
        public CheckBox chkGrndSpeedNoData;
        public CheckBox chkAirSAvailable;
        public NumericEdit numVelocity;
        public NumericEdit numPhase;
        public NumericEdit numAltitude;
        public CheckBox chkOverrideRangeCal;
        public NumericEdit numLatitude;
        public NumericEdit numLongitude;
        public CheckBox chkAltitudeReport;
        public NumericEdit numRange;
        public CheckBox chkUATOffsetOverride;
        public NumericEdit numOffset;
        public CheckBox chkReply;
        public CheckBox chkDoSquitter;
        /// <summary>
        /// Bound to the DF column, which UpdateIntruderFromSquitters writes from each squitter
        /// frame.
        /// </summary>
        public NumericEdit numDF;
        public NumericEdit numStart;
        public NumericEdit numStop;
        /// <summary>
        /// Bound to DataSetSize and disabled in the constructor. It shows the byte count that
        /// SetDataSetSize works out.
        /// </summary>
        public ComboBox cboDatasetSize;
        public NumericEdit numASSubType;
        public TextBox txtRSB1Payload;
        public TextBox txtRSB1FEC;
        public TextBox txtRSB2Payload;
        public TextBox txtRSB2FEC;
        public TextBox txtRSB3Payload;
        public TextBox txtRSB3FEC;
        public TextBox txtRSB4Payload;
        public TextBox txtRSB4FEC;
        public TextBox txtRSB5Payload;
        public TextBox txtRSB5FEC;
        public TextBox txtRSB6Payload;
        public TextBox txtRSB6FEC;
        public NumericEdit numAFCA;
        /// <summary>
        /// A label, so MessageRange can reach the screen only from the row, and its text changes
        /// raise EventMessageRangeOnTextChanged.
        /// </summary>
        public Label lblMessageRange;
        public ComboBox cboReplyAntenna;
        public ComboBox cboWS1RAntenna;
        public ComboBox cboWS2RAntenna;
        public ComboBox cboSquitterAntenna;
        public ComboBox cboProbability;
        public ComboBox cboProbabilitySquitter;
        public TextBox txtAirIdentification;
        public ComboBox cboSL;
        public ComboBox cboRIAQ0;
        public ComboBox cboRIAQ1;
        public ComboBox cboCPR;
        public ComboBox cboRIDF16;
        /// <summary>
        /// The one list without a column. Its selection lives only in the control, and
        /// EventIReplyQuadOnSelectedIndexChanged is the only way the choice leaves the screen.
        /// </summary>
        public ComboBox cboReplyQuad;
        public ComboBox cboWS1RQuadrant;
        public ComboBox cboWS2RQuadrant;
        public NumericEdit numPowerReply;
        public NumericEdit numIWS1;
        public NumericEdit numIWS2;
        public NumericEdit numWS1ReplyCriteria1;
        public NumericEdit numWS2ReplyCriteria1;
        public NumericEdit numMSReplyCriteria1;
        public NumericEdit numReplyCriteria2;
        public NumericEdit numIdentType;
        /// <summary>
        /// nudPosType and nudSurfaceType are WinForms NumericUpDown controls, not NumericEdit.
        /// Their Value is a decimal limited by Minimum and Maximum, which are left at the defaults
        /// of 0 and 100 here.
        /// </summary>
        public NumericUpDown nudPosType;
        public NumericUpDown nudSurfaceType;
        public NumericEdit numFS;
        public NumericEdit numDR;
        public NumericEdit numUM;
        public NumericEdit numModeAA;
        public NumericEdit numModeAB;
        public NumericEdit numModeAC;
        public NumericEdit numModeAD;
        public CheckBox chkIdentBit;
        public ComboBox cboMovement;
        public ComboBox cboMiscInput;
        public NumericEdit numMissAltitude;
        public NumericEdit numMissPhase;
        public NumericEdit numMissRange;
        public ComboBox cboNIC;
        public ComboBox cboUplinkFB;
        public Switch swhAltType;
        public Switch swhVVSource;
        public NumericEdit numMSO;
        /// <summary>
        /// The calculator button's caption is bound to FECCalculate, so writing that column
        /// relabels the button.
        /// </summary>
        public Button cmdFECCalculate;
        public CheckBox chkUTCFlag;
        public NumericEdit numAddressQ;
        public ComboBox cboTAHType;
        public ComboBox cboAVSize;
        public NumericEdit numBearingRate;
        public NumericEdit numPosSS;
        public NumericEdit numPosTime;
        public NumericEdit numPosSAF;
        public NumericEdit numPosNICB;
        public NumericEdit numVIFR;
        public NumericEdit numVIntent;
        public NumericEdit numVNACV;
        public NumericEdit numVDBA;
        public NumericEdit numVelAT;
        public NumericEdit numVelHS;
        public CheckBox chkAltitudeNoData;
        public CheckBox chkGndTrackStatus;
        public CheckBox chkPValid;
        public CheckBox chkADValid;
        public CheckBox chkGNSSAvailable;
        public NumericEdit numTVDSI;
        public NumericEdit numTBCF;
        public NumericEdit numTACap;
        public NumericEdit numTVMI;
        public NumericEdit numTAltitude;
        public NumericEdit numTHDASI;
        public CheckBox chkTAltNoData;
        public NumericEdit numTHTA;
        public CheckBox chkTBPSNoData;
        public CheckBox chkTHNoData;
        public NumericEdit numTHTI;
        public NumericEdit numTHMI;
        public NumericEdit numTNACP;
        public NumericEdit numTNICB;
        public NumericEdit numTSIL;
        public NumericEdit numTCMC;
        public NumericEdit numTEPS;
        public NumericEdit numTSILS;
        public NumericEdit numTAT;
        public NumericEdit numTBPS;
        public NumericEdit numTSHS;
        public NumericEdit numTMCPMB;
        public NumericEdit numTAEG;
        public NumericEdit numTVEG;
        public NumericEdit numTAHM;
        public NumericEdit numTADR;
        public NumericEdit numTAPP;
        public NumericEdit numTTOP;
        public NumericEdit numTSubType;
        public NumericEdit numTCPFormat;
        public NumericEdit numSlotId;
        public NumericEdit numTISBID;
        public NumericEdit numTLMG;
        public NumericEdit numAOSSLM;
        public NumericEdit numAOSNT;
        public NumericEdit numAOSPOA;
        public NumericEdit numAOSCDTI;
        public NumericEdit numAOSESI;
        public NumericEdit numAOSSLL;
        public NumericEdit numAOSARV;
        public NumericEdit numAOSB2L;
        public NumericEdit numAOSTS;
        public NumericEdit numAOSUAT;
        public NumericEdit numAOSTC;
        public NumericEdit numAOSNACV;
        public NumericEdit numAOSADR;
        public NumericEdit numAOSNISC;
        public NumericEdit numAOSOM;
        public NumericEdit numAOSRA;
        public NumericEdit numAOSIDT;
        public NumericEdit numAOSATC;
        public NumericEdit numAOSSAF;
        public NumericEdit numAOSSDA;
        public NumericEdit numAOSGPSLAT;
        public NumericEdit numAOSGPSLONG;
        public NumericEdit numAOSNISA;
        public NumericEdit numAOSNISB;
        public NumericEdit numAOSNACP;
        public NumericEdit numVelNACP;
        public NumericEdit numSVDI;
        public NumericEdit numVNICSA;
        public NumericEdit numVSIL;
        public NumericEdit numVTMHeadType;
        public NumericEdit numIdentEC;
        public NumericEdit numEPS;
        public NumericEdit numAirSpeed;
        public NumericEdit numAOSBAQ;
        public NumericEdit numAOSGVA;
        public NumericEdit numAOSSIL;
        public NumericEdit numAOSNICB;
        public NumericEdit numAOSTOH;
        public NumericEdit numAOSHRD;
        public NumericEdit numAOSSILS;
        public NumericEdit numAOSAVSize;
        public NumericEdit numGPSAntennaAxis;
        public NumericEdit numASARA;
        public NumericEdit numASRAC;
        public NumericEdit numASRAT;
        public NumericEdit numASMTE;
        public NumericEdit numASTTI;
        public NumericEdit numASTID;
        /// <summary>
        /// Tagged but not bound. Its Click is the only thing it passes on.
        /// </summary>
        public Button cmdReGenerateDataSet;
        /// <summary>
        /// Built once in the constructor, before any binding, because every field binds to its
        /// Display table. The Display property reads and writes that table's first row.
        /// </summary>
        public DataSet dataSetIntruder;
        /// <summary>
        /// Every field goes into this panel in the order it is added. The panel wraps at the
        /// control's width and scrolls. It is assigned before the first call to Field, Num, Combo
        /// or Check, all of which add to it.
        /// </summary>
        private readonly FlowLayoutPanel panel;
        /// <summary>
        /// Supplies the string arrays that fill the lists. A list bound through SelectedItem shows
        /// a column value only when it matches one of these strings.
        /// </summary>
        private readonly TPGEUtility myTools = new TPGEUtility();

        /// <summary>
        /// Builds the data set first, because every binding names it. Then come the panel and the
        /// fields, then the forwarding of each field's event, then the write-back handlers, and
        /// last the control's size. Fields added here line by line and those added through the
        /// helpers end up alike: each sits in the panel, is bound with formatting enabled and
        /// carries a tag of "0,0," followed by its column.
        /// </summary>
        public EVMENIAIntruder()
        {

            // The four enum types give the tables and the columns of the Display, enable and
            // visible tables. The class indexes the Display table and its columns by casting these
            // enums to int, so each enum's order must match the tables that are built.
            dataSetIntruder = ScreenDataSet.Build("dataSetIntruder", typeof(eIntruderDataSetTables), typeof(eIDisplayTableCols), typeof(eIEnableTableCols), typeof(eIVisibleTableCols));
            // Dock Fill lets the panel cover the whole control. AutoScroll keeps fields beyond the
            // bottom reachable if the control is shown shorter than the height set at the end of
            // the constructor.
            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            // DropDownList stops the user from typing a value that is not in the list, so the
            // bound column receives only strings from Items.
            cboType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboType);
            // the intruder kinds by the names the front end compares them with (eIType's values 0 and 1)
            cboType.Items.AddRange(new object[] { eIType.Dynamic.ToString(), eIType.Static.ToString() });
            // The final true turns on formatting. The binding then converts between the column's
            // type and the property's type, and a DBNull in the column gives the control the
            // binding's null value instead of a conversion error.
            cboType.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.IType", true);
            // The tag is "0,0," followed by the column name, the same form Field writes. Every
            // field is therefore tagged alike, whichever way it was added.
            cboType.Tag = "0,0,IType";
            numIntruder = new NumericEdit();
            panel.Controls.Add(numIntruder);
            numIntruder.DataBindings.Add("Value", dataSetIntruder, "Display.INumber", true);
            numIntruder.Tag = "0,0,INumber";
            numIReference = new NumericEdit();
            panel.Controls.Add(numIReference);
            numIReference.DataBindings.Add("Value", dataSetIntruder, "Display.IReference", true);
            numIReference.Tag = "0,0,IReference";
            cboAGState = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboAGState);
            cboAGState.Items.AddRange(myTools.IUATAGState);
            cboAGState.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.AGState", true);
            cboAGState.Tag = "0,0,AGState";
            cboDO260 = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboDO260);
            cboDO260.Items.AddRange(myTools.IDO260);
            cboDO260.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.DO260", true);
            cboDO260.Tag = "0,0,DO260";
            swhAC = new Switch();
            panel.Controls.Add(swhAC);
            // Bound through Value to ACMode. The write-back handler attached later copies a new
            // state into the row after the front end's handler has run.
            swhAC.DataBindings.Add("Value", dataSetIntruder, "Display.ACMode", true);
            swhAC.Tag = "0,0,ACMode";
            numSpeed = new NumericEdit();
            panel.Controls.Add(numSpeed);
            numSpeed.DataBindings.Add("Value", dataSetIntruder, "Display.Speed", true);
            numSpeed.Tag = "0,0,Speed";
            cboGPSLateral = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboGPSLateral);
            cboGPSLateral.Items.AddRange(myTools.GPSAntennaLateral);
            cboGPSLateral.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.GPSAntennaLateral", true);
            cboGPSLateral.Tag = "0,0,GPSAntennaLateral";
            cboGPSLongitudinal = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboGPSLongitudinal);
            cboGPSLongitudinal.Items.AddRange(myTools.GPSAntennaLongitudinal);
            cboGPSLongitudinal.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.GPSAntennaLongitudinal", true);
            cboGPSLongitudinal.Tag = "0,0,GPSAntennaLongitudinal";
            numAA = new NumericEdit();
            panel.Controls.Add(numAA);
            numAA.DataBindings.Add("Value", dataSetIntruder, "Display.ModeSAA", true);
            numAA.Tag = "0,0,ModeSAA";
            // No items are added to this list here. Its SelectedItem binding to Mode selects among
            // whatever Items the list holds when the row is pushed.
            cboMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboMode);
            cboMode.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.Mode", true);
            cboMode.Tag = "0,0,Mode";
            cboPayload = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboPayload);
            cboPayload.Items.AddRange(myTools.SELEXUATPayLoads);
            cboPayload.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.Payload", true);
            cboPayload.Tag = "0,0,Payload";
            txtADSBMsg = new TextBox();
            panel.Controls.Add(txtADSBMsg);
            txtADSBMsg.DataBindings.Add("Text", dataSetIntruder, "Display.UATADSBMsg", true);
            txtADSBMsg.Tag = "0,0,UATADSBMsg";
            txtFECParity = new TextBox();
            panel.Controls.Add(txtFECParity);
            txtFECParity.DataBindings.Add("Text", dataSetIntruder, "Display.UATFEC", true);
            txtFECParity.Tag = "0,0,UATFEC";
            cboTxID = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboTxID);
            cboTxID.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.TxId", true);
            cboTxID.Tag = "0,0,TxId";
            numPowerSquitter = new NumericEdit();
            panel.Controls.Add(numPowerSquitter);
            numPowerSquitter.DataBindings.Add("Value", dataSetIntruder, "Display.PowerSquitter", true);
            numPowerSquitter.Tag = "0,0,PowerSquitter";
            cboPosType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            // Bound to TISBPosType through SelectedItem. It is one of the lists whose value the
            // write-back loop copies into the row after the front end's handler.
            panel.Controls.Add(cboPosType);
            // the TIS-B position type, which its handler writes to the intruder
            cboPosType.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.TISBPosType", true);
            cboPosType.Tag = "0,0,TISBPosType";
            // This caption is set by hand. The check boxes made by Check take their column name as
            // caption instead.
            chkGround = new CheckBox() { Text = "Ground" };
            panel.Controls.Add(chkGround);
            chkGround.DataBindings.Add("Checked", dataSetIntruder, "Display.Ground", true);
            chkGround.Tag = "0,0,Ground";
            numIMF = new NumericEdit();
            panel.Controls.Add(numIMF);
            numIMF.DataBindings.Add("Value", dataSetIntruder, "Display.IMF", true);
            numIMF.Tag = "0,0,IMF";
            cboVelocityType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboVelocityType);
            cboVelocityType.Items.AddRange(myTools.IVelocityType);
            cboVelocityType.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.VelocityType", true);
            cboVelocityType.Tag = "0,0,VelocityType";
            numVerticalSpeed = new NumericEdit();
            panel.Controls.Add(numVerticalSpeed);
            numVerticalSpeed.DataBindings.Add("Value", dataSetIntruder, "Display.VerticalSpeed", true);
            numVerticalSpeed.Tag = "0,0,VerticalSpeed";
            numTrack = new NumericEdit();
            panel.Controls.Add(numTrack);
            numTrack.DataBindings.Add("Value", dataSetIntruder, "Display.Track", true);
            numTrack.Tag = "0,0,Track";
            chkEWVAvailable = new CheckBox() { Text = "EWVAvailable" };
            panel.Controls.Add(chkEWVAvailable);
            chkEWVAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.EWVAvailable", true);
            chkEWVAvailable.Tag = "0,0,EWVAvailable";
            chkNSVAvailable = new CheckBox() { Text = "NSVAvailable" };
            panel.Controls.Add(chkNSVAvailable);
            chkNSVAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.NSVAvailable", true);
            chkNSVAvailable.Tag = "0,0,NSVAvailable";
            chkVRAvailable = new CheckBox() { Text = "VRAvailable" };
            panel.Controls.Add(chkVRAvailable);
            chkVRAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.VRAvailable", true);
            chkVRAvailable.Tag = "0,0,VRAvailable";
            chkGrndSpeedNoData = new CheckBox() { Text = "GrndSpeedNoData" };
            panel.Controls.Add(chkGrndSpeedNoData);
            chkGrndSpeedNoData.DataBindings.Add("Checked", dataSetIntruder, "Display.GroundSpeedNoData", true);
            chkGrndSpeedNoData.Tag = "0,0,GroundSpeedNoData";
            chkAirSAvailable = new CheckBox() { Text = "AirSAvailable" };
            panel.Controls.Add(chkAirSAvailable);
            chkAirSAvailable.DataBindings.Add("Checked", dataSetIntruder, "Display.AirSAvailable", true);
            chkAirSAvailable.Tag = "0,0,AirSAvailable";
            numVelocity = new NumericEdit();
            panel.Controls.Add(numVelocity);
            numVelocity.DataBindings.Add("Value", dataSetIntruder, "Display.Velocity", true);
            numVelocity.Tag = "0,0,Velocity";
            numPhase = new NumericEdit();
            panel.Controls.Add(numPhase);
            numPhase.DataBindings.Add("Value", dataSetIntruder, "Display.Phase", true);
            numPhase.Tag = "0,0,Phase";
            numAltitude = new NumericEdit();
            panel.Controls.Add(numAltitude);
            numAltitude.DataBindings.Add("Value", dataSetIntruder, "Display.Altitude", true);
            numAltitude.Tag = "0,0,Altitude";
            // Bound to the Override column, and its tag names Override as well, so the tag is how
            // a handler finds the column.
            chkOverrideRangeCal = new CheckBox() { Text = "OverrideRangeCal" };
            panel.Controls.Add(chkOverrideRangeCal);
            chkOverrideRangeCal.DataBindings.Add("Checked", dataSetIntruder, "Display.Override", true);
            chkOverrideRangeCal.Tag = "0,0,Override";
            numLatitude = new NumericEdit();
            panel.Controls.Add(numLatitude);
            numLatitude.DataBindings.Add("Value", dataSetIntruder, "Display.Latitude", true);
            numLatitude.Tag = "0,0,Latitude";
            numLongitude = new NumericEdit();
            panel.Controls.Add(numLongitude);
            numLongitude.DataBindings.Add("Value", dataSetIntruder, "Display.Longitude", true);
            numLongitude.Tag = "0,0,Longitude";
            chkAltitudeReport = new CheckBox() { Text = "AltitudeReport" };
            panel.Controls.Add(chkAltitudeReport);
            chkAltitudeReport.DataBindings.Add("Checked", dataSetIntruder, "Display.AltitudeReport", true);
            chkAltitudeReport.Tag = "0,0,AltitudeReport";
            numRange = new NumericEdit();
            panel.Controls.Add(numRange);
            numRange.DataBindings.Add("Value", dataSetIntruder, "Display.Range", true);
            numRange.Tag = "0,0,Range";
            chkUATOffsetOverride = new CheckBox() { Text = "UATOffsetOverride" };
            panel.Controls.Add(chkUATOffsetOverride);
            chkUATOffsetOverride.DataBindings.Add("Checked", dataSetIntruder, "Display.OffsetOverride", true);
            chkUATOffsetOverride.Tag = "0,0,OffsetOverride";
            numOffset = new NumericEdit();
            panel.Controls.Add(numOffset);
            // Bound to Offset. SetMSORange sets this control's range.
            numOffset.DataBindings.Add("Value", dataSetIntruder, "Display.Offset", true);
            numOffset.Tag = "0,0,Offset";
            chkReply = new CheckBox() { Text = "Reply" };
            panel.Controls.Add(chkReply);
            chkReply.DataBindings.Add("Checked", dataSetIntruder, "Display.Reply", true);
            chkReply.Tag = "0,0,Reply";
            chkDoSquitter = new CheckBox() { Text = "DoSquitter" };
            panel.Controls.Add(chkDoSquitter);
            chkDoSquitter.DataBindings.Add("Checked", dataSetIntruder, "Display.DoSquitter", true);
            chkDoSquitter.Tag = "0,0,DoSquitter";
            // numDF shows the downlink format that UpdateIntruderFromSquitters takes from each
            // frame's first byte.
            numDF = new NumericEdit();
            panel.Controls.Add(numDF);
            numDF.DataBindings.Add("Value", dataSetIntruder, "Display.DF", true);
            numDF.Tag = "0,0,DF";
            numStart = new NumericEdit();
            panel.Controls.Add(numStart);
            numStart.DataBindings.Add("Value", dataSetIntruder, "Display.StartingAt", true);
            numStart.Tag = "0,0,StartingAt";
            numStop = new NumericEdit();
            panel.Controls.Add(numStop);
            numStop.DataBindings.Add("Value", dataSetIntruder, "Display.StoppingAt", true);
            numStop.Tag = "0,0,StoppingAt";
            // Its selection is driven by the row's DataSetSize. The control is disabled a few
            // lines further down.
            cboDatasetSize = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboDatasetSize);
            cboDatasetSize.DataBindings.Add("SelectedItem", dataSetIntruder, "Display.DataSetSize", true);
            cboDatasetSize.Tag = "0,0,DataSetSize";
            // shown only: its size is the payload's, worked out by SetDataSetSize
            cboDatasetSize.Enabled = false;
            numASSubType = new NumericEdit();
            panel.Controls.Add(numASSubType);
            numASSubType.DataBindings.Add("Value", dataSetIntruder, "Display.ASSubType", true);
            numASSubType.Tag = "0,0,ASSubType";
            // The six payload boxes, each followed by its FEC box, are bound to RSB1Payload
            // through RSB6FEC. The Get and Set uplink methods join and split them in this block
            // order.
            txtRSB1Payload = new TextBox();
            panel.Controls.Add(txtRSB1Payload);
            txtRSB1Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB1Payload", true);
            txtRSB1Payload.Tag = "0,0,RSB1Payload";
            txtRSB1FEC = new TextBox();
            panel.Controls.Add(txtRSB1FEC);
            txtRSB1FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB1FEC", true);
            txtRSB1FEC.Tag = "0,0,RSB1FEC";
            txtRSB2Payload = new TextBox();
            panel.Controls.Add(txtRSB2Payload);
            txtRSB2Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB2Payload", true);
            txtRSB2Payload.Tag = "0,0,RSB2Payload";
            txtRSB2FEC = new TextBox();
            panel.Controls.Add(txtRSB2FEC);
            txtRSB2FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB2FEC", true);
            txtRSB2FEC.Tag = "0,0,RSB2FEC";
            txtRSB3Payload = new TextBox();
            panel.Controls.Add(txtRSB3Payload);
            txtRSB3Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB3Payload", true);
            txtRSB3Payload.Tag = "0,0,RSB3Payload";
            txtRSB3FEC = new TextBox();
            panel.Controls.Add(txtRSB3FEC);
            txtRSB3FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB3FEC", true);
            txtRSB3FEC.Tag = "0,0,RSB3FEC";
            txtRSB4Payload = new TextBox();
            panel.Controls.Add(txtRSB4Payload);
            txtRSB4Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB4Payload", true);
            txtRSB4Payload.Tag = "0,0,RSB4Payload";
            txtRSB4FEC = new TextBox();
            panel.Controls.Add(txtRSB4FEC);
            txtRSB4FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB4FEC", true);
            txtRSB4FEC.Tag = "0,0,RSB4FEC";
            txtRSB5Payload = new TextBox();
            panel.Controls.Add(txtRSB5Payload);
            txtRSB5Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB5Payload", true);
            txtRSB5Payload.Tag = "0,0,RSB5Payload";
            txtRSB5FEC = new TextBox();
            panel.Controls.Add(txtRSB5FEC);
            txtRSB5FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB5FEC", true);
            txtRSB5FEC.Tag = "0,0,RSB5FEC";
            txtRSB6Payload = new TextBox();
            panel.Controls.Add(txtRSB6Payload);
            txtRSB6Payload.DataBindings.Add("Text", dataSetIntruder, "Display.RSB6Payload", true);
            txtRSB6Payload.Tag = "0,0,RSB6Payload";
            txtRSB6FEC = new TextBox();
            panel.Controls.Add(txtRSB6FEC);
            txtRSB6FEC.DataBindings.Add("Text", dataSetIntruder, "Display.RSB6FEC", true);
            txtRSB6FEC.Tag = "0,0,RSB6FEC";
            numAFCA = new NumericEdit();
            panel.Controls.Add(numAFCA);
            numAFCA.DataBindings.Add("Value", dataSetIntruder, "Display.AFCA", true);
            numAFCA.Tag = "0,0,AFCA";
            // the other fields the front end's handlers are written for, each bound to its column of the Display row, a
            // list holding the names TPGEUtility gives its field
            lblMessageRange = Field(new Label(), "Text", "MessageRange");
            // The same IReplyAntenna strings fill all three reply antenna lists, and each list is
            // bound to a column of its own.
            cboReplyAntenna = Combo("MSReplyAntenna", myTools.IReplyAntenna);
            cboWS1RAntenna = Combo("WS1ReplyAntenna", myTools.IReplyAntenna);
            cboWS2RAntenna = Combo("WS2ReplyAntenna", myTools.IReplyAntenna);
            cboSquitterAntenna = Combo("SquitterAntenna", myTools.ISquitterAntenna);
            cboProbability = Combo("Probability", myTools.IProbPattern);
            cboProbabilitySquitter = Combo("ProbabilitySquitter", myTools.IProbPattern);
            txtAirIdentification = Field(new TextBox(), "Text", "Identification");
            cboSL = Combo("SL", myTools.ISL);
            cboRIAQ0 = Combo("RIAQ0", myTools.IRIAQ0);
            cboRIAQ1 = Combo("RIAQ1", myTools.IRIAQ1);
            cboCPR = Combo("CPRFormat", myTools.CPREncoding);
            cboRIDF16 = Combo("RIDF16", myTools.IRIDF16);
            // bound to no column: tagged as a field of no data set (table index -1), its caption its name's last part
            cboReplyQuad = Field(new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbo_ReplyQuad" }, null, "-1,ReplyQuad");
            // The reply quadrant list is filled before its selection is set. SelectedIndex 0 needs
            // IReplyQuadrant to hold at least one string, or setting it throws.
            cboReplyQuad.Items.AddRange(myTools.IReplyQuadrant);
            // This raises SelectedIndexChanged, but the forwarding to
            // EventIReplyQuadOnSelectedIndexChanged is attached later, so nothing reaches the
            // front end during construction.
            cboReplyQuad.SelectedIndex = 0;
            cboWS1RQuadrant = Combo("WS1ReplyQuadrant", myTools.IReplyQuadrant);
            cboWS2RQuadrant = Combo("WS2ReplyQuadrant", myTools.IReplyQuadrant);
            numPowerReply = Num("PowerReply");
            numIWS1 = Num("WS1");
            numIWS2 = Num("WS2");
            numWS1ReplyCriteria1 = Num("WS1ReplyCriteria1");
            numWS2ReplyCriteria1 = Num("WS2ReplyCriteria1");
            numMSReplyCriteria1 = Num("MSReplyCriteria1");
            numReplyCriteria2 = Num("ReplyCriteria2");
            numIdentType = Num("IdentType");
            // Bound through Value. A column value outside the default 0 to 100 range of a
            // NumericUpDown cannot be shown in it.
            nudPosType = Field(new NumericUpDown(), "Value", "PosType");
            nudSurfaceType = Field(new NumericUpDown(), "Value", "SurfaceType");
            numFS = Num("FS");
            numDR = Num("DR");
            numUM = Num("UM");
            numModeAA = Num("ModeAA");
            numModeAB = Num("ModeAB");
            numModeAC = Num("ModeAC");
            numModeAD = Num("ModeAD");
            chkIdentBit = Check("ModeAIdentBit");
            cboMovement = Combo("Movement", myTools.IMovement);
            cboMiscInput = Combo("MiscInput", myTools.MiscInputDO260);
            numMissAltitude = Num("MissAltitude");
            numMissPhase = Num("MissPhase");
            numMissRange = Num("MissRange");
            cboNIC = Combo("NIC", myTools.IUATNIC);
            cboUplinkFB = Combo("UplinkFB", myTools.IUATUplinkFB);
            // The two Switch fields are bound through Value, like swhAC, and raise their events
            // from StateChanged.
            swhAltType = Field(new Switch(), "Value", "AltitudeType");
            swhVVSource = Field(new Switch(), "Value", "VVSource");
            numMSO = Num("MSO");
            // A column default fills only rows created after it is set. The caption given to the
            // FECCalculate column on the next line is therefore in the row the Display property
            // adds to an empty table.
            cmdFECCalculate = Field(new Button() { Text = "FEC Calculator" }, "Text", "FECCalculate");
            // the calculator's idle caption, which its handler writes back
            dataSetIntruder.Tables[(int)eIntruderDataSetTables.Display].Columns[(int)eIDisplayTableCols.FECCalculate].DefaultValue = "FEC Calculator";
            chkUTCFlag = Check("UTCFlag");
            numAddressQ = Num("AddressQ");
            cboTAHType = Combo("TAHType", myTools.IUATTAHType);
            cboAVSize = Combo("AVSize", myTools.IUATAVSize);
            numBearingRate = Num("BearingRate");
            numPosSS = Num("PosSS");
            numPosTime = Num("PosTime");
            numPosSAF = Num("PosSAF");
            numPosNICB = Num("PosNICB");
            numVIFR = Num("VelIFR");
            numVIntent = Num("VelIntent");
            numVNACV = Num("VelNACV");
            numVDBA = Num("VelDBA");
            numVelAT = Num("VelAT");
            numVelHS = Num("VelHS");
            chkAltitudeNoData = Check("AltitudeNoData");
            // Bound to GroundTrackStatus, the column GetHeadingGndTrackStatus reads from the row.
            chkGndTrackStatus = Check("GroundTrackStatus");
            chkPValid = Check("PValid");
            chkADValid = Check("ADValid");
            chkGNSSAvailable = Check("GNSSAvailable");
            // The prefix T on these field names corresponds to Target in their column names. The
            // column name, not the field name, is what TakeFields must receive as a decoded
            // field's name, with spaces removed.
            numTVDSI = Num("TargetVDSI");
            numTBCF = Num("TargetBCF");
            numTACap = Num("TargetACap");
            numTVMI = Num("TargetVMI");
            numTAltitude = Num("TargetAltitude");
            numTHDASI = Num("TargetHDASI");
            chkTAltNoData = Check("TargetAltitudeNoData");
            numTHTA = Num("TargetHeading");
            chkTBPSNoData = Check("TargetBPSNoData");
            chkTHNoData = Check("TargetHeadingNoData");
            numTHTI = Num("TargetTHTI");
            numTHMI = Num("TargetTHMI");
            numTNACP = Num("TargetNACP");
            numTNICB = Num("TargetNICB");
            numTSIL = Num("TargetSIL");
            numTCMC = Num("TargetCMC");
            numTEPS = Num("TargetEPS");
            numTSILS = Num("TargetSILS");
            numTAT = Num("TargetAltitudeType");
            numTBPS = Num("TargetBPS");
            numTSHS = Num("TargetSHS");
            numTMCPMB = Num("TargetMCPMB");
            numTAEG = Num("TargetAEG");
            numTVEG = Num("TargetVEG");
            numTAHM = Num("TargetAHM");
            numTADR = Num("TargetADR");
            numTAPP = Num("TargetAPP");
            numTTOP = Num("TargetTOP");
            numTSubType = Num("TargetSubType");
            numTCPFormat = Num("TCPFormat");
            numSlotId = Num("SlotID");
            numTISBID = Num("TISBID");
            numTLMG = Num("TargetLMG");
            numAOSSLM = Num("AOSSLM");
            numAOSNT = Num("AOSNT");
            numAOSPOA = Num("AOSPOA");
            numAOSCDTI = Num("AOSCDTI");
            numAOSESI = Num("AOSESI");
            numAOSSLL = Num("AOSSLL");
            numAOSARV = Num("AOSARV");
            numAOSB2L = Num("AOSB2L");
            numAOSTS = Num("AOSTS");
            numAOSUAT = Num("AOSUAT");
            numAOSTC = Num("AOSTC");
            numAOSNACV = Num("AOSNACV");
            numAOSADR = Num("AOSADR");
            numAOSNISC = Num("AOSNISC");
            numAOSOM = Num("AOSOM");
            numAOSRA = Num("AOSRA");
            numAOSIDT = Num("AOSIDT");
            numAOSATC = Num("AOSATC");
            numAOSSAF = Num("AOSSAF");
            numAOSSDA = Num("AOSSDA");
            numAOSGPSLAT = Num("AOSGPSLAT");
            numAOSGPSLONG = Num("AOSGPSLONG");
            numAOSNISA = Num("AOSNISA");
            numAOSNISB = Num("AOSNISB");
            numAOSNACP = Num("AOSNACP");
            numVelNACP = Num("VelNACP");
            // numSVDI is bound to a column named SVID, and numVTMHeadType below to VelTrueMag.
            // Data reaches these fields only under those column names.
            numSVDI = Num("SVID");
            numVNICSA = Num("VelNICSA");
            numVSIL = Num("VelSIL");
            numVTMHeadType = Num("VelTrueMag");
            numIdentEC = Num("IdentEC");
            numEPS = Num("EPS");
            numAirSpeed = Num("AirSpeed");
            numAOSBAQ = Num("AOSBAQ");
            numAOSGVA = Num("AOSGVA");
            numAOSSIL = Num("AOSSIL");
            numAOSNICB = Num("AOSNICB");
            numAOSTOH = Num("AOSTOH");
            numAOSHRD = Num("AOSHRD");
            numAOSSILS = Num("AOSSILS");
            numAOSAVSize = Num("AOSAVSIZE");
            numGPSAntennaAxis = Num("GPSAntennaAxis");
            numASARA = Num("ASARA");
            numASRAC = Num("ASRAC");
            numASRAT = Num("ASRAT");
            numASMTE = Num("ASMTE");
            numASTTI = Num("ASTTI");
            numASTID = Num("ASTID");
            // The null property leaves the button unbound, so Field only adds it to the panel and
            // tags it "0,0,ReGenerateDataSet".
            cmdReGenerateDataSet = Field(new Button() { Text = "ReGenerateDataSet" }, null, "ReGenerateDataSet");
            // each field raises the event of the handler its name and tag point at
            numIntruder.AfterChangeValue += (s, e) => EventIntruderOnAfterChangeValue?.Invoke(s, e);
            // Each forwarder reads its event when it is raised, using ?.Invoke. Handlers may
            // therefore be attached after construction, and a field with no handler does nothing.
            // Because all forwarders are attached after the bindings and the initial selection of
            // cboReplyQuad, construction raises none of them.
            cboType.SelectedIndexChanged += (s, e) => EventTypeOnSelectedIndexChanged?.Invoke(s, e);
            numAltitude.AfterChangeValue += (s, e) => EventIAltitudeOnAfterChangeValue?.Invoke(s, e);
            numRange.AfterChangeValue += (s, e) => EventIRangeOnAfterChangeValue?.Invoke(s, e);
            numLatitude.AfterChangeValue += (s, e) => EventILatitudeOnAfterChangeValue?.Invoke(s, e);
            numLongitude.AfterChangeValue += (s, e) => EventILongitudeOnAfterChangeValue?.Invoke(s, e);
            chkOverrideRangeCal.CheckedChanged += (s, e) => EventIOverrideRangeCalcOnCheckedChanged?.Invoke(s, e);
            // Fires on every write of MessageRange through the binding. A handler that writes
            // MessageRange itself raises the event again.
            lblMessageRange.TextChanged += (s, e) => EventMessageRangeOnTextChanged?.Invoke(s, e);
            cboReplyAntenna.SelectedIndexChanged += (s, e) => EventIReplyAntennaOnSelectedIndexChanged?.Invoke(s, e);
            cboWS1RAntenna.SelectedIndexChanged += (s, e) => EventWS1RAntennaOnSelectedIndexChanged?.Invoke(s, e);
            cboWS2RAntenna.SelectedIndexChanged += (s, e) => EventWS2RAntennaOnSelectedIndexChanged?.Invoke(s, e);
            cboSquitterAntenna.SelectedIndexChanged += (s, e) => EventISquitterAntennaOnSelectedIndexChanged?.Invoke(s, e);
            cboTxID.SelectedIndexChanged += (s, e) => EventTxIDOnSelectedIndexChanged?.Invoke(s, e);
            cboProbability.SelectedIndexChanged += (s, e) => EventProbabilityOnSelectedIndexChanged?.Invoke(s, e);
            cboProbabilitySquitter.SelectedIndexChanged += (s, e) => EventProbabilitySquitterOnSelectedIndexChanged?.Invoke(s, e);
            cboVelocityType.SelectedIndexChanged += (s, e) => EventVelocityTypeOnSelectedIndexChanged?.Invoke(s, e);
            txtAirIdentification.TextChanged += (s, e) => EventAirIdentificationOnTextChanged?.Invoke(s, e);
            txtAirIdentification.Validated += (s, e) => EventAirIdentificationOnValidated?.Invoke(s, e);
            txtADSBMsg.TextChanged += (s, e) => EventADSBMsgOnTextChanged?.Invoke(s, e);
            txtADSBMsg.Validated += (s, e) => EventADSBMsgOnValidated?.Invoke(s, e);
            txtFECParity.TextChanged += (s, e) => EventFECParityOnTextChanged?.Invoke(s, e);
            txtFECParity.Validated += (s, e) => EventFECParityOnValidated?.Invoke(s, e);
            cboSL.SelectedIndexChanged += (s, e) => EventSLOnSelectedIndexChanged?.Invoke(s, e);
            cboRIAQ0.SelectedIndexChanged += (s, e) => EventRIAQ0OnSelectedIndexChanged?.Invoke(s, e);
            cboRIAQ1.SelectedIndexChanged += (s, e) => EventRIAQ1OnSelectedIndexChanged?.Invoke(s, e);
            cboCPR.SelectedIndexChanged += (s, e) => EventCPROnSelectedIndexChanged?.Invoke(s, e);
            cboRIDF16.SelectedIndexChanged += (s, e) => EventRIDF16OnSelectedIndexChanged?.Invoke(s, e);
            // cboReplyQuad's choice exists only in the control, since it has no column, so this
            // event is the only place a handler can read it.
            cboReplyQuad.SelectedIndexChanged += (s, e) => EventIReplyQuadOnSelectedIndexChanged?.Invoke(s, e);
            cboWS1RQuadrant.SelectedIndexChanged += (s, e) => EventWS1RQuadrantOnSelectedIndexChanged?.Invoke(s, e);
            cboWS2RQuadrant.SelectedIndexChanged += (s, e) => EventWS2RQuadrantOnSelectedIndexChanged?.Invoke(s, e);
            numPowerSquitter.AfterChangeValue += (s, e) => EventIPowerSquitterOnAfterChangeValue?.Invoke(s, e);
            numPowerReply.AfterChangeValue += (s, e) => EventIPowerReplyOnAfterChangeValue?.Invoke(s, e);
            swhAC.StateChanged += (s, e) => EventIACOnStateChanged?.Invoke(s, e);
            numIWS1.AfterChangeValue += (s, e) => EventIWS1OnAfterChangeValue?.Invoke(s, e);
            numIWS2.AfterChangeValue += (s, e) => EventIWS2OnAfterChangeValue?.Invoke(s, e);
            numWS1ReplyCriteria1.AfterChangeValue += (s, e) => EventWS1ReplyCriteria1OnAfterChangeValue?.Invoke(s, e);
            numWS2ReplyCriteria1.AfterChangeValue += (s, e) => EventWS2ReplyCriteria1OnAfterChangeValue?.Invoke(s, e);
            numMSReplyCriteria1.AfterChangeValue += (s, e) => EventMSReplyCriteria1OnAfterChangeValue?.Invoke(s, e);
            numReplyCriteria2.AfterChangeValue += (s, e) => EventReplyCriteria2OnAfterChangeValue?.Invoke(s, e);
            // The NumericEdit's AfterChangeValue is passed on as EventIdentTypeOnValueChanged.
            numIdentType.AfterChangeValue += (s, e) => EventIdentTypeOnValueChanged?.Invoke(s, e);
            // NumericUpDown raises ValueChanged for every change of Value, including one pushed by
            // the binding.
            nudPosType.ValueChanged += (s, e) => EventPosTypeOnValueChanged?.Invoke(s, e);
            nudSurfaceType.ValueChanged += (s, e) => EventSurfaceTypeOnValueChanged?.Invoke(s, e);
            numDF.AfterChangeValue += (s, e) => EventIDFOnAfterChangeValue?.Invoke(s, e);
            numAFCA.AfterChangeValue += (s, e) => EventIAFCAOnAfterChangeValue?.Invoke(s, e);
            numFS.AfterChangeValue += (s, e) => EventIFSOnAfterChangeValue?.Invoke(s, e);
            numDR.AfterChangeValue += (s, e) => EventIDROnAfterChangeValue?.Invoke(s, e);
            numUM.AfterChangeValue += (s, e) => EventIUMOnAfterChangeValue?.Invoke(s, e);
            numVelocity.AfterChangeValue += (s, e) => EventIVelocityOnAfterChangeValue?.Invoke(s, e);
            numVerticalSpeed.AfterChangeValue += (s, e) => EventIVerticalSpeedOnAfterChangeValue?.Invoke(s, e);
            numTrack.AfterChangeValue += (s, e) => EventITrackOnAfterChangeValue?.Invoke(s, e);
            numModeAA.AfterChangeValue += (s, e) => EventIModeAAOnAfterChangeValue?.Invoke(s, e);
            numModeAB.AfterChangeValue += (s, e) => EventIModeABOnAfterChangeValue?.Invoke(s, e);
            numModeAC.AfterChangeValue += (s, e) => EventIModeACOnAfterChangeValue?.Invoke(s, e);
            numModeAD.AfterChangeValue += (s, e) => EventIModeADOnAfterChangeValue?.Invoke(s, e);
            chkIdentBit.CheckedChanged += (s, e) => EventIModeAIdentBitOnCheckedChanged?.Invoke(s, e);
            cboDO260.SelectedIndexChanged += (s, e) => EventDO260OnSelectedIndexChanged?.Invoke(s, e);
            cboMovement.SelectedIndexChanged += (s, e) => EventMovementOnSelectedIndexChanged?.Invoke(s, e);
            numSpeed.AfterChangeValue += (s, e) => EventSpeedOnAfterChangeValue?.Invoke(s, e);
            cboMiscInput.SelectedIndexChanged += (s, e) => EventMiscInputOnSelectedIndexChanged?.Invoke(s, e);
            numMissAltitude.AfterChangeValue += (s, e) => EventMissAltitudeOnAfterChangeValue?.Invoke(s, e);
            numMissPhase.AfterChangeValue += (s, e) => EventMissPhaseOnAfterChangeValue?.Invoke(s, e);
            numMissRange.AfterChangeValue += (s, e) => EventMissRangeOnAfterChangeValue?.Invoke(s, e);
            cboPayload.SelectedIndexChanged += (s, e) => EventIPayloadOnSelectedIndexChanged?.Invoke(s, e);
            cboAGState.SelectedIndexChanged += (s, e) => EventAGStateOnSelectedIndexChanged?.Invoke(s, e);
            cboNIC.SelectedIndexChanged += (s, e) => EventNICOnSelectedIndexChanged?.Invoke(s, e);
            cboUplinkFB.SelectedIndexChanged += (s, e) => EventUplinkFBOnSelectedIndexChanged?.Invoke(s, e);
            swhAltType.StateChanged += (s, e) => EventIAltTypeOnStateChanged?.Invoke(s, e);
            swhVVSource.StateChanged += (s, e) => EventVVSourceOnStateChanged?.Invoke(s, e);
            numMSO.AfterChangeValue += (s, e) => EventIMSOOnAfterChangeValue?.Invoke(s, e);
            numOffset.AfterChangeValue += (s, e) => EventOffSetOnAfterChangeValue?.Invoke(s, e);
            // Passed on from the button's TextChanged. Writing FECCalculate, for example back to
            // its default caption, raises this event.
            cmdFECCalculate.TextChanged += (s, e) => EventFECCalculateOnTextChanged?.Invoke(s, e);
            chkUTCFlag.CheckedChanged += (s, e) => EventUTCFlagOnCheckedChanged?.Invoke(s, e);
            chkUATOffsetOverride.CheckedChanged += (s, e) => EventUATOffsetOverrideOnCheckedChanged?.Invoke(s, e);
            numAddressQ.AfterChangeValue += (s, e) => EventAddressQOnAfterChangeValue?.Invoke(s, e);
            cboTAHType.SelectedIndexChanged += (s, e) => EventTAHTypeOnSelectedIndexChanged?.Invoke(s, e);
            cboGPSLateral.SelectedIndexChanged += (s, e) => EventGPSLateralOnSelectedIndexChanged?.Invoke(s, e);
            cboGPSLongitudinal.SelectedIndexChanged += (s, e) => EventGPSLongitudinalOnSelectedIndexChanged?.Invoke(s, e);
            cboAVSize.SelectedIndexChanged += (s, e) => EventAVSizeOnSelectedIndexChanged?.Invoke(s, e);
            numBearingRate.AfterChangeValue += (s, e) => EventBearingRateOnAfterChangeValue?.Invoke(s, e);
            numPosSS.AfterChangeValue += (s, e) => EventPosSSOnAfterChangeValue?.Invoke(s, e);
            numPosTime.AfterChangeValue += (s, e) => EventPosTimeOnAfterChangeValue?.Invoke(s, e);
            numPosSAF.AfterChangeValue += (s, e) => EventPosSAFOnAfterChangeValue?.Invoke(s, e);
            numPosNICB.AfterChangeValue += (s, e) => EventPosNICBOnAfterChangeValue?.Invoke(s, e);
            numVIFR.AfterChangeValue += (s, e) => EventVIFROnAfterChangeValue?.Invoke(s, e);
            numVIntent.AfterChangeValue += (s, e) => EventVIntentOnAfterChangeValue?.Invoke(s, e);
            numVNACV.AfterChangeValue += (s, e) => EventVNACVOnAfterChangeValue?.Invoke(s, e);
            numVDBA.AfterChangeValue += (s, e) => EventVDBAOnAfterChangeValue?.Invoke(s, e);
            numVelAT.AfterChangeValue += (s, e) => EventVelATOnAfterChangeValue?.Invoke(s, e);
            numVelHS.AfterChangeValue += (s, e) => EventVelHSOnAfterChangeValue?.Invoke(s, e);
            chkAltitudeNoData.CheckedChanged += (s, e) => EventAltitudeNoDataOnCheckedChanged?.Invoke(s, e);
            chkGrndSpeedNoData.CheckedChanged += (s, e) => EventGrndSpeedNoDataOnCheckedChanged?.Invoke(s, e);
            chkGndTrackStatus.CheckedChanged += (s, e) => EventGndTrackStatusOnCheckedChanged?.Invoke(s, e);
            chkPValid.CheckedChanged += (s, e) => EventPValidOnCheckedChanged?.Invoke(s, e);
            chkADValid.CheckedChanged += (s, e) => EventADValidOnCheckedChanged?.Invoke(s, e);
            chkEWVAvailable.CheckedChanged += (s, e) => EventEWVAvailableOnCheckedChanged?.Invoke(s, e);
            chkNSVAvailable.CheckedChanged += (s, e) => EventNSVAvailableOnCheckedChanged?.Invoke(s, e);
            chkVRAvailable.CheckedChanged += (s, e) => EventVRAvailableOnCheckedChanged?.Invoke(s, e);
            chkGNSSAvailable.CheckedChanged += (s, e) => EventGNSSAvailableOnCheckedChanged?.Invoke(s, e);
            chkAirSAvailable.CheckedChanged += (s, e) => EventAirSAvailableOnCheckedChanged?.Invoke(s, e);
            numTVDSI.AfterChangeValue += (s, e) => EventTVDSIOnAfterChangeValue?.Invoke(s, e);
            numTBCF.AfterChangeValue += (s, e) => EventTBCFOnAfterChangeValue?.Invoke(s, e);
            numTACap.AfterChangeValue += (s, e) => EventTACapOnAfterChangeValue?.Invoke(s, e);
            numTVMI.AfterChangeValue += (s, e) => EventTVMIOnAfterChangeValue?.Invoke(s, e);
            numTAltitude.AfterChangeValue += (s, e) => EventTAltitudeOnAfterChangeValue?.Invoke(s, e);
            numTHDASI.AfterChangeValue += (s, e) => EventTHDASIOnAfterChangeValue?.Invoke(s, e);
            chkTAltNoData.CheckedChanged += (s, e) => EventTAltNoDataOnCheckedChanged?.Invoke(s, e);
            numTHTA.AfterChangeValue += (s, e) => EventTHTAOnAfterChangeValue?.Invoke(s, e);
            chkTBPSNoData.CheckedChanged += (s, e) => EventTBPSNoDataOnCheckedChanged?.Invoke(s, e);
            chkTHNoData.CheckedChanged += (s, e) => EventTHNoDataOnCheckedChanged?.Invoke(s, e);
            numTHTI.AfterChangeValue += (s, e) => EventTHTIOnAfterChangeValue?.Invoke(s, e);
            numTHMI.AfterChangeValue += (s, e) => EventTHMIOnAfterChangeValue?.Invoke(s, e);
            numTNACP.AfterChangeValue += (s, e) => EventTNACPOnAfterChangeValue?.Invoke(s, e);
            numTNICB.AfterChangeValue += (s, e) => EventTNICBOnAfterChangeValue?.Invoke(s, e);
            numTSIL.AfterChangeValue += (s, e) => EventTSILOnAfterChangeValue?.Invoke(s, e);
            numTCMC.AfterChangeValue += (s, e) => EventTCMCOnAfterChangeValue?.Invoke(s, e);
            numTEPS.AfterChangeValue += (s, e) => EventTEPSOnAfterChangeValue?.Invoke(s, e);
            numTSILS.AfterChangeValue += (s, e) => EventTSILSOnAfterChangeValue?.Invoke(s, e);
            numTAT.AfterChangeValue += (s, e) => EventTATOnAfterChangeValue?.Invoke(s, e);
            numTBPS.AfterChangeValue += (s, e) => EventTBPSOnAfterChangeValue?.Invoke(s, e);
            numTSHS.AfterChangeValue += (s, e) => EventTSHSOnAfterChangeValue?.Invoke(s, e);
            numTMCPMB.AfterChangeValue += (s, e) => EventTMCPMBOnAfterChangeValue?.Invoke(s, e);
            numTAEG.AfterChangeValue += (s, e) => EventTAEGOnAfterChangeValue?.Invoke(s, e);
            numTVEG.AfterChangeValue += (s, e) => EventTVEGOnAfterChangeValue?.Invoke(s, e);
            numTAHM.AfterChangeValue += (s, e) => EventTAHMOnAfterChangeValue?.Invoke(s, e);
            numTADR.AfterChangeValue += (s, e) => EventTADROnAfterChangeValue?.Invoke(s, e);
            numTAPP.AfterChangeValue += (s, e) => EventTAPPOnAfterChangeValue?.Invoke(s, e);
            numTTOP.AfterChangeValue += (s, e) => EventTTOPOnAfterChangeValue?.Invoke(s, e);
            numTSubType.AfterChangeValue += (s, e) => EventTSubTypeOnAfterChangeValue?.Invoke(s, e);
            numTCPFormat.AfterChangeValue += (s, e) => EventTCPFormatOnAfterChangeValue?.Invoke(s, e);
            numSlotId.AfterChangeValue += (s, e) => EventSlotIdOnAfterChangeValue?.Invoke(s, e);
            numTISBID.AfterChangeValue += (s, e) => EventTISBIDOnAfterChangeValue?.Invoke(s, e);
            numTLMG.AfterChangeValue += (s, e) => EventTLMGOnAfterChangeValue?.Invoke(s, e);
            numAOSSLM.AfterChangeValue += (s, e) => EventAOSSLMOnAfterChangeValue?.Invoke(s, e);
            numAOSNT.AfterChangeValue += (s, e) => EventAOSNTOnAfterChangeValue?.Invoke(s, e);
            numAOSPOA.AfterChangeValue += (s, e) => EventAOSPOAOnAfterChangeValue?.Invoke(s, e);
            numAOSCDTI.AfterChangeValue += (s, e) => EventAOSCDTIOnAfterChangeValue?.Invoke(s, e);
            numAOSESI.AfterChangeValue += (s, e) => EventAOSESIOnAfterChangeValue?.Invoke(s, e);
            numAOSSLL.AfterChangeValue += (s, e) => EventAOSSLLOnAfterChangeValue?.Invoke(s, e);
            numAOSARV.AfterChangeValue += (s, e) => EventAOSARVOnAfterChangeValue?.Invoke(s, e);
            numAOSB2L.AfterChangeValue += (s, e) => EventAOSB2LOnAfterChangeValue?.Invoke(s, e);
            numAOSTS.AfterChangeValue += (s, e) => EventAOSTSOnAfterChangeValue?.Invoke(s, e);
            numAOSUAT.AfterChangeValue += (s, e) => EventAOSUATOnAfterChangeValue?.Invoke(s, e);
            numAOSTC.AfterChangeValue += (s, e) => EventAOSTCOnAfterChangeValue?.Invoke(s, e);
            numAOSNACV.AfterChangeValue += (s, e) => EventAOSNACVOnAfterChangeValue?.Invoke(s, e);
            numAOSADR.AfterChangeValue += (s, e) => EventAOSADROnAfterChangeValue?.Invoke(s, e);
            numAOSNISC.AfterChangeValue += (s, e) => EventAOSNISCOnAfterChangeValue?.Invoke(s, e);
            numAOSOM.AfterChangeValue += (s, e) => EventAOSOMOnAfterChangeValue?.Invoke(s, e);
            numAOSRA.AfterChangeValue += (s, e) => EventAOSRAOnAfterChangeValue?.Invoke(s, e);
            numAOSIDT.AfterChangeValue += (s, e) => EventAOSIDTOnAfterChangeValue?.Invoke(s, e);
            numAOSATC.AfterChangeValue += (s, e) => EventAOSATCOnAfterChangeValue?.Invoke(s, e);
            numAOSSAF.AfterChangeValue += (s, e) => EventAOSSAFOnAfterChangeValue?.Invoke(s, e);
            numAOSSDA.AfterChangeValue += (s, e) => EventAOSSDAOnAfterChangeValue?.Invoke(s, e);
            numAOSGPSLAT.AfterChangeValue += (s, e) => EventAOSGPSLATOnAfterChangeValue?.Invoke(s, e);
            numAOSGPSLONG.AfterChangeValue += (s, e) => EventAOSGPSLONGOnAfterChangeValue?.Invoke(s, e);
            numAOSNISA.AfterChangeValue += (s, e) => EventAOSNISAOnAfterChangeValue?.Invoke(s, e);
            numAOSNISB.AfterChangeValue += (s, e) => EventAOSNISBOnAfterChangeValue?.Invoke(s, e);
            numAOSNACP.AfterChangeValue += (s, e) => EventAOSNACPOnAfterChangeValue?.Invoke(s, e);
            numVelNACP.AfterChangeValue += (s, e) => EventVelNACPOnAfterChangeValue?.Invoke(s, e);
            numSVDI.AfterChangeValue += (s, e) => EventSVDIOnAfterChangeValue?.Invoke(s, e);
            numVNICSA.AfterChangeValue += (s, e) => EventVNICSAOnAfterChangeValue?.Invoke(s, e);
            numVSIL.AfterChangeValue += (s, e) => EventVSILOnAfterChangeValue?.Invoke(s, e);
            numVTMHeadType.AfterChangeValue += (s, e) => EventVTMHeadTypeOnAfterChangeValue?.Invoke(s, e);
            numIdentEC.AfterChangeValue += (s, e) => EventIdentECOnAfterChangeValue?.Invoke(s, e);
            numEPS.AfterChangeValue += (s, e) => EventEPSOnAfterChangeValue?.Invoke(s, e);
            numAirSpeed.AfterChangeValue += (s, e) => EventAirSpeedOnAfterChangeValue?.Invoke(s, e);
            numAOSBAQ.AfterChangeValue += (s, e) => EventAOSBAQOnAfterChangeValue?.Invoke(s, e);
            numAOSGVA.AfterChangeValue += (s, e) => EventAOSGVAOnAfterChangeValue?.Invoke(s, e);
            numAOSSIL.AfterChangeValue += (s, e) => EventAOSSILOnAfterChangeValue?.Invoke(s, e);
            numAOSNICB.AfterChangeValue += (s, e) => EventAOSNICBOnAfterChangeValue?.Invoke(s, e);
            numAOSTOH.AfterChangeValue += (s, e) => EventAOSTOHOnAfterChangeValue?.Invoke(s, e);
            numAOSHRD.AfterChangeValue += (s, e) => EventAOSHRDOnAfterChangeValue?.Invoke(s, e);
            numAOSSILS.AfterChangeValue += (s, e) => EventAOSSILSOnAfterChangeValue?.Invoke(s, e);
            numAOSAVSize.AfterChangeValue += (s, e) => EventAOSAVSizeOnAfterChangeValue?.Invoke(s, e);
            numGPSAntennaAxis.AfterChangeValue += (s, e) => EventGPSAntennaAxisOnAfterChangeValue?.Invoke(s, e);
            numIMF.AfterChangeValue += (s, e) => EventIMFOnAfterChangeValue?.Invoke(s, e);
            cboPosType.SelectedIndexChanged += (s, e) => EventPosTypeOnSelectedIndexChanged?.Invoke(s, e);
            numASARA.AfterChangeValue += (s, e) => EventASARAOnAfterChangeValue?.Invoke(s, e);
            numASSubType.AfterChangeValue += (s, e) => EventASSubTypeOnAfterChangeValue?.Invoke(s, e);
            numASRAC.AfterChangeValue += (s, e) => EventASRACOnAfterChangeValue?.Invoke(s, e);
            numASRAT.AfterChangeValue += (s, e) => EventASRATOnAfterChangeValue?.Invoke(s, e);
            numASMTE.AfterChangeValue += (s, e) => EventASMTEOnAfterChangeValue?.Invoke(s, e);
            numASTTI.AfterChangeValue += (s, e) => EventASTTIOnAfterChangeValue?.Invoke(s, e);
            numASTID.AfterChangeValue += (s, e) => EventASTIDOnAfterChangeValue?.Invoke(s, e);
            // cboDatasetSize is disabled, so this fires only when the binding changes its
            // selection.
            cboDatasetSize.SelectedIndexChanged += (s, e) => EventUATDatasetSizeOnSelectedIndexChanged?.Invoke(s, e);
            // The regenerate button's Click goes straight to the front end with no row write,
            // since the button has no binding.
            cmdReGenerateDataSet.Click += (s, e) => EventUATReGenerateDataSetOnClick?.Invoke(s, e);
            // These fields share one event. The sender tells the handler which field changed, and
            // the sender's Tag names its column.
            cboMode.SelectedIndexChanged += (s, e) => EventFieldOnValueChanged?.Invoke(s, e);
            // The Mode S address, Phase, Starting At, Stopping At and TCP format edits all pass
            // AfterChangeValue on through EventFieldOnValueChanged.
            foreach (NumericEdit field in new[] { numAA, numPhase, numStart, numStop, numTCPFormat })
                field.AfterChangeValue += (s, e) => EventFieldOnValueChanged?.Invoke(s, e);
            // The Ground, Altitude Report, Reply and Squitter check boxes pass CheckedChanged on
            // through the same shared event.
            foreach (CheckBox field in new[] { chkGround, chkAltitudeReport, chkReply, chkDoSquitter })
                field.CheckedChanged += (s, e) => EventFieldOnValueChanged?.Invoke(s, e);
            // The fields whose handlers write the intruder but not the screen's row (the AC switch, the DO-260, A/G state,
            // payload, movement and TIS-B position lists): the value written there once the handler has run, as the other
            // handlers write theirs, so that the row, refreshed by another field's handler, shows it again.
            swhAC.StateChanged += (s, e) => { if (!LoadingPage) swhAC.DataBindings[0].WriteValue(); };
            // Each of these lists has exactly one binding, so DataBindings[0] is its column. These
            // handlers are added after the forwarders, so they run after the front end's handler,
            // and moving them above the forwarders would write before it. The LoadingPage check
            // stops values that the row pushes into the fields while a page is being filled from
            // being written straight back.
            foreach (ComboBox field in new[] { cboDO260, cboAGState, cboPayload, cboMovement, cboPosType })
                field.SelectedIndexChanged += (s, e) => { if (!LoadingPage) field.DataBindings[0].WriteValue(); };
            // All six payload boxes share the payload events, so a handler tells the block from
            // the sender alone.
            foreach (TextBox payload in new[] { txtRSB1Payload, txtRSB2Payload, txtRSB3Payload, txtRSB4Payload, txtRSB5Payload, txtRSB6Payload })
            {
                // Setting a box's Text from SetGndUplinkMatrixPL raises TextChanged for each block
                // whose text changes. Validated needs focus to leave a box, so it is not raised
                // then.
                payload.TextChanged += (s, e) => EventRSBPayloadOnTextChanged?.Invoke(s, e);
                payload.Validated += (s, e) => EventRSBPayloadOnValidated?.Invoke(s, e);
            }
            // The six FEC boxes share the FEC events in the same way as the payload boxes share
            // theirs.
            foreach (TextBox fec in new[] { txtRSB1FEC, txtRSB2FEC, txtRSB3FEC, txtRSB4FEC, txtRSB5FEC, txtRSB6FEC })
            {
                fec.TextChanged += (s, e) => EventRSBFECOnTextChanged?.Invoke(s, e);
                fec.Validated += (s, e) => EventRSBFECOnValidated?.Invoke(s, e);
            }
            // Called only after every field is in the panel, with the same width that is used for
            // the control's size just below.
            ScreenDataSet.LabelFields(panel, 623);
            // as high as its fields laid out on the width the other screens have
            Size = new Size(623, panel.GetPreferredSize(new Size(623, 0)).Height);
            // The panel is added to the control only after all fields are in it and the control
            // has been sized.
            Controls.Add(panel);

        }

        /// <summary>
        /// A field added to the screen, its property bound to its column of the Display row (none for a field whose
        /// column the row lacks: the reply quadrant, the data set's regenerate button) and tagged with the column, as
        /// the front end's handlers read it.
        /// </summary>
        private T Field<T>(T field, string property, string column) where T : Control
        {
            // The field joins the panel first, so its place in the flow follows the order of the
            // calls. Num("WS1"), for example, adds a NumericEdit, binds its Value to "Display.WS1"
            // and tags it "0,0,WS1".
            panel.Controls.Add(field);
            // A null property skips the binding but not the tag. The button added with Field(...,
            // null, "ReGenerateDataSet") ends up unbound and tagged "0,0,ReGenerateDataSet".
            if (property != null)
                field.DataBindings.Add(property, dataSetIntruder, "Display." + column, true);
            // The tag is written whether or not a binding was made. The column name is passed into
            // it as given.
            field.Tag = "0,0," + column;
            return field;
        }

        /// <summary>
        /// A NumericEdit bound through Value, with its range left as it was created until a
        /// Set…Range call changes it.
        /// </summary>
        private NumericEdit Num(string column) { return Field(new NumericEdit(), "Value", column); }

        /// <summary>
        /// A DropDownList bound through SelectedItem. The user can pick only from the given
        /// strings, so the column receives only those.
        /// </summary>
        private ComboBox Combo(string column, string[] items)
        {
            ComboBox combo = Field(new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList }, "SelectedItem", column);
            // The items are added after the binding is made. A selection pushed later from the row
            // is matched against these strings.
            combo.Items.AddRange(items);
            return combo;
        }

        /// <summary>
        /// The caption is the column name itself, so Check("UTCFlag") shows "UTCFlag" and binds
        /// Checked to that column.
        /// </summary>
        private CheckBox Check(string column) { return Field(new CheckBox() { Text = column }, "Checked", column); }

        public bool CalculatingPosition;
        public bool InitialLoadingPage;
        public bool LoadingFromExternalSource;
        /// <summary>
        /// While true, the write-back handlers added in the constructor for swhAC and the five
        /// lists skip writing to the row. It is set from outside.
        /// </summary>
        public bool LoadingPage;
        public int PositionWaypointsFirstDisplayedScrollingRowIndex;
        public int PositionWaypointsRowIndex;
        public bool RefreshSplitCollectionButtonOptionsInPages;
        public bool SwitchIntruderType;
        public eActionEvent actionEvent = eActionEvent.NoAction;
        public eScenarioType scenarioType;

        /// <summary>
        /// Always the Display table's first row. An empty table first gets one new row, so every
        /// read and write in this class works on the same single row, and column defaults set
        /// before that point fill it.
        /// </summary>
        private DataRow Display
        {
            get
            {
                DataTable table = dataSetIntruder.Tables[(int)eIntruderDataSetTables.Display];
                if (table.Rows.Count == 0)
                    table.Rows.Add(table.NewRow());
                return table.Rows[0];
            }
        }

        /// <summary>
        /// The ground uplink's payload: the six Reed-Solomon blocks' payloads in order.
        /// </summary>
        public string GetGndUplinkMatrixPL()
        {
            // The six blocks are joined with nothing between them. SetGndUplinkMatrixPL on the
            // result restores the same boxes only when the first five are the same length and the
            // last is at least that long, for example 3, 3, 3, 3, 3 and 5 characters.
            return txtRSB1Payload.Text + txtRSB2Payload.Text + txtRSB3Payload.Text + txtRSB4Payload.Text + txtRSB5Payload.Text + txtRSB6Payload.Text;
        }

        /// <summary>
        /// The FEC counterpart of GetGndUplinkMatrixPL. It joins the six FEC boxes in block order
        /// with no separator.
        /// </summary>
        public string GetGndUplinkMatrixFEC()
        {
            return txtRSB1FEC.Text + txtRSB2FEC.Text + txtRSB3FEC.Text + txtRSB4FEC.Text + txtRSB5FEC.Text + txtRSB6FEC.Text;
        }

        /// <summary>
        /// Splits the ground uplink's payload evenly over the six blocks.
        /// </summary>
        public void SetGndUplinkMatrixPL(string payload)
        {
            // The payload goes to the six payload boxes in block order. Each change passes through
            // their bindings to the RSB payload columns and raises the shared payload TextChanged
            // event.
            SplitInBlocks(payload, txtRSB1Payload, txtRSB2Payload, txtRSB3Payload, txtRSB4Payload, txtRSB5Payload, txtRSB6Payload);
        }

        /// <summary>
        /// Splits the FEC string over the six FEC boxes in the same way as the payload is split.
        /// </summary>
        public void SetGndUplinkMatrixFEC(string fec)
        {
            SplitInBlocks(fec, txtRSB1FEC, txtRSB2FEC, txtRSB3FEC, txtRSB4FEC, txtRSB5FEC, txtRSB6FEC);
        }

        /// <summary>
        /// Every block but the last gets an equal share, and the last block takes the remainder. A
        /// null text throws before any box is touched.
        /// </summary>
        private static void SplitInBlocks(string text, params TextBox[] blocks)
        {
            // Integer division, so a 20-character text gives size 3. A text of fewer than six
            // characters gives size 0.
            int size = text.Length / blocks.Length;
            // With size 3 and 20 characters, blocks 1 to 5 take 3 characters each from offsets 0,
            // 3, 6, 9 and 12, and block 6 takes the last 5 from offset 15. With size 0, the first
            // five blocks are emptied and the last block gets the whole text.
            for (int i = 0; i < blocks.Length; i++)
                blocks[i].Text = i < blocks.Length - 1 ? text.Substring(i * size, size) : text.Substring(i * size);
        }

        /// <summary>
        /// Reads GroundTrackStatus from the row, not from chkGndTrackStatus, so it sees a value
        /// only once the binding has written it.
        /// </summary>
        public bool GetHeadingGndTrackStatus()
        {
            object status = Display[(int)eIDisplayTableCols.GroundTrackStatus];
            // DBNull counts as false. Any other value goes through Convert.ToBoolean, so a value
            // that cannot be converted to a bool throws.
            return status != DBNull.Value && Convert.ToBoolean(status);
        }

        /// <summary>
        /// The altitude, velocity and MSO fields take their ranges from the Display row's minimum
        /// and maximum columns.
        /// </summary>
        public void SetAltitudeRange(int mode, byte altitudeType)
        {
            // Uses AltMinRange and AltMaxRange as they stand in the row. Those columns must be
            // written before the call for a new range to take effect.
            SetRange(numAltitude, eIDisplayTableCols.AltMinRange, eIDisplayTableCols.AltMaxRange);
        }

        /// <summary>
        /// Sets two ranges from the row: numVelocity from VelMinRange and VelMaxRange, and
        /// numVerticalSpeed from VSMinRange and VSMaxRange.
        /// </summary>
        public void SetVelocityRange(int velocityType, int mode)
        {
            SetRange(numVelocity, eIDisplayTableCols.VelMinRange, eIDisplayTableCols.VelMaxRange);
            // Each range is set on its own, so a vertical-speed pair that parses is applied even
            // when the velocity pair leaves numVelocity unchanged.
            SetRange(numVerticalSpeed, eIDisplayTableCols.VSMinRange, eIDisplayTableCols.VSMaxRange);
        }

        public void SetMSORange(int testMode, int payload)
        {
            SetRange(numOffset, eIDisplayTableCols.MSOMinRange, eIDisplayTableCols.MSOMaxRange);
        }

        /// <summary>
        /// Changes the edit's range only when both columns parse as numbers. If either is DBNull
        /// (whose text is empty) or not a number, the old range stays. For example, "-1000" and
        /// "50000" give Range(-1000, 50000).
        /// </summary>
        private void SetRange(NumericEdit edit, eIDisplayTableCols min, eIDisplayTableCols max)
        {
            double low, high;
            // double.TryParse uses the current culture, so a value written as text with another
            // decimal separator may fail to parse and leave the range as it was.
            if (double.TryParse(Display[(int)min].ToString(), out low) && double.TryParse(Display[(int)max].ToString(), out high))
                edit.Range = new NationalInstruments.UI.Range(low, high);
        }

        /// <summary>
        /// The data set size of a payload given in hex: its number of bytes.
        /// </summary>
        public void SetDataSetSize(string payload)
        {
            // Spaces are removed, then every two hex digits count as one byte: "0A 1B 2C" becomes
            // six digits, giving 3. An odd digit count rounds down, so 5 digits give 2. A null
            // payload throws. The bound, disabled cboDatasetSize follows the new value.
            Display[(int)eIDisplayTableCols.DataSetSize] = payload.Replace(" ", "").Length / 2;
        }

        /// <summary>
        /// The Mode S address is shown in hex or in octal.
        /// </summary>
        public void SetMSAddressFormatMode(bool hexFormat)
        {
            // Six hex digits cover the 24 bits that UpdateIntruderFromSquitters writes into
            // ModeSAA. Otherwise numAA switches to octal display. The bound value stays the same,
            // and only its display changes.
            numAA.FormatMode = hexFormat ? NumericFormatMode.CreateHexadecimalMode(6, true) : new OctalFormatMode();
        }

        /// <summary>
        /// Takes the downlink format (the first five bits) and, for the formats that carry it
        /// (DF11, DF17, DF18), the address (bits 9 to 32) of a squitter into the intruder.
        /// </summary>
        public void UpdateIntruderFromSquitters(short iNumber, double ownLatitude, double ownLongitude, double ownAltitude, double ownHeading, int maskId, string maskName, byte[] frame, bool cellValueChanged)
        {
            // The address needs bytes 1 to 3, so a frame shorter than four bytes changes nothing,
            // not even DF. A null frame throws.
            if (frame.Length < 4)
                return;
            // Shifting right by 3 keeps the top five bits of the first byte: 0x8D (141) gives 17
            // and 0x5D (93) gives 11.
            int df = frame[0] >> 3;
            // DF is written for every frame of four or more bytes, so a format without an address
            // still updates DF while leaving ModeSAA as it was.
            Display[(int)eIDisplayTableCols.DF] = df;
            // Bytes 1, 2 and 3 are joined high to low into 24 bits. The bytes 0x12, 0x34 and 0x56
            // give 0x123456 (1193046), written to ModeSAA and so shown in numAA.
            if (df == 11 || df == 17 || df == 18)
                Display[(int)eIDisplayTableCols.ModeSAA] = (frame[1] << 16) | (frame[2] << 8) | frame[3];
        }

        /// <summary>
        /// Takes the decoded fields of a UAT message into the Display columns of the same name.
        /// </summary>
        public void UpdateUATTargetFromADSBMessage(DataTable fields, bool cellValueChanged, bool hexFormat, ref string maskData)
        {
            // Each decoded field whose name matches a Display column is copied into the row, and
            // the bound fields follow.
            TakeFields(fields);
        }

        /// <summary>
        /// A ground uplink's decoded fields go into the row by the same name matching as an ADS-B
        /// message's.
        /// </summary>
        public void UpdateUATTargetFromGUplinkMessage(DataTable fields, bool cellValueChanged)
        {
            // The same copy as for ADS-B messages. Ground uplink fields whose names match no
            // column are dropped.
            TakeFields(fields);
        }

        /// <summary>
        /// Each row of fields must have FieldName and Value columns, or the first lookup throws. A
        /// row whose name matches no Display column is skipped without notice, and the remaining
        /// rows are still taken.
        /// </summary>
        private void TakeFields(DataTable fields)
        {
            foreach (DataRow field in fields.Rows)
            {
                // Spaces are removed from the name, so "Air Speed" lands in the AirSpeed column
                // bound to numAirSpeed. A DBNull name becomes empty and matches nothing.
                string name = field["FieldName"].ToString().Replace(" ", "");
                // The column lookup ignores letter case. A value the column's type cannot take
                // throws on the write and stops the loop part way, leaving the earlier fields
                // already written.
                if (Display.Table.Columns.Contains(name))
                    Display[name] = field["Value"];
            }
        }
    }
}
