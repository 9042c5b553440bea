/*
 * Turns a transmitter number and the power, frequency and antenna path for that transmitter into a
 * four-byte attenuator code. The first overload reads those values from the data set of whichever
 * screen WhichEProcessor selects. When a cell does not parse, it falls back to power -20 and
 * frequency 1030, then takes the first row myContainer.GetAttCode returns. The second overload
 * takes port, frequency and power from its caller and works out the switch value itself through
 * mytools.GetAntennaPwrSwitch, using this processor's flag in Ready25ByEProcessor. Both put the
 * looked-up code, split into upper and lower byte, in the last two bytes of the result; the first
 * two bytes differ between the overloads.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;
using TPGEUtilities;
using TPGEMessage;
using System.ServiceModel;
using System.ServiceModel.Description;
using TPGEReedSol;
using AlvaLor;
using SoltaVel;
using DorbeVan;
using System.ServiceProcess;
using GarneVik;
using TPGEExportData;

namespace PelsaDex
{
    /// <summary>
    /// 
    /// Main app form, embeds all READY 25 UserControls
    /// and calls all comuinication functions.
    /// 
    /// </summary>

    public partial class frmTMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Flag handed to mytools.GetAntennaPwrSwitch by the second overload, indexed by
        /// (int)WhichEProcessor. It has seven entries, so the enum value must be 0 to 6 or the read
        /// throws IndexOutOfRangeException. Each entry starts false and nothing in this file sets
        /// one.
        /// </summary>
        private bool[] Ready25ByEProcessor = new bool[] { false, false, false, false, false, false, false};




        /// <summary>
        /// Set ATT code for quarter resolution code
        /// which uses the power on the screen to figure the ATT code.
        /// </summary>
        /// <param name="txnum"></param>
        /// <param name="sw"></param>
        /// <returns>an ATT antenna code</returns>
        private byte[] SetAttQuarterResolution(byte txnum, int sw)
        {
            // dbmPower, antennaPort and freq keep these zeros when WhichEProcessor is none of the
            // four handled cases or txnum is above 5. GetAttCode is then still called, with power
            // 0, port 0 and frequency 0.
            double dbmPower = 0;
            int antennaPort = 0;
            int freq = 0;
            // Out targets for the TryParse calls below; their values are used only when the parse
            // succeeds.
            double dpower;
            int ifreq;
            // Four 0xff bytes mark a failed lookup; they are returned untouched when GetAttCode
            // finds no row.
            byte [] ret = new byte [] { 0xff,0xff,0xff,0xff}; // failed

            // Every branch reads the same three cells for the chosen transmitter from its screen's
            // own data set: power, frequency at column 0 and path text at column 2, all from row
            // 0. Only the table numbers and where power comes from differ between screens. Each
            // table read needs a row 0, or the row indexer throws.
            switch (WhichEProcessor)
            { 
                // On the main screen, tx1 to tx6 take frequency and path from tables 1 to 6, and
                // power from the SignalGeneratorA to F tables named by eXPDRMainDataSetTables.
                case eEProcessor.Main:
                    // txnum is zero-based, so 0 is tx1 and 5 is tx6; any other value matches no
                    // case and leaves the defaults above.
                    switch (txnum)
                    {
                        // Power is read as text, so an empty cell, a DBNull cell (whose ToString
                        // is an empty string) or non-numeric text fails Double.TryParse, and -20
                        // is used instead.
                        case 0:     // tx1
                            // antennaPort 0 = TX1, 1 = TX2
                            dbmPower = Double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            // Frequency falls back to 1030 when the cell is not a whole number.
                            // For example, "1090" gives 1090, but "1090.5" fails Int32.TryParse
                            // and gives 1030.
                            freq = Int32.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            // Two ways of turning the path text into antenna port 0 or 1 exist,
                            // chosen by the release number, and every branch below repeats this
                            // choice.
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                // For 7000 releases, mytools.GetPath turns the path text into a
                                // number. Path numbers of 3 or less give port 0, and higher ones
                                // give port 1: a path numbered 2 gives 0, one numbered 5 gives 1.
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            { 
                                // Otherwise the test ignores case and checks for a substring. Port
                                // 0 results only when the path text contains the first entry of
                                // mytools.TTG5000TxPaths; any other text, including an empty cell,
                                // gives port 1.
                                antennaPort = tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper())? 0 : 1;
                            }
                            break;
                        // Same steps as tx1, against SignalGeneratorB and table 2.
                        case 1:     // tx2
                            dbmPower = Double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        // Same steps against SignalGeneratorC and table 3; the table number always
                        // runs one ahead of txnum on this screen.
                        case 2:     // tx3
                            dbmPower = Double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        // tx4 reads SignalGeneratorD and table 4.
                        case 3:     // tx4
                            dbmPower = Double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        // tx5 reads SignalGeneratorE and table 5.
                        case 4:     // tx5
                            dbmPower = Double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        // tx6 reads SignalGeneratorF and table 6, the last transmitter handled;
                        // txnum 6 or more falls through with the defaults.
                        case 5:     // tx6
                            dbmPower = Double.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;

                    }
                    break;
                // On the TCAS screen the per-transmitter tables are shifted. tx1 to tx6 take
                // frequency and path from tables 4 to 9, and power from SignalGeneratorA to F of
                // eTCASMainDataSetTables.
                case eEProcessor.TCAS:
                    switch (txnum)
                    {
                        case 0:     // tx1
                            // antennaPort 0 = TX1, 1 = TX2
                            dbmPower = Double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorA].Rows[0][(int)eTCASSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            // The table is 4 here, not 1 as on the main screen; these hard-coded
                            // numbers must follow the table order of dataSetTCASMain if that
                            // layout changes.
                            freq = Int32.TryParse(tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        // Each later case adds one to the table number: tx2 uses table 5, up to
                        // tx6 with table 9.
                        case 1:     // tx2
                            dbmPower = Double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorB].Rows[0][(int)eTCASSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 2:     // tx3
                            dbmPower = Double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorC].Rows[0][(int)eTCASSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 3:     // tx4
                            dbmPower = Double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorD].Rows[0][(int)eTCASSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 4:     // tx5
                            dbmPower = Double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorE].Rows[0][(int)eTCASSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 5:     // tx6
                            dbmPower = Double.TryParse(tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorF].Rows[0][(int)eTCASSignalGeneratorTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;

                    }
                    break;
                // The dual UAT screen uses plain table numbers for power as well. tx1 to tx6 use
                // tables 2 to 7, and power comes from column 3 of the same table that holds
                // frequency (column 0) and path (column 2).
                case eEProcessor.DualUAT:
                    switch (txnum)
                    {
                        case 0:     // tx1
                            // antennaPort 0 = TX1, 1 = TX2
                            dbmPower = Double.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][3].ToString(), out dpower) ? dpower : -20;
                            // The same fallbacks apply as on the other screens: -20 for power that
                            // does not parse and 1030 for frequency.
                            freq = Int32.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        // tx2 moves every read to table 3; each following case moves on by one
                        // table, ending at table 7 for tx6.
                        case 1:     // tx2
                            dbmPower = Double.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][3].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 2:     // tx3
                            dbmPower = Double.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][3].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 3:     // tx4
                            dbmPower = Double.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][3].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 4:     // tx5
                            dbmPower = Double.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][3].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 5:     // tx6
                            dbmPower = Double.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][3].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                    }
                    break;
                // On the multi screen, tx1 to tx6 take frequency and path from tables 2 to 7, and
                // power from SignalGeneratorA to F of eMultiRxDataSetTables.
                case eEProcessor.Multi:
                    switch (txnum)
                    {
                        case 0:     // tx1
                            // antennaPort 0 = TX1, 1 = TX2
                            dbmPower = Double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgemulti.datasetMultiRx.Tables[2].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[2].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgemulti.datasetMultiRx.Tables[2].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        // tx2 reads SignalGeneratorB and table 3; later cases keep the table
                        // number one above the transmitter number, as on the main screen but
                        // shifted by one.
                        case 1:     // tx2
                            dbmPower = Double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorB].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgemulti.datasetMultiRx.Tables[3].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[3].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgemulti.datasetMultiRx.Tables[3].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 2:     // tx3
                            dbmPower = Double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgemulti.datasetMultiRx.Tables[4].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgemulti.datasetMultiRx.Tables[4].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 3:     // tx4
                            dbmPower = Double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorD].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgemulti.datasetMultiRx.Tables[5].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgemulti.datasetMultiRx.Tables[5].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 4:     // tx5
                            dbmPower = Double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgemulti.datasetMultiRx.Tables[6].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgemulti.datasetMultiRx.Tables[6].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                        case 5:     // tx6
                            dbmPower = Double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorF].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out dpower) ? dpower : -20;
                            freq = Int32.TryParse(tpgemulti.datasetMultiRx.Tables[7].Rows[0][0].ToString(), out ifreq) ? ifreq : 1030;
                            if (mytools.Is7000(TxReleaseNumber))
                            {
                                antennaPort = mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                            }
                            else
                            {
                                antennaPort = tpgemulti.datasetMultiRx.Tables[7].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                            }
                            break;
                    }
                    break;
            }
            
            // From here on the code is the same for every screen; only the three values gathered
            // above feed the lookup.
            DataTable dt;

            // Power goes through mytools.GetDot25Power and frequency through
            // mytools.GetFrequencyGroup before the lookup. txnum, the port picked above and the
            // caller's sw pass straight through.
            dt = myContainer.GetAttCode(mytools.GetDot25Power(dbmPower), antennaPort, txnum, mytools.GetFrequencyGroup(freq), sw);
            // Only the first returned row is used. Its column 1 holds the code, and the (int) cast
            // needs that column to hold a boxed int.
            if (dt.Rows.Count > 0)
            {
                int data = ((int)dt.Rows[0][1]);
                // The code is split into an upper and a lower byte: for 1000, 1000 / 256 = 3 and
                // 1000 % 256 = 232. Codes from 0 to 65535 fit; the byte casts below keep only the
                // low eight bits of each part.
                int data1 = data / 256;
                int data2 = data % 256;
                // This overload returns the transmitter number, a zero byte, then the upper and
                // lower byte of the code. For example, tx3 with code 1000 gives {2, 0, 3, 232}.
                ret[0] = txnum;
                ret[1] = 0;
                ret[2] = (byte)data1;
                ret[3] = (byte)data2;

            }
            // When no row matched, ret still holds the four 0xff bytes set at the start.
            return ret;
        }

        /// <summary>
        /// Sets the Att code for the quarter resolution ready 25,
        /// which uses the power and abs power on the main screen
        /// to figure the Att value, the abs power minus the power
        /// is the antenna offset value, added to fruit power set on the screen.
        /// </summary>
        /// <param name="txnum"></param>
        /// <param name="port"></param>
        /// <param name="freq"></param>
        /// <param name="power"></param>
        /// <returns>an Att antenna code</returns>
        private byte[] SetAttQuarterResolution(byte txnum, int port, int freq, double power)
        {
            int lo = 0;
            int hi = 0;
            byte[] ret = new byte[] { 0xff, 0xff, 0xff, 0xff };
            // The switch value is worked out here rather than passed in. GetAntennaPwrSwitch is
            // given the release number, this processor's flag from Ready25ByEProcessor, the
            // requested power and 0.
            int sw = mytools.GetAntennaPwrSwitch(TxReleaseNumber, Ready25ByEProcessor[((int)WhichEProcessor)], power, 0);

            DataTable dt;
            // The lookup uses the caller's port and frequency directly, with the same
            // GetDot25Power and GetFrequencyGroup conversions as the other overload. It receives
            // sw before the change from 0 to 3 below.
            dt = myContainer.GetAttCode(mytools.GetDot25Power(power), port, txnum, mytools.GetFrequencyGroup(freq), sw);
            // If no row matches, lo and hi stay 0. Because every byte of ret is overwritten
            // afterwards, this overload never returns the 0xff pattern; a miss comes back as {sw,
            // port, 0, 0}.
            if (dt.Rows.Count > 0)
            {
                // The variables are reused: lo first holds the whole code, then hi takes the lower
                // byte and lo the upper byte. For a code of 513, hi = 513 % 256 = 1 and lo = 513 /
                // 256 = 2. hi must be computed before lo is divided, or it would take the
                // remainder of the upper byte instead.
                lo = ((int)dt.Rows[0][1]);
                hi = lo % 256;
                lo = lo / 256;               
            }

            // ready 25 quarter resolution requires an extra value to 
            // set the power switch for different currents.
            if (sw == 0)
            { 
                // Only the returned byte changes here; GetAttCode above has already run with sw as
                // 0. Any nonzero switch value is passed on unchanged.
                sw = 3;
            }
            // This layout differs from the other overload: the switch value comes first and the
            // port second, where the other puts txnum and a zero. The byte casts keep only the low
            // eight bits of sw and port.
            ret[0] = (byte)sw;
            ret[1] = (byte)port; // antenna port, 0=tx1,1=tx2
            // The upper byte goes in ret[2] and the lower byte in ret[3], the same order as the
            // first overload. For example, switch 0, port 1 and code 513 return {3, 1, 2, 1}.
            ret[2] = (byte)lo;
            ret[3] = (byte)hi;

            return ret;  
        }

    }
}
