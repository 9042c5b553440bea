// The transponder double interrogation screen: its interrogation grid (one row an interrogation, the columns of eXPDRDBLInterrGridCols), the fields of the selected row bound to its data set's display row and written back into that row, the masks, and the events the front end handles.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using TalsaVex;
using TPGEUtilities;

namespace AlvaLor
{
    /// <summary>
    /// An interrogation's own values live in the dgdTransmitter rows, and screen-wide values live
    /// in the first row of the data set's Display table. The row fields copy between the two:
    /// ToGrid writes a field into the current row, and SetControlsRowEnter fills the fields from a
    /// row. The grid rows are also turned into ISchema objects and saved and loaded as XML together
    /// with the data set.
    /// </summary>
    public class TPGEXPDRDBLInterr : UserControl
    {
        public DataGridView dgdTransmitter = new DataGridView();
        public ComboBox cboMode = new ComboBox(), cboMasks = new ComboBox(), cboPMode = new ComboBox();
        public NumericEdit numPower = new NumericEdit(), numPRF = new NumericEdit(), numPulse = new NumericEdit(), numAAInt = new NumericEdit(), numBDS = new NumericEdit(),
            numIIS = new NumericEdit(), numDelay = new NumericEdit(), numDBLSpacing = new NumericEdit(), numIRatio = new NumericEdit(), numFreq = new NumericEdit();
        public CheckBox chkSync = new CheckBox(), chkElemEnha = new CheckBox(), chkCapture = new CheckBox(), chkInterlaced = new CheckBox(), chkSynchronized = new CheckBox();
        public Button cmdLoad = new Button(), cmdSave = new Button();
        public DataSet dataSetDblInterr;
        /// <summary>
        /// LoadingPage is true while a test is read and changingRow while a row is copied into the
        /// fields; ToGrid does nothing under either. ChangingPowerRange is true only while
        /// SetPowerDevRange writes its cells. TopRowChanged is set by the power mode list and never
        /// cleared here.
        /// </summary>
        public bool LoadingPage, changingRow, ChangingPowerRange, TopRowChanged;
        public eActionEvent actionEvent;
        /// <summary>
        /// Supplies the mode and power mode name lists, the mode name to interrogation type lookup,
        /// the power mode index and the power deviation limits.
        /// </summary>
        private TPGEUtility mytools = new TPGEUtility();
        // The fields that are a grid column of the selected row: the control, its display column, its grid column.
        private readonly List<Tuple<Control, eXPDRDBLInterrDisplayTableCols, eXPDRDBLInterrGridCols>> rowFields = new List<Tuple<Control, eXPDRDBLInterrDisplayTableCols, eXPDRDBLInterrGridCols>>();

        public event cmdXPDRDBLInterrLoad_OnTextChanged EventXPDRDBLInterrLoadOnTextChanged;
        public event cmdXPDRDBLInterrSave_OnTextChanged EventXPDRDBLInterrSaveOnTextChanged;
        public event cboXPDRDBLInterrMode_OnSelectedIndexChanged EventXPDRDBLInterrModeOnSelectedIndexChanged;
        public event cboXPDRDBLInterrMasks_OnSelectedIndexChanged EventXPDRDBLInterrMaskOnSelectedIndexChanged;
        public event cboXPDRDBLInterrPMode_OnSelectedIndexChanged EventXPDRDBLInterrPModeOnSelectedIndexChanged;
        public event numXPDRDBLInterrPower_OnAfterChangeValue EventXPDRDBLInterrPowerOnAfterChangeValue;
        public event numXPDRDBLInterrPRF_OnAfterChangeValue EventXPDRDBLInterrPRFOnAfterChangeValue;
        public event numXPDRDBLInterrPulse_OnAfterChangeValue EventXPDRDBLInterrPulseOnAfterChangeValue;
        public event numXPDRDBLInterrAAInt_OnAfterChangeValue EventXPDRDBLInterrAAIntOnAfterChangeValue;
        public event numXPDRDBLInterrBDS_OnAfterChangeValue EventXPDRDBLInterrBDSOnAfterChangeValue;
        public event numXPDRDBLInterrIIS_OnAfterChangeValue EventXPDRDBLInterrIISOnAfterChangeValue;
        public event numXPDRDBLInterrDelay_OnAfterChangeValue EventXPDRDBLInterrDelayOnAfterChangeValue;
        public event numXPDRDBLInterrDBLSpacing_OnAfterChangeValue EventXPDRDBLInterrDBLSpacingOnAfterChangeValue;
        public event numXPDRDBLIRatio_OnAfterChangeValue EventXPDRDBLIRatioOnAfterChangeValue;
        public event numXPDRDBLFreq_OnAfterChangeValue EventXPDRDBLFreqOnAfterChangeValue;
        public event chkXPDRDBLInterrSync_OnCheckedChanged EventXPDRDBLInterrSyncOnCheckedChanged;
        public event chkXPDRDBLInterrElemEnha_OnCheckedChanged EventXPDRDBLInterrElemEnhaOnCheckedChanged;
        public event chkXPDRDBLInterrCapture_OnCheckedChanged EventXPDRDBLInterrCaptureOnCheckedChanged;
        public event chkXPDRDBLInterlaced_OnCheckedChanged EventXPDRDBLInterlacedOnCheckedChanged;
        public event chkXPDRDBLSynchronized_OnCheckedChanged EventXPDRDBLInterrSynchronizedOnCheckedChanged;
        public event dgdXPDRDBLInterrTransmitter_OnRowEnter EventXPDRDBLInterrTransmitterOnRowEnter;
        public event dgdXPDRDBLTransmitter_OnCellValueChanged EventXPDRDBLTransmitterOnCellValueChanged;

        public TPGEXPDRDBLInterr()
        {
            // Built from the table enum followed by one column enum per table. Every table is
            // later reached by (int) of an eXPDRDBLInterrDataSetTables member, so the table order
            // has to follow that enum.
            dataSetDblInterr = ScreenDataSet.Build("dataSetDblInterr", typeof(eXPDRDBLInterrDataSetTables), typeof(eXPDRDBLInterrDisplayTableCols), typeof(eXPDRDBLInterrEnableTableCols),
                typeof(eXPDRDBLInterrMasksTableCols), typeof(eXPDRDBLInterrVisibleTableCols), typeof(eXPDRDBLInterrModeATableClos), typeof(eXPDRDBLInterrModeCTableClos),
                typeof(eXPDRDBLInterrModeAAllCallTableClos), typeof(eXPDRDBLInterrModeCAllCallTableClos), typeof(eXPDRDBLInterrModeAModeSTableClos),
                typeof(eXPDRDBLInterrModeCModeSTableClos), typeof(eXPDRDBLInterrModeSTableClos), typeof(eXPDRDBLInterrAlternateTableCols));
            // Only Display, Enable and Visible get their single row here, since Display,
            // SetVisibleControlsByMode and the bindings all read Rows[0]. The other tables start
            // empty.
            foreach (eXPDRDBLInterrDataSetTables t in new[] { eXPDRDBLInterrDataSetTables.Display, eXPDRDBLInterrDataSetTables.Enable, eXPDRDBLInterrDataSetTables.Visible })
                dataSetDblInterr.Tables[(int)t].Rows.Add(dataSetDblInterr.Tables[(int)t].NewRow());
            DataRow display = Display;
            // These captions are set before Bind and before TextChanged is wired at the end, so
            // putting them on the buttons raises no load or save event.
            display[(int)eXPDRDBLInterrDisplayTableCols.Load] = "Load";
            display[(int)eXPDRDBLInterrDisplayTableCols.Save] = "Save";

            // Grid columns follow eXPDRDBLInterrGridCols order, so (int) of a member indexes its
            // cell.
            foreach (string name in Enum.GetNames(typeof(eXPDRDBLInterrGridCols)))
                dgdTransmitter.Columns.Add(name, name);
            // The user cannot add a row, so every row is one the code filled, with "N/A" in the
            // cells its mode has not.
            dgdTransmitter.AllowUserToAddRows = false;
            dgdTransmitter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The lists are filled before the two defaults below read Items[0].
            cboMode.Items.AddRange(mytools.SDXInterrogationTypeName);
            cboPMode.Items.AddRange(mytools.PowerModeName);
            // a double interrogation starts as the SDX screen's default pair, two Mode A interrogations, at the power mode an
            // unset power mode falls back to
            display[(int)eXPDRDBLInterrDisplayTableCols.Mode] = cboMode.Items[0];
            display[(int)eXPDRDBLInterrDisplayTableCols.PMode] = cboPMode.Items[0];

            // These twelve fields carry a grid column, so they join rowFields and move between the
            // current grid row and the display row.
            Bind(cboMode, eXPDRDBLInterrDisplayTableCols.Mode, eXPDRDBLInterrGridCols.Mode);
            Bind(numPRF, eXPDRDBLInterrDisplayTableCols.PRF, eXPDRDBLInterrGridCols.PRF);
            Bind(numPower, eXPDRDBLInterrDisplayTableCols.Power, eXPDRDBLInterrGridCols.Power);
            Bind(numFreq, eXPDRDBLInterrDisplayTableCols.Frequency, eXPDRDBLInterrGridCols.Frequency);
            Bind(chkSync, eXPDRDBLInterrDisplayTableCols.Sync, eXPDRDBLInterrGridCols.Sync);
            Bind(numPulse, eXPDRDBLInterrDisplayTableCols.Width, eXPDRDBLInterrGridCols.Width);
            Bind(numDelay, eXPDRDBLInterrDisplayTableCols.Delay, eXPDRDBLInterrGridCols.Delay);
            Bind(chkElemEnha, eXPDRDBLInterrDisplayTableCols.ElemEnhanced, eXPDRDBLInterrGridCols.ElemEnhanced);
            Bind(numBDS, eXPDRDBLInterrDisplayTableCols.BDS, eXPDRDBLInterrGridCols.BDS);
            Bind(numIIS, eXPDRDBLInterrDisplayTableCols.IIS, eXPDRDBLInterrGridCols.IIS);
            Bind(numAAInt, eXPDRDBLInterrDisplayTableCols.AAInt, eXPDRDBLInterrGridCols.AAInt);
            Bind(chkSynchronized, eXPDRDBLInterrDisplayTableCols.Synchronized, eXPDRDBLInterrGridCols.Synchronized);
            // Fields bound with no grid column hold only screen-wide values in the display row and
            // are never written into the grid.
            Bind(cboMasks, eXPDRDBLInterrDisplayTableCols.MaskName, null);
            Bind(cboPMode, eXPDRDBLInterrDisplayTableCols.PMode, null);
            Bind(numDBLSpacing, eXPDRDBLInterrDisplayTableCols.DoubleSpacing, null);
            Bind(numIRatio, eXPDRDBLInterrDisplayTableCols.IRatio, null);
            Bind(chkInterlaced, eXPDRDBLInterrDisplayTableCols.Interlaced, null);
            Bind(chkCapture, eXPDRDBLInterrDisplayTableCols.Capture, null);
            Bind(cmdLoad, eXPDRDBLInterrDisplayTableCols.Load, null);
            Bind(cmdSave, eXPDRDBLInterrDisplayTableCols.Save, null);

            // A field of the selected row is written into its grid cell before the front end hears of the change.
            cboMode.SelectedIndexChanged += (o, e) => { ToGrid(cboMode); EventXPDRDBLInterrModeOnSelectedIndexChanged?.Invoke(o, e); };
            cboMasks.SelectedIndexChanged += (o, e) => EventXPDRDBLInterrMaskOnSelectedIndexChanged?.Invoke(o, e);
            // The power mode is not a row field, so there is no ToGrid. It marks TopRowChanged
            // before the front end hears of the change.
            cboPMode.SelectedIndexChanged += (o, e) => { TopRowChanged = true; EventXPDRDBLInterrPModeOnSelectedIndexChanged?.Invoke(o, e); };
            numPower.AfterChangeValue += (o, e) => { ToGrid(numPower); EventXPDRDBLInterrPowerOnAfterChangeValue?.Invoke(o, e); };
            numPRF.AfterChangeValue += (o, e) => { ToGrid(numPRF); EventXPDRDBLInterrPRFOnAfterChangeValue?.Invoke(o, e); };
            numPulse.AfterChangeValue += (o, e) => { ToGrid(numPulse); EventXPDRDBLInterrPulseOnAfterChangeValue?.Invoke(o, e); };
            numAAInt.AfterChangeValue += (o, e) => { ToGrid(numAAInt); EventXPDRDBLInterrAAIntOnAfterChangeValue?.Invoke(o, e); };
            numBDS.AfterChangeValue += (o, e) => { ToGrid(numBDS); EventXPDRDBLInterrBDSOnAfterChangeValue?.Invoke(o, e); };
            numIIS.AfterChangeValue += (o, e) => { ToGrid(numIIS); EventXPDRDBLInterrIISOnAfterChangeValue?.Invoke(o, e); };
            numDelay.AfterChangeValue += (o, e) => { ToGrid(numDelay); EventXPDRDBLInterrDelayOnAfterChangeValue?.Invoke(o, e); };
            numFreq.AfterChangeValue += (o, e) => { ToGrid(numFreq); EventXPDRDBLFreqOnAfterChangeValue?.Invoke(o, e); };
            // Spacing and ratio are screen-wide, so they are only forwarded.
            numDBLSpacing.AfterChangeValue += (o, e) => EventXPDRDBLInterrDBLSpacingOnAfterChangeValue?.Invoke(o, e);
            numIRatio.AfterChangeValue += (o, e) => EventXPDRDBLIRatioOnAfterChangeValue?.Invoke(o, e);
            chkSync.CheckedChanged += (o, e) => { ToGrid(chkSync); EventXPDRDBLInterrSyncOnCheckedChanged?.Invoke(o, e); };
            chkElemEnha.CheckedChanged += (o, e) => { ToGrid(chkElemEnha); EventXPDRDBLInterrElemEnhaOnCheckedChanged?.Invoke(o, e); };
            chkSynchronized.CheckedChanged += (o, e) => { ToGrid(chkSynchronized); EventXPDRDBLInterrSynchronizedOnCheckedChanged?.Invoke(o, e); };
            chkCapture.CheckedChanged += (o, e) => EventXPDRDBLInterrCaptureOnCheckedChanged?.Invoke(o, e);
            chkInterlaced.CheckedChanged += (o, e) => EventXPDRDBLInterlacedOnCheckedChanged?.Invoke(o, e);
            cmdLoad.TextChanged += (o, e) => EventXPDRDBLInterrLoadOnTextChanged?.Invoke(o, e);
            cmdSave.TextChanged += (o, e) => EventXPDRDBLInterrSaveOnTextChanged?.Invoke(o, e);
            // Entering a row is only forwarded. The fields show that row only when
            // SetControlsRowEnter is called for it.
            dgdTransmitter.RowEnter += (o, e) => EventXPDRDBLInterrTransmitterOnRowEnter?.Invoke(o, e);
            dgdTransmitter.CellValueChanged += (o, e) => EventXPDRDBLTransmitterOnCellValueChanged?.Invoke(o, e);

            // The AddRange order is the order the fields flow on screen.
            FlowLayoutPanel screen = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            screen.Controls.AddRange(new Control[] { cboMode, cboMasks, cboPMode, numPower, numPRF, numPulse, numFreq, numDelay, numDBLSpacing, numIRatio, numAAInt, numBDS, numIIS,
                chkSync, chkElemEnha, chkCapture, chkInterlaced, chkSynchronized, cmdLoad, cmdSave, dgdTransmitter });
            ScreenDataSet.LabelFields(screen, 620);
            Controls.Add(screen);
            // The height is the panel's preferred height when wrapped at 620 pixels, so every
            // field fits without scrolling the panel.
            Size = new System.Drawing.Size(620, screen.GetPreferredSize(new System.Drawing.Size(620, 0)).Height);
        }

        /// <summary>
        /// The single row added in the constructor; every field value is read from and written to
        /// it.
        /// </summary>
        private DataRow Display { get { return dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Display].Rows[0]; } }

        /// <summary>
        /// A field bound to its display column, tagged as the front end reads it (name, table, column).
        /// </summary>
        private void Bind(Control control, eXPDRDBLInterrDisplayTableCols column, eXPDRDBLInterrGridCols? gridcolumn)
        {
            // Name and tag come from the display column name, e.g. PRF gets the Name "PRF" and the
            // Tag "PRF,<Display table index>,PRF".
            string name = column.ToString();
            control.Name = name;
            control.Tag = name + "," + (int)eXPDRDBLInterrDataSetTables.Display + "," + name;
            // The bound property is chosen by type: SelectedItem for a ComboBox, Checked for a
            // CheckBox, Text for a Button, and Value for any other control, i.e. the NumericEdit
            // fields.
            control.DataBindings.Add(control is ComboBox ? "SelectedItem" : control is CheckBox ? "Checked" : control is Button ? "Text" : "Value",
                dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Display], name, true);
            // ToGrid looks a control up in rowFields, so it is only called for controls bound with
            // a grid column.
            if (gridcolumn.HasValue)
                rowFields.Add(Tuple.Create(control, column, gridcolumn.Value));
            // a list's choice is in the display row before the front end hears of it, as its handlers build the schema from there
            if (control is ComboBox)
                ((ComboBox)control).SelectedIndexChanged += (o, e) => control.DataBindings["SelectedItem"].WriteValue();
        }

        /// <summary>
        /// The text a grid cell holds for a field: a number is written in invariant culture (1.5
        /// gives "1.5"), a check box gives "On" or "Off", and any other control is taken as a
        /// ComboBox and gives its selected item, or "" when nothing is selected.
        /// </summary>
        private static string CellText(Control control)
        {
            if (control is NumericEdit)
                return ((NumericEdit)control).Value.ToString(CultureInfo.InvariantCulture);
            if (control is CheckBox)
                return ((CheckBox)control).Checked ? "On" : "Off";
            return Convert.ToString(((ComboBox)control).SelectedItem);
        }

        private void ToGrid(Control control)
        {
            // Nothing is written while a test loads, while a row is being copied into the fields,
            // or when the grid has no current row, e.g. when it is empty.
            if (LoadingPage || changingRow || dgdTransmitter.CurrentRow == null)
                return;
            Tuple<Control, eXPDRDBLInterrDisplayTableCols, eXPDRDBLInterrGridCols> field = rowFields.Find(f => f.Item1 == control);
            // A cell reading "N/A" marks a value the row's mode has not, and it is never
            // overwritten. For example, ticking Sync on such a row leaves the cell "N/A". A
            // written cell raises CellValueChanged, which is forwarded to the front end.
            if (Convert.ToString(dgdTransmitter[(int)field.Item3, dgdTransmitter.CurrentRow.Index].Value) != "N/A")
                dgdTransmitter[(int)field.Item3, dgdTransmitter.CurrentRow.Index].Value = CellText(control);
        }

        /// <summary>
        /// The fields show the entered row: each row field's cell into the display row (a field its mode has not, N/A, keeps its value).
        /// </summary>
        public void SetControlsRowEnter(int row)
        {
            // A row index outside the grid is ignored and nothing changes.
            if (row < 0 || row >= dgdTransmitter.Rows.Count)
                return;
            // Writing the display row moves the bound fields and fires their change events;
            // changingRow makes ToGrid skip them, so the row is not written back into itself.
            changingRow = true;
            foreach (Tuple<Control, eXPDRDBLInterrDisplayTableCols, eXPDRDBLInterrGridCols> field in rowFields)
            {
                string text = Convert.ToString(dgdTransmitter[(int)field.Item3, row].Value);
                double number;
                // A numeric cell that does not parse, e.g. "N/A" or "", leaves the display value
                // unchanged. A check box becomes true for "On" or "true" in any case and false for
                // other text except "N/A". A list takes the cell text as it stands.
                if (field.Item1 is NumericEdit && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    Display[(int)field.Item2] = number;
                else if (field.Item1 is CheckBox && text != "N/A")
                    Display[(int)field.Item2] = text == "On" || text.ToLower() == "true";
                else if (field.Item1 is ComboBox)
                    Display[(int)field.Item2] = text;
            }
            // SetVisibleControlsByMode judges by the grid's current row, not by the row index
            // given here.
            SetVisibleControlsByMode(mytools.GetInterrogationType(Convert.ToString(dgdTransmitter[(int)eXPDRDBLInterrGridCols.Mode, row].Value)));
            changingRow = false;
        }

        /// <summary>
        /// The sync and pulse width fields are shown when the current row's interrogation has them (its cells are not N/A, as
        /// the grid is filled for each mode).
        /// </summary>
        public void SetVisibleControlsByMode(byte mode)
        {
            // With no current row, visibility is left as it was.
            if (dgdTransmitter.CurrentRow == null)
                return;
            int row = dgdTransmitter.CurrentRow.Index;
            DataRow visible = dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Visible].Rows[0];
            // Visibility goes both onto the controls and into the Visible table's Sync and Width
            // columns, so it can also be read from the data set.
            chkSync.Visible = Convert.ToString(dgdTransmitter[(int)eXPDRDBLInterrGridCols.Sync, row].Value) != "N/A";
            numPulse.Visible = Convert.ToString(dgdTransmitter[(int)eXPDRDBLInterrGridCols.Width, row].Value) != "N/A";
            visible[(int)eXPDRDBLInterrVisibleTableCols.Sync] = chkSync.Visible;
            visible[(int)eXPDRDBLInterrVisibleTableCols.Width] = numPulse.Visible;
        }

        /// <summary>
        /// The pulse deviation range of a row at a power: the headroom to the power range's ends, held to the deviation
        /// limits, in the row, as the interrogation table sets it.
        /// </summary>
        public void SetPowerDevRange(int row, double power)
        {
            // Raised while the two cells below are written, so a CellValueChanged handler can tell
            // this write from an edit.
            ChangingPowerRange = true;
            // Say numPower's range is -100 to -10, power is -15 and the limits are -10 and 10: min
            // = max(-85, -10) = -10 and max = min(5, 10) = 5.
            double min = Math.Max(numPower.Range.Minimum - power, mytools.XPDRMinPwrDev);
            double max = Math.Min(numPower.Range.Maximum - power, mytools.XPDRMaxPwrDev);
            // Both values are written in invariant culture, as GetSingleInterrSchema parses them;
            // it reads PLPwrDevMax with 9 as the fallback.
            dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLPwrDevMin, row].Value = min.ToString(CultureInfo.InvariantCulture);
            dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLPwrDevMax, row].Value = max.ToString(CultureInfo.InvariantCulture);
            ChangingPowerRange = false;
        }

        /// <summary>
        /// The PRF the replies are counted at: the synchronized row's, else the PRF field's.
        /// </summary>
        public double GetSyncPRF()
        {
            // Rows are scanned from the top. The first whose Synchronized cell reads "true" in any
            // case and whose PRF parses wins. Unlike the flag helper of GetSingleInterrSchema,
            // "On" does not count here.
            double prf;
            foreach (DataGridViewRow row in dgdTransmitter.Rows)
                if (Convert.ToString(row.Cells[(int)eXPDRDBLInterrGridCols.Synchronized].Value).ToLower() == "true"
                    && double.TryParse(Convert.ToString(row.Cells[(int)eXPDRDBLInterrGridCols.PRF].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out prf))
                    return prf;
            // With no such row, e.g. an empty grid, the PRF field's value is used.
            return numPRF.Value;
        }

        /// <summary>
        /// The schema of a row as the interrogation table builds it: its interrogation type (the Mode column, as the SDX's table holds it), power, PRF, frequency, pulses and
        /// levels; cable losses, power mode, interlace and ratio from the display row; a double interrogation, member of the
        /// given interrogation of a dual row (2 when it stands alone). A cell that does not parse takes the SDX screen's default.
        /// </summary>
        public ISchema GetSingleInterrSchema(int row, byte memberof = 2)
        {
            // A null cell reads as "", so the helpers below never see null.
            Func<eXPDRDBLInterrGridCols, string> cell = c => Convert.ToString(dgdTransmitter[(int)c, row].Value);
            // A cell that does not parse takes the given default, e.g. a PRF of "N/A" gives 100.
            Func<eXPDRDBLInterrGridCols, double, double> number = (c, d) => { double v; return double.TryParse(cell(c), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : d; };
            Func<eXPDRDBLInterrGridCols, bool> flag = c => cell(c) == "On" || cell(c).ToLower() == "true";
            // Display values are parsed in the current culture, with no culture given, and fall
            // back to 0, e.g. an empty cable loss gives 0.
            Func<eXPDRDBLInterrDisplayTableCols, double> shown = c => { double v; return double.TryParse(Convert.ToString(Display[(int)c]), out v) ? v : 0; };
            // Arguments are positional and must follow ISchema's constructor order. PRF, SLS
            // deviation, row and IRatio are cast to short, so a PRF of 250.7 becomes 250.
            // Interlaced is true when the display value prints as "true" in any case, which a bool
            // true ("True") does.
            return new ISchema(null, (short)row, false, 0, mytools.GetInterrogationType(cell(eXPDRDBLInterrGridCols.Mode)), (short)number(eXPDRDBLInterrGridCols.PRF, 100),
                number(eXPDRDBLInterrGridCols.Power, -20), number(eXPDRDBLInterrGridCols.Frequency, 1030),
                shown(eXPDRDBLInterrDisplayTableCols.CableLoss), shown(eXPDRDBLInterrDisplayTableCols.CableLossBot),
                number(eXPDRDBLInterrGridCols.PSP1, 2), number(eXPDRDBLInterrGridCols.PSP2, 8), number(eXPDRDBLInterrGridCols.PSP3, 2), number(eXPDRDBLInterrGridCols.PSP3, 2),
                number(eXPDRDBLInterrGridCols.PSP5, 4.35), number(eXPDRDBLInterrGridCols.PWP1, 0.8), number(eXPDRDBLInterrGridCols.PWP2, 0.8),
                number(eXPDRDBLInterrGridCols.PWP3, 0.8), number(eXPDRDBLInterrGridCols.PWP4, 0.8), flag(eXPDRDBLInterrGridCols.Suppression), flag(eXPDRDBLInterrGridCols.SLS),
                (short)number(eXPDRDBLInterrGridCols.SLSPwrDev, 0), number(eXPDRDBLInterrGridCols.TBPwrDev, 0), number(eXPDRDBLInterrGridCols.TBTime, 0),
                cell(eXPDRDBLInterrGridCols.PLP1Level), cell(eXPDRDBLInterrGridCols.PLP2Level), cell(eXPDRDBLInterrGridCols.PLP3Level), cell(eXPDRDBLInterrGridCols.PLP4Level),
                number(eXPDRDBLInterrGridCols.PLP1PwrDev, 0), number(eXPDRDBLInterrGridCols.PLP2PwrDev, 0), number(eXPDRDBLInterrGridCols.PLP3PwrDev, 0),
                number(eXPDRDBLInterrGridCols.PLP4PwrDev, 0), cell(eXPDRDBLInterrGridCols.Frame), flag(eXPDRDBLInterrGridCols.Sync),
                number(eXPDRDBLInterrGridCols.Width, 0.8), number(eXPDRDBLInterrGridCols.Delay, 0), true, memberof, false, true,
                Convert.ToString(Display[(int)eXPDRDBLInterrDisplayTableCols.Interlaced]).ToLower() == "true", (short)shown(eXPDRDBLInterrDisplayTableCols.IRatio),
                mytools.GetPowerModeIndex(Convert.ToString(Display[(int)eXPDRDBLInterrDisplayTableCols.PMode])), number(eXPDRDBLInterrGridCols.PLPwrDevMax, 9),
                flag(eXPDRDBLInterrGridCols.Synchronized));
        }

        /// <summary>
        /// Writes the test (the data set and the grid's rows as XML); false, with the reason, when it can't.
        /// </summary>
        public bool SaveXPDRDBLInterrTest(string pathname, ref string msg)
        {
            try
            {
                // A copy of the data set is written, so adding the Transmitter table leaves the
                // screen's own data set unchanged.
                DataSet test = dataSetDblInterr.Copy();
                DataTable grid = test.Tables.Add("Transmitter");
                // Columns added by name alone are string columns, and every cell is saved as text,
                // a null cell as "".
                foreach (DataGridViewColumn column in dgdTransmitter.Columns)
                    grid.Columns.Add(column.Name);
                foreach (DataGridViewRow row in dgdTransmitter.Rows)
                {
                    object[] cells = new object[row.Cells.Count];
                    for (int c = 0; c < cells.Length; c++)
                        cells[c] = Convert.ToString(row.Cells[c].Value);
                    grid.Rows.Add(cells);
                }
                // The schema is written along with the data so that ReadSchema in
                // LoadXPDRBDLInterrTest restores the same tables and column types.
                test.WriteXml(pathname, XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is turned into false with its message in msg; nothing is thrown to
                // the caller.
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads a saved test into the screen: its tables' first rows, the alternate rows and the grid's rows; false, with
        /// the reason, when it can't.
        /// </summary>
        public bool LoadXPDRBDLInterrTest(string pathname, ref string msg)
        {
            try
            {
                // LoadingPage stays true for the whole read, so ToGrid ignores the fields and
                // cells changing underneath it. The finally block clears it even on failure.
                LoadingPage = true;
                DataSet test = new DataSet();
                test.ReadXml(pathname, XmlReadMode.ReadSchema);
                // Each screen table that also exists in the file with at least one row receives
                // the file's first row. Tables missing or empty in the file keep their values, and
                // Alternate is handled as a whole below.
                foreach (DataTable table in dataSetDblInterr.Tables)
                    if (test.Tables.Contains(table.TableName) && table.TableName != "Alternate" && test.Tables[table.TableName].Rows.Count > 0)
                        ScreenDataSet.CopyRow(test.Tables[table.TableName].Rows[0], table);
                DataTable alternate = dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Alternate];
                // Alternate is emptied first, so a file without it leaves the table empty rather
                // than keeping the old rows.
                alternate.Rows.Clear();
                if (test.Tables.Contains("Alternate"))
                    foreach (DataRow row in test.Tables["Alternate"].Rows)
                        alternate.ImportRow(row);
                // The grid is replaced only when the file has a Transmitter table. Cells are added
                // in the saved column order, which is the grid's own when the file came from
                // SaveXPDRDBLInterrTest.
                if (test.Tables.Contains("Transmitter"))
                {
                    dgdTransmitter.Rows.Clear();
                    foreach (DataRow row in test.Tables["Transmitter"].Rows)
                        dgdTransmitter.Rows.Add(row.ItemArray);
                }
                // Marks every row of the screen's data set as unchanged after the load.
                dataSetDblInterr.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                // On failure, tables copied before the error keep their new values, and msg
                // carries the reason.
                msg = ex.Message;
                return false;
            }
            finally
            {
                LoadingPage = false;
            }
        }
    }
}
