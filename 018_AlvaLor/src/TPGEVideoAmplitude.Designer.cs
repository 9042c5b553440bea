namespace AlvaLor
{
    partial class TPGEVideoAmplitude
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdVideoAmplitude = new System.Windows.Forms.DataGridView();
            this.DataBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amplitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetVideoAmplitude = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.cmdSelectAll = new System.Windows.Forms.Button();
            this.cboAmplitude = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdVideoAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVideoAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdVideoAmplitude
            // 
            this.dgdVideoAmplitude.AllowUserToAddRows = false;
            this.dgdVideoAmplitude.AllowUserToDeleteRows = false;
            this.dgdVideoAmplitude.AllowUserToResizeColumns = false;
            this.dgdVideoAmplitude.AllowUserToResizeRows = false;
            this.dgdVideoAmplitude.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdVideoAmplitude.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdVideoAmplitude.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdVideoAmplitude.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdVideoAmplitude.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataBit,
            this.Amplitude});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdVideoAmplitude.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdVideoAmplitude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdVideoAmplitude.Location = new System.Drawing.Point(0, 0);
            this.dgdVideoAmplitude.Name = "dgdVideoAmplitude";
            this.dgdVideoAmplitude.ReadOnly = true;
            this.dgdVideoAmplitude.RowHeadersVisible = false;
            this.dgdVideoAmplitude.RowTemplate.Height = 40;
            this.dgdVideoAmplitude.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdVideoAmplitude.Size = new System.Drawing.Size(627, 698);
            this.dgdVideoAmplitude.TabIndex = 1;
            this.dgdVideoAmplitude.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdVideoAmplitude_RowEnter);
            // 
            // DataBit
            // 
            this.DataBit.HeaderText = "Data Bit";
            this.DataBit.Name = "DataBit";
            this.DataBit.ReadOnly = true;
            this.DataBit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Amplitude
            // 
            this.Amplitude.HeaderText = "Amplitude (dB)";
            this.Amplitude.Name = "Amplitude";
            this.Amplitude.ReadOnly = true;
            this.Amplitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataSetVideoAmplitude
            // 
            this.dataSetVideoAmplitude.DataSetName = "NewDataSet";
            this.dataSetVideoAmplitude.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn5});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "SelectAll";
            this.dataColumn1.DefaultValue = "Select All";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Amplitude";
            this.dataColumn5.DefaultValue = "+0 dB";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3});
            this.dataTable2.TableName = "DataBit";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Data Bit";
            this.dataColumn2.DataType = typeof(byte);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Amplitude";
            this.dataColumn3.DefaultValue = "+0 dB";
            // 
            // cmdSelectAll
            // 
            this.cmdSelectAll.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetVideoAmplitude, "Display.SelectAll", true));
            this.cmdSelectAll.Location = new System.Drawing.Point(3, 672);
            this.cmdSelectAll.Name = "cmdSelectAll";
            this.cmdSelectAll.Size = new System.Drawing.Size(75, 23);
            this.cmdSelectAll.TabIndex = 2;
            this.cmdSelectAll.Text = "Select All";
            this.cmdSelectAll.UseVisualStyleBackColor = true;
            this.cmdSelectAll.TextChanged += new System.EventHandler(this.cmdSelectAll_TextChanged);
            // 
            // cboAmplitude
            // 
            this.cboAmplitude.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetVideoAmplitude, "Display.Amplitude", true));
            this.cboAmplitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAmplitude.FormattingEnabled = true;
            this.cboAmplitude.Items.AddRange(new object[] {
            "+0 dB",
            "+1 dB",
            "+2 dB",
            "+3 dB",
            "-4 dB",
            "-3 dB",
            "-2 dB",
            "-1 dB"});
            this.cboAmplitude.Location = new System.Drawing.Point(97, 672);
            this.cboAmplitude.Name = "cboAmplitude";
            this.cboAmplitude.Size = new System.Drawing.Size(37, 22);
            this.cboAmplitude.TabIndex = 89;
            this.cboAmplitude.Tag = "Amplitude,0,Amplitude";
            this.cboAmplitude.SelectedIndexChanged += new System.EventHandler(this.cboAmplitude_SelectedIndexChanged);
            // 
            // TPGEVideoAmplitude
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cboAmplitude);
            this.Controls.Add(this.cmdSelectAll);
            this.Controls.Add(this.dgdVideoAmplitude);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEVideoAmplitude";
            this.Size = new System.Drawing.Size(627, 698);
            ((System.ComponentModel.ISupportInitialize)(this.dgdVideoAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVideoAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.DataGridView dgdVideoAmplitude;
        private System.Windows.Forms.Button cmdSelectAll;
        public System.Data.DataSet dataSetVideoAmplitude;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        public System.Windows.Forms.ComboBox cboAmplitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amplitude;
    }
}
