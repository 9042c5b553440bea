/*
 * Applies one pulse-spacing adjustment to the waveform tables in dataSetSDX, then has the ITable
 * schedule rebuild the entries built from those tables. The shift is first stored in
 * pulseslsposoffset or pulseposoffset. Next, the test-mode combo box picks the table, the
 * interrogation protocol picks which columns exist, and PulseVariable picks the column to move.
 * With offset true, a cell becomes a baseline from row 0 of table 1 plus the shift, or a fixed
 * default plus the shift when that baseline does not parse; otherwise the shift is written as the
 * new spacing. Every edit is followed by UpdateITable with PulseS, and only a call's last update
 * passes true.
 */
using System;
using System.Data;
using System.Linq;
using TPGEUtilities;
using TalsaVex;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX
    {

        /// <summary>
        /// The Sim Time is about to update, modify the user TPE through waveform to account for the user adjustment
        /// </summary>
        /// <param name="rowindex"> The specific Transponder that needs to update</param>
        /// <param name="value">The Sim Time offset</param>
        /// <param name="offset">flag to offset the user waveform or set the waveform</param>
        public void SetPulseVarSpacing(int rowindex, double value, double value1, bool offset = false)
        {
            // M also serves as the out target for the short.TryParse calls in the multiple-test
            // branch, so its value after that branch is whatever the last parsed row held.
            short M = 0;
            // tmp is the out target for the byte parse of table 18 column 0 in the combo-box TCACS
            // branch. Text that is not a whole number from 0 to 255 fails that parse.
            byte tmp = 0;
            // tmpd is shared by every baseline parse below. Each expression reads it straight
            // after its own TryParse, so no value carries over from one cell write into the next.
            double tmpd = 0.0;

            // The offset is stored before any table edit, and into a separate field in SLS
            // sub-mode, so later schedule rebuilds can read it even when no pulse field below is
            // written.
            if (IsSubModeSLS())
            {
                // Only the SLS field changes here, so pulseposoffset keeps whatever an earlier
                // call stored in it.
                pulseslsposoffset = value;
            }
            else if (PulseVariable == 0)
            {
                // With PulseVariable 0 no pulse field is selected, but the offset is still stored
                // for later schedule rebuilds.
                pulseposoffset = value;
            }
            else
            {
                // Any nonzero PulseVariable stores the shift here. This includes selections that
                // no protocol below handles, which therefore edit no cell and leave this stored
                // value as the call's only effect.
                pulseposoffset = value;
            }

            // Test modes 0 and 4 edit the single row of table 0, mode 1 edits interrogation
            // sub-pulse rows in table 13, and mode 2 edits one transponder row in table 17; any
            // other index changes no table.
            switch (cboTestMode.SelectedIndex)
            {
                // Test modes 0 and 4 share one body. Both edit only row 0 of table 0 (or table 18
                // for TCACS) and always rebuild schedule entries whose RowIndex is 0.
                case 0:
                case 4:
                    // In these modes the interrogation type comes from the combo box, not from the
                    // data row.
                    switch (cboInterrType.SelectedIndex)
                    {
                        // INTM1 exposes only UL and LL, so selection 3 or higher leaves table 0
                        // unchanged and skips the rebuild.
                        case (int)sModeProtocols.INTM1:
                            // PulseVariable picks which spacing field to move; values that a
                            // protocol does not list fall to default and leave the tables
                            // untouched.
                            switch(PulseVariable)
                            {
                                // Selection 0 writes nothing, and the rebuild check below also
                                // excludes it, so the call only records the stored offset.
                                case 0:
                                    break;
                                case 1:
                                    // BeginEdit holds the column write as a proposed value until
                                    // EndEdit commits it, so each change lands as a single row
                                    // edit.
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // With offset set, the new value is the table 1 baseline plus
                                    // the shift; for example a baseline of 2.0 and a shift of 0.5
                                    // gives 2.5. If the baseline cell does not parse, 2.0 is used.
                                    // Without offset, value is written as an absolute spacing.
                                    dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//UL
                                    // EndEdit commits the new UL here, before the schedule rebuild
                                    // below runs.
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                // Selection 2 moves LL in column 3 of table 0. For example, an
                                // offset of -1.0 over a parsed baseline of 8.0 writes 7.0, and an
                                // absolute set with value 6.5 writes 6.5.
                                case 2:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // The fallback baseline for LL is 8.0 when the table 1 cell
                                    // does not parse.
                                    dataSetSDX.Tables[0].Rows[0][3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value;//LL
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                // Selections above 2 reach this default for INTM1 and change
                                // nothing.
                                default:
                                    break;
                            }
                            // The schedule is rebuilt only when a field was actually written and
                            // schedule entries exist; entry 0 is the only one in single mode.
                            if ((PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0) { UpdateITable(0, eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema()); }
                            // Each non-TCACS protocol case ends after its own rebuild, so this
                            // branch makes at most one UpdateITable call for those protocols.
                            break;
                        // INTM2 adds LR as selection 3, written to column 4 of table 0 with its
                        // baseline in table 1 column 4.
                        case (int)sModeProtocols.INTM2:
                            switch (PulseVariable)
                            {
                                case 0:
                                    break;
                                // UL for INTM2 uses the same column 2 target, column 2 baseline
                                // and 2.0 default as INTM1.
                                case 1:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//UL
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 2:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value;//LL
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                // Example: offset is set, table 1 column 4 holds no number, and
                                // value is 0.3. The parse fails, so 2.0 + 0.3 = 2.3 is written to
                                // column 4.
                                case 3:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // The LR baseline falls back to 2.0.
                                    dataSetSDX.Tables[0].Rows[0][4] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][4].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//LR
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                default:
                                    break;
                            }
                            // The rebuild covers selections 1 to 3, matching the columns INTM2 can
                            // write. Entry 0 is passed with true so the schedule update is
                            // completed in this one call.
                            if(((PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3) && ITable.Count > 0)) { UpdateITable(0, eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema()); }
                            break;
                        // INTM3A uses the same columns, baselines and defaults as INTM2, and the
                        // same rebuild selections.
                        case (int)sModeProtocols.INTM3A:
                            switch (PulseVariable)
                            {
                                case 0:
                                    break;
                                case 1:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//UL
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 2:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value;//LL
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 3:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][4] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][4].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//LR
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                default:
                                    break;
                            }
                            // As with INTM2, selections 4 and above write nothing and skip this
                            // rebuild.
                            if (((PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3) && ITable.Count > 0)) { UpdateITable(0, eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema()); }
                            break;
                        // CCA offers only DF and SLS, so selection 3 falls to default and leaves
                        // column 4 untouched.
                        case (int)sModeProtocols.CCA:
                            switch (PulseVariable)
                            {
                                case 0:
                                    break;
                                case 1:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // Coordinated-check protocols read their baselines from table
                                    // 1 columns 25 to 27, not columns 2 to 4, but still write to
                                    // table 0 columns 2 to 4.
                                    dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//DF
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                // Selection 2 writes the SLS spacing into column 3, the same
                                // target column that LL uses for the INTM protocols.
                                case 2:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // The SLS baseline falls back to 21.0, a different default
                                    // from the LL field that shares target column 3.
                                    dataSetSDX.Tables[0].Rows[0][3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value;//SLS
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                default:
                                    break;
                            }
                            // Only selections 1 and 2 rebuild for CCA, since those are the only
                            // ones it writes.
                            if (((PulseVariable == 2 || PulseVariable == 1) && ITable.Count > 0)) { UpdateITable(0, eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema()); }
                            break;
                        // CCB adds LR as selection 3, with its baseline taken from table 1 column
                        // 27 instead of column 4.
                        case (int)sModeProtocols.CCB:
                            switch (PulseVariable)
                            {
                                case 0:
                                    break;
                                case 1:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//DF
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 2:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value;//SLS
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 3:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // The LR target stays column 4 while the baseline comes from
                                    // column 27, default 2.0; for example, a parsed 2.5 and value
                                    // 0.5 give 3.0.
                                    dataSetSDX.Tables[0].Rows[0][4] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][27].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//LR
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                default:
                                    break;
                            }
                            if (((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)) { UpdateITable(0, eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema()); }
                            break;
                        // CCC behaves the same as CCB in this branch. Only the sub-pulse branch
                        // further down ties its SLS to a DF offset.
                        case (int)sModeProtocols.CCC:
                            switch (PulseVariable)
                            {
                                case 0:
                                    break;
                                case 1:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//DF
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 2:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value;//SLS
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 3:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][4] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][27].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//LR
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                default:
                                    break;
                            }
                            if (((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)) { UpdateITable(0, eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema()); }
                            break;
                        // ACASX selection numbers are not contiguous: UL is 1 while PP2, LL and LR
                        // are 4, 5 and 6. A caller must use these numbers rather than the 1 to 3
                        // used by the other protocols.
                        case (int)sModeProtocols.ACASX:
                            switch(PulseVariable)
                            {
                                case 0:
                                    break;
                                case 1:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // ACASX uses its own baseline columns 5, 6, 7 and 45, with
                                    // defaults 2.0, 3.5, 4.75 and 4.35.
                                    dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][5].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//UL
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                // Selections 2 and 3 write nothing for ACASX and do not trigger a
                                // schedule rebuild.
                                case 2:
                                    break;
                                case 3:
                                    break;
                                // Selection 4 moves PP2. With offset set, a parsed baseline of
                                // 4.35 and value 0.15 write 4.5.
                                case 4:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // PP2 lives in column 59 of table 0, not alongside the other
                                    // spacing columns.
                                    dataSetSDX.Tables[0].Rows[0][59] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][45].ToString(), out tmpd) ? tmpd : 4.35) + value : value;//PP2
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 5:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // LL for ACASX still targets column 3. With an unparsable
                                    // baseline and an offset of 0.25, 3.5 + 0.25 = 3.75 is
                                    // written.
                                    dataSetSDX.Tables[0].Rows[0][3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][6].ToString(), out tmpd) ? tmpd : 3.5) + value : value;//LL
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                case 6:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // LR for ACASX targets column 4 from baseline column 7. The
                                    // 4.75 default plus a value of -0.25 gives 4.5.
                                    dataSetSDX.Tables[0].Rows[0][4] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][7].ToString(), out tmpd) ? tmpd : 4.75) + value : value;//LR
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    break;
                                default:
                                    break;
                            }
                            // The rebuild runs for exactly the four selections ACASX writes, so
                            // selections 2 and 3 neither edit nor rebuild.
                            if (((PulseVariable == 4 || PulseVariable == 1 || PulseVariable == 5 || PulseVariable == 6) && ITable.Count > 0)) { UpdateITable(0, eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema()); }
                            break;
                        // TCACS has two interrogations, so every table 18 row is visited, and each
                        // row is shifted by value or value1 according to its column 0.
                        case (int)sModeProtocols.TCACS:
                            // TCACS keeps one row per interrogation in table 18; column 0 tells
                            // them apart, with 0 for the first and 1 for the second.
                            foreach (DataRow row in dataSetSDX.Tables[18].Rows)
                            {
                                switch (PulseVariable)
                                {
                                    // Selection 0 leaves every row untouched; the loop still runs
                                    // over all rows but does nothing.
                                    case 0:
                                        break;
                                    case 1: //UL and DF (vs LL and SLS)
                                        // Each row is opened for edit before its column 0 is
                                        // checked. A row whose column 0 parses to 2 or more
                                        // matches neither case and is opened and closed with no
                                        // cell changed.
                                        row.BeginEdit();
                                        // A row whose column 0 does not parse is treated as the
                                        // first interrogation.
                                        switch (byte.TryParse(row[0].ToString(), out tmp) ? tmp : (byte)0)
                                        {
                                            case 0: //UL for Interrogation 1
                                                // Example: column 2 of table 1 reads 2.0, value is
                                                // 0.5 and offset is true. UL becomes 2.5, and
                                                // through the next statement LL becomes 8.5 when
                                                // column 3 reads 8.0.
                                                row[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//UL
                                                // When offsetting, moving UL also moves LL by the
                                                // same amount so their gap is kept; an absolute set
                                                // changes UL only.
                                                if(offset) { row[3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value; } //LL
                                                break;
                                            // The same row loop handles the second interrogation,
                                            // so one call can move both UL and DF, each by its own
                                            // shift.
                                            case 1: //DF for Interrogation 2
                                                // The second interrogation is shifted by value1
                                                // rather than value, so the two can move
                                                // independently.
                                                row[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value1 : value1;//DF
                                                // For the second interrogation, SLS follows DF only
                                                // on an offset. With value1 of 1.0 and an unparsable
                                                // column 26, SLS becomes 22.0.
                                                if(offset) { row[3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value1 : value1; } //SLS
                                                break;
                                        }
                                        // EndEdit runs for every row reached in selection 1,
                                        // whether or not a column was written.
                                        row.EndEdit();
                                        break;
                                    // Selection 2 moves column 3 only, LL for the first
                                    // interrogation and SLS for the second, and leaves column 2 as
                                    // it was.
                                    case 2: //LL and SLS
                                        row.BeginEdit();
                                        switch (byte.TryParse(row[0].ToString(), out tmp) ? tmp : (byte)0)
                                        {
                                            case 0: //LL for Interrogation 1
                                                row[3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value;//LL
                                                break;
                                            case 1: //SLS for Interrogation 2
                                                // SLS for the second interrogation uses value1, so
                                                // with a value of 0.2 and a value1 of -0.4 the two
                                                // rows move in opposite directions.
                                                row[3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value1 : value1;//SLS
                                                break;
                                        }
                                        row.EndEdit();
                                        break;
                                    // Selections other than 1 and 2 leave all TCACS rows
                                    // unchanged, and the check below then skips the rebuild.
                                    default:
                                        break;
                                }
                            }
                            // Both TCACS schedule entries are rebuilt; only the second call passes
                            // true, so the final refresh runs once, after both are updated.
                            if ((PulseVariable == 2 || PulseVariable == 1) && ITable.Count > 0) 
                            { 
                                // FindIndex returns -1 when no entry matches; the index is passed
                                // on unchecked.
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eInterrogator.First), eXPDRSDXEditableFields.PulseS, false, GetSingleInterrSchema(0, (int)eInterrogator.First));
                                // The second entry is looked up the same way, by RowIndex 0 and
                                // interrogator number, and its schema is built for the second
                                // interrogation.
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eInterrogator.Second), eXPDRSDXEditableFields.PulseS, true, GetSingleInterrSchema(0, (int)eInterrogator.Second));
                            }
                            break;
                        default:
                            break;
                    }
                    // Leaving the combo-box branch here means the sub-pulse and transponder tables
                    // are not touched in modes 0 and 4.
                    break;
                // Test mode 1 works on many sub-pulse rows at once, and each row carries its own
                // protocol in column 0.
                case 1:
                    // AllTableEntry selects every row through an empty filter; otherwise only rows
                    // whose topbot equals rowindex.
                    string filter = rowindex == AllTableEntry ? "" : "topbot = " + rowindex.ToString();
                    // When no row matches the filter, the loop never runs and no schedule update
                    // is made; only the offset stored above remains.
                    var interrSubpulseRows = dataSetSDX.Tables[13].Select(filter);
                    // M2 is declared outside the loop so the FindIndex lambdas can capture it.
                    // FindIndex runs those lambdas immediately, so each sees the index of the row
                    // being processed.
                    short M2;
                    // tmp2 receives the byte parse of column 0 of the nested TCACS rows.
                    byte tmp2;
                    // count and i let only the last processed row pass true to UpdateITable, so
                    // the schedule is finalized once per call.
                    var count = interrSubpulseRows.Length;
                    // i counts from 1 so it equals count on the last row; with three rows that
                    // each rebuild, the calls pass false, false, then true. If the last row's
                    // protocol or selection triggers no rebuild, no call in this loop passes true.
                    var i = 1;
                    foreach (var row in interrSubpulseRows)
                    {
                        // Column 12 holds the index used to match schedule entries; an unparsable
                        // value maps to 0.
                        M2 = short.TryParse(row[12].ToString(), out M) ? M : (short)0;
                        // The protocol is read per row here, so one call can edit mixed protocol
                        // rows.
                        switch (mytools.GetXPDRInterrogationType(row[0].ToString()))
                        {
                            // INTM1 sub-pulse rows can move only UL and LL, in columns 13 and 14.
                            case (byte)sModeProtocols.INTM1:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        row.BeginEdit();
                                        // Sub-pulse rows keep UL, LL and LR in columns 13, 14 and
                                        // 15, with the same baselines and defaults as single mode.
                                        row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value;//UL
                                        row.EndEdit();
                                        break;
                                    // LL for INTM1 sub-pulse rows uses the table 1 column 3
                                    // baseline and an 8.0 default, the same as single mode.
                                    case 2:
                                        row.BeginEdit();
                                        row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value;//LL
                                        row.EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                if ((PulseVariable == 2 || PulseVariable == 1) && ITable.Count > 0)
                                {
                                    // The entry is matched by both the column 12 index and the
                                    // protocol code, so rows that share an index but differ in
                                    // protocol map to different entries. The schema is built from
                                    // the row just committed.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (ulong)sModeProtocols.INTM1), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row));
                                }

                                break;
                            // INTM2 sub-pulse rows add LR in column 15, with its baseline from
                            // table 1 column 4.
                            case (byte)sModeProtocols.INTM2:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        row.BeginEdit();
                                        row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                        row.EndEdit();
                                        break;
                                    case 2:
                                        row.BeginEdit();
                                        row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value; //LL
                                        row.EndEdit();
                                        break;
                                    case 3:
                                        row.BeginEdit();
                                        // With offset false and a value of 2.25, LR in column 15
                                        // is set to 2.25 regardless of the baseline cell.
                                        row[15] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][4].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                        row.EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                if ((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                {
                                    // As in the other protocol cases, the row's final flag is true
                                    // only when it is the last row of the selection.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (ulong)sModeProtocols.INTM2), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row));
                                }
                                break;
                            // INTM3A sub-pulse rows use the same columns and defaults as INTM2.
                            case (byte)sModeProtocols.INTM3A:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        row.BeginEdit();
                                        row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                        row.EndEdit();
                                        break;
                                    case 2:
                                        row.BeginEdit();
                                        row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value; //LL
                                        row.EndEdit();
                                        break;
                                    case 3:
                                        row.BeginEdit();
                                        row[15] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][4].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                        row.EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                if ((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (ulong)sModeProtocols.INTM3A), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row));
                                }
                                break;
                            // CCA sub-pulse rows write DF and SLS into columns 13 and 14, from
                            // baselines in table 1 columns 25 and 26.
                            case (byte)sModeProtocols.CCA:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        row.BeginEdit();
                                        row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //DF
                                        row.EndEdit();
                                        break;
                                    case 2:
                                        row.BeginEdit();
                                        // The SLS default is 21.0, so an offset of 0.5 over an
                                        // unparsable baseline gives 21.5.
                                        row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value; //SLS
                                        row.EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                // Selection 3 is not written for CCA, so it is also left out of
                                // this rebuild check.
                                if ((PulseVariable == 2 || PulseVariable == 1) && ITable.Count > 0)
                                {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (ulong)sModeProtocols.CCA), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row));
                                }
                                break;
                            // CCB sub-pulse rows add LR in column 15, from baseline column 27.
                            case (byte)sModeProtocols.CCB:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        row.BeginEdit();
                                        row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //DF
                                        row.EndEdit();
                                        break;
                                    case 2:
                                        row.BeginEdit();
                                        row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value; //SLS
                                        row.EndEdit();
                                        break;
                                    case 3:
                                        row.BeginEdit();
                                        row[15] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][27].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                        row.EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                if ((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (ulong)sModeProtocols.CCB), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row));
                                }
                                break;
                            // CCC differs from CCB in this branch only in that a DF offset also
                            // moves SLS.
                            case (byte)sModeProtocols.CCC:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        row.BeginEdit();
                                        // Example: offset true, value 0.5, baselines 2.0 and 21.0.
                                        // DF becomes 2.5 and SLS becomes 21.5 in the same edit.
                                        row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //DF
                                        // For CCC an offset of DF also moves SLS by the same
                                        // amount; an absolute set changes DF only.
                                        if (offset) { row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value; } //SLS
                                        row.EndEdit();
                                        break;
                                    case 2:
                                        row.BeginEdit();
                                        // Selection 2 moves SLS alone and never touches DF.
                                        row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value; //SLS
                                        row.EndEdit();
                                        break;
                                    case 3:
                                        row.BeginEdit();
                                        row[15] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][27].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                        row.EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                if ((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (ulong)sModeProtocols.CCC), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row));
                                }
                                break;
                            // ACASX sub-pulse rows accept selections 1, 4, 5 and 6. Selections 2
                            // and 3 fall to default and do not rebuild.
                            case (byte)sModeProtocols.ACASX:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        row.BeginEdit();
                                        // UL for ACASX takes its baseline from table 1 column 5,
                                        // not column 2, while still targeting column 13.
                                        row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][5].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                        row.EndEdit();
                                        break;
                                    case 4:
                                        row.BeginEdit();
                                        // ACASX PP2 is stored in column 37 of the sub-pulse row.
                                        row[37] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][45].ToString(), out tmpd) ? tmpd : 4.35) + value : value; //PP2
                                        row.EndEdit();
                                        break;
                                    case 5:
                                        row.BeginEdit();
                                        // LL for ACASX goes into column 14 from baseline column 6,
                                        // with a default of 3.5.
                                        row[14] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][6].ToString(), out tmpd) ? tmpd : 3.5) + value : value; //LL
                                        row.EndEdit();
                                        break;
                                    case 6:
                                        row.BeginEdit();
                                        // LR for ACASX goes into column 15 from baseline column 7,
                                        // with a default of 4.75.
                                        row[15] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][7].ToString(), out tmpd) ? tmpd : 4.75) + value : value; //LR
                                        row.EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                // The rebuild list matches the four selections written above.
                                if ((PulseVariable == 4 || PulseVariable == 1 || PulseVariable == 5 || PulseVariable == 6) && ITable.Count > 0)
                                {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (ulong)sModeProtocols.ACASX), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row));
                                }
                                break;
                            // A TCACS outer row fans out to every table 18 row whose TopBot equals
                            // its column 12 index, so both interrogations of that entry are edited
                            // together.
                            case (byte)sModeProtocols.TCACS:
                                // The nested TCACS rows are chosen by the column 12 index of the
                                // outer row, not by rowindex.
                                var tcacsInterrSubpulseRows = dataSetSDX.Tables[18].Select("TopBot = " + M2);
                                // If no table 18 row matches, nothing is written, but the two
                                // schedule updates below still run when the selection is 1 or 2.
                                foreach (DataRow subpulseRow in tcacsInterrSubpulseRows)
                                {
                                    switch (PulseVariable)
                                    {
                                        case 0:
                                            break;
                                        case 1:
                                            subpulseRow.BeginEdit();
                                            // An unparsable column 0 is handled as the first
                                            // interrogation. Values of 2 or more reach default and
                                            // leave the row unchanged.
                                            switch (byte.TryParse(subpulseRow[0].ToString(), out tmp2) ? tmp2 : (byte)0)
                                            {
                                                case 0:
                                                    // Unlike the combo-box TCACS branch, this UL write
                                                    // never also moves column 3.
                                                    subpulseRow[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                                    break;
                                                case 1:
                                                    // The second interrogation's spacing is shifted by
                                                    // value1 from the DF baseline in column 25.
                                                    subpulseRow[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value1 : value1; //UL
                                                    break;
                                                default:
                                                    break;
                                            }
                                            subpulseRow.EndEdit();
                                            break;
                                        case 2:
                                            subpulseRow.BeginEdit();
                                            switch (byte.TryParse(subpulseRow[0].ToString(), out tmp2) ? tmp2 : (byte)0)
                                            {
                                                case 0:
                                                    // Selection 2 writes column 3 for the first
                                                    // interrogation from the LL baseline in column 3,
                                                    // with a default of 8.0.
                                                    subpulseRow[3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value; //LL
                                                    break;
                                                case 1:
                                                    // For the second interrogation, column 3 is filled
                                                    // from the SLS baseline in column 26, shifted by
                                                    // value1.
                                                    subpulseRow[3] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value1 : value1; //LL
                                                    break;
                                                default:
                                                    break;
                                            }
                                            subpulseRow.EndEdit();
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                // This check runs once per outer TCACS row, after all of that
                                // row's nested rows have been edited.
                                if ((PulseVariable == 2 || PulseVariable == 1) && ITable.Count > 0)
                                {
                                    // The first TCACS entry never finalizes; the second does only
                                    // for the last outer row.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (int)eInterrogator.First), eXPDRSDXEditableFields.PulseS, false, GetSingleDoubleInterrSchema(row, (int)eInterrogator.First));

                                    // Both lookups match RowIndex to M2 and Mode to an
                                    // interrogator number instead of a protocol code, and both
                                    // schemas are built from the outer sub-pulse row.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M2 && it.Mode == (int)eInterrogator.Second), eXPDRSDXEditableFields.PulseS, count == i, GetSingleDoubleInterrSchema(row, (int)eInterrogator.Second));
                                }
                                break;
                            default:
                                break;
                        }
                        // i is advanced for every row, including rows whose protocol is not
                        // handled, so count == i still marks the true last row.
                        i++;
                    }
                    break;
                // Test mode 2 edits one transponder row in table 17, the one whose Number column
                // equals rowindex.
                case 2:
                    //For Single Transponder Test Mode
                    var ThisTx = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                    // An unknown transponder number matches no row and leaves all tables
                    // unchanged.
                    if (ThisTx.Length > 0)
                    {
                        // The stored number is 1-based and schedule RowIndex is 0-based, hence the
                        // minus one; if the number does not parse, 0 is used.
                        M = short.TryParse(ThisTx[0][0].ToString(), out M) ? (short)(M - 1) : (short)0;
                        // With no preset block, the ACASX fields and baselines apply; the legacy
                        // variable preset branches again by the stored interrogation type.
                        switch (mytools.GetSDXTxBlockMode(ThisTx[0][1].ToString()))
                        {
                            // Under no preset, selections 2 and 3 fall to default, so only UL,
                            // PP2, LL and LR can change.
                            case (byte)DataBlockTxPreset.None:
                                switch (PulseVariable)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        ThisTx[0].BeginEdit();
                                        // Columns here are addressed by eTransponderSingleTestMode
                                        // members cast to int, so each target position comes from
                                        // that enum rather than from a fixed index.
                                        ThisTx[0][(int)eTransponderSingleTestMode.UL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][5].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                        ThisTx[0].EndEdit();
                                        break;
                                    case 4:
                                        ThisTx[0].BeginEdit();
                                        // PP2 example: offset true, value -0.35 and a parsed
                                        // baseline of 4.35 give 4.0.
                                        ThisTx[0][(int)eTransponderSingleTestMode.ACASXPP2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][45].ToString(), out tmpd) ? tmpd : 4.35) + value : value; //PP2
                                        ThisTx[0].EndEdit();
                                        break;
                                    case 5:
                                        ThisTx[0].BeginEdit();
                                        // LL uses the ACASX baseline column 6 here, so its default
                                        // is 3.5 rather than the 8.0 used under the legacy preset.
                                        ThisTx[0][(int)eTransponderSingleTestMode.LL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][6].ToString(), out tmpd) ? tmpd : 3.5) + value : value; //LL
                                        ThisTx[0].EndEdit();
                                        break;
                                    case 6:
                                        ThisTx[0].BeginEdit();
                                        ThisTx[0][(int)eTransponderSingleTestMode.LRMember] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][7].ToString(), out tmpd) ? tmpd : 4.75) + value : value; //LR
                                        ThisTx[0].EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                                // The rebuild list matches the four selections written above, and
                                // the schema is built from the edited transponder row.
                                if ((PulseVariable == 4 || PulseVariable == 1 || PulseVariable == 5 || PulseVariable == 6) && ITable.Count > 0)
                                {
                                    // The schedule entry is found by RowIndex alone, since in this
                                    // mode each transponder has one entry.
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == M), eXPDRSDXEditableFields.PulseS, true, GetSingleITableSchema(ThisTx[0]));
                                }
                                break;

                            // The legacy variable preset reads the protocol from the row's
                            // InterrogatorBlockUsedType column and applies that protocol's
                            // baselines and defaults.
                            case (byte)DataBlockTxPreset.Legacy3AonlyVariable:
                                switch (mytools.GetXPDRInterrogationType(ThisTx[0][(int)eTransponderSingleTestMode.InterrogatorBlockUsedType].ToString()))
                                {
                                    // INTM1 allows UL and LL only; selection 3 leaves the
                                    // transponder row unchanged.
                                    case (byte)sModeProtocols.INTM1:
                                        switch (PulseVariable)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.UL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 2:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value; //LL
                                                ThisTx[0].EndEdit();
                                                break;
                                            default:
                                                break;
                                        }
                                        // M is the zero-based index computed above, so this lookup
                                        // finds this transponder's entry; the call always passes
                                        // true.
                                        if ((PulseVariable == 2 || PulseVariable == 1) && ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == M), eXPDRSDXEditableFields.PulseS, true, GetSingleITableSchema(ThisTx[0]));
                                        }
                                        break;
                                    // INTM2 adds LR, stored in the LRMember column with its
                                    // baseline in table 1 column 4.
                                    case (byte)sModeProtocols.INTM2:
                                        switch (PulseVariable)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.UL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 2:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value; //LL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 3:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LRMember] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][4].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                                ThisTx[0].EndEdit();
                                                break;
                                            default:
                                                break;
                                        }
                                        if ((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == M), eXPDRSDXEditableFields.PulseS, true, GetSingleITableSchema(ThisTx[0]));
                                        }
                                        break;
                                    // INTM3A shares INTM2's columns, baselines and defaults.
                                    case (byte)sModeProtocols.INTM3A:
                                        switch (PulseVariable)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.UL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 2:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][3].ToString(), out tmpd) ? tmpd : 8.0) + value : value; //LL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 3:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LRMember] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][4].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                                ThisTx[0].EndEdit();
                                                break;
                                            default:
                                                break;
                                        }
                                        if ((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == M), eXPDRSDXEditableFields.PulseS, true, GetSingleITableSchema(ThisTx[0]));
                                        }
                                        break;
                                    // CCA allows only selections 1 and 2.
                                    case (byte)sModeProtocols.CCA:
                                        switch (PulseVariable)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                ThisTx[0].BeginEdit();
                                                // For coordinated-check types the DF and SLS values
                                                // go into the UL and LL members of the transponder
                                                // row.
                                                ThisTx[0][(int)eTransponderSingleTestMode.UL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 2:
                                                ThisTx[0].BeginEdit();
                                                // SLS example: offset true, baseline 21.0 and value
                                                // -1.0 write 20.0 into the LL member.
                                                ThisTx[0][(int)eTransponderSingleTestMode.LL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value; //LL
                                                ThisTx[0].EndEdit();
                                                break;
                                            default:
                                                break;
                                        }
                                        if ((PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == M), eXPDRSDXEditableFields.PulseS, true, GetSingleITableSchema(ThisTx[0]));
                                        }
                                        break;
                                    // CCB adds selection 3, LR from baseline column 27 into the
                                    // LRMember column.
                                    case (byte)sModeProtocols.CCB:
                                        switch (PulseVariable)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.UL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 2:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value; //LL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 3:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LRMember] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][27].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                                ThisTx[0].EndEdit();
                                                break;
                                            default:
                                                break;
                                        }
                                        if ((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == M), eXPDRSDXEditableFields.PulseS, true, GetSingleITableSchema(ThisTx[0]));
                                        }
                                        break;
                                    // CCC matches CCB here, and no second column is moved together
                                    // with DF.
                                    case (byte)sModeProtocols.CCC:
                                        switch (PulseVariable)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.UL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //UL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 2:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LL] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][26].ToString(), out tmpd) ? tmpd : 21.0) + value : value; //LL
                                                ThisTx[0].EndEdit();
                                                break;
                                            case 3:
                                                ThisTx[0].BeginEdit();
                                                ThisTx[0][(int)eTransponderSingleTestMode.LRMember] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][27].ToString(), out tmpd) ? tmpd : 2.0) + value : value; //LR
                                                ThisTx[0].EndEdit();
                                                break;
                                            default:
                                                break;
                                        }
                                        // The rebuild list matches the three selections written
                                        // for CCC.
                                        if (((PulseVariable == 3 || PulseVariable == 1 || PulseVariable == 2) && ITable.Count > 0)) { UpdateITable(ITable.FindIndex(it => it.RowIndex == M), eXPDRSDXEditableFields.PulseS, true, GetSingleITableSchema(ThisTx[0])); }
                                        break;
                                    // TCACS and ACASX under the legacy preset are not handled, so
                                    // nothing is written for them.
                                    default:
                                        break;
                                }
                                break;
                            // Any other preset mode writes nothing and rebuilds nothing.
                            default:
                                break;
                            
                        }
                    }
                    break;
                // Any other test mode leaves all tables unchanged; only the offset stored at the
                // top of the method remains.
                default:
                    break;
            }
        }            
    }
}
