using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGESMLat : UserControl
    {
        public System.Data.DataSet dataSetSMLat;
        private System.Data.DataTable Display;
        private System.Data.DataColumn CAAO;
        private System.Data.DataColumn CAAI;
        private System.Data.DataColumn CWS11;
        private System.Data.DataColumn CWS22;
        private System.Data.DataColumn CTimeUs;
        private System.Data.DataColumn RFSwitch;
        private System.Data.DataColumn Phase;
        private System.Data.DataColumn PwrLvl;
        private System.Data.DataColumn MaskName;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn35;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn45;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataColumn dataColumn41;
        private System.Data.DataColumn dataColumn42;
        private System.Data.DataColumn dataColumn43;
        private System.Data.DataColumn dataColumn49;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn44;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn48;
        private System.Data.DataColumn dataColumn50;
        private System.Data.DataColumn dataColumn51;
        private System.Data.DataColumn dataColumn52;
        private System.Data.DataColumn dataColumn53;
        private System.Data.DataColumn dataColumn54;
        private System.Data.DataColumn dataColumn55;
        private System.Data.DataColumn dataColumn150;
        private System.Data.DataColumn dataColumn151;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn56;
        private System.Data.DataColumn dataColumn57;
        private System.Data.DataColumn dataColumn58;
        private System.Data.DataTable dataTable5;
        private System.Data.DataColumn dataColumn59;
        private System.Data.DataColumn dataColumn60;
        private System.Data.DataColumn dataColumn61;
        private System.Data.DataTable dataTable6;
        private System.Data.DataColumn dataColumn62;
        private System.Data.DataColumn dataColumn63;
        private System.Data.DataColumn dataColumn64;
        private System.Data.DataColumn dataColumn65;
        private System.Data.DataColumn dataColumn66;
        private System.Data.DataColumn dataColumn67;
        private System.Data.DataColumn dataColumn68;
        private System.Data.DataColumn dataColumn69;
        private System.Data.DataColumn dataColumn70;
        private System.Data.DataColumn dataColumn71;
        private System.Data.DataColumn dataColumn72;
        private System.Data.DataColumn dataColumn73;
        private System.Data.DataColumn dataColumn74;
        private System.Data.DataColumn dataColumn75;
        private System.Data.DataColumn dataColumn76;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataColumn dataColumn78;
        private System.Data.DataTable dataTable7;
        private System.Data.DataColumn dataColumn79;
        private System.Data.DataColumn dataColumn80;
        private System.Data.DataColumn dataColumn81;
        private System.Data.DataColumn dataColumn82;
        private System.Data.DataColumn dataColumn83;
        private System.Data.DataColumn dataColumn84;
        private System.Data.DataColumn dataColumn85;
        private System.Data.DataColumn dataColumn86;
        private System.Data.DataColumn dataColumn87;
        private System.Data.DataColumn dataColumn88;
        private System.Data.DataColumn dataColumn89;
        private System.Data.DataColumn dataColumn90;
        private System.Data.DataColumn dataColumn91;
        private System.Data.DataColumn dataColumn92;
        private System.Data.DataColumn dataColumn93;
        private System.Data.DataColumn dataColumn94;
        private System.Data.DataColumn dataColumn95;
        private System.Data.DataTable dataTable8;
        private System.Data.DataColumn dataColumn96;
        private System.Data.DataColumn dataColumn97;
        private System.Data.DataColumn dataColumn98;
        private System.Data.DataColumn dataColumn99;
        private System.Data.DataColumn dataColumn100;
        private System.Data.DataColumn dataColumn101;
        private System.Data.DataColumn dataColumn102;
        private System.Data.DataColumn dataColumn103;
        private System.Data.DataColumn dataColumn104;
        private System.Data.DataColumn dataColumn105;
        private System.Data.DataColumn dataColumn106;
        private System.Data.DataColumn dataColumn107;
        private System.Data.DataColumn dataColumn108;
        private System.Data.DataColumn dataColumn109;
        private System.Data.DataColumn dataColumn110;
        private System.Data.DataColumn dataColumn111;
        private System.Data.DataColumn dataColumn112;
        private System.Data.DataTable dataTable9;
        private System.Data.DataColumn dataColumn113;
        private System.Data.DataColumn dataColumn114;
        private System.Data.DataColumn dataColumn115;
        private System.Data.DataColumn dataColumn116;
        private System.Data.DataColumn dataColumn117;
        private System.Data.DataColumn dataColumn118;
        private System.Data.DataColumn dataColumn119;
        private System.Data.DataColumn dataColumn120;
        private System.Data.DataColumn dataColumn121;
        private System.Data.DataColumn dataColumn122;
        private System.Data.DataColumn dataColumn123;
        private System.Data.DataColumn dataColumn124;
        private System.Data.DataColumn dataColumn125;
        private System.Data.DataColumn dataColumn126;
        private System.Data.DataColumn dataColumn127;
        private System.Data.DataColumn dataColumn128;
        private System.Data.DataColumn dataColumn129;
        private System.Data.DataTable dataTable10;
        private System.Data.DataColumn dataColumn130;
        private System.Data.DataColumn dataColumn131;
        private System.Data.DataColumn dataColumn132;
        private System.Data.DataColumn dataColumn133;
        private System.Data.DataColumn dataColumn134;
        private System.Data.DataTable dataTable11;
        private System.Data.DataColumn dataColumn135;
        private System.Data.DataColumn dataColumn136;
        private System.Data.DataColumn dataColumn137;
        private System.Data.DataColumn dataColumn138;
        private System.Data.DataColumn dataColumn139;
        private System.Data.DataTable dataTable12;
        private System.Data.DataColumn dataColumn140;
        private System.Data.DataColumn dataColumn141;
        private System.Data.DataColumn dataColumn142;
        private System.Data.DataColumn dataColumn143;
        private System.Data.DataColumn dataColumn144;
        private System.Data.DataTable dataTable13;
        private System.Data.DataColumn dataColumn145;
        private System.Data.DataColumn dataColumn146;
        private System.Data.DataColumn dataColumn147;
        private System.Data.DataColumn dataColumn148;
        private System.Data.DataColumn dataColumn149;
        private System.Windows.Forms.GroupBox grpSummary;
        private System.Windows.Forms.GroupBox grpHeader2;
        private System.Windows.Forms.Label lblSpacingusecs;
        private System.Windows.Forms.Label lblHDynQty;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.GroupBox grp1030RX1;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDoubletsAA;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDoubletsAASp;
        private System.Windows.Forms.Label lblDoubletsAA;
        private System.Windows.Forms.GroupBox grp1090RX1;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDoubletsACSp;
        private System.Windows.Forms.Label lblDoubletsAC;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDoubletsAC;
        private System.Windows.Forms.GroupBox grp1090RX2;
        private System.Windows.Forms.Label lblModeA;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeA;
        private System.Windows.Forms.GroupBox grp1090RX3;
        private System.Windows.Forms.Label lblModeC;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeC;
        private System.Windows.Forms.GroupBox grp1090RX4;
        private System.Windows.Forms.Label lbl1090RX4;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeS;
        private System.Windows.Forms.GroupBox grpScenarioSettings;
        private System.Windows.Forms.Label lblContinuous;
        private System.Windows.Forms.Label lblInterrupt;
        public NationalInstruments.UI.WindowsForms.Switch swhContInterrupt;
        public NationalInstruments.UI.WindowsForms.NumericEdit numNTx;
        private System.Windows.Forms.Label lblNumTx;
        private System.Windows.Forms.Label lblHit;
        private System.Windows.Forms.Label lblMiss;
        public NationalInstruments.UI.WindowsForms.NumericEdit numHit;
        private System.Windows.Forms.Label lblmsecs;
        private System.Windows.Forms.Label lblFramePeriod;
        public NationalInstruments.UI.WindowsForms.NumericEdit numFramePeriod;
        private System.Windows.Forms.Label lblSSpacingusecs;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMsgsSpacing;
        private System.Windows.Forms.Label lblSquittersSpacing;
        public System.Windows.Forms.CheckBox chkAutoMix;
        public System.Windows.Forms.CheckBox chkNoLimit;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMiss;
        public System.Windows.Forms.CheckBox chkReplyIntFruits;
        public System.Windows.Forms.CheckBox chkStartStop;
        public System.Windows.Forms.Button cmdReset;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdLoad;
        private System.Windows.Forms.TextBox txtMLatFileName;

        /// <summary>
        /// Controls bind to Display columns by name; renaming a column breaks its binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataSetSMLat = new System.Data.DataSet();
            this.Display = new System.Data.DataTable();
            this.CAAO = new System.Data.DataColumn();
            this.CAAI = new System.Data.DataColumn();
            this.CWS11 = new System.Data.DataColumn();
            this.CWS22 = new System.Data.DataColumn();
            this.CTimeUs = new System.Data.DataColumn();
            this.RFSwitch = new System.Data.DataColumn();
            this.Phase = new System.Data.DataColumn();
            this.PwrLvl = new System.Data.DataColumn();
            this.MaskName = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn45 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.dataColumn51 = new System.Data.DataColumn();
            this.dataColumn52 = new System.Data.DataColumn();
            this.dataColumn53 = new System.Data.DataColumn();
            this.dataColumn54 = new System.Data.DataColumn();
            this.dataColumn55 = new System.Data.DataColumn();
            this.dataColumn150 = new System.Data.DataColumn();
            this.dataColumn151 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn56 = new System.Data.DataColumn();
            this.dataColumn57 = new System.Data.DataColumn();
            this.dataColumn58 = new System.Data.DataColumn();
            this.dataTable5 = new System.Data.DataTable();
            this.dataColumn59 = new System.Data.DataColumn();
            this.dataColumn60 = new System.Data.DataColumn();
            this.dataColumn61 = new System.Data.DataColumn();
            this.dataTable6 = new System.Data.DataTable();
            this.dataColumn62 = new System.Data.DataColumn();
            this.dataColumn63 = new System.Data.DataColumn();
            this.dataColumn64 = new System.Data.DataColumn();
            this.dataColumn65 = new System.Data.DataColumn();
            this.dataColumn66 = new System.Data.DataColumn();
            this.dataColumn67 = new System.Data.DataColumn();
            this.dataColumn68 = new System.Data.DataColumn();
            this.dataColumn69 = new System.Data.DataColumn();
            this.dataColumn70 = new System.Data.DataColumn();
            this.dataColumn71 = new System.Data.DataColumn();
            this.dataColumn72 = new System.Data.DataColumn();
            this.dataColumn73 = new System.Data.DataColumn();
            this.dataColumn74 = new System.Data.DataColumn();
            this.dataColumn75 = new System.Data.DataColumn();
            this.dataColumn76 = new System.Data.DataColumn();
            this.dataColumn77 = new System.Data.DataColumn();
            this.dataColumn78 = new System.Data.DataColumn();
            this.dataTable7 = new System.Data.DataTable();
            this.dataColumn79 = new System.Data.DataColumn();
            this.dataColumn80 = new System.Data.DataColumn();
            this.dataColumn81 = new System.Data.DataColumn();
            this.dataColumn82 = new System.Data.DataColumn();
            this.dataColumn83 = new System.Data.DataColumn();
            this.dataColumn84 = new System.Data.DataColumn();
            this.dataColumn85 = new System.Data.DataColumn();
            this.dataColumn86 = new System.Data.DataColumn();
            this.dataColumn87 = new System.Data.DataColumn();
            this.dataColumn88 = new System.Data.DataColumn();
            this.dataColumn89 = new System.Data.DataColumn();
            this.dataColumn90 = new System.Data.DataColumn();
            this.dataColumn91 = new System.Data.DataColumn();
            this.dataColumn92 = new System.Data.DataColumn();
            this.dataColumn93 = new System.Data.DataColumn();
            this.dataColumn94 = new System.Data.DataColumn();
            this.dataColumn95 = new System.Data.DataColumn();
            this.dataTable8 = new System.Data.DataTable();
            this.dataColumn96 = new System.Data.DataColumn();
            this.dataColumn97 = new System.Data.DataColumn();
            this.dataColumn98 = new System.Data.DataColumn();
            this.dataColumn99 = new System.Data.DataColumn();
            this.dataColumn100 = new System.Data.DataColumn();
            this.dataColumn101 = new System.Data.DataColumn();
            this.dataColumn102 = new System.Data.DataColumn();
            this.dataColumn103 = new System.Data.DataColumn();
            this.dataColumn104 = new System.Data.DataColumn();
            this.dataColumn105 = new System.Data.DataColumn();
            this.dataColumn106 = new System.Data.DataColumn();
            this.dataColumn107 = new System.Data.DataColumn();
            this.dataColumn108 = new System.Data.DataColumn();
            this.dataColumn109 = new System.Data.DataColumn();
            this.dataColumn110 = new System.Data.DataColumn();
            this.dataColumn111 = new System.Data.DataColumn();
            this.dataColumn112 = new System.Data.DataColumn();
            this.dataTable9 = new System.Data.DataTable();
            this.dataColumn113 = new System.Data.DataColumn();
            this.dataColumn114 = new System.Data.DataColumn();
            this.dataColumn115 = new System.Data.DataColumn();
            this.dataColumn116 = new System.Data.DataColumn();
            this.dataColumn117 = new System.Data.DataColumn();
            this.dataColumn118 = new System.Data.DataColumn();
            this.dataColumn119 = new System.Data.DataColumn();
            this.dataColumn120 = new System.Data.DataColumn();
            this.dataColumn121 = new System.Data.DataColumn();
            this.dataColumn122 = new System.Data.DataColumn();
            this.dataColumn123 = new System.Data.DataColumn();
            this.dataColumn124 = new System.Data.DataColumn();
            this.dataColumn125 = new System.Data.DataColumn();
            this.dataColumn126 = new System.Data.DataColumn();
            this.dataColumn127 = new System.Data.DataColumn();
            this.dataColumn128 = new System.Data.DataColumn();
            this.dataColumn129 = new System.Data.DataColumn();
            this.dataTable10 = new System.Data.DataTable();
            this.dataColumn130 = new System.Data.DataColumn();
            this.dataColumn131 = new System.Data.DataColumn();
            this.dataColumn132 = new System.Data.DataColumn();
            this.dataColumn133 = new System.Data.DataColumn();
            this.dataColumn134 = new System.Data.DataColumn();
            this.dataTable11 = new System.Data.DataTable();
            this.dataColumn135 = new System.Data.DataColumn();
            this.dataColumn136 = new System.Data.DataColumn();
            this.dataColumn137 = new System.Data.DataColumn();
            this.dataColumn138 = new System.Data.DataColumn();
            this.dataColumn139 = new System.Data.DataColumn();
            this.dataTable12 = new System.Data.DataTable();
            this.dataColumn140 = new System.Data.DataColumn();
            this.dataColumn141 = new System.Data.DataColumn();
            this.dataColumn142 = new System.Data.DataColumn();
            this.dataColumn143 = new System.Data.DataColumn();
            this.dataColumn144 = new System.Data.DataColumn();
            this.dataTable13 = new System.Data.DataTable();
            this.dataColumn145 = new System.Data.DataColumn();
            this.dataColumn146 = new System.Data.DataColumn();
            this.dataColumn147 = new System.Data.DataColumn();
            this.dataColumn148 = new System.Data.DataColumn();
            this.dataColumn149 = new System.Data.DataColumn();
            this.grpSummary = new System.Windows.Forms.GroupBox();
            this.grpHeader2 = new System.Windows.Forms.GroupBox();
            this.lblSpacingusecs = new System.Windows.Forms.Label();
            this.lblHDynQty = new System.Windows.Forms.Label();
            this.lblMessages = new System.Windows.Forms.Label();
            this.grp1030RX1 = new System.Windows.Forms.GroupBox();
            this.numDoubletsAA = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numDoubletsAASp = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDoubletsAA = new System.Windows.Forms.Label();
            this.grp1090RX1 = new System.Windows.Forms.GroupBox();
            this.numDoubletsACSp = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDoubletsAC = new System.Windows.Forms.Label();
            this.numDoubletsAC = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grp1090RX2 = new System.Windows.Forms.GroupBox();
            this.lblModeA = new System.Windows.Forms.Label();
            this.numModeA = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grp1090RX3 = new System.Windows.Forms.GroupBox();
            this.lblModeC = new System.Windows.Forms.Label();
            this.numModeC = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grp1090RX4 = new System.Windows.Forms.GroupBox();
            this.lbl1090RX4 = new System.Windows.Forms.Label();
            this.numModeS = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grpScenarioSettings = new System.Windows.Forms.GroupBox();
            this.lblContinuous = new System.Windows.Forms.Label();
            this.lblInterrupt = new System.Windows.Forms.Label();
            this.swhContInterrupt = new NationalInstruments.UI.WindowsForms.Switch();
            this.numNTx = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblNumTx = new System.Windows.Forms.Label();
            this.lblHit = new System.Windows.Forms.Label();
            this.lblMiss = new System.Windows.Forms.Label();
            this.numHit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblmsecs = new System.Windows.Forms.Label();
            this.lblFramePeriod = new System.Windows.Forms.Label();
            this.numFramePeriod = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblSSpacingusecs = new System.Windows.Forms.Label();
            this.numMsgsSpacing = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblSquittersSpacing = new System.Windows.Forms.Label();
            this.chkAutoMix = new System.Windows.Forms.CheckBox();
            this.chkNoLimit = new System.Windows.Forms.CheckBox();
            this.numMiss = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkReplyIntFruits = new System.Windows.Forms.CheckBox();
            this.chkStartStop = new System.Windows.Forms.CheckBox();
            this.cmdReset = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdLoad = new System.Windows.Forms.Button();
            this.txtMLatFileName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSMLat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable13)).BeginInit();
            this.grpSummary.SuspendLayout();
            this.grpHeader2.SuspendLayout();
            this.grp1030RX1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsAA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsAASp)).BeginInit();
            this.grp1090RX1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsACSp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsAC)).BeginInit();
            this.grp1090RX2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeA)).BeginInit();
            this.grp1090RX3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeC)).BeginInit();
            this.grp1090RX4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeS)).BeginInit();
            this.grpScenarioSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhContInterrupt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNTx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFramePeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMsgsSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMiss)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSetSMLat
            // 
            this.dataSetSMLat.DataSetName = "TPGESMLat";
            this.dataSetSMLat.Tables.AddRange(new System.Data.DataTable[] {
            this.Display,
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4,
            this.dataTable5,
            this.dataTable6,
            this.dataTable7,
            this.dataTable8,
            this.dataTable9,
            this.dataTable10,
            this.dataTable11,
            this.dataTable12,
            this.dataTable13});
            // 
            // Display
            // 
            this.Display.Columns.AddRange(new System.Data.DataColumn[] {
            this.CAAO,
            this.CAAI,
            this.CWS11,
            this.CWS22,
            this.CTimeUs,
            this.RFSwitch,
            this.Phase,
            this.PwrLvl,
            this.MaskName,
            this.dataColumn17,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn18,
            this.dataColumn26,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36,
            this.dataColumn37,
            this.dataColumn38});
            this.Display.TableName = "Display";
            // 
            // CAAO
            // 
            this.CAAO.Caption = "Doublets Mode A/Mode A Quantity";
            this.CAAO.ColumnName = "DoubletsAA";
            this.CAAO.DataType = typeof(short);
            this.CAAO.DefaultValue = ((short)(0));
            // 
            // CAAI
            // 
            this.CAAI.Caption = "Doublets Mode A/Mode C Quantity";
            this.CAAI.ColumnName = "DoubletsAC";
            this.CAAI.DataType = typeof(short);
            this.CAAI.DefaultValue = ((short)(0));
            // 
            // CWS11
            // 
            this.CWS11.Caption = "Mode A Quantity";
            this.CWS11.ColumnName = "ModeA";
            this.CWS11.DataType = typeof(short);
            this.CWS11.DefaultValue = ((short)(0));
            // 
            // CWS22
            // 
            this.CWS22.Caption = "Mode C Quantity";
            this.CWS22.ColumnName = "ModeC";
            this.CWS22.DataType = typeof(short);
            this.CWS22.DefaultValue = ((short)(0));
            // 
            // CTimeUs
            // 
            this.CTimeUs.Caption = "Mode S Quantity";
            this.CTimeUs.ColumnName = "ModeS";
            this.CTimeUs.DataType = typeof(short);
            this.CTimeUs.DefaultValue = ((short)(0));
            // 
            // RFSwitch
            // 
            this.RFSwitch.Caption = "Doublets Mode A/Mode A Spacing (µs)";
            this.RFSwitch.ColumnName = "DoubletsAASp";
            this.RFSwitch.DataType = typeof(double);
            this.RFSwitch.DefaultValue = ((double)(50));
            // 
            // Phase
            // 
            this.Phase.Caption = "Doublets Mode A/Mode C Spacing (µs)";
            this.Phase.ColumnName = "DoubletsACSp";
            this.Phase.DataType = typeof(double);
            this.Phase.DefaultValue = ((double)(50));
            // 
            // PwrLvl
            // 
            this.PwrLvl.Caption = "Messages Spacing (µs)";
            this.PwrLvl.ColumnName = "Spacing";
            this.PwrLvl.DataType = typeof(short);
            this.PwrLvl.DefaultValue = ((short)(10));
            // 
            // MaskName
            // 
            this.MaskName.ColumnName = "Fruit";
            this.MaskName.DataType = typeof(bool);
            this.MaskName.DefaultValue = false;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "AutoMix";
            this.dataColumn17.DataType = typeof(bool);
            this.dataColumn17.DefaultValue = true;
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "StartStop";
            this.dataColumn1.DataType = typeof(bool);
            this.dataColumn1.DefaultValue = false;
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Load";
            this.dataColumn2.DefaultValue = "Load";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Save";
            this.dataColumn10.DefaultValue = "Save";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Reset";
            this.dataColumn11.DefaultValue = "Reset";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Frame Period (msecs)";
            this.dataColumn13.ColumnName = "FramePeriod";
            this.dataColumn13.DataType = typeof(int);
            this.dataColumn13.DefaultValue = 1000;
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Continuous";
            this.dataColumn14.DataType = typeof(bool);
            this.dataColumn14.DefaultValue = true;
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "NoLimit";
            this.dataColumn15.DefaultValue = "true";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "Hit";
            this.dataColumn16.DataType = typeof(short);
            this.dataColumn16.DefaultValue = ((short)(1));
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "Miss";
            this.dataColumn18.DataType = typeof(short);
            this.dataColumn18.DefaultValue = ((short)(0));
            // 
            // dataColumn26
            // 
            this.dataColumn26.Caption = "Number of Transmissions";
            this.dataColumn26.ColumnName = "NTransmissions";
            this.dataColumn26.DataType = typeof(ushort);
            this.dataColumn26.DefaultValue = ((ushort)(1));
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "MinDAARange";
            this.dataColumn29.DataType = typeof(double);
            this.dataColumn29.DefaultValue = ((double)(0));
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "MaxDAARange";
            this.dataColumn30.DataType = typeof(double);
            this.dataColumn30.DefaultValue = ((double)(743));
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "MinDACRange";
            this.dataColumn31.DataType = typeof(double);
            this.dataColumn31.DefaultValue = ((double)(0));
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "MaxDACRange";
            this.dataColumn32.DataType = typeof(double);
            this.dataColumn32.DefaultValue = ((double)(743));
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "MinMARange";
            this.dataColumn33.DataType = typeof(double);
            this.dataColumn33.DefaultValue = ((double)(0));
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "MaxMARange";
            this.dataColumn34.DataType = typeof(double);
            this.dataColumn34.DefaultValue = ((double)(1486));
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "MinMCRange";
            this.dataColumn35.DataType = typeof(double);
            this.dataColumn35.DefaultValue = ((double)(0));
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "MaxMCRange";
            this.dataColumn36.DataType = typeof(double);
            this.dataColumn36.DefaultValue = ((double)(1486));
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "MinADSBRange";
            this.dataColumn37.DataType = typeof(double);
            this.dataColumn37.DefaultValue = ((double)(0));
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "MaxADSBRange";
            this.dataColumn38.DataType = typeof(double);
            this.dataColumn38.DefaultValue = ((double)(1486));
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn21,
            this.dataColumn8,
            this.dataColumn23});
            this.dataTable1.TableName = "Block";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Number";
            this.dataColumn3.DataType = typeof(short);
            this.dataColumn3.DefaultValue = ((short)(0));
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Mode";
            this.dataColumn4.DefaultValue = "";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "ADS-B Name";
            this.dataColumn5.ColumnName = "Name";
            this.dataColumn5.DefaultValue = "";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Address Originator";
            this.dataColumn6.ColumnName = "AAOrig";
            this.dataColumn6.DataType = typeof(int);
            this.dataColumn6.DefaultValue = 0;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "AAXPDR";
            this.dataColumn7.DataType = typeof(int);
            this.dataColumn7.DefaultValue = 0;
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "Phase";
            this.dataColumn21.DataType = typeof(short);
            this.dataColumn21.DefaultValue = ((short)(0));
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Power Level (dBm)";
            this.dataColumn8.ColumnName = "Power";
            this.dataColumn8.DataType = typeof(double);
            this.dataColumn8.DefaultValue = ((short)(0));
            // 
            // dataColumn23
            // 
            this.dataColumn23.Caption = "Time (µs)";
            this.dataColumn23.ColumnName = "Time";
            this.dataColumn23.DataType = typeof(int);
            this.dataColumn23.DefaultValue = 0;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn20,
            this.dataColumn22,
            this.dataColumn45,
            this.dataColumn12,
            this.dataColumn19,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn49});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Save";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = false;
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Load";
            this.dataColumn20.DataType = typeof(bool);
            this.dataColumn20.DefaultValue = true;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "StartStop";
            this.dataColumn22.DataType = typeof(bool);
            this.dataColumn22.DefaultValue = false;
            // 
            // dataColumn45
            // 
            this.dataColumn45.ColumnName = "Block";
            this.dataColumn45.DataType = typeof(bool);
            this.dataColumn45.DefaultValue = false;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Reset";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = true;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "NoLimit";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = true;
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "Hit";
            this.dataColumn24.DataType = typeof(bool);
            this.dataColumn24.DefaultValue = false;
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "Miss";
            this.dataColumn25.DataType = typeof(bool);
            this.dataColumn25.DefaultValue = false;
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "NTransmissions";
            this.dataColumn27.DataType = typeof(bool);
            this.dataColumn27.DefaultValue = false;
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "Fruit";
            this.dataColumn28.DataType = typeof(bool);
            this.dataColumn28.DefaultValue = false;
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "DoubletsAA";
            this.dataColumn39.DataType = typeof(bool);
            this.dataColumn39.DefaultValue = true;
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "DoubletsAC";
            this.dataColumn40.DataType = typeof(bool);
            this.dataColumn40.DefaultValue = true;
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "ModeA";
            this.dataColumn41.DataType = typeof(bool);
            this.dataColumn41.DefaultValue = true;
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "ModeC";
            this.dataColumn42.DataType = typeof(bool);
            this.dataColumn42.DefaultValue = true;
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "ModeS";
            this.dataColumn43.DataType = typeof(bool);
            this.dataColumn43.DefaultValue = true;
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "Continuous";
            this.dataColumn49.DataType = typeof(bool);
            this.dataColumn49.DefaultValue = true;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn44,
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn48,
            this.dataColumn50,
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn54,
            this.dataColumn55,
            this.dataColumn150,
            this.dataColumn151});
            this.dataTable3.TableName = "Visible";
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "Save";
            this.dataColumn44.DataType = typeof(bool);
            this.dataColumn44.DefaultValue = true;
            // 
            // dataColumn46
            // 
            this.dataColumn46.ColumnName = "Load";
            this.dataColumn46.DataType = typeof(bool);
            this.dataColumn46.DefaultValue = true;
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "StartStop";
            this.dataColumn47.DataType = typeof(bool);
            this.dataColumn47.DefaultValue = true;
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "Reset";
            this.dataColumn48.DataType = typeof(bool);
            this.dataColumn48.DefaultValue = true;
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "Continuous";
            this.dataColumn50.DataType = typeof(bool);
            this.dataColumn50.DefaultValue = true;
            // 
            // dataColumn51
            // 
            this.dataColumn51.ColumnName = "Miss";
            this.dataColumn51.DataType = typeof(bool);
            this.dataColumn51.DefaultValue = false;
            // 
            // dataColumn52
            // 
            this.dataColumn52.ColumnName = "Hit";
            this.dataColumn52.DataType = typeof(bool);
            this.dataColumn52.DefaultValue = false;
            // 
            // dataColumn53
            // 
            this.dataColumn53.ColumnName = "NoLimit";
            this.dataColumn53.DataType = typeof(bool);
            this.dataColumn53.DefaultValue = true;
            // 
            // dataColumn54
            // 
            this.dataColumn54.ColumnName = "NTransmissions";
            this.dataColumn54.DataType = typeof(bool);
            this.dataColumn54.DefaultValue = false;
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "Fruit";
            this.dataColumn55.DataType = typeof(bool);
            this.dataColumn55.DefaultValue = false;
            // 
            // dataColumn150
            // 
            this.dataColumn150.ColumnName = "ATCRBSPulse";
            this.dataColumn150.DataType = typeof(bool);
            this.dataColumn150.DefaultValue = true;
            // 
            // dataColumn151
            // 
            this.dataColumn151.ColumnName = "ModeSPulse";
            this.dataColumn151.DataType = typeof(bool);
            this.dataColumn151.DefaultValue = true;
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn58});
            this.dataTable4.TableName = "ATCRBSPulse";
            // 
            // dataColumn56
            // 
            this.dataColumn56.ColumnName = "TxId";
            this.dataColumn56.DefaultValue = "Gen B";
            // 
            // dataColumn57
            // 
            this.dataColumn57.ColumnName = "Reply";
            this.dataColumn57.DataType = typeof(short);
            this.dataColumn57.DefaultValue = ((short)(0));
            // 
            // dataColumn58
            // 
            this.dataColumn58.ColumnName = "Risefall";
            this.dataColumn58.DefaultValue = "50/50";
            // 
            // dataTable5
            // 
            this.dataTable5.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn59,
            this.dataColumn60,
            this.dataColumn61});
            this.dataTable5.TableName = "ModeSPulse";
            // 
            // dataColumn59
            // 
            this.dataColumn59.ColumnName = "TxId";
            this.dataColumn59.DefaultValue = "Gen B";
            // 
            // dataColumn60
            // 
            this.dataColumn60.ColumnName = "Reply";
            this.dataColumn60.DataType = typeof(short);
            this.dataColumn60.DefaultValue = ((short)(0));
            // 
            // dataColumn61
            // 
            this.dataColumn61.ColumnName = "RiseFall";
            this.dataColumn61.DefaultValue = "50/50";
            // 
            // dataTable6
            // 
            this.dataTable6.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn62,
            this.dataColumn63,
            this.dataColumn64,
            this.dataColumn65,
            this.dataColumn66,
            this.dataColumn67,
            this.dataColumn68,
            this.dataColumn69,
            this.dataColumn70,
            this.dataColumn71,
            this.dataColumn72,
            this.dataColumn73,
            this.dataColumn74,
            this.dataColumn75,
            this.dataColumn76,
            this.dataColumn77,
            this.dataColumn78});
            this.dataTable6.TableName = "ATCRBSPWidth";
            // 
            // dataColumn62
            // 
            this.dataColumn62.ColumnName = "TxId";
            this.dataColumn62.DefaultValue = "Gen B";
            // 
            // dataColumn63
            // 
            this.dataColumn63.ColumnName = "F1";
            this.dataColumn63.DataType = typeof(short);
            this.dataColumn63.DefaultValue = ((short)(0));
            // 
            // dataColumn64
            // 
            this.dataColumn64.ColumnName = "C1";
            this.dataColumn64.DataType = typeof(short);
            this.dataColumn64.DefaultValue = ((short)(0));
            // 
            // dataColumn65
            // 
            this.dataColumn65.ColumnName = "A1";
            this.dataColumn65.DataType = typeof(short);
            this.dataColumn65.DefaultValue = ((short)(0));
            // 
            // dataColumn66
            // 
            this.dataColumn66.ColumnName = "C2";
            this.dataColumn66.DataType = typeof(short);
            this.dataColumn66.DefaultValue = ((short)(0));
            // 
            // dataColumn67
            // 
            this.dataColumn67.ColumnName = "A2";
            this.dataColumn67.DataType = typeof(short);
            this.dataColumn67.DefaultValue = ((short)(0));
            // 
            // dataColumn68
            // 
            this.dataColumn68.ColumnName = "C4";
            this.dataColumn68.DataType = typeof(short);
            this.dataColumn68.DefaultValue = ((short)(0));
            // 
            // dataColumn69
            // 
            this.dataColumn69.ColumnName = "A4";
            this.dataColumn69.DataType = typeof(short);
            this.dataColumn69.DefaultValue = ((short)(0));
            // 
            // dataColumn70
            // 
            this.dataColumn70.ColumnName = "B1";
            this.dataColumn70.DataType = typeof(short);
            this.dataColumn70.DefaultValue = ((short)(0));
            // 
            // dataColumn71
            // 
            this.dataColumn71.ColumnName = "D1";
            this.dataColumn71.DataType = typeof(short);
            this.dataColumn71.DefaultValue = ((short)(0));
            // 
            // dataColumn72
            // 
            this.dataColumn72.ColumnName = "B2";
            this.dataColumn72.DataType = typeof(short);
            this.dataColumn72.DefaultValue = ((short)(0));
            // 
            // dataColumn73
            // 
            this.dataColumn73.ColumnName = "D2";
            this.dataColumn73.DataType = typeof(short);
            this.dataColumn73.DefaultValue = ((short)(0));
            // 
            // dataColumn74
            // 
            this.dataColumn74.ColumnName = "B4";
            this.dataColumn74.DataType = typeof(short);
            this.dataColumn74.DefaultValue = ((short)(0));
            // 
            // dataColumn75
            // 
            this.dataColumn75.ColumnName = "D4";
            this.dataColumn75.DataType = typeof(short);
            this.dataColumn75.DefaultValue = ((short)(0));
            // 
            // dataColumn76
            // 
            this.dataColumn76.ColumnName = "F2";
            this.dataColumn76.DataType = typeof(short);
            this.dataColumn76.DefaultValue = ((short)(0));
            // 
            // dataColumn77
            // 
            this.dataColumn77.ColumnName = "X";
            this.dataColumn77.DataType = typeof(short);
            this.dataColumn77.DefaultValue = ((short)(0));
            // 
            // dataColumn78
            // 
            this.dataColumn78.ColumnName = "SPI";
            this.dataColumn78.DataType = typeof(short);
            this.dataColumn78.DefaultValue = ((short)(0));
            // 
            // dataTable7
            // 
            this.dataTable7.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn79,
            this.dataColumn80,
            this.dataColumn81,
            this.dataColumn82,
            this.dataColumn83,
            this.dataColumn84,
            this.dataColumn85,
            this.dataColumn86,
            this.dataColumn87,
            this.dataColumn88,
            this.dataColumn89,
            this.dataColumn90,
            this.dataColumn91,
            this.dataColumn92,
            this.dataColumn93,
            this.dataColumn94,
            this.dataColumn95});
            this.dataTable7.TableName = "ATCRBSPPos";
            // 
            // dataColumn79
            // 
            this.dataColumn79.ColumnName = "TxId";
            this.dataColumn79.DefaultValue = "Gen B";
            // 
            // dataColumn80
            // 
            this.dataColumn80.ColumnName = "F1";
            this.dataColumn80.DataType = typeof(short);
            this.dataColumn80.DefaultValue = ((short)(0));
            // 
            // dataColumn81
            // 
            this.dataColumn81.ColumnName = "C1";
            this.dataColumn81.DataType = typeof(short);
            this.dataColumn81.DefaultValue = ((short)(0));
            // 
            // dataColumn82
            // 
            this.dataColumn82.ColumnName = "A1";
            this.dataColumn82.DataType = typeof(short);
            this.dataColumn82.DefaultValue = ((short)(0));
            // 
            // dataColumn83
            // 
            this.dataColumn83.ColumnName = "C2";
            this.dataColumn83.DataType = typeof(short);
            this.dataColumn83.DefaultValue = ((short)(0));
            // 
            // dataColumn84
            // 
            this.dataColumn84.ColumnName = "A2";
            this.dataColumn84.DataType = typeof(short);
            this.dataColumn84.DefaultValue = ((short)(0));
            // 
            // dataColumn85
            // 
            this.dataColumn85.ColumnName = "C4";
            this.dataColumn85.DataType = typeof(short);
            this.dataColumn85.DefaultValue = ((short)(0));
            // 
            // dataColumn86
            // 
            this.dataColumn86.ColumnName = "A4";
            this.dataColumn86.DataType = typeof(short);
            this.dataColumn86.DefaultValue = ((short)(0));
            // 
            // dataColumn87
            // 
            this.dataColumn87.ColumnName = "B1";
            this.dataColumn87.DataType = typeof(short);
            this.dataColumn87.DefaultValue = ((short)(0));
            // 
            // dataColumn88
            // 
            this.dataColumn88.ColumnName = "D1";
            this.dataColumn88.DataType = typeof(short);
            this.dataColumn88.DefaultValue = ((short)(0));
            // 
            // dataColumn89
            // 
            this.dataColumn89.ColumnName = "B2";
            this.dataColumn89.DataType = typeof(short);
            this.dataColumn89.DefaultValue = ((short)(0));
            // 
            // dataColumn90
            // 
            this.dataColumn90.ColumnName = "D2";
            this.dataColumn90.DataType = typeof(short);
            this.dataColumn90.DefaultValue = ((short)(0));
            // 
            // dataColumn91
            // 
            this.dataColumn91.ColumnName = "B4";
            this.dataColumn91.DataType = typeof(short);
            this.dataColumn91.DefaultValue = ((short)(0));
            // 
            // dataColumn92
            // 
            this.dataColumn92.ColumnName = "D4";
            this.dataColumn92.DataType = typeof(short);
            this.dataColumn92.DefaultValue = ((short)(0));
            // 
            // dataColumn93
            // 
            this.dataColumn93.ColumnName = "F2";
            this.dataColumn93.DataType = typeof(short);
            this.dataColumn93.DefaultValue = ((short)(0));
            // 
            // dataColumn94
            // 
            this.dataColumn94.ColumnName = "X";
            this.dataColumn94.DataType = typeof(short);
            this.dataColumn94.DefaultValue = ((short)(0));
            // 
            // dataColumn95
            // 
            this.dataColumn95.ColumnName = "SPI";
            this.dataColumn95.DataType = typeof(short);
            this.dataColumn95.DefaultValue = ((short)(0));
            // 
            // dataTable8
            // 
            this.dataTable8.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn96,
            this.dataColumn97,
            this.dataColumn98,
            this.dataColumn99,
            this.dataColumn100,
            this.dataColumn101,
            this.dataColumn102,
            this.dataColumn103,
            this.dataColumn104,
            this.dataColumn105,
            this.dataColumn106,
            this.dataColumn107,
            this.dataColumn108,
            this.dataColumn109,
            this.dataColumn110,
            this.dataColumn111,
            this.dataColumn112});
            this.dataTable8.TableName = "ATCRBSPPwr";
            // 
            // dataColumn96
            // 
            this.dataColumn96.ColumnName = "TxId";
            this.dataColumn96.DefaultValue = "Gen B";
            // 
            // dataColumn97
            // 
            this.dataColumn97.ColumnName = "F1";
            this.dataColumn97.DataType = typeof(short);
            this.dataColumn97.DefaultValue = ((short)(0));
            // 
            // dataColumn98
            // 
            this.dataColumn98.ColumnName = "C1";
            this.dataColumn98.DataType = typeof(short);
            this.dataColumn98.DefaultValue = ((short)(0));
            // 
            // dataColumn99
            // 
            this.dataColumn99.ColumnName = "A1";
            this.dataColumn99.DataType = typeof(short);
            this.dataColumn99.DefaultValue = ((short)(0));
            // 
            // dataColumn100
            // 
            this.dataColumn100.ColumnName = "C2";
            this.dataColumn100.DataType = typeof(short);
            this.dataColumn100.DefaultValue = ((short)(0));
            // 
            // dataColumn101
            // 
            this.dataColumn101.ColumnName = "A2";
            this.dataColumn101.DataType = typeof(short);
            this.dataColumn101.DefaultValue = ((short)(0));
            // 
            // dataColumn102
            // 
            this.dataColumn102.ColumnName = "C4";
            this.dataColumn102.DataType = typeof(short);
            this.dataColumn102.DefaultValue = ((short)(0));
            // 
            // dataColumn103
            // 
            this.dataColumn103.ColumnName = "A4";
            this.dataColumn103.DataType = typeof(short);
            this.dataColumn103.DefaultValue = ((short)(0));
            // 
            // dataColumn104
            // 
            this.dataColumn104.ColumnName = "B1";
            this.dataColumn104.DataType = typeof(short);
            this.dataColumn104.DefaultValue = ((short)(0));
            // 
            // dataColumn105
            // 
            this.dataColumn105.ColumnName = "D1";
            this.dataColumn105.DataType = typeof(short);
            this.dataColumn105.DefaultValue = ((short)(0));
            // 
            // dataColumn106
            // 
            this.dataColumn106.ColumnName = "B2";
            this.dataColumn106.DataType = typeof(short);
            this.dataColumn106.DefaultValue = ((short)(0));
            // 
            // dataColumn107
            // 
            this.dataColumn107.ColumnName = "D2";
            this.dataColumn107.DataType = typeof(short);
            this.dataColumn107.DefaultValue = ((short)(0));
            // 
            // dataColumn108
            // 
            this.dataColumn108.ColumnName = "B4";
            this.dataColumn108.DataType = typeof(short);
            this.dataColumn108.DefaultValue = ((short)(0));
            // 
            // dataColumn109
            // 
            this.dataColumn109.ColumnName = "D4";
            this.dataColumn109.DataType = typeof(short);
            this.dataColumn109.DefaultValue = ((short)(0));
            // 
            // dataColumn110
            // 
            this.dataColumn110.ColumnName = "F2";
            this.dataColumn110.DataType = typeof(short);
            this.dataColumn110.DefaultValue = ((short)(0));
            // 
            // dataColumn111
            // 
            this.dataColumn111.ColumnName = "X";
            this.dataColumn111.DataType = typeof(short);
            this.dataColumn111.DefaultValue = ((short)(0));
            // 
            // dataColumn112
            // 
            this.dataColumn112.ColumnName = "SPI";
            this.dataColumn112.DataType = typeof(short);
            this.dataColumn112.DefaultValue = ((short)(0));
            // 
            // dataTable9
            // 
            this.dataTable9.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn113,
            this.dataColumn114,
            this.dataColumn115,
            this.dataColumn116,
            this.dataColumn117,
            this.dataColumn118,
            this.dataColumn119,
            this.dataColumn120,
            this.dataColumn121,
            this.dataColumn122,
            this.dataColumn123,
            this.dataColumn124,
            this.dataColumn125,
            this.dataColumn126,
            this.dataColumn127,
            this.dataColumn128,
            this.dataColumn129});
            this.dataTable9.TableName = "ATCRBSPOnOff";
            // 
            // dataColumn113
            // 
            this.dataColumn113.ColumnName = "TxId";
            this.dataColumn113.DefaultValue = "Gen B";
            // 
            // dataColumn114
            // 
            this.dataColumn114.ColumnName = "F1";
            this.dataColumn114.DataType = typeof(bool);
            this.dataColumn114.DefaultValue = true;
            // 
            // dataColumn115
            // 
            this.dataColumn115.ColumnName = "C1";
            this.dataColumn115.DataType = typeof(bool);
            this.dataColumn115.DefaultValue = true;
            // 
            // dataColumn116
            // 
            this.dataColumn116.ColumnName = "A1";
            this.dataColumn116.DataType = typeof(bool);
            this.dataColumn116.DefaultValue = true;
            // 
            // dataColumn117
            // 
            this.dataColumn117.ColumnName = "C2";
            this.dataColumn117.DataType = typeof(bool);
            this.dataColumn117.DefaultValue = true;
            // 
            // dataColumn118
            // 
            this.dataColumn118.ColumnName = "A2";
            this.dataColumn118.DataType = typeof(bool);
            this.dataColumn118.DefaultValue = true;
            // 
            // dataColumn119
            // 
            this.dataColumn119.ColumnName = "C4";
            this.dataColumn119.DataType = typeof(bool);
            this.dataColumn119.DefaultValue = true;
            // 
            // dataColumn120
            // 
            this.dataColumn120.ColumnName = "A4";
            this.dataColumn120.DataType = typeof(bool);
            this.dataColumn120.DefaultValue = true;
            // 
            // dataColumn121
            // 
            this.dataColumn121.ColumnName = "B1";
            this.dataColumn121.DataType = typeof(bool);
            this.dataColumn121.DefaultValue = true;
            // 
            // dataColumn122
            // 
            this.dataColumn122.ColumnName = "D1";
            this.dataColumn122.DataType = typeof(bool);
            this.dataColumn122.DefaultValue = true;
            // 
            // dataColumn123
            // 
            this.dataColumn123.ColumnName = "B2";
            this.dataColumn123.DataType = typeof(bool);
            this.dataColumn123.DefaultValue = true;
            // 
            // dataColumn124
            // 
            this.dataColumn124.ColumnName = "D2";
            this.dataColumn124.DataType = typeof(bool);
            this.dataColumn124.DefaultValue = true;
            // 
            // dataColumn125
            // 
            this.dataColumn125.ColumnName = "B4";
            this.dataColumn125.DataType = typeof(bool);
            this.dataColumn125.DefaultValue = true;
            // 
            // dataColumn126
            // 
            this.dataColumn126.ColumnName = "D4";
            this.dataColumn126.DataType = typeof(bool);
            this.dataColumn126.DefaultValue = true;
            // 
            // dataColumn127
            // 
            this.dataColumn127.ColumnName = "F2";
            this.dataColumn127.DataType = typeof(bool);
            this.dataColumn127.DefaultValue = true;
            // 
            // dataColumn128
            // 
            this.dataColumn128.ColumnName = "X";
            this.dataColumn128.DataType = typeof(bool);
            this.dataColumn128.DefaultValue = true;
            // 
            // dataColumn129
            // 
            this.dataColumn129.ColumnName = "SPI";
            this.dataColumn129.DataType = typeof(bool);
            this.dataColumn129.DefaultValue = true;
            // 
            // dataTable10
            // 
            this.dataTable10.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn130,
            this.dataColumn131,
            this.dataColumn132,
            this.dataColumn133,
            this.dataColumn134});
            this.dataTable10.TableName = "ModeSPWidth";
            // 
            // dataColumn130
            // 
            this.dataColumn130.ColumnName = "TxId";
            this.dataColumn130.DefaultValue = "Gen B";
            // 
            // dataColumn131
            // 
            this.dataColumn131.ColumnName = "P1";
            this.dataColumn131.DataType = typeof(short);
            this.dataColumn131.DefaultValue = ((short)(0));
            // 
            // dataColumn132
            // 
            this.dataColumn132.ColumnName = "P2";
            this.dataColumn132.DataType = typeof(short);
            this.dataColumn132.DefaultValue = ((short)(0));
            // 
            // dataColumn133
            // 
            this.dataColumn133.ColumnName = "P3";
            this.dataColumn133.DataType = typeof(short);
            this.dataColumn133.DefaultValue = ((short)(0));
            // 
            // dataColumn134
            // 
            this.dataColumn134.ColumnName = "P4";
            this.dataColumn134.DataType = typeof(short);
            this.dataColumn134.DefaultValue = ((short)(0));
            // 
            // dataTable11
            // 
            this.dataTable11.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn135,
            this.dataColumn136,
            this.dataColumn137,
            this.dataColumn138,
            this.dataColumn139});
            this.dataTable11.TableName = "ModeSPPos";
            // 
            // dataColumn135
            // 
            this.dataColumn135.ColumnName = "TxId";
            this.dataColumn135.DefaultValue = "Gen B";
            // 
            // dataColumn136
            // 
            this.dataColumn136.ColumnName = "P1";
            this.dataColumn136.DataType = typeof(short);
            this.dataColumn136.DefaultValue = ((short)(0));
            // 
            // dataColumn137
            // 
            this.dataColumn137.ColumnName = "P2";
            this.dataColumn137.DataType = typeof(short);
            this.dataColumn137.DefaultValue = ((short)(0));
            // 
            // dataColumn138
            // 
            this.dataColumn138.ColumnName = "P3";
            this.dataColumn138.DataType = typeof(short);
            this.dataColumn138.DefaultValue = ((short)(0));
            // 
            // dataColumn139
            // 
            this.dataColumn139.ColumnName = "P4";
            this.dataColumn139.DataType = typeof(short);
            this.dataColumn139.DefaultValue = ((short)(0));
            // 
            // dataTable12
            // 
            this.dataTable12.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn140,
            this.dataColumn141,
            this.dataColumn142,
            this.dataColumn143,
            this.dataColumn144});
            this.dataTable12.TableName = "ModeSPPwr";
            // 
            // dataColumn140
            // 
            this.dataColumn140.ColumnName = "TxId";
            this.dataColumn140.DefaultValue = "Gen B";
            // 
            // dataColumn141
            // 
            this.dataColumn141.ColumnName = "P1";
            this.dataColumn141.DataType = typeof(short);
            this.dataColumn141.DefaultValue = ((short)(0));
            // 
            // dataColumn142
            // 
            this.dataColumn142.ColumnName = "P2";
            this.dataColumn142.DataType = typeof(short);
            this.dataColumn142.DefaultValue = ((short)(0));
            // 
            // dataColumn143
            // 
            this.dataColumn143.ColumnName = "P3";
            this.dataColumn143.DataType = typeof(short);
            this.dataColumn143.DefaultValue = ((short)(0));
            // 
            // dataColumn144
            // 
            this.dataColumn144.ColumnName = "P4";
            this.dataColumn144.DataType = typeof(short);
            this.dataColumn144.DefaultValue = ((short)(0));
            // 
            // dataTable13
            // 
            this.dataTable13.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn145,
            this.dataColumn146,
            this.dataColumn147,
            this.dataColumn148,
            this.dataColumn149});
            this.dataTable13.TableName = "ModeSPOnOff";
            // 
            // dataColumn145
            // 
            this.dataColumn145.ColumnName = "TxId";
            this.dataColumn145.DefaultValue = "Gen B";
            // 
            // dataColumn146
            // 
            this.dataColumn146.ColumnName = "P1";
            this.dataColumn146.DataType = typeof(bool);
            this.dataColumn146.DefaultValue = true;
            // 
            // dataColumn147
            // 
            this.dataColumn147.ColumnName = "P2";
            this.dataColumn147.DataType = typeof(bool);
            this.dataColumn147.DefaultValue = true;
            // 
            // dataColumn148
            // 
            this.dataColumn148.ColumnName = "P3";
            this.dataColumn148.DataType = typeof(bool);
            this.dataColumn148.DefaultValue = true;
            // 
            // dataColumn149
            // 
            this.dataColumn149.ColumnName = "P4";
            this.dataColumn149.DataType = typeof(bool);
            this.dataColumn149.DefaultValue = true;
            // 
            // grpSummary
            // 
            this.grpSummary.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpSummary.Controls.Add(this.grpHeader2);
            this.grpSummary.Controls.Add(this.grp1030RX1);
            this.grpSummary.Controls.Add(this.grp1090RX1);
            this.grpSummary.Controls.Add(this.grp1090RX2);
            this.grpSummary.Controls.Add(this.grp1090RX3);
            this.grpSummary.Controls.Add(this.grp1090RX4);
            this.grpSummary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpSummary.Location = new System.Drawing.Point(19, 35);
            this.grpSummary.Name = "grpSummary";
            this.grpSummary.Size = new System.Drawing.Size(587, 269);
            this.grpSummary.TabIndex = 60;
            this.grpSummary.TabStop = false;
            this.grpSummary.Text = "Multilateration Map";
            // 
            // grpHeader2
            // 
            this.grpHeader2.Controls.Add(this.lblSpacingusecs);
            this.grpHeader2.Controls.Add(this.lblHDynQty);
            this.grpHeader2.Controls.Add(this.lblMessages);
            this.grpHeader2.Location = new System.Drawing.Point(8, 19);
            this.grpHeader2.Name = "grpHeader2";
            this.grpHeader2.Size = new System.Drawing.Size(565, 29);
            this.grpHeader2.TabIndex = 19;
            this.grpHeader2.TabStop = false;
            // 
            // lblSpacingusecs
            // 
            this.lblSpacingusecs.AutoSize = true;
            this.lblSpacingusecs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSpacingusecs.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblSpacingusecs.Location = new System.Drawing.Point(285, 11);
            this.lblSpacingusecs.Name = "lblSpacingusecs";
            this.lblSpacingusecs.Size = new System.Drawing.Size(83, 14);
            this.lblSpacingusecs.TabIndex = 17;
            this.lblSpacingusecs.Text = "Spacing (µs)";
            // 
            // lblHDynQty
            // 
            this.lblHDynQty.AutoSize = true;
            this.lblHDynQty.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHDynQty.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblHDynQty.Location = new System.Drawing.Point(125, 11);
            this.lblHDynQty.Name = "lblHDynQty";
            this.lblHDynQty.Size = new System.Drawing.Size(123, 14);
            this.lblHDynQty.TabIndex = 11;
            this.lblHDynQty.Text = "Messages Quantity";
            // 
            // lblMessages
            // 
            this.lblMessages.AutoSize = true;
            this.lblMessages.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMessages.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMessages.Location = new System.Drawing.Point(13, 11);
            this.lblMessages.Name = "lblMessages";
            this.lblMessages.Size = new System.Drawing.Size(92, 14);
            this.lblMessages.TabIndex = 10;
            this.lblMessages.Text = "Message Type";
            // 
            // grp1030RX1
            // 
            this.grp1030RX1.Controls.Add(this.numDoubletsAA);
            this.grp1030RX1.Controls.Add(this.numDoubletsAASp);
            this.grp1030RX1.Controls.Add(this.lblDoubletsAA);
            this.grp1030RX1.Location = new System.Drawing.Point(8, 41);
            this.grp1030RX1.Name = "grp1030RX1";
            this.grp1030RX1.Size = new System.Drawing.Size(565, 48);
            this.grp1030RX1.TabIndex = 23;
            this.grp1030RX1.TabStop = false;
            // 
            // numDoubletsAA
            // 
            this.numDoubletsAA.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.DoubletsAA", true));
            this.numDoubletsAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDoubletsAA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDoubletsAA.Location = new System.Drawing.Point(133, 15);
            this.numDoubletsAA.Name = "numDoubletsAA";
            this.numDoubletsAA.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDoubletsAA.Range = new NationalInstruments.UI.Range(0D, 743D);
            this.numDoubletsAA.Size = new System.Drawing.Size(111, 22);
            this.numDoubletsAA.TabIndex = 20;
            this.numDoubletsAA.Tag = "0,0,DoubletsAA";
            this.numDoubletsAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDoubletsAA.RangeChanged += new System.EventHandler(this.numDoubletsAA_RangeChanged);
            this.numDoubletsAA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDoubletsAA_AfterChangeValue);
            this.numDoubletsAA.EnabledChanged += new System.EventHandler(this.numDoubletsAA_EnabledChanged);
            // 
            // numDoubletsAASp
            // 
            this.numDoubletsAASp.CoercionInterval = 0.025D;
            this.numDoubletsAASp.CoercionIntervalBase = 0.025D;
            this.numDoubletsAASp.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numDoubletsAASp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.DoubletsAASp", true));
            this.numDoubletsAASp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDoubletsAASp.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numDoubletsAASp.Location = new System.Drawing.Point(280, 15);
            this.numDoubletsAASp.Name = "numDoubletsAASp";
            this.numDoubletsAASp.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDoubletsAASp.Range = new NationalInstruments.UI.Range(50D, 2000D);
            this.numDoubletsAASp.Size = new System.Drawing.Size(111, 22);
            this.numDoubletsAASp.TabIndex = 19;
            this.numDoubletsAASp.Tag = "DoubletsAASp,0,DoubletsAASp";
            this.numDoubletsAASp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDoubletsAASp.Value = 50;
            this.numDoubletsAASp.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDoubletsAASp_AfterChangeValue);
            // 
            // lblDoubletsAA
            // 
            this.lblDoubletsAA.AutoSize = true;
            this.lblDoubletsAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDoubletsAA.Location = new System.Drawing.Point(11, 18);
            this.lblDoubletsAA.Name = "lblDoubletsAA";
            this.lblDoubletsAA.Size = new System.Drawing.Size(91, 14);
            this.lblDoubletsAA.TabIndex = 9;
            this.lblDoubletsAA.Text = "Doublets A/A";
            // 
            // grp1090RX1
            // 
            this.grp1090RX1.Controls.Add(this.numDoubletsACSp);
            this.grp1090RX1.Controls.Add(this.lblDoubletsAC);
            this.grp1090RX1.Controls.Add(this.numDoubletsAC);
            this.grp1090RX1.Location = new System.Drawing.Point(8, 82);
            this.grp1090RX1.Name = "grp1090RX1";
            this.grp1090RX1.Size = new System.Drawing.Size(565, 48);
            this.grp1090RX1.TabIndex = 17;
            this.grp1090RX1.TabStop = false;
            // 
            // numDoubletsACSp
            // 
            this.numDoubletsACSp.CoercionInterval = 0.025D;
            this.numDoubletsACSp.CoercionIntervalBase = 0.025D;
            this.numDoubletsACSp.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numDoubletsACSp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.DoubletsACSp", true));
            this.numDoubletsACSp.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDoubletsACSp.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numDoubletsACSp.Location = new System.Drawing.Point(280, 15);
            this.numDoubletsACSp.Name = "numDoubletsACSp";
            this.numDoubletsACSp.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDoubletsACSp.Range = new NationalInstruments.UI.Range(50D, 2000D);
            this.numDoubletsACSp.Size = new System.Drawing.Size(111, 22);
            this.numDoubletsACSp.TabIndex = 20;
            this.numDoubletsACSp.Tag = "DoubletsACSp,0,DoubletsACSp";
            this.numDoubletsACSp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDoubletsACSp.Value = 50;
            this.numDoubletsACSp.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDoubletsACSp_AfterChangeValue);
            // 
            // lblDoubletsAC
            // 
            this.lblDoubletsAC.AutoSize = true;
            this.lblDoubletsAC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDoubletsAC.Location = new System.Drawing.Point(13, 18);
            this.lblDoubletsAC.Name = "lblDoubletsAC";
            this.lblDoubletsAC.Size = new System.Drawing.Size(90, 14);
            this.lblDoubletsAC.TabIndex = 9;
            this.lblDoubletsAC.Text = "Doublets A/C";
            // 
            // numDoubletsAC
            // 
            this.numDoubletsAC.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.DoubletsAC", true));
            this.numDoubletsAC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDoubletsAC.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDoubletsAC.Location = new System.Drawing.Point(131, 15);
            this.numDoubletsAC.Name = "numDoubletsAC";
            this.numDoubletsAC.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDoubletsAC.Range = new NationalInstruments.UI.Range(0D, 743D);
            this.numDoubletsAC.Size = new System.Drawing.Size(111, 22);
            this.numDoubletsAC.TabIndex = 15;
            this.numDoubletsAC.Tag = "0,0,DoubletsAC";
            this.numDoubletsAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDoubletsAC.RangeChanged += new System.EventHandler(this.numDoubletsAC_RangeChanged);
            this.numDoubletsAC.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDoubletsAC_AfterChangeValue);
            this.numDoubletsAC.EnabledChanged += new System.EventHandler(this.numDoubletsAC_EnabledChanged);
            // 
            // grp1090RX2
            // 
            this.grp1090RX2.Controls.Add(this.lblModeA);
            this.grp1090RX2.Controls.Add(this.numModeA);
            this.grp1090RX2.Location = new System.Drawing.Point(8, 123);
            this.grp1090RX2.Name = "grp1090RX2";
            this.grp1090RX2.Size = new System.Drawing.Size(565, 48);
            this.grp1090RX2.TabIndex = 20;
            this.grp1090RX2.TabStop = false;
            // 
            // lblModeA
            // 
            this.lblModeA.AutoSize = true;
            this.lblModeA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblModeA.Location = new System.Drawing.Point(13, 18);
            this.lblModeA.Name = "lblModeA";
            this.lblModeA.Size = new System.Drawing.Size(54, 14);
            this.lblModeA.TabIndex = 9;
            this.lblModeA.Text = "Mode A";
            // 
            // numModeA
            // 
            this.numModeA.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.ModeA", true));
            this.numModeA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numModeA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeA.Location = new System.Drawing.Point(131, 15);
            this.numModeA.Name = "numModeA";
            this.numModeA.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeA.Range = new NationalInstruments.UI.Range(0D, 1486D);
            this.numModeA.Size = new System.Drawing.Size(111, 22);
            this.numModeA.TabIndex = 15;
            this.numModeA.Tag = "0,0,ModeA";
            this.numModeA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeA.RangeChanged += new System.EventHandler(this.numModeA_RangeChanged);
            this.numModeA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeA_AfterChangeValue);
            this.numModeA.EnabledChanged += new System.EventHandler(this.numModeA_EnabledChanged);
            // 
            // grp1090RX3
            // 
            this.grp1090RX3.Controls.Add(this.lblModeC);
            this.grp1090RX3.Controls.Add(this.numModeC);
            this.grp1090RX3.Location = new System.Drawing.Point(8, 164);
            this.grp1090RX3.Name = "grp1090RX3";
            this.grp1090RX3.Size = new System.Drawing.Size(565, 48);
            this.grp1090RX3.TabIndex = 21;
            this.grp1090RX3.TabStop = false;
            // 
            // lblModeC
            // 
            this.lblModeC.AutoSize = true;
            this.lblModeC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblModeC.Location = new System.Drawing.Point(13, 18);
            this.lblModeC.Name = "lblModeC";
            this.lblModeC.Size = new System.Drawing.Size(53, 14);
            this.lblModeC.TabIndex = 9;
            this.lblModeC.Text = "Mode C";
            // 
            // numModeC
            // 
            this.numModeC.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.ModeC", true));
            this.numModeC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numModeC.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeC.Location = new System.Drawing.Point(131, 15);
            this.numModeC.Name = "numModeC";
            this.numModeC.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeC.Range = new NationalInstruments.UI.Range(0D, 1486D);
            this.numModeC.Size = new System.Drawing.Size(111, 22);
            this.numModeC.TabIndex = 15;
            this.numModeC.Tag = "ModeC,0,ModeC";
            this.numModeC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeC.RangeChanged += new System.EventHandler(this.numModeC_RangeChanged);
            this.numModeC.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeC_AfterChangeValue);
            this.numModeC.EnabledChanged += new System.EventHandler(this.numModeC_EnabledChanged);
            // 
            // grp1090RX4
            // 
            this.grp1090RX4.Controls.Add(this.lbl1090RX4);
            this.grp1090RX4.Controls.Add(this.numModeS);
            this.grp1090RX4.Location = new System.Drawing.Point(8, 205);
            this.grp1090RX4.Name = "grp1090RX4";
            this.grp1090RX4.Size = new System.Drawing.Size(565, 48);
            this.grp1090RX4.TabIndex = 22;
            this.grp1090RX4.TabStop = false;
            // 
            // lbl1090RX4
            // 
            this.lbl1090RX4.AutoSize = true;
            this.lbl1090RX4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl1090RX4.Location = new System.Drawing.Point(11, 18);
            this.lbl1090RX4.Name = "lbl1090RX4";
            this.lbl1090RX4.Size = new System.Drawing.Size(46, 14);
            this.lbl1090RX4.TabIndex = 9;
            this.lbl1090RX4.Text = "ADS-B";
            // 
            // numModeS
            // 
            this.numModeS.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.ModeS", true));
            this.numModeS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numModeS.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeS.Location = new System.Drawing.Point(131, 15);
            this.numModeS.Name = "numModeS";
            this.numModeS.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeS.Range = new NationalInstruments.UI.Range(0D, 1486D);
            this.numModeS.Size = new System.Drawing.Size(111, 22);
            this.numModeS.TabIndex = 15;
            this.numModeS.Tag = "ModeS,0,ModeS";
            this.numModeS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeS.RangeChanged += new System.EventHandler(this.numModeS_RangeChanged);
            this.numModeS.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeS_AfterChangeValue);
            this.numModeS.EnabledChanged += new System.EventHandler(this.numModeS_EnabledChanged);
            // 
            // grpScenarioSettings
            // 
            this.grpScenarioSettings.Controls.Add(this.lblContinuous);
            this.grpScenarioSettings.Controls.Add(this.lblInterrupt);
            this.grpScenarioSettings.Controls.Add(this.swhContInterrupt);
            this.grpScenarioSettings.Controls.Add(this.numNTx);
            this.grpScenarioSettings.Controls.Add(this.lblNumTx);
            this.grpScenarioSettings.Controls.Add(this.lblHit);
            this.grpScenarioSettings.Controls.Add(this.lblMiss);
            this.grpScenarioSettings.Controls.Add(this.numHit);
            this.grpScenarioSettings.Controls.Add(this.lblmsecs);
            this.grpScenarioSettings.Controls.Add(this.lblFramePeriod);
            this.grpScenarioSettings.Controls.Add(this.numFramePeriod);
            this.grpScenarioSettings.Controls.Add(this.lblSSpacingusecs);
            this.grpScenarioSettings.Controls.Add(this.numMsgsSpacing);
            this.grpScenarioSettings.Controls.Add(this.lblSquittersSpacing);
            this.grpScenarioSettings.Controls.Add(this.chkAutoMix);
            this.grpScenarioSettings.Controls.Add(this.chkNoLimit);
            this.grpScenarioSettings.Controls.Add(this.numMiss);
            this.grpScenarioSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpScenarioSettings.Location = new System.Drawing.Point(19, 310);
            this.grpScenarioSettings.Name = "grpScenarioSettings";
            this.grpScenarioSettings.Size = new System.Drawing.Size(589, 144);
            this.grpScenarioSettings.TabIndex = 61;
            this.grpScenarioSettings.TabStop = false;
            this.grpScenarioSettings.Text = "Multilateration Settings";
            // 
            // lblContinuous
            // 
            this.lblContinuous.AutoSize = true;
            this.lblContinuous.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContinuous.Location = new System.Drawing.Point(126, 70);
            this.lblContinuous.Name = "lblContinuous";
            this.lblContinuous.Size = new System.Drawing.Size(68, 14);
            this.lblContinuous.TabIndex = 80;
            this.lblContinuous.Text = "Continuous";
            // 
            // lblInterrupt
            // 
            this.lblInterrupt.AutoSize = true;
            this.lblInterrupt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInterrupt.Location = new System.Drawing.Point(13, 70);
            this.lblInterrupt.Name = "lblInterrupt";
            this.lblInterrupt.Size = new System.Drawing.Size(57, 14);
            this.lblInterrupt.TabIndex = 79;
            this.lblInterrupt.Text = "Interrupt";
            // 
            // swhContInterrupt
            // 
            this.swhContInterrupt.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.Continuous", true));
            this.swhContInterrupt.Location = new System.Drawing.Point(58, 50);
            this.swhContInterrupt.Name = "swhContInterrupt";
            this.swhContInterrupt.Size = new System.Drawing.Size(75, 53);
            this.swhContInterrupt.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalToggle3D;
            this.swhContInterrupt.TabIndex = 78;
            this.swhContInterrupt.Tag = "Continuous,0,Continuous";
            this.swhContInterrupt.Value = true;
            this.swhContInterrupt.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.swhContInterrupt_StateChanged);
            this.swhContInterrupt.EnabledChanged += new System.EventHandler(this.swhContInterrupt_EnabledChanged);
            this.swhContInterrupt.VisibleChanged += new System.EventHandler(this.swhContInterrupt_VisibleChanged);
            // 
            // numNTx
            // 
            this.numNTx.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.NTransmissions", true));
            this.numNTx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numNTx.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numNTx.Location = new System.Drawing.Point(467, 99);
            this.numNTx.Name = "numNTx";
            this.numNTx.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numNTx.Range = new NationalInstruments.UI.Range(1D, 50000D);
            this.numNTx.Size = new System.Drawing.Size(69, 22);
            this.numNTx.TabIndex = 77;
            this.numNTx.Tag = "NTransmissions,0,NTransmissions";
            this.numNTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numNTx.Value = 1;
            this.numNTx.Visible = false;
            this.numNTx.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numNTx_AfterChangeValue);
            this.numNTx.VisibleChanged += new System.EventHandler(this.numNTx_VisibleChanged);
            // 
            // lblNumTx
            // 
            this.lblNumTx.AutoSize = true;
            this.lblNumTx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNumTx.Location = new System.Drawing.Point(352, 103);
            this.lblNumTx.Name = "lblNumTx";
            this.lblNumTx.Size = new System.Drawing.Size(111, 14);
            this.lblNumTx.TabIndex = 76;
            this.lblNumTx.Text = "No. Transmissions :";
            this.lblNumTx.Visible = false;
            // 
            // lblHit
            // 
            this.lblHit.AutoSize = true;
            this.lblHit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHit.Location = new System.Drawing.Point(433, 69);
            this.lblHit.Name = "lblHit";
            this.lblHit.Size = new System.Drawing.Size(30, 14);
            this.lblHit.TabIndex = 73;
            this.lblHit.Text = "Hit :";
            this.lblHit.Visible = false;
            // 
            // lblMiss
            // 
            this.lblMiss.AutoSize = true;
            this.lblMiss.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMiss.Location = new System.Drawing.Point(217, 69);
            this.lblMiss.Name = "lblMiss";
            this.lblMiss.Size = new System.Drawing.Size(36, 14);
            this.lblMiss.TabIndex = 72;
            this.lblMiss.Text = "Miss :";
            this.lblMiss.Visible = false;
            // 
            // numHit
            // 
            this.numHit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.Hit", true));
            this.numHit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numHit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numHit.Location = new System.Drawing.Point(467, 65);
            this.numHit.Name = "numHit";
            this.numHit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numHit.Range = new NationalInstruments.UI.Range(0D, 20D);
            this.numHit.Size = new System.Drawing.Size(69, 22);
            this.numHit.TabIndex = 68;
            this.numHit.Tag = "Hit,0,Hit";
            this.numHit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numHit.Visible = false;
            this.numHit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numHit_AfterChangeValue);
            this.numHit.VisibleChanged += new System.EventHandler(this.numHit_VisibleChanged);
            // 
            // lblmsecs
            // 
            this.lblmsecs.AutoSize = true;
            this.lblmsecs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblmsecs.Location = new System.Drawing.Point(538, 33);
            this.lblmsecs.Name = "lblmsecs";
            this.lblmsecs.Size = new System.Drawing.Size(40, 14);
            this.lblmsecs.TabIndex = 71;
            this.lblmsecs.Text = "msecs";
            // 
            // lblFramePeriod
            // 
            this.lblFramePeriod.AutoSize = true;
            this.lblFramePeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFramePeriod.Location = new System.Drawing.Point(377, 33);
            this.lblFramePeriod.Name = "lblFramePeriod";
            this.lblFramePeriod.Size = new System.Drawing.Size(86, 14);
            this.lblFramePeriod.TabIndex = 70;
            this.lblFramePeriod.Text = "Frame Period :";
            // 
            // numFramePeriod
            // 
            this.numFramePeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.FramePeriod", true));
            this.numFramePeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numFramePeriod.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numFramePeriod.Location = new System.Drawing.Point(465, 29);
            this.numFramePeriod.Name = "numFramePeriod";
            this.numFramePeriod.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numFramePeriod.Range = new NationalInstruments.UI.Range(10D, 90000D);
            this.numFramePeriod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.numFramePeriod.Size = new System.Drawing.Size(69, 22);
            this.numFramePeriod.TabIndex = 69;
            this.numFramePeriod.Tag = "FramePeriod,0,FramePeriod";
            this.numFramePeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numFramePeriod.Value = 1000;
            this.numFramePeriod.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numFramePeriod_AfterChangeValue);
            // 
            // lblSSpacingusecs
            // 
            this.lblSSpacingusecs.AutoSize = true;
            this.lblSSpacingusecs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSSpacingusecs.Location = new System.Drawing.Point(331, 33);
            this.lblSSpacingusecs.Name = "lblSSpacingusecs";
            this.lblSSpacingusecs.Size = new System.Drawing.Size(19, 14);
            this.lblSSpacingusecs.TabIndex = 54;
            this.lblSSpacingusecs.Text = "µs";
            // 
            // numMsgsSpacing
            // 
            this.numMsgsSpacing.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.Spacing", true));
            this.numMsgsSpacing.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numMsgsSpacing.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMsgsSpacing.Location = new System.Drawing.Point(257, 29);
            this.numMsgsSpacing.Name = "numMsgsSpacing";
            this.numMsgsSpacing.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numMsgsSpacing.Range = new NationalInstruments.UI.Range(10D, 2000D);
            this.numMsgsSpacing.Size = new System.Drawing.Size(69, 22);
            this.numMsgsSpacing.TabIndex = 8;
            this.numMsgsSpacing.Tag = "Spacing,0,Spacing";
            this.numMsgsSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMsgsSpacing.Value = 25;
            this.numMsgsSpacing.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMsgsSpacing_AfterChangeValue);
            // 
            // lblSquittersSpacing
            // 
            this.lblSquittersSpacing.AutoSize = true;
            this.lblSquittersSpacing.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSquittersSpacing.Location = new System.Drawing.Point(142, 33);
            this.lblSquittersSpacing.Name = "lblSquittersSpacing";
            this.lblSquittersSpacing.Size = new System.Drawing.Size(112, 14);
            this.lblSquittersSpacing.TabIndex = 53;
            this.lblSquittersSpacing.Text = "Messages Spacing :";
            // 
            // chkAutoMix
            // 
            this.chkAutoMix.AutoSize = true;
            this.chkAutoMix.Checked = true;
            this.chkAutoMix.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoMix.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSMLat, "Display.AutoMix", true));
            this.chkAutoMix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkAutoMix.Location = new System.Drawing.Point(10, 33);
            this.chkAutoMix.Name = "chkAutoMix";
            this.chkAutoMix.Size = new System.Drawing.Size(103, 18);
            this.chkAutoMix.TabIndex = 63;
            this.chkAutoMix.Tag = "AutoMix,0,AutoMix";
            this.chkAutoMix.Text = "Automatic Mix";
            this.chkAutoMix.UseVisualStyleBackColor = true;
            this.chkAutoMix.CheckedChanged += new System.EventHandler(this.chkAutoMix_CheckedChanged);
            // 
            // chkNoLimit
            // 
            this.chkNoLimit.AutoSize = true;
            this.chkNoLimit.Checked = true;
            this.chkNoLimit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNoLimit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSMLat, "Display.NoLimit", true));
            this.chkNoLimit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkNoLimit.Location = new System.Drawing.Point(10, 101);
            this.chkNoLimit.Name = "chkNoLimit";
            this.chkNoLimit.Size = new System.Drawing.Size(147, 18);
            this.chkNoLimit.TabIndex = 74;
            this.chkNoLimit.TabStop = false;
            this.chkNoLimit.Tag = "NoLimit,0,NoLimit";
            this.chkNoLimit.Text = "No Limit Transmissions";
            this.chkNoLimit.UseVisualStyleBackColor = true;
            this.chkNoLimit.CheckedChanged += new System.EventHandler(this.chkNoLimit_CheckedChanged);
            this.chkNoLimit.EnabledChanged += new System.EventHandler(this.chkNoLimit_EnabledChanged);
            this.chkNoLimit.VisibleChanged += new System.EventHandler(this.chkNoLimit_VisibleChanged);
            // 
            // numMiss
            // 
            this.numMiss.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLat, "Display.Miss", true));
            this.numMiss.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numMiss.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMiss.Location = new System.Drawing.Point(259, 65);
            this.numMiss.Name = "numMiss";
            this.numMiss.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numMiss.Range = new NationalInstruments.UI.Range(0D, 20D);
            this.numMiss.Size = new System.Drawing.Size(66, 22);
            this.numMiss.TabIndex = 67;
            this.numMiss.Tag = "Miss,0,Miss";
            this.numMiss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMiss.Value = 1;
            this.numMiss.Visible = false;
            this.numMiss.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMiss_AfterChangeValue);
            this.numMiss.VisibleChanged += new System.EventHandler(this.numMiss_VisibleChanged);
            // 
            // chkReplyIntFruits
            // 
            this.chkReplyIntFruits.AutoSize = true;
            this.chkReplyIntFruits.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSMLat, "Display.Fruit", true));
            this.chkReplyIntFruits.Enabled = false;
            this.chkReplyIntFruits.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkReplyIntFruits.Location = new System.Drawing.Point(426, 566);
            this.chkReplyIntFruits.Name = "chkReplyIntFruits";
            this.chkReplyIntFruits.Size = new System.Drawing.Size(113, 18);
            this.chkReplyIntFruits.TabIndex = 0;
            this.chkReplyIntFruits.Tag = "Fruit,0,Fruit";
            this.chkReplyIntFruits.Text = "Reply/Int. Fruits";
            this.chkReplyIntFruits.UseVisualStyleBackColor = true;
            this.chkReplyIntFruits.Visible = false;
            this.chkReplyIntFruits.CheckedChanged += new System.EventHandler(this.chkReplyIntFruits_CheckedChanged);
            // 
            // chkStartStop
            // 
            this.chkStartStop.AutoSize = true;
            this.chkStartStop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSMLat, "Display.StartStop", true));
            this.chkStartStop.Enabled = false;
            this.chkStartStop.Location = new System.Drawing.Point(3, 571);
            this.chkStartStop.Name = "chkStartStop";
            this.chkStartStop.Size = new System.Drawing.Size(84, 18);
            this.chkStartStop.TabIndex = 62;
            this.chkStartStop.TabStop = false;
            this.chkStartStop.Tag = "StartStop,0,StartStop";
            this.chkStartStop.Text = "Start|Stop";
            this.chkStartStop.UseVisualStyleBackColor = true;
            this.chkStartStop.CheckedChanged += new System.EventHandler(this.chkStartStop_CheckedChanged);
            this.chkStartStop.EnabledChanged += new System.EventHandler(this.chkStartStop_EnabledChanged);
            // 
            // cmdReset
            // 
            this.cmdReset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSMLat, "Display.Reset", true));
            this.cmdReset.Location = new System.Drawing.Point(230, 564);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(64, 25);
            this.cmdReset.TabIndex = 65;
            this.cmdReset.TabStop = false;
            this.cmdReset.Tag = "Reset,0,Reset";
            this.cmdReset.Text = "Reset";
            this.cmdReset.UseVisualStyleBackColor = true;
            this.cmdReset.EnabledChanged += new System.EventHandler(this.cmdReset_EnabledChanged);
            this.cmdReset.TextChanged += new System.EventHandler(this.cmdReset_TextChanged);
            // 
            // cmdSave
            // 
            this.cmdSave.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSMLat, "Display.Save", true));
            this.cmdSave.Location = new System.Drawing.Point(160, 564);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(64, 25);
            this.cmdSave.TabIndex = 64;
            this.cmdSave.TabStop = false;
            this.cmdSave.Tag = "Save,0,Save";
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.EnabledChanged += new System.EventHandler(this.cmdSave_EnabledChanged);
            this.cmdSave.TextChanged += new System.EventHandler(this.cmdSave_TextChanged);
            // 
            // cmdLoad
            // 
            this.cmdLoad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSMLat, "Display.Load", true));
            this.cmdLoad.Location = new System.Drawing.Point(90, 564);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(64, 25);
            this.cmdLoad.TabIndex = 63;
            this.cmdLoad.TabStop = false;
            this.cmdLoad.Tag = "Load,0,Load";
            this.cmdLoad.Text = "Load";
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.TextChanged += new System.EventHandler(this.cmdLoad_TextChanged);
            // 
            // txtMLatFileName
            // 
            this.txtMLatFileName.Location = new System.Drawing.Point(300, 564);
            this.txtMLatFileName.Name = "txtMLatFileName";
            this.txtMLatFileName.Size = new System.Drawing.Size(100, 22);
            this.txtMLatFileName.TabIndex = 66;
            // 
            // TPGESMLat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtMLatFileName);
            this.Controls.Add(this.cmdReset);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdLoad);
            this.Controls.Add(this.chkStartStop);
            this.Controls.Add(this.grpScenarioSettings);
            this.Controls.Add(this.grpSummary);
            this.Controls.Add(this.chkReplyIntFruits);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGESMLat";
            this.Size = new System.Drawing.Size(631, 592);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSMLat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable13)).EndInit();
            this.grpSummary.ResumeLayout(false);
            this.grpHeader2.ResumeLayout(false);
            this.grpHeader2.PerformLayout();
            this.grp1030RX1.ResumeLayout(false);
            this.grp1030RX1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsAA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsAASp)).EndInit();
            this.grp1090RX1.ResumeLayout(false);
            this.grp1090RX1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsACSp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDoubletsAC)).EndInit();
            this.grp1090RX2.ResumeLayout(false);
            this.grp1090RX2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeA)).EndInit();
            this.grp1090RX3.ResumeLayout(false);
            this.grp1090RX3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeC)).EndInit();
            this.grp1090RX4.ResumeLayout(false);
            this.grp1090RX4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeS)).EndInit();
            this.grpScenarioSettings.ResumeLayout(false);
            this.grpScenarioSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhContInterrupt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNTx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFramePeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMsgsSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMiss)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
