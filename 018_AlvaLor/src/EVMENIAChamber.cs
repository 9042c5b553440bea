/*
 * A Windows Forms user control that shows eight path-loss editors, one for each 45-degree step,
 * and three power editors, each bound to a column of the single "Display" table in a DataSet.
 * InitializeControls writes the loss values into the first row of that table, and the data
 * bindings carry them into the editors. When any editor's value changes, the control raises one of
 * two public events, so a host form can react without subscribing to each editor itself.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace AlvaLor
{
	
	/// <summary>
	/// The signature matches the editors' AfterChangeValue handler, so the sender and arguments can
	/// be passed on unchanged.
	/// </summary>
	public delegate void numLoss_OnAfterChangeValue(object sender,NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
	public delegate void numFruitPower_OnAfterChangeValue(object sender,NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
	/// <summary>
	/// Summary description for ChamberControl.
	/// </summary>
	public class TPGEChamber : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Raised by numLoss_AfterChangeValue for a change in any of the eight path-loss editors.
		/// </summary>
		public event numLoss_OnAfterChangeValue EventLossOnAfterChangeValue;
		/// <summary>
		/// Raised by numFruitPower_AfterChangeValue for a change in any of the three power editors.
		/// </summary>
		public event numFruitPower_OnAfterChangeValue EventFruitPowerOnAfterChangeValue;
		#region Members
		/// <summary>
		/// Public so callers can read or write the bound values; a change to a column of the first
		/// "Display" row shows up in the editor bound to it.
		/// </summary>
		public System.Data.DataSet datasetChamberMode;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss0;
		private System.Windows.Forms.Label lblLoss0;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss45;
		private System.Windows.Forms.Label lblLoss45;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss90;
		private System.Windows.Forms.Label lblLoss90;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss135;
		private System.Windows.Forms.Label lblLoss135;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss180;
		private System.Windows.Forms.Label lblLoss180;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss225;
		private System.Windows.Forms.Label lblLoss225;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss270;
		private System.Windows.Forms.Label lblLoss270;
		public NationalInstruments.UI.WindowsForms.NumericEdit numLoss315;
		private System.Windows.Forms.Label lblLoss315;
		private System.Windows.Forms.GroupBox grpPathLoss;
		private System.Windows.Forms.GroupBox grpFruit;
		public NationalInstruments.UI.WindowsForms.NumericEdit numFruitLowPwr;
		private System.Windows.Forms.Label lblFruitLowPwr;
		public NationalInstruments.UI.WindowsForms.NumericEdit numFruitMedPwr;
		private System.Windows.Forms.Label lblFruitMedPwr;
		public NationalInstruments.UI.WindowsForms.NumericEdit numFruitHiPwr;
		private System.Windows.Forms.Label label8;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		#endregion

		public TPGEChamber()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.datasetChamberMode = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.numLoss0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss0 = new System.Windows.Forms.Label();
			this.numLoss45 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss45 = new System.Windows.Forms.Label();
			this.numLoss90 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss90 = new System.Windows.Forms.Label();
			this.numLoss135 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss135 = new System.Windows.Forms.Label();
			this.numLoss180 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss180 = new System.Windows.Forms.Label();
			this.numLoss225 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss225 = new System.Windows.Forms.Label();
			this.numLoss270 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss270 = new System.Windows.Forms.Label();
			this.numLoss315 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblLoss315 = new System.Windows.Forms.Label();
			this.grpPathLoss = new System.Windows.Forms.GroupBox();
			this.grpFruit = new System.Windows.Forms.GroupBox();
			this.numFruitLowPwr = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblFruitLowPwr = new System.Windows.Forms.Label();
			this.numFruitMedPwr = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.lblFruitMedPwr = new System.Windows.Forms.Label();
			this.numFruitHiPwr = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label8 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.datasetChamberMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss90)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss135)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss180)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss225)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss270)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss315)).BeginInit();
			this.grpPathLoss.SuspendLayout();
			this.grpFruit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFruitLowPwr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFruitMedPwr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFruitHiPwr)).BeginInit();
			this.SuspendLayout();
			// 
			// datasetChamberMode
			// 
			this.datasetChamberMode.DataSetName = "EVMENIAChamberMode";
			this.datasetChamberMode.Tables.AddRange(new System.Data.DataTable[] {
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
																			  this.dataColumn8,
																			  this.dataColumn9,
																			  this.dataColumn10,
																			  this.dataColumn11});
			this.dataTable1.TableName = "Display";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Loss0";
			this.dataColumn1.DataType = typeof(System.Int16);
			this.dataColumn1.DefaultValue = ((System.Int16)(0));
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "Loss45";
			this.dataColumn2.DataType = typeof(System.Int16);
			this.dataColumn2.DefaultValue = ((System.Int16)(0));
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Loss90";
			this.dataColumn3.DataType = typeof(System.Int16);
			this.dataColumn3.DefaultValue = ((System.Int16)(0));
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Loss135";
			this.dataColumn4.DataType = typeof(System.Int16);
			this.dataColumn4.DefaultValue = ((System.Int16)(0));
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "Loss180";
			this.dataColumn5.DataType = typeof(System.Int16);
			this.dataColumn5.DefaultValue = ((System.Int16)(0));
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "Loss225";
			this.dataColumn6.DataType = typeof(double);
			this.dataColumn6.DefaultValue = 0;
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "Loss270";
			this.dataColumn7.DataType = typeof(System.Int16);
			this.dataColumn7.DefaultValue = ((System.Int16)(0));
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "Loss315";
			this.dataColumn8.DataType = typeof(System.Int16);
			this.dataColumn8.DefaultValue = ((System.Int16)(0));
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "FruitHPower";
			this.dataColumn9.DataType = typeof(System.Int16);
			this.dataColumn9.DefaultValue = ((System.Int16)(-20));
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "FruitMPower";
			this.dataColumn10.DataType = typeof(System.Int16);
			this.dataColumn10.DefaultValue = ((System.Int16)(-20));
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "FruitLPower";
			this.dataColumn11.DataType = typeof(System.Int16);
			this.dataColumn11.DefaultValue = ((System.Int16)(-20));
			// 
			// numLoss0
			// 
			this.numLoss0.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss0", true));
			this.numLoss0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss0.Location = new System.Drawing.Point(84, 32);
			this.numLoss0.Name = "numLoss0";
			this.numLoss0.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss0.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss0.Size = new System.Drawing.Size(86, 21);
			this.numLoss0.TabIndex = 0;
			this.numLoss0.Tag = "0,0,Loss0";
			this.numLoss0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss0.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss0
			// 
			this.lblLoss0.AutoSize = true;
			this.lblLoss0.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss0.Location = new System.Drawing.Point(39, 35);
			this.lblLoss0.Name = "lblLoss0";
			this.lblLoss0.Size = new System.Drawing.Size(28, 14);
			this.lblLoss0.TabIndex = 19;
			this.lblLoss0.Text = "0º :";
			// 
			// numLoss45
			// 
			this.numLoss45.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss45", true));
			this.numLoss45.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss45.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss45.Location = new System.Drawing.Point(84, 69);
			this.numLoss45.Name = "numLoss45";
			this.numLoss45.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss45.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss45.Size = new System.Drawing.Size(86, 21);
			this.numLoss45.TabIndex = 1;
			this.numLoss45.Tag = "0,0,Loss45";
			this.numLoss45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss45.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss45
			// 
			this.lblLoss45.AutoSize = true;
			this.lblLoss45.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss45.Location = new System.Drawing.Point(39, 72);
			this.lblLoss45.Name = "lblLoss45";
			this.lblLoss45.Size = new System.Drawing.Size(35, 14);
			this.lblLoss45.TabIndex = 21;
			this.lblLoss45.Text = "45º :";
			// 
			// numLoss90
			// 
			this.numLoss90.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss90", true));
			this.numLoss90.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss90.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss90.Location = new System.Drawing.Point(84, 106);
			this.numLoss90.Name = "numLoss90";
			this.numLoss90.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss90.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss90.Size = new System.Drawing.Size(86, 21);
			this.numLoss90.TabIndex = 2;
			this.numLoss90.Tag = "0,0,Loss90";
			this.numLoss90.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss90.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss90
			// 
			this.lblLoss90.AutoSize = true;
			this.lblLoss90.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss90.Location = new System.Drawing.Point(39, 109);
			this.lblLoss90.Name = "lblLoss90";
			this.lblLoss90.Size = new System.Drawing.Size(35, 14);
			this.lblLoss90.TabIndex = 23;
			this.lblLoss90.Text = "90º :";
			// 
			// numLoss135
			// 
			this.numLoss135.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss135", true));
			this.numLoss135.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss135.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss135.Location = new System.Drawing.Point(84, 143);
			this.numLoss135.Name = "numLoss135";
			this.numLoss135.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss135.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss135.Size = new System.Drawing.Size(86, 21);
			this.numLoss135.TabIndex = 3;
			this.numLoss135.Tag = "0,0,Loss135";
			this.numLoss135.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss135.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss135
			// 
			this.lblLoss135.AutoSize = true;
			this.lblLoss135.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss135.Location = new System.Drawing.Point(39, 146);
			this.lblLoss135.Name = "lblLoss135";
			this.lblLoss135.Size = new System.Drawing.Size(42, 14);
			this.lblLoss135.TabIndex = 25;
			this.lblLoss135.Text = "135º :";
			// 
			// numLoss180
			// 
			this.numLoss180.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss180", true));
			this.numLoss180.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss180.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss180.Location = new System.Drawing.Point(84, 180);
			this.numLoss180.Name = "numLoss180";
			this.numLoss180.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss180.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss180.Size = new System.Drawing.Size(86, 21);
			this.numLoss180.TabIndex = 4;
			this.numLoss180.Tag = "0,0,Loss180";
			this.numLoss180.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss180.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss180
			// 
			this.lblLoss180.AutoSize = true;
			this.lblLoss180.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss180.Location = new System.Drawing.Point(39, 183);
			this.lblLoss180.Name = "lblLoss180";
			this.lblLoss180.Size = new System.Drawing.Size(42, 14);
			this.lblLoss180.TabIndex = 27;
			this.lblLoss180.Text = "180º :";
			// 
			// numLoss225
			// 
			this.numLoss225.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss225", true));
			this.numLoss225.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss225.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss225.Location = new System.Drawing.Point(84, 217);
			this.numLoss225.Name = "numLoss225";
			this.numLoss225.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss225.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss225.Size = new System.Drawing.Size(86, 21);
			this.numLoss225.TabIndex = 5;
			this.numLoss225.Tag = "0,0,Loss225";
			this.numLoss225.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss225.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss225
			// 
			this.lblLoss225.AutoSize = true;
			this.lblLoss225.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss225.Location = new System.Drawing.Point(39, 220);
			this.lblLoss225.Name = "lblLoss225";
			this.lblLoss225.Size = new System.Drawing.Size(42, 14);
			this.lblLoss225.TabIndex = 29;
			this.lblLoss225.Text = "225º :";
			// 
			// numLoss270
			// 
			this.numLoss270.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss270", true));
			this.numLoss270.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss270.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss270.Location = new System.Drawing.Point(84, 254);
			this.numLoss270.Name = "numLoss270";
			this.numLoss270.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss270.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss270.Size = new System.Drawing.Size(86, 21);
			this.numLoss270.TabIndex = 6;
			this.numLoss270.Tag = "0,0,Loss270";
			this.numLoss270.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss270.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss270
			// 
			this.lblLoss270.AutoSize = true;
			this.lblLoss270.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss270.Location = new System.Drawing.Point(39, 257);
			this.lblLoss270.Name = "lblLoss270";
			this.lblLoss270.Size = new System.Drawing.Size(42, 14);
			this.lblLoss270.TabIndex = 31;
			this.lblLoss270.Text = "270º :";
			// 
			// numLoss315
			// 
			this.numLoss315.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.Loss315", true));
			this.numLoss315.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numLoss315.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numLoss315.Location = new System.Drawing.Point(84, 291);
			this.numLoss315.Name = "numLoss315";
			this.numLoss315.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numLoss315.Range = new NationalInstruments.UI.Range(0, 70);
			this.numLoss315.Size = new System.Drawing.Size(86, 21);
			this.numLoss315.TabIndex = 7;
			this.numLoss315.Tag = "0,0,Loss315";
			this.numLoss315.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numLoss315.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numLoss_AfterChangeValue);
			// 
			// lblLoss315
			// 
			this.lblLoss315.AutoSize = true;
			this.lblLoss315.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblLoss315.Location = new System.Drawing.Point(39, 294);
			this.lblLoss315.Name = "lblLoss315";
			this.lblLoss315.Size = new System.Drawing.Size(42, 14);
			this.lblLoss315.TabIndex = 33;
			this.lblLoss315.Text = "315º :";
			// 
			// grpPathLoss
			// 
			this.grpPathLoss.Controls.Add(this.numLoss315);
			this.grpPathLoss.Controls.Add(this.lblLoss315);
			this.grpPathLoss.Controls.Add(this.numLoss270);
			this.grpPathLoss.Controls.Add(this.lblLoss270);
			this.grpPathLoss.Controls.Add(this.numLoss225);
			this.grpPathLoss.Controls.Add(this.lblLoss225);
			this.grpPathLoss.Controls.Add(this.numLoss180);
			this.grpPathLoss.Controls.Add(this.lblLoss180);
			this.grpPathLoss.Controls.Add(this.numLoss135);
			this.grpPathLoss.Controls.Add(this.lblLoss135);
			this.grpPathLoss.Controls.Add(this.numLoss90);
			this.grpPathLoss.Controls.Add(this.lblLoss90);
			this.grpPathLoss.Controls.Add(this.numLoss45);
			this.grpPathLoss.Controls.Add(this.lblLoss45);
			this.grpPathLoss.Controls.Add(this.numLoss0);
			this.grpPathLoss.Controls.Add(this.lblLoss0);
			this.grpPathLoss.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.grpPathLoss.Location = new System.Drawing.Point(46, 34);
			this.grpPathLoss.Name = "grpPathLoss";
			this.grpPathLoss.Size = new System.Drawing.Size(209, 328);
			this.grpPathLoss.TabIndex = 0;
			this.grpPathLoss.TabStop = false;
			this.grpPathLoss.Text = "Path Loss";
			// 
			// grpFruit
			// 
			this.grpFruit.Controls.Add(this.numFruitLowPwr);
			this.grpFruit.Controls.Add(this.lblFruitLowPwr);
			this.grpFruit.Controls.Add(this.numFruitMedPwr);
			this.grpFruit.Controls.Add(this.lblFruitMedPwr);
			this.grpFruit.Controls.Add(this.numFruitHiPwr);
			this.grpFruit.Controls.Add(this.label8);
			this.grpFruit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.grpFruit.Location = new System.Drawing.Point(300, 34);
			this.grpFruit.Name = "grpFruit";
			this.grpFruit.Size = new System.Drawing.Size(209, 151);
			this.grpFruit.TabIndex = 1;
			this.grpFruit.TabStop = false;
			this.grpFruit.Text = "Fruit";
			// 
			// numFruitLowPwr
			// 
			this.numFruitLowPwr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.FruitLPower", true));
			this.numFruitLowPwr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numFruitLowPwr.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numFruitLowPwr.Location = new System.Drawing.Point(97, 106);
			this.numFruitLowPwr.Name = "numFruitLowPwr";
			this.numFruitLowPwr.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numFruitLowPwr.Range = new NationalInstruments.UI.Range(-70, -20);
			this.numFruitLowPwr.Size = new System.Drawing.Size(86, 21);
			this.numFruitLowPwr.TabIndex = 2;
			this.numFruitLowPwr.Tag = "0,0,FruitLPower";
			this.numFruitLowPwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numFruitLowPwr.Value = -20;
			this.numFruitLowPwr.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numFruitPower_AfterChangeValue);
			// 
			// lblFruitLowPwr
			// 
			this.lblFruitLowPwr.AutoSize = true;
			this.lblFruitLowPwr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblFruitLowPwr.Location = new System.Drawing.Point(20, 109);
			this.lblFruitLowPwr.Name = "lblFruitLowPwr";
			this.lblFruitLowPwr.Size = new System.Drawing.Size(77, 14);
			this.lblFruitLowPwr.TabIndex = 23;
			this.lblFruitLowPwr.Text = "Low Power :";
			// 
			// numFruitMedPwr
			// 
			this.numFruitMedPwr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.FruitMPower", true));
			this.numFruitMedPwr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numFruitMedPwr.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numFruitMedPwr.Location = new System.Drawing.Point(97, 69);
			this.numFruitMedPwr.Name = "numFruitMedPwr";
			this.numFruitMedPwr.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numFruitMedPwr.Range = new NationalInstruments.UI.Range(-70, -20);
			this.numFruitMedPwr.Size = new System.Drawing.Size(86, 21);
			this.numFruitMedPwr.TabIndex = 1;
			this.numFruitMedPwr.Tag = "0,0,FruitMPower";
			this.numFruitMedPwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numFruitMedPwr.Value = -20;
			this.numFruitMedPwr.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numFruitPower_AfterChangeValue);
			// 
			// lblFruitMedPwr
			// 
			this.lblFruitMedPwr.AutoSize = true;
			this.lblFruitMedPwr.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblFruitMedPwr.Location = new System.Drawing.Point(20, 72);
			this.lblFruitMedPwr.Name = "lblFruitMedPwr";
			this.lblFruitMedPwr.Size = new System.Drawing.Size(77, 14);
			this.lblFruitMedPwr.TabIndex = 21;
			this.lblFruitMedPwr.Text = "Med Power :";
			// 
			// numFruitHiPwr
			// 
			this.numFruitHiPwr.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.datasetChamberMode, "Display.FruitHPower", true));
			this.numFruitHiPwr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.numFruitHiPwr.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.numFruitHiPwr.Location = new System.Drawing.Point(97, 32);
			this.numFruitHiPwr.Name = "numFruitHiPwr";
			this.numFruitHiPwr.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.numFruitHiPwr.Range = new NationalInstruments.UI.Range(-70, -20);
			this.numFruitHiPwr.Size = new System.Drawing.Size(86, 21);
			this.numFruitHiPwr.TabIndex = 0;
			this.numFruitHiPwr.Tag = "0,0,FruitHPower";
			this.numFruitHiPwr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numFruitHiPwr.Value = -20;
			this.numFruitHiPwr.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numFruitPower_AfterChangeValue);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label8.Location = new System.Drawing.Point(20, 35);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 14);
			this.label8.TabIndex = 19;
			this.label8.Text = "Hi Power :";
			// 
			// EVMENIAChamber
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.grpFruit);
			this.Controls.Add(this.grpPathLoss);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Name = "EVMENIAChamber";
			this.Size = new System.Drawing.Size(627, 798);
			((System.ComponentModel.ISupportInitialize)(this.datasetChamberMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss135)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss180)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss225)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss270)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLoss315)).EndInit();
			this.grpPathLoss.ResumeLayout(false);
			this.grpPathLoss.PerformLayout();
			this.grpFruit.ResumeLayout(false);
			this.grpFruit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFruitLowPwr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFruitMedPwr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFruitHiPwr)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This procedure initializes the controls on chamber control form
		/// </summary>
		/// <param name="loss">The arraylist that contains the data </param>
		public void InitializeControls(ArrayList loss)
		{
			// The table must already hold a row, and loss must have at least eight items whose
			// text parses as Int16, or Convert throws. Items 0 to 7 go to columns Loss0 through
			// Loss315 in order, so item 2 fills the 90-degree editor.
			this.datasetChamberMode.Tables[0].Rows[0][0] = Convert.ToInt16(loss[0].ToString());
			this.datasetChamberMode.Tables[0].Rows[0][1] = Convert.ToInt16(loss[1].ToString());
			this.datasetChamberMode.Tables[0].Rows[0][2] = Convert.ToInt16(loss[2].ToString());
			this.datasetChamberMode.Tables[0].Rows[0][3] = Convert.ToInt16(loss[3].ToString());
			this.datasetChamberMode.Tables[0].Rows[0][4] = Convert.ToInt16(loss[4].ToString());
			this.datasetChamberMode.Tables[0].Rows[0][5] = Convert.ToInt16(loss[5].ToString());
			this.datasetChamberMode.Tables[0].Rows[0][6] = Convert.ToInt16(loss[6].ToString());
			this.datasetChamberMode.Tables[0].Rows[0][7] = Convert.ToInt16(loss[7].ToString());

			// Marks the row as unchanged, so later edits in the editors are tracked against these
			// loaded values.
			this.datasetChamberMode.AcceptChanges();
		}

		private void numLoss_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{

			// Check the delegate is null or not
			if (EventLossOnAfterChangeValue != null)
			{
				// Passes the original editor as sender, so a subscriber can tell which angle
				// changed, for example from its Tag ending in the column name.
				EventLossOnAfterChangeValue(sender, e);
			}
		}

		private void numFruitPower_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{

			// Check the delegate is null or not
			if (EventFruitPowerOnAfterChangeValue != null)
			{
				// Works the same way as the loss handler, but for the high, medium and low power
				// editors.
				EventFruitPowerOnAfterChangeValue(sender, e);
			}
		}

	}
}
