namespace AlvaLor
{
    partial class TPGEModeSSquitter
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitSquitter = new System.Windows.Forms.SplitContainer();
            this.cmdMEFields = new System.Windows.Forms.Button();
            this.numAFCA = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dataSetModeSSquitter = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.numDF = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dgdSquitter = new System.Windows.Forms.DataGridView();
            this.dgdExtended = new System.Windows.Forms.DataGridView();
            this.BDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ERowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EFType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EFSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.NameSquitter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitSquitter.Panel1.SuspendLayout();
            this.splitSquitter.Panel2.SuspendLayout();
            this.splitSquitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAFCA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModeSSquitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdSquitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdExtended)).BeginInit();
            this.SuspendLayout();
            // 
            // splitSquitter
            // 
            this.splitSquitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSquitter.Location = new System.Drawing.Point(0, 0);
            this.splitSquitter.Name = "splitSquitter";
            this.splitSquitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitSquitter.Panel1
            // 
            this.splitSquitter.Panel1.Controls.Add(this.cmdMEFields);
            this.splitSquitter.Panel1.Controls.Add(this.numAFCA);
            this.splitSquitter.Panel1.Controls.Add(this.numDF);
            this.splitSquitter.Panel1.Controls.Add(this.dgdSquitter);
            // 
            // splitSquitter.Panel2
            // 
            this.splitSquitter.Panel2.Controls.Add(this.dgdExtended);
            this.splitSquitter.Panel2Collapsed = true;
            this.splitSquitter.Size = new System.Drawing.Size(629, 800);
            this.splitSquitter.SplitterDistance = 470;
            this.splitSquitter.TabIndex = 1;
            // 
            // cmdMEFields
            // 
            this.cmdMEFields.Location = new System.Drawing.Point(110, 765);
            this.cmdMEFields.Name = "cmdMEFields";
            this.cmdMEFields.Size = new System.Drawing.Size(75, 23);
            this.cmdMEFields.TabIndex = 3;
            this.cmdMEFields.Tag = "Hyperlink,ME Fields Menu";
            this.cmdMEFields.Text = "ME Fields";
            this.cmdMEFields.UseVisualStyleBackColor = true;
            // 
            // numAFCA
            // 
            this.numAFCA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numAFCA.Location = new System.Drawing.Point(55, 764);
            this.numAFCA.Name = "numAFCA";
            this.numAFCA.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAFCA.Range = new NationalInstruments.UI.Range(0D, 7D);
            this.numAFCA.Size = new System.Drawing.Size(38, 22);
            this.numAFCA.TabIndex = 2;
            this.numAFCA.Tag = "AFCA,0,AFCA";
            this.numAFCA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAFCA_AfterChangeValue);
            // 
            // dataSetModeSSquitter
            // 
            this.dataSetModeSSquitter.DataSetName = "NewDataSet";
            this.dataSetModeSSquitter.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "DF";
            this.dataColumn1.DataType = typeof(short);
            this.dataColumn1.DefaultValue = ((short)(17));
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "AFCA";
            this.dataColumn2.DataType = typeof(short);
            this.dataColumn2.DefaultValue = ((short)(0));
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "AA";
            this.dataColumn3.DataType = typeof(int);
            this.dataColumn3.DefaultValue = 0;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn4,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Extended";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = true;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "MV";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "AFCA";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "MEFields";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "BDSRegisters";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = false;
            // 
            // numDF
            // 
            this.numDF.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDF.Location = new System.Drawing.Point(11, 764);
            this.numDF.Name = "numDF";
            this.numDF.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDF.Range = new NationalInstruments.UI.Range(17D, 19D);
            this.numDF.Size = new System.Drawing.Size(38, 22);
            this.numDF.TabIndex = 0;
            this.numDF.Tag = "DF,0,DF";
            this.numDF.Value = 17D;
            this.numDF.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDF_AfterChangeValue);
            // 
            // dgdSquitter
            // 
            this.dgdSquitter.AllowUserToAddRows = false;
            this.dgdSquitter.AllowUserToDeleteRows = false;
            this.dgdSquitter.AllowUserToResizeColumns = false;
            this.dgdSquitter.AllowUserToResizeRows = false;
            this.dgdSquitter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdSquitter.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdSquitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdSquitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameSquitter,
            this.DF,
            this.AF,
            this.AA,
            this.ME,
            this.PI,
            this.Frame,
            this.RowID,
            this.FType,
            this.FSize,
            this.MaskID,
            this.Rate});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgdSquitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdSquitter.Location = new System.Drawing.Point(0, 0);
            this.dgdSquitter.MultiSelect = false;
            this.dgdSquitter.Name = "dgdSquitter";
            this.dgdSquitter.ReadOnly = true;
            this.dgdSquitter.RowHeadersVisible = false;
            this.dgdSquitter.RowTemplate.Height = 74;
            this.dgdSquitter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdSquitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdSquitter.Size = new System.Drawing.Size(629, 800);
            this.dgdSquitter.TabIndex = 0;
            this.dgdSquitter.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdSquitter_CellDoubleClick);
            this.dgdSquitter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdSquitter_KeyDown);
            // 
            // dgdExtended
            // 
            this.dgdExtended.AllowUserToAddRows = false;
            this.dgdExtended.AllowUserToDeleteRows = false;
            this.dgdExtended.AllowUserToResizeColumns = false;
            this.dgdExtended.AllowUserToResizeRows = false;
            this.dgdExtended.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdExtended.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdExtended.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdExtended.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BDS,
            this.BDSName,
            this.MV,
            this.AP,
            this.EFrame,
            this.ERowID,
            this.EFType,
            this.EFSize,
            this.EMaskID});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdExtended.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgdExtended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdExtended.Location = new System.Drawing.Point(0, 0);
            this.dgdExtended.MultiSelect = false;
            this.dgdExtended.Name = "dgdExtended";
            this.dgdExtended.ReadOnly = true;
            this.dgdExtended.RowHeadersVisible = false;
            this.dgdExtended.RowTemplate.Height = 50;
            this.dgdExtended.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdExtended.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdExtended.Size = new System.Drawing.Size(150, 46);
            this.dgdExtended.TabIndex = 0;
            this.dgdExtended.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExtended_CellClick);
            // 
            // BDS
            // 
            this.BDS.HeaderText = "Register Number";
            this.BDS.Name = "BDS";
            this.BDS.ReadOnly = true;
            this.BDS.Width = 125;
            // 
            // BDSName
            // 
            this.BDSName.HeaderText = "BDS Name";
            this.BDSName.Name = "BDSName";
            this.BDSName.ReadOnly = true;
            this.BDSName.Width = 190;
            // 
            // MV
            // 
            this.MV.HeaderText = "MV";
            this.MV.Name = "MV";
            this.MV.ReadOnly = true;
            this.MV.Width = 210;
            // 
            // AP
            // 
            this.AP.HeaderText = "AP";
            this.AP.Name = "AP";
            this.AP.ReadOnly = true;
            // 
            // EFrame
            // 
            this.EFrame.HeaderText = "EFrame";
            this.EFrame.Name = "EFrame";
            this.EFrame.ReadOnly = true;
            this.EFrame.Visible = false;
            // 
            // ERowID
            // 
            this.ERowID.HeaderText = "ERowID";
            this.ERowID.Name = "ERowID";
            this.ERowID.ReadOnly = true;
            this.ERowID.Visible = false;
            // 
            // EFType
            // 
            this.EFType.HeaderText = "EFType";
            this.EFType.Name = "EFType";
            this.EFType.ReadOnly = true;
            this.EFType.Visible = false;
            // 
            // EFSize
            // 
            this.EFSize.HeaderText = "EFSize";
            this.EFSize.Name = "EFSize";
            this.EFSize.ReadOnly = true;
            this.EFSize.Visible = false;
            // 
            // EMaskID
            // 
            this.EMaskID.HeaderText = "EMaskID";
            this.EMaskID.Name = "EMaskID";
            this.EMaskID.ReadOnly = true;
            this.EMaskID.Visible = false;
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Schedule";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = true;
            // 
            // NameSquitter
            // 
            this.NameSquitter.HeaderText = "Name";
            this.NameSquitter.Name = "NameSquitter";
            this.NameSquitter.ReadOnly = true;
            // 
            // DF
            // 
            this.DF.HeaderText = "DF";
            this.DF.Name = "DF";
            this.DF.ReadOnly = true;
            this.DF.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DF.Visible = false;
            // 
            // AF
            // 
            this.AF.HeaderText = "AF";
            this.AF.Name = "AF";
            this.AF.ReadOnly = true;
            this.AF.Visible = false;
            // 
            // AA
            // 
            this.AA.HeaderText = "AA";
            this.AA.Name = "AA";
            this.AA.ReadOnly = true;
            this.AA.Visible = false;
            // 
            // ME
            // 
            this.ME.HeaderText = "ME";
            this.ME.Name = "ME";
            this.ME.ReadOnly = true;
            this.ME.Visible = false;
            // 
            // PI
            // 
            this.PI.HeaderText = "PI";
            this.PI.Name = "PI";
            this.PI.ReadOnly = true;
            this.PI.Visible = false;
            // 
            // Frame
            // 
            this.Frame.HeaderText = "Frame";
            this.Frame.Name = "Frame";
            this.Frame.ReadOnly = true;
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
            // Rate
            // 
            this.Rate.HeaderText = "Rate";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.Visible = false;
            // 
            // TPGEModeSSquitter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitSquitter);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEModeSSquitter";
            this.Size = new System.Drawing.Size(629, 800);
            this.splitSquitter.Panel1.ResumeLayout(false);
            this.splitSquitter.Panel2.ResumeLayout(false);
            this.splitSquitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAFCA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetModeSSquitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.numAFCA.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSSquitter, "Display.AFCA", true));
            this.numDF.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetModeSSquitter, "Display.DF", true));
            ((System.ComponentModel.ISupportInitialize)(this.numDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdSquitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdExtended)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitSquitter;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        public System.Data.DataSet dataSetModeSSquitter;
        public System.Windows.Forms.DataGridView dgdSquitter;
        public System.Windows.Forms.DataGridView dgdExtended;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAFCA;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn BDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn BDSName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MV;
        private System.Windows.Forms.DataGridViewTextBoxColumn AP;
        private System.Windows.Forms.DataGridViewTextBoxColumn EFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn ERowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EFType;
        private System.Windows.Forms.DataGridViewTextBoxColumn EFSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMaskID;
        private System.Data.DataColumn dataColumn4;
        public System.Windows.Forms.Button cmdMEFields;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameSquitter;
        private System.Windows.Forms.DataGridViewTextBoxColumn DF;
        private System.Windows.Forms.DataGridViewTextBoxColumn AF;
        private System.Windows.Forms.DataGridViewTextBoxColumn AA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ME;
        private System.Windows.Forms.DataGridViewTextBoxColumn PI;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frame;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FType;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaskID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
    }
}
