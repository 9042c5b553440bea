/*
 * A settings panel for broadcasting on the network. It holds an on/off switch, a port editor and a
 * choice between any IP address and a typed broadcast address, each bound to a DataSet. The
 * panel's private handlers apply small UI rules, such as locking the settings while broadcasting
 * or disabling manual address entry. They then forward each control event through public events to
 * whoever subscribes.
 */
using System;
using System.Windows.Forms;
using IPAddressControlLib;
using System.Data;
using System.Collections.Generic;
using TPGEUtilities;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;

namespace AlvaLor
{
    /// <summary>
    /// Carries the switch's ActionEventArgs unchanged, so subscribers see the same sender and
    /// arguments as the control raised.
    /// </summary>
    public delegate void swhBroadcasting_OnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e);
    public delegate void numPort_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

    public class TPGEOwnBroadcast : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        public NationalInstruments.UI.WindowsForms.Switch swhBroadcasting;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.GroupBox grpBroadcasting;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.Label lblPortNumber;
        private System.Windows.Forms.GroupBox grpIPBroadcastAddress;
        public NationalInstruments.UI.WindowsForms.NumericEdit numPort;
        public IPAddressControlLib.IPAddressControl ipAddressControl;
        /// <summary>
        /// Holds two tables. "Display" has Broadcasting, PortNumber, IPBroadcast and AnyAddress,
        /// which back the switches and port editor. "Enable" has IPBroadAddress and Settings, the
        /// enable flags.
        /// </summary>
        public System.Data.DataSet dataSetOBroadcasting;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.Label lblBroadcast;
        private System.Windows.Forms.Label lblAny;
        public NationalInstruments.UI.WindowsForms.Switch swhIPAddress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.swhBroadcasting = new NationalInstruments.UI.WindowsForms.Switch();
            this.dataSetOBroadcasting = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.grpBroadcasting = new System.Windows.Forms.GroupBox();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.grpIPBroadcastAddress = new System.Windows.Forms.GroupBox();
            this.lblBroadcast = new System.Windows.Forms.Label();
            this.lblAny = new System.Windows.Forms.Label();
            this.swhIPAddress = new NationalInstruments.UI.WindowsForms.Switch();
            this.ipAddressControl = new IPAddressControlLib.IPAddressControl();
            this.numPort = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblPortNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.swhBroadcasting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetOBroadcasting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.grpBroadcasting.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.grpIPBroadcastAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhIPAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // swhBroadcasting
            // 
            this.swhBroadcasting.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetOBroadcasting, "Display.Broadcasting", true));
            this.swhBroadcasting.Location = new System.Drawing.Point(75, 23);
            this.swhBroadcasting.Name = "swhBroadcasting";
            this.swhBroadcasting.OffColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhBroadcasting.OnColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhBroadcasting.Size = new System.Drawing.Size(56, 27);
            this.swhBroadcasting.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalToggle;
            this.swhBroadcasting.TabIndex = 1;
            this.swhBroadcasting.Tag = "0,0,Broadcasting";
            this.swhBroadcasting.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.swhBroadcasting_StateChanged);
            // 
            // dataSetOBroadcasting
            // 
            this.dataSetOBroadcasting.DataSetName = "NewDataSet";
            this.dataSetOBroadcasting.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn2});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Broadcasting";
            this.dataColumn1.ColumnName = "Broadcasting";
            this.dataColumn1.DataType = typeof(bool);
            this.dataColumn1.DefaultValue = false;
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Port Number";
            this.dataColumn3.ColumnName = "PortNumber";
            this.dataColumn3.DataType = typeof(int);
            this.dataColumn3.DefaultValue = 904;
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "IP Broadcast Address";
            this.dataColumn4.ColumnName = "IPBroadcast";
            this.dataColumn4.DefaultValue = "255.255.255.255";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "AnyAddress";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = true;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn6});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "IP Broadcast Address";
            this.dataColumn8.ColumnName = "IPBroadAddress";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Settings";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = true;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStart.Location = new System.Drawing.Point(39, 29);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(34, 14);
            this.lblStart.TabIndex = 9;
            this.lblStart.Text = "Start";
            // 
            // lblStop
            // 
            this.lblStop.AutoSize = true;
            this.lblStop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblStop.Location = new System.Drawing.Point(134, 29);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(33, 14);
            this.lblStop.TabIndex = 10;
            this.lblStop.Text = "Stop";
            // 
            // grpBroadcasting
            // 
            this.grpBroadcasting.Controls.Add(this.lblStop);
            this.grpBroadcasting.Controls.Add(this.lblStart);
            this.grpBroadcasting.Controls.Add(this.swhBroadcasting);
            this.grpBroadcasting.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpBroadcasting.Location = new System.Drawing.Point(34, 217);
            this.grpBroadcasting.Name = "grpBroadcasting";
            this.grpBroadcasting.Size = new System.Drawing.Size(208, 66);
            this.grpBroadcasting.TabIndex = 1;
            this.grpBroadcasting.TabStop = false;
            this.grpBroadcasting.Text = "Broadcasting";
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.grpIPBroadcastAddress);
            this.grpSettings.Controls.Add(this.numPort);
            this.grpSettings.Controls.Add(this.lblPortNumber);
            this.grpSettings.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpSettings.Location = new System.Drawing.Point(34, 56);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(453, 144);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Settings";
            this.grpSettings.EnabledChanged += new System.EventHandler(this.grpSettings_EnabledChanged);
            // 
            // grpIPBroadcastAddress
            // 
            this.grpIPBroadcastAddress.Controls.Add(this.lblBroadcast);
            this.grpIPBroadcastAddress.Controls.Add(this.lblAny);
            this.grpIPBroadcastAddress.Controls.Add(this.swhIPAddress);
            this.grpIPBroadcastAddress.Controls.Add(this.ipAddressControl);
            this.grpIPBroadcastAddress.Location = new System.Drawing.Point(18, 65);
            this.grpIPBroadcastAddress.Name = "grpIPBroadcastAddress";
            this.grpIPBroadcastAddress.Size = new System.Drawing.Size(413, 61);
            this.grpIPBroadcastAddress.TabIndex = 6;
            this.grpIPBroadcastAddress.TabStop = false;
            this.grpIPBroadcastAddress.Text = "IP Broadcast Address";
            // 
            // lblBroadcast
            // 
            this.lblBroadcast.AutoSize = true;
            this.lblBroadcast.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBroadcast.Location = new System.Drawing.Point(118, 28);
            this.lblBroadcast.Name = "lblBroadcast";
            this.lblBroadcast.Size = new System.Drawing.Size(60, 14);
            this.lblBroadcast.TabIndex = 11;
            this.lblBroadcast.Text = "Broadcast";
            // 
            // lblAny
            // 
            this.lblAny.AutoSize = true;
            this.lblAny.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAny.Location = new System.Drawing.Point(28, 28);
            this.lblAny.Name = "lblAny";
            this.lblAny.Size = new System.Drawing.Size(28, 14);
            this.lblAny.TabIndex = 10;
            this.lblAny.Text = "Any";
            // 
            // swhIPAddress
            // 
            this.swhIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetOBroadcasting, "Display.AnyAddress", true));
            this.swhIPAddress.Location = new System.Drawing.Point(59, 22);
            this.swhIPAddress.Name = "swhIPAddress";
            this.swhIPAddress.OffColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhIPAddress.OnColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhIPAddress.Size = new System.Drawing.Size(56, 27);
            this.swhIPAddress.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalToggle;
            this.swhIPAddress.TabIndex = 2;
            this.swhIPAddress.Tag = "0,0,AnyAddress";
            this.swhIPAddress.Value = true;
            this.swhIPAddress.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.swhIPAddress_StateChanged);
            // 
            // ipAddressControl
            // 
            this.ipAddressControl.AllowInternalTab = false;
            this.ipAddressControl.AutoHeight = true;
            this.ipAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl.Enabled = false;
            this.ipAddressControl.Location = new System.Drawing.Point(189, 23);
            this.ipAddressControl.MinimumSize = new System.Drawing.Size(111, 22);
            this.ipAddressControl.Name = "ipAddressControl";
            this.ipAddressControl.ReadOnly = false;
            this.ipAddressControl.Size = new System.Drawing.Size(184, 22);
            this.ipAddressControl.TabIndex = 3;
            this.ipAddressControl.Tag = "IPBroadcast,0,IPBroadcast,alfanumeric";
            this.ipAddressControl.Text = "255.255.255.255";
            // 
            // numPort
            // 
            this.numPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetOBroadcasting, "Display.PortNumber", true));
            this.numPort.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numPort.Location = new System.Drawing.Point(107, 26);
            this.numPort.Name = "numPort";
            this.numPort.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numPort.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.numPort.Size = new System.Drawing.Size(77, 22);
            this.numPort.TabIndex = 1;
            this.numPort.Tag = "PortNumber,0,PortNumber";
            this.numPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numPort.Value = 904D;
            this.numPort.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numPort_AfterChangeValue);
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.AutoSize = true;
            this.lblPortNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPortNumber.Location = new System.Drawing.Point(15, 30);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(85, 14);
            this.lblPortNumber.TabIndex = 0;
            this.lblPortNumber.Text = "Port Number :";
            // 
            // EVMENIAOwnBroadcast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.grpBroadcasting);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "EVMENIAOwnBroadcast";
            this.Size = new System.Drawing.Size(631, 800);
            ((System.ComponentModel.ISupportInitialize)(this.swhBroadcasting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetOBroadcasting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.grpBroadcasting.ResumeLayout(false);
            this.grpBroadcasting.PerformLayout();
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.grpIPBroadcastAddress.ResumeLayout(false);
            this.grpIPBroadcastAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhIPAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);

        }
        #region Control Event Processing
        /// <summary>
        /// Backing delegates for the public events below. They stay null until someone subscribes,
        /// and the handlers test for null to decide whether to act at all.
        /// </summary>
        private swhBroadcasting_OnStateChanged broadcastingStateChangedHandler;
        private swhIPAddress_OnStateChanged ipAddressStateChangedHandler;
        private numPort_OnAfterChangeValue portAfterChangeValueHandler;

        /// <summary>
        /// Explicit add/remove accessors store subscribers in the private field, so the handlers
        /// can invoke it directly.
        /// </summary>
        public event swhBroadcasting_OnStateChanged EventBroadcastingOnStateChanged
        {
            add { broadcastingStateChangedHandler += value; }
            remove { broadcastingStateChangedHandler -= value; }
        }
        
        public event swhIPAddress_OnStateChanged EventIPAddressOnStateChanged
        {
            add { ipAddressStateChangedHandler += value; }
            remove { ipAddressStateChangedHandler -= value; }
        }

        public event numPort_OnAfterChangeValue EventPortOnAfterChangeValue
        {
            add { portAfterChangeValueHandler += value; }
            remove { portAfterChangeValueHandler -= value; }
        }

        #endregion
        public TPGEOwnBroadcast()
        {
            InitializeComponent();
        }

        // Broadcasting
        private void swhBroadcasting_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // The settings lock runs only when a subscriber exists. Without one, flipping the
            // switch changes only its bound Display.Broadcasting value.
            if (broadcastingStateChangedHandler != null)
            {
                // Turning broadcasting on disables the settings group. The resulting
                // EnabledChanged event then records the new state in the DataSet.
                grpSettings.Enabled = !swhBroadcasting.Value;
                broadcastingStateChangedHandler(sender, e);
            }
        }

        private void grpSettings_EnabledChanged(object sender, EventArgs e)
        {
            // Column 1 of table 1 is "Settings" in the "Enable" table. Rows[0] requires that table
            // to already hold a row; otherwise this indexer throws.
            dataSetOBroadcasting.Tables[1].Rows[0][1] = grpSettings.Enabled;
        }

        // Any IPAddress Switching
        private void swhIPAddress_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (ipAddressStateChangedHandler != null)
            {
                // With "Any" on, typing an address is disabled. Turning it off enables the address
                // field again.
                ipAddressControl.Enabled = !swhIPAddress.Value;
                ipAddressStateChangedHandler(sender, e);
            }
        }

        // Port
        private void numPort_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // numPort coerces entries into 0–65535 before this fires, so subscribers receive an
            // in-range whole-number port.
            if (portAfterChangeValueHandler != null)
            {
                portAfterChangeValueHandler(sender, e);
            }
        }
    }
}
