/*
 * Copies transponder settings from the SDX page's data set into the transmit page's data set, so
 * the transmit page shows the values the SDX source holds. The interrogation type is read from
 * column 21 of the first row of SDX table 0. It selects which one of transmit tables 4 to 10 gets
 * a per-type copy. For type 11, it instead spreads the first two rows of SDX table 18 over
 * transmit tables 4 and 7. Afterwards the shared row of transmit table 0 is refreshed, the power
 * deviation range is reset, and type 6 also passes its current interrogation to the transmit page.
 * When SDX table 18 has at least two rows, transmit table 13 is rebuilt from them as two rows
 * labelled Mode A and Mode C.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using SYTATIX;
using NationalInstruments.UI;//for scopes
using NationalInstruments.UI.WindowsForms;
using SoltaVel;
using TalsaVex;
using AlvaLor;
using GarneVik;
using TPGEUtilities;
using System.Security.Cryptography;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Flag passed unchanged to the transmit page's reply group box refresh; nothing in this
        /// method sets it.
        /// </summary>
        private bool FromXPDRSDX;

        /// <summary>
        /// Transmit page whose data set is written here: row 0 of tables 0 and 4 to 10, and the
        /// whole of table 13.
        /// </summary>
        public AlvaLor.TPGEXPDRTx tpgeXPDRTx;
        /// <summary>
        /// Source page, held in a static field so every form instance shares it; only tables 0 and
        /// 18 of its data set are read here, and it must be set before the method runs.
        /// </summary>
        public static CYVIDOR.TPGEXPDRSDX tpgeXPDRSDX;

        /// <summary>
        /// Expects row 0 in SDX table 0 and row 0 in each transmit table it writes, since every
        /// copy goes through a Rows[0] indexer.
        /// </summary>
        private void UpdateXPDRTxFromXPDRSDX()
        {
            // The second argument is true only when the current menu's text exactly equals one of
            // the two pulse settings menu names, since CompareTo returns 0 only on a match. The
            // third argument is the same interrogation type that drives the switch below.
            tpgeXPDRTx.RefreshReplyGroupBox(FromXPDRSDX, collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0
                || collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0,
                mytools.GetXPDRInterrogationType(tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][21].ToString()));

            DataRow drXPDR;
            // The type is parsed from the text of column 21. The switch handles 0 to 6 and 11; any
            // other value matches no case, so only the shared table 0 update and the steps after
            // it run.
            byte it = mytools.GetXPDRInterrogationType(tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][21].ToString());

            switch (it)
            {
                // Types 0 and 1 share an 18-column layout. SDX columns 0 to 3 copy straight
                // across. Column 4 is skipped, so 5 to 7 land in 4 to 6, 9 to 11 in 7 to 9, and 12
                // and 13 in 10 and 11. Then 30, 31 and the PLP3PwrDev column fill 12 to 14, and 26
                // to 28 fill 15 to 17.
                case 0:
                    drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[4].Rows[0];
                    // Between BeginEdit and EndEdit the assignments are held as proposed values;
                    // constraint checks and the row-changed notification wait until EndEdit.
                    drXPDR.BeginEdit();
                    drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
                    drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
                    drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
                    drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];

                    drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
                    drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
                    drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];

                    drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
                    drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
                    // Column 7 is written after 8 and 9; inside one edit the assignment order does
                    // not change the committed row.
                    drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];

                    drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
                    drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
                    drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
                    drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
                    drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
                    drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
                    drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
                    drXPDR.EndEdit();
                    break;
                // Types 2 to 5 share a 23-column layout. SDX columns 0 to 13 copy index for index,
                // then 22 goes to 14, 30 and 31 to 15 and 16, PLP3PwrDev to 17, 33 to 18, and 26
                // to 29 to 19 to 22. Only the target table differs: tables 5, 6, 8 and 9 for types
                // 2, 4, 3 and 5.
                case 2:
                    drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[5].Rows[0];

                    drXPDR.BeginEdit();

                    drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
                    drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
                    drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
                    drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];
                    drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][4];
                    drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
                    drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
                    drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];
                    drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][8];
                    drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
                    drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
                    drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];
                    drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
                    drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
                    drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][22];
                    drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
                    drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
                    drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
                    drXPDR[18] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][33];
                    drXPDR[19] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[20] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
                    drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
                    drXPDR[22] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][29];

                    drXPDR.EndEdit();
                    break;
                // Same layout as type 2, written to transmit table 6.
                case 4:
                    drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[6].Rows[0];
                    drXPDR.BeginEdit();

                    drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
                    drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
                    drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
                    drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];
                    drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][4];
                    drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
                    drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
                    drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];
                    drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][8];
                    drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
                    drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
                    drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];
                    drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
                    drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
                    drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][22];
                    drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
                    drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
                    drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
                    drXPDR[18] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][33];
                    drXPDR[19] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[20] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
                    drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
                    drXPDR[22] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][29];

                    drXPDR.EndEdit();
                    break;
                // Same layout as type 0, written to transmit table 7; table 7 is also the second
                // target of type 11.
                case 1:
                    drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[7].Rows[0];
                    drXPDR.BeginEdit();

                    drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
                    drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
                    drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
                    drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];

                    drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
                    drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
                    drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];

                    drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
                    drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
                    drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];

                    drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
                    drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
                    drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
                    drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
                    drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
                    drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
                    drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
                    drXPDR.EndEdit();
                    break;
                // Same layout as type 2, written to transmit table 8.
                case 3:
                    drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[8].Rows[0];
                    drXPDR.BeginEdit();

                    drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
                    drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
                    drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
                    drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];
                    drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][4];
                    drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
                    drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
                    drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];
                    drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][8];
                    drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
                    drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
                    drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];
                    drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
                    drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
                    drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][22];
                    drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
                    drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
                    drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
                    drXPDR[18] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][33];
                    drXPDR[19] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[20] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
                    drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
                    drXPDR[22] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][29];

                    drXPDR.EndEdit();
                    break;
                // Same layout as type 2, written to transmit table 9.
                case 5:
                    drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[9].Rows[0];
                    drXPDR.BeginEdit();

                    drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
                    drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
                    drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
                    drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];
                    drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][4];
                    drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
                    drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
                    drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];
                    drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][8];
                    drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
                    drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
                    drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];
                    drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
                    drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
                    drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][22];
                    drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
                    drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
                    drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
                    drXPDR[18] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][33];
                    drXPDR[19] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[20] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
                    drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
                    drXPDR[22] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][29];

                    drXPDR.EndEdit();
                    break;
                // Type 6 has its own layout in transmit table 10. Columns 0 to 7 copy straight, 9
                // to 11 go to 8 to 10, and 12 to 18 go to 11 to 17. Then 30, 31, PLP3PwrDev, 26 to
                // 28 and 59 fill 18 to 24.
                case 6:
                    drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[10].Rows[0];
                    drXPDR.BeginEdit();

                    drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
                    drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
                    drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
                    drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];
                    drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][4];
                    drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
                    drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
                    drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];
                    drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
                    drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
                    drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];
                    drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
                    drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
                    drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][14];
                    drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][15];
                    drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][16];
                    drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][17];
                    drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][18];
                    drXPDR[18] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
                    drXPDR[19] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
                    drXPDR[20] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
                    drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[22] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
                    drXPDR[23] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
                    drXPDR[24] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][59];

                    // Columns 25 to 27 take SDX columns 8, 30 and 26, so column 26 appears at both
                    // 21 and 27 and column 30 at both 18 and 26 of this row.
                    drXPDR[25] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][8];
                    drXPDR[27] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
                    drXPDR[26] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];

                    drXPDR.EndEdit();
                    break;
                // Type 11 reads the first two rows of SDX table 18 instead of table 0. Row 0 fills
                // transmit table 4 and row 1 fills transmit table 7, the tables used by types 0
                // and 1. With fewer than two rows in table 18, nothing is copied in this case.
                case 11:
                    if (tpgeXPDRSDX.dataSetSDX.Tables[18].Rows.Count >= 2)
                    {
                        drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[4].Rows[0];

                        drXPDR.BeginEdit();
                        // Columns 0 and 1 of the target row are not written, so they keep their
                        // previous values; only column 2 onward comes from table 18.
                        drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][2];
                        drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][3];

                        drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][5];
                        drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][6];
                        drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][7];

                        drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][10];
                        drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][11];
                        drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][9];

                        drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][12];
                        drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][13];

                        // In table 18 rows, columns 19 to 21 stand where table 0 has 30, 31 and
                        // PLP3PwrDev, and 15 to 17 where it has 26 to 28. The shared table 0
                        // update below uses the same pairing.
                        drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][19];
                        drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][20];
                        drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][21];
                        drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][15];
                        drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][16];
                        drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][17];
                        drXPDR.EndEdit();


                        // The second row of table 18 goes through the same column map into
                        // transmit table 7.
                        drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[7].Rows[0];

                        drXPDR.BeginEdit();
                        drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][2];
                        drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][3];

                        drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][5];
                        drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][6];
                        drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][7];

                        drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][10];
                        drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][11];
                        drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][9];

                        drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][12];
                        drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][13];

                        drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][19];
                        drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][20];
                        drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][21];
                        drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][15];
                        drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][16];
                        drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][17];
                        drXPDR.EndEdit();
                    }

                    break;
            }


            // Shared row of transmit table 0, written for every interrogation type; column 21
            // carries the raw type text across unchanged.
            drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0];
            drXPDR.BeginEdit();
            drXPDR[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
            drXPDR[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
            drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][21];
            // For type 11, the value comes from the table 18 row at the pulse tab's selected
            // index, so tab 0 reads row 0 and tab 1 reads row 1. Other types read row 0 of table
            // 0. The selected index must name an existing row of table 18.
            drXPDR[2] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][2] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
            drXPDR[3] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][3] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];
            drXPDR[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][4];
            // Column 74 takes SDX column 59, the same source that type 6 puts in column 24 of
            // table 10.
            drXPDR[74] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][59];
            drXPDR[5] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][5] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
            drXPDR[6] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][6] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
            drXPDR[7] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][7] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];
            drXPDR[8] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][8];
            drXPDR[9] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][9] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];
            drXPDR[10] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][10] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
            drXPDR[11] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][11] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
            drXPDR[12] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][12] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
            drXPDR[13] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][13] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
            // Columns 14 to 18 are copied from table 0 for every type; the table 18 columns with
            // those numbers are routed to 47 to 49 instead.
            drXPDR[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][14];
            drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][15];
            drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][16];
            drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][17];
            drXPDR[18] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][18];
            drXPDR[22] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][22];
            drXPDR[44] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][23];
            drXPDR[45] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][24];
            drXPDR[46] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][25];
            // Example: for type 11 with tab 1 selected, column 47 takes column 15 of table 18 row
            // 1, whereas type 0 fills it from column 26 of table 0.
            drXPDR[47] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][15] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
            drXPDR[48] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][16] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
            drXPDR[49] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][17] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
            drXPDR[50] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][29];
            // Columns 55 to 57 follow the same pairing: table 18 columns 19 to 21 for type 11,
            // otherwise 30, 31 and PLP3PwrDev from table 0.
            drXPDR[55] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][19] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
            drXPDR[56] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][20] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
            drXPDR[57] = it == 11 ? tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[tpgeXPDRTx.tabPulse.SelectedIndex][21] : tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][(int)CYVIDOR.eXPDRSDXDisplaytableCols.PLP3PwrDev];
            drXPDR[58] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][33];
            // Columns 68 to 71 take 37 to 40; column 37 is also the bool passed to
            // UpdateCurrentInterrogation for type 6 below.
            drXPDR[68] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][37];
            drXPDR[69] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][38];
            drXPDR[70] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][39];
            drXPDR[71] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][40];
            drXPDR[82] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][46];
            drXPDR[84] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][62];
            drXPDR[85] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][63];
            drXPDR[44] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][23];
            // EndEdit commits all proposed values together, and the deferred constraint checks and
            // change notification happen here.
            drXPDR.EndEdit();

            // Runs after the commit, so anything it reads from table 0 already holds the copied
            // values.
            tpgeXPDRTx.SetPowerDevRange();
            // Type 6 also passes the transmit page column 58 as text, column 24 parsed as an
            // unsigned number and column 37 as a bool. Convert.ToUInt32 throws if column 24's text
            // is not a non-negative integer. The bool cast is an unboxing, so column 37 must hold
            // a boxed bool and not DBNull.
            if (mytools.GetXPDRInterrogationType(tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][21].ToString()) == 6)
            {
                tpgeXPDRTx.UpdateCurrentInterrogation(tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][58].ToString(), Convert.ToUInt32(tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][24].ToString()), (bool)tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][37]);
            }
            // Runs for any interrogation type, not only 11, whenever table 18 has two or more
            // rows; rows beyond the second are not read.
            if (tpgeXPDRSDX.dataSetSDX.Tables[18].Rows.Count >= 2)
            {
                #region update multiple xpdr pulse interro
                // Clearing first keeps table 13 at exactly two rows however often this method is
                // called.
                tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows.Clear();
                // NewRow gives a detached row filled with the table's defaults; columns 0, 4, 8,
                // 14 and 18 are not set here, so they keep those defaults.
                drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[13].NewRow();
                drXPDR[1] = "Mode A";
                drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][2];
                drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][3];

                drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][5];
                drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][6];
                drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][7];

                drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][10];
                drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][11];
                drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][9];

                drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][12];
                drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][13];

                drXPDR[19] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][19];
                drXPDR[20] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][20];
                drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][21];
                drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][15];
                drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][16];
                drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[0][17];
                // Add attaches the new row; until then it is not part of table 13.
                tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows.Add(drXPDR);

                drXPDR = tpgeXPDRTx.datasetXPDRTx.Tables[13].NewRow();
                // The Mode C row sets column 0 to 1, while the Mode A row leaves it at its
                // default.
                drXPDR[0] = 1;
                drXPDR[1] = "Mode C";
                // Same column-for-column copy as the Mode A row, taken from row 1 of table 18.
                drXPDR[2] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][2];
                drXPDR[3] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][3];
                drXPDR[5] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][5];
                drXPDR[6] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][6];
                drXPDR[7] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][7];

                drXPDR[10] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][10];
                drXPDR[11] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][11];
                drXPDR[9] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][9];

                drXPDR[12] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][12];
                drXPDR[13] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][13];

                drXPDR[19] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][19];
                drXPDR[20] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][20];
                drXPDR[21] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][21];
                drXPDR[15] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][15];
                drXPDR[16] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][16];
                drXPDR[17] = tpgeXPDRSDX.dataSetSDX.Tables[18].Rows[1][17];
                tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows.Add(drXPDR);
                #endregion
            }
        }
    }
}
