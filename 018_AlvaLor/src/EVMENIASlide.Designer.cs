namespace AlvaLor
{
    partial class EVMENIASlide
    {
/// <summary>
/// Required designer variable.
/// </summary>
        private System.ComponentModel.IContainer components = null;
        public NationalInstruments.UI.WindowsForms.NumericEdit num;
        public System.Windows.Forms.Label ControlName;
        public NationalInstruments.UI.WindowsForms.Slide Slide;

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
            this.num = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.ControlName = new System.Windows.Forms.Label();
            this.Slide = new NationalInstruments.UI.WindowsForms.Slide();
            ((System.ComponentModel.ISupportInitialize)(this.num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slide)).BeginInit();
            this.SuspendLayout();
            // 
            // num
            // 
            this.num.BackColor = System.Drawing.SystemColors.Control;
            this.num.CoercionMode = NationalInstruments.UI.NumericCoercionMode.ToInterval;
            this.num.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.num.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Default;
            this.num.Location = new System.Drawing.Point(11, 25);
            this.num.Name = "num";
            this.num.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToClosestValue;
            this.num.Range = new NationalInstruments.UI.Range(0D, 10D);
            this.num.Size = new System.Drawing.Size(69, 22);
            this.num.TabIndex = 1;
            this.num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ControlName
            // 
            this.ControlName.AutoSize = true;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlName.Location = new System.Drawing.Point(7, 6);
            this.ControlName.Name = "ControlName";
            this.ControlName.Size = new System.Drawing.Size(81, 14);
            this.ControlName.TabIndex = 0;
            this.ControlName.Text = "Control Name";
            // 
            // Slide
            // 
            this.Slide.EditRangeNumericFormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("F0");
            this.Slide.Location = new System.Drawing.Point(-5, 47);
            this.Slide.Name = "Slide";
            this.Slide.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToClosestValue;
            this.Slide.Range = new NationalInstruments.UI.Range(0D, 100D);
            this.Slide.ScalePosition = NationalInstruments.UI.NumericScalePosition.Right;
            this.Slide.Size = new System.Drawing.Size(152, 74);
            this.Slide.SlideStyle = NationalInstruments.UI.SlideStyle.SunkenWithGrip;
            this.Slide.TabIndex = 2;
            this.Slide.ToolTipFormat = new NationalInstruments.UI.FormatString(NationalInstruments.UI.FormatStringMode.Numeric, "F0");
            this.Slide.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Slide_AfterChangeValue);
            // 
            // EVMENIASlide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.Slide);
            this.Controls.Add(this.num);
            this.Controls.Add(this.ControlName);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EVMENIASlide";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(152, 117);
            ((System.ComponentModel.ISupportInitialize)(this.num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Slide)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion
    }
}
