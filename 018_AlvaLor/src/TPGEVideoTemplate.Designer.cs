namespace AlvaLor
{
    partial class TPGEVideoTemplate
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitVideoMain = new System.Windows.Forms.SplitContainer();
            this.dgdVideoPulse = new System.Windows.Forms.DataGridView();
            this.Pulse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAmplitude = new System.Windows.Forms.TextBox();
            this.chkHexBinFormat = new System.Windows.Forms.CheckBox();
            this.dataSetVideoTemplate = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.numPPosition = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numPWidth = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.txtVideo = new System.Windows.Forms.TextBox();
            this.splitVideoMain.Panel1.SuspendLayout();
            this.splitVideoMain.Panel2.SuspendLayout();
            this.splitVideoMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdVideoPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVideoTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // splitVideoMain
            // 
            this.splitVideoMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitVideoMain.Location = new System.Drawing.Point(0, 0);
            this.splitVideoMain.Name = "splitVideoMain";
            this.splitVideoMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitVideoMain.Panel1
            // 
            this.splitVideoMain.Panel1.Controls.Add(this.dgdVideoPulse);
            // 
            // splitVideoMain.Panel2
            // 
            this.splitVideoMain.Panel2.Controls.Add(this.txtAmplitude);
            this.splitVideoMain.Panel2.Controls.Add(this.chkHexBinFormat);
            this.splitVideoMain.Panel2.Controls.Add(this.numPPosition);
            this.splitVideoMain.Panel2.Controls.Add(this.numPWidth);
            this.splitVideoMain.Panel2.Controls.Add(this.cmdRemove);
            this.splitVideoMain.Panel2.Controls.Add(this.cmdAdd);
            this.splitVideoMain.Panel2.Controls.Add(this.txtVideo);
            this.splitVideoMain.Size = new System.Drawing.Size(629, 700);
            this.splitVideoMain.SplitterDistance = 368;
            this.splitVideoMain.SplitterWidth = 2;
            this.splitVideoMain.TabIndex = 0;
            // 
            // dgdVideoPulse
            // 
            this.dgdVideoPulse.AllowUserToAddRows = false;
            this.dgdVideoPulse.AllowUserToDeleteRows = false;
            this.dgdVideoPulse.AllowUserToResizeColumns = false;
            this.dgdVideoPulse.AllowUserToResizeRows = false;
            this.dgdVideoPulse.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdVideoPulse.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdVideoPulse.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgdVideoPulse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdVideoPulse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pulse,
            this.Position,
            this.PWidth});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdVideoPulse.DefaultCellStyle = defaultCellStyle;
            this.dgdVideoPulse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdVideoPulse.Location = new System.Drawing.Point(0, 0);
            this.dgdVideoPulse.MultiSelect = false;
            this.dgdVideoPulse.Name = "dgdVideoPulse";
            this.dgdVideoPulse.ReadOnly = true;
            this.dgdVideoPulse.RowHeadersVisible = false;
            this.dgdVideoPulse.RowTemplate.Height = 40;
            this.dgdVideoPulse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdVideoPulse.Size = new System.Drawing.Size(629, 368);
            this.dgdVideoPulse.TabIndex = 0;
            this.dgdVideoPulse.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdVideoPulse_RowEnter);
            this.dgdVideoPulse.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdVideoPulse_CellDoubleClick);
            // 
            // Pulse
            // 
            this.Pulse.HeaderText = "Pulse";
            this.Pulse.Name = "Pulse";
            this.Pulse.ReadOnly = true;
            this.Pulse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Position
            // 
            this.Position.HeaderText = "Position (nsecs)";
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            this.Position.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PWidth
            // 
            this.PWidth.HeaderText = "Width (nsecs)";
            this.PWidth.Name = "PWidth";
            this.PWidth.ReadOnly = true;
            this.PWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtAmplitude
            // 
            this.txtAmplitude.Location = new System.Drawing.Point(342, 303);
            this.txtAmplitude.Name = "txtAmplitude";
            this.txtAmplitude.Size = new System.Drawing.Size(100, 22);
            this.txtAmplitude.TabIndex = 6;
            this.txtAmplitude.TextChanged += new System.EventHandler(this.txtAmplitude_TextChanged);
            // 
            // chkHexBinFormat
            // 
            this.chkHexBinFormat.AutoSize = true;
            this.chkHexBinFormat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHexBinFormat.Location = new System.Drawing.Point(243, 307);
            this.chkHexBinFormat.Name = "chkHexBinFormat";
            this.chkHexBinFormat.Size = new System.Drawing.Size(93, 18);
            this.chkHexBinFormat.TabIndex = 5;
            this.chkHexBinFormat.Tag = "HexFormat,0,HexFormat";
            this.chkHexBinFormat.Text = "Hexadecimal";
            this.chkHexBinFormat.UseVisualStyleBackColor = true;
            this.chkHexBinFormat.CheckedChanged += new System.EventHandler(this.chkHexBinFormat_CheckedChanged);
            // 
            // dataSetVideoTemplate
            // 
            this.dataSetVideoTemplate.DataSetName = "NewDataSet";
            this.dataSetVideoTemplate.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "VideoTemplate";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Add";
            this.dataColumn5.DefaultValue = "Add";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Remove";
            this.dataColumn6.DefaultValue = "Remove";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "PWidth";
            this.dataColumn7.DataType = typeof(int);
            this.dataColumn7.DefaultValue = 0;
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "PPosition";
            this.dataColumn8.DataType = typeof(int);
            this.dataColumn8.DefaultValue = 0;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Period";
            this.dataColumn12.DataType = typeof(double);
            this.dataColumn12.DefaultValue = 50;
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "PWidthMin";
            this.dataColumn13.DataType = typeof(double);
            this.dataColumn13.DefaultValue = 0;
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "PWidthMax";
            this.dataColumn14.DataType = typeof(double);
            this.dataColumn14.DefaultValue = 102400;
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "PPositionMin";
            this.dataColumn15.DataType = typeof(double);
            this.dataColumn15.DefaultValue = 0;
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "PPositionMax";
            this.dataColumn16.DataType = typeof(double);
            this.dataColumn16.DefaultValue = 102400;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "HexFormat";
            this.dataColumn17.DataType = typeof(bool);
            this.dataColumn17.DefaultValue = false;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable2.TableName = "Pulses";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Pulse";
            this.dataColumn2.DefaultValue = "P1";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Width";
            this.dataColumn3.DataType = typeof(short);
            this.dataColumn3.DefaultValue = ((short)(0));
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Position";
            this.dataColumn4.DataType = typeof(short);
            this.dataColumn4.DefaultValue = ((short)(0));
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn18});
            this.dataTable3.TableName = "Enable";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Remove";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = false;
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "PWidth";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "PPosition";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = false;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "VAmplitude";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = false;
            // 
            // numPPosition
            // 
            this.numPPosition.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPPosition.Location = new System.Drawing.Point(204, 304);
            this.numPPosition.Name = "numPPosition";
            this.numPPosition.Size = new System.Drawing.Size(33, 22);
            this.numPPosition.TabIndex = 4;
            this.numPPosition.Tag = "PPosition,0,PPosition";
            this.numPPosition.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPPosition_AfterChangeValue);
            // 
            // numPWidth
            // 
            this.numPWidth.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPWidth.Location = new System.Drawing.Point(165, 304);
            this.numPWidth.Name = "numPWidth";
            this.numPWidth.Size = new System.Drawing.Size(33, 22);
            this.numPWidth.TabIndex = 3;
            this.numPWidth.Tag = "PWidth,0,PWidth";
            this.numPWidth.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPWidth_AfterChangeValue);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Location = new System.Drawing.Point(84, 304);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 2;
            this.cmdRemove.Text = "Remove Pulse";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(3, 304);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 1;
            this.cmdAdd.Text = "Add Pulse";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // txtVideo
            // 
            this.txtVideo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVideo.Location = new System.Drawing.Point(0, 0);
            this.txtVideo.Multiline = true;
            this.txtVideo.Name = "txtVideo";
            this.txtVideo.ReadOnly = true;
            this.txtVideo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtVideo.Size = new System.Drawing.Size(629, 330);
            this.txtVideo.TabIndex = 0;
            this.txtVideo.TextChanged += new System.EventHandler(this.txtVideo_TextChanged);
            // 
            // TPGEVideoTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitVideoMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEVideoTemplate";
            this.Size = new System.Drawing.Size(629, 700);
            this.splitVideoMain.Panel1.ResumeLayout(false);
            this.splitVideoMain.Panel2.ResumeLayout(false);
            this.splitVideoMain.Panel2.PerformLayout();
            this.splitVideoMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdVideoPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVideoTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            this.chkHexBinFormat.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetVideoTemplate, "Display.HexFormat", true));
            this.numPPosition.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVideoTemplate, "Display.PPosition", true));
            this.numPWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVideoTemplate, "Display.PWidth", true));
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetVideoTemplate, "Display.Remove", true));
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetVideoTemplate, "Display.Add", true));
            ((System.ComponentModel.ISupportInitialize)(this.numPPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitVideoMain;
        public System.Data.DataSet dataSetVideoTemplate;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        public System.Windows.Forms.DataGridView dgdVideoPulse;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPWidth;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pulse;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn PWidth;
        public System.Windows.Forms.TextBox txtVideo;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        public System.Windows.Forms.CheckBox chkHexBinFormat;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        public System.Windows.Forms.TextBox txtAmplitude;
    }
}
