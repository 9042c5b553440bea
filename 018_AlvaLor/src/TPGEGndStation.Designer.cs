namespace AlvaLor
{
    partial class TPGEGndStation
    {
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
            this.numGndStation2 = new System.Windows.Forms.NumericUpDown();
            this.dataSetGndStation = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn25 = new System.Data.DataColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.numStop = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblSecs = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.numStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.numMaxNumber = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.txtMSAA = new System.Windows.Forms.TextBox();
            this.lblModeSAddress = new System.Windows.Forms.Label();
            this.numAA = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cboMasks = new System.Windows.Forms.ComboBox();
            this.lblInterrogation = new System.Windows.Forms.Label();
            this.numGndStation = new NationalInstruments.UI.WindowsForms.NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.numGndStation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetGndStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGndStation)).BeginInit();
            this.SuspendLayout();
            // 
            // numGndStation2
            // 
            this.numGndStation2.Enabled = false;
            this.numGndStation2.Location = new System.Drawing.Point(158, 49);
            this.numGndStation2.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numGndStation2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGndStation2.Name = "numGndStation2";
            this.numGndStation2.Size = new System.Drawing.Size(187, 22);
            this.numGndStation2.TabIndex = 125;
            this.numGndStation2.Tag = "GndNumber,0,GndNumber";
            this.numGndStation2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numGndStation2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGndStation2.Visible = false;
            this.numGndStation2.ValueChanged += new System.EventHandler(this.numGndStation_ValueChanged);
            // 
            // dataSetGndStation
            // 
            this.dataSetGndStation.DataSetName = "NewDataSet";
            this.dataSetGndStation.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn4,
            this.dataColumn23});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Enable";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = true;
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Starting at (sec)";
            this.dataColumn8.ColumnName = "StartTime";
            this.dataColumn8.DataType = typeof(double);
            this.dataColumn8.DefaultValue = 0D;
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Stopping at (sec)";
            this.dataColumn9.ColumnName = "StopTime";
            this.dataColumn9.DataType = typeof(double);
            this.dataColumn9.DefaultValue = 6550D;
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
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Ground Station";
            this.dataColumn1.ColumnName = "GndNumber";
            this.dataColumn1.DataType = typeof(short);
            this.dataColumn1.DefaultValue = ((short)(1));
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Max Number";
            this.dataColumn2.ColumnName = "MaxNumber";
            this.dataColumn2.DataType = typeof(short);
            this.dataColumn2.DefaultValue = ((short)(0));
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Mode S Address";
            this.dataColumn4.ColumnName = "AA";
            this.dataColumn4.DataType = typeof(int);
            this.dataColumn4.DefaultValue = 0;
            // 
            // dataColumn23
            // 
            this.dataColumn23.Caption = "Interrogation Name";
            this.dataColumn23.ColumnName = "IMaskName";
            this.dataColumn23.DefaultValue = "UF4";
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
            this.dataColumn13});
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
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "AA";
            this.dataColumn13.DataType = typeof(bool);
            this.dataColumn13.DefaultValue = false;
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
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn25});
            this.dataTable4.TableName = "Visible";
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "AA";
            this.dataColumn25.DataType = typeof(bool);
            this.dataColumn25.DefaultValue = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(573, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.TabIndex = 111;
            this.label1.Text = "secs";
            // 
            // lblStop
            // 
            this.lblStop.AutoSize = true;
            this.lblStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStop.Location = new System.Drawing.Point(344, 121);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(79, 14);
            this.lblStop.TabIndex = 110;
            this.lblStop.Text = "Stopping at :";
            // 
            // numStop
            // 
            this.numStop.CoercionInterval = 0.1D;
            this.numStop.CoercionIntervalBase = 0.1D;
            this.numStop.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStop.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetGndStation, "Display.StopTime", true));
            this.numStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStop.Location = new System.Drawing.Point(429, 117);
            this.numStop.Name = "numStop";
            this.numStop.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueAndNotify;
            this.numStop.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStop.Size = new System.Drawing.Size(140, 22);
            this.numStop.TabIndex = 5;
            this.numStop.Tag = "StopTime,0,StopTime";
            this.numStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStop.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStop_AfterChangeValue);
            // 
            // lblSecs
            // 
            this.lblSecs.AutoSize = true;
            this.lblSecs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecs.Location = new System.Drawing.Point(302, 121);
            this.lblSecs.Name = "lblSecs";
            this.lblSecs.Size = new System.Drawing.Size(30, 14);
            this.lblSecs.TabIndex = 108;
            this.lblSecs.Text = "secs";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.Location = new System.Drawing.Point(33, 121);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(73, 14);
            this.lblStart.TabIndex = 107;
            this.lblStart.Text = "Starting at :";
            // 
            // numStart
            // 
            this.numStart.CoercionInterval = 0.1D;
            this.numStart.CoercionIntervalBase = 0.1D;
            this.numStart.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetGndStation, "Display.StartTime", true));
            this.numStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStart.Location = new System.Drawing.Point(158, 117);
            this.numStart.Name = "numStart";
            this.numStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueAndNotify;
            this.numStart.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStart.Size = new System.Drawing.Size(140, 22);
            this.numStart.TabIndex = 4;
            this.numStart.Tag = "StartTime,0,StartTime";
            this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStart_AfterChangeValue);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetGndStation, "Display.Enable", true));
            this.chkEnable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnable.Location = new System.Drawing.Point(362, 52);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(62, 18);
            this.chkEnable.TabIndex = 2;
            this.chkEnable.Tag = "Enable,0,Enable";
            this.chkEnable.Text = "Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumber.Location = new System.Drawing.Point(33, 53);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(98, 14);
            this.lblNumber.TabIndex = 104;
            this.lblNumber.Text = "Ground Station :";
            // 
            // numMaxNumber
            // 
            this.numMaxNumber.BackColor = System.Drawing.SystemColors.Control;
            this.numMaxNumber.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetGndStation, "Display.MaxNumber", true));
            this.numMaxNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numMaxNumber.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMaxNumber.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.numMaxNumber.Location = new System.Drawing.Point(3, 771);
            this.numMaxNumber.Name = "numMaxNumber";
            this.numMaxNumber.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueAndNotify;
            this.numMaxNumber.Range = new NationalInstruments.UI.Range(1D, 400D);
            this.numMaxNumber.Size = new System.Drawing.Size(44, 22);
            this.numMaxNumber.TabIndex = 0;
            this.numMaxNumber.Tag = "MaxNumber,0,MaxNumber";
            this.numMaxNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMaxNumber.Value = 1D;
            this.numMaxNumber.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMaxNumber_AfterChangeValue);
            // 
            // txtMSAA
            // 
            this.txtMSAA.BackColor = System.Drawing.SystemColors.Window;
            this.txtMSAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMSAA.Location = new System.Drawing.Point(228, 771);
            this.txtMSAA.MaxLength = 6;
            this.txtMSAA.Name = "txtMSAA";
            this.txtMSAA.Size = new System.Drawing.Size(77, 22);
            this.txtMSAA.TabIndex = 3;
            this.txtMSAA.TabStop = false;
            this.txtMSAA.Visible = false;
            // 
            // lblModeSAddress
            // 
            this.lblModeSAddress.AutoSize = true;
            this.lblModeSAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeSAddress.Location = new System.Drawing.Point(57, 775);
            this.lblModeSAddress.Name = "lblModeSAddress";
            this.lblModeSAddress.Size = new System.Drawing.Size(103, 14);
            this.lblModeSAddress.TabIndex = 122;
            this.lblModeSAddress.Text = "Mode S Address :";
            // 
            // numAA
            // 
            this.numAA.BackColor = System.Drawing.SystemColors.Control;
            this.numAA.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetGndStation, "Display.AA", true));
            this.numAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true);
            this.numAA.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(0));
            this.numAA.Location = new System.Drawing.Point(165, 771);
            this.numAA.Name = "numAA";
            this.numAA.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueAndNotify;
            this.numAA.Range = new NationalInstruments.UI.Range(0D, 16777215D);
            this.numAA.Size = new System.Drawing.Size(81, 22);
            this.numAA.TabIndex = 2;
            this.numAA.TabStop = false;
            this.numAA.Tag = "AA,0,AA";
            this.numAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAA_AfterChangeValue);
            //
            // cboMasks
            //
            this.cboMasks.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetGndStation, "Display.IMaskName", true));
            this.cboMasks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMasks.FormattingEnabled = true;
            this.cboMasks.ItemHeight = 14;
            this.cboMasks.Location = new System.Drawing.Point(158, 83);
            this.cboMasks.Name = "cboMasks";
            this.cboMasks.Size = new System.Drawing.Size(188, 22);
            this.cboMasks.TabIndex = 3;
            this.cboMasks.Tag = "IMaskName,0,IMaskName";
            this.cboMasks.SelectedIndexChanged += new System.EventHandler(this.cboMasks_SelectedIndexChanged);
            this.cboMasks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblInterrogation
            // 
            this.lblInterrogation.AutoSize = true;
            this.lblInterrogation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInterrogation.Location = new System.Drawing.Point(33, 86);
            this.lblInterrogation.Name = "lblInterrogation";
            this.lblInterrogation.Size = new System.Drawing.Size(122, 14);
            this.lblInterrogation.TabIndex = 124;
            this.lblInterrogation.Text = "Interrogation Name :";
            // 
            // numGndStation
            // 
            this.numGndStation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetGndStation, "Display.GndNumber", true));
            this.numGndStation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numGndStation.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numGndStation.Location = new System.Drawing.Point(158, 49);
            this.numGndStation.Name = "numGndStation";
            this.numGndStation.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValueAndNotify;
            this.numGndStation.Range = new NationalInstruments.UI.Range(1D, 400D);
            this.numGndStation.Size = new System.Drawing.Size(187, 22);
            this.numGndStation.TabIndex = 1;
            this.numGndStation.Tag = "GndNumber,0,GndNumber";
            this.numGndStation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numGndStation.Value = 1D;
            this.numGndStation.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numGndStation_AfterChangeValue);

            // 
            // TPGEGndStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numGndStation);
            this.Controls.Add(this.lblInterrogation);
            this.Controls.Add(this.cboMasks);
            this.Controls.Add(this.txtMSAA);
            this.Controls.Add(this.lblModeSAddress);
            this.Controls.Add(this.numAA);
            this.Controls.Add(this.numMaxNumber);
            this.Controls.Add(this.numGndStation2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.numStop);
            this.Controls.Add(this.lblSecs);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.lblNumber);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEGndStation";
            this.Size = new System.Drawing.Size(623, 794);
            ((System.ComponentModel.ISupportInitialize)(this.numGndStation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetGndStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            this.numGndStation2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetGndStation, "Display.GndNumber", true));
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGndStation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.NumericUpDown numGndStation2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStop;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStop;
        private System.Windows.Forms.Label lblSecs;
        private System.Windows.Forms.Label lblStart;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStart;
        private System.Windows.Forms.Label lblNumber;
        public System.Data.DataSet dataSetGndStation;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn1;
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
        private System.Data.DataColumn dataColumn2;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMaxNumber;
        public System.Windows.Forms.CheckBox chkEnable;
        public System.Windows.Forms.TextBox txtMSAA;
        private System.Windows.Forms.Label lblModeSAddress;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAA;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn13;
        public System.Windows.Forms.ComboBox cboMasks;
        private System.Data.DataColumn dataColumn23;
        private System.Windows.Forms.Label lblInterrogation;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn25;
        public NationalInstruments.UI.WindowsForms.NumericEdit numGndStation;

    }
}
