// The ATCRBS pulse screen: a generator's reply delay, rise/fall and each pulse's delta width,
// position, amplitude and enable, bound to its Display row and tagged "pulse,0,column" as the front end reads them.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace AlvaLor
{
    /// <summary>
    /// Shows one generator's ATCRBS pulse settings as bound controls over a one-row Display table,
    /// and passes each control's change on to the front end as a public event. The constructor
    /// builds the Display, Enable and Visible tables from the column enums, then binds the Tx
    /// channel, rise/fall, reply and reset controls and one row of enable, width, position and
    /// amplitude controls per pulse. UpdateDisplayTable copies a generator's scenario rows into
    /// Display, which moves every bound control at once. It writes into an existing Display row,
    /// and the constructor adds none. A Tx channel change stores the new channel in Display.TxId
    /// before the front end hears of it.
    /// </summary>
    public class TPGEATCRBSPulse : UserControl
    {
        /// <summary>
        /// Each event receives the control's own sender and arguments, so a subscriber can tell
        /// which pulse changed from the sender's Tag.
        /// </summary>
        public event numPReply_OnAfterChangeValue EventPulseReplyOnAfterChangeValue;
        public event cboPRiseFall_OnSelectedIndexChanged EventPRiseFallOnSelectedIndexChanged;
        public event cboTxID_OnSelectedIndexChanged EventPulseTxIDOnSelectedIndexChanged;
        public event numPulseWidth_OnAfterChangeValue EventPulseWidthOnAfterChangeValue;
        public event numPulsePos_OnAfterChangeValue EventPulsePosOnAfterChangeValue;
        public event numPulsePwr_OnAfterChangeValue EventPulsePwrOnAfterChangeValue;
        public event chkPulseOnOff_OnCheckedChanged EventPulseOnOffOnCheckedChanged;
        public event cmdPReset_OnTextChanged EventPulseInfoResetOnTextChanged;

        /// <summary>Set by the front end while it fills the page; its handlers then write nothing back.</summary>
        public bool LoadingPulsePage = false;
        /// <summary>Why the Tx channel changed, set and cleared by the front end.</summary>
        public eActionEvent actionEvent;

        /// <summary>
        /// Holds the Display, Enable and Visible tables. Every control on the page is bound to the
        /// first row of Display.
        /// </summary>
        public DataSet dataSetATCRBSPulse;
        public ComboBox cboTxID;
        public ComboBox cboRiseFall;
        public NumericEdit numReply;
        public Button cmdReset;

        /// <summary>The pulses in the order of the scenario's pulse tables' columns 1 to 16.</summary>
        private static readonly string[] pulses = Enum.GetNames(typeof(eATCRBSPulseTableCols));

        public TPGEATCRBSPulse()
        {
            dataSetATCRBSPulse = new DataSet("dataSetATCRBSPulse");
            DataTable display = dataSetATCRBSPulse.Tables.Add("Display");
            // Column types follow the names: a name ending in OnOff is a bool that defaults to
            // true, TxId, RiseFall and Reset are strings, and every other column is a short that
            // defaults to 0.
            foreach (string col in Enum.GetNames(typeof(eATCRBSPulseDisplayTableCols)))
            {
                if (col.EndsWith("OnOff"))
                    display.Columns.Add(col, typeof(bool)).DefaultValue = true;
                else if (col == "TxId" || col == "RiseFall" || col == "Reset")
                    display.Columns.Add(col, typeof(string));
                else
                    display.Columns.Add(col, typeof(short)).DefaultValue = (short)0;
            }
            // These string defaults are set after the loop, which gave those columns none. A bound
            // ComboBox selects a value only if it equals one of its items, as "50/50" does.
            display.Columns["TxId"].DefaultValue = "Gen B";
            display.Columns["RiseFall"].DefaultValue = "50/50";
            display.Columns["Reset"].DefaultValue = "Reset";
            // Every Enable column defaults to true, so a new row leaves all controls enabled.
            DataTable enable = dataSetATCRBSPulse.Tables.Add("Enable");
            foreach (string col in Enum.GetNames(typeof(eATCRBSPulseEnableTableCols)))
                enable.Columns.Add(col, typeof(bool)).DefaultValue = true;
            // The Visible table holds only the DeltaAmplitude flag.
            dataSetATCRBSPulse.Tables.Add("Visible").Columns.Add("DeltaAmplitude", typeof(bool)).DefaultValue = true;

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            cboTxID = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Tag = "TxId,0,TxId" };
            cboTxID.Items.AddRange(new TPGEUtility().TxChannelsOldRelease);
            // Binding SelectedItem means the item itself, not its index, is stored in
            // Display.TxId.
            cboTxID.DataBindings.Add("SelectedItem", dataSetATCRBSPulse, "Display.TxId", true);
            // This goes through the named handler below rather than straight to the event, so the
            // new channel is written back first.
            cboTxID.SelectedIndexChanged += cboTxID_SelectedIndexChanged;
            cboRiseFall = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Tag = "RiseFall,0,RiseFall" };
            cboRiseFall.Items.AddRange(new object[] { "50/50", "100/200", "230/230", "600/600", "Nominal" });
            cboRiseFall.DataBindings.Add("SelectedItem", dataSetATCRBSPulse, "Display.RiseFall", true);
            // The null-conditional invoke lets a change happen with no subscriber.
            cboRiseFall.SelectedIndexChanged += (s, e) => EventPRiseFallOnSelectedIndexChanged?.Invoke(s, e);
            numReply = Numeric("Reply,0,Reply", "Reply");
            numReply.AfterChangeValue += (s, e) => EventPulseReplyOnAfterChangeValue?.Invoke(s, e);
            cmdReset = new Button { Text = "Reset" };
            // With its Text bound to Display.Reset, the button raises its event when that column's
            // value changes its caption. A click alone changes nothing here.
            cmdReset.DataBindings.Add("Text", dataSetATCRBSPulse, "Display.Reset", true);
            cmdReset.TextChanged += (s, e) => EventPulseInfoResetOnTextChanged?.Invoke(s, e);
            panel.Controls.AddRange(new Control[] { new Label { Text = "Tx Channel" }, cboTxID, new Label { Text = "Rise/Fall" }, cboRiseFall, new Label { Text = "Reply" }, numReply, cmdReset });

            // Starts at 1 so that i matches the position in the scenario's arrays, where position
            // 0 holds the TxId.
            for (int i = 1; i < pulses.Length; i++)
            {
                // For i = 3 the tag reads "3,0," followed by the pulse's name and Width, and the
                // control binds to the Display column of that same name.
                NumericEdit width = Numeric(i + ",0," + pulses[i] + "Width", pulses[i] + "Width");
                width.AfterChangeValue += (s, e) => EventPulseWidthOnAfterChangeValue?.Invoke(s, e);
                NumericEdit pos = Numeric(i + ",0," + pulses[i] + "Pos", pulses[i] + "Pos");
                pos.AfterChangeValue += (s, e) => EventPulsePosOnAfterChangeValue?.Invoke(s, e);
                NumericEdit pwr = Numeric(i + ",0," + pulses[i] + "Pwr", pulses[i] + "Pwr");
                pwr.AfterChangeValue += (s, e) => EventPulsePwrOnAfterChangeValue?.Invoke(s, e);
                CheckBox onOff = new CheckBox { Text = pulses[i], Tag = i + ",0," + pulses[i] + "OnOff" };
                onOff.DataBindings.Add("Checked", dataSetATCRBSPulse, "Display." + pulses[i] + "OnOff", true);
                onOff.CheckedChanged += (s, e) => EventPulseOnOffOnCheckedChanged?.Invoke(s, e);
                panel.Controls.AddRange(new Control[] { onOff, width, pos, pwr });
                // A flow break after the amplitude control puts each pulse's four controls on a
                // line of their own.
                panel.SetFlowBreak(pwr, true);
            }
        }

        /// <summary>
        /// Creates and binds the control but does not place it. The caller adds it to the panel.
        /// </summary>
        private NumericEdit Numeric(string tag, string column)
        {
            NumericEdit num = new NumericEdit { Tag = tag };
            num.DataBindings.Add("Value", dataSetATCRBSPulse, "Display." + column, true);
            return num;
        }

        /// <summary>
        /// Shows a generator's pulse rows as the scenario holds them (its pulse row: TxId, reply,
        /// rise/fall; its width, position, amplitude and enable rows: TxId, then the 16 pulses).
        /// An unparsable number becomes 0, an unparsable enable true.
        /// </summary>
        public void UpdateDisplayTable(object[] pulse, object[] deltawidth, object[] delataposition, object[] deltaamplitude, object[] enable)
        {
            // Throws if Display has no row yet.
            DataRow row = dataSetATCRBSPulse.Tables["Display"].Rows[0];
            double value;
            bool res;
            // pulse[0], the TxId, is not read. For example, "12.5" gives 12.5, while "abc" or an
            // empty string gives 0.
            row["Reply"] = double.TryParse(pulse[1].ToString(), out value) ? value : 0;
            // Taken as text. A value missing from cboRiseFall's list leaves the combo with no
            // selection.
            row["RiseFall"] = pulse[2].ToString();
            // Every array must hold at least pulses.Length entries, or indexing past the end
            // throws.
            for (int i = 1; i < pulses.Length; i++)
            {
                row[pulses[i] + "Width"] = double.TryParse(deltawidth[i].ToString(), out value) ? value : 0;
                row[pulses[i] + "Pos"] = double.TryParse(delataposition[i].ToString(), out value) ? value : 0;
                row[pulses[i] + "Pwr"] = double.TryParse(deltaamplitude[i].ToString(), out value) ? value : 0;
                row[pulses[i] + "OnOff"] = bool.TryParse(enable[i].ToString(), out res) ? res : true;
            }
            // Marks the loaded values as the row's original ones.
            dataSetATCRBSPulse.AcceptChanges();
        }

        private void cboTxID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no subscriber or no selection, the selection is not even written back.
            if (EventPulseTxIDOnSelectedIndexChanged == null || cboTxID.SelectedItem == null)
                return;
            // The new channel is in Display.TxId before the front end reads the channel's rows.
            if (dataSetATCRBSPulse.Tables["Display"].Rows.Count > 0)
            {
                // Pushes the combo's item into Display.TxId at once, without waiting for the
                // binding's own update.
                cboTxID.DataBindings["SelectedItem"].WriteValue();
                dataSetATCRBSPulse.AcceptChanges();
            }
            EventPulseTxIDOnSelectedIndexChanged(sender, e);
        }
    }
}
