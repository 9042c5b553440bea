namespace AlvaLor {
    using System;
    
    public partial class TPGETxDO260 {
        
        private System.Drawing.Graphics graph1;

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.datasetTxDO260 = new System.Data.DataSet();
            this.dataTableTest = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.dataColumn73 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn136 = new System.Data.DataColumn();
            this.dataColumn158 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn51 = new System.Data.DataColumn();
            this.dataColumn52 = new System.Data.DataColumn();
            this.dataColumn53 = new System.Data.DataColumn();
            this.dataColumn54 = new System.Data.DataColumn();
            this.dataColumn55 = new System.Data.DataColumn();
            this.dataColumn56 = new System.Data.DataColumn();
            this.dataColumn57 = new System.Data.DataColumn();
            this.dataColumn58 = new System.Data.DataColumn();
            this.dataColumn59 = new System.Data.DataColumn();
            this.dataColumn60 = new System.Data.DataColumn();
            this.dataColumn61 = new System.Data.DataColumn();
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
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn130 = new System.Data.DataColumn();
            this.dataColumn131 = new System.Data.DataColumn();
            this.dataColumn132 = new System.Data.DataColumn();
            this.dataColumn133 = new System.Data.DataColumn();
            this.dataColumn134 = new System.Data.DataColumn();
            this.dataColumn135 = new System.Data.DataColumn();
            this.dataColumn137 = new System.Data.DataColumn();
            this.dataColumn138 = new System.Data.DataColumn();
            this.dataColumn139 = new System.Data.DataColumn();
            this.dataColumn140 = new System.Data.DataColumn();
            this.dataColumn141 = new System.Data.DataColumn();
            this.dataColumn142 = new System.Data.DataColumn();
            this.dataColumn143 = new System.Data.DataColumn();
            this.dataColumn144 = new System.Data.DataColumn();
            this.dataColumn145 = new System.Data.DataColumn();
            this.dataColumn146 = new System.Data.DataColumn();
            this.dataColumn147 = new System.Data.DataColumn();
            this.dataColumn148 = new System.Data.DataColumn();
            this.dataColumn149 = new System.Data.DataColumn();
            this.dataColumn150 = new System.Data.DataColumn();
            this.dataColumn151 = new System.Data.DataColumn();
            this.dataColumn152 = new System.Data.DataColumn();
            this.dataColumn153 = new System.Data.DataColumn();
            this.dataColumn154 = new System.Data.DataColumn();
            this.dataColumn155 = new System.Data.DataColumn();
            this.dataColumn156 = new System.Data.DataColumn();
            this.dataColumn157 = new System.Data.DataColumn();
            this.dataColumn159 = new System.Data.DataColumn();
            this.dataColumn160 = new System.Data.DataColumn();
            this.dataColumn161 = new System.Data.DataColumn();
            this.dataColumn162 = new System.Data.DataColumn();
            this.dataColumn163 = new System.Data.DataColumn();
            this.dataColumn164 = new System.Data.DataColumn();
            this.dataColumn165 = new System.Data.DataColumn();
            this.dataColumn166 = new System.Data.DataColumn();
            this.dataColumn167 = new System.Data.DataColumn();
            this.dataColumn168 = new System.Data.DataColumn();
            this.dataColumn169 = new System.Data.DataColumn();
            this.dataColumn170 = new System.Data.DataColumn();
            this.dataColumn171 = new System.Data.DataColumn();
            this.dataColumn172 = new System.Data.DataColumn();
            this.dataColumn173 = new System.Data.DataColumn();
            this.dataColumn174 = new System.Data.DataColumn();
            this.dataColumn175 = new System.Data.DataColumn();
            this.dataColumn176 = new System.Data.DataColumn();
            this.dataColumn177 = new System.Data.DataColumn();
            this.dataColumn178 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataColumn45 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn74 = new System.Data.DataColumn();
            this.dataColumn75 = new System.Data.DataColumn();
            this.dataColumn76 = new System.Data.DataColumn();
            this.dataColumn77 = new System.Data.DataColumn();
            this.dataColumn78 = new System.Data.DataColumn();
            this.dataColumn79 = new System.Data.DataColumn();
            this.dataColumn80 = new System.Data.DataColumn();
            this.dataTable5 = new System.Data.DataTable();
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
            this.dataColumn96 = new System.Data.DataColumn();
            this.dataColumn97 = new System.Data.DataColumn();
            this.dataTable6 = new System.Data.DataTable();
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
            this.dataColumn113 = new System.Data.DataColumn();
            this.dataColumn114 = new System.Data.DataColumn();
            this.dataTable7 = new System.Data.DataTable();
            this.dataColumn115 = new System.Data.DataColumn();
            this.dataColumn116 = new System.Data.DataColumn();
            this.dataColumn117 = new System.Data.DataColumn();
            this.dataColumn118 = new System.Data.DataColumn();
            this.dataColumn119 = new System.Data.DataColumn();
            this.dataTable8 = new System.Data.DataTable();
            this.dataColumn120 = new System.Data.DataColumn();
            this.dataColumn121 = new System.Data.DataColumn();
            this.dataColumn122 = new System.Data.DataColumn();
            this.dataColumn123 = new System.Data.DataColumn();
            this.dataColumn124 = new System.Data.DataColumn();
            this.dataTable9 = new System.Data.DataTable();
            this.dataColumn125 = new System.Data.DataColumn();
            this.dataColumn126 = new System.Data.DataColumn();
            this.dataColumn127 = new System.Data.DataColumn();
            this.dataColumn128 = new System.Data.DataColumn();
            this.dataColumn129 = new System.Data.DataColumn();
            this.numPeriod = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblNumTransmissions = new System.Windows.Forms.Label();
            this.lblTestName = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.cmdLoad = new System.Windows.Forms.Button();
            this.chkStartStop = new System.Windows.Forms.CheckBox();
            this.cmdReset = new System.Windows.Forms.Button();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.grpTiming = new System.Windows.Forms.GroupBox();
            this.numRandomWidth = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblRandomWidth = new System.Windows.Forms.Label();
            this.numRandomStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblRandomStart = new System.Windows.Forms.Label();
            this.txtMode = new System.Windows.Forms.TextBox();
            this.txtTrigger = new System.Windows.Forms.TextBox();
            this.txtNTransmissions = new System.Windows.Forms.TextBox();
            this.dgdGenerators = new System.Windows.Forms.DataGridView();
            this.Generator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Power = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TestType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorDo260 = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtSpecialTest = new System.Windows.Forms.TextBox();
            this.lblSpecialTest = new System.Windows.Forms.Label();
            this.grpPreamble = new System.Windows.Forms.GroupBox();
            this.lblP4Enable = new System.Windows.Forms.Label();
            this.lblP3Enable = new System.Windows.Forms.Label();
            this.lblP2Enable = new System.Windows.Forms.Label();
            this.lblP1Enable = new System.Windows.Forms.Label();
            this.txtP4Pwr = new System.Windows.Forms.TextBox();
            this.txtP3Pwr = new System.Windows.Forms.TextBox();
            this.txtP2Pwr = new System.Windows.Forms.TextBox();
            this.txtP1Pwr = new System.Windows.Forms.TextBox();
            this.lblC2 = new System.Windows.Forms.Label();
            this.lblA1 = new System.Windows.Forms.Label();
            this.lblC1 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.lblEnable = new System.Windows.Forms.Label();
            this.lblDeltaAmplitude = new System.Windows.Forms.Label();
            this.lblDeltaPos = new System.Windows.Forms.Label();
            this.lblDeltaWidth = new System.Windows.Forms.Label();
            this.lblPulse = new System.Windows.Forms.Label();
            this.numP1Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP1Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP2Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP2Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP3Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP3Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP4Width = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numP4Pos = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grpConfidence = new System.Windows.Forms.GroupBox();
            this.chkConfB10Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB9Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB8Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB7Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB6Chip = new System.Windows.Forms.CheckBox();
            this.numConfB10Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB9Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB8Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB7Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB6Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkConfE10Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE9Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE8Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE7Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE6Chip = new System.Windows.Forms.CheckBox();
            this.numConfE10Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfE9Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfE8Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfE7Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfE6Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.chkConfB5Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB4Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB3Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB2Chip = new System.Windows.Forms.CheckBox();
            this.chkConfB1Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE5Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE4Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE3Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE2Chip = new System.Windows.Forms.CheckBox();
            this.chkConfE1Chip = new System.Windows.Forms.CheckBox();
            this.numConfB5Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB4Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB3Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfE5Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfE4Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfE3Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB2Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblConfBad = new System.Windows.Forms.Label();
            this.numConfE2Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numConfB1Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblConfEnergy = new System.Windows.Forms.Label();
            this.numConfE1Chip = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grpPulse = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPulseDelay = new System.Windows.Forms.Label();
            this.numPulseDelay = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblPulseWidth = new System.Windows.Forms.Label();
            this.numPulseWidth = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grpBadChips = new System.Windows.Forms.GroupBox();
            this.numBadChipsLastBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblBadChipsThru = new System.Windows.Forms.Label();
            this.lblBadChips = new System.Windows.Forms.Label();
            this.numBadChipsFirstBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numEnergyLastBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblEnergyLast = new System.Windows.Forms.Label();
            this.lblEnergyBegin = new System.Windows.Forms.Label();
            this.numEnergyFirstBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cboBadChipsReference = new System.Windows.Forms.ComboBox();
            this.lblBadReference = new System.Windows.Forms.Label();
            this.cboSMode = new System.Windows.Forms.ComboBox();
            this.ledTx = new NationalInstruments.UI.WindowsForms.Led();
            this.lblPwrMode = new System.Windows.Forms.Label();
            this.txtPreviousTrigger = new System.Windows.Forms.TextBox();
            this.txtPreviousTMode = new System.Windows.Forms.TextBox();
            this.grpPreambleVal = new System.Windows.Forms.GroupBox();
            this.chkIncludePVDeltaAmplitude = new System.Windows.Forms.CheckBox();
            this.numPVNoEnergyLastBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPVNoEnergy = new System.Windows.Forms.Label();
            this.numPVNoEnergyFirstBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lbldb = new System.Windows.Forms.Label();
            this.numDeltaAmplitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblPDeltaAmplitude = new System.Windows.Forms.Label();
            this.numPVEnergyLastBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numPVEnergyFirstBit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cboPreambleValReference = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.datasetTxDO260)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).BeginInit();
            this.grpTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRandomWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRandomStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdGenerators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorDo260)).BeginInit();
            this.grpPreamble.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Pos)).BeginInit();
            this.grpConfidence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB10Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB9Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB8Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB7Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB6Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE10Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE9Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE8Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE7Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE6Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB5Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB4Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB3Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE5Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE4Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE3Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB2Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE2Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB1Chip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE1Chip)).BeginInit();
            this.grpPulse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseWidth)).BeginInit();
            this.grpBadChips.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBadChipsLastBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBadChipsFirstBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnergyLastBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnergyFirstBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledTx)).BeginInit();
            this.grpPreambleVal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPVNoEnergyLastBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPVNoEnergyFirstBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeltaAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPVEnergyLastBit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPVEnergyFirstBit)).BeginInit();
            this.SuspendLayout();
            // 
            // datasetTxDO260
            // 
            this.datasetTxDO260.DataSetName = "TXDO260";
            this.datasetTxDO260.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableTest,
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4,
            this.dataTable5,
            this.dataTable6,
            this.dataTable7,
            this.dataTable8,
            this.dataTable9});
            // 
            // dataTableTest
            // 
            this.dataTableTest.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn48,
            this.dataColumn49,
            this.dataColumn10,
            this.dataColumn27,
            this.dataColumn28});
            this.dataTableTest.TableName = "Test";
            this.dataColumn1.ColumnName = "Period";
            this.dataColumn1.DataType = typeof(short);
            this.dataColumn1.DefaultValue = ((short)(10));
            this.dataColumn2.ColumnName = "NTransmissions";
            this.dataColumn2.DefaultValue = "No Limit";
            this.dataColumn3.ColumnName = "Mode";
            this.dataColumn3.DefaultValue = "Delay +";
            this.dataColumn41.ColumnName = "Load";
            this.dataColumn41.DefaultValue = "Load";
            this.dataColumn42.ColumnName = "Save";
            this.dataColumn42.DefaultValue = "Save";
            this.dataColumn43.ColumnName = "StartStop";
            this.dataColumn43.DataType = typeof(bool);
            this.dataColumn43.DefaultValue = false;
            this.dataColumn48.ColumnName = "Reset";
            this.dataColumn48.DefaultValue = "Reset";
            this.dataColumn49.ColumnName = "Trigger";
            this.dataColumn49.DefaultValue = "Gen A";
            this.dataColumn10.Caption = "Power Mode";
            this.dataColumn10.ColumnName = "ScenarioMode";
            this.dataColumn10.DefaultValue = "Low Power";
            this.dataColumn27.ColumnName = "RandomStart";
            this.dataColumn27.DataType = typeof(int);
            this.dataColumn27.DefaultValue = 0;
            this.dataColumn28.ColumnName = "RandomWidth";
            this.dataColumn28.DataType = typeof(int);
            this.dataColumn28.DefaultValue = 120000;
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn44,
            this.dataColumn4,
            this.dataColumn29});
            this.dataTable1.TableName = "Enable";
            this.dataColumn5.ColumnName = "Load";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = true;
            this.dataColumn6.ColumnName = "Save";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = true;
            this.dataColumn7.ColumnName = "TestDefinition";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            this.dataColumn44.ColumnName = "Delay";
            this.dataColumn44.DataType = typeof(bool);
            this.dataColumn44.DefaultValue = true;
            this.dataColumn4.ColumnName = "StartStop";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = true;
            this.dataColumn29.ColumnName = "ScenarioMode";
            this.dataColumn29.DataType = typeof(bool);
            this.dataColumn29.DefaultValue = true;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn50,
            this.dataColumn73,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn136,
            this.dataColumn158});
            this.dataTable2.TableName = "Generators";
            this.dataColumn8.ColumnName = "GenName";
            this.dataColumn9.ColumnName = "Enable";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = false;
            this.dataColumn11.ColumnName = "Power";
            this.dataColumn11.DataType = typeof(double);
            this.dataColumn11.DefaultValue = -20D;
            this.dataColumn12.ColumnName = "TestType";
            this.dataColumn12.DefaultValue = "None";
            this.dataColumn13.ColumnName = "ModeSAddress";
            this.dataColumn13.DataType = typeof(int);
            this.dataColumn13.DefaultValue = 1;
            this.dataColumn14.ColumnName = "ModeSMaskID";
            this.dataColumn14.DataType = typeof(int);
            this.dataColumn14.DefaultValue = 2;
            this.dataColumn15.ColumnName = "ModeSType";
            this.dataColumn15.DataType = typeof(short);
            this.dataColumn15.DefaultValue = ((short)(2));
            this.dataColumn16.ColumnName = "ModeSLength";
            this.dataColumn16.DataType = typeof(short);
            this.dataColumn16.DefaultValue = ((short)(56));
            this.dataColumn17.ColumnName = "ModeSFrame";
            this.dataColumn17.DefaultValue = "00000000000001";
            this.dataColumn18.ColumnName = "RandomModeA";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = false;
            this.dataColumn19.ColumnName = "ModeAA";
            this.dataColumn19.DataType = typeof(short);
            this.dataColumn19.DefaultValue = ((short)(0));
            this.dataColumn20.ColumnName = "ModeAB";
            this.dataColumn20.DataType = typeof(short);
            this.dataColumn20.DefaultValue = ((short)(0));
            this.dataColumn21.ColumnName = "ModeAC";
            this.dataColumn21.DataType = typeof(short);
            this.dataColumn21.DefaultValue = ((short)(0));
            this.dataColumn22.ColumnName = "ModeAD";
            this.dataColumn22.DataType = typeof(short);
            this.dataColumn22.DefaultValue = ((short)(0));
            this.dataColumn23.ColumnName = "ModeAIdent";
            this.dataColumn23.DataType = typeof(bool);
            this.dataColumn23.DefaultValue = false;
            this.dataColumn50.ColumnName = "Phase";
            this.dataColumn50.DataType = typeof(short);
            this.dataColumn50.DefaultValue = ((short)(0));
            this.dataColumn73.ColumnName = "Path";
            this.dataColumn73.DefaultValue = "Top(All)";
            this.dataColumn24.ColumnName = "Delay";
            this.dataColumn24.DataType = typeof(int);
            this.dataColumn24.DefaultValue = 0;
            this.dataColumn25.ColumnName = "RandomModeS";
            this.dataColumn25.DataType = typeof(bool);
            this.dataColumn25.DefaultValue = false;
            this.dataColumn30.ColumnName = "RandomStartPos";
            this.dataColumn30.DataType = typeof(bool);
            this.dataColumn30.DefaultValue = false;
            this.dataColumn31.ColumnName = "Walk";
            this.dataColumn31.DataType = typeof(bool);
            this.dataColumn31.DefaultValue = false;
            this.dataColumn136.ColumnName = "Coherence";
            this.dataColumn136.DataType = typeof(bool);
            this.dataColumn136.DefaultValue = false;
            this.dataColumn158.ColumnName = "Frequency";
            this.dataColumn158.DataType = typeof(double);
            this.dataColumn158.DefaultValue = 1090D;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn54,
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn58,
            this.dataColumn59,
            this.dataColumn60,
            this.dataColumn61,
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
            this.dataColumn26,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn130,
            this.dataColumn131,
            this.dataColumn132,
            this.dataColumn133,
            this.dataColumn134,
            this.dataColumn135,
            this.dataColumn137,
            this.dataColumn138,
            this.dataColumn139,
            this.dataColumn140,
            this.dataColumn141,
            this.dataColumn142,
            this.dataColumn143,
            this.dataColumn144,
            this.dataColumn145,
            this.dataColumn146,
            this.dataColumn147,
            this.dataColumn148,
            this.dataColumn149,
            this.dataColumn150,
            this.dataColumn151,
            this.dataColumn152,
            this.dataColumn153,
            this.dataColumn154,
            this.dataColumn155,
            this.dataColumn156,
            this.dataColumn157,
            this.dataColumn159,
            this.dataColumn160,
            this.dataColumn161,
            this.dataColumn162,
            this.dataColumn163,
            this.dataColumn164,
            this.dataColumn165,
            this.dataColumn166,
            this.dataColumn167,
            this.dataColumn168,
            this.dataColumn169,
            this.dataColumn170,
            this.dataColumn171,
            this.dataColumn172,
            this.dataColumn173,
            this.dataColumn174,
            this.dataColumn175,
            this.dataColumn176,
            this.dataColumn177,
            this.dataColumn178});
            this.dataTable3.TableName = "SpecialTest";
            this.dataColumn51.ColumnName = "SpecialTest";
            this.dataColumn51.DefaultValue = "Normal";
            this.dataColumn52.ColumnName = "P1Width";
            this.dataColumn52.DataType = typeof(double);
            this.dataColumn52.DefaultValue = 500D;
            this.dataColumn53.ColumnName = "P1Pos";
            this.dataColumn53.DataType = typeof(double);
            this.dataColumn53.DefaultValue = 0D;
            this.dataColumn54.ColumnName = "P1GenPwr";
            this.dataColumn54.DefaultValue = "Gen A";
            this.dataColumn55.ColumnName = "P1OnOff";
            this.dataColumn55.DataType = typeof(bool);
            this.dataColumn55.DefaultValue = true;
            this.dataColumn56.ColumnName = "P2Width";
            this.dataColumn56.DataType = typeof(double);
            this.dataColumn56.DefaultValue = 500D;
            this.dataColumn57.ColumnName = "P2Pos";
            this.dataColumn57.DataType = typeof(double);
            this.dataColumn57.DefaultValue = 1000D;
            this.dataColumn58.ColumnName = "P2GenPwr";
            this.dataColumn58.DefaultValue = "Gen A";
            this.dataColumn59.ColumnName = "P2OnOff";
            this.dataColumn59.DataType = typeof(bool);
            this.dataColumn59.DefaultValue = true;
            this.dataColumn60.Caption = "P3Width";
            this.dataColumn60.ColumnName = "P3Width";
            this.dataColumn60.DataType = typeof(double);
            this.dataColumn60.DefaultValue = 500D;
            this.dataColumn61.ColumnName = "P3Pos";
            this.dataColumn61.DataType = typeof(double);
            this.dataColumn61.DefaultValue = 3500D;
            this.dataColumn62.ColumnName = "P3GenPwr";
            this.dataColumn62.DefaultValue = "Gen A";
            this.dataColumn63.ColumnName = "P3OnOff";
            this.dataColumn63.DataType = typeof(bool);
            this.dataColumn63.DefaultValue = true;
            this.dataColumn64.ColumnName = "P4Width";
            this.dataColumn64.DataType = typeof(double);
            this.dataColumn64.DefaultValue = 500D;
            this.dataColumn65.ColumnName = "P4Pos";
            this.dataColumn65.DataType = typeof(double);
            this.dataColumn65.DefaultValue = 4500D;
            this.dataColumn66.ColumnName = "P4GenPwr";
            this.dataColumn66.DefaultValue = "Gen A";
            this.dataColumn67.ColumnName = "P4OnOff";
            this.dataColumn67.DataType = typeof(bool);
            this.dataColumn67.DefaultValue = true;
            this.dataColumn68.ColumnName = "PWidth";
            this.dataColumn68.DataType = typeof(int);
            this.dataColumn68.DefaultValue = ((short)(0));
            this.dataColumn69.Caption = "PDelay";
            this.dataColumn69.ColumnName = "PDelay";
            this.dataColumn69.DataType = typeof(short);
            this.dataColumn69.DefaultValue = ((short)(0));
            this.dataColumn70.ColumnName = "BadChipsReference";
            this.dataColumn70.DefaultValue = "Gen A";
            this.dataColumn71.ColumnName = "EneryChipsFirstBit";
            this.dataColumn71.DataType = typeof(short);
            this.dataColumn71.DefaultValue = ((short)(0));
            this.dataColumn72.ColumnName = "EnergyChipsLastBit";
            this.dataColumn72.DataType = typeof(short);
            this.dataColumn72.DefaultValue = ((short)(0));
            this.dataColumn26.ColumnName = "GenTarget";
            this.dataColumn26.DefaultValue = "Gen C";
            this.dataColumn32.ColumnName = "BadChipsFirstBit";
            this.dataColumn32.DataType = typeof(short);
            this.dataColumn32.DefaultValue = ((short)(0));
            this.dataColumn33.ColumnName = "BadChipsLastBit";
            this.dataColumn33.DataType = typeof(short);
            this.dataColumn33.DefaultValue = ((short)(0));
            this.dataColumn130.ColumnName = "PVRefrence";
            this.dataColumn130.DefaultValue = "Gen A";
            this.dataColumn131.ColumnName = "PVFirstBit";
            this.dataColumn131.DataType = typeof(short);
            this.dataColumn131.DefaultValue = ((short)(0));
            this.dataColumn132.ColumnName = "PVLastBit";
            this.dataColumn132.DataType = typeof(short);
            this.dataColumn132.DefaultValue = ((short)(0));
            this.dataColumn133.ColumnName = "PVDeltaAmplitude";
            this.dataColumn133.DataType = typeof(short);
            this.dataColumn133.DefaultValue = ((short)(0));
            this.dataColumn134.ColumnName = "PVNoEnergyFirstBit";
            this.dataColumn134.DataType = typeof(short);
            this.dataColumn134.DefaultValue = ((short)(0));
            this.dataColumn135.ColumnName = "PVNoEnergyLastBit";
            this.dataColumn135.DataType = typeof(short);
            this.dataColumn135.DefaultValue = ((short)(0));
            this.dataColumn137.ColumnName = "CEnergyChip1";
            this.dataColumn137.DataType = typeof(short);
            this.dataColumn137.DefaultValue = ((short)(1));
            this.dataColumn138.ColumnName = "CEnergyChip2";
            this.dataColumn138.DataType = typeof(short);
            this.dataColumn138.DefaultValue = ((short)(1));
            this.dataColumn139.ColumnName = "CEnergyChip3";
            this.dataColumn139.DataType = typeof(short);
            this.dataColumn139.DefaultValue = ((short)(1));
            this.dataColumn140.ColumnName = "CEnergyChip4";
            this.dataColumn140.DataType = typeof(short);
            this.dataColumn140.DefaultValue = ((short)(1));
            this.dataColumn141.ColumnName = "CEnergyChip5";
            this.dataColumn141.DataType = typeof(short);
            this.dataColumn141.DefaultValue = ((short)(1));
            this.dataColumn142.ColumnName = "CBadChip1";
            this.dataColumn142.DataType = typeof(short);
            this.dataColumn142.DefaultValue = ((short)(1));
            this.dataColumn143.ColumnName = "CBadChip2";
            this.dataColumn143.DataType = typeof(short);
            this.dataColumn143.DefaultValue = ((short)(1));
            this.dataColumn144.ColumnName = "CBadChip3";
            this.dataColumn144.DataType = typeof(short);
            this.dataColumn144.DefaultValue = ((short)(1));
            this.dataColumn145.ColumnName = "CBadChip4";
            this.dataColumn145.DataType = typeof(short);
            this.dataColumn145.DefaultValue = ((short)(1));
            this.dataColumn146.ColumnName = "CBadChip5";
            this.dataColumn146.DataType = typeof(short);
            this.dataColumn146.DefaultValue = ((short)(1));
            this.dataColumn147.ColumnName = "CEnergyEnableChip1";
            this.dataColumn147.DataType = typeof(bool);
            this.dataColumn147.DefaultValue = false;
            this.dataColumn148.ColumnName = "CEnergyEnableChip2";
            this.dataColumn148.DataType = typeof(bool);
            this.dataColumn148.DefaultValue = false;
            this.dataColumn149.ColumnName = "CEnergyEnableChip3";
            this.dataColumn149.DataType = typeof(bool);
            this.dataColumn149.DefaultValue = false;
            this.dataColumn150.ColumnName = "CEnergyEnableChip4";
            this.dataColumn150.DataType = typeof(bool);
            this.dataColumn150.DefaultValue = false;
            this.dataColumn151.ColumnName = "CEnergyEnableChip5";
            this.dataColumn151.DataType = typeof(bool);
            this.dataColumn151.DefaultValue = false;
            this.dataColumn152.ColumnName = "CBadEnableChip1";
            this.dataColumn152.DataType = typeof(bool);
            this.dataColumn152.DefaultValue = false;
            this.dataColumn153.ColumnName = "CBadEnableChip2";
            this.dataColumn153.DataType = typeof(bool);
            this.dataColumn153.DefaultValue = false;
            this.dataColumn154.ColumnName = "CBadEnableChip3";
            this.dataColumn154.DataType = typeof(bool);
            this.dataColumn154.DefaultValue = false;
            this.dataColumn155.ColumnName = "CBadEnableChip4";
            this.dataColumn155.DataType = typeof(bool);
            this.dataColumn155.DefaultValue = false;
            this.dataColumn156.ColumnName = "CBadEnableChip5";
            this.dataColumn156.DataType = typeof(bool);
            this.dataColumn156.DefaultValue = false;
            this.dataColumn157.ColumnName = "IncludePVDeltaAmplitude";
            this.dataColumn157.DataType = typeof(bool);
            this.dataColumn157.DefaultValue = false;
            this.dataColumn159.ColumnName = "CEnergyChip6";
            this.dataColumn159.DataType = typeof(short);
            this.dataColumn159.DefaultValue = ((short)(1));
            this.dataColumn160.ColumnName = "CEnergyChip7";
            this.dataColumn160.DataType = typeof(short);
            this.dataColumn160.DefaultValue = ((short)(1));
            this.dataColumn161.ColumnName = "CEnergyChip8";
            this.dataColumn161.DataType = typeof(short);
            this.dataColumn161.DefaultValue = ((short)(1));
            this.dataColumn162.ColumnName = "CEnergyChip9";
            this.dataColumn162.DataType = typeof(short);
            this.dataColumn162.DefaultValue = ((short)(1));
            this.dataColumn163.ColumnName = "CEnergyChip10";
            this.dataColumn163.DataType = typeof(short);
            this.dataColumn163.DefaultValue = ((short)(1));
            this.dataColumn164.ColumnName = "CBadChip6";
            this.dataColumn164.DataType = typeof(short);
            this.dataColumn164.DefaultValue = ((short)(1));
            this.dataColumn165.ColumnName = "CBadChip7";
            this.dataColumn165.DataType = typeof(short);
            this.dataColumn165.DefaultValue = ((short)(1));
            this.dataColumn166.ColumnName = "CBadChip8";
            this.dataColumn166.DataType = typeof(short);
            this.dataColumn166.DefaultValue = ((short)(1));
            this.dataColumn167.ColumnName = "CBadChip9";
            this.dataColumn167.DataType = typeof(short);
            this.dataColumn167.DefaultValue = ((short)(1));
            this.dataColumn168.ColumnName = "CBadChip10";
            this.dataColumn168.DataType = typeof(short);
            this.dataColumn168.DefaultValue = ((short)(1));
            this.dataColumn169.ColumnName = "CEnergyEnableChip6";
            this.dataColumn169.DataType = typeof(bool);
            this.dataColumn169.DefaultValue = false;
            this.dataColumn170.ColumnName = "CEnergyEnableChip7";
            this.dataColumn170.DataType = typeof(bool);
            this.dataColumn170.DefaultValue = false;
            this.dataColumn171.ColumnName = "CEnergyEnableChip8";
            this.dataColumn171.DataType = typeof(bool);
            this.dataColumn171.DefaultValue = false;
            this.dataColumn172.ColumnName = "CEnergyEnableChip9";
            this.dataColumn172.DataType = typeof(bool);
            this.dataColumn172.DefaultValue = false;
            this.dataColumn173.ColumnName = "CEnergyEnableChip10";
            this.dataColumn173.DataType = typeof(bool);
            this.dataColumn173.DefaultValue = false;
            this.dataColumn174.ColumnName = "CBadEnableChip6";
            this.dataColumn174.DataType = typeof(bool);
            this.dataColumn174.DefaultValue = false;
            this.dataColumn175.ColumnName = "CBadEnableChip7";
            this.dataColumn175.DataType = typeof(bool);
            this.dataColumn175.DefaultValue = false;
            this.dataColumn176.ColumnName = "CBadEnableChip8";
            this.dataColumn176.DataType = typeof(bool);
            this.dataColumn176.DefaultValue = false;
            this.dataColumn177.ColumnName = "CBadEnableChip9";
            this.dataColumn177.DataType = typeof(bool);
            this.dataColumn177.DefaultValue = false;
            this.dataColumn178.ColumnName = "CBadEnableChip10";
            this.dataColumn178.DataType = typeof(bool);
            this.dataColumn178.DefaultValue = false;
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36,
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn74,
            this.dataColumn75,
            this.dataColumn76,
            this.dataColumn77,
            this.dataColumn78,
            this.dataColumn79,
            this.dataColumn80});
            this.dataTable4.TableName = "ATCRBSPWidth";
            this.dataColumn34.ColumnName = "GenName";
            this.dataColumn34.DefaultValue = "Gen A";
            this.dataColumn35.ColumnName = "F1";
            this.dataColumn35.DataType = typeof(short);
            this.dataColumn35.DefaultValue = ((short)(0));
            this.dataColumn36.ColumnName = "C1";
            this.dataColumn36.DataType = typeof(short);
            this.dataColumn36.DefaultValue = ((short)(0));
            this.dataColumn37.ColumnName = "A1";
            this.dataColumn37.DataType = typeof(short);
            this.dataColumn37.DefaultValue = ((short)(0));
            this.dataColumn38.ColumnName = "C2";
            this.dataColumn38.DataType = typeof(short);
            this.dataColumn38.DefaultValue = ((short)(0));
            this.dataColumn39.ColumnName = "A2";
            this.dataColumn39.DataType = typeof(short);
            this.dataColumn39.DefaultValue = ((short)(0));
            this.dataColumn40.ColumnName = "C4";
            this.dataColumn40.DataType = typeof(short);
            this.dataColumn40.DefaultValue = ((short)(0));
            this.dataColumn45.ColumnName = "A4";
            this.dataColumn45.DataType = typeof(short);
            this.dataColumn45.DefaultValue = ((short)(0));
            this.dataColumn46.ColumnName = "B1";
            this.dataColumn46.DataType = typeof(short);
            this.dataColumn46.DefaultValue = ((short)(0));
            this.dataColumn47.ColumnName = "D1";
            this.dataColumn47.DataType = typeof(short);
            this.dataColumn47.DefaultValue = ((short)(0));
            this.dataColumn74.ColumnName = "B2";
            this.dataColumn74.DataType = typeof(short);
            this.dataColumn74.DefaultValue = ((short)(0));
            this.dataColumn75.ColumnName = "D2";
            this.dataColumn75.DataType = typeof(short);
            this.dataColumn75.DefaultValue = ((short)(0));
            this.dataColumn76.ColumnName = "B4";
            this.dataColumn76.DataType = typeof(short);
            this.dataColumn76.DefaultValue = ((short)(0));
            this.dataColumn77.ColumnName = "D4";
            this.dataColumn77.DataType = typeof(short);
            this.dataColumn77.DefaultValue = ((short)(0));
            this.dataColumn78.ColumnName = "F2";
            this.dataColumn78.DataType = typeof(short);
            this.dataColumn78.DefaultValue = ((short)(0));
            this.dataColumn79.ColumnName = "X";
            this.dataColumn79.DataType = typeof(short);
            this.dataColumn79.DefaultValue = ((short)(0));
            this.dataColumn80.ColumnName = "SPI";
            this.dataColumn80.DataType = typeof(short);
            this.dataColumn80.DefaultValue = ((short)(0));
            // 
            // dataTable5
            // 
            this.dataTable5.Columns.AddRange(new System.Data.DataColumn[] {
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
            this.dataColumn95,
            this.dataColumn96,
            this.dataColumn97});
            this.dataTable5.TableName = "ATCRBSPPos";
            this.dataColumn81.ColumnName = "GenName";
            this.dataColumn81.DefaultValue = "Gen A";
            this.dataColumn82.ColumnName = "F1";
            this.dataColumn82.DataType = typeof(short);
            this.dataColumn82.DefaultValue = ((short)(0));
            this.dataColumn83.ColumnName = "C1";
            this.dataColumn83.DataType = typeof(short);
            this.dataColumn83.DefaultValue = ((short)(0));
            this.dataColumn84.ColumnName = "A1";
            this.dataColumn84.DataType = typeof(short);
            this.dataColumn84.DefaultValue = ((short)(0));
            this.dataColumn85.ColumnName = "C2";
            this.dataColumn85.DataType = typeof(short);
            this.dataColumn85.DefaultValue = ((short)(0));
            this.dataColumn86.ColumnName = "A2";
            this.dataColumn86.DataType = typeof(short);
            this.dataColumn86.DefaultValue = ((short)(0));
            this.dataColumn87.ColumnName = "C4";
            this.dataColumn87.DataType = typeof(short);
            this.dataColumn87.DefaultValue = ((short)(0));
            this.dataColumn88.ColumnName = "A4";
            this.dataColumn88.DataType = typeof(short);
            this.dataColumn88.DefaultValue = ((short)(0));
            this.dataColumn89.ColumnName = "B1";
            this.dataColumn89.DataType = typeof(short);
            this.dataColumn89.DefaultValue = ((short)(0));
            this.dataColumn90.ColumnName = "D1";
            this.dataColumn90.DataType = typeof(short);
            this.dataColumn90.DefaultValue = ((short)(0));
            this.dataColumn91.ColumnName = "B2";
            this.dataColumn91.DataType = typeof(short);
            this.dataColumn91.DefaultValue = ((short)(0));
            this.dataColumn92.ColumnName = "D2";
            this.dataColumn92.DataType = typeof(short);
            this.dataColumn92.DefaultValue = ((short)(0));
            this.dataColumn93.ColumnName = "B4";
            this.dataColumn93.DataType = typeof(short);
            this.dataColumn93.DefaultValue = ((short)(0));
            this.dataColumn94.ColumnName = "D4";
            this.dataColumn94.DataType = typeof(short);
            this.dataColumn94.DefaultValue = ((short)(0));
            this.dataColumn95.ColumnName = "F2";
            this.dataColumn95.DataType = typeof(short);
            this.dataColumn95.DefaultValue = ((short)(0));
            this.dataColumn96.ColumnName = "X";
            this.dataColumn96.DataType = typeof(short);
            this.dataColumn96.DefaultValue = ((short)(0));
            this.dataColumn97.ColumnName = "SPI";
            this.dataColumn97.DataType = typeof(short);
            this.dataColumn97.DefaultValue = ((short)(0));
            // 
            // dataTable6
            // 
            this.dataTable6.Columns.AddRange(new System.Data.DataColumn[] {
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
            this.dataColumn112,
            this.dataColumn113,
            this.dataColumn114});
            this.dataTable6.TableName = "ATCRBSPOnOff";
            this.dataColumn98.ColumnName = "GenName";
            this.dataColumn98.DefaultValue = "Gen A";
            this.dataColumn99.ColumnName = "F1";
            this.dataColumn99.DataType = typeof(bool);
            this.dataColumn99.DefaultValue = true;
            this.dataColumn100.ColumnName = "C1";
            this.dataColumn100.DataType = typeof(bool);
            this.dataColumn100.DefaultValue = true;
            this.dataColumn101.ColumnName = "A1";
            this.dataColumn101.DataType = typeof(bool);
            this.dataColumn101.DefaultValue = true;
            this.dataColumn102.ColumnName = "C2";
            this.dataColumn102.DataType = typeof(bool);
            this.dataColumn102.DefaultValue = true;
            this.dataColumn103.ColumnName = "A2";
            this.dataColumn103.DataType = typeof(bool);
            this.dataColumn103.DefaultValue = true;
            this.dataColumn104.ColumnName = "C4";
            this.dataColumn104.DataType = typeof(bool);
            this.dataColumn104.DefaultValue = true;
            this.dataColumn105.ColumnName = "A4";
            this.dataColumn105.DataType = typeof(bool);
            this.dataColumn105.DefaultValue = true;
            this.dataColumn106.ColumnName = "B1";
            this.dataColumn106.DataType = typeof(bool);
            this.dataColumn106.DefaultValue = true;
            this.dataColumn107.ColumnName = "D1";
            this.dataColumn107.DataType = typeof(bool);
            this.dataColumn107.DefaultValue = true;
            this.dataColumn108.ColumnName = "B2";
            this.dataColumn108.DataType = typeof(bool);
            this.dataColumn108.DefaultValue = true;
            this.dataColumn109.ColumnName = "D2";
            this.dataColumn109.DataType = typeof(bool);
            this.dataColumn109.DefaultValue = true;
            this.dataColumn110.ColumnName = "B4";
            this.dataColumn110.DataType = typeof(bool);
            this.dataColumn110.DefaultValue = true;
            this.dataColumn111.ColumnName = "D4";
            this.dataColumn111.DataType = typeof(bool);
            this.dataColumn111.DefaultValue = true;
            this.dataColumn112.ColumnName = "F2";
            this.dataColumn112.DataType = typeof(bool);
            this.dataColumn112.DefaultValue = true;
            this.dataColumn113.ColumnName = "X";
            this.dataColumn113.DataType = typeof(bool);
            this.dataColumn113.DefaultValue = true;
            this.dataColumn114.ColumnName = "SPI";
            this.dataColumn114.DataType = typeof(bool);
            this.dataColumn114.DefaultValue = true;
            // 
            // dataTable7
            // 
            this.dataTable7.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn115,
            this.dataColumn116,
            this.dataColumn117,
            this.dataColumn118,
            this.dataColumn119});
            this.dataTable7.TableName = "ModeSPWidth";
            this.dataColumn115.ColumnName = "GenName";
            this.dataColumn115.DefaultValue = "Gen A";
            this.dataColumn116.ColumnName = "P1";
            this.dataColumn116.DataType = typeof(short);
            this.dataColumn116.DefaultValue = ((short)(0));
            this.dataColumn117.ColumnName = "P2";
            this.dataColumn117.DataType = typeof(short);
            this.dataColumn117.DefaultValue = ((short)(0));
            this.dataColumn118.ColumnName = "P3";
            this.dataColumn118.DataType = typeof(short);
            this.dataColumn118.DefaultValue = ((short)(0));
            this.dataColumn119.ColumnName = "P4";
            this.dataColumn119.DataType = typeof(short);
            this.dataColumn119.DefaultValue = ((short)(0));
            // 
            // dataTable8
            // 
            this.dataTable8.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn120,
            this.dataColumn121,
            this.dataColumn122,
            this.dataColumn123,
            this.dataColumn124});
            this.dataTable8.TableName = "ModeSPPos";
            this.dataColumn120.ColumnName = "GenName";
            this.dataColumn120.DefaultValue = "Gen A";
            this.dataColumn121.ColumnName = "P1";
            this.dataColumn121.DataType = typeof(short);
            this.dataColumn121.DefaultValue = ((short)(0));
            this.dataColumn122.ColumnName = "P2";
            this.dataColumn122.DataType = typeof(short);
            this.dataColumn122.DefaultValue = ((short)(0));
            this.dataColumn123.ColumnName = "P3";
            this.dataColumn123.DataType = typeof(short);
            this.dataColumn123.DefaultValue = ((short)(0));
            this.dataColumn124.ColumnName = "P4";
            this.dataColumn124.DataType = typeof(short);
            this.dataColumn124.DefaultValue = ((short)(0));
            // 
            // dataTable9
            // 
            this.dataTable9.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn125,
            this.dataColumn126,
            this.dataColumn127,
            this.dataColumn128,
            this.dataColumn129});
            this.dataTable9.TableName = "ModeSPOnOff";
            this.dataColumn125.ColumnName = "GenName";
            this.dataColumn125.DefaultValue = "Gen A";
            this.dataColumn126.ColumnName = "P1";
            this.dataColumn126.DataType = typeof(bool);
            this.dataColumn126.DefaultValue = true;
            this.dataColumn127.ColumnName = "P2";
            this.dataColumn127.DataType = typeof(bool);
            this.dataColumn127.DefaultValue = true;
            this.dataColumn128.ColumnName = "P3";
            this.dataColumn128.DataType = typeof(bool);
            this.dataColumn128.DefaultValue = true;
            this.dataColumn129.ColumnName = "P4";
            this.dataColumn129.DataType = typeof(bool);
            this.dataColumn129.DefaultValue = true;
            // 
            // numPeriod
            // 
            this.numPeriod.BackColor = System.Drawing.SystemColors.Control;
            this.numPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "Test.Period", true));
            this.numPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPeriod.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPeriod.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numPeriod.Location = new System.Drawing.Point(459, 19);
            this.numPeriod.Name = "numPeriod";
            this.numPeriod.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPeriod.Range = new NationalInstruments.UI.Range(10D, 2000D);
            this.numPeriod.Size = new System.Drawing.Size(147, 21);
            this.numPeriod.TabIndex = 0;
            this.numPeriod.Tag = "0,0,Period";
            this.numPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPeriod.Value = 10D;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriod.Location = new System.Drawing.Point(315, 23);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(96, 14);
            this.lblPeriod.TabIndex = 34;
            this.lblPeriod.Text = "Period (msecs) :";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(9, 52);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(88, 14);
            this.lblMode.TabIndex = 2;
            this.lblMode.Text = "Trigger Mode :";
            // 
            // lblNumTransmissions
            // 
            this.lblNumTransmissions.AutoSize = true;
            this.lblNumTransmissions.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumTransmissions.Location = new System.Drawing.Point(315, 52);
            this.lblNumTransmissions.Name = "lblNumTransmissions";
            this.lblNumTransmissions.Size = new System.Drawing.Size(111, 14);
            this.lblNumTransmissions.TabIndex = 0;
            this.lblNumTransmissions.Text = "No. Transmissions :";
            // 
            // lblTestName
            // 
            this.lblTestName.AutoSize = true;
            this.lblTestName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestName.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lblTestName.Location = new System.Drawing.Point(15, 5);
            this.lblTestName.Name = "lblTestName";
            this.lblTestName.Size = new System.Drawing.Size(0, 14);
            this.lblTestName.TabIndex = 41;
            // 
            // cmdSave
            // 
            this.cmdSave.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "Test.Save", true));
            this.cmdSave.Location = new System.Drawing.Point(73, 658);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(64, 25);
            this.cmdSave.TabIndex = 43;
            this.cmdSave.Tag = "Save,0,Save";
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.TextChanged += new System.EventHandler(this.cmdSave_TextChanged);
            // 
            // cmdLoad
            // 
            this.cmdLoad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "Test.Load", true));
            this.cmdLoad.Location = new System.Drawing.Point(3, 658);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(64, 25);
            this.cmdLoad.TabIndex = 42;
            this.cmdLoad.Tag = "Load,0,Load";
            this.cmdLoad.Text = "Load";
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.TextChanged += new System.EventHandler(this.cmdLoad_TextChanged);
            // 
            // chkStartStop
            // 
            this.chkStartStop.AutoSize = true;
            this.chkStartStop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "Test.StartStop", true));
            this.chkStartStop.Location = new System.Drawing.Point(151, 662);
            this.chkStartStop.Name = "chkStartStop";
            this.chkStartStop.Size = new System.Drawing.Size(84, 18);
            this.chkStartStop.TabIndex = 44;
            this.chkStartStop.Tag = "0,0,StartStop";
            this.chkStartStop.Text = "Start|Stop";
            this.chkStartStop.UseVisualStyleBackColor = true;
            this.chkStartStop.CheckedChanged += new System.EventHandler(this.chkStartStop_CheckedChanged);
            this.chkStartStop.EnabledChanged += new System.EventHandler(this.chkStartStop_EnabledChanged);
            // 
            // cmdReset
            // 
            this.cmdReset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "Test.Reset", true));
            this.cmdReset.Location = new System.Drawing.Point(253, 655);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(64, 25);
            this.cmdReset.TabIndex = 45;
            this.cmdReset.Tag = "0,0,Reset";
            this.cmdReset.Text = "Reset";
            this.cmdReset.UseVisualStyleBackColor = true;
            this.cmdReset.TextChanged += new System.EventHandler(this.cmdReset_TextChanged);
            // 
            // lblTrigger
            // 
            this.lblTrigger.AutoSize = true;
            this.lblTrigger.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrigger.Location = new System.Drawing.Point(9, 23);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(96, 14);
            this.lblTrigger.TabIndex = 47;
            this.lblTrigger.Text = "Trigger Source :";
            // 
            // grpTiming
            // 
            this.grpTiming.Controls.Add(this.numRandomWidth);
            this.grpTiming.Controls.Add(this.lblRandomWidth);
            this.grpTiming.Controls.Add(this.numRandomStart);
            this.grpTiming.Controls.Add(this.lblRandomStart);
            this.grpTiming.Controls.Add(this.txtMode);
            this.grpTiming.Controls.Add(this.txtTrigger);
            this.grpTiming.Controls.Add(this.txtNTransmissions);
            this.grpTiming.Controls.Add(this.lblTrigger);
            this.grpTiming.Controls.Add(this.numPeriod);
            this.grpTiming.Controls.Add(this.lblNumTransmissions);
            this.grpTiming.Controls.Add(this.lblPeriod);
            this.grpTiming.Controls.Add(this.lblMode);
            this.grpTiming.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTiming.Location = new System.Drawing.Point(4, 50);
            this.grpTiming.Name = "grpTiming";
            this.grpTiming.Size = new System.Drawing.Size(623, 103);
            this.grpTiming.TabIndex = 48;
            this.grpTiming.TabStop = false;
            this.grpTiming.Text = "Timing";
            // 
            // numRandomWidth
            // 
            this.numRandomWidth.BackColor = System.Drawing.SystemColors.Control;
            this.numRandomWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "Test.RandomWidth", true));
            this.numRandomWidth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRandomWidth.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numRandomWidth.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numRandomWidth.Location = new System.Drawing.Point(459, 77);
            this.numRandomWidth.Name = "numRandomWidth";
            this.numRandomWidth.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRandomWidth.Range = new NationalInstruments.UI.Range(0D, 120000D);
            this.numRandomWidth.Size = new System.Drawing.Size(147, 21);
            this.numRandomWidth.TabIndex = 53;
            this.numRandomWidth.Tag = "0,0,RandomWidth";
            this.numRandomWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRandomWidth.Value = 120000D;
            // 
            // lblRandomWidth
            // 
            this.lblRandomWidth.AutoSize = true;
            this.lblRandomWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRandomWidth.Location = new System.Drawing.Point(315, 80);
            this.lblRandomWidth.Name = "lblRandomWidth";
            this.lblRandomWidth.Size = new System.Drawing.Size(140, 14);
            this.lblRandomWidth.TabIndex = 54;
            this.lblRandomWidth.Text = "Random Width (nsecs) :";
            // 
            // numRandomStart
            // 
            this.numRandomStart.BackColor = System.Drawing.SystemColors.Control;
            this.numRandomStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "Test.RandomStart", true));
            this.numRandomStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRandomStart.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numRandomStart.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numRandomStart.Location = new System.Drawing.Point(148, 77);
            this.numRandomStart.Name = "numRandomStart";
            this.numRandomStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRandomStart.Range = new NationalInstruments.UI.Range(-120000D, 120000D);
            this.numRandomStart.Size = new System.Drawing.Size(147, 21);
            this.numRandomStart.TabIndex = 51;
            this.numRandomStart.Tag = "0,0,RandomStart";
            this.numRandomStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRandomStart
            // 
            this.lblRandomStart.AutoSize = true;
            this.lblRandomStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRandomStart.Location = new System.Drawing.Point(9, 80);
            this.lblRandomStart.Name = "lblRandomStart";
            this.lblRandomStart.Size = new System.Drawing.Size(134, 14);
            this.lblRandomStart.TabIndex = 52;
            this.lblRandomStart.Text = "Random Start (nsecs) :";
            // 
            // txtMode
            // 
            this.txtMode.BackColor = System.Drawing.SystemColors.Control;
            this.txtMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "Test.Mode", true));
            this.txtMode.Location = new System.Drawing.Point(148, 48);
            this.txtMode.Name = "txtMode";
            this.txtMode.ReadOnly = true;
            this.txtMode.Size = new System.Drawing.Size(147, 22);
            this.txtMode.TabIndex = 50;
            this.txtMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTrigger
            // 
            this.txtTrigger.BackColor = System.Drawing.SystemColors.Control;
            this.txtTrigger.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "Test.Trigger", true));
            this.txtTrigger.Location = new System.Drawing.Point(148, 19);
            this.txtTrigger.Name = "txtTrigger";
            this.txtTrigger.ReadOnly = true;
            this.txtTrigger.Size = new System.Drawing.Size(147, 22);
            this.txtTrigger.TabIndex = 49;
            this.txtTrigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNTransmissions
            // 
            this.txtNTransmissions.BackColor = System.Drawing.SystemColors.Control;
            this.txtNTransmissions.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "Test.NTransmissions", true));
            this.txtNTransmissions.Location = new System.Drawing.Point(459, 48);
            this.txtNTransmissions.Name = "txtNTransmissions";
            this.txtNTransmissions.ReadOnly = true;
            this.txtNTransmissions.Size = new System.Drawing.Size(147, 22);
            this.txtNTransmissions.TabIndex = 48;
            this.txtNTransmissions.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dgdGenerators
            // 
            this.dgdGenerators.AllowUserToAddRows = false;
            this.dgdGenerators.AllowUserToDeleteRows = false;
            this.dgdGenerators.AllowUserToResizeColumns = false;
            this.dgdGenerators.AllowUserToResizeRows = false;
            this.dgdGenerators.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdGenerators.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdGenerators.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdGenerators.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdGenerators.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdGenerators.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Generator,
            this.Enable,
            this.Frequency,
            this.Power,
            this.Phase,
            this.Path,
            this.Delay,
            this.TestType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdGenerators.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdGenerators.Location = new System.Drawing.Point(3, 157);
            this.dgdGenerators.Name = "dgdGenerators";
            this.dgdGenerators.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdGenerators.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdGenerators.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdGenerators.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgdGenerators.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgdGenerators.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgdGenerators.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdGenerators.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.dgdGenerators.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgdGenerators.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdGenerators.RowTemplate.Height = 35;
            this.dgdGenerators.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdGenerators.Size = new System.Drawing.Size(625, 249);
            this.dgdGenerators.TabIndex = 49;
            // 
            // Generator
            // 
            this.Generator.HeaderText = "Generator";
            this.Generator.Name = "Generator";
            this.Generator.ReadOnly = true;
            this.Generator.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Enable
            // 
            this.Enable.HeaderText = "Enable";
            this.Enable.Name = "Enable";
            this.Enable.ReadOnly = true;
            this.Enable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Frequency
            // 
            this.Frequency.HeaderText = "Frequency";
            this.Frequency.Name = "Frequency";
            this.Frequency.ReadOnly = true;
            // 
            // Power
            // 
            this.Power.HeaderText = "Power";
            this.Power.Name = "Power";
            this.Power.ReadOnly = true;
            this.Power.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Phase
            // 
            this.Phase.HeaderText = "Phase";
            this.Phase.Name = "Phase";
            this.Phase.ReadOnly = true;
            this.Phase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Phase.Visible = false;
            // 
            // Path
            // 
            this.Path.HeaderText = "Path";
            this.Path.Name = "Path";
            this.Path.ReadOnly = true;
            this.Path.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Delay
            // 
            this.Delay.HeaderText = "Delay";
            this.Delay.Name = "Delay";
            this.Delay.ReadOnly = true;
            this.Delay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestType
            // 
            this.TestType.HeaderText = "Message Type";
            this.TestType.Name = "TestType";
            this.TestType.ReadOnly = true;
            this.TestType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // errorDo260
            // 
            this.errorDo260.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorDo260.ContainerControl = this;
            // 
            // txtSpecialTest
            // 
            this.txtSpecialTest.BackColor = System.Drawing.SystemColors.Control;
            this.txtSpecialTest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "SpecialTest.SpecialTest", true));
            this.txtSpecialTest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSpecialTest.Location = new System.Drawing.Point(103, 21);
            this.txtSpecialTest.Name = "txtSpecialTest";
            this.txtSpecialTest.ReadOnly = true;
            this.txtSpecialTest.Size = new System.Drawing.Size(198, 22);
            this.txtSpecialTest.TabIndex = 52;
            this.txtSpecialTest.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSpecialTest
            // 
            this.lblSpecialTest.AutoSize = true;
            this.lblSpecialTest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecialTest.Location = new System.Drawing.Point(17, 25);
            this.lblSpecialTest.Name = "lblSpecialTest";
            this.lblSpecialTest.Size = new System.Drawing.Size(81, 14);
            this.lblSpecialTest.TabIndex = 51;
            this.lblSpecialTest.Text = "Special Test :";
            // 
            // grpPreamble
            // 
            this.grpPreamble.Controls.Add(this.lblP4Enable);
            this.grpPreamble.Controls.Add(this.lblP3Enable);
            this.grpPreamble.Controls.Add(this.lblP2Enable);
            this.grpPreamble.Controls.Add(this.lblP1Enable);
            this.grpPreamble.Controls.Add(this.txtP4Pwr);
            this.grpPreamble.Controls.Add(this.txtP3Pwr);
            this.grpPreamble.Controls.Add(this.txtP2Pwr);
            this.grpPreamble.Controls.Add(this.txtP1Pwr);
            this.grpPreamble.Controls.Add(this.lblC2);
            this.grpPreamble.Controls.Add(this.lblA1);
            this.grpPreamble.Controls.Add(this.lblC1);
            this.grpPreamble.Controls.Add(this.lblF1);
            this.grpPreamble.Controls.Add(this.lblEnable);
            this.grpPreamble.Controls.Add(this.lblDeltaAmplitude);
            this.grpPreamble.Controls.Add(this.lblDeltaPos);
            this.grpPreamble.Controls.Add(this.lblDeltaWidth);
            this.grpPreamble.Controls.Add(this.lblPulse);
            this.grpPreamble.Controls.Add(this.numP1Width);
            this.grpPreamble.Controls.Add(this.numP1Pos);
            this.grpPreamble.Controls.Add(this.numP2Width);
            this.grpPreamble.Controls.Add(this.numP2Pos);
            this.grpPreamble.Controls.Add(this.numP3Width);
            this.grpPreamble.Controls.Add(this.numP3Pos);
            this.grpPreamble.Controls.Add(this.numP4Width);
            this.grpPreamble.Controls.Add(this.numP4Pos);
            this.grpPreamble.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPreamble.Location = new System.Drawing.Point(4, 397);
            this.grpPreamble.Name = "grpPreamble";
            this.grpPreamble.Size = new System.Drawing.Size(623, 148);
            this.grpPreamble.TabIndex = 53;
            this.grpPreamble.TabStop = false;
            this.grpPreamble.Text = "Preamble";
            // 
            // lblP4Enable
            // 
            this.lblP4Enable.AutoSize = true;
            this.lblP4Enable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblP4Enable.Location = new System.Drawing.Point(553, 122);
            this.lblP4Enable.Name = "lblP4Enable";
            this.lblP4Enable.Size = new System.Drawing.Size(0, 14);
            this.lblP4Enable.TabIndex = 264;
            // 
            // lblP3Enable
            // 
            this.lblP3Enable.AutoSize = true;
            this.lblP3Enable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblP3Enable.Location = new System.Drawing.Point(553, 95);
            this.lblP3Enable.Name = "lblP3Enable";
            this.lblP3Enable.Size = new System.Drawing.Size(0, 14);
            this.lblP3Enable.TabIndex = 263;
            // 
            // lblP2Enable
            // 
            this.lblP2Enable.AutoSize = true;
            this.lblP2Enable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblP2Enable.Location = new System.Drawing.Point(553, 68);
            this.lblP2Enable.Name = "lblP2Enable";
            this.lblP2Enable.Size = new System.Drawing.Size(0, 14);
            this.lblP2Enable.TabIndex = 262;
            // 
            // lblP1Enable
            // 
            this.lblP1Enable.AutoSize = true;
            this.lblP1Enable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblP1Enable.Location = new System.Drawing.Point(553, 41);
            this.lblP1Enable.Name = "lblP1Enable";
            this.lblP1Enable.Size = new System.Drawing.Size(0, 14);
            this.lblP1Enable.TabIndex = 261;
            // 
            // txtP4Pwr
            // 
            this.txtP4Pwr.BackColor = System.Drawing.SystemColors.Control;
            this.txtP4Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "SpecialTest.P4GenPwr", true));
            this.txtP4Pwr.Location = new System.Drawing.Point(407, 119);
            this.txtP4Pwr.Name = "txtP4Pwr";
            this.txtP4Pwr.ReadOnly = true;
            this.txtP4Pwr.Size = new System.Drawing.Size(90, 22);
            this.txtP4Pwr.TabIndex = 260;
            this.txtP4Pwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP3Pwr
            // 
            this.txtP3Pwr.BackColor = System.Drawing.SystemColors.Control;
            this.txtP3Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "SpecialTest.P3GenPwr", true));
            this.txtP3Pwr.Location = new System.Drawing.Point(407, 92);
            this.txtP3Pwr.Name = "txtP3Pwr";
            this.txtP3Pwr.ReadOnly = true;
            this.txtP3Pwr.Size = new System.Drawing.Size(90, 22);
            this.txtP3Pwr.TabIndex = 259;
            this.txtP3Pwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP2Pwr
            // 
            this.txtP2Pwr.BackColor = System.Drawing.SystemColors.Control;
            this.txtP2Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "SpecialTest.P2GenPwr", true));
            this.txtP2Pwr.Location = new System.Drawing.Point(407, 65);
            this.txtP2Pwr.Name = "txtP2Pwr";
            this.txtP2Pwr.ReadOnly = true;
            this.txtP2Pwr.Size = new System.Drawing.Size(90, 22);
            this.txtP2Pwr.TabIndex = 258;
            this.txtP2Pwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtP1Pwr
            // 
            this.txtP1Pwr.BackColor = System.Drawing.SystemColors.Control;
            this.txtP1Pwr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.datasetTxDO260, "SpecialTest.P1GenPwr", true));
            this.txtP1Pwr.Location = new System.Drawing.Point(407, 38);
            this.txtP1Pwr.Name = "txtP1Pwr";
            this.txtP1Pwr.ReadOnly = true;
            this.txtP1Pwr.Size = new System.Drawing.Size(90, 22);
            this.txtP1Pwr.TabIndex = 257;
            this.txtP1Pwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblC2
            // 
            this.lblC2.AutoSize = true;
            this.lblC2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblC2.Location = new System.Drawing.Point(31, 123);
            this.lblC2.Name = "lblC2";
            this.lblC2.Size = new System.Drawing.Size(21, 14);
            this.lblC2.TabIndex = 256;
            this.lblC2.Text = "P4";
            // 
            // lblA1
            // 
            this.lblA1.AutoSize = true;
            this.lblA1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblA1.Location = new System.Drawing.Point(31, 96);
            this.lblA1.Name = "lblA1";
            this.lblA1.Size = new System.Drawing.Size(21, 14);
            this.lblA1.TabIndex = 255;
            this.lblA1.Text = "P3";
            // 
            // lblC1
            // 
            this.lblC1.AutoSize = true;
            this.lblC1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblC1.Location = new System.Drawing.Point(31, 69);
            this.lblC1.Name = "lblC1";
            this.lblC1.Size = new System.Drawing.Size(21, 14);
            this.lblC1.TabIndex = 254;
            this.lblC1.Text = "P2";
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF1.Location = new System.Drawing.Point(31, 42);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(21, 14);
            this.lblF1.TabIndex = 253;
            this.lblF1.Text = "P1";
            // 
            // lblEnable
            // 
            this.lblEnable.AutoSize = true;
            this.lblEnable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnable.Location = new System.Drawing.Point(542, 19);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(43, 14);
            this.lblEnable.TabIndex = 252;
            this.lblEnable.Text = "Enable";
            // 
            // lblDeltaAmplitude
            // 
            this.lblDeltaAmplitude.AutoSize = true;
            this.lblDeltaAmplitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaAmplitude.Location = new System.Drawing.Point(402, 19);
            this.lblDeltaAmplitude.Name = "lblDeltaAmplitude";
            this.lblDeltaAmplitude.Size = new System.Drawing.Size(102, 14);
            this.lblDeltaAmplitude.TabIndex = 251;
            this.lblDeltaAmplitude.Text = "Reference Power";
            // 
            // lblDeltaPos
            // 
            this.lblDeltaPos.AutoSize = true;
            this.lblDeltaPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaPos.Location = new System.Drawing.Point(247, 19);
            this.lblDeltaPos.Name = "lblDeltaPos";
            this.lblDeltaPos.Size = new System.Drawing.Size(93, 14);
            this.lblDeltaPos.TabIndex = 250;
            this.lblDeltaPos.Text = "Position (nsecs)";
            // 
            // lblDeltaWidth
            // 
            this.lblDeltaWidth.AutoSize = true;
            this.lblDeltaWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeltaWidth.Location = new System.Drawing.Point(97, 19);
            this.lblDeltaWidth.Name = "lblDeltaWidth";
            this.lblDeltaWidth.Size = new System.Drawing.Size(84, 14);
            this.lblDeltaWidth.TabIndex = 249;
            this.lblDeltaWidth.Text = "Width (nsecs)";
            // 
            // lblPulse
            // 
            this.lblPulse.AutoSize = true;
            this.lblPulse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPulse.Location = new System.Drawing.Point(25, 19);
            this.lblPulse.Name = "lblPulse";
            this.lblPulse.Size = new System.Drawing.Size(35, 14);
            this.lblPulse.TabIndex = 248;
            this.lblPulse.Text = "Pulse";
            // 
            // numP1Width
            // 
            this.numP1Width.BackColor = System.Drawing.SystemColors.Control;
            this.numP1Width.CoercionInterval = 10D;
            this.numP1Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P1Width", true));
            this.numP1Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP1Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP1Width.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP1Width.Location = new System.Drawing.Point(94, 38);
            this.numP1Width.Name = "numP1Width";
            this.numP1Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP1Width.Range = new NationalInstruments.UI.Range(0D, 5000D);
            this.numP1Width.Size = new System.Drawing.Size(90, 22);
            this.numP1Width.TabIndex = 0;
            this.numP1Width.Tag = "1,1,P1Width";
            this.numP1Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numP1Width.Value = 500D;
            // 
            // numP1Pos
            // 
            this.numP1Pos.BackColor = System.Drawing.SystemColors.Control;
            this.numP1Pos.CoercionInterval = 10D;
            this.numP1Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P1Pos", true));
            this.numP1Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP1Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP1Pos.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP1Pos.Location = new System.Drawing.Point(247, 38);
            this.numP1Pos.Name = "numP1Pos";
            this.numP1Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP1Pos.Range = new NationalInstruments.UI.Range(-5000D, 5000D);
            this.numP1Pos.Size = new System.Drawing.Size(90, 22);
            this.numP1Pos.TabIndex = 1;
            this.numP1Pos.Tag = "1,1,P1Pos";
            this.numP1Pos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numP2Width
            // 
            this.numP2Width.BackColor = System.Drawing.SystemColors.Control;
            this.numP2Width.CoercionInterval = 10D;
            this.numP2Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P2Width", true));
            this.numP2Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP2Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP2Width.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP2Width.Location = new System.Drawing.Point(94, 65);
            this.numP2Width.Name = "numP2Width";
            this.numP2Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP2Width.Range = new NationalInstruments.UI.Range(0D, 4500D);
            this.numP2Width.Size = new System.Drawing.Size(90, 22);
            this.numP2Width.TabIndex = 4;
            this.numP2Width.Tag = "2,1,P2Width";
            this.numP2Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numP2Width.Value = 500D;
            // 
            // numP2Pos
            // 
            this.numP2Pos.BackColor = System.Drawing.SystemColors.Control;
            this.numP2Pos.CoercionInterval = 10D;
            this.numP2Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P2Pos", true));
            this.numP2Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP2Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP2Pos.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP2Pos.Location = new System.Drawing.Point(247, 65);
            this.numP2Pos.Name = "numP2Pos";
            this.numP2Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP2Pos.Range = new NationalInstruments.UI.Range(675D, 1425D);
            this.numP2Pos.Size = new System.Drawing.Size(90, 22);
            this.numP2Pos.TabIndex = 5;
            this.numP2Pos.Tag = "2,1,P2Pos";
            this.numP2Pos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numP2Pos.Value = 1000D;
            // 
            // numP3Width
            // 
            this.numP3Width.BackColor = System.Drawing.SystemColors.Control;
            this.numP3Width.CoercionInterval = 10D;
            this.numP3Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P3Width", true));
            this.numP3Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP3Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP3Width.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP3Width.Location = new System.Drawing.Point(94, 92);
            this.numP3Width.Name = "numP3Width";
            this.numP3Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP3Width.Range = new NationalInstruments.UI.Range(0D, 4500D);
            this.numP3Width.Size = new System.Drawing.Size(90, 22);
            this.numP3Width.TabIndex = 8;
            this.numP3Width.Tag = "3,1,P3Width";
            this.numP3Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numP3Width.Value = 500D;
            // 
            // numP3Pos
            // 
            this.numP3Pos.BackColor = System.Drawing.SystemColors.Control;
            this.numP3Pos.CoercionInterval = 10D;
            this.numP3Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P3Pos", true));
            this.numP3Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP3Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP3Pos.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP3Pos.Location = new System.Drawing.Point(247, 92);
            this.numP3Pos.Name = "numP3Pos";
            this.numP3Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP3Pos.Range = new NationalInstruments.UI.Range(3075D, 3925D);
            this.numP3Pos.Size = new System.Drawing.Size(90, 22);
            this.numP3Pos.TabIndex = 9;
            this.numP3Pos.Tag = "3,1,P3Pos";
            this.numP3Pos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numP3Pos.Value = 3500D;
            // 
            // numP4Width
            // 
            this.numP4Width.BackColor = System.Drawing.SystemColors.Control;
            this.numP4Width.CoercionInterval = 10D;
            this.numP4Width.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P4Width", true));
            this.numP4Width.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP4Width.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP4Width.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP4Width.Location = new System.Drawing.Point(94, 119);
            this.numP4Width.Name = "numP4Width";
            this.numP4Width.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP4Width.Range = new NationalInstruments.UI.Range(0D, 4500D);
            this.numP4Width.Size = new System.Drawing.Size(90, 22);
            this.numP4Width.TabIndex = 12;
            this.numP4Width.Tag = "4,1,P4Width";
            this.numP4Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numP4Width.Value = 500D;
            // 
            // numP4Pos
            // 
            this.numP4Pos.BackColor = System.Drawing.SystemColors.Control;
            this.numP4Pos.CoercionInterval = 10D;
            this.numP4Pos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.P4Pos", true));
            this.numP4Pos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numP4Pos.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numP4Pos.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numP4Pos.Location = new System.Drawing.Point(247, 119);
            this.numP4Pos.Name = "numP4Pos";
            this.numP4Pos.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numP4Pos.Range = new NationalInstruments.UI.Range(4075D, 4925D);
            this.numP4Pos.Size = new System.Drawing.Size(90, 22);
            this.numP4Pos.TabIndex = 13;
            this.numP4Pos.Tag = "4,1,P4Pos";
            this.numP4Pos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numP4Pos.Value = 4500D;
            // 
            // grpConfidence
            // 
            this.grpConfidence.Controls.Add(this.chkConfB10Chip);
            this.grpConfidence.Controls.Add(this.chkConfB9Chip);
            this.grpConfidence.Controls.Add(this.chkConfB8Chip);
            this.grpConfidence.Controls.Add(this.chkConfB7Chip);
            this.grpConfidence.Controls.Add(this.chkConfB6Chip);
            this.grpConfidence.Controls.Add(this.numConfB10Chip);
            this.grpConfidence.Controls.Add(this.numConfB9Chip);
            this.grpConfidence.Controls.Add(this.numConfB8Chip);
            this.grpConfidence.Controls.Add(this.numConfB7Chip);
            this.grpConfidence.Controls.Add(this.numConfB6Chip);
            this.grpConfidence.Controls.Add(this.chkConfE10Chip);
            this.grpConfidence.Controls.Add(this.chkConfE9Chip);
            this.grpConfidence.Controls.Add(this.chkConfE8Chip);
            this.grpConfidence.Controls.Add(this.chkConfE7Chip);
            this.grpConfidence.Controls.Add(this.chkConfE6Chip);
            this.grpConfidence.Controls.Add(this.numConfE10Chip);
            this.grpConfidence.Controls.Add(this.numConfE9Chip);
            this.grpConfidence.Controls.Add(this.numConfE8Chip);
            this.grpConfidence.Controls.Add(this.numConfE7Chip);
            this.grpConfidence.Controls.Add(this.numConfE6Chip);
            this.grpConfidence.Controls.Add(this.label16);
            this.grpConfidence.Controls.Add(this.chkConfB5Chip);
            this.grpConfidence.Controls.Add(this.chkConfB4Chip);
            this.grpConfidence.Controls.Add(this.chkConfB3Chip);
            this.grpConfidence.Controls.Add(this.chkConfB2Chip);
            this.grpConfidence.Controls.Add(this.chkConfB1Chip);
            this.grpConfidence.Controls.Add(this.chkConfE5Chip);
            this.grpConfidence.Controls.Add(this.chkConfE4Chip);
            this.grpConfidence.Controls.Add(this.chkConfE3Chip);
            this.grpConfidence.Controls.Add(this.chkConfE2Chip);
            this.grpConfidence.Controls.Add(this.chkConfE1Chip);
            this.grpConfidence.Controls.Add(this.numConfB5Chip);
            this.grpConfidence.Controls.Add(this.numConfB4Chip);
            this.grpConfidence.Controls.Add(this.numConfB3Chip);
            this.grpConfidence.Controls.Add(this.numConfE5Chip);
            this.grpConfidence.Controls.Add(this.numConfE4Chip);
            this.grpConfidence.Controls.Add(this.numConfE3Chip);
            this.grpConfidence.Controls.Add(this.numConfB2Chip);
            this.grpConfidence.Controls.Add(this.lblConfBad);
            this.grpConfidence.Controls.Add(this.numConfE2Chip);
            this.grpConfidence.Controls.Add(this.numConfB1Chip);
            this.grpConfidence.Controls.Add(this.lblConfEnergy);
            this.grpConfidence.Controls.Add(this.numConfE1Chip);
            this.grpConfidence.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpConfidence.Location = new System.Drawing.Point(6, 290);
            this.grpConfidence.Name = "grpConfidence";
            this.grpConfidence.Size = new System.Drawing.Size(604, 148);
            this.grpConfidence.TabIndex = 63;
            this.grpConfidence.TabStop = false;
            this.grpConfidence.Text = "Confidence Test";
            // 
            // chkConfB10Chip
            // 
            this.chkConfB10Chip.AutoSize = true;
            this.chkConfB10Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip10", true));
            this.chkConfB10Chip.Enabled = false;
            this.chkConfB10Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB10Chip.Location = new System.Drawing.Point(552, 127);
            this.chkConfB10Chip.Name = "chkConfB10Chip";
            this.chkConfB10Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB10Chip.TabIndex = 93;
            this.chkConfB10Chip.Tag = "10,1,CBadEnableChip10";
            this.chkConfB10Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB9Chip
            // 
            this.chkConfB9Chip.AutoSize = true;
            this.chkConfB9Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip9", true));
            this.chkConfB9Chip.Enabled = false;
            this.chkConfB9Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB9Chip.Location = new System.Drawing.Point(498, 127);
            this.chkConfB9Chip.Name = "chkConfB9Chip";
            this.chkConfB9Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB9Chip.TabIndex = 92;
            this.chkConfB9Chip.Tag = "9,1,CBadEnableChip9";
            this.chkConfB9Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB8Chip
            // 
            this.chkConfB8Chip.AutoSize = true;
            this.chkConfB8Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip8", true));
            this.chkConfB8Chip.Enabled = false;
            this.chkConfB8Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB8Chip.Location = new System.Drawing.Point(444, 127);
            this.chkConfB8Chip.Name = "chkConfB8Chip";
            this.chkConfB8Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB8Chip.TabIndex = 91;
            this.chkConfB8Chip.Tag = "8,1,CBadEnableChip8";
            this.chkConfB8Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB7Chip
            // 
            this.chkConfB7Chip.AutoSize = true;
            this.chkConfB7Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip7", true));
            this.chkConfB7Chip.Enabled = false;
            this.chkConfB7Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB7Chip.Location = new System.Drawing.Point(390, 127);
            this.chkConfB7Chip.Name = "chkConfB7Chip";
            this.chkConfB7Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB7Chip.TabIndex = 90;
            this.chkConfB7Chip.Tag = "7,1,CBadEnableChip7";
            this.chkConfB7Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB6Chip
            // 
            this.chkConfB6Chip.AutoSize = true;
            this.chkConfB6Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip6", true));
            this.chkConfB6Chip.Enabled = false;
            this.chkConfB6Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB6Chip.Location = new System.Drawing.Point(336, 127);
            this.chkConfB6Chip.Name = "chkConfB6Chip";
            this.chkConfB6Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB6Chip.TabIndex = 89;
            this.chkConfB6Chip.Tag = "6,1,CBadEnableChip6";
            this.chkConfB6Chip.UseVisualStyleBackColor = true;
            // 
            // numConfB10Chip
            // 
            this.numConfB10Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB10Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip10", true));
            this.numConfB10Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB10Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB10Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB10Chip.Location = new System.Drawing.Point(535, 101);
            this.numConfB10Chip.Name = "numConfB10Chip";
            this.numConfB10Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB10Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB10Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB10Chip.TabIndex = 88;
            this.numConfB10Chip.Tag = "10,1,CBadChip10";
            this.numConfB10Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB10Chip.Value = 1D;
            this.numConfB10Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB10Chip_AfterChangeValue);
            // 
            // numConfB9Chip
            // 
            this.numConfB9Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB9Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip9", true));
            this.numConfB9Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB9Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB9Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB9Chip.Location = new System.Drawing.Point(481, 101);
            this.numConfB9Chip.Name = "numConfB9Chip";
            this.numConfB9Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB9Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB9Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB9Chip.TabIndex = 87;
            this.numConfB9Chip.Tag = "9,1,CBadChip9";
            this.numConfB9Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB9Chip.Value = 1D;
            this.numConfB9Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB9Chip_AfterChangeValue);
            // 
            // numConfB8Chip
            // 
            this.numConfB8Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB8Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip8", true));
            this.numConfB8Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB8Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB8Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB8Chip.Location = new System.Drawing.Point(427, 101);
            this.numConfB8Chip.Name = "numConfB8Chip";
            this.numConfB8Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB8Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB8Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB8Chip.TabIndex = 86;
            this.numConfB8Chip.Tag = "8,1,CBadChip8";
            this.numConfB8Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB8Chip.Value = 1D;
            this.numConfB8Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB8Chip_AfterChangeValue);
            // 
            // numConfB7Chip
            // 
            this.numConfB7Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB7Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip7", true));
            this.numConfB7Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB7Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB7Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB7Chip.Location = new System.Drawing.Point(373, 101);
            this.numConfB7Chip.Name = "numConfB7Chip";
            this.numConfB7Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB7Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB7Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB7Chip.TabIndex = 85;
            this.numConfB7Chip.Tag = "7,1,CBadChip7";
            this.numConfB7Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB7Chip.Value = 1D;
            this.numConfB7Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB7Chip_AfterChangeValue);
            // 
            // numConfB6Chip
            // 
            this.numConfB6Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB6Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip6", true));
            this.numConfB6Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB6Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB6Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB6Chip.Location = new System.Drawing.Point(319, 101);
            this.numConfB6Chip.Name = "numConfB6Chip";
            this.numConfB6Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB6Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB6Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB6Chip.TabIndex = 84;
            this.numConfB6Chip.Tag = "6,1,CBadChip6";
            this.numConfB6Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB6Chip.Value = 1D;
            this.numConfB6Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB6Chip_AfterChangeValue);
            // 
            // chkConfE10Chip
            // 
            this.chkConfE10Chip.AutoSize = true;
            this.chkConfE10Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip10", true));
            this.chkConfE10Chip.Enabled = false;
            this.chkConfE10Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE10Chip.Location = new System.Drawing.Point(552, 63);
            this.chkConfE10Chip.Name = "chkConfE10Chip";
            this.chkConfE10Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE10Chip.TabIndex = 83;
            this.chkConfE10Chip.Tag = "10,1,CEnergyEnableChip10";
            this.chkConfE10Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE9Chip
            // 
            this.chkConfE9Chip.AutoSize = true;
            this.chkConfE9Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip9", true));
            this.chkConfE9Chip.Enabled = false;
            this.chkConfE9Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE9Chip.Location = new System.Drawing.Point(498, 63);
            this.chkConfE9Chip.Name = "chkConfE9Chip";
            this.chkConfE9Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE9Chip.TabIndex = 82;
            this.chkConfE9Chip.Tag = "9,1,CEnergyEnableChip9";
            this.chkConfE9Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE8Chip
            // 
            this.chkConfE8Chip.AutoSize = true;
            this.chkConfE8Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip8", true));
            this.chkConfE8Chip.Enabled = false;
            this.chkConfE8Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE8Chip.Location = new System.Drawing.Point(444, 63);
            this.chkConfE8Chip.Name = "chkConfE8Chip";
            this.chkConfE8Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE8Chip.TabIndex = 81;
            this.chkConfE8Chip.Tag = "8,1,CEnergyEnableChip8";
            this.chkConfE8Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE7Chip
            // 
            this.chkConfE7Chip.AutoSize = true;
            this.chkConfE7Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip7", true));
            this.chkConfE7Chip.Enabled = false;
            this.chkConfE7Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE7Chip.Location = new System.Drawing.Point(390, 63);
            this.chkConfE7Chip.Name = "chkConfE7Chip";
            this.chkConfE7Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE7Chip.TabIndex = 80;
            this.chkConfE7Chip.Tag = "7,1,CEnergyEnableChip7";
            this.chkConfE7Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE6Chip
            // 
            this.chkConfE6Chip.AutoSize = true;
            this.chkConfE6Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip6", true));
            this.chkConfE6Chip.Enabled = false;
            this.chkConfE6Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE6Chip.Location = new System.Drawing.Point(336, 63);
            this.chkConfE6Chip.Name = "chkConfE6Chip";
            this.chkConfE6Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE6Chip.TabIndex = 79;
            this.chkConfE6Chip.Tag = "6,1,CEnergyEnableChip6";
            this.chkConfE6Chip.UseVisualStyleBackColor = true;
            // 
            // numConfE10Chip
            // 
            this.numConfE10Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE10Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip10", true));
            this.numConfE10Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE10Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE10Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE10Chip.Location = new System.Drawing.Point(535, 33);
            this.numConfE10Chip.Name = "numConfE10Chip";
            this.numConfE10Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE10Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE10Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE10Chip.TabIndex = 78;
            this.numConfE10Chip.Tag = "10,1,CEnergyChip10";
            this.numConfE10Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE10Chip.Value = 1D;
            this.numConfE10Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE10Chip_AfterChangeValue);
            // 
            // numConfE9Chip
            // 
            this.numConfE9Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE9Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip9", true));
            this.numConfE9Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE9Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE9Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE9Chip.Location = new System.Drawing.Point(481, 33);
            this.numConfE9Chip.Name = "numConfE9Chip";
            this.numConfE9Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE9Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE9Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE9Chip.TabIndex = 77;
            this.numConfE9Chip.Tag = "9,1,CEnergyChip9";
            this.numConfE9Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE9Chip.Value = 1D;
            this.numConfE9Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE9Chip_AfterChangeValue);
            // 
            // numConfE8Chip
            // 
            this.numConfE8Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE8Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip8", true));
            this.numConfE8Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE8Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE8Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE8Chip.Location = new System.Drawing.Point(427, 33);
            this.numConfE8Chip.Name = "numConfE8Chip";
            this.numConfE8Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE8Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE8Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE8Chip.TabIndex = 76;
            this.numConfE8Chip.Tag = "8,1,CEnergyChip8";
            this.numConfE8Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE8Chip.Value = 1D;
            this.numConfE8Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE8Chip_AfterChangeValue);
            // 
            // numConfE7Chip
            // 
            this.numConfE7Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE7Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip7", true));
            this.numConfE7Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE7Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE7Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE7Chip.Location = new System.Drawing.Point(373, 33);
            this.numConfE7Chip.Name = "numConfE7Chip";
            this.numConfE7Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE7Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE7Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE7Chip.TabIndex = 75;
            this.numConfE7Chip.Tag = "7,1,CEnergyChip7";
            this.numConfE7Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE7Chip.Value = 1D;
            this.numConfE7Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE7Chip_AfterChangeValue);
            // 
            // numConfE6Chip
            // 
            this.numConfE6Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE6Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip6", true));
            this.numConfE6Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE6Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE6Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE6Chip.Location = new System.Drawing.Point(319, 33);
            this.numConfE6Chip.Name = "numConfE6Chip";
            this.numConfE6Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE6Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE6Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE6Chip.TabIndex = 74;
            this.numConfE6Chip.Tag = "6,1,CEnergyChip6";
            this.numConfE6Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE6Chip.Value = 1D;
            this.numConfE6Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE6Chip_AfterChangeValue);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(122, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(0, 14);
            this.label16.TabIndex = 69;
            // 
            // chkConfB5Chip
            // 
            this.chkConfB5Chip.AutoSize = true;
            this.chkConfB5Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip5", true));
            this.chkConfB5Chip.Enabled = false;
            this.chkConfB5Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB5Chip.Location = new System.Drawing.Point(282, 127);
            this.chkConfB5Chip.Name = "chkConfB5Chip";
            this.chkConfB5Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB5Chip.TabIndex = 63;
            this.chkConfB5Chip.Tag = "5,1,CBadEnableChip5";
            this.chkConfB5Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB4Chip
            // 
            this.chkConfB4Chip.AutoSize = true;
            this.chkConfB4Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip4", true));
            this.chkConfB4Chip.Enabled = false;
            this.chkConfB4Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB4Chip.Location = new System.Drawing.Point(228, 127);
            this.chkConfB4Chip.Name = "chkConfB4Chip";
            this.chkConfB4Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB4Chip.TabIndex = 62;
            this.chkConfB4Chip.Tag = "4,1,CBadEnableChip4";
            this.chkConfB4Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB3Chip
            // 
            this.chkConfB3Chip.AutoSize = true;
            this.chkConfB3Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip3", true));
            this.chkConfB3Chip.Enabled = false;
            this.chkConfB3Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB3Chip.Location = new System.Drawing.Point(174, 127);
            this.chkConfB3Chip.Name = "chkConfB3Chip";
            this.chkConfB3Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB3Chip.TabIndex = 61;
            this.chkConfB3Chip.Tag = "3,1,CBadEnableChip3";
            this.chkConfB3Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB2Chip
            // 
            this.chkConfB2Chip.AutoSize = true;
            this.chkConfB2Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip2", true));
            this.chkConfB2Chip.Enabled = false;
            this.chkConfB2Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB2Chip.Location = new System.Drawing.Point(120, 127);
            this.chkConfB2Chip.Name = "chkConfB2Chip";
            this.chkConfB2Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB2Chip.TabIndex = 60;
            this.chkConfB2Chip.Tag = "2,1,CBadEnableChip2";
            this.chkConfB2Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfB1Chip
            // 
            this.chkConfB1Chip.AutoSize = true;
            this.chkConfB1Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CBadEnableChip1", true));
            this.chkConfB1Chip.Enabled = false;
            this.chkConfB1Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfB1Chip.Location = new System.Drawing.Point(66, 127);
            this.chkConfB1Chip.Name = "chkConfB1Chip";
            this.chkConfB1Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfB1Chip.TabIndex = 59;
            this.chkConfB1Chip.Tag = "1,1,CBadEnableChip1";
            this.chkConfB1Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE5Chip
            // 
            this.chkConfE5Chip.AutoSize = true;
            this.chkConfE5Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip5", true));
            this.chkConfE5Chip.Enabled = false;
            this.chkConfE5Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE5Chip.Location = new System.Drawing.Point(282, 63);
            this.chkConfE5Chip.Name = "chkConfE5Chip";
            this.chkConfE5Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE5Chip.TabIndex = 58;
            this.chkConfE5Chip.Tag = "5,1,CEnergyEnableChip5";
            this.chkConfE5Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE4Chip
            // 
            this.chkConfE4Chip.AutoSize = true;
            this.chkConfE4Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip4", true));
            this.chkConfE4Chip.Enabled = false;
            this.chkConfE4Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE4Chip.Location = new System.Drawing.Point(228, 63);
            this.chkConfE4Chip.Name = "chkConfE4Chip";
            this.chkConfE4Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE4Chip.TabIndex = 57;
            this.chkConfE4Chip.Tag = "4,1,CEnergyEnableChip4";
            this.chkConfE4Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE3Chip
            // 
            this.chkConfE3Chip.AutoSize = true;
            this.chkConfE3Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip3", true));
            this.chkConfE3Chip.Enabled = false;
            this.chkConfE3Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE3Chip.Location = new System.Drawing.Point(174, 63);
            this.chkConfE3Chip.Name = "chkConfE3Chip";
            this.chkConfE3Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE3Chip.TabIndex = 56;
            this.chkConfE3Chip.Tag = "3,1,CEnergyEnableChip3";
            this.chkConfE3Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE2Chip
            // 
            this.chkConfE2Chip.AutoSize = true;
            this.chkConfE2Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip2", true));
            this.chkConfE2Chip.Enabled = false;
            this.chkConfE2Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE2Chip.Location = new System.Drawing.Point(120, 63);
            this.chkConfE2Chip.Name = "chkConfE2Chip";
            this.chkConfE2Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE2Chip.TabIndex = 55;
            this.chkConfE2Chip.Tag = "2,1,CEnergyEnableChip2";
            this.chkConfE2Chip.UseVisualStyleBackColor = true;
            // 
            // chkConfE1Chip
            // 
            this.chkConfE1Chip.AutoSize = true;
            this.chkConfE1Chip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.CEnergyEnableChip1", true));
            this.chkConfE1Chip.Enabled = false;
            this.chkConfE1Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConfE1Chip.Location = new System.Drawing.Point(66, 63);
            this.chkConfE1Chip.Name = "chkConfE1Chip";
            this.chkConfE1Chip.Size = new System.Drawing.Size(15, 14);
            this.chkConfE1Chip.TabIndex = 54;
            this.chkConfE1Chip.Tag = "1,1,CEnergyEnableChip1";
            this.chkConfE1Chip.UseVisualStyleBackColor = true;
            // 
            // numConfB5Chip
            // 
            this.numConfB5Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB5Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip5", true));
            this.numConfB5Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB5Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB5Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB5Chip.Location = new System.Drawing.Point(265, 101);
            this.numConfB5Chip.Name = "numConfB5Chip";
            this.numConfB5Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB5Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB5Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB5Chip.TabIndex = 53;
            this.numConfB5Chip.Tag = "5,1,CBadChip5";
            this.numConfB5Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB5Chip.Value = 1D;
            this.numConfB5Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB5Chip_AfterChangeValue);
            // 
            // numConfB4Chip
            // 
            this.numConfB4Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB4Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip4", true));
            this.numConfB4Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB4Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB4Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB4Chip.Location = new System.Drawing.Point(211, 101);
            this.numConfB4Chip.Name = "numConfB4Chip";
            this.numConfB4Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB4Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB4Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB4Chip.TabIndex = 52;
            this.numConfB4Chip.Tag = "4,1,CBadChip4";
            this.numConfB4Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB4Chip.Value = 1D;
            this.numConfB4Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB4Chip_AfterChangeValue);
            // 
            // numConfB3Chip
            // 
            this.numConfB3Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB3Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip3", true));
            this.numConfB3Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB3Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB3Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB3Chip.Location = new System.Drawing.Point(157, 101);
            this.numConfB3Chip.Name = "numConfB3Chip";
            this.numConfB3Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB3Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB3Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB3Chip.TabIndex = 51;
            this.numConfB3Chip.Tag = "3,1,CBadChip3";
            this.numConfB3Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB3Chip.Value = 1D;
            this.numConfB3Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB3Chip_AfterChangeValue);
            // 
            // numConfE5Chip
            // 
            this.numConfE5Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE5Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip5", true));
            this.numConfE5Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE5Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE5Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE5Chip.Location = new System.Drawing.Point(265, 33);
            this.numConfE5Chip.Name = "numConfE5Chip";
            this.numConfE5Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE5Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE5Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE5Chip.TabIndex = 50;
            this.numConfE5Chip.Tag = "5,1,CEnergyChip5";
            this.numConfE5Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE5Chip.Value = 1D;
            this.numConfE5Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE5Chip_AfterChangeValue);
            // 
            // numConfE4Chip
            // 
            this.numConfE4Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE4Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip4", true));
            this.numConfE4Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE4Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE4Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE4Chip.Location = new System.Drawing.Point(211, 33);
            this.numConfE4Chip.Name = "numConfE4Chip";
            this.numConfE4Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE4Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE4Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE4Chip.TabIndex = 49;
            this.numConfE4Chip.Tag = "4,1,CEnergyChip4";
            this.numConfE4Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE4Chip.Value = 1D;
            this.numConfE4Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE4Chip_AfterChangeValue);
            // 
            // numConfE3Chip
            // 
            this.numConfE3Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE3Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip3", true));
            this.numConfE3Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE3Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE3Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE3Chip.Location = new System.Drawing.Point(157, 33);
            this.numConfE3Chip.Name = "numConfE3Chip";
            this.numConfE3Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE3Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE3Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE3Chip.TabIndex = 48;
            this.numConfE3Chip.Tag = "3,1,CEnergyChip3";
            this.numConfE3Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE3Chip.Value = 1D;
            this.numConfE3Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE3Chip_AfterChangeValue);
            // 
            // numConfB2Chip
            // 
            this.numConfB2Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB2Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip2", true));
            this.numConfB2Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB2Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB2Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB2Chip.Location = new System.Drawing.Point(103, 101);
            this.numConfB2Chip.Name = "numConfB2Chip";
            this.numConfB2Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB2Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB2Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB2Chip.TabIndex = 46;
            this.numConfB2Chip.Tag = "2,1,CBadChip2";
            this.numConfB2Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB2Chip.Value = 1D;
            this.numConfB2Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB2Chip_AfterChangeValue);
            // 
            // lblConfBad
            // 
            this.lblConfBad.AutoSize = true;
            this.lblConfBad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfBad.Location = new System.Drawing.Point(11, 84);
            this.lblConfBad.Name = "lblConfBad";
            this.lblConfBad.Size = new System.Drawing.Size(66, 14);
            this.lblConfBad.TabIndex = 47;
            this.lblConfBad.Text = "Bad chips :";
            // 
            // numConfE2Chip
            // 
            this.numConfE2Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE2Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip2", true));
            this.numConfE2Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE2Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE2Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE2Chip.Location = new System.Drawing.Point(103, 33);
            this.numConfE2Chip.Name = "numConfE2Chip";
            this.numConfE2Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE2Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE2Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE2Chip.TabIndex = 45;
            this.numConfE2Chip.Tag = "2,1,CEnergyChip2";
            this.numConfE2Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE2Chip.Value = 1D;
            this.numConfE2Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE2Chip_AfterChangeValue);
            // 
            // numConfB1Chip
            // 
            this.numConfB1Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfB1Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CBadChip1", true));
            this.numConfB1Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfB1Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfB1Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfB1Chip.Location = new System.Drawing.Point(49, 101);
            this.numConfB1Chip.Name = "numConfB1Chip";
            this.numConfB1Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfB1Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfB1Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfB1Chip.TabIndex = 1;
            this.numConfB1Chip.Tag = "1,1,CBadChip1";
            this.numConfB1Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfB1Chip.Value = 1D;
            this.numConfB1Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfB1Chip_AfterChangeValue);
            // 
            // lblConfEnergy
            // 
            this.lblConfEnergy.AutoSize = true;
            this.lblConfEnergy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfEnergy.Location = new System.Drawing.Point(11, 16);
            this.lblConfEnergy.Name = "lblConfEnergy";
            this.lblConfEnergy.Size = new System.Drawing.Size(97, 14);
            this.lblConfEnergy.TabIndex = 43;
            this.lblConfEnergy.Text = "Energy in chips :";
            // 
            // numConfE1Chip
            // 
            this.numConfE1Chip.BackColor = System.Drawing.SystemColors.Control;
            this.numConfE1Chip.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.CEnergyChip1", true));
            this.numConfE1Chip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numConfE1Chip.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConfE1Chip.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numConfE1Chip.Location = new System.Drawing.Point(49, 33);
            this.numConfE1Chip.Name = "numConfE1Chip";
            this.numConfE1Chip.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConfE1Chip.Range = new NationalInstruments.UI.Range(1D, 112D);
            this.numConfE1Chip.Size = new System.Drawing.Size(48, 22);
            this.numConfE1Chip.TabIndex = 0;
            this.numConfE1Chip.Tag = "1,1,CEnergyChip1";
            this.numConfE1Chip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numConfE1Chip.Value = 1D;
            this.numConfE1Chip.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConfE1Chip_AfterChangeValue);
            // 
            // grpPulse
            // 
            this.grpPulse.Controls.Add(this.label9);
            this.grpPulse.Controls.Add(this.label8);
            this.grpPulse.Controls.Add(this.lblPulseDelay);
            this.grpPulse.Controls.Add(this.numPulseDelay);
            this.grpPulse.Controls.Add(this.lblPulseWidth);
            this.grpPulse.Controls.Add(this.numPulseWidth);
            this.grpPulse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPulse.Location = new System.Drawing.Point(3, 437);
            this.grpPulse.Name = "grpPulse";
            this.grpPulse.Size = new System.Drawing.Size(624, 86);
            this.grpPulse.TabIndex = 54;
            this.grpPulse.TabStop = false;
            this.grpPulse.Text = "Pulse";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(318, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 14);
            this.label9.TabIndex = 265;
            this.label9.Text = "nsecs";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(115, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 14);
            this.label8.TabIndex = 264;
            this.label8.Text = "nsecs";
            // 
            // lblPulseDelay
            // 
            this.lblPulseDelay.AutoSize = true;
            this.lblPulseDelay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPulseDelay.Location = new System.Drawing.Point(18, 23);
            this.lblPulseDelay.Name = "lblPulseDelay";
            this.lblPulseDelay.Size = new System.Drawing.Size(148, 14);
            this.lblPulseDelay.TabIndex = 253;
            this.lblPulseDelay.Text = "Pulse Delay Relative to P1";
            // 
            // numPulseDelay
            // 
            this.numPulseDelay.BackColor = System.Drawing.SystemColors.Control;
            this.numPulseDelay.CoercionInterval = 40D;
            this.numPulseDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.PDelay", true));
            this.numPulseDelay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPulseDelay.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPulseDelay.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numPulseDelay.Location = new System.Drawing.Point(20, 47);
            this.numPulseDelay.Name = "numPulseDelay";
            this.numPulseDelay.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPulseDelay.Range = new NationalInstruments.UI.Range(-20000D, 2000D);
            this.numPulseDelay.Size = new System.Drawing.Size(90, 22);
            this.numPulseDelay.TabIndex = 252;
            this.numPulseDelay.Tag = "1,1,PDelay";
            this.numPulseDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPulseWidth
            // 
            this.lblPulseWidth.AutoSize = true;
            this.lblPulseWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPulseWidth.Location = new System.Drawing.Point(225, 23);
            this.lblPulseWidth.Name = "lblPulseWidth";
            this.lblPulseWidth.Size = new System.Drawing.Size(72, 14);
            this.lblPulseWidth.TabIndex = 251;
            this.lblPulseWidth.Text = "Pulse Width";
            // 
            // numPulseWidth
            // 
            this.numPulseWidth.BackColor = System.Drawing.SystemColors.Control;
            this.numPulseWidth.CoercionInterval = 25D;
            this.numPulseWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.PWidth", true));
            this.numPulseWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPulseWidth.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPulseWidth.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numPulseWidth.Location = new System.Drawing.Point(223, 47);
            this.numPulseWidth.Name = "numPulseWidth";
            this.numPulseWidth.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPulseWidth.Range = new NationalInstruments.UI.Range(0D, 124000D);
            this.numPulseWidth.Size = new System.Drawing.Size(90, 22);
            this.numPulseWidth.TabIndex = 250;
            this.numPulseWidth.Tag = "1,1,PWidth";
            this.numPulseWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpBadChips
            // 
            this.grpBadChips.Controls.Add(this.numBadChipsLastBit);
            this.grpBadChips.Controls.Add(this.lblBadChipsThru);
            this.grpBadChips.Controls.Add(this.lblBadChips);
            this.grpBadChips.Controls.Add(this.numBadChipsFirstBit);
            this.grpBadChips.Controls.Add(this.numEnergyLastBit);
            this.grpBadChips.Controls.Add(this.lblEnergyLast);
            this.grpBadChips.Controls.Add(this.lblEnergyBegin);
            this.grpBadChips.Controls.Add(this.numEnergyFirstBit);
            this.grpBadChips.Controls.Add(this.cboBadChipsReference);
            this.grpBadChips.Controls.Add(this.lblBadReference);
            this.grpBadChips.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBadChips.Location = new System.Drawing.Point(3, 219);
            this.grpBadChips.Name = "grpBadChips";
            this.grpBadChips.Size = new System.Drawing.Size(624, 96);
            this.grpBadChips.TabIndex = 55;
            this.grpBadChips.TabStop = false;
            this.grpBadChips.Text = "Bad Chips";
            // 
            // numBadChipsLastBit
            // 
            this.numBadChipsLastBit.BackColor = System.Drawing.SystemColors.Control;
            this.numBadChipsLastBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.BadChipsLastBit", true));
            this.numBadChipsLastBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numBadChipsLastBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numBadChipsLastBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numBadChipsLastBit.Location = new System.Drawing.Point(216, 61);
            this.numBadChipsLastBit.Name = "numBadChipsLastBit";
            this.numBadChipsLastBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numBadChipsLastBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numBadChipsLastBit.Size = new System.Drawing.Size(48, 22);
            this.numBadChipsLastBit.TabIndex = 49;
            this.numBadChipsLastBit.Tag = "1,1,BadChipsLastBit";
            this.numBadChipsLastBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBadChipsLastBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numBadChipsLastBit_AfterChangeValue);
            // 
            // lblBadChipsThru
            // 
            this.lblBadChipsThru.AutoSize = true;
            this.lblBadChipsThru.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBadChipsThru.Location = new System.Drawing.Point(182, 65);
            this.lblBadChipsThru.Name = "lblBadChipsThru";
            this.lblBadChipsThru.Size = new System.Drawing.Size(30, 14);
            this.lblBadChipsThru.TabIndex = 48;
            this.lblBadChipsThru.Text = "thru";
            // 
            // lblBadChips
            // 
            this.lblBadChips.AutoSize = true;
            this.lblBadChips.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBadChips.Location = new System.Drawing.Point(19, 65);
            this.lblBadChips.Name = "lblBadChips";
            this.lblBadChips.Size = new System.Drawing.Size(66, 14);
            this.lblBadChips.TabIndex = 47;
            this.lblBadChips.Text = "Bad chips :";
            // 
            // numBadChipsFirstBit
            // 
            this.numBadChipsFirstBit.BackColor = System.Drawing.SystemColors.Control;
            this.numBadChipsFirstBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.BadChipsFirstBit", true));
            this.numBadChipsFirstBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numBadChipsFirstBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numBadChipsFirstBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numBadChipsFirstBit.Location = new System.Drawing.Point(120, 61);
            this.numBadChipsFirstBit.Name = "numBadChipsFirstBit";
            this.numBadChipsFirstBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numBadChipsFirstBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numBadChipsFirstBit.Size = new System.Drawing.Size(48, 22);
            this.numBadChipsFirstBit.TabIndex = 46;
            this.numBadChipsFirstBit.Tag = "1,1,BadChipsFirstBit";
            this.numBadChipsFirstBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBadChipsFirstBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numBadChipsFirstBit_AfterChangeValue);
            // 
            // numEnergyLastBit
            // 
            this.numEnergyLastBit.BackColor = System.Drawing.SystemColors.Control;
            this.numEnergyLastBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.EnergyChipsLastBit", true));
            this.numEnergyLastBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numEnergyLastBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numEnergyLastBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numEnergyLastBit.Location = new System.Drawing.Point(216, 26);
            this.numEnergyLastBit.Name = "numEnergyLastBit";
            this.numEnergyLastBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numEnergyLastBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numEnergyLastBit.Size = new System.Drawing.Size(48, 22);
            this.numEnergyLastBit.TabIndex = 45;
            this.numEnergyLastBit.Tag = "1,1,EnergyLastBit";
            this.numEnergyLastBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numEnergyLastBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numEnergyLastBit_AfterChangeValue);
            // 
            // lblEnergyLast
            // 
            this.lblEnergyLast.AutoSize = true;
            this.lblEnergyLast.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnergyLast.Location = new System.Drawing.Point(182, 30);
            this.lblEnergyLast.Name = "lblEnergyLast";
            this.lblEnergyLast.Size = new System.Drawing.Size(30, 14);
            this.lblEnergyLast.TabIndex = 44;
            this.lblEnergyLast.Text = "thru";
            // 
            // lblEnergyBegin
            // 
            this.lblEnergyBegin.AutoSize = true;
            this.lblEnergyBegin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnergyBegin.Location = new System.Drawing.Point(19, 30);
            this.lblEnergyBegin.Name = "lblEnergyBegin";
            this.lblEnergyBegin.Size = new System.Drawing.Size(97, 14);
            this.lblEnergyBegin.TabIndex = 43;
            this.lblEnergyBegin.Text = "Energy in chips :";
            // 
            // numEnergyFirstBit
            // 
            this.numEnergyFirstBit.BackColor = System.Drawing.SystemColors.Control;
            this.numEnergyFirstBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.EneryChipsFirstBit", true));
            this.numEnergyFirstBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numEnergyFirstBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numEnergyFirstBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numEnergyFirstBit.Location = new System.Drawing.Point(120, 26);
            this.numEnergyFirstBit.Name = "numEnergyFirstBit";
            this.numEnergyFirstBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numEnergyFirstBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numEnergyFirstBit.Size = new System.Drawing.Size(48, 22);
            this.numEnergyFirstBit.TabIndex = 42;
            this.numEnergyFirstBit.Tag = "1,1,EnergyFirstBit";
            this.numEnergyFirstBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numEnergyFirstBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numEnergyFirstBit_AfterChangeValue);
            // 
            // cboBadChipsReference
            // 
            this.cboBadChipsReference.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBadChipsReference.FormattingEnabled = true;
            this.cboBadChipsReference.Items.AddRange(new object[] {
            "Gen A",
            "Gen C"});
            this.cboBadChipsReference.Location = new System.Drawing.Point(572, 30);
            this.cboBadChipsReference.Name = "cboBadChipsReference";
            this.cboBadChipsReference.Size = new System.Drawing.Size(22, 22);
            this.cboBadChipsReference.TabIndex = 40;
            this.cboBadChipsReference.Tag = "1,1,BadChipsReference";
            this.cboBadChipsReference.Visible = false;
            this.cboBadChipsReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblBadReference
            // 
            this.lblBadReference.AutoSize = true;
            this.lblBadReference.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBadReference.Location = new System.Drawing.Point(495, 33);
            this.lblBadReference.Name = "lblBadReference";
            this.lblBadReference.Size = new System.Drawing.Size(71, 14);
            this.lblBadReference.TabIndex = 41;
            this.lblBadReference.Text = "Reference :";
            this.lblBadReference.Visible = false;
            // 
            // cboSMode
            // 
            this.cboSMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.datasetTxDO260, "Test.ScenarioMode", true));
            this.cboSMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSMode.FormattingEnabled = true;
            this.cboSMode.Items.AddRange(new object[] {
            "Low Power",
            "High Power"});
            this.cboSMode.Location = new System.Drawing.Point(452, 22);
            this.cboSMode.Name = "cboSMode";
            this.cboSMode.Size = new System.Drawing.Size(171, 22);
            this.cboSMode.TabIndex = 56;
            this.cboSMode.Tag = "0,0,ScenarioMode";
            this.cboSMode.SelectedIndexChanged += new System.EventHandler(this.cboSMode_SelectedIndexChanged);
            this.cboSMode.EnabledChanged += new System.EventHandler(this.cboSMode_EnabledChanged);
            this.cboSMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // ledTx
            // 
            this.ledTx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledTx.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ledTx.Location = new System.Drawing.Point(311, 17);
            this.ledTx.Name = "ledTx";
            this.ledTx.OffColor = System.Drawing.Color.Silver;
            this.ledTx.Size = new System.Drawing.Size(33, 33);
            this.ledTx.TabIndex = 57;
            this.ledTx.Tag = "";
            // 
            // lblPwrMode
            // 
            this.lblPwrMode.AutoSize = true;
            this.lblPwrMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPwrMode.Location = new System.Drawing.Point(366, 26);
            this.lblPwrMode.Name = "lblPwrMode";
            this.lblPwrMode.Size = new System.Drawing.Size(84, 14);
            this.lblPwrMode.TabIndex = 59;
            this.lblPwrMode.Text = "Power Mode :";
            // 
            // txtPreviousTrigger
            // 
            this.txtPreviousTrigger.BackColor = System.Drawing.Color.White;
            this.txtPreviousTrigger.Location = new System.Drawing.Point(324, 657);
            this.txtPreviousTrigger.Name = "txtPreviousTrigger";
            this.txtPreviousTrigger.ReadOnly = true;
            this.txtPreviousTrigger.Size = new System.Drawing.Size(34, 22);
            this.txtPreviousTrigger.TabIndex = 60;
            this.txtPreviousTrigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPreviousTMode
            // 
            this.txtPreviousTMode.BackColor = System.Drawing.Color.White;
            this.txtPreviousTMode.Location = new System.Drawing.Point(364, 657);
            this.txtPreviousTMode.Name = "txtPreviousTMode";
            this.txtPreviousTMode.ReadOnly = true;
            this.txtPreviousTMode.Size = new System.Drawing.Size(34, 22);
            this.txtPreviousTMode.TabIndex = 61;
            this.txtPreviousTMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grpPreambleVal
            // 
            this.grpPreambleVal.Controls.Add(this.chkIncludePVDeltaAmplitude);
            this.grpPreambleVal.Controls.Add(this.numPVNoEnergyLastBit);
            this.grpPreambleVal.Controls.Add(this.label1);
            this.grpPreambleVal.Controls.Add(this.lblPVNoEnergy);
            this.grpPreambleVal.Controls.Add(this.numPVNoEnergyFirstBit);
            this.grpPreambleVal.Controls.Add(this.lbldb);
            this.grpPreambleVal.Controls.Add(this.numDeltaAmplitude);
            this.grpPreambleVal.Controls.Add(this.lblPDeltaAmplitude);
            this.grpPreambleVal.Controls.Add(this.numPVEnergyLastBit);
            this.grpPreambleVal.Controls.Add(this.label3);
            this.grpPreambleVal.Controls.Add(this.label4);
            this.grpPreambleVal.Controls.Add(this.numPVEnergyFirstBit);
            this.grpPreambleVal.Controls.Add(this.cboPreambleValReference);
            this.grpPreambleVal.Controls.Add(this.label5);
            this.grpPreambleVal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPreambleVal.Location = new System.Drawing.Point(3, 549);
            this.grpPreambleVal.Name = "grpPreambleVal";
            this.grpPreambleVal.Size = new System.Drawing.Size(624, 108);
            this.grpPreambleVal.TabIndex = 62;
            this.grpPreambleVal.TabStop = false;
            this.grpPreambleVal.Text = "Energy Chips";
            // 
            // chkIncludePVDeltaAmplitude
            // 
            this.chkIncludePVDeltaAmplitude.AutoSize = true;
            this.chkIncludePVDeltaAmplitude.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260, "SpecialTest.IncludePVDeltaAmplitude", true));
            this.chkIncludePVDeltaAmplitude.Enabled = false;
            this.chkIncludePVDeltaAmplitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncludePVDeltaAmplitude.Location = new System.Drawing.Point(306, 68);
            this.chkIncludePVDeltaAmplitude.Name = "chkIncludePVDeltaAmplitude";
            this.chkIncludePVDeltaAmplitude.Size = new System.Drawing.Size(272, 18);
            this.chkIncludePVDeltaAmplitude.TabIndex = 58;
            this.chkIncludePVDeltaAmplitude.Tag = "1,1,IncludePVDeltaAmplitude";
            this.chkIncludePVDeltaAmplitude.Text = "Include Delta Amplitude (No Energy in chips)";
            this.chkIncludePVDeltaAmplitude.UseVisualStyleBackColor = true;
            // 
            // numPVNoEnergyLastBit
            // 
            this.numPVNoEnergyLastBit.BackColor = System.Drawing.SystemColors.Control;
            this.numPVNoEnergyLastBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.PVNoEnergyLastBit", true));
            this.numPVNoEnergyLastBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPVNoEnergyLastBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPVNoEnergyLastBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numPVNoEnergyLastBit.Location = new System.Drawing.Point(233, 66);
            this.numPVNoEnergyLastBit.Name = "numPVNoEnergyLastBit";
            this.numPVNoEnergyLastBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPVNoEnergyLastBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numPVNoEnergyLastBit.Size = new System.Drawing.Size(48, 22);
            this.numPVNoEnergyLastBit.TabIndex = 55;
            this.numPVNoEnergyLastBit.Tag = "1,1,PVNoEnergyLastBit";
            this.numPVNoEnergyLastBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPVNoEnergyLastBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPVNoEnergyLastBit_AfterChangeValue);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(199, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.TabIndex = 57;
            this.label1.Text = "thru";
            // 
            // lblPVNoEnergy
            // 
            this.lblPVNoEnergy.AutoSize = true;
            this.lblPVNoEnergy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPVNoEnergy.Location = new System.Drawing.Point(19, 70);
            this.lblPVNoEnergy.Name = "lblPVNoEnergy";
            this.lblPVNoEnergy.Size = new System.Drawing.Size(116, 14);
            this.lblPVNoEnergy.TabIndex = 56;
            this.lblPVNoEnergy.Text = "No Energy in chips :";
            // 
            // numPVNoEnergyFirstBit
            // 
            this.numPVNoEnergyFirstBit.BackColor = System.Drawing.SystemColors.Control;
            this.numPVNoEnergyFirstBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.PVNoEnergyFirstBit", true));
            this.numPVNoEnergyFirstBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPVNoEnergyFirstBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPVNoEnergyFirstBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numPVNoEnergyFirstBit.Location = new System.Drawing.Point(137, 66);
            this.numPVNoEnergyFirstBit.Name = "numPVNoEnergyFirstBit";
            this.numPVNoEnergyFirstBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPVNoEnergyFirstBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numPVNoEnergyFirstBit.Size = new System.Drawing.Size(48, 22);
            this.numPVNoEnergyFirstBit.TabIndex = 54;
            this.numPVNoEnergyFirstBit.Tag = "1,1,PVNoEnergyFirstBit";
            this.numPVNoEnergyFirstBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPVNoEnergyFirstBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPVNoEnergyFirstBit_AfterChangeValue);
            // 
            // lbldb
            // 
            this.lbldb.AutoSize = true;
            this.lbldb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldb.Location = new System.Drawing.Point(461, 29);
            this.lbldb.Name = "lbldb";
            this.lbldb.Size = new System.Drawing.Size(21, 14);
            this.lbldb.TabIndex = 49;
            this.lbldb.Text = "dB";
            // 
            // numDeltaAmplitude
            // 
            this.numDeltaAmplitude.BackColor = System.Drawing.SystemColors.Control;
            this.numDeltaAmplitude.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.PVDeltaAmplitude", true));
            this.numDeltaAmplitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numDeltaAmplitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDeltaAmplitude.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numDeltaAmplitude.Location = new System.Drawing.Point(408, 25);
            this.numDeltaAmplitude.Name = "numDeltaAmplitude";
            this.numDeltaAmplitude.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDeltaAmplitude.Range = new NationalInstruments.UI.Range(-10D, 10D);
            this.numDeltaAmplitude.Size = new System.Drawing.Size(48, 22);
            this.numDeltaAmplitude.TabIndex = 46;
            this.numDeltaAmplitude.Tag = "1,1,PVDeltaAmplitude";
            this.numDeltaAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPDeltaAmplitude
            // 
            this.lblPDeltaAmplitude.AutoSize = true;
            this.lblPDeltaAmplitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDeltaAmplitude.Location = new System.Drawing.Point(303, 30);
            this.lblPDeltaAmplitude.Name = "lblPDeltaAmplitude";
            this.lblPDeltaAmplitude.Size = new System.Drawing.Size(102, 14);
            this.lblPDeltaAmplitude.TabIndex = 48;
            this.lblPDeltaAmplitude.Text = "Delta Amplitude :";
            // 
            // numPVEnergyLastBit
            // 
            this.numPVEnergyLastBit.BackColor = System.Drawing.SystemColors.Control;
            this.numPVEnergyLastBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.PVLastBit", true));
            this.numPVEnergyLastBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPVEnergyLastBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPVEnergyLastBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numPVEnergyLastBit.Location = new System.Drawing.Point(232, 26);
            this.numPVEnergyLastBit.Name = "numPVEnergyLastBit";
            this.numPVEnergyLastBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPVEnergyLastBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numPVEnergyLastBit.Size = new System.Drawing.Size(48, 22);
            this.numPVEnergyLastBit.TabIndex = 1;
            this.numPVEnergyLastBit.Tag = "1,1,PVLastBit";
            this.numPVEnergyLastBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPVEnergyLastBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPVEnergyLastBit_AfterChangeValue);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(198, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 14);
            this.label3.TabIndex = 44;
            this.label3.Text = "thru";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(19, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 14);
            this.label4.TabIndex = 43;
            this.label4.Text = "Energy in chips :";
            // 
            // numPVEnergyFirstBit
            // 
            this.numPVEnergyFirstBit.BackColor = System.Drawing.SystemColors.Control;
            this.numPVEnergyFirstBit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260, "SpecialTest.PVFirstBit", true));
            this.numPVEnergyFirstBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPVEnergyFirstBit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPVEnergyFirstBit.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numPVEnergyFirstBit.Location = new System.Drawing.Point(136, 26);
            this.numPVEnergyFirstBit.Name = "numPVEnergyFirstBit";
            this.numPVEnergyFirstBit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPVEnergyFirstBit.Range = new NationalInstruments.UI.Range(0D, 112D);
            this.numPVEnergyFirstBit.Size = new System.Drawing.Size(48, 22);
            this.numPVEnergyFirstBit.TabIndex = 0;
            this.numPVEnergyFirstBit.Tag = "1,1,PVFirstBit";
            this.numPVEnergyFirstBit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPVEnergyFirstBit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPVEnergyFirstBit_AfterChangeValue);
            // 
            // cboPreambleValReference
            // 
            this.cboPreambleValReference.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPreambleValReference.FormattingEnabled = true;
            this.cboPreambleValReference.Items.AddRange(new object[] {
            "Gen A",
            "Gen C"});
            this.cboPreambleValReference.Location = new System.Drawing.Point(572, 30);
            this.cboPreambleValReference.Name = "cboPreambleValReference";
            this.cboPreambleValReference.Size = new System.Drawing.Size(22, 22);
            this.cboPreambleValReference.TabIndex = 2;
            this.cboPreambleValReference.Tag = "1,1,PreambleValReference";
            this.cboPreambleValReference.Visible = false;
            this.cboPreambleValReference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(495, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 14);
            this.label5.TabIndex = 41;
            this.label5.Text = "Reference :";
            this.label5.Visible = false;
            // 
            // TPGETxDO260
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grpConfidence);
            this.Controls.Add(this.txtPreviousTMode);
            this.Controls.Add(this.txtPreviousTrigger);
            this.Controls.Add(this.lblPwrMode);
            this.Controls.Add(this.ledTx);
            this.Controls.Add(this.cboSMode);
            this.Controls.Add(this.txtSpecialTest);
            this.Controls.Add(this.lblSpecialTest);
            this.Controls.Add(this.grpTiming);
            this.Controls.Add(this.cmdReset);
            this.Controls.Add(this.chkStartStop);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdLoad);
            this.Controls.Add(this.lblTestName);
            this.Controls.Add(this.grpPreamble);
            this.Controls.Add(this.grpBadChips);
            this.Controls.Add(this.grpPreambleVal);
            this.Controls.Add(this.grpPulse);
            this.Controls.Add(this.dgdGenerators);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGETxDO260";
            this.Size = new System.Drawing.Size(631, 686);
            ((System.ComponentModel.ISupportInitialize)(this.datasetTxDO260)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).EndInit();
            this.grpTiming.ResumeLayout(false);
            this.grpTiming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRandomWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRandomStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdGenerators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorDo260)).EndInit();
            this.grpPreamble.ResumeLayout(false);
            this.grpPreamble.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP1Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP2Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP3Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numP4Pos)).EndInit();
            this.grpConfidence.ResumeLayout(false);
            this.grpConfidence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB10Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB9Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB8Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB7Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB6Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE10Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE9Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE8Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE7Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE6Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB5Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB4Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB3Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE5Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE4Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE3Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB2Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE2Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfB1Chip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConfE1Chip)).EndInit();
            this.grpPulse.ResumeLayout(false);
            this.grpPulse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseWidth)).EndInit();
            this.grpBadChips.ResumeLayout(false);
            this.grpBadChips.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBadChipsLastBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBadChipsFirstBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnergyLastBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnergyFirstBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledTx)).EndInit();
            this.grpPreambleVal.ResumeLayout(false);
            this.grpPreambleVal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPVNoEnergyLastBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPVNoEnergyFirstBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeltaAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPVEnergyLastBit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPVEnergyFirstBit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
