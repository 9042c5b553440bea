using System;
using System.Data;
using System.Windows.Forms;

namespace AlvaLor
  {
    partial class TPGENetworkSys : System.Windows.Forms.UserControl
      {
        public eSetIPAddressStates primaryState;
        public eSetIPAddressStates secondaryState;
        public event cmdNetSave_OnTextChanged EventNetSaveOnTextChanged;
        public event cmdNetDefault_OnTextChanged EventNetDefaultOnTextChanged;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
           {
           if (disposing && (components != null))
              {
              components.Dispose();
              }
           base.Dispose(disposing);
           }

		#region Component Designer generated code

        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Label lblSubnet1;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.GroupBox grpIPStatic;
        public System.Data.DataSet dataSetNetworks;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn10;
        public GroupBox grpNetName;
        public IPAddressControlLib.IPAddressControl Gateway;
        public IPAddressControlLib.IPAddressControl Subnet;
        public IPAddressControlLib.IPAddressControl ipAddressControl;
        public RadioButton rdoIPStatic;
        public RadioButton  rdoIPAuto;
        public TextBox txtNetID;
        public Button cmdSave;
        public Button cmdDefault;
        private TPGEUtilities.TPGEUtility myTools = new TPGEUtilities.TPGEUtility();
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataTable dataTable3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;

        private void InitializeComponent()
           {
           this.grpNetName = new System.Windows.Forms.GroupBox();
           this.txtNetID = new System.Windows.Forms.TextBox();
           this.rdoIPStatic = new System.Windows.Forms.RadioButton();
           this.grpIPStatic = new System.Windows.Forms.GroupBox();
           this.lblIP = new System.Windows.Forms.Label();
           this.lblGateway = new System.Windows.Forms.Label();
           this.Subnet = new IPAddressControlLib.IPAddressControl();
           this.Gateway = new IPAddressControlLib.IPAddressControl();
           this.lblSubnet1 = new System.Windows.Forms.Label();
           this.ipAddressControl = new IPAddressControlLib.IPAddressControl();
           this.rdoIPAuto = new System.Windows.Forms.RadioButton();
           this.cmdSave = new System.Windows.Forms.Button();
           this.dataSetNetworks = new System.Data.DataSet();
           this.dataTable1 = new System.Data.DataTable();
           this.dataColumn1 = new System.Data.DataColumn();
           this.dataColumn2 = new System.Data.DataColumn();
           this.dataColumn5 = new System.Data.DataColumn();
           this.dataColumn6 = new System.Data.DataColumn();
           this.dataColumn7 = new System.Data.DataColumn();
           this.dataTable2 = new System.Data.DataTable();
           this.dataColumn10 = new System.Data.DataColumn();
           this.dataColumn3 = new System.Data.DataColumn();
           this.dataTable3 = new System.Data.DataTable();
           this.dataColumn4 = new System.Data.DataColumn();
           this.cmdDefault = new System.Windows.Forms.Button();
           this.grpNetName.SuspendLayout();
           this.grpIPStatic.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.dataSetNetworks)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
           this.SuspendLayout();
           // 
           // grpNetName
           // 
           this.grpNetName.Controls.Add(this.txtNetID);
           this.grpNetName.Controls.Add(this.rdoIPStatic);
           this.grpNetName.Controls.Add(this.grpIPStatic);
           this.grpNetName.Controls.Add(this.rdoIPAuto);
           this.grpNetName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.grpNetName.Location = new System.Drawing.Point(21, 61);
           this.grpNetName.Name = "grpNetName";
           this.grpNetName.Size = new System.Drawing.Size(577, 228);
           this.grpNetName.TabIndex = 15;
           this.grpNetName.TabStop = false;
           this.grpNetName.Text = "Network Connection Name";
           // 
           // txtNetID
           // 
           this.txtNetID.Location = new System.Drawing.Point(292, 30);
           this.txtNetID.Name = "txtNetID";
           this.txtNetID.Size = new System.Drawing.Size(100, 23);
           this.txtNetID.TabIndex = 6;
           this.txtNetID.Visible = false;
           // 
           // rdoIPStatic
           // 
           this.rdoIPStatic.AutoSize = true;
           this.rdoIPStatic.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rdoIPStatic.Location = new System.Drawing.Point(35, 64);
           this.rdoIPStatic.Name = "rdoIPStatic";
           this.rdoIPStatic.Size = new System.Drawing.Size(198, 20);
           this.rdoIPStatic.TabIndex = 9;
           this.rdoIPStatic.TabStop = true;
           this.rdoIPStatic.Text = "Use the following IP Address :";
           this.rdoIPStatic.UseVisualStyleBackColor = true;
           this.rdoIPStatic.CheckedChanged += new System.EventHandler(this.rdoIPStatic_CheckedChanged);
           // 
           // grpIPStatic
           // 
           this.grpIPStatic.Controls.Add(this.lblIP);
           this.grpIPStatic.Controls.Add(this.lblGateway);
           this.grpIPStatic.Controls.Add(this.Subnet);
           this.grpIPStatic.Controls.Add(this.Gateway);
           this.grpIPStatic.Controls.Add(this.lblSubnet1);
           this.grpIPStatic.Controls.Add(this.ipAddressControl);
           this.grpIPStatic.Enabled = false;
           this.grpIPStatic.Location = new System.Drawing.Point(18, 66);
           this.grpIPStatic.Name = "grpIPStatic";
           this.grpIPStatic.Size = new System.Drawing.Size(540, 137);
           this.grpIPStatic.TabIndex = 8;
           this.grpIPStatic.TabStop = false;
           // 
           // lblIP
           // 
           this.lblIP.AutoSize = true;
           this.lblIP.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblIP.Location = new System.Drawing.Point(23, 29);
           this.lblIP.Name = "lblIP";
           this.lblIP.Size = new System.Drawing.Size(74, 16);
           this.lblIP.TabIndex = 1;
           this.lblIP.Text = "IP Address:";
           // 
           // lblGateway
           // 
           this.lblGateway.AutoSize = true;
           this.lblGateway.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblGateway.Location = new System.Drawing.Point(36, 105);
           this.lblGateway.Name = "lblGateway";
           this.lblGateway.Size = new System.Drawing.Size(62, 16);
           this.lblGateway.TabIndex = 5;
           this.lblGateway.Text = "Gateway:";
           // 
           // Subnet
           // 
           this.Subnet.AllowInternalTab = false;
           this.Subnet.AutoHeight = true;
           this.Subnet.BackColor = System.Drawing.SystemColors.Window;
           this.Subnet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.Subnet.Cursor = System.Windows.Forms.Cursors.IBeam;
           this.Subnet.Location = new System.Drawing.Point(104, 64);
           this.Subnet.MinimumSize = new System.Drawing.Size(114, 23);
           this.Subnet.Name = "Subnet";
           this.Subnet.ReadOnly = false;
           this.Subnet.Size = new System.Drawing.Size(184, 23);
           this.Subnet.TabIndex = 2;
           this.Subnet.Tag = "Subnetmask,0,Subnetmask,alfanumeric";
           this.Subnet.Text = "...";
           // 
           // Gateway
           // 
           this.Gateway.AllowInternalTab = false;
           this.Gateway.AutoHeight = true;
           this.Gateway.BackColor = System.Drawing.SystemColors.Window;
           this.Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
           this.Gateway.Location = new System.Drawing.Point(104, 102);
           this.Gateway.MinimumSize = new System.Drawing.Size(114, 23);
           this.Gateway.Name = "Gateway";
           this.Gateway.ReadOnly = false;
           this.Gateway.Size = new System.Drawing.Size(184, 23);
           this.Gateway.TabIndex = 4;
           this.Gateway.Tag = "Gateway,0,Gateway,alfanumeric";
           this.Gateway.Text = "...";
           // 
           // lblSubnet1
           // 
           this.lblSubnet1.AutoSize = true;
           this.lblSubnet1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblSubnet1.Location = new System.Drawing.Point(10, 67);
           this.lblSubnet1.Name = "lblSubnet1";
           this.lblSubnet1.Size = new System.Drawing.Size(87, 16);
           this.lblSubnet1.TabIndex = 3;
           this.lblSubnet1.Text = "Subnet mask:";
           // 
           // ipAddressControl
           // 
           this.ipAddressControl.AllowInternalTab = false;
           this.ipAddressControl.AutoHeight = true;
           this.ipAddressControl.BackColor = System.Drawing.SystemColors.Window;
           this.ipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.ipAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
           this.ipAddressControl.Location = new System.Drawing.Point(104, 26);
           this.ipAddressControl.MinimumSize = new System.Drawing.Size(114, 23);
           this.ipAddressControl.Name = "ipAddressControl";
           this.ipAddressControl.ReadOnly = false;
           this.ipAddressControl.Size = new System.Drawing.Size(184, 23);
           this.ipAddressControl.TabIndex = 0;
           this.ipAddressControl.Tag = "IPAddress,0,IPAddress,alfanumeric";
           this.ipAddressControl.Text = "...";
           this.ipAddressControl.TextChanged += new System.EventHandler(this.ipAddressControl_TextChanged);
           this.ipAddressControl.Validated += new System.EventHandler(this.ipAddressControl_Validated);
           // 
           // rdoIPAuto
           // 
           this.rdoIPAuto.AutoSize = true;
           this.rdoIPAuto.Checked = true;
           this.rdoIPAuto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rdoIPAuto.Location = new System.Drawing.Point(35, 33);
           this.rdoIPAuto.Name = "rdoIPAuto";
           this.rdoIPAuto.Size = new System.Drawing.Size(225, 20);
           this.rdoIPAuto.TabIndex = 7;
           this.rdoIPAuto.TabStop = true;
           this.rdoIPAuto.Text = "Obtain an IP Address automatically";
           this.rdoIPAuto.UseVisualStyleBackColor = true;
           this.rdoIPAuto.CheckedChanged += new System.EventHandler(this.rdoIPAuto_CheckedChanged);
           // 
           // cmdSave
           // 
           this.cmdSave.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetNetworks, "Display.Save", true));
           this.cmdSave.Location = new System.Drawing.Point(15, 577);
           this.cmdSave.Name = "cmdSave";
           this.cmdSave.Size = new System.Drawing.Size(64, 25);
           this.cmdSave.TabIndex = 64;
           this.cmdSave.TabStop = false;
           this.cmdSave.Tag = "Save,0,Save";
           this.cmdSave.Text = "Set";
           this.cmdSave.UseVisualStyleBackColor = true;
           this.cmdSave.EnabledChanged += new System.EventHandler(this.cmdSave_EnabledChanged);
           this.cmdSave.TextChanged += new System.EventHandler(this.cmdSave_TextChanged);
           // 
           // dataSetNetworks
           // 
           this.dataSetNetworks.DataSetName = "NewDataSet";
           this.dataSetNetworks.Tables.AddRange(new System.Data.DataTable[] {
              this.dataTable1,
              this.dataTable2,
              this.dataTable3});
           // 
           // dataTable1
           // 
           this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
              this.dataColumn1,
              this.dataColumn2,
              this.dataColumn5,
              this.dataColumn6,
              this.dataColumn7});
           this.dataTable1.TableName = "Display";
           // 
           // dataColumn1
           // 
           this.dataColumn1.ColumnName = "Save";
           this.dataColumn1.DefaultValue = "Set";
           // 
           // dataColumn2
           // 
           this.dataColumn2.ColumnName = "Default";
           this.dataColumn2.DefaultValue = "Factory Setup";
           // 
           // dataColumn5
           // 
           this.dataColumn5.Caption = "IP Address";
           this.dataColumn5.ColumnName = "IPAddress";
           // 
           // dataColumn6
           // 
           this.dataColumn6.Caption = "Subnet Mask";
           this.dataColumn6.ColumnName = "Subnetmask";
           // 
           // dataColumn7
           // 
           this.dataColumn7.ColumnName = "Gateway";
           // 
           // dataTable2
           // 
           this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
              this.dataColumn10,
              this.dataColumn3});
           this.dataTable2.TableName = "Enable";
           // 
           // dataColumn10
           // 
           this.dataColumn10.ColumnName = "Save";
           this.dataColumn10.DataType = typeof(bool);
           this.dataColumn10.DefaultValue = true;
           // 
           // dataColumn3
           // 
           this.dataColumn3.ColumnName = "Default";
           this.dataColumn3.DataType = typeof(bool);
           this.dataColumn3.DefaultValue = true;
           // 
           // dataTable3
           // 
           this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
              this.dataColumn4});
           this.dataTable3.TableName = "Visible";
           // 
           // dataColumn4
           // 
           this.dataColumn4.ColumnName = "Default";
           this.dataColumn4.DataType = typeof(bool);
           this.dataColumn4.DefaultValue = false;
           // 
           // cmdDefault
           // 
           this.cmdDefault.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetNetworks, "Display.Default", true));
           this.cmdDefault.Location = new System.Drawing.Point(85, 577);
           this.cmdDefault.Name = "cmdDefault";
           this.cmdDefault.Size = new System.Drawing.Size(64, 25);
           this.cmdDefault.TabIndex = 65;
           this.cmdDefault.TabStop = false;
           this.cmdDefault.Tag = "Default,0,Default";
           this.cmdDefault.Text = "Factory Setup";
           this.cmdDefault.UseVisualStyleBackColor = true;
           this.cmdDefault.Visible = false;
           this.cmdDefault.EnabledChanged += new System.EventHandler(this.cmdDefault_EnabledChanged);
           this.cmdDefault.TextChanged += new System.EventHandler(this.cmdDefault_TextChanged);
           this.cmdDefault.VisibleChanged += new System.EventHandler(this.cmdDefault_VisibleChanged);
           // 
           // EVMENIANetworkSys
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.WhiteSmoke;
           this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.Controls.Add(this.cmdDefault);
           this.Controls.Add(this.cmdSave);
           this.Controls.Add(this.grpNetName);
           this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.Name = "EVMENIANetworkSys";
           this.Size = new System.Drawing.Size(629, 590);
           this.grpNetName.ResumeLayout(false);
           this.grpNetName.PerformLayout();
           this.grpIPStatic.ResumeLayout(false);
           this.grpIPStatic.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.dataSetNetworks)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
           this.ResumeLayout(false);
           }

        #endregion
  }
}
