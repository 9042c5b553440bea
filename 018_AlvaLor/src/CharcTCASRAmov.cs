/*
 * Shows a panel of combo boxes for choosing position and label settings for altitude, latitude,
 * longitude, heading and UTC time. The designer code binds each combo's SelectedItem to a column
 * of the Display table in dataSet429Config, so a selection and the table's current row follow each
 * other. A host sets starting selections by index through InitializeControls. It then listens on
 * the public events, which pass on each combo's SelectedIndexChanged with the combo box as sender.
 * Typed characters are swallowed, so the bound combos change only through the drop-down list or
 * arrow keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AlvaLor;
using TPGEReedSol;
using BetterComboBox;
using System.Windows.Forms;
using System.Configuration;
using System.Drawing;
using GarneVik;    
using System.Timers;
using TrafficDisplay;
using TalsaVex;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Permissions;
using System.ComponentModel; 
namespace AlvaLor
{
    /// <summary>
    /// Each combo box gets its own delegate type with the EventHandler signature, so a subscriber
    /// can attach to one combo's changes without checking the sender.
    /// </summary>
    [Serializable]
    public delegate void cboAltPos_OnSelectedIndexChanged(object sender, System.EventArgs e);
    [Serializable]
    public delegate void cboLatPos_OnSelectedIndexChanged(object sender, System.EventArgs e);
    [Serializable]
    public delegate void cboLatLabel_OnSelectedIndexChanged(object sender, System.EventArgs e);
    [Serializable]
    public delegate void cboLongPos_OnSelectedIndexChanged(object sender, System.EventArgs e);
    [Serializable]
    public delegate void cboLongLabel_OnSelectedIndexChanged(object sender, System.EventArgs e);
    [Serializable]
    public delegate void cboHeadingPos_OnSelectedIndexChanged(object sender, System.EventArgs e);
    [Serializable]
    public delegate void cboHeadingLabel_OnSelectedIndexChanged(object sender, System.EventArgs e);
    [Serializable]
    public delegate void cboUTCTimePos_OnSelectedIndexChanged(object sender, System.EventArgs e);
	/// <summary>
	/// Summary description for EVMENIA429Config.
	/// </summary>
	/// 
    public class TPGE429Config : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblAltitude;
        public System.Windows.Forms.ComboBox cboAltPos;
        public System.Windows.Forms.ComboBox cboLatLabel;
        private System.Windows.Forms.Label lblLatitude;
        public System.Windows.Forms.ComboBox cboLatPos;
        private System.Windows.Forms.Label lblLong;
        public System.Windows.Forms.ComboBox cboLongPos;
        public System.Windows.Forms.ComboBox cboLongLabel;
        private System.Windows.Forms.Label lblHeading;
        public System.Windows.Forms.ComboBox cboHeadingPos;
        public System.Windows.Forms.ComboBox cboHeadingLabel;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.Label lblLabel;
        /// <summary>
        /// Public so the host can load or read the Display table; the combo boxes bind to its
        /// current row through column paths such as Display.AltitudePos.
        /// </summary>
        public System.Data.DataSet dataSet429Config;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Windows.Forms.GroupBox grp429Config; 
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn10;
        private System.Windows.Forms.Label lblUTCTime;
        public System.Windows.Forms.ComboBox cboUTCTimePos;
        /// <summary>
        /// Builds the controls, bindings and Display table schema but sets no selection index, so
        /// each combo starts with no selected item until InitializeControls or the bound row
        /// supplies one.
        /// </summary>
        public TPGE429Config()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal does it release the components container; the base call
			// then disposes the child controls it owns.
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
            this.lblAltitude = new System.Windows.Forms.Label();
            this.cboAltPos = new System.Windows.Forms.ComboBox();
            this.dataSet429Config = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.cboLatLabel = new System.Windows.Forms.ComboBox();
            this.lblLatitude = new System.Windows.Forms.Label();
            this.cboLatPos = new System.Windows.Forms.ComboBox();
            this.lblLong = new System.Windows.Forms.Label();
            this.cboLongPos = new System.Windows.Forms.ComboBox();
            this.cboLongLabel = new System.Windows.Forms.ComboBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.cboHeadingPos = new System.Windows.Forms.ComboBox();
            this.cboHeadingLabel = new System.Windows.Forms.ComboBox();
            this.lblPosition = new System.Windows.Forms.Label();
            this.lblLabel = new System.Windows.Forms.Label();
            this.grp429Config = new System.Windows.Forms.GroupBox();
            this.lblUTCTime = new System.Windows.Forms.Label();
            this.cboUTCTimePos = new System.Windows.Forms.ComboBox();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet429Config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.grp429Config.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAltitude
            // 
            this.lblAltitude.AutoSize = true;
            this.lblAltitude.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblAltitude.Location = new System.Drawing.Point(39, 59);
            this.lblAltitude.Name = "lblAltitude";
            this.lblAltitude.Size = new System.Drawing.Size(131, 14);
            this.lblAltitude.TabIndex = 19;
            this.lblAltitude.Text = "Own Aircraft Altitude :";
            // 
            // cboAltPos
            // 
            this.cboAltPos.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.AltitudePos", true));
            this.cboAltPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboAltPos.FormattingEnabled = true;
            this.cboAltPos.Items.AddRange(new object[] {
            "A1B1",
            "A2B2",
            "A3B3"});
            this.cboAltPos.Location = new System.Drawing.Point(185, 55);
            this.cboAltPos.Name = "cboAltPos";
            this.cboAltPos.Size = new System.Drawing.Size(95, 22);
            this.cboAltPos.TabIndex = 18;
            this.cboAltPos.Tag = "AltitudePos,0,AltitudePos";
            this.cboAltPos.SelectedIndexChanged += new System.EventHandler(this.cboAltPos_SelectedIndexChanged);
            this.cboAltPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // dataSet429Config
            // 
            this.dataSet429Config.DataSetName = "NewDataSet";
            this.dataSet429Config.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn5,
            this.dataColumn10});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Altitude Position";
            this.dataColumn1.ColumnName = "AltitudePos";
            this.dataColumn1.DefaultValue = "A1B1";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Altitude Label";
            this.dataColumn2.ColumnName = "AltitudeLabel";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Latitude Position";
            this.dataColumn3.ColumnName = "LatitudePos";
            this.dataColumn3.DefaultValue = "A1B1";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Latitude Label";
            this.dataColumn4.ColumnName = "LatitudeLabel";
            this.dataColumn4.DefaultValue = "110/120";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Longitude Position";
            this.dataColumn6.ColumnName = "LongitudePos";
            this.dataColumn6.DefaultValue = "A1B1";
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Longitude Label";
            this.dataColumn7.ColumnName = "LongitudeLabel";
            this.dataColumn7.DefaultValue = "111/121";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "Heading Position";
            this.dataColumn8.ColumnName = "HeadingPos";
            this.dataColumn8.DefaultValue = "A1B1";
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Heading Label";
            this.dataColumn9.ColumnName = "HeadingLabel";
            this.dataColumn9.DefaultValue = "320";
            // 
            // cboLatLabel
            // 
            this.cboLatLabel.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.LatitudeLabel", true));
            this.cboLatLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboLatLabel.FormattingEnabled = true;
            this.cboLatLabel.Items.AddRange(new object[] {
            "110/120",
            "254",
            "310"});
            this.cboLatLabel.Location = new System.Drawing.Point(313, 93);
            this.cboLatLabel.Name = "cboLatLabel";
            this.cboLatLabel.Size = new System.Drawing.Size(95, 22);
            this.cboLatLabel.TabIndex = 20;
            this.cboLatLabel.Tag = "LatitudeLabel,0,LatitudeLabel";
            this.cboLatLabel.SelectedIndexChanged += new System.EventHandler(this.cboLatLabel_SelectedIndexChanged);
            this.cboLatLabel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblLatitude
            // 
            this.lblLatitude.AutoSize = true;
            this.lblLatitude.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLatitude.Location = new System.Drawing.Point(39, 97);
            this.lblLatitude.Name = "lblLatitude";
            this.lblLatitude.Size = new System.Drawing.Size(133, 14);
            this.lblLatitude.TabIndex = 22;
            this.lblLatitude.Text = "Own Aircraft Latitude :";
            // 
            // cboLatPos
            // 
            this.cboLatPos.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.LatitudePos", true));
            this.cboLatPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboLatPos.FormattingEnabled = true;
            this.cboLatPos.Items.AddRange(new object[] {
            "A1B1",
            "A2B2",
            "A3B3"});
            this.cboLatPos.Location = new System.Drawing.Point(185, 93);
            this.cboLatPos.Name = "cboLatPos";
            this.cboLatPos.Size = new System.Drawing.Size(95, 22);
            this.cboLatPos.TabIndex = 21;
            this.cboLatPos.Tag = "LatitudePos,0,LatitudePos";
            this.cboLatPos.SelectedIndexChanged += new System.EventHandler(this.cboLatPos_SelectedIndexChanged);
            this.cboLatPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblLong
            // 
            this.lblLong.AutoSize = true;
            this.lblLong.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblLong.Location = new System.Drawing.Point(39, 134);
            this.lblLong.Name = "lblLong";
            this.lblLong.Size = new System.Drawing.Size(143, 14);
            this.lblLong.TabIndex = 25;
            this.lblLong.Text = "Own Aircraft Longitude :";
            // 
            // cboLongPos
            // 
            this.cboLongPos.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.LongitudePos", true));
            this.cboLongPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboLongPos.FormattingEnabled = true;
            this.cboLongPos.Items.AddRange(new object[] {
            "A1B1",
            "A2B2",
            "A3B3"});
            this.cboLongPos.Location = new System.Drawing.Point(185, 131);
            this.cboLongPos.Name = "cboLongPos";
            this.cboLongPos.Size = new System.Drawing.Size(95, 22);
            this.cboLongPos.TabIndex = 24;
            this.cboLongPos.Tag = "LongitudePos,0,LongitudePos";
            this.cboLongPos.SelectedIndexChanged += new System.EventHandler(this.cboLongPos_SelectedIndexChanged);
            this.cboLongPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // cboLongLabel
            // 
            this.cboLongLabel.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.LongitudeLabel", true));
            this.cboLongLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboLongLabel.FormattingEnabled = true;
            this.cboLongLabel.Items.AddRange(new object[] {
            "111/121",
            "255",
            "311"});
            this.cboLongLabel.Location = new System.Drawing.Point(313, 131);
            this.cboLongLabel.Name = "cboLongLabel";
            this.cboLongLabel.Size = new System.Drawing.Size(95, 22);
            this.cboLongLabel.TabIndex = 23;
            this.cboLongLabel.Tag = "LongitudeLabel,0,LongitudeLabel";
            this.cboLongLabel.SelectedIndexChanged += new System.EventHandler(this.cboLongLabel_SelectedIndexChanged);
            this.cboLongLabel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblHeading.Location = new System.Drawing.Point(39, 172);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(132, 14);
            this.lblHeading.TabIndex = 28;
            this.lblHeading.Text = "Own Aircraft Heading :";
            // 
            // cboHeadingPos
            // 
            this.cboHeadingPos.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.HeadingPos", true));
            this.cboHeadingPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboHeadingPos.FormattingEnabled = true;
            this.cboHeadingPos.Items.AddRange(new object[] {
            "A1B1",
            "A2B2",
            "A3B3"});
            this.cboHeadingPos.Location = new System.Drawing.Point(185, 169);
            this.cboHeadingPos.Name = "cboHeadingPos";
            this.cboHeadingPos.Size = new System.Drawing.Size(95, 22);
            this.cboHeadingPos.TabIndex = 27;
            this.cboHeadingPos.Tag = "HeadingPos,0,HeadingPos";
            this.cboHeadingPos.SelectedIndexChanged += new System.EventHandler(this.cboHeadingPos_SelectedIndexChanged);
            this.cboHeadingPos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // cboHeadingLabel
            // 
            this.cboHeadingLabel.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.HeadingLabel", true));
            this.cboHeadingLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboHeadingLabel.FormattingEnabled = true;
            this.cboHeadingLabel.Items.AddRange(new object[] {
            "320",
            "314",
            "313"});
            this.cboHeadingLabel.Location = new System.Drawing.Point(313, 169);
            this.cboHeadingLabel.Name = "cboHeadingLabel";
            this.cboHeadingLabel.Size = new System.Drawing.Size(95, 22);
            this.cboHeadingLabel.TabIndex = 26;
            this.cboHeadingLabel.Tag = "HeadingLabel,0,HeadingLabel";
            this.cboHeadingLabel.SelectedIndexChanged += new System.EventHandler(this.cboHeadingLabel_SelectedIndexChanged);
            this.cboHeadingLabel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblPosition.Location = new System.Drawing.Point(203, 34);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(57, 14);
            this.lblPosition.TabIndex = 29;
            this.lblPosition.Text = "Position";
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblLabel.Location = new System.Drawing.Point(332, 34);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(39, 14);
            this.lblLabel.TabIndex = 30;
            this.lblLabel.Text = "Label";
            // 
            // grp429Config
            // 
            this.grp429Config.Controls.Add(this.lblUTCTime);
            this.grp429Config.Controls.Add(this.cboUTCTimePos);
            this.grp429Config.Controls.Add(this.lblLabel);
            this.grp429Config.Controls.Add(this.lblPosition);
            this.grp429Config.Controls.Add(this.lblHeading);
            this.grp429Config.Controls.Add(this.cboHeadingPos);
            this.grp429Config.Controls.Add(this.cboHeadingLabel);
            this.grp429Config.Controls.Add(this.lblLong);
            this.grp429Config.Controls.Add(this.cboLongPos);
            this.grp429Config.Controls.Add(this.cboLongLabel);
            this.grp429Config.Controls.Add(this.lblLatitude);
            this.grp429Config.Controls.Add(this.cboLatPos);
            this.grp429Config.Controls.Add(this.cboLatLabel);
            this.grp429Config.Controls.Add(this.lblAltitude);
            this.grp429Config.Controls.Add(this.cboAltPos);
            this.grp429Config.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grp429Config.Location = new System.Drawing.Point(72, 59);
            this.grp429Config.Name = "grp429Config";
            this.grp429Config.Size = new System.Drawing.Size(493, 258);
            this.grp429Config.TabIndex = 31;
            this.grp429Config.TabStop = false;
            this.grp429Config.Text = "429 Configuration";
            // 
            // lblUTCTime
            // 
            this.lblUTCTime.AutoSize = true;
            this.lblUTCTime.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblUTCTime.Location = new System.Drawing.Point(39, 211);
            this.lblUTCTime.Name = "lblUTCTime";
            this.lblUTCTime.Size = new System.Drawing.Size(69, 14);
            this.lblUTCTime.TabIndex = 32;
            this.lblUTCTime.Text = "UTC Time :";
            // 
            // cboUTCTimePos
            // 
            this.cboUTCTimePos.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSet429Config, "Display.UTCTimePos", true));
            this.cboUTCTimePos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cboUTCTimePos.FormattingEnabled = true;
            this.cboUTCTimePos.Items.AddRange(new object[] {
            "A1B1",
            "A2B2",
            "A3B3"});
            this.cboUTCTimePos.Location = new System.Drawing.Point(185, 207);
            this.cboUTCTimePos.Name = "cboUTCTimePos";
            this.cboUTCTimePos.Size = new System.Drawing.Size(95, 22);
            this.cboUTCTimePos.TabIndex = 31;
            this.cboUTCTimePos.Tag = "UTCTimePos,0,UTCTimePos";
            this.cboUTCTimePos.SelectedIndexChanged += new System.EventHandler(this.cboUTCTimePos_SelectedIndexChanged);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "UTC Time Position";
            this.dataColumn5.ColumnName = "UTCTimePos";
            this.dataColumn5.DefaultValue = "A1B1";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "UTCTimeLabel";
            // 
            // EVMENIA429Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grp429Config);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "EVMENIA429Config";
            this.Size = new System.Drawing.Size(631, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet429Config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.grp429Config.ResumeLayout(false);
            this.grp429Config.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Public relays of the combo boxes' SelectedIndexChanged events; each is null until a host
        /// subscribes, and the private handlers below check for that before invoking.
        /// </summary>
        public event cboAltPos_OnSelectedIndexChanged EventAltPosOnSelectedIndexChanged;
        public event cboLatPos_OnSelectedIndexChanged EventLatPosOnSelectedIndexChanged;
        public event cboLatLabel_OnSelectedIndexChanged EventLatLabelOnSelectedIndexChanged;
        public event cboLongPos_OnSelectedIndexChanged EventLongPosOnSelectedIndexChanged;
        public event cboLongLabel_OnSelectedIndexChanged EventLongLabelOnSelectedIndexChanged;
        public event cboHeadingPos_OnSelectedIndexChanged EventHeadingPosOnSelectedIndexChanged;
        public event cboHeadingLabel_OnSelectedIndexChanged EventHeadingLabelOnSelectedIndexChanged;
        public event cboUTCTimePos_OnSelectedIndexChanged EventUTCTimePosOnSelectedIndexChanged;
        /// <summary>
        /// Selects each combo by zero-based index, so with three items per combo the valid range is
        /// 0 to 2. A larger byte makes the SelectedIndex setter throw ArgumentOutOfRangeException,
        /// which leaves every combo after it unchanged. Each assignment that changes the index
        /// raises SelectedIndexChanged, so subscribed hosts get events in this order. For example,
        /// altpos 1 selects "A2B2" and fires EventAltPosOnSelectedIndexChanged before any other
        /// event.
        /// </summary>
        public void InitializeControls(byte altpos, byte latpos, byte latlabel, byte longpos, byte longlabel, byte headingpos, byte headinglabel, byte utcpos)
        {
            cboAltPos.SelectedIndex = altpos;
            cboLatPos.SelectedIndex = latpos;
            cboLatLabel.SelectedIndex = latlabel;
            cboLongPos.SelectedIndex = longpos;
            cboLongLabel.SelectedIndex = longlabel;
            cboHeadingPos.SelectedIndex = headingpos;
            cboHeadingLabel.SelectedIndex = headinglabel;
            cboUTCTimePos.SelectedIndex = utcpos;
        }
        private void cboAltPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check skips the relay when no host has subscribed; the sender passed on is
            // the combo box, not this control, so one handler can serve several events.
            if (EventAltPosOnSelectedIndexChanged != null)
            {
                EventAltPosOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboLatPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventLatPosOnSelectedIndexChanged != null)
            {
                EventLatPosOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboLatLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventLatLabelOnSelectedIndexChanged != null)
            {
                EventLatLabelOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboLongPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventLongPosOnSelectedIndexChanged != null)
            {
                EventLongPosOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboLongLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventLongLabelOnSelectedIndexChanged != null)
            {
                EventLongLabelOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboHeadingPos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventHeadingPosOnSelectedIndexChanged != null)
            {
                EventHeadingPosOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboHeadingLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventHeadingLabelOnSelectedIndexChanged != null)
            {
                EventHeadingLabelOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboUTCTimePos_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventUTCTimePosOnSelectedIndexChanged != null)
            {
                EventUTCTimePosOnSelectedIndexChanged(sender, e);
            }
        }
        /// <summary>
        /// Marks every typed character as handled, so it cannot change the combo's text or
        /// selection. Arrow keys raise no KeyPress and still move the selection. All combos except
        /// cboUTCTimePos are wired to this handler, so typing in that combo still reaches it.
        /// </summary>
        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        
	}
}
