#undef _DEBUG

#define ST5
#define ST5_1

#define LOG_TX_SQUITTER
#define PARSE_CMD_BUG

using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;

using ListenerClass;
using RGS2000;
using MELRITIX;
using ATC1400A;
using S1403DL;
using SDX2000;
using simulationMode;
using GPIB_488P2_Status_Reporting;
using I4882SR;
using DorbeVan;
using System.Net.Sockets;

using TPGEMessage;
using GarneVik;
using TPGEUtilities;
using NationalInstruments.NI4882;

namespace BrireRex
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainOptionGPIB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainOptionsUSB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ntfSystemInfo = new System.Windows.Forms.NotifyIcon(this.components);
            this.mnuCtxt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCTxtAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCTxtExit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdTray = new System.Windows.Forms.Button();
            this.tbKernel = new System.Windows.Forms.StatusStrip();
            this.tbTPGEStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbDSPNetInterfaceState = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbDSPTransition = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbDSPAttempts = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbUIStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbDictionaryStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbGPIBStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbUSBStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.splitComm = new System.Windows.Forms.SplitContainer();
            this.grpTCPIP = new System.Windows.Forms.GroupBox();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.dgdTCPActivity = new System.Windows.Forms.DataGridView();
            this.Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Destination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitRS232 = new System.Windows.Forms.SplitContainer();
            this.grpGPIB = new System.Windows.Forms.GroupBox();
            this.dgdGPIBActivity = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpUSB = new System.Windows.Forms.GroupBox();
            this.dgdUSBActivity = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblUSBInst = new System.Windows.Forms.Label();
            this.lblGPIBInst = new System.Windows.Forms.Label();
            this.lblTCPClients = new System.Windows.Forms.Label();
            this.lstUSBInst = new System.Windows.Forms.ListBox();
            this.lstGPIBInst = new System.Windows.Forms.ListBox();
            this.lstTCPClients = new System.Windows.Forms.ListBox();
            this.backTPGEConnection = new System.ComponentModel.BackgroundWorker();
            this.serialPortGPIB = new System.IO.Ports.SerialPort(this.components);
            this.serialPortUSB = new System.IO.Ports.SerialPort(this.components);
            this.backWaitingTARAReady = new System.ComponentModel.BackgroundWorker();
            this.backCreateRFFile = new System.ComponentModel.BackgroundWorker();
            this.backDBWriter = new System.ComponentModel.BackgroundWorker();
            this.backCreateDLBuffer = new System.ComponentModel.BackgroundWorker();
            this.backInstsConnection = new System.ComponentModel.BackgroundWorker();
            this.backMelritixTGConnection = new System.ComponentModel.BackgroundWorker();
            this.backWaitingACT = new System.ComponentModel.BackgroundWorker();
            this.backCreateTTGDLBuffer = new System.ComponentModel.BackgroundWorker();
            this.backCreateDBParsedTable = new System.ComponentModel.BackgroundWorker();
            this.backSMIContentQueue = new System.ComponentModel.BackgroundWorker();
            this.backLoadDictionary = new System.ComponentModel.BackgroundWorker();
            this.backSimDataPacketDSP = new System.ComponentModel.BackgroundWorker();
            this.backGPIBComm = new System.ComponentModel.BackgroundWorker();
            this.backSimIntrudersReport = new System.ComponentModel.BackgroundWorker();
            this.backOwnPosBroadcasting = new System.ComponentModel.BackgroundWorker();
            this.serialPortTempControl = new System.IO.Ports.SerialPort(this.components);
            this.backExtractSquitters = new System.ComponentModel.BackgroundWorker();
            this.mnuMain.SuspendLayout();
            this.mnuCtxt.SuspendLayout();
            this.tbKernel.SuspendLayout();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitComm.Panel1.SuspendLayout();
            this.splitComm.Panel2.SuspendLayout();
            this.splitComm.SuspendLayout();
            this.grpTCPIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTCPActivity)).BeginInit();
            this.splitRS232.Panel1.SuspendLayout();
            this.splitRS232.Panel2.SuspendLayout();
            this.splitRS232.SuspendLayout();
            this.grpGPIB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdGPIBActivity)).BeginInit();
            this.grpUSB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdUSBActivity)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.BackColor = System.Drawing.SystemColors.Control;
            this.mnuMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFile,
            this.mnuMainOptions,
            this.mnuMainHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.mnuMain.Size = new System.Drawing.Size(804, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuMainFile
            // 
            this.mnuMainFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuMainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFileExit});
            this.mnuMainFile.Name = "mnuMainFile";
            this.mnuMainFile.Size = new System.Drawing.Size(36, 20);
            this.mnuMainFile.Text = "&File";
            // 
            // mnuMainFileExit
            // 
            this.mnuMainFileExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuMainFileExit.Name = "mnuMainFileExit";
            this.mnuMainFileExit.Size = new System.Drawing.Size(94, 22);
            this.mnuMainFileExit.Text = "E&xit";
            this.mnuMainFileExit.Click += new System.EventHandler(this.mnuMainFileExit_Click);
            // 
            // mnuMainOptions
            // 
            this.mnuMainOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainOptionGPIB,
            this.mnuMainOptionsUSB});
            this.mnuMainOptions.Name = "mnuMainOptions";
            this.mnuMainOptions.Size = new System.Drawing.Size(61, 20);
            this.mnuMainOptions.Text = "Options";
            // 
            // mnuMainOptionGPIB
            // 
            this.mnuMainOptionGPIB.Name = "mnuMainOptionGPIB";
            this.mnuMainOptionGPIB.Size = new System.Drawing.Size(187, 22);
            this.mnuMainOptionGPIB.Text = "GPIB Communication";
            this.mnuMainOptionGPIB.Visible = false;
            this.mnuMainOptionGPIB.Click += new System.EventHandler(this.mnuMainOptionGPIB_Click);
            // 
            // mnuMainOptionsUSB
            // 
            this.mnuMainOptionsUSB.Name = "mnuMainOptionsUSB";
            this.mnuMainOptionsUSB.Size = new System.Drawing.Size(187, 22);
            this.mnuMainOptionsUSB.Text = "USB Communication";
            this.mnuMainOptionsUSB.Visible = false;
            this.mnuMainOptionsUSB.Click += new System.EventHandler(this.mnuMainOptionsUSB_Click);
            // 
            // mnuMainHelp
            // 
            this.mnuMainHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpAbout});
            this.mnuMainHelp.Name = "mnuMainHelp";
            this.mnuMainHelp.Size = new System.Drawing.Size(43, 20);
            this.mnuMainHelp.Text = "&Help";
            // 
            // mnuHelpAbout
            // 
            this.mnuHelpAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuHelpAbout.Name = "mnuHelpAbout";
            this.mnuHelpAbout.Size = new System.Drawing.Size(108, 22);
            this.mnuHelpAbout.Text = "&About";
            this.mnuHelpAbout.Visible = false;
            // 
            // ntfSystemInfo
            // 
            this.ntfSystemInfo.ContextMenuStrip = this.mnuCtxt;
            this.ntfSystemInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("ntfSystemInfo.Icon")));
            this.ntfSystemInfo.Text = "TTG-7000 Server";
            this.ntfSystemInfo.Visible = true;
            this.ntfSystemInfo.DoubleClick += new System.EventHandler(this.ntfSystemInfo_DoubleClick);
            // 
            // mnuCtxt
            // 
            this.mnuCtxt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCTxtAbout,
            this.mnuCTxtExit});
            this.mnuCtxt.Name = "mnuCtxt";
            this.mnuCtxt.Size = new System.Drawing.Size(108, 48);
            // 
            // mnuCTxtAbout
            // 
            this.mnuCTxtAbout.Name = "mnuCTxtAbout";
            this.mnuCTxtAbout.Size = new System.Drawing.Size(107, 22);
            this.mnuCTxtAbout.Text = "About";
            this.mnuCTxtAbout.Visible = false;
            // 
            // mnuCTxtExit
            // 
            this.mnuCTxtExit.Name = "mnuCTxtExit";
            this.mnuCTxtExit.Size = new System.Drawing.Size(107, 22);
            this.mnuCTxtExit.Text = "Exit";
            this.mnuCTxtExit.Click += new System.EventHandler(this.mnuCTxtExit_Click);
            // 
            // cmdTray
            // 
            this.cmdTray.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.cmdTray.Location = new System.Drawing.Point(9, 3);
            this.cmdTray.Name = "cmdTray";
            this.cmdTray.Size = new System.Drawing.Size(111, 23);
            this.cmdTray.TabIndex = 1;
            this.cmdTray.Text = "Tray";
            this.cmdTray.UseVisualStyleBackColor = true;
            this.cmdTray.Click += new System.EventHandler(this.cmdTray_Click);
            // 
            // tbKernel
            // 
            this.tbKernel.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tbKernel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbTPGEStatus,
            this.tbDSPNetInterfaceState,
            this.tbDSPTransition,
            this.tbDSPAttempts,
            this.tbUIStatus,
            this.tbDictionaryStatus,
            this.tbGPIBStatus,
            this.tbUSBStatus,
            this.tbMessage});
            this.tbKernel.Location = new System.Drawing.Point(0, 491);
            this.tbKernel.Name = "tbKernel";
            this.tbKernel.Size = new System.Drawing.Size(804, 42);
            this.tbKernel.TabIndex = 2;
            this.tbKernel.Text = "statusStrip1";
            // 
            // tbTPGEStatus
            // 
            this.tbTPGEStatus.BackColor = System.Drawing.Color.Transparent;
            this.tbTPGEStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tbTPGEStatus.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.tbTPGEStatus.Image = global::BrireRex.Properties.Resources.lan_disconnect;
            this.tbTPGEStatus.Name = "tbTPGEStatus";
            this.tbTPGEStatus.Size = new System.Drawing.Size(62, 37);
            this.tbTPGEStatus.Text = "TTG-7000";
            this.tbTPGEStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbTPGEStatus.ToolTipText = "DSP Status Connection";
            // 
            // tbDSPNetInterfaceState
            // 
            this.tbDSPNetInterfaceState.BackColor = System.Drawing.Color.Transparent;
            this.tbDSPNetInterfaceState.Name = "tbDSPNetInterfaceState";
            this.tbDSPNetInterfaceState.Size = new System.Drawing.Size(57, 37);
            this.tbDSPNetInterfaceState.Text = "DSP State";
            this.tbDSPNetInterfaceState.Visible = false;
            // 
            // tbDSPTransition
            // 
            this.tbDSPTransition.BackColor = System.Drawing.Color.Transparent;
            this.tbDSPTransition.Name = "tbDSPTransition";
            this.tbDSPTransition.Size = new System.Drawing.Size(36, 37);
            this.tbDSPTransition.Text = "Initial";
            this.tbDSPTransition.Visible = false;
            // 
            // tbDSPAttempts
            // 
            this.tbDSPAttempts.BackColor = System.Drawing.Color.Transparent;
            this.tbDSPAttempts.Name = "tbDSPAttempts";
            this.tbDSPAttempts.Size = new System.Drawing.Size(56, 37);
            this.tbDSPAttempts.Text = "Attempts";
            this.tbDSPAttempts.Visible = false;
            // 
            // tbUIStatus
            // 
            this.tbUIStatus.BackColor = System.Drawing.Color.Transparent;
            this.tbUIStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tbUIStatus.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.tbUIStatus.Image = global::BrireRex.Properties.Resources.lan_disconnect;
            this.tbUIStatus.Name = "tbUIStatus";
            this.tbUIStatus.Size = new System.Drawing.Size(24, 37);
            this.tbUIStatus.Text = "UI";
            this.tbUIStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbDictionaryStatus
            // 
            this.tbDictionaryStatus.BackColor = System.Drawing.Color.Transparent;
            this.tbDictionaryStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tbDictionaryStatus.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.tbDictionaryStatus.Image = global::BrireRex.Properties.Resources.nopass;
            this.tbDictionaryStatus.Name = "tbDictionaryStatus";
            this.tbDictionaryStatus.Size = new System.Drawing.Size(65, 37);
            this.tbDictionaryStatus.Text = "Dictionary";
            this.tbDictionaryStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbGPIBStatus
            // 
            this.tbGPIBStatus.BackColor = System.Drawing.Color.Transparent;
            this.tbGPIBStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tbGPIBStatus.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.tbGPIBStatus.Image = global::BrireRex.Properties.Resources.gpib_fail;
            this.tbGPIBStatus.Name = "tbGPIBStatus";
            this.tbGPIBStatus.Size = new System.Drawing.Size(34, 37);
            this.tbGPIBStatus.Text = "GPIB";
            this.tbGPIBStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbUSBStatus
            // 
            this.tbUSBStatus.BackColor = System.Drawing.Color.Transparent;
            this.tbUSBStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.tbUSBStatus.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.tbUSBStatus.Image = global::BrireRex.Properties.Resources.USB_32x32_Disconnect;
            this.tbUSBStatus.Name = "tbUSBStatus";
            this.tbUSBStatus.Size = new System.Drawing.Size(29, 37);
            this.tbUSBStatus.Text = "USB";
            this.tbUSBStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tbMessage
            // 
            this.tbMessage.BackColor = System.Drawing.Color.Transparent;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(0, 37);
            this.tbMessage.Visible = false;
            // 
            // splitMain
            // 
            this.splitMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.IsSplitterFixed = true;
            this.splitMain.Location = new System.Drawing.Point(0, 24);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.splitComm);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.BackColor = System.Drawing.Color.FromArgb(((byte)(224)), ((byte)(224)), ((byte)(224)));
            this.splitMain.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitMain.Panel2.Controls.Add(this.lblUSBInst);
            this.splitMain.Panel2.Controls.Add(this.lblGPIBInst);
            this.splitMain.Panel2.Controls.Add(this.lblTCPClients);
            this.splitMain.Panel2.Controls.Add(this.lstUSBInst);
            this.splitMain.Panel2.Controls.Add(this.lstGPIBInst);
            this.splitMain.Panel2.Controls.Add(this.lstTCPClients);
            this.splitMain.Panel2.Controls.Add(this.cmdTray);
            this.splitMain.Size = new System.Drawing.Size(804, 467);
            this.splitMain.SplitterDistance = 673;
            this.splitMain.SplitterWidth = 2;
            this.splitMain.TabIndex = 3;
            // 
            // splitComm
            // 
            this.splitComm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitComm.Location = new System.Drawing.Point(0, 0);
            this.splitComm.Name = "splitComm";
            this.splitComm.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitComm.Panel1
            // 
            this.splitComm.Panel1.Controls.Add(this.grpTCPIP);
            // 
            // splitComm.Panel2
            // 
            this.splitComm.Panel2.Controls.Add(this.splitRS232);
            this.splitComm.Size = new System.Drawing.Size(669, 463);
            this.splitComm.SplitterDistance = 184;
            this.splitComm.TabIndex = 0;
            // 
            // grpTCPIP
            // 
            this.grpTCPIP.BackColor = System.Drawing.Color.Transparent;
            this.grpTCPIP.Controls.Add(this.txtReference);
            this.grpTCPIP.Controls.Add(this.txtCount);
            this.grpTCPIP.Controls.Add(this.dgdTCPActivity);
            this.grpTCPIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTCPIP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpTCPIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpTCPIP.Location = new System.Drawing.Point(0, 0);
            this.grpTCPIP.Name = "grpTCPIP";
            this.grpTCPIP.Size = new System.Drawing.Size(667, 182);
            this.grpTCPIP.TabIndex = 0;
            this.grpTCPIP.TabStop = false;
            this.grpTCPIP.Text = "TCP Activity";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(125, 71);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(90, 22);
            this.txtReference.TabIndex = 2;
            this.txtReference.Visible = false;
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(571, 48);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(90, 22);
            this.txtCount.TabIndex = 1;
            this.txtCount.Visible = false;
            // 
            // dgdTCPActivity
            // 
            this.dgdTCPActivity.AllowUserToAddRows = false;
            this.dgdTCPActivity.AllowUserToDeleteRows = false;
            this.dgdTCPActivity.AllowUserToResizeRows = false;
            this.dgdTCPActivity.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdTCPActivity.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdTCPActivity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdTCPActivity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Source,
            this.Destination,
            this.Data});
            this.dgdTCPActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdTCPActivity.Location = new System.Drawing.Point(3, 18);
            this.dgdTCPActivity.Name = "dgdTCPActivity";
            this.dgdTCPActivity.RowHeadersVisible = false;
            this.dgdTCPActivity.Size = new System.Drawing.Size(661, 161);
            this.dgdTCPActivity.TabIndex = 0;
            // 
            // Source
            // 
            this.Source.FillWeight = 62.56753F;
            this.Source.HeaderText = "Source";
            this.Source.Name = "Source";
            // 
            // Destination
            // 
            this.Destination.FillWeight = 57.86802F;
            this.Destination.HeaderText = "Destination";
            this.Destination.Name = "Destination";
            // 
            // Data
            // 
            this.Data.FillWeight = 179.5644F;
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            // 
            // splitRS232
            // 
            this.splitRS232.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitRS232.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitRS232.Location = new System.Drawing.Point(0, 0);
            this.splitRS232.Name = "splitRS232";
            this.splitRS232.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitRS232.Panel1
            // 
            this.splitRS232.Panel1.Controls.Add(this.grpGPIB);
            // 
            // splitRS232.Panel2
            // 
            this.splitRS232.Panel2.Controls.Add(this.grpUSB);
            this.splitRS232.Size = new System.Drawing.Size(669, 275);
            this.splitRS232.SplitterDistance = 156;
            this.splitRS232.TabIndex = 0;
            // 
            // grpGPIB
            // 
            this.grpGPIB.BackColor = System.Drawing.Color.Transparent;
            this.grpGPIB.Controls.Add(this.dgdGPIBActivity);
            this.grpGPIB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGPIB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpGPIB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpGPIB.Location = new System.Drawing.Point(0, 0);
            this.grpGPIB.Name = "grpGPIB";
            this.grpGPIB.Size = new System.Drawing.Size(667, 154);
            this.grpGPIB.TabIndex = 0;
            this.grpGPIB.TabStop = false;
            this.grpGPIB.Text = "GPIB Activity";
            // 
            // dgdGPIBActivity
            // 
            this.dgdGPIBActivity.AllowUserToAddRows = false;
            this.dgdGPIBActivity.AllowUserToDeleteRows = false;
            this.dgdGPIBActivity.AllowUserToResizeColumns = false;
            this.dgdGPIBActivity.AllowUserToResizeRows = false;
            this.dgdGPIBActivity.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdGPIBActivity.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdGPIBActivity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdGPIBActivity.ColumnHeadersVisible = false;
            this.dgdGPIBActivity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgdGPIBActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdGPIBActivity.Location = new System.Drawing.Point(3, 18);
            this.dgdGPIBActivity.Name = "dgdGPIBActivity";
            this.dgdGPIBActivity.RowHeadersVisible = false;
            this.dgdGPIBActivity.Size = new System.Drawing.Size(661, 133);
            this.dgdGPIBActivity.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Activity";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // grpUSB
            // 
            this.grpUSB.BackColor = System.Drawing.Color.Transparent;
            this.grpUSB.Controls.Add(this.dgdUSBActivity);
            this.grpUSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpUSB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grpUSB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpUSB.Location = new System.Drawing.Point(0, 0);
            this.grpUSB.Name = "grpUSB";
            this.grpUSB.Size = new System.Drawing.Size(667, 113);
            this.grpUSB.TabIndex = 0;
            this.grpUSB.TabStop = false;
            this.grpUSB.Text = "USB Activity";
            // 
            // dgdUSBActivity
            // 
            this.dgdUSBActivity.AllowUserToAddRows = false;
            this.dgdUSBActivity.AllowUserToDeleteRows = false;
            this.dgdUSBActivity.AllowUserToResizeColumns = false;
            this.dgdUSBActivity.AllowUserToResizeRows = false;
            this.dgdUSBActivity.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdUSBActivity.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgdUSBActivity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdUSBActivity.ColumnHeadersVisible = false;
            this.dgdUSBActivity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.dgdUSBActivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdUSBActivity.Location = new System.Drawing.Point(3, 18);
            this.dgdUSBActivity.Name = "dgdUSBActivity";
            this.dgdUSBActivity.RowHeadersVisible = false;
            this.dgdUSBActivity.Size = new System.Drawing.Size(661, 92);
            this.dgdUSBActivity.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Activity";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // lblUSBInst
            // 
            this.lblUSBInst.AutoSize = true;
            this.lblUSBInst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblUSBInst.Location = new System.Drawing.Point(2, 323);
            this.lblUSBInst.Name = "lblUSBInst";
            this.lblUSBInst.Size = new System.Drawing.Size(109, 13);
            this.lblUSBInst.TabIndex = 7;
            this.lblUSBInst.Text = "USB Instruments :";
            // 
            // lblGPIBInst
            // 
            this.lblGPIBInst.AutoSize = true;
            this.lblGPIBInst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblGPIBInst.Location = new System.Drawing.Point(2, 178);
            this.lblGPIBInst.Name = "lblGPIBInst";
            this.lblGPIBInst.Size = new System.Drawing.Size(114, 13);
            this.lblGPIBInst.TabIndex = 6;
            this.lblGPIBInst.Text = "GPIB Instruments :";
            // 
            // lblTCPClients
            // 
            this.lblTCPClients.AutoSize = true;
            this.lblTCPClients.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTCPClients.Location = new System.Drawing.Point(2, 33);
            this.lblTCPClients.Name = "lblTCPClients";
            this.lblTCPClients.Size = new System.Drawing.Size(93, 13);
            this.lblTCPClients.TabIndex = 5;
            this.lblTCPClients.Text = "TCP/IP Clients :";
            // 
            // lstUSBInst
            // 
            this.lstUSBInst.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lstUSBInst.FormattingEnabled = true;
            this.lstUSBInst.ItemHeight = 14;
            this.lstUSBInst.Location = new System.Drawing.Point(3, 340);
            this.lstUSBInst.Name = "lstUSBInst";
            this.lstUSBInst.Size = new System.Drawing.Size(119, 130);
            this.lstUSBInst.TabIndex = 4;
            // 
            // lstGPIBInst
            // 
            this.lstGPIBInst.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lstGPIBInst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lstGPIBInst.FormattingEnabled = true;
            this.lstGPIBInst.Location = new System.Drawing.Point(3, 194);
            this.lstGPIBInst.Name = "lstGPIBInst";
            this.lstGPIBInst.Size = new System.Drawing.Size(119, 121);
            this.lstGPIBInst.TabIndex = 3;
            // 
            // lstTCPClients
            // 
            this.lstTCPClients.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lstTCPClients.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lstTCPClients.FormattingEnabled = true;
            this.lstTCPClients.Location = new System.Drawing.Point(3, 49);
            this.lstTCPClients.Name = "lstTCPClients";
            this.lstTCPClients.Size = new System.Drawing.Size(119, 121);
            this.lstTCPClients.TabIndex = 2;
            // 
            // backTPGEConnection
            // 
            this.backTPGEConnection.WorkerReportsProgress = true;
            this.backTPGEConnection.WorkerSupportsCancellation = true;
            this.backTPGEConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backTPGEConnection_DoWork);
            this.backTPGEConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backTPGEConnection_RunWorkerCompleted);
            // 
            // serialPortGPIB
            // 
            this.serialPortGPIB.BaudRate = 115200;
            this.serialPortGPIB.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPortGPIB_ErrorReceived);
            this.serialPortGPIB.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortGPIB_DataReceived);
            // 
            // serialPortUSB
            // 
            this.serialPortUSB.BaudRate = 115200;
            this.serialPortUSB.DtrEnable = true;
            this.serialPortUSB.Handshake = System.IO.Ports.Handshake.RequestToSend;
            this.serialPortUSB.RtsEnable = true;
            this.serialPortUSB.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPortUSB_ErrorReceived);
            this.serialPortUSB.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.serialPortUSB_PinChanged);
            this.serialPortUSB.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortUSB_DataReceived);
            // 
            // backWaitingTARAReady
            // 
            this.backWaitingTARAReady.WorkerReportsProgress = true;
            this.backWaitingTARAReady.WorkerSupportsCancellation = true;
            this.backWaitingTARAReady.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWaitingTARAReady_DoWork);
            this.backWaitingTARAReady.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWaitingTARAReady_RunWorkerCompleted);
            // 
            // backCreateRFFile
            // 
            this.backCreateRFFile.WorkerReportsProgress = true;
            this.backCreateRFFile.WorkerSupportsCancellation = true;
            this.backCreateRFFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backCreateRFFile_DoWork);
            this.backCreateRFFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backCreateRFFile_RunWorkerCompleted);
            // 
            // backDBWriter
            // 
            this.backDBWriter.WorkerReportsProgress = true;
            this.backDBWriter.WorkerSupportsCancellation = true;
            this.backDBWriter.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDBWriter_DoWork);
            this.backDBWriter.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDBWriter_RunWorkerCompleted);
            // 
            // backCreateDLBuffer
            // 
            this.backCreateDLBuffer.WorkerReportsProgress = true;
            this.backCreateDLBuffer.WorkerSupportsCancellation = true;
            this.backCreateDLBuffer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backCreateDLBuffer_DoWork);
            this.backCreateDLBuffer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backCreateDLBuffer_RunWorkerCompleted);
            // 
            // backInstsConnection
            // 
            this.backInstsConnection.WorkerReportsProgress = true;
            this.backInstsConnection.WorkerSupportsCancellation = true;
            this.backInstsConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backInstsConnection_DoWork);
            // 
            // backMelritixTGConnection
            // 
            this.backMelritixTGConnection.WorkerReportsProgress = true;
            this.backMelritixTGConnection.WorkerSupportsCancellation = true;
            this.backMelritixTGConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backMelritixTGConnection_DoWork);
            this.backMelritixTGConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backMelritixTGConnection_RunWorkerCompleted);
            // 
            // backWaitingACT
            // 
            this.backWaitingACT.WorkerReportsProgress = true;
            this.backWaitingACT.WorkerSupportsCancellation = true;
            this.backWaitingACT.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWaitingACT_DoWork);
            this.backWaitingACT.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWaitingACT_RunWorkerCompleted);
            // 
            // backCreateTTGDLBuffer
            // 
            this.backCreateTTGDLBuffer.WorkerReportsProgress = true;
            this.backCreateTTGDLBuffer.WorkerSupportsCancellation = true;
            this.backCreateTTGDLBuffer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backCreateTTGDLBuffer_DoWork);
            this.backCreateTTGDLBuffer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backCreateTTGDLBuffer_RunWorkerCompleted);
            // 
            // backCreateDBParsedTable
            // 
            this.backCreateDBParsedTable.WorkerReportsProgress = true;
            this.backCreateDBParsedTable.WorkerSupportsCancellation = true;
            this.backCreateDBParsedTable.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backCreateDBParsedTable_DoWork);
            this.backCreateDBParsedTable.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backCreateDBParsedTable_RunWorkerCompleted);
            // 
            // backSMIContentQueue
            // 
            this.backSMIContentQueue.WorkerReportsProgress = true;
            this.backSMIContentQueue.WorkerSupportsCancellation = true;
            this.backSMIContentQueue.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSMIContentQueue_DoWork);
            this.backSMIContentQueue.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSMIContentQueue_RunWorkerCompleted);
            // 
            // backLoadDictionary
            // 
            this.backLoadDictionary.WorkerReportsProgress = true;
            this.backLoadDictionary.WorkerSupportsCancellation = true;
            this.backLoadDictionary.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backLoadDictionary_DoWork);
            this.backLoadDictionary.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backLoadDictionary_RunWorkerCompleted);
            // 
            // backSimDataPacketDSP
            // 
            this.backSimDataPacketDSP.WorkerReportsProgress = true;
            this.backSimDataPacketDSP.WorkerSupportsCancellation = true;
            this.backSimDataPacketDSP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSimDataPacketDSP_DoWork);
            this.backSimDataPacketDSP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSimDataPacketDSP_RunWorkerCompleted);
            // 
            // backGPIBComm
            // 
            this.backGPIBComm.WorkerReportsProgress = true;
            this.backGPIBComm.WorkerSupportsCancellation = true;
            this.backGPIBComm.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backGPIBComm_DoWork);
            // 
            // backSimIntrudersReport
            // 
            this.backSimIntrudersReport.WorkerReportsProgress = true;
            this.backSimIntrudersReport.WorkerSupportsCancellation = true;
            this.backSimIntrudersReport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSimIntrudersReport_DoWork);
            this.backSimIntrudersReport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSimIntrudersReport_RunWorkerCompleted);
            // 
            // backOwnPosBroadcasting
            // 
            this.backOwnPosBroadcasting.WorkerReportsProgress = true;
            this.backOwnPosBroadcasting.WorkerSupportsCancellation = true;
            this.backOwnPosBroadcasting.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backOwnPosBroadcasting_DoWork);
            this.backOwnPosBroadcasting.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backOwnPosBroadcasting_RunWorkerCompleted);
            // 
            // serialPortTempControl
            // 
            this.serialPortTempControl.BaudRate = 1200;
            this.serialPortTempControl.PortName = "COM2";
            // 
            // backExtractSquitters
            // 
            this.backExtractSquitters.WorkerReportsProgress = true;
            this.backExtractSquitters.WorkerSupportsCancellation = true;
            this.backExtractSquitters.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backExtractSquitters_DoWork);
            this.backExtractSquitters.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backExtractSquitters_RunWorkerCompleted);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((byte)(153)), ((byte)(204)), ((byte)(255)));
            this.ClientSize = new System.Drawing.Size(804, 533);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.tbKernel);
            this.Controls.Add(this.mnuMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TTG-XXXX RF Test Set (Kernel Application)";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.mnuCtxt.ResumeLayout(false);
            this.tbKernel.ResumeLayout(false);
            this.tbKernel.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.Panel2.PerformLayout();
            this.splitMain.ResumeLayout(false);
            this.splitComm.Panel1.ResumeLayout(false);
            this.splitComm.Panel2.ResumeLayout(false);
            this.splitComm.ResumeLayout(false);
            this.grpTCPIP.ResumeLayout(false);
            this.grpTCPIP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdTCPActivity)).EndInit();
            this.splitRS232.Panel1.ResumeLayout(false);
            this.splitRS232.Panel2.ResumeLayout(false);
            this.splitRS232.ResumeLayout(false);
            this.grpGPIB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdGPIBActivity)).EndInit();
            this.grpUSB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdUSBActivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }
}
