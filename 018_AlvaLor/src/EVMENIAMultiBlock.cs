/*
 * Backs a user control that shows a grid of per-intruder squitter entries and keeps them in an
 * in-memory DataSet with three tables: Display holds the current selection and limits, Enable
 * holds the button states, and Squitters holds one row per stored frame. The CreateDF methods take
 * decoded field rows and a pattern row from the caller and fill in selected field values. They
 * then hand the fields to the container and append the encoded frame it returns to Squitters.
 * GetFrameSquitter and GetCollectionMaskName read Squitters back, filtered by intruder number, to
 * fill the grid cells and mask lists. The combo boxes and buttons are data-bound to Display, so
 * changes flow through bound values into the handlers, which update the current grid row and then
 * raise the matching public event. The changingRow flag lets a row change push values into the
 * controls without those controls writing back into the grid.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Collections.Generic;
using DorbeVan;
using TPGEUtilities;
using UATencoding;
using TrafficDisplay;
using TalsaVex;

namespace AlvaLor
{
    /// <summary>
    /// This user control represent the multi block table on the signal generator and
    /// the routines to fill out the content of this table.
    /// </summary>
    public class TPGEMultiBlock : System.Windows.Forms.UserControl
    {
        #region Private Attributes, Events and Delegates

        /// <summary>
        /// Shared helper for binary and hex conversion, field formatting and mode encoding; every
        /// frame string built in this control passes through it.
        /// </summary>
        TPGEUtility myTools = new TPGEUtility();
        /// <summary>
        /// Each public event is raised only from its matching private handler. The mask, spinner
        /// and intruder-list handlers also skip their own binding and grid updates when nobody
        /// subscribes, so a host must subscribe for those updates to happen at all.
        /// </summary>
        public event cboMBMasks_OnSelectedIndexChanged EventMBMasksOnSelectedIndexChanged;
        public event numMBIntruder_OnValueChanged EventMBIntruderOnValueChanged;
        public event cmdMBRemove_OnTextChanged EventMBRemoveOnTextChanged;
        public event cmdMBAdd_OnTextChanged EventMBAddOnTextChanged;
        public event dgdBlock_OnCellClick EventBlockGridOnCellClick;
        public event dgdBlock_OnCellDoubleClick EventBlockGridOnCellDoubleClick;
        public event dgdBlock_OnRowEnter EventBlockGridOnRowEnter;
        public event cboMBIntruders_OnSelectedIndexChanged EventMBIntrudersOnSelectedIndexChanged;
        public event dgdBlock_OnKeyDown EventBlockGridOnKeyDown;

        #endregion

        #region Private Components

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid columns in order: 0 intruder number, 1 mask name, 2 frame in hex, 3 hidden RNumber,
        /// 4 hidden DF value. The handlers write cells by these positions, so reordering the
        /// columns changes what each write lands in.
        /// </summary>
        public System.Windows.Forms.DataGridView dgdBlock;
        /// <summary>
        /// SelectedItem is bound to Display.SMaskName, and its Tag "SMaskName,0,SMaskName" is split
        /// by cboMasks_SelectedIndexChanged to decide whether to push the binding.
        /// </summary>
        public System.Windows.Forms.ComboBox cboMasks;
        /// <summary>
        /// Text is bound to Display.Remove, so a change to that column changes the text and raises
        /// TextChanged, which forwards EventMBRemoveOnTextChanged; the button has no Click handler
        /// in this control.
        /// </summary>
        private System.Windows.Forms.Button cmdRemove;
        /// <summary>
        /// Text is bound to Display.Add; as with cmdRemove, a data change to that column, not a
        /// click, drives the forwarded event.
        /// </summary>
        private System.Windows.Forms.Button cmdAdd;
        /// <summary>
        /// Limited to 1 through 400; its value is the intruder number used to filter Squitters in
        /// GetCollectionMaskName and in the mask handler, and it is written into grid column 0.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numIntruder;
        /// <summary>
        /// Only layout, text and Tag are set here; no handler is attached in this control.
        /// </summary>
        public System.Windows.Forms.Button cmdMEFields;
        /// <summary>
        /// Holds Display (index 0), Enable (index 1) and Squitters (index 2). Tables and columns
        /// are reached by position throughout, so adding or reordering tables or columns in
        /// InitializeComponent shifts every indexed access.
        /// </summary>
        public System.Data.DataSet dataSetMultiBlock;
        /// <summary>
        /// Display columns by index: 0 BINumber (short, default 1), 1 SMaskName (default
        /// "Unknown"), 2 Add, 3 Remove, 4 MaxNumber (short, default 32), 5 SINumber (string,
        /// default "1"). Only the first row is read or written.
        /// </summary>
        public System.Data.DataTable Display;
        private System.Data.DataColumn CAAO;
        private System.Data.DataColumn MaskName;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn21;
        /// <summary>
        /// Enable table columns by index: 0 Remove (default false), 1 Add (default true), 2
        /// FrameDetails (default false), all bool; InitializeControls and SetEnableControls write
        /// its row 0.
        /// </summary>
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn2;
        /// <summary>
        /// Squitters table columns by index: 0 INumber, 1 Pattern (byte[]), 2 Frame, 3 Name, 4
        /// Type, 5 Length, 6 RowID, 7 MaskID, 8 RNumber, 9 MSAddress (uint). The CreateDF methods
        /// append to it and the getters filter it by INumber.
        /// </summary>
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAAInt;
        private System.Windows.Forms.DataGridViewTextBoxColumn CName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFrame;
        private System.Windows.Forms.DataGridViewTextBoxColumn RNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn DF;
        private System.Data.DataColumn dataColumn13;
        /// <summary>
        /// SelectedItem is bound to Display.SINumber; choosing an item copies its parsed number
        /// into numIntruder.
        /// </summary>
        public System.Windows.Forms.ComboBox cboIntruders;

        #endregion Private Components

        #region Public Constructors

        /// <summary>
        /// The container is stored after InitializeComponent; every CreateDF method calls into it,
        /// so it must be non-null before those methods run.
        /// </summary>
        public TPGEMultiBlock(TPGEContainer mc)
            : base()
        {
            InitializeComponent();
            myContainer = mc;
        }

        #endregion

        #region Dispose and Components

        /// <summary>
        /// Designer components are released only on an explicit Dispose; during finalization only
        /// the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, the three DataTables and the data bindings, but adds no data rows. Row
        /// 0 of Display and Enable must therefore exist before InitializeControls,
        /// SetEnableControls or the handlers index them. The bindings use the Display table as
        /// their list source, and numIntruder gets the range 1 to 400 with a start value of 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdBlock = new System.Windows.Forms.DataGridView();
            this.CAAInt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cboMasks = new System.Windows.Forms.ComboBox();
            this.dataSetMultiBlock = new System.Data.DataSet();
            this.Display = new System.Data.DataTable();
            this.CAAO = new System.Data.DataColumn();
            this.MaskName = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.numIntruder = new System.Windows.Forms.NumericUpDown();
            this.cmdMEFields = new System.Windows.Forms.Button();
            this.cboIntruders = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMultiBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntruder)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdBlock
            // 
            this.dgdBlock.AllowUserToAddRows = false;
            this.dgdBlock.AllowUserToDeleteRows = false;
            this.dgdBlock.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdBlock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdBlock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CAAInt,
            this.CName,
            this.CFrame,
            this.RNumber,
            this.DF});
            this.dgdBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdBlock.Location = new System.Drawing.Point(0, 0);
            this.dgdBlock.Name = "dgdBlock";
            this.dgdBlock.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdBlock.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdBlock.RowHeadersVisible = false;
            this.dgdBlock.RowHeadersWidth = 31;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdBlock.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdBlock.RowTemplate.Height = 60;
            this.dgdBlock.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdBlock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdBlock.Size = new System.Drawing.Size(629, 796);
            this.dgdBlock.TabIndex = 1;
            this.dgdBlock.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdBlock_RowEnter);
            this.dgdBlock.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdBlock_CellDoubleClick);
            this.dgdBlock.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdBlock_CellClick);
            this.dgdBlock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgdBlock_KeyDown);
            // 
            // CAAInt
            // 
            this.CAAInt.HeaderText = "Intruder Number";
            this.CAAInt.Name = "CAAInt";
            this.CAAInt.ReadOnly = true;
            this.CAAInt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CAAInt.Width = 150;
            // 
            // CName
            // 
            this.CName.HeaderText = "Name";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            this.CName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CName.Width = 245;
            // 
            // CFrame
            // 
            this.CFrame.HeaderText = "Frame";
            this.CFrame.Name = "CFrame";
            this.CFrame.ReadOnly = true;
            this.CFrame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CFrame.Width = 230;
            // 
            // RNumber
            // 
            this.RNumber.HeaderText = "RNumber";
            this.RNumber.Name = "RNumber";
            this.RNumber.ReadOnly = true;
            this.RNumber.Visible = false;
            // 
            // DF
            // 
            this.DF.HeaderText = "DF";
            this.DF.Name = "DF";
            this.DF.ReadOnly = true;
            this.DF.Visible = false;
            // 
            // cboMasks
            // 
            this.cboMasks.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetMultiBlock, "Display.SMaskName", true));
            this.cboMasks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cboMasks.FormattingEnabled = true;
            this.cboMasks.ItemHeight = 14;
            this.cboMasks.Location = new System.Drawing.Point(52, 771);
            this.cboMasks.Name = "cboMasks";
            this.cboMasks.Size = new System.Drawing.Size(34, 22);
            this.cboMasks.TabIndex = 20;
            this.cboMasks.Tag = "SMaskName,0,SMaskName";
            this.cboMasks.SelectedIndexChanged += new System.EventHandler(this.cboMasks_SelectedIndexChanged);
            // 
            // dataSetMultiBlock
            // 
            this.dataSetMultiBlock.DataSetName = "NewDataSet";
            this.dataSetMultiBlock.Tables.AddRange(new System.Data.DataTable[] {
            this.Display,
            this.dataTable2,
            this.dataTable1});
            // 
            // Display
            // 
            this.Display.Columns.AddRange(new System.Data.DataColumn[] {
            this.CAAO,
            this.MaskName,
            this.dataColumn17,
            this.dataColumn21,
            this.dataColumn2,
            this.dataColumn13});
            this.Display.TableName = "Display";
            // 
            // CAAO
            // 
            this.CAAO.ColumnName = "BINumber";
            this.CAAO.DataType = typeof(short);
            this.CAAO.DefaultValue = ((short)(1));
            // 
            // MaskName
            // 
            this.MaskName.ColumnName = "SMaskName";
            this.MaskName.DefaultValue = "Unknown";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "Add";
            this.dataColumn17.DefaultValue = "Add";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "Remove";
            this.dataColumn21.DefaultValue = "Remove";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "MaxNumber";
            this.dataColumn2.DataType = typeof(short);
            this.dataColumn2.DefaultValue = ((short)(32));
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "SINumber";
            this.dataColumn13.DefaultValue = "1";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn18,
            this.dataColumn19});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Remove";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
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
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn1});
            this.dataTable1.TableName = "Squitters";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "INumber";
            this.dataColumn3.DataType = typeof(short);
            this.dataColumn3.DefaultValue = ((short)(0));
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Pattern";
            this.dataColumn4.DataType = typeof(byte[]);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Frame";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Name";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Type";
            this.dataColumn7.DataType = typeof(short);
            this.dataColumn7.DefaultValue = ((short)(0));
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Length";
            this.dataColumn8.DataType = typeof(short);
            this.dataColumn8.DefaultValue = ((short)(0));
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "RowID";
            this.dataColumn9.DataType = typeof(int);
            this.dataColumn9.DefaultValue = 0;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "MaskID";
            this.dataColumn11.DataType = typeof(short);
            this.dataColumn11.DefaultValue = ((short)(0));
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "RNumber";
            this.dataColumn12.DataType = typeof(short);
            this.dataColumn12.DefaultValue = ((short)(0));
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "MSAddress";
            this.dataColumn1.DataType = typeof(uint);
            this.dataColumn1.DefaultValue = 0u;
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetMultiBlock, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(92, 769);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 30;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetMultiBlock, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(162, 769);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 31;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // numIntruder
            // 
            this.numIntruder.Location = new System.Drawing.Point(232, 771);
            this.numIntruder.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numIntruder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIntruder.Name = "numIntruder";
            this.numIntruder.Size = new System.Drawing.Size(39, 22);
            this.numIntruder.TabIndex = 32;
            this.numIntruder.Tag = "BINumber,0,BINumber";
            this.numIntruder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numIntruder.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numIntruder.ValueChanged += new System.EventHandler(this.numIntruder_ValueChanged);
            // 
            // cmdMEFields
            // 
            this.cmdMEFields.Location = new System.Drawing.Point(277, 769);
            this.cmdMEFields.Name = "cmdMEFields";
            this.cmdMEFields.Size = new System.Drawing.Size(75, 23);
            this.cmdMEFields.TabIndex = 37;
            this.cmdMEFields.Tag = "Hyperlink,Block Frame Details Menu";
            this.cmdMEFields.Text = "ME Fields";
            this.cmdMEFields.UseVisualStyleBackColor = true;
            // 
            // cboIntruders
            // 
            this.cboIntruders.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetMultiBlock, "Display.SINumber", true));
            this.cboIntruders.FormattingEnabled = true;
            this.cboIntruders.Location = new System.Drawing.Point(358, 769);
            this.cboIntruders.Name = "cboIntruders";
            this.cboIntruders.Size = new System.Drawing.Size(28, 22);
            this.cboIntruders.TabIndex = 38;
            this.cboIntruders.Tag = "SINumber,0,SINumber";
            this.cboIntruders.SelectedIndexChanged += new System.EventHandler(this.cboIntruders_SelectedIndexChanged);
            // 
            // EVMENIAMultiBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cboIntruders);
            this.Controls.Add(this.cmdMEFields);
            this.Controls.Add(this.numIntruder);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cboMasks);
            this.Controls.Add(this.dgdBlock);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "EVMENIAMultiBlock";
            this.Size = new System.Drawing.Size(629, 796);
            ((System.ComponentModel.ISupportInitialize)(this.dgdBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMultiBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Display)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntruder)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method initializes the components of the multi block table.
        /// </summary>
        /// <param name="connect">Stablish the connection.</param>
        /// <param name="maxnumber">It represents the number of intruders.</param>
        /// <param name="oaddress">It corresponds to the ICAO address.</param>
        public void InitializeControls(bool connect, short maxnumber, uint oaddress)
        {
            // Sets the Add flag, column 1 of Enable row 0; the DataRowCollection indexer throws
            // IndexOutOfRangeException if the table has no row yet.
            dataSetMultiBlock.Tables[1].Rows[0][1] = connect;
            // MaxNumber is Display column 4 and is stored as short.
            dataSetMultiBlock.Tables[0].Rows[0][4] = maxnumber;
            // Kept for the GetFrameSquitter calls made by the mask handler; stays 0 until this
            // method runs.
            ownaddress = oaddress;
        }

        /// <summary>
        /// Returns every Squitters row whose INumber equals inumber, in table order, or an empty
        /// array when none match. The returned rows belong to the table, so editing them edits the
        /// stored data.
        /// </summary>
        public DataRow[] GetMBSquittersFromIntruder(int inumber)
        {
            // The number is concatenated into a DataTable filter expression; for example, 5 gives
            // "INumber = 5".
            string rowfilter = "INumber = " + inumber;
            return dataSetMultiBlock.Tables[2].Select(rowfilter);
        }

        /// <summary>
        /// Finds the first Squitters row for the intruder and mask name, sets the ref outputs from
        /// it, and returns its frame after mode encoding as hex. The ownaddress parameter hides the
        /// field of the same name, so the caller's value is what reaches the encoder.
        /// </summary>
        public string GetFrameSquitter(int inumber, string name, uint ownaddress, ref byte size, ref byte type, ref int maskid, ref byte rnumber, ref byte df)
        {
            string result = "";
            // Scratch buffer filled by Encoding_ByMode; its content is not returned.
            ushort[] pindwords = new ushort[14];
            // Receives an output of Encoding_ByMode that is not read afterwards.
            uint automaticval = 0;

            // The outputs are reset first, so a lookup with no match reports zeros rather than the
            // caller's earlier values, together with an empty string.
            type = 0;
            size = 0;
            maskid = 0;
            rnumber = 0;
            df = 0;

            // Single quotes in the name are doubled so the filter expression stays valid (a'b
            // becomes 'a''b'), and a null name is searched as an empty Name.
            string rowfilter = "INumber = " + inumber + " And Name = '" + (name ?? "").Replace("'", "''") + "'";
            DataRow[] rows = dataSetMultiBlock.Tables[2].Select(rowfilter);

            // If several rows share the intruder and name, only rows[0] is used.
            if (rows.Length > 0)
            {
                // Type, Length, MaskID, RNumber and MSAddress are read by column index 4, 5, 7, 8
                // and 9 and converted through strings; the byte conversions throw
                // OverflowException for stored values above 255.
                type = Convert.ToByte(rows[0][4].ToString());
                size = Convert.ToByte(rows[0][5].ToString());
                maskid = Convert.ToInt16(rows[0][7].ToString());
                rnumber = Convert.ToByte(rows[0][8].ToString());
                uint rowautomaticval = Convert.ToUInt32(rows[0][9].ToString());

                // The stored Frame (column 2) is expanded by the helper into a binary string of
                // the stored size.
                result = myTools.GetBinFormat(rows[0][2].ToString(), size);
                // The first five bits, read as base 2, become the df output: "10001..." gives 17.
                // The binary string needs at least five characters or Substring throws.
                string st = result.Substring(0, 5);
                df = Convert.ToByte(st, 2);

                // The encoder reworks result in place using the row's stored MSAddress and the
                // passed own address, and only then is it turned into hex; df was taken before
                // this step, so it reflects the stored frame.
                myTools.Encoding_ByMode(type, size, rowautomaticval, ownaddress, ref result, ref pindwords, ref automaticval);
                result = myTools.GetHexFormat(result);
            }

            return result;
        }

        /// <summary>
        /// This method returns the content of the Mask column.
        /// </summary>
        /// <returns>It returns an array list.</returns>
        public ArrayList GetCollectionMaskName()
        {
            // Collects the Name column (index 3) of each Squitters row for the intruder shown in
            // numIntruder, ordered by RNumber ascending, or an empty list when none match.
            ArrayList lsttmp = new ArrayList();
            // The spinner's decimal value is written into the filter text; a value of 3 gives
            // "INumber = 3".
            string rowfilter = "INumber = " + numIntruder.Value;
            string sort = "RNumber ASC";

            DataRow[] rows = dataSetMultiBlock.Tables[2].Select(rowfilter, sort);

            for (int i = 0; i < rows.Length; i++)
            {
                // One entry is added per row, so a name stored twice for the same intruder appears
                // twice.
                lsttmp.Add(rows[i][3]);
            }

            return lsttmp;
        }

        /// <summary>
        /// Sets FrameDetails (column 2) and Remove (column 0) of Enable row 0 to the same status;
        /// Add (column 1) keeps the value InitializeControls gave it.
        /// </summary>
        public void SetEnableControls(bool status)
        {
            dataSetMultiBlock.Tables[1].Rows[0][2] = status;
            dataSetMultiBlock.Tables[1].Rows[0][0] = status;
        }

        /// <summary>
        /// This method assigns the content of the DF 0 squitter to the multi block table.
        /// </summary>
        /// <param name="inumber">It corresponds to the intruder number.</param>
        /// <param name="typesquitter">It corresponds to the squitter type.</param>
        /// <param name="maskID">It corresponds to the mask id.</param>
        /// <param name="maskname">It corresponds to the mask name.</param>
        /// <param name="type">It corresponds to the type of squitter.</param>
        /// <param name="length">It corresponds to the length of the squitter.</param>
        /// <param name="dtfields">It corresponds to the decoded data.</param>
        /// <param name="drow">It corresponds to the squitter pattern.</param>
        public void CreateDF0(short inumber, eIType typesquitter, short maskID, string maskname, short type, short length, DataTable dtfields, object[] drow)
        {
            // These locals are declared outside the loop, so a field row whose text matches none
            // of the listed phrases reuses the value set for an earlier row, or 0 on first use.
            byte byfieldvalue = 0;
            byte byrafieldvalue = 0;
            uint automaticval = 0;
            byte BDSValue = 0;
            int posfield = 0;

            // The pattern row has two layouts. Dynamic rows hold each value two positions later
            // than Static rows: 3 and 5 here, then 4 and 6, 24 and 26, 25 and 27, 32 and 34, 6 and
            // 8 below. For any other eIType value, automaticval stays 0.
            switch (typesquitter)
            {
                case eIType.Static:
                    automaticval = Convert.ToUInt32(drow[3]);
                    break;
                case eIType.Dynamic:
                    automaticval = Convert.ToUInt32(drow[5]);
                    break;
            }

            // Each field row's column 4 selects which pattern value is formatted into its column
            // 2; rows whose selector is 1 or not listed are left as they were.
            for (int i = 0; i < dtfields.Rows.Count; i++)
            {
                // The subtraction result is cast to byte and wraps: a stored 62 gives 6, while a
                // stored 50 gives -6, which becomes 250 and falls to the default case.
                BDSValue = (byte)(Convert.ToInt16(dtfields.Rows[i][4]) - 56);

                switch (BDSValue)
                {
                    case 1:
                        continue;
                    case 6:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                // FieldFormat receives the numeric value plus columns 6 and 11 of
                                // the same field row, and its result replaces column 2.
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[4]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[6]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 7:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[24]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[26]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 9:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                // posfield keeps its previous value, or 0, when typesquitter is
                                // neither Static nor Dynamic.
                                posfield = 25;
                                break;
                            case eIType.Dynamic:
                                posfield = 27;
                                break;
                        }
                        // Each check is a case-insensitive substring test, and the checks run in
                        // order, so when several phrases match, the last one wins; text containing
                        // "Sensitivity Level 3" gives 3.
                        if (drow[posfield].ToString().ToUpper().Contains("No TCAS Sensitivity Level".ToUpper())) { byfieldvalue = 0; }
                        if (drow[posfield].ToString().ToUpper().Contains("Sensitivity Level 1".ToUpper())) { byfieldvalue = 1; }
                        if (drow[posfield].ToString().ToUpper().Contains("Sensitivity Level 2".ToUpper())) { byfieldvalue = 2; }
                        if (drow[posfield].ToString().ToUpper().Contains("Sensitivity Level 3".ToUpper())) { byfieldvalue = 3; }
                        if (drow[posfield].ToString().ToUpper().Contains("Sensitivity Level 4".ToUpper())) { byfieldvalue = 4; }
                        if (drow[posfield].ToString().ToUpper().Contains("Sensitivity Level 5".ToUpper())) { byfieldvalue = 5; }
                        if (drow[posfield].ToString().ToUpper().Contains("Sensitivity Level 6".ToUpper())) { byfieldvalue = 6; }
                        if (drow[posfield].ToString().ToUpper().Contains("Sensitivity Level 7".ToUpper())) { byfieldvalue = 7; }

                        // The level goes through a string and back to double before it is
                        // formatted.
                        dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(byfieldvalue.ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                        continue;
                    case 14:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                posfield = 32;
                                break;
                            case eIType.Dynamic:
                                posfield = 34;
                                break;
                        }
                        // The same ordered substring test maps sixteen phrases to 0 through 15;
                        // "300 < Airspeed <= 600" gives 12. Phrases ending in a parenthesis must
                        // match it too, so "Not Assigned(RI=15)" does not also hit the RI=1
                        // phrase.
                        if (drow[posfield].ToString().ToUpper().Contains("Non on-board TCAS".ToUpper())) { byrafieldvalue = 0; }
                        if (drow[posfield].ToString().ToUpper().Contains("Not Assigned(RI=1)".ToUpper())) { byrafieldvalue = 1; }
                        if (drow[posfield].ToString().ToUpper().Contains("No Resolution".ToUpper())) { byrafieldvalue = 2; }
                        if (drow[posfield].ToString().ToUpper().Contains("Vertical only Resolution".ToUpper())) { byrafieldvalue = 3; }
                        if (drow[posfield].ToString().ToUpper().Contains("Vertical and Horizontal".ToUpper())) { byrafieldvalue = 4; }
                        if (drow[posfield].ToString().ToUpper().Contains("Not Assigned(RI=5)".ToUpper())) { byrafieldvalue = 5; }
                        if (drow[posfield].ToString().ToUpper().Contains("Not Assigned(RI=6)".ToUpper())) { byrafieldvalue = 6; }
                        if (drow[posfield].ToString().ToUpper().Contains("Not Assigned(RI=7)".ToUpper())) { byrafieldvalue = 7; }
                        if (drow[posfield].ToString().ToUpper().Contains("No Airspeed".ToUpper())) { byrafieldvalue = 8; }
                        if (drow[posfield].ToString().ToUpper().Contains("Airspeed <= 75".ToUpper())) { byrafieldvalue = 9; }
                        if (drow[posfield].ToString().ToUpper().Contains("75 < Airspeed <= 150".ToUpper())) { byrafieldvalue = 10; }
                        if (drow[posfield].ToString().ToUpper().Contains("150 < Airspeed <= 300".ToUpper())) { byrafieldvalue = 11; }
                        if (drow[posfield].ToString().ToUpper().Contains("300 < Airspeed <= 600".ToUpper())) { byrafieldvalue = 12; }
                        if (drow[posfield].ToString().ToUpper().Contains("600 < Airspeed <= 1200".ToUpper())) { byrafieldvalue = 13; }
                        if (drow[posfield].ToString().ToUpper().Contains("1200 < Airspeed".ToUpper())) { byrafieldvalue = 14; }
                        if (drow[posfield].ToString().ToUpper().Contains("Not Assigned(RI=15)".ToUpper())) { byrafieldvalue = 15; }

                        dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(byrafieldvalue.ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                        continue;
                    case 20:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                // This value goes through ToString before conversion, unlike the
                                // values used for selectors 6 and 7.
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[6].ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[8].ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    default:
                        continue;
                }
            }

            // The updated fields are handed to the container before the frame for maskID is
            // requested; items 0 and 1 of the returned list become Pattern and Frame.
            myContainer.UpdateDecodedFields(dtfields);
            ArrayList encp = myContainer.GetEncodingFrame(maskID);
            // The new row leaves RowID and RNumber at their default of 0. automaticval is passed
            // as a string and converted by the uint MSAddress column.
            DataRow drow2 = dataSetMultiBlock.Tables[2].NewRow();
            drow2[0] = inumber;
            drow2[1] = encp[0];
            drow2[2] = encp[1];
            drow2[3] = maskname;
            drow2[4] = type;
            drow2[5] = length;
            drow2[7] = maskID;
            drow2[9] = automaticval.ToString();

            // Each call appends a new row, so calling twice for the same intruder and mask leaves
            // two rows, and GetFrameSquitter reads only the first of them.
            dataSetMultiBlock.Tables[2].Rows.Add(drow2);
        }

        /// <summary>
        /// This method assigns the content of the DF 4 squitter to the multi block table.
        /// </summary>
        /// <param name="inumber">It corresponds to the intruder number.</param>
        /// <param name="typesquitter">It corresponds to the squitter type.</param>
        /// <param name="maskID">It corresponds to the mask id.</param>
        /// <param name="maskname">It corresponds to the mask name.</param>
        /// <param name="type">It corresponds to the type of squitter.</param>
        /// <param name="length">It corresponds to the length of the squitter.</param>
        /// <param name="dtfields">It corresponds to the decoded data.</param>
        /// <param name="drow">It corresponds to the squitter pattern.</param>
        public void CreateDF4(short inumber, eIType typesquitter, short maskID, string maskname, short type, short length, DataTable dtfields, object[] drow)
        {
            // Follows CreateDF0 with other pattern positions: selectors 6, 9 and 14 read positions
            // 44/46, 43/45 and 42/44 for Static/Dynamic, so Static selector 6 and Dynamic selector
            // 14 both read position 44.
            byte bydata = 0;
            uint automaticval = 0;

            // automaticval comes from position 3 or 5, as in CreateDF0.
            switch (typesquitter)
            {
                case eIType.Static:
                    automaticval = Convert.ToUInt32(drow[3]);
                    break;
                case eIType.Dynamic:
                    automaticval = Convert.ToUInt32(drow[5]);
                    break;
            }

            for (int i = 0; i < dtfields.Rows.Count; i++)
            {
                // Same selector arithmetic as CreateDF0: column 4 minus 56, wrapped to a byte.
                bydata = (byte)(Convert.ToInt16(dtfields.Rows[i][4]) - 56);

                switch (bydata)
                {
                    case 1:
                        continue;
                    case 6:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[46]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 9:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[43]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[45]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 14:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[42]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 20:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                // Selector 20 reads position 6 or 8, as in CreateDF0.
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[6].ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[8].ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    default:
                        continue;
                }
            }

            // Same ending as CreateDF0: the fields go to the container, then a Squitters row is
            // built from the frame it returns.
            myContainer.UpdateDecodedFields(dtfields);
            ArrayList encp = myContainer.GetEncodingFrame(maskID);
            DataRow drow2 = dataSetMultiBlock.Tables[2].NewRow();
            drow2[0] = inumber;
            drow2[1] = encp[0];
            drow2[2] = encp[1];
            drow2[3] = maskname;
            drow2[4] = type;
            drow2[5] = length;
            drow2[7] = maskID;
            drow2[9] = automaticval.ToString();

            dataSetMultiBlock.Tables[2].Rows.Add(drow2);
        }

        /// <summary>
        /// This method assigns the content of the DF 5 squitter to the multi block table.
        /// </summary>
        /// <param name="inumber">It corresponds to the intruder number.</param>
        /// <param name="typesquitter">It corresponds to the squitter type.</param>
        /// <param name="maskID">It corresponds to the mask id.</param>
        /// <param name="maskname">It corresponds to the mask name.</param>
        /// <param name="type">It corresponds to the type of squitter.</param>
        /// <param name="length">It corresponds to the length of the squitter.</param>
        /// <param name="dtfields">It corresponds to the decoded data.</param>
        /// <param name="drow">It corresponds to the squitter pattern.</param>
        public void CreateDF5(short inumber, eIType typesquitter, short maskID, string maskname, short type, short length, DataTable dtfields, object[] drow)
        {
            byte bydata = 0;
            // The packed value is built from five pattern values when selector 20 is met; each
            // step first clears its target bits.
            ushort pin13Bits = 0;
            uint automaticval = 0;

            // automaticval comes from position 3 or 5, as in the other CreateDF methods.
            switch (typesquitter)
            {
                case eIType.Static:
                    automaticval = Convert.ToUInt32(drow[3]);
                    break;
                case eIType.Dynamic:
                    automaticval = Convert.ToUInt32(drow[5]);
                    break;
            }

            for (int i = 0; i < dtfields.Rows.Count; i++)
            {
                // Selector arithmetic matches CreateDF0: column 4 minus 56, wrapped to a byte.
                bydata = (byte)(Convert.ToInt16(dtfields.Rows[i][4]) - 56);

                switch (bydata)
                {
                    case 1:
                        continue;
                    case 6:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[46]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 9:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[43]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[45]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 14:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[42]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 20:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                // Three-bit groups are placed from the top down: the first value
                                // goes to bits 9-11, then 6-8, 3-5 and 0-2. Since & binds tighter
                                // than |, each line is (old & mask) | new. With values 1, 2, 3 and
                                // 4, the result is 0x200 | 0x80 | 0x18 | 0x4 = 0x29C (668). The
                                // new value is ORed unmasked, so one above 7 spills into higher
                                // bits.
                                pin13Bits = (ushort)(pin13Bits & 0xF1FF | (Convert.ToUInt16(drow[19].ToString()) << 9));
                                pin13Bits = (ushort)(pin13Bits & 0xFE3F | (Convert.ToUInt16(drow[20].ToString()) << 6));
                                pin13Bits = (ushort)(pin13Bits & 0xFFC7 | (Convert.ToUInt16(drow[21].ToString()) << 3));
                                pin13Bits = (ushort)(pin13Bits & 0xFFF8 | Convert.ToUInt16(drow[22].ToString()));
                                // The mask 0x0FFF clears bits 12-15, then the fifth value is
                                // shifted to bit 15; with 1, the example becomes 0x829C. Only bit
                                // 0 of that value survives the cast to ushort, so 2 gives 0 there.
                                pin13Bits = (ushort)(pin13Bits & 0x0FFF | (Convert.ToUInt16(drow[23]) << 15));
                                break;
                            case eIType.Dynamic:
                                // Dynamic rows supply the same five values from positions 21 to
                                // 25.
                                pin13Bits = (ushort)(pin13Bits & 0xF1FF | (Convert.ToUInt16(drow[21].ToString()) << 9));
                                pin13Bits = (ushort)(pin13Bits & 0xFE3F | (Convert.ToUInt16(drow[22].ToString()) << 6));
                                pin13Bits = (ushort)(pin13Bits & 0xFFC7 | (Convert.ToUInt16(drow[23].ToString()) << 3));
                                pin13Bits = (ushort)(pin13Bits & 0xFFF8 | Convert.ToUInt16(drow[24].ToString()));
                                pin13Bits = (ushort)(pin13Bits & 0x0FFF | (Convert.ToUInt16(drow[25]) << 15));
                                break;
                        }
                        // The packed value is passed as ushort directly, not converted through a
                        // string.
                        dtfields.Rows[i][2] = myTools.FieldFormat(pin13Bits, dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                        continue;
                    default:
                        continue;
                }
            }

            myContainer.UpdateDecodedFields(dtfields);
            ArrayList encp = myContainer.GetEncodingFrame(maskID);
            DataRow drow2 = dataSetMultiBlock.Tables[2].NewRow();
            drow2[0] = inumber;
            drow2[1] = encp[0];
            drow2[2] = encp[1];
            drow2[3] = maskname;
            drow2[4] = type;
            drow2[5] = length;
            drow2[7] = maskID;
            drow2[9] = automaticval.ToString();

            dataSetMultiBlock.Tables[2].Rows.Add(drow2);
        }

        /// <summary>
        /// This method assigns the content of the DF 11 squitter to the multi block table.
        /// </summary>
        /// <param name="inumber">It corresponds to the intruder number.</param>
        /// <param name="typesquitter">It corresponds to the squitter type.</param>
        /// <param name="maskID">It corresponds to the mask id.</param>
        /// <param name="maskname">It corresponds to the mask name.</param>
        /// <param name="type">It corresponds to the type of squitter.</param>
        /// <param name="length">It corresponds to the length of the squitter.</param>
        /// <param name="dtfields">It corresponds to the decoded data.</param>
        /// <param name="drow">It corresponds to the squitter pattern.</param>
        public void CreateDF11(short inumber, eIType typesquitter, short maskID, string maskname, short type, short length, DataTable dtfields, object[] drow)
        {
            // Only selectors 6 and 9 write values here; every other selector leaves its field row
            // unchanged.
            byte bydata = 0;
            uint automaticval = 0;

            // automaticval comes from position 3 or 5, as in the other CreateDF methods.
            switch (typesquitter)
            {
                case eIType.Static:
                    automaticval = Convert.ToUInt32(drow[3]);
                    break;
                case eIType.Dynamic:
                    automaticval = Convert.ToUInt32(drow[5]);
                    break;
            }

            for (int i = 0; i < dtfields.Rows.Count; i++)
            {
                // Selector arithmetic matches CreateDF0: column 4 minus 56, wrapped to a byte.
                bydata = (byte)(Convert.ToInt16(dtfields.Rows[i][4]) - 56);

                switch (bydata)
                {
                    case 1:
                        continue;
                    case 6:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                // Selector 6 reads position 31 for Static rows and 33 for Dynamic
                                // rows.
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[31]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[33]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 9:
                        // Selector 9 formats automaticval, the value chosen before the loop, for
                        // both pattern layouts.
                        dtfields.Rows[i][2] = myTools.FieldFormat(automaticval, dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                        continue;
                    default:
                        continue;
                }
            }

            // The fields go to the container before the frame is requested, and the new row is
            // filled as in CreateDF0.
            myContainer.UpdateDecodedFields(dtfields);
            ArrayList encp = myContainer.GetEncodingFrame(maskID);
            DataRow drow2 = dataSetMultiBlock.Tables[2].NewRow();
            drow2[0] = inumber;
            drow2[1] = encp[0];
            drow2[2] = encp[1];
            drow2[3] = maskname;
            drow2[4] = type;
            drow2[5] = length;
            drow2[7] = maskID;
            drow2[9] = automaticval.ToString();

            dataSetMultiBlock.Tables[2].Rows.Add(drow2);
        }

        /// <summary>
        /// This method assigns the content of the DF 20 squitter to the multi block table.
        /// </summary>
        /// <param name="inumber">It corresponds to the intruder number.</param>
        /// <param name="typesquitter">It corresponds to the squitter type.</param>
        /// <param name="maskID">It corresponds to the mask id.</param>
        /// <param name="maskname">It corresponds to the mask name.</param>
        /// <param name="type">It corresponds to the type of squitter.</param>
        /// <param name="length">It corresponds to the length of the squitter.</param>
        /// <param name="dtfields">It corresponds to the decoded data.</param>
        /// <param name="drow">It corresponds to the squitter pattern.</param>
        /// <param name="bds">It corresponds to the binary data structure.</param>
        public void CreateDF20(short inumber, eIType typesquitter, short maskID, string maskname, short type, short length, DataTable dtfields, object[] drow, object[] bds)
        {
            // Fields are filled with the same positions as CreateDF4, but the appended row takes
            // its name, type, length and mask id from the container's lookup of a derived mask
            // name, not from the parameters.
            uint automaticval = 0;

            string temp;
            string insertval;
            string maskInvalid;

            switch (typesquitter)
            {
                case eIType.Static:
                    automaticval = Convert.ToUInt32(drow[3]);
                    break;
                case eIType.Dynamic:
                    automaticval = Convert.ToUInt32(drow[5]);
                    break;
            }

            for (int i = 0; i < dtfields.Rows.Count; i++)
            {
                // Here the selector is compared as stored, with no 56 subtracted, so a stored 6
                // selects case 6.
                switch (Convert.ToInt16(dtfields.Rows[i][4]))
                {
                    case 1:
                        continue;
                    case 6:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[46]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 9:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[43]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[45]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 14:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[42]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 20:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[6].ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[8].ToString()), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    default:
                        continue;
                }
            }

            // Item 1 of the returned frame supplies every bit outside the section spliced in
            // below.
            myContainer.UpdateDecodedFields(dtfields);
            ArrayList encp = myContainer.GetEncodingFrame(maskID);

            // The lookup name joins a fixed prefix with bds[1].
            maskInvalid = "Comm-B; Altitude Request; " + bds[1];

            DataTable dt = myContainer.GetSquitterByMaskName(maskInvalid);

            // When the container knows no such mask, nothing is appended and Squitters is left
            // unchanged.
            if (dt.Rows.Count > 0)
            {
                DataRow drow2 = dataSetMultiBlock.Tables[2].NewRow();

                drow2[0] = inumber;

                // bds[4] is expanded to a binary string of length bits, and the 56 bits at
                // positions 32 to 87 are taken from it; length must be at least 88 for both
                // Substring and Remove.
                temp = myTools.GetBinFormat(bds[4].ToString(), length);

                insertval = temp.Substring(32, 56);

                temp = myTools.GetBinFormat(encp[1].ToString(), length);

                // The same 56 positions of the encoded frame are replaced, so bits 0-31 and those
                // from 88 onward keep the encoded values; for length 112 that is 32 + 56 + 24
                // bits.
                temp = temp.Remove(32, 56).Insert(32, insertval);

                // Pattern gets the spliced bits as bytes and Frame gets the same bits in hex, so
                // both columns describe one frame.
                drow2[1] = myTools.GetBytes(temp);
                drow2[2] = myTools.GetHexFormat(temp);
                drow2[3] = maskInvalid;
                // Column 5 of the lookup row goes to Type, column 4 to Length and column 0 to
                // MaskID; the values are passed as strings and converted by the short columns.
                drow2[4] = dt.Rows[0][5].ToString();
                drow2[5] = dt.Rows[0][4].ToString();
                drow2[7] = dt.Rows[0][0].ToString();
                drow2[9] = automaticval.ToString();
                // RNumber comes from bds[2], which is what GetCollectionMaskName sorts these rows
                // by.
                drow2[8] = bds[2];

                dataSetMultiBlock.Tables[2].Rows.Add(drow2);
            }
        }

        /// <summary>
        /// This method assigns the content of the DF 21 squitter to the multi block table.
        /// </summary>
        /// <param name="inumber">It corresponds to the intruder number.</param>
        /// <param name="typesquitter">It corresponds to the squitter type.</param>
        /// <param name="maskID">It corresponds to the mask id.</param>
        /// <param name="maskname">It corresponds to the mask name.</param>
        /// <param name="type">It corresponds to the type of squitter.</param>
        /// <param name="length">It corresponds to the length of the squitter.</param>
        /// <param name="dtfields">It corresponds to the decoded data.</param>
        /// <param name="drow">It corresponds to the squitter pattern.</param>
        /// <param name="bds">It corresponds to the binary data structure.</param>
        public void CreateDF21(short inumber, eIType typesquitter, short maskID, string maskname, short type, short length, DataTable dtfields, object[] drow, object[] bds)
        {
            // The packed value is built exactly as in CreateDF5.
            ushort pin13Bits = 0;
            uint automaticval = 0;

            string temp;
            string insertval;
            string maskInvalid;

            // automaticval comes from position 3 or 5, as in the other CreateDF methods.
            switch (typesquitter)
            {
                case eIType.Static:
                    automaticval = Convert.ToUInt32(drow[3]);
                    break;
                case eIType.Dynamic:
                    automaticval = Convert.ToUInt32(drow[5]);
                    break;
            }

            for (int i = 0; i < dtfields.Rows.Count; i++)
            {
                // As in CreateDF20, the selector is compared as stored, with no 56 subtracted.
                switch (Convert.ToInt16(dtfields.Rows[i][4]))
                {
                    case 1:
                        continue;
                    case 6:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[46]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 9:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[43]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[45]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 14:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[42]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                            case eIType.Dynamic:
                                dtfields.Rows[i][2] = myTools.FieldFormat(Convert.ToDouble(drow[44]), dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                                break;
                        }
                        continue;
                    case 20:
                        switch (typesquitter)
                        {
                            case eIType.Static:
                                // Same three-bit packing as CreateDF5: slots 9-11, 6-8, 3-5 and
                                // 0-2, then bit 15; Dynamic rows read positions 21 to 25.
                                pin13Bits = (ushort)(pin13Bits & 0xF1FF | (Convert.ToUInt16(drow[19].ToString()) << 9));
                                pin13Bits = (ushort)(pin13Bits & 0xFE3F | (Convert.ToUInt16(drow[20].ToString()) << 6));
                                pin13Bits = (ushort)(pin13Bits & 0xFFC7 | (Convert.ToUInt16(drow[21].ToString()) << 3));
                                pin13Bits = (ushort)(pin13Bits & 0xFFF8 | Convert.ToUInt16(drow[22].ToString()));
                                pin13Bits = (ushort)(pin13Bits & 0x0FFF | (Convert.ToUInt16(drow[23]) << 15));
                                break;
                            case eIType.Dynamic:
                                pin13Bits = (ushort)(pin13Bits & 0xF1FF | (Convert.ToUInt16(drow[21].ToString()) << 9));
                                pin13Bits = (ushort)(pin13Bits & 0xFE3F | (Convert.ToUInt16(drow[22].ToString()) << 6));
                                pin13Bits = (ushort)(pin13Bits & 0xFFC7 | (Convert.ToUInt16(drow[23].ToString()) << 3));
                                pin13Bits = (ushort)(pin13Bits & 0xFFF8 | Convert.ToUInt16(drow[24].ToString()));
                                pin13Bits = (ushort)(pin13Bits & 0x0FFF | (Convert.ToUInt16(drow[25]) << 15));
                                break;
                        }
                        dtfields.Rows[i][2] = myTools.FieldFormat(pin13Bits, dtfields.Rows[i][6].ToString(), dtfields.Rows[i][11].ToString());
                        continue;
                    default:
                        continue;
                }
            }

            myContainer.UpdateDecodedFields(dtfields);
            ArrayList encp = myContainer.GetEncodingFrame(maskID);

            // The lookup name uses a different fixed prefix; the splice and row layout below match
            // CreateDF20.
            maskInvalid = "Comm-B; Identify Request; " + bds[1];

            DataTable dt = myContainer.GetSquitterByMaskName(maskInvalid);

            if (dt.Rows.Count > 0)
            {
                DataRow drow2 = dataSetMultiBlock.Tables[2].NewRow();

                drow2[0] = inumber;

                // Bits 32 to 87 of bds[4] replace the same bits of the encoded frame; length must
                // be at least 88.
                temp = myTools.GetBinFormat(bds[4].ToString(), length);

                insertval = temp.Substring(32, 56);

                temp = myTools.GetBinFormat(encp[1].ToString(), length);

                temp = temp.Remove(32, 56).Insert(32, insertval);

                drow2[1] = myTools.GetBytes(temp);
                drow2[2] = myTools.GetHexFormat(temp);
                drow2[3] = maskInvalid;
                drow2[4] = dt.Rows[0][5].ToString();
                drow2[5] = dt.Rows[0][4].ToString();
                drow2[7] = dt.Rows[0][0].ToString();
                drow2[9] = automaticval.ToString();
                // RNumber comes from bds[2], as in CreateDF20.
                drow2[8] = bds[2];

                dataSetMultiBlock.Tables[2].Rows.Add(drow2);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// This method updates the target mask squitters.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void cboMasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte size = 0;
            byte type = 0;
            // Receives the df output of GetFrameSquitter, which goes into hidden grid column 4.
            byte pin4Bits = 0;
            int maskid = 0;
            byte rnumber = 0;

            // Without a subscriber the handler neither pushes the binding nor updates the grid.
            if (EventMBMasksOnSelectedIndexChanged != null)
            {

                // The Tag is split on commas: "SMaskName,0,SMaskName" gives idx 0 and srp
                // "SMaskName". A Tag with fewer than three items throws IndexOutOfRangeException.
                string[] ap = this.cboMasks.Tag.ToString().Split(new char[] { ',' });
                int idx = Convert.ToInt16(ap[1]);
                string srp = ap[2];

                // The selection is pushed into Display only when it differs from SMaskName in
                // Display row 0, column 1. AcceptChanges then commits every pending change in the
                // whole DataSet, not just this column.
                if (idx >= 0 && srp.Length > 0 && this.cboMasks.SelectedItem != null && dataSetMultiBlock.Tables[0].Rows[0].ItemArray[1].ToString() != this.cboMasks.SelectedItem.ToString())
                {
                    this.cboMasks.DataBindings["SelectedItem"].WriteValue();
                    this.dataSetMultiBlock.AcceptChanges();
                }

                // Skipped while dgdBlock_RowEnter sets the combo from the entered row, so syncing
                // the controls does not rewrite that row.
                if (!changingRow && dgdBlock.CurrentRow != null && cboMasks.SelectedItem != null)
                {
                    // Cells 1 to 4 of the current row get the mask name, the hex frame, RNumber
                    // and the DF value; a mask with no stored row writes an empty frame and zeros.
                    dgdBlock[1, dgdBlock.CurrentRow.Index].Value = cboMasks.SelectedItem.ToString();
                    dgdBlock[2, dgdBlock.CurrentRow.Index].Value = GetFrameSquitter((int)numIntruder.Value, cboMasks.SelectedItem.ToString(), ownaddress, ref size, ref type, ref maskid, ref rnumber, ref pin4Bits);
                    dgdBlock[3, dgdBlock.CurrentRow.Index].Value = rnumber;
                    dgdBlock[4, dgdBlock.CurrentRow.Index].Value = pin4Bits;
                }

                // Raised after the grid update, so subscribers see the row already refreshed.
                EventMBMasksOnSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// This method changes the intruder for the transponders.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void numIntruder_ValueChanged(object sender, EventArgs e)
        {
            // The intruder cell is updated only when a subscriber exists.
            if (EventMBIntruderOnValueChanged != null)
            {
                if (!changingRow && dgdBlock.CurrentRow != null)
                {
                    // Writes the number as text to column 0; skipped during row changes, so
                    // setting numIntruder from cboIntruders does not overwrite the row being
                    // entered.
                    dgdBlock[0, dgdBlock.CurrentRow.Index].Value = numIntruder.Value.ToString();
                }

                EventMBIntruderOnValueChanged(sender, e);
            }
        }

        /// <summary>
        /// This event changes the intruders.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void cboIntruders_SelectedIndexChanged(object sender, EventArgs e)
        {
            decimal result = new decimal(0);

            if (EventMBIntrudersOnSelectedIndexChanged != null)
            {
                // Pushes the selection into Display.SINumber and commits all DataSet changes
                // before the value is parsed.
                cboIntruders.DataBindings["SelectedItem"].WriteValue();
                dataSetMultiBlock.AcceptChanges();

                // An item that does not parse as a decimal leaves numIntruder unchanged; a parsed
                // value outside 1 to 400 makes the NumericUpDown throw
                // ArgumentOutOfRangeException.
                if (cboIntruders.SelectedItem != null && decimal.TryParse(cboIntruders.SelectedItem.ToString(), out result))
                {
                    // Setting the value raises numIntruder_ValueChanged, which writes the grid
                    // unless changingRow is set.
                    numIntruder.Value = result;
                }

                EventMBIntrudersOnSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// This event remove a target squitter from the target list.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            // Runs on any change of the button text, which the binding to Display.Remove causes
            // whenever that column's value changes.
            if (EventMBRemoveOnTextChanged != null)
            {
                EventMBRemoveOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// This event adds a target squitter to the target list.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            // Runs on any change of the button text, which the binding to Display.Add causes
            // whenever that column's value changes.
            if (EventMBAddOnTextChanged != null)
            {
                EventMBAddOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// This event updated the combo "cbo multi block masks" when 
        /// an cell in the table is selected.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void dgdBlock_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only forwards the click to subscribers; this control changes no state itself here.
            if (EventBlockGridOnCellClick != null)
            {
                EventBlockGridOnCellClick(sender, e);
            }
        }

        /// <summary>
        /// This event opens a new form when the user double click
        /// on the cell.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void dgdBlock_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only forwards the double click to subscribers; this control changes no state itself
            // here.
            if (EventBlockGridOnCellDoubleClick != null)
            {
                EventBlockGridOnCellDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// This event changes the intruder and the mask when the user scroll the 
        /// rows in the multi blocks table.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void dgdBlock_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Without a subscriber, the controls are not synced to the entered row.
            if (EventBlockGridOnRowEnter != null)
            {
                // Set around the two selections so the intruder, spinner and mask handlers they
                // trigger skip writing into the grid row being entered.
                changingRow = true;
                // Setting the intruder item can run cboIntruders_SelectedIndexChanged and, through
                // it, numIntruder_ValueChanged; the cell must hold a value or ToString throws.
                cboIntruders.SelectedItem = dgdBlock[0, e.RowIndex].Value.ToString();

                // The mask is set only when the list has items, so an empty mask list leaves
                // cboMasks untouched.
                if (cboMasks.Items.Count > 0)
                {
                    cboMasks.SelectedItem = dgdBlock[1, e.RowIndex].Value.ToString();
                }

                // Cleared before the event is raised, so changes made by subscribers update the
                // grid normally.
                changingRow = false;

                EventBlockGridOnRowEnter(sender, e);
            }
        }

        /// <summary>
        /// This event capture when a user presses a key.
        /// </summary>
        /// <param name="sender">It correspond to the sender object.</param>
        /// <param name="e">It corresponds to the event.</param>
        private void dgdBlock_KeyDown(object sender, KeyEventArgs e)
        {
            if (EventBlockGridOnKeyDown != null)
            {
                // Alt+F is held back from subscribers; every other key is forwarded.
                if (!(e.Alt && e.KeyCode == Keys.F))
                {
                    EventBlockGridOnKeyDown(sender, e);
                }
            }
        }

        #endregion

        #region Public Attributes

        /// <summary>
        /// True only inside dgdBlock_RowEnter in this control; it is public, so outside code can
        /// also suppress the grid write-backs.
        /// </summary>
        public bool changingRow = false;

        #endregion

        #region Private Attributes

        /// <summary>
        /// Supplies field updates, encoded frames and mask lookups for the CreateDF methods; set
        /// once in the constructor.
        /// </summary>
        TPGEContainer myContainer;
        /// <summary>
        /// Own address from InitializeControls, passed to GetFrameSquitter by the mask handler; 0
        /// until then.
        /// </summary>
        private uint ownaddress = 0;

        #endregion Private Attributes
    }//End of class
}
