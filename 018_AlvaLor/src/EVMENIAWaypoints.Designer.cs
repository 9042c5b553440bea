namespace AlvaLor
{
    partial class EVMENIAWaypoints
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdWaypoints = new System.Windows.Forms.DataGridView();
            this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AtTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Word = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bitmap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDSFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormatDispaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormatPrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormatPadding = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetWaypoints = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn58 = new System.Data.DataColumn();
            this.dataColumn74 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn77 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn21 = new System.Data.DataColumn();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.numAtTime = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.txtParameterName = new System.Windows.Forms.TextBox();
            this.txtParameterValue = new System.Windows.Forms.TextBox();
            this.numBitMap = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numWordNumber = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkParameterValue = new System.Windows.Forms.CheckBox();
            this.numDParameterValue = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numIParameterValue = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numBDSParameterValue = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dgdTxFields = new System.Windows.Forms.DataGridView();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FLSB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numWPIndex = new NationalInstruments.UI.WindowsForms.NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdWaypoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetWaypoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAtTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWordNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDParameterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIParameterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBDSParameterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTxFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdWaypoints
            // 
            this.dgdWaypoints.AllowUserToAddRows = false;
            this.dgdWaypoints.AllowUserToDeleteRows = false;
            this.dgdWaypoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdWaypoints.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdWaypoints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdWaypoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdWaypoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NInterval,
            this.AtTime,
            this.Enable,
            this.Parameter,
            this.Value,
            this.Word,
            this.Bitmap,
            this.BDSFrame,
            this.FormatDispaly,
            this.FormatPrecision,
            this.FormatPadding});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdWaypoints.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdWaypoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdWaypoints.Location = new System.Drawing.Point(0, 0);
            this.dgdWaypoints.MultiSelect = false;
            this.dgdWaypoints.Name = "dgdWaypoints";
            this.dgdWaypoints.ReadOnly = true;
            this.dgdWaypoints.RowHeadersVisible = false;
            this.dgdWaypoints.RowTemplate.Height = 50;
            this.dgdWaypoints.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdWaypoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdWaypoints.Size = new System.Drawing.Size(629, 800);
            this.dgdWaypoints.TabIndex = 3;
            this.dgdWaypoints.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdWaypoints_RowEnter);
            // 
            // NInterval
            // 
            this.NInterval.FillWeight = 101.5229F;
            this.NInterval.HeaderText = "No.";
            this.NInterval.Name = "NInterval";
            this.NInterval.ReadOnly = true;
            this.NInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AtTime
            // 
            this.AtTime.FillWeight = 87.80685F;
            this.AtTime.HeaderText = "At Time(secs)";
            this.AtTime.Name = "AtTime";
            this.AtTime.ReadOnly = true;
            this.AtTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Enable
            // 
            this.Enable.FillWeight = 80.90907F;
            this.Enable.HeaderText = "Enable";
            this.Enable.Name = "Enable";
            this.Enable.ReadOnly = true;
            this.Enable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Enable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Parameter
            // 
            this.Parameter.FillWeight = 114.8807F;
            this.Parameter.HeaderText = "Parameter";
            this.Parameter.Name = "Parameter";
            this.Parameter.ReadOnly = true;
            this.Parameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Value
            // 
            this.Value.FillWeight = 114.8807F;
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            this.Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Word
            // 
            this.Word.HeaderText = "Word";
            this.Word.Name = "Word";
            this.Word.ReadOnly = true;
            this.Word.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Word.Visible = false;
            // 
            // Bitmap
            // 
            this.Bitmap.HeaderText = "Bitmap";
            this.Bitmap.Name = "Bitmap";
            this.Bitmap.ReadOnly = true;
            this.Bitmap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Bitmap.Visible = false;
            // 
            // BDSFrame
            // 
            this.BDSFrame.HeaderText = "BDSFrame";
            this.BDSFrame.Name = "BDSFrame";
            this.BDSFrame.ReadOnly = true;
            this.BDSFrame.Visible = false;
            // 
            // FormatDispaly
            // 
            this.FormatDispaly.HeaderText = "FormatDisplay";
            this.FormatDispaly.Name = "FormatDispaly";
            this.FormatDispaly.ReadOnly = true;
            this.FormatDispaly.Visible = false;
            // 
            // FormatPrecision
            // 
            this.FormatPrecision.HeaderText = "FormatPrecision";
            this.FormatPrecision.Name = "FormatPrecision";
            this.FormatPrecision.ReadOnly = true;
            this.FormatPrecision.Visible = false;
            // 
            // FormatPadding
            // 
            this.FormatPadding.HeaderText = "FormatPadding";
            this.FormatPadding.Name = "FormatPadding";
            this.FormatPadding.ReadOnly = true;
            this.FormatPadding.Visible = false;
            // 
            // dataSetWaypoints
            // 
            this.dataSetWaypoints.DataSetName = "NewDataSet";
            this.dataSetWaypoints.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn58,
            this.dataColumn74,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn16,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Add";
            this.dataColumn14.DefaultValue = "Add";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "Remove";
            this.dataColumn15.DefaultValue = "Remove";
            // 
            // dataColumn58
            // 
            this.dataColumn58.Caption = "Parameter Name";
            this.dataColumn58.ColumnName = "ParameterName";
            this.dataColumn58.DefaultValue = "Enable";
            // 
            // dataColumn74
            // 
            this.dataColumn74.Caption = "Parameter Value";
            this.dataColumn74.ColumnName = "SParameterValue";
            this.dataColumn74.DefaultValue = "On";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "IMode";
            this.dataColumn1.DefaultValue = "Mode C";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Enable";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "At Time (secs)";
            this.dataColumn3.ColumnName = "AtTime";
            this.dataColumn3.DataType = typeof(double);
            this.dataColumn3.DefaultValue = 0D;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "IStartingAt";
            this.dataColumn4.DataType = typeof(double);
            this.dataColumn4.DefaultValue = 0D;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "IStoppingAt";
            this.dataColumn5.DataType = typeof(double);
            this.dataColumn5.DefaultValue = 6550D;
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "WordNumber";
            this.dataColumn10.DataType = typeof(short);
            this.dataColumn10.DefaultValue = ((short)(0));
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "BitMap";
            this.dataColumn11.DataType = typeof(short);
            this.dataColumn11.DefaultValue = ((short)(0));
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "Parameter Value";
            this.dataColumn12.ColumnName = "BParameterValue";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = true;
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Parameter Value";
            this.dataColumn13.ColumnName = "IParameterValue";
            this.dataColumn13.DataType = typeof(short);
            this.dataColumn13.DefaultValue = ((short)(-32000));
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "Parameter Value";
            this.dataColumn16.ColumnName = "DParameterValue";
            this.dataColumn16.DataType = typeof(double);
            this.dataColumn16.DefaultValue = -1E+24D;
            // 
            // dataColumn24
            // 
            this.dataColumn24.Caption = "Parameter Value";
            this.dataColumn24.ColumnName = "BDSParameterValue";
            this.dataColumn24.DataType = typeof(double);
            this.dataColumn24.DefaultValue = 0D;
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "MinWS";
            this.dataColumn25.DataType = typeof(short);
            this.dataColumn25.DefaultValue = ((short)(0));
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "MaxWS";
            this.dataColumn26.DataType = typeof(short);
            this.dataColumn26.DefaultValue = ((short)(23));
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "AltMinRange";
            this.dataColumn27.DataType = typeof(double);
            this.dataColumn27.DefaultValue = -1000D;
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "AltMaxRange";
            this.dataColumn28.DataType = typeof(double);
            this.dataColumn28.DefaultValue = 50175D;
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "AltStep";
            this.dataColumn29.DataType = typeof(double);
            this.dataColumn29.DefaultValue = 25D;
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "PowerMax";
            this.dataColumn30.DataType = typeof(short);
            this.dataColumn30.DefaultValue = ((short)(-20));
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "PowerMin";
            this.dataColumn31.DataType = typeof(short);
            this.dataColumn31.DefaultValue = ((short)(-90));
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "VelMinRange";
            this.dataColumn17.DataType = typeof(double);
            this.dataColumn17.DefaultValue = 0D;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "VelMaxRange";
            this.dataColumn18.DataType = typeof(double);
            this.dataColumn18.DefaultValue = 1022D;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "PowerPrecision";
            this.dataColumn19.DataType = typeof(short);
            this.dataColumn19.DefaultValue = ((short)(0));
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "PowerStep";
            this.dataColumn20.DataType = typeof(double);
            this.dataColumn20.DefaultValue = 1D;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn77,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn77
            // 
            this.dataColumn77.ColumnName = "Remove";
            this.dataColumn77.DataType = typeof(bool);
            this.dataColumn77.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "AtTime";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Enable";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "ParameterName";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = false;
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "ParameterValue";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = false;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn21});
            this.dataTable3.TableName = "Visible";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "AtTime";
            this.dataColumn21.DataType = typeof(bool);
            this.dataColumn21.DefaultValue = false;
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetWaypoints, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(70, 772);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 36;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetWaypoints, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(0, 773);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 35;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Checked = true;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetWaypoints, "Display.Enable", true));
            this.chkEnable.Location = new System.Drawing.Point(183, 778);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 44;
            this.chkEnable.Tag = "Enable,0,Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // numAtTime
            // 
            this.numAtTime.CoercionInterval = 0.1D;
            this.numAtTime.CoercionIntervalBase = 0.1D;
            this.numAtTime.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numAtTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetWaypoints, "Display.AtTime", true));
            this.numAtTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAtTime.Location = new System.Drawing.Point(140, 775);
            this.numAtTime.Name = "numAtTime";
            this.numAtTime.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAtTime.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numAtTime.Size = new System.Drawing.Size(58, 22);
            this.numAtTime.TabIndex = 43;
            this.numAtTime.Tag = "AtTime,0,AtTime";
            this.numAtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAtTime.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAtTime_AfterChangeValue);
            // 
            // txtParameterName
            // 
            this.txtParameterName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetWaypoints, "Display.ParameterName", true));
            this.txtParameterName.Location = new System.Drawing.Point(204, 773);
            this.txtParameterName.Name = "txtParameterName";
            this.txtParameterName.Size = new System.Drawing.Size(60, 22);
            this.txtParameterName.TabIndex = 45;
            this.txtParameterName.Tag = "ParameterName,0,ParameterName";
            this.txtParameterName.TextChanged += new System.EventHandler(this.txtParameterName_TextChanged);
            // 
            // txtParameterValue
            // 
            this.txtParameterValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetWaypoints, "Display.SParameterValue", true));
            this.txtParameterValue.Location = new System.Drawing.Point(268, 773);
            this.txtParameterValue.Name = "txtParameterValue";
            this.txtParameterValue.Size = new System.Drawing.Size(55, 22);
            this.txtParameterValue.TabIndex = 46;
            this.txtParameterValue.Tag = "SParameterValue,0,SParameterValue";
            this.txtParameterValue.TextChanged += new System.EventHandler(this.txtParameterValue_TextChanged);
            // 
            // numBitMap
            // 
            this.numBitMap.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetWaypoints, "Display.BitMap", true));
            this.numBitMap.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numBitMap.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numBitMap.Location = new System.Drawing.Point(372, 772);
            this.numBitMap.Name = "numBitMap";
            this.numBitMap.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numBitMap.Range = new NationalInstruments.UI.Range(0D, 16D);
            this.numBitMap.Size = new System.Drawing.Size(37, 22);
            this.numBitMap.TabIndex = 48;
            this.numBitMap.Tag = "BitMap,0,BitMap";
            this.numBitMap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBitMap.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numBitMap_AfterChangeValue);
            // 
            // numWordNumber
            // 
            this.numWordNumber.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetWaypoints, "Display.WordNumber", true));
            this.numWordNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numWordNumber.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numWordNumber.Location = new System.Drawing.Point(329, 772);
            this.numWordNumber.Name = "numWordNumber";
            this.numWordNumber.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numWordNumber.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.numWordNumber.Size = new System.Drawing.Size(37, 22);
            this.numWordNumber.TabIndex = 47;
            this.numWordNumber.Tag = "WordNumber,0,WordNumber";
            this.numWordNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWordNumber.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numWordNumber_AfterChangeValue);
            // 
            // chkParameterValue
            // 
            this.chkParameterValue.AutoSize = true;
            this.chkParameterValue.Checked = true;
            this.chkParameterValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkParameterValue.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetWaypoints, "Display.BParameterValue", true));
            this.chkParameterValue.Location = new System.Drawing.Point(415, 778);
            this.chkParameterValue.Name = "chkParameterValue";
            this.chkParameterValue.Size = new System.Drawing.Size(15, 14);
            this.chkParameterValue.TabIndex = 49;
            this.chkParameterValue.Tag = "BParameterValue,0,BParameterValue";
            this.chkParameterValue.UseVisualStyleBackColor = true;
            this.chkParameterValue.CheckedChanged += new System.EventHandler(this.chkParameterValue_CheckedChanged);
            // 
            // numDParameterValue
            // 
            this.numDParameterValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetWaypoints, "Display.DParameterValue", true));
            this.numDParameterValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numDParameterValue.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(6);
            this.numDParameterValue.Location = new System.Drawing.Point(436, 772);
            this.numDParameterValue.Name = "numDParameterValue";
            this.numDParameterValue.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDParameterValue.Size = new System.Drawing.Size(37, 22);
            this.numDParameterValue.TabIndex = 50;
            this.numDParameterValue.Tag = "DParameterValue,0,DParameterValue";
            this.numDParameterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDParameterValue.Value = -99999999999999D;
            this.numDParameterValue.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDParameterValue_AfterChangeValue);
            // 
            // numIParameterValue
            // 
            this.numIParameterValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetWaypoints, "Display.IParameterValue", true));
            this.numIParameterValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numIParameterValue.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numIParameterValue.Location = new System.Drawing.Point(479, 772);
            this.numIParameterValue.Name = "numIParameterValue";
            this.numIParameterValue.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numIParameterValue.Size = new System.Drawing.Size(37, 22);
            this.numIParameterValue.TabIndex = 51;
            this.numIParameterValue.Tag = "IParameterValue,0,IParameterValue";
            this.numIParameterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numIParameterValue.Value = -1E+22D;
            this.numIParameterValue.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numIParameterValue_AfterChangeValue);
            // 
            // numBDSParameterValue
            // 
            this.numBDSParameterValue.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetWaypoints, "Display.BDSParameterValue", true));
            this.numBDSParameterValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numBDSParameterValue.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(6);
            this.numBDSParameterValue.Location = new System.Drawing.Point(286, 772);
            this.numBDSParameterValue.Name = "numBDSParameterValue";
            this.numBDSParameterValue.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numBDSParameterValue.Size = new System.Drawing.Size(37, 22);
            this.numBDSParameterValue.TabIndex = 126;
            this.numBDSParameterValue.Tag = "BDSParameterValue,0,BDSParameterValue";
            this.numBDSParameterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBDSParameterValue.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numBDSParameterValue_AfterChangeValue);
            // 
            // dgdTxFields
            // 
            this.dgdTxFields.AllowUserToAddRows = false;
            this.dgdTxFields.AllowUserToDeleteRows = false;
            this.dgdTxFields.AllowUserToResizeColumns = false;
            this.dgdTxFields.AllowUserToResizeRows = false;
            this.dgdTxFields.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdTxFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdTxFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdTxFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FName,
            this.FData,
            this.FLow,
            this.FHigh,
            this.FLSB,
            this.FUnits,
            this.FNote});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdTxFields.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgdTxFields.Location = new System.Drawing.Point(236, 767);
            this.dgdTxFields.Name = "dgdTxFields";
            this.dgdTxFields.ReadOnly = true;
            this.dgdTxFields.RowHeadersVisible = false;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdTxFields.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgdTxFields.RowTemplate.Height = 58;
            this.dgdTxFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdTxFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgdTxFields.Size = new System.Drawing.Size(15, 33);
            this.dgdTxFields.TabIndex = 127;
            this.dgdTxFields.Tag = "Data";
            // 
            // FName
            // 
            this.FName.HeaderText = "Name";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.Width = 150;
            // 
            // FData
            // 
            this.FData.HeaderText = "Data";
            this.FData.Name = "FData";
            this.FData.ReadOnly = true;
            this.FData.Width = 80;
            // 
            // FLow
            // 
            this.FLow.HeaderText = "Low";
            this.FLow.Name = "FLow";
            this.FLow.ReadOnly = true;
            this.FLow.Width = 80;
            // 
            // FHigh
            // 
            this.FHigh.HeaderText = "High";
            this.FHigh.Name = "FHigh";
            this.FHigh.ReadOnly = true;
            this.FHigh.Width = 80;
            // 
            // FLSB
            // 
            this.FLSB.HeaderText = "LSB";
            this.FLSB.Name = "FLSB";
            this.FLSB.ReadOnly = true;
            this.FLSB.Width = 80;
            // 
            // FUnits
            // 
            this.FUnits.HeaderText = "Units";
            this.FUnits.Name = "FUnits";
            this.FUnits.ReadOnly = true;
            this.FUnits.Width = 80;
            // 
            // FNote
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FNote.DefaultCellStyle = dataGridViewCellStyle6;
            this.FNote.HeaderText = "Notes";
            this.FNote.Name = "FNote";
            this.FNote.ReadOnly = true;
            this.FNote.Width = 78;
            // 
            // numWPIndex
            // 
            this.numWPIndex.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numWPIndex.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numWPIndex.Location = new System.Drawing.Point(576, 773);
            this.numWPIndex.Name = "numWPIndex";
            this.numWPIndex.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numWPIndex.Range = new NationalInstruments.UI.Range(-1D, 255D);
            this.numWPIndex.Size = new System.Drawing.Size(37, 22);
            this.numWPIndex.TabIndex = 128;
            this.numWPIndex.Tag = "";
            this.numWPIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWPIndex.Value = -1D;
            // 
            // EVMENIAWaypoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.numWPIndex);
            this.Controls.Add(this.dgdTxFields);
            this.Controls.Add(this.numBDSParameterValue);
            this.Controls.Add(this.numIParameterValue);
            this.Controls.Add(this.numDParameterValue);
            this.Controls.Add(this.chkParameterValue);
            this.Controls.Add(this.numBitMap);
            this.Controls.Add(this.numWordNumber);
            this.Controls.Add(this.txtParameterValue);
            this.Controls.Add(this.txtParameterName);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.numAtTime);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgdWaypoints);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EVMENIAWaypoints";
            this.Size = new System.Drawing.Size(629, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdWaypoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetWaypoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAtTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBitMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWordNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDParameterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIParameterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBDSParameterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTxFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dgdWaypoints;
        public System.Data.DataSet dataSetWaypoints;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn58;
        private System.Data.DataColumn dataColumn74;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        public System.Windows.Forms.CheckBox chkEnable;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAtTime;
        public System.Windows.Forms.TextBox txtParameterName;
        public System.Windows.Forms.TextBox txtParameterValue;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        public NationalInstruments.UI.WindowsForms.NumericEdit numBitMap;
        public NationalInstruments.UI.WindowsForms.NumericEdit numWordNumber;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn16;
        public System.Windows.Forms.CheckBox chkParameterValue;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDParameterValue;
        public NationalInstruments.UI.WindowsForms.NumericEdit numIParameterValue;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn24;
        public NationalInstruments.UI.WindowsForms.NumericEdit numBDSParameterValue;
        public System.Windows.Forms.DataGridView dgdTxFields;
        private System.Windows.Forms.DataGridViewTextBoxColumn FName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FData;
        private System.Windows.Forms.DataGridViewTextBoxColumn FLow;
        private System.Windows.Forms.DataGridViewTextBoxColumn FHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn FLSB;
        private System.Windows.Forms.DataGridViewTextBoxColumn FUnits;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNote;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn NInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn AtTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Word;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bitmap;
        private System.Windows.Forms.DataGridViewTextBoxColumn BDSFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormatDispaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormatPrecision;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormatPadding;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        public NationalInstruments.UI.WindowsForms.NumericEdit numWPIndex;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
    }
}
