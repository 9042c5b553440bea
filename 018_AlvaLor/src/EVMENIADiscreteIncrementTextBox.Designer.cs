namespace AlvaLor
{
    public partial class EVMENIADiscreteIncrementTextBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ComboBox List2;
        public System.Windows.Forms.Button ListDown;
        public System.Windows.Forms.Button ListUp;
        
        public  System.Windows.Forms.TextBox ItemText;
        public BetterComboBox.BetterComboBox List;
        public System.Windows.Forms.TextBox ControlName;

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
            this.List2 = new System.Windows.Forms.ComboBox();
            this.ListDown = new System.Windows.Forms.Button();
            this.ListUp = new System.Windows.Forms.Button();
            this.ItemText = new System.Windows.Forms.TextBox();
            this.List = new BetterComboBox.BetterComboBox();
            this.ControlName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // List2
            // 
            this.List2.DropDownWidth = 130;
            this.List2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List2.FormattingEnabled = true;
            this.List2.Location = new System.Drawing.Point(3, 35);
            this.List2.Name = "List2";
            this.List2.Size = new System.Drawing.Size(144, 21);
            this.List2.TabIndex = 2;
            this.List2.TabStop = false;
            this.List2.Visible = false;
            this.List2.SelectedIndexChanged += new System.EventHandler(this.List_SelectedIndexChanged);
            this.List2.SelectionChangeCommitted += new System.EventHandler(this.List_SelectionChangeCommitted);
            // 
            // ListDown
            // 
            this.ListDown.Image = global::AlvaLor.Properties.Resources.downincrement;
            this.ListDown.Location = new System.Drawing.Point(85, 107);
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
            this.ListUp.Location = new System.Drawing.Point(17, 107);
            this.ListUp.Name = "ListUp";
            this.ListUp.Size = new System.Drawing.Size(47, 39);
            this.ListUp.TabIndex = 0;
            this.ListUp.TabStop = false;
            this.ListUp.UseVisualStyleBackColor = true;
            this.ListUp.Click += new System.EventHandler(this.ListUp_Click);
            // 
            // ItemText
            // 
            this.ItemText.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ItemText.Location = new System.Drawing.Point(3, 60);
            this.ItemText.Multiline = true;
            this.ItemText.Name = "ItemText";
            this.ItemText.Size = new System.Drawing.Size(144, 45);
            this.ItemText.TabIndex = 3;
            this.ItemText.TabStop = false;
            // 
            // List
            // 
            this.List.DropDownWidth = 50;
            this.List.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List.FormattingEnabled = true;
            this.List.Location = new System.Drawing.Point(3, 35);
            this.List.Name = "List";
            this.List.Size = new System.Drawing.Size(144, 21);
            this.List.TabIndex = 11;
            this.List.TabStop = false;
            this.List.SelectedIndexChanged += new System.EventHandler(this.List_SelectedIndexChanged);
            this.List.SelectionChangeCommitted += new System.EventHandler(this.List_SelectionChangeCommitted);
            this.List.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.List_KeyPress);
            // 
            // ControlName
            // 
            this.ControlName.BackColor = System.Drawing.SystemColors.Window;
            this.ControlName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlName.Location = new System.Drawing.Point(1, 4);
            this.ControlName.Multiline = true;
            this.ControlName.Name = "ControlName";
            this.ControlName.ReadOnly = true;
            this.ControlName.Size = new System.Drawing.Size(140, 26);
            this.ControlName.TabIndex = 12;
            this.ControlName.Text = "Control Name";
            // 
            // EVMENIADiscreteIncrementTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ControlName);
            this.Controls.Add(this.List);
            this.Controls.Add(this.ItemText);
            this.Controls.Add(this.List2);
            this.Controls.Add(this.ListDown);
            this.Controls.Add(this.ListUp);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EVMENIADiscreteIncrementTextBox";
            this.Size = new System.Drawing.Size(152, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
