/*
 * Provides a docked panel of ATE lines: a six-column grid plus a row of buttons, check boxes, a
 * quantity box and a source selector. Most controls are data-bound to the first row of the
 * "Display" table in dataSetATELines, so other code drives them by writing that row. Each button's
 * bound Text, or each check box's Checked value, then changes, and its handler re-raises the
 * change through a public event. InitializeControls must run after rows exist in both tables,
 * because it reads and writes Rows[0] of each.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace AlvaLor
{
    /// <summary>
    /// Summary description for TPGEATELines.
    /// </summary>
	public class TPGEATELines : System.Windows.Forms.UserControl
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Public so owning code can fill the grid rows directly; nothing here binds it to a data
        /// source.
        /// </summary>
        public System.Windows.Forms.DataGridView dgdATELines;
        private System.Data.DataTable Display;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Windows.Forms.Button cmdClear;
        private System.Windows.Forms.CheckBox chkMode;
        /// <summary>
        /// Shared state for the control: table 0 "Display" feeds the bound controls, and table 1
        /// "Enable" holds the three boolean flags Export, Import and ATESource.
        /// </summary>
        public System.Data.DataSet dataSetATELines;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        public NationalInstruments.UI.WindowsForms.NumericEdit numQuantity;
        private System.Windows.Forms.Button cmdLogging;
        private System.Windows.Forms.Button cmdImport;
        private System.Windows.Forms.Button cmdExport;
        private System.Windows.Forms.Button cmdTruncate;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn WS;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quadrant;
        private System.Windows.Forms.DataGridViewTextBoxColumn Antenna;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        public System.Windows.Forms.ComboBox cboATESource;
        public System.Windows.Forms.CheckBox chkDisplay;
        public System.Windows.Forms.Button cmdRefresh;
        /// <summary>
        /// The designer builds tables and columns but adds no rows, so the bindings have nothing to
        /// show until a row is added to each table.
        /// </summary>
        public TPGEATELines()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}
		/// <summary>
		/// Stores the source flag and the source name in the two tables' first rows; atesource goes
		/// to the boolean Enable column and satesource to the Display column bound to cboATESource.
		/// </summary>
		public void InitializeControls(bool atesource, string satesource)
		{
			// Each table name must be a member name of this enum, or Enum.Parse throws.
			Type eType = typeof(eATELinesDataSetTables);
			// One slot per enum name; an enum value at or above that count would index past the
			// end.
			DataRow[] theTableRow = new DataRow[Enum.GetNames(eType).Length];
			// Throws if any table has no rows, because Rows[0] is read for each table.
			foreach (DataTable thetable in this.dataSetATELines.Tables)
				theTableRow[Convert.ToByte(Enum.Parse(eType, thetable.TableName))] = thetable.Rows[0];

			// Enable table, column 2 is dataColumn13 "ATESource", a bool defaulting to false.
			this.dataSetATELines.Tables[1].Rows[0][2] = atesource;
			// Display table, column 9 is dataColumn12 "ATESource", bound to
			// cboATESource.SelectedItem, so the value should be one of its two items.
			this.dataSetATELines.Tables[0].Rows[0][9] = satesource;
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null unless something adds to it, and it is disposed only on an
            // explicit Dispose, not from a finalizer.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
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
            this.dgdATELines = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quadrant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Antenna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetATELines = new System.Data.DataSet();
            this.Display = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.cmdClear = new System.Windows.Forms.Button();
            this.chkMode = new System.Windows.Forms.CheckBox();
            this.chkDisplay = new System.Windows.Forms.CheckBox();
            this.numQuantity = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdLogging = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.cmdExport = new System.Windows.Forms.Button();
            this.cmdTruncate = new System.Windows.Forms.Button();
            this.cboATESource = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdATELines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetATELines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdATELines
            // 
            this.dgdATELines.AllowUserToAddRows = false;
            this.dgdATELines.AllowUserToDeleteRows = false;
            this.dgdATELines.AllowUserToResizeColumns = false;
            this.dgdATELines.AllowUserToResizeRows = false;
            this.dgdATELines.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdATELines.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdATELines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdATELines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.Address,
            this.WS,
            this.Quadrant,
            this.Antenna,
            this.Rate});
            this.dgdATELines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdATELines.Location = new System.Drawing.Point(0, 0);
            this.dgdATELines.Name = "dgdATELines";
            this.dgdATELines.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdATELines.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdATELines.RowTemplate.Height = 32;
            this.dgdATELines.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdATELines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgdATELines.Size = new System.Drawing.Size(633, 800);
            this.dgdATELines.TabIndex = 1;
            this.dgdATELines.Tag = "Data";
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.Width = 215;
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            this.Address.Width = 90;
            // 
            // WS
            // 
            this.WS.HeaderText = "W/S";
            this.WS.Name = "WS";
            this.WS.Width = 60;
            // 
            // Quadrant
            // 
            this.Quadrant.HeaderText = "Quadrant";
            this.Quadrant.Name = "Quadrant";
            this.Quadrant.Width = 90;
            // 
            // Antenna
            // 
            this.Antenna.HeaderText = "Antenna";
            this.Antenna.Name = "Antenna";
            this.Antenna.Width = 90;
            // 
            // Rate
            // 
            this.Rate.HeaderText = "Timestamp";
            this.Rate.Name = "Rate";
            this.Rate.Width = 83;
            // 
            // dataSetATELines
            // 
            this.dataSetATELines.DataSetName = "NewDataSet";
            this.dataSetATELines.Tables.AddRange(new System.Data.DataTable[] {
            this.Display,
            this.dataTable1});
            // 
            // Display
            // 
            this.Display.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn12});
            this.Display.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Clear";
            this.dataColumn1.DefaultValue = "Clear";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Display";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Mode";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Refresh";
            this.dataColumn4.DefaultValue = "Refresh";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Quantity";
            this.dataColumn5.DataType = typeof(int);
            this.dataColumn5.DefaultValue = 10;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Logging";
            this.dataColumn6.DefaultValue = "Paused";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Export";
            this.dataColumn7.DefaultValue = "Export";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Import";
            this.dataColumn8.DefaultValue = "Import";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Truncate";
            this.dataColumn9.DefaultValue = "Clear";
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "ATE Source";
            this.dataColumn12.ColumnName = "ATESource";
            this.dataColumn12.DefaultValue = "Direct Connection";
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn13});
            this.dataTable1.TableName = "Enable";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Export";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Import";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = false;
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "ATESource";
            this.dataColumn13.DataType = typeof(bool);
            this.dataColumn13.DefaultValue = false;
            // 
            // cmdClear
            // 
            this.cmdClear.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetATELines, "Display.Clear", true));
            this.cmdClear.Location = new System.Drawing.Point(3, 772);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(64, 25);
            this.cmdClear.TabIndex = 24;
            this.cmdClear.Text = "Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.TextChanged += new System.EventHandler(this.cmdClear_TextChanged);
            // 
            // chkMode
            // 
            this.chkMode.AutoSize = true;
            this.chkMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetATELines, "Display.Mode", true));
            this.chkMode.Location = new System.Drawing.Point(73, 776);
            this.chkMode.Name = "chkMode";
            this.chkMode.Size = new System.Drawing.Size(56, 18);
            this.chkMode.TabIndex = 27;
            this.chkMode.Text = "Mode";
            this.chkMode.UseVisualStyleBackColor = true;
            this.chkMode.CheckedChanged += new System.EventHandler(this.chkMode_CheckedChanged);
            // 
            // chkDisplay
            // 
            this.chkDisplay.AutoSize = true;
            this.chkDisplay.Checked = true;
            this.chkDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplay.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetATELines, "Display.Display", true));
            this.chkDisplay.Location = new System.Drawing.Point(130, 776);
            this.chkDisplay.Name = "chkDisplay";
            this.chkDisplay.Size = new System.Drawing.Size(62, 18);
            this.chkDisplay.TabIndex = 28;
            this.chkDisplay.Text = "Display";
            this.chkDisplay.UseVisualStyleBackColor = true;
            this.chkDisplay.CheckedChanged += new System.EventHandler(this.chkDisplay_CheckedChanged);
            // 
            // numQuantity
            // 
            this.numQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetATELines, "Display.Quantity", true));
            this.numQuantity.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numQuantity.Location = new System.Drawing.Point(189, 772);
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(26, 22);
            this.numQuantity.TabIndex = 29;
            // 
            // cmdLogging
            // 
            this.cmdLogging.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetATELines, "Display.Logging", true));
            this.cmdLogging.Location = new System.Drawing.Point(331, 772);
            this.cmdLogging.Name = "cmdLogging";
            this.cmdLogging.Size = new System.Drawing.Size(70, 25);
            this.cmdLogging.TabIndex = 34;
            this.cmdLogging.Text = "Paused";
            this.cmdLogging.UseVisualStyleBackColor = true;
            this.cmdLogging.TextChanged += new System.EventHandler(this.cmdLogging_TextChanged);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetATELines, "Display.Refresh", true));
            this.cmdRefresh.Location = new System.Drawing.Point(261, 772);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(64, 25);
            this.cmdRefresh.TabIndex = 33;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.TextChanged += new System.EventHandler(this.cmdRefresh_TextChanged);
            // 
            // cmdImport
            // 
            this.cmdImport.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetATELines, "Display.Import", true));
            this.cmdImport.Location = new System.Drawing.Point(477, 769);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(64, 25);
            this.cmdImport.TabIndex = 32;
            this.cmdImport.Text = "Import";
            this.cmdImport.UseVisualStyleBackColor = true;
            this.cmdImport.TextChanged += new System.EventHandler(this.cmdImport_TextChanged);
            // 
            // cmdExport
            // 
            this.cmdExport.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetATELines, "Display.Export", true));
            this.cmdExport.Location = new System.Drawing.Point(407, 772);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(64, 25);
            this.cmdExport.TabIndex = 31;
            this.cmdExport.Text = "Export";
            this.cmdExport.UseVisualStyleBackColor = true;
            this.cmdExport.TextChanged += new System.EventHandler(this.cmdExport_TextChanged);
            // 
            // cmdTruncate
            // 
            this.cmdTruncate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetATELines, "Display.Truncate", true));
            this.cmdTruncate.Location = new System.Drawing.Point(547, 769);
            this.cmdTruncate.Name = "cmdTruncate";
            this.cmdTruncate.Size = new System.Drawing.Size(64, 25);
            this.cmdTruncate.TabIndex = 30;
            this.cmdTruncate.Text = "Clear";
            this.cmdTruncate.UseVisualStyleBackColor = true;
            this.cmdTruncate.TextChanged += new System.EventHandler(this.cmdTruncate_TextChanged);
            // 
            // cboATESource
            // 
            this.cboATESource.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetATELines, "Display.ATESource", true));
            this.cboATESource.FormattingEnabled = true;
            this.cboATESource.Items.AddRange(new object[] {
            "Direct Connection",
            "ATE Interface Box"});
            this.cboATESource.Location = new System.Drawing.Point(226, 771);
            this.cboATESource.Name = "cboATESource";
            this.cboATESource.Size = new System.Drawing.Size(29, 22);
            this.cboATESource.TabIndex = 35;
            this.cboATESource.Tag = "ATESource,0,ATESource";
            this.cboATESource.SelectedIndexChanged += new System.EventHandler(this.cboATESource_SelectedIndexChanged);
            // 
            // TPGEATELines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.cboATESource);
            this.Controls.Add(this.cmdLogging);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.cmdImport);
            this.Controls.Add(this.cmdExport);
            this.Controls.Add(this.cmdTruncate);
            this.Controls.Add(this.numQuantity);
            this.Controls.Add(this.chkDisplay);
            this.Controls.Add(this.chkMode);
            this.Controls.Add(this.cmdClear);
            this.Controls.Add(this.dgdATELines);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGEATELines";
            this.Size = new System.Drawing.Size(633, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdATELines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetATELines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Fires whenever the bound Display.Clear value changes the button text, not only on user
        /// clicks.
        /// </summary>
        private void cmdClear_TextChanged(object sender, EventArgs e)
        {
            // With no subscriber the change is dropped silently; the same pattern repeats in every
            // forwarder below.
            if (EventClearOnTextChanged != null)
                EventClearOnTextChanged(sender, e);
        }

        public event cmdClearATE_OnTextChanged EventClearOnTextChanged;

        /// <summary>
        /// Also fires when the bound Display.Mode value is changed in code.
        /// </summary>
        private void chkMode_CheckedChanged(object sender, EventArgs e)
        {
            if (EventModeOnStateChanged != null)
                EventModeOnStateChanged(sender, e);
        }

        public event chkMode_OnCheckedChanged EventModeOnStateChanged;

        /// <summary>
        /// Bound to Display.Display, which defaults to true to match the box's designer state.
        /// </summary>
        private void chkDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (EventDisplayOnStateChanged != null)
                EventDisplayOnStateChanged(sender, e);
        }

        public event chkDisplay_CheckedChanged EventDisplayOnStateChanged;

        /// <summary>
        /// The button reads "Clear" by default; the event follows changes to Display.Truncate, not
        /// Display.Clear.
        /// </summary>
        private void cmdTruncate_TextChanged(object sender, EventArgs e)
        {
            if (EventATETruncateOnTextChanged != null)
                EventATETruncateOnTextChanged(sender, e);
        }

        public event cmdATETruncate_OnTextChanged EventATETruncateOnTextChanged;

        private void cmdImport_TextChanged(object sender, EventArgs e)
        {
            if (EventATEImportOnTextChanged != null)
                EventATEImportOnTextChanged(sender, e);
        }

        public event cmdATEImport_OnTextChanged EventATEImportOnTextChanged;

        private void cmdExport_TextChanged(object sender, EventArgs e)
        {
            if (EventATEExportOnTextChanged != null)
                EventATEExportOnTextChanged(sender, e);
        }

        public event cmdATEExport_OnTextChanged EventATEExportOnTextChanged;

        /// <summary>
        /// Display.Logging starts as "Paused"; subscribers see every later text written there.
        /// </summary>
        private void cmdLogging_TextChanged(object sender, EventArgs e)
        {
            if (EventATELoggingOnTextChanged != null)
                EventATELoggingOnTextChanged(sender, e);
        }

        public event cmdATELogging_OnTextChanged EventATELoggingOnTextChanged;

        private void cmdRefresh_TextChanged(object sender, EventArgs e)
        {
            if (EventATERefreshOnTextChanged != null)
                EventATERefreshOnTextChanged(sender, e);
        }

        public event cmdATERefresh_OnTextChanged EventATERefreshOnTextChanged;

        /// <summary>
        /// Fires on selection changes from the binding as well as from the user, including the
        /// write made by InitializeControls.
        /// </summary>
        private void cboATESource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventATESourceOnSelectedIndexChanged != null)
                EventATESourceOnSelectedIndexChanged(sender, e);
        }

        public event cboATESource_OnSelectedIndexChanged EventATESourceOnSelectedIndexChanged;

    }
    #region Delegates
    /// <summary>
    /// Each delegate matches the EventHandler signature and serves one of the forwarding events
    /// above.
    /// </summary>
    public delegate void cmdClearATE_OnTextChanged(object sender, EventArgs e);
    public delegate void chkMode_OnCheckedChanged(object sender, EventArgs e);
    public delegate void cmdATETruncate_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdATEImport_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdATELogging_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdATERefresh_OnTextChanged(object sender, EventArgs e);
    public delegate void cboATESource_OnSelectedIndexChanged(object sender, EventArgs e);
    #endregion
}
