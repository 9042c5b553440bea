/*
 * Wraps an upper-case text box of at most 28 characters, a label and two picture buttons in one
 * user control, and re-raises their events through public events so a parent form can handle them.
 * Each private handler is wired to its inner control in InitializeComponent and forwards that
 * inner control as sender, not this user control. The browse click also passes the text box
 * itself, so a subscriber can write a chosen value straight into it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlvaLor.Properties;


namespace AlvaLor
{
    public delegate void txtbbox_OnTextChanged(object sender, EventArgs e);
    public delegate void txtbbox_OnValidating(object sender, CancelEventArgs e);
    public delegate void txtbbox_OnKeyPress(object sender, KeyPressEventArgs e);
    public delegate void picBOSK_OnClick(object sender, EventArgs e);
    public delegate void txtbbox_OnValidated(object sender, EventArgs e);
    public partial class EVMENIATextBrowse : UserControl
    {
        public event txtbbox_OnTextChanged EventTxtBOnTextChanged;
        public event txtbbox_OnValidating EventTxtBOnValidating;
        public event txtbbox_OnKeyPress EventTxtBOnKeyPress;
        public event picBOSK_OnClick EventBOSKOnClick;
        public event txtbbox_OnValidated EventTxtBOnValidated;
        public event txtbbox_OnKeyDown EventTxBOnKeyDown;
        public event picTBrowse_OnClick EventTBrowseOnClick;

        public EVMENIATextBrowse()
        {
            InitializeComponent();
        }

        private void txtbox_TextChanged(object sender, EventArgs e)
        {
            // Events with no subscribers are null, so each handler checks before invoking; calling
            // a null event would throw NullReferenceException.
            if (EventTxtBOnTextChanged != null)
                EventTxtBOnTextChanged(sender, e);
        }

        private void txtbox_Validated(object sender, EventArgs e)
        {
            if (EventTxtBOnValidated != null)
                EventTxtBOnValidated(sender, e);
        }

        private void txtbox_Validating(object sender, CancelEventArgs e)
        {
            if (EventTxtBOnValidating != null)
                EventTxtBOnValidating(sender, e);
        }

        private void txtbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (EventTxBOnKeyDown != null)
                EventTxBOnKeyDown(sender, e);
        }
        
        private void txtbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (EventTxtBOnKeyPress != null)
                EventTxtBOnKeyPress(sender, e);
        }

        private void picOSK_Click(object sender, EventArgs e)
        {
            if (EventBOSKOnClick != null)
                EventBOSKOnClick(sender, e);
        }

        private void picBrowse_Click(object sender, EventArgs e)
        {
            // The text box is passed alongside the clicked picture box so the handler can fill it
            // without reaching into this control's members.
            if (EventTBrowseOnClick != null)
                EventTBrowseOnClick(sender, txtbox, e);
        }
    }

}
