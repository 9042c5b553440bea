#pragma warning disable 1591

namespace AlvaLor
{
    partial class TPGEUATPFrame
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdPFrame = new System.Windows.Forms.DataGridView();
            this.MNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PFTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PFTLC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPayLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetUATPFrame = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cboPFTC = new System.Windows.Forms.ComboBox();
            this.cboPFTLC = new System.Windows.Forms.ComboBox();
            this.cmdFrameFields = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgdPFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUATPFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdPFrame
            // 
            this.dgdPFrame.AllowUserToAddRows = false;
            this.dgdPFrame.AllowUserToDeleteRows = false;
            this.dgdPFrame.AllowUserToResizeColumns = false;
            this.dgdPFrame.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdPFrame.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdPFrame.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdPFrame.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MNumber,
            this.PFTC,
            this.PFTLC,
            this.SPayLoad,
            this.Frame,
            this.MaskID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdPFrame.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdPFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdPFrame.Location = new System.Drawing.Point(0, 0);
            this.dgdPFrame.MultiSelect = false;
            this.dgdPFrame.Name = "dgdPFrame";
            this.dgdPFrame.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdPFrame.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdPFrame.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdPFrame.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgdPFrame.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgdPFrame.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdPFrame.RowTemplate.Height = 60;
            this.dgdPFrame.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdPFrame.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdPFrame.Size = new System.Drawing.Size(629, 800);
            this.dgdPFrame.TabIndex = 4;
            this.dgdPFrame.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdPFrame_CellDoubleClick);
            this.dgdPFrame.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdPFrame_RowEnter);
            // 
            // MNumber
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.MNumber.FillWeight = 50F;
            this.MNumber.HeaderText = "No.";
            this.MNumber.Name = "MNumber";
            this.MNumber.ReadOnly = true;
            this.MNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MNumber.Visible = false;
            this.MNumber.Width = 40;
            // 
            // PFTC
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PFTC.DefaultCellStyle = dataGridViewCellStyle6;
            this.PFTC.HeaderText = "Type";
            this.PFTC.Name = "PFTC";
            this.PFTC.ReadOnly = true;
            this.PFTC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PFTC.Width = 150;
            // 
            // PFTLC
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PFTLC.DefaultCellStyle = dataGridViewCellStyle7;
            this.PFTLC.HeaderText = "Length (bytes)";
            this.PFTLC.Name = "PFTLC";
            this.PFTLC.ReadOnly = true;
            this.PFTLC.Width = 120;
            // 
            // SPayLoad
            // 
            this.SPayLoad.HeaderText = "SPFrame";
            this.SPayLoad.Name = "SPayLoad";
            this.SPayLoad.ReadOnly = true;
            this.SPayLoad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPayLoad.Visible = false;
            // 
            // Frame
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Frame.DefaultCellStyle = dataGridViewCellStyle8;
            this.Frame.HeaderText = "Payload Frame";
            this.Frame.Name = "Frame";
            this.Frame.ReadOnly = true;
            this.Frame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Frame.Width = 355;
            // 
            // MaskID
            // 
            this.MaskID.HeaderText = "MaskID";
            this.MaskID.Name = "MaskID";
            this.MaskID.ReadOnly = true;
            this.MaskID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MaskID.Visible = false;
            // 
            // dataSetUATPFrame
            // 
            this.dataSetUATPFrame.DataSetName = "NewDataSet";
            this.dataSetUATPFrame.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn4,
            this.dataColumn5});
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
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Payload Frame Type Code";
            this.dataColumn4.ColumnName = "PFTC";
            this.dataColumn4.DefaultValue = "Invalid";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Payload Frame Type Length Code";
            this.dataColumn5.ColumnName = "PFTLC";
            this.dataColumn5.DefaultValue = "Invalid";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn17,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Add";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "Remove";
            this.dataColumn17.DataType = typeof(bool);
            this.dataColumn17.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "PFTC";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "PFTLC";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "PFrameDetails";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = false;
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetUATPFrame, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(383, 772);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 68;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetUATPFrame, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(453, 772);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 69;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cboPFTC
            // 
            this.cboPFTC.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetUATPFrame, "Display.PFTC", true));
            this.cboPFTC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cboPFTC.FormattingEnabled = true;
            this.cboPFTC.ItemHeight = 14;
            this.cboPFTC.Items.AddRange(new object[] {
            "Invalid",
            "UAS/RPAS Contingency",
            "ADS-B WX PIREP",
            "Reserved (PFTC=2)",
            "Reserved (PFTC=3)",
            "Reserved (PFTC=4)",
            "Reserved (PFTC=5)",
            "Reserved (PFTC=6)",
            "Reserved (PFTC=7)",
            "Reserved (PFTC=8)",
            "Reserved (PFTC=9)",
            "Reserved (PFTC=10)",
            "Reserved (PFTC=11)",
            "Reserved (PFTC=12)",
            "Reserved (PFTC=13)",
            "Reserved (PFTC=14)",
            "Reserved (PFTC=15)"});
            this.cboPFTC.Location = new System.Drawing.Point(270, 775);
            this.cboPFTC.Name = "cboPFTC";
            this.cboPFTC.Size = new System.Drawing.Size(34, 22);
            this.cboPFTC.TabIndex = 70;
            this.cboPFTC.Tag = "PFTC,1,PFTC";
            this.cboPFTC.SelectedIndexChanged += new System.EventHandler(this.cboPFTC_SelectedIndexChanged);
            // 
            // cboPFTLC
            // 
            this.cboPFTLC.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetUATPFrame, "Display.PFTLC", true));
            this.cboPFTLC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cboPFTLC.FormattingEnabled = true;
            this.cboPFTLC.ItemHeight = 14;
            this.cboPFTLC.Items.AddRange(new object[] {
            "Invalid",
            "2",
            "4",
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "29"});
            this.cboPFTLC.Location = new System.Drawing.Point(310, 775);
            this.cboPFTLC.Name = "cboPFTLC";
            this.cboPFTLC.Size = new System.Drawing.Size(34, 22);
            this.cboPFTLC.TabIndex = 71;
            this.cboPFTLC.Tag = "PFTLC,1,PFTLC";
            this.cboPFTLC.SelectedIndexChanged += new System.EventHandler(this.cboPFTLC_SelectedIndexChanged);
            // 
            // cmdFrameFields
            // 
            this.cmdFrameFields.Location = new System.Drawing.Point(125, 772);
            this.cmdFrameFields.Name = "cmdFrameFields";
            this.cmdFrameFields.Size = new System.Drawing.Size(113, 23);
            this.cmdFrameFields.TabIndex = 72;
            this.cmdFrameFields.Tag = "Hyperlink,UAT Payload Frame Fields Menu";
            this.cmdFrameFields.Text = "Payload Frame Fields";
            this.cmdFrameFields.UseVisualStyleBackColor = true;
            // 
            // TPGEUATPFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdFrameFields);
            this.Controls.Add(this.cboPFTLC);
            this.Controls.Add(this.cboPFTC);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgdPFrame);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGEUATPFrame";
            this.Size = new System.Drawing.Size(629, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdPFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUATPFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dgdPFrame;
        
        public System.Data.DataSet dataSetUATPFrame;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn17;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdRemove;
        public System.Windows.Forms.ComboBox cboPFTC;
        public System.Windows.Forms.ComboBox cboPFTLC;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn MNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn PFTC;
        private System.Windows.Forms.DataGridViewTextBoxColumn PFTLC;
        private System.Windows.Forms.DataGridViewTextBoxColumn SPayLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frame;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaskID;
        public System.Windows.Forms.Button cmdFrameFields;
        private System.Data.DataColumn dataColumn8;
    }
}
#pragma warning restore 1591
