namespace AlvaLor
{
    partial class TPGEUATGUplinkAD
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdIFrame = new System.Windows.Forms.DataGridView();
            this.IFNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IFData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.dataSetUATGUplink = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.numLength = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgdIFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUATGUplink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdIFrame
            // 
            this.dgdIFrame.AllowUserToAddRows = false;
            this.dgdIFrame.AllowUserToDeleteRows = false;
            this.dgdIFrame.AllowUserToResizeColumns = false;
            this.dgdIFrame.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdIFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdIFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdIFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IFNumber,
            this.IFLength,
            this.IFType,
            this.IFData});
            this.dgdIFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdIFrame.Location = new System.Drawing.Point(0, 0);
            this.dgdIFrame.MultiSelect = false;
            this.dgdIFrame.Name = "dgdIFrame";
            this.dgdIFrame.ReadOnly = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgdIFrame.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdIFrame.RowHeadersVisible = false;
            this.dgdIFrame.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdIFrame.RowTemplate.Height = 100;
            this.dgdIFrame.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdIFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdIFrame.Size = new System.Drawing.Size(627, 798);
            this.dgdIFrame.TabIndex = 3;
            this.dgdIFrame.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgdIFrame_CellFormatting);
            this.dgdIFrame.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdIFrame_RowEnter);
            this.dgdIFrame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdIFrame_KeyDown);
            // 
            // IFNumber
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IFNumber.DefaultCellStyle = dataGridViewCellStyle3;
            this.IFNumber.FillWeight = 50F;
            this.IFNumber.HeaderText = "No.";
            this.IFNumber.Name = "IFNumber";
            this.IFNumber.ReadOnly = true;
            this.IFNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IFNumber.Width = 40;
            // 
            // IFLength
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IFLength.DefaultCellStyle = dataGridViewCellStyle4;
            this.IFLength.HeaderText = "Length";
            this.IFLength.Name = "IFLength";
            this.IFLength.ReadOnly = true;
            this.IFLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IFType
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IFType.DefaultCellStyle = dataGridViewCellStyle5;
            this.IFType.HeaderText = "Type";
            this.IFType.Name = "IFType";
            this.IFType.ReadOnly = true;
            this.IFType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IFData
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.IFData.DefaultCellStyle = dataGridViewCellStyle6;
            this.IFData.HeaderText = "Data";
            this.IFData.Name = "IFData";
            this.IFData.ReadOnly = true;
            this.IFData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IFData.Width = 383;
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetUATGUplink, "Display.Remove", true));
            this.cmdRemove.Enabled = false;
            this.cmdRemove.Location = new System.Drawing.Point(100, 770);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(95, 25);
            this.cmdRemove.TabIndex = 38;
            this.cmdRemove.Tag = "Remove,0,Remove";
            this.cmdRemove.Text = "Remove I-Frame";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.EnabledChanged += new System.EventHandler(this.cmdRemove_EnabledChanged);
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // dataSetUATGUplink
            // 
            this.dataSetUATGUplink.DataSetName = "NewDataSet";
            this.dataSetUATGUplink.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "IFNumber";
            this.dataColumn1.DataType = typeof(short);
            this.dataColumn1.DefaultValue = ((short)(0));
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Length";
            this.dataColumn5.ColumnName = "IFLength";
            this.dataColumn5.DataType = typeof(short);
            this.dataColumn5.DefaultValue = ((short)(0));
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Frame Type";
            this.dataColumn6.ColumnName = "IFType";
            this.dataColumn6.DefaultValue = "FIS-B APDU";
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Frame Data";
            this.dataColumn7.ColumnName = "IFData";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Add";
            this.dataColumn8.DefaultValue = "Add I-Frame";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Remove";
            this.dataColumn9.DefaultValue = "Remove I-Frame";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn10});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Remove";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = false;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "IFLength";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "IFType";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = false;
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "IFData";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetUATGUplink, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(3, 770);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(91, 25);
            this.cmdAdd.TabIndex = 37;
            this.cmdAdd.Tag = "Add,0,Add";
            this.cmdAdd.Text = "Add I-Frame";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // cboType
            // 
            this.cboType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetUATGUplink, "Display.IFType", true));
            this.cboType.Enabled = false;
            this.cboType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "FIS-B APDU",
            "Reserved 1",
            "Reserved 2",
            "Reserved 3",
            "Reserved 4",
            "Reserved 5",
            "Reserved 6",
            "Reserved 7",
            "Reserved 8",
            "Reserved 9",
            "Reserved 10",
            "Reserved 11",
            "Reserved 12",
            "Reserved 13",
            "Reserved 14",
            "TIS-B/ADS-R Service Status"});
            this.cboType.Location = new System.Drawing.Point(201, 773);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(58, 22);
            this.cboType.TabIndex = 39;
            this.cboType.Tag = "IFType,0,IFType";
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            this.cboType.EnabledChanged += new System.EventHandler(this.cboType_EnabledChanged);
            // 
            // txtData
            // 
            this.txtData.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetUATGUplink, "Display.IFData", true));
            this.txtData.Enabled = false;
            this.txtData.Location = new System.Drawing.Point(265, 773);
            this.txtData.MaxLength = 34;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(65, 22);
            this.txtData.TabIndex = 40;
            this.txtData.Tag = "IFData,0,IFData";
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtData.EnabledChanged += new System.EventHandler(this.txtData_EnabledChanged);
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            this.txtData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtData_KeyPress);
            this.txtData.Validated += new System.EventHandler(this.txtData_Validated);
            // 
            // numLength
            // 
            this.numLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetUATGUplink, "Display.IFLength", true));
            this.numLength.Enabled = false;
            this.numLength.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLength.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLength.Location = new System.Drawing.Point(336, 773);
            this.numLength.Name = "numLength";
            this.numLength.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLength.Range = new NationalInstruments.UI.Range(0D, 422D);
            this.numLength.Size = new System.Drawing.Size(53, 22);
            this.numLength.TabIndex = 42;
            this.numLength.Tag = "IFLength,0,IFLength";
            this.numLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLength.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLength_AfterChangeValue);
            this.numLength.EnabledChanged += new System.EventHandler(this.numLength_EnabledChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            // 
            // TPGEUATGUplinkAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numLength);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgdIFrame);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEUATGUplinkAD";
            this.Size = new System.Drawing.Size(627, 798);
            ((System.ComponentModel.ISupportInitialize)(this.dgdIFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUATGUplink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dgdIFrame;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        public System.Windows.Forms.ComboBox cboType;
        public System.Windows.Forms.TextBox txtData;
        public System.Data.DataSet dataSetUATGUplink;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn10;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFType;
        private System.Windows.Forms.DataGridViewTextBoxColumn IFData;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
