namespace AlvaLor
{
    partial class TPGESMLatBlock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.DataGridView dgdTransmitter;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAAOrig;
        public System.Windows.Forms.ComboBox cboMasks;
        public NationalInstruments.UI.WindowsForms.NumericEdit numTime;
        public System.Windows.Forms.Button cmdMEFields;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPwrLvl;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPhase;
        public System.Data.DataSet dataSetSMLatBlock;
        public System.Data.DataTable Display;
        private System.Data.DataColumn CMode;
        private System.Data.DataColumn CAAO;
        private System.Data.DataColumn CTimeUs;
        private System.Data.DataColumn RFSwitch;
        private System.Data.DataColumn Phase;
        private System.Data.DataColumn PwrLvl;
        private System.Data.DataColumn MaskName;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataTable Masks;
        private System.Data.DataColumn CMaskID;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn Pattern;
        private System.Data.DataColumn Frame;
        private System.Data.DataColumn CLength;
        private System.Data.DataColumn CType;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.CheckBox chkXBit;
        private System.Windows.Forms.CheckBox chkSDI;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn NInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAAOrig;
        private System.Windows.Forms.DataGridViewTextBoxColumn TXID;
        private System.Windows.Forms.DataGridViewTextBoxColumn xbit;
        private System.Windows.Forms.DataGridViewTextBoxColumn sdi;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPhase;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPwrLvl;
        private System.Windows.Forms.DataGridViewTextBoxColumn CTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn RFSwicth;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModeParent;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdTransmitter = new System.Windows.Forms.DataGridView();
            this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CAAOrig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TXID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xbit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPhase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPwrLvl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RFSwicth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModeParent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numAAOrig = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dataSetSMLatBlock = new System.Data.DataSet();
            this.Display = new System.Data.DataTable();
            this.CMode = new System.Data.DataColumn();
            this.CAAO = new System.Data.DataColumn();
            this.CTimeUs = new System.Data.DataColumn();
            this.RFSwitch = new System.Data.DataColumn();
            this.Phase = new System.Data.DataColumn();
            this.PwrLvl = new System.Data.DataColumn();
            this.MaskName = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.Masks = new System.Data.DataTable();
            this.CMaskID = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.Pattern = new System.Data.DataColumn();
            this.Frame = new System.Data.DataColumn();
            this.CLength = new System.Data.DataColumn();
            this.CType = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.cboMasks = new System.Windows.Forms.ComboBox();
            this.numTime = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdMEFields = new System.Windows.Forms.Button();
            this.numPwrLvl = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numPhase = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkXBit = new System.Windows.Forms.CheckBox();
            this.chkSDI = new System.Windows.Forms.CheckBox();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTransmitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAAOrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSMLatBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Masks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPwrLvl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPhase)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdTransmitter
            // 
            this.dgdTransmitter.AllowUserToAddRows = false;
            this.dgdTransmitter.AllowUserToDeleteRows = false;
            this.dgdTransmitter.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdTransmitter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NInterval,
            this.Mode,
            this.CName,
            this.CFrame,
            this.CAAOrig,
            this.TXID,
            this.xbit,
            this.sdi,
            this.CPhase,
            this.CPwrLvl,
            this.CTime,
            this.RFSwicth,
            this.RefGroup,
            this.ModeParent});
            this.dgdTransmitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdTransmitter.Location = new System.Drawing.Point(0, 0);
            this.dgdTransmitter.MultiSelect = false;
            this.dgdTransmitter.Name = "dgdTransmitter";
            this.dgdTransmitter.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdTransmitter.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdTransmitter.RowHeadersVisible = false;
            this.dgdTransmitter.RowHeadersWidth = 31;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdTransmitter.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdTransmitter.RowTemplate.Height = 60;
            this.dgdTransmitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdTransmitter.Size = new System.Drawing.Size(629, 796);
            this.dgdTransmitter.TabIndex = 1;
            this.dgdTransmitter.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTransmitter_CellDoubleClick);
            this.dgdTransmitter.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTransmitter_RowEnter);
            this.dgdTransmitter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdTransmitter_KeyDown);
            // 
            // NInterval
            // 
            this.NInterval.HeaderText = "No.";
            this.NInterval.Name = "NInterval";
            this.NInterval.ReadOnly = true;
            this.NInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NInterval.Width = 50;
            // 
            // Mode
            // 
            this.Mode.HeaderText = "Mode";
            this.Mode.Name = "Mode";
            this.Mode.ReadOnly = true;
            this.Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mode.Visible = false;
            this.Mode.Width = 71;
            // 
            // CName
            // 
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CName.DefaultCellStyle = dataGridViewCellStyle4;
            this.CName.HeaderText = "Name";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            this.CName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CName.Width = 142;
            // 
            // CFrame
            // 
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CFrame.DefaultCellStyle = dataGridViewCellStyle5;
            this.CFrame.HeaderText = "Frame";
            this.CFrame.Name = "CFrame";
            this.CFrame.ReadOnly = true;
            this.CFrame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFrame.Width = 210;
            // 
            // CAAOrig
            // 
            this.CAAOrig.FillWeight = 60F;
            this.CAAOrig.HeaderText = "AA Orig.";
            this.CAAOrig.Name = "CAAOrig";
            this.CAAOrig.ReadOnly = true;
            this.CAAOrig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CAAOrig.Visible = false;
            this.CAAOrig.Width = 60;
            // 
            // TXID
            // 
            this.TXID.FillWeight = 90F;
            this.TXID.HeaderText = "Tx Channel";
            this.TXID.Name = "TXID";
            this.TXID.ReadOnly = true;
            this.TXID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TXID.Visible = false;
            this.TXID.Width = 90;
            // 
            // xbit
            // 
            this.xbit.HeaderText = "X Bit";
            this.xbit.Name = "xbit";
            this.xbit.ReadOnly = true;
            this.xbit.Width = 50;
            // 
            // sdi
            // 
            this.sdi.HeaderText = "SPI";
            this.sdi.Name = "sdi";
            this.sdi.ReadOnly = true;
            this.sdi.Width = 50;
            // 
            // CPhase
            // 
            this.CPhase.HeaderText = "Phase";
            this.CPhase.Name = "CPhase";
            this.CPhase.ReadOnly = true;
            this.CPhase.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CPhase.Visible = false;
            this.CPhase.Width = 45;
            // 
            // CPwrLvl
            // 
            this.CPwrLvl.FillWeight = 60F;
            this.CPwrLvl.HeaderText = "Power";
            this.CPwrLvl.Name = "CPwrLvl";
            this.CPwrLvl.ReadOnly = true;
            this.CPwrLvl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CPwrLvl.Width = 50;
            // 
            // CTime
            // 
            this.CTime.HeaderText = "Time(µs)";
            this.CTime.Name = "CTime";
            this.CTime.ReadOnly = true;
            this.CTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CTime.Width = 73;
            // 
            // RFSwicth
            // 
            this.RFSwicth.HeaderText = "RFSwitch";
            this.RFSwicth.Name = "RFSwicth";
            this.RFSwicth.ReadOnly = true;
            this.RFSwicth.Visible = false;
            // 
            // RefGroup
            // 
            this.RefGroup.HeaderText = "Reference Group";
            this.RefGroup.Name = "RefGroup";
            this.RefGroup.ReadOnly = true;
            this.RefGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RefGroup.Visible = false;
            // 
            // ModeParent
            // 
            this.ModeParent.HeaderText = "Mode Parent";
            this.ModeParent.Name = "ModeParent";
            this.ModeParent.ReadOnly = true;
            this.ModeParent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ModeParent.Visible = false;
            // 
            // numAAOrig
            // 
            this.numAAOrig.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLatBlock, "Display.AAOrig", true));
            this.numAAOrig.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true);
            this.numAAOrig.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
            this.numAAOrig.Location = new System.Drawing.Point(43, 771);
            this.numAAOrig.Name = "numAAOrig";
            this.numAAOrig.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAAOrig.Range = new NationalInstruments.UI.Range(0D, 16777215D);
            this.numAAOrig.Size = new System.Drawing.Size(57, 22);
            this.numAAOrig.TabIndex = 21;
            this.numAAOrig.Tag = "AAOrig,0,AAOrig";
            this.numAAOrig.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAAOrig.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAAOrig_AfterChangeValue);
            // 
            // dataSetSMLatBlock
            // 
            this.dataSetSMLatBlock.DataSetName = "NewDataSet";
            this.dataSetSMLatBlock.Tables.AddRange(new System.Data.DataTable[] {
            this.Display,
            this.Masks,
            this.dataTable2});
            // 
            // Display
            // 
            this.Display.Columns.AddRange(new System.Data.DataColumn[] {
            this.CMode,
            this.CAAO,
            this.CTimeUs,
            this.RFSwitch,
            this.Phase,
            this.PwrLvl,
            this.MaskName,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10});
            this.Display.TableName = "Display";
            // 
            // CMode
            // 
            this.CMode.Caption = "Message Type";
            this.CMode.ColumnName = "Mode";
            this.CMode.DefaultValue = "Mode S Message";
            // 
            // CAAO
            // 
            this.CAAO.Caption = "Address Originator";
            this.CAAO.ColumnName = "AAOrig";
            this.CAAO.DataType = typeof(int);
            this.CAAO.DefaultValue = 1;
            // 
            // CTimeUs
            // 
            this.CTimeUs.Caption = "Time (µs)";
            this.CTimeUs.ColumnName = "Time";
            this.CTimeUs.DataType = typeof(double);
            this.CTimeUs.DefaultValue = 0D;
            // 
            // RFSwitch
            // 
            this.RFSwitch.ColumnName = "RFSwitch";
            this.RFSwitch.DefaultValue = "T1";
            // 
            // Phase
            // 
            this.Phase.Caption = "Phase (deg)";
            this.Phase.ColumnName = "Phase";
            this.Phase.DataType = typeof(short);
            this.Phase.DefaultValue = ((short)(0));
            // 
            // PwrLvl
            // 
            this.PwrLvl.Caption = "Power Level (dBm)";
            this.PwrLvl.ColumnName = "PwrLvl";
            this.PwrLvl.DataType = typeof(short);
            this.PwrLvl.DefaultValue = ((short)(20));
            // 
            // MaskName
            // 
            this.MaskName.Caption = "Message Name";
            this.MaskName.ColumnName = "DF17MaskName";
            this.MaskName.DefaultValue = "Unknown";
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "PowerMax";
            this.dataColumn39.DataType = typeof(double);
            this.dataColumn39.DefaultValue = ((short)(-20));
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "PowerMin";
            this.dataColumn40.DataType = typeof(double);
            this.dataColumn40.DefaultValue = ((short)(-90));
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "XBit";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = false;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "SDI";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "MaxTime";
            this.dataColumn8.DataType = typeof(double);
            this.dataColumn8.DefaultValue = 0D;
            // 
            // Masks
            // 
            this.Masks.Columns.AddRange(new System.Data.DataColumn[] {
            this.CMaskID,
            this.dataColumn1,
            this.Pattern,
            this.Frame,
            this.CLength,
            this.CType,
            this.dataColumn16});
            this.Masks.TableName = "Masks";
            // 
            // CMaskID
            // 
            this.CMaskID.ColumnName = "MaskID";
            this.CMaskID.DataType = typeof(int);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "MaskName";
            // 
            // Pattern
            // 
            this.Pattern.ColumnName = "Pattern";
            this.Pattern.DataType = typeof(byte[]);
            // 
            // Frame
            // 
            this.Frame.ColumnName = "Frame";
            // 
            // CLength
            // 
            this.CLength.ColumnName = "Length";
            this.CLength.DataType = typeof(short);
            this.CLength.DefaultValue = ((short)(0));
            // 
            // CType
            // 
            this.CType.ColumnName = "Type";
            this.CType.DataType = typeof(short);
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "AC";
            this.dataColumn16.DataType = typeof(bool);
            this.dataColumn16.DefaultValue = false;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn19,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "AAOrig";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = false;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "FrameDetails";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = true;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "XBit";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = false;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "SDI";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Phase";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "MaskName";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            // 
            // cboMasks
            // 
            this.cboMasks.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetSMLatBlock, "Display.DF17MaskName", true));
            this.cboMasks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMasks.FormattingEnabled = true;
            this.cboMasks.ItemHeight = 14;
            this.cboMasks.Location = new System.Drawing.Point(3, 771);
            this.cboMasks.Name = "cboMasks";
            this.cboMasks.Size = new System.Drawing.Size(34, 22);
            this.cboMasks.TabIndex = 20;
            this.cboMasks.Tag = "DF17MaskName,0,DF17MaskName";
            this.cboMasks.SelectedIndexChanged += new System.EventHandler(this.cboMasks_SelectedIndexChanged);
            // 
            // numTime
            // 
            this.numTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLatBlock, "Display.Time", true));
            this.numTime.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numTime.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
            this.numTime.Location = new System.Drawing.Point(106, 771);
            this.numTime.Name = "numTime";
            this.numTime.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numTime.Range = new NationalInstruments.UI.Range(0D, 50000000D);
            this.numTime.Size = new System.Drawing.Size(41, 22);
            this.numTime.TabIndex = 24;
            this.numTime.Tag = "Time,0,Time";
            this.numTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTime.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numTime_AfterChangeValue);
            // 
            // cmdMEFields
            // 
            this.cmdMEFields.Location = new System.Drawing.Point(247, 770);
            this.cmdMEFields.Name = "cmdMEFields";
            this.cmdMEFields.Size = new System.Drawing.Size(75, 23);
            this.cmdMEFields.TabIndex = 39;
            this.cmdMEFields.Tag = "Hyperlink,Multilateration Frame Details Menu";
            this.cmdMEFields.Text = "ME Fields";
            this.cmdMEFields.UseVisualStyleBackColor = true;
            // 
            // numPwrLvl
            // 
            this.numPwrLvl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLatBlock, "Display.PwrLvl", true));
            this.numPwrLvl.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPwrLvl.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
            this.numPwrLvl.Location = new System.Drawing.Point(200, 771);
            this.numPwrLvl.Name = "numPwrLvl";
            this.numPwrLvl.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPwrLvl.Range = new NationalInstruments.UI.Range(-90D, -20D);
            this.numPwrLvl.Size = new System.Drawing.Size(41, 22);
            this.numPwrLvl.TabIndex = 38;
            this.numPwrLvl.Tag = "PwrLvl,0,PwrLvl";
            this.numPwrLvl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPwrLvl.Value = -20D;
            this.numPwrLvl.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPwrLvl_AfterChangeValue);
            // 
            // numPhase
            // 
            this.numPhase.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSMLatBlock, "Display.Phase", true));
            this.numPhase.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPhase.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
            this.numPhase.Location = new System.Drawing.Point(153, 771);
            this.numPhase.Name = "numPhase";
            this.numPhase.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPhase.Range = new NationalInstruments.UI.Range(0D, 359D);
            this.numPhase.Size = new System.Drawing.Size(41, 22);
            this.numPhase.TabIndex = 37;
            this.numPhase.Tag = "Phase,0,Phase";
            this.numPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPhase.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPhase_AfterChangeValue);
            // 
            // chkXBit
            // 
            this.chkXBit.AutoSize = true;
            this.chkXBit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSMLatBlock, "Display.XBit", true));
            this.chkXBit.Location = new System.Drawing.Point(328, 773);
            this.chkXBit.Name = "chkXBit";
            this.chkXBit.Size = new System.Drawing.Size(51, 18);
            this.chkXBit.TabIndex = 40;
            this.chkXBit.Tag = "XBit,0,XBit";
            this.chkXBit.Text = "X Bit";
            this.chkXBit.UseVisualStyleBackColor = true;
            this.chkXBit.CheckedChanged += new System.EventHandler(this.chkXBit_CheckedChanged);
            // 
            // chkSDI
            // 
            this.chkSDI.AutoSize = true;
            this.chkSDI.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSMLatBlock, "Display.SDI", true));
            this.chkSDI.Location = new System.Drawing.Point(385, 773);
            this.chkSDI.Name = "chkSDI";
            this.chkSDI.Size = new System.Drawing.Size(45, 18);
            this.chkSDI.TabIndex = 41;
            this.chkSDI.Tag = "SDI,0,SDI";
            this.chkSDI.Text = "SDI";
            this.chkSDI.UseVisualStyleBackColor = true;
            this.chkSDI.CheckedChanged += new System.EventHandler(this.chkSDI_CheckedChanged);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "PowerPrecision";
            this.dataColumn9.DataType = typeof(short);
            this.dataColumn9.DefaultValue = ((short)(0));
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "PowerStep";
            this.dataColumn10.DataType = typeof(double);
            this.dataColumn10.DefaultValue = 1D;
            // 
            // TPGESMLatBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkSDI);
            this.Controls.Add(this.chkXBit);
            this.Controls.Add(this.cmdMEFields);
            this.Controls.Add(this.numPwrLvl);
            this.Controls.Add(this.numPhase);
            this.Controls.Add(this.numTime);
            this.Controls.Add(this.numAAOrig);
            this.Controls.Add(this.cboMasks);
            this.Controls.Add(this.dgdTransmitter);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGESMLatBlock";
            this.Size = new System.Drawing.Size(629, 796);
            ((System.ComponentModel.ISupportInitialize)(this.dgdTransmitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAAOrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSMLatBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Masks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPwrLvl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPhase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
