/*
 * Shows a list of broadcast intervals in a read-only grid and edits the selected interval through
 * a row of editors bound to the "Display" table of dataSetBroadcast. Entering a grid row copies
 * that row's cells into Display row 0, and the bindings carry those values into the editors.
 * Editing the Enable, RL or AQ editor writes the new value back into the current grid row. Each
 * control event is re-raised through a public event, and both sync directions run only when that
 * event has a subscriber. ChangingRow is the shared flag that keeps the two directions from
 * feeding each other, and the "Enable" table holds per-editor flags set by SetEnableControls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
	/// <summary>
	/// Broadcast User Control
	/// </summary>
	public class TPGEBroadcasts : System.Windows.Forms.UserControl
	{
        #region BroadcastControls
        public NationalInstruments.UI.WindowsForms.NumericEdit numAQ;
        public System.Windows.Forms.DataGridView dgdBroadcasts;
		public NationalInstruments.UI.WindowsForms.NumericEdit numRL;
		public System.Windows.Forms.CheckBox chkEnable;
		public NationalInstruments.UI.WindowsForms.NumericEdit numStop;
		public NationalInstruments.UI.WindowsForms.NumericEdit numStart;
		public System.Windows.Forms.Button cmdMUFields;
		private System.Windows.Forms.Button cmdRemove;
		private System.Windows.Forms.Button cmdAdd;
        #endregion
        #region System.Components
        private System.ComponentModel.IContainer components;
		#endregion
		#region TPGEBroadcasts_Private_Variables
		/// <summary>
		/// Container passed to the constructor; in this class it is used only to load the Masks
		/// table.
		/// </summary>
		private DorbeVan.TPGEContainer myContainer;
        #endregion
        #region TPGEBroadcasts_Public_Variables
        /// <summary>
        /// Holds three tables: Display (index 0, whose row 0 backs the editors), Enable (index 1,
        /// per-editor flags) and Masks (index 2, filled through the container).
        /// </summary>
        public System.Data.DataSet dataSetBroadcast;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private DataGridViewTextBoxColumn NInterval;
        private DataGridViewTextBoxColumn StartTime;
        private DataGridViewTextBoxColumn StopTime;
        private DataGridViewTextBoxColumn Enable;
        private DataGridViewTextBoxColumn RL;
        private DataGridViewTextBoxColumn AQ;
        private DataGridViewTextBoxColumn MU;
        private DataGridViewTextBoxColumn AP;
        private DataGridViewTextBoxColumn CFrame;
        private DataGridViewTextBoxColumn CRowID;
        private DataGridViewTextBoxColumn CFType;
        private DataGridViewTextBoxColumn CFSize;
        private DataGridViewTextBoxColumn CMaskID;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        /// <summary>
        /// True only while dgdBroadcasts_RowEnter copies a grid row into Display. The Enable, RL
        /// and AQ handlers check it so values just loaded from the grid are not written straight
        /// back into it.
        /// </summary>
        public bool ChangingRow;
		#endregion
		#region Public_Events
        public event cmdBAdd_OnTextChanged EventBAddOnTextChanged;
        /// <summary>
        /// cmdAdd's Text is bound to Display.Add, so this handler also runs when that column's
        /// value reaches the button through the binding.
        /// </summary>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventBAddOnTextChanged != null)
                EventBAddOnTextChanged(sender, e);
        }
        public event cmdBRemove_OnTextChanged EventBRemoveOnTextChanged;
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventBRemoveOnTextChanged != null)
                EventBRemoveOnTextChanged(sender, e);
        }
        public event numBStart_OnAfterChangeValue EventBStartOnAfterChangeValue;
        private void numStart_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventBStartOnAfterChangeValue != null)
                EventBStartOnAfterChangeValue(sender, e);
        }
        public event numBStop_OnAfterChangeValue EventBStopOnAfterChangeValue;
        private void numStop_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventBStopOnAfterChangeValue != null)
                EventBStopOnAfterChangeValue(sender, e);
        }
        public event chkBEnable_OnCheckedChanged EventBEnableOnCheckedChanged;
        /// <summary>
        /// Writes "Yes" or "No" into grid column 3 (Enable) of the current row, then re-raises the
        /// event; with no subscriber, nothing is written to the grid.
        /// </summary>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventBEnableOnCheckedChanged != null)
            {
                // Skipped during a row change, because the checkbox is then only showing the row
                // that was just loaded.
                if (!ChangingRow)
                {
                    if (dgdBroadcasts.CurrentRow != null)
                        dgdBroadcasts[3, dgdBroadcasts.CurrentRow.Index].Value = chkEnable.Checked ? "Yes" : "No";
                }
                EventBEnableOnCheckedChanged(sender, e);
            }
        }
        public event numBRL_OnAfterChangeValue EventBRLOnAfterChangeValue;
        /// <summary>
        /// numRL shows no decimals and coerces its value into the range 0 to 1, so Value 1 is
        /// stored as "1" in grid column 4 (RL).
        /// </summary>
        private void numRL_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventBRLOnAfterChangeValue != null)
            {
                if (!ChangingRow)
                {
                    if (dgdBroadcasts.CurrentRow != null)
                        dgdBroadcasts[4, dgdBroadcasts.CurrentRow.Index].Value = Convert.ToString(numRL.Value);
                }
                EventBRLOnAfterChangeValue(sender, e);
            }
        }
        public event numBAQ_OnAfterChangeValue EventBAQOnAfterChangeValue;
        /// <summary>
        /// Same pattern as the RL handler, but writes to grid column 5 (AQ).
        /// </summary>
        private void numAQ_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventBAQOnAfterChangeValue != null)
            {
                if (!ChangingRow)
                {
                    if (dgdBroadcasts.CurrentRow != null)
                        dgdBroadcasts[5, dgdBroadcasts.CurrentRow.Index].Value = Convert.ToString(numAQ.Value);
                }
                EventBAQOnAfterChangeValue(sender, e);
            }
        }
        public event dgdBroadcasts_OnCellDoubleClick EventBroadcastsGridOnCellDoubleClick;
        private void dgdBroadcasts_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (EventBroadcastsGridOnCellDoubleClick != null)
                EventBroadcastsGridOnCellDoubleClick(sender, e);
        }
        public event dgdBroadcasts_OnRowEnter EventBroadcastsGridOnRowEnter;
        /// <summary>
        /// Loads the entered grid row into Display row 0 so the bound editors show it, then
        /// re-raises the event. A negative row index skips the copy, but ChangingRow is still reset
        /// and the event is still raised.
        /// </summary>
        private void dgdBroadcasts_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (EventBroadcastsGridOnRowEnter != null)
            {
                // Set before any writes so the editor change handlers skip their write-back to the
                // grid.
                ChangingRow = true;
                if (e.RowIndex >= 0)
                {
                    // Grid columns 1 to 5 map to Display columns StartTime (4), StopTime (5),
                    // Enable (2), RL (3) and AQ (6). The two column orders differ, so both index
                    // lists must be changed together.
                    dataSetBroadcast.Tables[0].Rows[0][4] = Convert.ToDouble(dgdBroadcasts[1, e.RowIndex].Value);
                    dataSetBroadcast.Tables[0].Rows[0][5] = Convert.ToDouble(dgdBroadcasts[2, e.RowIndex].Value);
                    // Any text that contains "yes" in any letter case, such as "Yes", gives true;
                    // anything else, such as "No", gives false. A null cell value throws here.
                    dataSetBroadcast.Tables[0].Rows[0][2] = dgdBroadcasts[3, e.RowIndex].Value.ToString().ToUpper().Contains("YES") ? true : false;
                    // Convert.ToInt16 throws on text such as "1.5" and on values outside the Int16
                    // range.
                    dataSetBroadcast.Tables[0].Rows[0][3] = Convert.ToInt16(dgdBroadcasts[4, e.RowIndex].Value);
                    dataSetBroadcast.Tables[0].Rows[0][6] = Convert.ToInt16(dgdBroadcasts[5, e.RowIndex].Value);
                    // Commits the copied values as the row's original state, so they are not left
                    // as pending changes.
                    dataSetBroadcast.AcceptChanges();
                }
                ChangingRow = false;
                EventBroadcastsGridOnRowEnter(sender, e);
            }
        }
        public event dgdBroadcasts_OnKeyDown EventBroadcastsOnKeyDown;
        private void dgdBroadcasts_KeyDown(object sender, KeyEventArgs e)
        {
            if (EventBroadcastsOnKeyDown != null)
            {
                // Alt+F is not forwarded to subscribers; every other key is.
                if (!(e.Alt && e.KeyCode == Keys.F))
                    EventBroadcastsOnKeyDown(sender, e);
            }
        }
        #endregion
        #region Public_Methods
        public TPGEBroadcasts(DorbeVan.TPGEContainer mc)
		{
			InitializeComponent();
            myContainer = mc;
            // Must follow InitializeComponent, which creates the dataset. Passes the dataset and
            // the name of table 2 ("Masks").
            myContainer.GetCollectionBroadCastsMask(this.dataSetBroadcast, dataSetBroadcast.Tables[2].TableName);
            ChangingRow = false;
		}
		/// <summary>
		/// Stores the bounds in Display columns 7 and 8 (IStartingAt and IStoppingAt), whose
		/// defaults are 0 and 6550.
		/// </summary>
		public void InitializeControls(Double startsecs, Double stopsecs)
		{
			dataSetBroadcast.Tables[0].Rows[0][7] = startsecs;
			dataSetBroadcast.Tables[0].Rows[0][8] = stopsecs;
		}
		/// <summary>
		/// stypesquitter is compared with the names of eIType members. For Dynamic, columns 0 to 6
		/// of Enable row 0 all get status. For Static, StartTime (3) and StopTime (4) are forced
		/// false and the rest get status. Column 7 (TxId) is never touched, and any other name
		/// changes nothing.
		/// </summary>
		public void SetEnableControls(bool status, string stypesquitter)
		{
			Type type = typeof(eIType);
			if (stypesquitter == Enum.GetName(type, eIType.Dynamic))
			{
				dataSetBroadcast.Tables[1].Rows[0][3] = status;
				dataSetBroadcast.Tables[1].Rows[0][4] = status;
				dataSetBroadcast.Tables[1].Rows[0][0] = status;
				dataSetBroadcast.Tables[1].Rows[0][1] = status;
				dataSetBroadcast.Tables[1].Rows[0][6] = status;
				dataSetBroadcast.Tables[1].Rows[0][2] = status;
				dataSetBroadcast.Tables[1].Rows[0][5] = status;
			}
			if (stypesquitter == Enum.GetName(type, eIType.Static))
			{
				dataSetBroadcast.Tables[1].Rows[0][3] = false;
				dataSetBroadcast.Tables[1].Rows[0][4] = false;
				dataSetBroadcast.Tables[1].Rows[0][0] = status;
				dataSetBroadcast.Tables[1].Rows[0][1] = status;
				dataSetBroadcast.Tables[1].Rows[0][6] = status;
				dataSetBroadcast.Tables[1].Rows[0][2] = status;
				dataSetBroadcast.Tables[1].Rows[0][5] = status;
			}
		}
		#endregion
		#region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgdBroadcasts = new System.Windows.Forms.DataGridView();
            this.NInterval = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StopTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CMaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numAQ = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dataSetBroadcast = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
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
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.numRL = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.numStop = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numStart = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdMUFields = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgdBroadcasts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBroadcast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdBroadcasts
            // 
            this.dgdBroadcasts.AllowUserToAddRows = false;
            this.dgdBroadcasts.AllowUserToDeleteRows = false;
            this.dgdBroadcasts.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdBroadcasts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdBroadcasts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdBroadcasts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NInterval,
            this.StartTime,
            this.StopTime,
            this.Enable,
            this.RL,
            this.AQ,
            this.MU,
            this.AP,
            this.CFrame,
            this.CRowID,
            this.CFType,
            this.CFSize,
            this.CMaskID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdBroadcasts.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdBroadcasts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdBroadcasts.Location = new System.Drawing.Point(0, 0);
            this.dgdBroadcasts.MultiSelect = false;
            this.dgdBroadcasts.Name = "dgdBroadcasts";
            this.dgdBroadcasts.ReadOnly = true;
            this.dgdBroadcasts.RowHeadersVisible = false;
            this.dgdBroadcasts.RowTemplate.Height = 50;
            this.dgdBroadcasts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdBroadcasts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdBroadcasts.Size = new System.Drawing.Size(627, 798);
            this.dgdBroadcasts.TabIndex = 3;
            this.dgdBroadcasts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdBroadcasts_CellDoubleClick);
            this.dgdBroadcasts.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdBroadcasts_RowEnter);
            this.dgdBroadcasts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdBroadcasts_KeyDown);
            // 
            // NInterval
            // 
            this.NInterval.FillWeight = 40F;
            this.NInterval.HeaderText = "No.";
            this.NInterval.Name = "NInterval";
            this.NInterval.ReadOnly = true;
            this.NInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NInterval.Width = 40;
            // 
            // StartTime
            // 
            this.StartTime.FillWeight = 50F;
            this.StartTime.HeaderText = "Start Time";
            this.StartTime.Name = "StartTime";
            this.StartTime.ReadOnly = true;
            this.StartTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // StopTime
            // 
            this.StopTime.FillWeight = 50F;
            this.StopTime.HeaderText = "Stop Time";
            this.StopTime.Name = "StopTime";
            this.StopTime.ReadOnly = true;
            this.StopTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Enable
            // 
            this.Enable.HeaderText = "Enable";
            this.Enable.Name = "Enable";
            this.Enable.ReadOnly = true;
            this.Enable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Enable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Enable.Width = 55;
            // 
            // RL
            // 
            this.RL.HeaderText = "RL";
            this.RL.Name = "RL";
            this.RL.ReadOnly = true;
            this.RL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RL.Width = 40;
            // 
            // AQ
            // 
            this.AQ.HeaderText = "AQ";
            this.AQ.Name = "AQ";
            this.AQ.ReadOnly = true;
            this.AQ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AQ.Width = 40;
            // 
            // MU
            // 
            this.MU.HeaderText = "MU";
            this.MU.Name = "MU";
            this.MU.ReadOnly = true;
            this.MU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MU.Width = 190;
            // 
            // AP
            // 
            this.AP.HeaderText = "AP";
            this.AP.Name = "AP";
            this.AP.ReadOnly = true;
            this.AP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CFrame
            // 
            this.CFrame.HeaderText = "CFrame";
            this.CFrame.Name = "CFrame";
            this.CFrame.ReadOnly = true;
            this.CFrame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFrame.Visible = false;
            // 
            // CRowID
            // 
            this.CRowID.HeaderText = "CRowID";
            this.CRowID.Name = "CRowID";
            this.CRowID.ReadOnly = true;
            this.CRowID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CRowID.Visible = false;
            // 
            // CFType
            // 
            this.CFType.HeaderText = "CFType";
            this.CFType.Name = "CFType";
            this.CFType.ReadOnly = true;
            this.CFType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFType.Visible = false;
            // 
            // CFSize
            // 
            this.CFSize.HeaderText = "CFSize";
            this.CFSize.Name = "CFSize";
            this.CFSize.ReadOnly = true;
            this.CFSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFSize.Visible = false;
            // 
            // CMaskID
            // 
            this.CMaskID.HeaderText = "CMaskID";
            this.CMaskID.Name = "CMaskID";
            this.CMaskID.ReadOnly = true;
            this.CMaskID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CMaskID.Visible = false;
            // 
            // numAQ
            // 
            this.numAQ.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetBroadcast, "Display.AQ", true));
            this.numAQ.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numAQ.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numAQ.Location = new System.Drawing.Point(377, 772);
            this.numAQ.Name = "numAQ";
            this.numAQ.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.Coerce;
            this.numAQ.Range = new NationalInstruments.UI.Range(0D, 1D);
            this.numAQ.Size = new System.Drawing.Size(37, 22);
            this.numAQ.TabIndex = 52;
            this.numAQ.Tag = "AQ,0,AQ";
            this.numAQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAQ.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAQ_AfterChangeValue);
            // 
            // dataSetBroadcast
            // 
            this.dataSetBroadcast.DataSetName = "NewDataSet";
            this.dataSetBroadcast.Tables.AddRange(new System.Data.DataTable[] {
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
            this.dataColumn4,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn13,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23});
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
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Enable";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = true;
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Reply Length";
            this.dataColumn4.ColumnName = "RL";
            this.dataColumn4.DataType = typeof(short);
            this.dataColumn4.DefaultValue = ((short)(0));
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Start Time (sec)";
            this.dataColumn8.ColumnName = "StartTime";
            this.dataColumn8.DataType = typeof(double);
            this.dataColumn8.DefaultValue = 0D;
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Stop Time (sec)";
            this.dataColumn9.ColumnName = "StopTime";
            this.dataColumn9.DataType = typeof(double);
            this.dataColumn9.DefaultValue = 0D;
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Acquisition Special";
            this.dataColumn13.ColumnName = "AQ";
            this.dataColumn13.DataType = typeof(short);
            this.dataColumn13.DefaultValue = ((short)(0));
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
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "TxId";
            this.dataColumn23.DefaultValue = "Gen E";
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
            this.dataColumn24});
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
            this.dataColumn24.ColumnName = "TxId";
            this.dataColumn24.DataType = typeof(bool);
            this.dataColumn24.DefaultValue = false;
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
            // numRL
            // 
            this.numRL.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetBroadcast, "Display.RL", true));
            this.numRL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numRL.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numRL.Location = new System.Drawing.Point(334, 772);
            this.numRL.Name = "numRL";
            this.numRL.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.Coerce;
            this.numRL.Range = new NationalInstruments.UI.Range(0D, 1D);
            this.numRL.Size = new System.Drawing.Size(37, 22);
            this.numRL.TabIndex = 51;
            this.numRL.Tag = "RL,0,RL";
            this.numRL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRL.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRL_AfterChangeValue);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Checked = true;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetBroadcast, "Display.Enable", true));
            this.chkEnable.Location = new System.Drawing.Point(313, 773);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 50;
            this.chkEnable.Tag = "Enable,0,Enable";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // numStop
            // 
            this.numStop.CoercionInterval = 0.1D;
            this.numStop.CoercionIntervalBase = 0.1D;
            this.numStop.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStop.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetBroadcast, "Display.StopTime", true));
            this.numStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numStop.Location = new System.Drawing.Point(267, 772);
            this.numStop.Name = "numStop";
            this.numStop.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.Coerce;
            this.numStop.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStop.Size = new System.Drawing.Size(37, 22);
            this.numStop.TabIndex = 49;
            this.numStop.Tag = "StopTime,0,StopTime";
            this.numStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStop.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStop_AfterChangeValue);
            // 
            // numStart
            // 
            this.numStart.CoercionInterval = 0.1D;
            this.numStart.CoercionIntervalBase = 0.1D;
            this.numStart.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numStart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetBroadcast, "Display.StartTime", true));
            this.numStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numStart.Location = new System.Drawing.Point(224, 772);
            this.numStart.Name = "numStart";
            this.numStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.Coerce;
            this.numStart.Range = new NationalInstruments.UI.Range(0D, 6550D);
            this.numStart.Size = new System.Drawing.Size(37, 22);
            this.numStart.TabIndex = 48;
            this.numStart.Tag = "StartTime,0,StartTime";
            this.numStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numStart_AfterChangeValue);
            // 
            // cmdMUFields
            // 
            this.cmdMUFields.Location = new System.Drawing.Point(146, 771);
            this.cmdMUFields.Name = "cmdMUFields";
            this.cmdMUFields.Size = new System.Drawing.Size(75, 23);
            this.cmdMUFields.TabIndex = 47;
            this.cmdMUFields.Tag = "Hyperlink,Broadcast MU Fields Menu";
            this.cmdMUFields.Text = "MU Fields";
            this.cmdMUFields.UseVisualStyleBackColor = true;
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetBroadcast, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(76, 770);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 46;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetBroadcast, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(6, 771);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 45;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // TPGEBroadcasts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.numAQ);
            this.Controls.Add(this.numRL);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.numStop);
            this.Controls.Add(this.numStart);
            this.Controls.Add(this.cmdMUFields);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgdBroadcasts);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGEBroadcasts";
            this.Size = new System.Drawing.Size(627, 798);
            ((System.ComponentModel.ISupportInitialize)(this.dgdBroadcasts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBroadcast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
