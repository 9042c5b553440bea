namespace AlvaLor
{
    partial class EVMENIATextBrowse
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
            this.txtbox = new System.Windows.Forms.TextBox();
            this.ControlName = new System.Windows.Forms.Label();
            this.picOSK = new System.Windows.Forms.PictureBox();
            this.picBrowse = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picOSK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowse)).BeginInit();
            this.SuspendLayout();
            // 
            // txtbox
            // 
            this.txtbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtbox.Location = new System.Drawing.Point(3, 26);
            this.txtbox.MaxLength = 28;
            this.txtbox.Multiline = true;
            this.txtbox.Name = "txtbox";
            this.txtbox.Size = new System.Drawing.Size(103, 96);
            this.txtbox.TabIndex = 7;
            this.txtbox.TabStop = false;
            this.txtbox.Text = "AAAAAAAAAAAAAAAAAAAAAAAAAAAA";
            this.txtbox.TextChanged += new System.EventHandler(this.txtbox_TextChanged);
            this.txtbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbox_KeyDown);
            this.txtbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_KeyPress);
            this.txtbox.Validating += new System.ComponentModel.CancelEventHandler(this.txtbox_Validating);
            this.txtbox.Validated += new System.EventHandler(this.txtbox_Validated);
            // 
            // ControlName
            // 
            this.ControlName.AutoSize = true;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlName.Location = new System.Drawing.Point(6, 5);
            this.ControlName.Name = "ControlName";
            this.ControlName.Size = new System.Drawing.Size(81, 14);
            this.ControlName.TabIndex = 6;
            this.ControlName.Text = "Control Name";
            // 
            // picOSK
            // 
            this.picOSK.Image = global::AlvaLor.Properties.Resources.osk;
            this.picOSK.Location = new System.Drawing.Point(112, 26);
            this.picOSK.Name = "picOSK";
            this.picOSK.Size = new System.Drawing.Size(32, 32);
            this.picOSK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOSK.TabIndex = 8;
            this.picOSK.TabStop = false;
            this.picOSK.Click += new System.EventHandler(this.picOSK_Click);
            // 
            // picBrowse
            // 
            this.picBrowse.Image = global::AlvaLor.Properties.Resources.open;
            this.picBrowse.Location = new System.Drawing.Point(112, 64);
            this.picBrowse.Name = "picBrowse";
            this.picBrowse.Size = new System.Drawing.Size(32, 32);
            this.picBrowse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBrowse.TabIndex = 9;
            this.picBrowse.TabStop = false;
            this.picBrowse.Click += new System.EventHandler(this.picBrowse_Click);
            // 
            // EVMENIATextBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.picBrowse);
            this.Controls.Add(this.picOSK);
            this.Controls.Add(this.txtbox);
            this.Controls.Add(this.ControlName);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EVMENIATextBrowse";
            this.Size = new System.Drawing.Size(150, 130);
            ((System.ComponentModel.ISupportInitialize)(this.picOSK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBrowse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txtbox;
        public System.Windows.Forms.Label ControlName;
        private System.Windows.Forms.PictureBox picOSK;
        private System.Windows.Forms.PictureBox picBrowse;
    }
}
