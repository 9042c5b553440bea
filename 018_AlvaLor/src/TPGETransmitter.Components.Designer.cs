#region __ U S I N G __

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

using DorbeVan;

#endregion

namespace AlvaLor
{
	#region T P G E T r a n s m i t t e r   C l a s s   DEFINITION. . . . . . . . . . . . . . . .

	/// <summary>
	/// This user-control manages a transmit list, allowing all parameters to be managed
	/// </summary>
	public partial class TPGETransmitter : UserControl
	{
		// . . . . . . . . . . From Designer . . . . . . . . . . . . . 
		//
		#region I N I T I A L I Z E . . . From Designer

		public DataGridView dgdTransmitter; // Of Tx
		/// <summary>
		/// Grid columns are unbound; they are filled in code, not through dataSetTransmitter.
		/// </summary>
		private DataGridViewTextBoxColumn NInterval;
		private DataGridViewTextBoxColumn Mode;
		private DataGridViewTextBoxColumn CName;
		private DataGridViewTextBoxColumn CFrame;
		private DataGridViewTextBoxColumn CAAOrig;
		private DataGridViewTextBoxColumn CAAInt;
		private DataGridViewTextBoxColumn TXID;
		private DataGridViewTextBoxColumn CWS1;
		private DataGridViewTextBoxColumn CWS2;
		private DataGridViewTextBoxColumn CPhase;
		private DataGridViewTextBoxColumn CPwrLvl;
		private DataGridViewTextBoxColumn StartingAt;
		private DataGridViewTextBoxColumn StoppingAt;
		private DataGridViewTextBoxColumn Rate;
		private DataGridViewTextBoxColumn CTime;
		private DataGridViewTextBoxColumn CRFSwitch;
		private DataGridViewCheckBoxColumn AC;
		private DataGridViewTextBoxColumn Quantity;
		/// <summary>
		/// The table order Display, Masks, Block, Enable, Visible gives indices 0 to 4; most Tag
		/// strings carry that index in their middle field (Display 0, Block 2), so reordering the
		/// tables breaks that match.
		/// </summary>
		public DataSet dataSetTransmitter;
		public DataTable Display;
		private DataColumn CMode;
		private DataColumn CAAO;
		private DataColumn CAAI;
		private DataColumn CWS11;
		private DataColumn CWS22;
		private DataColumn CTimeUs;
		private DataColumn RFSwitch;
		private DataColumn Phase;
		private DataColumn PwrLvl;
		private DataColumn MaskName;
		private DataColumn dataColumn17;
		private DataColumn dataColumn28;
		private DataColumn dataColumn29;
		private DataColumn dataColumn30;
		private DataColumn dataColumn31;
		private DataColumn dataColumn32;
		private DataColumn dataColumn33;
		private DataColumn dataColumn34;
		private DataColumn dataColumn35;
		private DataColumn dataColumn49;
		private DataTable Masks;
		private DataColumn CMaskID;
		private DataColumn dataColumn1;
		private DataColumn Pattern;
		private DataColumn Frame;
		private DataColumn CLength;
		private DataColumn CType;
		private DataColumn dataColumn16;
		private DataTable dataTable1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private DataColumn dataColumn21;
		private DataColumn dataColumn5;
		private DataColumn dataColumn23;
		private DataColumn dataColumn24;
		private DataColumn dataColumn44;
		private DataColumn dataColumn45;
		private DataColumn dataColumn46;
		private DataColumn dataColumn39;
		private DataColumn dataColumn40;
		private DataColumn dataColumn50;
		private DataColumn dataColumn51;
		/// <summary>
		/// The Enable and Visible tables hold one bool column per editor, named as in the editors'
		/// Tags.
		/// </summary>
		private DataTable dataTable2;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private DataColumn dataColumn10;
		private DataColumn dataColumn12;
		private DataColumn dataColumn13;
		private DataColumn dataColumn14;
		private DataColumn dataColumn15;
		private DataColumn dataColumn18;
		private DataColumn dataColumn19;
		private DataColumn dataColumn20;
		private DataColumn dataColumn22;
		private DataColumn dataColumn25;
		private DataColumn dataColumn26;
		private DataColumn dataColumn11;
		private DataColumn dataColumn27;
		private DataColumn dataColumn36;
		private DataColumn dataColumn37;
		private DataColumn dataColumn38;
		private DataColumn dataColumn41;
		private DataColumn dataColumn42;
		private DataColumn dataColumn43;
		private DataColumn dataColumn47;
		private DataTable dataTable3;
		private DataColumn dataColumn48;
		private DataColumn dataColumn53;
		private DataColumn dataColumn54;
		private DataColumn dataColumn55;
		private DataColumn dataColumn56;
		private DataColumn dataColumn52;
		private DataColumn dataColumn57;
		private DataColumn dataColumn58;
		private DataColumn dataColumn59;
		private DataColumn dataColumn60;
		public ComboBox cboMode;
		public ComboBox cboMasks;
		/// <summary>
		/// The address range 0 to 16777215 is 0xFFFFFF, the largest value that fits the six hex
		/// digits shown.
		/// </summary>
		public NumericEdit numAAOrig;
		public NumericEdit numAAInt;
		public NumericEdit numWS1;
		public NumericEdit numWS2;
		public NumericEdit numTime;
		public ComboBox cboRFSwitch;
		public NumericEdit numPhase;
		/// <summary>
		/// The range -90 to -20 matches the PowerMin and PowerMax defaults in Block.
		/// </summary>
		public NumericEdit numPwrLvl;
		public NumericEdit numFramePeriod;
		/// <summary>
		/// The button Text values are bound to Block columns, so their TextChanged handlers run
		/// whenever those columns change.
		/// </summary>
		private Button cmdRemove;
		private CheckBox chkBadParity;
		private Button cmdLoad;
		private Button cmdSave;
		private CheckBox chkAC;
		public Button cmdMEFields;
		public CheckBox chkStartStop;
		public CheckBox chkTxMode;
		public NumericEdit numSending;
		public NumericEdit numMissing;
		/// <summary>
		/// Start and stop snap to 0.1 steps within 0 to 6550; 6550 is also the StoppingAt default.
		/// </summary>
		public NumericEdit numStop;
		public NumericEdit numStart;
		/// <summary>
		/// Rate snaps to 0.5 steps within 0 to 5.
		/// </summary>
		public NumericEdit numRate;
		public ComboBox cboTxID;
		public NumericEdit numQuantity;
		public Button cmdReset;
		public NumericEdit numNTx;
		public CheckBox chkNoLimit;
		/// <summary>
		/// The cable loss editors have no data binding, and their Tags begin with "0".
		/// </summary>
		public NumericEdit numCabLossBot;
		public NumericEdit numCabLoss;

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgdTransmitter = new System.Windows.Forms.DataGridView();
			this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CAAOrig = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CAAInt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TXID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CWS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CWS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CPhase = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CPwrLvl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StartingAt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StoppingAt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CRFSwitch = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AC = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataSetTransmitter = new System.Data.DataSet();
			this.Display = new System.Data.DataTable();
			this.CMode = new System.Data.DataColumn();
			this.CAAO = new System.Data.DataColumn();
			this.CAAI = new System.Data.DataColumn();
			this.CWS11 = new System.Data.DataColumn();
			this.CWS22 = new System.Data.DataColumn();
			this.CTimeUs = new System.Data.DataColumn();
			this.RFSwitch = new System.Data.DataColumn();
			this.Phase = new System.Data.DataColumn();
			this.PwrLvl = new System.Data.DataColumn();
			this.MaskName = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn28 = new System.Data.DataColumn();
			this.dataColumn29 = new System.Data.DataColumn();
			this.dataColumn30 = new System.Data.DataColumn();
			this.dataColumn31 = new System.Data.DataColumn();
			this.dataColumn32 = new System.Data.DataColumn();
			this.dataColumn33 = new System.Data.DataColumn();
			this.dataColumn34 = new System.Data.DataColumn();
			this.dataColumn35 = new System.Data.DataColumn();
			this.dataColumn49 = new System.Data.DataColumn();
			this.Masks = new System.Data.DataTable();
			this.CMaskID = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.Pattern = new System.Data.DataColumn();
			this.Frame = new System.Data.DataColumn();
			this.CLength = new System.Data.DataColumn();
			this.CType = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn44 = new System.Data.DataColumn();
			this.dataColumn45 = new System.Data.DataColumn();
			this.dataColumn46 = new System.Data.DataColumn();
			this.dataColumn39 = new System.Data.DataColumn();
			this.dataColumn40 = new System.Data.DataColumn();
			this.dataColumn50 = new System.Data.DataColumn();
			this.dataColumn51 = new System.Data.DataColumn();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
			this.dataColumn36 = new System.Data.DataColumn();
			this.dataColumn37 = new System.Data.DataColumn();
			this.dataColumn38 = new System.Data.DataColumn();
			this.dataColumn41 = new System.Data.DataColumn();
			this.dataColumn42 = new System.Data.DataColumn();
			this.dataColumn43 = new System.Data.DataColumn();
			this.dataColumn47 = new System.Data.DataColumn();
			this.dataTable3 = new System.Data.DataTable();
			this.dataColumn48 = new System.Data.DataColumn();
			this.dataColumn53 = new System.Data.DataColumn();
			this.dataColumn54 = new System.Data.DataColumn();
			this.dataColumn55 = new System.Data.DataColumn();
			this.dataColumn56 = new System.Data.DataColumn();
			this.dataColumn52 = new System.Data.DataColumn();
			this.dataColumn57 = new System.Data.DataColumn();
			this.dataColumn58 = new System.Data.DataColumn();
			this.dataColumn59 = new System.Data.DataColumn();
			this.dataColumn60 = new System.Data.DataColumn();
			this.cboMode = new System.Windows.Forms.ComboBox();
			this.cboMasks = new System.Windows.Forms.ComboBox();
			this.numAAOrig = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numAAInt = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numWS1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numWS2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numTime = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.cboRFSwitch = new System.Windows.Forms.ComboBox();
			this.numPhase = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numPwrLvl = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numFramePeriod = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.cmdRemove = new System.Windows.Forms.Button();
			this.chkBadParity = new System.Windows.Forms.CheckBox();
			this.cmdLoad = new System.Windows.Forms.Button();
			this.cmdSave = new System.Windows.Forms.Button();
			this.chkAC = new System.Windows.Forms.CheckBox();
			this.cmdMEFields = new System.Windows.Forms.Button();
			this.chkStartStop = new System.Windows.Forms.CheckBox();
			this.chkTxMode = new System.Windows.Forms.CheckBox();
			this.numSending = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numMissing = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numStop = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numRate = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.cboTxID = new System.Windows.Forms.ComboBox();
			this.numQuantity = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.cmdReset = new System.Windows.Forms.Button();
			this.numNTx = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.chkNoLimit = new System.Windows.Forms.CheckBox();
			this.numCabLossBot = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.numCabLoss = new NationalInstruments.UI.WindowsForms.NumericEdit();
			((System.ComponentModel.ISupportInitialize)(this.dgdTransmitter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTransmitter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Display)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Masks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAAOrig)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numAAInt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWS1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWS2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPhase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPwrLvl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFramePeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSending)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMissing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNTx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCabLossBot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCabLoss)).BeginInit();
			this.SuspendLayout();
			// 
			// dgdTransmitter
			// 
			this.dgdTransmitter.AllowUserToAddRows = false;
			this.dgdTransmitter.AllowUserToDeleteRows = false;
			this.dgdTransmitter.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgdTransmitter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgdTransmitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdTransmitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NInterval,
            this.Mode,
            this.CName,
            this.CFrame,
            this.CAAOrig,
            this.CAAInt,
            this.TXID,
            this.CWS1,
            this.CWS2,
            this.CPhase,
            this.CPwrLvl,
            this.StartingAt,
            this.StoppingAt,
            this.Rate,
            this.CTime,
            this.CRFSwitch,
            this.AC,
            this.Quantity});
			this.dgdTransmitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgdTransmitter.Location = new System.Drawing.Point(0, 0);
			this.dgdTransmitter.MultiSelect = false;
			this.dgdTransmitter.Name = "dgdTransmitter";
			this.dgdTransmitter.ReadOnly = true;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgdTransmitter.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgdTransmitter.RowHeadersVisible = false;
			this.dgdTransmitter.RowHeadersWidth = 31;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgdTransmitter.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgdTransmitter.RowTemplate.Height = 60;
			this.dgdTransmitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgdTransmitter.Size = new System.Drawing.Size(631, 798);
			this.dgdTransmitter.TabIndex = 0;
			this.dgdTransmitter.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTransmitter_CellClick);
			this.dgdTransmitter.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTransmitter_CellDoubleClick);
			this.dgdTransmitter.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTransmitter_RowEnter);
			this.dgdTransmitter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdTransmitter_KeyDown);
			// 
			// NInterval
			// 
			this.NInterval.HeaderText = "No.";
			this.NInterval.Name = "NInterval";
			this.NInterval.ReadOnly = true;
			this.NInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.NInterval.Width = 50;
			// 
			// Mode
			// 
			this.Mode.HeaderText = "Mode";
			this.Mode.Name = "Mode";
			this.Mode.ReadOnly = true;
			this.Mode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Mode.Visible = false;
			this.Mode.Width = 71;
			// 
			// CName
			// 
			this.CName.HeaderText = "Name";
			this.CName.Name = "CName";
			this.CName.ReadOnly = true;
			this.CName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CName.Width = 135;
			// 
			// CFrame
			// 
			this.CFrame.HeaderText = "Frame";
			this.CFrame.Name = "CFrame";
			this.CFrame.ReadOnly = true;
			this.CFrame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CFrame.Width = 210;
			// 
			// CAAOrig
			// 
			this.CAAOrig.FillWeight = 60F;
			this.CAAOrig.HeaderText = "AA Orig.";
			this.CAAOrig.Name = "CAAOrig";
			this.CAAOrig.ReadOnly = true;
			this.CAAOrig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CAAOrig.Visible = false;
			this.CAAOrig.Width = 60;
			// 
			// CAAInt
			// 
			this.CAAInt.HeaderText = "AA Int.";
			this.CAAInt.Name = "CAAInt";
			this.CAAInt.ReadOnly = true;
			this.CAAInt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CAAInt.Visible = false;
			this.CAAInt.Width = 77;
			// 
			// TXID
			// 
			this.TXID.FillWeight = 90F;
			this.TXID.HeaderText = "Tx Channel";
			this.TXID.Name = "TXID";
			this.TXID.ReadOnly = true;
			this.TXID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.TXID.Width = 90;
			// 
			// CWS1
			// 
			this.CWS1.HeaderText = "WS 1";
			this.CWS1.Name = "CWS1";
			this.CWS1.ReadOnly = true;
			this.CWS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CWS1.Visible = false;
			this.CWS1.Width = 50;
			// 
			// CWS2
			// 
			this.CWS2.HeaderText = "WS 2";
			this.CWS2.Name = "CWS2";
			this.CWS2.ReadOnly = true;
			this.CWS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CWS2.Visible = false;
			this.CWS2.Width = 50;
			// 
			// CPhase
			// 
			this.CPhase.HeaderText = "Phase";
			this.CPhase.Name = "CPhase";
			this.CPhase.ReadOnly = true;
			this.CPhase.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.CPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CPhase.Visible = false;
			this.CPhase.Width = 45;
			// 
			// CPwrLvl
			// 
			this.CPwrLvl.FillWeight = 60F;
			this.CPwrLvl.HeaderText = "Power";
			this.CPwrLvl.Name = "CPwrLvl";
			this.CPwrLvl.ReadOnly = true;
			this.CPwrLvl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CPwrLvl.Width = 60;
			// 
			// StartingAt
			// 
			this.StartingAt.HeaderText = "Starting At";
			this.StartingAt.Name = "StartingAt";
			this.StartingAt.ReadOnly = true;
			this.StartingAt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.StartingAt.Visible = false;
			this.StartingAt.Width = 55;
			// 
			// StoppingAt
			// 
			this.StoppingAt.HeaderText = "Stopping At";
			this.StoppingAt.Name = "StoppingAt";
			this.StoppingAt.ReadOnly = true;
			this.StoppingAt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.StoppingAt.Visible = false;
			this.StoppingAt.Width = 58;
			// 
			// Rate
			// 
			this.Rate.HeaderText = "Rate (secs)";
			this.Rate.Name = "Rate";
			this.Rate.ReadOnly = true;
			this.Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Rate.Width = 80;
			// 
			// CTime
			// 
			this.CTime.HeaderText = "Time(µs)";
			this.CTime.Name = "CTime";
			this.CTime.ReadOnly = true;
			this.CTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CTime.Visible = false;
			this.CTime.Width = 73;
			// 
			// CRFSwitch
			// 
			this.CRFSwitch.HeaderText = "RF Switch";
			this.CRFSwitch.Name = "CRFSwitch";
			this.CRFSwitch.ReadOnly = true;
			this.CRFSwitch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.CRFSwitch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.CRFSwitch.Visible = false;
			this.CRFSwitch.Width = 67;
			// 
			// AC
			// 
			this.AC.HeaderText = "AC";
			this.AC.Name = "AC";
			this.AC.ReadOnly = true;
			this.AC.Visible = false;
			// 
			// Quantity
			// 
			this.Quantity.HeaderText = "Quantity";
			this.Quantity.Name = "Quantity";
			this.Quantity.ReadOnly = true;
			this.Quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Quantity.Visible = false;
			// 
			// dataSetTransmitter
			// 
			this.dataSetTransmitter.DataSetName = "NewDataSet";
			this.dataSetTransmitter.Tables.AddRange(new System.Data.DataTable[] {
            this.Display,
            this.Masks,
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
			// 
			// Display
			// 
			this.Display.Columns.AddRange(new System.Data.DataColumn[] {
            this.CMode,
            this.CAAO,
            this.CAAI,
            this.CWS11,
            this.CWS22,
            this.CTimeUs,
            this.RFSwitch,
            this.Phase,
            this.PwrLvl,
            this.MaskName,
            this.dataColumn17,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn49,
            this.dataColumn58});
			this.Display.TableName = "Display";
			// 
			// CMode
			// 
			this.CMode.Caption = "Message Type";
			this.CMode.ColumnName = "Mode";
			this.CMode.DefaultValue = "Mode S Message";
			// 
			// CAAO
			// 
			this.CAAO.Caption = "Address Originator";
			this.CAAO.ColumnName = "AAOrig";
			this.CAAO.DataType = typeof(int);
			this.CAAO.DefaultValue = 1;
			// 
			// CAAI
			// 
			this.CAAI.Caption = "Transponder Address";
			this.CAAI.ColumnName = "AAInt";
			this.CAAI.DataType = typeof(int);
			this.CAAI.DefaultValue = 1;
			// 
			// CWS11
			// 
			this.CWS11.ColumnName = "WS1";
			this.CWS11.DataType = typeof(short);
			this.CWS11.DefaultValue = ((short)(1));
			// 
			// CWS22
			// 
			this.CWS22.ColumnName = "WS2";
			this.CWS22.DataType = typeof(short);
			this.CWS22.DefaultValue = ((short)(1));
			// 
			// CTimeUs
			// 
			this.CTimeUs.Caption = "Time (µs)";
			this.CTimeUs.ColumnName = "Time";
			this.CTimeUs.DataType = typeof(int);
			this.CTimeUs.DefaultValue = 0;
			// 
			// RFSwitch
			// 
			this.RFSwitch.ColumnName = "RFSwitch";
			this.RFSwitch.DefaultValue = "T1";
			// 
			// Phase
			// 
			this.Phase.Caption = "Phase (deg)";
			this.Phase.ColumnName = "Phase";
			this.Phase.DataType = typeof(short);
			this.Phase.DefaultValue = ((short)(0));
			// 
			// PwrLvl
			// 
			this.PwrLvl.Caption = "Power Level (dBm)";
			this.PwrLvl.ColumnName = "PwrLvl";
			this.PwrLvl.DataType = typeof(double);
			this.PwrLvl.DefaultValue = -20D;
			// 
			// MaskName
			// 
			this.MaskName.Caption = "Message Name";
			this.MaskName.ColumnName = "MaskName";
			this.MaskName.DefaultValue = "Unknown";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "AC";
			this.dataColumn17.DataType = typeof(bool);
			this.dataColumn17.DefaultValue = false;
			// 
			// dataColumn28
			// 
			this.dataColumn28.ColumnName = "MinWS";
			this.dataColumn28.DataType = typeof(short);
			this.dataColumn28.DefaultValue = ((short)(0));
			// 
			// dataColumn29
			// 
			this.dataColumn29.ColumnName = "MaxWS";
			this.dataColumn29.DataType = typeof(short);
			this.dataColumn29.DefaultValue = ((short)(23));
			// 
			// dataColumn30
			// 
			this.dataColumn30.ColumnName = "MaxTime";
			this.dataColumn30.DataType = typeof(int);
			this.dataColumn30.DefaultValue = 99880;
			// 
			// dataColumn31
			// 
			this.dataColumn31.ColumnName = "StartingAt";
			this.dataColumn31.DataType = typeof(double);
			this.dataColumn31.DefaultValue = 0D;
			// 
			// dataColumn32
			// 
			this.dataColumn32.ColumnName = "StoppingAt";
			this.dataColumn32.DataType = typeof(double);
			this.dataColumn32.DefaultValue = 6550D;
			// 
			// dataColumn33
			// 
			this.dataColumn33.ColumnName = "Rate";
			this.dataColumn33.DataType = typeof(double);
			this.dataColumn33.DefaultValue = 1D;
			// 
			// dataColumn34
			// 
			this.dataColumn34.Caption = "Tx Channel";
			this.dataColumn34.ColumnName = "TxChannel";
			this.dataColumn34.DefaultValue = "1090 RX1";
			// 
			// dataColumn35
			// 
			this.dataColumn35.Caption = "How many like this";
			this.dataColumn35.ColumnName = "Quantity";
			this.dataColumn35.DataType = typeof(short);
			this.dataColumn35.DefaultValue = ((short)(1));
			// 
			// dataColumn49
			// 
			this.dataColumn49.ColumnName = "Frequency";
			this.dataColumn49.DataType = typeof(short);
			this.dataColumn49.DefaultValue = ((short)(1030));
			// 
			// dataColumn58
			// 
			this.dataColumn58.ColumnName = "DF";
			this.dataColumn58.DefaultValue = "DF0";
			// 
			// Masks
			// 
			this.Masks.Columns.AddRange(new System.Data.DataColumn[] {
            this.CMaskID,
            this.dataColumn1,
            this.Pattern,
            this.Frame,
            this.CLength,
            this.CType,
            this.dataColumn16});
			this.Masks.TableName = "Masks";
			// 
			// CMaskID
			// 
			this.CMaskID.ColumnName = "MaskID";
			this.CMaskID.DataType = typeof(int);
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "MaskName";
			// 
			// Pattern
			// 
			this.Pattern.ColumnName = "Pattern";
			this.Pattern.DataType = typeof(byte[]);
			// 
			// Frame
			// 
			this.Frame.ColumnName = "Frame";
			// 
			// CLength
			// 
			this.CLength.ColumnName = "Length";
			this.CLength.DataType = typeof(short);
			this.CLength.DefaultValue = ((short)(0));
			// 
			// CType
			// 
			this.CType.ColumnName = "Type";
			this.CType.DataType = typeof(short);
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "AC";
			this.dataColumn16.DataType = typeof(bool);
			this.dataColumn16.DefaultValue = false;
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn21,
            this.dataColumn5,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn44,
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn50,
            this.dataColumn51});
			this.dataTable1.TableName = "Block";
			// 
			// dataColumn2
			// 
			this.dataColumn2.Caption = "Block Period (msecs)";
			this.dataColumn2.ColumnName = "FramePeriod";
			this.dataColumn2.DataType = typeof(double);
			this.dataColumn2.DefaultValue = 100D;
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "ParityB";
			this.dataColumn3.DataType = typeof(bool);
			this.dataColumn3.DefaultValue = false;
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Remove";
			this.dataColumn4.DefaultValue = "Remove";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "Load";
			this.dataColumn6.DefaultValue = "Load";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "Save";
			this.dataColumn7.DefaultValue = "Save";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "StartStop";
			this.dataColumn21.DataType = typeof(bool);
			this.dataColumn21.DefaultValue = false;
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "Continuous";
			this.dataColumn5.DataType = typeof(bool);
			this.dataColumn5.DefaultValue = true;
			// 
			// dataColumn23
			// 
			this.dataColumn23.Caption = "Hit";
			this.dataColumn23.ColumnName = "SendingNumber";
			this.dataColumn23.DataType = typeof(short);
			this.dataColumn23.DefaultValue = ((short)(1));
			// 
			// dataColumn24
			// 
			this.dataColumn24.Caption = "Miss";
			this.dataColumn24.ColumnName = "MissingNumber";
			this.dataColumn24.DataType = typeof(short);
			this.dataColumn24.DefaultValue = ((short)(0));
			// 
			// dataColumn44
			// 
			this.dataColumn44.ColumnName = "Reset";
			this.dataColumn44.DefaultValue = "Reset";
			// 
			// dataColumn45
			// 
			this.dataColumn45.ColumnName = "NoLimit";
			this.dataColumn45.DataType = typeof(bool);
			this.dataColumn45.DefaultValue = true;
			// 
			// dataColumn46
			// 
			this.dataColumn46.Caption = "Number of Transmissions";
			this.dataColumn46.ColumnName = "NTransmissions";
			this.dataColumn46.DataType = typeof(ushort);
			this.dataColumn46.DefaultValue = ((ushort)(1));
			// 
			// dataColumn39
			// 
			this.dataColumn39.ColumnName = "PowerMin";
			this.dataColumn39.DataType = typeof(short);
			this.dataColumn39.DefaultValue = ((short)(-90));
			// 
			// dataColumn40
			// 
			this.dataColumn40.ColumnName = "PowerMax";
			this.dataColumn40.DataType = typeof(short);
			this.dataColumn40.DefaultValue = ((short)(-20));
			// 
			// dataColumn50
			// 
			this.dataColumn50.ColumnName = "PowerPrecision";
			this.dataColumn50.DataType = typeof(short);
			this.dataColumn50.DefaultValue = ((short)(0));
			// 
			// dataColumn51
			// 
			this.dataColumn51.ColumnName = "PowerStep";
			this.dataColumn51.DataType = typeof(double);
			this.dataColumn51.DefaultValue = 1D;
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn22,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn11,
            this.dataColumn27,
            this.dataColumn36,
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn47,
            this.dataColumn59,
            this.dataColumn60});
			this.dataTable2.TableName = "Enable";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "Save";
			this.dataColumn8.DataType = typeof(bool);
			this.dataColumn8.DefaultValue = false;
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "Details";
			this.dataColumn9.DataType = typeof(bool);
			this.dataColumn9.DefaultValue = false;
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "Remove";
			this.dataColumn10.DataType = typeof(bool);
			this.dataColumn10.DefaultValue = false;
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "AAOrig";
			this.dataColumn12.DataType = typeof(bool);
			this.dataColumn12.DefaultValue = false;
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "AAInt";
			this.dataColumn13.DataType = typeof(bool);
			this.dataColumn13.DefaultValue = false;
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "WS1";
			this.dataColumn14.DataType = typeof(bool);
			this.dataColumn14.DefaultValue = false;
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "WS2";
			this.dataColumn15.DataType = typeof(bool);
			this.dataColumn15.DefaultValue = false;
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "Add";
			this.dataColumn18.DataType = typeof(bool);
			this.dataColumn18.DefaultValue = true;
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "FrameDetails";
			this.dataColumn19.DataType = typeof(bool);
			this.dataColumn19.DefaultValue = false;
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "Load";
			this.dataColumn20.DataType = typeof(bool);
			this.dataColumn20.DefaultValue = true;
			// 
			// dataColumn22
			// 
			this.dataColumn22.ColumnName = "StartStop";
			this.dataColumn22.DataType = typeof(bool);
			this.dataColumn22.DefaultValue = false;
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnName = "SendingNumber";
			this.dataColumn25.DataType = typeof(bool);
			this.dataColumn25.DefaultValue = false;
			// 
			// dataColumn26
			// 
			this.dataColumn26.ColumnName = "MissingNumber";
			this.dataColumn26.DataType = typeof(bool);
			this.dataColumn26.DefaultValue = false;
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "Path";
			this.dataColumn11.DataType = typeof(bool);
			this.dataColumn11.DefaultValue = false;
			// 
			// dataColumn27
			// 
			this.dataColumn27.ColumnName = "Phase";
			this.dataColumn27.DataType = typeof(bool);
			this.dataColumn27.DefaultValue = false;
			// 
			// dataColumn36
			// 
			this.dataColumn36.ColumnName = "Rate";
			this.dataColumn36.DataType = typeof(bool);
			this.dataColumn36.DefaultValue = true;
			// 
			// dataColumn37
			// 
			this.dataColumn37.ColumnName = "StartingAt";
			this.dataColumn37.DataType = typeof(bool);
			this.dataColumn37.DefaultValue = false;
			// 
			// dataColumn38
			// 
			this.dataColumn38.ColumnName = "StoppingAt";
			this.dataColumn38.DataType = typeof(bool);
			this.dataColumn38.DefaultValue = false;
			// 
			// dataColumn41
			// 
			this.dataColumn41.ColumnName = "Mode";
			this.dataColumn41.DataType = typeof(bool);
			this.dataColumn41.DefaultValue = true;
			// 
			// dataColumn42
			// 
			this.dataColumn42.ColumnName = "ACMode";
			this.dataColumn42.DataType = typeof(bool);
			this.dataColumn42.DefaultValue = false;
			// 
			// dataColumn43
			// 
			this.dataColumn43.ColumnName = "BadParity";
			this.dataColumn43.DataType = typeof(bool);
			this.dataColumn43.DefaultValue = false;
			// 
			// dataColumn47
			// 
			this.dataColumn47.ColumnName = "NTransmissions";
			this.dataColumn47.DataType = typeof(bool);
			this.dataColumn47.DefaultValue = false;
			// 
			// dataColumn59
			// 
			this.dataColumn59.ColumnName = "Ramp";
			this.dataColumn59.DataType = typeof(bool);
			this.dataColumn59.DefaultValue = true;
			// 
			// dataColumn60
			// 
			this.dataColumn60.ColumnName = "is7000";
			this.dataColumn60.DataType = typeof(bool);
			this.dataColumn60.DefaultValue = false;
			// 
			// dataTable3
			// 
			this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn48,
            this.dataColumn53,
            this.dataColumn54,
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn52,
            this.dataColumn57});
			this.dataTable3.TableName = "Visible";
			// 
			// dataColumn48
			// 
			this.dataColumn48.ColumnName = "StartStop";
			this.dataColumn48.DataType = typeof(bool);
			this.dataColumn48.DefaultValue = true;
			// 
			// dataColumn53
			// 
			this.dataColumn53.ColumnName = "MaskName";
			this.dataColumn53.DataType = typeof(bool);
			this.dataColumn53.DefaultValue = true;
			// 
			// dataColumn54
			// 
			this.dataColumn54.ColumnName = "AAOrig";
			this.dataColumn54.DataType = typeof(bool);
			this.dataColumn54.DefaultValue = true;
			// 
			// dataColumn55
			// 
			this.dataColumn55.ColumnName = "AAInt";
			this.dataColumn55.DataType = typeof(bool);
			this.dataColumn55.DefaultValue = true;
			// 
			// dataColumn56
			// 
			this.dataColumn56.ColumnName = "FrameDetails";
			this.dataColumn56.DataType = typeof(bool);
			this.dataColumn56.DefaultValue = true;
			// 
			// dataColumn52
			// 
			this.dataColumn52.ColumnName = "Load";
			this.dataColumn52.DataType = typeof(bool);
			this.dataColumn52.DefaultValue = true;
			// 
			// dataColumn57
			// 
			this.dataColumn57.ColumnName = "Save";
			this.dataColumn57.DataType = typeof(bool);
			this.dataColumn57.DefaultValue = true;
			// 
			// cboMode
			// 
			this.cboMode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetTransmitter, "Display.Mode", true));
			this.cboMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.cboMode.FormattingEnabled = true;
			this.cboMode.Items.AddRange(new object[] {
            "Mode S Interrogation",
            "ATCRBS Interrogation",
            "Mode S Message",
            "ATCRBS Reply"});
			this.cboMode.Location = new System.Drawing.Point(3, 675);
			this.cboMode.Name = "cboMode";
			this.cboMode.Size = new System.Drawing.Size(40, 22);
			this.cboMode.TabIndex = 17;
			this.cboMode.Tag = "Mode,0,Mode";
			this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
			// 
			// cboMasks
			// 
			this.cboMasks.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetTransmitter, "Display.MaskName", true));
			this.cboMasks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.cboMasks.FormattingEnabled = true;
			this.cboMasks.ItemHeight = 14;
			this.cboMasks.Location = new System.Drawing.Point(50, 675);
			this.cboMasks.Name = "cboMasks";
			this.cboMasks.Size = new System.Drawing.Size(34, 22);
			this.cboMasks.TabIndex = 18;
			this.cboMasks.Tag = "MaskName,0,MaskName";
			this.cboMasks.SelectedIndexChanged += new System.EventHandler(this.cboMasks_SelectedIndexChanged);
			this.cboMasks.VisibleChanged += new System.EventHandler(this.cboMasks_VisibleChanged);
			// 
			// numAAOrig
			// 
			this.numAAOrig.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.AAOrig", true));
			this.numAAOrig.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true);
			this.numAAOrig.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numAAOrig.Location = new System.Drawing.Point(90, 675);
			this.numAAOrig.Name = "numAAOrig";
			this.numAAOrig.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numAAOrig.Range = new NationalInstruments.UI.Range(0D, 1.6777215E+07D);
			this.numAAOrig.Size = new System.Drawing.Size(57, 22);
			this.numAAOrig.TabIndex = 19;
			this.numAAOrig.Tag = "AAOrig,0,AAOrig";
			this.numAAOrig.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numAAOrig.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAAOrig_AfterChangeValue);
			this.numAAOrig.VisibleChanged += new System.EventHandler(this.numAAOrig_VisibleChanged);
			// 
			// numAAInt
			// 
			this.numAAInt.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.AAInt", true));
			this.numAAInt.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(6, true);
			this.numAAInt.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numAAInt.Location = new System.Drawing.Point(153, 675);
			this.numAAInt.Name = "numAAInt";
			this.numAAInt.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numAAInt.Range = new NationalInstruments.UI.Range(0D, 1.6777215E+07D);
			this.numAAInt.Size = new System.Drawing.Size(57, 22);
			this.numAAInt.TabIndex = 20;
			this.numAAInt.Tag = "AAInt,0,AAInt";
			this.numAAInt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numAAInt.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAAInt_AfterChangeValue);
			this.numAAInt.VisibleChanged += new System.EventHandler(this.numAAInt_VisibleChanged);
			// 
			// numWS1
			// 
			this.numWS1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.WS1", true));
			this.numWS1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numWS1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numWS1.Location = new System.Drawing.Point(216, 675);
			this.numWS1.Name = "numWS1";
			this.numWS1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numWS1.Range = new NationalInstruments.UI.Range(1D, 23D);
			this.numWS1.Size = new System.Drawing.Size(41, 22);
			this.numWS1.TabIndex = 21;
			this.numWS1.Tag = "WS1,0,WS1";
			this.numWS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numWS1.Value = 1D;
			this.numWS1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numWS1_AfterChangeValue);
			// 
			// numWS2
			// 
			this.numWS2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.WS2", true));
			this.numWS2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numWS2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numWS2.Location = new System.Drawing.Point(263, 675);
			this.numWS2.Name = "numWS2";
			this.numWS2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numWS2.Range = new NationalInstruments.UI.Range(1D, 23D);
			this.numWS2.Size = new System.Drawing.Size(41, 22);
			this.numWS2.TabIndex = 22;
			this.numWS2.Tag = "WS2,0,WS2";
			this.numWS2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numWS2.Value = 1D;
			this.numWS2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numWS2_AfterChangeValue);
			// 
			// numTime
			// 
			this.numTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.Time", true));
			this.numTime.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numTime.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numTime.Location = new System.Drawing.Point(310, 675);
			this.numTime.Name = "numTime";
			this.numTime.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numTime.Range = new NationalInstruments.UI.Range(0D, 5.0E+07D);
			this.numTime.Size = new System.Drawing.Size(41, 22);
			this.numTime.TabIndex = 23;
			this.numTime.Tag = "Time,0,Time";
			this.numTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numTime.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numTime_AfterChangeValue);
			// 
			// cboRFSwitch
			// 
			this.cboRFSwitch.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetTransmitter, "Display.RFSwitch", true));
			this.cboRFSwitch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.cboRFSwitch.FormattingEnabled = true;
			this.cboRFSwitch.Items.AddRange(new object[] {
            "T1",
            "T2",
            "T3",
            "T4",
            "All Top",
            "B1",
            "B2",
            "B3",
            "B4",
            "All Bottom"});
			this.cboRFSwitch.Location = new System.Drawing.Point(357, 675);
			this.cboRFSwitch.Name = "cboRFSwitch";
			this.cboRFSwitch.Size = new System.Drawing.Size(39, 22);
			this.cboRFSwitch.TabIndex = 24;
			this.cboRFSwitch.Tag = "RFSwitch,0,RFSwitch";
			this.cboRFSwitch.SelectedIndexChanged += new System.EventHandler(this.cboRFSwitch_SelectedIndexChanged);
			// 
			// numPhase
			// 
			this.numPhase.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.Phase", true));
			this.numPhase.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numPhase.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numPhase.Location = new System.Drawing.Point(402, 675);
			this.numPhase.Name = "numPhase";
			this.numPhase.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numPhase.Range = new NationalInstruments.UI.Range(0D, 359D);
			this.numPhase.Size = new System.Drawing.Size(41, 22);
			this.numPhase.TabIndex = 25;
			this.numPhase.Tag = "Phase,0,Phase";
			this.numPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numPhase.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPhase_AfterChangeValue);
			// 
			// numPwrLvl
			// 
			this.numPwrLvl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.PwrLvl", true));
			this.numPwrLvl.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numPwrLvl.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numPwrLvl.Location = new System.Drawing.Point(449, 675);
			this.numPwrLvl.Name = "numPwrLvl";
			this.numPwrLvl.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numPwrLvl.Range = new NationalInstruments.UI.Range(-90D, -20D);
			this.numPwrLvl.Size = new System.Drawing.Size(41, 22);
			this.numPwrLvl.TabIndex = 26;
			this.numPwrLvl.Tag = "PwrLvl,0,PwrLvl";
			this.numPwrLvl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numPwrLvl.Value = -20D;
			this.numPwrLvl.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPwrLvl_AfterChangeValue);
			// 
			// numFramePeriod
			// 
			this.numFramePeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Block.FramePeriod", true));
			this.numFramePeriod.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numFramePeriod.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.ArrowKeys;
			this.numFramePeriod.Location = new System.Drawing.Point(3, 703);
			this.numFramePeriod.Name = "numFramePeriod";
			this.numFramePeriod.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numFramePeriod.Range = new NationalInstruments.UI.Range(1D, 90000D);
			this.numFramePeriod.Size = new System.Drawing.Size(41, 22);
			this.numFramePeriod.TabIndex = 27;
			this.numFramePeriod.Tag = "FramePeriod,2,FramePeriod";
			this.numFramePeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numFramePeriod.Value = 100D;
			this.numFramePeriod.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numFramePeriod_AfterChangeValue);
			// 
			// cmdRemove
			// 
			this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTransmitter, "Block.Remove", true));
			this.cmdRemove.Location = new System.Drawing.Point(50, 703);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new System.Drawing.Size(64, 25);
			this.cmdRemove.TabIndex = 29;
			this.cmdRemove.Text = "Remove";
			this.cmdRemove.UseVisualStyleBackColor = true;
			this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
			// 
			// chkBadParity
			// 
			this.chkBadParity.AutoSize = true;
			this.chkBadParity.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetTransmitter, "Block.ParityB", true));
			this.chkBadParity.Enabled = false;
			this.chkBadParity.Location = new System.Drawing.Point(159, 707);
			this.chkBadParity.Name = "chkBadParity";
			this.chkBadParity.Size = new System.Drawing.Size(76, 18);
			this.chkBadParity.TabIndex = 31;
			this.chkBadParity.Tag = "ParityB,2,ParityB";
			this.chkBadParity.Text = "BadParity";
			this.chkBadParity.UseVisualStyleBackColor = true;
			this.chkBadParity.CheckedChanged += new System.EventHandler(this.chkBadParity_CheckedChanged);
			// 
			// cmdLoad
			// 
			this.cmdLoad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTransmitter, "Block.Load", true));
			this.cmdLoad.Location = new System.Drawing.Point(310, 703);
			this.cmdLoad.Name = "cmdLoad";
			this.cmdLoad.Size = new System.Drawing.Size(64, 25);
			this.cmdLoad.TabIndex = 33;
			this.cmdLoad.Tag = "Load,2,Load";
			this.cmdLoad.Text = "Load";
			this.cmdLoad.UseVisualStyleBackColor = true;
			this.cmdLoad.TextChanged += new System.EventHandler(this.cmdLoad_TextChanged);
			// 
			// cmdSave
			// 
			this.cmdSave.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTransmitter, "Block.Save", true));
			this.cmdSave.Location = new System.Drawing.Point(380, 703);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(64, 25);
			this.cmdSave.TabIndex = 34;
			this.cmdSave.Tag = "Save,2,Save";
			this.cmdSave.Text = "Save";
			this.cmdSave.UseVisualStyleBackColor = true;
			this.cmdSave.TextChanged += new System.EventHandler(this.cmdSave_TextChanged);
			// 
			// chkAC
			// 
			this.chkAC.AutoSize = true;
			this.chkAC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetTransmitter, "Display.AC", true));
			this.chkAC.Enabled = false;
			this.chkAC.Location = new System.Drawing.Point(450, 707);
			this.chkAC.Name = "chkAC";
			this.chkAC.Size = new System.Drawing.Size(101, 18);
			this.chkAC.TabIndex = 35;
			this.chkAC.Tag = "AC,0,AC";
			this.chkAC.Text = "Altitude Code";
			this.chkAC.UseVisualStyleBackColor = true;
			this.chkAC.CheckedChanged += new System.EventHandler(this.chkAC_CheckedChanged);
			// 
			// cmdMEFields
			// 
			this.cmdMEFields.Location = new System.Drawing.Point(496, 674);
			this.cmdMEFields.Name = "cmdMEFields";
			this.cmdMEFields.Size = new System.Drawing.Size(75, 23);
			this.cmdMEFields.TabIndex = 36;
			this.cmdMEFields.Tag = "Hyperlink,Frame Details Menu";
			this.cmdMEFields.Text = "ME Fields";
			this.cmdMEFields.UseVisualStyleBackColor = true;
			this.cmdMEFields.VisibleChanged += new System.EventHandler(this.cmdMEFields_VisibleChanged);
			// 
			// chkStartStop
			// 
			this.chkStartStop.AutoSize = true;
			this.chkStartStop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetTransmitter, "Block.StartStop", true));
			this.chkStartStop.Location = new System.Drawing.Point(3, 734);
			this.chkStartStop.Name = "chkStartStop";
			this.chkStartStop.Size = new System.Drawing.Size(84, 18);
			this.chkStartStop.TabIndex = 37;
			this.chkStartStop.TabStop = false;
			this.chkStartStop.Tag = "StartStop,0,StartStop";
			this.chkStartStop.Text = "Start|Stop";
			this.chkStartStop.UseVisualStyleBackColor = true;
			this.chkStartStop.CheckedChanged += new System.EventHandler(this.chkStartStop_CheckedChanged);
			// 
			// chkTxMode
			// 
			this.chkTxMode.AutoSize = true;
			this.chkTxMode.Checked = true;
			this.chkTxMode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTxMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetTransmitter, "Block.Continuous", true));
			this.chkTxMode.Location = new System.Drawing.Point(102, 731);
			this.chkTxMode.Name = "chkTxMode";
			this.chkTxMode.Size = new System.Drawing.Size(142, 18);
			this.chkTxMode.TabIndex = 38;
			this.chkTxMode.TabStop = false;
			this.chkTxMode.Tag = "Continuous,2,Continuous";
			this.chkTxMode.Text = "Continuous|Interrupt";
			this.chkTxMode.UseVisualStyleBackColor = true;
			this.chkTxMode.CheckedChanged += new System.EventHandler(this.chkTxMode_CheckedChanged);
			// 
			// numSending
			// 
			this.numSending.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Block.SendingNumber", true));
			this.numSending.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numSending.Location = new System.Drawing.Point(250, 730);
			this.numSending.Name = "numSending";
			this.numSending.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numSending.Range = new NationalInstruments.UI.Range(0D, 20D);
			this.numSending.Size = new System.Drawing.Size(41, 22);
			this.numSending.TabIndex = 39;
			this.numSending.Tag = "SendingNumber,2,SendingNumber";
			this.numSending.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numSending.Value = 1D;
			this.numSending.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numSending_AfterChangeValue);
			// 
			// numMissing
			// 
			this.numMissing.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Block.MissingNumber", true));
			this.numMissing.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numMissing.Location = new System.Drawing.Point(297, 731);
			this.numMissing.Name = "numMissing";
			this.numMissing.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numMissing.Range = new NationalInstruments.UI.Range(0D, 20D);
			this.numMissing.Size = new System.Drawing.Size(41, 22);
			this.numMissing.TabIndex = 40;
			this.numMissing.Tag = "MissingNumber,2,MissingNumber";
			this.numMissing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numMissing.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMissing_AfterChangeValue);
			// 
			// numStop
			// 
			this.numStop.CoercionInterval = 0.1D;
			this.numStop.CoercionIntervalBase = 0.1D;
			this.numStop.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
			this.numStop.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.StoppingAt", true));
			this.numStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numStop.Location = new System.Drawing.Point(421, 734);
			this.numStop.Name = "numStop";
			this.numStop.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numStop.Range = new NationalInstruments.UI.Range(0D, 6550D);
			this.numStop.Size = new System.Drawing.Size(52, 22);
			this.numStop.TabIndex = 42;
			this.numStop.Tag = "StoppingAt,0,StoppingAt";
			this.numStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numStop.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStop_AfterChangeValue);
			// 
			// numStart
			// 
			this.numStart.CoercionInterval = 0.1D;
			this.numStart.CoercionIntervalBase = 0.1D;
			this.numStart.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
			this.numStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.StartingAt", true));
			this.numStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numStart.Location = new System.Drawing.Point(363, 734);
			this.numStart.Name = "numStart";
			this.numStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numStart.Range = new NationalInstruments.UI.Range(0D, 6550D);
			this.numStart.Size = new System.Drawing.Size(52, 22);
			this.numStart.TabIndex = 41;
			this.numStart.Tag = "StartingAt,0,StartingAt";
			this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStart_AfterChangeValue);
			// 
			// numRate
			// 
			this.numRate.CoercionInterval = 0.5D;
			this.numRate.CoercionIntervalBase = 0.5D;
			this.numRate.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
			this.numRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.Rate", true));
			this.numRate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numRate.Location = new System.Drawing.Point(479, 734);
			this.numRate.Name = "numRate";
			this.numRate.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numRate.Range = new NationalInstruments.UI.Range(0D, 5D);
			this.numRate.Size = new System.Drawing.Size(52, 22);
			this.numRate.TabIndex = 43;
			this.numRate.Tag = "Rate,0,Rate";
			this.numRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numRate.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRate_AfterChangeValue);
			// 
			// cboTxID
			// 
			this.cboTxID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetTransmitter, "Display.TxChannel", true));
			this.cboTxID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.cboTxID.FormattingEnabled = true;
			this.cboTxID.Items.AddRange(new object[] {
            "Gen B",
            "Gen C",
            "Gen D"});
			this.cboTxID.Location = new System.Drawing.Point(11, 758);
			this.cboTxID.Name = "cboTxID";
			this.cboTxID.Size = new System.Drawing.Size(50, 22);
			this.cboTxID.TabIndex = 44;
			this.cboTxID.Tag = "TxChannel,0,TxChannel";
			this.cboTxID.SelectedIndexChanged += new System.EventHandler(this.cboTxID_SelectedIndexChanged);
			// 
			// numQuantity
			// 
			this.numQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Display.Quantity", true));
			this.numQuantity.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numQuantity.Location = new System.Drawing.Point(537, 734);
			this.numQuantity.Name = "numQuantity";
			this.numQuantity.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numQuantity.Range = new NationalInstruments.UI.Range(0D, 1000D);
			this.numQuantity.Size = new System.Drawing.Size(41, 22);
			this.numQuantity.TabIndex = 45;
			this.numQuantity.Tag = "Quantity,0,Quantity";
			this.numQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numQuantity.Value = 1D;
			this.numQuantity.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numQuantity_AfterChangeValue);
			// 
			// cmdReset
			// 
			this.cmdReset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTransmitter, "Block.Reset", true));
			this.cmdReset.Location = new System.Drawing.Point(67, 755);
			this.cmdReset.Name = "cmdReset";
			this.cmdReset.Size = new System.Drawing.Size(64, 25);
			this.cmdReset.TabIndex = 46;
			this.cmdReset.Text = "Reset";
			this.cmdReset.UseVisualStyleBackColor = true;
			this.cmdReset.TextChanged += new System.EventHandler(this.cmdReset_TextChanged);
			// 
			// numNTx
			// 
			this.numNTx.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetTransmitter, "Block.NTransmissions", true));
			this.numNTx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numNTx.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numNTx.Location = new System.Drawing.Point(420, 760);
			this.numNTx.Name = "numNTx";
			this.numNTx.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numNTx.Range = new NationalInstruments.UI.Range(1D, 50000D);
			this.numNTx.Size = new System.Drawing.Size(53, 22);
			this.numNTx.TabIndex = 80;
			this.numNTx.Tag = "NTransmissions,2,NTransmissions";
			this.numNTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numNTx.Value = 1D;
			this.numNTx.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numNTx_AfterChangeValue);
			// 
			// chkNoLimit
			// 
			this.chkNoLimit.AutoSize = true;
			this.chkNoLimit.Checked = true;
			this.chkNoLimit.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNoLimit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetTransmitter, "Block.NoLimit", true));
			this.chkNoLimit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkNoLimit.Location = new System.Drawing.Point(144, 763);
			this.chkNoLimit.Name = "chkNoLimit";
			this.chkNoLimit.Size = new System.Drawing.Size(147, 18);
			this.chkNoLimit.TabIndex = 78;
			this.chkNoLimit.TabStop = false;
			this.chkNoLimit.Tag = "NoLimit,2,NoLimit";
			this.chkNoLimit.Text = "No Limit Transmissions";
			this.chkNoLimit.UseVisualStyleBackColor = true;
			this.chkNoLimit.CheckedChanged += new System.EventHandler(this.chkNoLimit_CheckedChanged);
			// 
			// numCabLossBot
			// 
			this.numCabLossBot.CoercionInterval = 0.1D;
			this.numCabLossBot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numCabLossBot.Location = new System.Drawing.Point(561, 762);
			this.numCabLossBot.Name = "numCabLossBot";
			this.numCabLossBot.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numCabLossBot.Range = new NationalInstruments.UI.Range(0D, 2D);
			this.numCabLossBot.Size = new System.Drawing.Size(49, 21);
			this.numCabLossBot.TabIndex = 122;
			this.numCabLossBot.Tag = "0,0,CableLossBot";
			this.numCabLossBot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numCabLoss
			// 
			this.numCabLoss.CoercionInterval = 0.1D;
			this.numCabLoss.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numCabLoss.Location = new System.Drawing.Point(478, 762);
			this.numCabLoss.Name = "numCabLoss";
			this.numCabLoss.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.numCabLoss.Range = new NationalInstruments.UI.Range(0D, 2D);
			this.numCabLoss.Size = new System.Drawing.Size(49, 21);
			this.numCabLoss.TabIndex = 121;
			this.numCabLoss.Tag = "0,0,CableLoss";
			this.numCabLoss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// TPGETransmitter
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.numCabLossBot);
			this.Controls.Add(this.numCabLoss);
			this.Controls.Add(this.numNTx);
			this.Controls.Add(this.chkNoLimit);
			this.Controls.Add(this.cmdReset);
			this.Controls.Add(this.numQuantity);
			this.Controls.Add(this.cboTxID);
			this.Controls.Add(this.numRate);
			this.Controls.Add(this.numStop);
			this.Controls.Add(this.numStart);
			this.Controls.Add(this.numMissing);
			this.Controls.Add(this.numSending);
			this.Controls.Add(this.chkTxMode);
			this.Controls.Add(this.chkStartStop);
			this.Controls.Add(this.cmdMEFields);
			this.Controls.Add(this.chkAC);
			this.Controls.Add(this.cmdSave);
			this.Controls.Add(this.cmdLoad);
			this.Controls.Add(this.chkBadParity);
			this.Controls.Add(this.cmdRemove);
			this.Controls.Add(this.numFramePeriod);
			this.Controls.Add(this.numPwrLvl);
			this.Controls.Add(this.numPhase);
			this.Controls.Add(this.cboRFSwitch);
			this.Controls.Add(this.numTime);
			this.Controls.Add(this.numWS2);
			this.Controls.Add(this.numWS1);
			this.Controls.Add(this.numAAInt);
			this.Controls.Add(this.numAAOrig);
			this.Controls.Add(this.cboMasks);
			this.Controls.Add(this.cboMode);
			this.Controls.Add(this.dgdTransmitter);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Name = "TPGETransmitter";
			this.Size = new System.Drawing.Size(631, 798);
			((System.ComponentModel.ISupportInitialize)(this.dgdTransmitter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTransmitter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Display)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Masks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAAOrig)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numAAInt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWS1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWS2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPhase)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPwrLvl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFramePeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSending)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMissing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNTx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCabLossBot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCabLoss)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

	#endregion
}
