// The ground station interrogation schedule screen: a station's interrogations in a grid (columns of
// eGndInterrogationDataGrid), the current one's enable, start and stop, and its Add/Remove keys bound to the Display row.
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DorbeVan;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    /// <summary>
    /// Hosts the interrogation grid above a panel of edit controls; every grid cell is addressed by
    /// the integer value of an eGndInterrogationDataGrid member, and the edit controls are bound to
    /// the dataset's Display table.
    /// </summary>
    public class TPGEGndStationInterrogation : UserControl
    {
        /// <summary>
        /// Each public event re-raises one control or grid event with the control's own sender and
        /// arguments, so the front end handles it outside this screen.
        /// </summary>
        public event cmdGndIAdd_OnTextChanged EventGndIAddOnTextChanged;
        public event cmdGndIRemove_OnTextChanged EventGndIRemoveOnTextChanged;
        public event numGndStart_OnAfterChangeValue EventGndIStartOnAfterChangeValue;
        public event numGndStop_OnAfterChangeValue EventGndIStopOnAfterChangeValue;
        public event chkGndIEnable_OnCheckedChanged EventGndIEnableOnCheckedChanged;
        public event cboGndIMasks_OnSelectedIndexChanged EventGndIMasksOnSelectedIndexChanged;
        public event dgdGndInterrogation_OnCellDoubleClick EventGridGndIOnCellDoubleClick;
        public event dgdGndInterrogation_OnRowEnter EventGridGndIOnRowEnter;
        public event dgdGndInterrogation_OnCellClick EventGridGndIOnCellClick;
        public event dgdGndInterrogation_OnKeyDown EventGridGndIOnKeyDown;

        /// <summary>True while the screen or the front end loads a row into the controls; their handlers then write nothing back.</summary>
        public bool ChangingRow;

        /// <summary>
        /// Holds three tables. Display carries the bound values of the current interrogation and
        /// the schedule limits. Enable carries the soft-key flags. Masks supplies the combo box.
        /// </summary>
        public DataSet dataSetGndIntrr;
        public DataGridView dgdGndInterrogation;
        public CheckBox chkEnable;
        public NumericEdit numStart;
        public NumericEdit numStop;
        public ComboBox cboMasks;
        public Button cmdAdd;
        public Button cmdRemove;
        public Button cmdMAFields;

        public TPGEGndStationInterrogation(TPGEContainer mc)
        {
            dataSetGndIntrr = new DataSet("dataSetGndIntrr");
            DataTable display = dataSetGndIntrr.Tables.Add("Display");
            // Columns whose names contain "Time" or "ing" are typed double, so StartTime and
            // IStartingAt are numbers; every other column is object.
            foreach (string col in Enum.GetNames(typeof(eGndInterrogationDisplayTableCols)))
                display.Columns.Add(col, col.Contains("Time") || col.Contains("ing") ? typeof(double) : typeof(object));
            // The time defaults span 0 to 6550, the same range TimeEdit gives the numeric editors,
            // so an empty Display table still yields valid schedule limits.
            display.Columns["Add"].DefaultValue = "Add";
            display.Columns["Remove"].DefaultValue = "Remove";
            display.Columns["Enable"].DefaultValue = true;
            display.Columns["StartTime"].DefaultValue = 0D;
            display.Columns["StopTime"].DefaultValue = 6550D;
            display.Columns["IStartingAt"].DefaultValue = 0D;
            display.Columns["IStoppingAt"].DefaultValue = 6550D;
            DataTable enable = dataSetGndIntrr.Tables.Add("Enable");
            foreach (string col in Enum.GetNames(typeof(eGndInterrogationEnableTableCols)))
                enable.Columns.Add(col, typeof(bool)).DefaultValue = false;
            DataTable masks = dataSetGndIntrr.Tables.Add("Masks");
            masks.Columns.Add("MaskID", typeof(int));
            masks.Columns.Add("MaskName", typeof(string));
            masks.Columns.Add("Pattern", typeof(byte[]));
            masks.Columns.Add("Frame", typeof(string));
            masks.Columns.Add("Length", typeof(short));
            masks.Columns.Add("Type", typeof(short));

            // The grid is read-only and selects one full row, so it changes only through
            // PopulateGrid, AddFrameMessage and RemoveFrameMessage.
            dgdGndInterrogation = new DataGridView { Dock = DockStyle.Top, Height = 300, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            // Grid columns are created in enum order. PopulateGrid and AddFrameMessage pass cell
            // values positionally, so their argument order must follow this same order.
            foreach (string col in Enum.GetNames(typeof(eGndInterrogationDataGrid)))
                dgdGndInterrogation.Columns.Add(col, col);
            dgdGndInterrogation.CellDoubleClick += (s, e) => EventGridGndIOnCellDoubleClick?.Invoke(s, e);
            dgdGndInterrogation.CellClick += (s, e) => EventGridGndIOnCellClick?.Invoke(s, e);
            dgdGndInterrogation.KeyDown += (s, e) => EventGridGndIOnKeyDown?.Invoke(s, e);
            // RowEnter goes through a local handler, which loads the row into the editors before
            // forwarding the event.
            dgdGndInterrogation.RowEnter += dgdGndInterrogation_RowEnter;

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            chkEnable = new CheckBox { Text = "Enable", Tag = "Enable,0,Enable" };
            // All bindings name "Display" in the same dataset, so they share one binding position
            // and follow the same Display row.
            chkEnable.DataBindings.Add("Checked", dataSetGndIntrr, "Display.Enable", true);
            chkEnable.CheckedChanged += chkEnable_CheckedChanged;
            numStart = TimeEdit("StartTime");
            numStart.AfterChangeValue += (s, e) => EventGndIStartOnAfterChangeValue?.Invoke(s, e);
            numStop = TimeEdit("StopTime");
            numStop.AfterChangeValue += (s, e) => EventGndIStopOnAfterChangeValue?.Invoke(s, e);
            // The combo's SelectedIndex is used as a Masks row index in AddFrameMessage, which
            // relies on the list keeping the table's row order.
            cboMasks = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = masks, DisplayMember = "MaskName", Tag = "MaskName,0,MaskName" };
            cboMasks.SelectedIndexChanged += (s, e) => EventGndIMasksOnSelectedIndexChanged?.Invoke(s, e);
            cmdAdd = new Button { Text = "Add" };
            // The button captions come from the Display row, defaulting to "Add" and "Remove". A
            // caption change in the data raises TextChanged, which is forwarded.
            cmdAdd.DataBindings.Add("Text", dataSetGndIntrr, "Display.Add", true);
            cmdAdd.TextChanged += (s, e) => EventGndIAddOnTextChanged?.Invoke(s, e);
            cmdRemove = new Button { Text = "Remove" };
            cmdRemove.DataBindings.Add("Text", dataSetGndIntrr, "Display.Remove", true);
            cmdRemove.TextChanged += (s, e) => EventGndIRemoveOnTextChanged?.Invoke(s, e);
            cmdMAFields = new Button { Text = "MA Fields", Tag = "Hyperlink,MA Fields Menu" };
            panel.Controls.AddRange(new Control[] { cboMasks, cmdAdd, cmdRemove, chkEnable, new Label { Text = "Start (secs)" }, numStart, new Label { Text = "Stop (secs)" }, numStop, cmdMAFields });
            // The Fill panel is added before the Top-docked grid. The grid therefore lays out
            // first and takes the top 300 pixels, and the panel fills what remains.
            Controls.Add(panel);
            Controls.Add(dgdGndInterrogation);
        }

        private NumericEdit TimeEdit(string column)
        {
            // Editors accept 0 to 6550 seconds and display one decimal, matching the F1 text the
            // grid holds.
            NumericEdit num = new NumericEdit { Tag = column + ",0," + column, Range = new NationalInstruments.UI.Range(0D, 6550D), CoercionInterval = 0.1D, FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(1) };
            num.DataBindings.Add("Value", dataSetGndIntrr, "Display." + column, true);
            return num;
        }

        /// <summary>
        /// Shows a station's interrogations as the scenario holds them (2 frame, 3 mask name, 4 type,
        /// 5 length, 7 mask id, 8 start, 9 stop, 10 enable, 17 interval number).
        /// </summary>
        public void PopulateGrid(DataRow[] drows)
        {
            // Clearing and adding rows can raise RowEnter. ChangingRow keeps those events from
            // loading half-filled rows into the editors.
            ChangingRow = true;
            dgdGndInterrogation.Rows.Clear();
            for (int i = 0; i < drows.Length; i++)
            {
                DataRow r = drows[i];
                // The CRowID cell is set to the row's position in drows, so the rows are numbered
                // 0, 1, 2 and so on.
                dgdGndInterrogation.Rows.Add(r[17].ToString(), Time(r[8]), Time(r[9]), Convert.ToBoolean(r[10]) ? "Yes" : "No",
                    r[3].ToString(), r[2].ToString(), r[4].ToString(), r[5].ToString(), r[7].ToString(), i.ToString());
            }
            ChangingRow = false;
        }

        private static string Time(object secs)
        {
            // Invariant culture gives a dot decimal ("7" becomes "7.0"). This matches the
            // InvariantCulture parses that read grid times back.
            return Convert.ToDouble(secs).ToString("F1", CultureInfo.InvariantCulture);
        }

        private double DisplayTime(string column)
        {
            DataTable display = dataSetGndIntrr.Tables["Display"];
            // Reads the first Display row, or the column default when there is none. With an empty
            // table, IStoppingAt yields 6550.
            return Convert.ToDouble(display.Rows.Count > 0 ? display.Rows[0][column] : display.Columns[column].DefaultValue);
        }

        /// <summary>
        /// Appends an interrogation of the selected mask (the first when none is selected), enabled, from
        /// the last one's stop (or the schedule's start) to the schedule's stop, and makes it current.
        /// False when there is no mask or the last one already stops at the schedule's stop.
        /// </summary>
        public bool AddFrameMessage()
        {
            DataTable masks = dataSetGndIntrr.Tables["Masks"];
            if (masks.Rows.Count == 0)
                return false;
            // A SelectedIndex of -1 (nothing selected) falls back to the first mask.
            DataRow mask = masks.Rows[cboMasks.SelectedIndex >= 0 ? cboMasks.SelectedIndex : 0];
            int count = dgdGndInterrogation.Rows.Count;
            // The new interrogation starts where the last grid row stops. For example, a last stop
            // of "120.0" and an IStoppingAt of 6550 give a new row from 120.0 to 6550.0; a last
            // stop of "6550.0" makes start >= stop, so nothing is added.
            double start = count > 0 ? Convert.ToDouble(dgdGndInterrogation[(int)eGndInterrogationDataGrid.StopTime, count - 1].Value, CultureInfo.InvariantCulture) : DisplayTime("IStartingAt");
            double stop = DisplayTime("IStoppingAt");
            if (start >= stop)
                return false;
            // Numbers are the highest existing value plus one, so removed numbers are not reused.
            // CRowIDs 0 and 2 give 3; an empty grid gives interval 1 and row id 0.
            int ninterval = 0, rowid = -1;
            foreach (DataGridViewRow row in dgdGndInterrogation.Rows)
            {
                ninterval = Math.Max(ninterval, Convert.ToInt32(row.Cells[(int)eGndInterrogationDataGrid.NInterval].Value));
                rowid = Math.Max(rowid, Convert.ToInt32(row.Cells[(int)eGndInterrogationDataGrid.CRowID].Value));
            }
            int added = dgdGndInterrogation.Rows.Add((ninterval + 1).ToString(), Time(start), Time(stop), "Yes", mask["MaskName"].ToString(), mask["Frame"].ToString(),
                mask["Type"].ToString(), mask["Length"].ToString(), mask["MaskID"].ToString(), (rowid + 1).ToString());
            dgdGndInterrogation.ClearSelection();
            dgdGndInterrogation.Rows[added].Selected = true;
            // Setting CurrentCell can raise RowEnter before the row is complete. The explicit
            // LoadRow that follows puts the new row's values into the editors regardless.
            dgdGndInterrogation.CurrentCell = dgdGndInterrogation.Rows[added].Cells[(int)eGndInterrogationDataGrid.StartTime];
            LoadRow(added);
            return true;
        }

        public void RemoveFrameMessage(int row)
        {
            // Remaining rows keep their NInterval and CRowID, so numbering can have gaps.
            dgdGndInterrogation.Rows.RemoveAt(row);
        }

        /// <summary>The edit controls and the Enable row the soft keys follow, on or off together.</summary>
        public void SetEnableControls(bool status)
        {
            // cmdAdd and cboMasks are not touched, so a new interrogation can still be added while
            // the rest is disabled.
            chkEnable.Enabled = numStart.Enabled = numStop.Enabled = cmdMAFields.Enabled = cmdRemove.Enabled = status;
            DataTable enable = dataSetGndIntrr.Tables["Enable"];
            if (enable.Rows.Count > 0)
            {
                // Every soft-key flag is set to the same status. AcceptChanges leaves the Enable
                // row with no pending edits. With no Enable row, only the controls change.
                foreach (DataColumn col in enable.Columns)
                    enable.Rows[0][col] = status;
                enable.AcceptChanges();
            }
        }

        public bool IsValidStartTime(short maskid, short rowid, double start, double stop)
        {
            // Start and stop edits use the same overlap check.
            return IsValidTime(maskid, rowid, start, stop);
        }

        public bool IsValidStopTime(short maskid, short rowid, double start, double stop)
        {
            return IsValidTime(maskid, rowid, start, stop);
        }

        /// <summary>
        /// An interrogation's times are valid when it starts before it stops and overlaps no other
        /// interrogation of the same mask.
        /// </summary>
        private bool IsValidTime(short maskid, short rowid, double start, double stop)
        {
            // A zero-length or reversed interval is rejected before any row is compared.
            if (start >= stop)
                return false;
            foreach (DataGridViewRow row in dgdGndInterrogation.Rows)
            {
                // Rows of other masks are skipped, and so is the row being checked, matched by
                // CRowID, so it never conflicts with its own old times.
                if (Convert.ToInt16(row.Cells[(int)eGndInterrogationDataGrid.CMaskID].Value) != maskid || Convert.ToInt16(row.Cells[(int)eGndInterrogationDataGrid.CRowID].Value) == rowid)
                    continue;
                double ostart = Convert.ToDouble(row.Cells[(int)eGndInterrogationDataGrid.StartTime].Value, CultureInfo.InvariantCulture);
                double ostop = Convert.ToDouble(row.Cells[(int)eGndInterrogationDataGrid.StopTime].Value, CultureInfo.InvariantCulture);
                // Intervals are half-open, so touching ones pass. Against 10.0 to 20.0, a
                // candidate of 20.0 to 30.0 is valid, while 15.0 to 25.0 overlaps and fails.
                if (start < ostop && ostart < stop)
                    return false;
            }
            return true;
        }

        /// <summary>Loads a grid row's enable, start and stop into the edit controls.</summary>
        private void LoadRow(int index)
        {
            DataGridViewRow row = dgdGndInterrogation.Rows[index];
            // A row being added is entered before its cells hold their values.
            if (row.Cells[(int)eGndInterrogationDataGrid.StopTime].Value == null)
                return;
            // ChangingRow stops chkEnable_CheckedChanged from writing the value just read back
            // into the grid.
            ChangingRow = true;
            chkEnable.Checked = row.Cells[(int)eGndInterrogationDataGrid.Enable].Value.ToString() == "Yes";
            numStart.Value = Convert.ToDouble(row.Cells[(int)eGndInterrogationDataGrid.StartTime].Value, CultureInfo.InvariantCulture);
            numStop.Value = Convert.ToDouble(row.Cells[(int)eGndInterrogationDataGrid.StopTime].Value, CultureInfo.InvariantCulture);
            // The Display row holds the current interrogation's values too, so a later change of the row keeps them.
            if (dataSetGndIntrr.Tables["Display"].Rows.Count > 0)
            {
                // WriteValue pushes each editor's value into the bound Display column.
                // AcceptChanges then commits the row, leaving it unmodified.
                chkEnable.DataBindings["Checked"].WriteValue();
                numStart.DataBindings["Value"].WriteValue();
                numStop.DataBindings["Value"].WriteValue();
                dataSetGndIntrr.AcceptChanges();
            }
            ChangingRow = false;
        }

        private void dgdGndInterrogation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Index checks guard against RowEnter events whose RowIndex is not one of the grid's
            // rows.
            if (!ChangingRow && e.RowIndex >= 0 && e.RowIndex < dgdGndInterrogation.Rows.Count)
                LoadRow(e.RowIndex);
            // Forwarded even while ChangingRow is set, so the front end sees every row entry.
            EventGridGndIOnRowEnter?.Invoke(sender, e);
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The current interrogation's Yes/No follows the check box; the scenario is rebuilt from the grid.
            if (!ChangingRow && dgdGndInterrogation.CurrentRow != null)
                dgdGndInterrogation[(int)eGndInterrogationDataGrid.Enable, dgdGndInterrogation.CurrentRow.Index].Value = chkEnable.Checked ? "Yes" : "No";
            // Forwarded even while a row is loading; only the grid write is suppressed.
            EventGndIEnableOnCheckedChanged?.Invoke(sender, e);
        }
    }
}
