namespace CYVIDOR
{
  partial class TPGEXPDRSDX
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
      if(components != null)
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
           this.grpMenu = new System.Windows.Forms.GroupBox();
           this.txtFormat = new System.Windows.Forms.Label();
           this.txtData = new System.Windows.Forms.Label();
           this.txtAddress = new System.Windows.Forms.Label();
           this.lblMenu = new System.Windows.Forms.Label();
           this.cboMenu = new System.Windows.Forms.ComboBox();
           this.chkEnable = new System.Windows.Forms.CheckBox();
           this.txtcomment = new System.Windows.Forms.RichTextBox();
           this.chkLog = new System.Windows.Forms.CheckBox();
           this.progDF = new System.Windows.Forms.ProgressBar();
           this.label26 = new System.Windows.Forms.Label();
           this.grpMenu.SuspendLayout();
           this.SuspendLayout();
           // 
           // grpMenu
           // 
           this.grpMenu.Controls.Add(this.txtFormat);
           this.grpMenu.Controls.Add(this.txtData);
           this.grpMenu.Controls.Add(this.txtAddress);
           this.grpMenu.Controls.Add(this.lblMenu);
           this.grpMenu.Controls.Add(this.cboMenu);
           this.grpMenu.Dock = System.Windows.Forms.DockStyle.Top;
           this.grpMenu.Location = new System.Drawing.Point(0, 0);
           this.grpMenu.Name = "grpMenu";
           this.grpMenu.Size = new System.Drawing.Size(715, 89);
           this.grpMenu.TabIndex = 25;
           this.grpMenu.TabStop = false;
           this.grpMenu.Text = "Description";
           // 
           // txtFormat
           // 
           this.txtFormat.AutoSize = true;
           this.txtFormat.Location = new System.Drawing.Point(555, 60);
           this.txtFormat.Name = "txtFormat";
           this.txtFormat.Size = new System.Drawing.Size(47, 13);
           this.txtFormat.TabIndex = 21;
           this.txtFormat.Text = "txtFormat";
           // 
           // txtData
           // 
           this.txtData.AutoSize = true;
           this.txtData.Location = new System.Drawing.Point(139, 60);
           this.txtData.Name = "txtData";
           this.txtData.Size = new System.Drawing.Size(36, 13);
           this.txtData.TabIndex = 20;
           this.txtData.Text = "txtData";
           // 
           // txtAddress
           // 
           this.txtAddress.AutoSize = true;
           this.txtAddress.Location = new System.Drawing.Point(347, 61);
           this.txtAddress.Name = "txtAddress";
           this.txtAddress.Size = new System.Drawing.Size(53, 13);
           this.txtAddress.TabIndex = 19;
           this.txtAddress.Text = "txtAddress";
           // 
           // lblMenu
           // 
           this.lblMenu.AutoSize = true;
           this.lblMenu.Location = new System.Drawing.Point(7, 24);
           this.lblMenu.Name = "lblMenu";
           this.lblMenu.Size = new System.Drawing.Size(32, 13);
           this.lblMenu.TabIndex = 1;
           this.lblMenu.Text = "Menu";
           // 
           // cboMenu
           // 
           this.cboMenu.FormattingEnabled = true;
           this.cboMenu.Items.AddRange(new object[] {
            "Set 1",
            "Set 2",
            "Set 3",
            "Set 4",
            "Set 5",
            "Set 6",
            "Set 7",
            "Set 8",
            "Set 9",
            "Set 10"});
           this.cboMenu.Location = new System.Drawing.Point(48, 23);
           this.cboMenu.Name = "cboMenu";
           this.cboMenu.Size = new System.Drawing.Size(88, 21);
           this.cboMenu.TabIndex = 0;
           this.cboMenu.SelectedIndexChanged += new System.EventHandler(this.cboSelectedIndexChanged);
           // 
           // chkEnable
           // 
           this.chkEnable.AutoSize = true;
           this.chkEnable.Location = new System.Drawing.Point(615, 150);
           this.chkEnable.Name = "chkEnable";
           this.chkEnable.Size = new System.Drawing.Size(65, 17);
           this.chkEnable.TabIndex = 27;
           this.chkEnable.Text = "Enabled";
           this.chkEnable.UseVisualStyleBackColor = true;
           this.chkEnable.CheckedChanged += new System.EventHandler(this.chkEnabledchanged);
           // 
           // txtcomment
           // 
           this.txtcomment.Location = new System.Drawing.Point(5, 94);
           this.txtcomment.Name = "txtcomment";
           this.txtcomment.Size = new System.Drawing.Size(592, 52);
           this.txtcomment.TabIndex = 28;
           this.txtcomment.Text = "";
           this.txtcomment.TextChanged += new System.EventHandler(this.txtChanged);
           // 
           // chkLog
           // 
           this.chkLog.AutoSize = true;
           this.chkLog.Checked = true;
           this.chkLog.CheckState = System.Windows.Forms.CheckState.Checked;
           this.chkLog.Location = new System.Drawing.Point(615, 97);
           this.chkLog.Name = "chkLog";
           this.chkLog.Size = new System.Drawing.Size(101, 17);
           this.chkLog.TabIndex = 29;
           this.chkLog.Text = "Write to Archive";
           this.chkLog.UseVisualStyleBackColor = true;
           this.chkLog.CheckedChanged += new System.EventHandler(this.chklogchanged);
           // 
           // progDF
           // 
           this.progDF.Location = new System.Drawing.Point(177, 150);
           this.progDF.Maximum = 25;
           this.progDF.Name = "progDF";
           this.progDF.Size = new System.Drawing.Size(177, 23);
           this.progDF.Step = 1;
           this.progDF.TabIndex = 15;
           // 
           // label26
           // 
           this.label26.AutoSize = true;
           this.label26.Location = new System.Drawing.Point(48, 155);
           this.label26.Name = "label26";
           this.label26.Size = new System.Drawing.Size(100, 13);
           this.label26.TabIndex = 4;
           this.label26.Text = "Downlink Format (DF)";
           // 
           // TPGEXPDRSDX
           // 
           this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
           this.Controls.Add(this.chkLog);
           this.Controls.Add(this.txtcomment);
           this.Controls.Add(this.chkEnable);
           this.Controls.Add(this.grpMenu);
           this.Controls.Add(this.label26);
           this.Controls.Add(this.progDF);
           this.Name = "TPGEXPDRSDX";
           this.Size = new System.Drawing.Size(715, 178);
           this.grpMenu.ResumeLayout(false);
           this.grpMenu.PerformLayout();
           this.ResumeLayout(false);
           this.PerformLayout();

    }

    #endregion
        private System.Windows.Forms.GroupBox grpMenu;
        private System.Windows.Forms.Label lblMenu;
        private System.Windows.Forms.ComboBox cboMenu;
        private System.Windows.Forms.Label txtFormat;
        private System.Windows.Forms.Label txtData;
        private System.Windows.Forms.Label txtAddress;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.RichTextBox txtcomment;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.ProgressBar progDF;
        private System.Windows.Forms.Label label26;
    }
 
}
