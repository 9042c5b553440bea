/*
 * Designer half of the control: it builds three numeric editors for altitude, bearing and range,
 * binds each editor's Value to a double column of the single Display table in dataSetMissCompare,
 * and clamps typed values to ±20000, ±60 and ±12000 through CoerceToClosestEdge. Each editor's
 * AfterChangeValue is wired to a handler in the other half, which passes the change on to the
 * container.
 */
#pragma warning disable 1591

namespace AlvaLor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    
    
    public partial class TPGEMisscompare : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is never assigned in this code, so this branch runs only if
            // something else fills it; the disposing check skips it on finalizer calls.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.lblPDeg = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.numPhase = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.dataSetMissCompare = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.lblnmi = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.numRange = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblAfeet = new System.Windows.Forms.Label();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.numAltitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkDummy = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMissCompare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPDeg
            // 
            this.lblPDeg.AutoSize = true;
            this.lblPDeg.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPDeg.Location = new System.Drawing.Point(286, 94);
            this.lblPDeg.Name = "lblPDeg";
            this.lblPDeg.Size = new System.Drawing.Size(25, 13);
            this.lblPDeg.TabIndex = 59;
            this.lblPDeg.Text = "deg";
            // 
            // lblPhase
            // 
            this.lblPhase.AutoSize = true;
            this.lblPhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPhase.Location = new System.Drawing.Point(83, 92);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(55, 14);
            this.lblPhase.TabIndex = 58;
            this.lblPhase.Text = "Bearing :";
            // 
            // numPhase
            // 
            this.numPhase.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetMissCompare, "Display.Phase", true));
            this.numPhase.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPhase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numPhase.Location = new System.Drawing.Point(144, 89);
            this.numPhase.Name = "numPhase";
            this.numPhase.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToClosestEdge;
            this.numPhase.Range = new NationalInstruments.UI.Range(-60, 60);
            this.numPhase.Size = new System.Drawing.Size(138, 22);
            this.numPhase.TabIndex = 2;
            this.numPhase.Tag = "Phase,0,Phase";
            this.numPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPhase.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPhase_AfterChangeValue);
            // 
            // dataSetMissCompare
            // 
            this.dataSetMissCompare.DataSetName = "NewDataSet";
            this.dataSetMissCompare.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Altitude (ft)";
            this.dataColumn10.ColumnName = "Altitude";
            this.dataColumn10.DataType = typeof(double);
            this.dataColumn10.DefaultValue = 0D;
            // 
            // dataColumn11
            // 
            this.dataColumn11.Caption = "Bearing (deg)";
            this.dataColumn11.ColumnName = "Phase";
            this.dataColumn11.DataType = typeof(double);
            this.dataColumn11.DefaultValue = 0D;
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "Range (ft)";
            this.dataColumn12.ColumnName = "Range";
            this.dataColumn12.DataType = typeof(double);
            this.dataColumn12.DefaultValue = 0D;
            // 
            // lblnmi
            // 
            this.lblnmi.AutoSize = true;
            this.lblnmi.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblnmi.Location = new System.Drawing.Point(286, 127);
            this.lblnmi.Name = "lblnmi";
            this.lblnmi.Size = new System.Drawing.Size(15, 13);
            this.lblnmi.TabIndex = 57;
            this.lblnmi.Text = "ft";
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRange.Location = new System.Drawing.Point(83, 126);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(49, 14);
            this.lblRange.TabIndex = 56;
            this.lblRange.Text = "Range :";
            // 
            // numRange
            // 
            this.numRange.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.numRange.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetMissCompare, "Display.Range", true));
            this.numRange.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numRange.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numRange.Location = new System.Drawing.Point(144, 122);
            this.numRange.Name = "numRange";
            this.numRange.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToClosestEdge;
            this.numRange.Range = new NationalInstruments.UI.Range(-12000, 12000);
            this.numRange.Size = new System.Drawing.Size(138, 22);
            this.numRange.TabIndex = 3;
            this.numRange.Tag = "Range,0,Range";
            this.numRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRange.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRange_AfterChangeValue);
            // 
            // lblAfeet
            // 
            this.lblAfeet.AutoSize = true;
            this.lblAfeet.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAfeet.Location = new System.Drawing.Point(286, 61);
            this.lblAfeet.Name = "lblAfeet";
            this.lblAfeet.Size = new System.Drawing.Size(15, 13);
            this.lblAfeet.TabIndex = 55;
            this.lblAfeet.Text = "ft";
            // 
            // lblAltitude
            // 
            this.lblAltitude.AutoSize = true;
            this.lblAltitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAltitude.Location = new System.Drawing.Point(83, 59);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(58, 14);
            this.lblAltitude.TabIndex = 54;
            this.lblAltitude.Text = "Altitude :";
            // 
            // numAltitude
            // 
            this.numAltitude.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetMissCompare, "Display.Altitude", true));
            this.numAltitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numAltitude.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numAltitude.Location = new System.Drawing.Point(144, 56);
            this.numAltitude.Name = "numAltitude";
            this.numAltitude.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToClosestEdge;
            this.numAltitude.Range = new NationalInstruments.UI.Range(-20000, 20000);
            this.numAltitude.Size = new System.Drawing.Size(138, 22);
            this.numAltitude.TabIndex = 1;
            this.numAltitude.Tag = "Altitude,0,Altitude";
            this.numAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAltitude.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numAltitude_AfterChangeValue);
            // 
            // chkDummy
            // 
            this.chkDummy.AutoSize = true;
            this.chkDummy.Location = new System.Drawing.Point(3, 781);
            this.chkDummy.Name = "chkDummy";
            this.chkDummy.Size = new System.Drawing.Size(67, 18);
            this.chkDummy.TabIndex = 0;
            this.chkDummy.Text = "Dummy";
            this.chkDummy.UseVisualStyleBackColor = true;
            // 
            // TPGEMisscompare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkDummy);
            this.Controls.Add(this.lblPDeg);
            this.Controls.Add(this.lblPhase);
            this.Controls.Add(this.numPhase);
            this.Controls.Add(this.lblnmi);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.numRange);
            this.Controls.Add(this.lblAfeet);
            this.Controls.Add(this.lblAltitude);
            this.Controls.Add(this.numAltitude);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGEMisscompare";
            this.Size = new System.Drawing.Size(629, 798);
            ((System.ComponentModel.ISupportInitialize)(this.numPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMissCompare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
        private System.Windows.Forms.Label lblPDeg;
        private System.Windows.Forms.Label lblPhase;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPhase;
        private System.Windows.Forms.Label lblnmi;
        private System.Windows.Forms.Label lblRange;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRange;
        private System.Windows.Forms.Label lblAfeet;
        private System.Windows.Forms.Label lblAltitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAltitude;
        /// <summary>
        /// Public so callers can reach the bound table; values written to its columns reach the
        /// three editors through their Display.* bindings.
        /// </summary>
        public DataSet dataSetMissCompare;
        private DataTable dataTable1;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private CheckBox chkDummy;
    }
}
#pragma warning restore 1591
