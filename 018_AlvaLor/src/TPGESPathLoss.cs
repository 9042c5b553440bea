/*
 * Shows eight path-loss values, T1 to T4 and B1 to B4, as numeric edit boxes. Each box is bound to
 * one column of a single-table DataSet, so the boxes and the table's first row mirror each other.
 * A caller fills that row through InitializeControls. After that, an edit in any box is passed on
 * through one public event, tagged with the column it belongs to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    public class TPGESPathLoss : UserControl
    {
        private IContainer components;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLossB4;
        private GroupBox grpPathLoss;
        private Label lblLossB4;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLossB3;
        private Label lblLossB3;
        public NumericEdit numLossB2;
        private Label lblLossB2;
        public NumericEdit numLossB1;
        private Label lblLossB1;
        public NumericEdit numLossT4;
        private Label lblLossT4;
        public NumericEdit numLossT3;
        private Label lblLossT3;
        public NumericEdit numLossT2;
        private Label lblLossT2;
        public NumericEdit numLossT1;
        private Label lblLossT1;
        /// <summary>
        /// Public so callers can read the loaded or edited values; its "Display" table's first row
        /// backs every box.
        /// </summary>
        public DataSet datasetSPathLoss;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private Label lblLossB4db;
        private Label lblLossB3db;
        private Label lblLossB2db;
        private Label lblLossB1db;
        private Label lblLossT4db;
        private Label lblLossT3db;
        private Label lblLossT2db;
        private Label lblLossT1db;
        private Button cmdPath;
        
        /// <summary>
        /// Disposes the designer component container when disposing from code, then lets the base
        /// control release its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region SPathLoss ConfigStates
        /// <summary>
        /// Builds the layout, the "Display" table with columns in the order T1 to T4 then B1 to B4,
        /// and the bindings. Every box allows 0 to 10 with no decimals and coerces values outside
        /// that range, so typing 15 leaves 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPathLoss = new System.Windows.Forms.GroupBox();
            this.lblLossB4db = new System.Windows.Forms.Label();
            this.lblLossB3db = new System.Windows.Forms.Label();
            this.lblLossB2db = new System.Windows.Forms.Label();
            this.lblLossB1db = new System.Windows.Forms.Label();
            this.lblLossT4db = new System.Windows.Forms.Label();
            this.lblLossT3db = new System.Windows.Forms.Label();
            this.lblLossT2db = new System.Windows.Forms.Label();
            this.lblLossT1db = new System.Windows.Forms.Label();
            this.numLossB4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.datasetSPathLoss = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.lblLossB4 = new System.Windows.Forms.Label();
            this.numLossB3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLossB3 = new System.Windows.Forms.Label();
            this.numLossB2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLossB2 = new System.Windows.Forms.Label();
            this.numLossB1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLossB1 = new System.Windows.Forms.Label();
            this.numLossT4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLossT4 = new System.Windows.Forms.Label();
            this.numLossT3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLossT3 = new System.Windows.Forms.Label();
            this.numLossT2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLossT2 = new System.Windows.Forms.Label();
            this.numLossT1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLossT1 = new System.Windows.Forms.Label();
            this.cmdPath = new System.Windows.Forms.Button();
            this.grpPathLoss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetSPathLoss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPathLoss
            // 
            this.grpPathLoss.Controls.Add(this.lblLossB4db);
            this.grpPathLoss.Controls.Add(this.lblLossB3db);
            this.grpPathLoss.Controls.Add(this.lblLossB2db);
            this.grpPathLoss.Controls.Add(this.lblLossB1db);
            this.grpPathLoss.Controls.Add(this.lblLossT4db);
            this.grpPathLoss.Controls.Add(this.lblLossT3db);
            this.grpPathLoss.Controls.Add(this.lblLossT2db);
            this.grpPathLoss.Controls.Add(this.lblLossT1db);
            this.grpPathLoss.Controls.Add(this.numLossB4);
            this.grpPathLoss.Controls.Add(this.lblLossB4);
            this.grpPathLoss.Controls.Add(this.numLossB3);
            this.grpPathLoss.Controls.Add(this.lblLossB3);
            this.grpPathLoss.Controls.Add(this.numLossB2);
            this.grpPathLoss.Controls.Add(this.lblLossB2);
            this.grpPathLoss.Controls.Add(this.numLossB1);
            this.grpPathLoss.Controls.Add(this.lblLossB1);
            this.grpPathLoss.Controls.Add(this.numLossT4);
            this.grpPathLoss.Controls.Add(this.lblLossT4);
            this.grpPathLoss.Controls.Add(this.numLossT3);
            this.grpPathLoss.Controls.Add(this.lblLossT3);
            this.grpPathLoss.Controls.Add(this.numLossT2);
            this.grpPathLoss.Controls.Add(this.lblLossT2);
            this.grpPathLoss.Controls.Add(this.numLossT1);
            this.grpPathLoss.Controls.Add(this.lblLossT1);
            this.grpPathLoss.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpPathLoss.Location = new System.Drawing.Point(182, 63);
            this.grpPathLoss.Name = "grpPathLoss";
            this.grpPathLoss.Size = new System.Drawing.Size(234, 328);
            this.grpPathLoss.TabIndex = 1;
            this.grpPathLoss.TabStop = false;
            this.grpPathLoss.Text = "Path Loss";
            // 
            // lblLossB4db
            // 
            this.lblLossB4db.AutoSize = true;
            this.lblLossB4db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB4db.Location = new System.Drawing.Point(184, 294);
            this.lblLossB4db.Name = "lblLossB4db";
            this.lblLossB4db.Size = new System.Drawing.Size(21, 14);
            this.lblLossB4db.TabIndex = 41;
            this.lblLossB4db.Text = "db";
            // 
            // lblLossB3db
            // 
            this.lblLossB3db.AutoSize = true;
            this.lblLossB3db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB3db.Location = new System.Drawing.Point(184, 257);
            this.lblLossB3db.Name = "lblLossB3db";
            this.lblLossB3db.Size = new System.Drawing.Size(21, 14);
            this.lblLossB3db.TabIndex = 40;
            this.lblLossB3db.Text = "db";
            // 
            // lblLossB2db
            // 
            this.lblLossB2db.AutoSize = true;
            this.lblLossB2db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB2db.Location = new System.Drawing.Point(184, 220);
            this.lblLossB2db.Name = "lblLossB2db";
            this.lblLossB2db.Size = new System.Drawing.Size(21, 14);
            this.lblLossB2db.TabIndex = 39;
            this.lblLossB2db.Text = "db";
            // 
            // lblLossB1db
            // 
            this.lblLossB1db.AutoSize = true;
            this.lblLossB1db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB1db.Location = new System.Drawing.Point(184, 183);
            this.lblLossB1db.Name = "lblLossB1db";
            this.lblLossB1db.Size = new System.Drawing.Size(21, 14);
            this.lblLossB1db.TabIndex = 38;
            this.lblLossB1db.Text = "db";
            // 
            // lblLossT4db
            // 
            this.lblLossT4db.AutoSize = true;
            this.lblLossT4db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT4db.Location = new System.Drawing.Point(184, 146);
            this.lblLossT4db.Name = "lblLossT4db";
            this.lblLossT4db.Size = new System.Drawing.Size(21, 14);
            this.lblLossT4db.TabIndex = 37;
            this.lblLossT4db.Text = "db";
            // 
            // lblLossT3db
            // 
            this.lblLossT3db.AutoSize = true;
            this.lblLossT3db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT3db.Location = new System.Drawing.Point(184, 109);
            this.lblLossT3db.Name = "lblLossT3db";
            this.lblLossT3db.Size = new System.Drawing.Size(21, 14);
            this.lblLossT3db.TabIndex = 36;
            this.lblLossT3db.Text = "db";
            // 
            // lblLossT2db
            // 
            this.lblLossT2db.AutoSize = true;
            this.lblLossT2db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT2db.Location = new System.Drawing.Point(184, 72);
            this.lblLossT2db.Name = "lblLossT2db";
            this.lblLossT2db.Size = new System.Drawing.Size(21, 14);
            this.lblLossT2db.TabIndex = 35;
            this.lblLossT2db.Text = "db";
            // 
            // lblLossT1db
            // 
            this.lblLossT1db.AutoSize = true;
            this.lblLossT1db.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT1db.Location = new System.Drawing.Point(184, 35);
            this.lblLossT1db.Name = "lblLossT1db";
            this.lblLossT1db.Size = new System.Drawing.Size(21, 14);
            this.lblLossT1db.TabIndex = 34;
            this.lblLossT1db.Text = "db";
            // 
            // numLossB4
            // 
            this.numLossB4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossB4", true));
            this.numLossB4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossB4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossB4.Location = new System.Drawing.Point(75, 290);
            this.numLossB4.Name = "numLossB4";
            this.numLossB4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossB4.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossB4.Size = new System.Drawing.Size(104, 21);
            this.numLossB4.TabIndex = 7;
            this.numLossB4.Tag = "0,0,LossB4";
            this.numLossB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossB4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossB4_AfterChangeValue);
            // 
            // datasetSPathLoss
            // 
            this.datasetSPathLoss.DataSetName = "EVMENIAChamberMode";
            this.datasetSPathLoss.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Path Loss T1 (db)";
            this.dataColumn1.ColumnName = "LossT1";
            this.dataColumn1.DataType = typeof(short);
            this.dataColumn1.DefaultValue = ((short)(0));
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Path Loss T2 (db)";
            this.dataColumn2.ColumnName = "LossT2";
            this.dataColumn2.DataType = typeof(short);
            this.dataColumn2.DefaultValue = ((short)(0));
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Path Loss T3 (db)";
            this.dataColumn3.ColumnName = "LossT3";
            this.dataColumn3.DataType = typeof(short);
            this.dataColumn3.DefaultValue = ((short)(0));
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Path Loss T4 (db)";
            this.dataColumn4.ColumnName = "LossT4";
            this.dataColumn4.DataType = typeof(short);
            this.dataColumn4.DefaultValue = ((short)(0));
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Path Loss B1 (db)";
            this.dataColumn5.ColumnName = "LossB1";
            this.dataColumn5.DataType = typeof(short);
            this.dataColumn5.DefaultValue = ((short)(0));
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Path Loss B2 (db)";
            this.dataColumn6.ColumnName = "LossB2";
            this.dataColumn6.DataType = typeof(double);
            this.dataColumn6.DefaultValue = 0D;
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Path Loss B3 (db)";
            this.dataColumn7.ColumnName = "LossB3";
            this.dataColumn7.DataType = typeof(short);
            this.dataColumn7.DefaultValue = ((short)(0));
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Path Loss B4 (db)";
            this.dataColumn8.ColumnName = "LossB4";
            this.dataColumn8.DataType = typeof(short);
            this.dataColumn8.DefaultValue = ((short)(0));
            // 
            // lblLossB4
            // 
            this.lblLossB4.AutoSize = true;
            this.lblLossB4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB4.Location = new System.Drawing.Point(39, 294);
            this.lblLossB4.Name = "lblLossB4";
            this.lblLossB4.Size = new System.Drawing.Size(29, 14);
            this.lblLossB4.TabIndex = 33;
            this.lblLossB4.Text = "B4 :";
            // 
            // numLossB3
            // 
            this.numLossB3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossB3", true));
            this.numLossB3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossB3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossB3.Location = new System.Drawing.Point(75, 253);
            this.numLossB3.Name = "numLossB3";
            this.numLossB3.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossB3.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossB3.Size = new System.Drawing.Size(104, 21);
            this.numLossB3.TabIndex = 6;
            this.numLossB3.Tag = "0,0,LossB3";
            this.numLossB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossB3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossB3_AfterChangeValue);
            // 
            // lblLossB3
            // 
            this.lblLossB3.AutoSize = true;
            this.lblLossB3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB3.Location = new System.Drawing.Point(39, 257);
            this.lblLossB3.Name = "lblLossB3";
            this.lblLossB3.Size = new System.Drawing.Size(29, 14);
            this.lblLossB3.TabIndex = 31;
            this.lblLossB3.Text = "B3 :";
            // 
            // numLossB2
            // 
            this.numLossB2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossB2", true));
            this.numLossB2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossB2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossB2.Location = new System.Drawing.Point(75, 216);
            this.numLossB2.Name = "numLossB2";
            this.numLossB2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossB2.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossB2.Size = new System.Drawing.Size(104, 21);
            this.numLossB2.TabIndex = 5;
            this.numLossB2.Tag = "0,0,LossB2";
            this.numLossB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossB2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossB2_AfterChangeValue);
            // 
            // lblLossB2
            // 
            this.lblLossB2.AutoSize = true;
            this.lblLossB2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB2.Location = new System.Drawing.Point(39, 220);
            this.lblLossB2.Name = "lblLossB2";
            this.lblLossB2.Size = new System.Drawing.Size(29, 14);
            this.lblLossB2.TabIndex = 29;
            this.lblLossB2.Text = "B2 :";
            // 
            // numLossB1
            // 
            this.numLossB1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossB1", true));
            this.numLossB1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossB1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossB1.Location = new System.Drawing.Point(75, 179);
            this.numLossB1.Name = "numLossB1";
            this.numLossB1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossB1.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossB1.Size = new System.Drawing.Size(104, 21);
            this.numLossB1.TabIndex = 4;
            this.numLossB1.Tag = "0,0,LossB1";
            this.numLossB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossB1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossB1_AfterChangeValue);
            // 
            // lblLossB1
            // 
            this.lblLossB1.AutoSize = true;
            this.lblLossB1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossB1.Location = new System.Drawing.Point(39, 183);
            this.lblLossB1.Name = "lblLossB1";
            this.lblLossB1.Size = new System.Drawing.Size(29, 14);
            this.lblLossB1.TabIndex = 27;
            this.lblLossB1.Text = "B1 :";
            // 
            // numLossT4
            // 
            this.numLossT4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossT4", true));
            this.numLossT4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossT4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossT4.Location = new System.Drawing.Point(75, 142);
            this.numLossT4.Name = "numLossT4";
            this.numLossT4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossT4.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossT4.Size = new System.Drawing.Size(104, 21);
            this.numLossT4.TabIndex = 3;
            this.numLossT4.Tag = "0,0,LossT4";
            this.numLossT4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossT4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossT4_AfterChangeValue);
            // 
            // lblLossT4
            // 
            this.lblLossT4.AutoSize = true;
            this.lblLossT4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT4.Location = new System.Drawing.Point(39, 146);
            this.lblLossT4.Name = "lblLossT4";
            this.lblLossT4.Size = new System.Drawing.Size(30, 14);
            this.lblLossT4.TabIndex = 25;
            this.lblLossT4.Text = "T4 :";
            // 
            // numLossT3
            // 
            this.numLossT3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossT3", true));
            this.numLossT3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossT3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossT3.Location = new System.Drawing.Point(75, 105);
            this.numLossT3.Name = "numLossT3";
            this.numLossT3.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossT3.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossT3.Size = new System.Drawing.Size(104, 21);
            this.numLossT3.TabIndex = 2;
            this.numLossT3.Tag = "0,0,LossT3";
            this.numLossT3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossT3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossT3_AfterChangeValue);
            // 
            // lblLossT3
            // 
            this.lblLossT3.AutoSize = true;
            this.lblLossT3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT3.Location = new System.Drawing.Point(39, 109);
            this.lblLossT3.Name = "lblLossT3";
            this.lblLossT3.Size = new System.Drawing.Size(30, 14);
            this.lblLossT3.TabIndex = 23;
            this.lblLossT3.Text = "T3 :";
            // 
            // numLossT2
            // 
            this.numLossT2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossT2", true));
            this.numLossT2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossT2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossT2.Location = new System.Drawing.Point(75, 68);
            this.numLossT2.Name = "numLossT2";
            this.numLossT2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossT2.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossT2.Size = new System.Drawing.Size(104, 21);
            this.numLossT2.TabIndex = 1;
            this.numLossT2.Tag = "0,0,LossT2";
            this.numLossT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossT2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossT2_AfterChangeValue);
            // 
            // lblLossT2
            // 
            this.lblLossT2.AutoSize = true;
            this.lblLossT2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT2.Location = new System.Drawing.Point(39, 72);
            this.lblLossT2.Name = "lblLossT2";
            this.lblLossT2.Size = new System.Drawing.Size(30, 14);
            this.lblLossT2.TabIndex = 21;
            this.lblLossT2.Text = "T2 :";
            // 
            // numLossT1
            // 
            this.numLossT1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetSPathLoss, "Display.LossT1", true));
            this.numLossT1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numLossT1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numLossT1.Location = new System.Drawing.Point(75, 31);
            this.numLossT1.Name = "numLossT1";
            this.numLossT1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numLossT1.Range = new NationalInstruments.UI.Range(0, 10);
            this.numLossT1.Size = new System.Drawing.Size(104, 21);
            this.numLossT1.TabIndex = 0;
            this.numLossT1.Tag = "0,0,LossT1";
            this.numLossT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numLossT1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLossT1_AfterChangeValue);
            // 
            // lblLossT1
            // 
            this.lblLossT1.AutoSize = true;
            this.lblLossT1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLossT1.Location = new System.Drawing.Point(39, 35);
            this.lblLossT1.Name = "lblLossT1";
            this.lblLossT1.Size = new System.Drawing.Size(30, 14);
            this.lblLossT1.TabIndex = 19;
            this.lblLossT1.Text = "T1 :";
            // 
            // cmdPath
            // 
            this.cmdPath.Location = new System.Drawing.Point(3, 772);
            this.cmdPath.Name = "cmdPath";
            this.cmdPath.Size = new System.Drawing.Size(75, 23);
            this.cmdPath.TabIndex = 0;
            this.cmdPath.Text = "Path";
            this.cmdPath.UseVisualStyleBackColor = true;
            // 
            // TPGESPathLoss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdPath);
            this.Controls.Add(this.grpPathLoss);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGESPathLoss";
            this.Size = new System.Drawing.Size(627, 798);
            this.grpPathLoss.ResumeLayout(false);
            this.grpPathLoss.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasetSPathLoss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLossT1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion       
        #region SPathLoss event handler
        /// <summary>
        /// Single outlet for every box's change, carrying the sender, the change arguments and the
        /// enum member naming the edited column.
        /// </summary>
        public event numSPathLoss_OnAfterChangeValue EventSPathLossOnAfterChangeValue;
        #endregion
        #region SPathLoss UserControl custom region
        public TPGESPathLoss()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Requires row 0 to already exist in the Display table and the list to hold at least eight
        /// entries. Indices 0 to 7 follow the column order. Each entry's text must parse as a
        /// 16-bit integer: "3" stores 3, "3.5" throws FormatException and "40000" throws
        /// OverflowException, leaving earlier columns already written.
        /// </summary>
        public void InitializeControls(System.Collections.ArrayList loss)
        {
            this.datasetSPathLoss.Tables[0].Rows[0][0] = Convert.ToInt16(loss[0].ToString());
            this.datasetSPathLoss.Tables[0].Rows[0][1] = Convert.ToInt16(loss[1].ToString());
            this.datasetSPathLoss.Tables[0].Rows[0][2] = Convert.ToInt16(loss[2].ToString());
            this.datasetSPathLoss.Tables[0].Rows[0][3] = Convert.ToInt16(loss[3].ToString());
            this.datasetSPathLoss.Tables[0].Rows[0][4] = Convert.ToInt16(loss[4].ToString());
            this.datasetSPathLoss.Tables[0].Rows[0][5] = Convert.ToInt16(loss[5].ToString());
            this.datasetSPathLoss.Tables[0].Rows[0][6] = Convert.ToInt16(loss[6].ToString());
            this.datasetSPathLoss.Tables[0].Rows[0][7] = Convert.ToInt16(loss[7].ToString());
            // Marks the loaded values as unchanged so they don't count as pending edits in the
            // DataSet.
            datasetSPathLoss.AcceptChanges();
        }

        /// <summary>
        /// Forwards a T1 change with its column tag so one subscriber can tell the boxes apart.
        /// </summary>
        private void numLossT1_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Skipping the call when nobody subscribed avoids a NullReferenceException from
            // invoking a null delegate.
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossT1);
        }

        private void numLossT2_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossT2);
        }

        private void numLossT3_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossT3);
        }

        private void numLossT4_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossT4);
        }

        private void numLossB1_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossB1);
        }

        private void numLossB2_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossB2);
        }

        private void numLossB3_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossB3);
        }

        /// <summary>
        /// Same forwarding as the other handlers, tagged with LossB4.
        /// </summary>
        private void numLossB4_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventSPathLossOnAfterChangeValue != null)
                EventSPathLossOnAfterChangeValue(sender, e, ePELRIZAPathLossDisplayTable.LossB4);
        }
        #endregion
    }
}
