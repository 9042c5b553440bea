namespace AlvaLor
{
    partial class EVMENIAPosWaypoints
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
            this.dgdPosWaypoints = new System.Windows.Forms.DataGridView();
            this.WPIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AtTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Altitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Latitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Longitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bearing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numRange = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dataSetPosWaypoints = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn41 = new System.Data.DataColumn();
            this.dataColumn42 = new System.Data.DataColumn();    
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn77 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataColumn38 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn39 = new System.Data.DataColumn();
            this.dataColumn40 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataTable4 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.numBearing = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numAltitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numLongitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numLatitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.numWPIndex = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numAtTime = new NationalInstruments.UI.WindowsForms.NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdPosWaypoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetPosWaypoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBearing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAtTime)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdPosWaypoints
            // 
            this.dgdPosWaypoints.AllowUserToAddRows = false;
            this.dgdPosWaypoints.AllowUserToDeleteRows = false;
            this.dgdPosWaypoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdPosWaypoints.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdPosWaypoints.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdPosWaypoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdPosWaypoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WPIndex,
            this.NInterval,
            this.AtTime,
            this.Altitude,
            this.Latitude,
            this.Longitude,
            this.Bearing,
            this.Range,
            this.Enable});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdPosWaypoints.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdPosWaypoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdPosWaypoints.Location = new System.Drawing.Point(0,0);
            this.dgdPosWaypoints.MultiSelect = false;
            this.dgdPosWaypoints.Name = "dgdPosWaypoints";
            this.dgdPosWaypoints.ReadOnly = true;
            this.dgdPosWaypoints.RowHeadersVisible = false;
            this.dgdPosWaypoints.RowTemplate.Height = 50;
            this.dgdPosWaypoints.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdPosWaypoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdPosWaypoints.Size = new System.Drawing.Size(629, 800);
            this.dgdPosWaypoints.TabIndex = 4;
            this.dgdPosWaypoints.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdPosWaypoints_RowEnter);
            // 
            // WPIndex
            // 
            this.WPIndex.HeaderText = "WPIndex";
            this.WPIndex.Name = "WPIndex";
            this.WPIndex.ReadOnly = true;
            this.WPIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WPIndex.Visible = false;
            // 
            // NInterval
            // 
            this.NInterval.FillWeight = 50F;
            this.NInterval.HeaderText = "No.";
            this.NInterval.Name = "NInterval";
            this.NInterval.ReadOnly = true;
            this.NInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AtTime
            // 
            this.AtTime.FillWeight = 54.56585F;
            this.AtTime.HeaderText = "At Time(secs)";
            this.AtTime.Name = "AtTime";
            this.AtTime.ReadOnly = true;
            this.AtTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AtTime.Visible = false;
            // 
            // Altitude
            // 
            this.Altitude.FillWeight = 54.56585F;
            this.Altitude.HeaderText = "Altitude";
            this.Altitude.Name = "Altitude";
            this.Altitude.ReadOnly = true;
            this.Altitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Latitude
            // 
            this.Latitude.FillWeight = 54.56585F;
            this.Latitude.HeaderText = "Latitude";
            this.Latitude.Name = "Latitude";
            this.Latitude.ReadOnly = true;
            this.Latitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Longitude
            // 
            this.Longitude.FillWeight = 54.56585F;
            this.Longitude.HeaderText = "Longitude";
            this.Longitude.Name = "Longitude";
            this.Longitude.ReadOnly = true;
            this.Longitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Bearing
            // 
            this.Bearing.HeaderText = "Bearing";
            this.Bearing.Name = "Bearing";
            this.Bearing.ReadOnly = true;
            this.Bearing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Bearing.Visible = false;
            // 
            // Range
            // 
            this.Range.HeaderText = "Range";
            this.Range.Name = "Range";
            this.Range.ReadOnly = true;
            this.Range.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Range.Visible = false;
            // 
            // Enable
            // 
            this.Enable.FillWeight = 44.31744F;
            this.Enable.HeaderText = "Enable";
            this.Enable.Name = "Enable";
            this.Enable.ReadOnly = true;
            this.Enable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Enable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // numRange
            // 
            this.numRange.CoercionInterval = 0.001;
            this.numRange.CoercionIntervalBase = 0.001;
            this.numRange.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numRange.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetPosWaypoints, "Display.Range", true));
            this.numRange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRange.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numRange.Location = new System.Drawing.Point(105, 775);
            this.numRange.Name = "numRange";
            this.numRange.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRange.Range = new NationalInstruments.UI.Range(0D, 160D);
            this.numRange.Size = new System.Drawing.Size(45, 22);
            this.numRange.TabIndex = 135;
            this.numRange.Tag = "Range,0,Range";
            this.numRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRange.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRange_AfterChangeValue);
            // 
            // dataSetPosWaypoints
            // 
            this.dataSetPosWaypoints.DataSetName = "NewDataSet";
            this.dataSetPosWaypoints.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3,
            this.dataTable4});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn2,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn32,
            this.dataColumn35,
            this.dataColumn36,
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn26,
            this.dataColumn30,
            this.dataColumn41,
            this.dataColumn42});   
            this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "WPIndex"}, false)});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Add";
            this.dataColumn14.DefaultValue = "Add";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "Remove";
            this.dataColumn15.DefaultValue = "Remove";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Enable";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = true;
            // 
            // dataColumn17
            // 
            this.dataColumn17.Caption = "Latitude (deg)";
            this.dataColumn17.ColumnName = "Latitude";
            this.dataColumn17.DataType = typeof(double);
            this.dataColumn17.DefaultValue = ((double)(0));
            // 
            // dataColumn18
            // 
            this.dataColumn18.Caption = "Longitude (deg)";
            this.dataColumn18.ColumnName = "Longitude";
            this.dataColumn18.DataType = typeof(double);
            this.dataColumn18.DefaultValue = ((double)(0));
            // 
            // dataColumn32
            // 
            this.dataColumn32.Caption = "Altitude (ft)";
            this.dataColumn32.ColumnName = "Altitude";
            this.dataColumn32.DataType = typeof(double);
            this.dataColumn32.DefaultValue = ((double)(0));
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "Bearing";
            this.dataColumn35.DataType = typeof(double);
            this.dataColumn35.DefaultValue = ((double)(0));
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "Range";
            this.dataColumn36.DataType = typeof(double);
            this.dataColumn36.DefaultValue = ((double)(0));
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "AltMinRange";
            this.dataColumn1.DataType = typeof(double);
            this.dataColumn1.DefaultValue = ((double)(-1000));
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "AltMaxRange";
            this.dataColumn3.DataType = typeof(double);
            this.dataColumn3.DefaultValue = ((double)(50175));
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "AltStep";
            this.dataColumn4.DataType = typeof(double);
            this.dataColumn4.DefaultValue = ((double)(25));
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "WPIndex";
            this.dataColumn26.DataType = typeof(short);
            this.dataColumn26.DefaultValue = ((short)(0));
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "AtTime";
            this.dataColumn30.DataType = typeof(double);
            this.dataColumn30.DefaultValue = ((double)(0));
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "IStartingAt";
            this.dataColumn41.DataType = typeof(double);
            this.dataColumn41.DefaultValue = ((double)(0));
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "IStoppingAt";
            this.dataColumn42.DataType = typeof(double);
            this.dataColumn42.DefaultValue = ((double)(6550));
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn77,
            this.dataColumn7,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn33,
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn27,
            this.dataColumn31});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn77
            // 
            this.dataColumn77.ColumnName = "Remove";
            this.dataColumn77.DataType = typeof(bool);
            this.dataColumn77.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Enable";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "Latitude";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = false;
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Longitude";
            this.dataColumn20.DataType = typeof(bool);
            this.dataColumn20.DefaultValue = false;
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "Altitude";
            this.dataColumn33.DataType = typeof(bool);
            this.dataColumn33.DefaultValue = false;
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "Bearing";
            this.dataColumn37.DataType = typeof(bool);
            this.dataColumn37.DefaultValue = false;
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "Range";
            this.dataColumn38.DataType = typeof(bool);
            this.dataColumn38.DefaultValue = false;
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "Parameters";
            this.dataColumn27.DataType = typeof(bool);
            this.dataColumn27.DefaultValue = false;
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "AtTime";
            this.dataColumn31.DataType = typeof(bool);
            this.dataColumn31.DefaultValue = false;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn34,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn28});
            this.dataTable3.TableName = "Visible";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "AtTime";
            this.dataColumn21.DataType = typeof(bool);
            this.dataColumn21.DefaultValue = false;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "Latitude";
            this.dataColumn22.DataType = typeof(bool);
            this.dataColumn22.DefaultValue = false;
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "Longitude";
            this.dataColumn23.DataType = typeof(bool);
            this.dataColumn23.DefaultValue = false;
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "Altitude";
            this.dataColumn34.DataType = typeof(bool);
            this.dataColumn34.DefaultValue = false;
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "Bearing";
            this.dataColumn39.DataType = typeof(bool);
            this.dataColumn39.DefaultValue = false;
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "Range";
            this.dataColumn40.DataType = typeof(bool);
            this.dataColumn40.DefaultValue = false;
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "Parameters";
            this.dataColumn28.DataType = typeof(bool);
            this.dataColumn28.DefaultValue = false;
            // 
            // dataTable4
            // 
            this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn16,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn29});
            this.dataTable4.TableName = "Parameters";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "WPIndex";
            this.dataColumn5.DataType = typeof(short);
            this.dataColumn5.DefaultValue = ((short)(0));
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Enable";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = true;
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Parameter";
            this.dataColumn8.DefaultValue = "Enable";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Value";
            this.dataColumn9.DefaultValue = "0";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Word";
            this.dataColumn10.DataType = typeof(short);
            this.dataColumn10.DefaultValue = ((short)(0));
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "BitMap";
            this.dataColumn11.DataType = typeof(short);
            this.dataColumn11.DefaultValue = ((short)(0));
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "BDSFrame";
            this.dataColumn12.DefaultValue = "0";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "FormatDisplay";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "FormatPrecision";
            this.dataColumn16.DataType = typeof(short);
            this.dataColumn16.DefaultValue = ((short)(0));
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "FormatPadding";
            this.dataColumn24.DataType = typeof(short);
            this.dataColumn24.DefaultValue = ((short)(0));
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "Visible";
            this.dataColumn25.DataType = typeof(bool);
            this.dataColumn25.DefaultValue = true;
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "NInterval";
            this.dataColumn29.DataType = typeof(short);
            this.dataColumn29.DefaultValue = ((short)(0));
            // 
            // numBearing
            // 
            this.numBearing.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetPosWaypoints, "Display.Bearing", true));
            this.numBearing.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numBearing.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numBearing.Location = new System.Drawing.Point(54, 775);
            this.numBearing.Name = "numBearing";
            this.numBearing.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numBearing.Range = new NationalInstruments.UI.Range(0D, 359D);
            this.numBearing.Size = new System.Drawing.Size(45, 22);
            this.numBearing.TabIndex = 134;
            this.numBearing.Tag = "Bearing,0,Bearing";
            this.numBearing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numBearing.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numBearing_AfterChangeValue);
            // 
            // numAltitude
            // 
            this.numAltitude.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetPosWaypoints, "Display.Altitude", true));
            this.numAltitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAltitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numAltitude.Location = new System.Drawing.Point(3, 775);
            this.numAltitude.Name = "numAltitude";
            this.numAltitude.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAltitude.Range = new NationalInstruments.UI.Range(-1000D, 126700D);
            this.numAltitude.Size = new System.Drawing.Size(45, 22);
            this.numAltitude.TabIndex = 133;
            this.numAltitude.Tag = "Altitude,0,Altitude";
            this.numAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAltitude.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAltitude_AfterChangeValue);
            // 
            // numLongitude
            // 
            this.numLongitude.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetPosWaypoints, "Display.Longitude", true));
            this.numLongitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLongitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(6);
            this.numLongitude.Location = new System.Drawing.Point(207, 775);
            this.numLongitude.Name = "numLongitude";
            this.numLongitude.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLongitude.Range = new NationalInstruments.UI.Range(-180D, 180D);
            this.numLongitude.Size = new System.Drawing.Size(45, 22);
            this.numLongitude.TabIndex = 132;
            this.numLongitude.Tag = "Longitude,0,Longitude";
            this.numLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLongitude.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLongitude_AfterChangeValue);
            // 
            // numLatitude
            // 
            this.numLatitude.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetPosWaypoints, "Display.Latitude", true));
            this.numLatitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numLatitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(6);
            this.numLatitude.Location = new System.Drawing.Point(156, 775);
            this.numLatitude.Name = "numLatitude";
            this.numLatitude.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLatitude.Range = new NationalInstruments.UI.Range(-90D, 90D);
            this.numLatitude.Size = new System.Drawing.Size(45, 22);
            this.numLatitude.TabIndex = 131;
            this.numLatitude.Tag = "Latitude,0,Latitude";
            this.numLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLatitude.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLatitude_AfterChangeValue);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Checked = true;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetPosWaypoints, "Display.Enable", true));
            this.chkEnable.Location = new System.Drawing.Point(258, 775);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 136;
            this.chkEnable.Tag = "Enable,0,Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetPosWaypoints, "Display.Remove", true));
            this.cmdRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRemove.Location = new System.Drawing.Point(354, 769);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 138;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetPosWaypoints, "Display.Add", true));
            this.cmdAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAdd.Location = new System.Drawing.Point(284, 770);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 137;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // numWPIndex
            // 
            this.numWPIndex.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetPosWaypoints, "Display.WPIndex", true));
            this.numWPIndex.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numWPIndex.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numWPIndex.Location = new System.Drawing.Point(424, 772);
            this.numWPIndex.Name = "numWPIndex";
            this.numWPIndex.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numWPIndex.Range = new NationalInstruments.UI.Range(0D, 65554D);
            this.numWPIndex.Size = new System.Drawing.Size(45, 22);
            this.numWPIndex.TabIndex = 139;
            this.numWPIndex.Tag = "WPIndex,0,WPIndex";
            this.numWPIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numWPIndex.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numWPIndex_AfterChangeValue);
            // 
            // numAtTime
            // 
            this.numAtTime.CoercionInterval = 0.1D;
            this.numAtTime.CoercionIntervalBase = 0.1D;
            this.numAtTime.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numAtTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetPosWaypoints, "Display.AtTime", true));
            this.numAtTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAtTime.Location = new System.Drawing.Point(475, 772);
            this.numAtTime.Name = "numAtTime";
            this.numAtTime.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numAtTime.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numAtTime.Size = new System.Drawing.Size(58, 22);
            this.numAtTime.TabIndex = 140;
            this.numAtTime.Tag = "AtTime,0,AtTime";
            this.numAtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAtTime.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAtTime_AfterChangeValue);
            // 
            // EVMENIAPosWaypoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.numAtTime);
            this.Controls.Add(this.numWPIndex);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.numRange);
            this.Controls.Add(this.numBearing);
            this.Controls.Add(this.numAltitude);
            this.Controls.Add(this.numLongitude);
            this.Controls.Add(this.numLatitude);
            this.Controls.Add(this.dgdPosWaypoints);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "EVMENIAPosWaypoints";
            this.Size = new System.Drawing.Size(629, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdPosWaypoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetPosWaypoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBearing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAtTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DataGridView dgdPosWaypoints;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRange;
        public NationalInstruments.UI.WindowsForms.NumericEdit numBearing;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAltitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLongitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLatitude;
        public System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        public System.Data.DataSet dataSetPosWaypoints;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn35;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn37;
        private System.Data.DataColumn dataColumn38;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn39;
        private System.Data.DataColumn dataColumn40;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable dataTable4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        public NationalInstruments.UI.WindowsForms.NumericEdit numWPIndex;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAtTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn WPIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn NInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn AtTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Altitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn Latitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn Longitude;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bearing;
        private System.Windows.Forms.DataGridViewTextBoxColumn Range;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enable;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn41;
        private System.Data.DataColumn dataColumn42;
    }
}
