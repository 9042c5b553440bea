/*
 * Turns operator edits of interrogation power, enable state and carrier frequency into dataSetSDX
 * rows for whichever test mode cboTestMode selects, and reads those values back. Each setter
 * raises LoadingPage and finds its row, by topbot in Double mode or by the 1-based Number in
 * Single mode. It writes the cells between BeginEdit and EndEdit, passes a schema built from the
 * edited row to UpdateITable, repopulates the grid and lowers LoadingPage. Each getter reports
 * through valid whether the requested mode is current and a row exists, and returns a fallback
 * value otherwise.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TPGEUtilities;
using TalsaVex;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX 
    {
        #region XPDR SDX Green Power
        /// <summary>
        /// Stores an operator-entered interrogation power for one grid row of the current test
        /// mode. It clamps the power to the mode range, writes the derived deviation limits,
        /// re-coerces any dependent pulse and top/bottom diffs into the new limits, and then
        /// refreshes ITable and the grid. The channel row also updates the interference power.
        /// </summary>
        public void SetInterrPower(int rowindex, double value)
        {
            // reference is the ITable RowIndex to match. It is 0, the channel row, whenever the
            // row's key cell does not parse.
            short reference = 0;
            short tmp_short = 0;

            // Scratch targets for the TryParse calls below. TryParse sets them to 0 on failure,
            // and the ternaries also fall back to 0.
            double tmp_double = 0;
            // Filled by reference from GetInterrPowerModeRange before anything else reads them.
            double PowerMinRange = 0;
            double PowerMaxRange = 0;
            double PowerDevMinRange = 0;
            double PowerDevMaxRange = 0;
            double TBPowerDevMinRange = 0;
            double TBPowerDevMaxRange = 0;


            // Do min and max ranges
            GetInterrPowerModeRange(ref PowerMinRange, ref PowerMaxRange);
            // Clamp first. All four deviation ranges below are derived from the clamped value, so
            // clamping later would give ranges that are too wide for an out-of-range entry.
            value = mytools.ApplyCoerceToInterval(value, PowerMinRange, PowerMaxRange);

            // The pulse deviation limits come from the clamped value and the mode bounds. The
            // top/bottom limits below come from separate methods, so the two intervals can differ,
            // and each diff column is coerced only against its own pair.
            PowerDevMinRange = GetPowerDevMinRange(PowerMinRange, value);
            PowerDevMaxRange = GetPowerDevMaxRange(PowerMaxRange, value);

            TBPowerDevMinRange = GetTBPowerDevMinRange(PowerMinRange, value);
            TBPowerDevMaxRange = GetTBPowerDevMaxRange(PowerMaxRange, value);

            // Raised for the whole edit and cleared only at the end of the method, so every row
            // and grid change made in between happens while the flag is set.
            LoadingPage = true;

            // Only Double and Single store power. For XPDR, TCAS and ADS-B the value is clamped
            // and the ranges are computed, but nothing is written.
            switch (cboTestMode.SelectedIndex)
            {
                // In Double mode rowindex is the topbot key of the double-interrogation table, and
                // topbot 0 is the channel row.
                case (int)eXPDRSDXTestMode.Double:
                    // Check if we have changed the channel power
                    if (rowindex == 0)
                    {
                        // Runs before the row lookup, so the interference power follows the
                        // channel power even when no topbot row matches and the table stays
                        // untouched.
                        SetInterferencePower(value);
                    }

                    // The filter text is built from an int, so it is always a plain numeric
                    // comparison. If several rows share a topbot, only the first returned row is
                    // edited.
                    DataRow[] DBLInterr = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXDBLInterr]
                                            .Select("topbot = " + rowindex.ToString());

                    if (DBLInterr.Length > 0)
                    {
                        // The Topbot cell passed the filter, so reference normally equals
                        // rowindex. It drops to 0 only if the cell text does not parse as a short.
                        reference = short.TryParse(DBLInterr[0][(int)eDoubleInterrogation.Topbot].ToString(), out tmp_short)
                            ? tmp_short : (short)0;

                        // The type comes from the row's Name text. A type not listed below changes
                        // nothing in the row or in ITable, yet PopulateDBLInterrGrid still runs
                        // afterwards.
                        switch (mytools.GetXPDRInterrogationType(DBLInterr[0][(int)eDoubleInterrogation.Name].ToString()))
                        {
                            case (byte)eXPDRSDXInterrogationType.P1:
                            case (byte)eXPDRSDXInterrogationType.P2:
                                // BeginEdit holds back the row's change events and constraint
                                // checks until EndEdit. Listeners therefore see the Power, the
                                // limits and the coerced diffs as one change.
                                DBLInterr[0].BeginEdit();
                                // Power receives the clamped value, never the raw argument.
                                // PowerMin and PowerMax keep the full-precision limits.
                                DBLInterr[0][(int)eDoubleInterrogation.Power] = value;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMin] = PowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMax] = PowerDevMaxRange;

                                // we only coerce input powers that are not None(0)
                                if (DBLInterr[0][(int)eDoubleInterrogation.P1Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    // A pulse diff is coerced only when its level text equals the
                                    // name of eXPDRSDXPulseLevel value 1. Rows with other levels
                                    // keep their stored diff untouched. Text that does not parse
                                    // becomes 0 before clamping.
                                    DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                // Coercion casts the limits to short, which truncates toward zero.
                                // For example, limits of -3.7 and 2.9 become -3 and 2. A stored
                                // diff of 2.5 then comes back as 2 and -3.5 as -3, while PowerMin
                                // and PowerMax still hold -3.7 and 2.9.
                                if (DBLInterr[0][(int)eDoubleInterrogation.P2Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P2PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P2PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                // Level texts are compared with ==, which is ordinal and
                                // case-sensitive. A level stored with different letter case or
                                // extra spaces is therefore left uncoerced.
                                if (DBLInterr[0][(int)eDoubleInterrogation.P3Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P3PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P3PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }

                                // The TB limits are written first, and TopbotPowerDiff is then
                                // coerced against the same pair truncated to short.
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMin] = TBPowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMax] = TBPowerDevMaxRange;
                                // The top/bottom diff is always coerced, whatever the pulse
                                // levels, against its own TB range instead of the pulse range.
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                // The ITable schema below is built from this row after EndEdit, so
                                // it carries the coerced diffs rather than the values the row held
                                // before.
                                DBLInterr[0].EndEdit();

                                // The ITable updates are skipped when ITable is empty, but the
                                // dataset row is still changed and the grid is still repopulated.
                                if (ITable.Count > 0)
                                {
                                    // mode is decoded again from the same Name text that chose
                                    // this case, so it equals the case label.
                                    byte mode = mytools.GetXPDRInterrogationType(DBLInterr[0][(int)eDoubleInterrogation.Name].ToString());

                                    // The entry is matched by both reference and interrogation
                                    // type, because Double mode can hold several ITable entries
                                    // with the same RowIndex. The third argument is false only for
                                    // the channel row. For that row the ResultPower update below
                                    // follows with true.
                                    UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == reference
                                            && it.Mode == mode),
                                                eXPDRSDXEditableFields.RawPower,
                                                (rowindex != 0),
                                                GetSingleDoubleInterrSchema(DBLInterr[0]));

                                    // Only the channel row also refreshes ResultPower. It must run
                                    // after the RawPower update so that both see the row after
                                    // EndEdit.
                                    if (rowindex == 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it =>
                                            it.RowIndex == reference
                                                && it.Mode == mode),
                                                    eXPDRSDXEditableFields.ResultPower,
                                                    true, GetSingleDoubleInterrSchema(DBLInterr[0]));
                                    }
                                }
                                break;
                            // Same steps as P1/P2, plus the P4 pulse diff, which only these types
                            // coerce.
                            case (byte)eXPDRSDXInterrogationType.MTL1:
                            case (byte)eXPDRSDXInterrogationType.U1:
                            case (byte)eXPDRSDXInterrogationType.U2:
                            case (byte)eXPDRSDXInterrogationType.U3:
                                // Identical to the P1/P2 branch except for the P4 step below; keep
                                // the two branches in step when a coercion rule changes.
                                DBLInterr[0].BeginEdit();
                                DBLInterr[0][(int)eDoubleInterrogation.Power] = value;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMin] = PowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMax] = PowerDevMaxRange;

                                // we only coerce input powers that are not None(0)
                                if (DBLInterr[0][(int)eDoubleInterrogation.P1Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                if (DBLInterr[0][(int)eDoubleInterrogation.P2Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P2PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P2PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                if (DBLInterr[0][(int)eDoubleInterrogation.P3Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P3PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P3PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                // P4 uses the pulse deviation limits, like P1 to P3, not the TB
                                // pair.
                                if (DBLInterr[0][(int)eDoubleInterrogation.P4Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P4PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P4PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }

                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMin] = TBPowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMax] = TBPowerDevMaxRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                DBLInterr[0].EndEdit();

                                if (ITable.Count > 0)
                                {
                                    byte mode = mytools.GetXPDRInterrogationType(DBLInterr[0][(int)eDoubleInterrogation.Name].ToString());

                                    // Same RowIndex plus Mode lookup and the same channel-row
                                    // argument as in the P1/P2 branch.
                                    UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == reference
                                            && it.Mode == mode),
                                                eXPDRSDXEditableFields.RawPower,
                                                (rowindex != 0), GetSingleDoubleInterrSchema(DBLInterr[0]));
                                    if (rowindex == 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it =>
                                            it.RowIndex == reference
                                                && it.Mode == mode),
                                                    eXPDRSDXEditableFields.ResultPower,
                                                    true, GetSingleDoubleInterrSchema(DBLInterr[0]));
                                    }
                                }
                                break;
                            // DS1 coerces only the P1 pulse diff.
                            case (byte)eXPDRSDXInterrogationType.DS1:
                                // DS1 stores the power and both limit pairs like the other types.
                                // It leaves the P2, P3 and P4 diffs as they were, even when their
                                // level text qualifies.
                                DBLInterr[0].BeginEdit();
                                DBLInterr[0][(int)eDoubleInterrogation.Power] = value;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMin] = PowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMax] = PowerDevMaxRange;

                                // we only coerce input powers that are not None(0)
                                if (DBLInterr[0][(int)eDoubleInterrogation.P1Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }

                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMin] = TBPowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMax] = TBPowerDevMaxRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                DBLInterr[0].EndEdit();

                                if (ITable.Count > 0)
                                {
                                    byte mode = mytools.GetXPDRInterrogationType(DBLInterr[0][(int)eDoubleInterrogation.Name].ToString());

                                    UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == reference
                                            && it.Mode == mode),
                                                eXPDRSDXEditableFields.RawPower,
                                                (rowindex != 0), GetSingleDoubleInterrSchema(DBLInterr[0]));
                                    if (rowindex == 0)
                                    {
                                        // The ResultPower update finds its ITable entry the same
                                        // way as the RawPower update above.
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.ResultPower, true, GetSingleDoubleInterrSchema(DBLInterr[0]));
                                    }
                                }
                                break;
                            // These types coerce only the P1 and P2 pulse diffs.
                            case (byte)eXPDRSDXInterrogationType.MTL:
                            // These types leave the P3 and P4 diffs uncoerced, whatever their
                            // levels.
                            case (byte)eXPDRSDXInterrogationType.ATCRBS_UF0_Reply:
                            case (byte)eXPDRSDXInterrogationType.ATCRBS_UF4_Reply:
                            case (byte)eXPDRSDXInterrogationType.ATCRBS_UF5_Reply:
                                DBLInterr[0].BeginEdit();
                                DBLInterr[0][(int)eDoubleInterrogation.Power] = value;
                                DBLInterr[0][(int)eDoubleInterrogation.Power] = value;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMin] = PowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMax] = PowerDevMaxRange;

                                // we only coerce input powers that are not None(0)
                                if (DBLInterr[0][(int)eDoubleInterrogation.P1Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P1PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                if (DBLInterr[0][(int)eDoubleInterrogation.P2Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    DBLInterr[0][(int)eDoubleInterrogation.P2PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.P2PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }

                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMin] = TBPowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMax] = TBPowerDevMaxRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                DBLInterr[0].EndEdit();

                                if (ITable.Count > 0)
                                {
                                    byte mode = mytools.GetXPDRInterrogationType(DBLInterr[0][(int)eDoubleInterrogation.Name].ToString());

                                    UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == reference
                                            && it.Mode == mode),
                                                eXPDRSDXEditableFields.RawPower,
                                                (rowindex != 0), GetSingleDoubleInterrSchema(DBLInterr[0]));
                                    if (rowindex == 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.ResultPower, true, GetSingleDoubleInterrSchema(DBLInterr[0]));
                                    }
                                }
                                break;
                            // For this reply type, the pulse and top/bottom diffs live in the
                            // simplified Tx block reply rows with the same TopBot, not in the
                            // double-interrogation row. Every matching row is coerced, and none
                            // may match.
                            case (byte)eXPDRSDXInterrogationType.RTCA_DO260A_Reply:
                                // The reply rows are selected by reference, the parsed Topbot
                                // cell, not by rowindex. The two differ only when that cell fails
                                // to parse and reference falls back to 0.
                                DataRow[] rSimpRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXTxBlockRpl].
                                                Select("TopBot = " + reference);

                                // Only the limits are written to the double-interrogation row. Its
                                // own diff columns are left as they were.
                                DBLInterr[0].BeginEdit();
                                DBLInterr[0][(int)eDoubleInterrogation.Power] = value;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMin] = PowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.PowerMax] = PowerDevMaxRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMin] = TBPowerDevMinRange;
                                DBLInterr[0][(int)eDoubleInterrogation.TopbotPowerMax] = TBPowerDevMaxRange;
                                // The double row's edit ends before any reply row is touched.
                                DBLInterr[0].EndEdit();

                                // Each matching reply row gets its own BeginEdit and EndEdit. With
                                // no matching rows the loop does nothing, and only the limits
                                // written above change.
                                foreach (DataRow rIP in rSimpRows)
                                {
                                    rIP.BeginEdit();

                                    // we only coerce input powers that are not None(0)
                                    if (rIP[(int)eSimplifiedTxBlock.P1Level].ToString()
                                            == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                    {
                                        rIP[(int)eSimplifiedTxBlock.P1PowerDiff] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(rIP[(int)eSimplifiedTxBlock.P1PowerDiff].ToString(), out tmp_double)
                                            ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                    }
                                    if (rIP[(int)eSimplifiedTxBlock.P2Level].ToString()
                                            == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                    {
                                        rIP[(int)eSimplifiedTxBlock.P2PowerDiff] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(rIP[(int)eSimplifiedTxBlock.P2PowerDiff].ToString(), out tmp_double)
                                            ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                    }
                                    if (rIP[(int)eSimplifiedTxBlock.P3Level].ToString()
                                            == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                    {
                                        rIP[(int)eSimplifiedTxBlock.P3PowerDiff] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(rIP[(int)eSimplifiedTxBlock.P3PowerDiff].ToString(), out tmp_double)
                                            ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                    }

                                    // The TB diff is coerced on every reply row, regardless of its
                                    // pulse levels, against the truncated TB limits that were also
                                    // written to the double row.
                                    rIP[(int)eSimplifiedTxBlock.TBPowerDiff] =
                                        mytools.ApplyCoerceToInterval(double.TryParse(rIP[(int)eSimplifiedTxBlock.TBPowerDiff].ToString(), out tmp_double)
                                            ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                    rIP.EndEdit();
                                }

                                if (ITable.Count > 0)
                                {
                                    // One double row feeds two ITable entries, typed P1 and P2.
                                    // The P1 entry always passes false; only P2 follows the
                                    // channel-row rule.
                                    UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == reference
                                            && it.Mode == (int)eXPDRSDXInterrogationType.P1),
                                                eXPDRSDXEditableFields.RawPower,
                                                (false), GetSingleDoubleInterrSchema(DBLInterr[0], (int)eXPDRSDXInterrogationType.P1));

                                    // The P2 entry passes true for every row except the channel
                                    // row, as in the other Double branches.
                                    UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == reference
                                            && it.Mode == (int)eXPDRSDXInterrogationType.P2),
                                                eXPDRSDXEditableFields.RawPower,
                                                (rowindex != 0), GetSingleDoubleInterrSchema(DBLInterr[0], (int)eXPDRSDXInterrogationType.P2));

                                    // For the channel row, ResultPower is refreshed for both
                                    // entries in the same P1-then-P2 order, again with false for
                                    // P1 and true for P2.
                                    if (rowindex == 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it =>
                                            it.RowIndex == reference
                                                && it.Mode == (int)eXPDRSDXInterrogationType.P1),
                                                    eXPDRSDXEditableFields.ResultPower,
                                                    false, GetSingleDoubleInterrSchema(DBLInterr[0], (int)eXPDRSDXInterrogationType.P1));

                                        UpdateITable(ITable.FindIndex(it =>
                                            it.RowIndex == reference
                                                && it.Mode == (int)eXPDRSDXInterrogationType.P2),
                                                    eXPDRSDXEditableFields.ResultPower,
                                                    true, GetSingleDoubleInterrSchema(DBLInterr[0], (int)eXPDRSDXInterrogationType.P2));
                                    }
                                }
                                break;
                        }

                        // Runs once per call after whichever case ran, but only when a topbot row
                        // was found.
                        PopulateDBLInterrGrid();
                    }
                    break;
                // In Single mode rowindex is the 1-based Number of a Tx block. So the channel row
                // is rowindex 1, and (rowindex - 1) == 0 tests for it.
                case (int)eXPDRSDXTestMode.Single:
                    // Check if we have changed the channel power
                    if ((rowindex - 1) == 0)
                    {
                        // As in Double mode this runs before the lookup, so it also runs when no
                        // Tx block has that Number.
                        SetInterferencePower(value);
                    }

                    // If several Tx blocks share this Number, only the first returned one is
                    // edited.
                    DataRow[] rSngBlockRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXTxBlock]
                                                .Select("Number = " + rowindex.ToString());

                    if (rSngBlockRows.Length > 0)
                    {
                        // Number is 1-based but ITable RowIndex is 0-based, so Number 1 gives
                        // reference 0 and Number 4 gives reference 3. If Number does not parse,
                        // reference falls back to 0, the channel row.
                        reference = short.TryParse(rSngBlockRows[0][(int)eTxBlock.Number].ToString(), out tmp_short)
                            ? (short)(tmp_short - 1) : (short)0;

                        // The Full and SinglePrime branches apply the same coercion rules as
                        // Double mode, on the Tx block columns. SinglePrime additionally depends
                        // on the sub-block type.
                        switch (mytools.GetSDXTxBlockMode(rSngBlockRows[0][(int)eTxBlock.Mode].ToString()))
                        {
                            // Full blocks follow the Double P1/P2 rules: the P1 to P3 diffs and
                            // the TB diff are coerced, and P4 is not.
                            case (byte)eXPDRSDXTxBlockMode.Full:
                                rSngBlockRows[0].BeginEdit();
                                rSngBlockRows[0][(int)eTxBlock.Power] = value;
                                rSngBlockRows[0][(int)eTxBlock.PowerMax] = PowerDevMaxRange;
                                rSngBlockRows[0][(int)eTxBlock.PowerMin] = PowerDevMinRange;

                                // we only coerce input powers that are not None(0)
                                if (rSngBlockRows[0][(int)eTxBlock.P1Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    rSngBlockRows[0][(int)eTxBlock.P1PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P1PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                if (rSngBlockRows[0][(int)eTxBlock.P2Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    rSngBlockRows[0][(int)eTxBlock.P2PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P2PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }
                                if (rSngBlockRows[0][(int)eTxBlock.P3Level].ToString()
                                        == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                {
                                    rSngBlockRows[0][(int)eTxBlock.P3PowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P3PowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                }

                                // Tx block rows keep the TB limits in TBPowerDiffMax and
                                // TBPowerDiffMin, not in the Topbot columns that the double table
                                // uses.
                                rSngBlockRows[0][(int)eTxBlock.TBPowerDiffMax] = TBPowerDevMaxRange;
                                rSngBlockRows[0][(int)eTxBlock.TBPowerDiffMin] = TBPowerDevMinRange;
                                rSngBlockRows[0][(int)eTxBlock.TBPowerDiff] =
                                    mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.TBPowerDiff].ToString(), out tmp_double)
                                        ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                rSngBlockRows[0].EndEdit();

                                // If no entry has this RowIndex, FindIndex returns -1, and that -1
                                // is what UpdateITable receives. The Double branches behave the
                                // same way.
                                if (ITable.Count > 0)
                                {
                                    // Single mode has one ITable entry per Tx block, so RowIndex
                                    // alone identifies it.
                                    UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == reference),
                                                eXPDRSDXEditableFields.RawPower,
                                                ((rowindex - 1) != 0), GetSingleITableSchema(rSngBlockRows[0]));

                                    // The ResultPower refresh runs only for Number 1 and always
                                    // after RawPower, so both calls see the edited row.
                                    if ((rowindex - 1) == 0)
                                    {
                                        UpdateITable(ITable.FindIndex(it =>
                                            it.RowIndex == reference),
                                                    eXPDRSDXEditableFields.ResultPower,
                                                    true, GetSingleITableSchema(rSngBlockRows[0]));
                                    }
                                }
                                break;
                            // Sub-block types other than the ones listed leave the row unchanged
                            // and make no ITable update.
                            case (byte)eXPDRSDXTxBlockMode.SinglePrime:
                                // determine subblock type: MTL or U1,U2,U3
                                switch (mytools.GetXPDRInterrogationType(rSngBlockRows[0][(int)eTxBlock.SubBlockType].ToString()))
                                {
                                    // Inside SinglePrime the sub-block type, not the block mode,
                                    // picks the coercion, and P1/P2 sub-blocks follow the Full
                                    // rules.
                                    case (byte)eXPDRSDXInterrogationType.P1:
                                    case (byte)eXPDRSDXInterrogationType.P2:
                                        rSngBlockRows[0].BeginEdit();
                                        rSngBlockRows[0][(int)eTxBlock.Power] = value;
                                        rSngBlockRows[0][(int)eTxBlock.PowerMax] = PowerDevMaxRange;
                                        rSngBlockRows[0][(int)eTxBlock.PowerMin] = PowerDevMinRange;

                                        // we only coerce input powers that are not None(0)
                                        if (rSngBlockRows[0][(int)eTxBlock.P1Level].ToString()
                                                == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                        {
                                            rSngBlockRows[0][(int)eTxBlock.P1PowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P1PowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                        }
                                        if (rSngBlockRows[0][(int)eTxBlock.P2Level].ToString()
                                                == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                        {
                                            rSngBlockRows[0][(int)eTxBlock.P2PowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P2PowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                        }
                                        if (rSngBlockRows[0][(int)eTxBlock.P3Level].ToString()
                                                == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                        {
                                            rSngBlockRows[0][(int)eTxBlock.P3PowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P3PowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                        }

                                        rSngBlockRows[0][(int)eTxBlock.TBPowerDiffMax] = TBPowerDevMaxRange;
                                        rSngBlockRows[0][(int)eTxBlock.TBPowerDiffMin] = TBPowerDevMinRange;
                                        rSngBlockRows[0][(int)eTxBlock.TBPowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.TBPowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                        rSngBlockRows[0].EndEdit();

                                        if (ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex(it =>
                                                it.RowIndex == reference),
                                                        eXPDRSDXEditableFields.RawPower,
                                                        ((rowindex - 1) != 0), GetSingleITableSchema(rSngBlockRows[0]));

                                            if ((rowindex - 1) == 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it =>
                                                    it.RowIndex == reference),
                                                            eXPDRSDXEditableFields.ResultPower,
                                                            true, GetSingleITableSchema(rSngBlockRows[0]));
                                            }
                                        }
                                        break;
                                    // MTL1 and U1 to U3 sub-blocks also coerce P4, as their Double
                                    // counterparts do.
                                    case (byte)eXPDRSDXInterrogationType.MTL1:
                                    case (byte)eXPDRSDXInterrogationType.U1:
                                    case (byte)eXPDRSDXInterrogationType.U2:
                                    case (byte)eXPDRSDXInterrogationType.U3:
                                        rSngBlockRows[0].BeginEdit();
                                        rSngBlockRows[0][(int)eTxBlock.Power] = value;
                                        rSngBlockRows[0][(int)eTxBlock.PowerMax] = PowerDevMaxRange;
                                        rSngBlockRows[0][(int)eTxBlock.PowerMin] = PowerDevMinRange;

                                        // we only coerce input powers that are not None(0)
                                        if (rSngBlockRows[0][(int)eTxBlock.P1Level].ToString()
                                                == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                        {
                                            rSngBlockRows[0][(int)eTxBlock.P1PowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P1PowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                        }
                                        if (rSngBlockRows[0][(int)eTxBlock.P2Level].ToString()
                                                == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                        {
                                            rSngBlockRows[0][(int)eTxBlock.P2PowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P2PowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                        }
                                        if (rSngBlockRows[0][(int)eTxBlock.P3Level].ToString()
                                                == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                        {
                                            rSngBlockRows[0][(int)eTxBlock.P3PowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P3PowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                        }
                                        // P4 is coerced only for the MTL1 and U1 to U3 sub-blocks.
                                        if (rSngBlockRows[0][(int)eTxBlock.P4Level].ToString()
                                                == Enum.GetName(typeof(eXPDRSDXPulseLevel), 1))
                                        {
                                            rSngBlockRows[0][(int)eTxBlock.P4PowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.P4PowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)PowerDevMinRange, (short)PowerDevMaxRange);
                                        }

                                        rSngBlockRows[0][(int)eTxBlock.TBPowerDiffMax] = TBPowerDevMaxRange;
                                        rSngBlockRows[0][(int)eTxBlock.TBPowerDiffMin] = TBPowerDevMinRange;
                                        rSngBlockRows[0][(int)eTxBlock.TBPowerDiff] =
                                            mytools.ApplyCoerceToInterval(double.TryParse(rSngBlockRows[0][(int)eTxBlock.TBPowerDiff].ToString(), out tmp_double)
                                                ? tmp_double : 0, (short)TBPowerDevMinRange, (short)TBPowerDevMaxRange);
                                        rSngBlockRows[0].EndEdit();

                                        if (ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex(it =>
                                                it.RowIndex == reference),
                                                        eXPDRSDXEditableFields.RawPower,
                                                        ((rowindex - 1) != 0), GetSingleITableSchema(rSngBlockRows[0]));

                                            if ((rowindex - 1) == 0)
                                            {
                                                UpdateITable(ITable.FindIndex(it =>
                                                    it.RowIndex == reference),
                                                            eXPDRSDXEditableFields.ResultPower,
                                                            true, GetSingleITableSchema(rSngBlockRows[0]));
                                            }
                                        }
                                        break;
                                }
                                break;
                        }
                    }

                    // Runs even when no Tx block matched rowindex.
                    PopulateInterrTableGrid();
                    break;
                // These modes write nothing, refresh no grid and skip SetInterferencePower, even
                // for a channel row.
                case (int)eXPDRSDXTestMode.XPDR: // XPDR
                    break;
                case (int)eXPDRSDXTestMode.TCAS: // TCAS
                    break;
                case (int)eXPDRSDXTestMode.ADSB: // ADS-B
                    break;
            }

            // Lowered, not restored to its earlier value, so a caller that had LoadingPage set
            // before the call finds it false afterwards.
            LoadingPage = false;
        }

        /// <summary>
        /// Gets the interrogation power
        /// </summary>
        /// <param name="rowindex"></param>
        /// <param name="testmode"></param>
        /// <param name="valid"></param>
        /// <returns></returns>
        public double GetInterrPower(int rowindex, byte testmode, out bool valid)
        {
            // Receives the parsed XPDR raw power; the other modes do not use it.
            double tmp_double = 0;
            double PowerMinRange = 0;
            double PowerMaxRange = 0;

            // Runs on every path, so the fallback is the current mode's maximum even when the
            // requested testmode is not the current one.
            GetInterrPowerModeRange(ref PowerMinRange, ref PowerMaxRange);
            // The maximum of the mode range is returned whenever the test mode differs, no row
            // matches, or the XPDR raw power does not parse.
            double channelpower = PowerMaxRange;

            DataRow[] rSngBlockRows;
            DataRow[] rSelInterrRows;

            // valid is assigned inside the condition and may be overwritten per mode. A
            // SelectedIndex outside the listed modes leaves it true and returns the maximum.
            if (valid = (cboTestMode.SelectedIndex == testmode))
            {
                // Switches on the current mode, which the condition above has just shown equals
                // testmode.
                switch (cboTestMode.SelectedIndex)
                {
                    case (int)eXPDRSDXTestMode.Double:
                        // rowindex is the topbot key here, and the 1-based Number in the Single
                        // and XPDR cases, as in SetInterrPower.
                        DataRow[] rDblBlockRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXDBLInterr]
                                                .Select("topbot = " + rowindex.ToString());

                        if (valid = (rDblBlockRows.Length > 0))
                        {
                            // Direct cast: the Power cell must hold a boxed double here, unlike
                            // the XPDR branch, which parses text.
                            channelpower = (double)rDblBlockRows[0][(int)eDoubleInterrogation.Power];
                        }
                        break;
                    case (int)eXPDRSDXTestMode.Single:
                        rSngBlockRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXTxBlock]
                                            .Select("Number = " + rowindex.ToString());

                        if (valid = (rSngBlockRows.Length > 0))
                        {
                            // Same direct cast as Double, so the Power cell must hold a boxed
                            // double. A DBNull or any other type throws InvalidCastException here.
                            channelpower = (double)rSngBlockRows[0][(int)eTxBlock.Power];
                        }
                        break;
                    case (int)eXPDRSDXTestMode.XPDR:
                        // XPDR reads the separate interrogator table and its RawPower column,
                        // which SetInterrPower's XPDR case never writes.
                        rSelInterrRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXInterr].Select("Number = " + rowindex.ToString());

                        if (valid = (rSelInterrRows.Length > 0))
                        {
                            // A RawPower text that does not parse keeps the mode maximum while
                            // valid stays true.
                            channelpower = double.TryParse(rSelInterrRows[0][(int)eInterrogator.RawPower].ToString(), out tmp_double) ?
                                tmp_double : channelpower;
                        }
                        break;
                    case (int)eXPDRSDXTestMode.TCAS: // TCAS
                    case (int)eXPDRSDXTestMode.ADSB: // ADS-B
                        // Both modes report invalid but still return the mode maximum.
                        valid = false;
                        break;
                }
            }

            return channelpower;
        }

        /// <summary>
        /// Gets the interrogation phase to display
        /// </summary>
        /// <param name="rowindex"></param>
        /// <param name="testmode"></param>
        /// <param name="valid"></param>
        /// <returns></returns>
        public double GetInterrPhase(int rowindex, byte testmode, out bool valid)
        {
            // 0 is returned when the mode differs, no row matches, the RF delay does not parse, or
            // the mode is not XPDR.
            double DLPR = 0;
            DataRow[] rSelInterrRows;

            // As in GetInterrPower, valid is false when testmode is not the current mode. A
            // current mode not listed in the switch leaves valid true and returns 0.
            if (valid = (cboTestMode.SelectedIndex == testmode))
            {
                switch (cboTestMode.SelectedIndex)
                {
                    // Only XPDR has a phase, taken from the RFDelay cell of the interrogator row
                    // whose Number equals rowindex.
                    case (int)eXPDRSDXTestMode.XPDR:
                        rSelInterrRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXInterr].Select("Number = " + rowindex.ToString());

                        if (valid = (rSelInterrRows.Length > 0))
                        {
                            // A found row with an RFDelay that does not parse returns 0 with valid
                            // true, so the result alone cannot be told apart from a real zero
                            // delay.
                            DLPR = double.TryParse(rSelInterrRows[0][(int)eInterrogator.RFDelay].ToString(), out double tmp_double) ?
                                tmp_double : DLPR;
                        }
                        break;
                    // The remaining listed modes keep no phase and report invalid.
                    case (int)eXPDRSDXTestMode.Double:
                    case (int)eXPDRSDXTestMode.Single:
                    case (int)eXPDRSDXTestMode.TCAS:
                    case (int)eXPDRSDXTestMode.ADSB:
                        valid = false;
                        break;
                }
            }

            return DLPR;
        }
        #endregion

        #region XPDR SDX Green Activation
        /// <summary>
        /// Only Single mode stores the enabled state. Other modes leave the data untouched.
        /// </summary>
        public void SetInterrEnable(int rowindex, bool value)
        {
            short reference = 0;
            short tmp_short = 0;

            DataRow[] rSelInterrRows;

            // Raised before the mode switch, so it is set briefly even in modes that change
            // nothing.
            LoadingPage = true;

            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.Single:
                    // The Tx block is found by its 1-based Number, and only the first match
                    // changes.
                    rSelInterrRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXTxBlock]
                                        .Select("Number = " + rowindex.ToString());

                    if (rSelInterrRows.Length > 0)
                    {
                        // Same 1-based Number to 0-based RowIndex shift as in SetInterrPower. For
                        // example, Number 2 gives reference 1.
                        reference = short.TryParse(rSelInterrRows[0][(int)eTxBlock.Number].ToString(), out tmp_short)
                            ? (short)(tmp_short - 1) : (short)0;

                        rSelInterrRows[0].BeginEdit();
                        // Stored as a boxed bool, which GetInterrEnable reads back with a direct
                        // cast.
                        rSelInterrRows[0][(int)eTxBlock.Enabled] = value;
                        rSelInterrRows[0].EndEdit();

                        if (ITable.Count > 0)
                        {
                            // The enable change is pushed through the RawPower field with true.
                            // ResultPower is not touched here.
                            UpdateITable(ITable.FindIndex(it =>
                                it.RowIndex == reference),
                                        eXPDRSDXEditableFields.RawPower,
                                        true, GetSingleITableSchema(rSelInterrRows[0]));
                        }

                        // Unlike SetInterrPower's Single case, the grid is repopulated only when a
                        // Tx block matched.
                        PopulateInterrTableGrid();
                    }
                    break;
                // These modes keep no per-row enable, so the call changes nothing.
                case (int)eXPDRSDXTestMode.Double: // XPDR DBL Mode
                case (int)eXPDRSDXTestMode.XPDR: // XPDR (DPRX)
                case (int)eXPDRSDXTestMode.TCAS: // TCAS
                case (int)eXPDRSDXTestMode.ADSB: // ADS-B		
                    break;
            }

            LoadingPage = false;
        }

        /// <summary>
        /// rowindex is a short here, unlike the setter's int, and it is the 1-based Number of the
        /// Tx block.
        /// </summary>
        public bool GetInterrEnable(short rowindex, out bool valid)
        {
            // Defaults to enabled and valid. valid becomes false for non-Single modes or when no
            // Tx block matches. An unlisted SelectedIndex still returns true and valid.
            bool enabled = true;
            valid = true;

            DataRow[] rSelInterrRows;

            // There is no testmode argument, so the current cboTestMode selection alone decides
            // the branch.
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.Double: // XPDR DBL Mode
                case (int)eXPDRSDXTestMode.XPDR: // XPDR (DPRX)
                case (int)eXPDRSDXTestMode.TCAS: // TCAS
                case (int)eXPDRSDXTestMode.ADSB: // ADS-B		
                    valid = false;
                    break;
                case (int)eXPDRSDXTestMode.Single:
                    // When no Tx block has this Number, the result stays true and only valid shows
                    // that nothing was read, so check valid before trusting an enabled result.
                    rSelInterrRows = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXTxBlock]
                                        .Select("Number = " + rowindex.ToString());

                    if (valid = (rSelInterrRows.Length > 0))
                    {
                        // Direct cast: the Enabled cell must hold a boxed bool.
                        enabled = (bool)rSelInterrRows[0][(int)eTxBlock.Enabled];
                    }
                    break;
            }

            return enabled;
        }
        #endregion

        #region XPDR SDX Green Carrier Frequency
        /// <param name="rowindex">The row number of the grid, index 0 starts the number</param>
        /// <param name="value">The display value</param>
        public void SetDoubleInterrFrequency(int rowindex, double value)
        {
            short reference = 0;
            short tmp_short = 0;

            // Raised for the whole edit, including the write to the default row.
            LoadingPage = true;

            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.Double: // XPDR DBL Mode
                    // The channel row's frequency is also the default carrier frequency. Rows[0]
                    // assumes the Default table already has a row, and the default row is written
                    // even when no topbot row matches below.
                    if (rowindex == 0)
                    {
                        DataRow defaultRow = dataSetSDX.Tables[(int)eTableIDSDX.Default].Rows[0];
                        defaultRow.BeginEdit();
                        // The carrier frequency is written exactly as passed, with no range
                        // coercion, and the topbot row below receives the same value.
                        defaultRow[(int)eDefaultRecord.CarrierFrequency] = value;
                        defaultRow.EndEdit();
                    }

                    // Found by topbot as in SetInterrPower, so rowindex is the topbot value here.
                    DataRow[] DBLInterr = dataSetSDX.Tables[(int)eTableIDSDX.XPDRSDXDBLInterr]
                                            .Select("topbot = " + rowindex.ToString());

                    if (DBLInterr.Length > 0)
                    {
                        DBLInterr[0].BeginEdit();
                        // No coercion here either: the stored frequency is the value passed in.
                        DBLInterr[0][(int)eDoubleInterrogation.Frequency] = value;
                        DBLInterr[0].EndEdit();

                        // Parsed after EndEdit but from the Topbot cell, which this method never
                        // changes, so the order does not affect reference.
                        reference = short.TryParse(DBLInterr[0][(int)eDoubleInterrogation.Topbot].ToString(), out tmp_short)
                            ? tmp_short : (short)0;

                        if (ITable.Count > 0)
                        {
                            byte mode = mytools.GetXPDRInterrogationType(DBLInterr[0][(int)eDoubleInterrogation.Name].ToString());

                            // RawPower is refreshed here even though only the frequency changed.
                            // The channel row then also refreshes TestRFName.
                            UpdateITable(ITable.FindIndex(it =>
                                it.RowIndex == reference
                                    && it.Mode == mode),
                                        eXPDRSDXEditableFields.RawPower,
                                        (rowindex != 0),
                                        GetSingleDoubleInterrSchema(DBLInterr[0]));

                            // For the channel row, the RawPower call above passes false and this
                            // TestRFName call passes true. The power setter uses the same pairing
                            // with ResultPower.
                            if (rowindex == 0)
                            {
                                UpdateITable(ITable.FindIndex(it =>
                                    it.RowIndex == reference
                                        && it.Mode == mode),
                                            eXPDRSDXEditableFields.TestRFName,
                                            true, GetSingleDoubleInterrSchema(DBLInterr[0]));
                            }
                        }

                        // Repopulated only when a topbot row matched, even though the default row
                        // may already have changed for rowindex 0.
                        PopulateDBLInterrGrid();
                    }
                    break;
                // Only Double mode stores a carrier frequency. Other modes ignore the value.
                case (int)eXPDRSDXTestMode.Single: // XPDR SGL Mode
                case (int)eXPDRSDXTestMode.XPDR: // XPDR (DPRX)
                case (int)eXPDRSDXTestMode.TCAS: // TCAS
                case (int)eXPDRSDXTestMode.ADSB: // ADS-B		
                    break;
            }

            LoadingPage = false;
        }
        #endregion
    }
}
