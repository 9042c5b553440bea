// The front end's touch keyboard entry (EVMENIAKeyboard's job: caption, the text entered within its format and length, Enter or Cancel) as a Windows Forms control, which the front end hosts where WPF does not run.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TPGEUtilities;

namespace AlvaLor
{
    public class TPGEKeyboard : UserControl
    {
        public event cmdEnter_OnClick EventKBEnterOnClick;

        private readonly Label lblCaption = new Label { Dock = DockStyle.Top, Height = 24 };
        public readonly TextBox txtContent = new TextBox { Dock = DockStyle.Top };
        private readonly Button cmdEnter = new Button { Text = "Enter", Width = 100, Height = 40, Location = new Point(10, 60) };
        private readonly Button cmdCancel = new Button { Text = "Cancel", Width = 100, Height = 40, Location = new Point(120, 60) };

        public string Caption { get; set; }
        public string InitialText { get; set; }
        public object Target { get; set; }
        public int MaxLength { get; set; }
        public eDataFormat Format { get; set; }
        public double MinWidth { get { return 400; } }
        public double MinHeight { get { return 110; } }

        public TPGEKeyboard()
        {
            Controls.Add(cmdEnter);
            Controls.Add(cmdCancel);
            Controls.Add(txtContent);
            Controls.Add(lblCaption);
            txtContent.KeyPress += txtContent_KeyPress;
            cmdEnter.Click += (s, e) => EndEntry(txtContent.Text);
            // Cancel reports the value the box started with
            cmdCancel.Click += (s, e) => EndEntry(InitialText);
        }

        /// <summary>Shows the caption and the initial text (selected, so the first key replaces it); a MaxLength of 0 is no limit.</summary>
        public void RefreshValues()
        {
            lblCaption.Text = Caption;
            txtContent.MaxLength = MaxLength > 0 ? MaxLength : 32767;
            txtContent.Text = InitialText;
            txtContent.SelectAll();
        }

        // the keys are typed in the box (there are no on-screen keys): it takes the focus each time the keyboard is shown,
        // once its window is made on the display the first time (after the tap that shows it), when enabled again the next times
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BeginInvoke(new MethodInvoker(() => txtContent.Focus()));
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            txtContent.Focus();
        }

        private void EndEntry(string value)
        {
            if (EventKBEnterOnClick != null) EventKBEnterOnClick(value);
        }

        // letters and digits outside the format are refused; other keys pass
        private void txtContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { e.Handled = true; EndEntry(txtContent.Text); return; }
            if (!char.IsLetterOrDigit(e.KeyChar)) return;
            string allowed = null;
            switch (Format)
            {
                case eDataFormat.Binary: allowed = "[0-1]"; break;
                case eDataFormat.Decimal: allowed = "[0-9]"; break;
                case eDataFormat.Hexadecimal: allowed = "[0-9a-fA-F]"; break;
                case eDataFormat.Octal: allowed = "[0-7]"; break;
            }
            e.Handled = allowed != null && !Regex.IsMatch(e.KeyChar.ToString(), allowed);
        }
    }
}
