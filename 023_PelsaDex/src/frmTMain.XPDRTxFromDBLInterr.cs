/*
 * Copies one row of the double-interrogation transmitter grid into the transponder transmitter
 * dataset, turning each cell's text into a typed value or a fixed fallback. The method first
 * refreshes the reply group box. It then fills the per-type settings row chosen by the
 * interrogation type, then the shared main row in table 0. Finally it sets the power range, passes
 * on the ES levels for the ES type, rebuilds table 13 from table 11 and, for the military type,
 * moves alternate data to the display. Three scratch parse results are reused throughout, and the
 * unsigned one still holds the JRA value when the ES call reads it.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using TPGEUtilities;
using SYTATIX;
using SoltaVel;
using TPGEReedSol;
using DorbeVan;
using AlvaLor;
using System.Data;
using System.ServiceProcess;
using System.IO.Ports;
using System.Xml.Serialization;
using TPGEExportData;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Interrogator/XPDR
        /// <summary>
        /// topbot is the grid row index, passed as the second DataGridView indexer argument, and
        /// also the TopBot value used to filter table 11. For example, topbot 1 reads row 1 of
        /// dgdTransmitter and selects with the filter text "TopBot = 1". A negative value skips
        /// everything after the table 0 row is fetched. Every cell read here must hold a non-null
        /// Value, because each is read through Value.ToString(), and calling that on a null
        /// reference throws NullReferenceException. Nothing is returned; the effect is the edited
        /// rows in tpgeXPDRTx.datasetXPDRTx.
        /// </summary>
        private void UpdateXPDRTxFromXPDRDBLInterr(Int16 topbot)
        {
            // Shared out-target for every Int16.TryParse below; only its value right after each
            // TryParse matters, since the next parse overwrites it.
            short Iresult = 0;
            // Shared out-target for every Double.TryParse below. TryParse sets it to 0 on failure,
            // so the ternary fallback, not Dresult, supplies the stored value when the text does
            // not parse.
            double Dresult = 0;
            // Written only by the JRA parse near the end of the block. It keeps that value so the
            // ES branch can pass it on, so any new UInt32.TryParse placed between those two points
            // would change what is sent.
            uint Uresult = 0;
            // Fetched before the topbot check, so table 0 of datasetXPDRTx must already hold at
            // least one row even when topbot is negative, or Rows[0] throws
            // IndexOutOfRangeException. The same variable is later reused to build the new table
            // 13 rows.
            DataRow myrowT = tpgeXPDRTx.datasetXPDRTx.Tables[0].Rows[0];

            //First update the selection combobox
            if (topbot >= 0)
            {
                // The second argument is true when the current menu's text compares equal
                // (CompareTo returns 0) to either pulse settings menu name. The third is the
                // interrogation type converted from the JtxType cell. This refresh happens before
                // any dataset row is changed.
                tpgeXPDRTx.RefreshReplyGroupBox(FromXPDRSDX, (collectionMenus[currentMenu].ToString().CompareTo("Pulse Settings Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Interrogation Pulse Settings Menu") == 0), mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JtxType, topbot].Value.ToString()));
                // The same JtxType text is converted again to pick which per-type table row
                // receives this grid row. Types 0 to 5 each own one of tables 4 to 9, Mode_ES owns
                // table 10, and MILITARY_1090 reuses tables 4 and 7. C# rejects duplicate case
                // labels, so the Mode_ES and MILITARY_1090 constants cannot equal 0 to 5.
                switch (mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JtxType, topbot].Value.ToString()))
                {
                    // Type 0 writes columns 0 to 17, with no PS bit, C2 width, JA margin, P4 or JA
                    // mid columns. JF1R2 lands in column 7 and Jtype in column 8 even though they
                    // are written out of index order, which DataRow indexing allows.
                    case 0:
                        {
                            // Only the first row of each per-type table is used, so that row must
                            // already exist before this call.
                            DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[4].Rows[0];
                            // BeginEdit holds back validation and row change events until EndEdit,
                            // so anything bound to the table sees the whole row update at once
                            // rather than one column at a time.
                            myrow.BeginEdit();
                            // Int16.TryParse accepts whole numbers from -32768 to 32767 in the
                            // current culture; anything else, such as "40000", "2.5" or an empty
                            // cell, stores 100. The cast keeps both branches short, so the column
                            // receives an Int16 either way.
                            myrow[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                            // Type 0 is the only per-type row whose power falls back to -20; the
                            // other types and the main row fall back to 0. The integer literal
                            // widens to double, so both branches give a double.
                            myrow[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : -20;
                            myrow[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                            myrow[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 8;
                            myrow[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// PW
                            myrow[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// P1 PW
                            myrow[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  P3 PW
                            // Stored as the raw cell text rather than parsed, unlike the numeric
                            // columns around it.
                            myrow[8] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();// IND/NON IND
                            myrow[9] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// fail rate
                            myrow[7] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2,topbot].Value.ToString();
                            myrow[10] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// neg margin 
                            myrow[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE,topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// SPACE MARGIN
                            myrow[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[13] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[14] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            // PowerDrop, JAhigh and JAlow are copied as text without any parsing
                            // or fallback.
                            myrow[15] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[16] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                            myrow[17] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                            // EndEdit commits the proposed values and raises the row events that
                            // BeginEdit held back.
                            myrow.EndEdit();
                        } break;
                    // Types 2 to 5 write columns 0 to 22 in one shared layout that adds PS bit at
                    // column 4, C2 width at 8, JA margin at 14, P4 at 18 and JA mid at 22, which
                    // shifts JF1R2 to 9 and Jtype to 10.
                    case 2:
                        {
                            DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[5].Rows[0];
                            myrow.BeginEdit();
                            myrow[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                            myrow[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                            myrow[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 8;
                            // PS bit falls back to 2 in types 2, 3, 4 and 5.
                            myrow[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Psc, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;// PS BIT
                            myrow[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// PW
                            myrow[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// P1 PW
                            myrow[7] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  P3 PW
                            // Type 2's C2 width falls back to 0.8, as does type 3's, while types 4
                            // and 5 use 1.6.
                            myrow[8] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PC2, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  C2 PW 
                            myrow[10] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();// IND/NON IND
                            myrow[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// fail rate
                            myrow[9] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2, topbot].Value.ToString();
                            myrow[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// neg margin
                            myrow[13] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// SPACE MARGIN
                            myrow[14] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmargin, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[15] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[16] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[17] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[18] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P4, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[19] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[20] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                            myrow[21] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                            myrow[22] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmid, topbot].Value.ToString();
                            myrow.EndEdit();
                        } break;
                    // Same columns and sources as type 2 but into table 6; only the C2 width
                    // fallback differs (1.6 instead of 0.8).
                    case 4:
                        {
                            DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[6].Rows[0];
                            myrow.BeginEdit();
                            myrow[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                            myrow[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                            myrow[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 8;
                            myrow[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Psc, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;// PS BIT
                            myrow[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// PW
                            myrow[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// P1 PW
                            myrow[7] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  P3 PW
                            myrow[8] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PC2, topbot].Value.ToString(), out Dresult)) ? Dresult : 1.6;
                            myrow[10] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();// IND/NON IND
                            myrow[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// fail rate
                            myrow[9] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2, topbot].Value.ToString();
                            myrow[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// neg margin
                            myrow[13] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// SPACE MARGIN
                            myrow[14] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmargin, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[15] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[16] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[17] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[18] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P4, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[19] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[20] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                            myrow[21] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                            myrow[22] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmid, topbot].Value.ToString();
                            myrow.EndEdit();
                        } break;
                    // Type 1 writes the same columns as type 0 but into table 7. Its P3P4 falls
                    // back to 21 instead of 8, and its power falls back to 0 instead of -20.
                    case 1:
                        {
                            DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[7].Rows[0];
                            myrow.BeginEdit();
                            myrow[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                            myrow[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                            myrow[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 21;
                            myrow[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// PW
                            myrow[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// P1 PW
                            myrow[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  P3 PW
                            myrow[8] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();// IND/NON IND
                            myrow[9] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// fail rate
                            myrow[7] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2, topbot].Value.ToString();
                            myrow[10] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// neg margin 
                            myrow[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// SPACE MARGIN
                            myrow[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[13] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[14] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[15] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[16] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                            myrow[17] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                            myrow.EndEdit();
                        } break;
                    // Type 3 uses the type 2 layout in table 8, but its P3P4 falls back to 21 as
                    // in type 1.
                    case 3:
                        {
                            DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[8].Rows[0];
                            myrow.BeginEdit();
                            myrow[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                            myrow[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                            myrow[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 21;
                            myrow[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Psc, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;// PS BIT
                            myrow[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// PW
                            myrow[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// P1 PW
                            myrow[7] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  P3 PW
                            myrow[8] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PC2, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  C2 PW
                            myrow[10] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();// IND/NON IND
                            myrow[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// fail rate
                            myrow[9] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2, topbot].Value.ToString();
                            myrow[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// neg margin
                            myrow[13] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// SPACE MARGIN
                            myrow[14] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmargin, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[15] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[16] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[17] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[18] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P4, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[19] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[20] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                            myrow[21] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                            myrow[22] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmid, topbot].Value.ToString();
                            myrow.EndEdit();
                        } break;
                    // Type 5 matches type 4 in table 9, including the 1.6 C2 width fallback, with
                    // the P3P4 fallback of 21.
                    case 5:
                        {
                            DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[9].Rows[0];
                            myrow.BeginEdit();
                            myrow[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                            myrow[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                            myrow[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 21;
                            myrow[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Psc, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;// PS BIT
                            myrow[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// PW
                            myrow[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// P1 PW
                            myrow[7] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;//  P3 PW
                            myrow[8] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PC2, topbot].Value.ToString(), out Dresult)) ? Dresult : 1.6;
                            myrow[10] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();// IND/NON IND
                            myrow[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// fail rate
                            myrow[9] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2, topbot].Value.ToString();
                            myrow[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// neg margin
                            myrow[13] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// SPACE MARGIN
                            myrow[14] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmargin, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[15] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[16] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[17] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[18] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P4, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[19] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[20] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                            myrow[21] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                            myrow[22] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmid, topbot].Value.ToString();
                            myrow.EndEdit();
                        } break;
                    // The ES row in table 10 has its own layout: no JA mid, JA margin or P4
                    // columns, JF1R2 at 8, Jtype at 9, RI as text at 16, DF at 24 and C2 width at
                    // 25. Columns 13 to 15 and 17 are not written. Its fallbacks also differ: P3P4
                    // 3.5, PS bit 4.75, P3 width 0.5 and DF 4.35.
                    case (byte)TPGCommon.SSRMode4Int.Mode_ES:
                        {
                            DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[10].Rows[0];
                            myrow.BeginEdit();
                            myrow[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                            myrow[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                            myrow[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 3.5;
                            myrow[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Psc, topbot].Value.ToString(), out Dresult)) ? Dresult : 4.75;
                            myrow[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// PW
                            myrow[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;// P1 PW
                            myrow[7] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .5;//  P3 PW
                            myrow[9] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();// IND/NON IND
                            myrow[10] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// fail rate
                            myrow[8] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2, topbot].Value.ToString();
                            myrow[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// neg margin
                            myrow[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;// SPACE MARGIN
                            // RI is kept as raw text in this row, while the main row parses the
                            // same cell to Int16 with a fallback of 0.
                            myrow[16] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.RI, topbot].Value.ToString();
                            myrow[18] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[19] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[20] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow[21] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[22] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                            myrow[23] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                            myrow[24] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.DF, topbot].Value.ToString(), out Dresult)) ? Dresult : 4.35;
                            myrow[25] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PC2, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;
                            // PowerDrop and ENDPW are each written to two columns of this row:
                            // PowerDrop to 21 and 27, ENDPW to 18 and 26.
                            myrow[27] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                            myrow[26] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                            myrow.EndEdit();
                        } break;
                    // The military type reads no grid cells here. It copies two stored rows from
                    // table 11 of the double-interrogation dataset into the rows that types 0 and
                    // 1 use (tables 4 and 7).
                    case (byte)TPGCommon.SSRMode4Int.MILITARY_1090:
                        {
                            DataRow[] localRows;
                            // DataTable.Select filters on the TopBot column and sorts by RowIndex
                            // ascending, so localRows[0] is the matching row with the lowest
                            // RowIndex. For topbot 0 the filter text is "TopBot = 0".
                            localRows = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].Select("TopBot = " + topbot.ToString(), "RowIndex ASC");
                            // Fewer than two matching rows leaves tables 4 and 7 unchanged; rows
                            // beyond the second are ignored.
                            if (localRows.Length >= 2)
                            {
                                // Columns 0 and 1 (dwell and power) are not written here and keep
                                // their earlier values. Targets 2 and 3 come from source columns 3
                                // and 4, 4 to 6 from 6 to 8, 7 to 11 from 10 to 14, 12 to 14 from
                                // 20 to 22, and 15 to 17 from 16 to 18. Source columns 5, 9, 15
                                // and 19 are not used.
                                DataRow myrow = tpgeXPDRTx.datasetXPDRTx.Tables[4].Rows[0];
                                myrow.BeginEdit();
                                myrow[2] = localRows[0][3];
                                myrow[3] = localRows[0][4];
                                myrow[4] = localRows[0][6];
                                myrow[5] = localRows[0][7];
                                myrow[6] = localRows[0][8];
                                myrow[8] = localRows[0][11];
                                myrow[9] = localRows[0][12];
                                myrow[7] = localRows[0][10];
                                myrow[10] = localRows[0][13];
                                myrow[11] = localRows[0][14];
                                myrow[12] = localRows[0][20];
                                myrow[13] = localRows[0][21];
                                myrow[14] = localRows[0][22];
                                myrow[15] = localRows[0][16];
                                myrow[16] = localRows[0][17];
                                myrow[17] = localRows[0][18];
                                myrow.EndEdit();

                                // Same column mapping as above, from the second selected row into
                                // the type 1 row of table 7.
                                myrow = tpgeXPDRTx.datasetXPDRTx.Tables[7].Rows[0];
                                myrow.BeginEdit();
                                myrow[2] = localRows[1][3];
                                myrow[3] = localRows[1][4];
                                myrow[4] = localRows[1][6];
                                myrow[5] = localRows[1][7];
                                myrow[6] = localRows[1][8];
                                myrow[8] = localRows[1][11];
                                myrow[9] = localRows[1][12];
                                myrow[7] = localRows[1][10];
                                myrow[10] = localRows[1][13];
                                myrow[11] = localRows[1][14];
                                myrow[12] = localRows[1][20];
                                myrow[13] = localRows[1][21];
                                myrow[14] = localRows[1][22];
                                myrow[15] = localRows[1][16];
                                myrow[16] = localRows[1][17];
                                myrow[17] = localRows[1][18];
                                myrow.EndEdit();
                            }
                        }
                        break;

                    // Any other type changes no per-type row but still updates the main row and
                    // everything after it.
                    default: break;
                }

                // The main row in table 0 is written for every type, from the same grid row but
                // with its own column positions; for example, DF goes to column 74 and JF1R2 to
                // column 9.
                myrowT.BeginEdit();
                // Dwell is parsed again from the same cell with the same fallback, so "250" stores
                // 250 and "abc" stores 100.
                myrowT[0] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPtrig, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)100;// DWELL
                myrowT[1] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JPpow, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                // The raw JtxType text is stored in column 21, not the converted type number.
                myrowT[21] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JtxType, topbot].Value.ToString();
                myrowT[2] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1P3ns, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                // P3P4 falls back to 8 here for every type, even those whose per-type row uses 21
                // or 3.5.
                myrowT[3] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3P4us, topbot].Value.ToString(), out Dresult)) ? Dresult : 8;
                myrowT[4] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Psc, topbot].Value.ToString(), out Dresult)) ? Dresult : 2;
                // DF falls back to 4.35, the same fallback the ES row uses.
                myrowT[74] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.DF, topbot].Value.ToString(), out Dresult)) ? Dresult : 4.35;
                myrowT[5] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Pw, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;
                myrowT[6] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PwP1, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;
                // P3 width falls back to 0.8 here, while the ES row uses 0.5.
                myrowT[7] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;
                // C2 width falls back to 0.8 in the main row even for types 4 and 5, whose
                // per-type rows fall back to 1.6.
                myrowT[8] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PC2, topbot].Value.ToString(), out Dresult)) ? Dresult : .8;
                myrowT[9] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JF1R2, topbot].Value.ToString();
                myrowT[10] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jtype, topbot].Value.ToString();
                myrowT[11] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.Jfail, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                myrowT[12] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P1negNs, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                myrowT[13] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.SP1SPACE, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                myrowT[22] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmargin, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                // PowerDrop, JAhigh, JAlow and JAmid are copied as raw text into columns 47 to 50.
                myrowT[47] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PowerDrop, topbot].Value.ToString();
                myrowT[48] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAhigh, topbot].Value.ToString();
                myrowT[49] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAlow, topbot].Value.ToString();
                myrowT[50] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JAmid, topbot].Value.ToString();
                myrowT[55] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ENDPW, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                myrowT[56] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3NM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                myrowT[57] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P3PM, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                myrowT[58] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.P4, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                myrowT[71] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JFS, topbot].Value.ToString(), out Dresult)) ? Dresult : 0;
                // Column 70 gets a bool. The JFO text is upper-cased and tested for the substring
                // ON, so "On" or "ON" give true and "Off" gives false.
                myrowT[70] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JFO, topbot].Value.ToString().ToUpper().Contains("ON");
                // JFA falls back to 1030 when its text is not a number.
                myrowT[82] = (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JFA, topbot].Value.ToString(), out Dresult)) ? Dresult : 1030;
                // Both coefficients come from row 0 of table 0 in the double-interrogation
                // dataset, not from the grid row, so every topbot gets the same values. That table
                // must hold a row with at least 26 columns for index 25 to exist.
                myrowT[84] = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[0].Rows[0][24];// U-score coefficient
                myrowT[85] = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[0].Rows[0][25];// P-score coefficient
                // JFP text goes into column 44 unparsed.
                myrowT[44] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JFP, topbot].Value.ToString();
                // The PUOs cell value is stored as the object itself, without conversion; the ES
                // branch below reads the same cell as text.
                myrowT[68] = tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PUOs, topbot].Value;
                // RI and MA8 fall back to 0 when their text is not a whole number from -32768 to
                // 32767.
                myrowT[17] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.RI, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)0;
                myrowT[69] = (Int16.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.MA8, topbot].Value.ToString(), out Iresult)) ? Iresult : (Int16)0;
                // JRA falls back to 0 when the text is not a whole number from 0 to 4294967295.
                myrowT[45] = (UInt32.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JRA, topbot].Value.ToString(), out Uresult)) ? Uresult : 0;
                // The main row is committed here, so the calls below run with all the table 0
                // columns already updated.
                myrowT.EndEdit();

                // Runs for every type, after the main row is committed and before the ES call and
                // the table 13 rebuild.
                tpgeXPDRTx.SetPowerDevRange();
                DataRow[] localRowE;
                // Only the ES type passes on its level list and JRA value; the type is recomputed
                // from the same JtxType cell.
                if (mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JtxType, topbot].Value.ToString()) == (Int16)TPGCommon.SSRMode4Int.Mode_ES)
                {
                    // Spaces are stripped from the ES levels text before it is passed on.
                    // Convert.ToBoolean accepts only "True" or "False" (any case) and throws on
                    // anything else, such as "ON". JRA is the value parsed above.
                    tpgeXPDRTx.UpdateCurrentInterrogation(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.ESlevels, topbot].Value.ToString().Replace(" ", ""), Uresult, Convert.ToBoolean(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.PUOs, topbot].Value.ToString()));
                }
                // Table 13 is rebuilt from table 11 for every type, not only the military one,
                // using the same TopBot filter and RowIndex order as the military case.
                localRowE = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[11].Select("TopBot = " + topbot.ToString(), "RowIndex ASC");
                // With fewer than two matching rows, table 13 is not cleared and keeps the rows it
                // already held.
                if (localRowE.Length >= 2)
                {
                    // Clearing first means table 13 ends with exactly the two rows added below.
                    tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows.Clear();
                    // NewRow makes a detached row with the table's schema, which joins the table
                    // only at Rows.Add. Column 0 is not set on this first row, so it keeps
                    // whatever NewRow gives it.
                    myrowT = tpgeXPDRTx.datasetXPDRTx.Tables[13].NewRow();
                    myrowT[1] = "Mode A";
                    // Each target is the source column minus one. Source columns 3 and 4 go to 2
                    // and 3, 6 to 8 go to 5 to 7, 10 to 14 go to 9 to 13, 16 to 18 go to 15 to 17,
                    // and 20 to 22 go to 19 to 21. Target columns 4, 8, 14 and 18 stay unset, and
                    // source columns 5, 9, 15 and 19 are unused.
                    myrowT[2] = localRowE[0][3];
                    myrowT[3] = localRowE[0][4];
                    myrowT[5] = localRowE[0][6];
                    myrowT[6] = localRowE[0][7];
                    myrowT[7] = localRowE[0][8];
                    myrowT[10] = localRowE[0][11];
                    myrowT[11] = localRowE[0][12];
                    myrowT[9] = localRowE[0][10];
                    myrowT[12] = localRowE[0][13];
                    myrowT[13] = localRowE[0][14];
                    myrowT[19] = localRowE[0][20];
                    myrowT[20] = localRowE[0][21];
                    myrowT[21] = localRowE[0][22];
                    myrowT[15] = localRowE[0][16];
                    myrowT[16] = localRowE[0][17];
                    myrowT[17] = localRowE[0][18];
                    // Adding attaches this row before myrowT is reused for the second one, so the
                    // first row is not overwritten.
                    tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows.Add(myrowT);

                    myrowT = tpgeXPDRTx.datasetXPDRTx.Tables[13].NewRow();
                    // Only the second row sets column 0, to 1.
                    myrowT[0] = 1;
                    // The second selected row, with the next RowIndex, is labelled Mode C and uses
                    // the same column mapping as the first.
                    myrowT[1] = "Mode C";
                    myrowT[2] = localRowE[1][3];
                    myrowT[3] = localRowE[1][4];
                    myrowT[5] = localRowE[1][6];
                    myrowT[6] = localRowE[1][7];
                    myrowT[7] = localRowE[1][8];
                    myrowT[10] = localRowE[1][11];
                    myrowT[11] = localRowE[1][12];
                    myrowT[9] = localRowE[1][10];
                    myrowT[12] = localRowE[1][13];
                    myrowT[13] = localRowE[1][14];
                    myrowT[19] = localRowE[1][20];
                    myrowT[20] = localRowE[1][21];
                    myrowT[21] = localRowE[1][22];
                    myrowT[15] = localRowE[1][16];
                    myrowT[16] = localRowE[1][17];
                    myrowT[17] = localRowE[1][18];
                    tpgeXPDRTx.datasetXPDRTx.Tables[13].Rows.Add(myrowT);
                }
                // For the military type, tables 4 and 7 were refilled in the switch above. This
                // call runs last, after table 13 is rebuilt, and passes the index of the selected
                // tabPulse page.
                if (mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[(int)TxCol.JtxType, topbot].Value.ToString()) == (Int16)TPGCommon.SSRMode4Int.MILITARY_1090)
                {
                    tpgeXPDRTx.MoveDataFromAlternateToDisplay(tpgeXPDRTx.tabPulse.SelectedIndex);
                }
            }
        }
        #endregion
    }
}
