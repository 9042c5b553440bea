// The SDX screen's interrogation table: one grid row an interrogation, the fields of the selected row, and the events the front end handles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using TalsaVex;
using TPGEUtilities;

namespace CYVIDOR
{
    /// <summary>
    /// Every field is bound to row 0 of the Display table, so a value set in that row shows in its
    /// field and an edit in a field lands in the row. The grid holds one row per interrogation, and
    /// GetSingleInterrSchema turns any grid row into a schema.
    /// </summary>
    public class TPGEXPDRSDXITable : UserControl
    {
        public DataGridView dgdTransmitter = new DataGridView();
        public ComboBox cboMode = new ComboBox(), cboMasks = new ComboBox(), cboPMode = new ComboBox();
        public NumericEdit numAAOrig = new NumericEdit(), numAAInt = new NumericEdit(), numPRF = new NumericEdit(), numPower = new NumericEdit(), numFreq = new NumericEdit();
        public CheckBox chkEnable = new CheckBox(), chkSync = new CheckBox();
        public Button cmdAdd = new Button(), cmdRemove = new Button(), cmdMEFields = new Button();
        public DataSet dataSetITable = new DataSet();
        /// <summary>
        /// changingRow is true only while AddFrameMessage adds and selects a row, and
        /// ChangingPowerRange only while SetPowerDevRange writes its cells. Grid and field handlers
        /// that read them can tell those writes from the user's. The other flags are not set in
        /// this class.
        /// </summary>
        public bool changingRow, LoadingPage, ChangingMessageType, TopRowChanged, PopulatingGrid, ChangingPowerRange;
        public eActionEvent actionEvent;
        // The interrogations a table holds: one a slot of the SDX's 64.
        public int ITableMaxSize = 64;
        /// <summary>
        /// Supplies the mode and power mode lists, the pulse deviation limits, and the name-to-type
        /// and name-to-index lookups used below.
        /// </summary>
        private TPGEUtility mytools = new TPGEUtility();

        /// <summary>
        /// Each event is raised from a lambda in the constructor, which passes on the inner control
        /// as sender along with its own event args. The lambda does nothing when no handler is
        /// attached.
        /// </summary>
        public event cboSDXITableMode_OnSelectedIndexChanged EventSDXITableModeOnSelectedIndexChanged;
        public event cboSDXITableMasks_OnSelectedIndexChanged EventSDXITableMasksOnSelectedIndexChanged;
        public event cboSDXITablePMode_OnSelectedIndexChanged EventSDXITablePModeOnSelectedIndexChanged;
        public event numSDXITableAAOrig_OnAfterChangeValue EventSDXITableAAOrigOnAfterChangeValue;
        public event numSDXITableAAInt_OnAfterChangeValue EventSDXITableAAIntOnAfterChangeValue;
        public event numSDXITablePRF_OnAfterChangeValue EventSDXITablePRFOnAfterChangeValue;
        public event numSDXITablePower_OnAfterChangeValue EventSDXITablePowerOnAfterChangeValue;
        public event numSDXITableFreq_OnAfterChangeValue EventSDXITableFreqOnAfterChangeValue;
        public event chkSDXITableEnable_OnCheckedChanged EventSDXITableEnableOnCheckedChanged;
        public event chkSDXITableSync_OnCheckedChanged EventSDXITableSyncOnCheckedChanged;
        public event cmdSDXITableAdd_OnTextChanged EventSDXITableAddOnTextChanged;
        public event cmdSDXITableRemove_OnTextChanged EventSDXITableRemoveOnTextChanged;
        public event SDXITabledgdTransmitter_OnCellDoubleClick EventSDXITableGridOnCellDoubleClick;
        public event SDXITabledgdTransmitter_OnRowEnter EventSDXITableGridTransmitterOnRowEnter;
        public event SDXITabledgdTransmitter_OnKeyDown EventSDXITableGridTransmitterOnKeyDown;
        public event dgdSDXITableTransmitter_OnCellValueChanged EventSDXITableTransmitterOnCellValueChanged;

        public TPGEXPDRSDXITable()
        {
            // The entry at index t is the column enum for the table that Enum.GetName names for t,
            // so this array must keep the order of eXPDRSDXITableDataSetTables. The fourth
            // argument is true for tables from Enable onwards, and the fifth is false only for
            // Masks.
            Type[] columns = { typeof(eXPDRSDXITableDisplayTableCols), typeof(eXPDRSDXITableMasksTableCols), typeof(eXPDRSDXITableEnableTableCols), typeof(eXPDRSDXITableVisibleTableCols) };
            for (int t = 0; t < columns.Length; t++)
                TPGEXPDRSDX.AddSetupTable(dataSetITable, Enum.GetName(typeof(eXPDRSDXITableDataSetTables), t), columns[t], t >= (int)eXPDRSDXITableDataSetTables.Enable, t != (int)eXPDRSDXITableDataSetTables.Masks);
            // Everything below reads and writes row 0 of this table, which is the row the fields
            // are bound to.
            DataTable display = dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Display];
            // These texts become the Add and Remove buttons' captions through the Text binding
            // below. A later change to either cell changes the caption and raises that button's
            // TextChanged.
            display.Rows[0]["Add"] = "Add";
            display.Rows[0]["Remove"] = "Remove";

            // Grid columns follow eXPDRSDXITableDataGrid in declaration order, so casting one of
            // its members to int gives the column index, as SetPowerDevRange and
            // GetSingleInterrSchema do.
            foreach (string name in Enum.GetNames(typeof(eXPDRSDXITableDataGrid)))
                dgdTransmitter.Columns.Add(name, name);
            // Without the empty new-row line, Rows.Count is exactly the number of interrogations,
            // which SetOneRowTable relies on.
            dgdTransmitter.AllowUserToAddRows = false;
            dgdTransmitter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            cboMode.Items.AddRange(mytools.XPDR1030BMessageModes);
            cboPMode.Items.AddRange(mytools.PowerModeName);
            // the table's mode starts on its first, the Mode S interrogation (the type the SDX's interrogation table
            // sends for it), the power mode on the one an unset power mode falls back to
            display.Rows[0]["Mode"] = cboMode.Items[0];
            display.Rows[0]["PMode"] = cboPMode.Items[0];
            cmdMEFields.Text = "Fields";
            cmdMEFields.Tag = "Hyperlink,Interrogation Table Frame Details Menu";

            foreach (KeyValuePair<Control, string> bound in new Dictionary<Control, string> { { cboMode, "Mode" }, { numAAOrig, "AAOrig" }, { numAAInt, "AAInt" },
                { cboMasks, "MaskName" }, { chkEnable, "Enable" }, { chkSync, "Sync" }, { cmdRemove, "Remove" }, { cmdAdd, "Add" }, { numPRF, "PRF" },
                { numPower, "Power" }, { numFreq, "Frequency" }, { cboPMode, "PMode" } })
            {
                bound.Key.Name = bound.Value;
                // The Tag holds column, table index and column, comma separated. For example,
                // numPRF gets Name "PRF" and Tag "PRF,n,PRF", with n the Display table's index.
                bound.Key.Tag = bound.Value + "," + (int)eXPDRSDXITableDataSetTables.Display + "," + bound.Value;
                // The bound property follows the control's type: SelectedItem for a list, Checked
                // for a box, Text for a button and Value for the numeric fields. A binding to a
                // DataTable follows its current row, which here is row 0.
                bound.Key.DataBindings.Add(bound.Key is ComboBox ? "SelectedItem" : bound.Key is CheckBox ? "Checked" : bound.Key is Button ? "Text" : "Value", display, bound.Value);
                // a list's choice is in the display row before the front end hears of it, as its handlers build the row's schema from there
                if (bound.Key is ComboBox)
                    ((ComboBox)bound.Key).SelectedIndexChanged += (o, e) => ((Control)o).DataBindings["SelectedItem"].WriteValue();
            }

            // The lists' forwarders are attached after the WriteValue handlers above, and handlers
            // run in the order attached. That order is what puts the choice in the row before the
            // front end's handler runs.
            cboMode.SelectedIndexChanged += (o, e) => EventSDXITableModeOnSelectedIndexChanged?.Invoke(o, e);
            cboMasks.SelectedIndexChanged += (o, e) => EventSDXITableMasksOnSelectedIndexChanged?.Invoke(o, e);
            cboPMode.SelectedIndexChanged += (o, e) => EventSDXITablePModeOnSelectedIndexChanged?.Invoke(o, e);
            numAAOrig.AfterChangeValue += (o, e) => EventSDXITableAAOrigOnAfterChangeValue?.Invoke(o, e);
            numAAInt.AfterChangeValue += (o, e) => EventSDXITableAAIntOnAfterChangeValue?.Invoke(o, e);
            numPRF.AfterChangeValue += (o, e) => EventSDXITablePRFOnAfterChangeValue?.Invoke(o, e);
            numPower.AfterChangeValue += (o, e) => EventSDXITablePowerOnAfterChangeValue?.Invoke(o, e);
            numFreq.AfterChangeValue += (o, e) => EventSDXITableFreqOnAfterChangeValue?.Invoke(o, e);
            chkEnable.CheckedChanged += (o, e) => EventSDXITableEnableOnCheckedChanged?.Invoke(o, e);
            chkSync.CheckedChanged += (o, e) => EventSDXITableSyncOnCheckedChanged?.Invoke(o, e);
            // Add and Remove raise their events on a caption change, not on a click; the binding
            // causes that change when the row's Add or Remove cell changes.
            cmdAdd.TextChanged += (o, e) => EventSDXITableAddOnTextChanged?.Invoke(o, e);
            cmdRemove.TextChanged += (o, e) => EventSDXITableRemoveOnTextChanged?.Invoke(o, e);
            dgdTransmitter.CellDoubleClick += (o, e) => EventSDXITableGridOnCellDoubleClick?.Invoke(o, e);
            dgdTransmitter.RowEnter += (o, e) => EventSDXITableGridTransmitterOnRowEnter?.Invoke(o, e);
            dgdTransmitter.KeyDown += (o, e) => EventSDXITableGridTransmitterOnKeyDown?.Invoke(o, e);
            // CellValueChanged also fires for cells written from code, as in AddFrameMessage and
            // SetPowerDevRange, and RowEnter fires for the row AddFrameMessage makes current. The
            // flags above are true at those times.
            dgdTransmitter.CellValueChanged += (o, e) => EventSDXITableTransmitterOnCellValueChanged?.Invoke(o, e);

            FlowLayoutPanel screen = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            screen.Controls.AddRange(new Control[] { cboMode, cboMasks, numAAOrig, numAAInt, chkEnable, chkSync, numPRF, numPower, numFreq, cboPMode,
                cmdAdd, cmdRemove, cmdMEFields, dgdTransmitter });
            TPGEXPDRSDX.LabelFields(screen, dataSetITable);
            Controls.Add(screen);
            Size = new System.Drawing.Size(620, 270);
            // The grid starts empty, so nothing that edits, removes or synchronizes a row is
            // enabled until these methods are called again with true.
            SetEnableControls(false);
            SetEnableSyncControl(false);
        }

        /// <summary>
        /// The row's fields can be edited and the row removed only while the table holds rows.
        /// </summary>
        public void SetEnableControls(bool state)
        {
            // chkSync, numFreq, cboPMode and cmdAdd are left as they are. Sync has its own method
            // below.
            foreach (Control c in new Control[] { cboMode, cboMasks, numAAOrig, numAAInt, chkEnable, numPRF, numPower, cmdRemove, cmdMEFields })
                c.Enabled = state;
            // The same state goes into the Enable table's row under these column names, some of
            // which, such as Details and FrameDetails, have no control in this class.
            DataRow enable = dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Enable].Rows[0];
            foreach (string column in new[] { "Details", "Remove", "AAOrig", "AAInt", "FrameDetails", "Mode", "Enable" })
                enable[column] = state;
        }

        /// <summary>
        /// Synchronizing needs two interrogations or more.
        /// </summary>
        public void SetEnableSyncControl(bool state)
        {
            // This is kept apart from SetEnableControls because sync needs a different row count,
            // as SetOneRowTable shows.
            chkSync.Enabled = state;
            dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Enable].Rows[0]["Sync"] = state;
        }

        /// <summary>
        /// After a row is removed: the controls as the rows left allow.
        /// </summary>
        public void SetOneRowTable()
        {
            // With two or more rows both the fields and Sync are enabled. With one row the fields
            // are enabled but Sync is not. With none, both are off.
            SetEnableControls(dgdTransmitter.Rows.Count > 0);
            SetEnableSyncControl(dgdTransmitter.Rows.Count > 1);
        }

        /// <summary>
        /// Names of the masks the table offers, in their order.
        /// </summary>
        public ArrayList GetCollectionMaskName()
        {
            ArrayList names = new ArrayList();
            // Names come in table row order, and ToString turns a DBNull name into an empty
            // string.
            foreach (DataRow mask in dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Masks].Rows)
                names.Add(mask["MaskName"].ToString());
            return names;
        }

        /// <summary>
        /// A copy of the current row added at the end and made current, numbered after the last.
        /// </summary>
        public void AddFrameMessage()
        {
            // A current row is required: CurrentRow is null on an empty grid, and the first access
            // below then throws.
            object[] cells = new object[dgdTransmitter.Columns.Count];
            for (int c = 0; c < cells.Length; c++)
                cells[c] = dgdTransmitter.CurrentRow.Cells[c].Value;
            changingRow = true;
            // Rows.Add returns the new row's index. The copied row still carries the source row's
            // number in column 0 until the next line replaces it.
            int index = dgdTransmitter.Rows.Add(cells);
            // The number is the position plus one. With rows 0 to 2 present, the new row gets
            // index 3 and the text "4".
            dgdTransmitter[0, index].Value = (index + 1).ToString();
            // Making the new cell current selects the new row and raises RowEnter while
            // changingRow is still true.
            dgdTransmitter.CurrentCell = dgdTransmitter[0, index];
            changingRow = false;
        }

        /// <summary>
        /// The pulse deviation range of a row at a power: the headroom to the power range's ends, held to the deviation
        /// limits, in the row and as the fields show it.
        /// </summary>
        public void SetPowerDevRange(int row, double power)
        {
            ChangingPowerRange = true;
            // Headroom is the distance from the power to each end of the power field's range, then
            // held to the utility's deviation limits. For example, with a range of -80 to -10 and
            // power -20, min is the larger of -60 and XPDRMinPwrDev, and max is the smaller of 10
            // and XPDRMaxPwrDev.
            double min = Math.Max(numPower.Range.Minimum - power, mytools.XPDRMinPwrDev);
            double max = Math.Min(numPower.Range.Maximum - power, mytools.XPDRMaxPwrDev);
            // The grid keeps the limits as current-culture text, which GetSingleInterrSchema's
            // double.TryParse reads back. The Display row keeps them as numbers.
            dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLPwrDevMin, row].Value = min.ToString();
            dgdTransmitter[(int)eXPDRSDXITableDataGrid.PLPwrDevMax, row].Value = max.ToString();
            DataRow display = dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Display].Rows[0];
            display["PLPwrDevMin"] = min;
            display["PLPwrDevMax"] = max;
            ChangingPowerRange = false;
        }

        /// <summary>
        /// The current row's range at its own power.
        /// </summary>
        public void SetPowerDevRange()
        {
            double power;
            // The power comes from the current row's Power cell, and an empty or unparsable cell
            // falls back to the power field's value. With no current row nothing changes.
            if (dgdTransmitter.CurrentRow != null)
                SetPowerDevRange(dgdTransmitter.CurrentRow.Index, double.TryParse(Convert.ToString(dgdTransmitter.CurrentRow.Cells[(int)eXPDRSDXITableDataGrid.Power].Value), out power) ? power : numPower.Value);
        }

        /// <summary>
        /// The schema of a row: its interrogation type (Name), power, PRF, pulses and levels; frequency, cable losses and
        /// power mode from the table's fields. A cell that does not parse takes the SDX screen's default.
        /// </summary>
        public ISchema GetSingleInterrSchema(int row)
        {
            // Convert.ToString gives an empty string for an empty cell, which then fails to parse
            // and takes the default.
            Func<eXPDRSDXITableDataGrid, string> cell = c => Convert.ToString(dgdTransmitter[(int)c, row].Value);
            // number(c, d) is the cell parsed as a double in the current culture, or d when it
            // does not parse.
            Func<eXPDRSDXITableDataGrid, double, double> number = (c, d) => { double v; return double.TryParse(cell(c), out v) ? v : d; };
            // flag(c) is true only for a cell reading True in any letter case. Anything else,
            // empty included, gives false.
            Func<eXPDRSDXITableDataGrid, bool> flag = c => { bool v; return bool.TryParse(cell(c), out v) && v; };
            // Frequency, the cable losses and the power mode come from this row rather than the
            // grid row, so every row's schema gets the same values.
            DataRow display = dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Display].Rows[0];
            // For example, a PRF cell of "250" gives 250, an empty one gives 100, and "12.7" gives
            // 12 after the cast to short. A Display Frequency of 0 or less gives 1030, and an
            // empty PLPwrDevMax cell gives 9.
            return new ISchema(null, (short)row, false, 0, mytools.GetInterrogationType(cell(eXPDRSDXITableDataGrid.Name)), (short)number(eXPDRSDXITableDataGrid.PRF, 100),
                number(eXPDRSDXITableDataGrid.Power, -20), Convert.ToDouble(display["Frequency"]) > 0 ? Convert.ToDouble(display["Frequency"]) : 1030,
                Convert.ToDouble(display["CableLoss"]), Convert.ToDouble(display["CableLossBot"]),
                number(eXPDRSDXITableDataGrid.PSP1, 2), number(eXPDRSDXITableDataGrid.PSP2, 8), number(eXPDRSDXITableDataGrid.PSP3, 2), number(eXPDRSDXITableDataGrid.PSP3, 2),
                number(eXPDRSDXITableDataGrid.PSP5, 4.35), number(eXPDRSDXITableDataGrid.PWP1, 0.8), number(eXPDRSDXITableDataGrid.PWP2, 0.8),
                number(eXPDRSDXITableDataGrid.PWP3, 0.8), number(eXPDRSDXITableDataGrid.PWP4, 0.8), flag(eXPDRSDXITableDataGrid.Suppression), flag(eXPDRSDXITableDataGrid.SLS),
                (short)number(eXPDRSDXITableDataGrid.SLSPwrDev, 0), number(eXPDRSDXITableDataGrid.TBPwrDev, 0), number(eXPDRSDXITableDataGrid.TBTime, 0),
                cell(eXPDRSDXITableDataGrid.PLP1Level), cell(eXPDRSDXITableDataGrid.PLP2Level), cell(eXPDRSDXITableDataGrid.PLP3Level), cell(eXPDRSDXITableDataGrid.PLP4Level),
                number(eXPDRSDXITableDataGrid.PLP1PwrDev, 0), number(eXPDRSDXITableDataGrid.PLP2PwrDev, 0), number(eXPDRSDXITableDataGrid.PLP3PwrDev, 0),
                number(eXPDRSDXITableDataGrid.PLP4PwrDev, 0), cell(eXPDRSDXITableDataGrid.Frame), flag(eXPDRSDXITableDataGrid.PulseSync),
                number(eXPDRSDXITableDataGrid.PulseWidth, 0.8), 0, false, 2, false, flag(eXPDRSDXITableDataGrid.Enable), false, 1,
                mytools.GetPowerModeIndex(display["PMode"].ToString()), number(eXPDRSDXITableDataGrid.PLPwrDevMax, 9), flag(eXPDRSDXITableDataGrid.Sync));
        }
    }
}
