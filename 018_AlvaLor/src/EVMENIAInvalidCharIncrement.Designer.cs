namespace AlvaLor
{
	partial class EVMENIAInvalidCharIncrement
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
			this.Check = new System.Windows.Forms.CheckBox();
			this.ControlName = new System.Windows.Forms.TextBox();
			this.txtchar = new System.Windows.Forms.TextBox();
			this.num = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Down = new System.Windows.Forms.Button();
			this.Up = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.num)).BeginInit();
			this.SuspendLayout();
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
			// ControlName
			// 
			this.ControlName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ControlName.Location = new System.Drawing.Point(6, 5);
			this.ControlName.Multiline = true;
			this.ControlName.Name = "ControlName";
			this.ControlName.ReadOnly = true;
			this.ControlName.Size = new System.Drawing.Size(140, 37);
			this.ControlName.TabIndex = 16;
			this.ControlName.Text = "Control Name";
			// 
			// txtchar
			// 
			this.txtchar.Location = new System.Drawing.Point(6, 85);
			this.txtchar.MaxLength = 1;
			this.txtchar.Name = "txtchar";
			this.txtchar.Size = new System.Drawing.Size(141, 22);
			this.txtchar.TabIndex = 3;
			this.txtchar.TabStop = false;
			this.txtchar.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtchar.TextChanged += new System.EventHandler(this.txtchar_TextChanged);
			// 
			// num
			// 
			this.num.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.num.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
			this.num.Location = new System.Drawing.Point(131, 121);
			this.num.Name = "num";
			this.num.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
			this.num.Range = new NationalInstruments.UI.Range(32D, 125D);
			this.num.Size = new System.Drawing.Size(18, 22);
			this.num.TabIndex = 4;
			this.num.TabStop = false;
			this.num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.num.Value = 32D;
			this.num.Visible = false;
			this.num.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.num_AfterChangeValue);
			this.num.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
			// 
			// Down
			// 
			this.Down.Image = global::AlvaLor.Properties.Resources.downincrement;
			this.Down.Location = new System.Drawing.Point(80, 109);
			this.Down.Name = "Down";
			this.Down.Size = new System.Drawing.Size(47, 39);
			this.Down.TabIndex = 1;
			this.Down.TabStop = false;
			this.Down.UseVisualStyleBackColor = true;
			this.Down.Click += new System.EventHandler(this.Down_Click);
			// 
			// Up
			// 
			this.Up.Image = global::AlvaLor.Properties.Resources.upincrement;
			this.Up.Location = new System.Drawing.Point(25, 109);
			this.Up.Name = "Up";
			this.Up.Size = new System.Drawing.Size(47, 39);
			this.Up.TabIndex = 0;
			this.Up.TabStop = false;
			this.Up.UseVisualStyleBackColor = true;
			this.Up.Click += new System.EventHandler(this.Up_Click);
			// 
			// EVMENIAInvalidCharIncrement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.txtchar);
			this.Controls.Add(this.num);
			this.Controls.Add(this.Down);
			this.Controls.Add(this.Up);
			this.Controls.Add(this.Check);
			this.Controls.Add(this.ControlName);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "EVMENIAInvalidCharIncrement";
			this.Size = new System.Drawing.Size(152, 157);
			((System.ComponentModel.ISupportInitialize)(this.num)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		public System.Windows.Forms.CheckBox Check;
		public System.Windows.Forms.TextBox ControlName;
		public System.Windows.Forms.TextBox txtchar;
		public NationalInstruments.UI.WindowsForms.NumericEdit num;
		public System.Windows.Forms.Button Down;
		public System.Windows.Forms.Button Up;
	}
}
