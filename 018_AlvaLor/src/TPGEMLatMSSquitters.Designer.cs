namespace AlvaLor
{
    partial class TPGEMLatMSSquitters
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdSquitter = new System.Windows.Forms.DataGridView();
            this.MNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameSquitter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEnable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.dataSetSelMSSquitter = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.numRate = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdFrameFields = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cboMasks = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdSquitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelMSSquitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRate)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdSquitter
            // 
            this.dgdSquitter.AllowUserToAddRows = false;
            this.dgdSquitter.AllowUserToDeleteRows = false;
            this.dgdSquitter.AllowUserToResizeColumns = false;
            this.dgdSquitter.AllowUserToResizeRows = false;
            this.dgdSquitter.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdSquitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdSquitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MNumber,
            this.NameSquitter,
            this.Frame,
            this.RowID,
            this.FType,
            this.FSize,
            this.MaskID,
            this.SEnable,
            this.Rate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdSquitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdSquitter.Location = new System.Drawing.Point(0, 0);
            this.dgdSquitter.MultiSelect = false;
            this.dgdSquitter.Name = "dgdSquitter";
            this.dgdSquitter.ReadOnly = true;
            this.dgdSquitter.RowHeadersVisible = false;
            this.dgdSquitter.RowTemplate.Height = 75;
            this.dgdSquitter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdSquitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdSquitter.Size = new System.Drawing.Size(629, 800);
            this.dgdSquitter.TabIndex = 1;
            this.dgdSquitter.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdSquitter_CellDoubleClick);
            this.dgdSquitter.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdSquitter_RowEnter);
            // 
            // MNumber
            // 
            this.MNumber.FillWeight = 50F;
            this.MNumber.HeaderText = "No.";
            this.MNumber.Name = "MNumber";
            this.MNumber.ReadOnly = true;
            this.MNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MNumber.Width = 40;
            // 
            // NameSquitter
            // 
            this.NameSquitter.HeaderText = "Name";
            this.NameSquitter.Name = "NameSquitter";
            this.NameSquitter.ReadOnly = true;
            this.NameSquitter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameSquitter.Width = 300;
            // 
            // Frame
            // 
            this.Frame.HeaderText = "Frame";
            this.Frame.Name = "Frame";
            this.Frame.ReadOnly = true;
            this.Frame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Frame.Width = 325;
            // 
            // RowID
            // 
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.ReadOnly = true;
            this.RowID.Visible = false;
            // 
            // FType
            // 
            this.FType.HeaderText = "FType";
            this.FType.Name = "FType";
            this.FType.ReadOnly = true;
            this.FType.Visible = false;
            // 
            // FSize
            // 
            this.FSize.HeaderText = "FSize";
            this.FSize.Name = "FSize";
            this.FSize.ReadOnly = true;
            this.FSize.Visible = false;
            // 
            // MaskID
            // 
            this.MaskID.HeaderText = "MaskID";
            this.MaskID.Name = "MaskID";
            this.MaskID.ReadOnly = true;
            this.MaskID.Visible = false;
            // 
            // SEnable
            // 
            this.SEnable.HeaderText = "Enable";
            this.SEnable.Name = "SEnable";
            this.SEnable.ReadOnly = true;
            this.SEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SEnable.Visible = false;
            this.SEnable.Width = 75;
            // 
            // Rate
            // 
            this.Rate.HeaderText = "Rate (secs)";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Rate.Visible = false;
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Checked = true;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSelMSSquitter, "Display.Enable", true));
            this.chkEnable.Location = new System.Drawing.Point(49, 780);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 60;
            this.chkEnable.Tag = "Enable,0,Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // dataSetSelMSSquitter
            // 
            this.dataSetSelMSSquitter.DataSetName = "NewDataSet";
            this.dataSetSelMSSquitter.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn16});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Enable";
            this.dataColumn1.DataType = typeof(bool);
            this.dataColumn1.DefaultValue = true;
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Rate";
            this.dataColumn2.DataType = typeof(double);
            this.dataColumn2.DefaultValue = 0D;
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Add";
            this.dataColumn13.DefaultValue = "Add";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Remove";
            this.dataColumn14.DefaultValue = "Remove";
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "Messages";
            this.dataColumn16.ColumnName = "SMaskName";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn15,
            this.dataColumn17});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Details";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Enable";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = false;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Rate";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Schedule";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "SMaskName";
            this.dataColumn15.DataType = typeof(bool);
            this.dataColumn15.DefaultValue = false;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "Remove";
            this.dataColumn17.DataType = typeof(bool);
            this.dataColumn17.DefaultValue = false;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
            this.dataTable3.TableName = "Masks";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "MaskID";
            this.dataColumn7.DataType = typeof(int);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "MaskName";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Pattern";
            this.dataColumn9.DataType = typeof(byte[]);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Frame";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Length";
            this.dataColumn11.DataType = typeof(short);
            this.dataColumn11.DefaultValue = ((short)(0));
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Type";
            this.dataColumn12.DataType = typeof(short);
            this.dataColumn12.DefaultValue = ((short)(0));
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20});
            this.dataTable4.TableName = "Visible";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "Add";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = false;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "Remove";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = false;
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "SMaskName";
            this.dataColumn20.DataType = typeof(bool);
            this.dataColumn20.DefaultValue = false;
            // 
            // numRate
            // 
            this.numRate.CoercionInterval = 0.1;
            this.numRate.CoercionIntervalBase = 0.1;
            this.numRate.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSelMSSquitter, "Display.Rate", true));
            this.numRate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRate.Location = new System.Drawing.Point(3, 779);
            this.numRate.Name = "numRate";
            this.numRate.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRate.Range = new NationalInstruments.UI.Range(0D, 1000D);
            this.numRate.Size = new System.Drawing.Size(37, 22);
            this.numRate.TabIndex = 59;
            this.numRate.Tag = "Rate,0,Rate";
            this.numRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRate.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRate_AfterChangeValue);
            // 
            // cmdFrameFields
            // 
            this.cmdFrameFields.Location = new System.Drawing.Point(137, 775);
            this.cmdFrameFields.Name = "cmdFrameFields";
            this.cmdFrameFields.Size = new System.Drawing.Size(75, 23);
            this.cmdFrameFields.TabIndex = 61;
            this.cmdFrameFields.Tag = "Hyperlink,Squitter Frame Fields Menu";
            this.cmdFrameFields.Text = "Frame Fields";
            this.cmdFrameFields.UseVisualStyleBackColor = true;
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSelMSSquitter, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(562, 769);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 64;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSelMSSquitter, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(492, 770);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 63;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // cboMasks
            // 
            this.cboMasks.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetSelMSSquitter, "Display.SMaskName", true));
            this.cboMasks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMasks.FormattingEnabled = true;
            this.cboMasks.ItemHeight = 14;
            this.cboMasks.Location = new System.Drawing.Point(452, 773);
            this.cboMasks.Name = "cboMasks";
            this.cboMasks.Size = new System.Drawing.Size(34, 22);
            this.cboMasks.TabIndex = 62;
            this.cboMasks.Tag = "SMaskName,1,SMaskName";
            this.cboMasks.SelectedIndexChanged += new System.EventHandler(this.cboMasks_SelectedIndexChanged);
            // 
            // TPGEMLatMSSquitters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cboMasks);
            this.Controls.Add(this.cmdFrameFields);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.numRate);
            this.Controls.Add(this.dgdSquitter);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEMLatMSSquitters";
            this.Size = new System.Drawing.Size(629, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdSquitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSelMSSquitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dgdSquitter;
        public System.Windows.Forms.CheckBox chkEnable;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRate;
        public System.Windows.Forms.Button cmdFrameFields;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        public System.Windows.Forms.ComboBox cboMasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn MNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameSquitter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frame;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FType;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaskID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        public System.Data.DataSet dataSetSelMSSquitter;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
    }
}
