/*
 * Handles a click on a signal-generator on/off switch by reading a channel index and two guard
 * fields from the switch's comma-separated Tag, then copying the new on/off state into the
 * settings screen's controls and datasets. When the guard passes (second field not negative, third
 * field not empty, settings page not loading), it records the state in one of two ways: through
 * the data binding plus the channel's enable table, or directly in the channel's OnOff cell. It
 * then copies the state to the main screen's dataset and, unless factory settings are active,
 * calls SetSignalOnOff with a limit read from the settings table. The soft keys are refreshed
 * afterwards. When the guard fails, only the channel's editor controls and enable table are
 * updated, and nothing is sent on.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using SYTATIX;

using TPGEMessage;
using TPGEUtilities;
using DorbeVan;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Diagnostics;
using TPGEReedSol;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        // This routine fires on a click of the instrument on,off switch on an Instrument driver
        private void HandleEventGenOnOffOnStateChanged(System.Object sender, ActionEventArgs e)
        {
            // The handler only works when it is attached to NationalInstruments Switch controls.
            NationalInstruments.UI.WindowsForms.Switch thisSwitch;
            // A direct cast rather than "as", so a sender of any other type throws
            // InvalidCastException here, before any state is touched.
            thisSwitch = ((NationalInstruments.UI.WindowsForms.Switch)(sender));
            // The Tag must be non-null and hold at least three comma-separated fields, for example
            // "2,0,X". A null Tag makes ToString throw NullReferenceException, and fewer fields
            // make the indexing below throw IndexOutOfRangeException.
            string[] thisArray;
            // Field 0 selects the channel. Each channel maps to a fixed set of tables: settings
            // table 1+channel, state table 9+channel, and main-screen table 4+channel. For
            // example, channel 2 uses settings table 3, state table 11 and main table 6.
            thisArray = thisSwitch.Tag.ToString().Split(',');

            // convert number.
            int iSymbolRateOffset = Convert.ToInt16(thisArray[1]);

            // The second field has already gone through Convert.ToInt16, so text that is not a
            // number, or a number outside -32768..32767, throws before the guard is reached. That
            // offset and this name are used only by the guard; a tag such as "2,0," gives an empty
            // name and sends control to the fallback switch at the end.
            string strName = thisArray[2];
            // Stays 0 unless the switch is turned on while factory settings are off. It is the
            // limit argument passed to SetSignalOnOff, so an "off" call always sends 0.
            double dSymbLimit = 0;

            //test if the data is changing and results are range.
            if ((iSymbolRateOffset >= 0) && (strName.Length > 0) && (tcasSettingScreen.LoadingPage == false))
            {
                // With a live binding, WriteValue pushes the switch value into its bound source
                // before the tables are touched. The unbound branch instead writes column 9 of the
                // settings table directly.
                if (thisSwitch.DataBindings["Value"].IsBinding)
                {
                    // Only this bound branch toggles the channel's seven editor controls and
                    // enable flags here. The unbound branch below writes just the OnOff cell and
                    // leaves the editors as they were.
                    thisSwitch.DataBindings["Value"].WriteValue();

                    // Field 0 is parsed again in every comparison. Convert.ToByte throws on text
                    // that is not a number in 0..255. An index above 5 matches no branch, so no
                    // controls or tables change.
                    if (Convert.ToByte(thisArray[0]) == 0)
                    {
                        // Channel 0: each editor becomes enabled exactly when the switch is on, so
                        // turning the generator off greys out frequency, modulation, path,
                        // external modulation, phase, power and rise/fall together.
                        tcasSettingScreen.numSignalAFreq.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalAModulation.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalAPath.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalAExtMod.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalAPhase.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalAPower.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalARiseFall.Enabled = thisSwitch.Value;

                        // The same seven flags go into row 0 of the channel's enable table, so the
                        // stored enable state matches the controls. That row must already exist,
                        // or the Rows[0] indexing throws.
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                        // AcceptChanges marks these writes as the row's committed values. After
                        // this, a later RejectChanges on the dataset does not undo them and
                        // GetChanges does not report them.
                        tcasSettingScreen.datasetTCASMenu.Tables[9].AcceptChanges();
                    }
                    else if (Convert.ToByte(thisArray[0]) == 1)
                    {
                        // Channel 1 repeats the channel 0 steps using the B controls and the B
                        // enable table.
                        tcasSettingScreen.numSignalBFreq.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalBModulation.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalBPath.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalBExtMod.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalBPhase.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalBPower.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalBRiseFall.Enabled = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                        // Commits channel 1's enable table, so its flags also count as committed
                        // values.
                        tcasSettingScreen.datasetTCASMenu.Tables[10].AcceptChanges();
                    }
                    else if (Convert.ToByte(thisArray[0]) == 2)
                    {
                        // Channel 2 uses the C controls and the C enable table in the same
                        // pattern.
                        tcasSettingScreen.numSignalCFreq.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalCModulation.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalCPath.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalCExtMod.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalCPhase.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalCPower.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalCRiseFall.Enabled = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[11].AcceptChanges();
                    }
                    else if (Convert.ToByte(thisArray[0]) == 3)
                    {
                        // Channel 3 uses the D controls and the D enable table.
                        tcasSettingScreen.numSignalDFreq.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalDModulation.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalDPath.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalDExtMod.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalDPhase.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalDPower.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalDRiseFall.Enabled = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[12].AcceptChanges();
                    }
                    else if (Convert.ToByte(thisArray[0]) == 4)
                    {
                        // Channel 4 uses the E controls and the E enable table.
                        tcasSettingScreen.numSignalEFreq.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalEModulation.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalEPath.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalEExtMod.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalEPhase.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalEPower.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalERiseFall.Enabled = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[13].AcceptChanges();
                    }
                    else if (Convert.ToByte(thisArray[0]) == 5)
                    {
                        // Channel 5 uses the F controls and the F enable table. This is the last
                        // index with a branch.
                        tcasSettingScreen.numSignalFFreq.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalFModulation.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalFPath.Enabled = thisSwitch.Value;
                        tcasSettingScreen.swhSignalFExtMod.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalFPhase.Enabled = thisSwitch.Value;
                        tcasSettingScreen.numSignalFPower.Enabled = thisSwitch.Value;
                        tcasSettingScreen.cboSignalFRiseFall.Enabled = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                        tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                        tcasSettingScreen.datasetTCASMenu.Tables[14].AcceptChanges();
                    }
                }
                else
                {
                    // Unbound switch: the on/off state is stored in column 9 of settings table
                    // 1+channel. Channel 0 writes table 1, and channel 5 writes table 6.
                    switch (Convert.ToByte(thisArray[0]))
                    {
                        case 0:
                            // Only the on/off cell is written in this path. The enable flags and
                            // editor controls keep whatever state they already had.
                            tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                            break;

                        case 1:
                            // Each case writes the same OnOff column, and only the table changes
                            // with the channel.
                            tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                            break;

                        case 2:
                            tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                            break;

                        case 3:
                            tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                            break;

                        case 4:
                            tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                            break;

                        case 5:
                            // An index above 5 falls through this switch with no write at all.
                            tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                            break;
                    }
                }

                // Both binding branches meet here. The channel's settings table is committed, then
                // the state is copied into the main screen's dataset and that table is committed
                // too. Example: channel 3 commits settings table 4, writes the SignalGeneratorD
                // row of the main dataset and commits main table 7.
                switch (Convert.ToByte(thisArray[0]))
                {
                    case 0:
                        tcasSettingScreen.datasetTCASMenu.Tables[1].AcceptChanges();
                        // The main screen keeps its own copy of the on/off state, in row 0 of the
                        // channel's main table, and that row must exist. Without this write the
                        // main screen could show a state different from the settings screen.
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorA].Rows[0][(int)eTCASSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[4].AcceptChanges();
                        break;

                    case 1:
                        tcasSettingScreen.datasetTCASMenu.Tables[2].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorB].Rows[0][(int)eTCASSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[5].AcceptChanges();
                        break;

                    case 2:
                        tcasSettingScreen.datasetTCASMenu.Tables[3].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorC].Rows[0][(int)eTCASSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[6].AcceptChanges();
                        break;

                    case 3:
                        tcasSettingScreen.datasetTCASMenu.Tables[4].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorD].Rows[0][(int)eTCASSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[7].AcceptChanges();
                        break;

                    case 4:
                        tcasSettingScreen.datasetTCASMenu.Tables[5].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorE].Rows[0][(int)eTCASSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[8].AcceptChanges();
                        break;

                    case 5:
                        tcasSettingScreen.datasetTCASMenu.Tables[6].AcceptChanges();
                        tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorF].Rows[0][(int)eTCASSignalGeneratorTableCols.OnOff] = thisSwitch.Value;
                        tcasmainScreen.dataSetTCASMain.Tables[9].AcceptChanges();
                        // Channel 5 commits settings table 6 and main table 9. Indexes above 5
                        // commit nothing here.
                        break;
                }

                // Turning a channel on reads its limit from column 0 of settings table 1+channel.
                // Turning it off leaves dSymbLimit at 0.
                if (tcasSettingScreen.FactorySetting == false)
                {
                    // With factory settings active, this whole block is skipped: SetSignalOnOff is
                    // not called, and neither the limit read nor the Modulation write happens.
                    if (thisSwitch.Value == true)
                    {
                        switch (Convert.ToByte(thisArray[0]))
                        {
                            case 0:
                                // The double cast unboxes the cell, so it must hold a boxed
                                // double. DBNull, or any other numeric type such as a float or an
                                // int, throws InvalidCastException here.
                                dSymbLimit = (double)(System.Double)tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][0];
                                break;

                            case 1:
                                // Channel 1 reads the first cell of settings table 2, following
                                // the same 1+channel rule as channel 0.
                                dSymbLimit = (double)(System.Double)tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][0];
                                break;

                            case 2:
                                dSymbLimit = (double)(System.Double)tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][0];
                                break;

                            case 3:
                                dSymbLimit = (double)(System.Double)tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][0];
                                break;

                            case 4:
                                dSymbLimit = (double)(System.Double)tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][0];
                                break;

                            case 5:
                                // Channel 5 reads settings table 6. An index above 5 matches no
                                // case and leaves the limit at 0.
                                dSymbLimit = (double)(System.Double)tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][0];
                                break;
                        }
                    }
                    else
                    {
                        // Turning a channel off also writes the switch value, which is now false,
                        // into the Modulation column of that channel's settings table.
                        switch (Convert.ToByte(thisArray[0]))
                        {
                            case 0:
                                // Channel 0's Modulation cell is set. The other cases do the same
                                // for their own generator table.
                                tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = thisSwitch.Value;
                                break;

                            case 1:
                                tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = thisSwitch.Value;
                                break;

                            case 2:
                                tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = thisSwitch.Value;
                                break;

                            case 3:
                                tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = thisSwitch.Value;
                                break;

                            case 4:
                                tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = thisSwitch.Value;
                                break;

                            case 5:
                                // Channel 5 is the last case. Indexes above 5 change no Modulation
                                // cell.
                                tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eSignalGeneratorTableCols.Modulation] = thisSwitch.Value;
                                break;
                        }
                    }

                    // The channel field is parsed again, this time as UInt16, and passed with the
                    // limit and a byte flag of 1 for on or 0 for off. Example: channel 2 turned on
                    // with 12.5 in the first cell of settings table 3 gives SetSignalOnOff(2,
                    // 12.5, 1), and turning it off gives SetSignalOnOff(2, 0, 0). An index above 5
                    // still reaches this call, with a limit of 0.
                    SetSignalOnOff(Convert.ToUInt16(thisArray[0]), dSymbLimit, (thisSwitch.Value ? (byte)1 : (byte)0));
                }


                // Runs on every guarded path, including when factory settings stop the
                // SetSignalOnOff call. The fallback path below never calls it.
                ThruCollectionForEnablingSoftKeys();

                // Returning here keeps the guarded path from also running the fallback switch
                // below.
                return;
            }

            // An index outside 0..5 matches no case and leaves everything unchanged. Text that is
            // not a number in 0..255 throws from Convert.ToByte.
            switch (Convert.ToByte(thisArray[0]))
            {
                // Fallback for a failed guard, for example while the settings page is loading.
                // There is no WriteValue, no OnOff or main-dataset write, and no SetSignalOnOff
                // call, so only the editors and enable flags follow the switch.
                case 0:
                    tcasSettingScreen.numSignalAFreq.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalAModulation.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalAPath.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalAExtMod.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalAPhase.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalAPower.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalARiseFall.Enabled = thisSwitch.Value;

                    // These enable-table writes are the same as in the bound branch, so the flags
                    // stay in line with the controls even during page loading.
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorAEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                    // Committing here keeps the enable flags set during loading from showing up as
                    // pending changes.
                    tcasSettingScreen.datasetTCASMenu.Tables[9].AcceptChanges();
                    break;

                case 1:
                    // Channel 1 fallback repeats the channel 0 steps with the B controls and
                    // enable table.
                    tcasSettingScreen.numSignalBFreq.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalBModulation.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalBPath.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalBExtMod.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalBPhase.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalBPower.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalBRiseFall.Enabled = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorBEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[10].AcceptChanges();
                    break;

                case 2:
                    // Channel 2 fallback uses the C controls and enable table.
                    tcasSettingScreen.numSignalCFreq.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalCModulation.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalCPath.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalCExtMod.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalCPhase.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalCPower.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalCRiseFall.Enabled = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorCEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[11].AcceptChanges();
                    break;

                case 3:
                    // Channel 3 fallback uses the D controls and enable table.
                    tcasSettingScreen.numSignalDFreq.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalDModulation.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalDPath.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalDExtMod.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalDPhase.Enabled = thisSwitch.Value; ;
                    tcasSettingScreen.numSignalDPower.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalDRiseFall.Enabled = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorDEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[12].AcceptChanges();
                    break;

                case 4:
                    // Channel 4 fallback uses the E controls and enable table.
                    tcasSettingScreen.numSignalEFreq.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalEModulation.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalEPath.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalEExtMod.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalEPhase.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalEPower.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalERiseFall.Enabled = thisSwitch.Value;  

                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorEEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[13].AcceptChanges();
                    break;
                // Channel 5 fallback is the final case. Any other index passes through and leaves
                // every control and table unchanged.
                case 5:
                    tcasSettingScreen.numSignalFFreq.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalFModulation.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalFPath.Enabled = thisSwitch.Value;
                    tcasSettingScreen.swhSignalFExtMod.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalFPhase.Enabled = thisSwitch.Value;
                    tcasSettingScreen.numSignalFPower.Enabled = thisSwitch.Value;
                    tcasSettingScreen.cboSignalFRiseFall.Enabled = thisSwitch.Value;

                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Frequency] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Modulation] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Path] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Power] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.Phase] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.ExtMod] = thisSwitch.Value;
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.SignalGeneratorFEnable].Rows[0][(int)eSignalGeneratorEnableTableCols.SRiseFall] = thisSwitch.Value;

                    // Commits channel 5's enable table. This is the last step of the fallback
                    // path, and the handler returns with no soft-key refresh.
                    tcasSettingScreen.datasetTCASMenu.Tables[14].AcceptChanges();
                    break;
            }
        }
    }
}
