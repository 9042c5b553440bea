/*
 * Reacts to the on/off switch of one of six signal channels, routed by the group number in the
 * switch Tag. When the row and power parts pass the gate and the page is not loading, the handler
 * stores the switch value and syncs that channel's controls and enable table. It then commits the
 * channel's menu table, copies the flag into the UAT dataset and, outside factory setup, sends the
 * on/off command with the channel frequency before refreshing soft-key enabling. During page
 * loading, or when the Tag fails the gate, only the controls and enable table are brought in line
 * with the switch. Every path shares uatSettingScreen.datasetTCASMenu and tpgeUAT.datasetUAT, each
 * indexed by group plus a fixed offset.
 */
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
using AlvaLor;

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
            // The cast requires the sender to be a Switch; any other sender throws
            // InvalidCastException before any state changes.
            Switch sw = (Switch)sender;
            // Tag must hold at least three comma-separated parts. A shorter Tag throws
            // IndexOutOfRangeException, and a null Tag throws on ToString.
            string[] strTag = sw.Tag.ToString().Split(',');
            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // outside -32768..32767, so a bad row value stops the handler here.
            int n = Convert.ToInt16(strTag[1]); //Row to control
            // The power part is only tested for being non-empty in the gate below, and its text is
            // read nowhere else. For example, Tag "2,0,x" passes the gate, while "2,0," leaves
            // strPowerN empty and sends the handler to the load-time branch.
            string strPowerN = strTag[2];
            // Frequency sent with the command. It stays 0 when the channel is switched off,
            // because only the "on" branch reads a stored frequency.
            double iTemp = 0;
            //  UserControl boolean
            if (n >= 0 && strPowerN.Length > 0 && !uatSettingScreen.LoadingPage)
            {
                // Only a bound switch pushes its value to the data source. An unbound switch
                // stores the flag in column 9 of its menu table instead, in the else branch.
                if (sw.DataBindings["Value"].IsBinding)
                {
                    // WriteValue pushes the switch's Value into its bound data member at once. The
                    // source therefore holds the new state before the enable flags and the UAT
                    // mirror below are written.
                    sw.DataBindings["Value"].WriteValue();
                    // Group byte maps channel to tables by fixed offsets. The control-state table
                    // is 9 + group, the menu table is 1 + group, and the UAT table is 2 + group.
                    // For example, group 2 (C) uses tables 11, 3 and 4.
                    switch (System.Convert.ToByte(strTag[0]))
                    {
                        // Enables or disables every channel A control together with the switch
                        // state. Columns 0-4, 6 and 8 of table 9 mirror that state; columns 5 and
                        // 7 are not touched.
                        case 0: //  Group A
                            // Each of channel A's seven editing controls follows the switch. On
                            // enables them; off greys them out so frequency, modulation, path,
                            // external modulation, phase, power and rise/fall cannot be edited
                            // while the channel is off.
                            uatSettingScreen.numSignalAFreq.Enabled = sw.Value;
                            uatSettingScreen.swhSignalAModulation.Enabled = sw.Value;
                            uatSettingScreen.cboSignalAPath.Enabled = sw.Value;
                            uatSettingScreen.swhSignalAExtMod.Enabled = sw.Value;
                            uatSettingScreen.numSignalAPhase.Enabled = sw.Value;
                            uatSettingScreen.numSignalAPower.Enabled = sw.Value;
                            uatSettingScreen.cboSignalARiseFall.Enabled = sw.Value;
                            // Only row 0 of the enable table is written, so that table must
                            // already hold a row; an empty table makes Rows[0] throw
                            // IndexOutOfRangeException.
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                            // Commits the mirrored flags at once so the row shows no pending
                            // edits.
                            uatSettingScreen.datasetTCASMenu.Tables[9].AcceptChanges();
                            break;
                        case 1: //  Group B
                            // Channel B repeats channel A's steps on the B controls and the B
                            // enable table, then commits table 10.
                            uatSettingScreen.numSignalBFreq.Enabled = sw.Value;
                            uatSettingScreen.swhSignalBModulation.Enabled = sw.Value;
                            uatSettingScreen.cboSignalBPath.Enabled = sw.Value;
                            uatSettingScreen.swhSignalBExtMod.Enabled = sw.Value;
                            uatSettingScreen.numSignalBPhase.Enabled = sw.Value;
                            uatSettingScreen.numSignalBPower.Enabled = sw.Value;
                            uatSettingScreen.cboSignalBRiseFall.Enabled = sw.Value;
                            // The same seven enable columns are set as for channel A, so B's
                            // enable row carries one on/off flag in each of them.
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[10].AcceptChanges();
                            break;
                        case 2: //  Group C
                            // Channel C follows the same pattern, committing table 11.
                            uatSettingScreen.numSignalCFreq.Enabled = sw.Value;
                            uatSettingScreen.swhSignalCModulation.Enabled = sw.Value;
                            uatSettingScreen.cboSignalCPath.Enabled = sw.Value;
                            uatSettingScreen.swhSignalCExtMod.Enabled = sw.Value;
                            uatSettingScreen.numSignalCPhase.Enabled = sw.Value;
                            uatSettingScreen.numSignalCPower.Enabled = sw.Value;
                            uatSettingScreen.cboSignalCRiseFall.Enabled = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[11].AcceptChanges();
                            break;
                        case 3: //  Group D
                            // Channel D follows the same pattern, committing table 12.
                            uatSettingScreen.numSignalDFreq.Enabled = sw.Value;
                            uatSettingScreen.swhSignalDModulation.Enabled = sw.Value;
                            uatSettingScreen.cboSignalDPath.Enabled = sw.Value;
                            uatSettingScreen.swhSignalDExtMod.Enabled = sw.Value;
                            uatSettingScreen.numSignalDPhase.Enabled = sw.Value;
                            uatSettingScreen.numSignalDPower.Enabled = sw.Value;
                            uatSettingScreen.cboSignalDRiseFall.Enabled = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[12].AcceptChanges();
                            break;
                        case 4: //  Group E
                            // Channel E follows the same pattern, committing table 13.
                            uatSettingScreen.numSignalEFreq.Enabled = sw.Value;
                            uatSettingScreen.swhSignalEModulation.Enabled = sw.Value;
                            uatSettingScreen.cboSignalEPath.Enabled = sw.Value;
                            uatSettingScreen.swhSignalEExtMod.Enabled = sw.Value;
                            uatSettingScreen.numSignalEPhase.Enabled = sw.Value;
                            uatSettingScreen.numSignalEPower.Enabled = sw.Value;
                            uatSettingScreen.cboSignalERiseFall.Enabled = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[13].AcceptChanges();
                            break;
                        case 5: //  Group F
                            // Channel F follows the same pattern, committing table 14, the last
                            // enable table.
                            uatSettingScreen.numSignalFFreq.Enabled = sw.Value;
                            uatSettingScreen.swhSignalFModulation.Enabled = sw.Value;
                            uatSettingScreen.cboSignalFPath.Enabled = sw.Value;
                            uatSettingScreen.swhSignalFExtMod.Enabled = sw.Value;
                            uatSettingScreen.numSignalFPhase.Enabled = sw.Value;
                            uatSettingScreen.numSignalFPower.Enabled = sw.Value;
                            uatSettingScreen.cboSignalFRiseFall.Enabled = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                            uatSettingScreen.datasetTCASMenu.Tables[14].AcceptChanges();
                            break;

                        // Groups 6-255 match no channel and change nothing here. Values above 255
                        // or non-numeric text make Convert.ToByte throw.
                        default:
                            // No control or enable table changes here, but execution still goes on
                            // to the commit and command steps below.
                            break;
                    }
                }
                else
                    switch (System.Convert.ToByte(strTag[0])) //  Table 1-6 (6)
                    {
                        // Unbound switch: column 9 of the channel's menu table (table 1 + group)
                        // holds the on/off flag.
                        case 0:
                            // The flag goes to row 0 of channel A's menu table. It is committed by
                            // the next switch, which calls AcceptChanges on table 1.
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = sw.Value;
                            break;
                        case 1:
                            // Channel B writes its menu table, which the following switch commits
                            // as table 2.
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = sw.Value;
                            break;
                        case 2:
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = sw.Value;
                            break;
                        case 3:
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = sw.Value;
                            break;
                        case 4:
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = sw.Value;
                            break;
                        case 5:
                            // Channel F writes its menu table, which the following switch commits
                            // as table 6.
                            uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = sw.Value;
                            break;
                        default:
                            // For an unbound switch with a group outside 0-5, nothing is stored.
                            break;
                    }
                // Runs for bound and unbound switches alike. It commits the channel's menu table
                // and copies the flag into column 9 of the UAT table (table 2 + group).
                switch (System.Convert.ToByte(strTag[0])) //  Table 7-12  (6)
                {
                    case 0:
                        // Committing menu table 1 also clears the pending state of the OnOff write
                        // just made for an unbound switch. The row is therefore unchanged when its
                        // frequency is read further down.
                        uatSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        // UAT table index is one above the menu table for the same channel. For
                        // example, group 0 writes menu table 1 and UAT table 2.
                        tpgeUAT.datasetUAT.Tables[2].Rows[0][9] = sw.Value;
                        // The UAT copy is committed straight away, so the UAT dataset shows no
                        // pending change in column 9.
                        tpgeUAT.datasetUAT.Tables[2].AcceptChanges();
                        break;
                    case 1:
                        // Channel B uses menu table 2 and UAT table 3, keeping the one-index
                        // offset between the two.
                        uatSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[3].Rows[0][9] = sw.Value;
                        tpgeUAT.datasetUAT.Tables[3].AcceptChanges();
                        break;
                    case 2:
                        // Channel C uses menu table 3 and UAT table 4.
                        uatSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[4].Rows[0][9] = sw.Value;
                        tpgeUAT.datasetUAT.Tables[4].AcceptChanges();
                        break;
                    case 3:
                        // Channel D uses menu table 4 and UAT table 5.
                        uatSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[5].Rows[0][9] = sw.Value;
                        tpgeUAT.datasetUAT.Tables[5].AcceptChanges();
                        break;
                    case 4:
                        // Channel E uses menu table 5 and UAT table 6.
                        uatSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[6].Rows[0][9] = sw.Value;
                        tpgeUAT.datasetUAT.Tables[6].AcceptChanges();
                        break;
                    case 5:
                        // Channel F uses menu table 6 and UAT table 7, the last of the six pairs.
                        uatSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tpgeUAT.datasetUAT.Tables[7].Rows[0][9] = sw.Value;
                        tpgeUAT.datasetUAT.Tables[7].AcceptChanges();
                        break;
                    default:
                        // A group outside 0-5 commits nothing and writes no UAT table.
                        break;
                }
                // Factory setup only updates tables and controls. No command goes to the
                // instrument.
                if (!uatSettingScreen.FactorySetting)
                {
                    // Switching on reads the channel frequency from column 0 of its menu table.
                    // The unbox cast needs that cell to hold a double, or it throws
                    // InvalidCastException; a DBNull cell also throws.
                    if (sw.Value)
                        switch (System.Convert.ToByte(strTag[0]))
                        {
                            case 0:
                                // For example, group 0 reads row 0, column 0 of menu table 1.
                                // Whatever double that cell holds becomes the frequency argument
                                // of the on/off command.
                                iTemp = (double)uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][0];
                                break;
                            case 1:
                                // Channel B reads menu table 2, following the 1 + group rule for
                                // menu tables.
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
                                // Channel F reads menu table 6, the highest menu table the
                                // frequency lookup reaches.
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
                                // The value written is sw.Value, which is always false in this
                                // branch, so the Modulation cell becomes false. This switch has no
                                // default case, so other groups write nothing here.
                                uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = sw.Value;
                                break;
                            case 1:
                                uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = sw.Value;
                                break;
                            case 2:
                                uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = sw.Value;
                                break;
                            case 3:
                                uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = sw.Value;
                                break;
                            case 4:
                                uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = sw.Value;
                                break;
                            case 5:
                                // Channel F clears Modulation in menu table 6, the same table its
                                // frequency would be read from when switching on.
                                uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = sw.Value;
                                break;
                        }
                    // Sends the channel index, frequency and 0x01 for on or 0x00 for off. Groups
                    // outside 0-5 still reach this call, with frequency 0.
                    SetSignalOnOff(System.Convert.ToUInt16(strTag[0]), iTemp, sw.Value ? (byte)0x01 : (byte)0x00);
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
                        // Unlike the accepted path, this branch writes nothing to the switch's
                        // binding, the OnOff column or the UAT dataset. It also sends no command
                        // and does not refresh the soft keys.
                        uatSettingScreen.numSignalAFreq.Enabled = sw.Value;
                        uatSettingScreen.swhSignalAModulation.Enabled = sw.Value;
                        uatSettingScreen.cboSignalAPath.Enabled = sw.Value;
                        uatSettingScreen.swhSignalAExtMod.Enabled = sw.Value;
                        uatSettingScreen.numSignalAPhase.Enabled = sw.Value;
                        uatSettingScreen.numSignalAPower.Enabled = sw.Value;
                        uatSettingScreen.cboSignalARiseFall.Enabled = sw.Value;
                        // These flag writes also run while the page is loading, so the enable
                        // table always ends up matching the switch value it was loaded with.
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                        // Committed at once, as in the bound path.
                        uatSettingScreen.datasetTCASMenu.Tables[9].AcceptChanges();
                        break;
                    case 1:
                        // Channel B in the load-time path uses the same controls and columns as
                        // its accepted path, and commits table 10.
                        uatSettingScreen.numSignalBFreq.Enabled = sw.Value;
                        uatSettingScreen.swhSignalBModulation.Enabled = sw.Value;
                        uatSettingScreen.cboSignalBPath.Enabled = sw.Value;
                        uatSettingScreen.swhSignalBExtMod.Enabled = sw.Value;
                        uatSettingScreen.numSignalBPhase.Enabled = sw.Value;
                        uatSettingScreen.numSignalBPower.Enabled = sw.Value;
                        uatSettingScreen.cboSignalBRiseFall.Enabled = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[10].AcceptChanges();
                        break;
                    case 2:
                        // Channel C in the load-time path, committing table 11.
                        uatSettingScreen.numSignalCFreq.Enabled = sw.Value;
                        uatSettingScreen.swhSignalCModulation.Enabled = sw.Value;
                        uatSettingScreen.cboSignalCPath.Enabled = sw.Value;
                        uatSettingScreen.swhSignalCExtMod.Enabled = sw.Value;
                        uatSettingScreen.numSignalCPhase.Enabled = sw.Value;
                        uatSettingScreen.numSignalCPower.Enabled = sw.Value;
                        uatSettingScreen.cboSignalCRiseFall.Enabled = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[11].AcceptChanges();
                        break;
                    case 3:
                        // Channel D in the load-time path, committing table 12.
                        uatSettingScreen.numSignalDFreq.Enabled = sw.Value;
                        uatSettingScreen.swhSignalDModulation.Enabled = sw.Value;
                        uatSettingScreen.cboSignalDPath.Enabled = sw.Value;
                        uatSettingScreen.swhSignalDExtMod.Enabled = sw.Value;
                        uatSettingScreen.numSignalDPhase.Enabled = sw.Value;
                        uatSettingScreen.numSignalDPower.Enabled = sw.Value;
                        uatSettingScreen.cboSignalDRiseFall.Enabled = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[12].AcceptChanges();
                        break;
                    case 4:
                        // Channel E in the load-time path, committing table 13.
                        uatSettingScreen.numSignalEFreq.Enabled = sw.Value;
                        uatSettingScreen.swhSignalEModulation.Enabled = sw.Value;
                        uatSettingScreen.cboSignalEPath.Enabled = sw.Value;
                        uatSettingScreen.swhSignalEExtMod.Enabled = sw.Value;
                        uatSettingScreen.numSignalEPhase.Enabled = sw.Value;
                        uatSettingScreen.numSignalEPower.Enabled = sw.Value;
                        uatSettingScreen.cboSignalERiseFall.Enabled = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[13].AcceptChanges();
                        break;
                    case 5:
                        // Channel F in the load-time path, committing table 14.
                        uatSettingScreen.numSignalFFreq.Enabled = sw.Value;
                        uatSettingScreen.swhSignalFModulation.Enabled = sw.Value;
                        uatSettingScreen.cboSignalFPath.Enabled = sw.Value;
                        uatSettingScreen.swhSignalFExtMod.Enabled = sw.Value;
                        uatSettingScreen.numSignalFPhase.Enabled = sw.Value;
                        uatSettingScreen.numSignalFPower.Enabled = sw.Value;
                        uatSettingScreen.cboSignalFRiseFall.Enabled = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = sw.Value;
                        uatSettingScreen.datasetTCASMenu.Tables[14].AcceptChanges();
                        break;

                    // Groups 6-255 leave controls and tables unchanged.
                    default:
                        // The handler ends here with no further step for this branch.
                        break;
                }
        }
        #endregion
    }
}
