namespace AlvaLor
{
    partial class TPGEATGMode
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
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision1 = new NationalInstruments.UI.ScaleCustomDivision();
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision2 = new NationalInstruments.UI.ScaleCustomDivision();
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision3 = new NationalInstruments.UI.ScaleCustomDivision();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.knobOwnSource = new NationalInstruments.UI.WindowsForms.Knob();
            this.txtTTGIP = new System.Windows.Forms.TextBox();
            this.dataSetTGMode = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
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
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumn35 = new System.Data.DataColumn();
            this.dataColumn36 = new System.Data.DataColumn();
            this.dataColumn37 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.lblTTG700IP = new System.Windows.Forms.Label();
            this.txtTGIP = new System.Windows.Forms.TextBox();
            this.lblTGIP = new System.Windows.Forms.Label();
            this.grpConnectionStatus = new System.Windows.Forms.GroupBox();
            this.rbnConnectedRx = new System.Windows.Forms.RadioButton();
            this.rbnConnected = new System.Windows.Forms.RadioButton();
            this.rbnNoConnected = new System.Windows.Forms.RadioButton();
            this.dgdISummary = new System.Windows.Forms.DataGridView();
            this.TotalsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalsValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitIntruders = new System.Windows.Forms.SplitContainer();
            this.splitTotals = new System.Windows.Forms.SplitContainer();
            this.lblRecording = new System.Windows.Forms.Label();
            this.ledRecording = new NationalInstruments.UI.WindowsForms.Led();
            this.lblRePlaying = new System.Windows.Forms.Label();
            this.ledRePlaying = new NationalInstruments.UI.WindowsForms.Led();
            this.numRunTime = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblRunTime = new System.Windows.Forms.Label();
            this.lblRunTimeSecs = new System.Windows.Forms.Label();
            this.numLongTimeNoSee = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdClearTable = new System.Windows.Forms.Button();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdStop = new System.Windows.Forms.Button();
            this.cmdRecord = new System.Windows.Forms.Button();
            this.cmdPlay = new System.Windows.Forms.Button();
            this.txtRePlayFrom = new System.Windows.Forms.TextBox();
            this.txtRecordingTo = new System.Windows.Forms.TextBox();
            this.cmdRecording = new System.Windows.Forms.Button();
            this.chkStartStop = new System.Windows.Forms.CheckBox();
            this.chkCapture = new System.Windows.Forms.CheckBox();
            this.cmdLoad = new System.Windows.Forms.Button();
            this.lblOwnID = new System.Windows.Forms.Label();
            this.numConnectionStatus = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cboOwnID = new System.Windows.Forms.ComboBox();
            this.grpDataSource = new System.Windows.Forms.GroupBox();
            this.lblProtocolUDP = new System.Windows.Forms.Label();
            this.grpTG = new System.Windows.Forms.GroupBox();
            this.numTPPort = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblTGPort = new System.Windows.Forms.Label();
            this.grpTTG = new System.Windows.Forms.GroupBox();
            this.numTTGPort = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblTTGPort = new System.Windows.Forms.Label();
            this.swhProtocolType = new NationalInstruments.UI.WindowsForms.Switch();
            this.label1 = new System.Windows.Forms.Label();
            this.lblProtocolTCP = new System.Windows.Forms.Label();
            this.numOwnSource = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.txtTGDSName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdIntruders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.knobOwnSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTGMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.grpConnectionStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISummary)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitIntruders.Panel1.SuspendLayout();
            this.splitIntruders.Panel2.SuspendLayout();
            this.splitIntruders.SuspendLayout();
            this.splitTotals.Panel1.SuspendLayout();
            this.splitTotals.Panel2.SuspendLayout();
            this.splitTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledRecording)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRePlaying)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRunTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongTimeNoSee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectionStatus)).BeginInit();
            this.grpDataSource.SuspendLayout();
            this.grpTG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTPPort)).BeginInit();
            this.grpTTG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTTGPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swhProtocolType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOwnSource)).BeginInit();
            this.SuspendLayout();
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
            this.ITCASOper});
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
            this.dgdIntruders.Size = new System.Drawing.Size(629, 455);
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
            this.knobOwnSource.Location = new System.Drawing.Point(0, 755);
            this.knobOwnSource.MajorDivisions.Interval = 1D;
            this.knobOwnSource.MajorDivisions.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.knobOwnSource.MajorDivisions.LineWidth = 10F;
            this.knobOwnSource.MajorDivisions.TickVisible = false;
            this.knobOwnSource.Name = "knobOwnSource";
            this.knobOwnSource.PointerColor = System.Drawing.Color.Black;
            this.knobOwnSource.Range = new NationalInstruments.UI.Range(0D, 2D);
            this.knobOwnSource.Size = new System.Drawing.Size(38, 46);
            this.knobOwnSource.TabIndex = 2;
            this.knobOwnSource.Tag = "OwnSource,0,OwnSource";
            this.knobOwnSource.ToolTipFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            this.knobOwnSource.Value = 1D;
            // 
            // txtTTGIP
            // 
            this.txtTTGIP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTTGIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTTGIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.TTGIP", true));
            this.txtTTGIP.Location = new System.Drawing.Point(46, 20);
            this.txtTTGIP.Name = "txtTTGIP";
            this.txtTTGIP.ReadOnly = true;
            this.txtTTGIP.Size = new System.Drawing.Size(102, 15);
            this.txtTTGIP.TabIndex = 7;
            this.txtTTGIP.Tag = "";
            this.txtTTGIP.Text = "192.168.0.1";
            // 
            // dataSetTGMode
            // 
            this.dataSetTGMode.DataSetName = "NewDataSet";
            this.dataSetTGMode.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn13,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn10,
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
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36,
            this.dataColumn37});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Own Aircraft Source";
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
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "TGIP";
            this.dataColumn4.DefaultValue = " ";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "TTGIP";
            this.dataColumn8.DefaultValue = " ";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "SimulatorIP";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Load";
            this.dataColumn13.DefaultValue = "Load VCOM Files ";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "TGPort";
            this.dataColumn6.DataType = typeof(int);
            this.dataColumn6.DefaultValue = ((int)(2000));
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "TTGPort";
            this.dataColumn7.DataType = typeof(int);
            this.dataColumn7.DefaultValue = ((int)(5102));
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Protocol";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "Own Aircraft ID";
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
            // dataColumn31
            // 
            this.dataColumn31.Caption = "Max. Silent Time (sec)";
            this.dataColumn31.ColumnName = "LongTimeNoSee";
            this.dataColumn31.DataType = typeof(byte);
            this.dataColumn31.DefaultValue = ((byte)(10));
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "CounterId";
            this.dataColumn32.DataType = typeof(short);
            this.dataColumn32.DefaultValue = ((short)(0));
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "CounterLen";
            this.dataColumn33.DataType = typeof(short);
            this.dataColumn33.DefaultValue = ((short)(0));
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "Param1Id";
            this.dataColumn34.DataType = typeof(short);
            this.dataColumn34.DefaultValue = ((short)(0));
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "Param1Len";
            this.dataColumn35.DataType = typeof(short);
            this.dataColumn35.DefaultValue = ((short)(0));
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "TGDSName";
            this.dataColumn36.DefaultValue = "DEFAULT";
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "TGDSAttributes";
            this.dataColumn37.DefaultValue = "DEFAULT";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn12,
            this.dataColumn14,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn29});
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
            this.dataColumn14.DefaultValue = true;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "Recording";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = false;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "DataSource";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = true;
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
            // lblTTG700IP
            // 
            this.lblTTG700IP.AutoSize = true;
            this.lblTTG700IP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTG700IP.Location = new System.Drawing.Point(8, 19);
            this.lblTTG700IP.Name = "lblTTG700IP";
            this.lblTTG700IP.Size = new System.Drawing.Size(26, 14);
            this.lblTTG700IP.TabIndex = 6;
            this.lblTTG700IP.Text = "IP :";
            // 
            // txtTGIP
            // 
            this.txtTGIP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTGIP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTGIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.TGIP", true));
            this.txtTGIP.Location = new System.Drawing.Point(50, 20);
            this.txtTGIP.Name = "txtTGIP";
            this.txtTGIP.ReadOnly = true;
            this.txtTGIP.Size = new System.Drawing.Size(102, 15);
            this.txtTGIP.TabIndex = 5;
            this.txtTGIP.Tag = "TGIP,0,TGIP";
            this.txtTGIP.Text = "192.168.0.15";
            this.txtTGIP.TextChanged += new System.EventHandler(this.txtTGIP_TextChanged);
            // 
            // lblTGIP
            // 
            this.lblTGIP.AutoSize = true;
            this.lblTGIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTGIP.Location = new System.Drawing.Point(6, 19);
            this.lblTGIP.Name = "lblTGIP";
            this.lblTGIP.Size = new System.Drawing.Size(26, 14);
            this.lblTGIP.TabIndex = 4;
            this.lblTGIP.Text = "IP :";
            // 
            // grpConnectionStatus
            // 
            this.grpConnectionStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.grpConnectionStatus.Controls.Add(this.rbnConnectedRx);
            this.grpConnectionStatus.Controls.Add(this.rbnConnected);
            this.grpConnectionStatus.Controls.Add(this.rbnNoConnected);
            this.grpConnectionStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpConnectionStatus.Location = new System.Drawing.Point(339, 3);
            this.grpConnectionStatus.Name = "grpConnectionStatus";
            this.grpConnectionStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpConnectionStatus.Size = new System.Drawing.Size(284, 108);
            this.grpConnectionStatus.TabIndex = 8;
            this.grpConnectionStatus.TabStop = false;
            this.grpConnectionStatus.Text = "Connection Status";
            this.grpConnectionStatus.UseCompatibleTextRendering = true;
            // 
            // rbnConnectedRx
            // 
            this.rbnConnectedRx.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbnConnectedRx.AutoSize = true;
            this.rbnConnectedRx.Enabled = false;
            this.rbnConnectedRx.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.rbnConnectedRx.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.rbnConnectedRx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbnConnectedRx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnConnectedRx.Image = global::AlvaLor.Properties.Resources.ni_ThreadPriority;
            this.rbnConnectedRx.Location = new System.Drawing.Point(40, 55);
            this.rbnConnectedRx.Name = "rbnConnectedRx";
            this.rbnConnectedRx.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbnConnectedRx.Size = new System.Drawing.Size(181, 40);
            this.rbnConnectedRx.TabIndex = 6;
            this.rbnConnectedRx.Text = "Connected && Receiving";
            this.rbnConnectedRx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbnConnectedRx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbnConnectedRx.UseVisualStyleBackColor = true;
            this.rbnConnectedRx.CheckedChanged += new System.EventHandler(this.rbnConnectedRx_CheckedChanged);
            // 
            // rbnConnected
            // 
            this.rbnConnected.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbnConnected.AutoSize = true;
            this.rbnConnected.Cursor = System.Windows.Forms.Cursors.Default;
            this.rbnConnected.Enabled = false;
            this.rbnConnected.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.rbnConnected.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.rbnConnected.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rbnConnected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbnConnected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnConnected.Image = global::AlvaLor.Properties.Resources.lan_connect;
            this.rbnConnected.Location = new System.Drawing.Point(148, 23);
            this.rbnConnected.Name = "rbnConnected";
            this.rbnConnected.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbnConnected.Size = new System.Drawing.Size(95, 25);
            this.rbnConnected.TabIndex = 5;
            this.rbnConnected.Text = "Connected";
            this.rbnConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbnConnected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbnConnected.UseVisualStyleBackColor = true;
            this.rbnConnected.CheckedChanged += new System.EventHandler(this.rbnConnected_CheckedChanged);
            // 
            // rbnNoConnected
            // 
            this.rbnNoConnected.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbnNoConnected.AutoSize = true;
            this.rbnNoConnected.Checked = true;
            this.rbnNoConnected.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbnNoConnected.FlatAppearance.CheckedBackColor = System.Drawing.Color.Lime;
            this.rbnNoConnected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbnNoConnected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbnNoConnected.Image = global::AlvaLor.Properties.Resources.lan_disconnect;
            this.rbnNoConnected.Location = new System.Drawing.Point(19, 23);
            this.rbnNoConnected.Name = "rbnNoConnected";
            this.rbnNoConnected.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbnNoConnected.Size = new System.Drawing.Size(117, 25);
            this.rbnNoConnected.TabIndex = 4;
            this.rbnNoConnected.TabStop = true;
            this.rbnNoConnected.Text = "Not Connected";
            this.rbnNoConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbnNoConnected.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbnNoConnected.UseVisualStyleBackColor = true;
            this.rbnNoConnected.CheckedChanged += new System.EventHandler(this.rbnNoConnected_CheckedChanged);
            // 
            // dgdISummary
            // 
            this.dgdISummary.AllowUserToAddRows = false;
            this.dgdISummary.AllowUserToDeleteRows = false;
            this.dgdISummary.AllowUserToResizeColumns = false;
            this.dgdISummary.AllowUserToResizeRows = false;
            this.dgdISummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdISummary.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdISummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdISummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdISummary.ColumnHeadersVisible = false;
            this.dgdISummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TotalsName,
            this.TotalsValue});
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdISummary.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgdISummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdISummary.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dgdISummary.Location = new System.Drawing.Point(0, 0);
            this.dgdISummary.Name = "dgdISummary";
            this.dgdISummary.ReadOnly = true;
            this.dgdISummary.RowHeadersVisible = false;
            this.dgdISummary.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgdISummary.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdISummary.RowTemplate.Height = 28;
            this.dgdISummary.RowTemplate.ReadOnly = true;
            this.dgdISummary.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgdISummary.Size = new System.Drawing.Size(416, 169);
            this.dgdISummary.TabIndex = 9;
            // 
            // TotalsName
            // 
            this.TotalsName.HeaderText = "Totals Name";
            this.TotalsName.Name = "TotalsName";
            this.TotalsName.ReadOnly = true;
            // 
            // TotalsValue
            // 
            this.TotalsValue.HeaderText = "Totals Value";
            this.TotalsValue.Name = "TotalsValue";
            this.TotalsValue.ReadOnly = true;
            // 
            // splitMain
            // 
            this.splitMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.IsSplitterFixed = true;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitMain.Panel1.Controls.Add(this.splitIntruders);
            this.splitMain.Panel2.Controls.Add(this.txtTGDSName);
            this.splitMain.Panel2.Controls.Add(this.numLongTimeNoSee);
            this.splitMain.Panel2.Controls.Add(this.cmdClearTable);
            this.splitMain.Panel2.Controls.Add(this.cmdBrowse);
            this.splitMain.Panel2.Controls.Add(this.txtFileName);
            this.splitMain.Panel2.Controls.Add(this.cmdStop);
            this.splitMain.Panel2.Controls.Add(this.cmdRecord);
            this.splitMain.Panel2.Controls.Add(this.cmdPlay);
            this.splitMain.Panel2.Controls.Add(this.txtRePlayFrom);
            this.splitMain.Panel2.Controls.Add(this.txtRecordingTo);
            this.splitMain.Panel2.Controls.Add(this.cmdRecording);
            this.splitMain.Panel2.Controls.Add(this.chkStartStop);
            this.splitMain.Panel2.Controls.Add(this.chkCapture);
            this.splitMain.Panel2.Controls.Add(this.cmdLoad);
            this.splitMain.Panel2.Controls.Add(this.lblOwnID);
            this.splitMain.Panel2.Controls.Add(this.numConnectionStatus);
            this.splitMain.Panel2.Controls.Add(this.cboOwnID);
            this.splitMain.Panel2.Controls.Add(this.grpDataSource);
            this.splitMain.Panel2.Controls.Add(this.numOwnSource);
            this.splitMain.Panel2.Controls.Add(this.grpConnectionStatus);
            this.splitMain.Size = new System.Drawing.Size(631, 800);
            this.splitMain.SplitterDistance = 627;
            this.splitMain.SplitterWidth = 1;
            this.splitMain.TabIndex = 10;
            // 
            // splitIntruders
            // 
            this.splitIntruders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitIntruders.IsSplitterFixed = true;
            this.splitIntruders.Location = new System.Drawing.Point(0, 0);
            this.splitIntruders.Name = "splitIntruders";
            this.splitIntruders.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitIntruders.Panel1.Controls.Add(this.dgdIntruders);
            this.splitIntruders.Panel2.Controls.Add(this.splitTotals);
            this.splitIntruders.Size = new System.Drawing.Size(629, 625);
            this.splitIntruders.SplitterDistance = 455;
            this.splitIntruders.SplitterWidth = 1;
            this.splitIntruders.TabIndex = 10;
            // 
            // splitTotals
            // 
            this.splitTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTotals.Location = new System.Drawing.Point(0, 0);
            this.splitTotals.Name = "splitTotals";
            this.splitTotals.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitTotals.Panel1.Controls.Add(this.lblRecording);
            this.splitTotals.Panel1.Controls.Add(this.ledRecording);
            this.splitTotals.Panel1.Controls.Add(this.lblRePlaying);
            this.splitTotals.Panel1.Controls.Add(this.ledRePlaying);
            this.splitTotals.Panel1.Controls.Add(this.numRunTime);
            this.splitTotals.Panel1.Controls.Add(this.lblRunTime);
            this.splitTotals.Panel1.Controls.Add(this.lblRunTimeSecs);
            this.splitTotals.Panel2.Controls.Add(this.dgdISummary);
            this.splitTotals.Size = new System.Drawing.Size(629, 169);
            this.splitTotals.SplitterDistance = 212;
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
            // numLongTimeNoSee
            // 
            this.numLongTimeNoSee.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLongTimeNoSee.Location = new System.Drawing.Point(96, 129);
            this.numLongTimeNoSee.Name = "numLongTimeNoSee";
            this.numLongTimeNoSee.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLongTimeNoSee.Range = new NationalInstruments.UI.Range(0D, 60D);
            this.numLongTimeNoSee.Size = new System.Drawing.Size(36, 22);
            this.numLongTimeNoSee.TabIndex = 57;
            this.numLongTimeNoSee.Tag = "LongTimeNoSee,0,LongTimeNoSee";
            this.numLongTimeNoSee.Value = 10D;
            this.numLongTimeNoSee.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLongTimeNoSee_AfterChangeValue);
            // 
            // cmdClearTable
            // 
            this.cmdClearTable.Enabled = false;
            this.cmdClearTable.Location = new System.Drawing.Point(507, 126);
            this.cmdClearTable.Name = "cmdClearTable";
            this.cmdClearTable.Size = new System.Drawing.Size(41, 25);
            this.cmdClearTable.TabIndex = 56;
            this.cmdClearTable.TabStop = false;
            this.cmdClearTable.Tag = "ClearTable,0,ClearTable";
            this.cmdClearTable.Text = "Clear Intruders Table";
            this.cmdClearTable.UseVisualStyleBackColor = true;
            this.cmdClearTable.TextChanged += new System.EventHandler(this.cmdClearTable_TextChanged);
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Enabled = false;
            this.cmdBrowse.Location = new System.Drawing.Point(284, 127);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(38, 25);
            this.cmdBrowse.TabIndex = 55;
            this.cmdBrowse.TabStop = false;
            this.cmdBrowse.Tag = "Browse,0,Browse";
            this.cmdBrowse.Text = "Browse";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.EnabledChanged += new System.EventHandler(this.cmdBrowse_EnabledChanged);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.Location = new System.Drawing.Point(10, 131);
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
            this.cmdStop.Location = new System.Drawing.Point(368, 130);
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
            this.cmdRecord.Location = new System.Drawing.Point(305, 127);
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
            this.cmdPlay.Location = new System.Drawing.Point(212, 127);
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
            // txtRePlayFrom
            // 
            this.txtRePlayFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRePlayFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRePlayFrom.Location = new System.Drawing.Point(217, 136);
            this.txtRePlayFrom.Name = "txtRePlayFrom";
            this.txtRePlayFrom.ReadOnly = true;
            this.txtRePlayFrom.Size = new System.Drawing.Size(82, 15);
            this.txtRePlayFrom.TabIndex = 50;
            this.txtRePlayFrom.Tag = "RePlayFrom,0,RePlayFrom";
            this.txtRePlayFrom.TextChanged += new System.EventHandler(this.txtRePlayFrom_TextChanged);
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
            this.cmdRecording.Location = new System.Drawing.Point(546, 126);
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
            this.chkStartStop.Location = new System.Drawing.Point(124, 150);
            this.chkStartStop.Name = "chkStartStop";
            this.chkStartStop.Size = new System.Drawing.Size(84, 18);
            this.chkStartStop.TabIndex = 11;
            this.chkStartStop.Tag = "StartStop,0,StartStop";
            this.chkStartStop.Text = "Start/Stop";
            this.chkStartStop.UseVisualStyleBackColor = true;
            this.chkStartStop.CheckedChanged += new System.EventHandler(this.chkStartStop_CheckedChanged);
            // 
            // chkCapture
            // 
            this.chkCapture.AutoSize = true;
            this.chkCapture.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCapture.Location = new System.Drawing.Point(217, 150);
            this.chkCapture.Name = "chkCapture";
            this.chkCapture.Size = new System.Drawing.Size(222, 18);
            this.chkCapture.TabIndex = 12;
            this.chkCapture.Tag = "Capture,0,Capture";
            this.chkCapture.Text = "Capture Squitters and Data Logging";
            this.chkCapture.UseVisualStyleBackColor = true;
            this.chkCapture.CheckedChanged += new System.EventHandler(this.chkCapture_CheckedChanged);
            // 
            // cmdLoad
            // 
            this.cmdLoad.Location = new System.Drawing.Point(2, 146);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(88, 25);
            this.cmdLoad.TabIndex = 47;
            this.cmdLoad.TabStop = false;
            this.cmdLoad.Tag = "Load,0,Load";
            this.cmdLoad.Text = "Load";
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.TextChanged += new System.EventHandler(this.cmdLoad_TextChanged);
            // 
            // lblOwnID
            // 
            this.lblOwnID.AutoSize = true;
            this.lblOwnID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwnID.Location = new System.Drawing.Point(445, 154);
            this.lblOwnID.Name = "lblOwnID";
            this.lblOwnID.Size = new System.Drawing.Size(100, 14);
            this.lblOwnID.TabIndex = 46;
            this.lblOwnID.Text = "Own Aircraft ID :";
            this.lblOwnID.Visible = false;
            // 
            // numConnectionStatus
            // 
            this.numConnectionStatus.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numConnectionStatus.Location = new System.Drawing.Point(465, 130);
            this.numConnectionStatus.Name = "numConnectionStatus";
            this.numConnectionStatus.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numConnectionStatus.Range = new NationalInstruments.UI.Range(0D, 2D);
            this.numConnectionStatus.Size = new System.Drawing.Size(36, 22);
            this.numConnectionStatus.TabIndex = 11;
            this.numConnectionStatus.Tag = "";
            this.numConnectionStatus.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numConnectionStatus_AfterChangeValue);
            // 
            // cboOwnID
            // 
            this.cboOwnID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOwnID.FormattingEnabled = true;
            this.cboOwnID.Items.AddRange(new object[] {
            "1001",
            "1002",
            "1003"});
            this.cboOwnID.Location = new System.Drawing.Point(546, 150);
            this.cboOwnID.Name = "cboOwnID";
            this.cboOwnID.Size = new System.Drawing.Size(65, 22);
            this.cboOwnID.TabIndex = 45;
            this.cboOwnID.Tag = "OwnID,0,OwnID";
            this.cboOwnID.Visible = false;
            this.cboOwnID.SelectedIndexChanged += new System.EventHandler(this.cboOwnID_SelectedIndexChanged);
            this.cboOwnID.VisibleChanged += new System.EventHandler(this.cboOwnID_VisibleChanged);
            // 
            // grpDataSource
            // 
            this.grpDataSource.Controls.Add(this.lblProtocolUDP);
            this.grpDataSource.Controls.Add(this.grpTG);
            this.grpDataSource.Controls.Add(this.grpTTG);
            this.grpDataSource.Controls.Add(this.swhProtocolType);
            this.grpDataSource.Controls.Add(this.label1);
            this.grpDataSource.Controls.Add(this.lblProtocolTCP);
            this.grpDataSource.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDataSource.Location = new System.Drawing.Point(7, 3);
            this.grpDataSource.Name = "grpDataSource";
            this.grpDataSource.Size = new System.Drawing.Size(326, 108);
            this.grpDataSource.TabIndex = 10;
            this.grpDataSource.TabStop = false;
            this.grpDataSource.Text = "Data Source";
            // 
            // lblProtocolUDP
            // 
            this.lblProtocolUDP.AutoSize = true;
            this.lblProtocolUDP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtocolUDP.Location = new System.Drawing.Point(95, 20);
            this.lblProtocolUDP.Name = "lblProtocolUDP";
            this.lblProtocolUDP.Size = new System.Drawing.Size(30, 13);
            this.lblProtocolUDP.TabIndex = 15;
            this.lblProtocolUDP.Text = "UDP";
            // 
            // grpTG
            // 
            this.grpTG.Controls.Add(this.numTPPort);
            this.grpTG.Controls.Add(this.lblTGPort);
            this.grpTG.Controls.Add(this.txtTGIP);
            this.grpTG.Controls.Add(this.lblTGIP);
            this.grpTG.Location = new System.Drawing.Point(8, 45);
            this.grpTG.Name = "grpTG";
            this.grpTG.Size = new System.Drawing.Size(155, 58);
            this.grpTG.TabIndex = 22;
            this.grpTG.TabStop = false;
            this.grpTG.Text = "Traffic Generator";
            // 
            // numTPPort
            // 
            this.numTPPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numTPPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numTPPort.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numTPPort.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.numTPPort.Location = new System.Drawing.Point(50, 37);
            this.numTPPort.Name = "numTPPort";
            this.numTPPort.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numTPPort.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.numTPPort.Size = new System.Drawing.Size(47, 18);
            this.numTPPort.TabIndex = 19;
            this.numTPPort.Tag = "TGPort,0,TGPort";
            this.numTPPort.ValidationMode = NationalInstruments.UI.NumericEditValidationMode.ValidateOnLostFocus;
            this.numTPPort.Value = 2000D;
            this.numTPPort.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numTPPort_AfterChangeValue);
            // 
            // lblTGPort
            // 
            this.lblTGPort.AutoSize = true;
            this.lblTGPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTGPort.Location = new System.Drawing.Point(6, 38);
            this.lblTGPort.Name = "lblTGPort";
            this.lblTGPort.Size = new System.Drawing.Size(38, 14);
            this.lblTGPort.TabIndex = 18;
            this.lblTGPort.Text = "Port :";
            // 
            // grpTTG
            // 
            this.grpTTG.Controls.Add(this.numTTGPort);
            this.grpTTG.Controls.Add(this.lblTTGPort);
            this.grpTTG.Controls.Add(this.txtTTGIP);
            this.grpTTG.Controls.Add(this.lblTTG700IP);
            this.grpTTG.Location = new System.Drawing.Point(167, 45);
            this.grpTTG.Name = "grpTTG";
            this.grpTTG.Size = new System.Drawing.Size(155, 58);
            this.grpTTG.TabIndex = 23;
            this.grpTTG.TabStop = false;
            this.grpTTG.Text = "TTG-7000";
            this.grpTTG.UseCompatibleTextRendering = true;
            // 
            // numTTGPort
            // 
            this.numTTGPort.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numTTGPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numTTGPort.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numTTGPort.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.numTTGPort.Location = new System.Drawing.Point(46, 37);
            this.numTTGPort.Name = "numTTGPort";
            this.numTTGPort.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numTTGPort.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.numTTGPort.Size = new System.Drawing.Size(47, 18);
            this.numTTGPort.TabIndex = 21;
            this.numTTGPort.ValidationMode = NationalInstruments.UI.NumericEditValidationMode.ValidateOnLostFocus;
            this.numTTGPort.Value = 5102D;
            // 
            // lblTTGPort
            // 
            this.lblTTGPort.AutoSize = true;
            this.lblTTGPort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTTGPort.Location = new System.Drawing.Point(8, 38);
            this.lblTTGPort.Name = "lblTTGPort";
            this.lblTTGPort.Size = new System.Drawing.Size(38, 14);
            this.lblTTGPort.TabIndex = 20;
            this.lblTTGPort.Text = "Port :";
            // 
            // swhProtocolType
            // 
            this.swhProtocolType.InteractionMode = NationalInstruments.UI.BooleanInteractionMode.Indicator;
            this.swhProtocolType.Location = new System.Drawing.Point(126, 12);
            this.swhProtocolType.Name = "swhProtocolType";
            this.swhProtocolType.OffColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhProtocolType.OnColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhProtocolType.Size = new System.Drawing.Size(56, 29);
            this.swhProtocolType.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalToggle;
            this.swhProtocolType.TabIndex = 14;
            this.swhProtocolType.Tag = "Protocol,0,Protocol";
            this.swhProtocolType.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.swhProtocolType_StateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "Protocol Type:";
            // 
            // lblProtocolTCP
            // 
            this.lblProtocolTCP.AutoSize = true;
            this.lblProtocolTCP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProtocolTCP.Location = new System.Drawing.Point(181, 20);
            this.lblProtocolTCP.Name = "lblProtocolTCP";
            this.lblProtocolTCP.Size = new System.Drawing.Size(46, 13);
            this.lblProtocolTCP.TabIndex = 16;
            this.lblProtocolTCP.Text = "TCP/IP";
            // 
            // numOwnSource
            // 
            this.numOwnSource.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numOwnSource.Location = new System.Drawing.Point(414, 130);
            this.numOwnSource.Name = "numOwnSource";
            this.numOwnSource.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numOwnSource.Range = new NationalInstruments.UI.Range(0D, 4D);
            this.numOwnSource.Size = new System.Drawing.Size(36, 22);
            this.numOwnSource.TabIndex = 9;
            this.numOwnSource.Tag = "OwnSource,0,OwnSource";
            this.numOwnSource.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numOwnSource_AfterChangeValue);
            // 
            // txtTGDSName
            // 
            this.txtTGDSName.BackColor = System.Drawing.SystemColors.Window;
            this.txtTGDSName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTGDSName.Location = new System.Drawing.Point(138, 128);
            this.txtTGDSName.MaxLength = 30;
            this.txtTGDSName.Name = "txtTGDSName";
            this.txtTGDSName.ReadOnly = true;
            this.txtTGDSName.Size = new System.Drawing.Size(53, 22);
            this.txtTGDSName.TabIndex = 58;
            this.txtTGDSName.Tag = "TGDSName,0,TGDSName";
            this.txtTGDSName.TextChanged += new System.EventHandler(this.txtTGDSName_TextChanged);
            // 
            // TPGEATGMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.knobOwnSource);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEATGMode";
            this.Size = new System.Drawing.Size(631, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdIntruders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.knobOwnSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTGMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.numLongTimeNoSee.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTGMode, "Display.LongTimeNoSee", true));
            this.cmdClearTable.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.ClearTable", true));
            this.cmdBrowse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.Browse", true));
            this.txtFileName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.FileName", true));
            this.cmdStop.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.Stop", true));
            this.cmdRecord.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.Record", true));
            this.cmdPlay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.Play", true));
            this.txtRePlayFrom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.RePlayFrom", true));
            this.txtRecordingTo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.RecordingTo", true));
            this.cmdRecording.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.Recording", true));
            this.chkStartStop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetTGMode, "Display.StartStop", true));
            this.chkCapture.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetTGMode, "Display.Capture", true));
            this.cmdLoad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.Load", true));
            this.cboOwnID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetTGMode, "Display.OwnID", true));
            this.numTPPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTGMode, "Display.TGPort", true));
            this.numTTGPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTGMode, "Display.TTGPort", true));
            this.swhProtocolType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTGMode, "Display.Protocol", true));
            this.numOwnSource.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTGMode, "Display.OwnSource", true));
            this.txtTGDSName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTGMode, "Display.TGDSName", true));
            this.grpConnectionStatus.ResumeLayout(false);
            this.grpConnectionStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdISummary)).EndInit();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.Panel2.PerformLayout();
            this.splitMain.ResumeLayout(false);
            this.splitIntruders.Panel1.ResumeLayout(false);
            this.splitIntruders.Panel2.ResumeLayout(false);
            this.splitIntruders.ResumeLayout(false);
            this.splitTotals.Panel1.ResumeLayout(false);
            this.splitTotals.Panel1.PerformLayout();
            this.splitTotals.Panel2.ResumeLayout(false);
            this.splitTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledRecording)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRePlaying)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRunTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongTimeNoSee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numConnectionStatus)).EndInit();
            this.grpDataSource.ResumeLayout(false);
            this.grpDataSource.PerformLayout();
            this.grpTG.ResumeLayout(false);
            this.grpTG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTPPort)).EndInit();
            this.grpTTG.ResumeLayout(false);
            this.grpTTG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTTGPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swhProtocolType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOwnSource)).EndInit();
            this.ResumeLayout(false);

        }

        private NationalInstruments.UI.WindowsForms.Knob knobOwnSource;
        private System.Windows.Forms.TextBox txtTTGIP;
        private System.Windows.Forms.Label lblTTG700IP;
        private System.Windows.Forms.Label lblTGIP;
        private System.Windows.Forms.GroupBox grpConnectionStatus;
        private System.Windows.Forms.SplitContainer splitMain;
        public System.Windows.Forms.CheckBox chkCapture;
        private System.Windows.Forms.SplitContainer splitIntruders;
        public System.Data.DataSet dataSetTGMode;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalsValue;
        private System.Windows.Forms.GroupBox grpDataSource;
        private System.Windows.Forms.Label lblProtocolTCP;
        private System.Windows.Forms.Label lblProtocolUDP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpTG;
        private System.Windows.Forms.Label lblTGPort;
        private NationalInstruments.UI.WindowsForms.NumericEdit numTTGPort;
        private System.Windows.Forms.Label lblTTGPort;
        private System.Windows.Forms.GroupBox grpTTG;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn10;
        private System.Windows.Forms.SplitContainer splitTotals;
        private System.Windows.Forms.Label lblRunTime;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRunTime;
        private System.Windows.Forms.Label lblRunTimeSecs;
        private System.Windows.Forms.Label lblOwnID;
        public System.Windows.Forms.ComboBox cboOwnID;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn14;
        public System.Windows.Forms.RadioButton rbnConnectedRx;
        public System.Windows.Forms.RadioButton rbnConnected;
        public System.Windows.Forms.RadioButton rbnNoConnected;
        public NationalInstruments.UI.WindowsForms.NumericEdit numConnectionStatus;
        public NationalInstruments.UI.WindowsForms.NumericEdit numOwnSource;
        public System.Windows.Forms.DataGridView dgdIntruders;
        public System.Windows.Forms.DataGridView dgdISummary;
        private System.Windows.Forms.Button cmdLoad;
        public System.Windows.Forms.TextBox txtTGIP;
        public NationalInstruments.UI.WindowsForms.Switch swhProtocolType;
        public NationalInstruments.UI.WindowsForms.NumericEdit numTPPort;
        private System.Data.DataColumn dataColumn15;
        public System.Windows.Forms.Button cmdRecording;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        public System.Windows.Forms.TextBox txtRecordingTo;
        public System.Windows.Forms.TextBox txtRePlayFrom;
        private System.Data.DataColumn dataColumn18;
        private System.Windows.Forms.Label lblRePlaying;
        public NationalInstruments.UI.WindowsForms.Led ledRePlaying;
        public System.Windows.Forms.CheckBox chkStartStop;
        private System.Data.DataColumn dataColumn19;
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
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        public System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Data.DataColumn dataColumn29;
        private System.Windows.Forms.Label lblRecording;
        public NationalInstruments.UI.WindowsForms.Led ledRecording;
        public System.Windows.Forms.Button cmdPlay;
        public System.Windows.Forms.Button cmdRecord;
        public System.Windows.Forms.Button cmdStop;
        public System.Windows.Forms.Button cmdClearTable;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLongTimeNoSee;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Data.DataColumn dataColumn34;
        private System.Data.DataColumn dataColumn35;
        private System.Data.DataColumn dataColumn36;
        private System.Data.DataColumn dataColumn37;
        public System.Windows.Forms.TextBox txtTGDSName;
    }
}
