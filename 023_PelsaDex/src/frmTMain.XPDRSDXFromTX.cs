using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;

using AlvaLor;
using CYVIDOR;
using TPGEUtilities;
using GarneVik;
using System.Security.Permissions;
using TPGEFruitPower;


namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {      
        
        public TPGEXPDRTx evmeniaXPDRTx = null;
        public TPGEXPDRDBLInterr evmeniaXPDRDBLInterr = null;
        
        
        /// <summary>
        /// Copies the transmitter page's settings into the interference-pulse (SDX) page. Column
        /// positions differ between the two datasets, so each assignment pairs a source index with
        /// a target index and must be kept in step with both schemas. Row 0 of Tables[0] must
        /// already exist on both sides.
        /// </summary>
        private void UpdateXPDRSDXFromXPDRTX()
        {
            double temp = 0;
            // Raised while the rows are rewritten and lowered at the end, so the page can tell
            // programmatic updates from operator edits.
            tpgeXPDRSDX.LoadingPage = true;
            
            System.Data.DataRow rSDX = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0];

            // BeginEdit defers row validation and row-changed notification until EndEdit, so
            // listeners see one change instead of one per column.
            rSDX.BeginEdit();
            rSDX[0] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][0];
            rSDX[1] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][1];
            rSDX[21] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][21];
            rSDX[2] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][2];
            rSDX[3] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][3];
            rSDX[4] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][4];
            rSDX[5] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][5];
            rSDX[6] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][6];
            rSDX[7] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][7];
            rSDX[8] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][8];
            rSDX[9] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][9];
            rSDX[10] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][10];
            rSDX[11] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][11];
            rSDX[12] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][12];
            rSDX[13] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][13];
            rSDX[14] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][14];
            rSDX[15] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][15];
            rSDX[16] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][16];
            rSDX[17] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][17];
            rSDX[18] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][18];
            rSDX[22] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][22];
            rSDX[23] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][44];
            rSDX[24] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][45];
            rSDX[25] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][46];
            rSDX[26] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][47];
            rSDX[27] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][48];
            rSDX[28] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][49];
            rSDX[29] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][50];
            rSDX[30] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][55];
            rSDX[31] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][56];
            // TOKEN_ADJUST_PRIVILEGES is 0x20, so this writes column 32. SDX columns 30 to 33
            // therefore take transmitter columns 55 to 58 in order.
            rSDX[TOKEN_ADJUST_PRIVILEGES] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][57];
            rSDX[33] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][58];
            rSDX[37] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][68];
            rSDX[38] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][69];
            rSDX[39] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][70];
            rSDX[40] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][71];
            rSDX[59] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][74];
            rSDX[46] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][82];
            rSDX[41] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][72];
            rSDX[42] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][73];
            rSDX[80] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][86];
            rSDX[81] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][87];

            // The grid may be missing, empty or have no current row. In any of those cases column
            // 58 keeps whatever value it held before.
            if (tpgeXPDRTx.dgdInterrogation != null && tpgeXPDRTx.dgdInterrogation.Rows.Count > 0 && tpgeXPDRTx.dgdInterrogation.CurrentRow != null)
            {
                rSDX[58] = tpgeXPDRTx.dgdInterrogation[2, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value;                
            }

            rSDX.EndEdit();

            // Power and PRF are parsed from the same transmitter columns 1 and 0 just copied into
            // the row. If the text does not parse, including an empty or DBNull value, the
            // fallbacks -20 and 100 are passed instead.
            tpgeXPDRSDX.SetInterferencePower(double.TryParse(tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][1].ToString(), out temp) ? temp : -20);
            tpgeXPDRSDX.SetInterferencePRF(double.TryParse(tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][0].ToString(), out temp) ? temp : 100);

            // Table 18 is rebuilt from scratch on every call and always ends with exactly two
            // rows, Mode A keyed 0 and Mode C keyed 1. Tables[13] on the transmitter side must
            // hold at least two rows, or indexing Rows[1] throws.
            tpgeXPDRSDX.dataSetSDX.Tables[18].Rows.Clear();
            System.Data.DataRow rrSDXCode = tpgeXPDRSDX.dataSetSDX.Tables[18].NewRow();

            // Both generated code rows get 0 in column 23.
            rrSDXCode[23] = (short)0;

            rrSDXCode[0] = (short)0;
            rrSDXCode[1] = "Mode A";
            rrSDXCode[2] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][2];
            rrSDXCode[3] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][3];
            rrSDXCode[5] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][5];
            rrSDXCode[6] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][6];
            rrSDXCode[7] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][7];
            rrSDXCode[10] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][10];
            rrSDXCode[11] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][11];
            rrSDXCode[9] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][9];
            rrSDXCode[12] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][12];
            rrSDXCode[13] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][13];
            rrSDXCode[19] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][19];
            rrSDXCode[20] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][20];
            rrSDXCode[21] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][21];
            rrSDXCode[15] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][15];
            rrSDXCode[16] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][16];
            rrSDXCode[17] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][17];

            tpgeXPDRSDX.dataSetSDX.Tables[18].Rows.Add(rrSDXCode);

            rrSDXCode = tpgeXPDRSDX.dataSetSDX.Tables[18].NewRow();

            rrSDXCode[23] = (short)0;

            rrSDXCode[0] = (short)1;
            rrSDXCode[1] = "Mode C";
            rrSDXCode[2] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][2];
            rrSDXCode[3] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][3];
            rrSDXCode[5] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][5];
            rrSDXCode[6] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][6];
            rrSDXCode[7] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][7];
            rrSDXCode[10] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][10];
            rrSDXCode[11] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][11];
            rrSDXCode[9] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][9];
            rrSDXCode[12] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][12];
            rrSDXCode[13] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][13];
            rrSDXCode[19] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][19];
            rrSDXCode[20] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][20];
            rrSDXCode[21] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][21];
            rrSDXCode[15] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][15];
            rrSDXCode[16] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][16];
            rrSDXCode[17] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][17];

            tpgeXPDRSDX.dataSetSDX.Tables[18].Rows.Add(rrSDXCode);
            
            tpgeXPDRSDX.LoadingPage = false;
        }

        /// <summary>
        /// Copies pulse and timing settings into the single row of the interference-pulse table
        /// (Tables[16]). That row must already exist. Unlike the other two copy methods, this one
        /// does not set LoadingPage.
        /// </summary>
        private void UpdateXPDRSDXInterfPulseFromXPDRTX()
        {         
            System.Data.DataRow rInterfPulse = tpgeXPDRSDX.dataSetSDX.Tables[16].Rows[0];

            rInterfPulse.BeginEdit();
            rInterfPulse[0] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][0];
            rInterfPulse[1] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][1];
            rInterfPulse[2] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][2];
            rInterfPulse[3] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][3];
            rInterfPulse[5] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][5];
            rInterfPulse[6] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][6];
            rInterfPulse[12] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][12];
            rInterfPulse[13] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][13];
            // Target and source columns are not aligned here. Targets 7 to 10 take 47, 55, 48 and
            // 56, and target 4 takes 83.
            rInterfPulse[7] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][47];
            rInterfPulse[9] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][48];
            rInterfPulse[8] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][55];
            rInterfPulse[10] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][56];
            rInterfPulse[4] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][83];
            rInterfPulse.EndEdit();        
        }

        /// <summary>
        /// Mirrors the transmitter settings into the two-transmitter interrogation page, for the
        /// transmitter currently selected in its grid. Values go both to the bound dataset and
        /// straight into grid cells.
        /// </summary>
        private void UpdateXPDRDBLInterrFromTX()
        {
            // dgdTransmitter must have a current row, or this throws before LoadingPage is raised.
            // Every grid write below uses this row index.
            int iXPDRTx = tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index;

            tpgeXPDRDBLInterr.LoadingPage = true;
            System.Data.DataRow[] rows = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[0].Select();

            // Only the first row returned by an unfiltered Select is updated. If the table is
            // empty, that step is skipped, but the grid cells below are still written.
            if (rows.Length > 0)
            {
                rows[0].BeginEdit();
                
                rows[0][1] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][0];
                rows[0][2] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][1];
                // Columns 70 and 71 land crosswise: 70 goes to target 4 and 71 to target 3.
                rows[0][4] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][70];
                rows[0][3] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][71];              
                rows[0][23] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][82];
                rows[0][11] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][45];
                rows[0][9] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][17];
                
                rows[0][8] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][68];
                rows[0][10] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][69];
                
                rows[0][13] = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][44];

                rows[0].EndEdit();
            }

            // These are written to grid cells directly rather than through the dataset, so they
            // depend on the grid having at least 35 columns.
            tpgeXPDRDBLInterr.dgdTransmitter[13, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][2];
            tpgeXPDRDBLInterr.dgdTransmitter[14, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][3];
            tpgeXPDRDBLInterr.dgdTransmitter[15, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][4];
            tpgeXPDRDBLInterr.dgdTransmitter[16, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][74];

            tpgeXPDRDBLInterr.dgdTransmitter[17, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][5];
            tpgeXPDRDBLInterr.dgdTransmitter[18, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][6];
            tpgeXPDRDBLInterr.dgdTransmitter[19, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][7];
            tpgeXPDRDBLInterr.dgdTransmitter[20, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][8];
            tpgeXPDRDBLInterr.dgdTransmitter[21, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][9];
            tpgeXPDRDBLInterr.dgdTransmitter[22, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][10];
            tpgeXPDRDBLInterr.dgdTransmitter[23, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][11];
            tpgeXPDRDBLInterr.dgdTransmitter[24, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][12];
            tpgeXPDRDBLInterr.dgdTransmitter[25, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][13];

            tpgeXPDRDBLInterr.dgdTransmitter[0, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][21];
            tpgeXPDRDBLInterr.dgdTransmitter[26, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][22];
            tpgeXPDRDBLInterr.dgdTransmitter[27, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][47];
            tpgeXPDRDBLInterr.dgdTransmitter[28, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][48];
            tpgeXPDRDBLInterr.dgdTransmitter[29, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][49];
            tpgeXPDRDBLInterr.dgdTransmitter[30, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][50];
            tpgeXPDRDBLInterr.dgdTransmitter[31, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][55];
            // TOKEN_ADJUST_PRIVILEGES is 0x20, so this is grid column 32. Grid columns 31 to 34
            // take transmitter columns 55 to 58 in order.
            tpgeXPDRDBLInterr.dgdTransmitter[TOKEN_ADJUST_PRIVILEGES, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][56];
            tpgeXPDRDBLInterr.dgdTransmitter[33, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][57];         
            tpgeXPDRDBLInterr.dgdTransmitter[34, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][58];
            tpgeXPDRDBLInterr.dgdTransmitter[9, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][68];
            tpgeXPDRDBLInterr.dgdTransmitter[10, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][17];
            tpgeXPDRDBLInterr.dgdTransmitter[11, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][69];

            // Writes column 21 into the other transmitter's grid row, so both rows carry the same
            // value. (n + 1) % 2 maps row 0 to 1 and row 1 to 0, which assumes the grid has
            // exactly two transmitter rows.
            tpgeXPDRDBLInterr.dgdTransmitter[21, (iXPDRTx + 1) % 2].Value = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0][9];            

            if (tpgeXPDRTx.dgdInterrogation != null && tpgeXPDRTx.dgdInterrogation.Rows.Count > 0 && tpgeXPDRTx.dgdInterrogation.CurrentRow != null 
                && mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[0, iXPDRTx].Value.ToString()) == 6)
            {
                tpgeXPDRDBLInterr.dgdTransmitter[1, iXPDRTx].Value = tpgeXPDRTx.dgdInterrogation[1, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value;
                string scode = tpgeXPDRTx.dgdInterrogation[2, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value.ToString();
                // A code longer than 14 characters gets a space at position 14. For example, a
                // 20-character code becomes 21 characters, with the space after the 14th. A code
                // of 14 characters or fewer is left unchanged.
                tpgeXPDRDBLInterr.dgdTransmitter[2, iXPDRTx].Value = scode.Length > 14 ? scode.Insert(14, " ") : scode;
            }

            // Both Mode A and Mode C rows are read from Tables[13], so at least two rows are
            // required. With fewer rows, the code table for this transmitter is left as it was.
            if (tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows.Count >= 2)
            {
                // Deletes this transmitter's existing code rows before adding two fresh ones, so
                // repeated calls never pile up duplicates. Rows for the other transmitter are
                // untouched. Removing inside the loop is allowed because Select returns an array,
                // not a live view of the table.
                rows = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].Select("TopBot = " + iXPDRTx.ToString());
                if (rows.Length >= 1)
                {
                    foreach (System.Data.DataRow row in rows)
                    {
                        tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].Rows.Remove(row);
                    }
                }

                System.Data.DataRow rrSDXCode = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].NewRow();

                // Column 0 ties the row to the selected transmitter, matching the TopBot filter
                // used above for removal.
                rrSDXCode[0] = iXPDRTx;
                rrSDXCode[2] = "Mode A";
                rrSDXCode[3] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][2];
                rrSDXCode[4] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][3];
                rrSDXCode[6] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][5];
                rrSDXCode[7] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][6];
                rrSDXCode[8] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][7];
                rrSDXCode[20] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][19];
                rrSDXCode[21] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][20];
                rrSDXCode[22] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][21];
                rrSDXCode[16] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][15];
                rrSDXCode[17] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][16];
                rrSDXCode[18] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][17];
                rrSDXCode[10] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][9];
                rrSDXCode[11] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][10];
                rrSDXCode[12] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][11];
                rrSDXCode[13] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][12];
                rrSDXCode[14] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[0][13];

                tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].Rows.Add(rrSDXCode);

                rrSDXCode = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].NewRow();

                rrSDXCode[0] = iXPDRTx;
                // Column 1 is set only on the Mode C row.
                rrSDXCode[1] = 1;
                rrSDXCode[2] = "Mode C";
                rrSDXCode[3] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][2];
                rrSDXCode[4] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][3];
                rrSDXCode[6] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][5];
                rrSDXCode[7] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][6];
                rrSDXCode[8] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][7];
                rrSDXCode[20] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][19];
                rrSDXCode[21] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][20];
                rrSDXCode[22] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][21];
                rrSDXCode[16] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][15];
                rrSDXCode[17] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][16];
                rrSDXCode[18] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][17];
                rrSDXCode[10] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][9];
                rrSDXCode[11] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][10];
                rrSDXCode[12] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][11];
                rrSDXCode[13] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][12];
                rrSDXCode[14] = tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows[1][13];

                tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].Rows.Add(rrSDXCode);
            }

            tpgeXPDRDBLInterr.LoadingPage = false;
        }
    }
}
