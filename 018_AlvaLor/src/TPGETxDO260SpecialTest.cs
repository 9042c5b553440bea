// The DO-260 special test screen: the test, its preamble pulses, bad chips, preamble validation and confidence chips, bound to its Display row, loaded from the transmitter screen's special test row.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace AlvaLor
{
    public class TPGETxDO260SpecialTest : UserControl
    {
        /// <summary>
        /// Each public event only relays its control's event with the control as sender, so one
        /// handler serves every pulse or chip of a group; the sender's Tag (index,1,column) tells
        /// which one raised it.
        /// </summary>
        public event cboDO260SpecialTest_OnSelectedIndexChanged EventDO260SpecialTestOnSelectedIndexChanged;
        public event cboSTBadChipsReference_OnSelectedIndexChanged EventSTBadChipsReferenceOnSelectedIndexChanged;
        public event cboSTDO260PGenPwr_OnSelectedIndexChanged EventSTDO260PGenPwrOnSelectedIndexChanged;
        public event chkSTDO260POnOff_OnCheckedChanged EventSTDO260POnOffOnCheckedChanged;
        public event numSTDO260PPos_OnAfterChangeValue EventSTDO260PPosOnAfterChangeValue;
        public event cmdPReset_OnTextChanged EventSTDO260PreambleResetOnTextChanged;
        public event numSTDO260PWidth_OnAfterChangeValue EventSTDO260PWidthOnAfterChangeValue;
        public event numSTEnergyFirstBit_OnAfterChangeValue EventSTEnergyFirstBitOnAfterChangeValue;
        public event numSTEnergyLastBit_OnAfterChangeValue EventSTEnergyLastBitOnAfterChangeValue;
        public event numSTPulseDelay_OnAfterChangeValue EventSTPulseDelayOnAfterChangeValue;
        public event numSTPulseWidth_OnAfterChangeValue EventSTPulseWidthOnAfterChangeValue;
        public event numSTDO260BadChipsFirstBit_OnAfterChangeValue EventSTDO260BadChipsFirstBitOnAfterChangeValue;
        public event numSTDO260BadChipsLastBit_OnAfterChangeValue EventSTDO260BadChipsLastBitOnAfterChangeValue;
        public event cboSTPreambleValReference_OnSelectedIndexChanged EventSTPreambleValReferenceOnSelectedIndexChanged;
        public event numSTPVEnergyFirstBit_OnAfterChangeValue EventSTPVEnergyFirstBitOnAfterChangeValue;
        public event numSTPVEnergyLastBit_OnAfterChangeValue EventSTPVEnergyLastBitOnAfterChangeValue;
        public event numSTDeltaAmplitude_OnAfterChangeValue EventSTDeltaAmplitudeOnAfterChangeValue;
        public event numSTPVNoEnergyFirstBit_OnAfterChangeValue EventSTPVNoEnergyFirstBitOnAfterChangeValue;
        public event numSTPVNoEnergyLastBit_OnAfterChangeValue EventSTPVNoEnergyLastBitOnAfterChangeValue;
        public event numSTConfEnergyChip_OnAfterChangeValue EventSTConfEnergyChipOnAfterChangeValue;
        public event chkSTConfEnergyChip_OnCheckedChanged EventSTConfEnergyChipOnCheckedChanged;
        public event numSTConfBadChip_OnAfterChangeValue EventSTConfBadChipOnAfterChangeValue;
        public event chkSTConfBadChip_OnCheckedChanged EventSTConfBadChipOnCheckedChanged;
        public event chkSTIncludePVDAmplitude_OnCheckedChanged EventSTIncludePVDAmplitudeOnCheckedChanged;

        /// <summary>
        /// The two reference combos get no items here; InitializeGeneratorTest adds whatever value
        /// a loaded test holds.
        /// </summary>
        public ComboBox cboSpecialTest, cboBadChipsReference, cboPreambleValReference;
        public NumericEdit numPulseDelay, numPulseWidth;
        public Button cmdPreambleReset;
        public DataSet datasetTxDO260ST;
        /// <summary>
        /// Set while a test is being loaded into the screen, so the front end does not send the loaded values back.
        /// </summary>
        public bool LoadingPage;
        /// <summary>
        /// Stays NoAction until the first InitializeGeneratorTest sets it.
        /// </summary>
        public eActionEvent actionEvent = eActionEvent.NoAction;
        /// <summary>
        /// Every control is added to this panel as it is created, so the order of the calls in the
        /// constructor is the order on screen.
        /// </summary>
        private FlowLayoutPanel panel;
        /// <summary>
        /// The array passed to the last InitializeGeneratorTest, held by reference for
        /// InitializePreambleFields; null until the first load.
        /// </summary>
        private object[] lastTest;

        public TPGETxDO260SpecialTest()
        {
            // One dataset holds both tables, and every control binds to the single Display row
            // through "Display.<column>".
            datasetTxDO260ST = ScreenDataSet.Build("datasetTxDO260ST", typeof(eTPGETxDO260STDataset), typeof(eTPGETxDO260STEnableTableCols), typeof(eTPGETxDO260STDisplayTableCols));
            DataTable enable = datasetTxDO260ST.Tables[(int)eTPGETxDO260STDataset.Enable];
            // All groups start disabled, so the first load of any test other than None compares
            // false with true and reports ThruRestarAddOne.
            enable.Rows.Add(false, false, false, false, false);
            DataTable display = datasetTxDO260ST.Tables[(int)eTPGETxDO260STDataset.Display];
            display.Rows.Add(display.NewRow());
            display.Rows[0][(int)eTPGETxDO260STDisplayTableCols.SpecialTest] = eSpecialTests.None.ToString();
            display.Rows[0][(int)eTPGETxDO260STDisplayTableCols.Reset] = "Reset";
            // Commits the defaults so the row starts with no pending changes.
            datasetTxDO260ST.AcceptChanges();

            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            cboSpecialTest = Combo(0, "SpecialTest", Enum.GetNames(typeof(eSpecialTests)));
            cboSpecialTest.SelectedIndexChanged += (s, e) => EventDO260SpecialTestOnSelectedIndexChanged?.Invoke(s, e);
            // Pulses 1 to 4 each get width, position, generator and on/off controls, whose Tags
            // carry the pulse number, for example "2,1,P2Pos".
            for (int p = 1; p <= 4; p++)
            {
                Numeric(p, "P" + p + "Width").AfterChangeValue += (s, e) => EventSTDO260PWidthOnAfterChangeValue?.Invoke(s, e);
                Numeric(p, "P" + p + "Pos").AfterChangeValue += (s, e) => EventSTDO260PPosOnAfterChangeValue?.Invoke(s, e);
                // The generator choices are fixed; with DropDownList the bound SelectedItem can
                // only take one of these six strings.
                Combo(p, "P" + p + "GenPwr", "Gen A", "Gen B", "Gen C", "Gen D", "Gen E", "Gen F").SelectedIndexChanged += (s, e) => EventSTDO260PGenPwrOnSelectedIndexChanged?.Invoke(s, e);
                Check(p, "P" + p + "OnOff").CheckedChanged += (s, e) => EventSTDO260POnOffOnCheckedChanged?.Invoke(s, e);
            }
            numPulseWidth = Numeric(0, "PWidth");
            numPulseWidth.AfterChangeValue += (s, e) => EventSTPulseWidthOnAfterChangeValue?.Invoke(s, e);
            numPulseDelay = Numeric(0, "PDelay");
            numPulseDelay.AfterChangeValue += (s, e) => EventSTPulseDelayOnAfterChangeValue?.Invoke(s, e);
            // Built here rather than through the helpers, but with the same Tag format.
            cmdPreambleReset = new Button() { Tag = "0,1,Reset" };
            cmdPreambleReset.DataBindings.Add("Text", datasetTxDO260ST, "Display.Reset", true);
            // The reset event follows TextChanged, so it is raised when the bound Display.Reset
            // value changes, not when the button is clicked.
            cmdPreambleReset.TextChanged += (s, e) => EventSTDO260PreambleResetOnTextChanged?.Invoke(s, e);
            panel.Controls.Add(cmdPreambleReset);
            cboBadChipsReference = Combo(0, "BadChipsReference");
            cboBadChipsReference.SelectedIndexChanged += (s, e) => EventSTBadChipsReferenceOnSelectedIndexChanged?.Invoke(s, e);
            Numeric(0, "EnergyFirstBit").AfterChangeValue += (s, e) => EventSTEnergyFirstBitOnAfterChangeValue?.Invoke(s, e);
            Numeric(0, "EnergyLastBit").AfterChangeValue += (s, e) => EventSTEnergyLastBitOnAfterChangeValue?.Invoke(s, e);
            Numeric(0, "BadChipsFirstBit").AfterChangeValue += (s, e) => EventSTDO260BadChipsFirstBitOnAfterChangeValue?.Invoke(s, e);
            Numeric(0, "BadChipsLastBit").AfterChangeValue += (s, e) => EventSTDO260BadChipsLastBitOnAfterChangeValue?.Invoke(s, e);
            cboPreambleValReference = Combo(0, "PreambleValReference");
            cboPreambleValReference.SelectedIndexChanged += (s, e) => EventSTPreambleValReferenceOnSelectedIndexChanged?.Invoke(s, e);
            Numeric(0, "PVEnergyFirstBit").AfterChangeValue += (s, e) => EventSTPVEnergyFirstBitOnAfterChangeValue?.Invoke(s, e);
            Numeric(0, "PVEnergyLastBit").AfterChangeValue += (s, e) => EventSTPVEnergyLastBitOnAfterChangeValue?.Invoke(s, e);
            Numeric(0, "PVDeltaAmplitude").AfterChangeValue += (s, e) => EventSTDeltaAmplitudeOnAfterChangeValue?.Invoke(s, e);
            Numeric(0, "PVNoEnergyFirstBit").AfterChangeValue += (s, e) => EventSTPVNoEnergyFirstBitOnAfterChangeValue?.Invoke(s, e);
            Numeric(0, "PVNoEnergyLastBit").AfterChangeValue += (s, e) => EventSTPVNoEnergyLastBitOnAfterChangeValue?.Invoke(s, e);
            Check(0, "IncludePVDeltaAmplitude").CheckedChanged += (s, e) => EventSTIncludePVDAmplitudeOnCheckedChanged?.Invoke(s, e);
            // Ten confidence chips, each with an energy value and its enable box and a bad-chip
            // value and its enable box, numbered 1 to 10 in their Tags.
            for (int c = 1; c <= 10; c++)
            {
                Numeric(c, "CEnergyChip" + c).AfterChangeValue += (s, e) => EventSTConfEnergyChipOnAfterChangeValue?.Invoke(s, e);
                Check(c, "CEnergyEnableChip" + c).CheckedChanged += (s, e) => EventSTConfEnergyChipOnCheckedChanged?.Invoke(s, e);
                Numeric(c, "CBadChip" + c).AfterChangeValue += (s, e) => EventSTConfBadChipOnAfterChangeValue?.Invoke(s, e);
                Check(c, "CBadEnableChip" + c).CheckedChanged += (s, e) => EventSTConfBadChipOnCheckedChanged?.Invoke(s, e);
            }
        }

        /// <summary>
        /// Loads the transmitter screen's special test row (its column order) into the Display row, with the
        /// scenario mode and the chip size; the test's groups are enabled unless the test is None.
        /// actionEvent tells the front end whether the enabled groups changed (ThruRestarAddOne) or not (ThruRestarNC).
        /// </summary>
        public void InitializeGeneratorTest(object[] test, string scenariomode, short chipsize)
        {
            LoadingPage = true;
            lastTest = test;
            DataRow display = datasetTxDO260ST.Tables[(int)eTPGETxDO260STDataset.Display].Rows[0];
            // Each transmitter column goes through DisplayColumn; for example test[7] lands in
            // P2GenPwr and test[19] in Display column 25.
            for (int i = 0; i < test.Length; i++)
            {
                int col = DisplayColumn(i);
                // Skips GenTarget (-1) and any index past the Display row's columns, so a longer
                // array is cut off rather than failing.
                if (col >= 0 && col < display.Table.Columns.Count)
                    display[col] = test[i];
            }
            display[(int)eTPGETxDO260STDisplayTableCols.ScenarioMode] = scenariomode;
            display[(int)eTPGETxDO260STDisplayTableCols.ChipSizeMax] = chipsize;
            // A DropDownList can only show a bound SelectedItem that is in its Items, so each
            // loaded reference value is added once if it is new; DBNull adds nothing.
            foreach (ComboBox cbo in new[] { cboBadChipsReference, cboPreambleValReference })
            {
                // The column name is the Tag's third field: "0,1,BadChipsReference" gives
                // "BadChipsReference".
                object value = display[cbo.Tag.ToString().Split(',')[2]];
                if (value != DBNull.Value && !cbo.Items.Contains(value.ToString()))
                    cbo.Items.Add(value.ToString());
            }
            // Makes the loaded values the row's original values before the Enable row is touched.
            datasetTxDO260ST.AcceptChanges();

            // Only the test name decides the groups: any value other than "None" turns them all
            // on.
            bool on = Convert.ToString(display[(int)eTPGETxDO260STDisplayTableCols.SpecialTest]) != eSpecialTests.None.ToString();
            DataRow enable = datasetTxDO260ST.Tables[(int)eTPGETxDO260STDataset.Enable].Rows[0];
            // Enable column 0 holds the previous state, so a change from None to a real test (or
            // back) gives ThruRestarAddOne, while loading two real tests in a row gives
            // ThruRestarNC.
            actionEvent = Convert.ToBoolean(enable[0]) != on ? eActionEvent.ThruRestarAddOne : eActionEvent.ThruRestarNC;
            // Every Enable column gets the same value; no group is enabled on its own here.
            for (int i = 0; i < enable.Table.Columns.Count; i++)
                enable[i] = on;
            datasetTxDO260ST.AcceptChanges();
            LoadingPage = false;
        }

        /// <summary>
        /// Puts the preamble pulses (P1 to P4, pulse width and delay) back as the last loaded test had them.
        /// </summary>
        public void InitializePreambleFields()
        {
            // Nothing to restore before the first load.
            if (lastTest == null)
                return;
            DataRow display = datasetTxDO260ST.Tables[(int)eTPGETxDO260STDataset.Display].Rows[0];
            // Indexes 1 to 18 cover the four pulses and PWidth and PDelay; index 0, the test
            // itself, is left as it is, and a shorter array restores only the columns it holds.
            for (int i = 1; i <= 18 && i < lastTest.Length; i++)
                display[DisplayColumn(i)] = lastTest[i];
            datasetTxDO260ST.AcceptChanges();
        }

        /// <summary>
        /// The Display column of a column of the transmitter screen's special test table: the same up to PDelay
        /// (18) but for each pulse's generator (3, 7, 11, 15 to P1GenPwr..P4GenPwr), then the bad chips and
        /// energy bits, preamble validation and confidence chips past the Display row's extra columns;
        /// GenTarget (22) has none.
        /// </summary>
        private static int DisplayColumn(int i)
        {
            // For example i = 3 gives P1GenPwr and i = 15 gives P1GenPwr + 3, while i = 18 (18 % 4
            // = 2) stays 18.
            if (i <= 18)
                return i % 4 == 3 ? (int)eTPGETxDO260STDisplayTableCols.P1GenPwr + i / 4 : i;
            // Indexes 19 to 21 move to Display columns 25 to 27.
            if (i <= 21)
                return i + 6;
            if (i == 22)
                return -1;
            // Indexes 23 to 50 go to 28 to 55, and 51 onwards to 58 and up, so Display columns 56
            // and 57 take nothing from the transmitter row.
            return i <= 50 ? i + 5 : i + 7;
        }

        /// <summary>
        /// Creates an edit bound to the named Display column; the Tag's first field is the pulse or
        /// chip number (0 for single fields) and the middle field is always 1 in these helpers.
        /// </summary>
        private NumericEdit Numeric(int index, string column)
        {
            NumericEdit num = new NumericEdit() { Tag = index + ",1," + column };
            // Formatting is enabled on every binding, so the column's value is converted to the
            // control's property type.
            num.DataBindings.Add("Value", datasetTxDO260ST, "Display." + column, true);
            panel.Controls.Add(num);
            return num;
        }

        /// <summary>
        /// Items are optional; with none, as for the two reference combos, the list stays empty
        /// until values are added.
        /// </summary>
        private ComboBox Combo(int index, string column, params string[] items)
        {
            ComboBox cbo = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Tag = index + ",1," + column };
            cbo.Items.AddRange(items);
            // Binding SelectedItem means the Display column receives the chosen item's text, for
            // example "Gen B".
            cbo.DataBindings.Add("SelectedItem", datasetTxDO260ST, "Display." + column, true);
            panel.Controls.Add(cbo);
            return cbo;
        }

        private CheckBox Check(int index, string column)
        {
            // The box is captioned with its own column name, such as "P1OnOff" or
            // "CBadEnableChip3".
            CheckBox chk = new CheckBox() { Text = column, AutoSize = true, Tag = index + ",1," + column };
            chk.DataBindings.Add("Checked", datasetTxDO260ST, "Display." + column, true);
            panel.Controls.Add(chk);
            return chk;
        }
    }
}
