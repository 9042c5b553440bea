/*
 * Copies transmitter settings from the transmitter page's dataset into two other pages. The
 * sources are display row 0 and the first two rows of the transmitter's alternate table. On the
 * SDX page, the display row, the alternate code table and the interference-pulse row are
 * overwritten. On the dual-interrogation page, the values go into its dataset and into the grid
 * row of the selected transmitter. All three methods read the same source rows, so a change to the
 * transmitter schema touches each of them. Two methods raise the target page's LoadingPage flag
 * around their writes, and values are copied as raw cell objects except where Power and PRF are
 * parsed to double.
 */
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
            // Receives the parsed Power and then the parsed PRF. Its starting value is never read,
            // because TryParse always assigns its out argument before the ternary checks the
            // result.
            double temp = 0;
            // Raised while the rows are rewritten and lowered at the end, so the page can tell
            // programmatic updates from operator edits.
            tpgeXPDRSDX.LoadingPage = true;
            
            // DataRow is a reference type, so rSDX is the live row inside the SDX display table.
            // Every assignment below changes that table in place, not a copy.
            System.Data.DataRow rSDX = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0];

            // BeginEdit defers row validation and row-changed notification until EndEdit, so
            // listeners see one change instead of one per column.
            rSDX.BeginEdit();
            // Each assignment stores the source cell object as it is, so DBNull and the source's
            // boxed type carry over. The target DataColumn converts the value to its own type, or
            // throws ArgumentException if it cannot. Every source read goes through Rows[0] of the
            // transmitter display table, so that table also needs at least one row.
            rSDX[(int)eXPDRSDXDisplaytableCols.PRF] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PRF];
            rSDX[(int)eXPDRSDXDisplaytableCols.Power] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Power];
            // Mode and InterrogationMode reach the SDX row only as stored cell values. No parsing
            // or checking happens here.
            rSDX[(int)eXPDRSDXDisplaytableCols.Mode] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Mode];
            rSDX[(int)eXPDRSDXDisplaytableCols.PSP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP1];
            rSDX[(int)eXPDRSDXDisplaytableCols.PSP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP2];
            rSDX[(int)eXPDRSDXDisplaytableCols.PSP3] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP3];
            rSDX[(int)eXPDRSDXDisplaytableCols.PWP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP1];
            rSDX[(int)eXPDRSDXDisplaytableCols.PWP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP2];
            rSDX[(int)eXPDRSDXDisplaytableCols.PWP3] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP3];
            rSDX[(int)eXPDRSDXDisplaytableCols.PWP4] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP4];
            // Suppression, SLS and the TB fields come from the display row here. Each code row
            // further down takes them from the alternate table instead, so the display row and the
            // code rows can hold different values for the same field.
            rSDX[(int)eXPDRSDXDisplaytableCols.Suppression] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Suppression];
            rSDX[(int)eXPDRSDXDisplaytableCols.SLS] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.SLS];
            rSDX[(int)eXPDRSDXDisplaytableCols.SLSPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.SLSPwrDev];
            rSDX[(int)eXPDRSDXDisplaytableCols.TBPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBPwrDev];
            rSDX[(int)eXPDRSDXDisplaytableCols.TBTime] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBTime];
            rSDX[(int)eXPDRSDXDisplaytableCols.UF] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.UF];
            rSDX[(int)eXPDRSDXDisplaytableCols.RL] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.RL];
            rSDX[(int)eXPDRSDXDisplaytableCols.AQ] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.AQ];
            rSDX[(int)eXPDRSDXDisplaytableCols.BDS] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.BDS];
            rSDX[(int)eXPDRSDXDisplaytableCols.MSAddress] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.MSAddress];
            rSDX[(int)eXPDRSDXDisplaytableCols.P4PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.P4PwrDev];
            rSDX[(int)eXPDRSDXDisplaytableCols.MaskName] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.MaskName];
            rSDX[(int)eXPDRSDXDisplaytableCols.AAInt] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.AAInt];
            rSDX[(int)eXPDRSDXDisplaytableCols.InterrogationMode] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.InterrogationMode];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP1Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1Level];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP2Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2Level];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP3Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP3Level];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP4Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP4Level];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP1PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1PwrDev];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP2PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2PwrDev];
            // SDX columns 30 to 33 take transmitter columns 55 to 58 in order.
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP3PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP3PwrDev];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLP4PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP4PwrDev];
            // ElementaryEnhanced, IIS, Sync, PulseWidth and Frequency are also written by the
            // dual-interrogation method into its own display row. Both pages therefore pick up the
            // same transmitter values when both methods run.
            rSDX[(int)eXPDRSDXDisplaytableCols.ElementaryEnhanced] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.ElementaryEnhanced];
            rSDX[(int)eXPDRSDXDisplaytableCols.IIS] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.IIS];
            rSDX[(int)eXPDRSDXDisplaytableCols.Sync] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Sync];
            rSDX[(int)eXPDRSDXDisplaytableCols.PulseWidth] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PulseWidth];
            rSDX[(int)eXPDRSDXDisplaytableCols.PSP5] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP5];
            rSDX[(int)eXPDRSDXDisplaytableCols.Frequency] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Frequency];
            // The Min and Max deviation limits are copied only to the SDX page. Neither of the
            // other two methods reads them.
            rSDX[(int)eXPDRSDXDisplaytableCols.PLPwrDevMin] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLPwrDevMin];
            rSDX[(int)eXPDRSDXDisplaytableCols.PLPwrDevMax] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLPwrDevMax];
            rSDX[(int)eXPDRSDXDisplaytableCols.TBPwrDevMin] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBPwrDevMin];
            rSDX[(int)eXPDRSDXDisplaytableCols.TBPwrDevMax] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBPwrDevMax];

            // The grid may be missing, empty or have no current row. In any of those cases column
            // 58 keeps whatever value it held before.
            if (tpgeXPDRTx.dgdInterrogation != null && tpgeXPDRTx.dgdInterrogation.Rows.Count > 0 && tpgeXPDRTx.dgdInterrogation.CurrentRow != null)
            {
                // Frame comes from column 2 of the transmitter page's interrogation grid at its
                // current row, not from the dataset, so it follows the operator's grid selection.
                // The text is copied raw here. The dual-interrogation method copies the same cell
                // but may insert a space into it.
                rSDX[(int)eXPDRSDXDisplaytableCols.Frame] = tpgeXPDRTx.dgdInterrogation[2, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value;                
            }

            // Commits the edit begun above. Because it comes after the optional Frame write, that
            // value is part of the same single change.
            rSDX.EndEdit();

            // Power and PRF are parsed from the same transmitter columns 1 and 0 just copied into
            // the row. If the text does not parse, including an empty or DBNull value, the
            // fallbacks -20 and 100 are passed instead.
            tpgeXPDRSDX.SetInterferencePower(double.TryParse(tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Power].ToString(), out temp) ? temp : -20);
            // Both setters run after EndEdit, so they see a row that already holds the copied
            // values. double.TryParse(string, out) follows the current culture. For example,
            // "12.5" yields 12.5 where '.' is the decimal separator, while text such as "n/a"
            // falls back to 100.
            tpgeXPDRSDX.SetInterferencePRF(double.TryParse(tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PRF].ToString(), out temp) ? temp : 100);

            // Table 18 is rebuilt from scratch on every call and always ends with exactly two
            // rows, Mode A keyed 0 and Mode C keyed 1. Tables[13] on the transmitter side must
            // hold at least two rows, or indexing Rows[1] throws.
            tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Alternate].Rows.Clear();
            // NewRow builds a detached row with the alternate table's schema. Columns not assigned
            // below keep their column default, which is DBNull unless a DefaultValue is set. The
            // row joins the table only at Rows.Add.
            System.Data.DataRow rrSDXCode = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Alternate].NewRow();

            // Both generated code rows get 0 in column 23.
            rrSDXCode[23] = (short)0;

            // Column 0 is the key that tells the two rows apart: 0 here for Mode A and 1 below for
            // Mode C. Column 1 carries the matching label text.
            rrSDXCode[0] = (short)0;
            rrSDXCode[1] = "Mode A";
            // The Mode A row is filled from row 0 of the transmitter's alternate table, and the
            // Mode C row from row 1. That table's row order therefore decides which settings count
            // as Mode A and which as Mode C. Only this subset of pulse fields is copied; PSP3,
            // PWP4 and the fourth PLP values have no counterpart in the code rows.
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PSP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PSP1];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PSP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PSP2];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PWP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PWP1];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PWP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PWP2];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PWP3] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PWP3];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.SLS] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.SLS];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.SLSPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.SLSPwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.Suppression] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.Suppression];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.TBPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.TBPwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.TBTime] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.TBTime];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP1PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP1PwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP2PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP2PwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP3PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP3PwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP1Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP1Level];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP2Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP2Level];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP3Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP3Level];

            // Add attaches the Mode A row. Because the table was cleared above, keys 0 and 1
            // cannot collide with rows left by an earlier call.
            tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Alternate].Rows.Add(rrSDXCode);

            // Reassigning the variable leaves the Mode A row untouched, since the table already
            // holds it. A fresh detached row is built for Mode C.
            rrSDXCode = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Alternate].NewRow();

            rrSDXCode[23] = (short)0;

            // Key 1 and the "Mode C" label mark this as the second code row. The label sits in
            // column 1, like the Mode A row.
            rrSDXCode[0] = (short)1;
            rrSDXCode[1] = "Mode C";
            // Same field list as the Mode A block, but read from source row 1. When a field is
            // added to one block, add it to the other as well.
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PSP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PSP1];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PSP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PSP2];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PWP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PWP1];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PWP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PWP2];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PWP3] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PWP3];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.SLS] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.SLS];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.SLSPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.SLSPwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.Suppression] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.Suppression];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.TBPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.TBPwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.TBTime] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.TBTime];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP1PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP1PwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP2PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP2PwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP3PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP3PwrDev];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP1Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP1Level];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP2Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP2Level];
            rrSDXCode[(int)eXPDRSDXAlternateTableCols.PLP3Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP3Level];

            tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Alternate].Rows.Add(rrSDXCode);
            
            // Reached only when every step above completes. An exception earlier in the method
            // leaves LoadingPage set to true.
            tpgeXPDRSDX.LoadingPage = false;
        }

        /// <summary>
        /// Copies pulse and timing settings into the single row of the interference-pulse table
        /// (Tables[16]). That row must already exist. Unlike the other two copy methods, this one
        /// does not set LoadingPage.
        /// </summary>
        private void UpdateXPDRSDXInterfPulseFromXPDRTX()
        {         
            // A reference to the live row, so the writes below change the interference-pulse table
            // in place.
            System.Data.DataRow rInterfPulse = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterfPulse].Rows[0];

            rInterfPulse.BeginEdit();
            // Reads the same display row 0 that UpdateXPDRSDXFromXPDRTX reads. Unlike that method,
            // there is no parsing and no fallback here: raw cell objects are stored, so an
            // unparsable Power or PRF text is copied as it is.
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PRF] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PRF];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.Power] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Power];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PSP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP1];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PSP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP2];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PWP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP1];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PWP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP2];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.TBPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBPwrDev];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.TBTime] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBTime];
            // Target and source columns are not aligned here. Targets 7 to 10 take 47, 55, 48 and
            // 56, and target 4 takes 83.
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PLP1Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1Level];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PLP2Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2Level];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PLP1PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1PwrDev];
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.PLP2PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2PwrDev];
            // P2 is fed from InterfP2, a source column that no other method here reads. It is the
            // one interference-specific value on this row.
            rInterfPulse[(int)eXPDRSDXInterfPulseTableCols.P2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.InterfP2];
            // Commits all thirteen assignments as one row change.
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
            // Select() with no filter returns every row as a new array. The same variable is
            // reused later for the filtered code-table lookup.
            System.Data.DataRow[] rows = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Display].Select();

            // Only the first row returned by an unfiltered Select is updated. If the table is
            // empty, that step is skipped, but the grid cells below are still written.
            if (rows.Length > 0)
            {
                // This row is indexed by plain integer positions rather than enum names. Those
                // positions depend directly on the column order of the dual-interrogation display
                // table.
                rows[0].BeginEdit();
                
                rows[0][1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PRF];
                rows[0][2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Power];
                // Columns 70 and 71 land crosswise: 70 goes to target 4 and 71 to target 3.
                rows[0][4] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Sync];
                rows[0][3] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PulseWidth];              
                // Frequency, AAInt, BDS, ElementaryEnhanced, IIS and MaskName also go to fixed
                // positions. BDS, ElementaryEnhanced and IIS are written a second time into grid
                // cells further down.
                rows[0][23] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Frequency];
                rows[0][11] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.AAInt];
                rows[0][9] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.BDS];
                
                rows[0][8] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.ElementaryEnhanced];
                rows[0][10] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.IIS];
                
                rows[0][13] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.MaskName];

                // Commits the dataset edits before any grid cell is written.
                rows[0].EndEdit();
            }

            // These are written to grid cells directly rather than through the dataset, so they
            // depend on the grid having at least 35 columns.
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PSP1, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP1];
            // The DataGridView indexer takes the column first and the row second. A column value
            // or row index outside the grid's range throws ArgumentOutOfRangeException.
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PSP2, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP2];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PSP3, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP3];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PSP5, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PSP5];

            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PWP1, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP1];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PWP2, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP2];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PWP3, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP3];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PWP4, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PWP4];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Suppression, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Suppression];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.SLS, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.SLS];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.SLSPwrDev, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.SLSPwrDev];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.TBPwrDev, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBPwrDev];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.TBTime, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.TBTime];

            // The Mode cell written here is read back in the interrogation-type check below. This
            // write must stay ahead of that check.
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Mode, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Mode];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.P4PwrDev, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.P4PwrDev];
            // The grid takes all four PLP levels and all four PLP deviations. The code rows built
            // below take only the first three of each.
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP1Level, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1Level];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP2Level, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2Level];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP3Level, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP3Level];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP4Level, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP4Level];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP1PwrDev, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP1PwrDev];
            // Grid columns 31 to 34 take transmitter columns 55 to 58 in order.
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP2PwrDev, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP2PwrDev];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP3PwrDev, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP3PwrDev];         
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.PLP4PwrDev, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.PLP4PwrDev];
            // The grid column ElemEnhanced is fed from the ElementaryEnhanced source column.
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.ElemEnhanced, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.ElementaryEnhanced];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.BDS, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.BDS];
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.IIS, iXPDRTx].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.IIS];

            // Writes column 21 into the other transmitter's grid row, so both rows carry the same
            // value. (n + 1) % 2 maps row 0 to 1 and row 1 to 0, which assumes the grid has
            // exactly two transmitter rows.
            tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Suppression, (iXPDRTx + 1) % 2].Value = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Rows[0][(int)eTPGEXPDRTxDisplayTableCols.Suppression];            

            // The && chain short-circuits. The Mode cell is read and passed to
            // GetXPDRInterrogationType only when the transmitter page's interrogation grid exists,
            // has rows and has a current row. The block runs only when that call returns 6;
            // otherwise the Interrogation and Frame cells keep their previous values.
            if (tpgeXPDRTx.dgdInterrogation != null && tpgeXPDRTx.dgdInterrogation.Rows.Count > 0 && tpgeXPDRTx.dgdInterrogation.CurrentRow != null 
                && mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Mode, iXPDRTx].Value.ToString()) == 6)
            {
                // Column 1 of the selected interrogation row goes to the Interrogation cell.
                // Column 2 of the same row supplies the code text for Frame.
                tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Interrogation, iXPDRTx].Value = tpgeXPDRTx.dgdInterrogation[1, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value;
                string scode = tpgeXPDRTx.dgdInterrogation[2, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value.ToString();
                // A code longer than 14 characters gets a space at position 14. For example, a
                // 20-character code becomes 21 characters, with the space after the 14th. A code
                // of 14 characters or fewer is left unchanged.
                tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Frame, iXPDRTx].Value = scode.Length > 14 ? scode.Insert(14, " ") : scode;
            }

            // Both Mode A and Mode C rows are read from Tables[13], so at least two rows are
            // required. With fewer rows, the code table for this transmitter is left as it was.
            if (tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows.Count >= 2)
            {
                // Deletes this transmitter's existing code rows before adding two fresh ones, so
                // repeated calls never pile up duplicates. Rows for the other transmitter are
                // untouched. Removing inside the loop is allowed because Select returns an array,
                // not a live view of the table.
                rows = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Alternate].Select("TopBot = " + iXPDRTx.ToString());
                // With no matching rows, the removal loop is skipped and the two new rows are
                // simply added.
                if (rows.Length >= 1)
                {
                    foreach (System.Data.DataRow row in rows)
                    {
                        // DataRowCollection.Remove detaches the row outright instead of marking it
                        // Deleted. The removed rows therefore leave no pending deletion in the
                        // table's change tracking.
                        tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Alternate].Rows.Remove(row);
                    }
                }

                // A detached row with this table's schema. It joins the table only at Rows.Add.
                System.Data.DataRow rrSDXCode = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Alternate].NewRow();

                // Column 0 ties the row to the selected transmitter, matching the TopBot filter
                // used above for removal.
                rrSDXCode[0] = iXPDRTx;
                // In this table the label text sits in column 2, unlike the SDX alternate table,
                // where it sits in column 1.
                rrSDXCode[2] = "Mode A";
                // Mode A is read from source row 0 and Mode C from source row 1, the same pairing
                // the SDX page uses. The row-count guard above ensures both source rows exist.
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PSP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PSP1];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PSP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PSP2];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PWP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PWP1];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PWP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PWP2];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PWP3] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PWP3];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP1PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP1PwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP2PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP2PwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP3PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP3PwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP1Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP1Level];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP2Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP2Level];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP3Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.PLP3Level];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.Suppression] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.Suppression];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.SLS] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.SLS];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.SLSPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.SLSPwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.TBPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.TBPwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.TBTime] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[0][(int)eTPGEXPDRTxAlternateTableCols.TBTime];

                // Attaches the Mode A row under this transmitter's key.
                tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Alternate].Rows.Add(rrSDXCode);

                rrSDXCode = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Alternate].NewRow();

                rrSDXCode[0] = iXPDRTx;
                // Column 1 is set only on the Mode C row.
                rrSDXCode[1] = 1;
                rrSDXCode[2] = "Mode C";
                // Same field list as the Mode A block, read from source row 1. Both blocks must
                // list the same fields.
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PSP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PSP1];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PSP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PSP2];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PWP1] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PWP1];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PWP2] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PWP2];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PWP3] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PWP3];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP1PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP1PwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP2PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP2PwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP3PwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP3PwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP1Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP1Level];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP2Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP2Level];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.PLP3Level] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.PLP3Level];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.Suppression] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.Suppression];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.SLS] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.SLS];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.SLSPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.SLSPwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.TBPwrDev] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.TBPwrDev];
                rrSDXCode[(int)eXPDRDBLInterrAlternateTableCols.TBTime] = tpgeXPDRTx.datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate].Rows[1][(int)eTPGEXPDRTxAlternateTableCols.TBTime];

                // After this Add, the selected transmitter has exactly two code rows, Mode A first
                // and then Mode C.
                tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Alternate].Rows.Add(rrSDXCode);
            }

            // As on the SDX page, this is reached only if no step above throws. An exception
            // leaves LoadingPage true.
            tpgeXPDRDBLInterr.LoadingPage = false;
        }
    }
}
