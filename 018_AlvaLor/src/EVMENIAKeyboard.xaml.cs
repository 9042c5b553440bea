/*
 * A WPF user control that pairs an on-screen virtual keyboard with a text box for entering a
 * single value. Callers set Caption, InitialText, MaxLength and Format, then call RefreshValues to
 * push them into the label and text box, because the setters alone do not touch the display. Each
 * virtual key press focuses the text box, and key names containing Enter, Esc or Cancel raise
 * EventKBEnterOnClick with either the edited text or the unchanged initial text. Physical key
 * presses are filtered by Format so that letters and digits outside the chosen base never reach
 * the text box.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Management;

using System.Net.Mime;
using System.Text.RegularExpressions;
using System.Windows.Input;

using TPGEUtilities;

namespace AlvaLor
{
    
    public partial class EVMENIAKeyboard : UserControl
    {

        /// <summary>
        /// Raised only for Enter, Esc or Cancel key names; if no handler is attached, those keys do
        /// nothing here.
        /// </summary>
        public event cmdEnter_OnClick EventKBEnterOnClick;
        string title;
        string initial;
        /// <summary>
        /// Stored and returned for callers only; no code in this control reads it.
        /// </summary>
        object ctarget;
        int maxlen;
        eDataFormat dformat;      
       
        public string Caption
        {
            get { return title; }
            set { title = value; }
        }

        public string InitialText
        {
            get { return initial; }
            set { initial = value; }
        }

        public object Target
        {
            get { return ctarget; }
            set { ctarget = value; }
        }

        public int MaxLength
        {
            get { return maxlen; }
            set { maxlen = value; }
        }

         public eDataFormat Format
        {
            get { return dformat; }
            set { dformat = value; }
        }

        public EVMENIAKeyboard()
        {
            InitializeComponent();
            keyboard.EventVirtualKeyOnScreenKeyPress += keyboard_EventVirtualKeyOnScreenKeyPress;
        }

        /// <summary>
        /// Must run after the properties are set. SelectAll means the first typed character
        /// replaces the initial text instead of appending to it.
        /// </summary>
        public void RefreshValues()
        {
            lblCaption.Content = title;
            txtContent.MaxLength = maxlen;
            txtContent.Text = initial;
            txtContent.SelectAll();

        }

        private void keyboard_EventVirtualKeyOnScreenKeyPress(string keyname)
        {
            // Moving the caret to the end when focus was elsewhere makes virtual keys append
            // rather than insert at a leftover position.
            if (txtContent.IsFocused == false )
            {
                txtContent.Focus();
                txtContent.SelectionStart = txtContent.Text.Length ;
            }

            // The match is a case-insensitive substring test, so any name containing ENTER, ESC or
            // CANCEL qualifies.
            if ((keyname.ToUpper().Contains("ENTER") == true) | (keyname.ToUpper().Contains("ESC") == true) | (keyname.ToUpper().Contains("CANCEL") == true))
            {
                if (EventKBEnterOnClick != null)
                {
                   // A name containing both ENTER and ESC is treated as Enter.
                   if (keyname.ToUpper().Contains("ENTER") == true)
                    {
                        EventKBEnterOnClick(txtContent.Text);
                    }
                    else
                    {
                        // Esc and Cancel hand back the initial text, so listeners receive the
                        // value as it was before editing.
                        EventKBEnterOnClick(initial);
                    }
                }
            }

        }



        private void txtContent_TextChanged(object sender, TextChangedEventArgs e)
        {

        }



        /// <summary>
        /// Setting Handled to true stops the key from reaching the text box.
        /// </summary>
        private void txtContent_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            Regex rhex = new Regex("[0-9a-fA-F]+");
            Regex rbin = new Regex("[0-1]+");
            Regex roct = new Regex("[0-7]+");
            Regex rdec = new Regex("[0-9]+");

            // VirtualKeyFromKey returns the virtual-key code, which is cast to a char. For letter
            // and digit keys this gives the uppercase letter or the digit, so only those keys get
            // filtered. Backspace, arrows and other non-alphanumeric keys always pass through.
            // Numeric keypad digits are treated as the matching top-row digit keys.
            Key key = e.Key;
            if (key >= Key.NumPad0 && key <= Key.NumPad9)
            {
                // Both key ranges are contiguous, so the offset carries over; for example, NumPad7
                // minus NumPad0 is 7, and D0 plus 7 is D7, which maps to '7'.
                key = Key.D0 + (key - Key.NumPad0);
            }
            if (char.IsLetterOrDigit((char)KeyInterop.VirtualKeyFromKey(key)))
            {
                // Formats not listed in this switch leave every key unfiltered.
                switch (dformat)
                {
                    case eDataFormat.eDataFormat_Binary:
                        // Each regex is tested against one character, so Match succeeds exactly
                        // when that character is in the class; in binary, '2' fails and is
                        // blocked.
                        if (rbin.Match(((char)KeyInterop.VirtualKeyFromKey(key)).ToString()).Success)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        break;

                    case eDataFormat.eDataFormat_Decimal:

                        if (rdec.Match(((char)KeyInterop.VirtualKeyFromKey(key)).ToString()).Success)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        break;

                    case eDataFormat.eDataFormat_Hexadecimal:

                        // Only A to F pass as letters; for example, key G maps to 'G', fails rhex
                        // and is blocked, while in decimal format even 'A' is blocked.
                        if (rhex.Match(((char)KeyInterop.VirtualKeyFromKey(key)).ToString()).Success)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        break;

                    case eDataFormat.eDataFormat_Octal:

                        if (roct.Match(((char)KeyInterop.VirtualKeyFromKey(key)).ToString()).Success)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                        break;


                }
            }
        }

    }

}
