/*
 * Sets the pulse settings in dataSetSDX and refreshes the matching ITable entries for the sub-mode
 * held in _atcrbssubmode. SetSDXATCRBSSubMode first zeroes four offset fields and reloads the
 * interference width, position, spacing and state from row 0 of table 16. It then branches on the
 * sub-mode and on the test-mode combo index to choose which rows to edit: row 0 of table 0 or
 * every row of table 18, the rows of table 13 with their linked table 18 rows, or the rows of
 * table 17. Each edited row gets its four level columns set to the Dynamic name and, except in
 * sub-mode 2, four values copied from row 0 of table 1. When ITable has entries, each edited row
 * is passed to UpdateITable with a schema built from it, and for the handled test modes the
 * interference checkbox is set last.
 */
namespace CYVIDOR
{
    using System;

    using System.Data;
    using System.Linq;
    using System.Windows.Forms;   

    using TalsaVex;
    using TPGEUtilities;
    using DorbeVan;

    public partial class TPGEXPDRSDX : UserControl
    {
        #region General

        /// <summary>
        /// Takes no parameters and returns nothing. Its inputs are _atcrbssubmode, cboTestMode,
        /// cboInterrType, chkInterference and the tables of dataSetSDX, and its outputs are field
        /// assignments, row edits and UpdateITable calls. A sub-mode outside 0 to 3, or a test-mode
        /// index other than 0, 1, 2 or 4, leaves only the preamble's resets in effect.
        /// </summary>
        public void SetSDXATCRBSSubMode()
        {
            // index and x serve only as out targets for the TryParse calls. row holds the ITable
            // row number taken from the current data row, and the FindIndex lambdas capture it.
            short index;
            short row = 0;
            // count is the row total of the table being walked and rctr counts the rows handled so
            // far. When the two are equal, the current row is the last one, and only that row's
            // UpdateITable call can carry a true flag.
            int count;
            int rctr;
            double x;

            // These four offsets are zeroed on every call before any branch, so they are cleared
            // even when neither switch below matches a case.
            pulseslsampoffset = 0;
            pulseslsposoffset = 0;
            pulseslswidthoffset = 0;
            pulseampoffset = 0;

            // The interference amplitude is reset to zero, while the next three values are
            // reloaded from row 0 of table 16. That row must exist or the indexer throws.
            pulseinterfamp = 0.0;
            // The cell goes through ToString and TryParse, which uses the current culture. A
            // DBNull cell becomes empty text, so it and any unparseable text fall back to 0.8
            // instead of throwing. A cell holding 1.5 yields 1.5.
            pulseinterfwidth = double.TryParse(dataSetSDX.Tables[16].Rows[0][5].ToString(), out x) ? x : 0.8;
            // Column 2 uses the same pattern with a fallback of 2.0.
            pulseinterfpos = double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out x) ? x : 2.0;
            // Column 3 uses the same pattern with a fallback of 8.0.
            pulseinterfspacing = double.TryParse(dataSetSDX.Tables[16].Rows[0][3].ToString(), out x) ? x : 8.0;
            // Unlike the parsed columns, column 4 is unboxed directly to bool, so a DBNull or
            // non-bool cell throws InvalidCastException instead of falling back. true maps to ON
            // and false to OFF.
            pulseinterfstate = (bool)dataSetSDX.Tables[16].Rows[0][4] ? "ON" : "OFF";

            // Both counters start at zero on each call, so the last-row test in the loops counts
            // only rows handled by this call.
            count = 0;
            rctr = 0;

            // The outer switch decides what is written. Sub-mode 1 sets the boolean column true,
            // while 2, 3 and 0 set it false. Sub-mode 2 skips copying the four table 1 values.
            // Sub-mode 3 passes the checkbox state as the flag instead of its inverse and checks
            // the box at the end.
            switch (_atcrbssubmode)
            {
                // Sub-mode 1 is the only one that writes true into the boolean column of each
                // edited row: column 10, 21 or 19, depending on the table.
                case 1:
                    // The test-mode index chooses the table. Indices 0 and 4 edit a single entry,
                    // 1 walks table 13, and 2 walks table 17. Any other index changes nothing in
                    // this sub-mode.
                    switch (cboTestMode.SelectedIndex)
                    {
                        // Indices 0 and 4 share one body.
                        case 0:
                        case 4:
                            // An interrogation-type index of 11 sends the edits to every row of
                            // table 18 and to a pair of ITable entries with Mode 0 and 1. Any
                            // other index edits row 0 of table 0 and ITable entry 0.
                            if (cboInterrType.SelectedIndex != 11)
                            {
                                // BeginEdit holds the column changes as proposed values until
                                // EndEdit commits them together. Row 0 of table 0 must exist.
                                dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                dataSetSDX.Tables[0].Rows[0][10] = true;
                                // Enum.GetName returns the member's name, so columns 26 to 29
                                // receive the text Dynamic, not its numeric value.
                                dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                // Columns 35 to 38 of row 0 of table 1 are copied in order into
                                // columns 30 to 33. Each assignment converts the value to the
                                // target column's type or throws.
                                dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                dataSetSDX.Tables[0].Rows[0].EndEdit();
                                // With an empty ITable the dataset is still edited, but no entry
                                // is refreshed.
                                if (ITable.Count > 0)
                                {
                                    // Entry 0 is updated for the Accept field. The flag is the
                                    // inverse of the checkbox, read here before the checkbox is
                                    // assigned below, so a checked box gives false and an
                                    // unchecked one gives true.
                                    UpdateITable(0, eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? false : true, GetSingleInterrSchema());
                                }
                            }
                            else
                            {
                                // In table 18 the boolean is column 10, the levels are columns 15
                                // to 18 and the copied values go to columns 19 to 22. Every row in
                                // the table is edited, with no filter.
                                foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                {
                                    dr.BeginEdit();
                                    dr[10] = true;
                                    dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[19] = dataSetSDX.Tables[1].Rows[0][35];
                                    dr[20] = dataSetSDX.Tables[1].Rows[0][36];
                                    dr[21] = dataSetSDX.Tables[1].Rows[0][37];
                                    dr[22] = dataSetSDX.Tables[1].Rows[0][38];
                                    dr.EndEdit();
                                }

                                // This guard is the same as in the single-row path: an empty
                                // ITable means the rows are edited but not pushed.
                                if (ITable.Count > 0)
                                {
                                    // FindIndex returns the position of the entry with RowIndex 0
                                    // and Mode 0, or -1 when none matches. The Mode 0 update
                                    // always passes false.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleInterrSchema(0, 0));
                                    // Only the Mode 1 entry carries the inverted checkbox flag,
                                    // and it is updated after the Mode 0 entry.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? false : true, GetSingleInterrSchema(0, 1));
                                }
                            }

                            // The checkbox is cleared only after all updates, so the flags above
                            // were computed from its earlier value.
                            chkInterference.Checked = false;
                            break;
                        // Test mode 1 walks table 13. Each row is either edited itself or, for
                        // interrogation type 11, stands for the table 18 rows whose TopBot matches
                        // its row number.
                        case 1:
                            // Both branches below increment rctr once per table 13 row, so rctr
                            // reaches count exactly on the final row.
                            count = dataSetSDX.Tables[13].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                // Column 12 gives the ITable row number. A cell holding 3 yields
                                // 3, while unparseable text or a value outside the short range,
                                // such as 40000, yields 0.
                                row = short.TryParse(dr[12].ToString(), out index) ? index : (short)0;
                                // The per-row interrogation type comes from column 0 through
                                // mytools and is compared against the same value 11 that the
                                // single-entry case uses for the combo index.
                                if (mytools.GetXPDRInterrogationType(dr[0].ToString()) != 11)
                                {
                                    dr.BeginEdit();
                                    // In table 13 the boolean is column 21 and the levels are
                                    // columns 26 to 29.
                                    dr[21] = true;
                                    dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    // The table 1 values land in columns 30 to 33 of the table 13
                                    // row.
                                    dr[30] = dataSetSDX.Tables[1].Rows[0][35];
                                    dr[31] = dataSetSDX.Tables[1].Rows[0][36];
                                    dr[32] = dataSetSDX.Tables[1].Rows[0][37];
                                    dr[33] = dataSetSDX.Tables[1].Rows[0][38];
                                    dr.EndEdit();

                                    // The counter is incremented before the update, so the final
                                    // row's call sees rctr equal to count.
                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        // The conditional operator groups to the right and ==
                                        // binds tighter, so this reads rctr != count ? false :
                                        // (Checked ? false : true). With three rows the flags are
                                        // false, false, then the inverse of the checkbox.
                                        UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleDoubleInterrSchema(dr));
                                    }
                                }
                                else
                                {
                                    // Select filters table 18 to rows whose TopBot equals row and
                                    // sorts them by RowIndex. With row 2 the filter text is TopBot
                                    // = 2. It returns an array, so editing the rows inside the
                                    // loop does not disturb the iteration.
                                    foreach (DataRow drs in dataSetSDX.Tables[18].Select("TopBot = " + row.ToString(), "RowIndex ASC"))
                                    {
                                        drs.BeginEdit();
                                        drs[10] = true;
                                        drs[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[19] = dataSetSDX.Tables[1].Rows[0][35];
                                        drs[20] = dataSetSDX.Tables[1].Rows[0][36];
                                        drs[21] = dataSetSDX.Tables[1].Rows[0][37];
                                        drs[22] = dataSetSDX.Tables[1].Rows[0][38];
                                        drs.EndEdit();
                                    }

                                    // There is one increment per table 13 row, however many table
                                    // 18 rows matched, which keeps the last-row test aligned with
                                    // count.
                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        // The lambda captures the local row, and FindIndex runs it
                                        // immediately, so it matches the current row's value. The
                                        // Mode 0 entry always gets false.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleDoubleInterrSchema(dr, 0));
                                        // The Mode 1 entry gets the same last-row flag as the
                                        // non-11 path, built from the schema for Mode 1.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 1), eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleDoubleInterrSchema(dr, 1));                                        
                                    }
                                }
                            }

                            // The checkbox is cleared only after the loop, so every flag above
                            // used its value before this assignment.
                            chkInterference.Checked = false;
                            break;
                        // Test mode 2 walks table 17 with no interrogation-type split, so there is
                        // one UpdateITable call per row.
                        case 2:
                            count = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                // Column 0 is read as a one-based number and shifted down, so 1
                                // becomes row 0 and 4 becomes row 3. A cell holding 0 gives -1,
                                // and unparseable text gives 0.
                                row = short.TryParse(dr[0].ToString(), out index) ? (short)(index - 1) : (short)0;
                                dr.BeginEdit();
                                // In table 17 the boolean is column 19, the levels are columns 24
                                // to 27 and the copied values go to columns 28 to 31.
                                dr[19] = true;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[28] = dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = dataSetSDX.Tables[1].Rows[0][38];
                                dr.EndEdit();

                                // The counter is incremented before the update, as in the table 13
                                // walk.
                                rctr++;

                                if (ITable.Count > 0)
                                {
                                    // The schema comes from GetSingleITableSchema for this row,
                                    // and the flag is again false except on the last row.
                                    UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleITableSchema(dr));
                                }
                            }

                            chkInterference.Checked = false;
                            break;
                    }
                    break;
                // Sub-mode 2 mirrors sub-mode 1 but sets the boolean false and does not copy the
                // four table 1 values, so those target columns keep their previous contents.
                case 2:
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0:
                        case 4:
                            if (cboInterrType.SelectedIndex != 11)
                            {
                                dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                // The value is false here, unlike in sub-mode 1.
                                dataSetSDX.Tables[0].Rows[0][10] = false;
                                dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                // Only five columns change in this sub-mode; columns 30 to 33 are
                                // left as they were.
                                dataSetSDX.Tables[0].Rows[0].EndEdit();

                                if (ITable.Count > 0)
                                {
                                    // The flag is the inverse of the checkbox, as in sub-mode 1.
                                    UpdateITable(0, eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? false : true, GetSingleInterrSchema());
                                }
                            }
                            else
                            {
                                foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                {
                                    dr.BeginEdit();
                                    // Table 18 rows get false and the Dynamic levels only; columns
                                    // 19 to 22 are not touched.
                                    dr[10] = false;
                                    dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr.EndEdit();
                                }

                                if (ITable.Count > 0)
                                {
                                    // The Mode 0 and Mode 1 entries for RowIndex 0 are updated in
                                    // the same order and with the same flags as in sub-mode 1.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleInterrSchema(0, 0));
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? false : true, GetSingleInterrSchema(0, 1));
                                }
                            }

                            chkInterference.Checked = false;
                            break;
                        // This is the same table 13 walk as in sub-mode 1, without the copied
                        // values.
                        case 1:
                            count = dataSetSDX.Tables[13].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                row = short.TryParse(dr[12].ToString(), out index) ? index : (short)0;
                                if (mytools.GetXPDRInterrogationType(dr[0].ToString()) != 11)
                                {
                                    dr.BeginEdit();
                                    // Only the boolean and the four level columns change; columns
                                    // 30 to 33 keep their contents.
                                    dr[21] = false;
                                    dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr.EndEdit();

                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        // Only the final row's call can pass true, and then only
                                        // when the checkbox is unchecked.
                                        UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleDoubleInterrSchema(dr));
                                    }
                                }
                                else
                                {
                                    // The table 18 rows are filtered by TopBot and sorted by
                                    // RowIndex, as in sub-mode 1.
                                    foreach (DataRow drs in dataSetSDX.Tables[18].Select("TopBot = " + row.ToString(), "RowIndex ASC"))
                                    {
                                        drs.BeginEdit();
                                        drs[10] = false;
                                        drs[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        // No table 1 values are copied into columns 19 to 22 in
                                        // this sub-mode.
                                        drs.EndEdit();
                                    }

                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleDoubleInterrSchema(dr, 0));
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 1), eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleDoubleInterrSchema(dr, 1));                                            
                                    }
                                }
                            }

                            chkInterference.Checked = false;
                            break;
                        // Table 17 is walked as in sub-mode 1, with the boolean set false and no
                        // copied values.
                        case 2:
                            count = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                // The one-based number in column 0 is shifted to a zero-based
                                // ITable row, as above.
                                row = short.TryParse(dr[0].ToString(), out index) ? (short)(index - 1) : (short)0;
                                dr.BeginEdit();
                                dr[19] = false;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr.EndEdit();

                                rctr++;

                                if (ITable.Count > 0)
                                {
                                    // The flag follows the same last-row rule.
                                    UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleITableSchema(dr));
                                }
                            }

                            chkInterference.Checked = false;
                            break;
                    }
                    break;
                // Sub-mode 3 writes false, as sub-mode 2 does, but copies the table 1 values. It
                // differs from every other sub-mode in passing the checkbox state itself rather
                // than its inverse and in checking the box at the end.
                case 3:
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0:
                        case 4:
                            if (cboInterrType.SelectedIndex != 11)
                            {
                                dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                // false, as in sub-modes 2 and 0.
                                dataSetSDX.Tables[0].Rows[0][10] = false;
                                dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                // The table 1 values are copied here, unlike in sub-mode 2.
                                dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                dataSetSDX.Tables[0].Rows[0].EndEdit();

                                if (ITable.Count > 0)
                                {
                                    // Here the flag equals the checkbox: checked gives true and
                                    // unchecked gives false.
                                    UpdateITable(0, eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? true : false, GetSingleInterrSchema());
                                }
                            }
                            else
                            {
                                // Every table 18 row gets false, the Dynamic levels and the copied
                                // values.
                                foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                {
                                    dr.BeginEdit();
                                    dr[10] = false;
                                    dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[19] = dataSetSDX.Tables[1].Rows[0][35];
                                    dr[20] = dataSetSDX.Tables[1].Rows[0][36];
                                    dr[21] = dataSetSDX.Tables[1].Rows[0][37];
                                    dr[22] = dataSetSDX.Tables[1].Rows[0][38];
                                    dr.EndEdit();
                                }

                                if (ITable.Count > 0)
                                {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleInterrSchema(0, 0));
                                    // The Mode 1 entry gets the checkbox state directly, while the
                                    // Mode 0 call above still passes false.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? true : false, GetSingleInterrSchema(0, 1));
                                }
                            }

                            // The box is checked after the updates, the opposite of the other
                            // sub-modes.
                            chkInterference.Checked = true;
                            break;
                        // The table 13 walk follows sub-mode 1's layout, but the boolean is set
                        // false and the flag is not inverted.
                        case 1:
                            count = dataSetSDX.Tables[13].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                row = short.TryParse(dr[12].ToString(), out index) ? index : (short)0;
                                if (mytools.GetXPDRInterrogationType(dr[0].ToString()) != 11)
                                {
                                    dr.BeginEdit();
                                    // false, with the copied values written to columns 30 to 33 as
                                    // well.
                                    dr[21] = false;
                                    dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[30] = dataSetSDX.Tables[1].Rows[0][35];
                                    dr[31] = dataSetSDX.Tables[1].Rows[0][36];
                                    dr[32] = dataSetSDX.Tables[1].Rows[0][37];
                                    dr[33] = dataSetSDX.Tables[1].Rows[0][38];
                                    dr.EndEdit();

                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        // On the last row the flag is the checkbox state itself;
                                        // earlier rows still get false.
                                        UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? true : false, GetSingleDoubleInterrSchema(dr));
                                    }
                                }
                                else
                                {
                                    // The matching table 18 rows receive false, the levels and the
                                    // copied values.
                                    foreach (DataRow drs in dataSetSDX.Tables[18].Select("TopBot = " + row.ToString(), "RowIndex ASC"))
                                    {
                                        drs.BeginEdit();
                                        drs[10] = false;
                                        drs[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[19] = dataSetSDX.Tables[1].Rows[0][35];
                                        drs[20] = dataSetSDX.Tables[1].Rows[0][36];
                                        drs[21] = dataSetSDX.Tables[1].Rows[0][37];
                                        drs[22] = dataSetSDX.Tables[1].Rows[0][38];
                                        drs.EndEdit();
                                    }

                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleDoubleInterrSchema(dr, 0));
                                        // The Mode 1 entry follows the same non-inverted last-row
                                        // rule.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 1), eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? true : false, GetSingleDoubleInterrSchema(dr, 1));                                            
                                    }
                                }
                            }

                            // The box is checked after the loop, so the flags above used its
                            // earlier value.
                            chkInterference.Checked = true;
                            break;
                        // The table 17 walk keeps the copied values and uses the non-inverted
                        // flag.
                        case 2:
                            count = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                row = short.TryParse(dr[0].ToString(), out index) ? (short)(index - 1) : (short)0;
                                dr.BeginEdit();
                                // false in the boolean column, with columns 28 to 31 filled below.
                                dr[19] = false;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[28] = dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = dataSetSDX.Tables[1].Rows[0][38];
                                dr.EndEdit();

                                rctr++;

                                if (ITable.Count > 0)
                                {
                                    // On the last row the flag equals the checkbox; earlier rows
                                    // get false.
                                    UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? true : false, GetSingleITableSchema(dr));
                                }
                            }

                            // The box is checked, as in the other sub-mode 3 branches.
                            chkInterference.Checked = true;
                            break;
                    }
                    break;
                // Sub-mode 0 produces the same edits and flags as sub-mode 1, except that the
                // boolean columns are set false instead of true.
                case 0:
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0:
                        case 4:
                            if (cboInterrType.SelectedIndex != 11)
                            {
                                dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                // The boolean is false, while the levels and copied values are
                                // written as in sub-mode 1.
                                dataSetSDX.Tables[0].Rows[0][10] = false;
                                dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                dataSetSDX.Tables[0].Rows[0].EndEdit();

                                if (ITable.Count > 0)
                                {
                                    // The flag is the inverse of the checkbox, as in sub-modes 1
                                    // and 2.
                                    UpdateITable(0, eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? false : true, GetSingleInterrSchema());
                                }
                            }
                            else
                            {
                                // Every table 18 row gets false, the Dynamic levels and the table
                                // 1 values.
                                foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                {
                                    dr.BeginEdit();
                                    dr[10] = false;
                                    dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[19] = dataSetSDX.Tables[1].Rows[0][35];
                                    dr[20] = dataSetSDX.Tables[1].Rows[0][36];
                                    dr[21] = dataSetSDX.Tables[1].Rows[0][37];
                                    dr[22] = dataSetSDX.Tables[1].Rows[0][38];
                                    dr.EndEdit();
                                }

                                if (ITable.Count > 0)
                                {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleInterrSchema(0, 0));
                                    // Only the Mode 1 entry carries the inverted flag.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.Accept, true == chkInterference.Checked ? false : true, GetSingleInterrSchema(0, 1));
                                }
                            }

                            // The checkbox is cleared, as in sub-modes 1 and 2.
                            chkInterference.Checked = false;
                            break;
                        // This table 13 walk matches sub-mode 1 apart from the false boolean.
                        case 1:
                            count = dataSetSDX.Tables[13].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                row = short.TryParse(dr[12].ToString(), out index) ? index : (short)0;
                                if (mytools.GetXPDRInterrogationType(dr[0].ToString()) != 11)
                                {
                                    dr.BeginEdit();
                                    // The boolean column is false; columns 30 to 33 still receive
                                    // the table 1 values.
                                    dr[21] = false;
                                    dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                    dr[30] = dataSetSDX.Tables[1].Rows[0][35];
                                    dr[31] = dataSetSDX.Tables[1].Rows[0][36];
                                    dr[32] = dataSetSDX.Tables[1].Rows[0][37];
                                    dr[33] = dataSetSDX.Tables[1].Rows[0][38];
                                    dr.EndEdit();

                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        // The flag is false except on the last row, where it is
                                        // the inverse of the checkbox.
                                        UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleDoubleInterrSchema(dr));
                                    }
                                }
                                else
                                {
                                    // The matching table 18 rows are edited in RowIndex order, as
                                    // in the other sub-modes.
                                    foreach (DataRow drs in dataSetSDX.Tables[18].Select("TopBot = " + row.ToString(), "RowIndex ASC"))
                                    {
                                        drs.BeginEdit();
                                        drs[10] = false;
                                        drs[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                        drs[19] = dataSetSDX.Tables[1].Rows[0][35];
                                        drs[20] = dataSetSDX.Tables[1].Rows[0][36];
                                        drs[21] = dataSetSDX.Tables[1].Rows[0][37];
                                        drs[22] = dataSetSDX.Tables[1].Rows[0][38];
                                        drs.EndEdit();
                                    }

                                    // One increment per table 13 row keeps rctr in step with
                                    // count.
                                    rctr++;

                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 0), eXPDRSDXEditableFields.Accept, false, GetSingleDoubleInterrSchema(dr, 0));
                                        // The Mode 1 entry gets the last-row inverted flag; the
                                        // Mode 0 call above gets false.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == row && it.Mode == 1), eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleDoubleInterrSchema(dr, 1));                                            
                                    }
                                }
                            }

                            chkInterference.Checked = false;
                            break;
                        // This table 17 walk matches sub-mode 1 apart from the false boolean.
                        case 2:
                            count = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                row = short.TryParse(dr[0].ToString(), out index) ? (short)(index - 1) : (short)0;
                                dr.BeginEdit();
                                // The boolean column is false, and columns 28 to 31 receive the
                                // table 1 values.
                                dr[19] = false;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.Dynamic);
                                dr[28] = dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = dataSetSDX.Tables[1].Rows[0][38];
                                dr.EndEdit();

                                rctr++;

                                if (ITable.Count > 0)
                                {
                                    // The flag is false except on the last row, where it is the
                                    // inverse of the checkbox.
                                    UpdateITable(row, eXPDRSDXEditableFields.Accept, rctr != count ? false : true == chkInterference.Checked ? false : true, GetSingleITableSchema(dr));
                                }
                            }

                            // The checkbox is cleared after the loop.
                            chkInterference.Checked = false;
                            break;
                    }
                    // A sub-mode value outside 0 to 3 has no case, so no rows or ITable entries
                    // change beyond the preamble.
                    break;
            }
        }

        #endregion General
    }
}
