namespace AlvaLor
{
    partial class TPGETxDO260Gens
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblGenerators = new System.Windows.Forms.Label();
            this.cboGenerators = new System.Windows.Forms.ComboBox();
            this.datasetTxDO260Gens = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn49 = new System.Data.DataColumn();
            this.dataColumn50 = new System.Data.DataColumn();
            this.dataColumn51 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn45 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn54 = new System.Data.DataColumn();
            this.dataColumn56 = new System.Data.DataColumn();
            this.dataColumn57 = new System.Data.DataColumn();
            this.dataColumn59 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();
            this.dataColumn43 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn52 = new System.Data.DataColumn();
            this.dataColumn53 = new System.Data.DataColumn();
            this.dataColumn55 = new System.Data.DataColumn();
            this.dataColumn58 = new System.Data.DataColumn();
            this.chkGenEnable = new System.Windows.Forms.CheckBox();
            this.lblMessageType = new System.Windows.Forms.Label();
            this.cboTestType = new System.Windows.Forms.ComboBox();
            this.lblMessageName = new System.Windows.Forms.Label();
            this.cboMessageName = new System.Windows.Forms.ComboBox();
            this.labelMessageData = new System.Windows.Forms.Label();
            this.txtMessageData = new System.Windows.Forms.TextBox();
            this.grpSquitter = new System.Windows.Forms.GroupBox();
            this.chkRandomModeS = new System.Windows.Forms.CheckBox();
            this.lblMSAA = new System.Windows.Forms.Label();
            this.numAA = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numSignalPower = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblSignalAPower = new System.Windows.Forms.Label();
            this.grpModeCA = new System.Windows.Forms.GroupBox();
            this.chkRandomCode = new System.Windows.Forms.CheckBox();
            this.grpModeACode = new System.Windows.Forms.GroupBox();
            this.chkIdentBit = new System.Windows.Forms.CheckBox();
            this.lblModeAD = new System.Windows.Forms.Label();
            this.numModeAD = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblModeAC = new System.Windows.Forms.Label();
            this.numModeAC = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblModeAB = new System.Windows.Forms.Label();
            this.numModeAB = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblModeAA = new System.Windows.Forms.Label();
            this.numModeAA = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numSignalPhase = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblSignalAPhase = new System.Windows.Forms.Label();
            this.cboSignalPath = new System.Windows.Forms.ComboBox();
            this.lblSignalAPath = new System.Windows.Forms.Label();
            this.numDelay = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDelay = new System.Windows.Forms.Label();
            this.chkRandomStartPos = new System.Windows.Forms.CheckBox();
            this.chkWalk = new System.Windows.Forms.CheckBox();
            this.chkDummy = new System.Windows.Forms.CheckBox();
            this.chkCoherence = new System.Windows.Forms.CheckBox();
            this.numSignalFreq = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblSignalAFreq = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.datasetTxDO260Gens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            this.grpSquitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalPower)).BeginInit();
            this.grpModeCA.SuspendLayout();
            this.grpModeACode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalFreq)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGenerators
            // 
            this.lblGenerators.AutoSize = true;
            this.lblGenerators.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenerators.Location = new System.Drawing.Point(31, 45);
            this.lblGenerators.Name = "lblGenerators";
            this.lblGenerators.Size = new System.Drawing.Size(70, 14);
            this.lblGenerators.TabIndex = 20;
            this.lblGenerators.Text = "Generator :";
            // 
            // cboGenerators
            // 
            this.cboGenerators.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.datasetTxDO260Gens, "Display.GenName", true));
            this.cboGenerators.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGenerators.FormattingEnabled = true;
            this.cboGenerators.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
            this.cboGenerators.Location = new System.Drawing.Point(128, 41);
            this.cboGenerators.Name = "cboGenerators";
            this.cboGenerators.Size = new System.Drawing.Size(140, 22);
            this.cboGenerators.TabIndex = 1;
            this.cboGenerators.Tag = "1,1,GenName";
            this.cboGenerators.SelectedIndexChanged += new System.EventHandler(this.cboGenerators_SelectedIndexChanged);
            this.cboGenerators.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // datasetTxDO260Gens
            // 
            this.datasetTxDO260Gens.DataSetName = "TXDO260Gens";
            this.datasetTxDO260Gens.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn49,
            this.dataColumn50,
            this.dataColumn51,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn22,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn31,
            this.dataColumn33,
            this.dataColumn38,
            this.dataColumn39});
            this.dataTable1.TableName = "Enable";
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "ModeS";
            this.dataColumn49.DataType = typeof(bool);
            this.dataColumn49.DefaultValue = true;
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "ModeAModeC";
            this.dataColumn50.DataType = typeof(bool);
            this.dataColumn50.DefaultValue = false;
            // 
            // dataColumn51
            // 
            this.dataColumn51.ColumnName = "ModeACode";
            this.dataColumn51.DataType = typeof(bool);
            this.dataColumn51.DefaultValue = true;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "GenDelay";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = true;
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "TestType";
            this.dataColumn20.DataType = typeof(bool);
            this.dataColumn20.DefaultValue = true;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "GenEnable";
            this.dataColumn22.DataType = typeof(bool);
            this.dataColumn22.DefaultValue = true;
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "ModeSAddress";
            this.dataColumn24.DataType = typeof(bool);
            this.dataColumn24.DefaultValue = true;
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "SquitterName";
            this.dataColumn25.DataType = typeof(bool);
            this.dataColumn25.DefaultValue = true;
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "ModeSFrame";
            this.dataColumn26.DataType = typeof(bool);
            this.dataColumn26.DefaultValue = true;
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "RandomModeS";
            this.dataColumn27.DataType = typeof(bool);
            this.dataColumn27.DefaultValue = true;
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "GenRandomStartPos";
            this.dataColumn31.DataType = typeof(bool);
            this.dataColumn31.DefaultValue = true;
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "GenWalk";
            this.dataColumn33.DataType = typeof(bool);
            this.dataColumn33.DefaultValue = true;
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "ATCRBSPulse";
            this.dataColumn38.DataType = typeof(bool);
            this.dataColumn38.DefaultValue = true;
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "ModeSPulse";
            this.dataColumn39.DataType = typeof(bool);
            this.dataColumn39.DefaultValue = true;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn40,
            this.dataColumn4,
            this.dataColumn44,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn16,
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn47,
            this.dataColumn48,
            this.dataColumn9,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn23,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn34,
            this.dataColumn36,
            this.dataColumn37,
            this.dataColumn54,
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn59});
            this.dataTable2.TableName = "Display";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "GenEnable";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = false;
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Generator Power";
            this.dataColumn10.ColumnName = "GenPower";
            this.dataColumn10.DataType = typeof(short);
            this.dataColumn10.DefaultValue = ((short)(-20));
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "Mode S Mask ID";
            this.dataColumn11.ColumnName = "ModeSMaskID";
            this.dataColumn11.DataType = typeof(int);
            this.dataColumn11.DefaultValue = 2;
            // 
            // dataColumn14
            // 
            this.dataColumn14.Caption = "Squitter Name";
            this.dataColumn14.ColumnName = "SquitterName";
            this.dataColumn14.DefaultValue = "DF0";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "Message Type";
            this.dataColumn15.ColumnName = "ModeSType";
            this.dataColumn15.DataType = typeof(short);
            this.dataColumn15.DefaultValue = ((short)(2));
            // 
            // dataColumn17
            // 
            this.dataColumn17.Caption = "Mode S Frame";
            this.dataColumn17.ColumnName = "ModeSFrame";
            this.dataColumn17.DefaultValue = "00000000000001";
            // 
            // dataColumn18
            // 
            this.dataColumn18.Caption = "Mode S Length";
            this.dataColumn18.ColumnName = "ModeSLength";
            this.dataColumn18.DataType = typeof(short);
            this.dataColumn18.DefaultValue = ((short)(56));
            // 
            // dataColumn40
            // 
            this.dataColumn40.Caption = "Generator Name";
            this.dataColumn40.ColumnName = "GenName";
            this.dataColumn40.DefaultValue = "Gen A";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Reset";
            this.dataColumn4.DefaultValue = "Reset";
            // 
            // dataColumn44
            // 
            this.dataColumn44.Caption = "Mode S Address";
            this.dataColumn44.ColumnName = "ModeSAddress";
            this.dataColumn44.DataType = typeof(int);
            this.dataColumn44.DefaultValue = 1;
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "Test Type";
            this.dataColumn12.ColumnName = "TestType";
            this.dataColumn12.DefaultValue = "None";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Random Mode A";
            this.dataColumn13.ColumnName = "RandomModeA";
            this.dataColumn13.DataType = typeof(bool);
            this.dataColumn13.DefaultValue = false;
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "Mode A Code Knob A";
            this.dataColumn16.ColumnName = "ModeAA";
            this.dataColumn16.DataType = typeof(short);
            this.dataColumn16.DefaultValue = ((short)(0));
            // 
            // dataColumn45
            // 
            this.dataColumn45.Caption = "Mode A Code Knob B";
            this.dataColumn45.ColumnName = "ModeAB";
            this.dataColumn45.DataType = typeof(short);
            this.dataColumn45.DefaultValue = ((short)(0));
            // 
            // dataColumn46
            // 
            this.dataColumn46.Caption = "Mode A Code Knob C";
            this.dataColumn46.ColumnName = "ModeAC";
            this.dataColumn46.DataType = typeof(short);
            this.dataColumn46.DefaultValue = ((short)(0));
            // 
            // dataColumn47
            // 
            this.dataColumn47.Caption = "Mode A Code Knob D";
            this.dataColumn47.ColumnName = "ModeAD";
            this.dataColumn47.DataType = typeof(short);
            this.dataColumn47.DefaultValue = ((short)(0));
            // 
            // dataColumn48
            // 
            this.dataColumn48.Caption = "Mode A Code Ident";
            this.dataColumn48.ColumnName = "ModeAIdent";
            this.dataColumn48.DataType = typeof(bool);
            this.dataColumn48.DefaultValue = false;
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Scenario Mode";
            this.dataColumn9.ColumnName = "ScenarioMode";
            this.dataColumn9.DefaultValue = "Low Power";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Phase";
            this.dataColumn1.ColumnName = "GenPhase";
            this.dataColumn1.DataType = typeof(short);
            this.dataColumn1.DefaultValue = ((short)(0));
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Path";
            this.dataColumn2.ColumnName = "GenPath";
            this.dataColumn2.DefaultValue = "Top(All)";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Delay (nsecs)";
            this.dataColumn3.ColumnName = "GenDelay";
            this.dataColumn3.DataType = typeof(int);
            this.dataColumn3.DefaultValue = 0;
            // 
            // dataColumn23
            // 
            this.dataColumn23.Caption = "Random Mode S";
            this.dataColumn23.ColumnName = "RandomModeS";
            this.dataColumn23.DataType = typeof(bool);
            this.dataColumn23.DefaultValue = false;
            // 
            // dataColumn28
            // 
            this.dataColumn28.Caption = "Power Max";
            this.dataColumn28.ColumnName = "PowerMax";
            this.dataColumn28.DataType = typeof(short);
            this.dataColumn28.DefaultValue = ((short)(-20));
            // 
            // dataColumn29
            // 
            this.dataColumn29.Caption = "Power Min";
            this.dataColumn29.ColumnName = "PowerMin";
            this.dataColumn29.DataType = typeof(short);
            this.dataColumn29.DefaultValue = ((short)(-90));
            // 
            // dataColumn30
            // 
            this.dataColumn30.Caption = "Random Start Position";
            this.dataColumn30.ColumnName = "GenRandomStartPos";
            this.dataColumn30.DataType = typeof(bool);
            this.dataColumn30.DefaultValue = true;
            // 
            // dataColumn34
            // 
            this.dataColumn34.Caption = "Walk";
            this.dataColumn34.ColumnName = "GenWalk";
            this.dataColumn34.DataType = typeof(bool);
            this.dataColumn34.DefaultValue = true;
            // 
            // dataColumn36
            // 
            this.dataColumn36.Caption = "Delay Min";
            this.dataColumn36.ColumnName = "DelayMin";
            this.dataColumn36.DataType = typeof(double);
            this.dataColumn36.DefaultValue = 0D;
            // 
            // dataColumn37
            // 
            this.dataColumn37.Caption = "Delay Max";
            this.dataColumn37.ColumnName = "DelayMax";
            this.dataColumn37.DataType = typeof(double);
            this.dataColumn37.DefaultValue = 120000D;
            // 
            // dataColumn54
            // 
            this.dataColumn54.ColumnName = "Coherence";
            this.dataColumn54.DataType = typeof(bool);
            this.dataColumn54.DefaultValue = false;
            // 
            // dataColumn56
            // 
            this.dataColumn56.ColumnName = "PowerPrecision";
            this.dataColumn56.DataType = typeof(short);
            this.dataColumn56.DefaultValue = ((short)(0));
            // 
            // dataColumn57
            // 
            this.dataColumn57.ColumnName = "PowerStep";
            this.dataColumn57.DataType = typeof(double);
            this.dataColumn57.DefaultValue = 1D;
            // 
            // dataColumn59
            // 
            this.dataColumn59.Caption = "Generator Frequency";
            this.dataColumn59.ColumnName = "GenFrequency";
            this.dataColumn59.DataType = typeof(double);
            this.dataColumn59.DefaultValue = 1090D;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn21,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43});
            this.dataTable3.TableName = "Mask";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "MaskId";
            this.dataColumn5.DataType = typeof(int);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "MaskName";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Pattern";
            this.dataColumn7.DataType = typeof(byte[]);
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "Frame";
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "Length";
            this.dataColumn41.DataType = typeof(short);
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "Type";
            this.dataColumn42.DataType = typeof(short);
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "AC";
            this.dataColumn43.DataType = typeof(bool);
            this.dataColumn43.DefaultValue = false;
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn32,
            this.dataColumn35,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn55,
            this.dataColumn58});
            this.dataTable4.TableName = "Visible";
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "GenRandomStartPos";
            this.dataColumn32.DataType = typeof(bool);
            this.dataColumn32.DefaultValue = true;
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "GenWalk";
            this.dataColumn35.DataType = typeof(bool);
            this.dataColumn35.DefaultValue = true;
            // 
            // dataColumn52
            // 
            this.dataColumn52.ColumnName = "ATCRBSPulse";
            this.dataColumn52.DataType = typeof(bool);
            this.dataColumn52.DefaultValue = true;
            // 
            // dataColumn53
            // 
            this.dataColumn53.ColumnName = "ModeSPulse";
            this.dataColumn53.DataType = typeof(bool);
            this.dataColumn53.DefaultValue = true;
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "Coherence";
            this.dataColumn55.DataType = typeof(bool);
            this.dataColumn55.DefaultValue = true;
            // 
            // dataColumn58
            // 
            this.dataColumn58.ColumnName = "GenPhase";
            this.dataColumn58.DataType = typeof(bool);
            this.dataColumn58.DefaultValue = true;
            // 
            // chkGenEnable
            // 
            this.chkGenEnable.AutoSize = true;
            this.chkGenEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260Gens, "Display.GenEnable", true));
            this.chkGenEnable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkGenEnable.Location = new System.Drawing.Point(310, 43);
            this.chkGenEnable.Name = "chkGenEnable";
            this.chkGenEnable.Size = new System.Drawing.Size(62, 18);
            this.chkGenEnable.TabIndex = 2;
            this.chkGenEnable.Tag = "1,1,GenEnable";
            this.chkGenEnable.Text = "Enable";
            this.chkGenEnable.UseVisualStyleBackColor = true;
            this.chkGenEnable.CheckedChanged += new System.EventHandler(this.chkGenEnable_CheckedChanged);
            this.chkGenEnable.EnabledChanged += new System.EventHandler(this.chkGenEnable_EnabledChanged);
            // 
            // lblMessageType
            // 
            this.lblMessageType.AutoSize = true;
            this.lblMessageType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageType.Location = new System.Drawing.Point(31, 251);
            this.lblMessageType.Name = "lblMessageType";
            this.lblMessageType.Size = new System.Drawing.Size(93, 14);
            this.lblMessageType.TabIndex = 28;
            this.lblMessageType.Text = "Message Type :";
            // 
            // cboTestType
            // 
            this.cboTestType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.datasetTxDO260Gens, "Display.TestType", true));
            this.cboTestType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTestType.FormattingEnabled = true;
            this.cboTestType.Items.AddRange(new object[] {
            "None",
            "Mode S",
            "Mode A/Mode C"});
            this.cboTestType.Location = new System.Drawing.Point(128, 247);
            this.cboTestType.Name = "cboTestType";
            this.cboTestType.Size = new System.Drawing.Size(140, 22);
            this.cboTestType.TabIndex = 9;
            this.cboTestType.Tag = "1,1,TestType";
            this.cboTestType.SelectedIndexChanged += new System.EventHandler(this.cboTestType_SelectedIndexChanged);
            this.cboTestType.EnabledChanged += new System.EventHandler(this.cboTestType_EnabledChanged);
            this.cboTestType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblMessageName
            // 
            this.lblMessageName.AutoSize = true;
            this.lblMessageName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageName.Location = new System.Drawing.Point(8, 86);
            this.lblMessageName.Name = "lblMessageName";
            this.lblMessageName.Size = new System.Drawing.Size(46, 14);
            this.lblMessageName.TabIndex = 30;
            this.lblMessageName.Text = "Name :";
            // 
            // cboMessageName
            // 
            this.cboMessageName.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.datasetTxDO260Gens, "Display.SquitterName", true));
            this.cboMessageName.DropDownWidth = 400;
            this.cboMessageName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMessageName.FormattingEnabled = true;
            this.cboMessageName.Location = new System.Drawing.Point(59, 82);
            this.cboMessageName.Name = "cboMessageName";
            this.cboMessageName.Size = new System.Drawing.Size(530, 22);
            this.cboMessageName.TabIndex = 2;
            this.cboMessageName.Tag = "1,1,SquitterName";
            this.cboMessageName.SelectedIndexChanged += new System.EventHandler(this.cboMessageName_SelectedIndexChanged);
            this.cboMessageName.EnabledChanged += new System.EventHandler(this.cboMessageName_EnabledChanged);
            this.cboMessageName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // labelMessageData
            // 
            this.labelMessageData.AutoSize = true;
            this.labelMessageData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessageData.Location = new System.Drawing.Point(8, 114);
            this.labelMessageData.Name = "labelMessageData";
            this.labelMessageData.Size = new System.Drawing.Size(48, 14);
            this.labelMessageData.TabIndex = 31;
            this.labelMessageData.Text = "Frame :";
            // 
            // txtMessageData
            // 
            this.txtMessageData.BackColor = System.Drawing.Color.White;
            this.txtMessageData.Location = new System.Drawing.Point(59, 110);
            this.txtMessageData.Name = "txtMessageData";
            this.txtMessageData.ReadOnly = true;
            this.txtMessageData.Size = new System.Drawing.Size(248, 22);
            this.txtMessageData.TabIndex = 3;
            this.txtMessageData.Tag = "1,1,ModeSFrame";
            this.txtMessageData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMessageData.EnabledChanged += new System.EventHandler(this.txtMessageData_EnabledChanged);
            this.txtMessageData.TextChanged += new System.EventHandler(this.txtMessageData_TextChanged);
            // 
            // grpSquitter
            // 
            this.grpSquitter.Controls.Add(this.chkRandomModeS);
            this.grpSquitter.Controls.Add(this.lblMSAA);
            this.grpSquitter.Controls.Add(this.numAA);
            this.grpSquitter.Controls.Add(this.txtMessageData);
            this.grpSquitter.Controls.Add(this.labelMessageData);
            this.grpSquitter.Controls.Add(this.lblMessageName);
            this.grpSquitter.Controls.Add(this.cboMessageName);
            this.grpSquitter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSquitter.Location = new System.Drawing.Point(12, 279);
            this.grpSquitter.Name = "grpSquitter";
            this.grpSquitter.Size = new System.Drawing.Size(604, 145);
            this.grpSquitter.TabIndex = 10;
            this.grpSquitter.TabStop = false;
            this.grpSquitter.Text = "Mode S";
            this.grpSquitter.EnabledChanged += new System.EventHandler(this.grpSquitter_EnabledChanged);
            // 
            // chkRandomModeS
            // 
            this.chkRandomModeS.AutoSize = true;
            this.chkRandomModeS.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260Gens, "Display.RandomModeS", true));
            this.chkRandomModeS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRandomModeS.Location = new System.Drawing.Point(11, 23);
            this.chkRandomModeS.Name = "chkRandomModeS";
            this.chkRandomModeS.Size = new System.Drawing.Size(115, 18);
            this.chkRandomModeS.TabIndex = 0;
            this.chkRandomModeS.Tag = "1,1,RandomModeS";
            this.chkRandomModeS.Text = "Random Mode S";
            this.chkRandomModeS.UseVisualStyleBackColor = true;
            this.chkRandomModeS.CheckedChanged += new System.EventHandler(this.chkRandomModeS_CheckedChanged);
            this.chkRandomModeS.EnabledChanged += new System.EventHandler(this.chkRandomModeS_EnabledChanged);
            // 
            // lblMSAA
            // 
            this.lblMSAA.AutoSize = true;
            this.lblMSAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMSAA.Location = new System.Drawing.Point(8, 58);
            this.lblMSAA.Name = "lblMSAA";
            this.lblMSAA.Size = new System.Drawing.Size(103, 14);
            this.lblMSAA.TabIndex = 34;
            this.lblMSAA.Text = "Mode S Address :";
            // 
            // numAA
            // 
            this.numAA.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.ModeSAddress", true));
            this.numAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true);
            this.numAA.Location = new System.Drawing.Point(117, 54);
            this.numAA.Name = "numAA";
            this.numAA.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAA.Range = new NationalInstruments.UI.Range(1D, 16777215D);
            this.numAA.Size = new System.Drawing.Size(85, 22);
            this.numAA.TabIndex = 1;
            this.numAA.Tag = "1,1,ModeSAddress";
            this.numAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAA.Value = 1D;
            this.numAA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAA_AfterChangeValue);
            this.numAA.EnabledChanged += new System.EventHandler(this.numAA_EnabledChanged);
            // 
            // numSignalPower
            // 
            this.numSignalPower.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.GenPower", true));
            this.numSignalPower.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSignalPower.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numSignalPower.Location = new System.Drawing.Point(128, 110);
            this.numSignalPower.Name = "numSignalPower";
            this.numSignalPower.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numSignalPower.Range = new NationalInstruments.UI.Range(-90D, -20D);
            this.numSignalPower.Size = new System.Drawing.Size(140, 21);
            this.numSignalPower.TabIndex = 3;
            this.numSignalPower.Tag = "1,1,GenPower";
            this.numSignalPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSignalPower.Value = -20D;
            this.numSignalPower.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numSignalPower_AfterChangeValue);
            // 
            // lblSignalAPower
            // 
            this.lblSignalAPower.AutoSize = true;
            this.lblSignalAPower.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignalAPower.Location = new System.Drawing.Point(31, 112);
            this.lblSignalAPower.Name = "lblSignalAPower";
            this.lblSignalAPower.Size = new System.Drawing.Size(50, 14);
            this.lblSignalAPower.TabIndex = 36;
            this.lblSignalAPower.Text = "Power :";
            // 
            // grpModeCA
            // 
            this.grpModeCA.Controls.Add(this.chkRandomCode);
            this.grpModeCA.Controls.Add(this.grpModeACode);
            this.grpModeCA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpModeCA.Location = new System.Drawing.Point(12, 279);
            this.grpModeCA.Name = "grpModeCA";
            this.grpModeCA.Size = new System.Drawing.Size(604, 118);
            this.grpModeCA.TabIndex = 8;
            this.grpModeCA.TabStop = false;
            this.grpModeCA.Text = "Mode A/Mode C";
            this.grpModeCA.EnabledChanged += new System.EventHandler(this.grpModeCA_EnabledChanged);
            // 
            // chkRandomCode
            // 
            this.chkRandomCode.AutoSize = true;
            this.chkRandomCode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260Gens, "Display.RandomModeA", true));
            this.chkRandomCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRandomCode.Location = new System.Drawing.Point(18, 31);
            this.chkRandomCode.Name = "chkRandomCode";
            this.chkRandomCode.Size = new System.Drawing.Size(148, 18);
            this.chkRandomCode.TabIndex = 0;
            this.chkRandomCode.Tag = "1,1,RandomModeA";
            this.chkRandomCode.Text = "Random Mode A Code";
            this.chkRandomCode.UseVisualStyleBackColor = true;
            this.chkRandomCode.CheckedChanged += new System.EventHandler(this.chkRandomCode_CheckedChanged);
            // 
            // grpModeACode
            // 
            this.grpModeACode.Controls.Add(this.chkIdentBit);
            this.grpModeACode.Controls.Add(this.lblModeAD);
            this.grpModeACode.Controls.Add(this.numModeAD);
            this.grpModeACode.Controls.Add(this.lblModeAC);
            this.grpModeACode.Controls.Add(this.numModeAC);
            this.grpModeACode.Controls.Add(this.lblModeAB);
            this.grpModeACode.Controls.Add(this.numModeAB);
            this.grpModeACode.Controls.Add(this.lblModeAA);
            this.grpModeACode.Controls.Add(this.numModeAA);
            this.grpModeACode.Location = new System.Drawing.Point(182, 19);
            this.grpModeACode.Name = "grpModeACode";
            this.grpModeACode.Size = new System.Drawing.Size(235, 85);
            this.grpModeACode.TabIndex = 1;
            this.grpModeACode.TabStop = false;
            this.grpModeACode.Text = "Mode A Code";
            this.grpModeACode.EnabledChanged += new System.EventHandler(this.grpModeACode_EnabledChanged);
            // 
            // chkIdentBit
            // 
            this.chkIdentBit.AutoSize = true;
            this.chkIdentBit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260Gens, "Display.ModeAIdent", true));
            this.chkIdentBit.Location = new System.Drawing.Point(205, 49);
            this.chkIdentBit.Name = "chkIdentBit";
            this.chkIdentBit.Size = new System.Drawing.Size(15, 14);
            this.chkIdentBit.TabIndex = 8;
            this.chkIdentBit.Tag = "1,1,ModeAIdent";
            this.chkIdentBit.UseVisualStyleBackColor = true;
            this.chkIdentBit.CheckedChanged += new System.EventHandler(this.chkIdentBit_CheckedChanged);
            // 
            // lblModeAD
            // 
            this.lblModeAD.AutoSize = true;
            this.lblModeAD.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeAD.ForeColor = System.Drawing.Color.Blue;
            this.lblModeAD.Location = new System.Drawing.Point(159, 27);
            this.lblModeAD.Name = "lblModeAD";
            this.lblModeAD.Size = new System.Drawing.Size(16, 14);
            this.lblModeAD.TabIndex = 3;
            this.lblModeAD.Text = "D";
            // 
            // numModeAD
            // 
            this.numModeAD.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.ModeAD", true));
            this.numModeAD.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numModeAD.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeAD.Location = new System.Drawing.Point(157, 45);
            this.numModeAD.Name = "numModeAD";
            this.numModeAD.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeAD.Range = new NationalInstruments.UI.Range(0D, 7D);
            this.numModeAD.Size = new System.Drawing.Size(37, 22);
            this.numModeAD.TabIndex = 7;
            this.numModeAD.Tag = "1,1,ModeAD";
            this.numModeAD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeAD.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeAD_AfterChangeValue);
            // 
            // lblModeAC
            // 
            this.lblModeAC.AutoSize = true;
            this.lblModeAC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeAC.ForeColor = System.Drawing.Color.Blue;
            this.lblModeAC.Location = new System.Drawing.Point(111, 27);
            this.lblModeAC.Name = "lblModeAC";
            this.lblModeAC.Size = new System.Drawing.Size(15, 14);
            this.lblModeAC.TabIndex = 2;
            this.lblModeAC.Text = "C";
            // 
            // numModeAC
            // 
            this.numModeAC.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.ModeAC", true));
            this.numModeAC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numModeAC.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeAC.Location = new System.Drawing.Point(108, 45);
            this.numModeAC.Name = "numModeAC";
            this.numModeAC.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeAC.Range = new NationalInstruments.UI.Range(0D, 7D);
            this.numModeAC.Size = new System.Drawing.Size(37, 22);
            this.numModeAC.TabIndex = 6;
            this.numModeAC.Tag = "1,1,ModeAC";
            this.numModeAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeAC.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeAC_AfterChangeValue);
            // 
            // lblModeAB
            // 
            this.lblModeAB.AutoSize = true;
            this.lblModeAB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeAB.ForeColor = System.Drawing.Color.Blue;
            this.lblModeAB.Location = new System.Drawing.Point(62, 27);
            this.lblModeAB.Name = "lblModeAB";
            this.lblModeAB.Size = new System.Drawing.Size(15, 14);
            this.lblModeAB.TabIndex = 1;
            this.lblModeAB.Text = "B";
            // 
            // numModeAB
            // 
            this.numModeAB.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.ModeAB", true));
            this.numModeAB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numModeAB.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeAB.Location = new System.Drawing.Point(59, 45);
            this.numModeAB.Name = "numModeAB";
            this.numModeAB.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeAB.Range = new NationalInstruments.UI.Range(0D, 7D);
            this.numModeAB.Size = new System.Drawing.Size(37, 22);
            this.numModeAB.TabIndex = 5;
            this.numModeAB.Tag = "1,1,ModeAB";
            this.numModeAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeAB.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeAB_AfterChangeValue);
            // 
            // lblModeAA
            // 
            this.lblModeAA.AutoSize = true;
            this.lblModeAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeAA.ForeColor = System.Drawing.Color.Blue;
            this.lblModeAA.Location = new System.Drawing.Point(13, 26);
            this.lblModeAA.Name = "lblModeAA";
            this.lblModeAA.Size = new System.Drawing.Size(16, 14);
            this.lblModeAA.TabIndex = 0;
            this.lblModeAA.Text = "A";
            // 
            // numModeAA
            // 
            this.numModeAA.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.ModeAA", true));
            this.numModeAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numModeAA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeAA.Location = new System.Drawing.Point(10, 45);
            this.numModeAA.Name = "numModeAA";
            this.numModeAA.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeAA.Range = new NationalInstruments.UI.Range(0D, 7D);
            this.numModeAA.Size = new System.Drawing.Size(37, 22);
            this.numModeAA.TabIndex = 4;
            this.numModeAA.Tag = "1,1,ModeAA";
            this.numModeAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeAA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeAA_AfterChangeValue);
            // 
            // numSignalPhase
            // 
            this.numSignalPhase.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.GenPhase", true));
            this.numSignalPhase.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSignalPhase.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numSignalPhase.Location = new System.Drawing.Point(128, 144);
            this.numSignalPhase.Name = "numSignalPhase";
            this.numSignalPhase.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numSignalPhase.Range = new NationalInstruments.UI.Range(0D, 359D);
            this.numSignalPhase.Size = new System.Drawing.Size(140, 21);
            this.numSignalPhase.TabIndex = 4;
            this.numSignalPhase.Tag = "1,1,GenPhase";
            this.numSignalPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSignalPhase.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numSignalPhase_AfterChangeValue);
            this.numSignalPhase.VisibleChanged += new System.EventHandler(this.numSignalPhase_VisibleChanged);
            // 
            // lblSignalAPhase
            // 
            this.lblSignalAPhase.AutoSize = true;
            this.lblSignalAPhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignalAPhase.Location = new System.Drawing.Point(31, 146);
            this.lblSignalAPhase.Name = "lblSignalAPhase";
            this.lblSignalAPhase.Size = new System.Drawing.Size(47, 14);
            this.lblSignalAPhase.TabIndex = 39;
            this.lblSignalAPhase.Text = "Phase :";
            // 
            // cboSignalPath
            // 
            this.cboSignalPath.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.datasetTxDO260Gens, "Display.GenPath", true));
            this.cboSignalPath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSignalPath.FormattingEnabled = true;
            this.cboSignalPath.Items.AddRange(new object[] {
            "Top(All)",
            "Bottom(All)"});
            this.cboSignalPath.Location = new System.Drawing.Point(128, 178);
            this.cboSignalPath.Name = "cboSignalPath";
            this.cboSignalPath.Size = new System.Drawing.Size(140, 22);
            this.cboSignalPath.TabIndex = 5;
            this.cboSignalPath.Tag = "1,1,GenPath";
            this.cboSignalPath.SelectedIndexChanged += new System.EventHandler(this.cboSignalPath_SelectedIndexChanged);
            this.cboSignalPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblSignalAPath
            // 
            this.lblSignalAPath.AutoSize = true;
            this.lblSignalAPath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignalAPath.Location = new System.Drawing.Point(31, 182);
            this.lblSignalAPath.Name = "lblSignalAPath";
            this.lblSignalAPath.Size = new System.Drawing.Size(40, 14);
            this.lblSignalAPath.TabIndex = 41;
            this.lblSignalAPath.Text = "Path :";
            // 
            // numDelay
            // 
            this.numDelay.CoercionInterval = 100D;
            this.numDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.GenDelay", true));
            this.numDelay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numDelay.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDelay.Location = new System.Drawing.Point(128, 213);
            this.numDelay.Name = "numDelay";
            this.numDelay.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDelay.Range = new NationalInstruments.UI.Range(0D, 120000D);
            this.numDelay.Size = new System.Drawing.Size(140, 21);
            this.numDelay.TabIndex = 6;
            this.numDelay.Tag = "1,1,GenDelay";
            this.numDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDelay.Value = 10D;
            this.numDelay.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDelay_AfterChangeValue);
            this.numDelay.EnabledChanged += new System.EventHandler(this.numDelay_EnabledChanged);
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelay.Location = new System.Drawing.Point(31, 213);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(88, 14);
            this.lblDelay.TabIndex = 49;
            this.lblDelay.Text = "Delay (nsecs) :";
            // 
            // chkRandomStartPos
            // 
            this.chkRandomStartPos.AutoSize = true;
            this.chkRandomStartPos.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260Gens, "Display.GenRandomStartPos", true));
            this.chkRandomStartPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRandomStartPos.Location = new System.Drawing.Point(310, 215);
            this.chkRandomStartPos.Name = "chkRandomStartPos";
            this.chkRandomStartPos.Size = new System.Drawing.Size(163, 18);
            this.chkRandomStartPos.TabIndex = 8;
            this.chkRandomStartPos.Tag = "1,1,GenRandomStartPos";
            this.chkRandomStartPos.Text = "Random Starting Position";
            this.chkRandomStartPos.UseVisualStyleBackColor = true;
            this.chkRandomStartPos.CheckedChanged += new System.EventHandler(this.chkRandomStartPos_CheckedChanged);
            this.chkRandomStartPos.EnabledChanged += new System.EventHandler(this.chkRandomStartPos_EnabledChanged);
            this.chkRandomStartPos.VisibleChanged += new System.EventHandler(this.chkRandomStartPos_VisibleChanged);
            // 
            // chkWalk
            // 
            this.chkWalk.AutoSize = true;
            this.chkWalk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260Gens, "Display.GenWalk", true));
            this.chkWalk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWalk.Location = new System.Drawing.Point(310, 215);
            this.chkWalk.Name = "chkWalk";
            this.chkWalk.Size = new System.Drawing.Size(52, 18);
            this.chkWalk.TabIndex = 7;
            this.chkWalk.Tag = "1,1,GenWalk";
            this.chkWalk.Text = "Walk";
            this.chkWalk.UseVisualStyleBackColor = true;
            this.chkWalk.CheckedChanged += new System.EventHandler(this.chkWalk_CheckedChanged);
            this.chkWalk.EnabledChanged += new System.EventHandler(this.chkWalk_EnabledChanged);
            this.chkWalk.VisibleChanged += new System.EventHandler(this.chkWalk_VisibleChanged);
            // 
            // chkDummy
            // 
            this.chkDummy.AutoSize = true;
            this.chkDummy.Location = new System.Drawing.Point(3, 869);
            this.chkDummy.Name = "chkDummy";
            this.chkDummy.Size = new System.Drawing.Size(67, 18);
            this.chkDummy.TabIndex = 0;
            this.chkDummy.Text = "Dummy";
            this.chkDummy.UseVisualStyleBackColor = true;
            // 
            // chkCoherence
            // 
            this.chkCoherence.AutoSize = true;
            this.chkCoherence.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.datasetTxDO260Gens, "Display.Coherence", true));
            this.chkCoherence.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCoherence.Location = new System.Drawing.Point(399, 43);
            this.chkCoherence.Name = "chkCoherence";
            this.chkCoherence.Size = new System.Drawing.Size(85, 18);
            this.chkCoherence.TabIndex = 50;
            this.chkCoherence.Tag = "1,1,Coherence";
            this.chkCoherence.Text = "Coherence";
            this.chkCoherence.UseVisualStyleBackColor = true;
            this.chkCoherence.CheckedChanged += new System.EventHandler(this.chkCoherence_CheckedChanged);
            this.chkCoherence.VisibleChanged += new System.EventHandler(this.chkCoherence_VisibleChanged);
            // 
            // numSignalFreq
            // 
            this.numSignalFreq.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetTxDO260Gens, "Display.GenFrequency", true));
            this.numSignalFreq.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numSignalFreq.Location = new System.Drawing.Point(128, 76);
            this.numSignalFreq.Name = "numSignalFreq";
            this.numSignalFreq.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numSignalFreq.Range = new NationalInstruments.UI.Range(952D, 1223D);
            this.numSignalFreq.Size = new System.Drawing.Size(140, 21);
            this.numSignalFreq.TabIndex = 52;
            this.numSignalFreq.Tag = "1,1,GenFrequency";
            this.numSignalFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numSignalFreq.Value = 952D;
            this.numSignalFreq.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numSignalFreq_AfterChangeValue);
            // 
            // lblSignalAFreq
            // 
            this.lblSignalAFreq.AutoSize = true;
            this.lblSignalAFreq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignalAFreq.Location = new System.Drawing.Point(31, 78);
            this.lblSignalAFreq.Name = "lblSignalAFreq";
            this.lblSignalAFreq.Size = new System.Drawing.Size(72, 14);
            this.lblSignalAFreq.TabIndex = 51;
            this.lblSignalAFreq.Text = "Frequency :";
            // 
            // EVMENIATxDO260Gens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numSignalFreq);
            this.Controls.Add(this.lblSignalAFreq);
            this.Controls.Add(this.chkCoherence);
            this.Controls.Add(this.chkDummy);
            this.Controls.Add(this.chkWalk);
            this.Controls.Add(this.chkRandomStartPos);
            this.Controls.Add(this.numDelay);
            this.Controls.Add(this.lblDelay);
            this.Controls.Add(this.cboSignalPath);
            this.Controls.Add(this.lblSignalAPath);
            this.Controls.Add(this.numSignalPhase);
            this.Controls.Add(this.lblSignalAPhase);
            this.Controls.Add(this.cboGenerators);
            this.Controls.Add(this.lblGenerators);
            this.Controls.Add(this.numSignalPower);
            this.Controls.Add(this.lblSignalAPower);
            this.Controls.Add(this.lblMessageType);
            this.Controls.Add(this.chkGenEnable);
            this.Controls.Add(this.cboTestType);
            this.Controls.Add(this.grpSquitter);
            this.Controls.Add(this.grpModeCA);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EVMENIATxDO260Gens";
            this.Size = new System.Drawing.Size(631, 890);
            ((System.ComponentModel.ISupportInitialize)(this.datasetTxDO260Gens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            this.grpSquitter.ResumeLayout(false);
            this.grpSquitter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalPower)).EndInit();
            this.grpModeCA.ResumeLayout(false);
            this.grpModeCA.PerformLayout();
            this.grpModeACode.ResumeLayout(false);
            this.grpModeACode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numModeAA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSignalFreq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblGenerators;
        public System.Windows.Forms.ComboBox cboGenerators;
        private System.Windows.Forms.Label lblMessageType;
        public System.Windows.Forms.ComboBox cboTestType;
        private System.Windows.Forms.Label lblMessageName;
        public System.Windows.Forms.ComboBox cboMessageName;
        private System.Windows.Forms.Label labelMessageData;
        private System.Windows.Forms.GroupBox grpSquitter;
        public NationalInstruments.UI.WindowsForms.NumericEdit numSignalPower;
        private System.Windows.Forms.Label lblSignalAPower;
        public System.Data.DataSet datasetTxDO260Gens;
        private System.Data.DataTable dataTable1;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn41;
        private System.Data.DataColumn dataColumn42;
        private System.Data.DataColumn dataColumn43;
        private System.Windows.Forms.Label lblMSAA;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAA;
        private System.Data.DataColumn dataColumn44;
        private System.Data.DataColumn dataColumn12;
        public System.Windows.Forms.TextBox txtMessageData;
        private System.Windows.Forms.GroupBox grpModeCA;
        private System.Data.DataColumn dataColumn13;
        private System.Windows.Forms.GroupBox grpModeACode;
        private System.Windows.Forms.Label lblModeAD;
        private System.Windows.Forms.Label lblModeAC;
        private System.Windows.Forms.Label lblModeAB;
        private System.Windows.Forms.Label lblModeAA;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn45;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn48;
        private System.Data.DataColumn dataColumn49;
        private System.Data.DataColumn dataColumn50;
        private System.Data.DataColumn dataColumn51;
        private System.Data.DataColumn dataColumn9;
        public NationalInstruments.UI.WindowsForms.NumericEdit numSignalPhase;
        private System.Windows.Forms.Label lblSignalAPhase;
        public System.Windows.Forms.ComboBox cboSignalPath;
        private System.Windows.Forms.Label lblSignalAPath;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDelay;
        private System.Windows.Forms.Label lblDelay;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn19;
        public System.Windows.Forms.CheckBox chkGenEnable;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn29;
        public System.Windows.Forms.CheckBox chkRandomCode;
        public System.Windows.Forms.CheckBox chkRandomModeS;
        public System.Windows.Forms.CheckBox chkIdentBit;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeAD;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeAC;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeAB;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeAA;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn30;
        public System.Windows.Forms.CheckBox chkRandomStartPos;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn35;
        public System.Windows.Forms.CheckBox chkWalk;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn52;
        private System.Data.DataColumn dataColumn53;
        private System.Windows.Forms.CheckBox chkDummy;
        private System.Data.DataColumn dataColumn54;
        private System.Data.DataColumn dataColumn55;
        public System.Windows.Forms.CheckBox chkCoherence;
        private System.Data.DataColumn dataColumn56;
        private System.Data.DataColumn dataColumn57;
        private System.Data.DataColumn dataColumn58;
        private System.Data.DataColumn dataColumn59;
        public NationalInstruments.UI.WindowsForms.NumericEdit numSignalFreq;
        private System.Windows.Forms.Label lblSignalAFreq;
    }
}
