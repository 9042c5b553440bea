/*
 * Keeps the working pulse row in dataSetSDX and the ITable entries in step with the test mode and
 * interrogation type chosen in the combo boxes. ResetPulse copies starting values from the first
 * row of Tables[1] into the first row of Tables[0] for fixed and verification tests, and hands the
 * double-interrogation and ITable modes to their own reset methods. SetPulseVariable runs
 * ResetPulse when the selected pulse variable changes, then passes each relevant ITable entry to
 * UpdateITable with a schema built for the current mode, and finally clears the drag offsets.
 * ValidPowerLevel reads power limits from the row that matches the mode and rowindex and reports
 * whether mytools.ApplyCoerceToInterval leaves the requested value unchanged. All three methods
 * branch on cboTestMode first, and the first two also branch on cboInterrType.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TalsaVex;
using TPGEUtilities;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        //------------------------------------------------------------------------
        //Initialize the test pulse
        //------------------------------------------------------------------------
        public void ResetPulse()
        {
            // Held true while the copies and the delegated resets below run, and set back to false
            // once the chosen branch has finished.
            LoadingPage = true;

            // Test modes other than the four handled here fall through and leave the data
            // unchanged.
            switch (cboTestMode.SelectedIndex)
            {
                // Fixed and Verification share one path. The type chosen in cboInterrType decides
                // which columns of the starting row in Tables[1] are copied into the working row
                // in Tables[0]. Types with no case here leave Tables[0] as it is.
                case (int)XPDRMode.Fixed:
                case (int)XPDRMode.Verification:
                    //Single Interrogation
                    switch (cboInterrType.SelectedIndex)
                    {
                        // Copies starting columns 2, 3 and 8 to 10 into working columns 2, 3 and 5
                        // to 7. Unlike the CommD cases, working columns 4 and 8 are not written
                        // here.
                        case (int)SDXInterrType.SDXFXInterrogationMode_S:
                            // BeginEdit puts the row in edit mode and holds back its validation
                            // events until EndEdit ends the edit for all the assignments together.
                            // Both tables need at least one row, or Rows[0] throws
                            // IndexOutOfRangeException.
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            dataSetSDX.Tables[0].Rows[0][2] = dataSetSDX.Tables[1].Rows[0][2];
                            dataSetSDX.Tables[0].Rows[0][3] = dataSetSDX.Tables[1].Rows[0][3];
                            dataSetSDX.Tables[0].Rows[0][5] = dataSetSDX.Tables[1].Rows[0][8];
                            dataSetSDX.Tables[0].Rows[0][6] = dataSetSDX.Tables[1].Rows[0][9];
                            dataSetSDX.Tables[0].Rows[0][7] = dataSetSDX.Tables[1].Rows[0][10];
                            dataSetSDX.Tables[0].Rows[0][10] = dataSetSDX.Tables[1].Rows[0][16];
                            dataSetSDX.Tables[0].Rows[0][11] = dataSetSDX.Tables[1].Rows[0][17];
                            // Column 9 is written after 10 and 11 but still takes starting column
                            // 15, so working columns 9 to 13 map to starting columns 15 to 19.
                            // This block and the 26 to 33 block below are the same in every case
                            // except the random group and SingleCommA.
                            dataSetSDX.Tables[0].Rows[0][9] = dataSetSDX.Tables[1].Rows[0][15];
                            dataSetSDX.Tables[0].Rows[0][12] = dataSetSDX.Tables[1].Rows[0][18];
                            dataSetSDX.Tables[0].Rows[0][13] = dataSetSDX.Tables[1].Rows[0][19];
                            // Working columns 30 to 33 come from starting columns 35 to 38, and
                            // the next four lines fill working 26 to 29 from starting 39 to 42.
                            // The copy order therefore does not follow the working column numbers.
                            dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                            dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                            dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                            dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                            dataSetSDX.Tables[0].Rows[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                            dataSetSDX.Tables[0].Rows[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                            dataSetSDX.Tables[0].Rows[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                            dataSetSDX.Tables[0].Rows[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        // Same as Mode S, except that working columns 4 and 8 are also filled,
                        // from starting columns 4 and 11.
                        case (int)SDXInterrType.SDXCommD:
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            dataSetSDX.Tables[0].Rows[0][2] = dataSetSDX.Tables[1].Rows[0][2];
                            dataSetSDX.Tables[0].Rows[0][3] = dataSetSDX.Tables[1].Rows[0][3];
                            dataSetSDX.Tables[0].Rows[0][4] = dataSetSDX.Tables[1].Rows[0][4];
                            dataSetSDX.Tables[0].Rows[0][5] = dataSetSDX.Tables[1].Rows[0][8];
                            dataSetSDX.Tables[0].Rows[0][6] = dataSetSDX.Tables[1].Rows[0][9];
                            dataSetSDX.Tables[0].Rows[0][7] = dataSetSDX.Tables[1].Rows[0][10];
                            dataSetSDX.Tables[0].Rows[0][8] = dataSetSDX.Tables[1].Rows[0][11];
                            dataSetSDX.Tables[0].Rows[0][10] = dataSetSDX.Tables[1].Rows[0][16];
                            dataSetSDX.Tables[0].Rows[0][11] = dataSetSDX.Tables[1].Rows[0][17];
                            dataSetSDX.Tables[0].Rows[0][9] = dataSetSDX.Tables[1].Rows[0][15];
                            dataSetSDX.Tables[0].Rows[0][12] = dataSetSDX.Tables[1].Rows[0][18];
                            dataSetSDX.Tables[0].Rows[0][13] = dataSetSDX.Tables[1].Rows[0][19];
                            dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                            dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                            dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                            dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                            dataSetSDX.Tables[0].Rows[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                            dataSetSDX.Tables[0].Rows[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                            dataSetSDX.Tables[0].Rows[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                            dataSetSDX.Tables[0].Rows[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        case (int)SDXInterrType.SDXCommD_Extended:
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            dataSetSDX.Tables[0].Rows[0][2] = dataSetSDX.Tables[1].Rows[0][2];
                            dataSetSDX.Tables[0].Rows[0][3] = dataSetSDX.Tables[1].Rows[0][3];
                            dataSetSDX.Tables[0].Rows[0][4] = dataSetSDX.Tables[1].Rows[0][4];
                            dataSetSDX.Tables[0].Rows[0][5] = dataSetSDX.Tables[1].Rows[0][8];
                            dataSetSDX.Tables[0].Rows[0][6] = dataSetSDX.Tables[1].Rows[0][9];
                            dataSetSDX.Tables[0].Rows[0][7] = dataSetSDX.Tables[1].Rows[0][10];
                            // This is the only line that differs from CommD: working column 8
                            // takes starting column 33 instead of 11.
                            dataSetSDX.Tables[0].Rows[0][8] = dataSetSDX.Tables[1].Rows[0][33];
                            dataSetSDX.Tables[0].Rows[0][10] = dataSetSDX.Tables[1].Rows[0][16];
                            dataSetSDX.Tables[0].Rows[0][11] = dataSetSDX.Tables[1].Rows[0][17];
                            dataSetSDX.Tables[0].Rows[0][9] = dataSetSDX.Tables[1].Rows[0][15];
                            dataSetSDX.Tables[0].Rows[0][12] = dataSetSDX.Tables[1].Rows[0][18];
                            dataSetSDX.Tables[0].Rows[0][13] = dataSetSDX.Tables[1].Rows[0][19];
                            dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                            dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                            dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                            dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                            dataSetSDX.Tables[0].Rows[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                            dataSetSDX.Tables[0].Rows[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                            dataSetSDX.Tables[0].Rows[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                            dataSetSDX.Tables[0].Rows[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        case (int)SDXInterrType.SDXMark1:
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            // Mark1 reads its leading fields from starting columns 25, 26 and 28
                            // to 30 instead of 2, 3 and 8 to 10. As with Mode S, working columns 4
                            // and 8 are not written.
                            dataSetSDX.Tables[0].Rows[0][2] = dataSetSDX.Tables[1].Rows[0][25];
                            dataSetSDX.Tables[0].Rows[0][3] = dataSetSDX.Tables[1].Rows[0][26];
                            dataSetSDX.Tables[0].Rows[0][5] = dataSetSDX.Tables[1].Rows[0][28];
                            dataSetSDX.Tables[0].Rows[0][6] = dataSetSDX.Tables[1].Rows[0][29];
                            dataSetSDX.Tables[0].Rows[0][7] = dataSetSDX.Tables[1].Rows[0][30];
                            dataSetSDX.Tables[0].Rows[0][10] = dataSetSDX.Tables[1].Rows[0][16];
                            dataSetSDX.Tables[0].Rows[0][11] = dataSetSDX.Tables[1].Rows[0][17];
                            dataSetSDX.Tables[0].Rows[0][9] = dataSetSDX.Tables[1].Rows[0][15];
                            dataSetSDX.Tables[0].Rows[0][12] = dataSetSDX.Tables[1].Rows[0][18];
                            dataSetSDX.Tables[0].Rows[0][13] = dataSetSDX.Tables[1].Rows[0][19];
                            dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                            dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                            dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                            dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                            dataSetSDX.Tables[0].Rows[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                            dataSetSDX.Tables[0].Rows[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                            dataSetSDX.Tables[0].Rows[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                            dataSetSDX.Tables[0].Rows[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        case (int)SDXInterrType.SDXMark1_Extended:
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            dataSetSDX.Tables[0].Rows[0][2] = dataSetSDX.Tables[1].Rows[0][25];
                            dataSetSDX.Tables[0].Rows[0][3] = dataSetSDX.Tables[1].Rows[0][26];
                            // Compared with Mark1, this case also fills working column 4 from
                            // starting column 27 and working column 8 from starting column 31.
                            dataSetSDX.Tables[0].Rows[0][4] = dataSetSDX.Tables[1].Rows[0][27];
                            dataSetSDX.Tables[0].Rows[0][5] = dataSetSDX.Tables[1].Rows[0][28];
                            dataSetSDX.Tables[0].Rows[0][6] = dataSetSDX.Tables[1].Rows[0][29];
                            dataSetSDX.Tables[0].Rows[0][7] = dataSetSDX.Tables[1].Rows[0][30];
                            dataSetSDX.Tables[0].Rows[0][8] = dataSetSDX.Tables[1].Rows[0][31];
                            dataSetSDX.Tables[0].Rows[0][10] = dataSetSDX.Tables[1].Rows[0][16];
                            dataSetSDX.Tables[0].Rows[0][11] = dataSetSDX.Tables[1].Rows[0][17];
                            dataSetSDX.Tables[0].Rows[0][9] = dataSetSDX.Tables[1].Rows[0][15];
                            dataSetSDX.Tables[0].Rows[0][12] = dataSetSDX.Tables[1].Rows[0][18];
                            dataSetSDX.Tables[0].Rows[0][13] = dataSetSDX.Tables[1].Rows[0][19];
                            dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                            dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                            dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                            dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                            dataSetSDX.Tables[0].Rows[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                            dataSetSDX.Tables[0].Rows[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                            dataSetSDX.Tables[0].Rows[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                            dataSetSDX.Tables[0].Rows[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        case (int)SDXInterrType.SDXMark1_Extended2:
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            dataSetSDX.Tables[0].Rows[0][2] = dataSetSDX.Tables[1].Rows[0][25];
                            dataSetSDX.Tables[0].Rows[0][3] = dataSetSDX.Tables[1].Rows[0][26];
                            dataSetSDX.Tables[0].Rows[0][4] = dataSetSDX.Tables[1].Rows[0][27];
                            dataSetSDX.Tables[0].Rows[0][5] = dataSetSDX.Tables[1].Rows[0][28];
                            dataSetSDX.Tables[0].Rows[0][6] = dataSetSDX.Tables[1].Rows[0][29];
                            dataSetSDX.Tables[0].Rows[0][7] = dataSetSDX.Tables[1].Rows[0][30];
                            // The only difference from Mark1_Extended is that working column 8
                            // comes from starting column 32.
                            dataSetSDX.Tables[0].Rows[0][8] = dataSetSDX.Tables[1].Rows[0][32];
                            dataSetSDX.Tables[0].Rows[0][10] = dataSetSDX.Tables[1].Rows[0][16];
                            dataSetSDX.Tables[0].Rows[0][11] = dataSetSDX.Tables[1].Rows[0][17];
                            dataSetSDX.Tables[0].Rows[0][9] = dataSetSDX.Tables[1].Rows[0][15];
                            dataSetSDX.Tables[0].Rows[0][12] = dataSetSDX.Tables[1].Rows[0][18];
                            dataSetSDX.Tables[0].Rows[0][13] = dataSetSDX.Tables[1].Rows[0][19];
                            dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                            dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                            dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                            dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                            dataSetSDX.Tables[0].Rows[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                            dataSetSDX.Tables[0].Rows[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                            dataSetSDX.Tables[0].Rows[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                            dataSetSDX.Tables[0].Rows[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        // Mark10 has the widest copy: working 2 to 4 from starting 5 to 7, working
                        // 5 to 7 from 12 to 14, and working 8 from 46. It is the only case that
                        // also fills working 14 to 18 from 20 to 24, and working 59 from 45.
                        case (int)SDXInterrType.SDXMark10:
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            dataSetSDX.Tables[0].Rows[0][2] = dataSetSDX.Tables[1].Rows[0][5];
                            dataSetSDX.Tables[0].Rows[0][3] = dataSetSDX.Tables[1].Rows[0][6];
                            dataSetSDX.Tables[0].Rows[0][4] = dataSetSDX.Tables[1].Rows[0][7];
                            dataSetSDX.Tables[0].Rows[0][5] = dataSetSDX.Tables[1].Rows[0][12];
                            dataSetSDX.Tables[0].Rows[0][6] = dataSetSDX.Tables[1].Rows[0][13];
                            dataSetSDX.Tables[0].Rows[0][7] = dataSetSDX.Tables[1].Rows[0][14];
                            dataSetSDX.Tables[0].Rows[0][8] = dataSetSDX.Tables[1].Rows[0][46];
                            dataSetSDX.Tables[0].Rows[0][10] = dataSetSDX.Tables[1].Rows[0][16];
                            dataSetSDX.Tables[0].Rows[0][11] = dataSetSDX.Tables[1].Rows[0][17];
                            dataSetSDX.Tables[0].Rows[0][9] = dataSetSDX.Tables[1].Rows[0][15];
                            dataSetSDX.Tables[0].Rows[0][12] = dataSetSDX.Tables[1].Rows[0][18];
                            dataSetSDX.Tables[0].Rows[0][13] = dataSetSDX.Tables[1].Rows[0][19];
                            dataSetSDX.Tables[0].Rows[0][14] = dataSetSDX.Tables[1].Rows[0][20];
                            dataSetSDX.Tables[0].Rows[0][15] = dataSetSDX.Tables[1].Rows[0][21];
                            dataSetSDX.Tables[0].Rows[0][16] = dataSetSDX.Tables[1].Rows[0][22];
                            dataSetSDX.Tables[0].Rows[0][17] = dataSetSDX.Tables[1].Rows[0][23];
                            dataSetSDX.Tables[0].Rows[0][18] = dataSetSDX.Tables[1].Rows[0][24];
                            dataSetSDX.Tables[0].Rows[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                            dataSetSDX.Tables[0].Rows[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                            dataSetSDX.Tables[0].Rows[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                            dataSetSDX.Tables[0].Rows[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                            dataSetSDX.Tables[0].Rows[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                            dataSetSDX.Tables[0].Rows[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                            dataSetSDX.Tables[0].Rows[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                            dataSetSDX.Tables[0].Rows[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                            dataSetSDX.Tables[0].Rows[0][59] = dataSetSDX.Tables[1].Rows[0][45];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        // The four random types share a copy of just two fields, working columns
                        // 39 and 40 from starting columns 43 and 44. Every other working column
                        // keeps its current value.
                        case (int)SDXInterrType.SDXCommBRANDOM:
                        case (int)SDXInterrType.SDXRandom_CommA_CommC:
                        case (int)SDXInterrType.SDXRandomCommB_Extended:
                        case (int)SDXInterrType.SDXRandomFS_Extended:
                            dataSetSDX.Tables[0].Rows[0].BeginEdit();
                            dataSetSDX.Tables[0].Rows[0][39] = dataSetSDX.Tables[1].Rows[0][43];
                            dataSetSDX.Tables[0].Rows[0][40] = dataSetSDX.Tables[1].Rows[0][44];
                            dataSetSDX.Tables[0].Rows[0].EndEdit();
                            break;
                        // SingleCommA skips the table copy and goes through ResetAlternatePulse
                        // with 0 and true.
                        case (int)SDXInterrType.SDXSingleCommA:
                            ResetAlternatePulse(0, true);
                            break;
                    }
                    break;
                // The double-interrogation and ITable modes ignore cboInterrType here and are
                // reset by their own methods.
                case (int)XPDRMode.DoubleInterrogation:
                    ResetDoubleInterrogationPulse();
                    break;
                case (int)XPDRMode.ITable:
                    ResetITablePulse();
                    break;
            }
            LoadingPage = false;
        }

        //------------------------------------------------------------------------
        //Set Which Pulse parameter variable may change
        //------------------------------------------------------------------------
        public void SetPulseVariable(byte value)
        {
            // The reset and the ITable updates run only when the requested variable differs from
            // the current one. The assignments after this block run on every call, so repeating
            // the same value still sets the state to ON and zeroes the drag offsets.
            if (PulseVariable != value)
            {
                // z holds the RowIndex searched for in ITable. j is the number of source rows and
                // row counts the rows visited, so row == j marks the last row in the loops below.
                var z = (short)0;
                int row, j;

                j = 0;row = 0;

                // ResetPulse runs first, so the working data is back at its starting values before
                // any UpdateITable call below.
                ResetPulse();// Reset Pulse to Start      

                switch (cboTestMode.SelectedIndex)
                {
                    case (int)XPDRMode.Fixed:
                    case (int)XPDRMode.Verification:
                        switch (cboInterrType.SelectedIndex)
                        {
                            // SingleCommA has two entries at RowIndex 0, one for mode P1 and one
                            // for P2, so each is located and updated separately. The ITable.Count
                            // check skips all updates when the list is empty.
                            case (int)SDXInterrType.SDXSingleCommA:
                                if (ITable.Count > 0)
                                {
                                    // P1 always gets false as the third argument. Only P2 can get
                                    // true, and only when chkInterference is unchecked. FindIndex
                                    // returns -1 when no entry matches, and that -1 is passed on
                                    // unchanged.
                                    UpdateITable(ITable.FindIndex(m =>  m.RowIndex == 0 && m.Mode == (int)eXPDRSDXInterrogationType.P1),
                                        eXPDRSDXEditableFields.Mode, false, GetSingleInterrSchema(0, 0));
                                    UpdateITable(ITable.FindIndex(m => m.RowIndex == 0 && m.Mode == (int)eXPDRSDXInterrogationType.P2),
                                        eXPDRSDXEditableFields.Mode, chkInterference.Checked == false, GetSingleInterrSchema(0, 1));
                                }
                                break;
                            default:
                                // Other single types update the entry at list position 0 directly
                                // rather than by search. The third argument is true when
                                // chkInterference is unchecked.
                                if (ITable.Count > 0)
                                    UpdateITable(0, eXPDRSDXEditableFields.Mode, chkInterference.Checked == false, GetSingleInterrSchema());
                                break;
                        }
                        break;
                    case (int)XPDRMode.DoubleInterrogation:
                        // The third argument can be true only for the last row of Tables[13]. For
                        // example, with three rows, row becomes 1, 2 and 3, and only the third row
                        // passes chkInterference.Checked == false; the first two pass false.
                        j = dataSetSDX.Tables[13].Rows.Count;

                        foreach (DataRow r in dataSetSDX.Tables[13].Rows)
                        {
                            // Column 12 holds the RowIndex to match, and text that does not parse
                            // as a short gives 0. The out write happens before the conditional
                            // reads z, so a successful parse keeps the parsed value.
                            z = short.TryParse(r[12].ToString(), out z) ? z : (short)0;
                            // Column 0 is turned into an interrogation type by
                            // mytools.GetXPDRInterrogationType and compared with the SDXInterrType
                            // values.
                            var mode = mytools.GetXPDRInterrogationType(r[0].ToString());
                            switch (mode)
                            {
                                case (int)SDXInterrType.SDXSingleCommA:
                                    // row is incremented before the comparison, so it already
                                    // equals j when the last row is reached.
                                    row++;
                                    if (ITable.Count > 0)
                                    {
                                        UpdateITable(ITable.FindIndex(m => m.RowIndex == z && m.Mode == (int)eXPDRSDXInterrogationType.P1),
                                            eXPDRSDXEditableFields.Mode, false, GetSingleDoubleInterrSchema(r, 0));
                                        // As in the single-interrogation case, P1 always gets
                                        // false, while P2 gets the interference flag only when
                                        // this is the last row.
                                        UpdateITable(ITable.FindIndex(m =>  m.RowIndex == z && m.Mode == (int)eXPDRSDXInterrogationType.P2),
                                            eXPDRSDXEditableFields.Mode, row == j ? chkInterference.Checked == false : false, GetSingleDoubleInterrSchema(r, 1));
                                    }
                                    break;
                                default:
                                    // Other types match on RowIndex alone, so FindIndex returns
                                    // the first entry with that index whatever its Mode.
                                    row++;
                                    if (ITable.Count > 0)
                                        UpdateITable(ITable.FindIndex(m => m.RowIndex == z), eXPDRSDXEditableFields.Mode, 
                                            row == j ? chkInterference.Checked == false : false, GetSingleDoubleInterrSchema(r));
                                    break;
                            }
                        }
                        break;
                    case (int)XPDRMode.ITable:
                        // ITable mode walks Tables[17] the same way: one UpdateITable call per
                        // row, with the interference flag only on the last row.
                        j = dataSetSDX.Tables[17].Rows.Count;

                        foreach (DataRow r in dataSetSDX.Tables[17].Rows)
                        {
                            // Column 0 counts from 1 and is shifted to a RowIndex counting from 0:
                            // "3" gives 2 and "1" gives 0. Text that does not parse also gives 0,
                            // so it lands on the same entry as "1".
                            z = short.TryParse(r[0].ToString(), out z) ? (short)(z - 1) : (short)0;
                            row++;
                            if (ITable.Count > 0)
                                UpdateITable(ITable.FindIndex(m => m.RowIndex == z),
                                    eXPDRSDXEditableFields.Mode, row == j ? chkInterference.Checked == false : false, GetSingleITableSchema(r));
                        }
                        break;
                }
            }
            // The value is stored after the comparison above, so the next call compares against it
            // to detect a change.
            PulseVariable = value;
            pulsevarstate = "ON";

            //Reset Mouse Drag offsets
            pulseampoffset = 0;
            // These are zeroed together with pulseampoffset, so no drag offset left over from
            // before this call carries forward.
            pulseposoffset = 0;
            pulsewidthoffset = 0;
        }

        //------------------------------------------------------------------------
        //Validate New Power Level
        //------------------------------------------------------------------------
        public bool ValidPowerLevel(int rowindex, double value, ref double coerce)
        {
            // x receives each TryParse result in turn. The two limit arguments are evaluated left
            // to right, so each conditional reads the value its own parse just wrote.
            var x = 0d;

            switch (cboTestMode.SelectedIndex)
            {
                case (int)XPDRMode.Fixed:
                case (int)XPDRMode.Verification:
                    // Fixed and Verification ignore rowindex and read the limits from working
                    // columns 41 and 42. Text that does not parse falls back to -19 for the first
                    // limit and 9 for the second.
                    coerce = mytools.ApplyCoerceToInterval(value,
                        double.TryParse(dataSetSDX.Tables[0].Rows[0][41].ToString(), out x) ? x : -19,
                        double.TryParse(dataSetSDX.Tables[0].Rows[0][42].ToString(), out x) ? x : 9);
                    break;
                case (int)XPDRMode.DoubleInterrogation:
                    // Double-interrogation limits come from columns 34 and 35 of the first
                    // Tables[13] row whose topbot equals rowindex. The filter is built by joining
                    // rowindex into a DataTable.Select expression.
                    var y = dataSetSDX.Tables[13].Select("topbot = " + rowindex);

                    // With no matching row, coerce keeps the value the caller passed in, so the
                    // result compares value with that incoming coerce. The same holds for test
                    // modes with no case here.
                    if(y.Length > 0)
                        coerce = mytools.ApplyCoerceToInterval(value,
                            double.TryParse(y[0][34].ToString(), out x) ? x : -19,
                            double.TryParse(y[0][35].ToString(), out x) ? x : 9);
                    break;
                case (int)XPDRMode.ITable:
                    // Here the Number column is matched to rowindex as given, while
                    // SetPulseVariable subtracts 1 from Number to get a RowIndex. The first limit
                    // argument comes from column 33 and the second from column 32, the reverse of
                    // their column order.
                    var z = dataSetSDX.Tables[17].Select("Number = " + rowindex);

                    if (z.Length > 0)
                        coerce = mytools.ApplyCoerceToInterval(value,
                            double.TryParse(z[0][33].ToString(), out x) ? x : -19,
                            double.TryParse(z[0][32].ToString(), out x) ? x : 9);
                    break;
            }
            // This is an exact double comparison: it is true only when coerce equals value. For
            // example, in Fixed mode with both limit columns unparsable, the limits become -19 and
            // 9, and the method returns true exactly when ApplyCoerceToInterval hands back value
            // unchanged for them.
            return value == coerce;
        }

    }
}
