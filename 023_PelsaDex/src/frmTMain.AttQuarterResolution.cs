/*
 * Turns one signal generator's configured power, frequency and path into a four-byte attenuation
 * argument, and posts error messages tagged with a generator letter. SetAttQuarterResolution
 * checks WhichEProcessor to pick the dataset of the active mode. It reads that mode's antenna
 * power switch cell and the first row of the requested generator's table, then reduces the path
 * text to 0 or 1. Power, path, generator number, frequency (or frequency group) and switch setting
 * then go to myContainer.GetAttCode. The first row of the returned table supplies an integer code,
 * split into a high and a low byte. SetMessageError prefixes the current time and a generator
 * letter to a message and hands it to TTGInterface_Messages. The two methods share no state of
 * their own; both read form fields such as WhichEProcessor, TxReleaseNumber and the per-mode
 * datasets at the moment they are called.
 */
using System;
using System.ServiceProcess;
using System.IO;
using System.IO.Ports;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DorbeVan;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Maps txnum 0 to 5 onto the labels Gen A to Gen F and posts the message with true as the
        /// second argument of TTGInterface_Messages. The timestamp comes from
        /// DateTime.Now.ToString(), so its format follows the current culture. Any txnum above 5
        /// falls to the default branch, and the message is dropped without anything being posted.
        /// </summary>
        private void SetMessageError(byte txnum, string msg)
        {
            // The byte argument can never be negative, so only values above 5 reach the default
            // branch.
            switch (txnum)
            {
                // The default label is written first, but C# matches a switch by value and not by
                // position. It runs only for txnum values that no case below names.
                default:
                    break;
                case 0:
                    // Every branch builds the same text and differs only in the letter, so a
                    // change to the prefix format must be made in all six branches.
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Gen A - " + msg, true);
                    break;
                case 1:
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Gen B - " + msg, true);
                    break;
                case 2:
                    // Example: txnum 2 with msg "timeout" posts the current time followed by " -
                    // Gen C - timeout".
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Gen C - " + msg, true);
                    break;
                case 3:
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Gen D - " + msg, true);
                    break;
                case 4:
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Gen E - " + msg, true);
                    break;
                case 5:
                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Gen F - " + msg, true);
                    break;

            }

        }
        /// <summary>
        /// Builds the four-byte quarter-dB attenuation argument for generator txnum (0 = Gen A
        /// through 5 = Gen F) from the active test mode's configuration tables. The result is
        /// always four bytes. It is either the all-0xFF array it starts with or { txnum, 0, high
        /// byte, low byte } of the looked-up attenuation code.
        /// </summary>
        private byte[] SetAttQuarterResolution(byte txnum)
        {
            //If sending in the quarter dB resolution attencuation codes..
            //04 00 00 00 13 01 09 0C attencuation code for Path A and frequency 1030 and Vacuum code
            //get the correct attenuation data, create the command to set the attenuation value, 
            //then use the XmtMessageToE command with this as an argument

            double pwr = 0;
            // p ends as 0 or 1 after a path check. Both p and f start at 0, and they keep that
            // value when txnum is above 5 or the processor mode hits the default branch. In those
            // cases the lookup still runs with them.
            int p = 0;
            int f = 0;
            // dpwr and u receive the TryParse outputs. u is reused later to hold the high byte of
            // the attenuation code.
            double dpwr;
            int u;
            // v receives the low byte of the attenuation code after the lookup.
            int v;
            // Starts as all 0xFF and is returned unchanged when GetAttCode finds no row. A failed
            // lookup therefore shows up as byte 0 being 0xFF rather than a generator number from 0
            // to 5.
            byte[] attnvalues = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };

            // Holds the table returned by GetAttCode; only the cell at row 0, column 1 is read
            // from it.
            System.Data.DataTable dtatt;
            int AttCode;
            // tt is the antenna power switch setting. It is assigned in every branch of the
            // processor switch, including 0 in the default branch, because it is passed to
            // GetAttCode unconditionally.
            int tt;

            // Each processor mode keeps its own dataset with its own table layout. The same three
            // values (power, frequency and path) are therefore fetched from different table and
            // column indices in each mode.
            switch (WhichEProcessor)
            {
                // XPDR is the only mode that addresses its tables and columns through the
                // eXPDRMainDataSetTables and eXPDRMenuSignalGeneratorTableCols enums. Its antenna
                // power switch comes from column 7 of the first XPDRSetup row.
                case eEProcessor.XPDR:
                    {
                        //vacuum state, but need to be referenced from the correct Tx.
                        tt = mytools.GetAntennaPowerSwitch(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.XPDRSetup].Rows[0][7].ToString());

                        // Only the first row of the chosen generator table is read. Each
                        // SignalGenerator table must therefore hold at least one row, or Rows[0]
                        // throws before any attenuation is computed.
                        switch (txnum)
                        {

                            case 0: //Gen A
                                // double.TryParse without a culture argument follows the current
                                // culture, so a decimal point or a decimal comma is accepted
                                // according to system settings. Any failed parse, including a
                                // blank or DBNull cell, falls back to -20.
                                pwr = double.TryParse( tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpwr) ? dpwr : -20;
                                // The frequency must parse as a whole number. Text such as
                                // "1030.0", or a blank cell, falls back to 1030. In this mode the
                                // raw value is reduced later by GetFrequencyGroup before the
                                // lookup.
                                f =  int.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency].ToString(), out u) ? u : 1030;
                                // The path is classified in one of two ways, chosen by the release
                                // number. On a 7000 release, GetPath turns the path text into a
                                // number. On any other release, the path text is matched against a
                                // fixed path name.
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    // GetPath results of 3 or below map to path 0, and anything
                                    // higher maps to 1. For example, a result of 2 gives 0, and 4
                                    // gives 1.
                                    p = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString())<=3 ? 0 : 1;
                                }
                                else
                                {
                                    // Both sides are upper-cased, so the substring test ignores
                                    // case. A path cell that contains the first entry of
                                    // TTG5000TxPaths becomes 0, and any other text becomes 1.
                                    p = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            // Cases 1 to 5 repeat Gen A's logic against SignalGeneratorB through
                            // SignalGeneratorF. A change to the parse defaults or the path rule
                            // must be made in all six cases of every processor mode to keep them
                            // consistent.
                            case 1:
                                pwr = double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    // Same numeric path rule as Gen A, applied to the Path column
                                    // of SignalGeneratorB.
                                    p = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 2:
                                pwr = double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 3:
                                pwr = double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 4:
                                pwr = double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            // Gen F is the highest generator handled; txnum 6 or above matches no
                            // case in any mode.
                            case 5:
                                pwr = double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;

                        }
                        // For txnum above 5, no inner case ran, so pwr, f and p are still 0 when
                        // control leaves the XPDR block.
                        break;
                    }
                // TCAS uses bare positional indices. The setup row is in Tables[3], and Gen A to
                // Gen F are in Tables[4] to Tables[9]. Column 3 is read as power, column 0 as
                // frequency and column 2 as path text.
                case eEProcessor.TCAS:
                    {
                        // In this mode the antenna power switch cell is column 10, whereas XPDR
                        // and DME read column 7.
                        tt = mytools.GetAntennaPowerSwitch(tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][10].ToString());

                        switch (txnum)
                        {
                            case 0: //Gen A
                                // Here the table index is txnum plus 4; for example, Gen A (txnum
                                // 0) reads Tables[4].
                                pwr = double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    // As in XPDR, TxReleaseNumber is passed to GetPath along with
                                    // the path text, and only the 3-or-below threshold decides
                                    // between 0 and 1.
                                    p = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 1:
                                pwr = double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 2:
                                pwr = double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            // Gen D (txnum 3) reads Tables[7], which keeps to the txnum plus 4
                            // pattern of this mode.
                            case 3:
                                pwr = double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 4:
                                pwr = double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            // Gen F reads Tables[9], the last table used in TCAS, so the dataset
                            // must contain at least ten tables for this case.
                            case 5:
                                pwr = double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;

                        }
                        break;
                    }
                // UAT reads its setup row from Tables[1], column 10. Its generators are in
                // Tables[2] to Tables[7], so the table index is txnum plus 2.
                case eEProcessor.UAT:
                    {
                        // The inner switch follows immediately; tt has already been read from the
                        // setup table whatever txnum is.
                        tt = mytools.GetAntennaPowerSwitch(tpgeUAT.datasetUAT.Tables[1].Rows[0][10].ToString());
                        switch (txnum)
                        {
                            case 0: //Gen A
                                // The frequency default is still 1030 here, as in XPDR and TCAS;
                                // only the DME block uses 978.
                                pwr = double.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 1:
                                pwr = double.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 2:
                                pwr = double.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 3:
                                // Gen D (txnum 3) reads Tables[5], following the txnum plus 2
                                // pattern.
                                pwr = double.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 4:
                                pwr = double.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 5:
                                pwr = double.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;

                        }

                        break;
                    }
                // Mode5 reads the multi-receiver dataset, which is laid out like UAT. The setup
                // row is in Tables[1], column 10, and generators are in Tables[2] to Tables[7],
                // with columns 3, 0 and 2 for power, frequency and path.
                case eEProcessor.Mode5:
                    {
                        // This mode reads the switch from the same column 10 as TCAS and UAT.
                        tt = mytools.GetAntennaPowerSwitch(tpgemulti.datasetMultiRx.Tables[1].Rows[0][10].ToString());

                        switch (txnum)
                        {
                            case 0: //Gen A
                                pwr = double.TryParse(tpgemulti.datasetMultiRx.Tables[2].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgemulti.datasetMultiRx.Tables[2].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[2].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgemulti.datasetMultiRx.Tables[2].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 1:
                                pwr = double.TryParse(tpgemulti.datasetMultiRx.Tables[3].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgemulti.datasetMultiRx.Tables[3].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[3].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgemulti.datasetMultiRx.Tables[3].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 2:
                                pwr = double.TryParse(tpgemulti.datasetMultiRx.Tables[4].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgemulti.datasetMultiRx.Tables[4].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgemulti.datasetMultiRx.Tables[4].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 3:
                                pwr = double.TryParse(tpgemulti.datasetMultiRx.Tables[5].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgemulti.datasetMultiRx.Tables[5].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgemulti.datasetMultiRx.Tables[5].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 4:
                                pwr = double.TryParse(tpgemulti.datasetMultiRx.Tables[6].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgemulti.datasetMultiRx.Tables[6].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgemulti.datasetMultiRx.Tables[6].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 5:
                                // Gen F reads Tables[7], so this dataset needs at least eight
                                // tables for txnum 5.
                                pwr = double.TryParse(tpgemulti.datasetMultiRx.Tables[7].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgemulti.datasetMultiRx.Tables[7].Rows[0][0].ToString(), out u) ? u : 1030;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgemulti.datasetMultiRx.Tables[7].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;

                        }

                        break;
                    }
                // DME reads its setup from Tables[1], column 7, and its generators from Tables[2]
                // to Tables[7]. Its frequency default is 978 instead of 1030.
                case eEProcessor.DME:
                    {
                        // Column 7 matches the XPDR setup column rather than the column 10 used by
                        // TCAS, UAT and Mode5.
                        tt = mytools.GetAntennaPowerSwitch(tpgeDME.datasetDME.Tables[1].Rows[0][7].ToString());
                        switch (txnum)
                        {
                            case 0: //Gen A
                                pwr = double.TryParse(tpgeDME.datasetDME.Tables[2].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                // The fallback frequency matters directly here, because DME passes
                                // f to GetAttCode unchanged rather than as a frequency group. An
                                // unparsable cell therefore looks up attenuation at 978.
                                f = int.TryParse(tpgeDME.datasetDME.Tables[2].Rows[0][0].ToString(), out u) ? u : 978;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeDME.datasetDME.Tables[2].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeDME.datasetDME.Tables[2].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 1:
                                pwr = double.TryParse(tpgeDME.datasetDME.Tables[3].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeDME.datasetDME.Tables[3].Rows[0][0].ToString(), out u) ? u : 978;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeDME.datasetDME.Tables[3].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeDME.datasetDME.Tables[3].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 2:
                                pwr = double.TryParse(tpgeDME.datasetDME.Tables[4].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeDME.datasetDME.Tables[4].Rows[0][0].ToString(), out u) ? u : 978;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeDME.datasetDME.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeDME.datasetDME.Tables[4].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 3:
                                pwr = double.TryParse(tpgeDME.datasetDME.Tables[5].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeDME.datasetDME.Tables[5].Rows[0][0].ToString(), out u) ? u : 978;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeDME.datasetDME.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeDME.datasetDME.Tables[5].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 4:
                                pwr = double.TryParse(tpgeDME.datasetDME.Tables[6].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeDME.datasetDME.Tables[6].Rows[0][0].ToString(), out u) ? u : 978;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeDME.datasetDME.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeDME.datasetDME.Tables[6].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;
                            case 5:
                                // As in every mode, the power cell falls back to -20 when it does
                                // not parse as a double.
                                pwr = double.TryParse(tpgeDME.datasetDME.Tables[7].Rows[0][3].ToString(), out dpwr) ? dpwr : -20;
                                f = int.TryParse(tpgeDME.datasetDME.Tables[7].Rows[0][0].ToString(), out u) ? u : 978;
                                if (mytools.Is7000(TxReleaseNumber))
                                {
                                    p = mytools.GetPath(TxReleaseNumber, tpgeDME.datasetDME.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                                }
                                else
                                {
                                    p = tpgeDME.datasetDME.Tables[7].Rows[0][2].ToString().ToUpper()
                                        .Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                                }
                                break;

                        }

                        break;
                    }
                // Any other processor mode reads no dataset. tt is set to 0 and pwr, f and p stay
                // 0, yet the lookup below still runs with those values and the given txnum.
                default:
                    {
                        tt = 0;
                        break;
                    }

            }

            // Only for DME does GetAttCode receive the parsed frequency itself as its fourth
            // argument. Every other mode passes GetFrequencyGroup(f) in that position.
            if (WhichEProcessor == eEProcessor.DME)
            {
                // The arguments are passed in the order power, path, generator, frequency and
                // switch setting. Power is first converted by GetDot25Power, so the lookup never
                // sees the raw parsed double.
                dtatt = myContainer.GetAttCode(mytools.GetDot25Power(pwr), p, txnum, f, tt);
            }
            else
            {
                // f is converted here even when it was never read, as in the default mode or with
                // txnum above 5, so GetFrequencyGroup also receives 0 in those cases.
                dtatt = myContainer.GetAttCode(mytools.GetDot25Power(pwr), p, txnum, mytools.GetFrequencyGroup(f), tt);
            }

            // An empty result leaves attnvalues as four 0xFF bytes. If several rows match, only
            // the first is used.
            if (dtatt.Rows.Count > 0)
            {
                // Column 1 of the first row holds the attenuation code. The (int) cast unboxes it,
                // so the column must store Int32 values, and a DBNull cell throws an
                // InvalidCastException. Example: a code of 781 gives 781 / 256 = 3 as the high
                // byte.
                u = (int)dtatt.Rows[0][1] / 256;
                // Continuing the example, 781 % 256 = 13 is the low byte. Together, u and v give
                // the code high byte first, and codes from 0 to 65535 fit exactly into the two
                // bytes.
                v = (int)dtatt.Rows[0][1] % 256;
                // Byte 0 carries txnum, replacing the 0xFF marker. With a code of 781 for Gen B,
                // the array becomes { 1, 0, 3, 13 }.
                attnvalues[0] = txnum;

                // Byte 1 is always 0 after a successful lookup.
                attnvalues[1] = 0;
                attnvalues[2] = (byte)u;
                attnvalues[3] = (byte)v;
            }

            // The array is returned whether or not a row was found. Within this method, only a
            // missing dataset row or table, or a non-Int32 code cell, raises an exception instead
            // of returning.
            return attnvalues;

        }
    }
}
