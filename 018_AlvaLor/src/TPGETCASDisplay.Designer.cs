namespace AlvaLor
{
    partial class TPGETCASDisplay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataSetTCASDisplay = new System.Data.DataSet();
            this.Range = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.CDisplay = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.trafficDisplay = new TrafficDisplay.TrafficDisplay();
            this.cmdReport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTCASDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSetTCASDisplay
            // 
            this.dataSetTCASDisplay.DataSetName = "TPGETCASDisplay";
            this.dataSetTCASDisplay.Tables.AddRange(new System.Data.DataTable[] {
            this.Range,
            this.CDisplay});
            // 
            // Range
            // 
            this.Range.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.Range.TableName = "Range";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Range";
            this.dataColumn1.ColumnName = "RangeValue";
            this.dataColumn1.DefaultValue = "2 nMi";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Caption";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Passive";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Active";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = true;
            // 
            // CDisplay
            // 
            this.CDisplay.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5});
            this.CDisplay.TableName = "CDisplay";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Report";
            this.dataColumn5.DefaultValue = "Report";
            // 
            // trafficDisplay
            // 
            this.trafficDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trafficDisplay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trafficDisplay.Location = new System.Drawing.Point(0, 0);
            this.trafficDisplay.Name = "trafficDisplay";
            this.trafficDisplay.Size = new System.Drawing.Size(631, 592);
            this.trafficDisplay.TabIndex = 0;
            // 
            // cmdReport
            // 
            this.cmdReport.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetTCASDisplay, "CDisplay.Report", true));
            this.cmdReport.Location = new System.Drawing.Point(145, 568);
            this.cmdReport.Name = "cmdReport";
            this.cmdReport.Size = new System.Drawing.Size(64, 25);
            this.cmdReport.TabIndex = 37;
            this.cmdReport.TabStop = false;
            this.cmdReport.Tag = "Report,1,Report";
            this.cmdReport.Text = "Report";
            this.cmdReport.UseVisualStyleBackColor = true;
            this.cmdReport.TextChanged += new System.EventHandler(this.cmdReport_TextChanged);
            // 
            // TPGETCASDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdReport);
            this.Controls.Add(this.trafficDisplay);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGETCASDisplay";
            this.Size = new System.Drawing.Size(631, 592);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTCASDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CDisplay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public TrafficDisplay.TrafficDisplay trafficDisplay;
        public System.Data.DataSet dataSetTCASDisplay;
        private System.Data.DataTable Range;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable CDisplay;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.Button cmdReport;

    }
}
