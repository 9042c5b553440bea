/*
 * Reads and writes antenna power and time deviation values stored in dataSetSDX. The table and
 * column are chosen from the selections in cboTestMode and cboInterrType. Test modes 0 and 4 use
 * row 0 of table 0 for cboInterrType 0 to 6, and the TopBot = 0 rows of table 18 for type 11. Test
 * mode 2 uses the Number-matched rows of table 17. Power sits in column 12, or 21 for table 17,
 * and time in column 13 or 22. Each setter edits the rows first, then refreshes ITable through
 * UpdateITable when it has entries, passing true only on the last update of the batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TPGEUtilities;
using TalsaVex;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// Writes value into the power-deviation cell for the current cboTestMode and cboInterrType
        /// selection. value1 is used only for cboInterrType 11, where it goes to the row whose
        /// column 0 reads 1, and rowindex is used only in test mode 2. Test modes other than 0, 2
        /// and 4 change nothing.
        /// </summary>
        public void SetAntennaPowerDeviation(int rowindex, double value, double value1)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    switch (cboInterrType.SelectedIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            // Types 0 to 6 share one settings row, so the ITable entry at index 0
                            // is refreshed once, with true as the only update.
                            DataRow drtbl = dataSetSDX.Tables[0].Rows[0];
                            drtbl.BeginEdit();
                            drtbl[12] = value;
                            drtbl.EndEdit();
                            if (ITable.Count > 0)UpdateITable(0, eXPDRSDXEditableFields.AntPowerDeviation, true, GetSingleInterrSchema());
                            break;
                        // Types 7 to 10 and any other index, including -1 when nothing is
                        // selected, leave the data untouched and return at once.
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        default:
                            return;
                        case 11:
                            // Only TopBot = 0 rows are edited, and column 0 picks the target. A
                            // row reading 0, or holding unparseable text that falls back to 0,
                            // gets value, and a row reading 1 gets value1. Rows with any other
                            // number keep their cell, though BeginEdit and EndEdit still run on
                            // them.
                            DataRow[] tbl = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                            foreach (DataRow dr in tbl)
                            {
                                dr.BeginEdit();
                                switch (byte.TryParse(dr[0].ToString(), out byte tmp) ? tmp : 0)
                                {
                                    case 0:
                                        dr[12] = value;
                                        break;
                                    case 1:
                                        dr[12] = value1;
                                        break;
                                }
                                dr.EndEdit();
                            }
                            // Both ITable entries for RowIndex 0 are refreshed, mode 0 first and
                            // then mode 1, and only the second passes true, so the flag closes the
                            // pair.
                            if (ITable.Count > 0)
                            {
                                // FindIndex must match both RowIndex 0 and the Mode, so each
                                // schema from GetSingleInterrSchema(0, mode) goes to its own
                                // entry.
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.AntPowerDeviation, false, GetSingleInterrSchema(0,0));
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.AntPowerDeviation, true, GetSingleInterrSchema(0,1));
                            }   
                            break;
                    }
                    break;
                case 2:
                    // AllTableEntry becomes an empty filter, which Select treats as no filter, so
                    // every row of table 17 is edited. Otherwise only rows whose Number equals
                    // rowindex are edited.
                    string cmdtxt = (rowindex == AllTableEntry) ? "" : "Number = " + rowindex;
                    DataRow[] tbl1 = dataSetSDX.Tables[17].Select(cmdtxt);
                    int cnt = tbl1.Length;
                    int i = 1;
                    foreach (DataRow dr in tbl1)
                    {
                        // Column 0 holds a one-based number, so it is shifted to the zero-based
                        // ITable RowIndex. For example, text 5 gives rindex 4, while unparseable
                        // text gives 0.
                        short rindex= short.TryParse(dr[0].ToString(), out short tmp) ? (short)(tmp - 1) : (short)0;
                        dr.BeginEdit();
                        dr[21] = value;
                        dr.EndEdit();
                        // cnt == i holds only for the last row, so with three rows the flags run
                        // false, false, true.
                        if(ITable.Count > 0)UpdateITable(ITable.FindIndex(it => it.RowIndex == rindex), eXPDRSDXEditableFields.AntPowerDeviation, cnt == i, GetSingleITableSchema(dr));
                        i++;
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns the power deviation for test modes 0 and 4 with cboInterrType 0 to 6 or 11, and
        /// every other selection yields 0.0. The cell must hold a boxed double, since the direct
        /// cast does not convert other types.
        /// </summary>
        public double GetAntennaPowerDeviation()
        {
            double rslt = 0.0;
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    switch (cboInterrType.SelectedIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            DataRow drtbl = dataSetSDX.Tables[0].Rows[0];
                            rslt = (double)drtbl[12];
                            break;
                        case 11:
                            // Type 11 reads the first row that Select returns, so at least one
                            // TopBot = 0 row must exist.
                            DataRow[] tbl = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                            drtbl = tbl[0];
                            rslt = (double)drtbl[12];
                            break;
                    }
                    break;
            }
            return rslt;
        }        
        /// <summary>
        /// Returns the power deviation as a list, but only when the current test mode appears in
        /// testmode; otherwise valid is false and the list is empty. The byte cast wraps a
        /// SelectedIndex of -1 to 255 in the default unchecked context, so an empty selection
        /// passes only if 255 is listed.
        /// </summary>
        public List<double> GetAntennaPowerDeviation(List<byte> testmode, short rowindex, out bool valid)
        {
            List<double> rslt = new List<double>();
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                switch (cboTestMode.SelectedIndex)
                {
                    case 0:
                    case 4:
                        switch (cboInterrType.SelectedIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                DataRow drtbl = dataSetSDX.Tables[0].Rows[0];
                                rslt.Add((double)drtbl[12]);
                                break;
                            // Type 11 adds one entry for each TopBot = 0 row whose column 0 reads
                            // 0 or 1, with unparseable text counting as 0, in the order Select
                            // returns them; other rows are skipped. Types 7 to 10 leave the list
                            // empty while valid stays true.
                            case 11:
                                byte bb;
                                DataRow[] tbl = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                                foreach (DataRow dr in tbl)
                                {
                                    switch (byte.TryParse(dr[0].ToString(), out bb) ? bb : 0)
                                    {
                                        case 0:
                                            rslt.Add((double)dr[12]);
                                            break;
                                        case 1:
                                            rslt.Add((double)dr[12]);
                                            break;
                                    }

                                }
                                break;
                        }
                        break;
                    case 2:
                        // Test mode 2 reassigns valid from the lookup, so a rowindex with no
                        // Number match yields false and an empty list, and only the first match is
                        // read. AllTableEntry gets no special handling here and is used as a
                        // literal Number.
                        DataRow[] drtbl1 = dataSetSDX.Tables[17].Select("Number = " + rowindex);
                        if (valid = drtbl1.Length > 0)
                        {
                            rslt.Add((double)drtbl1[0][21]);
                        }
                        break;
                }
            }
            return rslt;
        }

        /// <summary>
        /// Mirrors SetAntennaPowerDeviation for the time cells, column 13 of tables 0 and 18, with
        /// the same cboInterrType routing and the same ITable refresh order.
        /// </summary>
        public void SetAntennaTimeDeviation(int rowindex, double value, double value1)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    switch (cboInterrType.SelectedIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            DataRow drtbl = dataSetSDX.Tables[0].Rows[0];
                            drtbl.BeginEdit();
                            drtbl[13] = value;
                            drtbl.EndEdit();
                            if (ITable.Count > 0) UpdateITable(0, eXPDRSDXEditableFields.AntTimeDeviation, true, GetSingleInterrSchema());
                            break;
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        default:
                            return;
                        case 11:
                            DataRow[] tbl = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                            foreach (DataRow dr in tbl)
                            {
                                dr.BeginEdit();
                                switch (byte.TryParse(dr[0].ToString(), out byte tmp) ? tmp : 0)
                                {
                                    case 0:
                                        dr[13] = value;
                                        break;
                                    case 1:
                                        dr[13] = value1;
                                        break;
                                }
                                dr.EndEdit();
                            }
                            if (ITable.Count > 0)
                            {
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.AntTimeDeviation, false, GetSingleInterrSchema(0, 0));
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.AntTimeDeviation, true, GetSingleInterrSchema(0, 1));
                            }                            
                            break;
                    }
                    break;
                case 2:
                    // Unlike the power setter, test mode 2 here edits only the first row whose
                    // Number equals rowindex, writing column 22, and does nothing when none match.
                    // AllTableEntry is passed into the filter as a literal Number.
                    DataRow[] tbl1 = dataSetSDX.Tables[17].Select("Number = " + rowindex);
                    if (tbl1.Length > 0)
                    {
                        // rindex is the one-based column 0 value minus one, matching the ITable
                        // RowIndex as in the power setter, and the single update passes true.
                        short rindex = short.TryParse(tbl1[0][0].ToString(), out short tmp) ? (short)(tmp - 1) : (short)0;
                        tbl1[0].BeginEdit();
                        tbl1[0][22] = value;
                        tbl1[0].EndEdit();
                        if (ITable.Count > 0)UpdateITable(ITable.FindIndex(it => it.RowIndex == rindex), eXPDRSDXEditableFields.AntTimeDeviation, true, GetSingleITableSchema(tbl1[0]));
                    }
                    break;
            }
        }        
        /// <summary>
        /// Reads column 13 under the same rules as the parameterless power getter, returning 0.0
        /// for any unhandled selection and requiring a TopBot = 0 row for type 11.
        /// </summary>
        public double GetAntennaTimeDeviation()
        {
            double rslt = 0.0;
            switch (cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    switch (cboInterrType.SelectedIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            DataRow drtbl = dataSetSDX.Tables[0].Rows[0];
                            rslt = (double)drtbl[13];
                            break;
                        case 11:
                            DataRow[] tbl = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                            drtbl = tbl[0];
                            rslt = (double)drtbl[13];
                            break;
                    }
                    break;
            }
            return rslt;
        }
        /// <summary>
        /// Time counterpart of the list-returning power getter, with the same testmode gate and
        /// valid rules. It reads column 13, or column 22 of the first Number match in test mode 2.
        /// </summary>
        public List<double> GetAntennaTimeDeviation(List<byte> testmode, short rowindex, out bool valid)
        {

            List<double> rslt = new List<double>();
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                switch (cboTestMode.SelectedIndex)
                {
                    case 0:
                    case 4:
                        switch (cboInterrType.SelectedIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                DataRow drtbl = dataSetSDX.Tables[0].Rows[0];
                                rslt.Add((double)drtbl[13]);
                                break;
                            case 11:
                                byte bb;
                                DataRow[] tbl = dataSetSDX.Tables[18].Select("TopBot = " + 0);
                                foreach (DataRow dr in tbl)
                                {
                                    switch (byte.TryParse(dr[0].ToString(), out bb) ? bb : 0)
                                    {
                                        case 0:
                                            rslt.Add((double)dr[13]);
                                            break;
                                        case 1:
                                            rslt.Add((double)dr[13]);
                                            break;
                                    }

                                }
                                break;
                        }
                        break;
                    case 2:
                        DataRow[] drtbl1 = dataSetSDX.Tables[17].Select("Number = " + rowindex);
                        if (valid = drtbl1.Length > 0)
                        {
                            rslt.Add((double)drtbl1[0][22]);
                        }
                        break;
                }
            }
            return rslt;
        }
    }
}
