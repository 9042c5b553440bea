namespace AlvaLor
{
    partial class TPGEVTs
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
            this.numVBlock2 = new System.Windows.Forms.NumericUpDown();
            this.dataSetVTs = new System.Data.DataSet();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.lblTrackDeg = new System.Windows.Forms.Label();
            this.lblTrack = new System.Windows.Forms.Label();
            this.numTrack = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblVerticalSpeedfetmin = new System.Windows.Forms.Label();
            this.lblVerticalSpeed = new System.Windows.Forms.Label();
            this.numVerticalSpeed = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblVelocityKnots = new System.Windows.Forms.Label();
            this.lblVelocity = new System.Windows.Forms.Label();
            this.numVelocity = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblPRdBm = new System.Windows.Forms.Label();
            this.lblPowerReply = new System.Windows.Forms.Label();
            this.numPowerReply = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblPDeg = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.numPhase = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblnmi = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.numRange = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblAfeet = new System.Windows.Forms.Label();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.numAltitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.grpACMode = new System.Windows.Forms.GroupBox();
            this.lblGilham = new System.Windows.Forms.Label();
            this.lblBinary = new System.Windows.Forms.Label();
            this.swhAC = new NationalInstruments.UI.WindowsForms.Switch();
            this.lblWS1 = new System.Windows.Forms.Label();
            this.lblModeSAddress = new System.Windows.Forms.Label();
            this.numWS1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numAA = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.numStop = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblSecs = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.numStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblReplyQuad = new System.Windows.Forms.Label();
            this.cboReplyQuad = new System.Windows.Forms.ComboBox();
            this.lblReplyAntenna = new System.Windows.Forms.Label();
            this.cboReplyAntenna = new System.Windows.Forms.ComboBox();
            this.lblTxID = new System.Windows.Forms.Label();
            this.cboTxID = new System.Windows.Forms.ComboBox();
            this.txtDataBlock = new System.Windows.Forms.TextBox();
            this.txtVideoBlock = new System.Windows.Forms.TextBox();
            this.chkReply = new System.Windows.Forms.CheckBox();
            this.numVBlock = new NationalInstruments.UI.WindowsForms.NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.numVBlock2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVTs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerticalSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPowerReply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).BeginInit();
            this.grpACMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVBlock)).BeginInit();
            this.SuspendLayout();
            // 
            // numVBlock2
            // 
            this.numVBlock2.Enabled = false;
            this.numVBlock2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVBlock2.Location = new System.Drawing.Point(149, 36);
            this.numVBlock2.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numVBlock2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVBlock2.Name = "numVBlock2";
            this.numVBlock2.Size = new System.Drawing.Size(140, 22);
            this.numVBlock2.TabIndex = 142;
            this.numVBlock2.Tag = "NBlock,1,NBlock";
            this.numVBlock2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numVBlock2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVBlock2.Visible = false;
            this.numVBlock2.ValueChanged += new System.EventHandler(this.numVBlock_ValueChanged);
            // 
            // dataSetVTs
            // 
            this.dataSetVTs.DataSetName = "NewDataSet";
            this.dataSetVTs.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable3,
            this.dataTable2});
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn1,
            this.dataColumn31,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn37,
            this.dataColumn40});
            this.dataTable3.TableName = "Enable";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "WS";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ModeSAA";
            this.dataColumn1.DataType = typeof(bool);
            this.dataColumn1.DefaultValue = true;
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "ReplyQuadrant";
            this.dataColumn31.DataType = typeof(bool);
            this.dataColumn31.DefaultValue = false;
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "ACMode";
            this.dataColumn33.DataType = typeof(bool);
            this.dataColumn33.DefaultValue = true;
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "Waypoints";
            this.dataColumn34.DataType = typeof(bool);
            this.dataColumn34.DefaultValue = true;
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "OneShots";
            this.dataColumn35.DataType = typeof(bool);
            this.dataColumn35.DefaultValue = true;
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "Reply";
            this.dataColumn37.DataType = typeof(bool);
            this.dataColumn37.DefaultValue = false;
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "ReplyAntenna";
            this.dataColumn40.DataType = typeof(bool);
            this.dataColumn40.DefaultValue = true;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn2,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn32,
            this.dataColumn36,
            this.dataColumn38,
            this.dataColumn39});
            this.dataTable2.TableName = "Display";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Video Block Number";
            this.dataColumn3.ColumnName = "NBlock";
            this.dataColumn3.DataType = typeof(short);
            this.dataColumn3.DefaultValue = ((short)(1));
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "DataBLock";
            this.dataColumn4.DefaultValue = "";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Enable";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = true;
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Trigger Source";
            this.dataColumn7.ColumnName = "TriggerSource";
            this.dataColumn7.DefaultValue = "Mode S TCAS Only";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Whisper Shout";
            this.dataColumn8.ColumnName = "WS";
            this.dataColumn8.DataType = typeof(short);
            this.dataColumn8.DefaultValue = ((short)(0));
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Mode S Address";
            this.dataColumn9.ColumnName = "ModeSAA";
            this.dataColumn9.DataType = typeof(int);
            this.dataColumn9.DefaultValue = 1;
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Altitude (ft)";
            this.dataColumn10.ColumnName = "Altitude";
            this.dataColumn10.DataType = typeof(double);
            this.dataColumn10.DefaultValue = 1000D;
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "Bearing (deg)";
            this.dataColumn11.ColumnName = "Phase";
            this.dataColumn11.DataType = typeof(double);
            this.dataColumn11.DefaultValue = 0D;
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "Range (nmi)";
            this.dataColumn12.ColumnName = "Range";
            this.dataColumn12.DataType = typeof(double);
            this.dataColumn12.DefaultValue = 0D;
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Reply Power (dBm)";
            this.dataColumn13.ColumnName = "PowerReply";
            this.dataColumn13.DataType = typeof(double);
            this.dataColumn13.DefaultValue = -20D;
            // 
            // dataColumn14
            // 
            this.dataColumn14.Caption = "Altitude Code Mode";
            this.dataColumn14.ColumnName = "ACMode";
            this.dataColumn14.DataType = typeof(bool);
            this.dataColumn14.DefaultValue = false;
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "Velocity (kts)";
            this.dataColumn15.ColumnName = "Velocity";
            this.dataColumn15.DataType = typeof(double);
            this.dataColumn15.DefaultValue = 0D;
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "Vertical Speed (ft/min)";
            this.dataColumn16.ColumnName = "VerticalSpeed";
            this.dataColumn16.DataType = typeof(double);
            this.dataColumn16.DefaultValue = 0D;
            // 
            // dataColumn17
            // 
            this.dataColumn17.Caption = "Track (deg)";
            this.dataColumn17.ColumnName = "Track";
            this.dataColumn17.DataType = typeof(double);
            this.dataColumn17.DefaultValue = 0D;
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "AltStep";
            this.dataColumn2.DataType = typeof(double);
            this.dataColumn2.DefaultValue = 25D;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "MinWS";
            this.dataColumn18.DataType = typeof(short);
            this.dataColumn18.DefaultValue = ((short)(0));
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "MaxWS";
            this.dataColumn19.DataType = typeof(short);
            this.dataColumn19.DefaultValue = ((short)(23));
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "PowerMax";
            this.dataColumn20.DataType = typeof(double);
            this.dataColumn20.DefaultValue = -20D;
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "PowerMin";
            this.dataColumn21.DataType = typeof(double);
            this.dataColumn21.DefaultValue = -90D;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "AltMinRange";
            this.dataColumn22.DataType = typeof(double);
            this.dataColumn22.DefaultValue = -1000D;
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "AltMaxRange";
            this.dataColumn23.DataType = typeof(double);
            this.dataColumn23.DefaultValue = 50175D;
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "MaxNumber";
            this.dataColumn24.DataType = typeof(short);
            this.dataColumn24.DefaultValue = ((short)(1));
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "VideoBlock";
            this.dataColumn25.DefaultValue = "";
            // 
            // dataColumn26
            // 
            this.dataColumn26.Caption = "Starting at (secs)";
            this.dataColumn26.ColumnName = "StartingAt";
            this.dataColumn26.DataType = typeof(double);
            this.dataColumn26.DefaultValue = 0D;
            // 
            // dataColumn27
            // 
            this.dataColumn27.Caption = "Stopping at (secs)";
            this.dataColumn27.ColumnName = "StoppingAt";
            this.dataColumn27.DataType = typeof(double);
            this.dataColumn27.DefaultValue = 6550D;
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "ScenarioTime";
            this.dataColumn28.DataType = typeof(double);
            this.dataColumn28.DefaultValue = 6550D;
            // 
            // dataColumn29
            // 
            this.dataColumn29.Caption = "Reply Antenna";
            this.dataColumn29.ColumnName = "ReplyAntenna";
            this.dataColumn29.DefaultValue = "Bottom Only";
            // 
            // dataColumn30
            // 
            this.dataColumn30.Caption = "Reply Quadrant";
            this.dataColumn30.ColumnName = "ReplyQuadrant";
            this.dataColumn30.DefaultValue = "Forward";
            // 
            // dataColumn32
            // 
            this.dataColumn32.Caption = "Tx Channel";
            this.dataColumn32.ColumnName = "TxId";
            this.dataColumn32.DefaultValue = "Gen A";
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "Reply";
            this.dataColumn36.DataType = typeof(bool);
            this.dataColumn36.DefaultValue = true;
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "PowerPrecision";
            this.dataColumn38.DataType = typeof(short);
            this.dataColumn38.DefaultValue = ((short)(0));
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "PowerStep";
            this.dataColumn39.DataType = typeof(double);
            this.dataColumn39.DefaultValue = 1D;
            // 
            // lblTrackDeg
            // 
            this.lblTrackDeg.AutoSize = true;
            this.lblTrackDeg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackDeg.Location = new System.Drawing.Point(293, 370);
            this.lblTrackDeg.Name = "lblTrackDeg";
            this.lblTrackDeg.Size = new System.Drawing.Size(28, 14);
            this.lblTrackDeg.TabIndex = 113;
            this.lblTrackDeg.Text = "deg";
            // 
            // lblTrack
            // 
            this.lblTrack.AutoSize = true;
            this.lblTrack.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrack.Location = new System.Drawing.Point(20, 370);
            this.lblTrack.Name = "lblTrack";
            this.lblTrack.Size = new System.Drawing.Size(45, 14);
            this.lblTrack.TabIndex = 112;
            this.lblTrack.Text = "Track :";
            // 
            // numTrack
            // 
            this.numTrack.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.Track", true));
            this.numTrack.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTrack.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numTrack.Location = new System.Drawing.Point(149, 366);
            this.numTrack.Name = "numTrack";
            this.numTrack.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numTrack.Range = new NationalInstruments.UI.Range(-180D, 180D);
            this.numTrack.Size = new System.Drawing.Size(140, 22);
            this.numTrack.TabIndex = 15;
            this.numTrack.Tag = "Track,1,Track";
            this.numTrack.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTrack.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numTrack_AfterChangeValue);
            // 
            // lblVerticalSpeedfetmin
            // 
            this.lblVerticalSpeedfetmin.AutoSize = true;
            this.lblVerticalSpeedfetmin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticalSpeedfetmin.Location = new System.Drawing.Point(293, 338);
            this.lblVerticalSpeedfetmin.Name = "lblVerticalSpeedfetmin";
            this.lblVerticalSpeedfetmin.Size = new System.Drawing.Size(40, 14);
            this.lblVerticalSpeedfetmin.TabIndex = 111;
            this.lblVerticalSpeedfetmin.Text = "ft/min";
            // 
            // lblVerticalSpeed
            // 
            this.lblVerticalSpeed.AutoSize = true;
            this.lblVerticalSpeed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticalSpeed.Location = new System.Drawing.Point(20, 336);
            this.lblVerticalSpeed.Name = "lblVerticalSpeed";
            this.lblVerticalSpeed.Size = new System.Drawing.Size(94, 14);
            this.lblVerticalSpeed.TabIndex = 110;
            this.lblVerticalSpeed.Text = "Vertical Speed :";
            // 
            // numVerticalSpeed
            // 
            this.numVerticalSpeed.CoercionInterval = 64D;
            this.numVerticalSpeed.CoercionIntervalBase = 64D;
            this.numVerticalSpeed.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numVerticalSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.VerticalSpeed", true));
            this.numVerticalSpeed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVerticalSpeed.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numVerticalSpeed.Location = new System.Drawing.Point(149, 333);
            this.numVerticalSpeed.Name = "numVerticalSpeed";
            this.numVerticalSpeed.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numVerticalSpeed.Range = new NationalInstruments.UI.Range(-32704D, 32704D);
            this.numVerticalSpeed.Size = new System.Drawing.Size(140, 22);
            this.numVerticalSpeed.TabIndex = 14;
            this.numVerticalSpeed.Tag = "VerticalSpeed,1,VerticalSpeed";
            this.numVerticalSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numVerticalSpeed.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numVerticalSpeed_AfterChangeValue);
            // 
            // lblVelocityKnots
            // 
            this.lblVelocityKnots.AutoSize = true;
            this.lblVelocityKnots.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVelocityKnots.Location = new System.Drawing.Point(293, 305);
            this.lblVelocityKnots.Name = "lblVelocityKnots";
            this.lblVelocityKnots.Size = new System.Drawing.Size(23, 14);
            this.lblVelocityKnots.TabIndex = 109;
            this.lblVelocityKnots.Text = "kts";
            this.lblVelocityKnots.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVelocity
            // 
            this.lblVelocity.AutoSize = true;
            this.lblVelocity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVelocity.Location = new System.Drawing.Point(20, 304);
            this.lblVelocity.Name = "lblVelocity";
            this.lblVelocity.Size = new System.Drawing.Size(58, 14);
            this.lblVelocity.TabIndex = 108;
            this.lblVelocity.Text = "Velocity :";
            // 
            // numVelocity
            // 
            this.numVelocity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.Velocity", true));
            this.numVelocity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVelocity.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numVelocity.Location = new System.Drawing.Point(149, 300);
            this.numVelocity.Name = "numVelocity";
            this.numVelocity.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numVelocity.Range = new NationalInstruments.UI.Range(0D, 2000D);
            this.numVelocity.Size = new System.Drawing.Size(140, 22);
            this.numVelocity.TabIndex = 13;
            this.numVelocity.Tag = "Velocity,1,Velocity";
            this.numVelocity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numVelocity.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numVelocity_AfterChangeValue);
            // 
            // lblPRdBm
            // 
            this.lblPRdBm.AutoSize = true;
            this.lblPRdBm.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPRdBm.Location = new System.Drawing.Point(293, 403);
            this.lblPRdBm.Name = "lblPRdBm";
            this.lblPRdBm.Size = new System.Drawing.Size(31, 14);
            this.lblPRdBm.TabIndex = 107;
            this.lblPRdBm.Text = "dBm";
            // 
            // lblPowerReply
            // 
            this.lblPowerReply.AutoSize = true;
            this.lblPowerReply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerReply.Location = new System.Drawing.Point(20, 402);
            this.lblPowerReply.Name = "lblPowerReply";
            this.lblPowerReply.Size = new System.Drawing.Size(83, 14);
            this.lblPowerReply.TabIndex = 106;
            this.lblPowerReply.Text = "Reply Power :";
            // 
            // numPowerReply
            // 
            this.numPowerReply.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.PowerReply", true));
            this.numPowerReply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPowerReply.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPowerReply.Location = new System.Drawing.Point(149, 399);
            this.numPowerReply.Name = "numPowerReply";
            this.numPowerReply.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPowerReply.Range = new NationalInstruments.UI.Range(-90D, -20D);
            this.numPowerReply.Size = new System.Drawing.Size(140, 22);
            this.numPowerReply.TabIndex = 16;
            this.numPowerReply.Tag = "PowerReply,1,PowerReply";
            this.numPowerReply.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPowerReply.Value = -20D;
            this.numPowerReply.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPowerReply_AfterChangeValue);
            // 
            // lblPDeg
            // 
            this.lblPDeg.AutoSize = true;
            this.lblPDeg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPDeg.Location = new System.Drawing.Point(293, 205);
            this.lblPDeg.Name = "lblPDeg";
            this.lblPDeg.Size = new System.Drawing.Size(28, 14);
            this.lblPDeg.TabIndex = 105;
            this.lblPDeg.Text = "deg";
            // 
            // lblPhase
            // 
            this.lblPhase.AutoSize = true;
            this.lblPhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhase.Location = new System.Drawing.Point(20, 205);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(55, 14);
            this.lblPhase.TabIndex = 104;
            this.lblPhase.Text = "Bearing :";
            // 
            // numPhase
            // 
            this.numPhase.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.Phase", true));
            this.numPhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPhase.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPhase.Location = new System.Drawing.Point(149, 201);
            this.numPhase.Name = "numPhase";
            this.numPhase.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPhase.Range = new NationalInstruments.UI.Range(0D, 359D);
            this.numPhase.Size = new System.Drawing.Size(140, 22);
            this.numPhase.TabIndex = 9;
            this.numPhase.Tag = "Phase,1,Phase";
            this.numPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPhase.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPhase_AfterChangeValue);
            // 
            // lblnmi
            // 
            this.lblnmi.AutoSize = true;
            this.lblnmi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnmi.Location = new System.Drawing.Point(292, 239);
            this.lblnmi.Name = "lblnmi";
            this.lblnmi.Size = new System.Drawing.Size(26, 14);
            this.lblnmi.TabIndex = 103;
            this.lblnmi.Text = "nmi";
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange.Location = new System.Drawing.Point(20, 238);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(49, 14);
            this.lblRange.TabIndex = 102;
            this.lblRange.Text = "Range :";
            // 
            // numRange
            // 
            this.numRange.CoercionInterval = 0.001D;
            this.numRange.CoercionIntervalBase = 0.001D;
            this.numRange.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numRange.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.Range", true));
            this.numRange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRange.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numRange.Location = new System.Drawing.Point(149, 234);
            this.numRange.Name = "numRange";
            this.numRange.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRange.Range = new NationalInstruments.UI.Range(0D, 160D);
            this.numRange.Size = new System.Drawing.Size(140, 22);
            this.numRange.TabIndex = 10;
            this.numRange.Tag = "Range,1,Range";
            this.numRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRange.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRange_AfterChangeValue);
            // 
            // lblAfeet
            // 
            this.lblAfeet.AutoSize = true;
            this.lblAfeet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfeet.Location = new System.Drawing.Point(293, 272);
            this.lblAfeet.Name = "lblAfeet";
            this.lblAfeet.Size = new System.Drawing.Size(16, 14);
            this.lblAfeet.TabIndex = 101;
            this.lblAfeet.Text = "ft";
            // 
            // lblAltitude
            // 
            this.lblAltitude.AutoSize = true;
            this.lblAltitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAltitude.Location = new System.Drawing.Point(20, 271);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(58, 14);
            this.lblAltitude.TabIndex = 99;
            this.lblAltitude.Text = "Altitude :";
            // 
            // numAltitude
            // 
            this.numAltitude.CoercionInterval = 25D;
            this.numAltitude.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.Altitude", true));
            this.numAltitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAltitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numAltitude.Location = new System.Drawing.Point(149, 267);
            this.numAltitude.Name = "numAltitude";
            this.numAltitude.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAltitude.Range = new NationalInstruments.UI.Range(-1000D, 50175D);
            this.numAltitude.Size = new System.Drawing.Size(140, 22);
            this.numAltitude.TabIndex = 12;
            this.numAltitude.Tag = "Altitude,1,Altitude";
            this.numAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAltitude.CoercionIntervalChanged += new System.EventHandler(this.numAltitude_CoercionIntervalChanged);
            this.numAltitude.RangeChanged += new System.EventHandler(this.numAltitude_RangeChanged);
            this.numAltitude.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAltitude_AfterChangeValue);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetVTs, "Display.Enable", true));
            this.chkEnable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnable.Location = new System.Drawing.Point(336, 37);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(62, 18);
            this.chkEnable.TabIndex = 2;
            this.chkEnable.Tag = "Enable,1,Enable";
            this.chkEnable.Text = "Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumber.Location = new System.Drawing.Point(20, 40);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(125, 14);
            this.lblNumber.TabIndex = 98;
            this.lblNumber.Text = "Video Block Number :";
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(20, 139);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(96, 14);
            this.lblMode.TabIndex = 97;
            this.lblMode.Text = "Trigger Source :";
            // 
            // cboMode
            // 
            this.cboMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetVTs, "Display.TriggerSource", true));
            this.cboMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMode.FormattingEnabled = true;
            this.cboMode.Items.AddRange(new object[] {
            "Mode S TCAS Only",
            "Mode C"});
            this.cboMode.Location = new System.Drawing.Point(149, 135);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(140, 22);
            this.cboMode.TabIndex = 5;
            this.cboMode.Tag = "TriggerSource,1,TriggerSource";
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            this.cboMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // grpACMode
            // 
            this.grpACMode.Controls.Add(this.lblGilham);
            this.grpACMode.Controls.Add(this.lblBinary);
            this.grpACMode.Controls.Add(this.swhAC);
            this.grpACMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpACMode.Location = new System.Drawing.Point(336, 201);
            this.grpACMode.Name = "grpACMode";
            this.grpACMode.Size = new System.Drawing.Size(130, 75);
            this.grpACMode.TabIndex = 11;
            this.grpACMode.TabStop = false;
            this.grpACMode.Text = "Altitude Code Mode";
            this.grpACMode.EnabledChanged += new System.EventHandler(this.grpACMode_EnabledChanged);
            // 
            // lblGilham
            // 
            this.lblGilham.AutoSize = true;
            this.lblGilham.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGilham.Location = new System.Drawing.Point(85, 34);
            this.lblGilham.Name = "lblGilham";
            this.lblGilham.Size = new System.Drawing.Size(42, 14);
            this.lblGilham.TabIndex = 46;
            this.lblGilham.Text = "Gilham";
            // 
            // lblBinary
            // 
            this.lblBinary.AutoSize = true;
            this.lblBinary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBinary.Location = new System.Drawing.Point(1, 34);
            this.lblBinary.Name = "lblBinary";
            this.lblBinary.Size = new System.Drawing.Size(39, 14);
            this.lblBinary.TabIndex = 47;
            this.lblBinary.Text = "Binary";
            // 
            // swhAC
            // 
            this.swhAC.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.ACMode", true));
            this.swhAC.Location = new System.Drawing.Point(28, 15);
            this.swhAC.Name = "swhAC";
            this.swhAC.Size = new System.Drawing.Size(70, 54);
            this.swhAC.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalToggle3D;
            this.swhAC.TabIndex = 0;
            this.swhAC.Tag = "ACMode,1,ACMode";
            this.swhAC.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.swhAC_StateChanged);
            // 
            // lblWS1
            // 
            this.lblWS1.AutoSize = true;
            this.lblWS1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWS1.Location = new System.Drawing.Point(333, 137);
            this.lblWS1.Name = "lblWS1";
            this.lblWS1.Size = new System.Drawing.Size(100, 14);
            this.lblWS1.TabIndex = 126;
            this.lblWS1.Text = "Whisper Shout  :";
            // 
            // lblModeSAddress
            // 
            this.lblModeSAddress.AutoSize = true;
            this.lblModeSAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModeSAddress.Location = new System.Drawing.Point(333, 137);
            this.lblModeSAddress.Name = "lblModeSAddress";
            this.lblModeSAddress.Size = new System.Drawing.Size(103, 14);
            this.lblModeSAddress.TabIndex = 122;
            this.lblModeSAddress.Text = "Mode S Address :";
            // 
            // numWS1
            // 
            this.numWS1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.WS", true));
            this.numWS1.Enabled = false;
            this.numWS1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numWS1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numWS1.Location = new System.Drawing.Point(442, 133);
            this.numWS1.Name = "numWS1";
            this.numWS1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numWS1.Range = new NationalInstruments.UI.Range(0D, 23D);
            this.numWS1.Size = new System.Drawing.Size(121, 22);
            this.numWS1.TabIndex = 7;
            this.numWS1.Tag = "WS,1,WS";
            this.numWS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWS1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numWS1_AfterChangeValue);
            this.numWS1.EnabledChanged += new System.EventHandler(this.numWS1_EnabledChanged);
            // 
            // numAA
            // 
            this.numAA.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.ModeSAA", true));
            this.numAA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAA.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true);
            this.numAA.Location = new System.Drawing.Point(445, 133);
            this.numAA.Name = "numAA";
            this.numAA.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAA.Range = new NationalInstruments.UI.Range(0D, 16777215D);
            this.numAA.Size = new System.Drawing.Size(87, 22);
            this.numAA.TabIndex = 6;
            this.numAA.Tag = "ModeSAA,1,ModeSAA";
            this.numAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAA.Value = 1D;
            this.numAA.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAA_AfterChangeValue);
            this.numAA.EnabledChanged += new System.EventHandler(this.numAA_EnabledChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(293, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.TabIndex = 132;
            this.label1.Text = "secs";
            // 
            // lblStop
            // 
            this.lblStop.AutoSize = true;
            this.lblStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStop.Location = new System.Drawing.Point(20, 106);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(79, 14);
            this.lblStop.TabIndex = 131;
            this.lblStop.Text = "Stopping at :";
            // 
            // numStop
            // 
            this.numStop.CoercionInterval = 0.1D;
            this.numStop.CoercionIntervalBase = 0.1D;
            this.numStop.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStop.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.StoppingAt", true));
            this.numStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStop.Location = new System.Drawing.Point(149, 102);
            this.numStop.Name = "numStop";
            this.numStop.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numStop.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStop.Size = new System.Drawing.Size(140, 22);
            this.numStop.TabIndex = 4;
            this.numStop.Tag = "StoppingAt,1,StoppingAt";
            this.numStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStop.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStop_AfterChangeValue);
            // 
            // lblSecs
            // 
            this.lblSecs.AutoSize = true;
            this.lblSecs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecs.Location = new System.Drawing.Point(294, 73);
            this.lblSecs.Name = "lblSecs";
            this.lblSecs.Size = new System.Drawing.Size(30, 14);
            this.lblSecs.TabIndex = 130;
            this.lblSecs.Text = "secs";
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.Location = new System.Drawing.Point(20, 72);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(73, 14);
            this.lblStart.TabIndex = 129;
            this.lblStart.Text = "Starting at :";
            // 
            // numStart
            // 
            this.numStart.CoercionInterval = 0.1D;
            this.numStart.CoercionIntervalBase = 0.1D;
            this.numStart.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.StartingAt", true));
            this.numStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numStart.Location = new System.Drawing.Point(149, 69);
            this.numStart.Name = "numStart";
            this.numStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numStart.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStart.Size = new System.Drawing.Size(141, 22);
            this.numStart.TabIndex = 3;
            this.numStart.Tag = "StartingAt,1,StartingAt";
            this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStart_AfterChangeValue);
            // 
            // lblReplyQuad
            // 
            this.lblReplyQuad.AutoSize = true;
            this.lblReplyQuad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReplyQuad.Location = new System.Drawing.Point(20, 469);
            this.lblReplyQuad.Name = "lblReplyQuad";
            this.lblReplyQuad.Size = new System.Drawing.Size(99, 14);
            this.lblReplyQuad.TabIndex = 136;
            this.lblReplyQuad.Text = "Reply Quadrant :";
            // 
            // cboReplyQuad
            // 
            this.cboReplyQuad.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetVTs, "Display.ReplyQuadrant", true));
            this.cboReplyQuad.Enabled = false;
            this.cboReplyQuad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReplyQuad.FormattingEnabled = true;
            this.cboReplyQuad.Items.AddRange(new object[] {
            "Forward",
            "Right",
            "After",
            "Left",
            "Any Quadrant"});
            this.cboReplyQuad.Location = new System.Drawing.Point(150, 465);
            this.cboReplyQuad.Name = "cboReplyQuad";
            this.cboReplyQuad.Size = new System.Drawing.Size(140, 22);
            this.cboReplyQuad.TabIndex = 18;
            this.cboReplyQuad.Tag = "RReplyQuadrant,1,ReplyQuadrant";
            this.cboReplyQuad.Visible = false;
            this.cboReplyQuad.SelectedIndexChanged += new System.EventHandler(this.cboReplyQuad_SelectedIndexChanged);
            this.cboReplyQuad.EnabledChanged += new System.EventHandler(this.cboReplyQuad_EnabledChanged);
            this.cboReplyQuad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblReplyAntenna
            // 
            this.lblReplyAntenna.AutoSize = true;
            this.lblReplyAntenna.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReplyAntenna.Location = new System.Drawing.Point(20, 436);
            this.lblReplyAntenna.Name = "lblReplyAntenna";
            this.lblReplyAntenna.Size = new System.Drawing.Size(95, 14);
            this.lblReplyAntenna.TabIndex = 135;
            this.lblReplyAntenna.Text = "Reply Antenna :";
            // 
            // cboReplyAntenna
            // 
            this.cboReplyAntenna.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetVTs, "Display.ReplyAntenna", true));
            this.cboReplyAntenna.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReplyAntenna.FormattingEnabled = true;
            this.cboReplyAntenna.Items.AddRange(new object[] {
            "Bottom Only",
            "Top Only"});
            this.cboReplyAntenna.Location = new System.Drawing.Point(150, 432);
            this.cboReplyAntenna.Name = "cboReplyAntenna";
            this.cboReplyAntenna.Size = new System.Drawing.Size(140, 22);
            this.cboReplyAntenna.TabIndex = 17;
            this.cboReplyAntenna.Tag = "ReplyAntenna,1,ReplyAntenna";
            this.cboReplyAntenna.SelectedIndexChanged += new System.EventHandler(this.cboReplyAntenna_SelectedIndexChanged);
            this.cboReplyAntenna.EnabledChanged += new System.EventHandler(this.cboReplyAntenna_EnabledChanged);
            this.cboReplyAntenna.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblTxID
            // 
            this.lblTxID.AutoSize = true;
            this.lblTxID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxID.Location = new System.Drawing.Point(20, 172);
            this.lblTxID.Name = "lblTxID";
            this.lblTxID.Size = new System.Drawing.Size(76, 14);
            this.lblTxID.TabIndex = 138;
            this.lblTxID.Text = "Tx Channel :";
            // 
            // cboTxID
            // 
            this.cboTxID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetVTs, "Display.TxId", true));
            this.cboTxID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTxID.FormattingEnabled = true;
            this.cboTxID.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D"});
            this.cboTxID.Location = new System.Drawing.Point(149, 168);
            this.cboTxID.Name = "cboTxID";
            this.cboTxID.Size = new System.Drawing.Size(140, 22);
            this.cboTxID.TabIndex = 8;
            this.cboTxID.Tag = "TxId,1,TxId";
            this.cboTxID.SelectedIndexChanged += new System.EventHandler(this.cboTxID_SelectedIndexChanged);
            this.cboTxID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // txtDataBlock
            // 
            this.txtDataBlock.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetVTs, "Display.DataBLock", true));
            this.txtDataBlock.Location = new System.Drawing.Point(3, 775);
            this.txtDataBlock.Name = "txtDataBlock";
            this.txtDataBlock.Size = new System.Drawing.Size(36, 22);
            this.txtDataBlock.TabIndex = 0;
            this.txtDataBlock.Tag = "DataBLock,1,DataBLock";
            this.txtDataBlock.TextChanged += new System.EventHandler(this.txtDataBlock_TextChanged);
            // 
            // txtVideoBlock
            // 
            this.txtVideoBlock.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetVTs, "Display.VideoBlock", true));
            this.txtVideoBlock.Location = new System.Drawing.Point(45, 775);
            this.txtVideoBlock.Name = "txtVideoBlock";
            this.txtVideoBlock.Size = new System.Drawing.Size(36, 22);
            this.txtVideoBlock.TabIndex = 140;
            this.txtVideoBlock.TabStop = false;
            this.txtVideoBlock.Tag = "VideoBlock,1,VideoBlock";
            this.txtVideoBlock.TextChanged += new System.EventHandler(this.txtVideoBlock_TextChanged);
            // 
            // chkReply
            // 
            this.chkReply.AutoSize = true;
            this.chkReply.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetVTs, "Display.Reply", true));
            this.chkReply.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkReply.Location = new System.Drawing.Point(90, 777);
            this.chkReply.Name = "chkReply";
            this.chkReply.Size = new System.Drawing.Size(55, 18);
            this.chkReply.TabIndex = 141;
            this.chkReply.TabStop = false;
            this.chkReply.Tag = "Reply,1,Reply";
            this.chkReply.Text = "Reply";
            this.chkReply.UseVisualStyleBackColor = true;
            // 
            // numVBlock
            // 
            this.numVBlock.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numVBlock.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.NBlock", true));
            this.numVBlock.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVBlock.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numVBlock.Location = new System.Drawing.Point(149, 36);
            this.numVBlock.Name = "numVBlock";
            this.numVBlock.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numVBlock.Range = new NationalInstruments.UI.Range(1D, 12D);
            this.numVBlock.Size = new System.Drawing.Size(141, 22);
            this.numVBlock.TabIndex = 1;
            this.numVBlock.Tag = "NBlock,1,NBlock";
            this.numVBlock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numVBlock.Value = 1D;
            this.numVBlock.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numVBlock_AfterChangeValue);
            // 
            // TPGEVTs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numVBlock);
            this.Controls.Add(this.chkReply);
            this.Controls.Add(this.txtVideoBlock);
            this.Controls.Add(this.txtDataBlock);
            this.Controls.Add(this.lblTxID);
            this.Controls.Add(this.cboTxID);
            this.Controls.Add(this.lblReplyQuad);
            this.Controls.Add(this.cboReplyQuad);
            this.Controls.Add(this.lblReplyAntenna);
            this.Controls.Add(this.cboReplyAntenna);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.numStop);
            this.Controls.Add(this.lblSecs);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.lblModeSAddress);
            this.Controls.Add(this.numAA);
            this.Controls.Add(this.numVBlock2);
            this.Controls.Add(this.lblTrackDeg);
            this.Controls.Add(this.lblTrack);
            this.Controls.Add(this.numTrack);
            this.Controls.Add(this.lblVerticalSpeedfetmin);
            this.Controls.Add(this.lblVerticalSpeed);
            this.Controls.Add(this.numVerticalSpeed);
            this.Controls.Add(this.lblVelocityKnots);
            this.Controls.Add(this.lblVelocity);
            this.Controls.Add(this.numVelocity);
            this.Controls.Add(this.lblPRdBm);
            this.Controls.Add(this.lblPowerReply);
            this.Controls.Add(this.numPowerReply);
            this.Controls.Add(this.lblPDeg);
            this.Controls.Add(this.lblPhase);
            this.Controls.Add(this.numPhase);
            this.Controls.Add(this.lblnmi);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.numRange);
            this.Controls.Add(this.lblAfeet);
            this.Controls.Add(this.lblAltitude);
            this.Controls.Add(this.numAltitude);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.grpACMode);
            this.Controls.Add(this.numWS1);
            this.Controls.Add(this.lblWS1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEVTs";
            this.Size = new System.Drawing.Size(629, 800);
            ((System.ComponentModel.ISupportInitialize)(this.numVBlock2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVTs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.numVBlock2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetVTs, "Display.NBlock", true));
            ((System.ComponentModel.ISupportInitialize)(this.numTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVerticalSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVelocity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPowerReply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).EndInit();
            this.grpACMode.ResumeLayout(false);
            this.grpACMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhAC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVBlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.NumericUpDown numVBlock2;
        private System.Windows.Forms.Label lblTrackDeg;
        private System.Windows.Forms.Label lblTrack;
        public NationalInstruments.UI.WindowsForms.NumericEdit numTrack;
        private System.Windows.Forms.Label lblVerticalSpeedfetmin;
        private System.Windows.Forms.Label lblVerticalSpeed;
        public NationalInstruments.UI.WindowsForms.NumericEdit numVerticalSpeed;
        private System.Windows.Forms.Label lblVelocityKnots;
        private System.Windows.Forms.Label lblVelocity;
        public NationalInstruments.UI.WindowsForms.NumericEdit numVelocity;
        private System.Windows.Forms.Label lblPRdBm;
        private System.Windows.Forms.Label lblPowerReply;
        private NationalInstruments.UI.WindowsForms.NumericEdit numPowerReply;
        private System.Windows.Forms.Label lblPDeg;
        private System.Windows.Forms.Label lblPhase;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPhase;
        private System.Windows.Forms.Label lblnmi;
        private System.Windows.Forms.Label lblRange;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRange;
        private System.Windows.Forms.Label lblAfeet;
        private System.Windows.Forms.Label lblAltitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAltitude;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblMode;
        public System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.GroupBox grpACMode;
        private System.Windows.Forms.Label lblGilham;
        private System.Windows.Forms.Label lblBinary;
        public NationalInstruments.UI.WindowsForms.Switch swhAC;
        private System.Windows.Forms.Label lblWS1;
        private System.Windows.Forms.Label lblModeSAddress;
        private NationalInstruments.UI.WindowsForms.NumericEdit numWS1;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAA;
        public System.Data.DataSet dataSetVTs;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStop;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStop;
        private System.Windows.Forms.Label lblSecs;
        private System.Windows.Forms.Label lblStart;
        public NationalInstruments.UI.WindowsForms.NumericEdit numStart;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Windows.Forms.Label lblReplyQuad;
        public System.Windows.Forms.ComboBox cboReplyQuad;
        private System.Windows.Forms.Label lblReplyAntenna;
        public System.Windows.Forms.ComboBox cboReplyAntenna;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private System.Windows.Forms.Label lblTxID;
        public System.Windows.Forms.ComboBox cboTxID;
        private System.Data.DataColumn dataColumn33;
        private System.Windows.Forms.TextBox txtDataBlock;
        private System.Windows.Forms.TextBox txtVideoBlock;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn35;
        public System.Windows.Forms.CheckBox chkReply;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn37;
        public NationalInstruments.UI.WindowsForms.NumericEdit numVBlock;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
    }
}
