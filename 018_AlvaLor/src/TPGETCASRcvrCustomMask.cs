// The receiver's custom mask screen: mask and pattern as hex text (112 or 56 bits) and bit by bit (mask check boxes, pattern keys), with its set/clear keys (text bound to the CustomMask row).
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AlvaLor
{
    /// <summary>
    /// Shows a receiver custom mask and pattern in two ways: as hex text boxes bound to the single
    /// CustomMask row, and as 112 mask check boxes and 112 pattern keys, one per bit. Ticking a box
    /// or clicking a key rebuilds the matching hex text from all the bits, which through the
    /// binding also updates the row, and the change is forwarded as an event. The bit count list
    /// sets how many hex digits and bits are in use: 28 digits for 112 bits, or 14 for 56.
    /// SetBitMask and SetBitPattern fill the bits from binary text. The set and clear keys raise
    /// their events when their bound text changes.
    /// </summary>
    public class TPGETCASRcvrCustomMask : UserControl
    {
        public event cmdBitPattern_OnClick EventBitPatternOnClick;
        public event cmdClearAllBitsMask_OnTextChanged EventClearAllBitsMaskOnTextChanged;
        public event cmdClearAllBitsPattern_OnTextChanged EventClearAllBitsPatternOnTextChanged;
        public event cmdSetAllBitsMask_OnTextChanged EventSetAllBitsMaskOnTextChanged;
        public event cmdSetAllBitsPattern_OnTextChanged EventSetAllBitsPatternOnTextChanged;
        public event cboNBits_OnSelectedIndexChanged EventNBitsOnSelectedIndexChanged;
        public event txtMask_OnTextChanged EventMaskOnTextChanged;
        public event txtPattern_OnTextChanged EventPatternOnTextChanged;
        public event chkMaskBits_OnCheckedChanged EventMaskBitsOnCheckedChanged;

        public TextBox txtMask;
        public TextBox txtPattern;
        public ComboBox cboNBits;
        public Button cmdSetAllBitsMask, cmdClearAllBitsMask, cmdSet1sPattern, cmdSet0sPattern;
        public CheckBox[] chkMaskBits = new CheckBox[112];
        public Button[] cmdBitPattern = new Button[112];
        public DataSet dataSetCustomMask;
        /// <summary>
        /// Set while a stored custom mask is being loaded; the front end clears it when the bit count has been taken.
        /// </summary>
        public bool LoadingCustomMask;
        /// <summary>
        /// Set only while SetBitMask runs, so the mask boxes it changes do not each rewrite
        /// txtMask.
        /// </summary>
        private bool settingBits;

        public TPGETCASRcvrCustomMask()
        {
            dataSetCustomMask = ScreenDataSet.Build("dataSetCustomMask", typeof(eTCASRcvrCustomMaskTables), typeof(eTCASRcvrCustomMaskTableCols));
            // Rows.Add fills columns in table order, so the two empty strings, the 112 bit count
            // and the four key captions must line up with the Mask, Pattern, Bits and key columns
            // as the set orders them. Starting at "112" matches the first list item, so the screen
            // opens in 112 bit mode.
            dataSetCustomMask.Tables[(int)eTCASRcvrCustomMaskTables.CustomMask].Rows.Add("", "", "112", "Set All Bits Mask", "Clear All Bits Mask", "Set 1's Pattern", "Set 0's Pattern");

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            cboNBits = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            cboNBits.Items.AddRange(new object[] { "112", "56" });
            cboNBits.DataBindings.Add("SelectedItem", dataSetCustomMask, "CustomMask.Bits", true);
            cboNBits.Tag = "0,0,Bits";
            panel.Controls.Add(cboNBits);
            // 28 hex digits hold 112 bits at four bits per digit; SetNBits changes this limit for
            // 56 bits.
            txtMask = new TextBox() { MaxLength = 28, Width = 250, Tag = "0,0,Mask" };
            txtMask.DataBindings.Add("Text", dataSetCustomMask, "CustomMask.Mask", true);
            panel.Controls.Add(txtMask);
            txtPattern = new TextBox() { MaxLength = 28, Width = 250, Tag = "0,0,Pattern" };
            txtPattern.DataBindings.Add("Text", dataSetCustomMask, "CustomMask.Pattern", true);
            panel.Controls.Add(txtPattern);
            cmdSetAllBitsMask = Key(panel, "SetAllBitsMask");
            cmdClearAllBitsMask = Key(panel, "ClearAllBitsMask");
            cmdSet1sPattern = Key(panel, "Set1sPattern");
            cmdSet0sPattern = Key(panel, "Set0sPattern");
            for (int i = 0; i < 112; i++)
            {
                chkMaskBits[i] = new CheckBox() { Text = (i + 1).ToString(), AutoSize = true, Tag = i + ",0,Mask" };
                // Rebuilds the whole mask text from all the boxes on each change, not just the one
                // bit. The event is forwarded even while settingBits holds.
                chkMaskBits[i].CheckedChanged += (s, e) => { if (!settingBits) txtMask.Text = HexOf(chkMaskBits.Select(c => c.Checked)); EventMaskBitsOnCheckedChanged?.Invoke(s, e); };
                panel.Controls.Add(chkMaskBits[i]);
            }
            for (int i = 0; i < 112; i++)
            {
                cmdBitPattern[i] = new Button() { Text = "0", Width = 24, Tag = i + ",0,Pattern" };
                // Copying to key gives each lambda its own button; capturing i instead would leave
                // every handler with the loop variable's final value, 112.
                Button key = cmdBitPattern[i];
                // Each click flips the key between 0 and 1, then rebuilds the pattern text. For
                // example, keys 1 to 4 reading 1,1,0,0 give C as the first hex digit.
                key.Click += (s, e) => { key.Text = key.Text == "1" ? "0" : "1"; txtPattern.Text = HexOf(cmdBitPattern.Select(b => b.Text == "1")); EventBitPatternOnClick?.Invoke(s, e); };
                panel.Controls.Add(key);
            }
            Controls.Add(panel);

            // SetNBits runs before the event is forwarded, so a subscriber already sees the new
            // MaxLength and visibility.
            cboNBits.SelectedIndexChanged += (s, e) => { SetNBits(); EventNBitsOnSelectedIndexChanged?.Invoke(s, e); };
            txtMask.TextChanged += (s, e) => EventMaskOnTextChanged?.Invoke(s, e);
            txtPattern.TextChanged += (s, e) => EventPatternOnTextChanged?.Invoke(s, e);
            cmdSetAllBitsMask.TextChanged += (s, e) => EventSetAllBitsMaskOnTextChanged?.Invoke(s, e);
            cmdClearAllBitsMask.TextChanged += (s, e) => EventClearAllBitsMaskOnTextChanged?.Invoke(s, e);
            cmdSet1sPattern.TextChanged += (s, e) => EventSetAllBitsPatternOnTextChanged?.Invoke(s, e);
            cmdSet0sPattern.TextChanged += (s, e) => EventClearAllBitsPatternOnTextChanged?.Invoke(s, e);
        }

        /// <summary>
        /// Writes MaxLength digits: 28 F's for 112 bits, or 14 for 56. The check boxes and keys are
        /// not changed here.
        /// </summary>
        public void SetAllBitsMask() { txtMask.Text = new string('F', txtMask.MaxLength); }

        public void ClearAllBitsMask() { txtMask.Text = new string('0', txtMask.MaxLength); }

        public void Set1sPattern() { txtPattern.Text = new string('F', txtPattern.MaxLength); }

        public void Set0sPattern() { txtPattern.Text = new string('0', txtPattern.MaxLength); }

        /// <summary>
        /// Shows a mask given as binary text, first character the first bit.
        /// </summary>
        public void SetBitMask(string bits)
        {
            settingBits = true;
            for (int i = 0; i < chkMaskBits.Length; i++)
                chkMaskBits[i].Checked = i < bits.Length && bits[i] == '1';
            // Once the flag is cleared, the next box change rebuilds txtMask again; the loop
            // itself leaves txtMask as it was.
            settingBits = false;
        }

        /// <summary>
        /// Shows a pattern given as binary text, first character the first bit.
        /// </summary>
        public void SetBitPattern(string bits)
        {
            // Setting Text raises no Click, so txtPattern and EventBitPatternOnClick are left
            // alone here.
            for (int i = 0; i < cmdBitPattern.Length; i++)
                cmdBitPattern[i].Text = i < bits.Length && bits[i] == '1' ? "1" : "0";
        }

        /// <summary>
        /// 112 or 56 bits: the hex boxes take a digit per four bits, and only that many bits are shown.
        /// </summary>
        private void SetNBits()
        {
            // Relies on the list order "112","56" matching eTCASRcvrCustomMaskNBits; any index
            // other than N56 means 112.
            int nbits = cboNBits.SelectedIndex == (int)eTCASRcvrCustomMaskNBits.N56 ? 56 : 112;
            txtMask.MaxLength = txtPattern.MaxLength = nbits / 4;
            for (int i = 0; i < 112; i++)
                chkMaskBits[i].Visible = cmdBitPattern[i].Visible = i < nbits;
        }

        private string HexOf(System.Collections.Generic.IEnumerable<bool> bits)
        {
            // The bit count comes from txtMask even when building the pattern, which holds because
            // SetNBits gives both boxes the same MaxLength. That count is always a multiple of
            // four, so the i + 3 index below stays inside the array.
            bool[] shown = bits.Take(txtMask.MaxLength * 4).ToArray();
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < shown.Length; i += 4)
                hex.Append(Convert.ToString((shown[i] ? 8 : 0) | (shown[i + 1] ? 4 : 0) | (shown[i + 2] ? 2 : 0) | (shown[i + 3] ? 1 : 0), 16).ToUpper());
            return hex.ToString();
        }

        private Button Key(Panel panel, string column)
        {
            // The caption comes from the bound CustomMask column, and a new value in that column
            // raises the key's TextChanged.
            Button key = new Button() { AutoSize = true, Tag = "0,0," + column };
            key.DataBindings.Add("Text", dataSetCustomMask, "CustomMask." + column, true);
            panel.Controls.Add(key);
            return key;
        }
    }
}
