/*
 * A Windows Forms user control for editing the connection settings of a traffic generator data
 * source and a TTG-7000 endpoint. Its inputs are data-bound to columns of a "Display" table in
 * dataSetIPDialog, and each change handler re-raises a public event so the hosting code can react.
 * Data source details travel as a "name:ip:port" string: SetTGDSAttributes builds it from the row,
 * SetDefaultConnection parses it into the row, and the attributes text box handler parses it into
 * the controls. The public methods read Rows[0] of the first table, so a row must exist before
 * they are called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGEIPDialog : UserControl
    {
        #region Controls Declaration Section

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpProtocolType;
        private System.Windows.Forms.Label lblProtocolTCP;
        private System.Windows.Forms.Label lblProtocolUDP;
        private System.Windows.Forms.Label lblTPXPortNumber;
        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.GroupBox grpTGIP;
        private System.Windows.Forms.GroupBox grpTTGIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Public so the host can reach the bound row; the methods here address its first table's
        /// columns by position rather than by name.
        /// </summary>
        public System.Data.DataSet dataSetIPDialog;
        /// <summary>
        /// The "Display" table. Its column order sets the indices used below: 0 ProtocolType, 1
        /// TGIP, 2 TGPort, 3 TTGIP, 4 TTGPort, 5 Connect, 6 Disconnect, 7 Bind, 8 CounterId, 9
        /// CounterLen, 10 Param1Id, 11 Param1Len, 12 TGDSName, 13 TGDSAttributes. Reordering the
        /// AddRange call in InitializeComponent shifts every index.
        /// </summary>
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn5;
        public NationalInstruments.UI.WindowsForms.Switch swhProtocolType;
        public System.Windows.Forms.TextBox txtTGIP;
        public NationalInstruments.UI.WindowsForms.NumericEdit numTGPort;
        private System.Windows.Forms.Button cmdConnect;
        private System.Windows.Forms.Button cmdDisconnect;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        public System.Windows.Forms.TextBox txtTTGIP;
        public NationalInstruments.UI.WindowsForms.NumericEdit numTTGPort;
        private System.Data.DataColumn dataColumn10;
        public System.Windows.Forms.CheckBox chkBind;
        private System.Windows.Forms.Button cmdBind;
        private System.Windows.Forms.GroupBox grpMTGCounter;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMTGCOUNTERLen;
        private System.Windows.Forms.Label lblMTGCounterLen;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMTGCounterID;
        private System.Windows.Forms.Label lblMTGCounterId;
        private System.Windows.Forms.GroupBox grpMTGPARAM1;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMTGPARAM1Len;
        private System.Windows.Forms.Label lblMTGPARAM1Len;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMTGPATRAM1Id;
        private System.Windows.Forms.Label lblMTGPARAM1ID;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        public System.Windows.Forms.TextBox txtTGDSAttributes;
        public System.Windows.Forms.TextBox txtTGDSName;
        private System.Windows.Forms.Label label3;

        #endregion Controls Declaration Section end.

        #region Local Events Declaration Section

        /// <summary>
        /// Each event is raised from the matching private handler below, and only when at least one
        /// subscriber is attached.
        /// </summary>
        public event AlvaLor.numTGPort_OnAfterChangeValue EventTGPortOnAfterChangeValue;
        public event AlvaLor.txtTGIP_OnTextChanged EventTGIPOnTextChanged;
        public event AlvaLor.txtTTGIP_OnTextChanged EventTTGIPOnTextChanged;
        public event AlvaLor.numTTGPort_OnAfterChangeValue EventTTGPortOnAfterChangeValue;
        public event AlvaLor.swhProtocolType_OnStateChanged EventProtocolTypeOnStateChanged;
        public event AlvaLor.cmdTGDisconnect_OnTextChanged EventTGDisconnectOnTextChanged;
        public event AlvaLor.cmdTGConnect_OnTextChanged EventTGConnectOnTextChanged;
        public event AlvaLor.chkTGBind_OnCheckedChanged EventTGBindOnCheckedChanged;
        public event AlvaLor.cmdTGBind_OnClick EventTGBindOnClick;
        public event AlvaLor.numMTGCounterID_OnAfterChangeValue EventMTGCounterIDOnAfterChangeValue;
        public event AlvaLor.numMTGPATRAM1Id_OnAfterChangeValue EventMTGPATRAM1IdOnAfterChangeValue;
        public event AlvaLor.txtTGDSName_OnTextChanged EventTGDSNameOnTextChanged;
        public event AlvaLor.txtTGDSAttributes_OnTextChanged EventTGDSAttributesOnTextChanged;

        #endregion Local Events Declaration Section end.

        # region Constructor
        public TPGEIPDialog()
        {
            InitializeComponent();
        }

        # endregion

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
        /// Every data binding is created with formatting enabled and points at a
        /// "Display.&lt;column&gt;" path. Each bound control's Tag repeats its column name. The
        /// port editors are limited to 0–65535 and the identifier editors to 1–1000, with
        /// out-of-range entries coerced into range.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpProtocolType = new System.Windows.Forms.GroupBox();
            this.lblProtocolTCP = new System.Windows.Forms.Label();
            this.lblProtocolUDP = new System.Windows.Forms.Label();
            this.swhProtocolType = new NationalInstruments.UI.WindowsForms.Switch();
            this.dataSetIPDialog = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.lblTPXPortNumber = new System.Windows.Forms.Label();
            this.lblServerIP = new System.Windows.Forms.Label();
            this.txtTGIP = new System.Windows.Forms.TextBox();
            this.grpTGIP = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTGDSName = new System.Windows.Forms.TextBox();
            this.numTGPort = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.grpTTGIP = new System.Windows.Forms.GroupBox();
            this.numTTGPort = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.chkBind = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTTGIP = new System.Windows.Forms.TextBox();
            this.cmdConnect = new System.Windows.Forms.Button();
            this.cmdDisconnect = new System.Windows.Forms.Button();
            this.cmdBind = new System.Windows.Forms.Button();
            this.grpMTGCounter = new System.Windows.Forms.GroupBox();
            this.numMTGCOUNTERLen = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblMTGCounterLen = new System.Windows.Forms.Label();
            this.numMTGCounterID = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblMTGCounterId = new System.Windows.Forms.Label();
            this.grpMTGPARAM1 = new System.Windows.Forms.GroupBox();
            this.numMTGPARAM1Len = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblMTGPARAM1Len = new System.Windows.Forms.Label();
            this.numMTGPATRAM1Id = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblMTGPARAM1ID = new System.Windows.Forms.Label();
            this.txtTGDSAttributes = new System.Windows.Forms.TextBox();
            this.grpProtocolType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhProtocolType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetIPDialog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.grpTGIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTGPort)).BeginInit();
            this.grpTTGIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTTGPort)).BeginInit();
            this.grpMTGCounter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGCOUNTERLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGCounterID)).BeginInit();
            this.grpMTGPARAM1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGPARAM1Len)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGPATRAM1Id)).BeginInit();
            this.SuspendLayout();
            // 
            // grpProtocolType
            // 
            this.grpProtocolType.Controls.Add(this.lblProtocolTCP);
            this.grpProtocolType.Controls.Add(this.lblProtocolUDP);
            this.grpProtocolType.Controls.Add(this.swhProtocolType);
            this.grpProtocolType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpProtocolType.Location = new System.Drawing.Point(28, 216);
            this.grpProtocolType.Name = "grpProtocolType";
            this.grpProtocolType.Size = new System.Drawing.Size(189, 90);
            this.grpProtocolType.TabIndex = 3;
            this.grpProtocolType.TabStop = false;
            this.grpProtocolType.Text = "Protocol Type";
            // 
            // lblProtocolTCP
            // 
            this.lblProtocolTCP.AutoSize = true;
            this.lblProtocolTCP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProtocolTCP.Location = new System.Drawing.Point(135, 39);
            this.lblProtocolTCP.Name = "lblProtocolTCP";
            this.lblProtocolTCP.Size = new System.Drawing.Size(50, 14);
            this.lblProtocolTCP.TabIndex = 13;
            this.lblProtocolTCP.Text = "TCP/IP";
            // 
            // lblProtocolUDP
            // 
            this.lblProtocolUDP.AutoSize = true;
            this.lblProtocolUDP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblProtocolUDP.Location = new System.Drawing.Point(17, 39);
            this.lblProtocolUDP.Name = "lblProtocolUDP";
            this.lblProtocolUDP.Size = new System.Drawing.Size(32, 14);
            this.lblProtocolUDP.TabIndex = 12;
            this.lblProtocolUDP.Text = "UDP";
            // 
            // swhProtocolType
            // 
            this.swhProtocolType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetIPDialog, "Display.ProtocolType", true));
            this.swhProtocolType.Location = new System.Drawing.Point(66, 29);
            this.swhProtocolType.Name = "swhProtocolType";
            this.swhProtocolType.OffColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhProtocolType.OnColor = System.Drawing.SystemColors.ButtonShadow;
            this.swhProtocolType.Size = new System.Drawing.Size(63, 34);
            this.swhProtocolType.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalToggle;
            this.swhProtocolType.TabIndex = 0;
            this.swhProtocolType.Tag = "ProtocolType,0,ProtocolType";
            this.swhProtocolType.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.swhProtocolType_StateChanged);
            // 
            // dataSetIPDialog
            // 
            this.dataSetIPDialog.DataSetName = "NewDataSet";
            this.dataSetIPDialog.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn6,
            this.dataColumn5,
            this.dataColumn7,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Protocol Type";
            this.dataColumn1.ColumnName = "ProtocolType";
            this.dataColumn1.DataType = typeof(bool);
            this.dataColumn1.DefaultValue = false;
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Traffic Generator IP Address";
            this.dataColumn2.ColumnName = "TGIP";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Traffic Generator Port Number";
            this.dataColumn3.ColumnName = "TGPort";
            this.dataColumn3.DataType = typeof(int);
            this.dataColumn3.DefaultValue = 2000;
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "TTG-7000 IP Address";
            this.dataColumn4.ColumnName = "TTGIP";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "TTG-7000 Port Number";
            this.dataColumn6.ColumnName = "TTGPort";
            this.dataColumn6.DataType = typeof(int);
            this.dataColumn6.DefaultValue = 2001;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Connect";
            this.dataColumn5.DefaultValue = "Connect";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Disconnect";
            this.dataColumn7.DefaultValue = "Disconnect";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Bind";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "CounterId";
            this.dataColumn11.DataType = typeof(short);
            this.dataColumn11.DefaultValue = ((short)(0));
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "CounterLen";
            this.dataColumn12.DataType = typeof(short);
            this.dataColumn12.DefaultValue = ((short)(0));
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Param1Id";
            this.dataColumn13.DataType = typeof(short);
            this.dataColumn13.DefaultValue = ((short)(0));
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Param1Len";
            this.dataColumn14.DataType = typeof(short);
            this.dataColumn14.DefaultValue = ((short)(0));
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "Data Source Name";
            this.dataColumn15.ColumnName = "TGDSName";
            this.dataColumn15.DefaultValue = "DEFAULT";
            this.dataColumn15.MaxLength = 30;
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "Connections";
            this.dataColumn16.ColumnName = "TGDSAttributes";
            this.dataColumn16.DefaultValue = "DEFAULT";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn8,
            this.dataColumn9});
            this.dataTable2.TableName = "Visible";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Connect";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = true;
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Disconnect";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = false;
            // 
            // lblTPXPortNumber
            // 
            this.lblTPXPortNumber.AutoSize = true;
            this.lblTPXPortNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTPXPortNumber.Location = new System.Drawing.Point(319, 54);
            this.lblTPXPortNumber.Name = "lblTPXPortNumber";
            this.lblTPXPortNumber.Size = new System.Drawing.Size(85, 14);
            this.lblTPXPortNumber.TabIndex = 29;
            this.lblTPXPortNumber.Text = "Port Number :";
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblServerIP.Location = new System.Drawing.Point(53, 54);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(73, 14);
            this.lblServerIP.TabIndex = 23;
            this.lblServerIP.Text = "IP Address :";
            // 
            // txtTGIP
            // 
            this.txtTGIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtTGIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetIPDialog, "Display.TGIP", true));
            this.txtTGIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTGIP.Location = new System.Drawing.Point(132, 51);
            this.txtTGIP.Name = "txtTGIP";
            this.txtTGIP.ReadOnly = true;
            this.txtTGIP.Size = new System.Drawing.Size(153, 22);
            this.txtTGIP.TabIndex = 0;
            this.txtTGIP.Tag = "TGIP,0,TGIP";
            this.txtTGIP.TextChanged += new System.EventHandler(this.txtTGIP_TextChanged);
            // 
            // grpTGIP
            // 
            this.grpTGIP.Controls.Add(this.label3);
            this.grpTGIP.Controls.Add(this.txtTGDSName);
            this.grpTGIP.Controls.Add(this.numTGPort);
            this.grpTGIP.Controls.Add(this.lblTPXPortNumber);
            this.grpTGIP.Controls.Add(this.lblServerIP);
            this.grpTGIP.Controls.Add(this.txtTGIP);
            this.grpTGIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpTGIP.Location = new System.Drawing.Point(28, 20);
            this.grpTGIP.Name = "grpTGIP";
            this.grpTGIP.Size = new System.Drawing.Size(569, 85);
            this.grpTGIP.TabIndex = 1;
            this.grpTGIP.TabStop = false;
            this.grpTGIP.Text = "Traffic Generator Data Source";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(9, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 14);
            this.label3.TabIndex = 45;
            this.label3.Text = "Data Source Name :";
            // 
            // txtTGDSName
            // 
            this.txtTGDSName.BackColor = System.Drawing.SystemColors.Window;
            this.txtTGDSName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetIPDialog, "Display.TGDSName", true));
            this.txtTGDSName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTGDSName.Location = new System.Drawing.Point(132, 21);
            this.txtTGDSName.MaxLength = 30;
            this.txtTGDSName.Name = "txtTGDSName";
            this.txtTGDSName.ReadOnly = true;
            this.txtTGDSName.Size = new System.Drawing.Size(357, 22);
            this.txtTGDSName.TabIndex = 44;
            this.txtTGDSName.Tag = "TGDSName,0,TGDSName";
            this.txtTGDSName.TextChanged += new System.EventHandler(this.txtTGDSName_TextChanged);
            // 
            // numTGPort
            // 
            this.numTGPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetIPDialog, "Display.TGPort", true));
            this.numTGPort.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numTGPort.Location = new System.Drawing.Point(412, 51);
            this.numTGPort.Name = "numTGPort";
            this.numTGPort.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numTGPort.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.numTGPort.Size = new System.Drawing.Size(77, 22);
            this.numTGPort.TabIndex = 1;
            this.numTGPort.Tag = "TGPort,0,TGPort";
            this.numTGPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTGPort.Value = 2000D;
            this.numTGPort.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numTGPort_AfterChangeValue);
            // 
            // grpTTGIP
            // 
            this.grpTTGIP.Controls.Add(this.numTTGPort);
            this.grpTTGIP.Controls.Add(this.chkBind);
            this.grpTTGIP.Controls.Add(this.label1);
            this.grpTTGIP.Controls.Add(this.label2);
            this.grpTTGIP.Controls.Add(this.txtTTGIP);
            this.grpTTGIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpTTGIP.Location = new System.Drawing.Point(28, 120);
            this.grpTTGIP.Name = "grpTTGIP";
            this.grpTTGIP.Size = new System.Drawing.Size(569, 85);
            this.grpTTGIP.TabIndex = 2;
            this.grpTTGIP.TabStop = false;
            this.grpTTGIP.Text = "TTG-7000 Data Source";
            // 
            // numTTGPort
            // 
            this.numTTGPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetIPDialog, "Display.TTGPort", true));
            this.numTTGPort.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numTTGPort.Location = new System.Drawing.Point(412, 28);
            this.numTTGPort.Name = "numTTGPort";
            this.numTTGPort.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numTTGPort.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.numTTGPort.Size = new System.Drawing.Size(77, 22);
            this.numTTGPort.TabIndex = 1;
            this.numTTGPort.Tag = "TTGPort,0,TTGPort";
            this.numTTGPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTTGPort.Value = 5102D;
            this.numTTGPort.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numTTGPort_AfterChangeValue);
            // 
            // chkBind
            // 
            this.chkBind.AutoSize = true;
            this.chkBind.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetIPDialog, "Display.Bind", true));
            this.chkBind.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkBind.Location = new System.Drawing.Point(56, 58);
            this.chkBind.Name = "chkBind";
            this.chkBind.Size = new System.Drawing.Size(180, 18);
            this.chkBind.TabIndex = 2;
            this.chkBind.Tag = "Bind,0,Bind";
            this.chkBind.Text = "Bound to this local endpoint";
            this.chkBind.UseVisualStyleBackColor = true;
            this.chkBind.CheckedChanged += new System.EventHandler(this.chkBind_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(319, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "Port Number :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(53, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 14);
            this.label2.TabIndex = 23;
            this.label2.Text = "IP Address :";
            // 
            // txtTTGIP
            // 
            this.txtTTGIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtTTGIP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetIPDialog, "Display.TTGIP", true));
            this.txtTTGIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTTGIP.Location = new System.Drawing.Point(132, 28);
            this.txtTTGIP.Name = "txtTTGIP";
            this.txtTTGIP.ReadOnly = true;
            this.txtTTGIP.Size = new System.Drawing.Size(153, 22);
            this.txtTTGIP.TabIndex = 0;
            this.txtTTGIP.Tag = "TTGIP,0,TTGIP";
            this.txtTTGIP.TextChanged += new System.EventHandler(this.txtTTGIP_TextChanged);
            // 
            // cmdConnect
            // 
            this.cmdConnect.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetIPDialog, "Display.Connect", true));
            this.cmdConnect.Location = new System.Drawing.Point(-1, 770);
            this.cmdConnect.Name = "cmdConnect";
            this.cmdConnect.Size = new System.Drawing.Size(64, 25);
            this.cmdConnect.TabIndex = 0;
            this.cmdConnect.Tag = "Connect,0,Connect";
            this.cmdConnect.Text = "Connect";
            this.cmdConnect.UseVisualStyleBackColor = true;
            this.cmdConnect.TextChanged += new System.EventHandler(this.cmdConnect_TextChanged);
            // 
            // cmdDisconnect
            // 
            this.cmdDisconnect.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetIPDialog, "Display.Disconnect", true));
            this.cmdDisconnect.Location = new System.Drawing.Point(69, 770);
            this.cmdDisconnect.Name = "cmdDisconnect";
            this.cmdDisconnect.Size = new System.Drawing.Size(85, 25);
            this.cmdDisconnect.TabIndex = 38;
            this.cmdDisconnect.TabStop = false;
            this.cmdDisconnect.Tag = "Disconnect,0,Disconnect";
            this.cmdDisconnect.Text = "Disconnect";
            this.cmdDisconnect.UseVisualStyleBackColor = true;
            this.cmdDisconnect.TextChanged += new System.EventHandler(this.cmdDisconnect_TextChanged);
            // 
            // cmdBind
            // 
            this.cmdBind.Location = new System.Drawing.Point(189, 771);
            this.cmdBind.Name = "cmdBind";
            this.cmdBind.Size = new System.Drawing.Size(75, 23);
            this.cmdBind.TabIndex = 40;
            this.cmdBind.TabStop = false;
            this.cmdBind.Text = "&Bind";
            this.cmdBind.UseVisualStyleBackColor = true;
            this.cmdBind.Click += new System.EventHandler(this.cmdBind_Click);
            // 
            // grpMTGCounter
            // 
            this.grpMTGCounter.Controls.Add(this.numMTGCOUNTERLen);
            this.grpMTGCounter.Controls.Add(this.lblMTGCounterLen);
            this.grpMTGCounter.Controls.Add(this.numMTGCounterID);
            this.grpMTGCounter.Controls.Add(this.lblMTGCounterId);
            this.grpMTGCounter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpMTGCounter.Location = new System.Drawing.Point(249, 216);
            this.grpMTGCounter.Name = "grpMTGCounter";
            this.grpMTGCounter.Size = new System.Drawing.Size(160, 90);
            this.grpMTGCounter.TabIndex = 41;
            this.grpMTGCounter.TabStop = false;
            this.grpMTGCounter.Text = "MTGCOUNTER";
            // 
            // numMTGCOUNTERLen
            // 
            this.numMTGCOUNTERLen.BackColor = System.Drawing.SystemColors.Control;
            this.numMTGCOUNTERLen.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetIPDialog, "Display.CounterLen", true));
            this.numMTGCOUNTERLen.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMTGCOUNTERLen.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numMTGCOUNTERLen.Location = new System.Drawing.Point(89, 54);
            this.numMTGCOUNTERLen.Name = "numMTGCOUNTERLen";
            this.numMTGCOUNTERLen.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numMTGCOUNTERLen.Range = new NationalInstruments.UI.Range(1D, 65535D);
            this.numMTGCOUNTERLen.Size = new System.Drawing.Size(46, 22);
            this.numMTGCOUNTERLen.TabIndex = 32;
            this.numMTGCOUNTERLen.Tag = "CounterLen,0,CounterLen";
            this.numMTGCOUNTERLen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMTGCOUNTERLen.Value = 15D;
            // 
            // lblMTGCounterLen
            // 
            this.lblMTGCounterLen.AutoSize = true;
            this.lblMTGCounterLen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMTGCounterLen.Location = new System.Drawing.Point(21, 57);
            this.lblMTGCounterLen.Name = "lblMTGCounterLen";
            this.lblMTGCounterLen.Size = new System.Drawing.Size(54, 14);
            this.lblMTGCounterLen.TabIndex = 33;
            this.lblMTGCounterLen.Text = "Length :";
            // 
            // numMTGCounterID
            // 
            this.numMTGCounterID.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetIPDialog, "Display.CounterId", true));
            this.numMTGCounterID.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMTGCounterID.Location = new System.Drawing.Point(89, 23);
            this.numMTGCounterID.Name = "numMTGCounterID";
            this.numMTGCounterID.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numMTGCounterID.Range = new NationalInstruments.UI.Range(1D, 1000D);
            this.numMTGCounterID.Size = new System.Drawing.Size(46, 22);
            this.numMTGCounterID.TabIndex = 30;
            this.numMTGCounterID.Tag = "CounterId,0,CounterId";
            this.numMTGCounterID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMTGCounterID.Value = 4D;
            this.numMTGCounterID.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMTGCounterID_AfterChangeValue);
            // 
            // lblMTGCounterId
            // 
            this.lblMTGCounterId.AutoSize = true;
            this.lblMTGCounterId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMTGCounterId.Location = new System.Drawing.Point(21, 26);
            this.lblMTGCounterId.Name = "lblMTGCounterId";
            this.lblMTGCounterId.Size = new System.Drawing.Size(64, 14);
            this.lblMTGCounterId.TabIndex = 31;
            this.lblMTGCounterId.Text = "Identifier :";
            // 
            // grpMTGPARAM1
            // 
            this.grpMTGPARAM1.Controls.Add(this.numMTGPARAM1Len);
            this.grpMTGPARAM1.Controls.Add(this.lblMTGPARAM1Len);
            this.grpMTGPARAM1.Controls.Add(this.numMTGPATRAM1Id);
            this.grpMTGPARAM1.Controls.Add(this.lblMTGPARAM1ID);
            this.grpMTGPARAM1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpMTGPARAM1.Location = new System.Drawing.Point(437, 216);
            this.grpMTGPARAM1.Name = "grpMTGPARAM1";
            this.grpMTGPARAM1.Size = new System.Drawing.Size(160, 90);
            this.grpMTGPARAM1.TabIndex = 42;
            this.grpMTGPARAM1.TabStop = false;
            this.grpMTGPARAM1.Text = "MTGPARAM1";
            // 
            // numMTGPARAM1Len
            // 
            this.numMTGPARAM1Len.BackColor = System.Drawing.SystemColors.Control;
            this.numMTGPARAM1Len.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetIPDialog, "Display.Param1Len", true));
            this.numMTGPARAM1Len.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMTGPARAM1Len.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numMTGPARAM1Len.Location = new System.Drawing.Point(85, 54);
            this.numMTGPARAM1Len.Name = "numMTGPARAM1Len";
            this.numMTGPARAM1Len.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numMTGPARAM1Len.Range = new NationalInstruments.UI.Range(1D, 1000D);
            this.numMTGPARAM1Len.Size = new System.Drawing.Size(46, 22);
            this.numMTGPARAM1Len.TabIndex = 36;
            this.numMTGPARAM1Len.Tag = "Param1Len,0,Param1Len";
            this.numMTGPARAM1Len.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMTGPARAM1Len.Value = 277D;
            // 
            // lblMTGPARAM1Len
            // 
            this.lblMTGPARAM1Len.AutoSize = true;
            this.lblMTGPARAM1Len.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMTGPARAM1Len.Location = new System.Drawing.Point(17, 57);
            this.lblMTGPARAM1Len.Name = "lblMTGPARAM1Len";
            this.lblMTGPARAM1Len.Size = new System.Drawing.Size(54, 14);
            this.lblMTGPARAM1Len.TabIndex = 37;
            this.lblMTGPARAM1Len.Text = "Length :";
            // 
            // numMTGPATRAM1Id
            // 
            this.numMTGPATRAM1Id.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetIPDialog, "Display.Param1Id", true));
            this.numMTGPATRAM1Id.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMTGPATRAM1Id.Location = new System.Drawing.Point(85, 23);
            this.numMTGPATRAM1Id.Name = "numMTGPATRAM1Id";
            this.numMTGPATRAM1Id.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numMTGPATRAM1Id.Range = new NationalInstruments.UI.Range(1D, 1000D);
            this.numMTGPATRAM1Id.Size = new System.Drawing.Size(46, 22);
            this.numMTGPATRAM1Id.TabIndex = 34;
            this.numMTGPATRAM1Id.Tag = "Param1Id,0,Param1Id";
            this.numMTGPATRAM1Id.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMTGPATRAM1Id.Value = 5D;
            this.numMTGPATRAM1Id.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMTGPATRAM1Id_AfterChangeValue);
            // 
            // lblMTGPARAM1ID
            // 
            this.lblMTGPARAM1ID.AutoSize = true;
            this.lblMTGPARAM1ID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMTGPARAM1ID.Location = new System.Drawing.Point(17, 26);
            this.lblMTGPARAM1ID.Name = "lblMTGPARAM1ID";
            this.lblMTGPARAM1ID.Size = new System.Drawing.Size(64, 14);
            this.lblMTGPARAM1ID.TabIndex = 35;
            this.lblMTGPARAM1ID.Text = "Identifier :";
            // 
            // txtTGDSAttributes
            // 
            this.txtTGDSAttributes.BackColor = System.Drawing.SystemColors.Window;
            this.txtTGDSAttributes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetIPDialog, "Display.TGDSAttributes", true));
            this.txtTGDSAttributes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtTGDSAttributes.Location = new System.Drawing.Point(279, 769);
            this.txtTGDSAttributes.Name = "txtTGDSAttributes";
            this.txtTGDSAttributes.ReadOnly = true;
            this.txtTGDSAttributes.Size = new System.Drawing.Size(153, 22);
            this.txtTGDSAttributes.TabIndex = 43;
            this.txtTGDSAttributes.Tag = "TGDSAttributes,0,TGDSAttributes";
            this.txtTGDSAttributes.TextChanged += new System.EventHandler(this.txtTGDSAttributes_TextChanged);
            // 
            // TPGEIPDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtTGDSAttributes);
            this.Controls.Add(this.grpMTGPARAM1);
            this.Controls.Add(this.grpMTGCounter);
            this.Controls.Add(this.cmdBind);
            this.Controls.Add(this.cmdDisconnect);
            this.Controls.Add(this.cmdConnect);
            this.Controls.Add(this.grpTTGIP);
            this.Controls.Add(this.grpTGIP);
            this.Controls.Add(this.grpProtocolType);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGEIPDialog";
            this.Size = new System.Drawing.Size(629, 798);
            this.grpProtocolType.ResumeLayout(false);
            this.grpProtocolType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.swhProtocolType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetIPDialog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.grpTGIP.ResumeLayout(false);
            this.grpTGIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTGPort)).EndInit();
            this.grpTTGIP.ResumeLayout(false);
            this.grpTTGIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTTGPort)).EndInit();
            this.grpMTGCounter.ResumeLayout(false);
            this.grpMTGCounter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGCOUNTERLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGCounterID)).EndInit();
            this.grpMTGPARAM1.ResumeLayout(false);
            this.grpMTGPARAM1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGPARAM1Len)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMTGPATRAM1Id)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        ///  This function adds a recent data source
        ///   < DataSources>
        ///     < DataSource Name="TPX1" IP="127.0.0.1" Port="2000"      TimeStamp="10/8/2010 2:14:54 PM" />
        ///  </ DataSources>
        /// 
        ///
        /// </summary>
        /// <param name="filename"></param>
        public void AddNewRecentTGDS(string filename)
        {
            // When the file is missing, nothing is written. When it exists, its root element must
            // be named DataSources; otherwise Element returns null and the Add call throws.
            if (System.IO.File.Exists(filename) == true)
            {
                System.Xml.Linq.XDocument xrecentTGDS = System.Xml.Linq.XDocument.Load(filename);

                System.Xml.Linq.XElement xdatasource = new System.Xml.Linq.XElement("DataSource");

                // Index 12 is TGDSName, index 1 is TGIP and index 2 is TGPort, all read from the
                // single bound row.
                xdatasource.Add(new System.Xml.Linq.XAttribute("Name", this.dataSetIPDialog.Tables[0].Rows[0][12].ToString()));
                xdatasource.Add(new System.Xml.Linq.XAttribute("IP", this.dataSetIPDialog.Tables[0].Rows[0][1].ToString()));
                xdatasource.Add(new System.Xml.Linq.XAttribute("Port", this.dataSetIPDialog.Tables[0].Rows[0][2].ToString()));
                // The timestamp is formatted with the current culture, so its text depends on the
                // machine's regional settings.
                xdatasource.Add(new System.Xml.Linq.XAttribute("TimeStamp", DateTime.Now.ToString()));

                xrecentTGDS.Element("DataSources").Add(xdatasource);

                xrecentTGDS.Save(filename);
            }
        }

        /// <summary>
        /// Set Data Source Attributes
        /// </summary>
        public void SetTGDSAttributes()
        {
            // Joins the trimmed name, IP and port from the row with colons. For example, a name of
            // "SRC", an IP of "A" and port 2000 give "SRC:A:2000".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append(this.dataSetIPDialog.Tables[0].Rows[0][12].ToString().Trim());
            sb.Append(":");
            sb.Append(this.dataSetIPDialog.Tables[0].Rows[0][1].ToString().Trim());
            sb.Append(":");
            sb.Append(this.dataSetIPDialog.Tables[0].Rows[0][2].ToString().Trim());

            // Assigning the text fires txtTGDSAttributes_TextChanged. When that event has a
            // subscriber, the handler splits the string back into the name, IP and port controls.
            this.txtTGDSAttributes.Text = sb.ToString();
        }

        /// <summary>
        /// Set default connection
        /// </summary>
        /// <param name="sconnection"></param>
        public void SetDefaultConnection(string sconnection)
        {
            int port = 0;

            // The string needs at least three colon-separated parts; with fewer, indexing
            // sattributes[1] or [2] throws. Any further colons put the extra parts beyond index 2,
            // where they are ignored.
            string[] sattributes = sconnection.Split(':');

            // Column 13 keeps the whole unsplit string, while the parts are copied into the
            // columns below.
            this.dataSetIPDialog.Tables[0].Rows[0][13] = sconnection;
            // Truncates the name to txtTGDSName.MaxLength (30). A 35-character name keeps its
            // first 30 characters, which also satisfies the column's MaxLength.
            this.dataSetIPDialog.Tables[0].Rows[0][12] = sattributes[0].Length > this.txtTGDSName.MaxLength ?
                                                         sattributes[0].Substring(0, 
                                                                                  this.txtTGDSName.MaxLength) 
                                                         :
                                                         sattributes[0];
            // The IP part is stored exactly as given, without trimming or validation.
            this.dataSetIPDialog.Tables[0].Rows[0][1] = sattributes[1];
         
            // Text that is not a number leaves the previous port in place instead of throwing.
            if (int.TryParse(sattributes[2], out port) == true)
            {
              this.dataSetIPDialog.Tables[0].Rows[0][2] = port;
            }
        }

        /// <summary>
        /// Forwards the control's event unchanged, with the original sender and arguments. The
        /// other forwarding handlers below follow the same pattern.
        /// </summary>
        private void numTGPort_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventTGPortOnAfterChangeValue != null)
              this.EventTGPortOnAfterChangeValue(sender, e);
        }

        private void txtTGIP_TextChanged(object sender, EventArgs e)
        {
            if (this.EventTGIPOnTextChanged != null)
                this.EventTGIPOnTextChanged(sender, e);
        }

        private void txtTTGIP_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the checkbox caption from the current IP text and port value before
            // forwarding. The caption is refreshed on every IP change, whether or not anyone
            // subscribes.
            this.chkBind.Text = "Bound to this local endpoint( IP = " + this.txtTTGIP.Text + " ; Port = " + this.numTTGPort.Value.ToString() + ")";
            if (this.EventTTGIPOnTextChanged != null )
                this.EventTTGIPOnTextChanged(sender, e);
        }

        private void numTTGPort_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventTTGPortOnAfterChangeValue != null)
            {
                // Unlike the IP handler, this refreshes the caption only when the port event has a
                // subscriber.
                this.chkBind.Text = "Bound to this local endpoint( IP = " + this.txtTTGIP.Text + " ; Port = " + this.numTTGPort.Value.ToString() + ")";
                this.EventTTGPortOnAfterChangeValue(sender, e);

            }
        }

        private void swhProtocolType_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (this.EventProtocolTypeOnStateChanged != null)
                this.EventProtocolTypeOnStateChanged(sender, e);
        }

        private void cmdDisconnect_TextChanged(object sender, EventArgs e)
        {
            if (this.EventTGDisconnectOnTextChanged != null)
                this.EventTGDisconnectOnTextChanged(sender, e);
        }

        private void cmdConnect_TextChanged(object sender, EventArgs e)
        {
            if (this.EventTGConnectOnTextChanged != null)
                this.EventTGConnectOnTextChanged(sender, e);
        }

        private void chkBind_CheckedChanged(object sender, EventArgs e)
        {
            if (this.EventTGBindOnCheckedChanged != null)
                this.EventTGBindOnCheckedChanged(sender, e);
        }

        private void cmdBind_Click(object sender, EventArgs e)
        {
            if (this.EventTGBindOnClick != null)
                this.EventTGBindOnClick(sender, e);
        }

        private void numMTGCounterID_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
      
        {
             if (this.EventMTGCounterIDOnAfterChangeValue != null)
                 this.EventMTGCounterIDOnAfterChangeValue(sender, e);
        }

        private void numMTGPATRAM1Id_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (this.EventMTGPATRAM1IdOnAfterChangeValue!= null)
                this.EventMTGPATRAM1IdOnAfterChangeValue(sender, e);
        }

        private void txtTGDSAttributes_TextChanged(object sender, EventArgs e)
        {
            // The split into name, IP and port happens only while a subscriber is attached;
            // without one, editing the attributes text leaves the other controls unchanged.
            if (this.EventTGDSAttributesOnTextChanged != null)
            {
                int port = 0;

                string[] sattributes = this.txtTGDSAttributes.Text.ToString().Split(':');

                // Same 30-character truncation as SetDefaultConnection, so the name box never
                // receives more than it can hold.
                this.txtTGDSName.Text = sattributes[0].Length > this.txtTGDSName.MaxLength ?
                                        sattributes[0].Substring(0, this.txtTGDSName.MaxLength)
                                        : sattributes[0];
                // Setting this text raises txtTGIP_TextChanged, which forwards
                // EventTGIPOnTextChanged before this handler raises its own event.
                this.txtTGIP.Text = sattributes[1];

                // A port part that does not parse as an integer, such as "abc", leaves numTGPort
                // at its previous value.
                if (int.TryParse(sattributes[2], out port) == true)
                {
                    this.numTGPort.Value = port;
                }

                // Raised last, so subscribers see the name, IP and port controls already updated.
                this.EventTGDSAttributesOnTextChanged(sender, e);
            }
        }

        private void txtTGDSName_TextChanged(object sender, EventArgs e)
        {
            if (this.EventTGDSNameOnTextChanged != null)
                this.EventTGDSNameOnTextChanged(sender, e);
        }
    }
}
