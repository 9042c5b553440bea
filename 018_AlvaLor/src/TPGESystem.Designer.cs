namespace AlvaLor
{
    partial class TPGESystem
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
            this.numGPIBAddress2 = new System.Windows.Forms.NumericUpDown();
            this.dataSetSystem = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.RGS2000Version = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.lblGPIBAddress = new System.Windows.Forms.Label();
            this.lblScopePort1 = new System.Windows.Forms.Label();
            this.cboScopePort1 = new System.Windows.Forms.ComboBox();
            this.lblScopePort2 = new System.Windows.Forms.Label();
            this.cboScopePort2 = new System.Windows.Forms.ComboBox();
            this.lblPKey = new System.Windows.Forms.Label();
            this.txtPKey1 = new System.Windows.Forms.TextBox();
            this.lblPKey1 = new System.Windows.Forms.Label();
            this.lblPKey2 = new System.Windows.Forms.Label();
            this.txtPKey2 = new System.Windows.Forms.TextBox();
            this.lblPKey3 = new System.Windows.Forms.Label();
            this.txtPKey3 = new System.Windows.Forms.TextBox();
            this.lblPKey4 = new System.Windows.Forms.Label();
            this.txtPKey4 = new System.Windows.Forms.TextBox();
            this.txtPKey5 = new System.Windows.Forms.TextBox();
            this.cmdUpdatePKey = new System.Windows.Forms.Button();
            this.cmdGPIBReset = new System.Windows.Forms.Button();
            this.txtPKey6 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblValidKey = new System.Windows.Forms.Label();
            this.lblhostname = new System.Windows.Forms.Label();
            this.txthostname = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdAlign = new System.Windows.Forms.Button();
            this.cmdigfxcfg = new System.Windows.Forms.Button();
            this.numGPIBAddress = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdSetAlignExe = new System.Windows.Forms.Button();
            this.lblAlignExe = new System.Windows.Forms.Label();
            this.txtAlignExe = new System.Windows.Forms.TextBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.lblSN = new System.Windows.Forms.Label();
            this.txtPN = new System.Windows.Forms.TextBox();
            this.lblPN = new System.Windows.Forms.Label();
            this.txtHR = new System.Windows.Forms.TextBox();
            this.lblHR = new System.Windows.Forms.Label();
            this.txtSV = new System.Windows.Forms.TextBox();
            this.lblSV = new System.Windows.Forms.Label();
            this.lblRGS2000Version = new System.Windows.Forms.Label();
            this.cboRGS2000Version = new System.Windows.Forms.ComboBox();
            this.lblMSAddressFormat = new System.Windows.Forms.Label();
            this.MSAddressFormat = new System.Data.DataColumn();
            this.cboMSAddressFormat = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIBAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIBAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // numGPIBAddress2
            // 
            this.numGPIBAddress2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numGPIBAddress2.Location = new System.Drawing.Point(125, 212);
            this.numGPIBAddress2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numGPIBAddress2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGPIBAddress2.Name = "numGPIBAddress2";
            this.numGPIBAddress2.Size = new System.Drawing.Size(112, 22);
            this.numGPIBAddress2.TabIndex = 1;
            this.numGPIBAddress2.Tag = "GPIBAddress,0,GPIBAddress";
            this.numGPIBAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numGPIBAddress2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGPIBAddress2.ValueChanged += new System.EventHandler(this.numGPIBAddress_ValueChanged);
            // 
            // dataSetSystem
            // 
            this.dataSetSystem.DataSetName = "NewDataSet";
            this.dataSetSystem.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.RGS2000Version,
            this.MSAddressFormat});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "GPIB Address";
            this.dataColumn4.ColumnName = "GPIBAddress";
            this.dataColumn4.DataType = typeof(short);
            this.dataColumn4.DefaultValue = ((short)(1));
            // 
            // dataColumn22
            // 
            this.dataColumn22.Caption = "Scope Port 1";
            this.dataColumn22.ColumnName = "ScopePort1";
            this.dataColumn22.DefaultValue = "GenA Pulse Mod";
            // 
            // dataColumn23
            // 
            this.dataColumn23.Caption = "Scope Port 2";
            this.dataColumn23.ColumnName = "ScopePort2";
            this.dataColumn23.DefaultValue = "1030 Log Video Top";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Product Key Part 1";
            this.dataColumn1.ColumnName = "PKey1";
            this.dataColumn1.DefaultValue = "\"ABCDE\"";
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Product Key Part 2";
            this.dataColumn2.ColumnName = "PKey2";
            this.dataColumn2.DefaultValue = "\"ABCDE\"";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Product Key Part 3";
            this.dataColumn3.ColumnName = "PKey3";
            this.dataColumn3.DefaultValue = "\"ABCDE\"";
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Product Key Part 4";
            this.dataColumn5.ColumnName = "PKey4";
            this.dataColumn5.DefaultValue = "\"ABCDE\"";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Product Key Part 5";
            this.dataColumn6.ColumnName = "PKey5";
            this.dataColumn6.DefaultValue = "\"ABCDE\"";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "UpdateKey";
            this.dataColumn7.DefaultValue = "Update Key";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "GPIBReset";
            this.dataColumn8.DefaultValue = "Reset";
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "Product Key Part 6";
            this.dataColumn9.ColumnName = "PKey6";
            this.dataColumn9.DefaultValue = "\"ABCDE\"";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Align";
            this.dataColumn13.DefaultValue = "Touch Align";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "DisplaySetting";
            this.dataColumn14.DefaultValue = "Display Settings";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "SN";
            this.dataColumn16.DefaultValue = "1001";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "PartNumber";
            this.dataColumn17.DefaultValue = "90-7000-0001";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "HardwareVersion";
            this.dataColumn18.DefaultValue = "08";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "SoftwareVersion";
            this.dataColumn19.DefaultValue = "01";
            // 
            // RGS2000Version
            // 
            this.RGS2000Version.Caption = "RGS 2000 Version";
            this.RGS2000Version.ColumnName = "RGS2000Version";
            this.RGS2000Version.DefaultValue = "21";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn15});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "SoftwareUpdate";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = true;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "BITE";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = false;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "CalibrationHistory";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = true;
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "NetConnections";
            this.dataColumn15.DataType = typeof(bool);
            this.dataColumn15.DefaultValue = true;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn20,
            this.dataColumn21});
            this.dataTable3.TableName = "Visible";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Config429";
            this.dataColumn20.DataType = typeof(bool);
            this.dataColumn20.DefaultValue = true;
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "RGS2000Version";
            this.dataColumn21.DataType = typeof(bool);
            this.dataColumn21.DefaultValue = true;
            // 
            // lblGPIBAddress
            // 
            this.lblGPIBAddress.AutoSize = true;
            this.lblGPIBAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGPIBAddress.Location = new System.Drawing.Point(10, 216);
            this.lblGPIBAddress.Name = "lblGPIBAddress";
            this.lblGPIBAddress.Size = new System.Drawing.Size(88, 14);
            this.lblGPIBAddress.TabIndex = 104;
            this.lblGPIBAddress.Text = "GPIB Address :";
            // 
            // lblScopePort1
            // 
            this.lblScopePort1.AutoSize = true;
            this.lblScopePort1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScopePort1.Location = new System.Drawing.Point(10, 253);
            this.lblScopePort1.Name = "lblScopePort1";
            this.lblScopePort1.Size = new System.Drawing.Size(87, 14);
            this.lblScopePort1.TabIndex = 107;
            this.lblScopePort1.Text = "Scope Port 1 :";
            // 
            // cboScopePort1
            // 
            this.cboScopePort1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetSystem, "Display.ScopePort1", true));
            this.cboScopePort1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboScopePort1.FormattingEnabled = true;
            this.cboScopePort1.Items.AddRange(new object[] {
            "Log Video Top",
            "Log Video Bottom",
            "DPSK 1030 Top(Delay)",
            "DPSK 1030 Bottom(Delay)",
            "GenA Pulse Mod",
            "GenB Pulse Mod",
            "GenC Pulse Mod",
            "GenD Pulse Mod",
            "GenE Pulse Mod",
            "GenF Pulse Mod",
            "TX DPSK Module 1",
            "TX DPSK Module 2",
            "TX DPSK Module 3",
            "I 1030 Top",
            "I 1030 Bottom",
            "Q 1030 Top",
            "Q 1030 Bottom",
            "I 1090 Top",
            "I 1090 Bottom",
            "Q 1090 Top",
            "Q 1090 Bottom",
            "Suppression In",
            "Sync",
            "Log Video 1030 AGC",
            "Log Video 1090 AGC",
            "DPSK Demod",
            "+3.3 V",
            "+1.8 V",
            "+1.2 V"});
            this.cboScopePort1.Location = new System.Drawing.Point(125, 250);
            this.cboScopePort1.Name = "cboScopePort1";
            this.cboScopePort1.Size = new System.Drawing.Size(205, 22);
            this.cboScopePort1.TabIndex = 2;
            this.cboScopePort1.Tag = "ScopePort1,0,ScopePort1";
            this.cboScopePort1.SelectedIndexChanged += new System.EventHandler(this.cboScopePort1_SelectedIndexChanged);
            this.cboScopePort1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblScopePort2
            // 
            this.lblScopePort2.AutoSize = true;
            this.lblScopePort2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScopePort2.Location = new System.Drawing.Point(10, 291);
            this.lblScopePort2.Name = "lblScopePort2";
            this.lblScopePort2.Size = new System.Drawing.Size(87, 14);
            this.lblScopePort2.TabIndex = 109;
            this.lblScopePort2.Text = "Scope Port 2 :";
            // 
            // cboScopePort2
            // 
            this.cboScopePort2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetSystem, "Display.ScopePort2", true));
            this.cboScopePort2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboScopePort2.FormattingEnabled = true;
            this.cboScopePort2.Items.AddRange(new object[] {
            "Log Video Top",
            "Log Video Bottom",
            "DPSK 1030 Top(Delay)",
            "DPSK 1030 Bottom(Delay)",
            "GenA Pulse Mod",
            "GenB Pulse Mod",
            "GenC Pulse Mod",
            "GenD Pulse Mod",
            "GenE Pulse Mod",
            "GenF Pulse Mod",
            "TX DPSK Module 1",
            "TX DPSK Module 2",
            "TX DPSK Module 3",
            "I 1030 Top",
            "I 1030 Bottom",
            "Q 1030 Top",
            "Q 1030 Bottom",
            "I 1090 Top",
            "I 1090 Bottom",
            "Q 1090 Top",
            "Q 1090 Bottom",
            "Suppression In",
            "Sync",
            "Log Video 1030 AGC",
            "Log Video 1090 AGC",
            "DPSK Demod",
            "+3.3 V",
            "+1.8 V",
            "+1.2 V"});
            this.cboScopePort2.Location = new System.Drawing.Point(125, 288);
            this.cboScopePort2.Name = "cboScopePort2";
            this.cboScopePort2.Size = new System.Drawing.Size(205, 22);
            this.cboScopePort2.TabIndex = 3;
            this.cboScopePort2.Tag = "ScopePort2,0,ScopePort2";
            this.cboScopePort2.SelectedIndexChanged += new System.EventHandler(this.cboScopePort2_SelectedIndexChanged);
            this.cboScopePort2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbo_KeyPress);
            // 
            // lblPKey
            // 
            this.lblPKey.AutoSize = true;
            this.lblPKey.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPKey.Location = new System.Drawing.Point(10, 166);
            this.lblPKey.Name = "lblPKey";
            this.lblPKey.Size = new System.Drawing.Size(82, 14);
            this.lblPKey.TabIndex = 110;
            this.lblPKey.Text = "Product Key :";
            // 
            // txtPKey1
            // 
            this.txtPKey1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPKey1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.PKey1", true));
            this.txtPKey1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPKey1.Location = new System.Drawing.Point(107, 162);
            this.txtPKey1.MaxLength = 8;
            this.txtPKey1.Name = "txtPKey1";
            this.txtPKey1.Size = new System.Drawing.Size(70, 22);
            this.txtPKey1.TabIndex = 4;
            this.txtPKey1.Tag = "PKey1,0,PKey1,hexadecimal";
            this.txtPKey1.Text = "ABCDE";
            this.txtPKey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPKey1.TextChanged += new System.EventHandler(this.txtPKey_TextChanged);
            // 
            // lblPKey1
            // 
            this.lblPKey1.AutoSize = true;
            this.lblPKey1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPKey1.Location = new System.Drawing.Point(180, 165);
            this.lblPKey1.Name = "lblPKey1";
            this.lblPKey1.Size = new System.Drawing.Size(14, 16);
            this.lblPKey1.TabIndex = 112;
            this.lblPKey1.Text = "-";
            // 
            // lblPKey2
            // 
            this.lblPKey2.AutoSize = true;
            this.lblPKey2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPKey2.Location = new System.Drawing.Point(268, 165);
            this.lblPKey2.Name = "lblPKey2";
            this.lblPKey2.Size = new System.Drawing.Size(14, 16);
            this.lblPKey2.TabIndex = 114;
            this.lblPKey2.Text = "-";
            // 
            // txtPKey2
            // 
            this.txtPKey2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPKey2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.PKey2", true));
            this.txtPKey2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPKey2.Location = new System.Drawing.Point(195, 162);
            this.txtPKey2.MaxLength = 8;
            this.txtPKey2.Name = "txtPKey2";
            this.txtPKey2.Size = new System.Drawing.Size(70, 22);
            this.txtPKey2.TabIndex = 5;
            this.txtPKey2.Tag = "PKey2,0,PKey2,hexadecimal";
            this.txtPKey2.Text = "ABCDE";
            this.txtPKey2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPKey2.TextChanged += new System.EventHandler(this.txtPKey_TextChanged);
            // 
            // lblPKey3
            // 
            this.lblPKey3.AutoSize = true;
            this.lblPKey3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPKey3.Location = new System.Drawing.Point(357, 165);
            this.lblPKey3.Name = "lblPKey3";
            this.lblPKey3.Size = new System.Drawing.Size(14, 16);
            this.lblPKey3.TabIndex = 116;
            this.lblPKey3.Text = "-";
            // 
            // txtPKey3
            // 
            this.txtPKey3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPKey3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.PKey3", true));
            this.txtPKey3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPKey3.Location = new System.Drawing.Point(284, 162);
            this.txtPKey3.MaxLength = 8;
            this.txtPKey3.Name = "txtPKey3";
            this.txtPKey3.Size = new System.Drawing.Size(70, 22);
            this.txtPKey3.TabIndex = 6;
            this.txtPKey3.Tag = "PKey3,0,PKey3,hexadecimal";
            this.txtPKey3.Text = "ABCDE";
            this.txtPKey3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPKey3.TextChanged += new System.EventHandler(this.txtPKey_TextChanged);
            // 
            // lblPKey4
            // 
            this.lblPKey4.AutoSize = true;
            this.lblPKey4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPKey4.Location = new System.Drawing.Point(447, 165);
            this.lblPKey4.Name = "lblPKey4";
            this.lblPKey4.Size = new System.Drawing.Size(14, 16);
            this.lblPKey4.TabIndex = 118;
            this.lblPKey4.Text = "-";
            // 
            // txtPKey4
            // 
            this.txtPKey4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPKey4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.PKey4", true));
            this.txtPKey4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPKey4.Location = new System.Drawing.Point(374, 162);
            this.txtPKey4.MaxLength = 8;
            this.txtPKey4.Name = "txtPKey4";
            this.txtPKey4.Size = new System.Drawing.Size(70, 22);
            this.txtPKey4.TabIndex = 7;
            this.txtPKey4.Tag = "PKey4,0,PKey4,hexadecimal";
            this.txtPKey4.Text = "ABCDE";
            this.txtPKey4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPKey4.TextChanged += new System.EventHandler(this.txtPKey_TextChanged);
            // 
            // txtPKey5
            // 
            this.txtPKey5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPKey5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.PKey5", true));
            this.txtPKey5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPKey5.Location = new System.Drawing.Point(463, 162);
            this.txtPKey5.MaxLength = 8;
            this.txtPKey5.Name = "txtPKey5";
            this.txtPKey5.Size = new System.Drawing.Size(70, 22);
            this.txtPKey5.TabIndex = 8;
            this.txtPKey5.Tag = "PKey5,0,PKey5,hexadecimal";
            this.txtPKey5.Text = "ABCDE";
            this.txtPKey5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPKey5.TextChanged += new System.EventHandler(this.txtPKey_TextChanged);
            // 
            // cmdUpdatePKey
            // 
            this.cmdUpdatePKey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.UpdateKey", true));
            this.cmdUpdatePKey.Location = new System.Drawing.Point(3, 774);
            this.cmdUpdatePKey.Name = "cmdUpdatePKey";
            this.cmdUpdatePKey.Size = new System.Drawing.Size(75, 23);
            this.cmdUpdatePKey.TabIndex = 0;
            this.cmdUpdatePKey.Text = "Update Key";
            this.cmdUpdatePKey.UseVisualStyleBackColor = true;
            this.cmdUpdatePKey.TextChanged += new System.EventHandler(this.cmdUpdatePKey_TextChanged);
            // 
            // cmdGPIBReset
            // 
            this.cmdGPIBReset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.GPIBReset", true));
            this.cmdGPIBReset.Location = new System.Drawing.Point(84, 774);
            this.cmdGPIBReset.Name = "cmdGPIBReset";
            this.cmdGPIBReset.Size = new System.Drawing.Size(75, 23);
            this.cmdGPIBReset.TabIndex = 121;
            this.cmdGPIBReset.TabStop = false;
            this.cmdGPIBReset.Text = "Reset";
            this.cmdGPIBReset.UseVisualStyleBackColor = true;
            this.cmdGPIBReset.TextChanged += new System.EventHandler(this.cmdGPIBReset_TextChanged);
            // 
            // txtPKey6
            // 
            this.txtPKey6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPKey6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.PKey6", true));
            this.txtPKey6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPKey6.Location = new System.Drawing.Point(554, 162);
            this.txtPKey6.MaxLength = 8;
            this.txtPKey6.Name = "txtPKey6";
            this.txtPKey6.Size = new System.Drawing.Size(70, 22);
            this.txtPKey6.TabIndex = 9;
            this.txtPKey6.Tag = "PKey6,0,PKey6,hexadecimal";
            this.txtPKey6.Text = "ABCDE";
            this.txtPKey6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPKey6.TextChanged += new System.EventHandler(this.txtPKey_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(536, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 16);
            this.label1.TabIndex = 121;
            this.label1.Text = "-";
            // 
            // lblValidKey
            // 
            this.lblValidKey.AutoSize = true;
            this.lblValidKey.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidKey.ForeColor = System.Drawing.Color.Red;
            this.lblValidKey.Location = new System.Drawing.Point(112, 190);
            this.lblValidKey.Name = "lblValidKey";
            this.lblValidKey.Size = new System.Drawing.Size(0, 14);
            this.lblValidKey.TabIndex = 122;
            // 
            // lblhostname
            // 
            this.lblhostname.AutoSize = true;
            this.lblhostname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblhostname.Location = new System.Drawing.Point(247, 778);
            this.lblhostname.Name = "lblhostname";
            this.lblhostname.Size = new System.Drawing.Size(75, 14);
            this.lblhostname.TabIndex = 123;
            this.lblhostname.Text = "Host Name :";
            this.lblhostname.Visible = false;
            // 
            // txthostname
            // 
            this.txthostname.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txthostname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txthostname.Location = new System.Drawing.Point(340, 774);
            this.txthostname.Name = "txthostname";
            this.txthostname.ReadOnly = true;
            this.txthostname.Size = new System.Drawing.Size(14, 22);
            this.txthostname.TabIndex = 124;
            this.txthostname.TabStop = false;
            this.txthostname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txthostname.Visible = false;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIPAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIPAddress.Location = new System.Drawing.Point(440, 774);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.ReadOnly = true;
            this.txtIPAddress.Size = new System.Drawing.Size(11, 22);
            this.txtIPAddress.TabIndex = 126;
            this.txtIPAddress.TabStop = false;
            this.txtIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIPAddress.Visible = false;
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIPAddress.Location = new System.Drawing.Point(363, 778);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(73, 14);
            this.lblIPAddress.TabIndex = 125;
            this.lblIPAddress.Text = "IP Address :";
            this.lblIPAddress.Visible = false;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(165, 774);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdRefresh.TabIndex = 127;
            this.cmdRefresh.TabStop = false;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdAlign
            // 
            this.cmdAlign.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.Align", true));
            this.cmdAlign.Location = new System.Drawing.Point(457, 773);
            this.cmdAlign.Name = "cmdAlign";
            this.cmdAlign.Size = new System.Drawing.Size(75, 23);
            this.cmdAlign.TabIndex = 128;
            this.cmdAlign.TabStop = false;
            this.cmdAlign.Text = "Align";
            this.cmdAlign.UseVisualStyleBackColor = true;
            this.cmdAlign.TextChanged += new System.EventHandler(this.cmdAlign_TextChanged);
            // 
            // cmdigfxcfg
            // 
            this.cmdigfxcfg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.DisplaySetting", true));
            this.cmdigfxcfg.Location = new System.Drawing.Point(546, 773);
            this.cmdigfxcfg.Name = "cmdigfxcfg";
            this.cmdigfxcfg.Size = new System.Drawing.Size(75, 23);
            this.cmdigfxcfg.TabIndex = 129;
            this.cmdigfxcfg.TabStop = false;
            this.cmdigfxcfg.Text = "Display Settings";
            this.cmdigfxcfg.UseVisualStyleBackColor = true;
            this.cmdigfxcfg.TextChanged += new System.EventHandler(this.cmdigfxcfg_TextChanged);
            // 
            // numGPIBAddress
            // 
            this.numGPIBAddress.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSystem, "Display.GPIBAddress", true));
            this.numGPIBAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numGPIBAddress.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numGPIBAddress.Location = new System.Drawing.Point(125, 212);
            this.numGPIBAddress.Name = "numGPIBAddress";
            this.numGPIBAddress.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numGPIBAddress.Range = new NationalInstruments.UI.Range(1D, 31D);
            this.numGPIBAddress.Size = new System.Drawing.Size(205, 22);
            this.numGPIBAddress.TabIndex = 1;
            this.numGPIBAddress.Tag = "GPIBAddress,0,GPIBAddress";
            this.numGPIBAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numGPIBAddress.Value = 1D;
            this.numGPIBAddress.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numGPIBAddress_AfterChangeValue);
            // 
            // cmdSetAlignExe
            // 
            this.cmdSetAlignExe.Location = new System.Drawing.Point(494, 773);
            this.cmdSetAlignExe.Name = "cmdSetAlignExe";
            this.cmdSetAlignExe.Size = new System.Drawing.Size(75, 23);
            this.cmdSetAlignExe.TabIndex = 130;
            this.cmdSetAlignExe.TabStop = false;
            this.cmdSetAlignExe.Text = "Ali&Gn";
            this.cmdSetAlignExe.UseVisualStyleBackColor = true;
            this.cmdSetAlignExe.Click += new System.EventHandler(this.cmdSetAlignExe_Click);
            // 
            // lblAlignExe
            // 
            this.lblAlignExe.AutoSize = true;
            this.lblAlignExe.Location = new System.Drawing.Point(9, 404);
            this.lblAlignExe.Name = "lblAlignExe";
            this.lblAlignExe.Size = new System.Drawing.Size(100, 14);
            this.lblAlignExe.TabIndex = 131;
            this.lblAlignExe.Text = "Name Align Exe :";
            this.lblAlignExe.Visible = false;
            // 
            // txtAlignExe
            // 
            this.txtAlignExe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlignExe.Location = new System.Drawing.Point(115, 400);
            this.txtAlignExe.Name = "txtAlignExe";
            this.txtAlignExe.Size = new System.Drawing.Size(501, 22);
            this.txtAlignExe.TabIndex = 132;
            this.txtAlignExe.Visible = false;
            // 
            // txtSN
            // 
            this.txtSN.BackColor = System.Drawing.Color.White;
            this.txtSN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.SN", true));
            this.txtSN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSN.Location = new System.Drawing.Point(126, 25);
            this.txtSN.MaxLength = 30;
            this.txtSN.Name = "txtSN";
            this.txtSN.ReadOnly = true;
            this.txtSN.Size = new System.Drawing.Size(205, 22);
            this.txtSN.TabIndex = 133;
            this.txtSN.Tag = "SN,0,SN";
            this.txtSN.Text = "1001";
            this.txtSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSN
            // 
            this.lblSN.AutoSize = true;
            this.lblSN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSN.Location = new System.Drawing.Point(10, 29);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(90, 14);
            this.lblSN.TabIndex = 134;
            this.lblSN.Text = "Serial Number :";
            // 
            // txtPN
            // 
            this.txtPN.BackColor = System.Drawing.Color.White;
            this.txtPN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.PartNumber", true));
            this.txtPN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPN.Location = new System.Drawing.Point(125, 58);
            this.txtPN.MaxLength = 30;
            this.txtPN.Name = "txtPN";
            this.txtPN.ReadOnly = true;
            this.txtPN.Size = new System.Drawing.Size(205, 22);
            this.txtPN.TabIndex = 135;
            this.txtPN.Tag = "PartNumber,0,PartNumber,hexadecimal";
            this.txtPN.Text = "90-7000-0001";
            this.txtPN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPN
            // 
            this.lblPN.AutoSize = true;
            this.lblPN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPN.Location = new System.Drawing.Point(10, 62);
            this.lblPN.Name = "lblPN";
            this.lblPN.Size = new System.Drawing.Size(84, 14);
            this.lblPN.TabIndex = 136;
            this.lblPN.Text = "Part Number :";
            // 
            // txtHR
            // 
            this.txtHR.BackColor = System.Drawing.Color.White;
            this.txtHR.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHR.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.HardwareVersion", true));
            this.txtHR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHR.Location = new System.Drawing.Point(125, 91);
            this.txtHR.MaxLength = 8;
            this.txtHR.Name = "txtHR";
            this.txtHR.ReadOnly = true;
            this.txtHR.Size = new System.Drawing.Size(205, 22);
            this.txtHR.TabIndex = 137;
            this.txtHR.Tag = "HardwareVersion,0,HardwareVersion";
            this.txtHR.Text = "08";
            this.txtHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHR
            // 
            this.lblHR.AutoSize = true;
            this.lblHR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHR.Location = new System.Drawing.Point(10, 95);
            this.lblHR.Name = "lblHR";
            this.lblHR.Size = new System.Drawing.Size(111, 14);
            this.lblHR.TabIndex = 138;
            this.lblHR.Text = "Hardware Version :";
            // 
            // txtSV
            // 
            this.txtSV.BackColor = System.Drawing.Color.White;
            this.txtSV.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSystem, "Display.SoftwareVersion", true));
            this.txtSV.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSV.Location = new System.Drawing.Point(125, 124);
            this.txtSV.MaxLength = 8;
            this.txtSV.Name = "txtSV";
            this.txtSV.ReadOnly = true;
            this.txtSV.Size = new System.Drawing.Size(205, 22);
            this.txtSV.TabIndex = 139;
            this.txtSV.Tag = "SoftwareVersion,0,SoftwareVersion";
            this.txtSV.Text = "01";
            this.txtSV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSV
            // 
            this.lblSV.AutoSize = true;
            this.lblSV.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSV.Location = new System.Drawing.Point(10, 128);
            this.lblSV.Name = "lblSV";
            this.lblSV.Size = new System.Drawing.Size(109, 14);
            this.lblSV.TabIndex = 140;
            this.lblSV.Text = "Software Version :";
            // 
            // lblRGS2000Version
            // 
            this.lblRGS2000Version.AutoSize = true;
            this.lblRGS2000Version.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRGS2000Version.Location = new System.Drawing.Point(9, 365);
            this.lblRGS2000Version.Name = "lblRGS2000Version";
            this.lblRGS2000Version.Size = new System.Drawing.Size(184, 14);
            this.lblRGS2000Version.TabIndex = 142;
            this.lblRGS2000Version.Text = "RGS 2000 Command Emulation :";
            // 
            // cboRGS2000Version
            // 
            this.cboRGS2000Version.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetSystem, "Display.RGS2000Version", true));
            this.cboRGS2000Version.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRGS2000Version.FormattingEnabled = true;
            this.cboRGS2000Version.Items.AddRange(new object[] {
            "11",
            "6",
            "16",
            "20",
            "21",
            "26"});
            this.cboRGS2000Version.Location = new System.Drawing.Point(199, 361);
            this.cboRGS2000Version.Name = "cboRGS2000Version";
            this.cboRGS2000Version.Size = new System.Drawing.Size(132, 22);
            this.cboRGS2000Version.TabIndex = 143;
            this.cboRGS2000Version.Tag = "RGS2000Version,0,RGS2000Version";
            this.cboRGS2000Version.SelectedIndexChanged += new System.EventHandler(this.cboRGS2000Version_SelectedIndexChanged);
            this.cboRGS2000Version.VisibleChanged += new System.EventHandler(this.cboRGS2000Version_VisibleChanged);
            // 
            // lblMSAddressFormat
            // 
            this.lblMSAddressFormat.AutoSize = true;
            this.lblMSAddressFormat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMSAddressFormat.Location = new System.Drawing.Point(10, 326);
            this.lblMSAddressFormat.Name = "lblMSAddressFormat";
            this.lblMSAddressFormat.Size = new System.Drawing.Size(145, 14);
            this.lblMSAddressFormat.TabIndex = 145;
            this.lblMSAddressFormat.Text = "Mode S Address Format :";
            // 
            // MSAddressFormat
            // 
            this.MSAddressFormat.Caption = "MS Address Format";
            this.MSAddressFormat.ColumnName = "MSAddressFormat";
            this.MSAddressFormat.DefaultValue = "Hexadecimal";
            // 
            // cboMSAddressFormat
            // 
            this.cboMSAddressFormat.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetSystem, "Display.MSAddressFormat", true));
            this.cboMSAddressFormat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMSAddressFormat.FormattingEnabled = true;
            this.cboMSAddressFormat.Items.AddRange(new object[] {
            "Hexadecimal",
            "Octal"});
            this.cboMSAddressFormat.Location = new System.Drawing.Point(199, 323);
            this.cboMSAddressFormat.Name = "cboMSAddressFormat";
            this.cboMSAddressFormat.Size = new System.Drawing.Size(132, 22);
            this.cboMSAddressFormat.TabIndex = 146;
            this.cboMSAddressFormat.Tag = "MSAddressFormat,0,MSAddressFormat";
            this.cboMSAddressFormat.SelectedIndexChanged += new System.EventHandler(this.cboMSAddressFormat_SelectedIndexChanged);
            // 
            // TPGESystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cboMSAddressFormat);
            this.Controls.Add(this.lblMSAddressFormat);
            this.Controls.Add(this.cboRGS2000Version);
            this.Controls.Add(this.lblRGS2000Version);
            this.Controls.Add(this.txtSV);
            this.Controls.Add(this.lblSV);
            this.Controls.Add(this.txtHR);
            this.Controls.Add(this.lblHR);
            this.Controls.Add(this.txtPN);
            this.Controls.Add(this.lblPN);
            this.Controls.Add(this.txtSN);
            this.Controls.Add(this.lblSN);
            this.Controls.Add(this.txtAlignExe);
            this.Controls.Add(this.lblAlignExe);
            this.Controls.Add(this.cmdSetAlignExe);
            this.Controls.Add(this.numGPIBAddress);
            this.Controls.Add(this.cmdigfxcfg);
            this.Controls.Add(this.cmdAlign);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.txthostname);
            this.Controls.Add(this.lblhostname);
            this.Controls.Add(this.lblValidKey);
            this.Controls.Add(this.txtPKey6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdGPIBReset);
            this.Controls.Add(this.cmdUpdatePKey);
            this.Controls.Add(this.txtPKey5);
            this.Controls.Add(this.lblPKey4);
            this.Controls.Add(this.txtPKey4);
            this.Controls.Add(this.lblPKey3);
            this.Controls.Add(this.txtPKey3);
            this.Controls.Add(this.lblPKey2);
            this.Controls.Add(this.txtPKey2);
            this.Controls.Add(this.lblPKey1);
            this.Controls.Add(this.txtPKey1);
            this.Controls.Add(this.lblPKey);
            this.Controls.Add(this.lblScopePort2);
            this.Controls.Add(this.cboScopePort2);
            this.Controls.Add(this.lblScopePort1);
            this.Controls.Add(this.cboScopePort1);
            this.Controls.Add(this.numGPIBAddress2);
            this.Controls.Add(this.lblGPIBAddress);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGESystem";
            this.Size = new System.Drawing.Size(631, 800);
            ((System.ComponentModel.ISupportInitialize)(this.numGPIBAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            this.numGPIBAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSystem, "Display.GPIBAddress", true));
            ((System.ComponentModel.ISupportInitialize)(this.numGPIBAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
