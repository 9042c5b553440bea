/*
 * Shows a bit string as a grid with one row per bit, each paired with a 3-bit amplitude code
 * displayed as a dB label. PopulateDataSource builds the rows from two strings converted to binary
 * by the utility object. GetVideoAmplitude turns the labels back into 3-bit codes and passes the
 * joined string to the utility's hex formatting. Entering a row copies its label into the Display
 * table, which the combo box is bound to. The button and combo events are forwarded to
 * subscribers, and callers use UpdatedBSelectedRows and SelectAllViewRow to set one label on many
 * rows.
 */
using System;
using System.Windows.Forms;


namespace AlvaLor
{
    public partial class TPGEVideoAmplitude : UserControl
    {
        public event cmdVTSelectAll_OnTextChanged EventVTAmpSelectAllOnTextChanged;
        public event cboVTAmplitude_OnSelectedIndexChanged EventVTAmplitudeOnSelectedIndexChanged;

        private TPGEUtilities.TPGEUtility myTools = new TPGEUtilities.TPGEUtility();
        /// <summary>
        /// True only while dgdVideoAmplitude_RowEnter writes the Display table, so code reacting to
        /// the combo change it causes can tell it came from moving rows.
        /// </summary>
        public bool ChangingRow;

        public TPGEVideoAmplitude()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each character of the converted bits becomes one row, and each row takes the next 3
        /// characters of the converted dbms as its amplitude code.
        /// </summary>
        public void PopulateDataSource(string bits, string dbms)
        {
            byte cp = 0;
            string ss = "";
            string tmpBits = "0";

            string tempDS = myTools.GetBinFormat(bits, bits.Length);
            // Sized to the grid's column count: index 0 holds the Data Bit and index 1 holds the
            // Amplitude label.
            string[] rows = new String[dgdVideoAmplitude.Columns.Count];

            if (dbms.Length > 0)
            {
                tmpBits = myTools.GetBinFormat(dbms, dbms.Length);
                // A short code string is padded with '0' to three characters per bit, which reads
                // as "+0 dB". PadRight never shortens a longer string, and any extra characters
                // are ignored.
                if (tmpBits.Length != tempDS.Length * 3)
                    tmpBits = tmpBits.PadRight((tempDS.Length * 3), '0');
            }
            else
                tmpBits = tmpBits.PadRight((tempDS.Length * 3), '0');

            dgdVideoAmplitude.Rows.Clear();

            for (int i = 0; i < tempDS.Length; i++)
            {
                rows[0] = tempDS.Substring(i, 1);
                // The 3-character group is parsed in base 2, so it must contain only 0 and 1. For
                // example, "101" gives 5, which becomes "-3 dB".
                cp = Convert.ToByte(tmpBits.Substring((i * 3), 3), 2);

                switch (cp)
                {
                    case 0:
                        ss = "+0 dB";
                        break;
                    case 1:
                        ss = "+1 dB";
                        break;
                    case 2:
                        ss = "+2 dB";
                        break;
                    case 3:
                        ss = "+3 dB";
                        break;
                    case 4:
                        ss = "-4 dB";
                        break;
                    case 5:
                        ss = "-3 dB";
                        break;
                    case 6:
                        ss = "-2 dB";
                        break;
                    case 7:
                        ss = "-1 dB";
                        break;
                    default:
                        ss = "+0 dB";
                        break;
                }
                rows[1] = ss;
                dgdVideoAmplitude.Rows.Add(rows);
            }
        }

        /// <summary>
        /// Writes the same label into the Amplitude cell of every selected row.
        /// </summary>
        public void UpdatedBSelectedRows(string dB)
        {
            foreach (DataGridViewRow rows in dgdVideoAmplitude.SelectedRows)
                rows.Cells[1].Value = dB;
        }

        public void SelectAllViewRow()
        {
            foreach (DataGridViewRow rows in dgdVideoAmplitude.Rows)
                rows.Selected = true;
        }

        public string GetVideoAmplitude()
        {
            string amp = "";
            string newVid = "";

            // This reverses the switch in PopulateDataSource. For example, rows "+2 dB" and "-1
            // dB" give "010" + "111" = "010111".
            foreach (DataGridViewRow r in dgdVideoAmplitude.Rows)
            {
                // Matching is by substring, so any label that fits none of the eight forms is
                // encoded as 000.
                amp = r.Cells[1].Value.ToString();
                if ( amp.Contains("+0") == true )
                    newVid = newVid + Convert.ToString(000, 2).PadLeft(3, '0');
                else if ( amp.Contains("+1") == true )
                    newVid = newVid + Convert.ToString(001, 2).PadLeft(3, '0');
                else if ( amp.Contains("+2") == true )
                    newVid = newVid + Convert.ToString(002, 2).PadLeft(3, '0');
                else if ( amp.Contains("+3") == true )
                    newVid = newVid + Convert.ToString(003, 2).PadLeft(3, '0');
                else if ( amp.Contains("-4") == true )
                    newVid = newVid + Convert.ToString(004, 2).PadLeft(3, '0');
                else if ( amp.Contains("-3") == true )
                    newVid = newVid + Convert.ToString(005, 2).PadLeft(3, '0');
                else if ( amp.Contains("-2") == true )
                    newVid = newVid + Convert.ToString(006, 2).PadLeft(3, '0');
                else if ( amp.Contains("-1") == true )
                    newVid = newVid + Convert.ToString(007, 2).PadLeft(3, '0');
                else
                    newVid = newVid + Convert.ToString(000, 2).PadLeft(3, '0');
            }
            return myTools.GetHexFormat(newVid);
                        
        }



        // Event Delegate
        private void cmdSelectAll_TextChanged(object sender, EventArgs e)
        {
            // Forwards the original sender, so subscribers see the button itself.
            if (EventVTAmpSelectAllOnTextChanged != null)
                this.EventVTAmpSelectAllOnTextChanged(sender, e);
        }

        private void cboAmplitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventVTAmplitudeOnSelectedIndexChanged != null)
                this.EventVTAmplitudeOnSelectedIndexChanged(sender, e);
        }

        private void dgdVideoAmplitude_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            ChangingRow = true;
            if (e.RowIndex >= 0)
            {
                // Requires the Display table to hold at least one row. Its Amplitude column drives
                // cboAmplitude.SelectedItem through data binding.
                dataSetVideoAmplitude.Tables[0].Rows[0][1] = dgdVideoAmplitude[1, e.RowIndex].Value.ToString();
                dataSetVideoAmplitude.AcceptChanges();
            }
            ChangingRow = false;
        }


    }
}
