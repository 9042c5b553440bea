/*
 * Rewrites the pulse and timing columns of existing interrogation rows from the default row, row 0
 * of table 1. The shown branches change values only and add or remove no rows.
 * ResetDoubleInterrogationPulse covers the rows of table 13 and hands alternate-mode rows to
 * ResetAlternatePulse. ResetITablePulse covers the transmit blocks of table 17, placing the same
 * source columns at that table's own positions. Both classify each row from its text through
 * mytools, and a classification with no case leaves that row untouched. Neither method keeps state
 * between rows, and each row is committed before the next is visited.
 */
using System.Data;
using System.Windows.Forms;
using TPGEUtilities;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {


        /// <summary>
        /// Copies the defaults in row 0 of table 1 into every row of table 13. The interrogation
        /// type read from column 0 decides which default columns a row gets, and types not listed
        /// in the switch leave the row unchanged. Table 1 must hold at least one row, or Rows[0]
        /// throws.
        /// </summary>
        private void ResetDoubleInterrogationPulse()
        {
            // n is read only in the type 11 branch and is set again before each use, so no value
            // carries over from one row to the next.
            int n = 0;

            // Rows are visited in collection order and reset independently. Table 1 is read only
            // inside the loop, so an empty table 13 returns at once without touching the default
            // row.
            foreach (DataRow dr in dataSetSDX.Tables[13].Rows)
            {
                // Column 0 is converted with ToString before classification. Any result outside 0
                // to 11 matches no case, and the row is skipped with no edit started.
                switch (mytools.GetXPDRInterrogationType(dr[0].ToString()))
                {

                    // Amplitude-only types write nothing to columns 15 and 19, so those keep the
                    // row's existing values. Columns 20 to 24 and 26 to 33 get the same defaults
                    // (15 to 19 and 35 to 42) in every pulse case here and in ResetITablePulse. A
                    // change to that shared block has to be repeated in all fourteen cases.
                    case 0: // P1 Pulse Amplitude
                        // BeginEdit holds back row validation and the RowChanged event until
                        // EndEdit, so a half-updated row is never validated or reported.
                        dr.BeginEdit();

                        // For P1 types the mapping is: columns 13 and 14 from defaults 2 and 3,
                        // columns 16 to 18 from 8 to 10, then the shared block.
                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][2];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][3];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][8];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][9];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][10];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][17];
                        // Column 20 is assigned after columns 21 and 22. The order has no effect,
                        // because the values are only committed together at EndEdit.
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[23] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[32] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[33] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][42];
                        // There is no catch here. An exception from an assignment or from EndEdit
                        // ends the whole loop, so rows after the failing one keep their old
                        // values.
                        dr.EndEdit();
                        break;
                    // Spacing types also write column 15 and a spacing value in column 19. The
                    // source of column 19 depends on the type: 11 here, 33 for Spacing2, 31 for
                    // SPI, 32 for Spacing3 and 46 for P2.
                    case 2: // Spacing1
                        dr.BeginEdit();

                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][2];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][3];
                        dr[15] = this.dataSetSDX.Tables[1].Rows[0][4];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][8];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][9];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][10];
                        dr[19] = this.dataSetSDX.Tables[1].Rows[0][11];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][17];
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[23] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[32] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[33] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][42];
                        dr.EndEdit();
                        break;
                    // Spacing2 matches Spacing1 line for line except for the column 19 source. The
                    // two cases must be kept in step whenever the shared block changes.
                    case 4: // Spacing2
                        dr.BeginEdit();

                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][2];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][3];
                        dr[15] = this.dataSetSDX.Tables[1].Rows[0][4];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][8];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][9];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][10];
                        // Reading default column 33 instead of 11 is the only difference from
                        // Spacing1.
                        dr[19] = this.dataSetSDX.Tables[1].Rows[0][33];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][17];
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[23] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[32] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[33] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][42];
                        dr.EndEdit();
                        break;
                    // P3-based types read the P3 group of defaults (25 to 31) where P1-based types
                    // read 2 to 11. For example, column 13 gets default 25 here and default 2 in
                    // case 0.
                    case 1: // P3 pulse Amplitude
                        dr.BeginEdit();

                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][25];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][26];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][28];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][29];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][30];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][17];
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[23] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[32] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[33] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][42];
                        dr.EndEdit();
                        break;
                    // SPI writes the same columns as Spacing1, but every pulse value comes from
                    // the P3 group: columns 13 to 15 from 25 to 27 and columns 16 to 19 from 28 to
                    // 31.
                    case 3: // SPI
                        dr.BeginEdit();

                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][25];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][26];
                        dr[15] = this.dataSetSDX.Tables[1].Rows[0][27];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][28];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][29];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][30];
                        dr[19] = this.dataSetSDX.Tables[1].Rows[0][31];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][17];
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[23] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[32] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[33] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][42];
                        dr.EndEdit();
                        break;
                    // Spacing3 writes the same columns as SPI from the same sources, apart from
                    // column 19.
                    case 5: // Spacing3
                        dr.BeginEdit();

                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][25];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][26];
                        dr[15] = this.dataSetSDX.Tables[1].Rows[0][27];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][28];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][29];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][30];
                        // Reading default column 32 instead of 31 is the only difference from SPI.
                        dr[19] = this.dataSetSDX.Tables[1].Rows[0][32];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][17];
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[23] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[32] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[33] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][42];
                        dr.EndEdit();
                        break;
                    // P2 reads its own group (5 to 7, 12 to 14, 46). It is the only type in this
                    // table that also writes column 37, taken from default column 45.
                    case 6: // P2 
                        dr.BeginEdit();

                        // Traced for P2: column 13 gets default 5, column 16 gets default 12, and
                        // column 19 gets default 46.
                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][5];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][6];
                        dr[15] = this.dataSetSDX.Tables[1].Rows[0][7];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][12];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][13];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][14];
                        dr[19] = this.dataSetSDX.Tables[1].Rows[0][46];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][17];
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[23] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[32] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[33] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][42];
                        dr[37] = this.dataSetSDX.Tables[1].Rows[0][45];
                        dr.EndEdit();
                        break;
                    // The four message types share one branch and get only columns 5 and 6, from
                    // default columns 43 and 44. Their pulse columns stay as they are.
                    case 7: // Short SMsg
                    case 8: // Extended SMsg1
                    case 9: // Extended SMsg2
                    case 10://Extended SMsg3
                        dr.BeginEdit();

                        dr[5] = this.dataSetSDX.Tables[1].Rows[0][43];
                        dr[6] = this.dataSetSDX.Tables[1].Rows[0][44];
                        dr.EndEdit();
                        break;
                    case 11: //Alternate Mode
                        // An empty or non-numeric column 12 gives 0, so ResetAlternatePulse always
                        // gets a number. This row is not put into edit mode here, so any change to
                        // it comes from ResetAlternatePulse.
                        if (!int.TryParse(dr[12].ToString(), out n))
                        {
                            // Text such as "-3" or "99" parses and is passed on unchanged. Only
                            // text that is not an integer gives 0, for example "2.5", or a number
                            // too large for int.
                            n = 0;
                        }
                        // This is called inside the foreach, once per alternate-mode row, in row
                        // order, with that row's own number and false. Two rows holding the same
                        // number lead to two calls with identical arguments.
                        ResetAlternatePulse(n, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the same reset to the transmit blocks in table 17. The block mode comes from
        /// column 1, and for interrogation blocks the type comes from column 2. Columns are shifted
        /// against table 13: columns 13 to 15 there are 10 to 12 here, columns 16 to 33 there sit
        /// two lower here (16 becomes 14, 33 becomes 31), and column 37 there is column 13 here.
        /// Modes other than 0 and 1 leave the row unchanged.
        /// </summary>
        private void ResetITablePulse()
        {
            // As in table 13, table 1 is read only inside the loop, so an empty table 17 returns
            // without reading the default row.
            foreach (DataRow dr in dataSetSDX.Tables[17].Rows)
            {
                // Column 1 is classified first. Column 2 is read only for mode 1 rows, so a mode 0
                // row can hold any value there without affecting the reset.
                switch (mytools.GetSDXTxBlockMode(dr[1].ToString()))
                {
                    // UF5/11 blocks get the same defaults as P2 rows in
                    // ResetDoubleInterrogationPulse, moved to this table's columns. For example,
                    // default 46 goes to column 17 here and to column 19 there.
                    case 0: // UF5/11
                        dr.BeginEdit();

                        // Traced mapping: defaults 5 to 7 go to columns 10 to 12 and defaults 12
                        // to 14 go to columns 14 to 16. These match P2's columns 13 to 18 in table
                        // 13 after the shift.
                        dr[10] = this.dataSetSDX.Tables[1].Rows[0][5];
                        dr[11] = this.dataSetSDX.Tables[1].Rows[0][6];
                        dr[12] = this.dataSetSDX.Tables[1].Rows[0][7];
                        dr[14] = this.dataSetSDX.Tables[1].Rows[0][12];
                        dr[15] = this.dataSetSDX.Tables[1].Rows[0][13];
                        dr[16] = this.dataSetSDX.Tables[1].Rows[0][14];
                        dr[17] = this.dataSetSDX.Tables[1].Rows[0][46];
                        // The shared block in this table puts defaults 15 to 19 into columns 18 to
                        // 22, 39 to 42 into 24 to 27, and 35 to 38 into 28 to 31. Every branch in
                        // this method repeats it, and none of them writes column 23.
                        dr[19] = this.dataSetSDX.Tables[1].Rows[0][16];
                        dr[20] = this.dataSetSDX.Tables[1].Rows[0][17];
                        dr[18] = this.dataSetSDX.Tables[1].Rows[0][15];
                        dr[21] = this.dataSetSDX.Tables[1].Rows[0][18];
                        dr[22] = this.dataSetSDX.Tables[1].Rows[0][19];
                        dr[28] = this.dataSetSDX.Tables[1].Rows[0][35];
                        dr[29] = this.dataSetSDX.Tables[1].Rows[0][36];
                        dr[30] = this.dataSetSDX.Tables[1].Rows[0][37];
                        dr[31] = this.dataSetSDX.Tables[1].Rows[0][38];
                        dr[24] = this.dataSetSDX.Tables[1].Rows[0][39];
                        dr[25] = this.dataSetSDX.Tables[1].Rows[0][40];
                        dr[26] = this.dataSetSDX.Tables[1].Rows[0][41];
                        dr[27] = this.dataSetSDX.Tables[1].Rows[0][42];
                        // Column 13 here matches column 37 in table 13, and both come from default
                        // column 45.
                        dr[13] = this.dataSetSDX.Tables[1].Rows[0][45];

                        dr.EndEdit();
                        break;
                    case 1:  // Interrogations
                        // Only types 0 to 5 are handled here, so P2, message and alternate types
                        // leave a block row unchanged.
                        switch (mytools.GetXPDRInterrogationType(dr[2].ToString()))
                        {

                            // Uses the same sources as case 0 in ResetDoubleInterrogationPulse.
                            // Columns 12 and 17 are not written for amplitude-only types and keep
                            // their values.
                            case 0: // P1 Pulse Amplitude
                                dr.BeginEdit();

                                // Traced mapping: column 10 from default 2, column 11 from 3, and
                                // columns 14 to 16 from 8 to 10, then the shared block.
                                dr[10] = this.dataSetSDX.Tables[1].Rows[0][2];
                                dr[11] = this.dataSetSDX.Tables[1].Rows[0][3];
                                dr[14] = this.dataSetSDX.Tables[1].Rows[0][8];
                                dr[15] = this.dataSetSDX.Tables[1].Rows[0][9];
                                dr[16] = this.dataSetSDX.Tables[1].Rows[0][10];
                                dr[19] = this.dataSetSDX.Tables[1].Rows[0][16];
                                dr[20] = this.dataSetSDX.Tables[1].Rows[0][17];
                                dr[18] = this.dataSetSDX.Tables[1].Rows[0][15];
                                dr[21] = this.dataSetSDX.Tables[1].Rows[0][18];
                                dr[22] = this.dataSetSDX.Tables[1].Rows[0][19];
                                dr[28] = this.dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = this.dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = this.dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = this.dataSetSDX.Tables[1].Rows[0][38];
                                dr[24] = this.dataSetSDX.Tables[1].Rows[0][39];
                                dr[25] = this.dataSetSDX.Tables[1].Rows[0][40];
                                dr[26] = this.dataSetSDX.Tables[1].Rows[0][41];
                                dr[27] = this.dataSetSDX.Tables[1].Rows[0][42];
                                dr.EndEdit();
                                break;

                            // Spacing1 adds two columns to the case 0 set: column 12 from default
                            // 4 and column 17 from default 11.
                            case 2: // Spacing1
                                dr.BeginEdit();

                                dr[10] = this.dataSetSDX.Tables[1].Rows[0][2];
                                dr[11] = this.dataSetSDX.Tables[1].Rows[0][3];
                                dr[12] = this.dataSetSDX.Tables[1].Rows[0][4];
                                dr[14] = this.dataSetSDX.Tables[1].Rows[0][8];
                                dr[15] = this.dataSetSDX.Tables[1].Rows[0][9];
                                dr[16] = this.dataSetSDX.Tables[1].Rows[0][10];
                                dr[17] = this.dataSetSDX.Tables[1].Rows[0][11];
                                dr[19] = this.dataSetSDX.Tables[1].Rows[0][16];
                                dr[20] = this.dataSetSDX.Tables[1].Rows[0][17];
                                dr[18] = this.dataSetSDX.Tables[1].Rows[0][15];
                                dr[21] = this.dataSetSDX.Tables[1].Rows[0][18];
                                dr[22] = this.dataSetSDX.Tables[1].Rows[0][19];
                                dr[28] = this.dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = this.dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = this.dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = this.dataSetSDX.Tables[1].Rows[0][38];
                                dr[24] = this.dataSetSDX.Tables[1].Rows[0][39];
                                dr[25] = this.dataSetSDX.Tables[1].Rows[0][40];
                                dr[26] = this.dataSetSDX.Tables[1].Rows[0][41];
                                dr[27] = this.dataSetSDX.Tables[1].Rows[0][42];
                                dr.EndEdit();
                                break;

                            // Apart from column 17, the other nineteen assignments match Spacing1
                            // exactly.
                            case 4: // Spacing2
                                dr.BeginEdit();

                                dr[10] = this.dataSetSDX.Tables[1].Rows[0][2];
                                dr[11] = this.dataSetSDX.Tables[1].Rows[0][3];
                                dr[12] = this.dataSetSDX.Tables[1].Rows[0][4];
                                dr[14] = this.dataSetSDX.Tables[1].Rows[0][8];
                                dr[15] = this.dataSetSDX.Tables[1].Rows[0][9];
                                dr[16] = this.dataSetSDX.Tables[1].Rows[0][10];
                                // Reads default column 33 instead of 11, as Spacing2 does in table
                                // 13.
                                dr[17] = this.dataSetSDX.Tables[1].Rows[0][33];
                                dr[19] = this.dataSetSDX.Tables[1].Rows[0][16];
                                dr[20] = this.dataSetSDX.Tables[1].Rows[0][17];
                                dr[18] = this.dataSetSDX.Tables[1].Rows[0][15];
                                dr[21] = this.dataSetSDX.Tables[1].Rows[0][18];
                                dr[22] = this.dataSetSDX.Tables[1].Rows[0][19];
                                dr[28] = this.dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = this.dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = this.dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = this.dataSetSDX.Tables[1].Rows[0][38];
                                dr[24] = this.dataSetSDX.Tables[1].Rows[0][39];
                                dr[25] = this.dataSetSDX.Tables[1].Rows[0][40];
                                dr[26] = this.dataSetSDX.Tables[1].Rows[0][41];
                                dr[27] = this.dataSetSDX.Tables[1].Rows[0][42];
                                dr.EndEdit();
                                break;


                            // Like case 0, this writes neither column 12 nor column 17. Only the
                            // sources of columns 10, 11 and 14 to 16 change.
                            case 1: // P3 pulse Amplitude
                                dr.BeginEdit();

                                // Reads the P3 group of defaults (25 to 31) in place of the P1
                                // group used by cases 0, 2 and 4.
                                dr[10] = this.dataSetSDX.Tables[1].Rows[0][25];
                                dr[11] = this.dataSetSDX.Tables[1].Rows[0][26];
                                dr[14] = this.dataSetSDX.Tables[1].Rows[0][28];
                                dr[15] = this.dataSetSDX.Tables[1].Rows[0][29];
                                dr[16] = this.dataSetSDX.Tables[1].Rows[0][30];
                                dr[19] = this.dataSetSDX.Tables[1].Rows[0][16];
                                dr[20] = this.dataSetSDX.Tables[1].Rows[0][17];
                                dr[18] = this.dataSetSDX.Tables[1].Rows[0][15];
                                dr[21] = this.dataSetSDX.Tables[1].Rows[0][18];
                                dr[22] = this.dataSetSDX.Tables[1].Rows[0][19];
                                dr[28] = this.dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = this.dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = this.dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = this.dataSetSDX.Tables[1].Rows[0][38];
                                dr[24] = this.dataSetSDX.Tables[1].Rows[0][39];
                                dr[25] = this.dataSetSDX.Tables[1].Rows[0][40];
                                dr[26] = this.dataSetSDX.Tables[1].Rows[0][41];
                                dr[27] = this.dataSetSDX.Tables[1].Rows[0][42];
                                dr.EndEdit();
                                break;
                            // Unlike case 1, SPI also writes column 12 from default 27 and column
                            // 17 from default 31.
                            case 3: // SPI
                                dr.BeginEdit();

                                dr[10] = this.dataSetSDX.Tables[1].Rows[0][25];
                                dr[11] = this.dataSetSDX.Tables[1].Rows[0][26];
                                dr[12] = this.dataSetSDX.Tables[1].Rows[0][27];
                                dr[14] = this.dataSetSDX.Tables[1].Rows[0][28];
                                dr[15] = this.dataSetSDX.Tables[1].Rows[0][29];
                                dr[16] = this.dataSetSDX.Tables[1].Rows[0][30];
                                dr[17] = this.dataSetSDX.Tables[1].Rows[0][31];
                                dr[19] = this.dataSetSDX.Tables[1].Rows[0][16];
                                dr[20] = this.dataSetSDX.Tables[1].Rows[0][17];
                                dr[18] = this.dataSetSDX.Tables[1].Rows[0][15];
                                dr[21] = this.dataSetSDX.Tables[1].Rows[0][18];
                                dr[22] = this.dataSetSDX.Tables[1].Rows[0][19];
                                dr[28] = this.dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = this.dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = this.dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = this.dataSetSDX.Tables[1].Rows[0][38];
                                dr[24] = this.dataSetSDX.Tables[1].Rows[0][39];
                                dr[25] = this.dataSetSDX.Tables[1].Rows[0][40];
                                dr[26] = this.dataSetSDX.Tables[1].Rows[0][41];
                                dr[27] = this.dataSetSDX.Tables[1].Rows[0][42];
                                dr.EndEdit();
                                break;

                            case 5: // Spacing3
                                dr.BeginEdit();

                                dr[10] = this.dataSetSDX.Tables[1].Rows[0][25];
                                dr[11] = this.dataSetSDX.Tables[1].Rows[0][26];
                                dr[12] = this.dataSetSDX.Tables[1].Rows[0][27];
                                dr[14] = this.dataSetSDX.Tables[1].Rows[0][28];
                                dr[15] = this.dataSetSDX.Tables[1].Rows[0][29];
                                dr[16] = this.dataSetSDX.Tables[1].Rows[0][30];
                                // Reads default column 32 instead of 31, as Spacing3 does in table
                                // 13.
                                dr[17] = this.dataSetSDX.Tables[1].Rows[0][32];
                                dr[19] = this.dataSetSDX.Tables[1].Rows[0][16];
                                dr[20] = this.dataSetSDX.Tables[1].Rows[0][17];
                                dr[18] = this.dataSetSDX.Tables[1].Rows[0][15];
                                dr[21] = this.dataSetSDX.Tables[1].Rows[0][18];
                                dr[22] = this.dataSetSDX.Tables[1].Rows[0][19];
                                dr[28] = this.dataSetSDX.Tables[1].Rows[0][35];
                                dr[29] = this.dataSetSDX.Tables[1].Rows[0][36];
                                dr[30] = this.dataSetSDX.Tables[1].Rows[0][37];
                                dr[31] = this.dataSetSDX.Tables[1].Rows[0][38];
                                dr[24] = this.dataSetSDX.Tables[1].Rows[0][39];
                                dr[25] = this.dataSetSDX.Tables[1].Rows[0][40];
                                dr[26] = this.dataSetSDX.Tables[1].Rows[0][41];
                                dr[27] = this.dataSetSDX.Tables[1].Rows[0][42];
                                dr.EndEdit();
                                break;

                        }

                        // This ends the mode 1 branch. Interrogation types with no inner case
                        // reach here with the row untouched and no edit started.
                        break;
                }
            }
        }
    }
}
