using System;
using System.Windows.Forms;

namespace NumericEntry
{
    partial class NumEntry
    {
        #region formelement
        private System.ComponentModel.IContainer components = null;

        #region Etat droite
        private Panel panelTitle;
        private Button bnBack;
        private Button bnSeven;
        private Button bnFour;
        private Button bnOne;
        private Button bnZero;
        private Button bnEight;
        private Button bnNine;
        private Button bnFive;
        private Button bnTwo;
        private Button bnSix;
        private Button bnThree;
        private Button bnPeriod;
        private Button bnSign;
        private Button bnEnter;
        private Button bnCancel;
        #endregion
        public Label lblTitle;
        public TextBox tbValue;
        private Label lblMin;
        private Panel panelMinMax;
        private Label lblMaximum;
        private Button bnClear;
        private Button bnC;
        private Button bnB;
        private Button bnA;
        private Button bnF;
        private Button bnE;
        private Button bnPlus;
        private Button bnMinus;
        private Button bnD;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.bnBack = new System.Windows.Forms.Button();
            this.bnSeven = new System.Windows.Forms.Button();
            this.bnFour = new System.Windows.Forms.Button();
            this.bnOne = new System.Windows.Forms.Button();
            this.bnZero = new System.Windows.Forms.Button();
            this.bnEight = new System.Windows.Forms.Button();
            this.bnNine = new System.Windows.Forms.Button();
            this.bnFive = new System.Windows.Forms.Button();
            this.bnTwo = new System.Windows.Forms.Button();
            this.bnSix = new System.Windows.Forms.Button();
            this.bnThree = new System.Windows.Forms.Button();
            this.bnPeriod = new System.Windows.Forms.Button();
            this.bnSign = new System.Windows.Forms.Button();
            this.bnEnter = new System.Windows.Forms.Button();
            this.bnCancel = new System.Windows.Forms.Button();
            this.lblMin = new System.Windows.Forms.Label();
            this.panelMinMax = new System.Windows.Forms.Panel();
            this.lblMaximum = new System.Windows.Forms.Label();
            this.bnClear = new System.Windows.Forms.Button();
            this.bnC = new System.Windows.Forms.Button();
            this.bnB = new System.Windows.Forms.Button();
            this.bnA = new System.Windows.Forms.Button();
            this.bnF = new System.Windows.Forms.Button();
            this.bnE = new System.Windows.Forms.Button();
            this.bnPlus = new System.Windows.Forms.Button();
            this.bnMinus = new System.Windows.Forms.Button();
            this.bnD = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.panelMinMax.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Location = new System.Drawing.Point(-2, -2);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(344, 41);
            this.panelTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(4, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(331, 31);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Numeric Entry";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbValue
            // 
            this.tbValue.BackColor = System.Drawing.SystemColors.Window;
            this.tbValue.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbValue.HideSelection = false;
            this.tbValue.Location = new System.Drawing.Point(12, 48);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(142, 29);
            this.tbValue.TabIndex = 1;
            this.tbValue.Text = "0.0";
            this.tbValue.TextChanged += new System.EventHandler(this.tbValue_TextChanged);
            this.tbValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbValue_KeyDown);
            // 
            // bnBack
            // 
            this.bnBack.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnBack.Location = new System.Drawing.Point(224, 43);
            this.bnBack.Name = "bnBack";
            this.bnBack.Size = new System.Drawing.Size(100, 40);
            this.bnBack.TabIndex = 2;
            this.bnBack.Text = "Bksp";
            this.bnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnBack.UseVisualStyleBackColor = true;
            this.bnBack.Click += new System.EventHandler(this.bnBack_Click);
            // 
            // bnSeven
            // 
            this.bnSeven.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSeven.Location = new System.Drawing.Point(12, 173);
            this.bnSeven.Name = "bnSeven";
            this.bnSeven.Size = new System.Drawing.Size(100, 42);
            this.bnSeven.TabIndex = 3;
            this.bnSeven.Text = "7";
            this.bnSeven.UseVisualStyleBackColor = true;
            this.bnSeven.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnSeven.Click += new System.EventHandler(this.bnSeven_Click);
            // 
            // bnFour
            // 
            this.bnFour.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bnFour.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnFour.Location = new System.Drawing.Point(12, 218);
            this.bnFour.Name = "bnFour";
            this.bnFour.Size = new System.Drawing.Size(100, 40);
            this.bnFour.TabIndex = 4;
            this.bnFour.Text = "4";
            this.bnFour.UseVisualStyleBackColor = true;
            this.bnFour.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnFour.Click += new System.EventHandler(this.bnFour_Click);
            // 
            // bnOne
            // 
            this.bnOne.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOne.Location = new System.Drawing.Point(12, 261);
            this.bnOne.Name = "bnOne";
            this.bnOne.Size = new System.Drawing.Size(100, 40);
            this.bnOne.TabIndex = 5;
            this.bnOne.Text = "1";
            this.bnOne.UseVisualStyleBackColor = true;
            this.bnOne.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnOne.Click += new System.EventHandler(this.bnOne_Click);
            // 
            // bnZero
            // 
            this.bnZero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnZero.Location = new System.Drawing.Point(12, 304);
            this.bnZero.Name = "bnZero";
            this.bnZero.Size = new System.Drawing.Size(100, 40);
            this.bnZero.TabIndex = 6;
            this.bnZero.Text = "0";
            this.bnZero.UseVisualStyleBackColor = true;
            this.bnZero.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnZero.Click += new System.EventHandler(this.bnZero_Click);
            // 
            // bnEight
            // 
            this.bnEight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnEight.Location = new System.Drawing.Point(118, 173);
            this.bnEight.Name = "bnEight";
            this.bnEight.Size = new System.Drawing.Size(100, 42);
            this.bnEight.TabIndex = 7;
            this.bnEight.Text = "8";
            this.bnEight.UseVisualStyleBackColor = true;
            this.bnEight.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnEight.Click += new System.EventHandler(this.bnEight_Click);
            // 
            // bnNine
            // 
            this.bnNine.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnNine.Location = new System.Drawing.Point(224, 171);
            this.bnNine.Name = "bnNine";
            this.bnNine.Size = new System.Drawing.Size(100, 42);
            this.bnNine.TabIndex = 9;
            this.bnNine.Text = "9";
            this.bnNine.UseVisualStyleBackColor = true;
            this.bnNine.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnNine.Click += new System.EventHandler(this.bnNine_Click);
            // 
            // bnFive
            // 
            this.bnFive.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnFive.Location = new System.Drawing.Point(118, 218);
            this.bnFive.Name = "bnFive";
            this.bnFive.Size = new System.Drawing.Size(100, 40);
            this.bnFive.TabIndex = 9;
            this.bnFive.Text = "5";
            this.bnFive.UseVisualStyleBackColor = true;
            this.bnFive.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnFive.Click += new System.EventHandler(this.bnFive_Click);
            // 
            // bnTwo
            // 
            this.bnTwo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnTwo.Location = new System.Drawing.Point(118, 261);
            this.bnTwo.Name = "bnTwo";
            this.bnTwo.Size = new System.Drawing.Size(100, 40);
            this.bnTwo.TabIndex = 10;
            this.bnTwo.Text = "2";
            this.bnTwo.UseVisualStyleBackColor = true;
            this.bnTwo.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnTwo.Click += new System.EventHandler(this.bnTwo_Click);
            // 
            // bnSix
            // 
            this.bnSix.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSix.Location = new System.Drawing.Point(224, 216);
            this.bnSix.Name = "bnSix";
            this.bnSix.Size = new System.Drawing.Size(100, 40);
            this.bnSix.TabIndex = 11;
            this.bnSix.Text = "6";
            this.bnSix.UseVisualStyleBackColor = true;
            this.bnSix.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnSix.Click += new System.EventHandler(this.bnSix_Click);
            // 
            // bnThree
            // 
            this.bnThree.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnThree.Location = new System.Drawing.Point(224, 259);
            this.bnThree.Name = "bnThree";
            this.bnThree.Size = new System.Drawing.Size(100, 40);
            this.bnThree.TabIndex = 12;
            this.bnThree.Text = "3";
            this.bnThree.UseVisualStyleBackColor = true;
            this.bnThree.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnThree.Click += new System.EventHandler(this.bnThree_Click);
            // 
            // bnPeriod
            // 
            this.bnPeriod.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPeriod.Location = new System.Drawing.Point(118, 304);
            this.bnPeriod.Name = "bnPeriod";
            this.bnPeriod.Size = new System.Drawing.Size(100, 40);
            this.bnPeriod.TabIndex = 13;
            this.bnPeriod.Text = ".";
            this.bnPeriod.UseVisualStyleBackColor = true;
            this.bnPeriod.EnabledChanged += new System.EventHandler(this.bnPeriod_EnabledChanged);
            this.bnPeriod.Click += new System.EventHandler(this.bnPeriod_Click);
            // 
            // bnSign
            // 
            this.bnSign.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSign.Location = new System.Drawing.Point(224, 304);
            this.bnSign.Name = "bnSign";
            this.bnSign.Size = new System.Drawing.Size(100, 40);
            this.bnSign.TabIndex = 14;
            this.bnSign.Text = "+/-";
            this.bnSign.UseVisualStyleBackColor = true;
            this.bnSign.EnabledChanged += new System.EventHandler(this.bnSign_EnabledChanged);
            this.bnSign.Click += new System.EventHandler(this.bnSign_Click);
            // 
            // bnEnter
            // 
            this.bnEnter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnEnter.Location = new System.Drawing.Point(224, 347);
            this.bnEnter.Name = "bnEnter";
            this.bnEnter.Size = new System.Drawing.Size(100, 40);
            this.bnEnter.TabIndex = 15;
            this.bnEnter.Text = "ENTER";
            this.bnEnter.UseVisualStyleBackColor = true;
            this.bnEnter.Click += new System.EventHandler(this.bnEnter_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnCancel.Location = new System.Drawing.Point(12, 347);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(100, 40);
            this.bnCancel.TabIndex = 16;
            this.bnCancel.Text = "CANCEL";
            this.bnCancel.UseVisualStyleBackColor = true;
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMin.ForeColor = System.Drawing.Color.Black;
            this.lblMin.Location = new System.Drawing.Point(16, 6);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(92, 16);
            this.lblMin.TabIndex = 17;
            this.lblMin.Text = "Minimum: 0.0";
            // 
            // panelMinMax
            // 
            this.panelMinMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMinMax.Controls.Add(this.lblMaximum);
            this.panelMinMax.Controls.Add(this.lblMin);
            this.panelMinMax.Location = new System.Drawing.Point(-2, 392);
            this.panelMinMax.Name = "panelMinMax";
            this.panelMinMax.Size = new System.Drawing.Size(344, 35);
            this.panelMinMax.TabIndex = 1;
            // 
            // lblMaximum
            // 
            this.lblMaximum.AutoSize = true;
            this.lblMaximum.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaximum.ForeColor = System.Drawing.Color.Black;
            this.lblMaximum.Location = new System.Drawing.Point(189, 6);
            this.lblMaximum.Name = "lblMaximum";
            this.lblMaximum.Size = new System.Drawing.Size(96, 16);
            this.lblMaximum.TabIndex = 18;
            this.lblMaximum.Text = "Maximum: 0.0";
            // 
            // bnClear
            // 
            this.bnClear.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnClear.Location = new System.Drawing.Point(118, 347);
            this.bnClear.Name = "bnClear";
            this.bnClear.Size = new System.Drawing.Size(100, 40);
            this.bnClear.TabIndex = 17;
            this.bnClear.Text = "CLEAR";
            this.bnClear.UseVisualStyleBackColor = true;
            this.bnClear.Click += new System.EventHandler(this.bnClear_Click);
            // 
            // bnC
            // 
            this.bnC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnC.Location = new System.Drawing.Point(224, 128);
            this.bnC.Name = "bnC";
            this.bnC.Size = new System.Drawing.Size(100, 40);
            this.bnC.TabIndex = 20;
            this.bnC.Text = "C";
            this.bnC.UseVisualStyleBackColor = true;
            this.bnC.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnC.Click += new System.EventHandler(this.bnC_Click);
            // 
            // bnB
            // 
            this.bnB.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnB.Location = new System.Drawing.Point(118, 130);
            this.bnB.Name = "bnB";
            this.bnB.Size = new System.Drawing.Size(100, 40);
            this.bnB.TabIndex = 19;
            this.bnB.Text = "B";
            this.bnB.UseVisualStyleBackColor = true;
            this.bnB.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnB.Click += new System.EventHandler(this.bnB_Click);
            // 
            // bnA
            // 
            this.bnA.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnA.Location = new System.Drawing.Point(12, 130);
            this.bnA.Name = "bnA";
            this.bnA.Size = new System.Drawing.Size(100, 40);
            this.bnA.TabIndex = 18;
            this.bnA.Text = "A";
            this.bnA.UseVisualStyleBackColor = true;
            this.bnA.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnA.Click += new System.EventHandler(this.bnA_Click);
            // 
            // bnF
            // 
            this.bnF.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnF.Location = new System.Drawing.Point(224, 85);
            this.bnF.Name = "bnF";
            this.bnF.Size = new System.Drawing.Size(100, 40);
            this.bnF.TabIndex = 23;
            this.bnF.Text = "F";
            this.bnF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bnF.UseVisualStyleBackColor = true;
            this.bnF.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnF.Click += new System.EventHandler(this.bnF_Click);
            // 
            // bnE
            // 
            this.bnE.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnE.Location = new System.Drawing.Point(118, 87);
            this.bnE.Name = "bnE";
            this.bnE.Size = new System.Drawing.Size(100, 40);
            this.bnE.TabIndex = 22;
            this.bnE.Text = "E";
            this.bnE.UseVisualStyleBackColor = true;
            this.bnE.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnE.Click += new System.EventHandler(this.bnE_Click);
            // 
            // bnPlus
            // 
            this.bnPlus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnPlus.Location = new System.Drawing.Point(156, 43);
            this.bnPlus.Name = "bnPlus";
            this.bnPlus.Size = new System.Drawing.Size(30, 40);
            this.bnPlus.TabIndex = 24;
            this.bnPlus.Text = "+";
            this.bnPlus.UseVisualStyleBackColor = true;
            this.bnPlus.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnPlus.Click += new System.EventHandler(this.bnPlus_Click);
            // 
            // bnMinus
            // 
            this.bnMinus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnMinus.Location = new System.Drawing.Point(188, 43);
            this.bnMinus.Name = "bnMinus";
            this.bnMinus.Size = new System.Drawing.Size(30, 40);
            this.bnMinus.TabIndex = 25;
            this.bnMinus.Text = "-";
            this.bnMinus.UseVisualStyleBackColor = true;
            this.bnMinus.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnMinus.Click += new System.EventHandler(this.bnMinus_Click);
            // 
            // bnD
            // 
            this.bnD.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnD.Location = new System.Drawing.Point(12, 87);
            this.bnD.Name = "bnD";
            this.bnD.Size = new System.Drawing.Size(100, 40);
            this.bnD.TabIndex = 26;
            this.bnD.Text = "D";
            this.bnD.UseVisualStyleBackColor = true;
            this.bnD.EnabledChanged += new System.EventHandler(this.bnKey_EnabledChanged);
            this.bnD.Click += new System.EventHandler(this.bnD_Click);
            // 
            // NumEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.bnD);
            this.Controls.Add(this.bnMinus);
            this.Controls.Add(this.bnPlus);
            this.Controls.Add(this.bnF);
            this.Controls.Add(this.bnE);
            this.Controls.Add(this.bnC);
            this.Controls.Add(this.bnB);
            this.Controls.Add(this.bnA);
            this.Controls.Add(this.bnClear);
            this.Controls.Add(this.panelMinMax);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnEnter);
            this.Controls.Add(this.bnSign);
            this.Controls.Add(this.bnPeriod);
            this.Controls.Add(this.bnThree);
            this.Controls.Add(this.bnSix);
            this.Controls.Add(this.bnTwo);
            this.Controls.Add(this.bnFive);
            this.Controls.Add(this.bnNine);
            this.Controls.Add(this.bnEight);
            this.Controls.Add(this.bnZero);
            this.Controls.Add(this.bnOne);
            this.Controls.Add(this.bnFour);
            this.Controls.Add(this.bnSeven);
            this.Controls.Add(this.bnBack);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.panelTitle);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NumEntry";
            this.Size = new System.Drawing.Size(342, 427);
            this.Load += new System.EventHandler(this.NumericEntry_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelMinMax.ResumeLayout(false);
            this.panelMinMax.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
