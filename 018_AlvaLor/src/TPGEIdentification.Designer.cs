namespace AlvaLor {
    partial class TPGEIdentification {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ControlName = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ListDown = new System.Windows.Forms.Button();
            this.ListUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ControlName
            // 
            this.ControlName.AutoSize = true;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlName.Location = new System.Drawing.Point(7, 5);
            this.ControlName.Name = "ControlName";
            this.ControlName.Size = new System.Drawing.Size(81, 14);
            this.ControlName.TabIndex = 6;
            this.ControlName.Text = "Control Name";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(13, 51);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(38, 22);
            this.textBox1.TabIndex = 7;
            // 
            // ListDown
            // 
            this.ListDown.Image = global::AlvaLor.Properties.Resources.downincrement;
            this.ListDown.Location = new System.Drawing.Point(92, 47);
            this.ListDown.Name = "ListDown";
            this.ListDown.Size = new System.Drawing.Size(52, 32);
            this.ListDown.TabIndex = 9;
            this.ListDown.UseVisualStyleBackColor = true;
            // 
            // ListUp
            // 
            this.ListUp.Image = global::AlvaLor.Properties.Resources.upincrement;
            this.ListUp.Location = new System.Drawing.Point(40, 47);
            this.ListUp.Name = "ListUp";
            this.ListUp.Size = new System.Drawing.Size(52, 32);
            this.ListUp.TabIndex = 8;
            this.ListUp.UseVisualStyleBackColor = true;
            // 
            // TPGEIdentification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ListDown);
            this.Controls.Add(this.ListUp);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.ControlName);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEIdentification";
            this.Size = new System.Drawing.Size(150, 265);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Label ControlName;
        private System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Button ListDown;
        public System.Windows.Forms.Button ListUp;
    }
}
