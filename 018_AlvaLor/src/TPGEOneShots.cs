// The intruder's one-shot screen: its one-shot grid (number, time, enable, mask, frame, mode, INI, address), the edit controls bound to its display row, the ADS-B masks the container gives, and the events the front end subscribes to.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using TPGEUtilities;

namespace AlvaLor
{
    public class TPGEOneShots : UserControl
    {
        public event cmdOSAdd_OnTextChanged EventOSAddOnTextChanged;
        public event cmdOSRemove_OnTextChanged EventOSRemoveOnTextChanged;
        public event numOSAtTime_OnAfterChangeValue EventOSAtTimeOnAfterChangeValue;
        public event chkOSEnable_OnCheckedChanged EventOSEnableOnCheckedChanged;
        public event chkOSINI_OnCheckedChanged EventOSINIOnCheckedChanged;
        public event cboOSMasks_OnSelectedIndexChanged EventOSMasksOnSelectedIndexChanged;
        public event cboOSMode_OnSelectedIndexChanged EventOSModeOnSelectedIndexChanged;
        public event dgdOSFrame_OnCellDoubleClick EventOSFrameGridOnCellDoubleClick;
        public event dgdOSFrame_OnRowEnter EventOSFrameOnRowEnter;
        public event dgdOSFrame_OnKeyDown EventOSFrameGridOnKeyDown;

        /// <summary>
        /// Set only while dgdOSFrame_RowEnter copies a grid row into the edit controls, so change
        /// handlers can tell row loading apart from user edits.
        /// </summary>
        public bool ChangingRow;
        /// <summary>
        /// While true, entering a row does not copy it into the edit controls; the row-enter event
        /// is still raised.
        /// </summary>
        public bool PopulatingGrid;
        public bool MadeRefreshPages;
        public eActionEvent actionEvent;
        public DataSet dataSetOneShotTx;
        public DataGridView dgdOSFrame;
        public ComboBox cboMasks;
        public ComboBox cboMode;
        public CheckBox chkEnable;
        public CheckBox chkINI;
        public NumericEdit numAtTime;
        public NumericEdit numMSAA;
        public Button cmdOSAdd;
        public Button cmdOSRemove;
        public Button cmdOSFields;

        /// <summary>
        /// May be null; the constructor and GetFrameMessage both check before using it.
        /// </summary>
        private TPGEContainer myContainer;
        private TPGEUtility myTools = new TPGEUtility();

        public TPGEOneShots(TPGEContainer mc)
        {
            myContainer = mc;
            // Builds the Display, Enable and Masks tables, each with its column enum in sequence
            // after the table enum.
            dataSetOneShotTx = ScreenDataSet.Build("dataSetOneShotTx", typeof(eOneShotsDataSetTables), typeof(eOneShotsDisplayTableCols), typeof(eOneShotsEnableTableCols), typeof(eOneShotsMasksTableCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            // Read-only and single full-row selection, so a row can only be entered, not edited in
            // place.
            dgdOSFrame = new DataGridView { AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Width = 600 };
            // Enum.GetNames returns names in value order, so each column's index equals its
            // eOneShotsDataGrid value; dgdOSFrame_RowEnter relies on this when it reads cells by
            // casting the enum.
            foreach (string col in Enum.GetNames(typeof(eOneShotsDataGrid)))
                dgdOSFrame.Columns.Add(col, col);
            panel.Controls.Add(dgdOSFrame);
            // Add and Remove bind their Text to Display columns, so a change written to
            // Display.Add or Display.Remove raises TextChanged and reaches subscribers as the
            // matching event.
            cmdOSAdd = Bound(panel, new Button { Text = "Add" }, "Text", eOneShotsDisplayTableCols.Add);
            cmdOSRemove = Bound(panel, new Button { Text = "Remove" }, "Text", eOneShotsDisplayTableCols.Remove);
            // Fields is not bound to Display, and its Tag follows a different pattern from the
            // bound controls.
            cmdOSFields = new Button { Text = "Fields", Tag = "Hyperlink,One-Shot Data Frame Details Menu" };
            panel.Controls.Add(cmdOSFields);
            numAtTime = Bound(panel, new NumericEdit { FormatMode = NumericFormatMode.CreateSimpleDoubleMode(2) }, "Value", eOneShotsDisplayTableCols.AtTime);
            chkEnable = Bound(panel, new CheckBox { Text = "Enable" }, "Checked", eOneShotsDisplayTableCols.Enable);
            cboMasks = Bound(panel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "SelectedItem", eOneShotsDisplayTableCols.OSMaskName);
            cboMode = Bound(panel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "SelectedItem", eOneShotsDisplayTableCols.Mode);
            cboMode.Items.AddRange(Enum.GetNames(typeof(eModeOSTx)));
            chkINI = Bound(panel, new CheckBox { Text = "INI" }, "Checked", eOneShotsDisplayTableCols.INI);
            // 16777215 is the largest 24-bit value, so the box accepts any 24-bit number.
            numMSAA = Bound(panel, new NumericEdit { Range = new Range(0D, 16777215D) }, "Value", eOneShotsDisplayTableCols.ModeSAA);
            Controls.Add(panel);

            // The Masks table is filled only when a container is present; without one, the mask
            // list stays empty.
            if (myContainer != null)
                myContainer.GetCollectionADSBMask(false, dataSetOneShotTx, dataSetOneShotTx.Tables[(int)eOneShotsDataSetTables.Masks].TableName);
            // Items are added in Masks row order, so a combo index and GetFrameMessage's maskindex
            // refer to the same row.
            foreach (DataRow row in dataSetOneShotTx.Tables[(int)eOneShotsDataSetTables.Masks].Rows)
                cboMasks.Items.Add(row[(int)eOneShotsMasksTableCols.MaskName].ToString());

            // Each inner event is forwarded with the inner control as sender, and nothing happens
            // when there is no subscriber.
            cmdOSAdd.TextChanged += (s, e) => EventOSAddOnTextChanged?.Invoke(s, e);
            cmdOSRemove.TextChanged += (s, e) => EventOSRemoveOnTextChanged?.Invoke(s, e);
            numAtTime.AfterChangeValue += (s, e) => EventOSAtTimeOnAfterChangeValue?.Invoke(s, e);
            chkEnable.CheckedChanged += (s, e) => EventOSEnableOnCheckedChanged?.Invoke(s, e);
            chkINI.CheckedChanged += (s, e) => EventOSINIOnCheckedChanged?.Invoke(s, e);
            cboMasks.SelectedIndexChanged += (s, e) => EventOSMasksOnSelectedIndexChanged?.Invoke(s, e);
            cboMode.SelectedIndexChanged += (s, e) => EventOSModeOnSelectedIndexChanged?.Invoke(s, e);
            dgdOSFrame.CellDoubleClick += (s, e) => EventOSFrameGridOnCellDoubleClick?.Invoke(s, e);
            dgdOSFrame.KeyDown += (s, e) => EventOSFrameGridOnKeyDown?.Invoke(s, e);
            // Handled locally so the row can be copied into the controls before
            // EventOSFrameOnRowEnter is raised.
            dgdOSFrame.RowEnter += dgdOSFrame_RowEnter;
        }

        /// <summary>
        /// The row entered is shown in the edit controls; their change events see ChangingRow and
        /// leave the grid as it is.
        /// </summary>
        private void dgdOSFrame_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The bounds check also rejects RowIndex -1, which is a header position.
            if (!PopulatingGrid && e.RowIndex >= 0 && e.RowIndex < dgdOSFrame.Rows.Count)
            {
                DataGridViewRow row = dgdOSFrame.Rows[e.RowIndex];
                ChangingRow = true;
                // At-time text is read with the invariant culture, so "12.50" gives 12.5 on any
                // machine.
                numAtTime.Value = Convert.ToDouble(row.Cells[(int)eOneShotsDataGrid.AtTime].Value, System.Globalization.CultureInfo.InvariantCulture);
                // Counts as checked when the cell text contains YES in any letter case, so "Yes"
                // is true while "No" or an empty cell is false.
                chkEnable.Checked = Convert.ToString(row.Cells[(int)eOneShotsDataGrid.Enable].Value).ToUpper().Contains("YES");
                cboMasks.SelectedItem = Convert.ToString(row.Cells[(int)eOneShotsDataGrid.MaskName].Value);
                cboMode.SelectedItem = Convert.ToString(row.Cells[(int)eOneShotsDataGrid.Mode].Value);
                chkINI.Checked = Convert.ToString(row.Cells[(int)eOneShotsDataGrid.INI].Value).ToUpper().Contains("YES");
                numMSAA.Value = Convert.ToDouble(row.Cells[(int)eOneShotsDataGrid.ModeSAA].Value);
                ChangingRow = false;
            }
            // Raised whether or not the row was copied.
            EventOSFrameOnRowEnter?.Invoke(sender, e);
        }

        /// <summary>
        /// Sets every Enable flag of the one-shot controls to the same value.
        /// </summary>
        public void SetEnableControls(bool status)
        {
            DataTable table = dataSetOneShotTx.Tables[(int)eOneShotsDataSetTables.Enable];
            // Creates the single Enable row when it is missing, as in the main screen.
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            foreach (DataColumn col in table.Columns)
                table.Rows[0][col] = status;
        }

        /// <summary>
        /// The ID of the mask of that name; -1 when there is none.
        /// </summary>
        public int GetMaskID(string maskname)
        {
            // Exact, case-sensitive name comparison; with duplicate names the first row wins.
            foreach (DataRow row in dataSetOneShotTx.Tables[(int)eOneShotsDataSetTables.Masks].Rows)
                if (row[(int)eOneShotsMasksTableCols.MaskName].ToString() == maskname)
                    return Convert.ToInt32(row[(int)eOneShotsMasksTableCols.MaskID]);
            return -1;
        }

        /// <summary>
        /// A frame (hex) of the mask at maskindex encoded by its mode and length, as a binary
        /// string with its parity over the address in the address box (the own address on an
        /// interrogation); empty when no mask is there.
        /// </summary>
        public string GetFrameMessage(int maskindex, string frame)
        {
            DataTable masks = dataSetOneShotTx.Tables[(int)eOneShotsDataSetTables.Masks];
            // An out-of-range index returns an empty frame; this includes -1 and an empty Masks
            // table.
            if (maskindex < 0 || maskindex >= masks.Rows.Count)
                return "";
            // Type and Length are stored as text; anything non-numeric, or above 255, throws when
            // converted to a byte.
            byte mode = Convert.ToByte(masks.Rows[maskindex][(int)eOneShotsMasksTableCols.Type].ToString());
            byte length = Convert.ToByte(masks.Rows[maskindex][(int)eOneShotsMasksTableCols.Length].ToString());
            string bits = myTools.GetBinFormat(frame, length);
            // The encoder fills a 14-element buffer and a parity value, but only the bit string is
            // returned.
            ushort[] encoded = new ushort[14];
            uint parity = 0;
            // The address box value is truncated to uint, and with no container the own address
            // passed is 0.
            myTools.Encoding_ByMode(mode, length, (uint)numMSAA.Value, myContainer != null ? myContainer.GetOwnModeSAddress() : 0, ref bits, ref encoded, ref parity);
            return bits;
        }

        private T Bound<T>(Panel panel, T control, string property, eOneShotsDisplayTableCols column) where T : Control
        {
            panel.Controls.Add(control);
            // Formatting is enabled, and the data member is "Display." plus the enum name, so the
            // Display table must have a column with exactly that name.
            control.DataBindings.Add(property, dataSetOneShotTx, "Display." + column, true);
            // The Tag holds the bound column name after two zero fields.
            control.Tag = "0,0," + column;
            return control;
        }
    }
}
