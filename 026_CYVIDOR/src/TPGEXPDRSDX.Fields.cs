// The SDX screen's controls, state and events that its files use and the first commit does not declare (public where the front end reads them).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DorbeVan;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TalsaVex;
using TPGEUtilities;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        #region Controls
        /// <summary>
        /// Every control is created in a field initializer. Field initializers run before the
        /// constructor body, so each control already exists when CreateSetupDataSet,
        /// InitializeComponent and PlaceControls run. cboTestMode's SelectedIndex is the value that
        /// every power, enable and frequency method compares against eXPDRSDXTestMode.
        /// </summary>
        public ComboBox cboTestMode = new ComboBox(), cboInterrType = new ComboBox(), cboPMode = new ComboBox(), cboPulseChar = new ComboBox();
        public ComboBox cboQuad = new ComboBox(), cboTrigger = new ComboBox(), Port = new ComboBox();
        public CheckBox chkBurst = new CheckBox(), chkDouble = new CheckBox(), chkInterference = new CheckBox(), chkInterlace = new CheckBox();
        public CheckBox chkMSBurstSquitter = new CheckBox(), chkScopeTrigger = new CheckBox(), chkStartStop = new CheckBox(), chkSuppressionOut = new CheckBox();
        public Button cmdDefault = new Button(), cmdLoad = new Button(), cmdReplyFields = new Button();
        public DataGridView dgdBlockTx = new DataGridView(), dgdDBLReply = new DataGridView(), dgdInterrTable = new DataGridView();
        public DataGridView dgdReply = new DataGridView(), dgdTransmitter = new DataGridView();
        public GroupBox grpBlockTx = new GroupBox(), grpDBLInterr = new GroupBox(), grpDBLReplyInfo = new GroupBox(), grpIReplyInfo = new GroupBox();
        public GroupBox grpIReplyInfoSync = new GroupBox(), grpInterrTable = new GroupBox(), grpNormal = new GroupBox(), grpTestMode = new GroupBox();
        public Label lblAA = new Label(), lblQuadrant = new Label(), lblWS = new Label();
        public NumericEdit numAA = new NumericEdit(), numAAInt = new NumericEdit(), numAAOrig = new NumericEdit(), numBurstNSquitter = new NumericEdit();
        public NumericEdit numBurstSpacing = new NumericEdit(), numCabLoss = new NumericEdit(), numCabLossBot = new NumericEdit();
        public NumericEdit numDBLInterrMC = new NumericEdit(), numDBLInterrMS = new NumericEdit(), numDBLRplyMC = new NumericEdit(), numDBLRplyMS = new NumericEdit();
        public NumericEdit numDBLSpacing = new NumericEdit(), numFreq = new NumericEdit(), numIPerBurst = new NumericEdit(), numIRatio = new NumericEdit();
        public NumericEdit numInterrTriggerOffset = new NumericEdit(), numMCBottomPercReply = new NumericEdit(), numMCTopPercReply = new NumericEdit();
        public NumericEdit numMSBottomPercReply = new NumericEdit(), numMSTopPercReply = new NumericEdit();
        public NumericEdit numPLP1 = new NumericEdit(), numPLP2 = new NumericEdit(), numPLP3 = new NumericEdit(), numPLP4 = new NumericEdit();
        public NumericEdit numPRF = new NumericEdit(), numPower = new NumericEdit(), numPwrBottom = new NumericEdit();
        public NumericEdit numReplyBModeC = new NumericEdit(), numReplyBModeS = new NumericEdit(), numReplyBPRF = new NumericEdit();
        public NumericEdit numReplyMSBPRF = new NumericEdit(), numReplyMSBPerc = new NumericEdit(), numReplyMSTPRF = new NumericEdit(), numReplyMSTPerc = new NumericEdit();
        public NumericEdit numReplyTModeC = new NumericEdit(), numReplyTModeS = new NumericEdit(), numReplyTPRF = new NumericEdit();
        public NumericEdit numSuppresionPerc = new NumericEdit(), numWS = new NumericEdit(), SPR = new NumericEdit(), triggerLevel = new NumericEdit();
        public SplitContainer splitMain = new SplitContainer();
        // the burst's Start is shown in burst mode and pressed while the test runs (chkBurst_CheckedChanged, EnableScopeMeasurement)
        public Switch swTopBottom = new Switch(), swhBurst = new Switch { Visible = false, Enabled = false };
        public TextBox txtBottomInterr = new TextBox(), txtDBLReplyDelay = new TextBox(), txtDBLReplyJitter = new TextBox(), txtIReplyDelay = new TextBox();
        public TextBox txtIReplyJitter = new TextBox(), txtMCBottomPercReply = new TextBox(), txtMCTopPercReply = new TextBox();
        public TextBox txtMSBottomPercReply = new TextBox(), txtMSTopPercReply = new TextBox(), txtRCModeACode = new TextBox(), txtReplayDelay = new TextBox();
        public TextBox txtReplyAltitude = new TextBox(), txtReplyBModeC = new TextBox(), txtReplyBModeS = new TextBox(), txtReplyBPRF = new TextBox();
        public TextBox txtReplyContent = new TextBox(), txtReplyDelayMS = new TextBox(), txtReplyJitter = new TextBox(), txtReplyJitterMS = new TextBox();
        public TextBox txtReplyModeACode = new TextBox(), txtReplyTModeC = new TextBox(), txtReplyTModeS = new TextBox(), txtReplyTPRF = new TextBox();
        public TextBox txtTopInterr = new TextBox();
        public uctrlScope.rtcaScope measScope = new uctrlScope.rtcaScope();
        /// <summary>
        /// The three workers keep BackgroundWorker's defaults, so progress reporting and
        /// cancellation are off. Calling RunWorkerAsync on a worker that is still busy throws
        /// InvalidOperationException.
        /// </summary>
        public BackgroundWorker backBurstOneShot = new BackgroundWorker(), backBurstOneShotCounters = new BackgroundWorker(), backRateData = new BackgroundWorker();
        #endregion

        #region State
        /// <summary>
        /// Tables are addressed by position through (int)eTableIDSDX, and columns through
        /// eDoubleInterrogation, eTxBlock, eSimplifiedTxBlock, eInterrogator and eDefaultRecord.
        /// Adding or reordering a table or column therefore shifts every cast index that the power,
        /// enable and frequency methods use.
        /// </summary>
        public DataSet dataSetSDX = new DataSet();
        /// <summary>
        /// The edit methods rewrite entries through UpdateITable. Single mode finds an entry by
        /// RowIndex alone, and Double mode by RowIndex plus Mode. When the list is empty, those
        /// methods change only the dataset rows and the grids.
        /// </summary>
        public List<ISchema> ITable = new List<ISchema>();
        /// <summary>
        /// Shared helper instance that coerces values into intervals and turns name texts into
        /// interrogation types and Tx block modes.
        /// </summary>
        public TPGEUtility mytools = new TPGEUtility();
        /// <summary>
        /// Set from the constructor argument before anything else in the constructor runs.
        /// </summary>
        public TPGEContainer myContainer;
        public byte PulseVariable;
        /// <summary>
        /// Read-only and fixed at -1 for the life of the instance.
        /// </summary>
        public readonly int AllTableEntry = -1;
        /// <summary>
        /// These strings start empty rather than null, so comparisons and concatenation on them
        /// work before anything assigns them.
        /// </summary>
        public string TailString = "", CountryString = "", MSFormat = "", S1403SmenuFormat = "", measpulse = "", ReplyAATrapped = "", ReplyFrameTrapped = "";
        /// <summary>
        /// The first two start as "OFF". genpowertopcontrol starts empty and is the store behind
        /// GenPowerTopControl.
        /// </summary>
        public string pulseinterfstate = "OFF", pulsevarstate = "OFF", genpowertopcontrol = "";
        /// <summary>
        /// SetInterrPower, SetInterrEnable and SetDoubleInterrFrequency raise LoadingPage for the
        /// span of their edits and clear it at their end. On this line only canrefreshit and
        /// NoOneShotBurstRunning start true; the others start false.
        /// </summary>
        public bool LoadingPage, skipactions, canrefreshit = true, pendinggetratedata, ImportFromITable, LoadedDblInterrogationFile, NoOneShotBurstRunning = true;
        /// <summary>
        /// AllowSendITableToDSP starts true; the other flags here start false.
        /// </summary>
        public bool burstspacing, SPI_Pulse_present, AllowSendITableToDSP = true, ready25, readyverylow, DoubleMode, ModeSExtSquitter;
        public double _diversity;
        /// <summary>
        /// ReplyDFTrapped starts at 255, while the other byte fields start at 0.
        /// </summary>
        public byte releasenumber, _atcrbssubmode, _modessubmode, InterrogationMode, S1403AtcrbsMode, ModeSAddress, ModeSTableType, ReplyDFTrapped = 255;
        /// <summary>
        /// Enum fields hold their type's zero value until set. _instrument, msmode and
        /// genpowertarget are the backing stores for Instrument, ModeSMode and GenPowerTargetPath.
        /// </summary>
        public eSDXInstruments _instrument;
        public eSDXModeSModes msmode;
        public eSDXModeSTableStyle ModeSTableStyle;
        public eFieldFormats ModeSTableDataFormat, mstabledataformat;
        public eSDXATCRBSModes ATCRBSMode;
        public eXPDRFrameCounts TDFTrapped, BDFTrapped;
        public eXPDRSDXPathTarget genpowertarget;
        public eXPDRReplySource _synctarget;
        public eActionEvent actionEvent;
        public short restoresyncSlot;
        // the interrogation table's selected entry, numbered from 1 as the table's rows are
        public int ModeSTableEntry = 1, TypeTableEntry, ModeSSyncEntry, InterrogationMaskIdTrapped = -1, previousMode, previousTest, _previousstep;
        /// <summary>
        /// The minima start at 1000000 and the maxima at 0. So until something updates them,
        /// MinDelay is larger than MaxDelay and MinJitter is larger than MaxJitter.
        /// </summary>
        public int _maxdelay, _maxjitter, _mindelay = 1000000, _minjitter = 1000000;
        /// <summary>
        /// _genprf backs GenPRF. _sqtratemask backs the read-only SquitterDataRateMask, so outside
        /// code can read the mask but never set it through the property.
        /// </summary>
        public short syncSlot, _genprf, _sqtratemask;
        /// <summary>
        /// The outer array has two slots. Both inner arrays are null until something assigns them,
        /// so indexing into either before that throws NullReferenceException.
        /// </summary>
        public int[][] _modeminmaxdelay = new int[2][];
        public double ModeSPrePulsePosition, minpwr, maxpwr, CPeriodicPercentReply, PeriodicQueriesRate, PeriodicDBQueriesRate;
        public double pulseampoffset, pulseposoffset, pulsewidthoffset, pulseslsampoffset, pulseslsposoffset, pulseslswidthoffset;
        public double pulseinterfamp, pulseinterfpos, pulseinterfspacing, pulseinterfwidth;
        public double bursttopintr, burstbotintr, bursttotalTopATCRBS, bursttotalTopATCRBSReplies, bursttotalTopMS, bursttotalTopMSReplies;
        public double bursttotalBotATCRBS, bursttotalBotATCRBSReplies, bursttotalBotMS, bursttotalBotMSReplies;
        /// <summary>
        /// genpowertop, genpowertopoffset, genfrequency and genfrequencyoffset back the
        /// GenPowerTop, GenPowerTopOffset, GenFrequency and GenFrequencyOffset properties.
        /// </summary>
        public double genpowertop, genpowertopoffset, genpowerbottom, genpowerbottomcoerce, genfrequency, genfrequencyoffset, genextsync;
        public double gensuppamp, gensupppos, gensuppwidth, genscopetriggerpos;
        public int genscopesyncout, genscopesyncoutdme, gensetupref, gensetupprf, gensetupmod, gensetupgate, gensetupvideo, gensetupbottom;
        public List<int[]> llcount = new List<int[]>();
        /// <summary>
        /// Created stopped; it counts only after Start or Restart is called on it.
        /// </summary>
        public System.Diagnostics.Stopwatch StartStandBy = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Returns the smenu array reference itself, not a copy, so writing an element through this
        /// property changes smenu.
        /// </summary>
        private s1403_smenu[] S1403Smenu { get { return smenu; } }

        // The state the front end reads and sets under these names.
        public byte ATCRBSSubMode { get { return _atcrbssubmode; } set { _atcrbssubmode = value; } }
        /// <summary>
        /// Each property reads and writes its backing field directly, with no range check and no
        /// update of any control. A value set here appears on screen only if other code copies it
        /// there.
        /// </summary>
        public double GenFrequency { get { return genfrequency; } set { genfrequency = value; } }
        public double GenFrequencyOffset { get { return genfrequencyoffset; } set { genfrequencyoffset = value; } }
        public short GenPRF { get { return _genprf; } set { _genprf = value; } }
        public eXPDRSDXPathTarget GenPowerTargetPath { get { return genpowertarget; } set { genpowertarget = value; } }
        public double GenPowerTop { get { return genpowertop; } set { genpowertop = value; } }
        public string GenPowerTopControl { get { return genpowertopcontrol; } set { genpowertopcontrol = value; } }
        public double GenPowerTopOffset { get { return genpowertopoffset; } set { genpowertopoffset = value; } }
        public eSDXInstruments Instrument { get { return _instrument; } set { _instrument = value; } }
        public int MaxDelay { get { return _maxdelay; } set { _maxdelay = value; } }
        public int MaxJitter { get { return _maxjitter; } set { _maxjitter = value; } }
        public int MinDelay { get { return _mindelay; } set { _mindelay = value; } }
        public int MinJitter { get { return _minjitter; } set { _minjitter = value; } }
        /// <summary>
        /// Returns the array reference. A caller can therefore replace either inner array or change
        /// its elements even though the property has no setter.
        /// </summary>
        public int[][] ModeMaxMinDelay { get { return _modeminmaxdelay; } }
        public eSDXModeSModes ModeSMode { get { return msmode; } set { msmode = value; } }
        public short SquitterDataRateMask { get { return _sqtratemask; } }
        public string MeasurePulse { get { return measpulse; } set { measpulse = value; } }
        public byte S1403ATCRBSMODE { get { return S1403AtcrbsMode; } }
        public string S1403SMENUFORMAT { get { return S1403SmenuFormat; } set { S1403SmenuFormat = value; } }
        /// <summary>
        /// Returns the control's ProductVersion, which Windows Forms takes from the assembly that
        /// contains this control.
        /// </summary>
        public string Version { get { return ProductVersion; } }
        // The S1403 instrument's settings the front end keeps on the screen between its commands.
        public string S1403FORMAT { get; set; } = "";
        public string S1403GLOBALUSERADDRESS { get; set; } = "000000";
        public eScopePulseChar S1403MODESPPMG { get; set; }
        public eScopePulseChar S1403_ATCPPMG { get; set; }
        public int S1403MODESPPMGDATABIT { get; set; }
        public int S1403BURSTINTERROGATION { get; set; }
        public eXPDRSDXPulseLevel S1403P2LEVEL { get; set; }
        public eXPDRSDXPulseLevel S1403P3LEVEL { get; set; }
        public eXPDRSDXPulseLevel S1403P4LEVEL { get; set; }
        public eXPDRSDXPulseLevel S1403P6LEVEL { get; set; }
        public double S1403P4SPACING { get; set; }
        public double S1403P4WIDTH { get; set; }
        public double S1403P6SPACING { get; set; }
        public double S1403P6WIDTH { get; set; }
        public double S1403SPRSPACING { get; set; }
        public long S1403TIMEOUT { get; set; }
        /// <summary>
        /// Starts at 1, not 0.
        /// </summary>
        public byte IntReplyPairIndex { get; set; } = 1;
        public bool DefineTestModeBySDXCmd { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Each private delegate field here holds the handlers added through its public event
        /// below. The events use explicit add and remove accessors that combine handlers into these
        /// fields.
        /// </summary>
        private cboSDXInterrType_OnSelectedIndexChanged br;
        private cboSDXTestMode_OnSelectedIndexChanged bs;
        private cboSDXTrigger_OnSelectedIndexChanged bt;
        private cboSDXPulseChar_OnSelectedIndexChanged bu;
        private swSDXTopBottom_OnStateChanged bv;
        private numSDXWS_OnAfterChangeValue bx;
        private numSDXAA_OnAfterChangeValue bz;
        private numSDXtriggerLevel_OnAfterChangeValue ca;
        private cboSDXQuad_OnSelectedIndexChanged cb;
        private numSDXSPR_OnAfterChangeValue cc;
        private numSDXSPR_OnVisibleChanged cd;
        private chkSDXStartStop_OnCheckedChanged ce;
        private chkSDXCapture_OnCheckedChanged cf;
        private numSDXPRF_OnAfterChangeValue cg;
        private backSDXRateData_OnDoWork cv;
        private numSuppresionPerc_OnAfterChangeValue cw;
        private numSDXPwrBottom_OnAfterChangeValue cx;
        private chkSDXScopeTrigger_OnCheckedChanged cy;
        private numSDXInterrScopeOffset_OnAfterChangeValue cz;
        private ReTransmission dc;
        private cboSDXPort_OnSelectedIndexChanged bw;
        private numSDXBurstSpacing_OnAfterChangeValue BurstSpacingChanged;
        private swhSDXBurst_OnStateChanged BurstStateChanged;
        private numCablosBottom_OnAfterChangeValue CableLossBotChanged;
        private numCablos_OnAfterChangeValue ChoiceClosing;
        private cmdSDXDefault_OnTextChanged DefaultClicked;
        private chkSDXDouble_OnCheckedChanged DoubleModeChanged;
        private numSDXFreq_OnAfterChangeValue InitialInterrogationIntervalChanged;
        private chkSDXInterference_OnCheckedChanged InterferenceChanged;
        private numSDXIPerBurst_OnAfterChangeValue InterrPerBurstChanged;
        private chkSDXBurst_OnCheckedChanged IsBurstModeChanged;
        private swhSDXBurst_OnInteractionModeChanged IsMode;
        private cmdSDXLoad_OnTextChanged LoadClicked;
        private numPower_OnAfterChangeValue PowerChange;
        private cmdSDXSave_OnTextChanged SaveClicked;
        private chkSuppressionOut_OnCheckedChanged SuppressionChanged;
        private dgdSDXReply_OnCellDoubleClick ViewBitsClicked;

        /// <summary>
        /// Delegate combination means a handler added twice runs twice, and removing a handler that
        /// was never added leaves the field unchanged. Removing the last handler sets the field
        /// back to null.
        /// </summary>
        public event cboSDXInterrType_OnSelectedIndexChanged EventSDXInterrTypeOnSelectedIndexChanged { add { br += value; } remove { br -= value; } }
        public event cboSDXTestMode_OnSelectedIndexChanged EventSDXTestModeOnSelectedIndexChanged { add { bs += value; } remove { bs -= value; } }
        public event cboSDXTrigger_OnSelectedIndexChanged EventSDXTriggerOnSelectedIndexChanged { add { bt += value; } remove { bt -= value; } }
        public event cboSDXPulseChar_OnSelectedIndexChanged EventSDXPulseCharOnSelectedIndexChanged { add { bu += value; } remove { bu -= value; } }
        public event swSDXTopBottom_OnStateChanged EventSDXTopBottomOnStateChanged { add { bv += value; } remove { bv -= value; } }
        public event numSDXWS_OnAfterChangeValue EventSDXWSOnAfterChangeValue { add { bx += value; } remove { bx -= value; } }
        public event numSDXAA_OnAfterChangeValue EventSDXAAOnAfterChangeValue { add { bz += value; } remove { bz -= value; } }
        public event numSDXtriggerLevel_OnAfterChangeValue EventSDXTriggerLevelOnAfterChangeValue { add { ca += value; } remove { ca -= value; } }
        public event cboSDXQuad_OnSelectedIndexChanged EventSDXQuadOnSelectedIndexChanged { add { cb += value; } remove { cb -= value; } }
        public event numSDXSPR_OnAfterChangeValue EventSDXSPROnAfterChangeValue { add { cc += value; } remove { cc -= value; } }
        public event numSDXSPR_OnVisibleChanged EventSDXSPROnVisibleChanged { add { cd += value; } remove { cd -= value; } }
        public event chkSDXStartStop_OnCheckedChanged EventSDXStartStopOnCheckedChanged { add { ce += value; } remove { ce -= value; } }
        public event chkSDXCapture_OnCheckedChanged EventSDXCaptureOnCheckedChanged { add { cf += value; } remove { cf -= value; } }
        public event numSDXPRF_OnAfterChangeValue EventSDXPRFOnAfterChangeValue { add { cg += value; } remove { cg -= value; } }
        public event backSDXRateData_OnDoWork EventSDXPeriodicGetRateDataOnDoWork { add { cv += value; } remove { cv -= value; } }
        public event numSuppresionPerc_OnAfterChangeValue EventSDXSuppresionPercOnAfterChangeValue { add { cw += value; } remove { cw -= value; } }
        public event numSDXPwrBottom_OnAfterChangeValue EventSDXPwrBottomOnAfterChangeValue { add { cx += value; } remove { cx -= value; } }
        public event chkSDXScopeTrigger_OnCheckedChanged EventSDXScopeTriggerOnCheckedChanged { add { cy += value; } remove { cy -= value; } }
        public event numSDXInterrScopeOffset_OnAfterChangeValue EventSDXInterrScopeOffsetOnAfterChangeValue { add { cz += value; } remove { cz -= value; } }
        public event ReTransmission EventReTransmission { add { dc += value; } remove { dc -= value; } }
        public event numSDXBurstSpacing_OnAfterChangeValue EventSDXBurstSpacingOnAfterChangeValue { add { BurstSpacingChanged += value; } remove { BurstSpacingChanged -= value; } }
        public event swhSDXBurst_OnStateChanged EventSDXBurstStartOnStateChanged { add { BurstStateChanged += value; } remove { BurstStateChanged -= value; } }
        public event numCablosBottom_OnAfterChangeValue EventSDXCablosBottomOnAfterChangeValue { add { CableLossBotChanged += value; } remove { CableLossBotChanged -= value; } }
        /// <summary>
        /// Handlers added to this cable-loss event are stored in ChoiceClosing.
        /// </summary>
        public event numCablos_OnAfterChangeValue EventSDXCablosOnAfterChangeValue { add { ChoiceClosing += value; } remove { ChoiceClosing -= value; } }
        public event cmdSDXDefault_OnTextChanged EventSDXDefaultOnTextChanged { add { DefaultClicked += value; } remove { DefaultClicked -= value; } }
        public event chkSDXDouble_OnCheckedChanged EventSDXDoubleOnCheckedChanged { add { DoubleModeChanged += value; } remove { DoubleModeChanged -= value; } }
        public event chkSDXInterference_OnCheckedChanged EventSDXInterferenceOnCheckedChanged { add { InterferenceChanged += value; } remove { InterferenceChanged -= value; } }
        public event numSDXIPerBurst_OnAfterChangeValue EventSDXIPerBurstOnAfterChangeValue { add { InterrPerBurstChanged += value; } remove { InterrPerBurstChanged -= value; } }
        public event chkSDXBurst_OnCheckedChanged EventSDXBurstOnCheckedChanged { add { IsBurstModeChanged += value; } remove { IsBurstModeChanged -= value; } }
        /// <summary>
        /// Handlers added to this interaction-mode event are stored in IsMode.
        /// </summary>
        public event swhSDXBurst_OnInteractionModeChanged EventSDXBurstOnInteractionModeChanged { add { IsMode += value; } remove { IsMode -= value; } }
        public event cmdSDXLoad_OnTextChanged EventSDXLoadOnTextChanged { add { LoadClicked += value; } remove { LoadClicked -= value; } }
        public event numPower_OnAfterChangeValue EventSDXPowerOnAfterChangeValue { add { PowerChange += value; } remove { PowerChange -= value; } }
        public event cmdSDXSave_OnTextChanged EventSDXSaveOnTextChanged { add { SaveClicked += value; } remove { SaveClicked -= value; } }
        public event chkSuppressionOut_OnCheckedChanged EventSDXSuppressionOutOnCheckedChanged { add { SuppressionChanged += value; } remove { SuppressionChanged -= value; } }
        public event dgdSDXReply_OnCellDoubleClick EventSDXReplyOnCellDoubleClick { add { ViewBitsClicked += value; } remove { ViewBitsClicked -= value; } }
        public event cboSDXPort_OnSelectedIndexChanged EventSDXPortOnSelectedIndexChanged { add { bw += value; } remove { bw -= value; } }
        /// <summary>
        /// Handlers added to the frequency event are stored in InitialInterrogationIntervalChanged.
        /// </summary>
        public event numSDXFreq_OnAfterChangeValue EventSDXFreqOnAfterChangeValue { add { InitialInterrogationIntervalChanged += value; } remove { InitialInterrogationIntervalChanged -= value; } }
        #endregion

        /// <summary>
        /// Signal parameters the native Mode S decoder (EVMENIA_XPDRModeSCore.dll) takes by reference.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct phaseparam
        {
        }

        /// <summary>
        /// The schema of a single interrogation on an antenna for the high (mode 0) or low (mode 1) power test.
        /// </summary>
        public ISchema GetSingleInterrSchema(eXPDRSDXAntennaType antenna, eXPDRSDXTestType test)
        {
            // Casts both enums to int and forwards them to the int overload, so the result is
            // whatever that overload returns for those numbers.
            return GetSingleInterrSchema((int)antenna, (int)test);
        }

        /// <summary>
        /// myContainer is stored first, so each later step can read it. Then the order is
        /// CreateSetupDataSet, then InitializeComponent, then PlaceControls; keep it when adding
        /// setup steps.
        /// </summary>
        public TPGEXPDRSDX(TPGEContainer container)
        {
            myContainer = container;
            CreateSetupDataSet();
            InitializeComponent();
            PlaceControls();
        }
    }
}
