/*
 * A user control for editing a list of I-frames: the grid holds one row per frame (number, length,
 * type, hex data), and the length, type and data editors are bound to row 0 of the "Display"
 * table. Entering a grid row copies that row into the Display table, and the editors' change
 * handlers write edits back to the grid's current row. ChangingRow and numLenAction stop those
 * handlers from writing back or resizing the data while a row is being loaded. GetAD packs all
 * rows into one hex string of a fixed size, and GetADLength reports the byte count. Every handler
 * forwards its control event to a public event, and the grid is synced only when that event has a
 * subscriber.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TPGEUtilities;

namespace AlvaLor
{
    public delegate void cboIFType_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void txtIFData_OnTextChanged(object sender, EventArgs e);
    public delegate void numIFLength_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void cmdIFAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdIFRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void txtIFData_OnKeyPress(object sender, KeyPressEventArgs e);
    public delegate void txtIFData_OnValidated(object sender, EventArgs e);
    public delegate void dgdIFrame_OnRowEnter(object sender, DataGridViewCellEventArgs e);     
    public delegate void dgdIFrame_OnKeyDown(object sender, KeyEventArgs e);

    public partial class TPGEUATGUplinkAD : UserControl
    {
        /// <summary>
        /// Supplies the AD size, the frame-type codes, key characters and the hex helpers used
        /// below.
        /// </summary>
        TPGEUtility myTools=new TPGEUtility();

        /// <summary>
        /// Set to Custom while code itself sets numLength, so numLength_AfterChangeValue does not
        /// pad or trim txtData to match.
        /// </summary>
        private NationalInstruments.UI.Action numLenAction;

        public TPGEUATGUplinkAD()
        {
            InitializeComponent();
            ChangingRow=false;
        }

        /// <summary>
        /// cmdAdd is left out, so it stays enabled; each EnabledChanged handler below copies the
        /// new state into the "Enable" table.
        /// </summary>
        public void SetEnableControls(bool status)
        {
            cmdRemove.Enabled = status;
            numLength.Enabled = status;
            cboType.Enabled = status;
            txtData.Enabled = status;
        }

        /// <summary>
        /// Each row counts its length plus 2 header bytes, and a length that does not parse counts
        /// as 0; e.g. rows of 10 and 5 give 12 + 7 = 19, or 12 when the 5-byte row is current and
        /// excluded.
        /// </summary>
        public short GetADLength(bool excludecurrentrow)
        {
            short adlength = 0;
            short iflength=0;
            for (int iRow = 0; iRow < dgdIFrame.Rows.Count; iRow++)
            {
                if ((!excludecurrentrow) || (dgdIFrame.CurrentRow == null || dgdIFrame.CurrentRow.Index != iRow))
                {
                    adlength += (short)((Int16.TryParse(dgdIFrame[1, iRow].Value.ToString(), out iflength) ? iflength : 0) + 2);
                }
            }
            return adlength;
        }

        /// <summary>
        /// Setting these fires the editors' change handlers, so with subscribers attached and
        /// ChangingRow false the reset values also reach the current grid row.
        /// </summary>
        public void ResetAD()
        {
            numLength.Value = 0;
            cboType.SelectedIndex = 0;
            txtData.Text = "";
        }

        /// <summary>
        /// Builds the AD as hex text: per row a 4-digit header of (length &lt;&lt; 7) | type code,
        /// then the data with spaces removed.
        /// </summary>
        public string GetAD()
        {
            short iframelength = 0;
            ushort iframetype = 0;
            short iifamelength = 0;
            int ihtype = 0;
            string iframedata = "";
            StringBuilder iframestr = new StringBuilder();

            for (int iRow = 0; iRow < dgdIFrame.Rows.Count; iRow++)
            {
                // If the length cell does not parse, the data string's character count is used as
                // the length.
                iframelength = (Int16.TryParse(dgdIFrame[1, iRow].Value.ToString(), out iifamelength) ? iifamelength : (short) dgdIFrame[3, iRow].Value.ToString().Length);
                iframetype = myTools.GetUATGUplinkIFTypes(dgdIFrame[2, iRow].Value.ToString());
                iframedata = dgdIFrame[3, iRow].Value.ToString().Replace(" ", "");
                // A frame that would overflow is cut to the space left minus its 2 header bytes;
                // e.g. with a 20-byte AD and 12 bytes written, a 10-byte frame becomes 6 bytes and
                // its data 12 hex characters.
                if ((short)(iframestr.ToString().Length / 2) + (iframelength + 2) > myTools.UATGUplinkADSize)
                {
                    iframelength = (short)Math.Max(0, myTools.UATGUplinkADSize - iframestr.ToString().Length / 2 - 2);
                    if (iframedata.Length > iframelength * 2)
                        iframedata = iframedata.Remove(iframelength * 2);
                }
                // Frames cut to zero length, or stored with length 0, are left out entirely.
                if (iframelength > 0)
                {
                    // E.g. length 3 with type code 0 gives 3 << 7 = 0x0180, written as "0180".
                    ihtype = (iframelength << 7) | iframetype;
                    iframestr.Append(ihtype.ToString("X4"));
                    iframestr.Append(iframedata);
                }
            }
            // Pads with '0' to two hex characters per byte of UATGUplinkADSize.
            return iframestr.ToString().PadRight(myTools.UATGUplinkADSize * 2, '0');
        }

        #region Public Events ________________________________

        /// <summary>
        /// These re-raise the control events; the handlers below only update the grid while the
        /// matching event has a subscriber.
        /// </summary>
        public event cboIFType_OnSelectedIndexChanged EventIFTypeOnSelectedIndexChanged;
        public event txtIFData_OnTextChanged EventIFDataOnTextChanged;
        public event numIFLength_AfterChangeValue EventIFLengthOnValueChanged;
        public event cmdIFAdd_OnTextChanged EventIFAddOnTextChanged;
        public event cmdIFRemove_OnTextChanged EventIFRemoveOnTextChanged;
        public event txtIFData_OnKeyPress EventIFDataOnKeyPress;
        public event txtIFData_OnValidated EventIFDataOnValidated;
        public event dgdIFrame_OnRowEnter EventIFrameOnRowEnter;
        public event dgdIFrame_OnKeyDown EventIFrameOnKeyDown;

        #endregion

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventIFTypeOnSelectedIndexChanged != null)
            {
                if ((!ChangingRow) && (dgdIFrame.CurrentRow != null))
                    dgdIFrame[2, dgdIFrame.CurrentRow.Index].Value = cboType.SelectedItem.ToString();
                EventIFTypeOnSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Inserts a space after each 46 characters; the (j - 1) term skips the spaces already
        /// inserted. E.g. 100 characters get spaces at 46 and 93, giving groups of 46, 46 and 8.
        /// </summary>
        public string FormatIFData(string svalue)
        {
            string temp = svalue;

            for (int i = svalue.Length, j = 1; j <= i / 46; j++)
                temp = temp.Insert(46 * j + (j - 1), " ");
            return temp;
        }

        private void txtData_TextChanged(object sender, EventArgs e)
        {
            if (EventIFDataOnTextChanged != null)
            {
                // The length is set to whole bytes, e.g. 5 hex characters give 3, under the Custom
                // action so the data is not then resized to fit.
                if ((!ChangingRow) && (dgdIFrame.CurrentRow != null))
                {
                    numLenAction = NationalInstruments.UI.Action.Custom;
                    numLength.Value = Math.Ceiling(txtData.Text.Length / 2.0);
                    numLenAction = NationalInstruments.UI.Action.Default;
                    dgdIFrame[3, dgdIFrame.CurrentRow.Index].Value = FormatIFData(txtData.Text);
                }
                EventIFDataOnTextChanged(sender, e);
            }
        }

        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventIFAddOnTextChanged != null)
                EventIFAddOnTextChanged(sender, e);
        }

        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventIFRemoveOnTextChanged != null)
                EventIFRemoveOnTextChanged(sender, e);
        }

        /// <summary>
        /// A length change made by the user grows or shrinks the data by the difference, and
        /// setting txtData.Text then re-enters txtData_TextChanged.
        /// </summary>
        private void numLength_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventIFLengthOnValueChanged != null)
            {
                if (numLenAction != NationalInstruments.UI.Action.Custom)
                {
                    if (e.NewValue > e.OldValue)
                        txtData.Text = myTools.IncreaseIFrameData(txtData.Text, (int)(e.NewValue - e.OldValue));
                    else
                        txtData.Text = myTools.DecreaseIFrameData(txtData.Text, (int)(e.OldValue - e.NewValue));
                }
                if ((!ChangingRow) && (dgdIFrame.CurrentRow != null))
                    dgdIFrame[1, dgdIFrame.CurrentRow.Index].Value = numLength.Value.ToString();
                EventIFLengthOnValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Stores the text without the 46-character spacing that txtData_TextChanged applies.
        /// </summary>
        private void txtData_Validated(object sender, EventArgs e)
        {
            if (EventIFDataOnValidated != null)
            {
                if ((!ChangingRow) && (dgdIFrame.CurrentRow != null))
                    dgdIFrame[3, dgdIFrame.CurrentRow.Index].Value = txtData.Text;
                EventIFDataOnValidated(sender, e);
            }
        }

        private void txtData_KeyPress(object sender, KeyPressEventArgs e)
        {
            Regex HEXCHAR = new Regex("[0-9a-fA-F]+");

            // Only hex digits and backspace reach the text box; Enter is swallowed too but is
            // still forwarded to subscribers with Handled set.
            if (e.KeyChar != myTools.KeyCharBackSpace)
                e.Handled = (HEXCHAR.Match(e.KeyChar.ToString()).Success ? false : true);

            if ((e.KeyChar == myTools.KeyCharEnter) && (EventIFDataOnKeyPress != null))
                EventIFDataOnKeyPress(sender, e);
        }

        private void dgdIFrame_KeyDown(object sender, KeyEventArgs e)
        {
            if (EventIFrameOnKeyDown != null)
            {
                // Alt+F is not forwarded.
                if (!(e.Alt && e.KeyCode == Keys.F))
                    EventIFrameOnKeyDown(sender, e);
            }
        }

        string TrimIFrame(string svalue)
        {
            return svalue.Replace(" ", "");
        }

        /// <summary>
        /// True while dgdIFrame_RowEnter loads a row into the editors, so their change handlers
        /// leave the grid unchanged.
        /// </summary>
        public bool ChangingRow;

        /// <summary>
        /// Copies the entered row's length, type and spaceless data into row 0 of the Display
        /// table, which expects that row to exist. The bound editors update and fire their
        /// handlers, and ChangingRow and the Custom action keep those handlers from writing back or
        /// resizing.
        /// </summary>
        private void dgdIFrame_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventIFrameOnRowEnter != null)
            {
                ChangingRow = true;
                numLenAction = NationalInstruments.UI.Action.Custom;
                if (e.RowIndex >= 0)
                {
                    dataSetUATGUplink.Tables[0].Rows[0][1] = Convert.ToInt16(dgdIFrame[1, e.RowIndex].Value);
                    dataSetUATGUplink.Tables[0].Rows[0][2] = dgdIFrame[2, e.RowIndex].Value;
                    dataSetUATGUplink.Tables[0].Rows[0][3] = TrimIFrame(dgdIFrame[3, e.RowIndex].Value.ToString());
                    dataSetUATGUplink.AcceptChanges();
                }
                ChangingRow = false;
                numLenAction = NationalInstruments.UI.Action.Default;
                EventIFrameOnRowEnter(sender, e);
            }
        }

        /// <summary>
        /// The Enable table's columns are Remove, IFLength, IFType and IFData at indexes 0 to 3,
        /// matching the four handlers here.
        /// </summary>
        private void cmdRemove_EnabledChanged(object sender, EventArgs e)
        {
            dataSetUATGUplink.Tables[1].Rows[0][0] = cmdRemove.Enabled;
        }

        private void cboType_EnabledChanged(object sender, EventArgs e)
        {
            dataSetUATGUplink.Tables[1].Rows[0][2] = cboType.Enabled;
        }

        private void txtData_EnabledChanged(object sender, EventArgs e)
        {
            dataSetUATGUplink.Tables[1].Rows[0][3] = txtData.Enabled;
        }

        private void numLength_EnabledChanged(object sender, EventArgs e)
        {
            dataSetUATGUplink.Tables[1].Rows[0][1] = numLength.Enabled;
        }

        /// <summary>
        /// Any cell with a value gets as its tooltip the ASCII text of the bytes that
        /// myTools.GetBytes returns for the row's data column with spaces removed.
        /// </summary>
        private void dgdIFrame_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value!=null)
            {
                DataGridViewCell temp = dgdIFrame.Rows[e.RowIndex].Cells[e.ColumnIndex];
                temp.ToolTipText = System.Text.Encoding.ASCII.GetString(myTools.GetBytes(TrimIFrame(dgdIFrame[3, e.RowIndex].Value.ToString()), 2, 16));
            }
        }
    }
}
