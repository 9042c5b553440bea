/*
 * Applies a variable pulse amplitude, made of a signal level label and a numeric strength, to the
 * rows of dataSetSDX that the current test mode uses, and mirrors each change into ITable through
 * UpdateITable. SetSLSPulseVarAmplitude first stores value as an amplitude offset for whichever
 * sub-mode is active. It then branches on cboTestMode. Normal and optional testing edit the single
 * row of table 0, or for PSTC the paired rows of table 18. Free testing walks the rows of table 13
 * that match rowindex, and PSTC testing edits one row of table 17. Every row edit and ITable
 * update is guarded by PulseVariable equal to 1, and in each branch the rows are written before
 * UpdateITable is called.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TPGEUtilities;
using TalsaVex;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        #region Public Fields

        /// <summary>
        /// rowindex is read only by the free and PSTC testing branches; normal testing ignores it.
        /// level1 and value1 are used only for PSTC rows whose column 0 parses to 1; every other
        /// row takes level and value. When PulseVariable is not 1, the method only updates the two
        /// offset fields and leaves all tables and ITable unchanged.
        /// </summary>
        public void SetSLSPulseVarAmplitude(int rowindex, string level, double value, string level1, double value1)
        {
            // temp16 and temp are scratch out targets for TryParse. Each is overwritten per row
            // before use, so no value carries over from one row to the next.
            Int16 temp16 = 0;
            Byte temp = 0;
            String filterText;
            DataRow[] filteredRows;

            // The offsets are recorded before and independently of the PulseVariable guard, so
            // they change even when no row is edited. Both checks are separate ifs, so if both
            // sub-mode tests report true, value goes into both fields.
            if (IsSubModePulseAmp())
            {
                pulseampoffset = value;
            }
            if (IsSubModeSLS())
            {
                pulseslsampoffset = value;
            }
            
            // diamond is declared outside the switch so that the normal-testing and free-testing
            // PSTC cases can share one variable for their table 18 selections.
            DataRow[] diamond;
            // The test mode is taken from the combo box's selected index and compared with
            // TestSwitch values cast to int. An index that matches no case, such as -1 when
            // nothing is selected, falls out of the switch and leaves the data unchanged.
            switch (cboTestMode.SelectedIndex)
            {
                // Normal and optional testing share one body. That body works on the first row of
                // table 0, or on table 18 for PSTC, and the interrogation type comes from
                // cboInterrType rather than from the row.
                case (int)TestSwitch.normaltesting:
                case (int)TestSwitch.optionalcostest:
                    
                    switch (cboInterrType.SelectedIndex)
                    {
                        case (int)eInterrogationTypes.MODEA2ONLY:
                            // Rows[0] is indexed directly, so this path expects table 0 to hold at
                            // least one row. The level and strength are written together inside
                            // one BeginEdit/EndEdit pair, so DataRow change notifications fire
                            // once for the whole set rather than per column.
                            if (PulseVariable == 1)
                            {
                                DataRow dr1 = dataSetSDX.Tables[0].Rows[0];
                                dr1.BeginEdit();
                                dr1["PulseVarAmp"] = true;
                                dr1["PulseSignalLevel"] = level;
                                dr1["PulseSignalStrength"] = value;
                                dr1.EndEdit();
                            }
                            // ITable entry 0 is updated with the final flag true, because in this
                            // mode exactly one interrogation entry changes per call. The
                            // ITable.Count check keeps UpdateITable from being reached with an
                            // empty list.
                            if (PulseVariable == 1 && ITable.Count > 0)
                                UpdateITable(0, eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema());

                            break;
                        case (int)eInterrogationTypes.MODES:
                            if (PulseVariable == 1)
                            {
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                dr.BeginEdit();
                                dr["PulseVarAmp"] = true;
                                dr["PulseSignalLevel"] = level;
                                dr["PulseSignalStrength"] = value;
                                dr.EndEdit();
                            }
                            if (PulseVariable == 1 && ITable.Count > 0)
                                UpdateITable(0, eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema());
                             break;
                        case (int)eInterrogationTypes.MODEACSELF:
                            if (PulseVariable == 1)
                            {
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                dr.BeginEdit();
                                dr["PulseVarAmp"] = true;
                                dr["PulseSignalLevel"] = level;
                                dr["PulseSignalStrength"] = value;
                                dr.EndEdit();
                            }
                            if (PulseVariable == 1 && ITable.Count > 0)
                                UpdateITable(0, eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema());
                            break;
                        case (int)eInterrogationTypes.MODEAC:
                            if (PulseVariable == 1)
                            {
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                dr.BeginEdit();
                                dr["PulseVarAmp"] = true;
                                dr["PulseSignalLevel"] = level;
                                dr["PulseSignalStrength"] = value;
                                dr.EndEdit();
                            }
                            if (PulseVariable == 1 && ITable.Count > 0)
                                UpdateITable(0, eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema());
                            break;
                        case (int)eInterrogationTypes.SLS:
                            if (PulseVariable == 1)
                            {
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                dr.BeginEdit();
                                dr["PulseVarAmp"] = true;
                                dr["PulseSignalLevel"] = level;
                                dr["PulseSignalStrength"] = value;
                                dr.EndEdit();
                            }
                            if (PulseVariable == 1 && ITable.Count > 0)
                                UpdateITable(0, eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema());
                            break;
                        case (int)eInterrogationTypes.SLSALL:
                            if (PulseVariable == 1)
                            {
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                dr.BeginEdit();
                                dr["PulseVarAmp"] = true;
                                dr["PulseSignalLevel"] = level;
                                dr["PulseSignalStrength"] = value;
                                dr.EndEdit();
                            }
                            if (PulseVariable == 1 && ITable.Count > 0)
                                UpdateITable(0, eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema());
                            break;
                        // For SLSEL the level and strength are written through column ordinals 26
                        // and 30 instead of by column name. Those ordinals therefore depend on the
                        // column order of table 0.
                        case (int)eInterrogationTypes.SLSEL:
                            if (PulseVariable == 1)
                            {
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                dr.BeginEdit();
                                dr["PulseVarAmp"] = true;
                                dr[26] = level;
                                dr[30] = value;
                                dr.EndEdit();
                            }
                            if (PulseVariable == 1 && ITable.Count > 0)
                                UpdateITable(0, eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema());
                            break;
                        // A PSTC interrogation carries two pulse sets, so the paired rows of table
                        // 18 are edited instead of table 0. In this mode they are always the rows
                        // with TopBot 0.
                        case (int)eInterrogationTypes.PSTC:
                            // The filter is built by string concatenation, giving the expression
                            // "TopBot = 0". An empty result skips the edit loop, but the two
                            // UpdateITable calls below still run.
                            diamond = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                            foreach (DataRow dr in diamond)
                            {
                                if (PulseVariable == 1)
                                {
                                    dr.BeginEdit();
                                    dr["PulseVarAmp"] = true;
                                    // Column 0 selects which pulse set a row holds. A value that
                                    // fails to parse as a byte becomes 0 and takes level and
                                    // value. A parsed value other than 0 or 1, for example 2,
                                    // matches neither case: that row still gets PulseVarAmp true,
                                    // but its level and strength are left as they were.
                                    switch (Byte.TryParse(dr[0].ToString(), out temp) ? temp : 0)
                                    {
                                        case 0:
                                            dr["PulseSignalLevel"] = level;
                                            dr["PulseSignalStrength"] = value;
                                            break;
                                        case 1:
                                            dr["PulseSignalLevel"] = level1;
                                            dr["PulseSignalStrength"] = value1;
                                            break;
                                    }
                                    dr.EndEdit();
                                }
                            }
                            // Two ITable entries are refreshed, one per pulse set, found by
                            // RowIndex 0 and Mode 0 or 1. The first call passes false and the
                            // second true, so the true flag arrives only with the last update of
                            // the pair. FindIndex yields -1 when no entry matches, and that -1 is
                            // passed to UpdateITable unchanged.
                            if (PulseVariable == 1 && ITable.Count > 0)
                            {
                                UpdateITable(
                                    ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0),
                                    eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, false, GetSingleInterrSchema(0, 0));
                                UpdateITable(
                                    ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1),
                                    eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleInterrSchema(0, 1));
                            }
                            break;
                    }
                    break;
                // Free testing works on table 13, where each row carries its own interrogation
                // mode. Every matching row is updated, so one call can touch several rows.
                case (int)TestSwitch.freetesting:
                    // When rowindex equals AllTableEntry, the filter is empty and Select returns
                    // every row of table 13. Otherwise only rows whose topbot equals rowindex are
                    // returned, for example "topbot = 2".
                    filterText = (rowindex == AllTableEntry) ? "" : "topbot = " + rowindex;
                    filteredRows = dataSetSDX.Tables[13].Select(filterText);
                    int numOfRows = filteredRows.Length;
                    // curRowIndex is 1-based so it can be compared directly with numOfRows. With
                    // three matching rows it takes the values 1, 2 and 3, and only the third gives
                    // numOfRows == curRowIndex, so only the last row's UpdateITable call passes
                    // true.
                    int curRowIndex = 1;
                    foreach (DataRow row in filteredRows)
                    {
                        // Column 12 holds the reference used to find this row's ITable entry and,
                        // for PSTC, its table 18 rows. A value that does not parse as Int16 falls
                        // back to 0.
                        Int16 reference = Int16.TryParse(row[12].ToString(), out temp16) ? temp16 : (Int16)0;
                        // The mode comes from the row's Mode text, converted by
                        // GetXPDRInterrogationType. It is not taken from cboInterrType, so rows
                        // with different modes in the same table get different handling.
                        byte mode = mytools.GetXPDRInterrogationType(row["Mode"].ToString());

                        switch (mode)
                        {
                            case (int)eInterrogationTypes.MODEA2ONLY:
                                // In table 13 the flag column is PulseVar, not the PulseVarAmp
                                // column that tables 0 and 18 use.
                                if (PulseVariable == 1)
                                {
                                    row.BeginEdit();
                                    row["PulseVar"] = true;
                                    row["PulseSignalLevel"] = level;
                                    row["PulseSignalStrength"] = value;
                                    row.EndEdit();
                                }
                                // The ITable entry is matched on both reference and mode, because
                                // one reference can appear with more than one mode. The row,
                                // already holding the new level and strength, is handed to
                                // GetSingleDoubleInterrSchema.
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row));
                                break;
                            case (int)eInterrogationTypes.MODES:
                                if (PulseVariable == 1)
                                {
                                    row.BeginEdit();
                                    row["PulseVar"] = true;
                                    row["PulseSignalLevel"] = level;
                                    row["PulseSignalStrength"] = value;
                                    row.EndEdit();
                                }
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row));
                                break;
                            case (int)eInterrogationTypes.MODEACSELF:
                                if (PulseVariable == 1)
                                {
                                    row.BeginEdit();
                                    row["PulseVar"] = true;
                                    row["PulseSignalLevel"] = level;
                                    row["PulseSignalStrength"] = value;
                                    row.EndEdit();
                                }
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row));
                                break;
                            case (int)eInterrogationTypes.MODEAC:
                                if (PulseVariable == 1)
                                {
                                    row.BeginEdit();
                                    row["PulseVar"] = true;
                                    row["PulseSignalLevel"] = level;
                                    row["PulseSignalStrength"] = value;
                                    row.EndEdit();
                                }
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row));
                                break;
                            case (int)eInterrogationTypes.SLS:
                                if (PulseVariable == 1)
                                {
                                    row.BeginEdit();
                                    row["PulseVar"] = true;
                                    row["PulseSignalLevel"] = level;
                                    row["PulseSignalStrength"] = value;
                                    row.EndEdit();
                                }
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row));
                                break;
                            case (int)eInterrogationTypes.SLSALL:
                                if (PulseVariable == 1)
                                {
                                    row.BeginEdit();
                                    row["PulseVar"] = true;
                                    row["PulseSignalLevel"] = level;
                                    row["PulseSignalStrength"] = value;
                                    row.EndEdit();
                                }
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row));
                                break;
                            // As in normal testing, SLSEL rows write the level and strength
                            // through ordinals 26 and 30 rather than by column name, so the column
                            // order of table 13 matters here.
                            case (int)eInterrogationTypes.SLSEL:
                                if (PulseVariable == 1)
                                {
                                    row.BeginEdit();
                                    row["PulseVar"] = true;
                                    row[26] = level;
                                    row[30] = value;
                                    row.EndEdit();
                                }
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row));
                                break;
                            // A PSTC row in table 13 points, through its reference, at paired rows
                            // in table 18. Those paired rows get the split between level/value and
                            // level1/value1.
                            case (int)eInterrogationTypes.PSTC:
                                // The table 18 rows are selected by TopBot equal to this row's
                                // reference. With reference 3 the filter reads "TopBot = 3".
                                diamond = dataSetSDX.Tables[18].Select("TopBot = " + reference);
                                foreach (DataRow dr in diamond)
                                {
                                    if (PulseVariable == 1)
                                    {
                                        dr.BeginEdit();
                                        dr["PulseVarAmp"] = true;
                                        // The same column 0 rule as in normal testing applies.
                                        // Unparsable values go to the first set, 0 and 1 pick a
                                        // set, and any other value leaves level and strength
                                        // unchanged.
                                        switch (Byte.TryParse(dr[0].ToString(), out temp) ? temp : 0)
                                        {
                                            case 0:
                                                dr["PulseSignalLevel"] = level;
                                                dr["PulseSignalStrength"] = value;
                                                break;
                                            case 1:
                                                dr["PulseSignalLevel"] = level1;
                                                dr["PulseSignalStrength"] = value1;
                                                break;
                                        }
                                        dr.EndEdit();
                                    }
                                }
                                // Both schemas are built from the table 13 row, not from the table
                                // 18 rows just edited, with 0 or 1 selecting the pulse set. The
                                // Mode 0 call always passes false. The Mode 1 call passes the
                                // last-row flag, so a PSTC row that is not last in the batch sends
                                // false twice.
                                if (PulseVariable == 1 && ITable.Count > 0)
                                {
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == 0),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, false, GetSingleDoubleInterrSchema(row, 0));
                                    UpdateITable(
                                        ITable.FindIndex(it => it.RowIndex == reference && it.Mode == 1),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH,
                                        (numOfRows == curRowIndex), GetSingleDoubleInterrSchema(row, 1));
                                }
                                break;
                        }
                        // curRowIndex advances for every row, including rows whose mode matches no
                        // case. The true flag therefore stays tied to the position of the last
                        // filtered row, not to the last row that was actually updated.
                        curRowIndex++;
                    }
                    break;
                // PSTC testing edits a single row of table 17, found by its Number column. Only
                // the first match is used, even if several rows share that number.
                case (int)TestSwitch.pstctesting:
                    filteredRows = dataSetSDX.Tables[17].Select("Number = " + rowindex);
                    // When no row has that Number, nothing is edited and ITable is not touched.
                    if (filteredRows.Length > 0)
                    {
                        // Column 0 is 1-based while ITable RowIndex is 0-based, hence the
                        // subtraction. A stored "3" gives reference 2, and a stored "1" gives 0.
                        // An unparsable value gives 0 directly, with no subtraction.
                        Int16 reference = Int16.TryParse(filteredRows[0][0].ToString(), out temp16) ? (Int16)(temp16 - 1) : (Int16)0;
                        // The block mode from column 1 decides which columns receive the values.
                        // Single P1/P2 blocks write the plain level and strength columns, while
                        // single dual blocks write the A2 variants.
                        switch (mytools.GetSDXTxBlockMode(filteredRows[0][1].ToString()))
                        {
                            case (int)eTestExpandableGridViewMode.eSingleP1P2:
                                if (PulseVariable == 1)
                                {
                                    filteredRows[0].BeginEdit();
                                    filteredRows[0]["PulseVar"] = true;
                                    filteredRows[0]["PulseSignalLevel"] = level;
                                    filteredRows[0]["PulseSignalStrength"] = value;
                                    filteredRows[0].EndEdit();
                                }
                                // The ITable entry here is matched on RowIndex alone, without a
                                // mode. The final flag is always true, because exactly one row
                                // changes. GetSingleITableSchema receives the table 17 row after
                                // it has been edited.
                                if (PulseVariable == 1 && ITable.Count > 0)
                                    UpdateITable(
                                        ITable.FindIndex(it => (it.RowIndex == reference)),
                                        eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleITableSchema(filteredRows[0]));
                                break;
                            // For a dual block, the interrogation type comes from column 2 of the
                            // same row and is converted by GetXPDRInterrogationType. It decides
                            // whether the A2 columns are written.
                            case (int)eTestExpandableGridViewMode.eSingleDual:
                                // Types not listed here fall out of this switch, so for them the
                                // row and ITable are left unchanged by this call.
                                switch (mytools.GetXPDRInterrogationType(filteredRows[0][2].ToString()))
                                {
                                    case (int)eInterrogationTypes.MODEA2ONLY:
                                        if (PulseVariable == 1)
                                        {
                                            filteredRows[0].BeginEdit();
                                            filteredRows[0]["PulseVar"] = true;
                                            // The A2 columns hold this row's second pulse set.
                                            // Level and value go there, while the plain
                                            // PulseSignalLevel and PulseSignalStrength columns of
                                            // the row are left as they were.
                                            filteredRows[0]["PulseSignalLevelA2"] = level;
                                            filteredRows[0]["PulseSignalStrengthA2"] = value;
                                            filteredRows[0].EndEdit();
                                        }
                                        // As in the single P1/P2 case, the entry is looked up by
                                        // RowIndex only and updated with the final flag true. The
                                        // edit above has already been closed by EndEdit before the
                                        // schema is built from the row.
                                        if (PulseVariable == 1 && ITable.Count > 0)
                                            UpdateITable(
                                                ITable.FindIndex(it => (it.RowIndex == reference)),
                                                eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleITableSchema(filteredRows[0]));
                                        break;
                                    case (int)eInterrogationTypes.MODES:
                                        if (PulseVariable == 1)
                                        {
                                            filteredRows[0].BeginEdit();
                                            filteredRows[0]["PulseVar"] = true;
                                            filteredRows[0]["PulseSignalLevelA2"] = level;
                                            filteredRows[0]["PulseSignalStrengthA2"] = value;
                                            filteredRows[0].EndEdit();
                                        }
                                        if (PulseVariable == 1 && ITable.Count > 0)
                                            UpdateITable(
                                                ITable.FindIndex(it => (it.RowIndex == reference)),
                                                eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleITableSchema(filteredRows[0]));
                                        break;
                                    case (int)eInterrogationTypes.MODEACSELF:
                                        if (PulseVariable == 1)
                                        {
                                            filteredRows[0].BeginEdit();
                                            filteredRows[0]["PulseVar"] = true;
                                            filteredRows[0]["PulseSignalLevelA2"] = level;
                                            filteredRows[0]["PulseSignalStrengthA2"] = value;
                                            filteredRows[0].EndEdit();
                                        }
                                        if (PulseVariable == 1 && ITable.Count > 0)
                                            UpdateITable(
                                                ITable.FindIndex(it => (it.RowIndex == reference)),
                                                eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleITableSchema(filteredRows[0]));
                                        break;
                                    case (int)eInterrogationTypes.MODEAC:
                                        if (PulseVariable == 1)
                                        {
                                            filteredRows[0].BeginEdit();
                                            filteredRows[0]["PulseVar"] = true;
                                            filteredRows[0]["PulseSignalLevelA2"] = level;
                                            filteredRows[0]["PulseSignalStrengthA2"] = value;
                                            filteredRows[0].EndEdit();
                                        }
                                        if (PulseVariable == 1 && ITable.Count > 0)
                                            UpdateITable(
                                                ITable.FindIndex(it => (it.RowIndex == reference)),
                                                eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleITableSchema(filteredRows[0]));
                                        break;
                                    case (int)eInterrogationTypes.SLS:
                                        if (PulseVariable == 1)
                                        {
                                            filteredRows[0].BeginEdit();
                                            filteredRows[0]["PulseVar"] = true;
                                            filteredRows[0]["PulseSignalLevelA2"] = level;
                                            filteredRows[0]["PulseSignalStrengthA2"] = value;
                                            filteredRows[0].EndEdit();
                                        }
                                        if (PulseVariable == 1 && ITable.Count > 0)
                                            UpdateITable(
                                                ITable.FindIndex(it => (it.RowIndex == reference)),
                                                eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleITableSchema(filteredRows[0]));
                                        break;
                                    case (int)eInterrogationTypes.SLSALL:
                                        if (PulseVariable == 1)
                                        {
                                            filteredRows[0].BeginEdit();
                                            filteredRows[0]["PulseVar"] = true;
                                            filteredRows[0]["PulseSignalLevelA2"] = level;
                                            filteredRows[0]["PulseSignalStrengthA2"] = value;
                                            filteredRows[0].EndEdit();
                                        }
                                        if (PulseVariable == 1 && ITable.Count > 0)
                                            UpdateITable(
                                                ITable.FindIndex(it => (it.RowIndex == reference)),
                                                eXPDRSDXEditableFields.I_TABLE_ROW_PULSESIGNALSTRENGTH, true, GetSingleITableSchema(filteredRows[0]));
                                        break;
                                }
                                break;
                        }
                    }
                    // Any other test mode index leaves the tables and ITable as they were. By this
                    // point only the offset fields set at the start of the method have changed.
                    break;
            }
        }
        #endregion
    }
}
