namespace AlvaLor
{
    partial class EVMENIAInvalidField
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
            this.ControlName = new System.Windows.Forms.TextBox();
            this.num = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.Down = new System.Windows.Forms.Button();
            this.Up = new System.Windows.Forms.Button();
            this.unit = new System.Windows.Forms.TextBox();
            this.Check = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.num)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlName
            // 
            this.ControlName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlName.Location = new System.Drawing.Point(6, 5);
            this.ControlName.Multiline = true;
            this.ControlName.Name = "ControlName";
            this.ControlName.ReadOnly = true;
            this.ControlName.Size = new System.Drawing.Size(140, 37);
            this.ControlName.TabIndex = 13;
            this.ControlName.Text = "Control Name";
            // 
            // num
            // 
            this.num.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.num.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.HotKeySupport;
            this.num.Location = new System.Drawing.Point(10, 85);
            this.num.Name = "num";
            this.num.Size = new System.Drawing.Size(105, 22);
            this.num.TabIndex = 3;
            this.num.TabStop = false;
            this.num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.num_AfterChangeValue);
            this.num.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            // 
            // Down
            // 
            this.Down.Image = global::AlvaLor.Properties.Resources.downincrement;
            this.Down.Location = new System.Drawing.Point(64, 109);
            this.Down.Name = "Down";
            this.Down.Size = new System.Drawing.Size(55, 42);
            this.Down.TabIndex = 1;
            this.Down.TabStop = false;
            this.Down.UseVisualStyleBackColor = true;
            this.Down.Click += new System.EventHandler(this.Down_Click);
            // 
            // Up
            // 
            this.Up.Image = global::AlvaLor.Properties.Resources.upincrement;
            this.Up.Location = new System.Drawing.Point(6, 109);
            this.Up.Name = "Up";
            this.Up.Size = new System.Drawing.Size(55, 42);
            this.Up.TabIndex = 0;
            this.Up.TabStop = false;
            this.Up.UseVisualStyleBackColor = true;
            this.Up.Click += new System.EventHandler(this.Up_Click);
            // 
            // unit
            // 
            this.unit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.unit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unit.Location = new System.Drawing.Point(119, 89);
            this.unit.Name = "unit";
            this.unit.ReadOnly = true;
            this.unit.Size = new System.Drawing.Size(29, 14);
            this.unit.TabIndex = 14;
            // 
            // Check
            // 
            this.Check.AutoSize = true;
            this.Check.Location = new System.Drawing.Point(13, 56);
            this.Check.Name = "Check";
            this.Check.Size = new System.Drawing.Size(117, 18);
            this.Check.TabIndex = 2;
            this.Check.TabStop = false;
            this.Check.Text = "Invalid | No Data";
            this.Check.UseVisualStyleBackColor = true;
            this.Check.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // EVMENIAInvalidField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.Check);
            this.Controls.Add(this.unit);
            this.Controls.Add(this.ControlName);
            this.Controls.Add(this.num);
            this.Controls.Add(this.Down);
            this.Controls.Add(this.Up);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EVMENIAInvalidField";
            this.Size = new System.Drawing.Size(152, 157);
            ((System.ComponentModel.ISupportInitialize)(this.num)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox ControlName;
        public NationalInstruments.UI.WindowsForms.NumericEdit num;
        public System.Windows.Forms.Button Down;
        public System.Windows.Forms.Button Up;
        public System.Windows.Forms.TextBox unit;
        public System.Windows.Forms.CheckBox Check;
    }
}
