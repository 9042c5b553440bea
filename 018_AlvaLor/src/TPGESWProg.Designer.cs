using System;
using TalsaVex;
using TPGEFruitPower;
using GarneVik;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace AlvaLor
{
    partial class TPGESWProg : UserControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblScriptFile = new System.Windows.Forms.Label();
            this.txtScriptFile = new System.Windows.Forms.TextBox();
            this.cmdOpenScript = new System.Windows.Forms.Button();
            this.dataSetSWUpdate = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dgdFirmWare = new System.Windows.Forms.DataGridView();
            this.firmware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.programming = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.newversion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.image = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdExecute = new System.Windows.Forms.Button();
            this.splitSWPrg = new System.Windows.Forms.SplitContainer();
            this.splitFirmwareLog = new System.Windows.Forms.SplitContainer();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.splitProgressBar = new System.Windows.Forms.SplitContainer();
            this.splitLog = new System.Windows.Forms.SplitContainer();
            this.listLog = new System.Windows.Forms.ListBox();
            this.cmdAssign = new System.Windows.Forms.Button();
            this.chkLogFlash = new System.Windows.Forms.CheckBox();
            this.txtLogPageRead = new System.Windows.Forms.TextBox();
            this.lblLogPageRead = new System.Windows.Forms.Label();
            this.txtLogPageNumber = new System.Windows.Forms.TextBox();
            this.lblLogPageNumber = new System.Windows.Forms.Label();
            this.chkLogStartPrg = new System.Windows.Forms.CheckBox();
            this.txtLogDeviceName = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backProgramming = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSWUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgdFirmWare)).BeginInit();
            this.splitSWPrg.Panel1.SuspendLayout();
            this.splitSWPrg.Panel2.SuspendLayout();
            this.splitSWPrg.SuspendLayout();
            this.splitFirmwareLog.Panel1.SuspendLayout();
            this.splitFirmwareLog.Panel2.SuspendLayout();
            this.splitFirmwareLog.SuspendLayout();
            this.splitProgressBar.Panel1.SuspendLayout();
            this.splitProgressBar.Panel2.SuspendLayout();
            this.splitProgressBar.SuspendLayout();
            this.splitLog.Panel1.SuspendLayout();
            this.splitLog.Panel2.SuspendLayout();
            this.splitLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblScriptFile
            // 
            this.lblScriptFile.AutoSize = true;
            this.lblScriptFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScriptFile.Location = new System.Drawing.Point(14, 9);
            this.lblScriptFile.Name = "lblScriptFile";
            this.lblScriptFile.Size = new System.Drawing.Size(194, 13);
            this.lblScriptFile.TabIndex = 0;
            this.lblScriptFile.Text = "Selected Programming Script File";
            // 
            // txtScriptFile
            // 
            this.txtScriptFile.Location = new System.Drawing.Point(10, 27);
            this.txtScriptFile.Name = "txtScriptFile";
            this.txtScriptFile.Size = new System.Drawing.Size(606, 21);
            this.txtScriptFile.TabIndex = 1;
            this.txtScriptFile.Tag = "Selected Programming Script File";
            this.txtScriptFile.ReadOnlyChanged += new System.EventHandler(this.txtScriptFile_ReadOnlyChanged);
            this.txtScriptFile.TextChanged += new System.EventHandler(this.txtScriptFile_TextChanged);
            // 
            // cmdOpenScript
            // 
            this.cmdOpenScript.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSWUpdate, "Display.Select", true));
            this.cmdOpenScript.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOpenScript.Location = new System.Drawing.Point(464, 127);
            this.cmdOpenScript.Name = "cmdOpenScript";
            this.cmdOpenScript.Size = new System.Drawing.Size(64, 31);
            this.cmdOpenScript.TabIndex = 2;
            this.cmdOpenScript.Text = "Select";
            this.cmdOpenScript.UseVisualStyleBackColor = true;
            this.cmdOpenScript.TextChanged += new System.EventHandler(this.cmdOpenScript_TextChanged);
            this.cmdOpenScript.Click += new System.EventHandler(this.cmdOpenScript_Click);
            // 
            // dataSetSWUpdate
            // 
            this.dataSetSWUpdate.DataSetName = "NewDataSet";
            this.dataSetSWUpdate.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn22,
            this.dataColumn1,
            this.dataColumn6,
            this.dataColumn8});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Select";
            this.dataColumn4.ColumnName = "Select";
            this.dataColumn4.DefaultValue = "Select";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "Execute";
            this.dataColumn22.DefaultValue = "Execute";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Cancel";
            this.dataColumn1.DefaultValue = "Cancel";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Refresh";
            this.dataColumn6.DefaultValue = "Refresh Versions";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "FileName";
            this.dataColumn8.DefaultValue = "Pepe";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn5,
            this.dataColumn7});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Cancel";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = false;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Execute";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Select";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = true;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Refresh";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = true;
            // 
            // dgdFirmWare
            // 
            this.dgdFirmWare.AllowUserToAddRows = false;
            this.dgdFirmWare.AllowUserToDeleteRows = false;
            this.dgdFirmWare.AllowUserToResizeColumns = false;
            this.dgdFirmWare.AllowUserToResizeRows = false;
            this.dgdFirmWare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdFirmWare.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgdFirmWare.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdFirmWare.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdFirmWare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdFirmWare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.firmware,
            this.version,
            this.programming,
            this.newversion,
            this.image,
            this.status});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdFirmWare.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdFirmWare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdFirmWare.Location = new System.Drawing.Point(0, 0);
            this.dgdFirmWare.MultiSelect = false;
            this.dgdFirmWare.Name = "dgdFirmWare";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdFirmWare.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdFirmWare.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdFirmWare.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgdFirmWare.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgdFirmWare.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgdFirmWare.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgdFirmWare.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgdFirmWare.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdFirmWare.RowTemplate.Height = 34;
            this.dgdFirmWare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdFirmWare.Size = new System.Drawing.Size(631, 401);
            this.dgdFirmWare.TabIndex = 3;
            this.dgdFirmWare.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdFirmWare_CellValueChanged);
            // 
            // firmware
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.firmware.DefaultCellStyle = dataGridViewCellStyle5;
            this.firmware.HeaderText = "Firmware";
            this.firmware.Name = "firmware";
            this.firmware.ReadOnly = true;
            this.firmware.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // version
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.version.DefaultCellStyle = dataGridViewCellStyle6;
            this.version.HeaderText = "Current Version";
            this.version.Name = "version";
            this.version.ReadOnly = true;
            this.version.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // programming
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.NullValue = false;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.programming.DefaultCellStyle = dataGridViewCellStyle7;
            this.programming.HeaderText = "Programming";
            this.programming.Name = "programming";
            // 
            // newversion
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.newversion.DefaultCellStyle = dataGridViewCellStyle8;
            this.newversion.HeaderText = "New Version";
            this.newversion.Name = "newversion";
            this.newversion.ReadOnly = true;
            this.newversion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // image
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.image.DefaultCellStyle = dataGridViewCellStyle9;
            this.image.HeaderText = "Image File";
            this.image.Name = "image";
            this.image.ReadOnly = true;
            this.image.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // status
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.status.DefaultCellStyle = dataGridViewCellStyle10;
            this.status.HeaderText = "Status";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmdExecute
            // 
            this.cmdExecute.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSWUpdate, "Display.Execute", true));
            this.cmdExecute.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExecute.Location = new System.Drawing.Point(533, 127);
            this.cmdExecute.Name = "cmdExecute";
            this.cmdExecute.Size = new System.Drawing.Size(64, 31);
            this.cmdExecute.TabIndex = 4;
            this.cmdExecute.Text = "Execute";
            this.cmdExecute.UseVisualStyleBackColor = true;
            this.cmdExecute.TextChanged += new System.EventHandler(this.cmdExecute_TextChanged);
            this.cmdExecute.Click += new System.EventHandler(this.cmdExecute_Click);
            // 
            // splitSWPrg
            // 
            this.splitSWPrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSWPrg.IsSplitterFixed = true;
            this.splitSWPrg.Location = new System.Drawing.Point(0, 0);
            this.splitSWPrg.Name = "splitSWPrg";
            this.splitSWPrg.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitSWPrg.Panel1
            // 
            this.splitSWPrg.Panel1.Controls.Add(this.txtScriptFile);
            this.splitSWPrg.Panel1.Controls.Add(this.lblScriptFile);
            // 
            // splitSWPrg.Panel2
            // 
            this.splitSWPrg.Panel2.Controls.Add(this.splitFirmwareLog);
            this.splitSWPrg.Panel2.Controls.Add(this.cmdExecute);
            this.splitSWPrg.Panel2.Controls.Add(this.cmdOpenScript);
            this.splitSWPrg.Size = new System.Drawing.Size(631, 555);
            this.splitSWPrg.SplitterDistance = 53;
            this.splitSWPrg.SplitterWidth = 1;
            this.splitSWPrg.TabIndex = 5;
            // 
            // splitFirmwareLog
            // 
            this.splitFirmwareLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitFirmwareLog.IsSplitterFixed = true;
            this.splitFirmwareLog.Location = new System.Drawing.Point(0, 0);
            this.splitFirmwareLog.Name = "splitFirmwareLog";
            this.splitFirmwareLog.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitFirmwareLog.Panel1
            // 
            this.splitFirmwareLog.Panel1.Controls.Add(this.dgdFirmWare);
            this.splitFirmwareLog.Panel1.Controls.Add(this.cmdCancel);
            this.splitFirmwareLog.Panel1.Controls.Add(this.cmdRefresh);
            // 
            // splitFirmwareLog.Panel2
            // 
            this.splitFirmwareLog.Panel2.Controls.Add(this.splitProgressBar);
            this.splitFirmwareLog.Size = new System.Drawing.Size(631, 501);
            this.splitFirmwareLog.SplitterDistance = 401;
            this.splitFirmwareLog.SplitterWidth = 1;
            this.splitFirmwareLog.TabIndex = 5;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(458, 67);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(64, 31);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.TextChanged += new System.EventHandler(this.cmdCancel_TextChanged);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(533, 68);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdRefresh.TabIndex = 7;
            this.cmdRefresh.Text = "Refresh Versions";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.TextChanged += new System.EventHandler(this.cmdRefresh_TextChanged);
            // 
            // splitProgressBar
            // 
            this.splitProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitProgressBar.Location = new System.Drawing.Point(0, 0);
            this.splitProgressBar.Name = "splitProgressBar";
            this.splitProgressBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitProgressBar.Panel1
            // 
            this.splitProgressBar.Panel1.Controls.Add(this.splitLog);
            // 
            // splitProgressBar.Panel2
            // 
            this.splitProgressBar.Panel2.Controls.Add(this.progressBar);
            this.splitProgressBar.Panel2Collapsed = true;
            this.splitProgressBar.Size = new System.Drawing.Size(631, 99);
            this.splitProgressBar.SplitterDistance = 72;
            this.splitProgressBar.SplitterWidth = 1;
            this.splitProgressBar.TabIndex = 1;
            // 
            // splitLog
            // 
            this.splitLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitLog.IsSplitterFixed = true;
            this.splitLog.Location = new System.Drawing.Point(0, 0);
            this.splitLog.Name = "splitLog";
            // 
            // splitLog.Panel1
            // 
            this.splitLog.Panel1.Controls.Add(this.listLog);
            this.splitLog.Panel1.Controls.Add(this.cmdAssign);
            // 
            // splitLog.Panel2
            // 
            this.splitLog.Panel2.Controls.Add(this.chkLogFlash);
            this.splitLog.Panel2.Controls.Add(this.txtLogPageRead);
            this.splitLog.Panel2.Controls.Add(this.lblLogPageRead);
            this.splitLog.Panel2.Controls.Add(this.txtLogPageNumber);
            this.splitLog.Panel2.Controls.Add(this.lblLogPageNumber);
            this.splitLog.Panel2.Controls.Add(this.chkLogStartPrg);
            this.splitLog.Panel2.Controls.Add(this.txtLogDeviceName);
            this.splitLog.Panel2Collapsed = true;
            this.splitLog.Size = new System.Drawing.Size(631, 99);
            this.splitLog.SplitterDistance = 317;
            this.splitLog.SplitterWidth = 1;
            this.splitLog.TabIndex = 1;
            // 
            // listLog
            // 
            this.listLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listLog.FormattingEnabled = true;
            this.listLog.Location = new System.Drawing.Point(0, 0);
            this.listLog.Name = "listLog";
            this.listLog.Size = new System.Drawing.Size(631, 99);
            this.listLog.TabIndex = 0;
            // 
            // cmdAssign
            // 
            this.cmdAssign.Location = new System.Drawing.Point(3, 72);
            this.cmdAssign.Name = "cmdAssign";
            this.cmdAssign.Size = new System.Drawing.Size(75, 23);
            this.cmdAssign.TabIndex = 8;
            this.cmdAssign.Text = "&Select";
            this.cmdAssign.UseVisualStyleBackColor = true;
            this.cmdAssign.Click += new System.EventHandler(this.cmdAssign_Click);
            // 
            // chkLogFlash
            // 
            this.chkLogFlash.AutoSize = true;
            this.chkLogFlash.Location = new System.Drawing.Point(9, 51);
            this.chkLogFlash.Name = "chkLogFlash";
            this.chkLogFlash.Size = new System.Drawing.Size(123, 17);
            this.chkLogFlash.TabIndex = 6;
            this.chkLogFlash.Text = "Flash and Activation";
            this.chkLogFlash.UseVisualStyleBackColor = true;
            // 
            // txtLogPageRead
            // 
            this.txtLogPageRead.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLogPageRead.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLogPageRead.Location = new System.Drawing.Point(230, 51);
            this.txtLogPageRead.Name = "txtLogPageRead";
            this.txtLogPageRead.ReadOnly = true;
            this.txtLogPageRead.Size = new System.Drawing.Size(57, 14);
            this.txtLogPageRead.TabIndex = 5;
            // 
            // lblLogPageRead
            // 
            this.lblLogPageRead.AutoSize = true;
            this.lblLogPageRead.Location = new System.Drawing.Point(152, 51);
            this.lblLogPageRead.Name = "lblLogPageRead";
            this.lblLogPageRead.Size = new System.Drawing.Size(64, 13);
            this.lblLogPageRead.TabIndex = 4;
            this.lblLogPageRead.Text = "Pages Read";
            // 
            // txtLogPageNumber
            // 
            this.txtLogPageNumber.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLogPageNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLogPageNumber.Location = new System.Drawing.Point(230, 30);
            this.txtLogPageNumber.Name = "txtLogPageNumber";
            this.txtLogPageNumber.ReadOnly = true;
            this.txtLogPageNumber.Size = new System.Drawing.Size(57, 14);
            this.txtLogPageNumber.TabIndex = 3;
            // 
            // lblLogPageNumber
            // 
            this.lblLogPageNumber.AutoSize = true;
            this.lblLogPageNumber.Location = new System.Drawing.Point(152, 30);
            this.lblLogPageNumber.Name = "lblLogPageNumber";
            this.lblLogPageNumber.Size = new System.Drawing.Size(60, 13);
            this.lblLogPageNumber.TabIndex = 2;
            this.lblLogPageNumber.Text = "# of Pages";
            // 
            // chkLogStartPrg
            // 
            this.chkLogStartPrg.AutoSize = true;
            this.chkLogStartPrg.Location = new System.Drawing.Point(9, 30);
            this.chkLogStartPrg.Name = "chkLogStartPrg";
            this.chkLogStartPrg.Size = new System.Drawing.Size(115, 17);
            this.chkLogStartPrg.TabIndex = 1;
            this.chkLogStartPrg.Text = "Start Programming";
            this.chkLogStartPrg.UseVisualStyleBackColor = true;
            // 
            // txtLogDeviceName
            // 
            this.txtLogDeviceName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLogDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLogDeviceName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogDeviceName.Location = new System.Drawing.Point(10, 5);
            this.txtLogDeviceName.Name = "txtLogDeviceName";
            this.txtLogDeviceName.ReadOnly = true;
            this.txtLogDeviceName.Size = new System.Drawing.Size(300, 14);
            this.txtLogDeviceName.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(150, 46);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 5;
            this.progressBar.Visible = false;
            // 
            // backProgramming
            // 
            this.backProgramming.WorkerReportsProgress = true;
            this.backProgramming.WorkerSupportsCancellation = true;
            this.backProgramming.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backProgramming_DoWork);
            this.backProgramming.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backProgramming_ProgressChanged);
            this.backProgramming.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backProgramming_RunWorkerCompleted);
            // 
            // TPGESWProg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.splitSWPrg);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGESWProg";
            this.Size = new System.Drawing.Size(631, 555);
            this.Load += new System.EventHandler(this.TPGESWProg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSWUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.cmdCancel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSWUpdate, "Display.Cancel", true));
            this.cmdRefresh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSWUpdate, "Display.Refresh", true));
            ((System.ComponentModel.ISupportInitialize)(this.dgdFirmWare)).EndInit();
            this.splitSWPrg.Panel1.ResumeLayout(false);
            this.splitSWPrg.Panel1.PerformLayout();
            this.splitSWPrg.Panel2.ResumeLayout(false);
            this.splitSWPrg.ResumeLayout(false);
            this.splitFirmwareLog.Panel1.ResumeLayout(false);
            this.splitFirmwareLog.Panel2.ResumeLayout(false);
            this.splitFirmwareLog.ResumeLayout(false);
            this.splitProgressBar.Panel1.ResumeLayout(false);
            this.splitProgressBar.Panel2.ResumeLayout(false);
            this.splitProgressBar.ResumeLayout(false);
            this.splitLog.Panel1.ResumeLayout(false);
            this.splitLog.Panel2.ResumeLayout(false);
            this.splitLog.Panel2.PerformLayout();
            this.splitLog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblScriptFile;
        private Button cmdOpenScript;
        public DataSet dataSetSWUpdate;
        private DataTable dataTable1;
        private DataColumn dataColumn4;
        private DataColumn dataColumn22;
        private SplitContainer splitSWPrg;
        public DataGridView dgdFirmWare;
        public TextBox txtScriptFile;
        private SplitContainer splitFirmwareLog;
        private DataColumn dataColumn1;
        private Button cmdCancel;
        private DataTable dataTable2;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        public System.ComponentModel.BackgroundWorker backProgramming;
        public ListBox listLog;
        public ProgressBar progressBar;
        private DataColumn dataColumn5;
        private DataGridViewTextBoxColumn firmware;
        private DataGridViewTextBoxColumn version;
        private DataGridViewCheckBoxColumn programming;
        private DataGridViewTextBoxColumn newversion;
        private DataGridViewTextBoxColumn image;
        private DataGridViewTextBoxColumn status;
        public SplitContainer splitProgressBar;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private Button cmdRefresh;
        public TextBox txtLogDeviceName;
        private Label lblLogPageNumber;
        private Label lblLogPageRead;
        public SplitContainer splitLog;
        public CheckBox chkLogStartPrg;
        public TextBox txtLogPageNumber;
        public TextBox txtLogPageRead;
        public CheckBox chkLogFlash;
        public Button cmdExecute;
        private Button cmdAssign;
        private DataColumn dataColumn8;
    }
}
