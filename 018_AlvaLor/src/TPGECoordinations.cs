// The intruder's coordination screen, the twin of the broadcast one: its coordination grid, the start, stop, enable, INI, RL and AQ controls bound to its display row (a grid row entered is loaded into it, an edit written back to the row), the coordination masks the container gives, and the events the front end subscribes to.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;

namespace AlvaLor
{
    /// <summary>
    /// Edits the intruder's coordinations: a read-only grid lists them, and a set of controls bound
    /// to the one-row Display table edits the selected one. Entering a grid row copies its cells
    /// into Display, with ChangingRow raised, so the bound controls show that row. Editing the
    /// Enable, INI, RL or AQ control writes the value back into the current grid row's cell. The
    /// Masks table is filled by the container when one is given, and SetEnableControls sets the
    /// Enable table's flags by coordination type. Every control event is passed on, with its sender
    /// and arguments, to a public event for the front end.
    /// </summary>
    public class TPGECoordinations : UserControl
    {
        public event cmdCAdd_OnTextChanged EventAddOnTextChanged;
        public event cmdCRemove_OnTextChanged EventRemoveOnTextChanged;
        public event AfterChangeNumericValueEventHandler EventCStartOnAfterChangeValue;
        public event AfterChangeNumericValueEventHandler EventCStopOnAfterChangeValue;
        public event chkCEnable_OnCheckedChanged EventCEnableOnCheckedChanged;
        public event EventHandler EventCoordinationsINIOnCheckedChanged;
        public event AfterChangeNumericValueEventHandler EventCRLOnAfterChangeValue;
        public event AfterChangeNumericValueEventHandler EventCAQOnAfterChangeValue;
        public event dgdCoordinations_OnRowEnter EventCoordinationsGridOnRowEnter;
        public event dgdCoordinations_OnCellDoubleClick EventCoordinationsGridOnCellDoubleClick;
        public event dgdCoordinations_OnKeyDown EventCoordinationsOnKeyDown;

        /// <summary>
        /// True only while RowEnter copies a grid row into the Display table.
        /// </summary>
        public bool ChangingRow;
        /// <summary>
        /// Its tables and their columns are reached by the integer values of
        /// eCoordinationsDataSetTables and of the column enums, so their order must match those
        /// enums.
        /// </summary>
        public DataSet dataSetCoordination;
        public DataGridView dgdCoordinations;
        public NumericEdit numStart;
        public NumericEdit numStop;
        public NumericEdit numRL;
        public NumericEdit numAQ;
        public CheckBox chkEnable;
        public CheckBox chkINI;
        public Button cmdAdd;
        public Button cmdRemove;
        public Button cmdMUFields;

        /// <summary>
        /// May be null, in which case the Masks table is left as built.
        /// </summary>
        private TPGEContainer myContainer;

        public TPGECoordinations(TPGEContainer mc)
        {
            myContainer = mc;
            dataSetCoordination = ScreenDataSet.Build("dataSetCoordination", typeof(eCoordinationsDataSetTables), typeof(eCoordinationsDisplayTableCols), typeof(eCoordinationsEnableTableCols), typeof(eCoordinationMasksTableCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            // Read-only with single full-row selection, so CurrentRow is the one coordination
            // being edited, and the grid's cells change only through code.
            dgdCoordinations = new DataGridView { AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Width = 600 };
            // WriteBack and RowEnter index cells by eCoordinationsDataGrid values, so the grid's
            // columns stay in that enum's order.
            foreach (string col in Enum.GetNames(typeof(eCoordinationsDataGrid)))
                dgdCoordinations.Columns.Add(col, col);
            panel.Controls.Add(dgdCoordinations);
            cmdAdd = Bound(panel, new Button { Text = "Add" }, "Text", eCoordinationsDisplayTableCols.Add);
            cmdRemove = Bound(panel, new Button { Text = "Remove" }, "Text", eCoordinationsDisplayTableCols.Remove);
            // Both time fields show two decimals.
            numStart = Bound(panel, new NumericEdit { FormatMode = NumericFormatMode.CreateSimpleDoubleMode(2) }, "Value", eCoordinationsDisplayTableCols.StartTime);
            numStop = Bound(panel, new NumericEdit { FormatMode = NumericFormatMode.CreateSimpleDoubleMode(2) }, "Value", eCoordinationsDisplayTableCols.StopTime);
            chkEnable = Bound(panel, new CheckBox { Text = "Enable" }, "Checked", eCoordinationsDisplayTableCols.Enable);
            chkINI = Bound(panel, new CheckBox { Text = "INI" }, "Checked", eCoordinationsDisplayTableCols.INI);
            numRL = Bound(panel, new NumericEdit(), "Value", eCoordinationsDisplayTableCols.RL);
            numAQ = Bound(panel, new NumericEdit(), "Value", eCoordinationsDisplayTableCols.AQ);
            // Not bound to the Display row, and its tag does not follow the "0,0,column" form the
            // others get from Bound.
            cmdMUFields = new Button { Text = "MU Fields", Tag = "Hyperlink,Coordination MU Fields Menu" };
            panel.Controls.Add(cmdMUFields);
            Controls.Add(panel);

            // Masks are loaded once, into the table named by the Masks entry.
            if (myContainer != null)
                myContainer.GetCollectionCoordinationsMask(dataSetCoordination, dataSetCoordination.Tables[(int)eCoordinationsDataSetTables.Masks].TableName);

            cmdAdd.TextChanged += (s, e) => EventAddOnTextChanged?.Invoke(s, e);
            cmdRemove.TextChanged += (s, e) => EventRemoveOnTextChanged?.Invoke(s, e);
            numStart.AfterChangeValue += (s, e) => EventCStartOnAfterChangeValue?.Invoke(s, e);
            numStop.AfterChangeValue += (s, e) => EventCStopOnAfterChangeValue?.Invoke(s, e);
            // Stores "Yes" or "No", which RowEnter reads back case-insensitively. Start and stop
            // times are not written back this way.
            chkEnable.CheckedChanged += (s, e) => { WriteBack(eCoordinationsDataGrid.Enable, chkEnable.Checked ? "Yes" : "No"); EventCEnableOnCheckedChanged?.Invoke(s, e); };
            chkINI.CheckedChanged += (s, e) => { WriteBack(eCoordinationsDataGrid.INI, chkINI.Checked ? "Yes" : "No"); EventCoordinationsINIOnCheckedChanged?.Invoke(s, e); };
            // The value is stored as text, which RowEnter reads back with Convert.ToInt16.
            numRL.AfterChangeValue += (s, e) => { WriteBack(eCoordinationsDataGrid.RL, Convert.ToString(numRL.Value)); EventCRLOnAfterChangeValue?.Invoke(s, e); };
            numAQ.AfterChangeValue += (s, e) => { WriteBack(eCoordinationsDataGrid.AQ, Convert.ToString(numAQ.Value)); EventCAQOnAfterChangeValue?.Invoke(s, e); };
            dgdCoordinations.CellDoubleClick += (s, e) => EventCoordinationsGridOnCellDoubleClick?.Invoke(s, e);
            dgdCoordinations.KeyDown += (s, e) => EventCoordinationsOnKeyDown?.Invoke(s, e);
            dgdCoordinations.RowEnter += dgdCoordinations_RowEnter;
        }

        /// <summary>
        /// An edit goes into the current grid row, unless that row is being loaded.
        /// </summary>
        private void WriteBack(eCoordinationsDataGrid column, string value)
        {
            // When ChangingRow is set, the control changes are caused by the Display copy in
            // RowEnter. RowEnter fires before the entered row becomes current, so without this
            // check the new row's values would be written into the row being left.
            if (!ChangingRow && dgdCoordinations.CurrentRow != null)
                dgdCoordinations[(int)column, dgdCoordinations.CurrentRow.Index].Value = value;
        }

        private void dgdCoordinations_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataTable display = dataSetCoordination.Tables[(int)eCoordinationsDataSetTables.Display];
            // Raised before the Display cells change, because each change moves a bound control
            // whose handler calls WriteBack.
            ChangingRow = true;
            // An out-of-range index or an empty Display table skips the copy, but the event below
            // is still raised.
            if (e.RowIndex >= 0 && e.RowIndex < dgdCoordinations.Rows.Count && display.Rows.Count > 0)
            {
                DataGridViewRow row = dgdCoordinations.Rows[e.RowIndex];
                // Invariant culture means "12.50" reads as 12.5 on any machine. An empty cell
                // gives 0, and text that is not a number throws.
                display.Rows[0][(int)eCoordinationsDisplayTableCols.StartTime] = Convert.ToDouble(row.Cells[(int)eCoordinationsDataGrid.StartTime].Value, System.Globalization.CultureInfo.InvariantCulture);
                display.Rows[0][(int)eCoordinationsDisplayTableCols.StopTime] = Convert.ToDouble(row.Cells[(int)eCoordinationsDataGrid.StopTime].Value, System.Globalization.CultureInfo.InvariantCulture);
                // "Yes", "yes" or "YES" give true, and anything else, including an empty cell,
                // gives false.
                display.Rows[0][(int)eCoordinationsDisplayTableCols.Enable] = Convert.ToString(row.Cells[(int)eCoordinationsDataGrid.Enable].Value).ToUpper().Contains("YES");
                display.Rows[0][(int)eCoordinationsDisplayTableCols.INI] = Convert.ToString(row.Cells[(int)eCoordinationsDataGrid.INI].Value).ToUpper().Contains("YES");
                // An empty cell gives 0, and a value outside the Int16 range or not a number
                // throws.
                display.Rows[0][(int)eCoordinationsDisplayTableCols.RL] = Convert.ToInt16(row.Cells[(int)eCoordinationsDataGrid.RL].Value);
                display.Rows[0][(int)eCoordinationsDisplayTableCols.AQ] = Convert.ToInt16(row.Cells[(int)eCoordinationsDataGrid.AQ].Value);
                // Marks the copied values as original.
                dataSetCoordination.AcceptChanges();
            }
            // Cleared before the event, so edits a subscriber makes are written back to the grid.
            ChangingRow = false;
            EventCoordinationsGridOnRowEnter?.Invoke(sender, e);
        }

        /// <summary>
        /// Sets the Enable flags as the broadcast screen does: a Dynamic coordination's controls
        /// all follow status; a Static one's start and stop times stay locked. TxId is left as it is.
        /// </summary>
        public void SetEnableControls(bool status, string stypesquitter)
        {
            DataTable table = dataSetCoordination.Tables[(int)eCoordinationsDataSetTables.Enable];
            // The type is compared as text with the enum names. Any other string returns without
            // touching the table.
            bool dynamic = stypesquitter == Enum.GetName(typeof(eIType), eIType.Dynamic);
            if (!dynamic && stypesquitter != Enum.GetName(typeof(eIType), eIType.Static))
                return;
            // Makes sure there is a row to write the flags into.
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            // Every flag except TxId takes status.
            foreach (DataColumn col in table.Columns)
                if (col.Ordinal != (int)eCoordinationsEnableTableCols.TxId)
                    table.Rows[0][col] = status;
            // For example, Static with status true enables everything except StartTime and
            // StopTime, and leaves TxId as it was.
            if (!dynamic)
            {
                table.Rows[0][(int)eCoordinationsEnableTableCols.StartTime] = false;
                table.Rows[0][(int)eCoordinationsEnableTableCols.StopTime] = false;
            }
        }

        /// <summary>
        /// Adds the control, binds it to the Display column named by the enum value, and tags it
        /// "0,0," plus that name. Returning T lets the caller keep the exact control type.
        /// </summary>
        private T Bound<T>(Panel panel, T control, string property, eCoordinationsDisplayTableCols column) where T : Control
        {
            panel.Controls.Add(control);
            control.DataBindings.Add(property, dataSetCoordination, "Display." + column, true);
            control.Tag = "0,0," + column;
            return control;
        }
    }
}
