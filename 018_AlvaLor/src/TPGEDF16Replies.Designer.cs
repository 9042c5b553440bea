namespace AlvaLor
{
    partial class TPGEDF16Replies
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdDF16Replies = new System.Windows.Forms.DataGridView();
            this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StopTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.dataSetDF16Replies = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.numStop = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdMVFields = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgdDF16Replies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDF16Replies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdDF16Replies
            // 
            this.dgdDF16Replies.AllowUserToAddRows = false;
            this.dgdDF16Replies.AllowUserToDeleteRows = false;
            this.dgdDF16Replies.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdDF16Replies.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgdDF16Replies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdDF16Replies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NInterval,
            this.StartTime,
            this.StopTime,
            this.Enable,
            this.MV,
            this.AP,
            this.CFrame,
            this.CRowID,
            this.CFType,
            this.CFSize,
            this.CMaskID});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdDF16Replies.DefaultCellStyle = cellStyle;
            this.dgdDF16Replies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdDF16Replies.Location = new System.Drawing.Point(0, 0);
            this.dgdDF16Replies.MultiSelect = false;
            this.dgdDF16Replies.Name = "dgdDF16Replies";
            this.dgdDF16Replies.ReadOnly = true;
            this.dgdDF16Replies.RowHeadersVisible = false;
            this.dgdDF16Replies.RowTemplate.Height = 50;
            this.dgdDF16Replies.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdDF16Replies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdDF16Replies.Size = new System.Drawing.Size(627, 798);
            this.dgdDF16Replies.TabIndex = 4;
            this.dgdDF16Replies.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdDF16Replies_CellDoubleClick);
            this.dgdDF16Replies.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdDF16Replies_RowEnter);
            this.dgdDF16Replies.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdDF16Replies_KeyDown);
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
            this.StartTime.Width = 110;
            // 
            // StopTime
            // 
            this.StopTime.FillWeight = 50F;
            this.StopTime.HeaderText = "Stop Time";
            this.StopTime.Name = "StopTime";
            this.StopTime.ReadOnly = true;
            this.StopTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StopTime.Width = 110;
            // 
            // Enable
            // 
            this.Enable.HeaderText = "Enable";
            this.Enable.Name = "Enable";
            this.Enable.ReadOnly = true;
            this.Enable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Enable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Enable.Width = 75;
            // 
            // MV
            // 
            this.MV.HeaderText = "MV";
            this.MV.Name = "MV";
            this.MV.ReadOnly = true;
            this.MV.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MV.Width = 200;
            // 
            // AP
            // 
            this.AP.HeaderText = "AP";
            this.AP.Name = "AP";
            this.AP.ReadOnly = true;
            this.AP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AP.Width = 129;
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
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Checked = true;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetDF16Replies, "Display.Enable", true));
            this.chkEnable.Location = new System.Drawing.Point(311, 765);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 58;
            this.chkEnable.Tag = "Enable,0,Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // dataSetDF16Replies
            // 
            this.dataSetDF16Replies.DataSetName = "NewDataSet";
            this.dataSetDF16Replies.Tables.AddRange(new System.Data.DataTable[] {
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
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn4});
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
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "TxId";
            this.dataColumn4.DefaultValue = "Gen E";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn7,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn6});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Enable";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "MV";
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
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "TxId";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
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
            // numStop
            // 
            this.numStop.CoercionInterval = 0.1D;
            this.numStop.CoercionIntervalBase = 0.1D;
            this.numStop.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStop.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetDF16Replies, "Display.StopTime", true));
            this.numStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStop.Location = new System.Drawing.Point(265, 764);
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
            this.numStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetDF16Replies, "Display.StartTime", true));
            this.numStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStart.Location = new System.Drawing.Point(222, 764);
            this.numStart.Name = "numStart";
            this.numStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numStart.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStart.Size = new System.Drawing.Size(37, 22);
            this.numStart.TabIndex = 56;
            this.numStart.Tag = "StartTime,0,StartTime";
            this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStart_AfterChangeValue);
            // 
            // cmdMVFields
            // 
            this.cmdMVFields.Location = new System.Drawing.Point(144, 763);
            this.cmdMVFields.Name = "cmdMVFields";
            this.cmdMVFields.Size = new System.Drawing.Size(75, 23);
            this.cmdMVFields.TabIndex = 55;
            this.cmdMVFields.Tag = "Hyperlink,DF16 Reply MV Fields Menu";
            this.cmdMVFields.Text = "MV Fields";
            this.cmdMVFields.UseVisualStyleBackColor = true;
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDF16Replies, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(74, 762);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 54;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetDF16Replies, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(4, 763);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 53;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // TPGEDF16Replies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.numStop);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.cmdMVFields);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgdDF16Replies);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEDF16Replies";
            this.Size = new System.Drawing.Size(627, 798);
            ((System.ComponentModel.ISupportInitialize)(this.dgdDF16Replies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDF16Replies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dgdDF16Replies;
        public System.Windows.Forms.CheckBox chkEnable;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStop;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStart;
        public System.Windows.Forms.Button cmdMVFields;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        public System.Data.DataSet dataSetDF16Replies;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn NInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn StopTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn MV;
        private System.Windows.Forms.DataGridViewTextBoxColumn AP;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn CRowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFType;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn CMaskID;
    }
}
