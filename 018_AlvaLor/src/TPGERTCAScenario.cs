/*
 * A Windows Forms user control for an RTCA scenario view: a grid of intruders, a seven-row summary
 * of intruder counts, and controls for own-aircraft source, capture, start/stop, record, replay
 * and clear. Most control values are bound to the "Display" table of dataSetRTCAMode, so writing a
 * cell in that table's row 0 updates the matching control, whose change handler then runs. The
 * EnabledChanged handlers copy each button's enabled state into the "Enable" table. Each change
 * handler republishes its change through a public event, and several first adjust which buttons
 * are enabled. Callers must give the tables a row at index 0 before InitializeControls or any
 * handler that writes a cell runs, because indexing an empty Rows collection throws.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    public class TPGERTCAScenario : UserControl
    {
        private System.ComponentModel.IContainer components;

        private SplitContainer splitMain;
        /// <summary>
        /// Seventeen columns, none sortable; ITrack, IScenarioTime and ITCASOper are hidden.
        /// </summary>
        public DataGridView dgdIntruders;
        private DataGridViewTextBoxColumn IntruderID;
        private DataGridViewTextBoxColumn IType;
        private DataGridViewTextBoxColumn IState;
        private DataGridViewTextBoxColumn IMSAddress;
        private DataGridViewTextBoxColumn IModeACode;
        private DataGridViewTextBoxColumn IIdent;
        private DataGridViewTextBoxColumn IVS;
        private DataGridViewTextBoxColumn IAltitude;
        private DataGridViewTextBoxColumn ILatitude;
        private DataGridViewTextBoxColumn ILongitude;
        private DataGridViewTextBoxColumn Heading;
        private DataGridViewTextBoxColumn IEWVelocity;
        private DataGridViewTextBoxColumn INSVelocity;
        private DataGridViewTextBoxColumn IVerticalSpeed;
        private DataGridViewTextBoxColumn ITrack;
        private DataGridViewTextBoxColumn IScenarioTime;
        private DataGridViewTextBoxColumn ITCASOper;
        private SplitContainer splitTotals;

        private Label lblRecording;
        public Led ledRecording;
        private Label lblRePlaying;
        public Led ledRePlaying;
        public NumericEdit numRunTime;
        private Label lblRunTime;
        private Label lblRunTimeSecs;
        /// <summary>
        /// Read-only two-column grid that AddRowsToISummary fills with seven rows.
        /// </summary>
        public DataGridView dgdISummary;
        private DataGridViewTextBoxColumn TotalsName;
        private DataGridViewTextBoxColumn TotalsValue;

        public Button cmdClearTable;
        private Button cmdBrowse;
        public Button cmdStop;
        public Button cmdRecord;
        public Button cmdPlay;
        public TextBox txtRePlayFrom;
        public TextBox txtRecordingTo;
        public Button cmdRecording;
        public CheckBox chkStartStop;
        public CheckBox chkCapture;
        private Label lblOwnID;
        public ComboBox cboOwnID;
        public NumericEdit numOwnSource;
        private Knob knobOwnSource;
        public TextBox txtFileName;

        /// <summary>
        /// Holds three tables. "Display" has columns 0–13: OwnSource, StartStop, Capture, OwnID,
        /// Recording, RecordingTo, RePlayFrom, Record, Play, Stop, Browse, FileName, ClearTable,
        /// LongTimeNoSee. "Enable" has columns 0–8: OwnAircraft, OwnID, StartStop, Recording, Play,
        /// Record, Stop, Browse, Invisible. The third table is "Visible". Code below indexes cells
        /// by these positions, so reordering columns in InitializeComponent changes which cell each
        /// write hits.
        /// </summary>
        public System.Data.DataSet dataSetRTCAMode;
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
        private System.Data.DataColumn dataColumn4;
        public NumericEdit numLongTimeNoSee;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;

        /// <summary>
        /// Raised by the private handlers in the Events region. Each handler checks its event for
        /// subscribers first. In the numOwnSource, txtRecordingTo, cmdPlay, cmdRecord and
        /// txtFileName handlers the button and table updates also sit inside that check, so they
        /// are skipped when nobody has subscribed.
        /// </summary>
        public event numRTCAOwnSource_OnAfterChangeValue EventRTCAOwnSourceOnAfterChangeValue;
        public event cboRTCAOwnID_OnSelectedIndexChanged EventRTCAOwnIDOnSelectedIndexChanged;
        public event chkRTCAStartStop_OnCheckedChanged EventRTCAStartStopOnCheckedChanged;
        public event chkRTCACapture_OnCheckedChanged EventRTCACaptureOnCheckedChanged;
        public event cmdRTCARecording_OnTextChanged EventRTCARecordingOnTextChanged;
        public event txtRTCARecordingTo_OnTextChanged EventRTCARecordingToOnTextChanged;
        public event txtRTCARePlayFrom_OnTextChanged EventRTCARePlayFromOnTextChanged;
        public event ledRTCARePlaying_OnStateChanged EventRTCARePlayingOnStateChanged;
        public event cmdRTCAPlay_OnTextChanged EventRTCAPlayOnTextChanged;
        public event cmdRTCARecord_OnTextChanged EventRTCARecordOnTextChanged;
        public event cmdRTCAStop_OnTextChanged EventRTCAStopOnTextChanged;
        public event txtRTCAFileName_OnTextChanged EventRTCAFileNameOnTextChanged;
        public event cmdRTCAClearTable_OnTextChanged EventRTCAClearTableOnTextChanged;
        public event numRTCALongTimeNoSee_OnAfterChangeValue EventRTCALongTimeNoSeeOnAfterChangeValue;

        /// <summary>
        /// Set to 500 by the constructor and exposed through RePlayingRate.
        /// </summary>
        double _replayingrate;
        /// <summary>
        /// Defaults to true; InitializeControls copies it into Enable.StartStop.
        /// </summary>
        bool _availableStart;

        public TPGERTCAScenario()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Runs after InitializeComponent because it needs the two summary columns to exist; it
            // sizes its row array from their count.
            AddRowsToISummary();
            _availableStart = true;
            _replayingrate = 500;
        }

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
        /// The DataBindings are attached only after the data set and its tables finish EndInit, so
        /// bound paths such as "Display.OwnSource" resolve. numOwnSource (range 0–4, coerced) and
        /// knobOwnSource (range 0–2) are bound to the same OwnSource column, so they share one
        /// stored value.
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
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision1 = new NationalInstruments.UI.ScaleCustomDivision();
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision2 = new NationalInstruments.UI.ScaleCustomDivision();
            NationalInstruments.UI.ScaleCustomDivision scaleCustomDivision3 = new NationalInstruments.UI.ScaleCustomDivision();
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
            this.cmdClearTable = new System.Windows.Forms.Button();
            this.dataSetRTCAMode = new System.Data.DataSet();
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
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdStop = new System.Windows.Forms.Button();
            this.cmdRecord = new System.Windows.Forms.Button();
            this.cmdPlay = new System.Windows.Forms.Button();
            this.txtRecordingTo = new System.Windows.Forms.TextBox();
            this.cmdRecording = new System.Windows.Forms.Button();
            this.chkStartStop = new System.Windows.Forms.CheckBox();
            this.chkCapture = new System.Windows.Forms.CheckBox();
            this.lblOwnID = new System.Windows.Forms.Label();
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
            this.numLongTimeNoSee = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dgdISummary = new System.Windows.Forms.DataGridView();
            this.TotalsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalsValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.knobOwnSource = new NationalInstruments.UI.WindowsForms.Knob();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdIntruders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetRTCAMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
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
            // splitMain
            // 
            this.splitMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.IsSplitterFixed = true;
            this.splitMain.Location = new System.Drawing.Point(0, 0);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitMain.Panel1.Controls.Add(this.dgdIntruders);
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
            this.splitMain.Panel2.Controls.Add(this.lblOwnID);
            this.splitMain.Panel2.Controls.Add(this.cboOwnID);
            this.splitMain.Panel2.Controls.Add(this.numOwnSource);
            this.splitMain.Panel2.Controls.Add(this.splitTotals);
            this.splitMain.Panel2.Controls.Add(this.knobOwnSource);
            this.splitMain.Size = new System.Drawing.Size(629, 798);
            this.splitMain.SplitterDistance = 590;
            this.splitMain.SplitterWidth = 1;
            this.splitMain.TabIndex = 11;
            // 
            // dgdIntruders
            // 
            this.dgdIntruders.AllowUserToAddRows = false;
            this.dgdIntruders.AllowUserToDeleteRows = false;
            this.dgdIntruders.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdIntruders.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdIntruders.RowHeadersVisible = false;
            this.dgdIntruders.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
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
            // dataSetRTCAMode
            // 
            this.dataSetRTCAMode.DataSetName = "NewDataSet";
            this.dataSetRTCAMode.Tables.AddRange(new System.Data.DataTable[] {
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
            this.dataColumn4});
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
            this.dataColumn4.DefaultValue = ((byte)(10));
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
            this.dataColumn7.DefaultValue = false;
            // 
            // cmdBrowse
            // 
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
            this.chkStartStop.Location = new System.Drawing.Point(124, 189);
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
            this.chkCapture.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkCapture.Location = new System.Drawing.Point(217, 189);
            this.chkCapture.Name = "chkCapture";
            this.chkCapture.Size = new System.Drawing.Size(222, 18);
            this.chkCapture.TabIndex = 12;
            this.chkCapture.Tag = "Capture,0,Capture";
            this.chkCapture.Text = "Capture Squitters and Data Logging";
            this.chkCapture.UseVisualStyleBackColor = true;
            this.chkCapture.CheckedChanged += new System.EventHandler(this.chkCapture_CheckedChanged);
            // 
            // lblOwnID
            // 
            this.lblOwnID.AutoSize = true;
            this.lblOwnID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOwnID.Location = new System.Drawing.Point(445, 193);
            this.lblOwnID.Name = "lblOwnID";
            this.lblOwnID.Size = new System.Drawing.Size(100, 14);
            this.lblOwnID.TabIndex = 46;
            this.lblOwnID.Text = "Own Aircraft ID :";
            this.lblOwnID.Visible = false;
            // 
            // cboOwnID
            // 
            this.cboOwnID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cboOwnID.FormattingEnabled = true;
            this.cboOwnID.Items.AddRange(new object[] {
            "OWN"});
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
            this.numOwnSource.Range = new NationalInstruments.UI.Range(0D, 4D);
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
            this.splitTotals.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitTotals.Panel1.Controls.Add(this.lblRecording);
            this.splitTotals.Panel1.Controls.Add(this.ledRecording);
            this.splitTotals.Panel1.Controls.Add(this.lblRePlaying);
            this.splitTotals.Panel1.Controls.Add(this.ledRePlaying);
            this.splitTotals.Panel1.Controls.Add(this.numRunTime);
            this.splitTotals.Panel1.Controls.Add(this.lblRunTime);
            this.splitTotals.Panel1.Controls.Add(this.txtRePlayFrom);
            this.splitTotals.Panel1.Controls.Add(this.lblRunTimeSecs);
            this.splitTotals.Panel2.Controls.Add(this.numLongTimeNoSee);
            this.splitTotals.Panel2.Controls.Add(this.dgdISummary);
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
            this.numRunTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numRunTime.InteractionMode = 0;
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
            this.lblRunTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.lblRunTimeSecs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRunTimeSecs.Location = new System.Drawing.Point(177, 21);
            this.lblRunTimeSecs.Name = "lblRunTimeSecs";
            this.lblRunTimeSecs.Size = new System.Drawing.Size(30, 14);
            this.lblRunTimeSecs.TabIndex = 44;
            this.lblRunTimeSecs.Text = "secs";
            // 
            // numLongTimeNoSee
            // 
            this.numLongTimeNoSee.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLongTimeNoSee.Location = new System.Drawing.Point(245, 168);
            this.numLongTimeNoSee.Name = "numLongTimeNoSee";
            this.numLongTimeNoSee.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLongTimeNoSee.Range = new NationalInstruments.UI.Range(0D, 60D);
            this.numLongTimeNoSee.Size = new System.Drawing.Size(36, 22);
            this.numLongTimeNoSee.TabIndex = 58;
            this.numLongTimeNoSee.Tag = "LongTimeNoSee,0,LongTimeNoSee";
            this.numLongTimeNoSee.Value = 10D;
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
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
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
            this.dgdISummary.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.dgdISummary.RowTemplate.Height = 20;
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
            // knobOwnSource
            // 
            this.knobOwnSource.AutoDivisionSpacing = false;
            this.knobOwnSource.CaptionBackColor = System.Drawing.Color.WhiteSmoke;
            this.knobOwnSource.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.knobOwnSource.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.knobOwnSource.CaptionVisible = false;
            this.knobOwnSource.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToDivisions;
            scaleCustomDivision1.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            scaleCustomDivision1.LineWidth = 3F;
            scaleCustomDivision1.Text = "Manual";
            scaleCustomDivision1.TickColor = System.Drawing.Color.Black;
            scaleCustomDivision2.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            scaleCustomDivision2.LineWidth = 3F;
            scaleCustomDivision2.Text = "Arinc 429";
            scaleCustomDivision2.TickColor = System.Drawing.Color.Black;
            scaleCustomDivision2.Value = 1D;
            scaleCustomDivision3.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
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
            this.knobOwnSource.MajorDivisions.LabelFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.knobOwnSource.MajorDivisions.LineWidth = 10F;
            this.knobOwnSource.MajorDivisions.TickVisible = false;
            this.knobOwnSource.Name = "knobOwnSource";
            this.knobOwnSource.PointerColor = System.Drawing.Color.Black;
            this.knobOwnSource.Range = new NationalInstruments.UI.Range(0D, 2D);
            this.knobOwnSource.Size = new System.Drawing.Size(38, 46);
            this.knobOwnSource.TabIndex = 57;
            this.knobOwnSource.Tag = "OwnSource,0,OwnSource";
            this.knobOwnSource.ToolTipFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            this.knobOwnSource.Value = 1D;
            // 
            // TPGERTCAScenario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.splitMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGERTCAScenario";
            this.Size = new System.Drawing.Size(629, 798);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.Panel2.PerformLayout();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdIntruders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetRTCAMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            this.cmdClearTable.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetRTCAMode, "Display.ClearTable", true));
            this.cmdBrowse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetRTCAMode, "Display.Browse", true));
            this.txtFileName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetRTCAMode, "Display.FileName", true));
            this.cmdStop.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetRTCAMode, "Display.Stop", true));
            this.cmdRecord.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetRTCAMode, "Display.Record", true));
            this.cmdPlay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetRTCAMode, "Display.Play", true));
            this.cmdRecording.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetRTCAMode, "Display.Recording", true));
            this.chkStartStop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetRTCAMode, "Display.StartStop", true));
            this.chkCapture.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetRTCAMode, "Display.Capture", true));
            this.cboOwnID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetRTCAMode, "Display.OwnID", true));
            this.numOwnSource.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetRTCAMode, "Display.OwnSource", true));
            this.numLongTimeNoSee.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetRTCAMode, "Display.LongTimeNoSee", true));
            this.knobOwnSource.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetRTCAMode, "Display.OwnSource", true));
            ((System.ComponentModel.ISupportInitialize)(this.numOwnSource)).EndInit();
            this.splitTotals.Panel1.ResumeLayout(false);
            this.splitTotals.Panel1.PerformLayout();
            this.splitTotals.Panel2.ResumeLayout(false);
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

        #region Public Properties

        /// <summary>
        /// Only InitializeControls reads this, so a new value reaches the Start/Stop enable flag
        /// the next time that method runs.
        /// </summary>
        public bool AvailableStart
        {
            get
            {
                return _availableStart;
            }
            set
            {
                _availableStart = value;
            }
        }

        public double RePlayingRate
        {
            get
            {
                return _replayingrate;
            }
            set
            {
                _replayingrate = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Prepares row 0 for a run. It writes logging into Display.Capture, which is bound to
        /// chkCapture.Checked, and copies AvailableStart into Enable.StartStop. It then forces
        /// OwnSource to agree with externalown. When externalown is true, a source of 0 becomes 1
        /// and any nonzero source is kept (2.0 stays 2.0). When it is false, any nonzero source is
        /// reset to 0.
        /// </summary>
        public void InitializeControls(bool logging, bool externalown)
        {
            dataSetRTCAMode.Tables[0].Rows[0][2] = logging;	//Capture enable/disable
            dataSetRTCAMode.Tables[1].Rows[0][2] = _availableStart;	//startstop enable/disable
            if (externalown)
            {
                // Convert.ToInt16 rounds the stored double, so a value such as 0.4 counts as 0
                // here.
                if (Convert.ToInt16(dataSetRTCAMode.Tables[0].Rows[0][0]) == 0)
                    dataSetRTCAMode.Tables[0].Rows[0][0] = 1.0;
            }
            else
            {
                if (Convert.ToInt16(dataSetRTCAMode.Tables[0].Rows[0][0]) != 0)
                    dataSetRTCAMode.Tables[0].Rows[0][0] = 0.0;
            }
        }

        /// <summary>
        /// Fills the totals grid with seven label/count rows, each count starting at "0", in this
        /// fixed order ending with the total. One array is reused because each Rows.Add call sets
        /// the new row's cells from the array's values at that moment.
        /// </summary>
        private void AddRowsToISummary()
        {
            string[] rowValues = new string[dgdISummary.Columns.Count];
            rowValues[0] = "ADS-B Only";
            rowValues[1] = "0";
            dgdISummary.Rows.Add(rowValues);
            rowValues[0] = "TCAS Only";
            rowValues[1] = "0";
            dgdISummary.Rows.Add(rowValues);
            rowValues[0] = "Dual";
            rowValues[1] = "0";
            dgdISummary.Rows.Add(rowValues);
            rowValues[0] = "ADS-R";
            rowValues[1] = "0";
            dgdISummary.Rows.Add(rowValues);
            rowValues[0] = "TIS-B";
            rowValues[1] = "0";
            dgdISummary.Rows.Add(rowValues);
            rowValues[0] = "ATCRBS";
            rowValues[1] = "0";
            dgdISummary.Rows.Add(rowValues);
            rowValues[0] = "Total Intruders";
            rowValues[1] = "0";
            dgdISummary.Rows.Add(rowValues);
            // Leaves no cell highlighted after the rows are added.
            dgdISummary.ClearSelection();
        }

        #endregion

        #region Events

        /// <summary>
        /// Acts only when a subscriber exists. Every value from 0 to 4 takes the same path:
        /// Enable.OwnAircraft is set true and the own-ID label and combo box are hidden. If the
        /// combo box was visible, cboOwnID_VisibleChanged then clears Enable.OwnID. The int cast
        /// truncates the value and the box coerces input to 0–4, so no other case arises.
        /// </summary>
        private void numOwnSource_AfterChangeValue(object sender,
                                                        AfterChangeNumericValueEventArgs e)
        {
            if (EventRTCAOwnSourceOnAfterChangeValue != null)
            {
                switch ((int)numOwnSource.Value)
                {
                    case 1:
                        dataSetRTCAMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 0:
                        dataSetRTCAMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 2:
                        dataSetRTCAMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 4:
                        dataSetRTCAMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 3:
                        dataSetRTCAMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                }
                EventRTCAOwnSourceOnAfterChangeValue(sender, e);
            }
        }

        private void cboOwnID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (EventRTCAOwnIDOnSelectedIndexChanged != null)
            {
                EventRTCAOwnIDOnSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Mirrors the combo box's visibility into Enable.OwnID, with no subscriber check.
        /// VisibleChanged also fires when a parent's visibility changes, so the flag follows
        /// whatever Visible reports at that moment.
        /// </summary>
        private void cboOwnID_VisibleChanged(object sender, EventArgs e)
        {
            dataSetRTCAMode.Tables[1].Rows[0][1] = cboOwnID.Visible;
        }

        private void chkStartStop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EventRTCAStartStopOnCheckedChanged != null)
            {
                EventRTCAStartStopOnCheckedChanged(sender, e);
            }
        }

        private void chkCapture_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EventRTCACaptureOnCheckedChanged != null)
            {
                EventRTCACaptureOnCheckedChanged(sender, e);
            }
        }

        private void cmdRecording_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCARecordingOnTextChanged != null)
            {
                EventRTCARecordingOnTextChanged(sender, e);
            }
        }

        private void txtRecordingTo_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCARecordingToOnTextChanged != null)
            {
                // Recording can be enabled only when a target name is present and the replay LED
                // is off; a non-empty name during replay still leaves the button disabled.
                cmdRecording.Enabled = (txtRecordingTo.Text.Length > 0 && ledRePlaying.Value == false);
                EventRTCARecordingToOnTextChanged(sender, e);
            }
        }

        private void txtRePlayFrom_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCARePlayFromOnTextChanged != null)
            {
                EventRTCARePlayFromOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Copies the enabled state into Enable.Recording. On disable, writing "Paused" to
        /// Display.Recording updates the bound button text, which in turn runs
        /// cmdRecording_TextChanged.
        /// </summary>
        private void cmdRecording_EnabledChanged(object sender, EventArgs e)
        {
            dataSetRTCAMode.Tables[1].Rows[0][3] = cmdRecording.Enabled;
            if (!cmdRecording.Enabled)
                dataSetRTCAMode.Tables[0].Rows[0][4] = "Paused";
        }

        /// <summary>
        /// The LED blinks while on, and txtRecordingTo_TextChanged reads its state to block
        /// recording during replay.
        /// </summary>
        private void ledRePlaying_StateChanged(object sender, ActionEventArgs e)
        {
            if (EventRTCARePlayingOnStateChanged != null)
            {
                EventRTCARePlayingOnStateChanged(sender, e);
            }
        }

        /// <summary>
        /// Switches the buttons by the bound Play text. A case-sensitive match on "Replaying"
        /// disables Record and Browse and enables Stop. Any other text, including the default
        /// "Replay", does the reverse. The EnabledChanged handlers below copy each Enabled change
        /// into the Enable table.
        /// </summary>
        private void cmdPlay_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCAPlayOnTextChanged != null)
            {
                if (cmdPlay.Text.ToString().Contains("Replaying"))
                {
                    cmdRecord.Enabled = false;
                    cmdBrowse.Enabled = false;
                    cmdStop.Enabled = true;
                }
                else
                {
                    cmdStop.Enabled = false;
                    cmdBrowse.Enabled = true;
                    cmdRecord.Enabled = true;
                }
                EventRTCAPlayOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Same scheme as cmdPlay_TextChanged, for recording. Text containing "Recording" disables
        /// Play and Browse and enables Stop. The default "Record" does not match, so it restores
        /// them.
        /// </summary>
        private void cmdRecord_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCARecordOnTextChanged != null)
            {
                if (cmdRecord.Text.ToString().Contains("Recording"))
                {
                    cmdPlay.Enabled = false;
                    cmdBrowse.Enabled = false;
                    cmdStop.Enabled = true;
                }
                else
                {
                    cmdStop.Enabled = false;
                    cmdBrowse.Enabled = true;
                    cmdPlay.Enabled = true;
                }
                EventRTCARecordOnTextChanged(sender, e);
            }
        }

        private void cmdStop_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCAStopOnTextChanged != null)
            {
                EventRTCAStopOnTextChanged(sender, e);
            }
        }

        private void txtFileName_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCAFileNameOnTextChanged != null)
            {
                // Play and Record both follow whether a file name is present: an empty name
                // disables both, and any non-empty name enables both.
                cmdPlay.Enabled = (txtFileName.Text.Length > 0);
                cmdRecord.Enabled = (txtFileName.Text.Length > 0);
                EventRTCAFileNameOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// This handler and the three after it keep Enable columns 4 to 7 (Play, Record, Stop,
        /// Browse) equal to the buttons' Enabled state.
        /// </summary>
        private void cmdPlay_EnabledChanged(object sender, EventArgs e)
        {
            dataSetRTCAMode.Tables[1].Rows[0][4] = cmdPlay.Enabled;
        }

        private void cmdRecord_EnabledChanged(object sender, EventArgs e)
        {
            dataSetRTCAMode.Tables[1].Rows[0][5] = cmdRecord.Enabled;
        }

        private void cmdStop_EnabledChanged(object sender, EventArgs e)
        {
            dataSetRTCAMode.Tables[1].Rows[0][6] = cmdStop.Enabled;
        }

        private void cmdBrowse_EnabledChanged(object sender, EventArgs e)
        {
            dataSetRTCAMode.Tables[1].Rows[0][7] = cmdBrowse.Enabled;
        }

        private void cmdClearTable_TextChanged(object sender, System.EventArgs e)
        {
            if (EventRTCAClearTableOnTextChanged != null)
            {
                EventRTCAClearTableOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// The box coerces input to 0–60 and is bound to the byte column LongTimeNoSee, which
        /// defaults to 10.
        /// </summary>
        private void numLongTimeNoSee_AfterChangeValue(object sender,
                                                        AfterChangeNumericValueEventArgs e)
        {
            if (EventRTCALongTimeNoSeeOnAfterChangeValue != null)
            {
                EventRTCALongTimeNoSeeOnAfterChangeValue(sender, e);
            }
        }

        #endregion
    }
}
