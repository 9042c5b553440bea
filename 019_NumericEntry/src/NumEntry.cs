/*
 * Implements an on-screen keypad control for entering a number in float, binary, hexadecimal or
 * octal form, kept between a minimum and a maximum. A host sets the properties and then calls
 * RefreshValue, which formats the initial value into the text box and enables only the keys valid
 * for the chosen format. Key clicks edit the text at the caret, and tbValue_TextChanged reparses
 * every change into the shared results field. ENTER (or Return in the box) and the + and - keys
 * clamp and parse the text through GetResult and pass the number to subscribers of their events.
 * CANCEL raises its event without a value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace NumericEntry
{
    public partial class NumEntry : UserControl
    {
        /// <summary>
        /// Value shown by RefreshValue. It is also the fallback when the text is empty in
        /// GetResult, or when a hex, float or octal parse fails in GetResult, TextChanged or
        /// GetTextIncDec.
        /// </summary>
        private double initialv;
        /// <summary>
        /// Last number parsed from or written to the text box. tbValue_TextChanged, SetTextValue
        /// and GetTextIncDec write it, and GetResult clamps it before reading the text again.
        /// </summary>
        private double results;
        /// <summary>
        /// Inclusive upper bound. Nothing keeps it at or above minimum; with minimum above maximum,
        /// a value above maximum clamps to maximum and any other out-of-range value clamps to
        /// minimum.
        /// </summary>
        private double maximum;
        private double minimum;
        /// <summary>
        /// Amount the + and - keys add to or subtract from the parsed value before clamping.
        /// </summary>
        private double step;
        /// <summary>
        /// Precision of the "F" float format, so 2 shows 3.14159 as "3.14". Zero also disables the
        /// period key.
        /// </summary>
        private int decimal_places;
        private string title;
        /// <summary>
        /// Holds a DataFormat member cast to byte and starts as float. Every format switch compares
        /// against these casts, so a byte matching no member leaves the text unformatted and makes
        /// GetResult return 0.
        /// </summary>
        private byte dformat = (byte)global::NumericEntry.DataFormat.dFloat;
        /// <summary>
        /// Minimum digit count for binary, hex and octal text, applied by PadLeft with '0' or as
        /// the "X" width. For example, 5 in binary with 4 becomes "0101", and 255 in hex with 4
        /// becomes "00FF". Float ignores it.
        /// </summary>
        private byte dpaddings;
        private object ctarget;

        /// <summary>
        /// Like the other properties, the setter only stores the field. Nothing on screen changes
        /// until RefreshValue is called, though clamping and parsing read the new value at once.
        /// </summary>
        public byte DataFormat
        {
            get { return dformat; }
            set { dformat = value; }
        }

        public double InitialV
        {
            get { return initialv; }
            set { initialv = value; }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum =  value; }
        }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        public double Step
        {
            get { return step; }
            set { step = value; }
        }

        public int DecimalPlaces
        {
            get { return decimal_places; }
            set { decimal_places = value; }
        }

        /// <summary>
        /// Copied into the title label by RefreshValue; the designer's "Numeric Entry" shows until
        /// then.
        /// </summary>
        public string Caption
        {
            get { return title; }
            set { title = value; }
        }

        public byte DataPaddings
        {
            get { return dpaddings; }
            set { dpaddings = value; }
        }

        public object Target
        {
            get { return ctarget; }
            set { ctarget = value; }
        }

        public NumEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the control into the state for the current format. It writes the caption and shows
        /// initialv formatted with all text selected, so the first key press replaces it. It then
        /// fills the range labels and enables only the valid keys. Each change of Enabled runs the
        /// EnabledChanged handlers, which restyle that key.
        /// </summary>
        public void RefreshValue()
        {
            lblTitle.Text = title;
            switch (dformat)
            {
                case (byte)global::NumericEntry.DataFormat.dBinary:
                    // The cast to int truncates any fraction toward zero before the base-2
                    // conversion.
                    tbValue.Text = Convert.ToString((int)initialv, 2).PadLeft(dpaddings, '0');
                    tbValue.SelectAll();
                    // In binary the range labels stay in decimal notation, unlike the hex and
                    // octal branches.
                    lblMaximum.Text = "Maximum: " + maximum.ToString();
                    lblMin.Text = "Minimum: " + minimum.ToString();
                    bnPeriod.Enabled = false;
                    bnSign.Enabled = false;
                    bnZero.Enabled = true;
                    bnOne.Enabled = true;
                    bnTwo.Enabled = false;
                    bnThree.Enabled = false;
                    bnFour.Enabled = false;
                    bnFive.Enabled = false;
                    bnSix.Enabled = false;
                    bnSeven.Enabled = false;
                    bnEight.Enabled = false;
                    bnNine.Enabled = false;
                    bnA.Enabled = false;
                    bnB.Enabled = false;
                    bnC.Enabled = false;
                    bnD.Enabled = false;
                    bnE.Enabled = false;
                    bnF.Enabled = false;
                    // Binary keeps only 0, 1 and the + and - keys.
                    bnPlus.Enabled = true;
                    bnMinus.Enabled = true;
                    break;
                case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                    // "X" with the padding as width gives uppercase hex digits, e.g. 255 with
                    // padding 4 is "00FF".
                    tbValue.Text = ((int)initialv).ToString("X" + dpaddings);
                    tbValue.SelectAll();
                    lblMaximum.Text = "Maximum: " + ((int)maximum).ToString("X" + dpaddings);
                    lblMin.Text = "Minimum: " + ((int)minimum).ToString("X" + dpaddings);
                    // Hex allows 0-9 and A-F, with no period and no sign key.
                    bnPeriod.Enabled = false;
                    bnSign.Enabled = false;
                    bnZero.Enabled = true;
                    bnOne.Enabled = true;
                    bnTwo.Enabled = true;
                    bnThree.Enabled = true;
                    bnFour.Enabled = true;
                    bnFive.Enabled = true;
                    bnSix.Enabled = true;
                    bnSeven.Enabled = true;
                    bnEight.Enabled = true;
                    bnNine.Enabled = true;
                    bnA.Enabled = true;
                    bnB.Enabled = true;
                    bnC.Enabled = true;
                    bnD.Enabled = true;
                    bnE.Enabled = true;
                    bnF.Enabled = true;
                    bnPlus.Enabled = true;
                    bnMinus.Enabled = true;
                    break;
                case (byte)global::NumericEntry.DataFormat.dFloat:
                    tbValue.Text = initialv.ToString("F" + decimal_places);
                    tbValue.SelectAll();
                    lblMaximum.Text = "Maximum: " + maximum.ToString();
                    lblMin.Text = "Minimum: " + minimum.ToString();
                    // The period key is offered only when decimal places are allowed, and the sign
                    // key only when the range reaches below zero.
                    if (decimal_places == 0)
                    {
                        bnPeriod.Enabled = false;
                    }
                    else
                    {
                        bnPeriod.Enabled = true;
                    }
                    if (minimum < 0)
                    {
                        bnSign.Enabled = true;
                    }
                    else
                    {
                        bnSign.Enabled = false;
                    }
                    bnZero.Enabled = true;
                    bnOne.Enabled = true;
                    bnTwo.Enabled = true;
                    bnThree.Enabled = true;
                    bnFour.Enabled = true;
                    bnFive.Enabled = true;
                    bnSix.Enabled = true;
                    bnSeven.Enabled = true;
                    bnEight.Enabled = true;
                    bnNine.Enabled = true;
                    bnA.Enabled = false;
                    bnB.Enabled = false;
                    bnC.Enabled = false;
                    bnD.Enabled = false;
                    bnE.Enabled = false;
                    bnF.Enabled = false;
                    bnPlus.Enabled = true;
                    bnMinus.Enabled = true;
                    break;
                case (byte)global::NumericEntry.DataFormat.dOctal:
                    // Octal allows only 0-7. The + and - keys are disabled in this branch, so in
                    // this format GetTextIncDec is not reached from them.
                    tbValue.Text = Convert.ToString((int)initialv, 8).PadLeft(dpaddings, '0');
                    tbValue.SelectAll();
                    lblMaximum.Text = "Maximum: " + Convert.ToString((int)maximum, 8).PadLeft(dpaddings, '0');
                    lblMin.Text = "Minimum: " + Convert.ToString((int)minimum, 8).PadLeft(dpaddings, '0');
                    bnPeriod.Enabled = false;
                    bnSign.Enabled = false;
                    bnZero.Enabled = true;
                    bnOne.Enabled = true;
                    bnTwo.Enabled = true;
                    bnThree.Enabled = true;
                    bnFour.Enabled = true;
                    bnFive.Enabled = true;
                    bnSix.Enabled = true;
                    bnSeven.Enabled = true;
                    bnEight.Enabled = false;
                    bnNine.Enabled = false;
                    bnA.Enabled = false;
                    bnB.Enabled = false;
                    bnC.Enabled = false;
                    bnD.Enabled = false;
                    bnE.Enabled = false;
                    bnF.Enabled = false;
                    bnPlus.Enabled = false;
                    bnMinus.Enabled = false;
                    break;
                // An unknown format leaves the text, range labels and keys as they were; only the
                // caption is updated.
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows a value set from outside: clamps it into range, writes it in the current format
        /// and puts the caret at the end. For example, with range 0 to 100 and two decimal places,
        /// 150 is shown as "100.00". Writing Text runs tbValue_TextChanged, which parses results
        /// again from the new text.
        /// </summary>
        public void SetTextValue(double value)
        {
            results = value;
            if ((results < minimum) || (results > maximum))
            {
                if (results > maximum) 
                { 
                    results = maximum; 
                }else
                {
                    results = minimum;
                }
            }
            switch (dformat)
            {
                case (byte)global::NumericEntry.DataFormat.dBinary:
                    tbValue.Text = Convert.ToString((int)results, 2).PadLeft(dpaddings, '0');
                    break;
                case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                    tbValue.Text = ((int)results).ToString("X" + dpaddings);
                    break;
                case (byte)global::NumericEntry.DataFormat.dFloat:
                    tbValue.Text = results.ToString("F" + decimal_places);
                    break;
                case (byte)global::NumericEntry.DataFormat.dOctal:
                    tbValue.Text = Convert.ToString((int)results, 8).PadLeft(dpaddings, '0');
                    break;
            }
            // Caret at the end so further digits append rather than replace.
            tbValue.SelectionStart = tbValue.Text.Length;
            tbValue.Focus();
        }

        /// <summary>
        /// Produces the number handed to ENTER and step subscribers. It clamps results, the last
        /// parsed value, and writes the bound back when the value left the range. It then parses
        /// the text again in the current format, so the returned value matches what the box now
        /// shows.
        /// </summary>
        private double GetResult()
        {
            int intnumber = 0;
            double ret = 0;
            string format = "0";
            double number = 0;
            if (decimal_places > 0)
            {
                format = format + ".";
                format = format.PadRight(decimal_places + 2, '0');
            }

            // Out-of-range text is replaced by the bound. For example, "250" in float with maximum
            // 100 and one decimal becomes "100.0", and the parse below yields 100.
            if (tbValue.Text.Length > 0)
            {
                if ((results < minimum) || (results > maximum))
                {
                    if (results > maximum)
                    {
                        results = maximum;
                    }
                    else
                    {
                        results = minimum;
                    }
                    switch (dformat)
                    {
                        case (byte)global::NumericEntry.DataFormat.dBinary:
                            tbValue.Text = Convert.ToString((int)results, 2).PadLeft(dpaddings, '0');
                            break;
                        case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                            tbValue.Text = ((int)results).ToString("X" + dpaddings);
                            break;
                        case (byte)global::NumericEntry.DataFormat.dFloat:
                            tbValue.Text = results.ToString("F" + decimal_places);
                            break;
                        case (byte)global::NumericEntry.DataFormat.dOctal:
                            tbValue.Text = Convert.ToString((int)results, 8).PadLeft(dpaddings, '0');
                            break;
                    }
                }
            }
            else
            {
                // Empty text, e.g. after CLEAR, falls back to initialv, which is shown again
                // before parsing.
                results = initialv;
                switch (dformat)
                {
                    case (byte)global::NumericEntry.DataFormat.dBinary:
                        tbValue.Text = Convert.ToString((int)results, 2).PadLeft(dpaddings, '0');
                        break;
                    case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                        tbValue.Text = ((int)results).ToString("X" + dpaddings);
                        break;
                    case (byte)global::NumericEntry.DataFormat.dFloat:
                        tbValue.Text = results.ToString("F" + decimal_places);
                        break;
                    case (byte)global::NumericEntry.DataFormat.dOctal:
                        tbValue.Text = Convert.ToString((int)results, 8).PadLeft(dpaddings, '0');
                        break;
                }
            }
            // Binary text goes straight to Convert.ToInt32 with no fallback, while the other
            // formats return initialv when the text does not parse.
            switch (dformat)
            {
                case (byte)global::NumericEntry.DataFormat.dBinary:
                    ret = Convert.ToInt32(tbValue.Text, 2);
                    break;
                case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                    // HexNumber accepts only hex digits here, so text such as "1G" or "-5" gives
                    // initialv.
                    ret = int.TryParse(tbValue.Text, NumberStyles.HexNumber, null, out intnumber) ? intnumber : initialv;
                    break;
                case (byte)global::NumericEntry.DataFormat.dFloat:
                    // Parses with the current culture's separators, the same culture the "F"
                    // formatting uses.
                    ret = double.TryParse(tbValue.Text, out number) ? number : initialv;
                    break;
                case (byte)global::NumericEntry.DataFormat.dOctal:
                    // The regex admits one or more octal digits only, so a sign, an 8 or a 9 gives
                    // initialv instead of reaching Convert.
                    ret = Regex.IsMatch(tbValue.Text, "^[0-7]+$") ? Convert.ToInt32(tbValue.Text, 8) : initialv;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Subscriber list for ENTER, changed only through the accessors below.
        /// </summary>
        private bnEnter_OnClick enterClick;
        public event bnEnter_OnClick EventEnterOnClick
        {
            // Reads the delegate, builds the combined list and swaps it in with CompareExchange
            // only if the field still holds what was read. If another thread changed it meanwhile,
            // the loop retries with the newer value, so no subscription is lost.
            add
            {
                bnEnter_OnClick v = enterClick; 
                bnEnter_OnClick com; 
                do 
                { 
                    com = v; 
                    bnEnter_OnClick n = (bnEnter_OnClick)System.Delegate.Combine(com, value); 
                    v = System.Threading.Interlocked.CompareExchange(ref enterClick, n, com); 
                } while (v != (object)com); 
            }
            // Same retry loop for removal; Delegate.Remove returns the list unchanged when the
            // handler is not in it.
            remove
            {
                bnEnter_OnClick v = enterClick;
                bnEnter_OnClick com;
                do
                {
                    com = v;
                    bnEnter_OnClick n = (bnEnter_OnClick)System.Delegate.Remove(com, value);
                    v = System.Threading.Interlocked.CompareExchange(ref enterClick, n, com);
                } while (v != (object)com);
            }
        }
        /// <summary>
        /// Also reached from Return in tbValue_KeyDown. With no subscriber, GetResult is skipped,
        /// so ENTER neither clamps nor rewrites the text.
        /// </summary>
        private void bnEnter_Click(object sender, EventArgs e)
        {
            if (enterClick != null)
            {
                enterClick(sender, GetResult(), e);
            }
        }

        /// <summary>
        /// Replaces length characters at start with sappend. For example, "1234" with start 1,
        /// length 2 and "9" gives "194"; a length of zero is a plain insert.
        /// </summary>
        private string GetText(string source, int start, int length, string sappend)
        {
            StringBuilder sb = new StringBuilder(source);
            sb.Remove(start, length);
            sb.Insert(start, sappend);
            return sb.ToString();
        }

        /// <summary>
        /// Types one character over the selection or at the caret. The position is read before Text
        /// is replaced, because assigning Text moves the caret. The caret goes one past pos, right
        /// after the inserted character. For example, "0.0" fully selected after RefreshValue plus
        /// "7" gives "7" with the caret at 1.
        /// </summary>
        private void UpdateText(string sappend)
        {
            int pos = tbValue.SelectionStart;
            tbValue.Text = GetText(tbValue.Text, pos, tbValue.SelectionLength, sappend);
            tbValue.SelectionStart = pos + 1;
            tbValue.Focus();
        }

        /// <summary>
        /// Backspace over the selection or over the single character before the caret. A caret at 0
        /// with no selection deletes nothing. For example, "123" with the caret at 3 becomes "12"
        /// with the caret at 2, and "123" with "2" selected becomes "13" with the caret at 1.
        /// </summary>
        private void bnBack_Click(object sender, EventArgs e)
        {
            int pos = tbValue.SelectionStart;
            int Length = tbValue.SelectionLength;

            if (tbValue.Text.Length > 0)
            {
                StringBuilder sb = new StringBuilder(tbValue.Text);
                if (pos == 0)
                {
                    if (!(Length == 0))
                    {
                        sb.Remove(0, Length);
                        tbValue.Text = sb.ToString();
                    }
                }
                else
                {
                    sb.Remove((Length == 0 ? (pos - 1) : pos), (Length == 0 ? 1 : Length));
                    tbValue.Text = sb.ToString();
                }
                tbValue.SelectionStart = (pos > 0 ? (Length == 0 ? pos - 1 : pos) : 0);
            }
            else
            {
                // On empty text only the caret is restored and focus returned.
                tbValue.SelectionStart = pos;
            }
            tbValue.Focus();
        }

        /// <summary>
        /// Inserts a point only when none is present; otherwise it just moves the caret to the end.
        /// </summary>
        private void bnPeriod_Click(object sender, EventArgs e)
        {
            if (!tbValue.Text.Contains("."))
            {
                UpdateText(".");
            }
            else
            {
                tbValue.SelectionStart = tbValue.TextLength;
                tbValue.Focus();
            }
        }

        /// <summary>
        /// With the whole text selected, including an empty box, the sign key types "-" over it.
        /// Otherwise it toggles the sign at the front and shifts the caret one place to stay beside
        /// the same digit. For example, "12" with the caret at 1 becomes "-12" with the caret at 2.
        /// </summary>
        private void bnSign_Click(object sender, EventArgs e)
        {
            int pos = tbValue.SelectionStart;
            if (tbValue.SelectionLength == tbValue.TextLength)
            {
                UpdateText("-");
            }
            else
            {
                if (!tbValue.Text.Contains("-"))
                {
                    tbValue.Text = "-" + tbValue.Text;
                    pos++;
                }
                else
                {
                    tbValue.Text = tbValue.Text.Substring(1);
                    // The caret is held at 0 or more when the leading character is dropped.
                    pos = (pos - 1 <= 0 ? 0 : pos - 1);
                }
                tbValue.SelectionStart = pos;
            }
            tbValue.Focus();
        }

        /// <summary>
        /// Each digit and letter key inserts its character at the caret through UpdateText.
        /// Disabled buttons raise no Click, so the enabling done in RefreshValue decides which
        /// characters reach the text by this route.
        /// </summary>
        private void bnZero_Click(object sender, EventArgs e)
        {
            UpdateText("0");
        }

        private void bnOne_Click(object sender, EventArgs e)
        {
            UpdateText("1");
        }

        private void bnTwo_Click(object sender, EventArgs e)
        {
            UpdateText("2");
        }

        private void bnThree_Click(object sender, EventArgs e)
        {
            UpdateText("3");
        }

        private void bnFour_Click(object sender, EventArgs e)
        {
            UpdateText("4");
        }

        private void bnFive_Click(object sender, EventArgs e)
        {
            UpdateText("5");
        }

        private void bnSix_Click(object sender, EventArgs e)
        {
            UpdateText("6");
        }

        private void bnSeven_Click(object sender, EventArgs e)
        {
            UpdateText("7");
        }

        private void bnEight_Click(object sender, EventArgs e)
        {
            UpdateText("8");
        }

        private void bnNine_Click(object sender, EventArgs e)
        {
            UpdateText("9");
        }

        /// <summary>
        /// A to F are enabled only in the hex format.
        /// </summary>
        private void bnA_Click(object sender, EventArgs e)
        {
            UpdateText("A");
        }

        private void bnB_Click(object sender, EventArgs e)
        {
            UpdateText("B");
        }

        private void bnC_Click(object sender, EventArgs e)
        {
            UpdateText("C");
        }

        private void bnD_Click(object sender, EventArgs e)
        {
            UpdateText("D");
        }

        private void bnE_Click(object sender, EventArgs e)
        {
            UpdateText("E");
        }

        private void bnF_Click(object sender, EventArgs e)
        {
            UpdateText("F");
        }

        /// <summary>
        /// Subscriber list for CANCEL, managed with the same retry loop as the ENTER event.
        /// </summary>
        private bnCancel_OnClick cancelClick;
        public event bnCancel_OnClick EventCancelOnClick
        {
            add
            {
                bnCancel_OnClick v = cancelClick;
                bnCancel_OnClick com;
                do
                {
                    com = v;
                    bnCancel_OnClick n = (bnCancel_OnClick)System.Delegate.Combine(com, value);
                    v = System.Threading.Interlocked.CompareExchange(ref cancelClick, n, com);
                } while (v != (object)com);
            }
            remove
            {
                bnCancel_OnClick v = cancelClick;
                bnCancel_OnClick com;
                do
                {
                    com = v;
                    bnCancel_OnClick n = (bnCancel_OnClick)System.Delegate.Remove(com, value);
                    v = System.Threading.Interlocked.CompareExchange(ref cancelClick, n, com);
                } while (v != (object)com);
            }
        }

        /// <summary>
        /// Cancel passes no value and leaves the text untouched.
        /// </summary>
        private void bnCancel_Click(object sender, EventArgs e)
        {
            if (cancelClick != null)
            {
                cancelClick(sender, e);
            }
        }

        private void NumericEntry_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reparses the text into results after every change, whether from a key, the keyboard or
        /// code, then updates the period key.
        /// </summary>
        private void tbValue_TextChanged(object sender, EventArgs e)
        {
            double number = 0;
            int intnumber = 0;
            try
            {

                // A lone minus sign is an entry in progress, so it counts as 0 rather than failing
                // to parse.
                if (tbValue.Text.Length == 1 && tbValue.Text.Contains("-"))
                {
                    results = 0;
                }
                else
                {
                    if (tbValue.Text.Length > 0)
                    {
                        // For all four known formats the switch below overwrites this value; it
                        // stands only for an unknown format.
                        results = double.TryParse(tbValue.Text, out number) ? number : 0;
                        switch (dformat)
                        {
                            case (byte)global::NumericEntry.DataFormat.dBinary:
                                // An invalid binary character makes Convert.ToInt32 throw, which
                                // lands in the catch below.
                                results = Convert.ToInt32(tbValue.Text, 2);
                                break;
                            case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                                // Hex, float and octal fall back to initialv instead of throwing.
                                results = int.TryParse(tbValue.Text, NumberStyles.HexNumber, null, out intnumber) ? intnumber : initialv;
                                break;
                            case (byte)global::NumericEntry.DataFormat.dFloat:
                                results = double.TryParse(tbValue.Text, out number) ? number : initialv;
                                break;
                            case (byte)global::NumericEntry.DataFormat.dOctal:
                                results = Regex.IsMatch(tbValue.Text, "^[0-7]+$") ? Convert.ToInt32(tbValue.Text, 8) : initialv;
                                break;
                        }
                    }
                    else
                    {
                        results = 0;
                    }
                }
                // The period key tracks the text. It stays disabled when no decimals are allowed,
                // in a format other than float, or when a "." is already present.
                if (decimal_places == 0 || dformat != (byte)global::NumericEntry.DataFormat.dFloat)
                {
                    bnPeriod.Enabled = false;
                }
                else if (tbValue.Text.Contains("."))
                {
                    bnPeriod.Enabled = false;
                }
                else
                {
                    bnPeriod.Enabled = true;
                }
            }
            catch
            {
                // Removes the character just before the caret, taken as the one just typed; with
                // the caret at 0, the end of the text is used. For example, binary "10" with "2"
                // typed at the end is "102" with the caret at 3, and becomes "10" with the caret
                // at 2. Assigning Text here runs this handler again on the shortened text.
                int pos = tbValue.SelectionStart > 0 ? tbValue.SelectionStart : tbValue.TextLength;
                tbValue.Text = tbValue.Text.Substring(0, pos - 1) + tbValue.Text.Substring(pos);
                tbValue.SelectionStart = pos - 1;
            }
        }

        /// <summary>
        /// Empty text makes TextChanged set results to 0; GetResult later turns an empty box into
        /// initialv.
        /// </summary>
        private void bnClear_Click(object sender, EventArgs e)
        {
            tbValue.Text = "";
        }

        /// <summary>
        /// Return in the box takes the same path as the ENTER button, with the text box as sender
        /// and the key arguments as the event arguments.
        /// </summary>
        private void tbValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bnEnter_Click(sender, e);
            }
        }

        /// <summary>
        /// Shared by the digit, letter and + and - keys. An enabled key is drawn standard with a
        /// bold font and a border, and a disabled one flat with a regular font and no border. The
        /// font set here is Tahoma, which replaces the designer's Arial from the first change on.
        /// </summary>
        private void bnKey_EnabledChanged(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            if (b.Enabled)
            {
                b.FlatStyle = FlatStyle.Standard;
                b.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
                b.FlatAppearance.BorderSize = 1;
            }
            else
            {
                b.FlatStyle = FlatStyle.Flat;
                b.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                b.FlatAppearance.BorderSize = 0;
            }
        }

        /// <summary>
        /// Same styling as bnKey_EnabledChanged, applied to the period key.
        /// </summary>
        private void bnPeriod_EnabledChanged(object sender, EventArgs e)
        {
            if (bnPeriod.Enabled)
            {
                bnPeriod.FlatStyle = FlatStyle.Standard;
                bnPeriod.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
                bnPeriod.FlatAppearance.BorderSize = 1;
            }
            else
            {
                bnPeriod.FlatStyle = FlatStyle.Flat;
                bnPeriod.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                bnPeriod.FlatAppearance.BorderSize = 0;
            }
        }

        /// <summary>
        /// Same styling again, applied to the sign key.
        /// </summary>
        private void bnSign_EnabledChanged(object sender, EventArgs e)
        {
            if (bnSign.Enabled)
            {
                bnSign.FlatStyle = FlatStyle.Standard;
                bnSign.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
                bnSign.FlatAppearance.BorderSize = 1;
            }
            else
            {
                bnSign.FlatStyle = FlatStyle.Flat;
                bnSign.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                bnSign.FlatAppearance.BorderSize = 0;
            }
        }

        /// <summary>
        /// Applies a step: parses the current text in the current format (empty counts as 0), adds
        /// value, clamps into range and writes the result back with the caret at the end. For
        /// example, hex "0F" with padding 2 and step 1 gives 16, shown as "10". Float "2.0" with
        /// step 0.5, one decimal and maximum 2.2 shows "2.2".
        /// </summary>
        private void GetTextIncDec(double value)
        {
            int intnumber = 0;
            double number=0;
            if (tbValue.Text.Length > 0)
            {
                results = double.TryParse(tbValue.Text, out number) ? number : 0;
                switch (dformat)
                {
                    case (byte)global::NumericEntry.DataFormat.dBinary:
                        results = Convert.ToInt32(tbValue.Text, 2);
                        break;
                    case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                        results = int.TryParse(tbValue.Text, NumberStyles.HexNumber, null, out intnumber) ? intnumber : initialv;
                        break;
                    case (byte)global::NumericEntry.DataFormat.dFloat:
                        results = double.TryParse(tbValue.Text, out number) ? number : initialv;
                        break;
                    case (byte)global::NumericEntry.DataFormat.dOctal:
                        results = Regex.IsMatch(tbValue.Text, "^[0-7]+$") ? Convert.ToInt32(tbValue.Text, 8) : initialv;
                        break;
                }            
            }
            else
            {
                results = 0;
            }

            results = results + value;

            if ((results < minimum) || (results > maximum))
            {
                if (results > maximum)
                {
                    results = maximum;
                }
                else
                {
                    results = minimum;
                }
            }
            switch (dformat)
            {
                case (byte)global::NumericEntry.DataFormat.dBinary:
                    tbValue.Text = Convert.ToString((int)results, 2).PadLeft(dpaddings, '0');
                    break;
                case (byte)global::NumericEntry.DataFormat.dHexaDecimal:
                    tbValue.Text = ((int)results).ToString("X" + dpaddings);
                    break;
                case (byte)global::NumericEntry.DataFormat.dFloat:
                    tbValue.Text = results.ToString("F" + decimal_places);
                    break;
                case (byte)global::NumericEntry.DataFormat.dOctal:
                    // Octal is written here without the zero padding the other paths apply.
                    tbValue.Text = Convert.ToString((int)results, 8);
                    break;
            }
            tbValue.SelectionStart = tbValue.Text.Length;
            tbValue.Focus();
        }

        /// <summary>
        /// One subscriber list serves both the + and - keys; the sender argument is the button that
        /// was clicked.
        /// </summary>
        private bnPlusMinus_OnClick plusMinusClick;
        public event bnPlusMinus_OnClick EventPlusMinusOnClick
        {
            add
            {
                bnPlusMinus_OnClick v = plusMinusClick;
                bnPlusMinus_OnClick com;
                do
                {
                    com = v;
                    bnPlusMinus_OnClick n = (bnPlusMinus_OnClick)System.Delegate.Combine(com, value);
                    v = System.Threading.Interlocked.CompareExchange(ref plusMinusClick, n, com);
                } while (v != (object)com);
            }
            remove
            {
                bnPlusMinus_OnClick v = plusMinusClick;
                bnPlusMinus_OnClick com;
                do
                {
                    com = v;
                    bnPlusMinus_OnClick n = (bnPlusMinus_OnClick)System.Delegate.Remove(com, value);
                    v = System.Threading.Interlocked.CompareExchange(ref plusMinusClick, n, com);
                } while (v != (object)com);
            }
        }

        /// <summary>
        /// Acts only when there is a subscriber. The text is stepped up, GetResult reparses it, and
        /// the value is raised. Without a subscriber the key changes nothing.
        /// </summary>
        private void bnPlus_Click(object sender, EventArgs e)
        {
            if (plusMinusClick != null)
            {
                GetTextIncDec(step);
                plusMinusClick(sender, GetResult(), e);
            }
        }

        /// <summary>
        /// Same as the + key with the step negated.
        /// </summary>
        private void bnMinus_Click(object sender, EventArgs e)
        {
            if (plusMinusClick != null)
            {
                GetTextIncDec(-1 * step);
                plusMinusClick(sender, GetResult(), e);
            }
        }
    }

    /// <summary>
    /// Delegates for the control's events; the double carries the value from GetResult.
    /// </summary>
    public delegate void bnEnter_OnClick(object sender, double value, EventArgs e);
    public delegate void bnPlusMinus_OnClick(object sender, double value, EventArgs e);
    public delegate void bnCancel_OnClick(object sender, EventArgs e);
}
