/*
 * Creates the transponder test screens and connects each one's custom events to handler methods of
 * this form, so that user actions on those controls run form code. The screens are the versions
 * main screen, the transmit screen, the double-interrogation screen and the SDX screen, which also
 * carries an embedded scope. Each Initialize method stores a newly constructed control in a form
 * field and then subscribes handlers to it. The transmit, double-interrogation and SDX
 * initializers end by passing the new control's child collection to SetEnterEventHandle.
 * PutVersionsDataGridSotfwareUpdate copies version values from myVersions into fixed rows of the
 * firmware grid.
 */
using System.Windows.Forms;
using System.ServiceModel;
using System.Media;
using System.Windows.Forms.VisualStyles;
using System.Timers;
using Microsoft.Win32;
using System.Security;


using System.Runtime.CompilerServices;

using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Holds the interrogation field set for the transmit screen. It is created by
        /// InitializeTPGEXPDRTxIntrFieldsScreenControlEvents with no event wiring, and stays null
        /// until that method runs.
        /// </summary>
        public AlvaLor.TPGETCASTxFields tpgeXPDRTxIntrFields;
        /// <summary>
        /// Holds the reply field set. It has the same type as the interrogation field set but is
        /// created as a separate instance by its own initializer, so the two never share one
        /// object.
        /// </summary>
        public AlvaLor.TPGETCASTxFields tpgeXPDRTxReplyFields;

        /// <summary>
        /// Holds the double-interrogation screen. InitializeTPGEXPDRDBLInterrControlEvents assigns
        /// it and attaches its handlers.
        /// </summary>
        public AlvaLor.TPGEXPDRDBLInterr tpgeXPDRDBLInterr;
        /// <summary>
        /// Holds the field set used alongside the double-interrogation screen.
        /// InitializeTPGEXPDRDBLIntrFieldsScreenControlEvents assigns it, and that method attaches
        /// no handlers.
        /// </summary>
        public AlvaLor.TPGETCASTxFields tpgeXPDRBDLIntrFields;


        /// <summary>
        /// PutVersionsDataGridSotfwareUpdate: puts versions to DataGrid SotfwareUpdate die to the updates on it.
        /// </summary>
        private void PutVersionsDataGridSotfwareUpdate()
        {
            // Writes each version into column 1 of a fixed row. Rows 0 to 8 take the FPGA, switch
            // and chamber values, and rows 9 and 10 take the transmit and receive DSP values. The
            // grid must already have at least 11 rows and 2 cells per row, because an index past
            // the row or cell collection throws. tpgeswprogScreen must be constructed before this
            // runs.
            tpgeswprogScreen.dgdFirmWare.Rows[10].Cells[1].Value = myVersions.RxDSP;
            tpgeswprogScreen.dgdFirmWare.Rows[9].Cells[1].Value  = myVersions.TxDSP;
            tpgeswprogScreen.dgdFirmWare.Rows[0].Cells[1].Value  = myVersions.RxFPGA;
            tpgeswprogScreen.dgdFirmWare.Rows[1].Cells[1].Value  = myVersions.TxFPGA;
            tpgeswprogScreen.dgdFirmWare.Rows[2].Cells[1].Value  = myVersions.RxMod1FPGA;
            tpgeswprogScreen.dgdFirmWare.Rows[3].Cells[1].Value  = myVersions.RxMod2FPGA;
            tpgeswprogScreen.dgdFirmWare.Rows[4].Cells[1].Value  = myVersions.TxMod1FPGA;
            tpgeswprogScreen.dgdFirmWare.Rows[5].Cells[1].Value  = myVersions.TxMod2FPGA;
            tpgeswprogScreen.dgdFirmWare.Rows[6].Cells[1].Value  = myVersions.TxMod3FPGA;
            tpgeswprogScreen.dgdFirmWare.Rows[7].Cells[1].Value  = myVersions.Switch;
            tpgeswprogScreen.dgdFirmWare.Rows[8].Cells[1].Value  = myVersions.Chamber;
        }
        
        /// <summary>
        /// InitializeMainScreen: initializes TPGEVersions main screen control
        /// </summary>
        private void InitializeMainScreen()
        {
            // Each call builds a new versions screen and replaces whatever mainScreen held before.
            // The four subscriptions below attach to this new object only. An earlier instance
            // keeps its own handlers for as long as it is referenced. Nothing here adds the screen
            // to a form or container.
            mainScreen = new AlvaLor.EVMENIAVersions();
            mainScreen.EventRefreshVersionsOnClick += new AlvaLor.cmdRefresh_OnClick(HandleEventRefreshVersionsOnClick);
            mainScreen.EventOEMSelectOnSelectedIndexChanged += new AlvaLor.cboSetupOEM_OnSelectedIndexChanged(HandleEventMainOEMSelectOnSelectedIndexChanged);
            mainScreen.EventSupportOnCheckedChanged += new AlvaLor.chkSupport_OnCheckedChanged(HandleEventSupportOnCheckedChanged);
            mainScreen.EventTPCIPEntriesOnCheckedChanged += new AlvaLor.chkTPCIPEntries_OnCheckedChanged(HandleEventTPCIPEntriesOnCheckedChanged);
        }

        /// <summary>
        /// The transponder main control is only constructed here. No events are subscribed, so none
        /// of its actions reach form handlers through this method.
        /// </summary>
        private void InitializeTPGETransponderMainControlEvents()
        {
            tpgeTransponder = new AlvaLor.TPGETransponder();
        }
               
        private void InitializeTPGEXPDRTxControlEvents()
        {
            // Unlike the double-interrogation screen, the transmit screen is constructed with
            // frmTMain.myContainer. That member is reached through the type name, so it is static
            // and shared by every frmTMain instance.
            tpgeXPDRTx = new AlvaLor.TPGEXPDRTx(frmTMain.myContainer);
            
            // tpgeXPDRTx was just replaced by a new object, so each += below adds exactly one
            // subscription to that fresh instance. Calling this method again attaches handlers to
            // another new control rather than stacking duplicates on the same one.
            tpgeXPDRTx.EventXPDRTxDefaultOnTextChanged += new AlvaLor.cmdXPDRTxDefault_OnTextChanged(HandleEventXPDRTxDefaultOnTextChanged);                 
            tpgeXPDRTx.EventXPDRTxModeOnSelectedIndexChanged += new AlvaLor.cboXPDRTxMode_OnSelectedIndexChanged(HandleEventXPDRTxModeOnSelectedIndexChanged);
            tpgeXPDRTx.EventXPDRTxPowerOnAfterChangeValue += new AlvaLor.numXPDRTxPower_OnAfterChangeValue(HandleEventXPDRTxPowerOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPRFOnAfterChangeValue += new AlvaLor.numXPDRTxPRF_OnAfterChangeValue(HandleEventXPDRTxPRFOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPSP1P2OnAfterChangeValue += new AlvaLor.numXPDRTxPSP1P2_OnAfterChangeValue(HandleEventXPDRTxPSP1P2OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPSP1P3OnAfterChangeValue += new AlvaLor.numXPDRTxPSP1P3_OnAfterChangeValue(HandleEventXPDRTxPSP1P3OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPSP3P4OnAfterChangeValue += new AlvaLor.numXPDRTxPSP3P4_OnAfterChangeValue(HandleEventXPDRTxPSP3P4OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPWP1OnAfterChangeValue += new AlvaLor.numXPDRTxPWP1_OnAfterChangeValue(HandleEventXPDRTxPWP1OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPWP2OnAfterChangeValue += new AlvaLor.numXPDRTxPWP2_OnAfterChangeValue(HandleEventXPDRTxPWP2OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPWP3OnAfterChangeValue += new AlvaLor.numXPDRTxPWP3_OnAfterChangeValue(HandleEventXPDRTxPWP3OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxPWP4OnAfterChangeValue += new AlvaLor.numXPDRTxPWP4_OnAfterChangeValue(HandleEventXPDRTxPWP4OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxSLSOnStateChanged += new AlvaLor.swhXPDRTxSLS_OnStateChanged(HandleEventXPDRTxSLSOnStateChanged);
            tpgeXPDRTx.EventXPDRTxSLSPwrDevOnAfterChangeValue += new AlvaLor.numXPDRTxSLSPwrDev_OnAfterChangeValue(HandleEventXPDRTxSLSPwrDevOnAfterChangeValue);  
            tpgeXPDRTx.EventXPDRTxSuppressionOnStateChanged += new AlvaLor.swhXPDRTxSuppression_OnStateChanged(HandleEventXPDRTxSuppressionOnStateChanged);
            tpgeXPDRTx.EventXPDRTxTBPwrDevOnAfterChangeValue += new AlvaLor.numXPDRTxTBPwrDev_OnAfterChangeValue(HandleEventXPDRTxTBPwrDevOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxTBTimeOnAfterChangeValue += new AlvaLor.numXPDRTxTBTime_OnAfterChangeValue(HandleEventXPDRTxTBTimeOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRP4PwrDevOnAfterChangeValue += new AlvaLor.numP4PwrDev_OnAfterChangeValue(HandleEventXPDRP4PwrDevOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTxMasksOnSelectedIndexChanged += new AlvaLor.cboXPDRTxMasks_OnSelectedIndexChanged(HandleEventXPDRTxMasksOnSelectedIndexChanged);
            tpgeXPDRTx.EventXPDRTxAAIntOnAfterChangeValue += new AlvaLor.numXPDRTxAAInt_OnAfterChangeValue(HandleEventXPDRTxAAIntOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRReplyOnCellDoubleClick += new AlvaLor.dgdXPDRReply_OnCellDoubleClick(HandleEventXPDRReplyOnCellDoubleClick);
            // The interrogation grid's cell-value event and the reply grid's double-click event
            // (the line above) are routed to separate handlers. Edits and double-clicks therefore
            // run different form code.
            tpgeXPDRTx.EventXPDRIntrGridOnCellValueChanged += new AlvaLor.dgdInterrogation_OnCellValueChanged(HandleEventXPDRIntrGridOnCellValueChanged);
            tpgeXPDRTx.EventXPDRPulseLevelOnSelectedIndexChanged += new AlvaLor.cboPulseLevel_SelectedIndexChanged(HandleEventXPDRPulseLevelOnSelectedIndexChanged);
            tpgeXPDRTx.EventXPDRPulseLevelOnAfterChangeValue += new AlvaLor.numPulseLevel_AfterChangeValue(HandleEventXPDRPulseLevelOnAfterChangeValue);
            // The percent-reply timer's elapsed event is handled by the form like any control
            // event. Any work it does is driven by that timer rather than by a user action.
            tpgeXPDRTx.EventXPDRPercentReplyTimerOnElapsed += new AlvaLor.PercentReplyTimer_OnElapsed(HandleEventXPDRPercentReplyTimerOnElapsed);
            tpgeXPDRTx.EventXPDRTxLoadOnTextChanged += new AlvaLor.cmdXPDRTxLoad_OnTextChanged(HandleEventXPDRTxLoadOnTextChanged);
            tpgeXPDRTx.EventXPDRTxSaveOnTextChanged += new AlvaLor.cmdXPDRTxSave_OnTextChanged(HandleEventXPDRTxSaveOnTextChanged);
            tpgeXPDRTx.EventXPDRTXCaptureOnCheckedChanged  += new AlvaLor.chkXPDRTXCapture_OnCheckedChanged(HandleEventXPDRTXCaptureOnCheckedChanged);
            tpgeXPDRTx.EventXPDRTXBDSOnAfterChangeValue += new AlvaLor.numXPDRTxBDS_OnAfterChangeValue(HandleEventXPDRTXBDSOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTXElemEnhaOnCheckedChanged += new AlvaLor.chkXPDRTXElemEnha_OnCheckedChanged(HandleEventXPDRTXElemEnhaOnCheckedChanged);
            tpgeXPDRTx.EventXPDRIISOnAfterChangeValue += new AlvaLor.numIIS_OnAfterChangeValue(HandleEventXPDRIISOnAfterChangeValue);  
            tpgeXPDRTx.EventXPDRSyncOnStateChanged += new AlvaLor.swhXPDRSync_OnStateChanged(HandleEventXPDRSyncOnStateChanged);
            tpgeXPDRTx.EventXPDRPulseOnAfterChangeValue += new AlvaLor.numXPDRPulse_OnAfterChangeValue(HandleEventXPDRPulseOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTXPSP1P5OnAfterChangeValue += new AlvaLor.numXPDRTXPSP5_OnAfterChangeValue(HandleEventXPDRTXPSP1P5OnAfterChangeValue);
            tpgeXPDRTx.EventXPDRInterfP2OnCheckedChanged += new AlvaLor.chkXPDRInterfP2_OnCheckedChanged(HandleEventXPDRInterfP2OnCheckedChanged);
            tpgeXPDRTx.EventXPDRFrequencyOnAfterChangeValue += new AlvaLor.numXPDRFreq_onAfterChangeValue(HandleEventXPDRFrequencyOnAfterChangeValue);
            tpgeXPDRTx.EventXPDRTabPagePulseOnSelectedIndexChanged += new AlvaLor.tabXPDRPulse_OnSelectedIndexChanged(HandleEventXPDRTabPagePulseOnSelectedIndexChanged);

            // Runs last and reads tpgeXPDRTx.Controls, so it must follow the assignment above; on
            // a null field this access would throw. It receives only the transmit control's own
            // child collection.
            SetEnterEventHandle(tpgeXPDRTx.Controls);
        }
        
        private void InitializeTPGEXPDRTxIntrFieldsScreenControlEvents()
        {
            // Takes no arguments and subscribes no events. Only the instance is needed.
            tpgeXPDRTxIntrFields = new AlvaLor.TPGETCASTxFields();
        }
        private void InitializeTPGEXPDRTxReplyFieldsScreenControlEvents()
        {
            // Same construction as the interrogation field set, stored in a different field so
            // that reply and interrogation data stay in separate objects.
            tpgeXPDRTxReplyFields = new AlvaLor.TPGETCASTxFields();
        }
        
        private void InitializeTPGEXPDRDBLInterrControlEvents()
        {
            // This constructor takes no container argument, unlike the transmit and SDX screens.
            // The subscriptions that follow attach to this new instance only.
            tpgeXPDRDBLInterr = new AlvaLor.TPGEXPDRDBLInterr();
            tpgeXPDRDBLInterr.EventXPDRDBLInterrLoadOnTextChanged += new AlvaLor.cmdXPDRDBLInterrLoad_OnTextChanged(HandleEventXPDRDBLInterrLoadOnTextChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrModeOnSelectedIndexChanged += new AlvaLor.cboXPDRDBLInterrMode_OnSelectedIndexChanged(HandleEventXPDRDBLInterrModeOnSelectedIndexChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrPowerOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrPower_OnAfterChangeValue(HandleEventXPDRDBLInterrPowerOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrPRFOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrPRF_OnAfterChangeValue(HandleEventXPDRDBLInterrPRFOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrPulseOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrPulse_OnAfterChangeValue(HandleEventXPDRDBLInterrPulseOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrSaveOnTextChanged += new AlvaLor.cmdXPDRDBLInterrSave_OnTextChanged(HandleEventXPDRDBLInterrSaveOnTextChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrSyncOnCheckedChanged += new AlvaLor.chkXPDRDBLInterrSync_OnCheckedChanged(HandleEventXPDRDBLInterrSyncOnCheckedChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrAAIntOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrAAInt_OnAfterChangeValue(HandleEventXPDRDBLInterrAAIntOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrBDSOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrBDS_OnAfterChangeValue(HandleEventXPDRDBLInterrBDSOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrElemEnhaOnCheckedChanged += new AlvaLor.chkXPDRDBLInterrElemEnha_OnCheckedChanged(HandleEventXPDRDBLInterrElemEnhaOnCheckedChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrIISOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrIIS_OnAfterChangeValue(HandleEventXPDRDBLInterrIISOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrMaskOnSelectedIndexChanged += new AlvaLor.cboXPDRDBLInterrMasks_OnSelectedIndexChanged(HandleEventXPDRDBLInterrMaskOnSelectedIndexChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrCaptureOnCheckedChanged += new AlvaLor.chkXPDRDBLInterrCapture_OnCheckedChanged(HandleEventXPDRDBLInterrCaptureOnCheckedChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrDelayOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrDelay_OnAfterChangeValue(HandleEventXPDRDBLInterrDelayOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrDBLSpacingOnAfterChangeValue += new AlvaLor.numXPDRDBLInterrDBLSpacing_OnAfterChangeValue(HandleEventXPDRDBLInterrDBLSpacingOnAfterChangeValue);
            // A row-enter subscription on the transmitter grid, so the handler runs whenever the
            // current row changes, not only when a value is edited. The cell-value subscription on
            // the same grid is attached separately further down.
            tpgeXPDRDBLInterr.EventXPDRDBLInterrTransmitterOnRowEnter += new AlvaLor.dgdXPDRDBLInterrTransmitter_OnRowEnter(HandleEventXPDRDBLInterrTransmitterOnRowEnter);
            tpgeXPDRDBLInterr.EventXPDRDBLInterlacedOnCheckedChanged += new AlvaLor.chkXPDRDBLInterlaced_OnCheckedChanged(HandleEventXPDRDBLInterlacedOnCheckedChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLIRatioOnAfterChangeValue += new AlvaLor.numXPDRDBLIRatio_OnAfterChangeValue(HandleEventXPDRDBLIRatioOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLFreqOnAfterChangeValue += new AlvaLor.numXPDRDBLFreq_OnAfterChangeValue(HandleEventXPDRDBLFreqOnAfterChangeValue);
            tpgeXPDRDBLInterr.EventXPDRDBLTransmitterOnCellValueChanged += new AlvaLor.dgdXPDRDBLTransmitter_OnCellValueChanged(HandleEventXPDRDBLTransmitterOnCellValueChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrSynchronizedOnCheckedChanged += new AlvaLor.chkXPDRDBLSynchronized_OnCheckedChanged(HandleEventXPDRDBLInterrSynchronizedOnCheckedChanged);
            tpgeXPDRDBLInterr.EventXPDRDBLInterrPModeOnSelectedIndexChanged += new AlvaLor.cboXPDRDBLInterrPMode_OnSelectedIndexChanged(HandleEventXPDRDBLInterrPModeOnSelectedIndexChanged);

            // As with the transmit screen, this must follow the construction above, since it reads
            // the new control's Controls collection.
            SetEnterEventHandle(tpgeXPDRDBLInterr.Controls);
        }
        private void InitializeTPGEXPDRDBLIntrFieldsScreenControlEvents()
        {
            // A plain construction of the shared field type, stored in the field named with BDL.
            // It subscribes no events.
            tpgeXPDRBDLIntrFields = new AlvaLor.TPGETCASTxFields();
        }

        private void InitializeTPGEXPDRSDXControlEvents()
        {
            // The SDX screen comes from the CYVIDOR namespace and, like the transmit screen,
            // receives the static frmTMain.myContainer. Every subscription in the rest of this
            // method, including those reached through measScope, attaches to this new instance.
            tpgeXPDRSDX = new CYVIDOR.TPGEXPDRSDX(frmTMain.myContainer);            
            tpgeXPDRSDX.EventSDXInterrTypeOnSelectedIndexChanged += new CYVIDOR.cboSDXInterrType_OnSelectedIndexChanged(HandleEventSDXInterrTypeOnSelectedIndexChanged);
            tpgeXPDRSDX.EventSDXTestModeOnSelectedIndexChanged += new CYVIDOR.cboSDXTestMode_OnSelectedIndexChanged(HandleEventSDXTestModeOnSelectedIndexChanged);
            tpgeXPDRSDX.EventSDXTriggerOnSelectedIndexChanged += new CYVIDOR.cboSDXTrigger_OnSelectedIndexChanged(HandleEventSDXTriggerOnSelectedIndexChanged);
            tpgeXPDRSDX.EventSDXAAOnAfterChangeValue += new CYVIDOR.numSDXAA_OnAfterChangeValue(HandleEventSDXAAOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXPortOnSelectedIndexChanged += new CYVIDOR.cboSDXPort_OnSelectedIndexChanged(HandleEventSDXPortOnSelectedIndexChanged);
            tpgeXPDRSDX.EventSDXPulseCharOnSelectedIndexChanged += new CYVIDOR.cboSDXPulseChar_OnSelectedIndexChanged(HandleEventSDXPulseCharOnSelectedIndexChanged);
            tpgeXPDRSDX.EventSDXQuadOnSelectedIndexChanged += new CYVIDOR.cboSDXQuad_OnSelectedIndexChanged(HandleEventSDXQuadOnSelectedIndexChanged);
            tpgeXPDRSDX.EventSDXTopBottomOnStateChanged += new CYVIDOR.swSDXTopBottom_OnStateChanged(HandleEventSDXTopBottomOnStateChanged);
            tpgeXPDRSDX.EventSDXTriggerLevelOnAfterChangeValue += new CYVIDOR.numSDXtriggerLevel_OnAfterChangeValue(HandleEventSDXTriggerLevelOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXWSOnAfterChangeValue += new CYVIDOR.numSDXWS_OnAfterChangeValue(HandleEventSDXWSOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXSPROnAfterChangeValue += new CYVIDOR.numSDXSPR_OnAfterChangeValue(HandleEventSDXSPROnAfterChangeValue);
            // SPR has two subscriptions: one for value changes (the line above) and one for
            // visibility changes. The form therefore runs code both when the value is edited and
            // when the control is shown or hidden.
            tpgeXPDRSDX.EventSDXSPROnVisibleChanged += new CYVIDOR.numSDXSPR_OnVisibleChanged(HandleEventSDXSPROnVisibleChanged);
            tpgeXPDRSDX.EventSDXStartStopOnCheckedChanged += new CYVIDOR.chkSDXStartStop_OnCheckedChanged(HandleEventSDXStartStopOnCheckedChanged);
            tpgeXPDRSDX.EventSDXCaptureOnCheckedChanged += new CYVIDOR.chkSDXCapture_OnCheckedChanged(HandleEventSDXCaptureOnCheckedChanged);
            tpgeXPDRSDX.EventSDXPRFOnAfterChangeValue += new CYVIDOR.numSDXPRF_OnAfterChangeValue(HandleEventSDXPRFOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXReplyOnCellDoubleClick += new CYVIDOR.dgdSDXReply_OnCellDoubleClick(HandleEventSDXReplyOnCellDoubleClick);
            tpgeXPDRSDX.EventSDXLoadOnTextChanged += new CYVIDOR.cmdSDXLoad_OnTextChanged(HandleEventSDXLoadOnTextChanged);
            tpgeXPDRSDX.EventSDXSaveOnTextChanged += new CYVIDOR.cmdSDXSave_OnTextChanged(HandleEventSDXSaveOnTextChanged);
            tpgeXPDRSDX.EventSDXDefaultOnTextChanged += new CYVIDOR.cmdSDXDefault_OnTextChanged(HandleEventSDXDefaultOnTextChanged);
            tpgeXPDRSDX.EventSDXInterferenceOnCheckedChanged += new CYVIDOR.chkSDXInterference_OnCheckedChanged(HandleEventSDXInterferenceOnCheckedChanged);
            tpgeXPDRSDX.EventSDXBurstOnCheckedChanged += new CYVIDOR.chkSDXBurst_OnCheckedChanged(HandleEventSDXBurstOnCheckedChanged);
            tpgeXPDRSDX.EventSDXIPerBurstOnAfterChangeValue += new CYVIDOR.numSDXIPerBurst_OnAfterChangeValue(HandleEventSDXIPerBurstOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXBurstSpacingOnAfterChangeValue += new CYVIDOR.numSDXBurstSpacing_OnAfterChangeValue(HandleEventSDXBurstSpacingOnAfterChangeValue); 
            tpgeXPDRSDX.EventSDXBurstStartOnStateChanged += new CYVIDOR.swhSDXBurst_OnStateChanged(HandleEventSDXBurstStartOnStateChanged);
            tpgeXPDRSDX.EventSDXFreqOnAfterChangeValue  += new CYVIDOR.numSDXFreq_OnAfterChangeValue(HandleEventSDXFreqOnAfterChangeValue);
            // The retransmission event uses a delegate type without the control-and-event naming
            // pattern of the others, so its handler signature follows CYVIDOR.ReTransmission.
            tpgeXPDRSDX.EventReTransmission += new CYVIDOR.ReTransmission(HandleEventReTransmission);
            tpgeXPDRSDX.EventSDXDoubleOnCheckedChanged += new CYVIDOR.chkSDXDouble_OnCheckedChanged(HandleEventSDXDoubleOnCheckedChanged);
            tpgeXPDRSDX.EventSDXSuppressionOutOnCheckedChanged += new CYVIDOR.chkSuppressionOut_OnCheckedChanged(HandleEventSDXSuppressionOutOnCheckedChanged);
            tpgeXPDRSDX.EventSDXBurstOnInteractionModeChanged += new CYVIDOR.swhSDXBurst_OnInteractionModeChanged(HandleEventSDXBurstOnInteractionModeChanged);
            tpgeXPDRSDX.EventSDXPowerOnAfterChangeValue += new CYVIDOR.numPower_OnAfterChangeValue(HandleEventSDXPowerOnAfterChangeValue);
            // Subscribes the form's handler to the periodic rate-data event exposed by the SDX
            // screen. The delegate type's name marks it as a DoWork event.
            tpgeXPDRSDX.EventSDXPeriodicGetRateDataOnDoWork += new CYVIDOR.backSDXRateData_OnDoWork(HandleEventSDXPeriodicGetRateDataOnDoWork);
            tpgeXPDRSDX.EventSDXSuppresionPercOnAfterChangeValue += new CYVIDOR.numSuppresionPerc_OnAfterChangeValue(HandleEventSDXSuppresionPercOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXScopeTriggerOnCheckedChanged += new CYVIDOR.chkSDXScopeTrigger_OnCheckedChanged(HandleEventSDXScopeTriggerOnCheckedChanged);
            tpgeXPDRSDX.EventSDXInterrScopeOffsetOnAfterChangeValue += new CYVIDOR.numSDXInterrScopeOffset_OnAfterChangeValue(HandleEventSDXInterrScopeOffsetOnAfterChangeValue);

            // Cable-loss values for top and bottom, and bottom power, each have their own event
            // and handler. Changing one setting runs only that setting's handler.
            tpgeXPDRSDX.EventSDXCablosOnAfterChangeValue += new CYVIDOR.numCablos_OnAfterChangeValue(HandleEventSDXCablosOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXCablosBottomOnAfterChangeValue += new CYVIDOR.numCablosBottom_OnAfterChangeValue(HandleEventSDXCablosBottomOnAfterChangeValue);
            tpgeXPDRSDX.EventSDXPwrBottomOnAfterChangeValue += new CYVIDOR.numSDXPwrBottom_OnAfterChangeValue(HandleEventSDXPwrBottomOnAfterChangeValue);

            // new scope            
            tpgeXPDRSDX.measScope.scope_measurement_switched += new uctrlScope.rtcaScope.switchChanged(HandleScopeMeasurementSwitched);
            // measScope is read through the SDX control, so these subscriptions rely on the SDX
            // constructor having created it; a null measScope would throw here. The two
            // channel-enable events share the chkBoxChanged delegate type but go to separate
            // handlers.
            tpgeXPDRSDX.measScope.enabledCh1 += new uctrlScope.rtcaScope.chkBoxChanged(HandleEnabledCh1);
            tpgeXPDRSDX.measScope.enabledCh2 += new uctrlScope.rtcaScope.chkBoxChanged(HandleEnabledCh2);
           
            // Trigger source, channel 1 source and channel 2 source all use the comboSelectionMade
            // delegate type. Each is wired to its own handler, so the form can tell which selector
            // changed.
            tpgeXPDRSDX.measScope.sourceSelectedTrig += new uctrlScope.rtcaScope.comboSelectionMade(HandleSourceSelectedTrig);
            tpgeXPDRSDX.measScope.sourceSelectedCh1 += new uctrlScope.rtcaScope.comboSelectionMade(HandleSourceSelectedCh1);
            tpgeXPDRSDX.measScope.sourceSelectedCh2 += new uctrlScope.rtcaScope.comboSelectionMade(HandleSourceSelectedCh2);
            // The switchChanged delegate type is shared by four scope switches: measurement,
            // normal/single, rising/falling and top/bottom. Each switch gets its own handler
            // method.
            tpgeXPDRSDX.measScope.normal_single_switched += new uctrlScope.rtcaScope.switchChanged(HandleNormalSingleSwitched);
            tpgeXPDRSDX.measScope.rising_falling_switched += new uctrlScope.rtcaScope.switchChanged(HandleRisingFallingSwitched);
            
            // The sample-frequency event is named ssmpleFreqChanged on the scope control, and the
            // subscription must use that exact member name.
            tpgeXPDRSDX.measScope.ssmpleFreqChanged += new uctrlScope.rtcaScope.knobChanged(HandleSsmpleFreqChanged);
            tpgeXPDRSDX.measScope.Top_Bottom_switched += new uctrlScope.rtcaScope.switchChanged(HandleTopBottomSwitched);
            tpgeXPDRSDX.measScope.trigLevelChanged += new uctrlScope.rtcaScope.sliderChanged(HandleTrigLevelChanged);
            // Single shot and the block-count change (further down) both use the buttonPushed
            // delegate type. The block-count event is routed to HandleEventSetNumberBlocks.
            tpgeXPDRSDX.measScope.single_shot += new uctrlScope.rtcaScope.buttonPushed(HandleSingleShot);
            tpgeXPDRSDX.measScope.EventTriggerOnTextChanged += new uctrlScope.rtcaScope.cmdTrigger_OnTextChanged(HandleEventTriggerOnTextChanged);
            tpgeXPDRSDX.measScope.EventClearCh2OnTextChanged += new uctrlScope.rtcaScope.cmdClearCh2_OnTextChanged(HandleEventClearCh2OnTextChanged);
            tpgeXPDRSDX.measScope.EventClearCh1OnTextChanged += new uctrlScope.rtcaScope.cmdClearCh1_OnTextChanged(HandleEventClearCh1OnTextChanged);

            tpgeXPDRSDX.measScope.EventSignalTestOnCheckedChanged += new uctrlScope.rtcaScope.chkSignalTest_OnCheckedChanged(HandleEventSignalTestOnCheckedChanged);
            tpgeXPDRSDX.measScope.EventSyncModeOnStateChanged += new uctrlScope.rtcaScope.syncMode_OnStateChanged(HandleEventSyncModeOnStateChanged);
            tpgeXPDRSDX.measScope.EventATETriggerSourceOnSelectedIndexChanged += new uctrlScope.rtcaScope.ATE_TrigSrc_OnSelectedIndexChanged(HandleEventATETriggerSourceOnSelectedIndexChanged);
            tpgeXPDRSDX.measScope.EventPortsOnSelectedIndexChanged += new uctrlScope.rtcaScope.Port_OnSelectedIndexChanged(HandleEventPortsOnSelectedIndexChanged);
            tpgeXPDRSDX.measScope.EventMeasurementsOnSelectedIndexChanged += new uctrlScope.rtcaScope.cboMeasurements_OnSelectedIndexChanged(HandleEventMeasurementsOnSelectedIndexChanged);
            tpgeXPDRSDX.measScope.EventPulseCharOnSelectedIndexChanged += new uctrlScope.rtcaScope.cboPulseChar_OnSelectedIndexChanged(HandleEventPulseCharOnSelectedIndexChanged);
            tpgeXPDRSDX.measScope.blkCntChanged += new uctrlScope.rtcaScope.buttonPushed(HandleEventSetNumberBlocks);

            // new scope ended
            
            tpgeXPDRSDX.measScope.EventScopeWSOnValueChanged += new uctrlScope.rtcaScope.whisper_shout_OnValueChanged(HandleEventScopeWSOnValueChanged);
            // The event is named for value changes, but its delegate type is
            // SPR_OnAfterChangeValue, so the handler's signature must match that delegate.
            tpgeXPDRSDX.measScope.EventSPROnValueChanged += new uctrlScope.rtcaScope.SPR_OnAfterChangeValue(HandleEventSPROnValueChanged);
            tpgeXPDRSDX.measScope.EventAutoAttOnCheckedChanged += new uctrlScope.rtcaScope.chkAutoAtt_OnCheckedChanged(HandleEventAutoAttOnCheckedChanged);
            // The scale-update timer event goes to the form, so the form is asked to refresh the
            // scale each time the scope raises it.
            tpgeXPDRSDX.measScope.EventTimerUpdateScale  += new uctrlScope.rtcaScope.timer_updatescale(HandleEventTimerUpdateScale);

            // The preset button, the scope's AA value and the quadrant selection each reach the
            // form through their own event on measScope.
            tpgeXPDRSDX.measScope.EventPresetOnTextChanged += new uctrlScope.rtcaScope.cmdPreset_OnTextChanged(HandleEventPresetOnTextChanged);
            tpgeXPDRSDX.measScope.EventScopeAAOnAfterChangeValue += new uctrlScope.rtcaScope.numAA_OnAfterChangeValue(HandleEventScopeAAOnAfterChangeValue);
            tpgeXPDRSDX.measScope.EventScopeQuadrantOnSelectedIndexChanged += new uctrlScope.rtcaScope.cboQuad_OnSelectedIndexChanged(HandleEventScopeQuadrantOnSelectedIndexChanged);

            tpgeXPDRSDX.measScope.EventUUTInterrogationsOnCheckedChanged += new uctrlScope.rtcaScope.chkUUTInterr_OnCheckedChanged(HandleEventUUTInterrogationsOnCheckedChanged);
            // Besides interrogation changes, the scope raises an event after a period with no
            // interrogations, and the form handles it through
            // HandleEventXSecsNoInterrogationsElapsed.
            tpgeXPDRSDX.measScope.EventXSecsNoInterrogationsElapsed += new uctrlScope.rtcaScope.XSecsNoInterrogations_Elapsed(HandleEventXSecsNoInterrogationsElapsed);
            // Runs after every SDX and scope subscription, and passes only the SDX control's own
            // child collection. It relies on tpgeXPDRSDX having been assigned above.
            SetEnterEventHandle(tpgeXPDRSDX.Controls);
        }


    }

}
