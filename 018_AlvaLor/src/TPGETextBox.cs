/*
 * A WinForms user control that groups a caption label, an uppercase multiline text box, a
 * clickable keyboard picture with a balloon tooltip, and a hidden check box. Each child's event
 * handler re-raises a matching public event, passing the child control as sender, so hosts
 * subscribe here rather than to the children. InitializeComponent creates and lays out every child
 * when the constructor runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGETextBox : UserControl
    {
        #region EVENTS
        public event txtbox_OnTextChanged EventTxtOnTextChanged;
        public event txtbox_OnValidating EventTxtOnValidating;
        public event txtbox_OnKeyPress EventTxtOnKeyPress;
        public event picOSK_OnClick EventOSKOnClick;
        public event txtbox_OnValidated EventTxtOnValidated;
        public event txtbox_OnKeyDown EventTxOnKeyDown;
        public event NACheck_OnCheckedChanged InvalidCheckChanged;
        #endregion

        #region COMPONENT
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label ControlName;
        public System.Windows.Forms.TextBox txtbox;
        private System.Windows.Forms.PictureBox picOSK;
        private System.Windows.Forms.ToolTip toolTip;
        public CheckBox Check;
        #endregion
        #region INIT
        /// <summary>
        /// The public child fields stay null until InitializeComponent has run, so nothing may
        /// touch them before this call.
        /// </summary>
        public TPGETextBox()
        {
            this.InitializeComponent();

        }

        #endregion
        #region TEXTBOX
        // Textbox Events
        void txtbox_TextChanged(object sender, EventArgs e)
        {
            // The null check matters because raising an event with no subscribers would throw
            // NullReferenceException; every handler below follows the same pattern.
            if (this.EventTxtOnTextChanged != null)
                this.EventTxtOnTextChanged(sender, e);
        }
        void txtbox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A subscriber can set e.Cancel to keep focus in the text box.
            if (this.EventTxtOnValidating != null)
                this.EventTxtOnValidating(sender, e);
        }
        void txtbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.EventTxtOnKeyPress != null)
                this.EventTxtOnKeyPress(sender, e);
        }
        void picOSK_Click(object sender, EventArgs e)
        {
            if (this.EventOSKOnClick != null)
                this.EventOSKOnClick(sender, e);
        }
        void txtbox_Validated(object sender, EventArgs e)
        {
            if (this.EventTxtOnValidated != null)
                this.EventTxtOnValidated(sender, e);
        }
        void txtbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.EventTxOnKeyDown != null)
                this.EventTxOnKeyDown(sender, e);
        }
        void Check_CheckedChanged(object sender, EventArgs e)
        {
            if(this.InvalidCheckChanged != null)
            {
                this.InvalidCheckChanged(sender, e);
            }
        }
        #endregion
        #region OVERRIDE
        protected override void Dispose(bool disposing)
        {
            // The container holds only the tooltip; child controls are disposed by the base class
            // through Controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region INITIALIZE
        /// <summary>
        /// SuspendLayout and ResumeLayout wrap the setup so layout runs once, at PerformLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ControlName = new System.Windows.Forms.Label();
            this.txtbox = new System.Windows.Forms.TextBox();
            this.picOSK = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.Check = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picOSK)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlName
            // 
            this.ControlName.AutoSize = true;
            this.ControlName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ControlName.Location = new System.Drawing.Point(6, 5);
            this.ControlName.Name = "ControlName";
            this.ControlName.Size = new System.Drawing.Size(81, 14);
            this.ControlName.TabIndex = 3;
            this.ControlName.Text = "Control Name";
            // 
            // txtbox
            // 
            this.txtbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtbox.Location = new System.Drawing.Point(3, 26);
            this.txtbox.MaxLength = 28;
            this.txtbox.Multiline = true;
            this.txtbox.Name = "txtbox";
            this.txtbox.Size = new System.Drawing.Size(103, 57);
            this.txtbox.TabIndex = 4;
            this.txtbox.TabStop = false;
            this.txtbox.Text = "AAAAAAAAAAAAAAAAAAAAAAAAAAAA";
            this.txtbox.TextChanged += new System.EventHandler(this.txtbox_TextChanged);
            this.txtbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbox_KeyDown);
            this.txtbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_KeyPress);
            this.txtbox.Validating += new System.ComponentModel.CancelEventHandler(this.txtbox_Validating);
            this.txtbox.Validated += new System.EventHandler(this.txtbox_Validated);
            // 
            // picOSK
            // 
            this.picOSK.Image = global::AlvaLor.Properties.Resources.osk;
            this.picOSK.Location = new System.Drawing.Point(112, 26);
            this.picOSK.Name = "picOSK";
            this.picOSK.Size = new System.Drawing.Size(32, 32);
            this.picOSK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOSK.TabIndex = 5;
            this.picOSK.TabStop = false;
            this.toolTip.SetToolTip(this.picOSK, "On-Screen Keyboard. Display a keyboard that is controlled by a mouse or  switch i" +
        "nput device.");
            this.picOSK.Click += new System.EventHandler(this.picOSK_Click);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // Check
            // 
            this.Check.AutoSize = true;
            this.Check.Location = new System.Drawing.Point(4, 71);
            this.Check.Name = "Check";
            this.Check.Size = new System.Drawing.Size(96, 18);
            this.Check.TabIndex = 6;
            this.Check.TabStop = false;
            this.Check.Text = "Not Available";
            this.Check.UseVisualStyleBackColor = true;
            this.Check.Visible = false;
            this.Check.CheckedChanged += new System.EventHandler(this.Check_CheckedChanged);
            // 
            // TPGETextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.Check);
            this.Controls.Add(this.picOSK);
            this.Controls.Add(this.txtbox);
            this.Controls.Add(this.ControlName);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGETextBox";
            this.Size = new System.Drawing.Size(150, 95);
            ((System.ComponentModel.ISupportInitialize)(this.picOSK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
