/*
 * A labelled NumericUpDown with separate up and down image buttons that step its value by its
 * Increment, clamped to Minimum and Maximum. Button clicks and value changes adjust the value and
 * the buttons' Enabled state only when the matching public event has a subscriber. Each handler
 * raises that event last, after the state is updated. Setting num.Value from a button click raises
 * num's ValueChanged, so num_ValueChanged also runs when its own event is subscribed. Key presses
 * in num are only forwarded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AlvaLor
{
    public delegate void MUp_OnClick(object sender, EventArgs e, NumericUpDown ctlNum);
    public delegate void MDown_OnClick(object sender, EventArgs e, NumericUpDown ctlNum);
    public delegate void Mnum_OnValueChanged(object sender, EventArgs e);

    public class EVMENIAIncrementMaxMin : UserControl
    {
        public event MUp_OnClick ControlClickMinMaxUpIncrement;
        public event MDown_OnClick ControlClickMinMaxDownIncrement;
        public event Mnum_OnValueChanged ControlMinMaxNumEditAfterChangeValue;
        public event Mnum_OnKeyPress ControlMinMaxNumKeyPress;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label ControlName;
        public System.Windows.Forms.Button Down;
        public System.Windows.Forms.Button Up;
        public System.Windows.Forms.NumericUpDown num;

        public EVMENIAIncrementMaxMin()
        {
            InitializeComponent();
        }
        private void Up_Click(object sender, EventArgs e)
        {
            // With no subscriber the click leaves the value unchanged.
            if (ControlClickMinMaxUpIncrement != null)
            {
                // Clamped step: Value 8, Increment 5 and Maximum 10 gives 10, so Up is then
                // disabled below.
                num.Value = Math.Min(num.Value + num.Increment, num.Maximum);
                Down.Enabled = true;
                if (num.Value == num.Maximum)
                {
                    Up.Enabled = false;
                }
                // Subscribers receive num after the clamp, so they read the new value.
                ControlClickMinMaxUpIncrement(sender, e, num);
            }
        }
        private void Down_Click(object sender, EventArgs e)
        {
            if (ControlClickMinMaxDownIncrement != null)
            {
                // Mirrors Up_Click: Value 3, Increment 5 and Minimum 0 gives 0, disabling Down.
                num.Value = Math.Max(num.Value - num.Increment, num.Minimum);
                Up.Enabled = true;
                if (num.Value == num.Minimum)
                {
                    Down.Enabled = false;
                }
                ControlClickMinMaxDownIncrement(sender, e, num);
            }
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            if (ControlMinMaxNumEditAfterChangeValue != null)
            {
                if (num.Value == num.Maximum)
                {
                    Up.Enabled = false;
                    Down.Enabled = true;
                }
                // When Minimum equals Maximum both checks match and this later one wins, leaving
                // Up enabled and Down disabled.
                if (num.Value == num.Minimum)
                {
                    Up.Enabled = true;
                    Down.Enabled = false;
                }
                if (num.Value > num.Minimum && num.Value < num.Maximum)
                {
                    Up.Enabled = true;
                    Down.Enabled = true;
                }
                ControlMinMaxNumEditAfterChangeValue(sender, e);
            }
        }

        private void num_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ControlMinMaxNumKeyPress != null)
            {
                ControlMinMaxNumKeyPress(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ControlName = new System.Windows.Forms.Label();
            this.Down = new System.Windows.Forms.Button();
            this.Up = new System.Windows.Forms.Button();
            this.num = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.num)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlName
            // 
            this.ControlName.AutoSize = true;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ControlName.Location = new System.Drawing.Point(5, 5);
            this.ControlName.Name = "ControlName";
            this.ControlName.Size = new System.Drawing.Size(81, 14);
            this.ControlName.TabIndex = 5;
            this.ControlName.Text = "Control Name";
            // 
            // Down
            // 
            this.Down.Image = global::AlvaLor.Properties.Resources.downincrement;
            this.Down.Location = new System.Drawing.Point(76, 51);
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
            this.Up.Location = new System.Drawing.Point(21, 51);
            this.Up.Name = "Up";
            this.Up.Size = new System.Drawing.Size(47, 39);
            this.Up.TabIndex = 0;
            this.Up.TabStop = false;
            this.Up.UseVisualStyleBackColor = true;
            this.Up.Click += new System.EventHandler(this.Up_Click);
            // 
            // num
            // 
            this.num.Location = new System.Drawing.Point(4, 27);
            this.num.Name = "num";
            this.num.Size = new System.Drawing.Size(141, 22);
            this.num.TabIndex = 2;
            this.num.TabStop = false;
            this.num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num.ValueChanged += new System.EventHandler(this.num_ValueChanged);
            this.num.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.num_KeyPress);
            // 
            // EVMENIAIncrementMaxMin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.num);
            this.Controls.Add(this.ControlName);
            this.Controls.Add(this.Down);
            this.Controls.Add(this.Up);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "EVMENIAIncrementMaxMin";
            this.Size = new System.Drawing.Size(150, 95);
            ((System.ComponentModel.ISupportInitialize)(this.num)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
