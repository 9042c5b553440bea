namespace TrafficDisplay
{
    partial class TrafficDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Traffic_Display = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis = new NationalInstruments.UI.XAxis();
            this.yAxis = new NationalInstruments.UI.YAxis();
            this.DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTipDisplay = new System.Windows.Forms.ToolTip(this.components);
            this.cbonMi = new System.Windows.Forms.ComboBox();
            this.chkCaption = new System.Windows.Forms.CheckBox();
            this.grpOwnAircraft = new System.Windows.Forms.GroupBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.numHeading = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblAltitude = new System.Windows.Forms.Label();
            this.numAltitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLong = new System.Windows.Forms.Label();
            this.numLongitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.numLatitude = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkPassive = new System.Windows.Forms.CheckBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Traffic_Display)).BeginInit();
            this.grpOwnAircraft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).BeginInit();
            this.SuspendLayout();
            // 
            // Traffic_Display
            // 
            this.Traffic_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Traffic_Display.InteractionMode = NationalInstruments.UI.GraphInteractionModes.None;
            this.Traffic_Display.Location = new System.Drawing.Point(0, 0);
            this.Traffic_Display.Name = "Traffic_Display";
            this.Traffic_Display.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.Traffic_Display.Size = new System.Drawing.Size(736, 598);
            this.Traffic_Display.TabIndex = 0;
            this.Traffic_Display.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis});
            this.Traffic_Display.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis});
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot1.PointColor = System.Drawing.Color.White;
            this.scatterPlot1.PointStyle = NationalInstruments.UI.PointStyle.EmptyDiamond;
            this.scatterPlot1.XAxis = this.xAxis;
            this.scatterPlot1.YAxis = this.yAxis;
            // 
            // xAxis
            // 
            this.xAxis.AutoSpacing = false;
            this.xAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.xAxis.MajorDivisions.GridColor = System.Drawing.Color.FloralWhite;
            this.xAxis.MajorDivisions.GridVisible = true;
            this.xAxis.MajorDivisions.Interval = 150D;
            this.xAxis.MajorDivisions.LabelVisible = false;
            this.xAxis.MajorDivisions.LineWidth = 2F;
            this.xAxis.MajorDivisions.TickVisible = false;
            this.xAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis.Range = new NationalInstruments.UI.Range(-150D, 150D);
            // 
            // yAxis
            // 
            this.yAxis.AutoSpacing = false;
            this.yAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxis.MajorDivisions.GridColor = System.Drawing.Color.FloralWhite;
            this.yAxis.MajorDivisions.GridVisible = true;
            this.yAxis.MajorDivisions.Interval = 150D;
            this.yAxis.MajorDivisions.LabelVisible = false;
            this.yAxis.MajorDivisions.LineWidth = 2F;
            this.yAxis.MajorDivisions.TickVisible = false;
            this.yAxis.Range = new NationalInstruments.UI.Range(-150D, 150D);
            // 
            // DisplayTimer
            // 
            this.DisplayTimer.Interval = 1000;
            this.DisplayTimer.Tick += new System.EventHandler(this.DisplayTimer_Tick);
            // 
            // cbonMi
            // 
            this.cbonMi.BackColor = System.Drawing.SystemColors.ControlText;
            this.cbonMi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbonMi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbonMi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbonMi.ForeColor = System.Drawing.Color.Lime;
            this.cbonMi.FormattingEnabled = true;
            this.cbonMi.IntegralHeight = false;
            this.cbonMi.Items.AddRange(new object[] {
            "2 nMi",
            "5 nMi",
            "10 nMi",
            "20 nMi",
            "50 nMi",
            "100 nMi"});
            this.cbonMi.Location = new System.Drawing.Point(8, 6);
            this.cbonMi.Name = "cbonMi";
            this.cbonMi.Size = new System.Drawing.Size(58, 21);
            this.cbonMi.TabIndex = 3;
            this.cbonMi.SelectedIndexChanged += new System.EventHandler(this.cbonMi_SelectedIndexChanged);
            this.cbonMi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // chkCaption
            // 
            this.chkCaption.AutoSize = true;
            this.chkCaption.Checked = true;
            this.chkCaption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCaption.Location = new System.Drawing.Point(8, 303);
            this.chkCaption.Name = "chkCaption";
            this.chkCaption.Size = new System.Drawing.Size(67, 18);
            this.chkCaption.TabIndex = 4;
            this.chkCaption.Text = "Caption";
            this.chkCaption.UseVisualStyleBackColor = true;
            this.chkCaption.CheckedChanged += new System.EventHandler(this.chkCaption_CheckedChanged);
            // 
            // grpOwnAircraft
            // 
            this.grpOwnAircraft.BackColor = System.Drawing.Color.Black;
            this.grpOwnAircraft.Controls.Add(this.lblHeading);
            this.grpOwnAircraft.Controls.Add(this.numHeading);
            this.grpOwnAircraft.Controls.Add(this.lblAltitude);
            this.grpOwnAircraft.Controls.Add(this.numAltitude);
            this.grpOwnAircraft.Controls.Add(this.lblLong);
            this.grpOwnAircraft.Controls.Add(this.numLongitude);
            this.grpOwnAircraft.Controls.Add(this.lblLatitude);
            this.grpOwnAircraft.Controls.Add(this.numLatitude);
            this.grpOwnAircraft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOwnAircraft.ForeColor = System.Drawing.Color.Red;
            this.grpOwnAircraft.Location = new System.Drawing.Point(8, 487);
            this.grpOwnAircraft.Name = "grpOwnAircraft";
            this.grpOwnAircraft.Size = new System.Drawing.Size(274, 52);
            this.grpOwnAircraft.TabIndex = 5;
            this.grpOwnAircraft.TabStop = false;
            this.grpOwnAircraft.Text = "Own Aircraft";
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(132, 33);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(86, 13);
            this.lblHeading.TabIndex = 10;
            this.lblHeading.Text = "Heading (deg) =";
            // 
            // numHeading
            // 
            this.numHeading.BackColor = System.Drawing.Color.Black;
            this.numHeading.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numHeading.ForeColor = System.Drawing.Color.Red;
            this.numHeading.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numHeading.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.numHeading.Location = new System.Drawing.Point(222, 33);
            this.numHeading.Name = "numHeading";
            this.numHeading.Size = new System.Drawing.Size(48, 17);
            this.numHeading.TabIndex = 9;
            this.numHeading.Value = 359.999D;
            // 
            // lblAltitude
            // 
            this.lblAltitude.AutoSize = true;
            this.lblAltitude.Location = new System.Drawing.Point(132, 16);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(54, 13);
            this.lblAltitude.TabIndex = 7;
            this.lblAltitude.Text = "Alt. (ft) =";
            // 
            // numAltitude
            // 
            this.numAltitude.BackColor = System.Drawing.Color.Black;
            this.numAltitude.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numAltitude.ForeColor = System.Drawing.Color.Red;
            this.numAltitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numAltitude.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.numAltitude.Location = new System.Drawing.Point(188, 15);
            this.numAltitude.Name = "numAltitude";
            this.numAltitude.Size = new System.Drawing.Size(43, 17);
            this.numAltitude.TabIndex = 6;
            this.numAltitude.Value = 111111D;
            // 
            // lblLong
            // 
            this.lblLong.AutoSize = true;
            this.lblLong.Location = new System.Drawing.Point(7, 33);
            this.lblLong.Name = "lblLong";
            this.lblLong.Size = new System.Drawing.Size(70, 13);
            this.lblLong.TabIndex = 4;
            this.lblLong.Text = "Long (deg) =";
            // 
            // numLongitude
            // 
            this.numLongitude.BackColor = System.Drawing.Color.Black;
            this.numLongitude.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numLongitude.ForeColor = System.Drawing.Color.Red;
            this.numLongitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(6);
            this.numLongitude.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.numLongitude.Location = new System.Drawing.Point(77, 33);
            this.numLongitude.Name = "numLongitude";
            this.numLongitude.Size = new System.Drawing.Size(60, 17);
            this.numLongitude.TabIndex = 3;
            this.numLongitude.Value = 98D;
            // 
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.Location = new System.Drawing.Point(7, 16);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(62, 13);
            this.lblLatitude.TabIndex = 1;
            this.lblLatitude.Text = "Lat (deg) =";
            // 
            // numLatitude
            // 
            this.numLatitude.BackColor = System.Drawing.Color.Black;
            this.numLatitude.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numLatitude.ForeColor = System.Drawing.Color.Red;
            this.numLatitude.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(6);
            this.numLatitude.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.numLatitude.Location = new System.Drawing.Point(69, 15);
            this.numLatitude.Name = "numLatitude";
            this.numLatitude.Size = new System.Drawing.Size(61, 17);
            this.numLatitude.TabIndex = 0;
            this.numLatitude.Value = 98D;
            // 
            // chkPassive
            // 
            this.chkPassive.AutoSize = true;
            this.chkPassive.Location = new System.Drawing.Point(8, 574);
            this.chkPassive.Name = "chkPassive";
            this.chkPassive.Size = new System.Drawing.Size(64, 18);
            this.chkPassive.TabIndex = 6;
            this.chkPassive.Text = "Passive";
            this.chkPassive.UseVisualStyleBackColor = true;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Checked = true;
            this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActive.Location = new System.Drawing.Point(78, 574);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(60, 18);
            this.chkActive.TabIndex = 7;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // TrafficDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.chkPassive);
            this.Controls.Add(this.grpOwnAircraft);
            this.Controls.Add(this.Traffic_Display);
            this.Controls.Add(this.chkCaption);
            this.Controls.Add(this.cbonMi);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TrafficDisplay";
            this.Size = new System.Drawing.Size(736, 598);
            ((System.ComponentModel.ISupportInitialize)(this.Traffic_Display)).EndInit();
            this.grpOwnAircraft.ResumeLayout(false);
            this.grpOwnAircraft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLongitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatitude)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.XAxis xAxis;
        private NationalInstruments.UI.YAxis yAxis;
        private System.Windows.Forms.ToolTip toolTipDisplay;
        public NationalInstruments.UI.WindowsForms.ScatterGraph Traffic_Display;
        public System.Windows.Forms.ComboBox cbonMi;
        public System.Windows.Forms.CheckBox chkCaption;
        public System.Windows.Forms.Timer DisplayTimer;
        private System.Windows.Forms.Label lblAltitude;
        private System.Windows.Forms.Label lblLong;
        private System.Windows.Forms.Label lblLatitude;
        private System.Windows.Forms.Label lblHeading;
        public NationalInstruments.UI.WindowsForms.NumericEdit numAltitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLongitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numLatitude;
        public NationalInstruments.UI.WindowsForms.NumericEdit numHeading;
        public System.Windows.Forms.CheckBox chkPassive;
        public System.Windows.Forms.CheckBox chkActive;
        public System.Windows.Forms.GroupBox grpOwnAircraft;
    }
}
