using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DorbeVan;
using TPGEUtilities;
using TPGEReedSol;
using System.Collections;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
	public delegate void cboDPayload_OnSelectedIndexChanged(object sender, EventArgs e);
	public delegate void cmdDAdd_OnTextChanged(object sender, EventArgs e);
	public delegate void cmdDRemove_OnTextChanged(object sender, EventArgs e);
	public delegate void dgdDUATSquitter_OnRowEnter(object sender, DataGridViewCellEventArgs e);
	public delegate void dgdDUATSquitter_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
	public delegate void numDUATGPSAntennaAxis_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
	public delegate void numDAIREPSubType_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

	public class TPGEDUATADSB : System.Windows.Forms.UserControl
	{
		private TPGEUtility myTools = new TPGEUtility();
		private TPGEReedSolomon myReedS = new TPGEReedSolomon();

		// Internal variables
		public bool ChangingRow = false;
		public bool ChangedPFramesVisibility = false;
		public bool ChangedWxAIREPVisibility = false;

		public event cboDPayload_OnSelectedIndexChanged EventDPayloadOnSelectedIndexChanged;
		public event cmdDAdd_OnTextChanged EventAddDUATADSBOnTextChanged;
		public event cmdDRemove_OnTextChanged EventRemoveDUATADSBOnTextChanged;
		public event dgdDUATSquitter_OnRowEnter EventDUATADSBOnRowEnter;
		public event dgdDUATSquitter_OnCellDoubleClick EventDUATADSBOnCellDoubleClick;
		public event numDUATGPSAntennaAxis_OnAfterChangeValue EventDUATGPSAntennaAxisOnAfterChangeValue;
		public event numDAIREPSubType_OnAfterChangeValue EventDUATAIREPSubTypeOnAfterChangeValue;

		public System.Windows.Forms.DataGridView dgdSquitter;
		public System.Data.DataSet dataSetDUATADSB;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataTable dataTable4;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn20;
		private Button cmdRemove;
		private Button cmdAdd;
		public ComboBox cboPayload;
		public Button cmdFrameFields;
		public NumericEdit numGPSAntennaAxis;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		public Button cmdPFrames;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private IContainer components = null;
		public NumericEdit numAIREPSubType;
		private DataGridViewTextBoxColumn MNumber;
		private DataGridViewTextBoxColumn NameSquitter;
		private DataGridViewTextBoxColumn PayloadName;
		private DataGridViewTextBoxColumn SPayLoad;
		private DataGridViewTextBoxColumn Frame;
		private DataGridViewTextBoxColumn MaskID;
		private DataGridViewTextBoxColumn FEC;
		private DataGridViewTextBoxColumn GPSAXIS;
		private DataGridViewTextBoxColumn WxAIREPSubType;
		private TPGEContainer myContainer;
	
		public TPGEDUATADSB(TPGEContainer mc)
		{
			InitializeComponent();
			this.myContainer = mc;
		}

		public void InitializeControls(string itype, bool visible)
		{
			dataSetDUATADSB.Tables[2].Rows[0][0] = visible;		//Add
			dataSetDUATADSB.Tables[2].Rows[0][1] = visible;		//Remove
			dataSetDUATADSB.Tables[2].Rows[0][2] = visible;		//Payload
		}

		public void SetEnableControls(bool status)
		{
			dataSetDUATADSB.Tables[1].Rows[0][3] = status;		//Remove
			dataSetDUATADSB.Tables[1].Rows[0][2] = status;		//Payload
			dataSetDUATADSB.Tables[1].Rows[0][0] = status;		//Details

			dataSetDUATADSB.Tables[1].Rows[0][1] = status;		//Schedule
		}

		public bool AddADSBMessage(object[] trow, string ipl)
		{
			bool retFlag = false;

			string[] temp = new string[dgdSquitter.Columns.Count];
			temp[0] = trow[1].ToString();
			temp[1] = trow[3].ToString();

			temp[2] = ipl;
			temp[3] = trow[5].ToString();

			string test = trow[5].ToString();
			for (int i = test.Length, j = 1; j <= i/30; j++)
			{
				test = test.Insert((30 * j) + (j - 1), " ");
			}
			temp[4] = test;

			temp[5] = trow[2].ToString();
			temp[6] = trow[6].ToString();
			temp[7] = trow[8].ToString();
			temp[8] = numAIREPSubType.Value.ToString();
			
			this.dgdSquitter.Rows.Add((object[])temp);

			this.dgdSquitter.ClearSelection();
			this.dgdSquitter[0, this.dgdSquitter.Rows.Count - 1].Selected = true;
			this.dgdSquitter.CurrentCell = this.dgdSquitter.Rows[dgdSquitter.Rows.Count - 1].Cells[0];

			this.SetEnableControls(true);

			return retFlag;
		}

		public void UpdateADSBMessage(object[] trow, string ipl, int i)
		{
			this.dgdSquitter[2, i].Value = ipl;
			this.dgdSquitter[1, i].Value = trow[3].ToString();
			this.dgdSquitter[3, i].Value = trow[5].ToString();

			string test = trow[5].ToString();
			for (int j = test.Length, k = 1; k <= j/30; k++)
			{
				test = test.Insert((30 * k) + (k - 1), " ");
			}
			this.dgdSquitter[4, i].Value = test;

			this.dgdSquitter[5, i].Value = trow[2].ToString();
			this.dgdSquitter[6, i].Value = trow[6].ToString();
			this.dgdSquitter[8, i].Value = trow[13].ToString();
		}

		public void UpdateADSBMessage(string spayload, string sfec, int i)
		{
			this.dgdSquitter[3, i].Value = spayload;
			string test = spayload;
			for (int j = test.Length, k = 1; k <= j/30; k++)
			{
				test = test.Insert((30 * k) + (k - 1), " ");
			}
			this.dgdSquitter[4, i].Value = test;
			this.dgdSquitter[6, i].Value = sfec;
			this.dgdSquitter[8, i].Value = numAIREPSubType.Value.ToString();
		}

		public void UpdateADSBMessageFromDetails()
		{
			if ( this.dgdSquitter.CurrentRow != null )
			{
				int frameType = Convert.ToInt16(this.dgdSquitter[5, this.dgdSquitter.CurrentRow.Index].Value.ToString());
				ArrayList encStr = myContainer.GetEncodingFrame(frameType);
				if ( encStr.Count > 0 )
				{
					// Set Squitter variables
					this.dgdSquitter[3, this.dgdSquitter.CurrentRow.Index].Value = encStr[1];
					string test = encStr[1].ToString();
					for (int j = test.Length, k = 1; k <= j/30; k++)
					{
						test = test.Insert((30 * k) + (k - 1), " ");
					}
					this.dgdSquitter[4, this.dgdSquitter.CurrentRow.Index].Value = test;
					this.dgdSquitter[6, this.dgdSquitter.CurrentRow.Index].Value = myTools.GetString(encStr[1].ToString().Length <= 36 ? myReedS.CalculateBasicADSBFEC((byte[]) encStr[0]) : myReedS.CalculateLongADSBFEC((byte[]) encStr[0]), "X2", true);
					this.dgdSquitter[8, this.dgdSquitter.CurrentRow.Index].Value = numAIREPSubType.Value.ToString();
				}
			}
		}

		public void SetUATPFramesVisibility(int mode, int mopsversion, int pl)
		{
			cmdPFrames.Visible = (mode == (int) MainModes.UAT && mopsversion == 3 && pl == (int) UATLongMsgIID.UII11);
		}

		public void SetUATWxAIREPSubTypeVisibility(int mode, int mopsversion, int pl)
		{
			numAIREPSubType.Visible = (mode == (int) MainModes.UAT && mopsversion == 3 && (pl == (int) UATLongMsgIID.UII6 || pl == (int) UATLongMsgIID.UII14));
		}

		private void cboPayload_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.EventDPayloadOnSelectedIndexChanged!=null)
				this.EventDPayloadOnSelectedIndexChanged(sender, e);
		}

		private void cmdAdd_TextChanged(object sender, EventArgs e)
		{
			if (this.EventAddDUATADSBOnTextChanged!=null)
				this.EventAddDUATADSBOnTextChanged(sender, e);
		}

		private void cmdRemove_TextChanged(object sender, EventArgs e)
		{
			if (this.EventRemoveDUATADSBOnTextChanged!=null)
				this.EventRemoveDUATADSBOnTextChanged(sender, e);
		}

		private void dgdSquitter_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			byte ptype = 1;
			double WxAIREPSubType = 1;
			if (this.EventDUATADSBOnRowEnter != null)
			{
				this.ChangingRow = true;
				if ( e.RowIndex >= 0 )
				{
					if (this.cboPayload.Items.Count > 0)
					{
						this.cboPayload.SelectedItem = this.dgdSquitter[2, e.RowIndex].Value.ToString();
						this.numAIREPSubType.Value = double.TryParse(this.dgdSquitter[8, e.RowIndex].Value.ToString(), out WxAIREPSubType) ? WxAIREPSubType : 1;
					}
					dataSetDUATADSB.Tables[0].Rows[0][2] = this.dgdSquitter[2, e.RowIndex].Value.ToString();
					dataSetDUATADSB.Tables[0].Rows[0][4] = byte.TryParse(this.dgdSquitter[8, e.RowIndex].Value.ToString(), out ptype) ? ptype : (byte) 1;
					dataSetDUATADSB.AcceptChanges();
				}
				this.EventDUATADSBOnRowEnter(sender, e);
				this.ChangingRow = false;
			}
		}

		private void dgdSquitter_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (this.EventDUATADSBOnCellDoubleClick!=null)
				this.EventDUATADSBOnCellDoubleClick(sender, e);
		}


		private void numGPSAntennaAxis_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (this.EventDUATGPSAntennaAxisOnAfterChangeValue != null)
				this.EventDUATGPSAntennaAxisOnAfterChangeValue(sender, e);
		}

		private void cmdPFrames_VisibleChanged(object sender, EventArgs e)
		{
			Button temp = (Button) sender;
			this.dataSetDUATADSB.Tables[2].Rows[0][3] = temp.Visible;
			this.ChangedPFramesVisibility = true;
		}

		private void numAIREPSubType_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			NumericEdit temp = (NumericEdit) sender;
			double WxAIREPSubType = 0;
			if (this.EventDUATAIREPSubTypeOnAfterChangeValue != null)
			{
				if ((double.TryParse(this.dataSetDUATADSB.Tables[0].Rows[0][4].ToString(), out WxAIREPSubType) ? WxAIREPSubType : 1) != temp.Value)
				{
					// Write value to underlying binding
					temp.DataBindings["Value"].WriteValue();
					this.dataSetDUATADSB.AcceptChanges();
				}
				if (!this.ChangingRow && e.NewValue != e.OldValue)
					this.EventDUATAIREPSubTypeOnAfterChangeValue(sender, e);
			}
		}

		private void numAIREPSubType_VisibleChanged(object sender, EventArgs e)
		{
			NumericEdit temp = (NumericEdit) sender;
			this.dataSetDUATADSB.Tables[2].Rows[0][4] = temp.Visible;
			this.ChangedWxAIREPVisibility = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this.dgdSquitter = new DataGridView();
			this.MNumber = new DataGridViewTextBoxColumn();
			this.NameSquitter = new DataGridViewTextBoxColumn();
			this.PayloadName = new DataGridViewTextBoxColumn();
			this.SPayLoad = new DataGridViewTextBoxColumn();
			this.Frame = new DataGridViewTextBoxColumn();
			this.MaskID = new DataGridViewTextBoxColumn();
			this.FEC = new DataGridViewTextBoxColumn();
			this.GPSAXIS = new DataGridViewTextBoxColumn();
			this.WxAIREPSubType = new DataGridViewTextBoxColumn();
			this.cmdRemove = new Button();
			this.dataSetDUATADSB = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataTable4 = new System.Data.DataTable();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.cmdAdd = new Button();
			this.cboPayload = new ComboBox();
			this.cmdFrameFields = new Button();
			this.numGPSAntennaAxis = new NumericEdit();
			this.cmdPFrames = new Button();
			this.numAIREPSubType = new NumericEdit();
			((ISupportInitialize)(this.dgdSquitter)).BeginInit();
			((ISupportInitialize)(this.dataSetDUATADSB)).BeginInit();
			((ISupportInitialize)(this.dataTable1)).BeginInit();
			((ISupportInitialize)(this.dataTable2)).BeginInit();
			((ISupportInitialize)(this.dataTable4)).BeginInit();
			((ISupportInitialize)(this.numGPSAntennaAxis)).BeginInit();
			((ISupportInitialize)(this.numAIREPSubType)).BeginInit();
			this.SuspendLayout();
			// 
			// dgdSquitter
			// 
			this.dgdSquitter.AllowUserToAddRows = false;
			this.dgdSquitter.AllowUserToDeleteRows = false;
			this.dgdSquitter.AllowUserToResizeColumns = false;
			this.dgdSquitter.BackgroundColor = Color.WhiteSmoke;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dgdSquitter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgdSquitter.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdSquitter.Columns.AddRange(new DataGridViewColumn[] {
				this.MNumber,
				this.NameSquitter,
				this.PayloadName,
				this.SPayLoad,
				this.Frame,
				this.MaskID,
				this.FEC,
				this.GPSAXIS,
				this.WxAIREPSubType});
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgdSquitter.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgdSquitter.Dock = DockStyle.Fill;
			this.dgdSquitter.Location = new Point(0, 0);
			this.dgdSquitter.MultiSelect = false;
			this.dgdSquitter.Name = "dgdSquitter";
			this.dgdSquitter.ReadOnly = true;
			this.dgdSquitter.RowHeadersVisible = false;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.dgdSquitter.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgdSquitter.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.dgdSquitter.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgdSquitter.RowTemplate.Height = 100;
			this.dgdSquitter.ScrollBars = ScrollBars.Vertical;
			this.dgdSquitter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgdSquitter.Size = new Size(629, 800);
			this.dgdSquitter.TabIndex = 3;
			this.dgdSquitter.CellDoubleClick += new DataGridViewCellEventHandler(this.dgdSquitter_CellDoubleClick);
			this.dgdSquitter.RowEnter += new DataGridViewCellEventHandler(this.dgdSquitter_RowEnter);
			// 
			// MNumber
			// 
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.MNumber.DefaultCellStyle = dataGridViewCellStyle4;
			this.MNumber.FillWeight = 50F;
			this.MNumber.HeaderText = "No.";
			this.MNumber.Name = "MNumber";
			this.MNumber.ReadOnly = true;
			this.MNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.MNumber.Width = 40;
			// 
			// NameSquitter
			// 
			this.NameSquitter.HeaderText = "Name";
			this.NameSquitter.Name = "NameSquitter";
			this.NameSquitter.ReadOnly = true;
			this.NameSquitter.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.NameSquitter.Width = 140;
			// 
			// PayloadName
			// 
			this.PayloadName.HeaderText = "Payload Name";
			this.PayloadName.Name = "PayloadName";
			this.PayloadName.ReadOnly = true;
			this.PayloadName.Visible = false;
			// 
			// SPayLoad
			// 
			this.SPayLoad.HeaderText = "SPayLoad";
			this.SPayLoad.Name = "SPayLoad";
			this.SPayLoad.ReadOnly = true;
			this.SPayLoad.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.SPayLoad.Visible = false;
			// 
			// Frame
			// 
			this.Frame.HeaderText = "Payload";
			this.Frame.Name = "Frame";
			this.Frame.ReadOnly = true;
			this.Frame.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Frame.Width = 230;
			// 
			// MaskID
			// 
			this.MaskID.HeaderText = "MaskID";
			this.MaskID.Name = "MaskID";
			this.MaskID.ReadOnly = true;
			this.MaskID.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.MaskID.Visible = false;
			// 
			// FEC
			// 
			this.FEC.HeaderText = "FEC";
			this.FEC.Name = "FEC";
			this.FEC.ReadOnly = true;
			this.FEC.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.FEC.Width = 215;
			// 
			// GPSAXIS
			// 
			this.GPSAXIS.HeaderText = "GPS Antenna Axis";
			this.GPSAXIS.Name = "GPSAXIS";
			this.GPSAXIS.ReadOnly = true;
			this.GPSAXIS.Visible = false;
			// 
			// WxAIREPSubType
			// 
			this.WxAIREPSubType.HeaderText = "Wx AIREP SubType";
			this.WxAIREPSubType.Name = "WxAIREPSubType";
			this.WxAIREPSubType.ReadOnly = true;
			this.WxAIREPSubType.Visible = false;
			// 
			// cmdRemove
			// 
			this.cmdRemove.DataBindings.Add(new Binding("Text", this.dataSetDUATADSB, "Display.Remove", true));
			this.cmdRemove.Location = new Point(563, 771);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new Size(64, 25);
			this.cmdRemove.TabIndex = 68;
			this.cmdRemove.Text = "Remove";
			this.cmdRemove.UseVisualStyleBackColor = true;
			this.cmdRemove.TextChanged += new EventHandler(this.cmdRemove_TextChanged);
			// 
			// dataSetDUATADSB
			// 
			this.dataSetDUATADSB.DataSetName = "NewDataSet";
			this.dataSetDUATADSB.Tables.AddRange(new System.Data.DataTable[] {
				this.dataTable1,
				this.dataTable2,
				this.dataTable4});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn13,
				this.dataColumn14,
				this.dataColumn16,
				this.dataColumn1,
				this.dataColumn4,
				this.dataColumn5,
				this.dataColumn7});
			this.dataTable1.TableName = "Display";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "Add";
			this.dataColumn13.DefaultValue = "Add";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "Remove";
			this.dataColumn14.DefaultValue = "Remove";
			// 
			// dataColumn16
			// 
			this.dataColumn16.Caption = "Payload Type";
			this.dataColumn16.ColumnName = "DPayloadType";
			this.dataColumn16.DefaultValue = "Payload 0";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "GPSAntennaAxis";
			this.dataColumn1.DataType = typeof(byte);
			this.dataColumn1.DefaultValue = ((byte)(0));
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "WxAIREPSubType";
			this.dataColumn4.DataType = typeof(byte);
			this.dataColumn4.DefaultValue = ((byte)(1));
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "WxAIREPSubTypeMin";
			this.dataColumn5.DataType = typeof(double);
			this.dataColumn5.DefaultValue = 1D;
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "WxAIREPSubTypeMax";
			this.dataColumn7.DataType = typeof(double);
			this.dataColumn7.DefaultValue = 3D;
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn3,
				this.dataColumn6,
				this.dataColumn15,
				this.dataColumn17});
			this.dataTable2.TableName = "Enable";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Details";
			this.dataColumn3.DataType = typeof(bool);
			this.dataColumn3.DefaultValue = false;
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "Schedule";
			this.dataColumn6.DataType = typeof(bool);
			this.dataColumn6.DefaultValue = false;
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "Payload";
			this.dataColumn15.DataType = typeof(bool);
			this.dataColumn15.DefaultValue = false;
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "Remove";
			this.dataColumn17.DataType = typeof(bool);
			this.dataColumn17.DefaultValue = false;
			// 
			// dataTable4
			// 
			this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn18,
				this.dataColumn19,
				this.dataColumn20,
				this.dataColumn2,
				this.dataColumn8});
			this.dataTable4.TableName = "Visible";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "Add";
			this.dataColumn18.DataType = typeof(bool);
			this.dataColumn18.DefaultValue = false;
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "Remove";
			this.dataColumn19.DataType = typeof(bool);
			this.dataColumn19.DefaultValue = false;
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "Payload";
			this.dataColumn20.DataType = typeof(bool);
			this.dataColumn20.DefaultValue = false;
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "PFrames";
			this.dataColumn2.DataType = typeof(bool);
			this.dataColumn2.DefaultValue = false;
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "WxAIREPSubType";
			this.dataColumn8.DataType = typeof(bool);
			this.dataColumn8.DefaultValue = false;
			// 
			// cmdAdd
			// 
			this.cmdAdd.DataBindings.Add(new Binding("Text", this.dataSetDUATADSB, "Display.Add", true));
			this.cmdAdd.Location = new Point(493, 772);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new Size(64, 25);
			this.cmdAdd.TabIndex = 67;
			this.cmdAdd.Text = "Add";
			this.cmdAdd.UseVisualStyleBackColor = true;
			this.cmdAdd.TextChanged += new EventHandler(this.cmdAdd_TextChanged);
			// 
			// cboPayload
			// 
			this.cboPayload.DataBindings.Add(new Binding("SelectedItem", this.dataSetDUATADSB, "Display.DPayloadType", true));
			this.cboPayload.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.cboPayload.FormattingEnabled = true;
			this.cboPayload.ItemHeight = 14;
			this.cboPayload.Items.AddRange(new object[] {
				"Payload 0",
				"Payload 1",
				"Payload 2",
				"Payload 3",
				"Payload 4",
				"Payload 5",
				"Payload 6",
				"Payload 7",
				"Payload 8",
				"Payload 9",
				"Payload 10",
				"Payload 11",
				"Payload 12",
				"Payload 13",
				"Payload 14",
				"Payload 15",
				"Payload 16",
				"Payload 17",
				"Payload 18",
				"Payload 19",
				"Payload 20",
				"Payload 21",
				"Payload 22",
				"Payload 23",
				"Payload 24",
				"Payload 25",
				"Payload 26",
				"Payload 27",
				"Payload 28",
				"Payload 29",
				"Payload 30",
				"Payload 31"});
			this.cboPayload.Location = new Point(453, 775);
			this.cboPayload.Name = "cboPayload";
			this.cboPayload.Size = new Size(34, 22);
			this.cboPayload.TabIndex = 66;
			this.cboPayload.Tag = "DPayloadType,1,DPayloadType";
			this.cboPayload.SelectedIndexChanged += new EventHandler(this.cboPayload_SelectedIndexChanged);
			// 
			// cmdFrameFields
			// 
			this.cmdFrameFields.Location = new Point(372, 775);
			this.cmdFrameFields.Name = "cmdFrameFields";
			this.cmdFrameFields.Size = new Size(75, 23);
			this.cmdFrameFields.TabIndex = 65;
			this.cmdFrameFields.Tag = "Hyperlink,Dynamic UAT Payload Fields Menu";
			this.cmdFrameFields.Text = "Frame Fields";
			this.cmdFrameFields.UseVisualStyleBackColor = true;
			// 
			// numGPSAntennaAxis
			// 
			this.numGPSAntennaAxis.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
			this.numGPSAntennaAxis.DataBindings.Add(new Binding("Value", this.dataSetDUATADSB, "Display.GPSAntennaAxis", true));
			this.numGPSAntennaAxis.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.numGPSAntennaAxis.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numGPSAntennaAxis.Location = new Point(348, 777);
			this.numGPSAntennaAxis.Name = "numGPSAntennaAxis";
			this.numGPSAntennaAxis.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numGPSAntennaAxis.Range = new NationalInstruments.UI.Range(0D, 1D);
			this.numGPSAntennaAxis.Size = new Size(18, 22);
			this.numGPSAntennaAxis.TabIndex = 281;
			this.numGPSAntennaAxis.Tag = "GPSAntennaAxis,0,GPSAntennaAxis";
			this.numGPSAntennaAxis.TextAlign = HorizontalAlignment.Center;
			this.numGPSAntennaAxis.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numGPSAntennaAxis_AfterChangeValue);
			// 
			// cmdPFrames
			// 
			this.cmdPFrames.Location = new Point(157, 771);
			this.cmdPFrames.Name = "cmdPFrames";
			this.cmdPFrames.Size = new Size(75, 23);
			this.cmdPFrames.TabIndex = 282;
			this.cmdPFrames.Tag = "Hyperlink,Dynamic UAT Payload Frames Menu";
			this.cmdPFrames.Text = "P-Frames";
			this.cmdPFrames.UseVisualStyleBackColor = true;
			this.cmdPFrames.Visible = false;
			this.cmdPFrames.VisibleChanged += new EventHandler(this.cmdPFrames_VisibleChanged);
			// 
			// numAIREPSubType
			// 
			this.numAIREPSubType.DataBindings.Add(new Binding("Value", this.dataSetDUATADSB, "Display.WxAIREPSubType", true));
			this.numAIREPSubType.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numAIREPSubType.Location = new Point(256, 771);
			this.numAIREPSubType.Name = "numAIREPSubType";
			this.numAIREPSubType.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numAIREPSubType.Range = new NationalInstruments.UI.Range(1D, 3D);
			this.numAIREPSubType.Size = new Size(38, 22);
			this.numAIREPSubType.TabIndex = 352;
			this.numAIREPSubType.Tag = "WxAIREPSubType,0,WxAIREPSubType";
			this.numAIREPSubType.TextAlign = HorizontalAlignment.Center;
			this.numAIREPSubType.Value = 1D;
			this.numAIREPSubType.Visible = false;
			this.numAIREPSubType.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAIREPSubType_AfterChangeValue);
			this.numAIREPSubType.VisibleChanged += new EventHandler(this.numAIREPSubType_VisibleChanged);
			// 
			// TPGEDUATADSB
			// 
			this.AutoScaleDimensions = new SizeF(7F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.numAIREPSubType);
			this.Controls.Add(this.cmdPFrames);
			this.Controls.Add(this.numGPSAntennaAxis);
			this.Controls.Add(this.cmdRemove);
			this.Controls.Add(this.cmdAdd);
			this.Controls.Add(this.cboPayload);
			this.Controls.Add(this.cmdFrameFields);
			this.Controls.Add(this.dgdSquitter);
			this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TPGEDUATADSB";
			this.Size = new Size(629, 800);
			((ISupportInitialize)(this.dgdSquitter)).EndInit();
			((ISupportInitialize)(this.dataSetDUATADSB)).EndInit();
			((ISupportInitialize)(this.dataTable1)).EndInit();
			((ISupportInitialize)(this.dataTable2)).EndInit();
			((ISupportInitialize)(this.dataTable4)).EndInit();
			((ISupportInitialize)(this.numGPSAntennaAxis)).EndInit();
			((ISupportInitialize)(this.numAIREPSubType)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
