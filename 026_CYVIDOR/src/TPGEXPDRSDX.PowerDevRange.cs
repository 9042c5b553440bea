/*
 * Keeps the control's DataSet in step with a new power deviation value. SetPowerDevRange derives a
 * deviation range and a separate TB range from the value. It then uses the test-mode combo box to
 * choose the rows to edit: row 0 of table 0 in every mode, plus the pulse rows of table 18, the
 * rows of table 13 for dual interrogation, or the rows of table 17 for blocks. In single and sweep
 * mode the interrogation-type combo box also decides. Each edited row gets the value and both
 * limit pairs, and its Internal-sourced levels and its TB level are coerced. Unless skipactions is
 * set or ITable is empty, the matching ITable entries then receive PwrDevMin and TBPwrDevMin
 * updates. Dual and block modes end by rebuilding their grids.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;
using System.IO.Ports;
using System.Linq;
using TPGEUtilities;
using DorbeVan;
using TalsaVex;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        //Summary: Use SetPowerDevRange to coerce PowerDev value to ranges.  When the PowerDev value changes, call SetPowerDevRange(value).  Do Not update node elements directly.

        #region SET Methods
        /// <summary>
        /// Set whenever PowerDev value is changed externally.  Adjusts PowerDevMin and PowerDevMax such that PowerDev is in the newly calculated range.
        /// </summary>
        /// <param name="value">New power deviation value.</param>
        public void SetPowerDevRange(double value)
        {
            // v is one shared out-parameter for every double.TryParse in the method. Each coerce
            // call reads it right after its own parse, so no value carries over from one column to
            // the next. A cell that fails to parse sets the result to 0 through the ternary, not
            // through v.
            double v;
            // bottom is a scratch out-parameter for short.TryParse. It is used for the top/bottom
            // marker in the dual loop and for the block number in the block loop, so it is not
            // limited to bottom rows.
            short bottom;
            // These four values stay fixed for the whole call. The limit columns receive them as
            // full doubles, and they are cast to short only inside each coerce call. A stored
            // maximum of 3.7 therefore still caps levels at 3.
            double pwrdevmin, pwrdevmax, tbpwrdevmin, tbpwrdevmax;

            // The deviation range is computed once from the new value and reused for every table
            // below, so all rows share the same limits. The two "TB" limits are a separate pair
            // that is applied only to the TB level columns.
            pwrdevmin = GetPowerDevMinRange(value);
            pwrdevmax = GetPowerDevMaxRange(value);

            // Both pairs are computed before any row is read. This happens even when the selected
            // mode ends up editing nothing, because the range getters run ahead of the mode
            // switch.
            tbpwrdevmin = GetTBPowerDevMinRange(value);
            tbpwrdevmax = GetTBPowerDevMaxRange(value);

            // SelectedIndex is compared directly with eModeType values, so the combo items must
            // stay in the enum's order. An index that matches no case, including -1 when nothing
            // is selected, leaves the switch without touching any table, ITable or grid.
            switch (cboTestMode.SelectedIndex)
            {
                // Single interrogation reads a second combo box to decide which level columns of
                // row 0 are coerced.
                case (int)eModeType.SingleInterrogation:
                // Sweep shares the single-interrogation handling and the same row 0 of table 0.
                case (int)eModeType.Sweep:
                    {
                        // This index is compared with eInterrogationMode, not with
                        // eXPDRSDXInterrogationMode, which the dual and block loops use for row
                        // text. An index with no case here leaves row 0 unedited and makes no
                        // ITable call, because the outer case then simply breaks.
                        switch (cboInterrType.SelectedIndex)
                        {
                            // Mode1 and Mode2 coerce three level pairs, 26 through 28 with 30
                            // through 32. Source column 29 is not read, and value column 33 keeps
                            // whatever it held.
                            case (int)eInterrogationMode.Mode1:
                            case (int)eInterrogationMode.Mode2:
                                {
                                    DataRow dr;

                                    // Rows[0] needs table 0 to hold at least one row. On an empty
                                    // table the indexer throws before anything is written or
                                    // pushed.
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    // BeginEdit/EndEdit group all the column writes into one edit,
                                    // so listeners see the row change once rather than after every
                                    // column.
                                    dr.BeginEdit();
                                    // Column 1 takes the value exactly as given. Nothing here
                                    // checks it against the limits just derived from it; only the
                                    // level columns are coerced.
                                    dr[1] = value;
                                    // Columns 41 and 42 hold the range limits for this row. They
                                    // are written before the levels are clamped, so the row never
                                    // carries new levels with old limits.
                                    dr[41] = pwrdevmin;
                                    dr[42] = pwrdevmax;
                                    // Each level-source column pairs with a value column four
                                    // places later (26 with 30, 27 with 31, 28 with 32, 29 with
                                    // 33). The mode decides how many pairs are used: one, two,
                                    // three or four.
                                    if (dr[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        // Only pulse levels whose source column reads "Internal"
                                        // are clamped. Other levels keep their stored value even
                                        // when it lies outside the new range. The limits are cast
                                        // to short, which truncates toward zero, so a range of
                                        // -2.5 to 3.7 clamps to -2 to 3.
                                        dr[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    // Each pair uses the same parse-then-coerce pattern. An empty,
                                    // DBNull or non-numeric cell parses as 0 and is stored back as
                                    // a number. With limits 2 and 5, a blank level is written as
                                    // 2, a level of 7 as 5, and a level of 4 stays 4.
                                    if (dr[27].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[31] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    // This is the third and last pair for Mode1 and Mode2. The
                                    // comparison is with the exact enum member name, so a source
                                    // cell that holds any other text leaves its level alone.
                                    if (dr[28].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[32] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[32].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }

                                    // Row 0 stores the TB pair in columns 80 and 81, far from the
                                    // deviation pair in 41 and 42. The coerce of column 12 below
                                    // uses the truncated short forms of these same values.
                                    dr[80] = tbpwrdevmin;
                                    dr[81] = tbpwrdevmax;
                                    // The TB level is clamped with the TB limits, not the power
                                    // deviation limits. It is clamped whatever its source, unlike
                                    // the pulse levels above.
                                    dr[12] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(dr[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    // The ITable update comes only after this EndEdit.
                                    // GetSingleInterrSchema is therefore called on row 0 after all
                                    // the writes above have been applied.
                                    dr.EndEdit();

                                    // The interrogation table is touched only when actions are not
                                    // suppressed and it holds at least one entry.
                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        // Only the final call in each sequence passes true. Keep
                                        // that call last when adding more updates.
                                        UpdateITable(0, eXPDRSDXEditableFields.PwrDevMin, false, GetSingleInterrSchema());
                                        // The schema is built afresh for each call rather than
                                        // once and shared. Both calls address ITable index 0
                                        // directly, with no lookup, so in these single-row modes
                                        // entry 0 is treated as the entry for row 0.
                                        UpdateITable(0, eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleInterrSchema());
                                    }

                                    break;
                                }
                            // These four modes coerce all four level pairs, 26 through 29 with 30
                            // through 33. Apart from the extra pairs, this branch repeats the
                            // Mode1/Mode2 branch step for step.
                            case (int)eInterrogationMode.ModeA:
                            case (int)eInterrogationMode.ModeAnP:
                            case (int)eInterrogationMode.ModeC:
                            case (int)eInterrogationMode.ModeCnP:
                                {
                                    DataRow dr;

                                    // Each branch fetches row 0 on its own. Only one branch runs
                                    // per call, so row 0 is edited once per call.
                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[1] = value;
                                    dr[41] = pwrdevmin;
                                    dr[42] = pwrdevmax;

                                    if (dr[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (dr[27].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[31] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (dr[28].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[32] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[32].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    // The fourth pair, source 29 with value 33, is what sets this
                                    // branch apart from Mode1 and Mode2.
                                    if (dr[29].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[33] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[33].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }

                                    dr[80] = tbpwrdevmin;
                                    dr[81] = tbpwrdevmax;
                                    dr[12] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(dr[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    dr.EndEdit();

                                    // The push is the same as in the Mode1/Mode2 branch:
                                    // PwrDevMin, then TBPwrDevMin with true, both on index 0.
                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        UpdateITable(0, eXPDRSDXEditableFields.PwrDevMin, false, GetSingleInterrSchema());
                                        UpdateITable(0, eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleInterrSchema());
                                    }

                                    break;
                                }
                            // AfterPulse coerces only the first pair, 26 with 30. Columns 31
                            // through 33 keep their values, whatever their source columns say.
                            case (int)eInterrogationMode.AfterPulse:
                                {
                                    DataRow dr;

                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[1] = value;
                                    dr[41] = pwrdevmin;
                                    dr[42] = pwrdevmax;
                                    if (dr[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    // The TB limits and the TB level are handled as in the other
                                    // branches, even though only one pulse level is coerced here.
                                    dr[80] = tbpwrdevmin;
                                    dr[81] = tbpwrdevmax;
                                    dr[12] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(dr[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    dr.EndEdit();

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        UpdateITable(0, eXPDRSDXEditableFields.PwrDevMin, false, GetSingleInterrSchema());
                                        UpdateITable(0, eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleInterrSchema());
                                    }

                                    break;
                                }
                            // AfterPulseInhibit, ModeS, ModeSExt and ModeSELM coerce two pairs, 26
                            // with 30 and 27 with 31. Columns 32 and 33 are left alone.
                            case (int)eInterrogationMode.AfterPulseInhibit:
                            case (int)eInterrogationMode.ModeS:
                            case (int)eInterrogationMode.ModeSExt:
                            case (int)eInterrogationMode.ModeSELM:
                                {
                                    DataRow dr;

                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    dr[1] = value;
                                    dr[41] = pwrdevmin;
                                    dr[42] = pwrdevmax;

                                    if (dr[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (dr[27].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        dr[31] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(dr[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }

                                    dr[80] = tbpwrdevmin;
                                    dr[81] = tbpwrdevmax;
                                    dr[12] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(dr[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    dr.EndEdit();

                                    // This ITable push matches every other non-Mode5 single
                                    // branch. Across these branches only the set of coerced
                                    // columns changes.
                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        UpdateITable(0, eXPDRSDXEditableFields.PwrDevMin, false, GetSingleInterrSchema());
                                        UpdateITable(0, eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleInterrSchema());
                                    }

                                    break;
                                }
                            // For Mode5 the pulse levels of table 0 are left alone. The per-pulse
                            // levels in table 18 are clamped instead.
                            case (int)eInterrogationMode.Mode5:
                                {
                                    DataRow dr;

                                    dr = dataSetSDX.Tables[0].Rows[0];
                                    dr.BeginEdit();
                                    // Row 0 still receives the value and both limit pairs. Unlike
                                    // every other single branch, its column 12 is not coerced and
                                    // its level columns 30 through 33 are not touched.
                                    dr[1] = value;
                                    dr[41] = pwrdevmin;
                                    dr[42] = pwrdevmax;
                                    // The TB limits are stored on row 0, but no row 0 level is
                                    // held to them in this branch. Only the pulse rows below are
                                    // coerced with them.
                                    dr[80] = tbpwrdevmin;
                                    dr[81] = tbpwrdevmax;
                                    // This edit is closed before table 18 is walked. Each pulse
                                    // row then opens and closes its own edit.
                                    dr.EndEdit();

                                    // Only pulse rows marked Top are clamped here. Bottom rows are
                                    // handled only in dual-interrogation mode.
                                    foreach (DataRow PulseRow in dataSetSDX.Tables[18].Select("TopBot = " + (int)eDualIntTopBottom.Top))
                                    {
                                        // Select returns an array of the matching rows, so editing
                                        // them does not disturb the loop. If table 18 has no Top
                                        // rows, the loop body never runs, but the ITable calls
                                        // below still happen.
                                        PulseRow.BeginEdit();
                                        if (PulseRow[15].ToString() ==
                                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                        {
                                            // Table 18 pairs its level-source columns 15, 16 and
                                            // 17 with value columns 19, 20 and 21.
                                            PulseRow[19] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[19].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                        }
                                        if (PulseRow[16].ToString() ==
                                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                        {
                                            PulseRow[20] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[20].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                        }
                                        // Pulse rows have only three level pairs; there is no
                                        // fourth pair as in table 0.
                                        if (PulseRow[17].ToString() ==
                                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                        {
                                            PulseRow[21] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[21].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                        }
                                        // Column 12 of each pulse row is clamped with the TB
                                        // limits regardless of its level source.
                                        PulseRow[12] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                        PulseRow.EndEdit();
                                    }

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        // Mode5 is pushed as two entries, Mode1 then Mode2, each
                                        // found by row 0 and mode. The schema's second argument
                                        // selects which entry it describes (0 or 1).
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eXPDRSDXInterrogationMode.Mode1), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleInterrSchema(0, 0));
                                        // This call pushes the same field as the one above but
                                        // looks up the Mode2 entry. When no entry with row index 0
                                        // has that mode, FindIndex gives -1, and that index is
                                        // what UpdateITable receives.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eXPDRSDXInterrogationMode.Mode2), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleInterrSchema(0, 1));
                                        // The TB pushes repeat the Mode1-then-Mode2 order of the
                                        // PwrDevMin pushes. The Mode1 TB push still passes false.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eXPDRSDXInterrogationMode.Mode1), eXPDRSDXEditableFields.TBPwrDevMin, false, GetSingleInterrSchema(0, 0));
                                        // This is the only call in the Mode5 sequence that passes
                                        // true, and it comes last.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eXPDRSDXInterrogationMode.Mode2), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleInterrSchema(0, 1));
                                    }

                                    break;
                                }
                        }
                        // This break ends the single/sweep case after the inner switch, whether or
                        // not an interrogation type matched.
                        break;

                    }
                // Dual interrogation updates the shared row 0 first, then every row of table 13.
                // The grid is then rebuilt from the updated data.
                case (int)eModeType.DualInterrogation:
                    {
                        DataRow dr;

                        // In dual mode row 0 is given all four level pairs whatever modes the
                        // table 13 rows use. Row 0 gets no ITable push of its own; only the table
                        // 13 loop pushes changes.
                        dr = dataSetSDX.Tables[0].Rows[0];
                        dr.BeginEdit();
                        dr[1] = value;
                        dr[41] = pwrdevmin;
                        dr[42] = pwrdevmax;
                        if (dr[26].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[30] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }
                        if (dr[27].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[31] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }
                        if (dr[28].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[32] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[32].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }
                        if (dr[29].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[33] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[33].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }

                        dr[80] = tbpwrdevmin;
                        dr[81] = tbpwrdevmax;
                        dr[12] =
                        mytools.ApplyCoerceToInterval(double.TryParse(dr[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                        dr.EndEdit();

                        // The row count and the 1-based counter identify the final row of table
                        // 13. TBPwrDevMin is pushed only while that row is being processed.
                        int DBSCLInterrTableRowCount = dataSetSDX.Tables[13].Rows.Count;
                        // With three rows, the counter reads 1, 2 and 3, and only the third
                        // iteration sees 3 equal to the count. An empty table 13 means the loop
                        // never runs and no ITable update is made, yet the grid below is still
                        // rebuilt.
                        int DBSCLRowCounter = 1;
                        // The loop only changes cell values and never adds or removes rows, so
                        // enumerating the live Rows collection is not interrupted.
                        foreach (DataRow DBSCLInterrRow in dataSetSDX.Tables[13].Rows)
                        {
                            // Column 12 holds the top/bottom marker. A value that does not parse
                            // counts as 0.
                            short TopBotVal = short.TryParse(DBSCLInterrRow[12].ToString(), out bottom) ? bottom : (short)0;
                            // Rows whose mode matches no case below are not edited, but they still
                            // advance the counter.
                            eXPDRSDXInterrogationMode TempMode = (eXPDRSDXInterrogationMode)mytools.GetXPDRInterrogationType(DBSCLInterrRow[0].ToString());

                            // TempMode is parsed from the text in column 0. The member names here,
                            // such as Mode3A and AfterPulseInh, differ from the eInterrogationMode
                            // names in the single-interrogation switch.
                            switch (TempMode)
                            {
                                // Mode1 and Mode2 rows coerce three level pairs, the same set row
                                // 0 uses for Mode1 and Mode2 in single mode.
                                case eXPDRSDXInterrogationMode.Mode1:
                                case eXPDRSDXInterrogationMode.Mode2:
                                    DBSCLInterrRow.BeginEdit();
                                    // Top rows take the new deviation value. Other rows take the
                                    // current bottom power control value, so that control must
                                    // already hold a valid value.
                                    DBSCLInterrRow[4] = TopBotVal == (int)eDualIntTopBottom.Top ? value : numPwrBottom.Value;
                                    // Table 13 keeps its limits in columns 34 and 35 and its TB
                                    // limits in 42 and 43. These column numbers differ from those
                                    // in table 0.
                                    DBSCLInterrRow[34] = pwrdevmin;
                                    DBSCLInterrRow[35] = pwrdevmax;
                                    // Table 13 uses the same level-pair columns as table 0, 26
                                    // through 29 with 30 through 33, even though its limit and TB
                                    // columns are numbered differently.
                                    if (DBSCLInterrRow[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (DBSCLInterrRow[27].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[31] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (DBSCLInterrRow[28].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[32] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[32].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    DBSCLInterrRow[42] = tbpwrdevmin;
                                    DBSCLInterrRow[43] = tbpwrdevmax;
                                    // Column 23 is the TB level for table 13 rows and is clamped
                                    // with the TB limits.
                                    DBSCLInterrRow[23] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[23].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    // Each table 13 row is committed before its ITable push, so
                                    // GetSingleDoubleInterrSchema is given the row after its
                                    // edits.
                                    DBSCLInterrRow.EndEdit();

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        // The entry is matched by both the top/bottom marker and
                                        // the row's own mode. Two rows of different modes on the
                                        // same side therefore update different entries.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleDoubleInterrSchema(DBSCLInterrRow));

                                        // Comparing the counter with the row count is true only
                                        // for the last row of table 13. If that row's mode has no
                                        // case here, TBPwrDevMin is not pushed at all.
                                        if (DBSCLRowCounter == DBSCLInterrTableRowCount)
                                        {
                                            // The TB push uses the same side-and-mode match as the
                                            // PwrDevMin push above, so both land on one entry.
                                            // This is the only call in the dual loop that passes
                                            // true for non-Mode5 rows.
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleDoubleInterrSchema(DBSCLInterrRow));
                                        }
                                    }

                                    break;
                                // Mode3A, ModeAnP, ModeC and ModeCnP rows coerce all four level
                                // pairs. Apart from that, this branch repeats the Mode1/Mode2
                                // branch.
                                case eXPDRSDXInterrogationMode.Mode3A:
                                case eXPDRSDXInterrogationMode.ModeAnP:
                                case eXPDRSDXInterrogationMode.ModeC:
                                case eXPDRSDXInterrogationMode.ModeCnP:
                                    // numPwrBottom is read again for every non-Top row, so every
                                    // such row receives the same bottom value during one call.
                                    DBSCLInterrRow.BeginEdit();
                                    DBSCLInterrRow[4] = TopBotVal == (int)eDualIntTopBottom.Top ? value : numPwrBottom.Value;
                                    DBSCLInterrRow[34] = pwrdevmin;
                                    DBSCLInterrRow[35] = pwrdevmax;

                                    if (DBSCLInterrRow[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (DBSCLInterrRow[27].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[31] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (DBSCLInterrRow[28].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[32] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[32].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (DBSCLInterrRow[29].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[33] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[33].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    DBSCLInterrRow[42] = tbpwrdevmin;
                                    DBSCLInterrRow[43] = tbpwrdevmax;
                                    DBSCLInterrRow[23] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[23].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    DBSCLInterrRow.EndEdit();

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleDoubleInterrSchema(DBSCLInterrRow));

                                        if (DBSCLRowCounter == DBSCLInterrTableRowCount)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleDoubleInterrSchema(DBSCLInterrRow));
                                        }
                                    }

                                    break;
                                // AfterPulse rows coerce only the first pair, 26 with 30. Columns
                                // 31 through 33 keep their values.
                                case eXPDRSDXInterrogationMode.AfterPulse:
                                    DBSCLInterrRow.BeginEdit();
                                    DBSCLInterrRow[4] = TopBotVal == (int)eDualIntTopBottom.Top ? value : numPwrBottom.Value;
                                    DBSCLInterrRow[34] = pwrdevmin;
                                    DBSCLInterrRow[35] = pwrdevmax;
                                    if (DBSCLInterrRow[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    DBSCLInterrRow[42] = tbpwrdevmin;
                                    DBSCLInterrRow[43] = tbpwrdevmax;
                                    DBSCLInterrRow[23] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[23].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    DBSCLInterrRow.EndEdit();

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleDoubleInterrSchema(DBSCLInterrRow));

                                        if (DBSCLRowCounter == DBSCLInterrTableRowCount)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleDoubleInterrSchema(DBSCLInterrRow));
                                        }
                                    }

                                    break;
                                // AfterPulseInh, ModeS, ModeSExt and ModeSELM rows coerce two
                                // pairs, 26 with 30 and 27 with 31.
                                case eXPDRSDXInterrogationMode.AfterPulseInh:
                                case eXPDRSDXInterrogationMode.ModeS:
                                case eXPDRSDXInterrogationMode.ModeSExt:
                                case eXPDRSDXInterrogationMode.ModeSELM:
                                    DBSCLInterrRow.BeginEdit();
                                    DBSCLInterrRow[4] = TopBotVal == (int)eDualIntTopBottom.Top ? value : numPwrBottom.Value;
                                    DBSCLInterrRow[34] = pwrdevmin;
                                    DBSCLInterrRow[35] = pwrdevmax;
                                    if (DBSCLInterrRow[26].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[30] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    if (DBSCLInterrRow[27].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        DBSCLInterrRow[31] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    DBSCLInterrRow[42] = tbpwrdevmin;
                                    DBSCLInterrRow[43] = tbpwrdevmax;
                                    DBSCLInterrRow[23] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBSCLInterrRow[23].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    DBSCLInterrRow.EndEdit();

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleDoubleInterrSchema(DBSCLInterrRow));

                                        if (DBSCLRowCounter == DBSCLInterrTableRowCount)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)TempMode), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleDoubleInterrSchema(DBSCLInterrRow));
                                        }
                                    }

                                    break;
                                // A Mode5 row gets the value and both limit pairs. As with Mode5
                                // in single mode, its own level columns and its TB level in column
                                // 23 are not coerced, because the levels that are coerced live in
                                // table 18.
                                case eXPDRSDXInterrogationMode.Mode5:
                                    DBSCLInterrRow.BeginEdit();
                                    DBSCLInterrRow[4] = TopBotVal == (int)eDualIntTopBottom.Top ? value : numPwrBottom.Value;
                                    DBSCLInterrRow[34] = pwrdevmin;
                                    DBSCLInterrRow[35] = pwrdevmax;
                                    DBSCLInterrRow[42] = tbpwrdevmin;
                                    DBSCLInterrRow[43] = tbpwrdevmax;
                                    // The table 13 row is closed before its pulse rows in table 18
                                    // are opened for editing.
                                    DBSCLInterrRow.EndEdit();

                                    // Pulse rows are filtered by this row's own top/bottom marker,
                                    // so top and bottom Mode5 rows each clamp only their own
                                    // pulses.
                                    foreach (DataRow PulseRow in dataSetSDX.Tables[18].Select("TopBot = " + TopBotVal))
                                    {
                                        // A marker that did not parse gives TopBotVal 0, so the
                                        // filter becomes TopBot = 0. Such a row then coerces
                                        // whichever pulse rows carry marker 0.
                                        PulseRow.BeginEdit();
                                        if (PulseRow[15].ToString() ==
                                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                        {
                                            PulseRow[19] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[19].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                        }
                                        if (PulseRow[16].ToString() ==
                                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                        {
                                            PulseRow[20] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[20].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                        }
                                        if (PulseRow[17].ToString() ==
                                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                        {
                                            PulseRow[21] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[21].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                        }
                                        // As in single mode, column 12 of each selected pulse row
                                        // is coerced with the TB pair whatever its level source.
                                        PulseRow[12] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(PulseRow[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                        PulseRow.EndEdit();
                                    }

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        // For a Mode5 row, the Mode1 and Mode2 entries for the
                                        // same side are refreshed from this single row. The
                                        // schema's second argument is 0 or 1 for each entry.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)eXPDRSDXInterrogationMode.Mode1), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleDoubleInterrSchema(DBSCLInterrRow, 0));
                                        // If two Mode5 rows share a side, both refresh the same
                                        // two entries, and the later row's values are the last
                                        // ones pushed.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)eXPDRSDXInterrogationMode.Mode2), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleDoubleInterrSchema(DBSCLInterrRow, 1));

                                        if (DBSCLRowCounter == DBSCLInterrTableRowCount)
                                        {
                                            // On the last row the Mode1 TB push passes false, and
                                            // only the Mode2 push that follows passes true.
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)eXPDRSDXInterrogationMode.Mode1), eXPDRSDXEditableFields.TBPwrDevMin, false, GetSingleDoubleInterrSchema(DBSCLInterrRow, 0));
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == TopBotVal && it.Mode == (int)eXPDRSDXInterrogationMode.Mode2), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleDoubleInterrSchema(DBSCLInterrRow, 1));
                                        }
                                    }

                                    break;
                            }
                            // The counter advances for every row, including rows whose mode is not
                            // handled, so it stays equal to the row's position in the table.
                            DBSCLRowCounter++;
                        }
                        // The dual grid is rebuilt after the loop so it reflects all edited rows
                        // at once.
                        PopulateDBLInterrGrid();
                        break;
                    }
                // Block mode updates the shared row 0, then every row of table 17. It finishes by
                // rebuilding the interrogation table grid.
                case (int)eModeType.InterrogationBlock:
                    {
                        DataRow dr;

                        // Block mode also gives row 0 all four level pairs, whatever block kinds
                        // table 17 holds.
                        dr = dataSetSDX.Tables[0].Rows[0];
                        dr.BeginEdit();
                        dr[1] = value;
                        dr[41] = pwrdevmin;
                        dr[42] = pwrdevmax;
                        if (dr[26].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[30] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }
                        if (dr[27].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[31] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }
                        if (dr[28].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[32] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[32].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }
                        if (dr[29].ToString() ==
                        Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                        {
                            dr[33] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr[33].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                        }

                        dr[80] = tbpwrdevmin;
                        dr[81] = tbpwrdevmax;
                        dr[12] =
                        mytools.ApplyCoerceToInterval(double.TryParse(dr[12].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                        // Row 0 is committed before the block loop, and it has no ITable push of
                        // its own. Changes reach ITable only through block rows.
                        dr.EndEdit();

                        // This uses the same last-row scheme as the dual loop: the counter starts
                        // at 1 and is compared with Rows.Count. An empty table 17 produces no
                        // ITable update but still a grid rebuild.
                        int BlockTableRowCount = dataSetSDX.Tables[17].Rows.Count;
                        int BlockRowCounter = 1;
                        // The index is worked out for each row before its kind is known, so every
                        // branch can match on it. A block number of 1 and an unparsable number
                        // both give index 0 and find the same entry. A block number of 0 gives -1.
                        foreach (DataRow BlockRow in dataSetSDX.Tables[17].Rows)
                        {
                            // Column 0 holds a 1-based block number, while entries are matched
                            // with a 0-based index. A block number of 3 gives index 2. A number
                            // that does not parse gives index 0.
                            short BlockRowIndex = short.TryParse(BlockRow[0].ToString(), out bottom) ? (short)(bottom - 1) : (short)0;

                            // Only Pulse and Interrogation blocks are edited. Other block kinds
                            // are skipped but still advance the counter.
                            switch (mytools.GetSDXTxBlockMode(BlockRow[1].ToString()))
                            {
                                // The block kind is parsed from the text in column 1 and compared
                                // as a byte. A kind other than Pulse or Interrogation falls
                                // through without an edit.
                                case (byte)eSDXTxBlockMode.Pulse:
                                    BlockRow.BeginEdit();
                                    // Block rows keep the deviation value in column 8, not in
                                    // column 1 as in table 0 or column 4 as in table 13.
                                    BlockRow[8] = value;
                                    // Block rows store the minimum in column 33 and the maximum in
                                    // column 32, the reverse of the usual order. Keep this pairing
                                    // when editing.
                                    BlockRow[33] = pwrdevmin;
                                    BlockRow[32] = pwrdevmax;
                                    // Pulse blocks have one level pair: source 24 with value 28.
                                    if (BlockRow[24].ToString() ==
                                    Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                    {
                                        BlockRow[28] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[28].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                    }
                                    // The TB pair goes to columns 40 and 41 in the usual
                                    // minimum-then-maximum order, unlike the reversed 33/32 pair
                                    // above.
                                    BlockRow[40] = tbpwrdevmin;
                                    BlockRow[41] = tbpwrdevmax;
                                    // Column 21 is the block's TB level and is clamped with the TB
                                    // limits.
                                    BlockRow[21] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[21].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                    BlockRow.EndEdit();

                                    if (!skipactions && ITable.Count > 0)
                                    {
                                        // Entries are matched by block index alone. The first
                                        // entry with that index is the one updated.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == BlockRowIndex), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleITableSchema(BlockRow));

                                        // TBPwrDevMin is pushed, with true, only while the last
                                        // row of table 17 is being processed.
                                        if (BlockRowCounter == BlockTableRowCount)
                                        {
                                            // If the last row of table 17 is a kind or mode that
                                            // is skipped, no TBPwrDevMin push and no call with
                                            // true happens in the whole block loop.
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == BlockRowIndex), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleITableSchema(BlockRow));
                                        }
                                    }

                                    break;
                                case (byte)eSDXTxBlockMode.Interrogation:
                                    // Column 2 holds the interrogation mode of an Interrogation
                                    // block. Modes not listed here leave the row unchanged.
                                    switch ((eXPDRSDXInterrogationMode)mytools.GetXPDRInterrogationType(BlockRow[2].ToString()))
                                    {
                                        // Mode1 and Mode2 blocks write the same columns as Pulse
                                        // blocks, plus two more level pairs.
                                        case eXPDRSDXInterrogationMode.Mode1:
                                        case eXPDRSDXInterrogationMode.Mode2:
                                            BlockRow.BeginEdit();
                                            BlockRow[8] = value;
                                            BlockRow[33] = pwrdevmin;
                                            BlockRow[32] = pwrdevmax;
                                            // Mode1 and Mode2 blocks clamp three level pairs: 24
                                            // with 28, 25 with 29, and 26 with 30.
                                            if (BlockRow[24].ToString() ==
                                            Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                            {
                                                BlockRow[28] =
                                                mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[28].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                            }
                                            if (BlockRow[25].ToString() ==
                                            Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                            {
                                                BlockRow[29] =
                                                mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[29].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                            }
                                            if (BlockRow[26].ToString() ==
                                            Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                            {
                                                BlockRow[30] =
                                                mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                            }
                                            BlockRow[40] = tbpwrdevmin;
                                            BlockRow[41] = tbpwrdevmax;
                                            BlockRow[21] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[21].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                            BlockRow.EndEdit();

                                            if (!skipactions && ITable.Count > 0)
                                            {
                                                // The ITable handling matches that of Pulse blocks:
                                                // match by block index, with TB pushed only on the
                                                // last row.
                                                UpdateITable(ITable.FindIndex(it => it.RowIndex == BlockRowIndex), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleITableSchema(BlockRow));

                                                if (BlockRowCounter == BlockTableRowCount)
                                                {
                                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == BlockRowIndex), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleITableSchema(BlockRow));
                                                }
                                            }

                                            break;
                                        // These four modes coerce four level pairs, the most of
                                        // any block kind.
                                        case eXPDRSDXInterrogationMode.Mode3A:
                                        case eXPDRSDXInterrogationMode.ModeAnP:
                                        case eXPDRSDXInterrogationMode.ModeC:
                                        case eXPDRSDXInterrogationMode.ModeCnP:
                                            BlockRow.BeginEdit();
                                            BlockRow[8] = value;
                                            BlockRow[33] = pwrdevmin;
                                            BlockRow[32] = pwrdevmax;
                                            if (BlockRow[24].ToString() ==
                                            Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                            {
                                                BlockRow[28] =
                                                mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[28].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                            }
                                            if (BlockRow[25].ToString() ==
                                            Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                            {
                                                BlockRow[29] =
                                                mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[29].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                            }
                                            if (BlockRow[26].ToString() ==
                                            Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                            {
                                                BlockRow[30] =
                                                mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[30].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                            }
                                            // Mode 3/A and C blocks add a fourth pair, source 27
                                            // with value 31.
                                            if (BlockRow[27].ToString() ==
                                            Enum.GetName(typeof(eXPDRSDXPulseLevel), (int)eXPDRSDXPulseLevel.Internal))
                                            {
                                                BlockRow[31] =
                                                mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[31].ToString(), out v) ? v : 0d, (short)pwrdevmin, (short)pwrdevmax);
                                            }
                                            BlockRow[40] = tbpwrdevmin;
                                            BlockRow[41] = tbpwrdevmax;
                                            BlockRow[21] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(BlockRow[21].ToString(), out v) ? v : 0d, (short)tbpwrdevmin, (short)tbpwrdevmax);
                                            BlockRow.EndEdit();

                                            if (!skipactions && ITable.Count > 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it => it.RowIndex == BlockRowIndex), eXPDRSDXEditableFields.PwrDevMin, false, GetSingleITableSchema(BlockRow));

                                                if (BlockRowCounter == BlockTableRowCount)
                                                {
                                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == BlockRowIndex), eXPDRSDXEditableFields.TBPwrDevMin, true, GetSingleITableSchema(BlockRow));
                                                }
                                            }

                                            break;
                                    }
                                    // An Interrogation block whose mode has no case above leaves
                                    // the inner switch here with its row unchanged.
                                    break;
                            }
                            // The counter advances for skipped blocks too. When the last block is
                            // skipped, the final equality is reached on a row that pushes nothing.
                            BlockRowCounter++;
                        }

                        // The block grid is rebuilt once, after every row has been updated.
                        PopulateInterrTableGrid();
                        break;
                    }
            }
        }

        #endregion
    }
}
