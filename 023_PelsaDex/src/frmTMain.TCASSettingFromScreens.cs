          /*
           * Keeps two in-memory DataSets of this form in step: dataSetTCASMain of tcasmainScreen
           * and datasetTCASMenu of tcasSettingScreen. Each holds its values in row 0 of several
           * tables. UpdateTCASSettingFromMenuScreen copies menu tables 0 to 6 into main tables 3
           * to 9. UpdateTCASSettingFromMainScreen copies them back and also fans one column of
           * each of main tables 4 to 9 out into menu tables 9 to 14. The combo box handlers read a
           * comma-separated Tag, commit the chosen item to the menu DataSet, sometimes mirror it
           * into the main DataSet, and then start a hardware-side step such as an OEM wait, a
           * power-range wait or a receiver path change; most of them do nothing while
           * tcasSettingScreen.LoadingPage is set.
           */
          using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using PelsaDex.Properties;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using SoltaVel;
using TPGEReedSol;
using TPGEMessage;
using DorbeVan;
using TPGEUtilities;
using AlvaLor;
using GarneVik;
using System.Data;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region UpdateTForm Methods

        /// <summary>
        /// Pushes values edited on the settings screen into the main screen's DataSet. Every table
        /// involved must already have a row 0, or the Rows[0] access throws. Menu table n (0 to 6)
        /// lands in main table n + 3; for example menu table 4 fills main table 7. Only row 0 is
        /// copied, and only the columns listed, so any other columns of a target row keep their old
        /// values.
        /// </summary>
        private void UpdateTCASSettingFromMenuScreen()
        {
            // The wait cursor stays up for the whole copy and is replaced only after the last
            // table has been written.
            Cursor = Cursors.WaitCursor;
            DataRow row;
            // Main table 3 is the target of menu table 0. The two tables do not share a column
            // layout, so this block maps columns one by one instead of copying by the same index.
            row = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0];
            // BeginEdit holds the row's changes as a proposed version until EndEdit, so row change
            // events and constraint checks run once for the whole block instead of after each
            // assignment.
            row.BeginEdit();//decide
            //1:ReceiverPath;2:Frequency;3:AntennaPath;6:SACTAlt;7:TrackResolution;
            {
                // Menu columns 0, 1 and 2 go to the same positions in the main row.
                row[0] = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][0];
                row[1] = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][1];
                row[2] = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][2];

                // Columns 5 and 6 also keep their positions. Main columns 3 and 4 are never
                // written here and keep whatever they held.
                row[5] = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][5];
                row[6] = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][6];
                // The mapping shifts here: menu column 9 feeds main column 7.
                // UpdateTCASSettingFromMainScreen reverses this by copying main column 7 back into
                // menu column 9.
                row[7] = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][9];

                // Menu column 12 feeds main column 8. HandleEventTCASSModeOnSelectedIndexChanged
                // also writes this same pair directly, setting both cells to the selected item
                // text.
                row[8] = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][12];
            }
            // Commits the proposed values into the row's current version.
            row.EndEdit();

            // From here on each pair of tables shares one layout. Columns 0 to 11 are copied index
            // for index from menu table 1 into main table 4, and the same pattern repeats for menu
            // tables 2 to 6 into main tables 5 to 9.
            row = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0];
            row.BeginEdit();//au+
            {
                row[0] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][0];
                row[1] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][1];
                row[2] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][2];
                row[3] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][3];
                row[4] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][4];
                row[5] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][5];
                row[6] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][6];
                row[7] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][7];
                row[8] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][8];
                row[9] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][9];
                // Column 11 is written before column 10. Inside one edit block the order does not
                // change the result, because both values are committed together at EndEdit.
                row[11] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][11];
                row[10] = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][10];
            }
            row.EndEdit();

            row = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0];
            row.BeginEdit();//Au-
            {
                row[0] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][0];
                row[1] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][1];
                row[2] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][2];
                row[3] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][3];
                row[4] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][4];
                row[5] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][5];
                row[6] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][6];
                row[7] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][7];
                row[8] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][8];
                row[9] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][9];
                row[11] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][11];
                row[10] = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][10];
            }
            row.EndEdit();

            row = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0];
            row.BeginEdit();//bu+
            {
                row[0] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][0];
                row[1] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][1];
                row[2] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][2];
                row[3] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][3];
                row[4] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][4];
                row[5] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][5];
                row[6] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][6];
                row[7] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][7];
                row[8] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][8];
                row[9] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][9];
                row[11] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][11];
                row[10] = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][10];
            }
            row.EndEdit();

            row = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0];
            row.BeginEdit();//bu-
            {
                row[0] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][0];
                row[1] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][1];
                row[2] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][2];
                row[3] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][3];
                row[4] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][4];
                row[5] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][5];
                row[6] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][6];
                row[7] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][7];
                row[8] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][8];
                row[9] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][9];
                row[11] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][11];
                row[10] = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][10];
            }
            row.EndEdit();

            row = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0];
            row.BeginEdit();//cu+
            {
                row[0] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][0];
                row[1] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][1];
                row[2] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][2];
                row[3] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][3];
                row[4] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][4];
                row[5] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][5];
                row[6] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][6];
                row[7] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][7];
                row[8] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][8];
                row[9] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][9];
                row[11] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][11];
                row[10] = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][10];
            }
            row.EndEdit();

            row = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0];
            row.BeginEdit();//cu-
            {
                row[0] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][0];
                row[1] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][1];
                row[2] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][2];
                row[3] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][3];
                row[4] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][4];
                row[5] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][5];
                row[6] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][6];
                row[7] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][7];
                row[8] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][8];
                row[9] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][9];
                row[11] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][11];
                row[10] = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][10];
            }
            row.EndEdit();

            // Sets the cursor to the hand shape when touch controls are active and to the default
            // arrow otherwise; it does not go back to whatever cursor showed before the call.
            Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Copies the main screen's DataSet back into the settings screen's DataSet, the inverse of
        /// UpdateTCASSettingFromMenuScreen. Main table n (3 to 9) goes to menu table n - 3, and
        /// columns 0 to 11 are copied by index. The exception is the first table, whose columns 7
        /// and 8 move to menu columns 9 and 12. For each of main tables 4 to 9, its column 9 value
        /// is also written into all nine columns (0 to 8) of one of menu tables 9 to 14. Unlike the
        /// opposite direction, this method does not change the cursor.
        /// </summary>
        private void UpdateTCASSettingFromMainScreen()
        {
            DataRow row;
            // Menu table 0 receives main table 3 using the reverse of the forward column mapping.
            // Menu columns 3, 4, 7, 8, 10 and 11 are not touched.
            row = tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0];
            row.BeginEdit();//TCAS_A
            //1:ReceiverPath;2:Frequency;3:AntennaPath;6:SACTAlt;7:TrackResolution;
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][0];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][1];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][2];

                // Columns 0 to 2 and 5 to 6 return to the same positions they were copied from.
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][5];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][6];
                // Main column 7 goes back to menu column 9, and in the next line main column 8
                // goes to menu column 12, exactly reversing the forward mapping.
                row[9] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][7];

                row[12] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][8];
            }
            row.EndEdit();

            // Main table 4 fills menu table 1 index for index across columns 0 to 11.
            row = tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0];
            row.BeginEdit();//ALTITUDE_REPORTING_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][0];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][1];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][2];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][3];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][4];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][5];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][6];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][7];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][8];
                row[9] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[10] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][10];
                row[11] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][11];
            }
            row.EndEdit();

            // Menu table 9 is not copied column for column. Every one of its nine columns receives
            // the same value, column 9 of main table 4. For example, if that cell holds 500,
            // columns 0 to 8 of menu table 9 all become 500.
            row = tcasSettingScreen.datasetTCASMenu.Tables[9].Rows[0];
            row.BeginEdit();//StartAltitudeFor_ALTITUDE_REPORTING_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
            }
            row.EndEdit();

            // Main table 5 goes to menu table 2 here, and its column 9 fills menu table 10 in the
            // next block. The pairs continue this way: main 6 goes to menu 3 and 11, main 7 to
            // menu 4 and 12, main 8 to menu 5 and 13, and main 9 to menu 6 and 14.
            row = tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0];
            row.BeginEdit();//PLANE_2_REPORTING_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][0];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][1];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][2];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][3];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][4];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][5];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][6];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][7];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][8];
                row[9] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[10] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][10];
                row[11] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][11];
            }
            row.EndEdit();

            // This is the same fan-out as for menu table 9, fed from column 9 of main table 5.
            row = tcasSettingScreen.datasetTCASMenu.Tables[10].Rows[0];
            row.BeginEdit();//StartAltitudeFor_PLANE2_REPORTING_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
            }
            row.EndEdit();

            row = tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0];
            row.BeginEdit();//AS_REPLY_VARY_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][0];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][1];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][2];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][3];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][4];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][5];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][6];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][7];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][8];
                row[9] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[10] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][10];
                row[11] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][11];
            }
            row.EndEdit();

            // Column 9 of main table 6 fans out into all nine columns of menu table 11.
            row = tcasSettingScreen.datasetTCASMenu.Tables[11].Rows[0];
            row.BeginEdit();//StartAltitudeFor_AS_REPLY_VARY_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
            }
            row.EndEdit();

            row = tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0];
            row.BeginEdit();//GTC_RVSM_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][0];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][1];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][2];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][3];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][4];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][5];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][6];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][7];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][8];
                row[9] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[10] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][10];
                row[11] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][11];
            }
            row.EndEdit();

            // Column 9 of main table 7 fans out into all nine columns of menu table 12.
            row = tcasSettingScreen.datasetTCASMenu.Tables[12].Rows[0];
            row.BeginEdit();//StartAltitudeFor_GTC_RVSM_A
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
            }
            row.EndEdit();

            row = tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0];
            row.BeginEdit();//TCAS_B
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][0];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][1];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][2];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][3];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][4];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][5];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][6];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][7];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][8];
                row[9] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[10] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][10];
                row[11] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][11];
            }
            row.EndEdit();

            // Column 9 of main table 8 fans out into all nine columns of menu table 13.
            row = tcasSettingScreen.datasetTCASMenu.Tables[13].Rows[0];
            row.BeginEdit();//StartAltitudeFor_TCAS_B
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
            }
            row.EndEdit();

            row = tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0];
            row.BeginEdit();//ALTITUDE_REPORTING_B
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][0];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][1];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][2];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][3];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][4];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][5];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][6];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][7];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][8];
                row[9] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[10] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][10];
                row[11] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][11];
            }
            row.EndEdit();

            // Last fan-out: column 9 of main table 9 fills menu table 14. Neither update method
            // here reads menu tables 9 to 14 back, so these tables only receive data in this
            // direction.
            row = tcasSettingScreen.datasetTCASMenu.Tables[14].Rows[0];
            row.BeginEdit();//StartAltitudeFor_ALTITUDE_REPORTING_B
            {
                row[0] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[1] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[2] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[3] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[4] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[5] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[6] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[7] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
                row[8] = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
            }
            row.EndEdit();
        }
        #endregion end of Update


        #region UI Event Handling Helpers
        /// <summary>
        /// event on selected index changed
        /// </summary>
        private void HandleEventOEMSelectedOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The cast assumes the sender is a ComboBox; any other sender throws
            // InvalidCastException.
            ComboBox cb = ((ComboBox)(sender));
            // Tag must hold at least three comma-separated parts: the second is a numeric offset
            // and the third a field name. A Tag such as "x,4,OEM" yields offset 4 and field name
            // "OEM". Fewer parts throw IndexOutOfRangeException.
            string[] fields = cb.Tag.ToString().Split(',');
            // Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
            // for values outside -32768 to 32767. The result is then widened to int.
            int payloadSpecificOffset = Convert.ToInt16(fields[1]);
            string fieldname = fields[2];

            // A negative offset or an empty field name disables the handler for this combo box.
            // While the settings page is loading, nothing is written or started, so values set
            // during loading do not trigger an OEM change.
            if (payloadSpecificOffset >= 0 && fieldname.Length > 0 && !this.tcasSettingScreen.LoadingPage)
            {
                // this forces an edit if not done already
                if (cb.DataBindings["SelectedItem"].IsBinding)
                    cb.DataBindings["SelectedItem"].WriteValue();
                else
                    this.tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][5] = cb.SelectedItem.ToString();
                // AcceptChanges on the whole menu DataSet commits every pending change in all its
                // tables, not only this column. Afterwards every row reports Unchanged.
                this.tcasSettingScreen.datasetTCASMenu.AcceptChanges();

                // The OEM wait starts only when AutoPrgPathName is empty. When a path is set, the
                // selection is stored but nothing further runs.
                if (this.AutoPrgPathName.Length <= 0)
                {
                    // If the OEM wait worker is still running, an error is shown and the handler
                    // returns. The new selection has already been committed above, and the combo
                    // box stays enabled.
                    if (this.backWaitingForOEM != null && this.backWaitingForOEM.IsBusy)
                    {
                        ShowError(1, true, "Invalid Phase Table Load (reload).");
                        return;
                    }

                    // The combo box is disabled before the wait starts, and nothing in this
                    // handler enables it again.
                    cb.Enabled = false;
                    // mytools.GetOEM turns the selected item's text into an OEM byte; with no
                    // selected item, 0 is passed.
                    byte preOEM = cb.SelectedItem != null ? mytools.GetOEM(cb.SelectedItem.ToString()) : (byte)0;
                    BeginWaitingForOEMReady(preOEM, false);

                    // The flag is cleared only after the wait has been started, and
                    // ProceedThruCollectionForEnablingSoftKeys is called after that.
                    DoTTG7000OEMSelect = false;
                    ProceedThruCollectionForEnablingSoftKeys();
                }
            }
        }

        /// <summary>
        /// Handles a change of the mode combo box. The selection is stored in menu table 0 column
        /// 12 and mirrored into main table 3 column 8, the same pair of cells the two update
        /// methods map onto each other. A power-range wait then starts if the chosen range differs
        /// from the current one for the selected processor. Tag parsing and its exceptions match
        /// the OEM handler.
        /// </summary>
        private void HandleEventTCASSModeOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = ((ComboBox)(sender));
            string[] fields = cb.Tag.ToString().Split(',');
            int payloadSpecificOffset = Convert.ToInt16(fields[1]);
            string fieldname = fields[2];

            if (payloadSpecificOffset >= 0 && fieldname.Length > 0 && !this.tcasSettingScreen.LoadingPage)
            {
                // this forces an edit if not done already
                if (cb.DataBindings["SelectedItem"].IsBinding)
                    cb.DataBindings["SelectedItem"].WriteValue();
                else
                    this.tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][12] = cb.SelectedItem.ToString();
                // AcceptChanges runs on the whole menu DataSet, as in the OEM handler.
                this.tcasSettingScreen.datasetTCASMenu.AcceptChanges();

                // Writing the main cell directly keeps the main DataSet in step without waiting
                // for UpdateTCASSettingFromMenuScreen. Only main table 3 is then committed.
                this.tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][8] = cb.SelectedItem.ToString();
                this.tcasmainScreen.dataSetTCASMain.Tables[3].AcceptChanges();

                // High/Low current PowerRange
                byte currentBaseRange = cb.SelectedIndex == 1
                                                           ? (byte)1
                                                           : cb.SelectedIndex == 2
                                                                 ? (byte)2
                                                                 : (byte)0;
                // currentBaseRange is 1 for index 1, 2 for index 2 and 0 for anything else,
                // including index 0 and -1 when nothing is selected. It is compared with
                // PowerModeByEProcessor for the processor in WhichEProcessor. For example, index 2
                // against a stored mode of 0 differs, so a change starts, while a matching mode
                // skips the rest.
                if ((byte)this.PowerModeByEProcessor[(byte)WhichEProcessor] != currentBaseRange)
                {
                    // The wait starts only when the worker exists and is idle. If it is null or
                    // busy, nothing more happens and the selection written above stays in place.
                    if (this.backWaitingForHighPwr != null && !this.backWaitingForHighPwr.IsBusy)
                    {
                        cb.Enabled = false;

                        // The raw SelectedIndex is passed here, not currentBaseRange; the two
                        // agree for indexes 0, 1 and 2.
                        BeginWaitingForHighPowerReady((byte)cb.SelectedIndex);
                        // This calls ThruCollectionForEnablingSoftKeys, a different method from
                        // the ProceedThruCollectionForEnablingSoftKeys used by the OEM handler.
                        ThruCollectionForEnablingSoftKeys();
                    }
                }
            }
        }
        /// <summary>
        /// helper method to update powerrange based on selected antenna
        /// </summary>
        private void HandleEventAntennaPathOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tag is parsed the same way as in the other handlers, with the same exceptions.
            ComboBox cb = ((ComboBox)(sender));
            string[] fields = cb.Tag.ToString().Split(',');
            int payloadSpecificOffset = Convert.ToInt16(fields[1]);
            string fieldname = fields[2];

            // There is no LoadingPage check here, so this handler also runs while the settings
            // page loads, including the call into FromUIToKernel below. The binding lookup is
            // null-checked, so a combo box without a SelectedItem binding writes directly into the
            // AntennaPath column of the TCASMenu table.
            if (payloadSpecificOffset >= 0 && fieldname.Length > 0)
            {
                // this forces an edit if not done already
                if (cb.DataBindings["SelectedItem"] != null && cb.DataBindings["SelectedItem"].IsBinding)
                    cb.DataBindings["SelectedItem"].WriteValue();
                else
                    this.tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.TCASMenu].Rows[0][(int)eTCASMenuTableCols.AntennaPath] = cb.SelectedItem.ToString();
                // This handler does not write the antenna path into the main DataSet, unlike the
                // receiver path and mode handlers. After the commit, the selected index is sent as
                // a byte to FromUIToKernel.Debugging_PowerRangePath.
                this.tcasSettingScreen.datasetTCASMenu.AcceptChanges();

                // switching of power Range vs Antenna Path
                FromUIToKernel.Debugging_PowerRangePath((byte)cb.SelectedIndex);
            }
        }
        
        /// <summary>
        /// Handles the receiver path combo box. The item text is stored in menu table 0 column 0
        /// and main table 3 column 0, the pair the update methods copy index for index.
        /// SetReceiverPath then receives the index as a byte.
        /// </summary>
        private void HandleEventRcvrPathOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = ((ComboBox)(sender));
            string[] fields = cb.Tag.ToString().Split(',');
            int payloadSpecificOffset = Convert.ToInt16(fields[1]);
            string fieldname = fields[2];

            if (payloadSpecificOffset >= 0 && fieldname.Length > 0 && !this.tcasSettingScreen.LoadingPage)
            {
                if (cb.DataBindings["SelectedItem"].IsBinding)
                    cb.DataBindings["SelectedItem"].WriteValue();
                else
                    this.tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][0] = cb.SelectedItem.ToString();
                // Only menu table 0 is committed here, while the OEM and mode handlers commit the
                // whole menu DataSet.
                this.tcasSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();

                this.tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][0] = cb.SelectedItem.ToString();
                this.tcasmainScreen.dataSetTCASMain.Tables[3].AcceptChanges();

                // SetReceiverPath runs after both DataSets hold the new value. In the default
                // unchecked context, a SelectedIndex of -1 becomes 255 after the byte cast.
                SetReceiverPath((byte)cb.SelectedIndex);
            }
        }
        #endregion

        #region BackWorker Helpers
        
        /// <summary>
        /// Helper method to write a freq value to the config file.
        /// Logic was repeated for GenA, GenB ... GenF, so the logic is implemented once (with more calls to the helper)
        /// </summary>
        private void WriteFrequencyToConfig(string pathname, byte txid, double dvalue)
        {
            // txid 0 to 5 selects SignalGeneratorA to SignalGeneratorF. Any other value matches no
            // case, so nothing is written and no error is raised. For example, txid 3 with dvalue
            // 1030.5 stores the text of 1030.5 under section SignalGeneratorD, key Frequency, in
            // the config at pathname.
            switch (txid)
            {
                case 0:
                    // dvalue.ToString() formats with the current culture, so the decimal separator
                    // in the stored text follows the machine's regional settings, for example a
                    // comma instead of a point.
                    ApplicationConfig.SetConfigValueFromPathName(pathname,
                      "SignalGeneratorA",
                      "Frequency",
                      dvalue.ToString());
                    break;
                case 1:
                    ApplicationConfig.SetConfigValueFromPathName(pathname,
                      "SignalGeneratorB",
                      "Frequency",
                      dvalue.ToString());
                    break;
                case 2:
                    ApplicationConfig.SetConfigValueFromPathName(pathname,
                      "SignalGeneratorC",
                      "Frequency",
                      dvalue.ToString());
                    break;
                case 3:
                    ApplicationConfig.SetConfigValueFromPathName(pathname,
                      "SignalGeneratorD",
                      "Frequency",
                      dvalue.ToString());
                    break;
                case 4:
                    ApplicationConfig.SetConfigValueFromPathName(pathname,
                      "SignalGeneratorE",
                      "Frequency",
                      dvalue.ToString());
                    break;
                case 5:
                    ApplicationConfig.SetConfigValueFromPathName(pathname,
                      "SignalGeneratorF",
                      "Frequency",
                      dvalue.ToString());
                    break;
            }
        }
        #endregion
    }
}
