namespace AlvaLor {
    partial class TPGEDiscreteHyperLink {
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
            this.List = new System.Windows.Forms.ComboBox();
            this.ControlName = new System.Windows.Forms.Label();
            this.LinkGo = new System.Windows.Forms.Button();
            this.ListDown = new System.Windows.Forms.Button();
            this.ListUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // List
            // 
            this.List.DropDownWidth = 130;
            this.List.FormattingEnabled = true;
            this.List.Location = new System.Drawing.Point(3, 27);
            this.List.Name = "List";
            this.List.Size = new System.Drawing.Size(144, 22);
            this.List.TabIndex = 3;
            this.List.TabStop = false;
            this.List.SelectedIndexChanged += new System.EventHandler(this.List_SelectedIndexChanged);
            this.List.SelectionChangeCommitted += new System.EventHandler(this.List_SelectionChangeCommitted);
            this.List.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.List_KeyPress);
            // 
            // ControlName
            // 
            this.ControlName.AutoSize = true;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlName.Location = new System.Drawing.Point(6, 5);
            this.ControlName.Name = "ControlName";
            this.ControlName.Size = new System.Drawing.Size(81, 14);
            this.ControlName.TabIndex = 9;
            this.ControlName.Text = "Control Name";
            // 
            // LinkGo
            // 
            this.LinkGo.Image = global::AlvaLor.Properties.Resources.submenu;
            this.LinkGo.Location = new System.Drawing.Point(99, 51);
            this.LinkGo.Name = "LinkGo";
            this.LinkGo.Size = new System.Drawing.Size(47, 39);
            this.LinkGo.TabIndex = 2;
            this.LinkGo.TabStop = false;
            this.LinkGo.UseVisualStyleBackColor = true;
            this.LinkGo.Click += new System.EventHandler(this.LinkGo_Click);
            // 
            // ListDown
            // 
            this.ListDown.Image = global::AlvaLor.Properties.Resources.downincrement;
            this.ListDown.Location = new System.Drawing.Point(50, 51);
            this.ListDown.Name = "ListDown";
            this.ListDown.Size = new System.Drawing.Size(47, 39);
            this.ListDown.TabIndex = 1;
            this.ListDown.TabStop = false;
            this.ListDown.UseVisualStyleBackColor = true;
            this.ListDown.Click += new System.EventHandler(this.ListDown_Click);
            // 
            // ListUp
            // 
            this.ListUp.Image = global::AlvaLor.Properties.Resources.upincrement;
            this.ListUp.Location = new System.Drawing.Point(2, 51);
            this.ListUp.Name = "ListUp";
            this.ListUp.Size = new System.Drawing.Size(47, 39);
            this.ListUp.TabIndex = 0;
            this.ListUp.TabStop = false;
            this.ListUp.UseVisualStyleBackColor = true;
            this.ListUp.Click += new System.EventHandler(this.ListUp_Click);
            // 
            // TPGEDiscreteHyperLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.LinkGo);
            this.Controls.Add(this.List);
            this.Controls.Add(this.ControlName);
            this.Controls.Add(this.ListDown);
            this.Controls.Add(this.ListUp);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEDiscreteHyperLink";
            this.Size = new System.Drawing.Size(152, 97);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ComboBox List;
        public System.Windows.Forms.Label ControlName;
        public System.Windows.Forms.Button ListDown;
        public System.Windows.Forms.Button ListUp;
        public System.Windows.Forms.Button LinkGo;
    }
}
