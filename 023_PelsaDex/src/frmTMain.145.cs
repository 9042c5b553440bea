using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Net.Sockets;
using System.IO.Ports;
using GarneVik;
using TPGEReedSol;
using TPGEUtilities;
using TPGEMessage;
using SoltaVel;
using DorbeVan;
using TalsaVex;
using TPGEFruitPower;
using SYTATIX;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using TPGEExportData;
using System.Text.RegularExpressions;
using System.Deployment.Application;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region "Events"
        /// <summary>
        /// Handles a channel's on/off switch. The switch Tag holds "group,row,power". Group 0-5
        /// picks channel A-F, row must be non-negative, and power must be non-empty for the full
        /// path to run.
        /// </summary>
        private void HandleEventUATGenOnOffOnStateChanged(object sender,NationalInstruments.UI.ActionEventArgs e)
        {
            Switch sw = (Switch)sender;
            // Tag must hold at least three comma-separated parts. A shorter Tag throws
            // IndexOutOfRangeException, and a null Tag throws on ToString.
            string[] strTag = ((Control)sw).Tag.ToString().Split(',');
            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // outside -32768..32767, so a bad row value stops the handler here.
            int n = Convert.ToInt16(strTag[1]); //Row to control
            string strPowerN = strTag[2];
            // Frequency sent with the command. It stays 0 when the channel is switched off,
            // because only the "on" branch reads a stored frequency.
            double iTemp = 0;
            //  UserControl boolean
            if (n >= 0 && strPowerN.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                // Only a bound switch pushes its value to the data source. An unbound switch
                // stores the flag in column 9 of its menu table instead, in the else branch.
                if (((Control)sw).DataBindings["Value"].IsBinding)
                {
                    ((Control)sw).DataBindings["Value"].WriteValue();
                    // Group byte maps channel to tables by fixed offsets. The control-state table
                    // is 9 + group, the menu table is 1 + group, and the UAT table is 2 + group.
                    // For example, group 2 (C) uses tables 11, 3 and 4.
                    switch (System.Convert.ToByte(strTag[0]))
                    {
                        // Enables or disables every channel A control together with the switch
                        // state. Columns 0-4, 6 and 8 of table 9 mirror that state; columns 5 and
                        // 7 are not touched.
                        case 0: //  Group A
                            ((Control)uatSettingScreen.numSignalAFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalAModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalAPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalAExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalAPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalAPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalARiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            // Commits the mirrored flags at once so the row shows no pending
                            // edits.
                            uatSettingScreen.datasetTCASMenu.Tables[9].AcceptChanges();
                            break;
                        case 1: //  Group B
                            ((Control)uatSettingScreen.numSignalBFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalBModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalBPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalBExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalBPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalBPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalBRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].AcceptChanges();
                            break;
                        case 2: //  Group C
                            ((Control)uatSettingScreen.numSignalCFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalCModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalCPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalCExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalCPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalCPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalCRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].AcceptChanges();
                            break;
                        case 3: //  Group D
                            ((Control)uatSettingScreen.numSignalDFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalDModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalDPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalDExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalDPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalDPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalDRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].AcceptChanges();
                            break;
                        case 4: //  Group E
                            ((Control)uatSettingScreen.numSignalEFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalEModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalEPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalEExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalEPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalEPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalERiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].AcceptChanges();
                            break;
                        case 5: //  Group F
                            ((Control)uatSettingScreen.numSignalFFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalFModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalFPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.swhSignalFExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalFPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            ((Control)uatSettingScreen.numSignalFPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.cboSignalFRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].AcceptChanges();
                            break;

                        // Groups 6-255 match no channel and change nothing here. Values above 255
                        // or non-numeric text make Convert.ToByte throw.
                        default:
                            break;
                    }
                }
                else
                    switch (System.Convert.ToByte(strTag[0])) //  Table 1-6 (6)
                    {
                        // Unbound switch: column 9 of the channel's menu table (table 1 + group)
                        // holds the on/off flag.
                        case 0:
                            uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            break;
                        case 1:
                            uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            break;
                        case 2:
                            uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            break;
                        case 3:
                            uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            break;
                        case 4:
                            uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            break;
                        case 5:
                            uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                            break;
                        default:
                            break;
                    }
                // Runs for bound and unbound switches alike. It commits the channel's menu table
                // and copies the flag into column 9 of the UAT table (table 2 + group).
                switch (System.Convert.ToByte(strTag[0])) //  Table 7-12  (6)
                {
                    case 0:
                        uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        // UAT table index is one above the menu table for the same channel. For
                        // example, group 0 writes menu table 1 and UAT table 2.
                        tpgeUAT.datasetUAT.Tables[2].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
                        break;
                    case 1:
                        uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[3].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
                        break;
                    case 2:
                        uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[4].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
                        break;
                    case 3:
                        uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[5].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
                        break;
                    case 4:
                        uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[6].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
                        break;
                    case 5:
                        uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[7].Rows[0][9] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
                        break;
                    default:
                        break;
                }
                // Factory setup only updates tables and controls. No command goes to the
                // instrument.
                if (!uatSettingScreen.FactorySetting)
                {
                    // Switching on reads the channel frequency from column 0 of its menu table.
                    // The unbox cast needs that cell to hold a double, or it throws
                    // InvalidCastException; a DBNull cell also throws.
                    if (((NationalInstruments.UI.WindowsForms.Boolean)sw).Value)
                        switch (System.Convert.ToByte(strTag[0]))
                        {
                            case 0:
                                iTemp = (double)uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][0];
                                break;
                            case 1:
                                iTemp = (double)uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][0];
                                break;
                            case 2:
                                iTemp = (double)uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][0];
                                break;
                            case 3:
                                iTemp = (double)uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][0];
                                break;
                            case 4:
                                iTemp = (double)uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][0];
                                break;
                            case 5:
                                iTemp = (double)uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][0];
                                break;
                            default:
                                break;
                        }
                    else
                        switch (System.Convert.ToByte(strTag[0]))
                        {
                            // Switching off clears column 1 of the channel's menu table. This
                            // write follows that table's AcceptChanges above, so it stays as a
                            // pending change in the row.
                            case 0:
                                uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                                break;
                            case 1:
                                uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                                break;
                            case 2:
                                uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                                break;
                            case 3:
                                uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                                break;
                            case 4:
                                uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                                break;
                            case 5:
                                uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                                break;
                        }
                    // Sends the channel index, frequency and 0x01 for on or 0x00 for off. Groups
                    // outside 0-5 still reach this call, with frequency 0.
                    SetSignalOnOff(System.Convert.ToUInt16(strTag[0]), iTemp, ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value ? (byte)0x01 : (byte)0x00);
                }
                // Refreshes soft-key enabling after every accepted change, including factory
                // setup.
                ThruCollectionForEnablingSoftKeys();
            }
            else switch (System.Convert.ToByte(strTag[0]))
                {
                    // Same control and column 0-4, 6, 8 updates as the bound case for channel A.
                    // They are kept in step here so a loaded page matches the switch.
                    case 0:
                        ((Control)uatSettingScreen.numSignalAFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalAModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalAPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalAExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalAPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalAPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalARiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[9].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        // Committed at once, as in the bound path.
                        uatSettingScreen.datasetTCASMenu.Tables[9].AcceptChanges();
                        break;
                    case 1:
                        ((Control)uatSettingScreen.numSignalBFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalBModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalBPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalBExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalBPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalBPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalBRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].AcceptChanges();
                        break;
                    case 2:
                        ((Control)uatSettingScreen.numSignalCFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalCModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalCPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalCExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalCPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalCPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalCRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].AcceptChanges();
                        break;
                    case 3:
                        ((Control)uatSettingScreen.numSignalDFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalDModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalDPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalDExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalDPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalDPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalDRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].AcceptChanges();
                        break;
                    case 4:
                        ((Control)uatSettingScreen.numSignalEFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalEModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalEPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalEExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalEPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalEPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalERiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].AcceptChanges();
                        break;
                    case 5:
                        ((Control)uatSettingScreen.numSignalFFreq).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalFModulation).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalFPath.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.swhSignalFExtMod).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalFPhase).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        ((Control)uatSettingScreen.numSignalFPower).Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.cboSignalFRiseFall.Enabled = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][0] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][1] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][2] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][3] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][4] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][6] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].Rows[0][8] = ((NationalInstruments.UI.WindowsForms.Boolean)sw).Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].AcceptChanges();
                        break;

                    // Groups 6-255 leave controls and tables unchanged.
                    default:
                        break;
                }
        }
        #endregion
    }
}
