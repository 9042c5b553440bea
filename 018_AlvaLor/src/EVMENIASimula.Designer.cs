namespace AlvaLor
{
    partial class TPGESimula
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision1 = new NationalInstruments.UI.ScaleCustomDivision();
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision2 = new NationalInstruments.UI.ScaleCustomDivision();
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision3 = new NationalInstruments.UI.ScaleCustomDivision();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.dataSetSIMMode = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.dgdIntruders = new System.Windows.Forms.DataGridView();
            this.IntruderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IMSAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IModeACode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IIdent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IAltitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ILatitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ILongitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Heading = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IEWVelocity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INSVelocity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IVerticalSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITrack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IScenarioTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITCASOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Packet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdClearTable = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdStop = new System.Windows.Forms.Button();
            this.cmdRecord = new System.Windows.Forms.Button();
            this.cmdPlay = new System.Windows.Forms.Button();
            this.txtRecordingTo = new System.Windows.Forms.TextBox();
            this.cmdRecording = new System.Windows.Forms.Button();
            this.chkStartStop = new System.Windows.Forms.CheckBox();
            this.chkCapture = new System.Windows.Forms.CheckBox();
            this.cboOwnID = new System.Windows.Forms.ComboBox();
            this.numOwnSource = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.splitTotals = new System.Windows.Forms.SplitContainer();
            this.lblRecording = new System.Windows.Forms.Label();
            this.ledRecording = new NationalInstruments.UI.WindowsForms.Led();
            this.lblRePlaying = new System.Windows.Forms.Label();
            this.ledRePlaying = new NationalInstruments.UI.WindowsForms.Led();
            this.numRunTime = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblRunTime = new System.Windows.Forms.Label();
            this.txtRePlayFrom = new System.Windows.Forms.TextBox();
            this.lblRunTimeSecs = new System.Windows.Forms.Label();
            this.chkMode = new System.Windows.Forms.CheckBox();
            this.numLongTimeNoSee = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dgdISummary = new System.Windows.Forms.DataGridView();
            this.TotalsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalsValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOwnID = new System.Windows.Forms.Label();
            this.knobOwnSource = new NationalInstruments.UI.WindowsForms.Knob();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSIMMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdIntruders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOwnSource)).BeginInit();
            this.splitTotals.Panel1.SuspendLayout();
            this.splitTotals.Panel2.SuspendLayout();
            this.splitTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledRecording)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRePlaying)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRunTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongTimeNoSee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knobOwnSource)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSIMMode, "Display.Browse", true));
            this.cmdBrowse.Enabled = false;
            this.cmdBrowse.Location = new System.Drawing.Point(198, 166);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(57, 25);
            this.cmdBrowse.TabIndex = 55;
            this.cmdBrowse.TabStop = false;
            this.cmdBrowse.Tag = "Browse,0,Browse";
            this.cmdBrowse.Text = "Browse";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.EnabledChanged += new System.EventHandler(this.cmdBrowse_EnabledChanged);
            // 
            // dataSetSIMMode
            // 
            this.dataSetSIMMode.DataSetName = "NewDataSet";
            this.dataSetSIMMode.Tables.AddRange(new System.Data.DataTable[] {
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
            this.dataColumn11,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn28,
            this.dataColumn30,
            this.dataColumn4,
            this.dataColumn8});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "OwnSource";
            this.dataColumn1.DataType = typeof(double);
            this.dataColumn1.DefaultValue = 0D;
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "StartStop";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = false;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Capture";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "OwnID";
            this.dataColumn11.DefaultValue = "1001";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "Recording";
            this.dataColumn15.DefaultValue = "Paused";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "RecordingTo";
            this.dataColumn16.DefaultValue = "";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "RePlayFrom";
            this.dataColumn17.DefaultValue = "";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Record";
            this.dataColumn20.DefaultValue = "Record";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "Play";
            this.dataColumn21.DefaultValue = "Replay";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "Stop";
            this.dataColumn22.DefaultValue = "Stop";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "Browse";
            this.dataColumn23.DefaultValue = "";
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "FileName";
            this.dataColumn28.DefaultValue = "";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "ClearTable";
            this.dataColumn30.DefaultValue = "Clear Intruders Table";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Max. Silent Time (sec)";
            this.dataColumn4.ColumnName = "LongTimeNoSee";
            this.dataColumn4.DataType = typeof(byte);
            this.dataColumn4.DefaultValue = ((byte)(5));
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Mode";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = false;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn12,
            this.dataColumn14,
            this.dataColumn18,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn29,
            this.dataColumn9});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "OwnAircraft";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = true;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "OwnID";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = false;
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "StartStop";
            this.dataColumn14.DataType = typeof(bool);
            this.dataColumn14.DefaultValue = false;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "Recording";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = false;
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "Play";
            this.dataColumn24.DataType = typeof(bool);
            this.dataColumn24.DefaultValue = false;
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "Record";
            this.dataColumn25.DataType = typeof(bool);
            this.dataColumn25.DefaultValue = false;
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "Stop";
            this.dataColumn26.DataType = typeof(bool);
            this.dataColumn26.DefaultValue = false;
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "Browse";
            this.dataColumn27.DataType = typeof(bool);
            this.dataColumn27.DefaultValue = true;
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "Invisible";
            this.dataColumn29.DataType = typeof(bool);
            this.dataColumn29.DefaultValue = false;
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Mode";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = true;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn6,
            this.dataColumn7});
            this.dataTable3.TableName = "Visible";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Display";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = false;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Replay";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = true;
            // 
            // splitMain
            // 
            this.splitMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.IsSplitterFixed = true;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.dgdIntruders);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.cmdClearTable);
            this.splitMain.Panel2.Controls.Add(this.cmdBrowse);
            this.splitMain.Panel2.Controls.Add(this.txtFileName);
            this.splitMain.Panel2.Controls.Add(this.cmdStop);
            this.splitMain.Panel2.Controls.Add(this.cmdRecord);
            this.splitMain.Panel2.Controls.Add(this.cmdPlay);
            this.splitMain.Panel2.Controls.Add(this.txtRecordingTo);
            this.splitMain.Panel2.Controls.Add(this.cmdRecording);
            this.splitMain.Panel2.Controls.Add(this.chkStartStop);
            this.splitMain.Panel2.Controls.Add(this.chkCapture);
            this.splitMain.Panel2.Controls.Add(this.cboOwnID);
            this.splitMain.Panel2.Controls.Add(this.numOwnSource);
            this.splitMain.Panel2.Controls.Add(this.splitTotals);
            this.splitMain.Panel2.Controls.Add(this.knobOwnSource);
            this.splitMain.Size = new System.Drawing.Size(629, 798);
            this.splitMain.SplitterDistance = 590;
            this.splitMain.SplitterWidth = 1;
            this.splitMain.TabIndex = 12;
            // 
            // dgdIntruders
            // 
            this.dgdIntruders.AllowUserToAddRows = false;
            this.dgdIntruders.AllowUserToDeleteRows = false;
            this.dgdIntruders.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdIntruders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdIntruders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdIntruders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IntruderID,
            this.IType,
            this.IState,
            this.IMSAddress,
            this.IModeACode,
            this.IIdent,
            this.IVS,
            this.IAltitude,
            this.ILatitude,
            this.ILongitude,
            this.Heading,
            this.IEWVelocity,
            this.INSVelocity,
            this.IVerticalSpeed,
            this.ITrack,
            this.IScenarioTime,
            this.ITCASOper,
            this.Packet});
            this.dgdIntruders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdIntruders.Location = new System.Drawing.Point(0, 0);
            this.dgdIntruders.Name = "dgdIntruders";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdIntruders.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdIntruders.RowHeadersVisible = false;
            this.dgdIntruders.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdIntruders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgdIntruders.Size = new System.Drawing.Size(627, 588);
            this.dgdIntruders.TabIndex = 0;
            // 
            // IntruderID
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IntruderID.DefaultCellStyle = dataGridViewCellStyle3;
            this.IntruderID.HeaderText = "Intruder ID";
            this.IntruderID.Name = "IntruderID";
            this.IntruderID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IType
            // 
            this.IType.HeaderText = "Mode";
            this.IType.Name = "IType";
            this.IType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IState
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IState.DefaultCellStyle = dataGridViewCellStyle4;
            this.IState.HeaderText = "State";
            this.IState.Name = "IState";
            this.IState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IMSAddress
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IMSAddress.DefaultCellStyle = dataGridViewCellStyle5;
            this.IMSAddress.HeaderText = "MS Address";
            this.IMSAddress.Name = "IMSAddress";
            this.IMSAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IModeACode
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IModeACode.DefaultCellStyle = dataGridViewCellStyle6;
            this.IModeACode.HeaderText = "Mode A Code";
            this.IModeACode.Name = "IModeACode";
            this.IModeACode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IIdent
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IIdent.DefaultCellStyle = dataGridViewCellStyle7;
            this.IIdent.HeaderText = "Identification";
            this.IIdent.Name = "IIdent";
            this.IIdent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IVS
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IVS.DefaultCellStyle = dataGridViewCellStyle8;
            this.IVS.HeaderText = "VS";
            this.IVS.Name = "IVS";
            this.IVS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IAltitude
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IAltitude.DefaultCellStyle = dataGridViewCellStyle9;
            this.IAltitude.HeaderText = "Altitude";
            this.IAltitude.Name = "IAltitude";
            this.IAltitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ILatitude
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ILatitude.DefaultCellStyle = dataGridViewCellStyle10;
            this.ILatitude.HeaderText = "Latitude";
            this.ILatitude.Name = "ILatitude";
            this.ILatitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ILongitude
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ILongitude.DefaultCellStyle = dataGridViewCellStyle11;
            this.ILongitude.HeaderText = "Longitude";
            this.ILongitude.Name = "ILongitude";
            this.ILongitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Heading
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Heading.DefaultCellStyle = dataGridViewCellStyle12;
            this.Heading.HeaderText = "Heading";
            this.Heading.Name = "Heading";
            this.Heading.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IEWVelocity
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IEWVelocity.DefaultCellStyle = dataGridViewCellStyle13;
            this.IEWVelocity.HeaderText = "E/W Velocity";
            this.IEWVelocity.Name = "IEWVelocity";
            this.IEWVelocity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // INSVelocity
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.INSVelocity.DefaultCellStyle = dataGridViewCellStyle14;
            this.INSVelocity.HeaderText = "N/S Velocity";
            this.INSVelocity.Name = "INSVelocity";
            this.INSVelocity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IVerticalSpeed
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IVerticalSpeed.DefaultCellStyle = dataGridViewCellStyle15;
            this.IVerticalSpeed.HeaderText = "Vertical Speed";
            this.IVerticalSpeed.Name = "IVerticalSpeed";
            this.IVerticalSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ITrack
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ITrack.DefaultCellStyle = dataGridViewCellStyle16;
            this.ITrack.HeaderText = "Track";
            this.ITrack.Name = "ITrack";
            this.ITrack.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ITrack.Visible = false;
            // 
            // IScenarioTime
            // 
            this.IScenarioTime.HeaderText = "Time";
            this.IScenarioTime.Name = "IScenarioTime";
            this.IScenarioTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IScenarioTime.Visible = false;
            // 
            // ITCASOper
            // 
            this.ITCASOper.HeaderText = "TCAS Oper";
            this.ITCASOper.Name = "ITCASOper";
            this.ITCASOper.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ITCASOper.Visible = false;
            // 
            // Packet
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Packet.DefaultCellStyle = dataGridViewCellStyle17;
            this.Packet.HeaderText = "Packet Count";
            this.Packet.Name = "Packet";
            this.Packet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmdClearTable
            // 
            this.cmdClearTable.Enabled = false;
            this.cmdClearTable.Location = new System.Drawing.Point(507, 165);
            this.cmdClearTable.Name = "cmdClearTable";
            this.cmdClearTable.Size = new System.Drawing.Size(41, 25);
            this.cmdClearTable.TabIndex = 56;
            this.cmdClearTable.TabStop = false;
            this.cmdClearTable.Tag = "ClearTable,0,ClearTable";
            this.cmdClearTable.Text = "Clear Intruders Table";
            this.cmdClearTable.UseVisualStyleBackColor = true;
            this.cmdClearTable.TextChanged += new System.EventHandler(this.cmdClearTable_TextChanged);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.Location = new System.Drawing.Point(10, 187);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(82, 15);
            this.txtFileName.TabIndex = 54;
            this.txtFileName.Tag = "FileName,0,FileName";
            this.txtFileName.Text = "FileName";
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // cmdStop
            // 
            this.cmdStop.Enabled = false;
            this.cmdStop.Location = new System.Drawing.Point(368, 169);
            this.cmdStop.Name = "cmdStop";
            this.cmdStop.Size = new System.Drawing.Size(41, 25);
            this.cmdStop.TabIndex = 53;
            this.cmdStop.TabStop = false;
            this.cmdStop.Tag = "Stop,0,Stop";
            this.cmdStop.Text = "Stop";
            this.cmdStop.UseVisualStyleBackColor = true;
            this.cmdStop.EnabledChanged += new System.EventHandler(this.cmdStop_EnabledChanged);
            this.cmdStop.TextChanged += new System.EventHandler(this.cmdStop_TextChanged);
            // 
            // cmdRecord
            // 
            this.cmdRecord.Enabled = false;
            this.cmdRecord.Location = new System.Drawing.Point(305, 166);
            this.cmdRecord.Name = "cmdRecord";
            this.cmdRecord.Size = new System.Drawing.Size(57, 25);
            this.cmdRecord.TabIndex = 52;
            this.cmdRecord.TabStop = false;
            this.cmdRecord.Tag = "Record,0,Record";
            this.cmdRecord.Text = "Record";
            this.cmdRecord.UseVisualStyleBackColor = true;
            this.cmdRecord.EnabledChanged += new System.EventHandler(this.cmdRecord_EnabledChanged);
            this.cmdRecord.TextChanged += new System.EventHandler(this.cmdRecord_TextChanged);
            // 
            // cmdPlay
            // 
            this.cmdPlay.Enabled = false;
            this.cmdPlay.Location = new System.Drawing.Point(261, 166);
            this.cmdPlay.Name = "cmdPlay";
            this.cmdPlay.Size = new System.Drawing.Size(38, 25);
            this.cmdPlay.TabIndex = 51;
            this.cmdPlay.TabStop = false;
            this.cmdPlay.Tag = "Play,0,Play";
            this.cmdPlay.Text = "Replay";
            this.cmdPlay.UseVisualStyleBackColor = true;
            this.cmdPlay.EnabledChanged += new System.EventHandler(this.cmdPlay_EnabledChanged);
            this.cmdPlay.TextChanged += new System.EventHandler(this.cmdPlay_TextChanged);
            // 
            // txtRecordingTo
            // 
            this.txtRecordingTo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRecordingTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRecordingTo.Location = new System.Drawing.Point(124, 136);
            this.txtRecordingTo.Name = "txtRecordingTo";
            this.txtRecordingTo.ReadOnly = true;
            this.txtRecordingTo.Size = new System.Drawing.Size(82, 15);
            this.txtRecordingTo.TabIndex = 49;
            this.txtRecordingTo.Tag = "RecordingTo,0,RecordingTo";
            this.txtRecordingTo.TextChanged += new System.EventHandler(this.txtRecordingTo_TextChanged);
            // 
            // cmdRecording
            // 
            this.cmdRecording.Enabled = false;
            this.cmdRecording.Location = new System.Drawing.Point(546, 165);
            this.cmdRecording.Name = "cmdRecording";
            this.cmdRecording.Size = new System.Drawing.Size(70, 25);
            this.cmdRecording.TabIndex = 48;
            this.cmdRecording.Text = "Recording";
            this.cmdRecording.UseVisualStyleBackColor = true;
            this.cmdRecording.EnabledChanged += new System.EventHandler(this.cmdRecording_EnabledChanged);
            this.cmdRecording.TextChanged += new System.EventHandler(this.cmdRecording_TextChanged);
            // 
            // chkStartStop
            // 
            this.chkStartStop.AutoSize = true;
            this.chkStartStop.Enabled = false;
            this.chkStartStop.Location = new System.Drawing.Point(124, 189);
            this.chkStartStop.Name = "chkStartStop";
            this.chkStartStop.Size = new System.Drawing.Size(84, 18);
            this.chkStartStop.TabIndex = 11;
            this.chkStartStop.Tag = "StartStop,0,StartStop";
            this.chkStartStop.Text = "Start/Stop";
            this.chkStartStop.UseVisualStyleBackColor = true;
            this.chkStartStop.CheckedChanged += new System.EventHandler(this.chkStartStop_CheckedChanged);
            this.chkStartStop.EnabledChanged += new System.EventHandler(this.chkStartStop_EnabledChanged);
            // 
            // chkCapture
            // 
            this.chkCapture.AutoSize = true;
            this.chkCapture.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCapture.Location = new System.Drawing.Point(217, 189);
            this.chkCapture.Name = "chkCapture";
            this.chkCapture.Size = new System.Drawing.Size(222, 18);
            this.chkCapture.TabIndex = 12;
            this.chkCapture.Tag = "Capture,0,Capture";
            this.chkCapture.Text = "Capture Squitters and Data Logging";
            this.chkCapture.UseVisualStyleBackColor = true;
            this.chkCapture.CheckedChanged += new System.EventHandler(this.chkCapture_CheckedChanged);
            // 
            // cboOwnID
            // 
            this.cboOwnID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOwnID.FormattingEnabled = true;
            this.cboOwnID.Items.AddRange(new object[] {
            "101"});
            this.cboOwnID.Location = new System.Drawing.Point(546, 189);
            this.cboOwnID.Name = "cboOwnID";
            this.cboOwnID.Size = new System.Drawing.Size(65, 22);
            this.cboOwnID.TabIndex = 45;
            this.cboOwnID.Tag = "OwnID,0,OwnID";
            this.cboOwnID.Visible = false;
            this.cboOwnID.SelectedIndexChanged += new System.EventHandler(this.cboOwnID_SelectedIndexChanged);
            this.cboOwnID.VisibleChanged += new System.EventHandler(this.cboOwnID_VisibleChanged);
            // 
            // numOwnSource
            // 
            this.numOwnSource.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numOwnSource.Location = new System.Drawing.Point(414, 169);
            this.numOwnSource.Name = "numOwnSource";
            this.numOwnSource.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numOwnSource.Range = new NationalInstruments.UI.Range(0, 4);
            this.numOwnSource.Size = new System.Drawing.Size(36, 22);
            this.numOwnSource.TabIndex = 9;
            this.numOwnSource.Tag = "OwnSource,0,OwnSource";
            this.numOwnSource.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numOwnSource_AfterChangeValue);
            // 
            // splitTotals
            // 
            this.splitTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTotals.Location = new System.Drawing.Point(0, 0);
            this.splitTotals.Name = "splitTotals";
            // 
            // splitTotals.Panel1
            // 
            this.splitTotals.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitTotals.Panel1.Controls.Add(this.lblRecording);
            this.splitTotals.Panel1.Controls.Add(this.ledRecording);
            this.splitTotals.Panel1.Controls.Add(this.lblRePlaying);
            this.splitTotals.Panel1.Controls.Add(this.ledRePlaying);
            this.splitTotals.Panel1.Controls.Add(this.numRunTime);
            this.splitTotals.Panel1.Controls.Add(this.lblRunTime);
            this.splitTotals.Panel1.Controls.Add(this.txtRePlayFrom);
            this.splitTotals.Panel1.Controls.Add(this.lblRunTimeSecs);
            // 
            // splitTotals.Panel2
            // 
            this.splitTotals.Panel2.Controls.Add(this.chkMode);
            this.splitTotals.Panel2.Controls.Add(this.numLongTimeNoSee);
            this.splitTotals.Panel2.Controls.Add(this.dgdISummary);
            this.splitTotals.Panel2.Controls.Add(this.lblOwnID);
            this.splitTotals.Size = new System.Drawing.Size(627, 205);
            this.splitTotals.SplitterDistance = 210;
            this.splitTotals.SplitterWidth = 1;
            this.splitTotals.TabIndex = 10;
            // 
            // lblRecording
            // 
            this.lblRecording.AutoSize = true;
            this.lblRecording.Location = new System.Drawing.Point(7, 88);
            this.lblRecording.Name = "lblRecording";
            this.lblRecording.Size = new System.Drawing.Size(61, 14);
            this.lblRecording.TabIndex = 48;
            this.lblRecording.Text = "Recording";
            // 
            // ledRecording
            // 
            this.ledRecording.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ledRecording.Location = new System.Drawing.Point(72, 81);
            this.ledRecording.Name = "ledRecording";
            this.ledRecording.OffColor = System.Drawing.Color.LightGray;
            this.ledRecording.Size = new System.Drawing.Size(33, 32);
            this.ledRecording.TabIndex = 47;
            // 
            // lblRePlaying
            // 
            this.lblRePlaying.AutoSize = true;
            this.lblRePlaying.Location = new System.Drawing.Point(7, 50);
            this.lblRePlaying.Name = "lblRePlaying";
            this.lblRePlaying.Size = new System.Drawing.Size(58, 14);
            this.lblRePlaying.TabIndex = 46;
            this.lblRePlaying.Text = "Replaying";
            // 
            // ledRePlaying
            // 
            this.ledRePlaying.BlinkMode = NationalInstruments.UI.LedBlinkMode.BlinkWhenOn;
            this.ledRePlaying.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ledRePlaying.Location = new System.Drawing.Point(72, 43);
            this.ledRePlaying.Name = "ledRePlaying";
            this.ledRePlaying.OffColor = System.Drawing.Color.LightGray;
            this.ledRePlaying.Size = new System.Drawing.Size(33, 32);
            this.ledRePlaying.TabIndex = 45;
            this.ledRePlaying.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.ledRePlaying_StateChanged);
            // 
            // numRunTime
            // 
            this.numRunTime.BackColor = System.Drawing.SystemColors.Control;
            this.numRunTime.CoercionInterval = 0.1D;
            this.numRunTime.CoercionIntervalBase = 0.1D;
            this.numRunTime.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numRunTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRunTime.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.numRunTime.Location = new System.Drawing.Point(78, 17);
            this.numRunTime.Name = "numRunTime";
            this.numRunTime.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRunTime.Size = new System.Drawing.Size(93, 22);
            this.numRunTime.TabIndex = 42;
            this.numRunTime.TabStop = false;
            this.numRunTime.Tag = "";
            this.numRunTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblRunTime
            // 
            this.lblRunTime.AutoSize = true;
            this.lblRunTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunTime.Location = new System.Drawing.Point(7, 21);
            this.lblRunTime.Name = "lblRunTime";
            this.lblRunTime.Size = new System.Drawing.Size(67, 14);
            this.lblRunTime.TabIndex = 43;
            this.lblRunTime.Text = "Run Time :";
            // 
            // txtRePlayFrom
            // 
            this.txtRePlayFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRePlayFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRePlayFrom.Location = new System.Drawing.Point(52, 187);
            this.txtRePlayFrom.Name = "txtRePlayFrom";
            this.txtRePlayFrom.ReadOnly = true;
            this.txtRePlayFrom.Size = new System.Drawing.Size(82, 15);
            this.txtRePlayFrom.TabIndex = 50;
            this.txtRePlayFrom.Tag = "RePlayFrom,0,RePlayFrom";
            this.txtRePlayFrom.TextChanged += new System.EventHandler(this.txtRePlayFrom_TextChanged);
            // 
            // lblRunTimeSecs
            // 
            this.lblRunTimeSecs.AutoSize = true;
            this.lblRunTimeSecs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunTimeSecs.Location = new System.Drawing.Point(177, 21);
            this.lblRunTimeSecs.Name = "lblRunTimeSecs";
            this.lblRunTimeSecs.Size = new System.Drawing.Size(30, 14);
            this.lblRunTimeSecs.TabIndex = 44;
            this.lblRunTimeSecs.Text = "secs";
            // 
            // chkMode
            // 
            this.chkMode.AutoSize = true;
            this.chkMode.Location = new System.Drawing.Point(234, 189);
            this.chkMode.Name = "chkMode";
            this.chkMode.Size = new System.Drawing.Size(56, 18);
            this.chkMode.TabIndex = 58;
            this.chkMode.Tag = "Mode,0,Mode";
            this.chkMode.Text = "Mode";
            this.chkMode.UseVisualStyleBackColor = true;
            this.chkMode.CheckedChanged += new System.EventHandler(this.chkMode_CheckedChanged);
            // 
            // numLongTimeNoSee
            // 
            this.numLongTimeNoSee.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLongTimeNoSee.Location = new System.Drawing.Point(245, 168);
            this.numLongTimeNoSee.Name = "numLongTimeNoSee";
            this.numLongTimeNoSee.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLongTimeNoSee.Range = new NationalInstruments.UI.Range(5, 60);
            this.numLongTimeNoSee.Size = new System.Drawing.Size(36, 22);
            this.numLongTimeNoSee.TabIndex = 58;
            this.numLongTimeNoSee.Tag = "LongTimeNoSee,0,LongTimeNoSee";
            this.numLongTimeNoSee.Value = 5D;
            this.numLongTimeNoSee.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLongTimeNoSee_AfterChangeValue);
            // 
            // dgdISummary
            // 
            this.dgdISummary.AllowUserToAddRows = false;
            this.dgdISummary.AllowUserToDeleteRows = false;
            this.dgdISummary.AllowUserToResizeColumns = false;
            this.dgdISummary.AllowUserToResizeRows = false;
            this.dgdISummary.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdISummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdISummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdISummary.ColumnHeadersVisible = false;
            this.dgdISummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TotalsName,
            this.TotalsValue});
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdISummary.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgdISummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdISummary.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgdISummary.Location = new System.Drawing.Point(0, 0);
            this.dgdISummary.Name = "dgdISummary";
            this.dgdISummary.ReadOnly = true;
            this.dgdISummary.RowHeadersVisible = false;
            this.dgdISummary.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgdISummary.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdISummary.RowTemplate.Height = 23;
            this.dgdISummary.RowTemplate.ReadOnly = true;
            this.dgdISummary.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgdISummary.Size = new System.Drawing.Size(416, 205);
            this.dgdISummary.TabIndex = 9;
            // 
            // TotalsName
            // 
            this.TotalsName.HeaderText = "Totals Name";
            this.TotalsName.Name = "TotalsName";
            this.TotalsName.ReadOnly = true;
            this.TotalsName.Width = 208;
            // 
            // TotalsValue
            // 
            this.TotalsValue.HeaderText = "Totals Value";
            this.TotalsValue.Name = "TotalsValue";
            this.TotalsValue.ReadOnly = true;
            this.TotalsValue.Width = 207;
            // 
            // lblOwnID
            // 
            this.lblOwnID.AutoSize = true;
            this.lblOwnID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwnID.Location = new System.Drawing.Point(234, 190);
            this.lblOwnID.Name = "lblOwnID";
            this.lblOwnID.Size = new System.Drawing.Size(100, 14);
            this.lblOwnID.TabIndex = 46;
            this.lblOwnID.Text = "Own Aircraft ID :";
            this.lblOwnID.Visible = false;
            // 
            // knobOwnSource
            // 
            this.knobOwnSource.AutoDivisionSpacing = false;
            this.knobOwnSource.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
            this.knobOwnSource.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knobOwnSource.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.knobOwnSource.CaptionVisible = false;
            this.knobOwnSource.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToDivisions;
            scaleCustomDivision1.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scaleCustomDivision1.LineWidth = 3F;
            scaleCustomDivision1.Text = "Manual";
            scaleCustomDivision1.TickColor = System.Drawing.Color.Black;
            scaleCustomDivision2.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scaleCustomDivision2.LineWidth = 3F;
            scaleCustomDivision2.Text = "Arinc 429";
            scaleCustomDivision2.TickColor = System.Drawing.Color.Black;
            scaleCustomDivision2.Value = 1D;
            scaleCustomDivision3.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            scaleCustomDivision3.LineWidth = 3F;
            scaleCustomDivision3.Text = "VCOM";
            scaleCustomDivision3.TickColor = System.Drawing.Color.Black;
            scaleCustomDivision3.Value = 2D;
            this.knobOwnSource.CustomDivisions.AddRange(new NationalInstruments.UI.ScaleCustomDivision[] {
            scaleCustomDivision1,
            scaleCustomDivision2,
            scaleCustomDivision3});
            this.knobOwnSource.DialColor = System.Drawing.SystemColors.ActiveBorder;
            this.knobOwnSource.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F0");
            this.knobOwnSource.KnobStyle = NationalInstruments.UI.KnobStyle.FlatWithThinNeedle;
            this.knobOwnSource.Location = new System.Drawing.Point(96, 122);
            this.knobOwnSource.MajorDivisions.Interval = 1D;
            this.knobOwnSource.MajorDivisions.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knobOwnSource.MajorDivisions.LineWidth = 10F;
            this.knobOwnSource.MajorDivisions.TickVisible = false;
            this.knobOwnSource.Name = "knobOwnSource";
            this.knobOwnSource.PointerColor = System.Drawing.Color.Black;
            this.knobOwnSource.Range = new NationalInstruments.UI.Range(0, 2);
            this.knobOwnSource.Size = new System.Drawing.Size(38, 46);
            this.knobOwnSource.TabIndex = 57;
            this.knobOwnSource.Tag = "OwnSource,0,OwnSource";
            this.knobOwnSource.ToolTipFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            this.knobOwnSource.Value = 1D;
            // 
            // EVMENIASimula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EVMENIASimula";
            this.Size = new System.Drawing.Size(629, 798);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSIMMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            this.cmdClearTable.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSIMMode, "Display.ClearTable", true));
            this.txtFileName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSIMMode, "Display.FileName", true));
            this.cmdStop.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSIMMode, "Display.Stop", true));
            this.cmdRecord.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSIMMode, "Display.Record", true));
            this.cmdPlay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSIMMode, "Display.Play", true));
            this.cmdRecording.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSIMMode, "Display.Recording", true));
            this.chkStartStop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSIMMode, "Display.StartStop", true));
            this.chkCapture.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSIMMode, "Display.Capture", true));
            this.cboOwnID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetSIMMode, "Display.OwnID", true));
            this.numOwnSource.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSIMMode, "Display.OwnSource", true));
            this.chkMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSIMMode, "Display.Mode", true));
            this.numLongTimeNoSee.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSIMMode, "Display.LongTimeNoSee", true));
            this.knobOwnSource.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSIMMode, "Display.OwnSource", true));
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.Panel2.PerformLayout();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdIntruders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOwnSource)).EndInit();
            this.splitTotals.Panel1.ResumeLayout(false);
            this.splitTotals.Panel1.PerformLayout();
            this.splitTotals.Panel2.ResumeLayout(false);
            this.splitTotals.Panel2.PerformLayout();
            this.splitTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRePlaying)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRunTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongTimeNoSee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knobOwnSource)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion
		private System.Windows.Forms.Button cmdBrowse;
		public System.Data.DataSet dataSetSIMMode;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn28;
		private System.Data.DataColumn dataColumn30;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn26;
		private System.Data.DataColumn dataColumn27;
		private System.Data.DataColumn dataColumn29;
		private System.Data.DataTable dataTable3;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Windows.Forms.SplitContainer splitMain;
		public System.Windows.Forms.DataGridView dgdIntruders;
		public System.Windows.Forms.Button cmdClearTable;
		public System.Windows.Forms.TextBox txtFileName;
		public System.Windows.Forms.Button cmdStop;
		public System.Windows.Forms.Button cmdRecord;
		public System.Windows.Forms.Button cmdPlay;
		public System.Windows.Forms.TextBox txtRecordingTo;
		public System.Windows.Forms.Button cmdRecording;
		public System.Windows.Forms.CheckBox chkStartStop;
		public System.Windows.Forms.CheckBox chkCapture;
		private System.Windows.Forms.Label lblOwnID;
		public System.Windows.Forms.ComboBox cboOwnID;
		public NationalInstruments.UI.WindowsForms.NumericEdit numOwnSource;
		private System.Windows.Forms.SplitContainer splitTotals;
		private System.Windows.Forms.Label lblRecording;
		public NationalInstruments.UI.WindowsForms.Led ledRecording;
		private System.Windows.Forms.Label lblRePlaying;
		public NationalInstruments.UI.WindowsForms.Led ledRePlaying;
		public NationalInstruments.UI.WindowsForms.NumericEdit numRunTime;
		private System.Windows.Forms.Label lblRunTime;
		public System.Windows.Forms.TextBox txtRePlayFrom;
		private System.Windows.Forms.Label lblRunTimeSecs;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLongTimeNoSee;
		public System.Windows.Forms.DataGridView dgdISummary;
		private System.Windows.Forms.DataGridViewTextBoxColumn TotalsName;
		private System.Windows.Forms.DataGridViewTextBoxColumn TotalsValue;
		private NationalInstruments.UI.WindowsForms.Knob knobOwnSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn IntruderID;
		private System.Windows.Forms.DataGridViewTextBoxColumn IType;
		private System.Windows.Forms.DataGridViewTextBoxColumn IState;
		private System.Windows.Forms.DataGridViewTextBoxColumn IMSAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn IModeACode;
		private System.Windows.Forms.DataGridViewTextBoxColumn IIdent;
		private System.Windows.Forms.DataGridViewTextBoxColumn IVS;
		private System.Windows.Forms.DataGridViewTextBoxColumn IAltitude;
		private System.Windows.Forms.DataGridViewTextBoxColumn ILatitude;
		private System.Windows.Forms.DataGridViewTextBoxColumn ILongitude;
		private System.Windows.Forms.DataGridViewTextBoxColumn Heading;
		private System.Windows.Forms.DataGridViewTextBoxColumn IEWVelocity;
		private System.Windows.Forms.DataGridViewTextBoxColumn INSVelocity;
		private System.Windows.Forms.DataGridViewTextBoxColumn IVerticalSpeed;
		private System.Windows.Forms.DataGridViewTextBoxColumn ITrack;
		private System.Windows.Forms.DataGridViewTextBoxColumn IScenarioTime;
		private System.Windows.Forms.DataGridViewTextBoxColumn ITCASOper;
		private System.Windows.Forms.DataGridViewTextBoxColumn Packet;
		private System.Data.DataColumn dataColumn8;
		public System.Windows.Forms.CheckBox chkMode;
        private System.Data.DataColumn dataColumn9;
    }
}
