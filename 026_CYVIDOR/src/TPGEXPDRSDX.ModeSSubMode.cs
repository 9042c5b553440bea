/*
 * Resets the per-sub-mode cells of the SDX interrogation tables in dataSetSDX, then queues each
 * edited interrogation into ITable again so the queued settings follow the new sub-mode. The
 * single method checks three selectors in a fixed nesting: the sub-mode byte, then cboTestMode,
 * then the interrogation type. For DLS rows, that type comes from each row's own text. Every edit
 * runs in the same order: BeginEdit, the cell writes, EndEdit, and only then UpdateITable with a
 * schema built for that row. Queue updates run only when ITable already holds entries.
 * chkInterference is written only after the last queue update of a branch.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TalsaVex;
using TPGEUtilities;
using CylaLor;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Linq;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Resets SLS, pulse levels, offsets, diversity and power in the interrogation tables for
        /// the sub-mode held in _modessubmode, then refreshes the queued instrument settings
        /// through UpdateITable. Sub-mode 0 is all calls with roll calls, 1 roll call, 2 all-call,
        /// 3 SUBMODE and 4 Mode A. Any other value changes only the pulse fields set before the
        /// switch. Within each sub-mode, cboTestMode picks which table is touched: SLS and AB edit
        /// the single interrogation, DLS the top/bottom rows of table 16, and ADR every row of
        /// table 17. INTF edits no rows and leaves the interference box as it is.
        /// </summary>
        public void SetSDXModeSSubMode()
        {
            // Scratch targets for TryParse. Each value is read back only when its TryParse
            // returned true, so an earlier value never leaks into a later row.
            short convint = 0;
            // Row count of the table being walked. Compared against topinterrcount so that only
            // the last UpdateITable call in a loop can carry the interference flag.
            int totaltopinterr = 0;
            // Goes up by one for each row handled and is never reset inside a call. No call walks
            // more than one table, so it starts every walk at 0. Example: in a 4-row walk it takes
            // the values 1, 2, 3 and 4, and only the call made at 4 equals totaltopinterr.
            int topinterrcount = 0;
            double convdouble = 0;
            // Reassigned by DataTable.Select once for each precanned top/bottom row. It only ever
            // holds the pulses of the row being walked at that moment.
            DataRow[] mydr;

            // The SLS and pulse offsets and the interference amplitude go back to zero on every
            // call, whatever the sub-mode, so nothing left from the previous mode carries over.
            pulseslsampoffset = 0;
            pulseslsposoffset = 0;
            pulseslswidthoffset = 0;
            pulseampoffset = 0;
            // Only the amplitude gets a constant here. Width, position and spacing are read again
            // from table 16 just below instead of being zeroed.
            pulseinterfamp = 0;
            // Interference width, position and spacing come from the first row of table 16. If the
            // cell does not parse as a double, the fixed fallback is used instead (0.8, 2 and 8).
            // Table 16 must hold at least one row, or Rows[0] throws.
            pulseinterfwidth = (double.TryParse(dataSetSDX.Tables[16].Rows[0][5].ToString(), out convdouble) == true) ? convdouble : 0.8;
            // Example: a column 2 cell reading "3.5" gives a position of 3.5, while "abc" fails
            // TryParse and leaves 2. TryParse without a format provider follows the current
            // culture's number format.
            pulseinterfpos = (double.TryParse(dataSetSDX.Tables[16].Rows[0][2].ToString(), out convdouble) == true) ? convdouble : 2;
            // Column 3 feeds the spacing. The three cells are parsed separately, so a cell that
            // fails falls back alone while the other two keep their table values.
            pulseinterfspacing = (double.TryParse(dataSetSDX.Tables[16].Rows[0][3].ToString(), out convdouble) == true) ? convdouble : 8;
            // Cast without a check, so a DBNull or non-bool cell in column 4 throws
            // InvalidCastException instead of falling back.
            pulseinterfstate = ((bool)dataSetSDX.Tables[16].Rows[0][4] == true) ? "ON" : "OFF";

            // The sub-mode is read once from _modessubmode, and every later decision in the call
            // uses this copy.
            byte mode = _modessubmode;

            // There is no default case. A value of 5 or more reaches no branch: no table row is
            // edited, UpdateITable is not called, and chkInterference keeps whatever state it had.
            switch ((int)mode)
            {
                // Roll call zeroes diversity and power, writes enum value 0 into the level columns
                // and restores the widths from table 1. It passes the interference flag inverted
                // and clears the box at the end of each branch that edits rows.
                case 1:
                    #region Mode S Roll Call
                    // The test-mode indexes handled are 0 SLS, 1 DLS, 2 ADR, 3 INTF and 4 AB. Any
                    // other index, such as -1 when nothing is selected, matches no case, so the
                    // call then edits no rows and leaves the box alone.
                    switch (cboTestMode.SelectedIndex)
                    {
                        // SLS has no statements of its own and falls through to AB, so both test
                        // modes get the same single-interrogation reset.
                        case 0: //SLS

                        // AB shares every statement below with SLS, so a change here changes both
                        // test modes at once.
                        case 4: //AB
                            // Selected index 11 of the interrogation type list means a precanned
                            // sequence. Its rows live in table 18 instead of row 0 of table 0, and
                            // the column numbers differ between the two layouts.
                            switch (cboInterrType.SelectedIndex)
                            {
                                // Every row of table 18 is edited here with no TopBot filter. The
                                // DLS branch, by contrast, selects only the pulses of one
                                // top/bottom row.
                                case 11: //Precanned
                                    // Roll call is the only sub-mode that sets the SLS flag to
                                    // true. The other sub-modes clear it.
                                    foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                    {
                                        // The row stays in edit mode until EndEdit, so the eleven
                                        // writes below are committed together, not cell by cell.
                                        dr.BeginEdit();
                                        // Column 10 is the SLS flag in the table 18 layout. Table
                                        // 0 uses the same column number for it.
                                        dr[10] = true;
                                        // The double literal 0d stores a double, not an int, in
                                        // the cell. The next line uses the same literal to zero
                                        // column 12.
                                        dr[13] = 0d;
                                        dr[12] = 0d;
                                        // Enum.GetName returns the name of the eXPDRSDXPulseLevel
                                        // member whose value is 0, as text. The level columns
                                        // therefore hold member names, not numbers, and all four
                                        // get the same name.
                                        dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        // Columns 35 to 38 of the first row of table 1 hold the
                                        // default pulse widths. They are copied as they are into
                                        // the four width columns of this row.
                                        dr[19] = dataSetSDX.Tables[1].Rows[0][35];
                                        // The columns map one to one: 35 to 19, 36 to 20, 37 to 21
                                        // and 38 to 22. The cell objects are assigned with no
                                        // conversion, so the target cells take whatever table 1
                                        // holds.
                                        dr[20] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[21] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[22] = dataSetSDX.Tables[1].Rows[0][38];
                                        // Every table 18 row is committed here before any
                                        // UpdateITable call in this branch runs, so the schemas
                                        // built below see the finished rows.
                                        dr.EndEdit();
                                    }
                                    // A precanned single interrogation queues two entries at
                                    // RowIndex 0: Mode 0 and Mode 1. Only the Mode 1 entry may
                                    // carry the interference flag, so interference is queued once
                                    // for the pair. FindIndex returns -1 when no match is found,
                                    // and -1 is passed straight to UpdateITable.
                                    if (ITable.Count > 0)
                                    {
                                        // The Mode 0 entry is always queued with false for
                                        // interference, whatever the box shows.
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleInterrSchema(0, 0));
                                        // Example: with the box checked, this entry gets false.
                                        // With the box unchecked, it gets true.
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema(0, 1));
                                    }
                                    break;

                                // Any other interrogation type index, -1 included, edits the plain
                                // single interrogation in row 0 of table 0.
                                default:
                                    // Table 0 must hold at least one row, or Rows[0] throws before
                                    // any cell is written.
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // SLS is column 10 here, as in table 18. The level and width
                                    // columns, though, sit at 26 to 33 instead of 15 to 22.
                                    dataSetSDX.Tables[0].Rows[0][10] = true;
                                    dataSetSDX.Tables[0].Rows[0][13] = 0d;
                                    dataSetSDX.Tables[0].Rows[0][12] = 0d;
                                    // This is the same level name the precanned branch writes.
                                    // Only the column positions differ.
                                    dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    // Widths 30 to 33 take table 1 columns 35 to 38 in order, so
                                    // table 1 must also have a first row.
                                    dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                    dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                    dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                    dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                    // The row is committed before the queue update that follows
                                    // reads it.
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    // When ITable is empty, nothing is queued and the edits stay
                                    // only in the table.
                                    if (ITable.Count > 0)
                                    {
                                        // The interference argument is the inverse of the box's
                                        // state before the next line clears it. The order matters:
                                        // reading chkInterference after it has been set to false
                                        // would always give true.
                                        UpdateITable(0, eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema());
                                    }
                                    break;
                            }
                            // Unchecking the box can raise its change handler. Every queue update
                            // for this mode is already done when that happens.
                            chkInterference.Checked = false;
                            break;

                        // INTF touches no row and does not write the checkbox. Only the offsets
                        // and interference fields set before the switch change for it.
                        case 3: //INTF
                            break;

                        // DLS: each row carries its own interrogation type and index. It is queued
                        // either as a precanned Mode 0/Mode 1 pair or as one plain entry.
                        case 1: //DLS
                            // All rows of table 13 are reset here, top and bottom, as in every
                            // other sub-mode's DLS branch. totaltopinterr holds their count, so
                            // only the last row can carry the interference flag.
                            totaltopinterr = dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Rows.Count;
                            // The rows are copied into an array before the loop, so the walk
                            // covers exactly the rows present at this point. The other sub-modes
                            // enumerate Rows directly instead.
                            DataRow[] toprows = dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.DBLInterr].Rows.Cast<DataRow>().ToArray();
                            // Rows are visited in table order, so the last one in that order is
                            // the one whose call reaches the gate.
                            foreach (DataRow dr in toprows)
                            {
                                // Column 12 holds this row's index. It is the RowIndex key into
                                // ITable and the TopBot key into table 18. An unparsable value
                                // falls back to 0, which would edit the entries for row 0.
                                short thiscount = (Int16.TryParse(dr[12].ToString(), out convint) == true) ? convint : (short)0;

                                // The row's interrogation type is decided from the text in column
                                // 0, not from cboInterrType. So each top/bottom row can be
                                // precanned on its own.
                                byte interrtype = mytools.GetXPDRInterrogationType(dr[0].ToString());
                                // Only the value 11 takes the precanned path. Every other value
                                // returned by GetXPDRInterrogationType edits the DLS row itself.
                                switch (interrtype)
                                {
                                    case 11: //Precanned
                                        // Gets the precanned pulses that belong to this top/bottom
                                        // row, in RowIndex order. The filter string is built from
                                        // a short, so it always holds a plain integer.
                                        mydr = dataSetSDX.Tables[18].Select("TopBot = " + thiscount.ToString(), "RowIndex ASC");
                                        // If no row of table 18 has this TopBot, the loop does
                                        // nothing. The counter still goes up, and the pair is
                                        // still looked up in ITable below.
                                        foreach (DataRow dpc in mydr)
                                        {
                                            // Each selected pulse row is edited and committed on
                                            // its own before the entries for this top/bottom row
                                            // are queued.
                                            dpc.BeginEdit();
                                            // Precanned pulses under a DLS row follow the table 18
                                            // layout, so SLS is column 10 here, not 21.
                                            dpc[10] = true;
                                            dpc[13] = 0d;
                                            dpc[12] = 0d;
                                            dpc[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[19] = dataSetSDX.Tables[1].Rows[0][35];
                                            dpc[20] = dataSetSDX.Tables[1].Rows[0][36];
                                            dpc[21] = dataSetSDX.Tables[1].Rows[0][37];
                                            dpc[22] = dataSetSDX.Tables[1].Rows[0][38];
                                            dpc.EndEdit();
                                        }

                                        // Counted per top/bottom row, not per precanned pulse.
                                        // This keeps it comparable with the row count of table 13.
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            // The entry is looked up by both keys, RowIndex from
                                            // column 12 and Mode 0. This entry never carries
                                            // interference.
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleDoubleInterrSchema(dr, 0));
                                            // Example: with three DLS rows, the last of them
                                            // precanned, this Mode 1 entry gets the inverted box
                                            // state only on the third row. On rows 1 and 2 a Mode
                                            // 1 entry gets false.
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr, 1));
                                        }
                                        break;

                                    default:
                                        // Only the DLS row itself is edited here. No row of table
                                        // 18 is touched for it.
                                        dr.BeginEdit();
                                        // A plain DLS row keeps SLS, diversity, power, levels and
                                        // widths in columns 21 to 33. These are 11 places above
                                        // the matching columns of table 0. Precanned rows in table
                                        // 18 use 10 to 22.
                                        dr[21] = true;
                                        // Diversity in column 24 and power in column 23 are
                                        // cleared as doubles.
                                        dr[24] = 0d;
                                        dr[23] = 0d;
                                        // Level names go into columns 26 to 29 and widths into 30
                                        // to 33, the same numbers table 0 uses for them.
                                        dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[30] = dataSetSDX.Tables[1].Rows[0][35];
                                        dr[31] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[32] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[33] = dataSetSDX.Tables[1].Rows[0][38];
                                        // The row is committed before the UpdateITable call that
                                        // queues its entry again.
                                        dr.EndEdit();

                                        // Counted the same way as a precanned row: once for each
                                        // DLS row.
                                        topinterrcount++;
                                        // When the queue is empty, the row is still counted.
                                        // Nothing is sent either way.
                                        if (ITable.Count > 0)
                                        {
                                            // A plain row is queued at its own RowIndex
                                            // (thiscount) and not looked up. So the queue order is
                                            // expected to line up with column 12.
                                            UpdateITable(thiscount, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr));
                                        }
                                        break;
                                }
                            }
                            // The box is cleared once after the whole loop, not once per row, so
                            // every gate comparison above read the same box state.
                            chkInterference.Checked = false;
                            break;

                        // ADR: every row of table 17 is one interrogation, queued by its own
                        // number. No precanned handling happens here.
                        case 2: //ADR
                            // The total is taken before the loop so the final row can be told
                            // apart. Example: with 3 rows, only the call made when topinterrcount
                            // reaches 3 passes the interference state. The first two pass false.
                            totaltopinterr = dataSetSDX.Tables[17].Rows.Count;
                            // Rows are walked in table order. The last row in that order carries
                            // the interference flag, not the row with the highest number.
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                // Column 0 holds a 1-based interrogation number, and ITable is
                                // 0-based. Example: "3" gives queue index 2. A value that does not
                                // parse also gives 0, the same as "1", so that row would overwrite
                                // the first queue entry.
                                short theint = (Int16.TryParse(dr[0].ToString(), out convint) == true) ? (short)(convint - 1) : (short)0;
                                dr.BeginEdit();
                                // ADR rows use a third column layout, shifted two places below the
                                // DLS rows: SLS at 19, diversity and power at 22 and 21, levels 24
                                // to 27, widths 28 to 31.
                                dr[19] = true;
                                dr[22] = 0d;
                                dr[21] = 0d;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[28] = dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = dataSetSDX.Tables[1].Rows[0][38];
                                dr.EndEdit();
                                topinterrcount++;
                                // The counter was advanced before this check, so the comparison
                                // already counts the current row.
                                if (ITable.Count > 0)
                                {
                                    // Two rows that parse to the same number both update the same
                                    // queue index. The row walked later is sent last.
                                    UpdateITable(theint, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleITableSchema(dr));
                                }
                            }
                            chkInterference.Checked = false;
                            break;
                    }
                    // Ends case 1 after whichever test mode ran.
                    break;
                #endregion
                // All-call clears SLS, zeroes diversity and power, and writes enum value 1 into
                // the levels. It leaves the widths as they are in every layout, passes the
                // interference flag inverted and clears the box.
                case 2:
                    #region Mode S All-Call
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0: //SLS

                        case 4: //AB
                            // The precanned check is the same as in roll call. Only the values
                            // written differ.
                            switch (cboInterrType.SelectedIndex)
                            {
                                case 11: //Precanned
                                    // Six cells change in each row. The width columns 19 to 22
                                    // keep their current values.
                                    foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                    {
                                        // As in roll call, every row of table 18 is edited, with
                                        // no TopBot filter.
                                        dr.BeginEdit();
                                        // All-call clears SLS and sets pulse levels to enum value
                                        // 1 instead of 0. The widths are not copied from table 1
                                        // here, so in this sub-mode the existing widths stay as
                                        // they are.
                                        dr[10] = false;
                                        dr[13] = 0d;
                                        dr[12] = 0d;
                                        // Value 1 is written here, where the other four sub-modes
                                        // write value 0. The name is looked up the same way.
                                        dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr.EndEdit();
                                    }
                                    if (ITable.Count > 0)
                                    {
                                        // The keys and flags match the roll-call pair. Only the
                                        // row values written above differ.
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleInterrSchema(0, 0));
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema(0, 1));
                                    }
                                    break;

                                // Any type other than precanned edits row 0 of table 0.
                                default:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // In this sub-mode, the width columns 30 to 33 of table 0 are
                                    // not written.
                                    dataSetSDX.Tables[0].Rows[0][10] = false;
                                    dataSetSDX.Tables[0].Rows[0][13] = 0d;
                                    dataSetSDX.Tables[0].Rows[0][12] = 0d;
                                    dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                    dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                    dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                    dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    if (ITable.Count > 0)
                                    {
                                        // With no precanned sequence there is a single queue
                                        // entry, always at index 0.
                                        UpdateITable(0, eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema());
                                    }
                                    break;
                            }
                            // The box is cleared as in roll call, after the queue update has read
                            // it.
                            chkInterference.Checked = false;
                            break;

                        case 3: //INTF
                            break;

                        case 1: //DLS
                            // From here on, DLS walks every row of table 13, both top and bottom.
                            // totaltopinterr matches that, so the last-row gate works.
                            totaltopinterr = dataSetSDX.Tables[13].Rows.Count;
                            // The rows are enumerated straight from Rows here, not from a snapshot
                            // array as in roll call.
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                // Example: a column 12 value of "2" makes thiscount 2. The entries
                                // for this row are then the ones with RowIndex 2.
                                short thiscount = (Int16.TryParse(dr[12].ToString(), out convint) == true) ? convint : (short)0;

                                byte interrtype = mytools.GetXPDRInterrogationType(dr[0].ToString());
                                switch (interrtype)
                                {
                                    case 11: //Precanned
                                        // Example: thiscount 2 builds the filter "TopBot = 2" and
                                        // gets those pulses sorted by RowIndex, lowest first.
                                        mydr = dataSetSDX.Tables[18].Select("TopBot = " + thiscount.ToString(), "RowIndex ASC");
                                        foreach (DataRow dpc in mydr)
                                        {
                                            dpc.BeginEdit();
                                            // Precanned pulses lose SLS and get level value 1.
                                            // Their widths stay as they are.
                                            dpc[10] = false;
                                            dpc[13] = 0d;
                                            dpc[12] = 0d;
                                            dpc[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                            dpc[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                            dpc[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                            dpc[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                            dpc.EndEdit();
                                        }
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleDoubleInterrSchema(dr, 0));
                                            // Both conditions must hold: the pair's Mode 1 entry,
                                            // and the last row of table 13. Only then does
                                            // interference get queued. Every other entry is sent
                                            // with false.
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr, 1));
                                        }
                                        break;

                                    // A type other than 11 edits the DLS row in place.
                                    default:
                                        dr.BeginEdit();
                                        // Plain DLS rows get the all-call values in their own
                                        // columns: column 21 false, 24 and 23 zero, levels 26 to
                                        // 29 set to value 1.
                                        dr[21] = false;
                                        dr[24] = 0d;
                                        dr[23] = 0d;
                                        dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                        dr.EndEdit();
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            // Example: two plain rows with column 12 values 0 and
                                            // 1 update queue indexes 0 and 1. Only index 1 can get
                                            // true, and only while the box is unchecked.
                                            UpdateITable(thiscount, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr));
                                        }
                                        break;
                                }
                            }
                            chkInterference.Checked = false;
                            break;

                        // ADR all-call: each row of table 17 maps to one queue entry.
                        case 2: //ADR
                            // The total comes from table 17, the same table the loop below walks.
                            totaltopinterr = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                // Example: "1" maps to 0 and "5" to 4. A value of 0 maps to -1,
                                // which is passed to UpdateITable as it is.
                                short theint = (Int16.TryParse(dr[0].ToString(), out convint) == true) ? (short)(convint - 1) : (short)0;
                                dr.BeginEdit();
                                // ADR rows lose SLS in column 19 and take level value 1. Widths 28
                                // to 31 are left as they are.
                                dr[19] = false;
                                dr[22] = 0d;
                                dr[21] = 0d;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 1);
                                dr.EndEdit();
                                topinterrcount++;
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(theint, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleITableSchema(dr));
                                }
                            }
                            chkInterference.Checked = false;
                            break;
                    }
                    break;
                #endregion
                // SUBMODE writes the same cell values as the combined mode: SLS false, zeros,
                // level value 0 and widths restored. It passes the interference flag exactly as
                // the box shows, and sets the box to true at the end.
                case 3:
                    #region SUBMODE
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0: //SLS

                        case 4: //AB
                            switch (cboInterrType.SelectedIndex)
                            {
                                // Precanned: every row of table 18 gets the SUBMODE values.
                                case 11: //Precanned
                                    foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                    {
                                        dr.BeginEdit();
                                        // SLS is set to false, unlike roll call. Levels and widths
                                        // match roll call.
                                        dr[10] = false;
                                        dr[13] = 0d;
                                        dr[12] = 0d;
                                        dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        // Widths are copied from table 1 here, which all-call does
                                        // not do.
                                        dr[19] = dataSetSDX.Tables[1].Rows[0][35];
                                        dr[20] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[21] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[22] = dataSetSDX.Tables[1].Rows[0][38];
                                        dr.EndEdit();
                                    }
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleInterrSchema(0, 0));
                                        // SUBMODE passes the box's current state, not its inverse,
                                        // and sets it to true afterwards. This is the only
                                        // sub-mode that leaves interference checked.
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, chkInterference.Checked, GetSingleInterrSchema(0, 1));
                                    }
                                    break;

                                // Table 0 gets the same SLS, zero, level and width values as the
                                // precanned rows above, in the table 0 columns.
                                default:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][10] = false;
                                    dataSetSDX.Tables[0].Rows[0][13] = 0d;
                                    dataSetSDX.Tables[0].Rows[0][12] = 0d;
                                    dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                    dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                    dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                    dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    if (ITable.Count > 0)
                                    {
                                        // Example: with the box checked, this passes true. With it
                                        // unchecked, it passes false, and the write after the
                                        // inner switch then checks the box.
                                        UpdateITable(0, eXPDRSDXEditableFields.ALL, chkInterference.Checked, GetSingleInterrSchema());
                                    }
                                    break;
                            }
                            // Set after the queue updates above. Any handler this raises sees
                            // entries that have already been reset.
                            chkInterference.Checked = true;
                            break;

                        case 3: //INTF
                            break;

                        // DLS in SUBMODE uses the same walk and column layouts as roll call, with
                        // SLS false and the flag not inverted.
                        case 1: //DLS
                            // The count for the last-row gate works as in the other sub-modes.
                            // Only the flag's polarity changes in this sub-mode.
                            totaltopinterr = dataSetSDX.Tables[13].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                short thiscount = (Int16.TryParse(dr[12].ToString(), out convint) == true) ? convint : (short)0;

                                byte interrtype = mytools.GetXPDRInterrogationType(dr[0].ToString());
                                switch (interrtype)
                                {
                                    // The precanned pulses of this row get SLS false, zeros, level
                                    // value 0 and restored widths.
                                    case 11: //Precanned
                                        mydr = dataSetSDX.Tables[18].Select("TopBot = " + thiscount.ToString(), "RowIndex ASC");
                                        foreach (DataRow dpc in mydr)
                                        {
                                            dpc.BeginEdit();
                                            dpc[10] = false;
                                            dpc[13] = 0d;
                                            dpc[12] = 0d;
                                            dpc[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[19] = dataSetSDX.Tables[1].Rows[0][35];
                                            dpc[20] = dataSetSDX.Tables[1].Rows[0][36];
                                            dpc[21] = dataSetSDX.Tables[1].Rows[0][37];
                                            dpc[22] = dataSetSDX.Tables[1].Rows[0][38];
                                            dpc.EndEdit();
                                        }
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleDoubleInterrSchema(dr, 0));
                                            // Same last-row gate as the other sub-modes, but the
                                            // flag is taken as it is, not inverted.
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr, 1));
                                        }
                                        break;

                                    // A type other than 11 edits the DLS row itself.
                                    default:
                                        dr.BeginEdit();
                                        // Plain DLS rows clear SLS in column 21, zero 24 and 23,
                                        // write level value 0 and restore the widths from table 1.
                                        dr[21] = false;
                                        dr[24] = 0d;
                                        dr[23] = 0d;
                                        dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[30] = dataSetSDX.Tables[1].Rows[0][35];
                                        dr[31] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[32] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[33] = dataSetSDX.Tables[1].Rows[0][38];
                                        dr.EndEdit();
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            // Example: with three rows and the box checked, only
                                            // the third row's entry gets true. With the box
                                            // unchecked, all three get false.
                                            UpdateITable(thiscount, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr));
                                        }
                                        break;
                                }
                            }
                            // The box is set after the loop. A later call in another sub-mode
                            // reads the box before clearing it, so that call will see it checked
                            // and pass false.
                            chkInterference.Checked = true;
                            break;

                        // ADR in SUBMODE: one queue entry per row of table 17.
                        case 2: //ADR
                            totaltopinterr = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                short theint = (Int16.TryParse(dr[0].ToString(), out convint) == true) ? (short)(convint - 1) : (short)0;
                                dr.BeginEdit();
                                // ADR rows in SUBMODE get SLS false, zeros, level value 0 and
                                // restored widths, as in the combined mode.
                                dr[19] = false;
                                dr[22] = 0d;
                                dr[21] = 0d;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[28] = dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = dataSetSDX.Tables[1].Rows[0][38];
                                dr.EndEdit();
                                topinterrcount++;
                                if (ITable.Count > 0)
                                {
                                    // Example: with two rows and the box checked, the first entry
                                    // gets false and the second gets true.
                                    UpdateITable(theint, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? chkInterference.Checked : false, GetSingleITableSchema(dr));
                                }
                            }
                            chkInterference.Checked = true;
                            break;
                    }
                    break;
                #endregion
                // Mode A clears SLS, writes level value 0 and restores the widths in every layout.
                // The interference flag is inverted and the box cleared, as in roll call.
                case 4:
                    #region MODE A
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0: //SLS

                        case 4: //AB
                            switch (cboInterrType.SelectedIndex)
                            {
                                case 11: //Precanned
                                    // Mode A does not zero diversity and power. Diversity comes
                                    // from _diversity. Power is derived from the power control.
                                    foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                    {
                                        dr.BeginEdit();
                                        dr[10] = false;
                                        dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[19] = dataSetSDX.Tables[1].Rows[0][35];
                                        dr[20] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[21] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[22] = dataSetSDX.Tables[1].Rows[0][38];
                                        // Diversity and power are written after the widths, in the
                                        // same edit, so the row is only committed once at EndEdit.
                                        dr[13] = _diversity;
                                        // The stored power is the distance between
                                        // genpowerbottomcoerce and the panel's power value.
                                        // Example: with a bottom value of 10 and numPower at 4,
                                        // the stored value is 6. The result is a decimal, written
                                        // into the cell as it is.
                                        dr[12] = genpowerbottomcoerce - numPower.Value;
                                        dr.EndEdit();
                                    }
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleInterrSchema(0, 0));
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema(0, 1));
                                    }
                                    break;

                                // Any type other than precanned edits row 0 of table 0.
                                default:
                                    // Table 0 gets the Mode A values. Its diversity and power go
                                    // to columns 13 and 12, the same positions as in table 18.
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    dataSetSDX.Tables[0].Rows[0][10] = false;
                                    dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                    dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                    dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                    dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                    dataSetSDX.Tables[0].Rows[0][13] = _diversity;
                                    // Example: a bottom value of 20 and a panel value of 7.5 give
                                    // 12.5. A panel value above the bottom gives a negative
                                    // result, which is stored with no clamping.
                                    dataSetSDX.Tables[0].Rows[0][12] = genpowerbottomcoerce - numPower.Value;
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(0, eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema());
                                    }
                                    break;
                            }
                            chkInterference.Checked = false;
                            break;

                        case 3: //INTF
                            break;

                        // DLS in Mode A uses the same walk and last-row gate as roll call.
                        // Diversity and power are set for each row from the same sources as the
                        // single interrogation.
                        case 1: //DLS
                            totaltopinterr = dataSetSDX.Tables[13].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                short thiscount = (Int16.TryParse(dr[12].ToString(), out convint) == true) ? convint : (short)0;

                                byte interrtype = mytools.GetXPDRInterrogationType(dr[0].ToString());
                                switch (interrtype)
                                {
                                    case 11: //Precanned
                                        mydr = dataSetSDX.Tables[18].Select("TopBot = " + thiscount.ToString(), "RowIndex ASC");
                                        // Every precanned pulse under this row takes the same
                                        // diversity and power, read again from the field and the
                                        // control on each pass.
                                        foreach (DataRow dpc in mydr)
                                        {
                                            dpc.BeginEdit();
                                            dpc[10] = false;
                                            dpc[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[19] = dataSetSDX.Tables[1].Rows[0][35];
                                            dpc[20] = dataSetSDX.Tables[1].Rows[0][36];
                                            dpc[21] = dataSetSDX.Tables[1].Rows[0][37];
                                            dpc[22] = dataSetSDX.Tables[1].Rows[0][38];
                                            dpc[13] = _diversity;
                                            dpc[12] = genpowerbottomcoerce - numPower.Value;
                                            dpc.EndEdit();
                                        }
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleDoubleInterrSchema(dr, 0));
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr, 1));
                                        }
                                        break;

                                    default:
                                        dr.BeginEdit();
                                        // Plain DLS rows clear SLS in column 21 and reset levels
                                        // and widths. Diversity and power are set just below
                                        // instead of being zeroed.
                                        dr[21] = false;
                                        dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[30] = dataSetSDX.Tables[1].Rows[0][35];
                                        dr[31] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[32] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[33] = dataSetSDX.Tables[1].Rows[0][38];
                                        // In a plain DLS row, diversity and power go in columns 24
                                        // and 23. Precanned rows use 13 and 12, and ADR rows use
                                        // 22 and 21.
                                        dr[24] = _diversity;
                                        dr[23] = genpowerbottomcoerce - numPower.Value;
                                        dr.EndEdit();

                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            UpdateITable(thiscount, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr));
                                        }
                                        break;
                                }
                            }
                            chkInterference.Checked = false;
                            break;

                        // ADR in Mode A: every row of table 17 gets the current diversity and
                        // power.
                        case 2: //ADR
                            totaltopinterr = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                short theint = (Int16.TryParse(dr[0].ToString(), out convint) == true) ? (short)(convint - 1) : (short)0;
                                dr.BeginEdit();
                                // Column 19 is cleared. Levels 24 to 27 and widths 28 to 31 are
                                // reset as in roll call.
                                dr[19] = false;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[28] = dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = dataSetSDX.Tables[1].Rows[0][38];
                                dr[22] = _diversity;
                                // Neither input depends on the row, so every ADR row gets the same
                                // power value in one call.
                                dr[21] = genpowerbottomcoerce - numPower.Value;
                                dr.EndEdit();
                                topinterrcount++;
                                if (ITable.Count > 0)
                                {
                                    UpdateITable(theint, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleITableSchema(dr));
                                }
                            }
                            chkInterference.Checked = false;
                            break;
                    }
                    break;
                #endregion
                // The combined all-call and roll-call sub-mode resets everything the same way roll
                // call does, except SLS, which is cleared.
                case 0:
                    #region MODE S ALL CALLS AND ROLL CALLS
                    switch (cboTestMode.SelectedIndex)
                    {
                        case 0: //SLS

                        case 4: //AB
                            switch (cboInterrType.SelectedIndex)
                            {
                                // Precanned rows get column 10 set to false. Diversity, power,
                                // levels and widths are reset as in roll call.
                                case 11: //Precanned
                                    foreach (DataRow dr in dataSetSDX.Tables[18].Rows)
                                    {
                                        dr.BeginEdit();
                                        dr[10] = false;
                                        dr[13] = 0d;
                                        dr[12] = 0d;
                                        dr[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[19] = dataSetSDX.Tables[1].Rows[0][35];
                                        dr[20] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[21] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[22] = dataSetSDX.Tables[1].Rows[0][38];
                                        dr.EndEdit();
                                    }
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleInterrSchema(0, 0));
                                        UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == 0 && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema(0, 1));
                                    }
                                    break;

                                // Any type other than precanned edits row 0 of table 0.
                                default:
                                    dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                    // SLS is set to false here, and the width columns are restored
                                    // from table 1, which all-call does not do.
                                    dataSetSDX.Tables[0].Rows[0][10] = false;
                                    dataSetSDX.Tables[0].Rows[0][13] = 0d;
                                    dataSetSDX.Tables[0].Rows[0][12] = 0d;
                                    dataSetSDX.Tables[0].Rows[0][26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                    dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                    dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                    dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                    dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                    dataSetSDX.Tables[0].Rows[0].EndEdit();
                                    if (ITable.Count > 0)
                                    {
                                        // Example: with the box unchecked, this passes true, and
                                        // the write after the inner switch leaves the box
                                        // unchecked.
                                        UpdateITable(0, eXPDRSDXEditableFields.ALL, !chkInterference.Checked, GetSingleInterrSchema());
                                    }
                                    break;
                            }
                            chkInterference.Checked = false;
                            break;

                        case 3: //INTF
                            break;

                        // DLS in the combined mode walks table 13 with the last-row gate and the
                        // inverted flag.
                        case 1: //DLS
                            // The row count for the gate is taken from the table the loop walks.
                            totaltopinterr = dataSetSDX.Tables[13].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
                            {
                                short thiscount = (Int16.TryParse(dr[12].ToString(), out convint) == true) ? convint : (short)0;

                                byte interrtype = mytools.GetXPDRInterrogationType(dr[0].ToString());
                                switch (interrtype)
                                {
                                    // Precanned pulses get SLS false and otherwise the roll-call
                                    // values.
                                    case 11: //Precanned
                                        mydr = dataSetSDX.Tables[18].Select("TopBot = " + thiscount.ToString(), "RowIndex ASC");
                                        foreach (DataRow dpc in mydr)
                                        {
                                            dpc.BeginEdit();
                                            dpc[10] = false;
                                            dpc[13] = 0d;
                                            dpc[12] = 0d;
                                            dpc[15] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[16] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[17] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[18] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                            dpc[19] = dataSetSDX.Tables[1].Rows[0][35];
                                            dpc[20] = dataSetSDX.Tables[1].Rows[0][36];
                                            dpc[21] = dataSetSDX.Tables[1].Rows[0][37];
                                            dpc[22] = dataSetSDX.Tables[1].Rows[0][38];
                                            dpc.EndEdit();
                                        }
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 0; }), eXPDRSDXEditableFields.ALL, false, GetSingleDoubleInterrSchema(dr, 0));
                                            UpdateITable(ITable.FindIndex((ISchema it) => { return it.RowIndex == thiscount && it.Mode == 1; }), eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr, 1));
                                        }
                                        break;

                                    default:
                                        dr.BeginEdit();
                                        // Plain DLS rows clear SLS in column 21 and zero columns
                                        // 24 and 23, as all-call does.
                                        dr[21] = false;
                                        dr[24] = 0d;
                                        dr[23] = 0d;
                                        dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[28] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[29] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                        dr[30] = dataSetSDX.Tables[1].Rows[0][35];
                                        dr[31] = dataSetSDX.Tables[1].Rows[0][36];
                                        dr[32] = dataSetSDX.Tables[1].Rows[0][37];
                                        dr[33] = dataSetSDX.Tables[1].Rows[0][38];
                                        dr.EndEdit();
                                        topinterrcount++;
                                        if (ITable.Count > 0)
                                        {
                                            // Example: with two plain rows and the box checked,
                                            // both entries get false.
                                            UpdateITable(thiscount, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleDoubleInterrSchema(dr));
                                        }
                                        break;
                                }
                            }
                            // The box is cleared after the loop, so a SUBMODE call that comes next
                            // reads false and passes false before it checks the box.
                            chkInterference.Checked = false;
                            break;

                        // ADR in the combined mode: one queue entry per row of table 17.
                        case 2: //ADR
                            totaltopinterr = dataSetSDX.Tables[17].Rows.Count;
                            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
                            {
                                short theint = (Int16.TryParse(dr[0].ToString(), out convint) == true) ? (short)(convint - 1) : (short)0;
                                dr.BeginEdit();
                                // ADR rows clear SLS in column 19. Zeros go to 22 and 21, as in
                                // roll call.
                                dr[19] = false;
                                dr[22] = 0d;
                                dr[21] = 0d;
                                dr[24] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[25] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[26] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[27] = Enum.GetName(typeof(eXPDRSDXPulseLevel), 0);
                                dr[28] = dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = dataSetSDX.Tables[1].Rows[0][38];
                                dr.EndEdit();
                                topinterrcount++;
                                if (ITable.Count > 0)
                                {
                                    // Example: rows numbered 2 and 4 update queue indexes 1 and 3.
                                    // This call sends nothing for entries that no row maps to.
                                    UpdateITable(theint, eXPDRSDXEditableFields.ALL, (topinterrcount == totaltopinterr) ? !chkInterference.Checked : false, GetSingleITableSchema(dr));
                                }
                            }
                            chkInterference.Checked = false;
                            break;
                    }
                    #endregion
                    // This break sits after the #endregion marker, not before it as in the other
                    // cases. It still ends case 0.
                    break;
            }
        }
    }
}
