/*
 * Implements a WinForms user control for editing three things: a table of two message counts for
 * each power level from -20 to -89, two generator counts, and a five-field percentage mix whose
 * total is checked against a limit from TPGEUtility. Edits in the numeric boxes and the grid go to
 * private handlers. These recompute the derived state (the mix total, each mix field's allowed
 * range, and error markers), copy enabled flags and range maxima into the tables of
 * dataSetSFruits, and then re-raise a public event for the host. The value-change handlers do this
 * work only while the matching public event has a subscriber. LoadFruitTable and SaveFruitTable
 * read and write the same three-section comma-separated text layout. InitializeFruitTable must run
 * before the grid's counts mean anything, because it creates the rows that every other method
 * walks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using TPGEUtilities;

namespace AlvaLor {
    /// <summary>
    /// Each delegate here matches the signature of the control event it forwards, so the host gets
    /// the original sender and event arguments unchanged.
    /// </summary>
    public delegate void numSFruitATCRBSGens_OnAfterChangeValue(object sender,
                                                                NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

    public delegate void numSFruitModeSGens_OnAfterChangeValue(object sender,
                                                               NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

    /// <summary>
    /// These three button delegates are raised on TextChanged rather than Click; each button's Text
    /// is bound to a column of the Display table.
    /// </summary>
    public delegate void cmdSFruitReset_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSFruitSave_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdSFruitLoad_OnTextChanged(object sender, EventArgs e);
    /// <summary>
    /// Raised when the start/stop check box changes its Checked state; that state is bound to
    /// Display.StartStop.
    /// </summary>
    public delegate void chkSFruitStartStop_OnCheckedChanged(object sender, EventArgs e);
    public delegate void numSFruitDF4_OnAfterChangeValue(object sender,
                                                         NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

    public delegate void numSFruitDF5_OnAfterChangeValue(object sender,
                                                         NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

    public delegate void numSFruitDF20_OnAfterChangeValue(object sender,
                                                          NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

    public delegate void numSFruitDF21_OnAfterChangeValue(object sender,
                                                          NationalInstruments.UI.AfterChangeNumericValueEventArgs e);


    /// <summary>
    /// Raised after a grid cell edit has been checked against the per-column message limits.
    /// </summary>
    public delegate void dgdSFruitTable_OnCellValueChanged(object sender, DataGridViewCellEventArgs e);

    /// <summary>
    /// Holds the derived enable state in two places at once: in the controls' Enabled properties,
    /// and in row 0 of the Enable table (Tables[2]). The EnabledChanged handlers keep the two in
    /// step. Methods that index Tables[0].Rows[0] or Tables[2].Rows[0] need those rows to exist, or
    /// the row indexer throws.
    /// </summary>
    public class TPGESFruits : UserControl {
        /// <summary>
        /// Starts true, so dgdFruitTable_CellValueChanged ignores every grid change until
        /// InitializeFruitTable has run once. After that it is true only while that method is
        /// adding rows.
        /// </summary>
        private bool initialization = true;
        /// <summary>
        /// Host-supplied gate that is combined into the StartStop enable value by
        /// InitializeControls, numMix_AfterChangeValue and dgdFruitTable_CellValueChanged. The
        /// generator-count handlers leave it out when they set chkStartStop.Enabled.
        /// </summary>
        private bool _availableStart;
        /// <summary>
        /// The grid runs from this level down to MinPowerLevel in 1 dB steps. A level's row index
        /// is its absolute value minus 20, so "-20" is row 0 and "-89" is row 69, which gives 70
        /// rows.
        /// </summary>
        private const short MaxPowerLevel = -20;
        private const short MinPowerLevel = -89;

        /// <summary>
        /// Supplies the limits this control checks against: SMSMixMaxRange for the mix total, and
        /// SFTATCRBSMaxMessages and SFTModeSMaxMessages for the column sums and for single cells.
        /// </summary>
        private TPGEUtility myTools = new TPGEUtility();

        public TPGESFruits () {
            InitializeComponent();
        }

        public bool AvailableStart {
            get { return _availableStart; }
            set {
                _availableStart = value;
            }
        }

        /// <summary>
        /// True when at least one generator of either kind is set. It gates Save, Reset and
        /// Start/Stop.
        /// </summary>
        private bool AnyForTransmit () {
            return numATCRBSGens.Value > 0 || numModeSGens.Value > 0;
        }

        /// <summary>
        /// Compares doubles for exact equality, so numMix (the sum written by CurrentMaxRange) must
        /// hit the limit exactly. A total one below or one above gives false.
        /// </summary>
        private bool OneHundredPercentMix () {
            return numMix.Value == myTools.SMSMixMaxRange;
        }

        /// <summary>
        /// Walks the whole grid twice, once per column, through GetNumberMessages. Both column sums
        /// must stay at or under their limits; an empty grid sums to 0 and passes.
        /// </summary>
        private bool ValidCountMessages () {
            return GetNumberMessages(eSFruitTableGrid.ATCRBS) <= myTools.SFTATCRBSMaxMessages &&
                   GetNumberMessages(eSFruitTableGrid.ModeS) <= myTools.SFTModeSMaxMessages;
        }

        /// <summary>
        /// Rebuilds the grid from nothing. Each row holds the level text and two "0" count strings,
        /// and all readers parse these strings back with TryParse. The flag is raised first so that
        /// the Add calls do not reach dgdFruitTable_CellValueChanged and fire one host event per
        /// cell.
        /// </summary>
        public void InitializeFruitTable () {
            initialization = true;
            dgdFruitTable.Rows.Clear();
            // i runs from 20 to 89 inclusive: Math.Abs(-20) is 20 and Math.Abs(-89) is 89. Row 0
            // gets "-20" and row 69 gets "-89", which matches the index arithmetic in
            // LoadFruitTable.
            for (int i = Math.Abs(MaxPowerLevel); i <= Math.Abs(MinPowerLevel); i++) {
                dgdFruitTable.Rows.Add(new[] {"-" + i, "0", "0"});
            }
            initialization = false;
        }

        /// <summary>
        ///  Initialize states of controls according pattern, generators and/or fruit table.
        /// </summary>
        public void InitializeControls () {
            // Writes the computed start permission into the Enable table's StartStop column (index
            // 2), not into chkStartStop.Enabled. All four conditions must hold, so with no
            // generators or a mix short of the limit the value is false.
            dataSetSFruits.Tables[2].Rows[0][2] = _availableStart && AnyForTransmit() && OneHundredPercentMix() && ValidCountMessages();
        }

        /// <summary>
        /// Sets the generator counts to 0 and the mix to the Display table's column defaults. Those
        /// defaults are 28+28+0+22+22, which sums to 100. The grid is rebuilt last, so all counts
        /// return to "0". Both error icons are cleared first, so stale messages do not remain next
        /// to the controls after the values change.
        /// </summary>
        public void ResetFruitTable () {
            errorMix.Clear();
            errorFruitTable.Clear();
            numATCRBSGens.Value = 0;
            numModeSGens.Value = 0;
            numDF4.Value = 28;
            numDF5.Value = 28;
            numDF17.Value = 0;
            numDF20.Value = 22;
            numDF21.Value = 22;
            InitializeFruitTable();
        }

        /// <summary>
        /// Casts the enum value to a column index and adds up every row of that column. A cell
        /// whose text does not parse as int adds 0. Each cell's Value must be non-null for ToString
        /// to work; rows made by InitializeFruitTable always hold strings.
        /// </summary>
        public int GetNumberMessages (eSFruitTableGrid col) {
            int totalMessages = 0;
            int countMsg = 0;
            for (int rw = 0; rw < dgdFruitTable.Rows.Count; rw++) {
                // Example: cells "3", "abc" and "5" give 3 + 0 + 5 = 8.
                totalMessages += (int.TryParse(dgdFruitTable[(int) col, rw].Value.ToString(), out countMsg) ? countMsg : 0);
            }
            return totalMessages;
        }

        /// <summary>
        /// Returns one entry per grid row in row order, so index 0 is the -20 level and index 69 is
        /// -89. The array length always equals Rows.Count.
        /// </summary>
        public ushort[] GetDataCollection (eSFruitTableGrid col) {
            ushort[] dataCollection = new ushort[dgdFruitTable.Rows.Count];

            ushort countMsg = 0;
            int index = 0;
            foreach (DataGridViewRow rw in dgdFruitTable.Rows) {
                // Text that does not parse as ushort becomes 0. For example "-1", "70000" and ""
                // all give 0, while "42" gives 42.
                dataCollection[index] = (ushort) (ushort.TryParse(rw.Cells[(int) col].Value.ToString(), out countMsg) ? countMsg : 0);
                ++index;
            }


            return dataCollection;
        }

        /// <summary>
        /// Toggles only the three group boxes. The Save, Load, Reset and Start/Stop controls sit
        /// outside the groups and keep their own Enabled state.
        /// </summary>
        public void EnableControls (bool status) {
            grpGens.Enabled = status;
            grpMSReplyMix.Enabled = status;
            grpFruitTable.Enabled = status;
        }

        /// <summary>
        /// Adds the five mix fields and writes the sum to numMix, which raises
        /// numMix_AfterChangeValue. It returns the unused share, and never less than 0. Example
        /// with a limit of 100: 28+28+0+22+22 = 100 gives 0. Lowering DF4 to 20 gives 92, so 8 is
        /// returned. A sum of 105 gives 0.
        /// </summary>
        private double CurrentMaxRange () {
            double maxrange;
            double currentvalue = numDF4.Value +
                                  numDF5.Value +
                                  numDF17.Value +
                                  numDF20.Value + numDF21.Value;
            // This is the only place in the class that writes numMix, so the mix total shown
            // always comes from this sum.
            numMix.Value = currentvalue;
            maxrange = currentvalue <= myTools.SMSMixMaxRange ?
                           myTools.SMSMixMaxRange - currentvalue : 0;

            return maxrange;
        }

        /// <summary>
        /// Lets the field just changed grow only into the unused share: its maximum becomes its
        /// value plus maxrange. Each other field is handled the same way, unless it sits at its
        /// range minimum and that minimum is at least maxrange. Ranges here always start at 0, so
        /// in practice a field at 0 is disabled once the mix is full. Each Range or Enabled change
        /// raises the matching RangeChanged or EnabledChanged handler, which writes to the data
        /// tables.
        /// </summary>
        private void AdjustRanges (eSFruitMSMix msg, double maxrange) {
            switch (msg) {
                case eSFruitMSMix.DF04:
                    // Example with a limit of 100: DF4 is raised from 28 to 34 while the others
                    // are 22, 0, 22 and 22. maxrange is 0, so DF4's range becomes 0..34.
                    numDF4.Range = new NationalInstruments.UI.Range(0, numDF4.Value + maxrange);
                    // Continuing the example: DF5 at 22 stays enabled with range 0..22 and cannot
                    // grow. DF17 at 0, with minimum 0 >= maxrange 0, is disabled. If DF4 later
                    // drops by 5, maxrange becomes 5 and DF17 is re-enabled with range 0..5.
                    numDF5.Enabled = (numDF5.Value == numDF5.Range.Minimum && numDF5.Range.Minimum >= maxrange) ? false : true;
                    if (numDF5.Enabled) {
                        numDF5.Range = new NationalInstruments.UI.Range(0, numDF5.Value + maxrange);
                    }
                    // A field disabled here is re-enabled on a later call once maxrange rises
                    // above its minimum, because this test runs again on every change.
                    numDF17.Enabled = (numDF17.Value == numDF17.Range.Minimum && numDF17.Range.Minimum >= maxrange) ? false : true;
                    if (numDF17.Enabled) {
                        numDF17.Range = new NationalInstruments.UI.Range(0, numDF17.Value + maxrange);
                    }
                    numDF20.Enabled = (numDF20.Value == numDF20.Range.Minimum && numDF20.Range.Minimum >= maxrange) ? false : true;
                    if (numDF20.Enabled) {
                        numDF20.Range = new NationalInstruments.UI.Range(0, numDF20.Value + maxrange);
                    }
                    numDF21.Enabled = (numDF21.Value == numDF21.Range.Minimum && numDF21.Range.Minimum >= maxrange) ? false : true;
                    if (numDF21.Enabled) {
                        numDF21.Range = new NationalInstruments.UI.Range(0, numDF21.Value + maxrange);
                    }
                    break;
                // Same steps as the DF04 case with DF5 as the changed field: its own ceiling is
                // set first, then each of the other four is disabled or given a ceiling of value
                // plus maxrange.
                case eSFruitMSMix.DF05:
                    numDF5.Range = new NationalInstruments.UI.Range(0, numDF5.Value + maxrange);
                    numDF4.Enabled = (numDF4.Value == numDF4.Range.Minimum && numDF4.Range.Minimum >= maxrange) ? false : true;
                    if (numDF4.Enabled) {
                        numDF4.Range = new NationalInstruments.UI.Range(0, numDF4.Value + maxrange);
                    }
                    numDF17.Enabled = (numDF17.Value == numDF17.Range.Minimum && numDF17.Range.Minimum >= maxrange) ? false : true;
                    if (numDF17.Enabled) {
                        numDF17.Range = new NationalInstruments.UI.Range(0, numDF17.Value + maxrange);
                    }
                    numDF20.Enabled = (numDF20.Value == numDF20.Range.Minimum && numDF20.Range.Minimum >= maxrange) ? false : true;
                    if (numDF20.Enabled) {
                        numDF20.Range = new NationalInstruments.UI.Range(0, numDF20.Value + maxrange);
                    }
                    numDF21.Enabled = (numDF21.Value == numDF21.Range.Minimum && numDF21.Range.Minimum >= maxrange) ? false : true;
                    if (numDF21.Enabled) {
                        numDF21.Range = new NationalInstruments.UI.Range(0, numDF21.Value + maxrange);
                    }
                    break;
                // Same steps with DF17 as the changed field.
                case eSFruitMSMix.DF17:
                    numDF17.Range = new NationalInstruments.UI.Range(0, numDF17.Value + maxrange);
                    numDF4.Enabled = (numDF4.Value == numDF4.Range.Minimum && numDF4.Range.Minimum >= maxrange) ? false : true;
                    if (numDF4.Enabled) {
                        numDF4.Range = new NationalInstruments.UI.Range(0, numDF4.Value + maxrange);
                    }
                    numDF5.Enabled = (numDF5.Value == numDF5.Range.Minimum && numDF5.Range.Minimum >= maxrange) ? false : true;
                    if (numDF5.Enabled) {
                        numDF5.Range = new NationalInstruments.UI.Range(0, numDF5.Value + maxrange);
                    }
                    numDF20.Enabled = (numDF20.Value == numDF20.Range.Minimum && numDF20.Range.Minimum >= maxrange) ? false : true;
                    if (numDF20.Enabled) {
                        numDF20.Range = new NationalInstruments.UI.Range(0, numDF20.Value + maxrange);
                    }
                    numDF21.Enabled = (numDF21.Value == numDF21.Range.Minimum && numDF21.Range.Minimum >= maxrange) ? false : true;
                    if (numDF21.Enabled) {
                        numDF21.Range = new NationalInstruments.UI.Range(0, numDF21.Value + maxrange);
                    }
                    break;
                // Same steps with DF20 as the changed field.
                case eSFruitMSMix.DF20:
                    numDF20.Range = new NationalInstruments.UI.Range(0, numDF20.Value + maxrange);
                    numDF4.Enabled = (numDF4.Value == numDF4.Range.Minimum && numDF4.Range.Minimum >= maxrange) ? false : true;
                    if (numDF4.Enabled) {
                        numDF4.Range = new NationalInstruments.UI.Range(0, numDF4.Value + maxrange);
                    }
                    numDF5.Enabled = (numDF5.Value == numDF5.Range.Minimum && numDF5.Range.Minimum >= maxrange) ? false : true;
                    if (numDF5.Enabled) {
                        numDF5.Range = new NationalInstruments.UI.Range(0, numDF5.Value + maxrange);
                    }
                    numDF17.Enabled = (numDF17.Value == numDF17.Range.Minimum && numDF17.Range.Minimum >= maxrange) ? false : true;
                    if (numDF17.Enabled) {
                        numDF17.Range = new NationalInstruments.UI.Range(0, numDF17.Value + maxrange);
                    }
                    numDF21.Enabled = (numDF21.Value == numDF21.Range.Minimum && numDF21.Range.Minimum >= maxrange) ? false : true;
                    if (numDF21.Enabled) {
                        numDF21.Range = new NationalInstruments.UI.Range(0, numDF21.Value + maxrange);
                    }
                    break;
                // Same steps with DF21 as the changed field.
                case eSFruitMSMix.DF21:
                    numDF21.Range = new NationalInstruments.UI.Range(0, numDF21.Value + maxrange);
                    numDF4.Enabled = (numDF4.Value == numDF4.Range.Minimum && numDF4.Range.Minimum >= maxrange) ? false : true;
                    if (numDF4.Enabled) {
                        numDF4.Range = new NationalInstruments.UI.Range(0, numDF4.Value + maxrange);
                    }
                    numDF5.Enabled = (numDF5.Value == numDF5.Range.Minimum && numDF5.Range.Minimum >= maxrange) ? false : true;
                    if (numDF5.Enabled) {
                        numDF5.Range = new NationalInstruments.UI.Range(0, numDF5.Value + maxrange);
                    }
                    numDF17.Enabled = (numDF17.Value == numDF17.Range.Minimum && numDF17.Range.Minimum >= maxrange) ? false : true;
                    if (numDF17.Enabled) {
                        numDF17.Range = new NationalInstruments.UI.Range(0, numDF17.Value + maxrange);
                    }
                    numDF20.Enabled = (numDF20.Value == numDF20.Range.Minimum && numDF20.Range.Minimum >= maxrange) ? false : true;
                    if (numDF20.Enabled) {
                        numDF20.Range = new NationalInstruments.UI.Range(0, numDF20.Value + maxrange);
                    }
                    break;
            }

            // Runs after the ranges are set. The mix error icon is shown whenever the total is
            // below the limit and cleared otherwise, so a total above the limit shows no icon
            // here.
            if (numMix.Value < myTools.SMSMixMaxRange) {
                errorMix.SetError(numMix, "No defined the 100 % of the Mode S Reply Mix.");
            } else {
                errorMix.Clear();
            }
        }


        /// <summary>
        /// Does nothing, not even updating the buttons, unless the host has subscribed. Save and
        /// Reset follow AnyForTransmit. Start/Stop also needs a full mix and valid counts. Each
        /// Enabled assignment that changes a value raises the matching EnabledChanged handler,
        /// which copies the flag into the Enable table before the host event fires.
        /// </summary>
        private void numATCRBSGens_AfterChangeValue (object sender,
                                                     NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            if (EventSFruitATCRBSGensOnAfterChangeValue != null) {
                cmdSave.Enabled = AnyForTransmit();
                cmdReset.Enabled = AnyForTransmit();
                chkStartStop.Enabled = AnyForTransmit() && OneHundredPercentMix() && ValidCountMessages();

                EventSFruitATCRBSGensOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Same steps as numATCRBSGens_AfterChangeValue for the Mode S generator count.
        /// </summary>
        private void numModeSGens_AfterChangeValue (object sender,
                                                    NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            if (EventSFruitModeSGensOnAfterChangeValue != null) {
                cmdSave.Enabled = AnyForTransmit();
                cmdReset.Enabled = AnyForTransmit();
                chkStartStop.Enabled = AnyForTransmit() && OneHundredPercentMix() && ValidCountMessages();

                EventSFruitModeSGensOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Pure pass-through. The Checked value itself also reaches Display.StartStop through its
        /// data binding.
        /// </summary>
        private void chkStartStop_CheckedChanged (object sender, EventArgs e) {
            if (EventSFruitStartStopOnCheckedChanged != null) {
                EventSFruitStartStopOnCheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Keeps column 2 of the Enable table equal to the check box's real Enabled state. This is
        /// the same cell that InitializeControls and the mix and grid handlers compute, so
        /// whichever writes last wins.
        /// </summary>
        private void chkStartStop_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][2] = chkStartStop.Enabled;
        }

        /// <summary>
        /// The button's Text is bound to Display.Load, so a change to that column changes the text
        /// and ends up here as a host event.
        /// </summary>
        private void cmdLoad_TextChanged (object sender, EventArgs e) {
            if (EventSFruitLoadOnTextChanged != null) {
                EventSFruitLoadOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Forwards Save text changes; the text is bound to Display.Save.
        /// </summary>
        private void cmdSave_TextChanged (object sender, EventArgs e) {
            if (EventSFruitSaveOnTextChanged != null) {
                EventSFruitSaveOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Copies Save's enabled state into column 0 of the Enable table.
        /// </summary>
        private void cmdSave_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][0] = cmdSave.Enabled;
        }

        /// <summary>
        /// Forwards Reset text changes; the text is bound to Display.Reset.
        /// </summary>
        private void cmdReset_TextChanged (object sender, EventArgs e) {
            if (EventSFruitResetOnTextChanged != null) {
                EventSFruitResetOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Copies Reset's enabled state into column 3 of the Enable table.
        /// </summary>
        private void cmdReset_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][3] = cmdReset.Enabled;
        }

        /// <summary>
        ///  Load fruit table data from filename.
        /// </summary>
        /// <param name="pathfilename">File to read</param>
        /// <param name="errormsg">Error detected</param>
        /// <returns>True/False file loaded otherwise.</returns>
        public bool LoadFruitTable (string pathfilename, ref string errormsg) {
            // tempvalue and templevel are reused as TryParse targets. templevel is reused for both
            // the level and the counts, which is safe because the level is used before the counts
            // overwrite it.
            double tempvalue = 0;
            short templevel = 0;
            short lvlindex = 0;

            // Stays true unless a section marker is missing or an exception reaches the outer
            // catch. errormsg is written only when this becomes false.
            bool ret = true;

            try {
                //Reset the mix on all elements.
                numDF4.Value = 0;
                // These are set before the file is opened, so the mix is left at zero even when
                // the file cannot be opened or turns out to be invalid.
                numDF5.Value = 0;
                numDF17.Value = 0;
                numDF20.Value = 0;
                numDF21.Value = 0;

                // A file that is missing or cannot be opened throws here, and the outer catch
                // turns that into a false return.
                using (StreamReader sr = new StreamReader(pathfilename)) {
                    string linereads = sr.ReadLine();

                    // Both sides are upper-cased, so the marker matches in any letter case and
                    // anywhere in the first line. An empty file gives a null first line, and the
                    // call throws into the outer catch.
                    if (linereads.ToUpper().Contains("Fruit Table Definition".ToUpper())) {
                        linereads = sr.ReadLine(); //Header label
                        linereads = sr.ReadLine(); //skip and continue to the next

                        // Reads data rows until the "Generators" marker or the end of the file.
                        // Each row is level,atcrbs,modes, as SaveFruitTable writes it.
                        while (linereads != null && !linereads.ToUpper().Contains("Generators".ToUpper())) {
                            string[] readvalues = linereads.Split(',');

                            // A row whose first field is not a short, for example a blank line, is
                            // skipped without error.
                            if (short.TryParse(readvalues[0], out templevel)) {
                                // Example: level "-35" gives 35 - 20 = 15, the row that
                                // InitializeFruitTable labelled "-35". Level "-95" gives 75, which
                                // is past the last row, so the next check skips it.
                                lvlindex = (short) (Math.Abs(templevel) - Math.Abs(MaxPowerLevel));
                                if (lvlindex < dgdFruitTable.Rows.Count) {
                                    // Counts that do not parse as short are stored as "0", and
                                    // parsed ones are re-formatted, so "007" is stored as "7". A
                                    // row with fewer than three fields throws an index error into
                                    // the outer catch. Rows already applied stay in the grid.
                                    dgdFruitTable[1, lvlindex].Value = (short.TryParse(readvalues[1], out templevel)
                                                                            ? templevel.ToString()
                                                                            : "0");
                                    dgdFruitTable[2, lvlindex].Value = (short.TryParse(readvalues[2], out templevel)
                                                                            ? templevel.ToString()
                                                                            : "0");
                                }
                            }
                            linereads = sr.ReadLine();
                        }

                        // Reached at the end of the file as well as at the marker. The marker must
                        // be present for the generator and mix sections to load.
                        if (linereads.ToUpper().Contains("Generators".ToUpper())) {
                            // The first read skips the column header line, and the second reads
                            // the value line.
                            linereads = sr.ReadLine();
                            linereads = sr.ReadLine();
                            string[] readvalues = linereads.Split(',');
                            // An error setting one generator count, such as a missing field, is
                            // swallowed. That count then keeps whatever value it had before the
                            // load.
                            try {
                                numATCRBSGens.Value = double.TryParse(readvalues[0], out tempvalue)
                                                          ? tempvalue
                                                          : 0;
                            } catch {}
                            try {
                                numModeSGens.Value = double.TryParse(readvalues[1], out tempvalue)
                                                         ? tempvalue
                                                         : 0;
                            } catch { }
                            // The mix section has to start on the line right after the generator
                            // values; any other line there makes the file invalid.
                            linereads = sr.ReadLine();
                            if (linereads.ToUpper().Contains("Mode S Reply Mix Percent".ToUpper())) {
                                // Skips the DF header line and reads the five percentages, which
                                // come in the order DF4, DF5, DF17, DF20, DF21.
                                linereads = sr.ReadLine();
                                linereads = sr.ReadLine();
                                readvalues = linereads.Split(',');
                                try {
                                    // Each field is guarded on its own. A short line, such as
                                    // "30,30", sets the first two fields and leaves the rest at
                                    // the 0 set at the start of the method.
                                    numDF4.Value = double.TryParse(readvalues[0], out tempvalue) ? tempvalue : 0;
                                } catch { }
                                try {
                                    numDF5.Value = double.TryParse(readvalues[1], out tempvalue) ? tempvalue : 0;
                                } catch { }
                                try {
                                    numDF17.Value = double.TryParse(readvalues[2], out tempvalue) ? tempvalue : 0;
                                } catch { }
                                try {
                                    numDF20.Value = double.TryParse(readvalues[3], out tempvalue) ? tempvalue : 0;
                                } catch { }
                                try {
                                    numDF21.Value = double.TryParse(readvalues[4], out tempvalue) ? tempvalue : 0;
                                } catch { }
                            } else {
                                // The grid and the generator counts have already been updated when
                                // this branch is taken, so a false return does not mean the
                                // control is unchanged.
                                ret = false;
                                errormsg = "Load Fruit Table File - Invalid file (" + pathfilename + ").";
                            }
                        } else {
                            // Missing "Generators" marker. Grid rows read before the end of the
                            // file remain applied.
                            ret = false;
                            errormsg = "Load Fruit Table File - Invalid file (" + pathfilename + ").";
                        }
                    } else {
                        // The first line lacked the table marker, so nothing was read past it.
                        // Only the zeroed mix fields have changed.
                        ret = false;
                        errormsg = "Load Fruit Table File - Invalid file (" + pathfilename + ").";
                    }
                }
            } catch (Exception ex) {
                // The exception text is put between the fixed prefix and the file name in
                // errormsg.
                ret = false;
                errormsg = "Load Fruit Table File - The file could not be read." + ex.Message + "(" + pathfilename + ").";
            }
            return ret;
        }

        /// <summary>
        ///  Save fruit table data into a file.
        /// </summary>
        /// <param name="pathfilename">File to write</param>
        /// <param name="errormsg">Error detected</param>
        /// <returns>True/False file saved otherwise.</returns>
        public bool SaveFruitTable (string pathfilename, ref string errormsg) {
            // One builder is reused for every output line and emptied with Remove after each
            // WriteLine, so lines never carry text from the line before.
            StringBuilder stb = new StringBuilder();
            bool ret = true;

            try {
                // Creates the file or overwrites it; disposing the writer at the end of the using
                // block flushes it.
                using (StreamWriter sw = new StreamWriter(pathfilename)) {
                    //Header
                    sw.WriteLine("Fruit Table Definition");
                    // LoadFruitTable skips this header line without reading it, so its wording is
                    // free, but it must stay a single line.
                    sw.WriteLine("Level, ATCRBS, Mode S");

                    for (int rw = 0; rw < dgdFruitTable.Rows.Count; rw++) {
                        // The level text, such as "-20", is written back as it is so that
                        // LoadFruitTable's short.TryParse can map it to the same row.
                        stb.Append(dgdFruitTable[0, rw].Value.ToString());
                        stb.Append(',');
                        stb.Append(dgdFruitTable[1, rw].Value.ToString());
                        stb.Append(',');
                        stb.Append(dgdFruitTable[2, rw].Value.ToString());
                        sw.WriteLine(stb.ToString());
                        stb.Remove(0, stb.Length);
                    }

                    // The marker text must keep containing "Generators", because the loader ends
                    // the table on that word.
                    sw.WriteLine("Generators");
                    sw.WriteLine("ATCRBS Gen,Mode S Gen");
                    // Formatting uses the current culture, the same as the double.TryParse calls
                    // in LoadFruitTable.
                    stb.Append(numATCRBSGens.Value.ToString());
                    stb.Append(',');
                    stb.Append(numModeSGens.Value.ToString());
                    sw.WriteLine(stb.ToString());
                    stb.Remove(0, stb.Length);

                    // The loader matches this marker with a case-insensitive Contains, and it must
                    // come right after the generator value line.
                    sw.WriteLine("Mode S Reply Mix Percent");
                    sw.WriteLine("DF4,DF5,DF17,DF20,DF21");
                    stb.Append(numDF4.Value.ToString());
                    stb.Append(',');
                    stb.Append(numDF5.Value.ToString());
                    stb.Append(',');
                    stb.Append(numDF17.Value.ToString());
                    stb.Append(',');
                    stb.Append(numDF20.Value.ToString());
                    stb.Append(',');
                    stb.Append(numDF21.Value.ToString());
                    sw.WriteLine(stb.ToString());
                    stb.Remove(0, stb.Length);
                }
            } catch (Exception e) {
                // On success errormsg is left as the caller passed it; it is written only here.
                errormsg = "Save Fruit Table File - The file could not be save." + e.Message + "(" + pathfilename + ").";
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Each private handler raises its public event only after its own updates to ranges,
        /// enabled flags and data tables, so subscribers see the updated state.
        /// </summary>
        public event numSFruitATCRBSGens_OnAfterChangeValue EventSFruitATCRBSGensOnAfterChangeValue;
        public event numSFruitModeSGens_OnAfterChangeValue EventSFruitModeSGensOnAfterChangeValue;
        public event cmdSFruitReset_OnTextChanged EventSFruitResetOnTextChanged;
        public event cmdSFruitSave_OnTextChanged EventSFruitSaveOnTextChanged;
        public event cmdSFruitLoad_OnTextChanged EventSFruitLoadOnTextChanged;
        public event chkSFruitStartStop_OnCheckedChanged EventSFruitStartStopOnCheckedChanged;
        public event numSFruitDF4_OnAfterChangeValue EventSFruitDF4OnAfterChangeValue;
        public event numSFruitDF5_OnAfterChangeValue EventSFruitDF5OnAfterChangeValue;
        public event numSFruitDF20_OnAfterChangeValue EventSFruitDF20OnAfterChangeValue;
        public event numSFruitDF21_OnAfterChangeValue EventSFruitDF21OnAfterChangeValue;
        public event numSFruitDF17_OnAfterChangeValue EventSFruitDF17OnAfterChangeValue;
        /// <summary>
        /// Raised only after the loading flag is cleared and the column sums have been checked
        /// again.
        /// </summary>
        public event dgdSFruitTable_OnCellValueChanged EventSFruitTableOnCellValueChanged;

        /// <summary>
        /// Set by the mix handlers. It becomes slave when the control's value differed from its
        /// Display column and was just written back into the data, and master when the two already
        /// matched. It is left alone when the control's Tag has a negative index or an empty name.
        /// </summary>
        public eActionEvent actionEvent;

        /// <summary>
        /// The Tag must have at least three comma-separated parts, with a numeric second part, or
        /// the split and Convert.ToInt16 throw. The Tag "0,0,DF4" gives index 0 and name "DF4", so
        /// the sync path always runs for it.
        /// </summary>
        private void numDF4_AfterChangeValue (object sender,
                                              NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            if (EventSFruitDF4OnAfterChangeValue != null) {
                string[] tagvalues = numDF4.Tag.ToString().Split(',');
                //'Tag = Master, ap1553_index, complement variable name
                int index = Convert.ToInt16(tagvalues[1]);
                string v2name = tagvalues[2];

                if (index >= 0 && v2name.Length > 0) {
                    // ItemArray index 6 is the DF4 column of the Display table, by the column
                    // order set in InitializeComponent.
                    if (Convert.ToDouble((dataSetSFruits.Tables[0].Rows[0].ItemArray[6])) != numDF4.Value) {
                        actionEvent = eActionEvent.slave;
                        // WriteValue pushes the control's value into the bound Display column.
                        // AcceptChanges then commits pending changes in every table of the data
                        // set, so afterwards no row there is marked modified.
                        numDF4.DataBindings["Value"].WriteValue();
                        dataSetSFruits.AcceptChanges();
                    } else {
                        actionEvent = eActionEvent.master;
                    }
                }
                // CurrentMaxRange runs before AdjustRanges, so numMix and the headroom already
                // reflect the new DF4 value when the ranges are narrowed.
                AdjustRanges(eSFruitMSMix.DF04, CurrentMaxRange());

                EventSFruitDF4OnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Same steps as numDF4_AfterChangeValue, checking Display column 7 (DF5).
        /// </summary>
        private void numDF5_AfterChangeValue (object sender,
                                              NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            if (EventSFruitDF5OnAfterChangeValue != null) {
                string[] tagvalues = numDF5.Tag.ToString().Split(',');
                //'Tag = Master, ap1553_index, complement variable name
                int index = Convert.ToInt16(tagvalues[1]);
                string v2name = tagvalues[2];

                if (index >= 0 && v2name.Length > 0) {
                    if (Convert.ToDouble((dataSetSFruits.Tables[0].Rows[0].ItemArray[7])) != numDF5.Value) {
                        actionEvent = eActionEvent.slave;
                        numDF5.DataBindings["Value"].WriteValue();
                        dataSetSFruits.AcceptChanges();
                    } else {
                        actionEvent = eActionEvent.master;
                    }
                }
                AdjustRanges(eSFruitMSMix.DF05, CurrentMaxRange());

                EventSFruitDF5OnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Same steps as numDF4_AfterChangeValue, checking Display column 9 (DF20).
        /// </summary>
        private void numDF20_AfterChangeValue (object sender,
                                               NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            if (EventSFruitDF20OnAfterChangeValue != null) {
                string[] tagvalues = numDF20.Tag.ToString().Split(',');
                //'Tag = Master, ap1553_index, complement variable name
                int index = Convert.ToInt16(tagvalues[1]);
                string v2name = tagvalues[2];

                if (index >= 0 && v2name.Length > 0) {
                    if (Convert.ToDouble((dataSetSFruits.Tables[0].Rows[0].ItemArray[9])) != numDF20.Value) {
                        actionEvent = eActionEvent.slave;
                        numDF20.DataBindings["Value"].WriteValue();
                        dataSetSFruits.AcceptChanges();
                    } else {
                        actionEvent = eActionEvent.master;
                    }
                }
                AdjustRanges(eSFruitMSMix.DF20, CurrentMaxRange());

                EventSFruitDF20OnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Same steps as numDF4_AfterChangeValue, checking Display column 10 (DF21).
        /// </summary>
        private void numDF21_AfterChangeValue (object sender,
                                               NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            if (EventSFruitDF21OnAfterChangeValue != null) {
                string[] tagvalues = numDF21.Tag.ToString().Split(',');
                //'Tag = Master, ap1553_index, complement variable name
                int index = Convert.ToInt16(tagvalues[1]);
                string v2name = tagvalues[2];

                if (index >= 0 && v2name.Length > 0) {
                    if (Convert.ToDouble((dataSetSFruits.Tables[0].Rows[0].ItemArray[10])) != numDF21.Value) {
                        actionEvent = eActionEvent.slave;
                        numDF21.DataBindings["Value"].WriteValue();
                        dataSetSFruits.AcceptChanges();
                    } else {
                        actionEvent = eActionEvent.master;
                    }
                }
                AdjustRanges(eSFruitMSMix.DF21, CurrentMaxRange());

                EventSFruitDF21OnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Enable table column 6 is DF4. This handler, unlike the value handlers, runs whether or
        /// not the host has subscribed.
        /// </summary>
        private void numDF4_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][6] = numDF4.Enabled;
        }

        /// <summary>
        /// Enable table column 7 is DF5.
        /// </summary>
        private void numDF5_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][7] = numDF5.Enabled;
        }

        /// <summary>
        /// Same steps as numDF4_AfterChangeValue, checking Display column 8 (DF17).
        /// </summary>
        private void numDF17_AfterChangeValue (object sender,
                                               NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            if (EventSFruitDF17OnAfterChangeValue != null) {
                string[] tagvalues = numDF17.Tag.ToString().Split(',');
                //'Tag = Master, ap1553_index, complement variable name
                int index = Convert.ToInt16(tagvalues[1]);
                string v2name = tagvalues[2];

                if (index >= 0 && v2name.Length > 0) {
                    if (Convert.ToDouble((dataSetSFruits.Tables[0].Rows[0].ItemArray[8])) != numDF17.Value) {
                        actionEvent = eActionEvent.slave;
                        numDF17.DataBindings["Value"].WriteValue();
                        dataSetSFruits.AcceptChanges();
                    } else {
                        actionEvent = eActionEvent.master;
                    }
                }
                AdjustRanges(eSFruitMSMix.DF17, CurrentMaxRange());

                EventSFruitDF17OnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Enable table column 8 is DF17.
        /// </summary>
        private void numDF17_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][8] = numDF17.Enabled;
        }

        /// <summary>
        /// Enable table column 9 is DF20.
        /// </summary>
        private void numDF20_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][9] = numDF20.Enabled;
        }

        /// <summary>
        /// Enable table column 10 is DF21.
        /// </summary>
        private void numDF21_EnabledChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][10] = numDF21.Enabled;
        }

        /// <summary>
        /// Display column 12 is MaxDF4Range. Each ceiling set by AdjustRanges is stored there.
        /// </summary>
        private void numDF4_RangeChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[0].Rows[0][12] = numDF4.Range.Maximum;
        }

        /// <summary>
        /// Display column 14 is MaxDF5Range.
        /// </summary>
        private void numDF5_RangeChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[0].Rows[0][14] = numDF5.Range.Maximum;
        }

        /// <summary>
        /// Display column 16 is MaxDF17Range.
        /// </summary>
        private void numDF17_RangeChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[0].Rows[0][16] = numDF17.Range.Maximum;
        }

        /// <summary>
        /// Display column 18 is MaxDF20Range.
        /// </summary>
        private void numDF20_RangeChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[0].Rows[0][18] = numDF20.Range.Maximum;
        }

        /// <summary>
        /// Display column 20 is MaxDF21Range.
        /// </summary>
        private void numDF21_RangeChanged (object sender, EventArgs e) {
            dataSetSFruits.Tables[0].Rows[0][20] = numDF21.Range.Maximum;
        }

        /// <summary>
        /// Runs on every mix total change written by CurrentMaxRange, whether or not the host has
        /// subscribed. It recomputes the start permission from all four conditions.
        /// </summary>
        private void numMix_AfterChangeValue (object sender,
                                              NationalInstruments.UI.AfterChangeNumericValueEventArgs e) {
            dataSetSFruits.Tables[2].Rows[0][2] = _availableStart && AnyForTransmit() && OneHundredPercentMix() && ValidCountMessages();
        }

        /// <summary>
        /// Fires for every committed cell change, whether typed by the user or set in code. It is
        /// skipped while rows are being built or when no host has subscribed. The error icon
        /// appears if either column sum is over its limit or the last validated cell was out of
        /// range.
        /// </summary>
        private void dgdFruitTable_CellValueChanged (object sender, DataGridViewCellEventArgs e) {
            if (!initialization && EventSFruitTableOnCellValueChanged != null) {
                // Computed once here and used twice: once for the start permission and once for
                // the error icon.
                bool validcount = ValidCountMessages();
                dataSetSFruits.Tables[2].Rows[0][2] =
                    _availableStart && AnyForTransmit() && OneHundredPercentMix() && validcount;
                if (!validcount || cellwithError) {
                    errorFruitTable.SetError(lblFruiTable, "Exceeds the maximun number of messages");
                } else {
                    errorFruitTable.Clear();
                }

                EventSFruitTableOnCellValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Set by dgdFruitTable_CellValidating for the cell being edited and read by the next
        /// CellValueChanged. Cell changes made in code do not pass through validation, so this flag
        /// keeps the result of the last user edit.
        /// </summary>
        private bool cellwithError = false;

        /// <summary>
        /// Runs before an edited cell is committed. Non-integer text cancels the edit, so the grid
        /// keeps the cell in edit mode. Integers outside 0..limit are still committed, but they are
        /// marked with the cell's ErrorText and cellwithError.
        /// </summary>
        private void dgdFruitTable_CellValidating (object sender, DataGridViewCellValidatingEventArgs e) {
            DataGridViewCell ctrl = dgdFruitTable.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string message = "";
            // Clearing the flag and the error text first means a corrected value removes the
            // earlier mark.
            ctrl.ErrorText = "";
            cellwithError = false;
            // Column 0 holds the read-only level text and is never checked.
            if (e.ColumnIndex > 0) {
                int retvalue;
                if (int.TryParse(e.FormattedValue.ToString(), out retvalue)) {
                    switch (e.ColumnIndex) {
                        case 1:
                            // Column 1 is ATCRBS. With a limit L, the value L+1 and the value -1
                            // are both flagged, and L itself passes.
                            if (retvalue < 0 || retvalue > myTools.SFTATCRBSMaxMessages) {
                                message = "Out of Range. Value must be between 0 and " + myTools.SFTATCRBSMaxMessages + ".";
                                cellwithError = true;
                            }
                            break;
                        case 2:
                            // Column 2 is Mode S, checked against its own limit in the same way.
                            if (retvalue < 0 || retvalue > myTools.SFTModeSMaxMessages) {
                                message = "Out of Range. Value must be between 0 and " + myTools.SFTModeSMaxMessages + ".";
                                cellwithError = true;
                            }
                            break;
                    }
                } else {
                    e.Cancel = true;
                }

                // Assigned even when empty, so a valid value clears the icon on that cell.
                ctrl.ErrorText = message;
            }
        }

        /// <summary>
        /// Owns the two ErrorProvider components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button cmdLoad;
        public System.Windows.Forms.CheckBox chkStartStop;
        /// <summary>
        /// Holds four tables in this order: Display (0), Block (1), Enable (2), Visible (3). The
        /// Tables[0] and Tables[2] indexes used in the handlers depend on that order.
        /// </summary>
        public System.Data.DataSet dataSetSFruits;
        public System.Data.DataTable Display;
        private System.Data.DataColumn CAAO;
        private System.Data.DataColumn CAAI;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn44;
        private System.Data.DataColumn dataColumn46;
        private System.Data.DataColumn dataColumn47;
        private System.Data.DataColumn dataColumn48;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.GroupBox grpGens;
        public NationalInstruments.UI.WindowsForms.NumericEdit numATCRBSGens;
        private System.Windows.Forms.Label lblNATCRBS;
        private System.Windows.Forms.Label lblNModeS;
        public NationalInstruments.UI.WindowsForms.NumericEdit numModeSGens;
        private System.Windows.Forms.GroupBox grpFruitTable;
        public System.Windows.Forms.Button cmdReset;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.GroupBox grpMSReplyMix;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDF20;
        private System.Windows.Forms.Label lblDF20;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDF17;
        private System.Windows.Forms.Label lblDF17;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDF5;
        private System.Windows.Forms.Label lblDF5;
        private System.Windows.Forms.Label label1;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDF4;
        public NationalInstruments.UI.WindowsForms.NumericEdit numDF21;
        private System.Windows.Forms.Label lblDF4;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn21;
        private System.Windows.Forms.Label lblDF4P;
        private System.Windows.Forms.Label lblDF5P;
        private System.Windows.Forms.Label lblDF17P;
        private System.Windows.Forms.Label lblDF20P;
        private System.Windows.Forms.Label lblDF21P;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        private System.Data.DataColumn dataColumn27;
        private System.Data.DataColumn dataColumn28;
        private System.Data.DataColumn dataColumn29;
        private System.Data.DataColumn dataColumn30;
        private System.Data.DataColumn dataColumn31;
        private System.Data.DataColumn dataColumn32;
        private System.Data.DataColumn dataColumn33;
        private System.Windows.Forms.ErrorProvider errorFruitTable;
        public NationalInstruments.UI.WindowsForms.NumericEdit numMix;
        private System.Windows.Forms.Label lblMix;
        /// <summary>
        /// AllowUserToAddRows is false, so Rows.Count is exactly the rows InitializeFruitTable
        /// added. There is no placeholder row with a null value to break the ToString calls.
        /// </summary>
        public System.Windows.Forms.DataGridView dgdFruitTable;
        private System.Windows.Forms.Label lblFruiTable;
        private System.Windows.Forms.ErrorProvider errorMix;
        private System.Windows.Forms.DataGridViewTextBoxColumn Level;
        private System.Windows.Forms.DataGridViewTextBoxColumn ATCRBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModeS;

        /// <summary>
        /// Disposing the container also disposes the error providers created with it, before the
        /// base control releases its child controls.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, the data set schema and the data bindings. The BeginInit and
        /// SuspendLayout calls at the top are paired with EndInit and ResumeLayout at the end, so
        /// property changes in between are applied as one batch.
        /// </summary>
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmdSave = new System.Windows.Forms.Button();
            this.dataSetSFruits = new System.Data.DataSet();
            this.Display = new System.Data.DataTable();
            this.CAAO = new System.Data.DataColumn();
            this.CAAI = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn44 = new System.Data.DataColumn();
            this.dataColumn46 = new System.Data.DataColumn();
            this.dataColumn47 = new System.Data.DataColumn();
            this.dataColumn48 = new System.Data.DataColumn();
            this.cmdLoad = new System.Windows.Forms.Button();
            this.chkStartStop = new System.Windows.Forms.CheckBox();
            this.grpGens = new System.Windows.Forms.GroupBox();
            this.lblNModeS = new System.Windows.Forms.Label();
            this.numATCRBSGens = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numModeSGens = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblNATCRBS = new System.Windows.Forms.Label();
            this.grpFruitTable = new System.Windows.Forms.GroupBox();
            this.lblFruiTable = new System.Windows.Forms.Label();
            this.dgdFruitTable = new System.Windows.Forms.DataGridView();
            this.Level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATCRBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModeS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdReset = new System.Windows.Forms.Button();
            this.grpMSReplyMix = new System.Windows.Forms.GroupBox();
            this.lblMix = new System.Windows.Forms.Label();
            this.numMix = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDF4P = new System.Windows.Forms.Label();
            this.lblDF5P = new System.Windows.Forms.Label();
            this.lblDF17P = new System.Windows.Forms.Label();
            this.lblDF20P = new System.Windows.Forms.Label();
            this.lblDF21P = new System.Windows.Forms.Label();
            this.numDF20 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDF20 = new System.Windows.Forms.Label();
            this.numDF17 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDF17 = new System.Windows.Forms.Label();
            this.numDF5 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDF5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numDF4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.numDF21 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.lblDF4 = new System.Windows.Forms.Label();
            // Registering the error providers with components ties their lifetime to Dispose.
            this.errorFruitTable = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorMix = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.dataSetSFruits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.Display)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataTable3)).BeginInit();
            this.grpGens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numATCRBSGens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numModeSGens)).BeginInit();
            this.grpFruitTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgdFruitTable)).BeginInit();
            this.grpMSReplyMix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numMix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.errorFruitTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.errorMix)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdSave
            // 
            this.cmdSave.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSFruits, "Display.Save", true));
            // Starts disabled to match the Enable table's Save default of false; it becomes
            // enabled once a generator count is above 0.
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(160, 608);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(64, 25);
            this.cmdSave.TabIndex = 67;
            this.cmdSave.TabStop = false;
            this.cmdSave.Tag = "Save,0,Save";
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.EnabledChanged += new System.EventHandler(this.cmdSave_EnabledChanged);
            this.cmdSave.TextChanged += new System.EventHandler(this.cmdSave_TextChanged);
            // 
            // dataSetSFruits
            // 
            this.dataSetSFruits.DataSetName = "TPGESMLat";
            // This AddRange order fixes the table indexes used in code, for example Tables[2] for
            // the Enable table.
            this.dataSetSFruits.Tables.AddRange(new System.Data.DataTable[] {
                this.Display,
                this.dataTable1,
                this.dataTable2,
                this.dataTable3});
            // 
            // Display
            // 
            this.Display.Columns.AddRange(new System.Data.DataColumn[] {
                this.CAAO,
                this.CAAI,
                this.dataColumn1,
                this.dataColumn2,
                this.dataColumn10,
                this.dataColumn11,
                this.dataColumn6,
                this.dataColumn7,
                this.dataColumn13,
                this.dataColumn14,
                this.dataColumn15,
                this.dataColumn24,
                this.dataColumn25,
                this.dataColumn26,
                this.dataColumn27,
                this.dataColumn28,
                this.dataColumn29,
                this.dataColumn30,
                this.dataColumn31,
                this.dataColumn32,
                this.dataColumn33});
            // The column order just added fixes the Display indexes used in code. DF4, DF5, DF17,
            // DF20 and DF21 are 6 to 10, and their Max...Range columns are 12, 14, 16, 18 and 20.
            this.Display.TableName = "Display";
            // 
            // CAAO
            // 
            this.CAAO.Caption = "Number of ATCRBS Generators";
            this.CAAO.ColumnName = "NATCRBSGens";
            this.CAAO.DataType = typeof(short);
            this.CAAO.DefaultValue = ((short) (0));
            // 
            // CAAI
            // 
            this.CAAI.Caption = "Number of Mode S Generators";
            this.CAAI.ColumnName = "NModeSGens";
            this.CAAI.DataType = typeof(short);
            this.CAAI.DefaultValue = ((short) (0));
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Start/Stop";
            this.dataColumn1.ColumnName = "StartStop";
            this.dataColumn1.DataType = typeof(bool);
            this.dataColumn1.DefaultValue = false;
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Load";
            this.dataColumn2.DefaultValue = "Load";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Save";
            this.dataColumn10.DefaultValue = "Save";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Reset";
            this.dataColumn11.DefaultValue = "Reset";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Mode S Reply Mix DF4 %";
            this.dataColumn6.ColumnName = "DF4";
            this.dataColumn6.DataType = typeof(byte);
            // The five mix defaults are 28, 28, 0, 22 and 22, the same values ResetFruitTable
            // sets. They total 100.
            this.dataColumn6.DefaultValue = ((byte) (28));
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Mode S Reply Mix DF5 %";
            this.dataColumn7.ColumnName = "DF5";
            this.dataColumn7.DataType = typeof(byte);
            this.dataColumn7.DefaultValue = ((byte) (28));
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Mode S Reply Mix DF17 %";
            this.dataColumn13.ColumnName = "DF17";
            this.dataColumn13.DataType = typeof(byte);
            this.dataColumn13.DefaultValue = ((byte) (0));
            // 
            // dataColumn14
            // 
            this.dataColumn14.Caption = "Mode S Reply Mix DF20 %";
            this.dataColumn14.ColumnName = "DF20";
            this.dataColumn14.DataType = typeof(byte);
            this.dataColumn14.DefaultValue = ((byte) (22));
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "Mode S Reply Mix DF21 %";
            this.dataColumn15.ColumnName = "DF21";
            this.dataColumn15.DataType = typeof(byte);
            this.dataColumn15.DefaultValue = ((byte) (22));
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "MinDF4Range";
            this.dataColumn24.DataType = typeof(byte);
            this.dataColumn24.DefaultValue = ((byte) (0));
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "MaxDF4Range";
            this.dataColumn25.DataType = typeof(byte);
            // Each maximum defaults to 100, the same as the initial Range of each numeric box.
            this.dataColumn25.DefaultValue = ((byte) (100));
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "MinDF5Range";
            this.dataColumn26.DataType = typeof(byte);
            this.dataColumn26.DefaultValue = ((byte) (0));
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "MaxDF5Range";
            this.dataColumn27.DataType = typeof(byte);
            this.dataColumn27.DefaultValue = ((byte) (100));
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "MinDF17Range";
            this.dataColumn28.DataType = typeof(byte);
            this.dataColumn28.DefaultValue = ((byte) (0));
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "MaxDF17Range";
            this.dataColumn29.DataType = typeof(byte);
            this.dataColumn29.DefaultValue = ((byte) (100));
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "MinDF20Range";
            this.dataColumn30.DataType = typeof(byte);
            this.dataColumn30.DefaultValue = ((byte) (0));
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "MaxDF20Range";
            this.dataColumn31.DataType = typeof(byte);
            this.dataColumn31.DefaultValue = ((byte) (100));
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "MinDF21Range";
            this.dataColumn32.DataType = typeof(byte);
            this.dataColumn32.DefaultValue = ((byte) (0));
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "MaxDF21Range";
            this.dataColumn33.DataType = typeof(byte);
            this.dataColumn33.DefaultValue = ((byte) (100));
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
                this.dataColumn8,
                this.dataColumn23,
                this.dataColumn4});
            this.dataTable1.TableName = "Block";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Power";
            this.dataColumn8.DataType = typeof(short);
            this.dataColumn8.DefaultValue = ((short) (0));
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "NATCRBS";
            this.dataColumn23.DataType = typeof(short);
            this.dataColumn23.DefaultValue = ((short) (0));
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "NModeS";
            this.dataColumn4.DataType = typeof(short);
            this.dataColumn4.DefaultValue = ((short) (0));
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
                this.dataColumn9,
                this.dataColumn20,
                this.dataColumn22,
                this.dataColumn12,
                this.dataColumn3,
                this.dataColumn5,
                this.dataColumn16,
                this.dataColumn17,
                this.dataColumn18,
                this.dataColumn19,
                this.dataColumn21});
            // The column order gives the Enable indexes the EnabledChanged handlers write: Save 0,
            // Load 1, StartStop 2, Reset 3, and DF4 to DF21 at 6 to 10.
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Save";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = false;
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "Load";
            this.dataColumn20.DataType = typeof(bool);
            // Load defaults to enabled while Save, StartStop and Reset default to disabled. This
            // matches the buttons' initial Enabled values set below.
            this.dataColumn20.DefaultValue = true;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "StartStop";
            this.dataColumn22.DataType = typeof(bool);
            this.dataColumn22.DefaultValue = false;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Reset";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = false;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "NATCRBSGens";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = true;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "NModeSGens";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = true;
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "DF4";
            this.dataColumn16.DataType = typeof(bool);
            this.dataColumn16.DefaultValue = true;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "DF5";
            this.dataColumn17.DataType = typeof(bool);
            this.dataColumn17.DefaultValue = true;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "DF17";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = true;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "DF20";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = true;
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "DF21";
            this.dataColumn21.DataType = typeof(bool);
            this.dataColumn21.DefaultValue = true;
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
                this.dataColumn44,
                this.dataColumn46,
                this.dataColumn47,
                this.dataColumn48});
            this.dataTable3.TableName = "Visible";
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "Save";
            this.dataColumn44.DataType = typeof(bool);
            this.dataColumn44.DefaultValue = true;
            // 
            // dataColumn46
            // 
            this.dataColumn46.ColumnName = "Load";
            this.dataColumn46.DataType = typeof(bool);
            this.dataColumn46.DefaultValue = true;
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "StartStop";
            this.dataColumn47.DataType = typeof(bool);
            this.dataColumn47.DefaultValue = true;
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "Reset";
            this.dataColumn48.DataType = typeof(bool);
            this.dataColumn48.DefaultValue = true;
            // 
            // cmdLoad
            // 
            this.cmdLoad.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSFruits, "Display.Load", true));
            this.cmdLoad.Location = new System.Drawing.Point(90, 608);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(64, 25);
            this.cmdLoad.TabIndex = 0;
            this.cmdLoad.Tag = "Load,0,Load";
            this.cmdLoad.Text = "Load";
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.TextChanged += new System.EventHandler(this.cmdLoad_TextChanged);
            // 
            // chkStartStop
            // 
            this.chkStartStop.AutoSize = true;
            // Checked is bound to Display.StartStop. The box starts disabled until a handler or
            // the host enables it.
            this.chkStartStop.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetSFruits, "Display.StartStop", true));
            this.chkStartStop.Enabled = false;
            this.chkStartStop.Location = new System.Drawing.Point(3, 615);
            this.chkStartStop.Name = "chkStartStop";
            this.chkStartStop.Size = new System.Drawing.Size(84, 18);
            this.chkStartStop.TabIndex = 65;
            this.chkStartStop.TabStop = false;
            this.chkStartStop.Tag = "StartStop,0,StartStop";
            this.chkStartStop.Text = "Start|Stop";
            this.chkStartStop.UseVisualStyleBackColor = true;
            this.chkStartStop.CheckedChanged += new System.EventHandler(this.chkStartStop_CheckedChanged);
            this.chkStartStop.EnabledChanged += new System.EventHandler(this.chkStartStop_EnabledChanged);
            // 
            // grpGens
            // 
            this.grpGens.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpGens.Controls.Add(this.lblNModeS);
            this.grpGens.Controls.Add(this.numATCRBSGens);
            this.grpGens.Controls.Add(this.numModeSGens);
            this.grpGens.Controls.Add(this.lblNATCRBS);
            this.grpGens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpGens.Location = new System.Drawing.Point(14, 7);
            this.grpGens.Name = "grpGens";
            this.grpGens.Size = new System.Drawing.Size(601, 60);
            this.grpGens.TabIndex = 1;
            this.grpGens.TabStop = false;
            this.grpGens.Text = "Generators";
            // 
            // lblNModeS
            // 
            this.lblNModeS.AutoSize = true;
            this.lblNModeS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNModeS.Location = new System.Drawing.Point(302, 28);
            this.lblNModeS.Name = "lblNModeS";
            this.lblNModeS.Size = new System.Drawing.Size(200, 14);
            this.lblNModeS.TabIndex = 9;
            this.lblNModeS.Text = "Number of Mode S Generators :";
            // 
            // numATCRBSGens
            // 
            this.numATCRBSGens.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSFruits, "Display.NATCRBSGens", true));
            this.numATCRBSGens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numATCRBSGens.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numATCRBSGens.Location = new System.Drawing.Point(233, 24);
            this.numATCRBSGens.Name = "numATCRBSGens";
            // With CoerceToRange, entries outside 0..6 are pulled back into that range rather than
            // rejected.
            this.numATCRBSGens.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numATCRBSGens.Range = new NationalInstruments.UI.Range(0D, 6D);
            this.numATCRBSGens.Size = new System.Drawing.Size(46, 22);
            this.numATCRBSGens.TabIndex = 0;
            this.numATCRBSGens.Tag = "0,0,NATCRBSGens";
            this.numATCRBSGens.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numATCRBSGens.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numATCRBSGens_AfterChangeValue);
            // 
            // numModeSGens
            // 
            this.numModeSGens.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSFruits, "Display.NModeSGens", true));
            this.numModeSGens.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numModeSGens.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numModeSGens.Location = new System.Drawing.Point(507, 24);
            this.numModeSGens.Name = "numModeSGens";
            this.numModeSGens.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numModeSGens.Range = new NationalInstruments.UI.Range(0D, 6D);
            this.numModeSGens.Size = new System.Drawing.Size(46, 22);
            this.numModeSGens.TabIndex = 1;
            this.numModeSGens.Tag = "0,0,NModeSGens";
            this.numModeSGens.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numModeSGens.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numModeSGens_AfterChangeValue);
            // 
            // lblNATCRBS
            // 
            this.lblNATCRBS.AutoSize = true;
            this.lblNATCRBS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblNATCRBS.Location = new System.Drawing.Point(26, 28);
            this.lblNATCRBS.Name = "lblNATCRBS";
            this.lblNATCRBS.Size = new System.Drawing.Size(203, 14);
            this.lblNATCRBS.TabIndex = 9;
            this.lblNATCRBS.Text = "Number of ATCRBS Generators :";
            // 
            // grpFruitTable
            // 
            this.grpFruitTable.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpFruitTable.Controls.Add(this.lblFruiTable);
            this.grpFruitTable.Controls.Add(this.dgdFruitTable);
            this.grpFruitTable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpFruitTable.Location = new System.Drawing.Point(14, 71);
            this.grpFruitTable.Name = "grpFruitTable";
            this.grpFruitTable.Size = new System.Drawing.Size(601, 398);
            this.grpFruitTable.TabIndex = 2;
            this.grpFruitTable.TabStop = false;
            // 
            // lblFruiTable
            // 
            this.lblFruiTable.AutoSize = true;
            this.lblFruiTable.Location = new System.Drawing.Point(8, 0);
            this.lblFruiTable.Name = "lblFruiTable";
            this.lblFruiTable.Size = new System.Drawing.Size(71, 14);
            this.lblFruiTable.TabIndex = 1;
            this.lblFruiTable.Text = "Fruit Table";
            // 
            // dgdFruitTable
            // 
            this.dgdFruitTable.AllowUserToAddRows = false;
            this.dgdFruitTable.AllowUserToDeleteRows = false;
            this.dgdFruitTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdFruitTable.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdFruitTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdFruitTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Column positions 0, 1 and 2 (Level, ATCRBS, Mode S) are the indexes used by
            // validation, loading and saving.
            this.dgdFruitTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Level,
                this.ATCRBS,
                this.ModeS});
            this.dgdFruitTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdFruitTable.Location = new System.Drawing.Point(3, 18);
            this.dgdFruitTable.Name = "dgdFruitTable";
            this.dgdFruitTable.RowHeadersVisible = false;
            this.dgdFruitTable.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdFruitTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgdFruitTable.Size = new System.Drawing.Size(595, 377);
            this.dgdFruitTable.TabIndex = 0;
            // CellValidating runs before a commit and CellValueChanged after it. This is the order
            // in which cellwithError gets set and then read.
            this.dgdFruitTable.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgdFruitTable_CellValidating);
            this.dgdFruitTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdFruitTable_CellValueChanged);
            // 
            // Level
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.Level.DefaultCellStyle = dataGridViewCellStyle2;
            this.Level.HeaderText = "Power Level (dBm)";
            this.Level.Name = "Level";
            // Read-only, so the level text written by InitializeFruitTable stays the key that
            // LoadFruitTable maps rows by.
            this.Level.ReadOnly = true;
            this.Level.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ATCRBS
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ATCRBS.DefaultCellStyle = dataGridViewCellStyle3;
            this.ATCRBS.HeaderText = "ATCRBS";
            this.ATCRBS.Name = "ATCRBS";
            this.ATCRBS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ModeS
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ModeS.DefaultCellStyle = dataGridViewCellStyle4;
            this.ModeS.HeaderText = "Mode S";
            this.ModeS.Name = "ModeS";
            this.ModeS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cmdReset
            // 
            this.cmdReset.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetSFruits, "Display.Reset", true));
            this.cmdReset.Enabled = false;
            this.cmdReset.Location = new System.Drawing.Point(230, 608);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(64, 25);
            this.cmdReset.TabIndex = 70;
            this.cmdReset.TabStop = false;
            this.cmdReset.Tag = "Reset,0,Reset";
            this.cmdReset.Text = "Reset";
            this.cmdReset.UseVisualStyleBackColor = true;
            this.cmdReset.EnabledChanged += new System.EventHandler(this.cmdReset_EnabledChanged);
            this.cmdReset.TextChanged += new System.EventHandler(this.cmdReset_TextChanged);
            // 
            // grpMSReplyMix
            // 
            this.grpMSReplyMix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpMSReplyMix.Controls.Add(this.lblMix);
            this.grpMSReplyMix.Controls.Add(this.numMix);
            this.grpMSReplyMix.Controls.Add(this.lblDF4P);
            this.grpMSReplyMix.Controls.Add(this.lblDF5P);
            this.grpMSReplyMix.Controls.Add(this.lblDF17P);
            this.grpMSReplyMix.Controls.Add(this.lblDF20P);
            this.grpMSReplyMix.Controls.Add(this.lblDF21P);
            this.grpMSReplyMix.Controls.Add(this.numDF20);
            this.grpMSReplyMix.Controls.Add(this.lblDF20);
            this.grpMSReplyMix.Controls.Add(this.numDF17);
            this.grpMSReplyMix.Controls.Add(this.lblDF17);
            this.grpMSReplyMix.Controls.Add(this.numDF5);
            this.grpMSReplyMix.Controls.Add(this.lblDF5);
            this.grpMSReplyMix.Controls.Add(this.label1);
            this.grpMSReplyMix.Controls.Add(this.numDF4);
            this.grpMSReplyMix.Controls.Add(this.numDF21);
            this.grpMSReplyMix.Controls.Add(this.lblDF4);
            this.grpMSReplyMix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.grpMSReplyMix.Location = new System.Drawing.Point(14, 472);
            this.grpMSReplyMix.Name = "grpMSReplyMix";
            this.grpMSReplyMix.Size = new System.Drawing.Size(601, 70);
            this.grpMSReplyMix.TabIndex = 3;
            this.grpMSReplyMix.TabStop = false;
            this.grpMSReplyMix.Text = "Mode S Reply Mix";
            // 
            // lblMix
            // 
            this.lblMix.AutoSize = true;
            this.lblMix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMix.Location = new System.Drawing.Point(472, 21);
            this.lblMix.Name = "lblMix";
            this.lblMix.Size = new System.Drawing.Size(46, 14);
            this.lblMix.TabIndex = 34;
            this.lblMix.Text = "Mix %";
            // 
            // numMix
            // 
            this.numMix.BackColor = System.Drawing.SystemColors.Control;
            this.numMix.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numMix.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numMix.InteractionMode = default(NationalInstruments.UI.NumericEditInteractionModes);
            this.numMix.Location = new System.Drawing.Point(472, 38);
            this.numMix.Name = "numMix";
            this.numMix.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            // numMix shows the sum written by CurrentMaxRange within a range of 0..100.
            this.numMix.Range = new NationalInstruments.UI.Range(0D, 100D);
            this.numMix.Size = new System.Drawing.Size(46, 22);
            this.numMix.TabIndex = 5;
            this.numMix.Tag = "";
            this.numMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numMix.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numMix_AfterChangeValue);
            // 
            // lblDF4P
            // 
            this.lblDF4P.AutoSize = true;
            this.lblDF4P.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF4P.Location = new System.Drawing.Point(85, 42);
            this.lblDF4P.Name = "lblDF4P";
            this.lblDF4P.Size = new System.Drawing.Size(21, 14);
            this.lblDF4P.TabIndex = 31;
            this.lblDF4P.Text = "%";
            // 
            // lblDF5P
            // 
            this.lblDF5P.AutoSize = true;
            this.lblDF5P.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF5P.Location = new System.Drawing.Point(173, 42);
            this.lblDF5P.Name = "lblDF5P";
            this.lblDF5P.Size = new System.Drawing.Size(21, 14);
            this.lblDF5P.TabIndex = 30;
            this.lblDF5P.Text = "%";
            // 
            // lblDF17P
            // 
            this.lblDF17P.AutoSize = true;
            this.lblDF17P.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF17P.Location = new System.Drawing.Point(260, 42);
            this.lblDF17P.Name = "lblDF17P";
            this.lblDF17P.Size = new System.Drawing.Size(21, 14);
            this.lblDF17P.TabIndex = 29;
            this.lblDF17P.Text = "%";
            // 
            // lblDF20P
            // 
            this.lblDF20P.AutoSize = true;
            this.lblDF20P.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF20P.Location = new System.Drawing.Point(347, 42);
            this.lblDF20P.Name = "lblDF20P";
            this.lblDF20P.Size = new System.Drawing.Size(21, 14);
            this.lblDF20P.TabIndex = 28;
            this.lblDF20P.Text = "%";
            // 
            // lblDF21P
            // 
            this.lblDF21P.AutoSize = true;
            this.lblDF21P.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF21P.Location = new System.Drawing.Point(429, 42);
            this.lblDF21P.Name = "lblDF21P";
            this.lblDF21P.Size = new System.Drawing.Size(21, 14);
            this.lblDF21P.TabIndex = 27;
            this.lblDF21P.Text = "%";
            // 
            // numDF20
            // 
            this.numDF20.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSFruits, "Display.DF20", true));
            this.numDF20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDF20.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDF20.Location = new System.Drawing.Point(292, 38);
            this.numDF20.Name = "numDF20";
            this.numDF20.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDF20.Range = new NationalInstruments.UI.Range(0D, 100D);
            this.numDF20.Size = new System.Drawing.Size(52, 22);
            this.numDF20.TabIndex = 3;
            // The handler splits this Tag. Index "0" and name "DF20" pass its test, so edits are
            // written back to Display.DF20.
            this.numDF20.Tag = "0,0,DF20";
            this.numDF20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // All three handlers are wired, so range, enabled and value changes each reach the
            // data tables.
            this.numDF20.RangeChanged += new System.EventHandler(this.numDF20_RangeChanged);
            this.numDF20.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDF20_AfterChangeValue);
            this.numDF20.EnabledChanged += new System.EventHandler(this.numDF20_EnabledChanged);
            // 
            // lblDF20
            // 
            this.lblDF20.AutoSize = true;
            this.lblDF20.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF20.Location = new System.Drawing.Point(295, 20);
            this.lblDF20.Name = "lblDF20";
            this.lblDF20.Size = new System.Drawing.Size(42, 14);
            this.lblDF20.TabIndex = 25;
            this.lblDF20.Text = "DF20:";
            // 
            // numDF17
            // 
            this.numDF17.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSFruits, "Display.DF17", true));
            this.numDF17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDF17.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDF17.Location = new System.Drawing.Point(205, 38);
            this.numDF17.Name = "numDF17";
            this.numDF17.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDF17.Range = new NationalInstruments.UI.Range(0D, 100D);
            this.numDF17.Size = new System.Drawing.Size(52, 22);
            this.numDF17.TabIndex = 2;
            this.numDF17.Tag = "0,0,DF17";
            this.numDF17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDF17.RangeChanged += new System.EventHandler(this.numDF17_RangeChanged);
            this.numDF17.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDF17_AfterChangeValue);
            this.numDF17.EnabledChanged += new System.EventHandler(this.numDF17_EnabledChanged);
            // 
            // lblDF17
            // 
            this.lblDF17.AutoSize = true;
            this.lblDF17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF17.Location = new System.Drawing.Point(208, 20);
            this.lblDF17.Name = "lblDF17";
            this.lblDF17.Size = new System.Drawing.Size(42, 14);
            this.lblDF17.TabIndex = 23;
            this.lblDF17.Text = "DF17:";
            // 
            // numDF5
            // 
            this.numDF5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSFruits, "Display.DF5", true));
            this.numDF5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDF5.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDF5.Location = new System.Drawing.Point(118, 38);
            this.numDF5.Name = "numDF5";
            this.numDF5.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDF5.Range = new NationalInstruments.UI.Range(0D, 100D);
            this.numDF5.Size = new System.Drawing.Size(52, 22);
            this.numDF5.TabIndex = 1;
            this.numDF5.Tag = "0,0,DF5";
            this.numDF5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDF5.RangeChanged += new System.EventHandler(this.numDF5_RangeChanged);
            this.numDF5.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDF5_AfterChangeValue);
            this.numDF5.EnabledChanged += new System.EventHandler(this.numDF5_EnabledChanged);
            // 
            // lblDF5
            // 
            this.lblDF5.AutoSize = true;
            this.lblDF5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF5.Location = new System.Drawing.Point(121, 20);
            this.lblDF5.Name = "lblDF5";
            this.lblDF5.Size = new System.Drawing.Size(34, 14);
            this.lblDF5.TabIndex = 21;
            this.lblDF5.Text = "DF5:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(382, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "DF21:";
            // 
            // numDF4
            // 
            this.numDF4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSFruits, "Display.DF4", true));
            this.numDF4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDF4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDF4.Location = new System.Drawing.Point(31, 38);
            this.numDF4.Name = "numDF4";
            this.numDF4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            // The starting range of 0..100 lasts only until the first AdjustRanges call, which
            // replaces it with value plus headroom.
            this.numDF4.Range = new NationalInstruments.UI.Range(0D, 100D);
            this.numDF4.Size = new System.Drawing.Size(52, 22);
            this.numDF4.TabIndex = 0;
            this.numDF4.Tag = "0,0,DF4";
            this.numDF4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDF4.RangeChanged += new System.EventHandler(this.numDF4_RangeChanged);
            this.numDF4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDF4_AfterChangeValue);
            this.numDF4.EnabledChanged += new System.EventHandler(this.numDF4_EnabledChanged);
            // 
            // numDF21
            // 
            this.numDF21.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetSFruits, "Display.DF21", true));
            this.numDF21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.numDF21.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numDF21.Location = new System.Drawing.Point(379, 38);
            this.numDF21.Name = "numDF21";
            this.numDF21.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numDF21.Range = new NationalInstruments.UI.Range(0D, 100D);
            this.numDF21.Size = new System.Drawing.Size(46, 22);
            this.numDF21.TabIndex = 4;
            this.numDF21.Tag = "0,0,DF21";
            this.numDF21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numDF21.RangeChanged += new System.EventHandler(this.numDF21_RangeChanged);
            this.numDF21.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numDF21_AfterChangeValue);
            this.numDF21.EnabledChanged += new System.EventHandler(this.numDF21_EnabledChanged);
            // 
            // lblDF4
            // 
            this.lblDF4.AutoSize = true;
            this.lblDF4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDF4.Location = new System.Drawing.Point(35, 20);
            this.lblDF4.Name = "lblDF4";
            this.lblDF4.Size = new System.Drawing.Size(34, 14);
            this.lblDF4.TabIndex = 9;
            this.lblDF4.Text = "DF4:";
            // 
            // errorFruitTable
            // 
            this.errorFruitTable.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            // Setting ContainerControl lets the provider place its blinking icon next to controls
            // inside this user control.
            this.errorFruitTable.ContainerControl = this;
            // 
            // errorMix
            // 
            this.errorMix.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorMix.ContainerControl = this;
            // 
            // TPGESFruits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grpMSReplyMix);
            this.Controls.Add(this.cmdReset);
            this.Controls.Add(this.grpFruitTable);
            this.Controls.Add(this.grpGens);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdLoad);
            this.Controls.Add(this.chkStartStop);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGESFruits";
            this.Size = new System.Drawing.Size(631, 800);
            ((System.ComponentModel.ISupportInitialize) (this.dataSetSFruits)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.Display)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataTable3)).EndInit();
            this.grpGens.ResumeLayout(false);
            this.grpGens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numATCRBSGens)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numModeSGens)).EndInit();
            this.grpFruitTable.ResumeLayout(false);
            this.grpFruitTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.dgdFruitTable)).EndInit();
            this.grpMSReplyMix.ResumeLayout(false);
            this.grpMSReplyMix.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF20)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF17)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numDF21)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.errorFruitTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.errorMix)).EndInit();
            // Resumes layout of the whole control after the child groups have been laid out.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
