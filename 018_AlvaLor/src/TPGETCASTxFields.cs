/*
 * A WinForms user control that shows rows of field data in a read-only grid. The designer builds a
 * fixed seven-column layout and an "Enable" table of three true-by-default flags, but
 * RefreshFieldsDataTable clears those grid columns, binds a caller's DataTable and then hides,
 * titles and sizes the generated columns by index according to the owner kind.
 * UpdateTargetStateDataTable edits that bound table, so it needs RefreshFieldsDataTable to have
 * run first. Key presses on the control are passed on to EventTxFieldsOnKeyDown subscribers, and
 * grid value changes set CellValueChanged once LoadingTable has been cleared.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorbeVan;
using TPGEReedSol;
using TPGEUtilities;

namespace AlvaLor
{

	public class TPGETCASTxFields : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		public DataGridView dgdTxFields;
		public DataSet dataSetTxFields;
		private DataTable dataTable2;
		private DataColumn dataColumn7;
		private DataGridViewTextBoxColumn FName;
		private DataGridViewTextBoxColumn FData;
		private DataGridViewTextBoxColumn FLow;
		private DataGridViewTextBoxColumn FHigh;
		private DataGridViewTextBoxColumn FLSB;
		private DataGridViewTextBoxColumn FUnits;
		private DataGridViewTextBoxColumn FNote;
		/// <summary>
		/// Starts true, so CellValueChanged stays false until a caller sets this to false; nothing
		/// in this class sets it back.
		/// </summary>
		public bool LoadingTable = true;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		/// <summary>
		/// Set to true by dgdTxFields_CellValueChanged and never reset here, so a caller that reads
		/// it must clear it itself.
		/// </summary>
		public bool CellValueChanged;
		public bool UATSVCellValueChanged;
		public bool CheckChangesUATSV;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.dgdTxFields = new System.Windows.Forms.DataGridView();
			this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FLow = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FHigh = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FLSB = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataSetTxFields = new System.Data.DataSet();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgdTxFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTxFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			this.SuspendLayout();
			// 
			// dgdTxFields
			// 
			this.dgdTxFields.AllowUserToAddRows = false;
			this.dgdTxFields.AllowUserToDeleteRows = false;
			this.dgdTxFields.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgdTxFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgdTxFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgdTxFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FName,
            this.FData,
            this.FLow,
            this.FHigh,
            this.FLSB,
            this.FUnits,
            this.FNote});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgdTxFields.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgdTxFields.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgdTxFields.Location = new System.Drawing.Point(0, 0);
			this.dgdTxFields.Name = "dgdTxFields";
			this.dgdTxFields.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgdTxFields.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgdTxFields.RowHeadersVisible = false;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgdTxFields.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgdTxFields.RowTemplate.Height = 58;
			this.dgdTxFields.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dgdTxFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgdTxFields.Size = new System.Drawing.Size(631, 592);
			this.dgdTxFields.TabIndex = 2;
			this.dgdTxFields.Tag = "Data";
			this.dgdTxFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdTxFields_CellValueChanged);
			// 
			// FName
			// 
			this.FName.HeaderText = "Name";
			this.FName.Name = "FName";
			this.FName.ReadOnly = true;
			this.FName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FName.Width = 150;
			// 
			// FData
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.FData.DefaultCellStyle = dataGridViewCellStyle4;
			this.FData.HeaderText = "Data";
			this.FData.Name = "FData";
			this.FData.ReadOnly = true;
			this.FData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FData.Width = 80;
			// 
			// FLow
			// 
			this.FLow.HeaderText = "Low";
			this.FLow.Name = "FLow";
			this.FLow.ReadOnly = true;
			this.FLow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FLow.Width = 80;
			// 
			// FHigh
			// 
			this.FHigh.HeaderText = "High";
			this.FHigh.Name = "FHigh";
			this.FHigh.ReadOnly = true;
			this.FHigh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FHigh.Width = 80;
			// 
			// FLSB
			// 
			this.FLSB.HeaderText = "LSB";
			this.FLSB.Name = "FLSB";
			this.FLSB.ReadOnly = true;
			this.FLSB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FLSB.Width = 80;
			// 
			// FUnits
			// 
			this.FUnits.HeaderText = "Units";
			this.FUnits.Name = "FUnits";
			this.FUnits.ReadOnly = true;
			this.FUnits.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FUnits.Width = 80;
			// 
			// FNote
			// 
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.FNote.DefaultCellStyle = dataGridViewCellStyle6;
			this.FNote.HeaderText = "Notes";
			this.FNote.Name = "FNote";
			this.FNote.ReadOnly = true;
			this.FNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FNote.Width = 78;
			// 
			// dataSetTxFields
			// 
			this.dataSetTxFields.DataSetName = "NewDataSet";
			this.dataSetTxFields.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable2});
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn1,
            this.dataColumn2});
			this.dataTable2.TableName = "Enable";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "Field";
			this.dataColumn7.DataType = typeof(bool);
			this.dataColumn7.DefaultValue = true;
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Lateral";
			this.dataColumn1.DataType = typeof(bool);
			this.dataColumn1.DefaultValue = true;
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Longitudinal";
			this.dataColumn2.DataType = typeof(bool);
			this.dataColumn2.DefaultValue = true;
			// 
			// TPGETCASTxFields
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.dgdTxFields);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Name = "TPGETCASTxFields";
			this.Size = new System.Drawing.Size(631, 592);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TPGETCASTxFields_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dgdTxFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTxFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Backing delegate for EventTxFieldsOnKeyDown; it is null while there are no subscribers,
		/// which TPGETCASTxFields_KeyDown checks for.
		/// </summary>
		private TPGETCASTxFields_OnKeyDown keyDownHandler;

		public event TPGETCASTxFields_OnKeyDown EventTxFieldsOnKeyDown
		{
			// Lock-free subscribe: take a snapshot, combine the new handler with it, and store the
			// result only if the field still holds that snapshot; if another thread changed the
			// field in between, CompareExchange returns a different value and the loop retries
			// with a fresh snapshot.
			add
			{
				TPGETCASTxFields_OnKeyDown bTemp;
				Delegate bBase;
				do
				{
					bTemp = keyDownHandler;
					bBase = System.Delegate.Combine(bTemp, value);
				}
				while (System.Threading.Interlocked.CompareExchange<TPGETCASTxFields_OnKeyDown>(ref keyDownHandler, (TPGETCASTxFields_OnKeyDown)bBase, bTemp) != bTemp);
			}
			// Same retry loop as add; removing a handler that was never added leaves the delegate
			// unchanged, and removing the last one leaves null.
			remove
			{
				TPGETCASTxFields_OnKeyDown bTemp;
				Delegate bBase;
				do
				{
					bTemp = keyDownHandler;
					bBase = System.Delegate.Remove(bTemp, value);
				}
				while (System.Threading.Interlocked.CompareExchange<TPGETCASTxFields_OnKeyDown>(ref keyDownHandler, (TPGETCASTxFields_OnKeyDown)bBase, bTemp) != bTemp);
			}
		}
		#endregion

		public TPGETCASTxFields()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Columns.Clear drops the designer columns, and binding dt then generates one grid column
		/// per table column in table order, so every index below is a position in dt. The Receiver
		/// and XPDRTxReply cases reach index 14 and the large group reaches 17, so dt needs at
		/// least 15 or 18 columns, or the indexer throws. A source not listed keeps the generated
		/// columns at their defaults.
		/// </summary>
		public void RefreshFieldsDataTable(eOwnerFieldDetails source, DataTable dt)
		{
			
			DataGridViewCellStyle style = new DataGridViewCellStyle();
			style.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			dgdTxFields.Columns.Clear();
			dgdTxFields.DataSource = dt;
			switch (source)
			{

				case eOwnerFieldDetails.Receiver:
					// Column 0 is hidden and columns 1, 2 and 3 are shown as Name, Value and
					// Units; UpdateTargetStateDataTable writes into column 2.
					dgdTxFields.Columns[0].Visible = false;
					dgdTxFields.Columns[1].HeaderText = "Name"; dgdTxFields.Columns[1].Width = 120;
					dgdTxFields.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[2].HeaderText = "Value"; dgdTxFields.Columns[2].Width = 92;
					dgdTxFields.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					dgdTxFields.Columns[3].HeaderText = "Units"; dgdTxFields.Columns[3].Width = 80;
					dgdTxFields.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[4].Visible = false;
					dgdTxFields.Columns[5].Visible = false;
					dgdTxFields.Columns[6].Visible = false;
					// After hiding 4 to 6, the shown columns 7 to 10 become LSB, Description, Low
					// and High.
					dgdTxFields.Columns[7].HeaderText = "LSB"; dgdTxFields.Columns[7].Width = 80;
					dgdTxFields.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[8].HeaderText = "Description"; dgdTxFields.Columns[8].Width = 78;
					dgdTxFields.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[9].HeaderText = "Low"; dgdTxFields.Columns[9].Width = 80;
					dgdTxFields.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[10].HeaderText = "High"; dgdTxFields.Columns[10].Width = 80;
					dgdTxFields.Columns[10].SortMode = DataGridViewColumnSortMode.NotSortable;
					// Only columns up to 14 are set here, so any column from 15 on stays visible
					// with its generated header.
					dgdTxFields.Columns[11].Visible = false;
					dgdTxFields.Columns[12].Visible = false;
					dgdTxFields.Columns[13].Visible = false;
					dgdTxFields.Columns[14].Visible = false;
					break;
				case eOwnerFieldDetails.Transmitter:
				case eOwnerFieldDetails.DO260:
				case eOwnerFieldDetails.MSME:
				case eOwnerFieldDetails.MSMV:
				case eOwnerFieldDetails.MSMU:
				case eOwnerFieldDetails.BroadcastMU:
				case eOwnerFieldDetails.DF16MV:
				case eOwnerFieldDetails.GndStation:
				case eOwnerFieldDetails.OneShot:
				case eOwnerFieldDetails.XPDRTxInterr:
				case eOwnerFieldDetails.XPDRDBL:
				case eOwnerFieldDetails.SELEXMLatBlock:
				case eOwnerFieldDetails.SELEXMLatMS:
				case eOwnerFieldDetails.SELEXMLatOtherMS:
				case eOwnerFieldDetails.SELEXUATADSB:
				case eOwnerFieldDetails.SELEXUATPayload:
				case eOwnerFieldDetails.SELEXS1090Individual:
				case eOwnerFieldDetails.SELEXS1030Block:
				case eOwnerFieldDetails.PELRIZADetails:
				case eOwnerFieldDetails.UATGndUplink:
				case eOwnerFieldDetails.MultiRx:
					// Same layout as Receiver with narrower widths, and this group also sets
					// columns 15 to 17.
					dgdTxFields.Columns[0].Visible = false;
					dgdTxFields.Columns[1].HeaderText = "Name"; dgdTxFields.Columns[1].Width = 100;
					dgdTxFields.Columns[2].HeaderText = "Value"; dgdTxFields.Columns[2].Width = 92;
					dgdTxFields.Columns[3].HeaderText = "Units"; dgdTxFields.Columns[3].Width = 70;
					dgdTxFields.Columns[4].Visible = false;
					dgdTxFields.Columns[5].Visible = false;
					dgdTxFields.Columns[6].Visible = false;
					dgdTxFields.Columns[7].HeaderText = "LSB"; dgdTxFields.Columns[7].Width = 70;
					dgdTxFields.Columns[8].HeaderText = "Description"; dgdTxFields.Columns[8].Width = 78;
					dgdTxFields.Columns[9].HeaderText = "Low"; dgdTxFields.Columns[9].Width = 75;
					dgdTxFields.Columns[10].HeaderText = "High"; dgdTxFields.Columns[10].Width = 75;
					dgdTxFields.Columns[11].Visible = false;
					dgdTxFields.Columns[12].Visible = false;
					dgdTxFields.Columns[13].Visible = false;
					dgdTxFields.Columns[14].Visible = false;
					dgdTxFields.Columns[15].Visible = false;
					// Only this group shows column 16, titled "Invalid";
					// UpdateTargetStateDataTable reads that same index as its flag.
					dgdTxFields.Columns[16].Visible = true; dgdTxFields.Columns[16].HeaderText = "Invalid"; dgdTxFields.Columns[16].Width = 60;
					dgdTxFields.Columns[17].Visible = false;
					dgdTxFields.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					dgdTxFields.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[10].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[16].SortMode = DataGridViewColumnSortMode.NotSortable;
					break;
				case eOwnerFieldDetails.XPDRTxReply:
					// Same widths as Receiver; columns from 15 on are left at their generated
					// settings.
					dgdTxFields.Columns[0].Visible = false;
					dgdTxFields.Columns[1].HeaderText = "Name"; dgdTxFields.Columns[1].Width = 120;
					dgdTxFields.Columns[2].HeaderText = "Value"; dgdTxFields.Columns[2].Width = 92;
					dgdTxFields.Columns[3].HeaderText = "Units"; dgdTxFields.Columns[3].Width = 80;
					dgdTxFields.Columns[4].Visible = false;
					dgdTxFields.Columns[5].Visible = false;
					dgdTxFields.Columns[6].Visible = false;
					dgdTxFields.Columns[7].HeaderText = "LSB"; dgdTxFields.Columns[7].Width = 80;
					dgdTxFields.Columns[8].HeaderText = "Description"; dgdTxFields.Columns[8].Width = 78;
					dgdTxFields.Columns[9].HeaderText = "Low"; dgdTxFields.Columns[9].Width = 80;
					dgdTxFields.Columns[10].HeaderText = "High"; dgdTxFields.Columns[10].Width = 80;
					dgdTxFields.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					dgdTxFields.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[10].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[13].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgdTxFields.Columns[11].Visible = false;
					dgdTxFields.Columns[12].Visible = false;
					dgdTxFields.Columns[13].Visible = false;
					dgdTxFields.Columns[14].Visible = false;
					break;
					
			}
			// Clears the cell selection that the grid makes after binding, so no cell is shown as
			// selected.
			dgdTxFields.ClearSelection();
		}
		private void dgdTxFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Value changes made while LoadingTable is true are ignored, so filling the table does
			// not count as an edit.
			if (!LoadingTable)
				CellValueChanged = true;
		}


		private void TPGETCASTxFields_KeyDown(object sender, KeyEventArgs e)
		{
			// The null check keeps a key press from throwing when nobody has subscribed; the
			// original sender and key arguments are passed on unchanged.
			if (keyDownHandler != null)
				keyDownHandler(sender, e);
		}

		/// <summary>
		/// Casts the grid's DataSource back to a DataTable, so it throws if no table is bound.
		/// Select takes a filter expression on the FieldName column, where % matches any text, and
		/// only the first matching row is used.
		/// </summary>
		public void UpdateTargetStateDataTable()
		{
			
			DataRow[] drows = ((DataTable)(dgdTxFields.DataSource)).Select("FieldName like '%Selected Heading%'");
			if (drows.Length > 0)
			{
				bool noData=false;
				// Column 16 is the "Invalid" column; TryParse leaves noData false for any text
				// other than a Boolean string, so an empty or odd value counts as data present.
				bool.TryParse(drows[0][16].ToString(), out noData);
				if (noData)
				{
					drows[0].BeginEdit();
					// Column 2 is the shown Value column.
					drows[0][2] = "No Data";
					drows[0].EndEdit();
				}
				// The SHS row is only updated when a Selected Heading row exists; otherwise
				// nothing is changed.
				drows = ((DataTable)(dgdTxFields.DataSource)).Select("FieldName like '%SHS%'");
				if (drows.Length > 0)
				{
					drows[0].BeginEdit();
					// Example: column 16 of the heading row holds "True", so the heading value
					// becomes "No Data" and SHS gets 0; with "False" or empty text the heading is
					// left alone and SHS gets 1.
					drows[0][2] = noData? 0 : 1;
					drows[0].EndEdit();
				}
			}
			
		}

	}
}
