namespace AlvaLor
{
    partial class TPGEUF0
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdUF0 = new System.Windows.Forms.DataGridView();
            this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StopTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numAQ = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dataSetUF0 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.numRL = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.numStop = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.numBD = new NationalInstruments.UI.WindowsForms.NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdUF0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUF0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBD)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdUF0
            // 
            this.dgdUF0.AllowUserToAddRows = false;
            this.dgdUF0.AllowUserToDeleteRows = false;
            this.dgdUF0.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdUF0.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgdUF0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdUF0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NInterval,
            this.StartTime,
            this.StopTime,
            this.Enable,
            this.RL,
            this.AQ,
            this.BD,
            this.AP,
            this.CFrame,
            this.CRowID,
            this.CFType,
            this.CFSize,
            this.CMaskID});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdUF0.DefaultCellStyle = defaultCellStyle;
            this.dgdUF0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdUF0.Location = new System.Drawing.Point(0, 0);
            this.dgdUF0.MultiSelect = false;
            this.dgdUF0.Name = "dgdUF0";
            this.dgdUF0.ReadOnly = true;
            this.dgdUF0.RowHeadersVisible = false;
            this.dgdUF0.RowTemplate.Height = 50;
            this.dgdUF0.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdUF0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdUF0.Size = new System.Drawing.Size(625, 796);
            this.dgdUF0.TabIndex = 4;
            this.dgdUF0.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdUF0_CellDoubleClick);
            this.dgdUF0.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdUF0_RowEnter);
            // 
            // NInterval
            // 
            this.NInterval.FillWeight = 40F;
            this.NInterval.HeaderText = "No.";
            this.NInterval.Name = "NInterval";
            this.NInterval.ReadOnly = true;
            this.NInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NInterval.Width = 40;
            // 
            // StartTime
            // 
            this.StartTime.FillWeight = 50F;
            this.StartTime.HeaderText = "Start Time";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StopTime
            // 
            this.StopTime.FillWeight = 50F;
            this.StopTime.HeaderText = "Stop Time";
            this.StopTime.Name = "StopTime";
            this.StopTime.ReadOnly = true;
            this.StopTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Enable
            // 
            this.Enable.HeaderText = "Enable";
            this.Enable.Name = "Enable";
            this.Enable.ReadOnly = true;
            this.Enable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Enable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Enable.Width = 55;
            // 
            // RL
            // 
            this.RL.HeaderText = "RL";
            this.RL.Name = "RL";
            this.RL.ReadOnly = true;
            this.RL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RL.Width = 60;
            // 
            // AQ
            // 
            this.AQ.HeaderText = "AQ";
            this.AQ.Name = "AQ";
            this.AQ.ReadOnly = true;
            this.AQ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AQ.Width = 60;
            // 
            // BD
            // 
            this.BD.HeaderText = "BD";
            this.BD.Name = "BD";
            this.BD.ReadOnly = true;
            this.BD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BD.Width = 60;
            // 
            // AP
            // 
            this.AP.HeaderText = "AP";
            this.AP.Name = "AP";
            this.AP.ReadOnly = true;
            this.AP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AP.Width = 187;
            // 
            // CFrame
            // 
            this.CFrame.HeaderText = "CFrame";
            this.CFrame.Name = "CFrame";
            this.CFrame.ReadOnly = true;
            this.CFrame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFrame.Visible = false;
            // 
            // CRowID
            // 
            this.CRowID.HeaderText = "CRowID";
            this.CRowID.Name = "CRowID";
            this.CRowID.ReadOnly = true;
            this.CRowID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CRowID.Visible = false;
            // 
            // CFType
            // 
            this.CFType.HeaderText = "CFType";
            this.CFType.Name = "CFType";
            this.CFType.ReadOnly = true;
            this.CFType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFType.Visible = false;
            // 
            // CFSize
            // 
            this.CFSize.HeaderText = "CFSize";
            this.CFSize.Name = "CFSize";
            this.CFSize.ReadOnly = true;
            this.CFSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFSize.Visible = false;
            // 
            // CMaskID
            // 
            this.CMaskID.HeaderText = "CMaskID";
            this.CMaskID.Name = "CMaskID";
            this.CMaskID.ReadOnly = true;
            this.CMaskID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CMaskID.Visible = false;
            // 
            // numAQ
            // 
            this.numAQ.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetUF0, "Display.AQ", true));
            this.numAQ.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAQ.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numAQ.Location = new System.Drawing.Point(308, 760);
            this.numAQ.Name = "numAQ";
            this.numAQ.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAQ.Range = new NationalInstruments.UI.Range(0D, 1D);
            this.numAQ.Size = new System.Drawing.Size(37, 22);
            this.numAQ.TabIndex = 60;
            this.numAQ.Tag = "AQ,0,AQ";
            this.numAQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAQ.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAQ_AfterChangeValue);
            // 
            // dataSetUF0
            // 
            this.dataSetUF0.DataSetName = "NewDataSet";
            this.dataSetUF0.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn13,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn25});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Add";
            this.dataColumn1.DefaultValue = "Add";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Remove";
            this.dataColumn2.DefaultValue = "Remove";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Enable";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = true;
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Reply Length";
            this.dataColumn4.ColumnName = "RL";
            this.dataColumn4.DataType = typeof(short);
            this.dataColumn4.DefaultValue = ((short)(0));
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Start Time (sec)";
            this.dataColumn8.ColumnName = "StartTime";
            this.dataColumn8.DataType = typeof(double);
            this.dataColumn8.DefaultValue = 0D;
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Stop Time (sec)";
            this.dataColumn9.ColumnName = "StopTime";
            this.dataColumn9.DataType = typeof(double);
            this.dataColumn9.DefaultValue = 0D;
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Acquisition Special";
            this.dataColumn13.ColumnName = "AQ";
            this.dataColumn13.DataType = typeof(short);
            this.dataColumn13.DefaultValue = ((short)(0));
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "IStartingAt";
            this.dataColumn21.DataType = typeof(double);
            this.dataColumn21.DefaultValue = 0D;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "IStoppingAt";
            this.dataColumn22.DataType = typeof(double);
            this.dataColumn22.DefaultValue = 6550D;
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "BD";
            this.dataColumn23.DataType = typeof(short);
            this.dataColumn23.DefaultValue = ((short)(0));
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "TxId";
            this.dataColumn25.DefaultValue = "Gen E";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn14,
            this.dataColumn24,
            this.dataColumn26});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Enable";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "RL";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "MU";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "StartTime";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "StopTime";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = false;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Remove";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = false;
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "AQ";
            this.dataColumn14.DataType = typeof(bool);
            this.dataColumn14.DefaultValue = false;
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "BD";
            this.dataColumn24.DataType = typeof(bool);
            this.dataColumn24.DefaultValue = false;
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "TxId";
            this.dataColumn26.DataType = typeof(bool);
            this.dataColumn26.DefaultValue = false;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20});
            this.dataTable3.TableName = "Masks";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "MaskID";
            this.dataColumn15.DataType = typeof(int);
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "MaskName";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "Pattern";
            this.dataColumn17.DataType = typeof(byte[]);
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "Frame";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "Length";
            this.dataColumn19.DataType = typeof(short);
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Type";
            this.dataColumn20.DataType = typeof(short);
            // 
            // numRL
            // 
            this.numRL.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetUF0, "Display.RL", true));
            this.numRL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRL.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numRL.Location = new System.Drawing.Point(265, 760);
            this.numRL.Name = "numRL";
            this.numRL.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRL.Range = new NationalInstruments.UI.Range(0D, 1D);
            this.numRL.Size = new System.Drawing.Size(37, 22);
            this.numRL.TabIndex = 59;
            this.numRL.Tag = "RL,0,RL";
            this.numRL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRL.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRL_AfterChangeValue);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Checked = true;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetUF0, "Display.Enable", true));
            this.chkEnable.Location = new System.Drawing.Point(244, 761);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 58;
            this.chkEnable.Tag = "Enable,0,Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // numStop
            // 
            this.numStop.CoercionInterval = 0.1D;
            this.numStop.CoercionIntervalBase = 0.1D;
            this.numStop.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStop.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetUF0, "Display.StopTime", true));
            this.numStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStop.Location = new System.Drawing.Point(198, 760);
            this.numStop.Name = "numStop";
            this.numStop.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numStop.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStop.Size = new System.Drawing.Size(37, 22);
            this.numStop.TabIndex = 57;
            this.numStop.Tag = "StopTime,0,StopTime";
            this.numStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStop.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStop_AfterChangeValue);
            // 
            // numStart
            // 
            this.numStart.CoercionInterval = 0.1D;
            this.numStart.CoercionIntervalBase = 0.1D;
            this.numStart.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetUF0, "Display.StartTime", true));
            this.numStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStart.Location = new System.Drawing.Point(155, 760);
            this.numStart.Name = "numStart";
            this.numStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numStart.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStart.Size = new System.Drawing.Size(37, 22);
            this.numStart.TabIndex = 56;
            this.numStart.Tag = "StartTime,0,StartTime";
            this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStart_AfterChangeValue);
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetUF0, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(81, 758);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 54;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetUF0, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(11, 759);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 53;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // numBD
            // 
            this.numBD.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetUF0, "Display.BD", true));
            this.numBD.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numBD.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numBD.Location = new System.Drawing.Point(351, 760);
            this.numBD.Name = "numBD";
            this.numBD.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numBD.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.numBD.Size = new System.Drawing.Size(37, 22);
            this.numBD.TabIndex = 61;
            this.numBD.Tag = "BD,0,BD";
            this.numBD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBD.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numBD_AfterChangeValue);
            // 
            // TPGEUF0
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numBD);
            this.Controls.Add(this.numAQ);
            this.Controls.Add(this.numRL);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.numStop);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgdUF0);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEUF0";
            this.Size = new System.Drawing.Size(625, 796);
            ((System.ComponentModel.ISupportInitialize)(this.dgdUF0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUF0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dgdUF0;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAQ;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRL;
        public System.Windows.Forms.CheckBox chkEnable;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStop;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStart;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        public NationalInstruments.UI.WindowsForms.NumericEdit numBD;
        public System.Data.DataSet dataSetUF0;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn NInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn StopTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn RL;
        private System.Windows.Forms.DataGridViewTextBoxColumn AQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn BD;
        private System.Windows.Forms.DataGridViewTextBoxColumn AP;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMaskID;
    }
}
