/*
 * Writes a new P1 pulse spacing into the control's DataSet rows for the selected test mode and
 * interrogation type, then passes the edited rows to UpdateITable. SetSLSPulseVarSpacing first
 * stores the raw value in pulseslsposoffset or pulseposoffset, depending on IsSubModeSLS. It then
 * branches on cboTestMode: index 0 or 4 edits Tables[0] row 0 (or Tables[18]), index 1 edits the
 * Tables[13] rows picked by rowindex, and index 2 edits the Tables[17] row whose Number equals
 * rowindex. When offset is true, the stored spacing is a base read from Tables[1] row 0 plus the
 * given value, with a fixed default used when the base does not parse. SetPulseVarState separately
 * writes OFF or VAR into Tables[0] row 0 column 28, only when PulseVariable is 2.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Collections;//need this .NET standard useful namespace for list manipulation etc.
using TalsaVex;
using TPGEUtilities;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        ///   Handler for Set Variable Spacing Button
        /// </summary>
        public void SetSLSPulseVarSpacing(int rowindex, double value, double value1, bool offset)
        {
            // a and modeId receive TryParse results, res receives the parsed base spacing, and i
            // holds the zero-based row index derived in the biod branch.
            short a;
            byte modeId;
            double res;
            short i;

            // The offset field is stored before any branching, so it changes even when
            // PulseVariable is not P1 or the test mode matches no case below.
            if (IsSubModeSLS() == true)
            {
                pulseslsposoffset = value;
            }
            else
            {
                pulseposoffset = value;
            }


            // Only test mode indices 0, 1, 2 and 4 edit rows; any other index falls to default and
            // leaves the DataSet untouched.
            switch (cboTestMode.SelectedIndex)
            {
                //SSR
                case 0:
                case 4:
                    {
                        // The interrogation type picks the base column in Tables[1]: types 0, 2
                        // and 4 read column 2, types 1, 3 and 5 read column 25, and type 6 reads
                        // column 45 and writes column 59 instead of column 2. Type 11 works on
                        // Tables[18].
                        switch (cboInterrType.SelectedIndex)
                        {
                            case 0:
                            case 2:
                            case 4:
                                // Only P1 edits the row, and the UpdateITable call after this
                                // switch is also gated on P1 and a non-empty ITable. It always
                                // targets ITable entry 0 with true as its third argument.
                                switch (PulseVariable)
                                {
                                    case (byte)EPulseVariable.P1:  //edited P1 pulse spacing
                                        dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                        // Column 10 is set to true together with each spacing edit
                                        // in Tables[0] and Tables[18].
                                        dataSetSDX.Tables[0].Rows[0][10] = true;
                                        // With offset true, Tables[1] column 2 reading 2.5 and
                                        // value 0.3, the spacing becomes 2.8. If that column does
                                        // not parse as a double, the base falls back to 2, giving
                                        // 2.3. With offset false, the spacing is just 0.3.
                                        dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out res) ? res : 2d) + value : value;
                                        dataSetSDX.Tables[0].Rows[0].EndEdit();
                                        break;
                                }

                                //ensure single update to DS
                                if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0) this.UpdateITable(0, eXPDRSDXEditableFields.PulseSpacing, true, GetSingleInterrSchema());

                                break;

                            case 1:
                            case 3:
                            case 5:
                                switch (PulseVariable)
                                {
                                    case (byte)EPulseVariable.P1:  //edited P1 pulse spacing
                                        dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                        dataSetSDX.Tables[0].Rows[0][10] = true;
                                        // Same pattern as above, but the base comes from Tables[1]
                                        // column 25, with the same fallback of 2.
                                        dataSetSDX.Tables[0].Rows[0][2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out res) ? res : 2d) + value : value;
                                        dataSetSDX.Tables[0].Rows[0].EndEdit();
                                        break;
                                }

                                //ensure single update to DS
                                if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0) this.UpdateITable(0, eXPDRSDXEditableFields.PulseSpacing, true, GetSingleInterrSchema());

                                break;

                            case 6:
                                switch (PulseVariable)
                                {
                                    case (byte)EPulseVariable.P1:
                                        dataSetSDX.Tables[0].Rows[0].BeginEdit();
                                        dataSetSDX.Tables[0].Rows[0][10] = true;
                                        // Here the base is Tables[1] column 45, with a fallback of
                                        // 4.35. For example, offset true, an unparsable base and
                                        // value 0.5 store 4.85 in column 59.
                                        dataSetSDX.Tables[0].Rows[0][59] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][45].ToString(), out res) ? res : 4.35) + value : value;
                                        dataSetSDX.Tables[0].Rows[0].EndEdit();
                                        break;
                                }

                                //ensure single update to DS
                                if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0) this.UpdateITable(0, eXPDRSDXEditableFields.PulseSpacing, true, GetSingleInterrSchema());

                                break;

                            // Every row in Tables[18] is edited, whatever its position, and the
                            // flag column is set even for modes that match neither case below.
                            case 11:
                                //apply to ALL rows in Table 18
                                foreach (DataRow row in dataSetSDX.Tables[18].Rows)
                                {
                                    switch (PulseVariable)
                                    {
                                        case (byte)EPulseVariable.P1:
                                            row.BeginEdit();
                                            row[10] = true;
                                            // Column 0 is parsed as a byte mode, and an unparsable
                                            // value counts as mode 0. Mode 0 rows take value over
                                            // the column 2 base, and mode 1 rows take value1 over
                                            // the column 25 base.
                                            switch (byte.TryParse(row[0].ToString(), out modeId) ? modeId : (byte)0)
                                            {//mode
                                                case 0:
                                                    row[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out res) ? res : 2d) + value : value;
                                                    break;
                                                case 1:
                                                    row[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out res) ? res : 2d) + value1 : value1;
                                                    break;
                                            }
                                            row.EndEdit();
                                            break;
                                    }
                                }

                                //ensure single update to DS
                                if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0)
                                {
                                    //ManualA Pos
                                    this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.PulseSpacing, false, GetSingleInterrSchema(0, 0));

                                    //ManualC Pos
                                    this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.PulseSpacing, true, GetSingleInterrSchema(0, 1));
                                }

                                break;
                        }
                    }
                    break;

                // SSP
                case 1: //mode S
                    {
                        //get all rows having rowindex (allow for the All Variables in the case of SSP when changing variable
                        string filter = (rowindex == this.AllTableEntry ? "" : "topbot = " + rowindex.ToString());
                        // An empty filter makes Select return every row of Tables[13]; otherwise
                        // only rows whose topbot equals rowindex are returned. If no row matches,
                        // nothing is edited and UpdateITable is never called.
                        DataRow[] rows = dataSetSDX.Tables[13].Select(filter);
                        int n = rows.Length;
                        // cnt starts at 1, so n == cnt is true only while the last selected row is
                        // processed. For three rows, the flags passed to UpdateITable are false,
                        // false, true, and only the final call carries true.
                        var cnt = 1;
                        foreach (DataRow row in rows)
                        {
                            // Column 12 gives the position used to match ITable RowIndex and, in
                            // case 11, the TopBot of Tables[18] rows; if it does not parse, the
                            // position is 0.
                            short s = (short.TryParse(row[12].ToString(), out a) ? a : (short)0);
                            // The same type groups as in the interrogation-type switch above
                            // select the base column. Tables[13] rows use column 21 as their flag
                            // and column 13 (or 37 for type 6) as the spacing.
                            byte bytemODE = this.mytools.GetXPDRInterrogationType(row[0].ToString());//matches row according to menu select

                            switch (bytemODE)
                            {
                                case 0:
                                case 2:
                                case 4:
                                    switch (PulseVariable)
                                    {
                                        case (byte)EPulseVariable.P1:
                                            row.BeginEdit();
                                            row[21] = true;
                                            row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out res) ? res : 2d) + value : value;
                                            row.EndEdit();
                                            break;
                                    }
                                    if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0)
                                    {
                                        // FindIndex returns -1 when no ITable entry has this
                                        // position and mode, and that index is passed on
                                        // unchanged.
                                        this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == s && it.Mode == bytemODE), eXPDRSDXEditableFields.PulseSpacing, n == cnt, GetSingleDoubleInterrSchema(row));
                                    }
                                    break;
                                case 1:
                                case 3:
                                case 5:
                                    switch (PulseVariable)
                                    {
                                        case (byte)EPulseVariable.P1:
                                            row.BeginEdit();
                                            row[21] = true;
                                            row[13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out res) ? res : 2d) + value : value;
                                            row.EndEdit();
                                            break;
                                    }
                                    if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0)
                                    {
                                        this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == s && it.Mode == bytemODE), eXPDRSDXEditableFields.PulseSpacing, n == cnt, GetSingleDoubleInterrSchema(row));
                                    }
                                    break;
                                case 6:
                                    switch (PulseVariable)
                                    {
                                        case (byte)EPulseVariable.P1:
                                            row.BeginEdit();
                                            row[21] = true;
                                            row[37] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][45].ToString(), out res) ? res : 4.35) + value : value;
                                            row.EndEdit();
                                            break;
                                    }
                                    // Unlike the other cases, this update also runs when
                                    // PulseVariable is 0, 2 or 4. For those values the switch
                                    // above leaves the row unedited, so the row is resent as it
                                    // stands.
                                    if ((PulseVariable == 0 || PulseVariable == (byte)EPulseVariable.P1 || PulseVariable == 2 || PulseVariable == 4) && ITable.Count > 0)
                                    {
                                        this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == s && it.Mode == bytemODE), eXPDRSDXEditableFields.PulseSpacing, n == cnt, GetSingleDoubleInterrSchema(row));
                                    }
                                    break;
                                // The Tables[13] row itself is not edited here; instead the
                                // Tables[18] rows sharing its position get the mode 0 and mode 1
                                // spacings, as in the type 11 branch above.
                                case 11:
                                    // keep the rows of table 18 for this position in step with the pulse spacing
                                    DataRow[] subpulseRows = dataSetSDX.Tables[18].Select("TopBot = " + s);

                                    foreach (DataRow subpulseRow in subpulseRows)
                                    {
                                        switch (PulseVariable)
                                        {
                                            case (byte)EPulseVariable.P1:
                                                subpulseRow.BeginEdit();
                                                subpulseRow[10] = true;
                                                // An unparsable mode is treated as 0, so that row
                                                // takes value rather than value1.
                                                switch (byte.TryParse(subpulseRow[0].ToString(), out modeId) ? modeId : (byte)0)
                                                {//mode
                                                    case 0:
                                                        subpulseRow[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out res) ? res : 2d) + value : value;
                                                        break;
                                                    case 1:
                                                        subpulseRow[2] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out res) ? res : 2d) + value1 : value1;
                                                        break;
                                                }
                                                subpulseRow.EndEdit();
                                                break;
                                        }
                                    }

                                    //ensure single update to DS
                                    if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0)
                                    {
                                        //ManualA Pos
                                        this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == s && it.Mode == 0), eXPDRSDXEditableFields.PulseSpacing, false, GetSingleDoubleInterrSchema(row, 0));
                                        //ManualC Pos
                                        this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == s && it.Mode == 1), eXPDRSDXEditableFields.PulseSpacing, n == cnt, GetSingleDoubleInterrSchema(row, 1));
                                    }
                                    break;
                            }

                            // cnt advances for every selected row, including rows whose type
                            // matches no case, so the last-row test still lines up with n.
                            ++cnt;
                        }
                    }
                    break;

                //biod
                case 2:
                    // Only the first row whose Number equals rowindex is edited; if none matches,
                    // the method does nothing more.
                    DataRow[] rowTX = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                    if (rowTX.Length > 0)
                    {
                        // Column 0 is one-based, so "3" gives ITable RowIndex 2; an unparsable
                        // value gives 0.
                        i = (short.TryParse(rowTX[0][0].ToString(), out a) ? (short)(a - 1) : (short)0);
                        // Block mode 0 writes column 13 from the column 45 base (fallback 4.35).
                        // Block mode 1 writes column 10 according to the interrogation type in
                        // column 2. Any other result changes nothing. Column 19 is set to true as
                        // the flag in both cases.
                        switch (this.mytools.GetSDXTxBlockMode(rowTX[0][1].ToString()))
                        {
                            case 0:
                                switch (PulseVariable)
                                {
                                    case (byte)EPulseVariable.P1:
                                        rowTX[0].BeginEdit();
                                        rowTX[0][19] = true;
                                        rowTX[0][13] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][45].ToString(), out res) ? res : 4.35) + value : value;
                                        rowTX[0].EndEdit();
                                        break;
                                }
                                //ensure single update to DS
                                if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0) this.UpdateITable(ITable.FindIndex(it => it.RowIndex == i), eXPDRSDXEditableFields.PulseSpacing, true, GetSingleITableSchema(rowTX[0]));
                                break;
                            case 1:
                                // Only types 0 to 5 are handled here; any other type in column 2
                                // leaves the row unedited and skips UpdateITable.
                                switch (this.mytools.GetXPDRInterrogationType(rowTX[0][2].ToString()))
                                {
                                    case 0:
                                    case 2:
                                    case 4:
                                        switch (PulseVariable)
                                        {
                                            case (byte)EPulseVariable.P1:
                                                rowTX[0].BeginEdit();
                                                rowTX[0][19] = true;
                                                rowTX[0][10] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][2].ToString(), out res) ? res : 2d) + value : value;
                                                rowTX[0].EndEdit();
                                                break;
                                        }
                                        //ensure single update to DS
                                        if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0) this.UpdateITable(ITable.FindIndex(it => it.RowIndex == i), eXPDRSDXEditableFields.PulseSpacing, true, GetSingleITableSchema(rowTX[0]));
                                        break;
                                    case 1:
                                    case 3:
                                    case 5:
                                        switch (PulseVariable)
                                        {
                                            case (byte)EPulseVariable.P1:
                                                rowTX[0].BeginEdit();
                                                rowTX[0][19] = true;
                                                rowTX[0][10] = offset ? (double.TryParse(dataSetSDX.Tables[1].Rows[0][25].ToString(), out res) ? res : 2d) + value : value;
                                                rowTX[0].EndEdit();
                                                break;
                                        }
                                        //ensure single update to DS
                                        if (PulseVariable == (byte)EPulseVariable.P1 && ITable.Count > 0) this.UpdateITable(ITable.FindIndex(it => it.RowIndex == i), eXPDRSDXEditableFields.PulseSpacing, true, GetSingleITableSchema(rowTX[0]));
                                        break;
                                }
                                break;
                        }
                    }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Acts only when PulseVariable is 2, storing state in pulsevarstate. Contains is
        /// case-sensitive, so "OFF" writes OFF to column 28, while "off" or any other text writes
        /// VAR.
        /// </summary>
        public void SetPulseVarState(string state)
        {
            if (PulseVariable == 2)//mode c pulse spacing ext
            {
                pulsevarstate = state;
                dataSetSDX.Tables[0].Rows[0].BeginEdit();

                if (state.Contains("OFF") == true) dataSetSDX.Tables[0].Rows[0][28] = "OFF";
                else dataSetSDX.Tables[0].Rows[0][28] = "VAR";
                dataSetSDX.Tables[0].Rows[0].EndEdit();
            }
        }



    }
}
