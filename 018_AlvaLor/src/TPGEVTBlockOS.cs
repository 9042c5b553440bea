// The VT block one-shot screen: its one-shot grid (number, time, enable), the time and enable controls bound to its display row, its add and remove keys, and the events the front end subscribes to.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    /// <summary>
    /// The one-shot values live in dataSetVTBOS. The add, remove, time and enable controls are
    /// bound to its Display table, and each control event is passed on unchanged to the matching
    /// public event, so a subscriber receives the control itself as sender.
    /// </summary>
    public class TPGEVTBlockOS : UserControl
    {
        public event cmdVTBOSAdd_OnTextChanged EventVTBOSAddOnTextChanged;
        public event cmdVTBOSRemove_OnTextChanged EventVTBOSRemoveOnTextChanged;
        public event numVTBOSAtTime_OnAfterChangeValue EventVTBOSAtTimeOnAfterChangeValue;
        public event chkVTBOSEnable_OnCheckedChanged EventVTBOSEnableOnCheckedChanged;
        public event dgdVTBOSFrame_OnRowEnter EventVTBOSGridOnRowEnter;

        /// <summary>
        /// True only while dgdOSFrame_RowEnter copies a row into the time and enable controls, so a
        /// handler of their change events can tell a row change from an edit.
        /// </summary>
        public bool ChangingRow;
        /// <summary>
        /// Nothing in this class sets PopulatingGrid. While it is true, entering a row leaves the
        /// time and enable controls as they are, but EventVTBOSGridOnRowEnter is still raised.
        /// </summary>
        public bool PopulatingGrid;
        public DataSet dataSetVTBOS;
        public DataGridView dgdOSFrame;
        public NumericEdit numAtTime;
        public CheckBox chkEnable;
        public Button cmdAdd;
        public Button cmdRemove;

        public TPGEVTBlockOS()
        {
            // Tables are later reached as Tables[(int)eVTBOSDataSetTables member], so the data
            // set's table order has to follow that enum.
            dataSetVTBOS = ScreenDataSet.Build("dataSetVTBOS", typeof(eVTBOSDataSetTables), typeof(eVTBOSDisplayTableCols), typeof(eVTBOSEnableTableCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            dgdOSFrame = new DataGridView { AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            // Columns are added in eVTBOSDataGrid declaration order, which is what lets
            // Cells[(int)eVTBOSDataGrid.AtTime] and Cells[(int)eVTBOSDataGrid.Enable] find their
            // columns.
            foreach (string col in Enum.GetNames(typeof(eVTBOSDataGrid)))
                dgdOSFrame.Columns.Add(col, col);
            panel.Controls.Add(dgdOSFrame);
            // The buttons' captions come from the Display row, and only their TextChanged is
            // forwarded, so a new value in the Add or Remove column is what raises the add and
            // remove events.
            cmdAdd = Bound(panel, new Button { Text = "Add" }, "Text", eVTBOSDisplayTableCols.Add);
            cmdRemove = Bound(panel, new Button { Text = "Remove" }, "Text", eVTBOSDisplayTableCols.Remove);
            // Simple double mode with 2 digits shows a time such as 1.5 as 1.50.
            numAtTime = Bound(panel, new NumericEdit { FormatMode = NumericFormatMode.CreateSimpleDoubleMode(2) }, "Value", eVTBOSDisplayTableCols.AtTime);
            chkEnable = Bound(panel, new CheckBox { Text = "Enable" }, "Checked", eVTBOSDisplayTableCols.Enable);
            Controls.Add(panel);

            // The ?. makes a forwarded event a no-op while the front end has not subscribed.
            cmdAdd.TextChanged += (s, e) => EventVTBOSAddOnTextChanged?.Invoke(s, e);
            cmdRemove.TextChanged += (s, e) => EventVTBOSRemoveOnTextChanged?.Invoke(s, e);
            numAtTime.AfterChangeValue += (s, e) => EventVTBOSAtTimeOnAfterChangeValue?.Invoke(s, e);
            chkEnable.CheckedChanged += (s, e) => EventVTBOSEnableOnCheckedChanged?.Invoke(s, e);
            dgdOSFrame.RowEnter += dgdOSFrame_RowEnter;
        }

        /// <summary>
        /// The row entered is shown in the time and enable controls; their change events see
        /// ChangingRow and leave the grid as it is.
        /// </summary>
        private void dgdOSFrame_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex outside the grid, such as -1, skips the copy into the controls but still
            // reaches the event below.
            if (!PopulatingGrid && e.RowIndex >= 0 && e.RowIndex < dgdOSFrame.Rows.Count)
            {
                DataGridViewRow row = dgdOSFrame.Rows[e.RowIndex];
                ChangingRow = true;
                // The time cell is parsed with the invariant culture, so "1.25" gives 1.25
                // whatever the machine's locale. An empty (null) cell gives 0.
                numAtTime.Value = Convert.ToDouble(row.Cells[(int)eVTBOSDataGrid.AtTime].Value, System.Globalization.CultureInfo.InvariantCulture);
                // Enable is true when the cell text contains YES in any case, e.g. "yes" or "Yes".
                // A null cell becomes an empty string and gives false.
                chkEnable.Checked = Convert.ToString(row.Cells[(int)eVTBOSDataGrid.Enable].Value).ToUpper().Contains("YES");
                ChangingRow = false;
            }
            EventVTBOSGridOnRowEnter?.Invoke(sender, e);
        }

        /// <summary>
        /// Sets every Enable flag of the one-shot controls to the same value.
        /// </summary>
        public void SetEnableControls(bool status)
        {
            // The Enable table is kept to one row of flags with one column per
            // eVTBOSEnableTableCols member. That row is created on the first call if the table is
            // empty.
            DataTable table = dataSetVTBOS.Tables[(int)eVTBOSDataSetTables.Enable];
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            // Every column of that row gets the same status, e.g. false disables every one-shot
            // control at once.
            foreach (DataColumn col in table.Columns)
                table.Rows[0][col] = status;
        }

        /// <summary>
        /// Adds the control to the panel, binds the given property to the Display table's column of
        /// the same name, and tags the control "0,0,&lt;column&gt;", e.g. "0,0,AtTime".
        /// </summary>
        private T Bound<T>(Panel panel, T control, string property, eVTBOSDisplayTableCols column) where T : Control
        {
            panel.Controls.Add(control);
            // With formatting enabled, the binding converts between the column's type and the
            // property's type, e.g. a stored number into NumericEdit.Value.
            control.DataBindings.Add(property, dataSetVTBOS, "Display." + column, true);
            control.Tag = "0,0," + column;
            return control;
        }
    }
}
