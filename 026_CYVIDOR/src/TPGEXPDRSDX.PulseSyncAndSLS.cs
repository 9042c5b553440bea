/*
 * Reads and writes per-interrogation pulse settings (sync, SLS, pulse width, suppression) and the
 * sync slot. Each access is routed by cboTestMode.SelectedIndex and then by interrogation type: ON
 * (0) and Special (4) use row 0 of table 0, Interlaced (1) uses table 13 rows keyed by topbot,
 * Canaries (2) uses table 17 rows keyed by Number, and type 11 units live in table 18. Most
 * setters change a DataRow column between BeginEdit and EndEdit. Depending on the branch, they
 * then refresh the matching grid and, when ITable has entries, rebuild the affected ITable entry
 * through UpdateITable with a freshly built schema. Getters take the list of test modes the caller
 * accepts and report through the out flag whether the current mode and type carry the value at
 * all. The shared syncSlot field is written by SetSyncTo, RestoreSyncTo and SetEntrySync, and read
 * by GetEntrySync and SetSyncTo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalsaVex;
using TPGEUtilities;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// Every UpdateITable call in this file passes this edit field, built by casting 8 to
        /// eXPDRSDXEditableFields.
        /// </summary>
        private const eXPDRSDXEditableFields ITableEditField = (eXPDRSDXEditableFields)8;

        /// <summary>
        /// Stores the pulse sync flag only for Mode S types 7–10; any other type, Canaries and Test
        /// leave everything unchanged. Column 39 of the single row and column 5 of an interlaced
        /// row are the same cells GetPulseSync reads back.
        /// </summary>
        public void SetPulseSync(int rowindex, bool value)
        {
            // reference ends up holding the interlaced row's column 12 value, which is used to
            // find its ITable entry.
            short reference = 0;
            short rowsRtn = 0;

            switch (cboTestMode.SelectedIndex)
            {
                case 0:     // ON
                case 4:     // SPECIAL
                    switch (cboInterrType.SelectedIndex)
                    {
                        case 7: // MODE S 4.75 useconds
                        case 8: // MODE S INDEPENDENT
                        case 9: // MODE S ALL CALL
                        case 10:    // MODE S DOWNLINK
                            // In ON and Special there is a single interrogation held in row 0 of
                            // table 0, and the ITable entry rebuilt from it is the one at index 0.
                            DataRow dr = dataSetSDX.Tables[0].Rows[0];
                            dr.BeginEdit();
                            dr[39] = value;
                            dr.EndEdit();
                            // ITable is only touched when it already has entries; with an empty
                            // ITable only the data row keeps the change.
                            if (ITable.Count > 0)
                                UpdateITable(0, ITableEditField,
                                    true,
                                    GetSingleInterrSchema());
                            break;
                    }
                    break;
                case 1:     // INTERLACED
                    {
                        // rowindex is matched against the topbot column, so it selects a row by
                        // that key, not by position; if no row matches, nothing is changed.
                        DataRow[] rows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                        if (rows.Length > 0)
                        {
                            // A column 12 value that doesn't parse as short falls back to 0.
                            // Example: "3" gives reference 3, so the ITable entry with RowIndex 3
                            // and this row's mode is updated.
                            reference = short.TryParse(rows[0][12].ToString(), out rowsRtn) ? rowsRtn : (short)0;
                            // The type here comes from the row's own name text in column 0, so the
                            // branch depends on the row content, not on cboInterrType.
                            byte mode = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
                            switch (mode)
                            {
                                case 7: // MODE S 4.75 useconds
                                case 8: // MODE S INDEPENDENT
                                case 9: // MODE S ALL CALL
                                case 10:    // MODE S DOWNLINK
                                    rows[0].BeginEdit();
                                    rows[0][5] = value;
                                    rows[0].EndEdit();
                                    // The grid is refreshed after EndEdit commits the row change,
                                    // so it shows the new value before ITable is rebuilt.
                                    PopulateDBLInterrGrid();
                                    if (ITable.Count > 0)
                                        UpdateITable(ITable.FindIndex(it =>
                                                it.RowIndex == reference &&
                                                it.Mode == mode),
                                            ITableEditField,
                                            true,
                                            GetSingleDoubleInterrSchema(rows[0]));
                                    break;
                            }
                        }
                    }
                    break;
                // Canaries
                case 2:
                    break;
            }
        }

        /// <summary>
        /// Collects one short column, as ints, from rows named InterrogationTypeName[4] or [5]
        /// whose status column is "OFF", or "VAR" with column 33 (or 31) at -3 or below. Interlaced
        /// reads table 13 and mode 2 reads table 17; every other mode returns an empty list.
        /// Example: a "VAR" row at -5 is included, one at -2 is not.
        /// </summary>
        public List<int> GetNumATCRBSAllCall()
        {
            List<string> linterr = new List<string>();
            List<int> lsync = new List<int>();
            switch (cboTestMode.SelectedIndex)
            {
                case 1: // Interlaced - ATCRBS Long
                    linterr.AddRange(new string[] {
                        mytools.InterrogationTypeName[4],
                        mytools.InterrogationTypeName[5]});
                    // The && short-circuit means column 33 is only read as a double when column 29
                    // is "VAR"; Field<double> throws on a null cell there. Field<string> returns
                    // null for a null cell, which matches neither linterr nor "OFF".
                    lsync.AddRange((from r in dataSetSDX.Tables[13].AsEnumerable().Select((row, index) => new { row, index })
                                    where linterr.Contains(r.row.Field<string>(0)) &&
                                    (r.row.Field<string>(29) == "OFF" ||
                                    (r.row.Field<string>(29) == "VAR" && r.row.Field<double>(33) <= -3))
                                    select (int)r.row.Field<short>(3)).ToList());
                    break;
                case 2: // Double Interrogation - ATCRBS Long
                    linterr.AddRange(new string[] {
                        mytools.InterrogationTypeName[4],
                        mytools.InterrogationTypeName[5]});
                    // Same filter on table 17 with other column positions: name in 1, status in
                    // 27, value in 31, and the returned number from column 9.
                    lsync.AddRange((from r in dataSetSDX.Tables[17].AsEnumerable().Select((row, index) => new { row, index })
                                    where linterr.Contains(r.row.Field<string>(1)) &&
                                    (r.row.Field<string>(27) == "OFF" ||
                                    (r.row.Field<string>(27) == "VAR" && r.row.Field<double>(31) <= -3))
                                    select (int)r.row.Field<short>(9)).ToList());
                    break;
            }
            // The list follows the table's row order and may hold repeated numbers if several rows
            // carry the same value.
            return lsync;
        }

        /// <summary>
        /// Moves the sync mark to the first row whose name belongs to the group chosen by
        /// interrogationtype: 0 picks names 4–6, 1 picks names 0–3, and any other value gives an
        /// empty group. Returns true only when such a row exists and its position differs from
        /// syncSlot. ON and Special just reset syncSlot to 0 and return false; Test and other
        /// indexes change nothing.
        /// </summary>
        public bool SetSyncTo(byte interrogationtype)
        {
            bool rtn = false;
            int? trigger = null;
            bool value = false;
            List<string> linterr = new List<string>();

            switch (interrogationtype)
            {
                case 0: // MODE A
                    linterr.AddRange(new string[] {
                        mytools.InterrogationTypeName[4],
                        mytools.InterrogationTypeName[5],
                        mytools.InterrogationTypeName[6]});
                    break;
                case 1: // MODE C
                    linterr.AddRange(new string[] {
                        mytools.InterrogationTypeName[0],
                        mytools.InterrogationTypeName[1],
                        mytools.InterrogationTypeName[2],
                        mytools.InterrogationTypeName[3]});
                    break;
            }

            switch (cboTestMode.SelectedIndex)
            {
                case 0: // ON
                case 4: // Special
                    syncSlot = 0;
                    break;
                case 1: // Interlaced
                    // The index is selected as a nullable int, so FirstOrDefault gives null when
                    // nothing matches and no row becomes the trigger.
                    trigger = (from r in dataSetSDX.Tables[13].AsEnumerable().Select((row, index) => new { row, index })
                               where linterr.Contains(r.row.Field<string>(0))
                               select (int?)r.index).FirstOrDefault();
                    // The cast to short is only reached after the null check; comparing with
                    // syncSlot skips the rewrite when the mark is already there.
                    if (trigger != null)
                        if ((short)trigger != syncSlot)
                        {
                            rtn = true;
                            // Every row is rewritten so that only rows whose column 12 equals
                            // trigger get column 40 true and all others false. trigger is a
                            // position in the table, compared with the value stored in column 12.
                            // Convert.ToInt32 throws if column 12 text isn't an integer.
                            DataRow[] rows = dataSetSDX.Tables[13].Select();
                            foreach (DataRow r in rows)
                            {
                                r.BeginEdit();
                                value = Convert.ToInt32(r[12].ToString()) == trigger;
                                r[40] = value;
                                r.EndEdit();
                                // syncSlot only moves when some row's column 12 matches; if none
                                // does, rtn is still true while syncSlot keeps its old value.
                                if (value) syncSlot = (short)trigger;
                            }
                            PopulateDBLInterrGrid();
                        }
                    break;
                // Canaries
                case 2:
                    // Type 0 searches column 1 for XPDR1030BMessageModes[0] or a group name; any
                    // other type searches column 2 for a group name only.
                    if (interrogationtype != 0)
                        trigger = (from r in dataSetSDX.Tables[17].AsEnumerable().Select((row, index) => new { row, index })
                                   where linterr.Contains(r.row.Field<string>(2))
                                   select (int?)r.index).FirstOrDefault();
                    else
                        trigger = (from r in dataSetSDX.Tables[17].AsEnumerable().Select((row, index) => new { row, index })
                                   where r.row.Field<string>(1) == mytools.XPDR1030BMessageModes[interrogationtype] ||
                                   linterr.Contains(r.row.Field<string>(1))
                                   select (int?)r.index).FirstOrDefault();
                    if (trigger != null)
                        if ((short)trigger != syncSlot)
                        {
                            rtn = true;
                            DataRow[] rows = dataSetSDX.Tables[17].Select();
                            foreach (DataRow r in rows)
                            {
                                r.BeginEdit();
                                // Column 0 numbers rows from 1 (SetEntrySync fills it with
                                // position + 1), while trigger is a zero-based position, hence
                                // trigger + 1. Example: a first match at position 3 marks the row
                                // numbered 4 and sets syncSlot to 3.
                                value = Convert.ToInt32(r[0].ToString()) == trigger + 1;
                                r[7] = value;
                                r.EndEdit();
                                if (value) syncSlot = (short)trigger;
                            }
                            PopulateInterrTableGrid();
                        }
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Reapplies the mark to restoresyncSlot with the same column rules as SetSyncTo: column 12
        /// against the slot in Interlaced, column 0 against slot + 1 in Canaries. This method reads
        /// restoresyncSlot and never changes it. ON and Special reset syncSlot to 0.
        /// </summary>
        public void RestoreSyncTo()
        {
            bool value = false;
            switch (cboTestMode.SelectedIndex)
            {
                case 0: // ON
                case 4: // Special
                    syncSlot = 0;
                    break;
                case 1: // Interlaced
                    DataRow[] rows = dataSetSDX.Tables[13].Select();
                    foreach (DataRow r in rows)
                    {
                        r.BeginEdit();
                        value = Convert.ToInt32(r[12].ToString()) == restoresyncSlot;
                        r[40] = value;
                        r.EndEdit();
                        // If no row matches, every flag is cleared and syncSlot keeps its previous
                        // value.
                        if (value) syncSlot = restoresyncSlot;
                    }
                    PopulateDBLInterrGrid();
                    break;
                // Canaries
                case 2:
                    // rows was declared in the Interlaced section; switch sections share one
                    // scope, so this section assigns it instead of declaring it again.
                    rows = dataSetSDX.Tables[17].Select();
                    foreach (DataRow r in rows)
                    {
                        r.BeginEdit();
                        // Example: restoresyncSlot 2 marks the row whose column 0 is 3 and sets
                        // syncSlot back to 2.
                        value = Convert.ToInt32(r[0].ToString()) == restoresyncSlot + 1;
                        r[7] = value;
                        r.EndEdit();
                        if (value) syncSlot = restoresyncSlot;
                    }
                    PopulateInterrTableGrid();
                    break;
            }
        }

        /// <summary>
        /// Puts the sync mark on an explicit entry. In Interlaced, rowindex is compared with column
        /// 12 and stored unchanged in syncSlot. In Canaries it is a one-based Number, stored as
        /// rowindex - 1. ON and Special only reset syncSlot to 0.
        /// </summary>
        public void SetEntrySync(int rowindex)
        {
            bool value = false;

            switch (cboTestMode.SelectedIndex)
            {
                case 0: // ON
                case 4: // Special
                    syncSlot = 0;
                    break;
                case 1: // Interlaced
                    DataRow[] rows;
                    rows = dataSetSDX.Tables[13].Select();
                    foreach (DataRow r in rows)
                    {
                        r.BeginEdit();
                        value = Convert.ToInt32(r[12].ToString()) == rowindex;
                        r[40] = value;
                        r.EndEdit();
                        // If no row's column 12 equals rowindex, all rows lose the flag and
                        // syncSlot is left as it was.
                        if (value) syncSlot = (short)rowindex;
                    }
                    PopulateDBLInterrGrid();
                    break;
                // Canaries
                case 2:
                    int nrows = dataSetSDX.Tables[17].Rows.Count;
                    // When the requested entry lies beyond the table, blank rows numbered from
                    // nrows + 1 up to rowindex are appended with columns 6 and 7 false. Example: 3
                    // rows and rowindex 5 add rows 4 and 5; row 5 then gets the flag and syncSlot
                    // becomes 4.
                    if (rowindex > nrows)
                    {
                        for (int i = nrows; i < rowindex; i++)
                        {
                            DataRow r = dataSetSDX.Tables[17].NewRow();
                            r[0] = (short)(i + 1);
                            r[6] = false;
                            r[7] = false;
                            dataSetSDX.Tables[17].Rows.Add(r);
                        }
                    }
                    rows = dataSetSDX.Tables[17].Select();
                    foreach (DataRow r in rows)
                    {
                        r.BeginEdit();
                        // A rowindex of 0 or less matches no row, so every flag is cleared and
                        // syncSlot stays unchanged.
                        value = Convert.ToInt32(r[0].ToString()) == rowindex;
                        r[7] = value;
                        r.EndEdit();
                        if (value) syncSlot = (short)(rowindex - 1);
                    }
                    PopulateInterrTableGrid();
                    break;
            }
        }

        /// <summary>
        /// valid is true only when the current test mode is in testmode; otherwise the result is 0.
        /// ON and Special return syncSlot itself, while Interlaced and Canaries return syncSlot +
        /// 1. In Canaries this gives back the Number that SetEntrySync turned into rowindex - 1. A
        /// listed Test mode gives valid true and 0.
        /// </summary>
        public short GetEntrySync(List<byte> testmode, out bool valid)
        {
            short rtn = 0;

            // The assignment inside the condition sets the out flag first; the switch can only
            // narrow it further.
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
                switch (cboTestMode.SelectedIndex)
                {
                    case 0: // ON
                    case 4: // Special
                        rtn = syncSlot;
                        break;
                    case 1: // Interlaced
                        rtn = (short)(syncSlot + 1);
                        break;
                    // Canaries
                    case 2:
                        rtn = (short)(syncSlot + 1);
                        break;
                }
            return rtn;
        }

        /// <summary>
        /// Reads back the flag SetPulseSync writes. valid becomes false for non-Mode S types and in
        /// Canaries. In Interlaced, a topbot with no row keeps valid true and returns false.
        /// </summary>
        public bool GetPulseSync(List<byte> testmode, int rowindex, out bool valid)
        {
            bool rtn = false;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
                switch (cboTestMode.SelectedIndex)
                {
                    case 0: // ON
                    case 4: // Special
                        switch (cboInterrType.SelectedIndex)
                        {
                            case 7: // MODE S 4.75 useconds
                            case 8: // MODE S INDEPENDENT
                            case 9: // MODE S ALL CALL
                            case 10:    // MODE S DOWNLINK
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                // The (bool) unboxing throws if the cell holds DBNull rather than
                                // a bool.
                                rtn = (bool)dr[39];
                                break;
                            default:
                                valid = false;
                                break;
                        }
                        break;
                    case 1: // INTERLACED
                        {
                            // The row is chosen by topbot exactly as in SetPulseSync, so both
                            // methods address the same cell for a given rowindex.
                            DataRow[] rows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                            if (rows.Length > 0)
                            {
                                byte mode = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
                                switch (mode)
                                {
                                    case 7: // MODE S 4.75 useconds
                                    case 8: // MODE S INDEPENDENT
                                    case 9: // MODE S ALL CALL
                                    case 10:    // MODE S DOWNLINK
                                        rtn = (bool)rows[0][5];
                                        break;
                                    default:
                                        valid = false;
                                        break;
                                }
                            }
                        }
                        break;
                    // Canaries
                    case 2:
                        valid = false;
                        break;
                }
            return rtn;
        }
        /// <summary>
        /// Every mode except Test (3) drives the same checkbox. Setting Checked raises
        /// CheckedChanged only when the state actually changes.
        /// </summary>
        public void SetSuppression(bool value)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case 0: // ON
                    chkSuppressionOut.Checked = value;
                    break;
                case 1: // Interlaced
                    chkSuppressionOut.Checked = value;
                    break;
                case 2: // Canaries
                    chkSuppressionOut.Checked = value;
                    break;
                case 3: // Test
                    break;
                case 4: // Special
                    chkSuppressionOut.Checked = value;
                    break;
            }
        }

        /// <summary>
        /// In every mode but Test, the value goes to numSuppresionPerc when that control is
        /// visible, and otherwise straight into column 79 of the single row of table 0.
        /// </summary>
        public void SetSuppressionPerc(double value)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case 0: // ON
                    if (numSuppresionPerc.Visible)
                        numSuppresionPerc.Value = value;
                    else
                    {
                        DataRow dr = dataSetSDX.Tables[0].Rows[0];
                        dr.BeginEdit();
                        // The cast to short drops the fraction, so 12.7 is stored as 12; no ITable
                        // update or grid refresh follows this write.
                        dr[79] = (short)value;
                        dr.EndEdit();
                    }
                    break;
                case 1: // Interlaced
                    if (numSuppresionPerc.Visible)
                        numSuppresionPerc.Value = value;
                    else
                    {
                        DataRow dr = dataSetSDX.Tables[0].Rows[0];
                        dr.BeginEdit();
                        dr[79] = (short)value;
                        dr.EndEdit();
                    }
                    break;
                case 2: // Canaries
                    if (numSuppresionPerc.Visible)
                        numSuppresionPerc.Value = value;
                    else
                    {
                        DataRow dr = dataSetSDX.Tables[0].Rows[0];
                        dr.BeginEdit();
                        dr[79] = (short)value;
                        dr.EndEdit();
                    }
                    break;
                case 3: // Test
                    break;
                case 4: // Special
                    if (numSuppresionPerc.Visible)
                        numSuppresionPerc.Value = value;
                    else
                    {
                        DataRow dr = dataSetSDX.Tables[0].Rows[0];
                        dr.BeginEdit();
                        dr[79] = (short)value;
                        dr.EndEdit();
                    }
                    break;
            }
        }

        /// <summary>
        /// value sets SLS for the single interrogation, an interlaced row, a Canaries row or the
        /// Mode S/A unit; value1 is used only for the Mode S/C unit of type 11. Mode S types 7–10
        /// are left unchanged.
        /// </summary>
        public void SetPulseSLS(int rowindex, bool value, bool value1)
        {
            byte Runit = 0;
            short reference = 0;
            short rowsRtn = 0;

            switch (cboTestMode.SelectedIndex)
            {
                case 0:     // ON
                case 4:     // SPECIAL
                    switch (cboInterrType.SelectedIndex)
                    {
                        case 0: // MODE A
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            DataRow dr = dataSetSDX.Tables[0].Rows[0];
                            dr.BeginEdit();
                            dr[10] = value;
                            dr.EndEdit();
                            if (ITable.Count > 0)
                                UpdateITable(0, ITableEditField,
                                    true,
                                    GetSingleInterrSchema());
                            break;
                        case 7: // MODE S 4.75 useconds
                        case 8: // MODE S INDEPENDENT
                        case 9: // MODE S ALL CALL
                        case 10:    // MODE S DOWNLINK
                            break;
                        case 11:    // MODE S/A, MODE S/C
                            // Type 11 keeps one row per unit in table 18; rows with TopBot 0
                            // belong to the single interrogation.
                            DataRow[] rows = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                            foreach (DataRow r in rows)
                            {
                                r.BeginEdit();
                                // Column 0 picks the unit: 0 takes value and 1 takes value1. Text
                                // that doesn't parse counts as unit 0, and any other number leaves
                                // the row unchanged.
                                Runit = byte.TryParse(r[0].ToString(), out Runit) ? Runit : (byte)0;
                                switch (Runit)
                                {
                                    case 0:     // MODE S/A
                                        r[10] = value;
                                        break;
                                    case 1:     // MODE S/C
                                        r[10] = value1;
                                        break;
                                }
                                r.EndEdit();
                            }
                            if (ITable.Count > 0)
                            {
                                // Both unit entries for row 0 are rebuilt, Mode 0 before Mode 1,
                                // each from its own schema; only the second call passes true as
                                // the third argument.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == 0 &&
                                        it.Mode == 0),
                                    ITableEditField,
                                    false,
                                    GetSingleInterrSchema(0, 0));
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == 0 &&
                                        it.Mode == 1),
                                    ITableEditField,
                                    true,
                                    GetSingleInterrSchema(0, 1));
                            }
                            break;
                    }
                    break;
                case 1:     // INTERLACED
                    {
                        // As in SetPulseSync, rowindex selects by topbot, and a missing row makes
                        // the call do nothing.
                        DataRow[] rows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                        if (rows.Length > 0)
                        {
                            reference = short.TryParse(rows[0][12].ToString(), out rowsRtn) ? rowsRtn : (short)0;
                            byte mode = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
                            switch (mode)
                            {
                                case 0: // MODE A
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                    // This branch commits the row and rebuilds ITable without
                                    // calling PopulateDBLInterrGrid.
                                    rows[0].BeginEdit();
                                    rows[0][21] = value;
                                    rows[0].EndEdit();
                                    if (ITable.Count > 0)
                                        UpdateITable(ITable.FindIndex(it =>
                                                it.RowIndex == reference &&
                                                it.Mode == mode),
                                            ITableEditField,
                                            true,
                                            GetSingleDoubleInterrSchema(rows[0]));
                                    break;
                                case 7: // MODE S 4.75 useconds
                                case 8: // MODE S INDEPENDENT
                                case 9: // MODE S ALL CALL
                                case 10:    // MODE S DOWNLINK
                                    break;
                                case 11:    // MODE S/A, MODE S/C
                                    // Here the table 18 unit rows are chosen by the interlaced
                                    // row's column 12 reference, not by rowindex itself.
                                    DataRow[] modeRows = dataSetSDX.Tables[18].Select("TopBot = " + reference);
                                    foreach (DataRow r in modeRows)
                                    {
                                        r.BeginEdit();
                                        Runit = byte.TryParse(r[0].ToString(), out Runit) ? Runit : (byte)0;
                                        switch (Runit)
                                        {
                                            case 0:     // MODE S/A
                                                r[10] = value;
                                                break;
                                            case 1:     // MODE S/C
                                                r[10] = value1;
                                                break;
                                        }
                                        r.EndEdit();
                                    }
                                    if (ITable.Count > 0)
                                    {
                                        // Each unit's ITable entry is matched by reference and
                                        // unit mode, and its schema is built from the interlaced
                                        // row together with that unit.
                                        UpdateITable(ITable.FindIndex(it =>
                                                it.RowIndex == reference &&
                                                it.Mode == 0),
                                            ITableEditField,
                                            false,
                                            GetSingleDoubleInterrSchema(rows[0], 0));
                                        UpdateITable(ITable.FindIndex(it =>
                                                it.RowIndex == reference &&
                                                it.Mode == 1),
                                            ITableEditField,
                                            true,
                                            GetSingleDoubleInterrSchema(rows[0], 1));
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                // Canaries
                case 2:
                    {
                        // Canaries rows are addressed by their one-based Number column.
                        DataRow[] rows = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                        if (rows.Length > 0)
                        {
                            // The ITable reference is Number - 1; a Number that doesn't parse
                            // gives 0. Example: Number 3 updates the ITable entry with RowIndex 2.
                            reference = short.TryParse(rows[0][0].ToString(), out rowsRtn) ? (short)(rowsRtn - 1) : (short)0;
                            rows[0].BeginEdit();
                            rows[0][19] = value;
                            rows[0].EndEdit();
                            if (ITable.Count > 0)
                                UpdateITable(ITable.FindIndex(it =>
                                            it.RowIndex == reference),
                                        ITableEditField,
                                        true,
                                        GetSingleITableSchema(rows[0]));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the SLS values that SetPulseSLS stores. There is one item for the single
        /// interrogation, an interlaced row or a Canaries row, and one per unit row for type 11, in
        /// the order Select returns them. Mode S types 7–10 give valid false and an empty list, as
        /// does an excluded test mode.
        /// </summary>
        public List<bool> GetPulseSLS(List<byte> testmode, int rowindex, out bool valid)
        {
            byte Runit = 0;

            List<bool> lsls = new List<bool>();
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
                switch (cboTestMode.SelectedIndex)
                {
                    case 0:     // ON
                    case 4:     // SPECIAL
                        switch (cboInterrType.SelectedIndex)
                        {
                            case 0: // MODE A
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                // Column 10 of the single row is the cell SetPulseSLS writes for
                                // types 0–6.
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                lsls.Add((bool)dr[10]);
                                break;
                            case 7: // MODE S 4.75 useconds
                            case 8: // MODE S INDEPENDENT
                            case 9: // MODE S ALL CALL
                            case 10:    // MODE S DOWNLINK
                                valid = false;
                                break;
                            case 11:    // MODE S/A, MODE S/C
                                // Units other than 0 or 1 add nothing; BeginEdit and EndEdit here
                                // wrap a read only and leave the row values unchanged.
                                DataRow[] rows = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                                foreach (DataRow r in rows)
                                {
                                    r.BeginEdit();
                                    Runit = byte.TryParse(r[0].ToString(), out Runit) ? Runit : (byte)0;
                                    switch (Runit)
                                    {
                                        case 0:     // MODE S/A
                                            lsls.Add((bool)r[10]);
                                            break;
                                        case 1:     // MODE S/C
                                            lsls.Add((bool)r[10]);
                                            break;
                                    }
                                    r.EndEdit();
                                }
                                break;
                        }
                        break;
                    case 1:     // INTERLACED
                        {
                            // If no row has this topbot, valid stays true and the list stays
                            // empty.
                            DataRow[] rows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                            if (rows.Length > 0)
                            {
                                byte mode = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
                                switch (mode)
                                {
                                    case 0: // MODE A
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                    case 6:
                                        lsls.Add((bool)rows[0][21]);
                                        break;
                                    case 7: // MODE S 4.75 useconds
                                    case 8: // MODE S INDEPENDENT
                                    case 9: // MODE S ALL CALL
                                    case 10:    // MODE S DOWNLINK
                                        valid = false;
                                        break;
                                    case 11:    // MODE S/A, MODE S/C
                                        // This reads the table 18 unit rows by rowindex itself and
                                        // reuses rows, so the interlaced row is no longer
                                        // referenced after this point.
                                        rows = dataSetSDX.Tables[18].Select("TopBot = " + rowindex);
                                        foreach (DataRow r in rows)
                                        {
                                            Runit = byte.TryParse(r[0].ToString(), out Runit) ? Runit : (byte)0;
                                            switch (Runit)
                                            {
                                                case 0:     // MODE S/A
                                                    lsls.Add((bool)r[10]);
                                                    break;
                                                case 1:     // MODE S/C
                                                    lsls.Add((bool)r[10]);
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                    // Canaries
                    case 2:
                        {
                            DataRow[] rows = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                            // In Canaries, valid also requires the Number to exist, so a missing
                            // row reports false with an empty list.
                            if (valid = rows.Length > 0)
                            {
                                lsls.Add((bool)rows[0][19]);
                            }
                        }
                        break;
                }
            return lsls;
        }

        /// <summary>
        /// Pulse width applies only to Mode S Independent (type 8): column 40 of the single row in
        /// ON and Special, and column 6 of the interlaced row in Interlaced. Other types, Canaries
        /// and Test change nothing.
        /// </summary>
        public void SetPulseWidth(int rowindex, double value)
        {
            short reference = 0;
            short rowsRtn = 0;

            switch (cboTestMode.SelectedIndex)
            {
                case 0: // ON
                case 4: // Special
                    switch (cboInterrType.SelectedIndex)
                    {
                        case 8: // MODE S INDEPENDENT
                            DataRow dr = dataSetSDX.Tables[0].Rows[0];
                            dr.BeginEdit();
                            dr[40] = value;
                            dr.EndEdit();
                            if (ITable.Count > 0)
                                UpdateITable(0, ITableEditField,
                                    true,
                                    GetSingleInterrSchema());
                            break;
                    }
                    break;
                case 1:     // INTERLACED
                    {
                        DataRow[] rows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                        if (rows.Length > 0)
                        {
                            // An unparsable column 12 gives reference 0, so the ITable search then
                            // looks for RowIndex 0 with this row's mode.
                            reference = short.TryParse(rows[0][12].ToString(), out rowsRtn) ? rowsRtn : (short)0;
                            byte mode = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
                            switch (mode)
                            {
                                case 8: // MODE S INDEPENDENT
                                    rows[0].BeginEdit();
                                    rows[0][6] = value;
                                    rows[0].EndEdit();
                                    PopulateDBLInterrGrid();
                                    if (ITable.Count > 0)
                                        UpdateITable(ITable.FindIndex(it =>
                                                it.RowIndex == reference &&
                                                it.Mode == mode),
                                            ITableEditField,
                                            true,
                                            GetSingleDoubleInterrSchema(rows[0]));
                                    break;
                            }
                        }
                    }
                    break;
                // Canaries
                case 2:
                    break;
            }
        }

        /// <summary>
        /// Reads back the width SetPulseWidth writes; valid is false for any type other than 8 and
        /// in Canaries. In Interlaced, a missing topbot keeps valid true and returns 0.
        /// </summary>
        public double GetPulseWidth(List<byte> testmode, int rowindex, out bool valid)
        {
            double rtn = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
                switch (cboTestMode.SelectedIndex)
                {
                    case 0: // ON
                    case 4: // Special
                        switch (cboInterrType.SelectedIndex)
                        {
                            case 8: // MODE S INDEPENDENT
                                DataRow dr = dataSetSDX.Tables[0].Rows[0];
                                // The (double) unboxing requires the cell to hold a double; a
                                // DBNull or any other stored type throws InvalidCastException.
                                rtn = (double)dr[40];
                                break;
                            default:
                                valid = false;
                                break;
                        }
                        break;
                    case 1: // INTERLACED
                        {
                            DataRow[] rows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                            if (rows.Length > 0)
                            {
                                byte mode = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
                                switch (mode)
                                {
                                    case 8: // MODE S INDEPENDENT
                                        rtn = (double)rows[0][6];
                                        break;
                                    default:
                                        valid = false;
                                        break;
                                }
                            }
                        }
                        break;
                    // Canaries
                    case 2:
                        valid = false;
                        break;
                }

            return rtn;
        }
    }
}
