/*
 * Event handlers and helpers that carry operator changes on the settings and receiver screens of
 * the main form into their datasets and on to the kernel. Most control handlers read a
 * comma-separated Tag (id, page, property name), push the control value into its dataset, commit
 * it, copy some values into the main screen's setup table, and then send the value through
 * FromUIToKernel unless factory settings are active. Buttons act through their TextChanged events:
 * a text holding a word such as "Clearing" or "Refreshing" starts the action, and the handler then
 * writes the idle text back into the button and the dataset. The receiver part packs the filter
 * switches into a 12-bit mask, converts the address column between hex and octal, colours rows by
 * squitter category, and switches the timestamp mode, starting or stopping the PC time simulator.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using System.Diagnostics;

using System.ServiceModel;

using Microsoft.Win32;


using Screen = System.Windows.Forms.Screen;
using Description = System.ComponentModel.DescriptionAttribute;

using System.ComponentModel;




using GarneVik;


using SYTATIX;

using SoltaVel;
using DorbeVan;
using TPGEUtilities;
using TPGEMessage;
using AlvaLor;

 

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        //##############################################################################################
        #region AdjustMemberFromScreenSettings
        //##############################################################################################
        void WriteExtModulationToConfig(string pathname, byte txid, string svalue)
        {
            // The raw byte is cast to the side enum without a range check; any value that matches
            // none of the six cases below writes nothing to the configuration.
            TPGEUtilities.eSelect enumTxId = (TPGEUtilities.eSelect)txid;            
            switch (enumTxId)
            {
                case TPGEUtilities.eSelect.Side_A:
                    // Each side has its own SignalGenerator section in the configuration file, and
                    // all sides use the same "EModulation" key. Only the section name differs from
                    // case to case.
                    ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorA", "EModulation", svalue);
                    break;
                case TPGEUtilities.eSelect.Side_B:
                    ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorB", "EModulation", svalue);
                    break;
                case TPGEUtilities.eSelect.Side_C:
                    ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorC", "EModulation", svalue);
                    break;
                case TPGEUtilities.eSelect.Side_D:
                    ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorD", "EModulation", svalue);
                    break;
                case TPGEUtilities.eSelect.Side_E:
                    ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorE", "EModulation", svalue);
                    break;
                case TPGEUtilities.eSelect.Side_F:
                    ApplicationConfig.SetConfigValueFromPathName(pathname, "SignalGeneratorF", "EModulation", svalue);
                    break;
            }
        }      
        //##############################################################################################
        private void HandleEventSignalExtModOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            // The Tag must hold at least three comma-separated parts: [0] the transmitter id sent
            // to the kernel, [1] the page number and [2] the bound property name.
            string[] stag = swh.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            // A negative page or an empty property name marks a switch that is not meant to be
            // stored. The LoadingPage check stops values set while a page is being filled from the
            // dataset from being echoed back to the dataset and the hardware.
            if (ipage >= 0 && pname.Length>0 && !tcasSettingScreen.LoadingPage)
            {
                // WriteValue pushes the switch state into the bound dataset column at once.
                // AcceptChanges then commits it, so the row is no longer marked as modified.
                swh.DataBindings["Value"].WriteValue();
                tcasSettingScreen.datasetTCASMenu.AcceptChanges();
                // The id is sent to the hardware as a byte together with the new on/off state.
                // Conversion throws if the tag's first part is not a number from 0 to 255.
                SetSignalExternalMod(System.Convert.ToByte(stag[0]), swh.Value);
            }
        }
        //##############################################################################################
        private void HandleEventSignalSynthCalOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stag = swh.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                swh.DataBindings["Value"].WriteValue();
                tcasSettingScreen.datasetTCASMenu.AcceptChanges();
                
                // While factory settings are active the value is only stored in the dataset. The
                // transmitter is told only in normal mode, as a byte that is 1 for on and 0 for
                // off.
                if (!tcasSettingScreen.FactorySetting)
                {
                    FromUIToKernel.TransmitterSettings_TxSynthCal(System.Convert.ToByte(stag[0]), System.Convert.ToByte(swh.Value));
                }
            }
        }
        //##############################################################################################
        private void HandleEventAntennaDecodeOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stag = swh.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // A switch without an active binding has its value written by hand into the
                // AntennaDecode column of the menu table's first row, so both paths leave the
                // dataset with the same value.
                if (swh.DataBindings["Value"].IsBinding)
                    swh.DataBindings["Value"].WriteValue();
                else
                    tcasSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.TCASMenu].Rows[0][(int)eTCASMenuTableCols.AntennaDecode] = swh.Value;
                // The value is also copied into the TCAS setup table of the main screen. Each
                // table is committed on its own after its write.
                tcasSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();
                //
                tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.TCASSetup].Rows[0][(int)eTCASSetupTableCols.AntennaDecode] = swh.Value;
                tcasmainScreen.dataSetTCASMain.Tables[3].AcceptChanges();
            }
        }
        //##############################################################################################
        private void HandleEventSuppressionOutOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stag = swh.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                swh.DataBindings["Value"].WriteValue();
                tcasSettingScreen.datasetTCASMenu.AcceptChanges();
                // Unlike the other switch handlers, this one sends no Tag id: the new state goes
                // out together with the fixed argument 100.
                SetTransmissionSuppressionOut(swh.Value, 100);
            }
        }
        //##############################################################################################
        private void HandleEventPhaseAmplitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit nem = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] stag = nem.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // Column 6 of the settings table is the fallback target when the control has no
                // active binding. The same value is then mirrored into column 6 of the main
                // screen's table 3.
                if (nem.DataBindings["Value"].IsBinding)
                    nem.DataBindings["Value"].WriteValue();
                else
                    tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][6] = nem.Value;
                tcasSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();

                tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][6] = nem.Value;
                tcasmainScreen.dataSetTCASMain.Tables[3].AcceptChanges();

                if (!tcasSettingScreen.FactorySetting)
                {
                    // The cast to byte drops any fraction, so a numeric value of 12.7 is sent as
                    // 12.
                    SetPhaseNoise((System.Byte)nem.Value);
                }
            }
        }
        //##############################################################################################
        private void HandleEventTCASPulseWidthOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit nem = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] stag = nem.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // The settings and main tables hold this value in different columns: column 9 in
                // the settings table and column 7 in the main table.
                if (nem.DataBindings["Value"].IsBinding)
                    nem.DataBindings["Value"].WriteValue();
                else
                    tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][9] = nem.Value;
                tcasSettingScreen.datasetTCASMenu.Tables[0].AcceptChanges();

                tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][7] = nem.Value;
                tcasmainScreen.dataSetTCASMain.Tables[3].AcceptChanges();

                if (!tcasSettingScreen.FactorySetting)
                {
                    // The cast to Int16 drops any fraction before the pulse width is sent.
                    SetPulseWidth((System.Int16)nem.Value);
                }
            }
        }
        //##############################################################################################        
        #endregion
        //##############################################################################################
        #region AdjustSignalRelationships
        //##############################################################################################
        public void HandleEventFactorySettingOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            // The wait cursor is set before the try block. It is put back after the catch, so it
            // is restored whether or not the action fails.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A text containing "Settings" is the command to start waiting for factory-setting
                // readiness. Other texts are ignored here.
                if (btn.Text.ToString().Contains("Settings"))
                {
                    BeginWaitingForFSReady(0);
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
                // On failure the button and its dataset column 7 both go back to the idle "Factory
                // Setup" text, so a later command can start it again.
                btn.Text = "Factory Setup";
                currentDataSet.Tables[0].Rows[0][7] = "Factory Setup";
            }
            // The restored cursor depends on touch mode: a hand when touch controls are active,
            // the default arrow otherwise.
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }
        //##############################################################################################
        public void HandleEventLastStateOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Setting the text to "Last State" raises TextChanged again. That second call does
                // nothing because the new text does not contain "Settings", so there is no loop.
                if (btn.Text.ToString().Contains("Settings"))
                {                    
                    btn.Text = "Last State";
                    currentDataSet.Tables[0].Rows[0][8] = "Last State";
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
                btn.Text = "Last State";
                currentDataSet.Tables[0].Rows[0][8] = "Last State";
            }
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }
        //##############################################################################################
        public void HandleEventTCASAPwrSwitchOnSelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox cmb = (System.Windows.Forms.ComboBox)sender;
            string[] stag = cmb.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0 && !tcasSettingScreen.LoadingPage)
            {
                // The selected item is stored as its string in column 14 of the settings table and
                // column 10 of the main table, while the kernel below gets the numeric index.
                if (cmb.DataBindings["SelectedItem"].IsBinding)
                    cmb.DataBindings["SelectedItem"].WriteValue();
                else
                    tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][14] = cmb.SelectedItem.ToString();
                tcasSettingScreen.datasetTCASMenu.AcceptChanges();

                tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][10] = cmb.SelectedItem.ToString();
                tcasmainScreen.dataSetTCASMain.Tables[3].AcceptChanges();

                // If the Settings Menu page is on the navigation stack but is not the current
                // page, the form goes back to it before the power switch is sent. A negative
                // currentMenu skips this navigation.
                if (QueueLIFO_currentMenu.Contains((byte)collectionMenus.IndexOf("Settings Menu")))
                    if (currentMenu >= 0)
                        if (collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") != 0)
                                GoToPageName("Settings Menu");
                SetAntennaPowerSwitch((byte)cmb.SelectedIndex);
            }
        }         
        //############################################################################################## 
        #endregion
        //##############################################################################################
        #region GoToTCASRcvrPage
        //##############################################################################################
        private System.Data.DataTable CorrectRcvrAAFormat(System.Data.DataTable dt)
        {
            // dt1 refers to the same DataTable object as dt, so the rows are changed in place and
            // the grid's data source sees them without being reassigned.
            System.Data.DataTable dt1 = dt;
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Column 3 holds the address as a string. Only a 6-character string while octal
                // display is selected, or an 8-character string while hex display is selected,
                // needs converting. Other lengths are left as they are.
                string s = (string)dt1.Rows[i].ItemArray[3];
                if (( s.Length == 6 && MSAddressHexFormat==false ) ||
                    (s.Length == 8 && MSAddressHexFormat==true))
                {
                    // Hex to octal: "000010" is 16 decimal, which becomes "20" in octal and is
                    // padded to "00000020". Octal to hex reverses this: "00000020" becomes
                    // "000010" through the X6 format.
                    if (s.Length == 6 && MSAddressHexFormat==false)
                        s = Convert.ToString(Convert.ToInt32(s, 16), 8).PadLeft(8, '0');
                    else
                        s = Convert.ToInt32(s, 8).ToString("X6");
                    dt1.Rows[i][3] = s;
                    // AcceptChanges is called after each converted row, so no converted row stays
                    // marked as modified.
                    dt1.AcceptChanges();
                }
            }
            return dt1;
        }
        //##############################################################################################
        private void UpdateActualReceiverTable()
        {
            // The grid is only reformatted here while DisplayRcvrData is false. An empty or
            // unbound grid is left alone.
            if (DisplayRcvrData == false)
            {
                DataTable dtSquitter = (DataTable)tcasrcvrScreen.dgdRcvr.DataSource;
                if (dtSquitter != null && dtSquitter.Rows.Count > 0)
                {
                    dtSquitter = CorrectRcvrAAFormat(dtSquitter);
                    // The request code for the received-squitters table is passed as its numeric
                    // string, so RefreshControls treats this like a kernel reply that carries the
                    // corrected table.
                    RefreshControls(tcasrcvrScreen, ((short)eKernelRequest.RequestRcvdSquittersTable).ToString(), null, "", dtSquitter);
                }
            }
        }
        //##############################################################################################
        private void EnableUTCTime(bool utctime)
        {
            if (utctime)
            {
                // With UTC enabled, the mode comes from the screen's UTC source selector. Nothing
                // happens if it already matches the current mode.
                if (RcvrTimeStampMode != tcasrcvrScreen.GetUTCSource())
                {
                    // The PC time simulator is stopped before the mode changes and started only
                    // once the new mode is PC_TIME_SIM. This way it runs exactly while that mode
                    // is active.
                    if (RcvrTimeStampMode == TPGEUtilities.eTimeStampMode.PC_TIME_SIM)
                        StopDoUTCPCTime();
                    RcvrTimeStampMode = tcasrcvrScreen.GetUTCSource();
                    tcasrcvrScreen.SetUTCSource(RcvrTimeStampMode);
                    if (RcvrTimeStampMode == TPGEUtilities.eTimeStampMode.PC_TIME_SIM)
                        BeginDoUTCPCTime();
                    SetRcvrTimeStampMode();
                }
            }
            else
            {
                // Turning UTC off always falls back to transponder time without UTC. The simulator
                // is stopped first if it was the active source.
                if (RcvrTimeStampMode != TPGEUtilities.eTimeStampMode.XPDR_TIME_NO_UTC)
                {
                    if (RcvrTimeStampMode == TPGEUtilities.eTimeStampMode.PC_TIME_SIM)
                        StopDoUTCPCTime();
                    RcvrTimeStampMode = TPGEUtilities.eTimeStampMode.XPDR_TIME_NO_UTC;
                    SetRcvrTimeStampMode();
                }
            }
        }
        //##############################################################################################
        private void SetRcvrTimeStampMode()
        {
            // The request only starts when the background worker exists and is idle. A mode change
            // made while it is busy is not sent by this call.
            if (backSetRxTimeStampMode != null)
            {
                if (!backSetRxTimeStampMode.IsBusy)
                {
                    BeginWaitingForRxTimeStampModeReady();
                }
            }
        }
        //##############################################################################################
        private void HandleEventRcvrDataOnCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            System.Windows.Forms.DataGridView dgr = (System.Windows.Forms.DataGridView)sender;
        }
        //##############################################################################################
        private void HandleEventRcvrDataOnRowPrePaint (object sender, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
        {
            System.Windows.Forms.DataGridView dgr = (System.Windows.Forms.DataGridView)sender;
        }
        //##############################################################################################
        private void HandleEventRcvrOnRowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            System.Windows.Forms.DataGridView dgr = (System.Windows.Forms.DataGridView)sender;

            int category = 0;
            // Column 7 holds the squitter category. An empty cell leaves the category at 0, and a
            // null cell leaves the row's colours untouched.
            if (dgr.Rows[e.RowIndex].Cells[7].Value != null)
            {
                if (dgr.Rows[e.RowIndex].Cells[7].Value.ToString().Length > 0)
                    category = Convert.ToInt16(dgr.Rows[e.RowIndex].Cells[7].Value.ToString());
                // The colours are set on the row's DefaultCellStyle, so they stay in effect until
                // another category is painted into that row. Unknown categories keep the previous
                // style.
                switch (category)
                {
                    case (int)SoltaVel.TDictionary.TableRcvdSquitterCategory.Conventional:
                        dgr.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                        dgr.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                        break;
                    case (int)SoltaVel.TDictionary.TableRcvdSquitterCategory.Extended:
                        dgr.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.ForestGreen;
                        dgr.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                        break;
                    case (int)SoltaVel.TDictionary.TableRcvdSquitterCategory.Special:
                        dgr.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                        dgr.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                        break;
                    case (int)SoltaVel.TDictionary.TableRcvdSquitterCategory.Most_Special_No_More:
                        dgr.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.LimeGreen;
                        dgr.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                        break;
                    default:
                        break;
                }
            }
        }
        //##############################################################################################        
        public short GetRcvrMask()
        {
            short vmask = 0;
            // Each function's switch is ANDed with its LED's visibility, so a hidden function
            // never sets its bit. The UF and DF switches have no LED gate.
            if(tcasrcvrScreen!=null)
                vmask = (short)((System.Convert.ToByte(tcasrcvrScreen.swhTXUATUpLink.Value) & 
                    System.Convert.ToByte(tcasrcvrScreen.ledTXUATUpLink.Visible)) << 11
                    | ((System.Convert.ToByte(tcasrcvrScreen.swhTXUATUpLink.Value) & 
                    System.Convert.ToByte(tcasrcvrScreen.ledTXUATUpLink.Visible)) << 10)
                    | ((System.Convert.ToByte(tcasrcvrScreen.swhRFUATUpLink.Value) & 
                    System.Convert.ToByte(tcasrcvrScreen.ledRFUATUpLink.Visible)) << 9)
                    | ((System.Convert.ToByte(tcasrcvrScreen.swhRFUATUpLink.Value) & 
                    System.Convert.ToByte(tcasrcvrScreen.ledRFUATUpLink.Visible)) << 8)
                    | ((System.Convert.ToByte(tcasrcvrScreen.swhTXACIntr.Value) & 
                    System.Convert.ToByte(tcasrcvrScreen.ledTXACIntr.Visible)) << 7)
                    | (System.Convert.ToByte(tcasrcvrScreen.swhTXUF.Value) << 6)
                    | ((System.Convert.ToByte(tcasrcvrScreen.swhTxACReply.Value) & 
                    System.Convert.ToByte(tcasrcvrScreen.ledTxACReply.Visible)) << 5)
                    | (System.Convert.ToByte(tcasrcvrScreen.swhTXDF.Value) << 4)
                    | ((System.Convert.ToByte(tcasrcvrScreen.swhRFACIntr.Value) & 
                    System.Convert.ToByte(tcasrcvrScreen.ledRFACIntr.Visible)) << 3)
                    | (System.Convert.ToByte(tcasrcvrScreen.swhRFUF.Value) << 2)
                    | ((System.Convert.ToByte(tcasrcvrScreen.swhRFACReply.Value) &
                    System.Convert.ToByte(tcasrcvrScreen.ledRFACReply.Visible)) << 1)
                    | (System.Convert.ToByte(tcasrcvrScreen.swhRFDF.Value)) );                    
            // The result is 0 when the receiver screen does not exist, which callers treat the
            // same as every filter being off.
            return vmask;
        }
        //##############################################################################################
        private void SetRcvrMask(short vmask)
        {
            // Either of the paired bits 11 and 10 (or 9 and 8) turns the UAT switch on. LED
            // visibility is not changed here, so reading the mask back clears the bits of any
            // switch whose LED is hidden.
            tcasrcvrScreen.swhTXUATUpLink.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<11)) >> 11)) | System.Convert.ToBoolean((byte)((vmask & (0x01<<10)) >> 10));
            tcasrcvrScreen.swhRFUATUpLink.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<9)) >> 9)) | System.Convert.ToBoolean((byte)((vmask & (0x01<<8)) >> 8));
            tcasrcvrScreen.swhTXACIntr.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<7)) >> 7));
            tcasrcvrScreen.swhTXUF.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<6)) >> 6));
            tcasrcvrScreen.swhTxACReply.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<5)) >> 5));
            tcasrcvrScreen.swhTXDF.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<4)) >> 4));
            tcasrcvrScreen.swhRFACIntr.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<3)) >> 3));
            tcasrcvrScreen.swhRFUF.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<2)) >> 2));
            tcasrcvrScreen.swhRFACReply.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<1)) >> 1));
            tcasrcvrScreen.swhRFDF.Value = System.Convert.ToBoolean((byte)((vmask & (0x01<<0)) >> 0));
        }        
        //##############################################################################################
        private void ClearRcvrTable()
        {
            // The rows of the grid's bound DataTable are removed, which empties the grid itself.
            // An unbound grid is left alone.
            System.Data.DataTable dtRcvrData = (System.Data.DataTable)tcasrcvrScreen.dgdRcvr.DataSource;
            if (dtRcvrData != null)
            {
                dtRcvrData.Rows.Clear();
            }
        }
        //##############################################################################################
        private void HandleEventRcvrMaskOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stag = swh.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            // Unlike the settings handlers, there is no LoadingPage check here. A switch changed
            // while the page is loading also sends a new mask to the kernel.
            if (ipage >= 0 && pname.Length > 0)
            {
                if (swh.DataBindings["Value"].IsBinding)
                    swh.DataBindings["Value"].WriteValue();
                else
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][pname] = swh.Value;
                tcasrcvrScreen.dataSetTCASRcvd.Tables[2].AcceptChanges();

                // The mask is rebuilt from every switch, not only the one that changed, and sent
                // to the kernel as the new FIFO filter.
                short newmask = GetRcvrMask();
                
                FromUIToKernel.ReceiverSettings_FIFOMask(newmask);
                // Going from an all-off mask to any filter starts a fresh capture: the log file
                // and the grid are cleared, except in demo mode. previousmask is updated on every
                // change, so clearing happens only on that transition from zero.
                if (previousmask == 0x0 && (newmask != previousmask))
                {
                    if (IsDEMO == false)
                    {
                        Receiver_ClearLogFile();
                        ClearRcvrTable();
                    }
                }
                previousmask = newmask;
            }
        }
        //##############################################################################################
        private void HandleEventRcvrDataTableClear(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                // Resetting the text to "Clear" raises this event again, but that text does not
                // contain "Clearing", so the grid is not cleared twice.
                if (btn.Text.ToString().Contains("Clearing"))
                {
                    ClearRcvrTable();
                    btn.Text = "Clear";
                    btn.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    // Column 0 of table 3 holds this button's text in the current dataset. It is
                    // set after AcceptChanges, so this last write is left uncommitted.
                    currentDataSet.Tables[3].Rows[0][0] = "Clear";
                }
            }
            catch(System.Exception ex)
            { 
                string s=ex.Message;
            }
        }
        //##############################################################################################
        private void HandleEventRefreshOnTextChanged(object sender, EventArgs e, object container)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Refreshing"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The number of rows comes from the quantity control and the time switch is
                    // passed as 0 or 1. The last argument is 0.
                    DataTable dtView = myContainer.GetRcvdSquitters((int)tcasrcvrScreen.numQuantity.Value, System.Convert.ToInt16(tcasrcvrScreen.swhTime.Value), 0);                    
                    // Type correction only runs on a non-empty table, but RefreshRcvrData is
                    // called either way, so an empty result still replaces what the grid shows.
                    if (dtView.Rows.Count > 0)
                    {
                        dtView = CorrectRcvrType(dtView);
                    }
                    RefreshRcvrData(dtView);
                    this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;

                    btn.Text = "Refresh";
                    btn.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[3].Rows[0][5] = "Refresh";
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
            }
        }
        //##############################################################################################        
        private void HandleEventImportOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                // The importing state is only reset to the idle "Import" text here. No data is
                // read in this handler.
                if (btn.Text.ToString().Contains("Importing"))
                {
                    btn.Text = "Import";
                    btn.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[3].Rows[0][3] = "Import";
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
            }
        }
        //##############################################################################################
        private void HandleEventExportOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Exporting"))
                {
                    // The export dialog is given the ".sdf" extension and the ExportData action.
                    // In this handler the button text is reset only when an exception is caught.
                    ExplorerStyleViewer_Open(sender, "Export Data", eLoadSaveActions.ExportData, ".sdf");
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
                btn.Text = "Export";
                btn.DataBindings["Text"].WriteValue();
                currentDataSet.AcceptChanges();
                currentDataSet.Tables[3].Rows[0][2] = "Export";
            }
        }
        //##############################################################################################
        private void HandleEventRcvrDataTableDisplayOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            // This flag decides whether UpdateActualReceiverTable and the double-click handler act
            // at all: both do their work only while it is false.
            DisplayRcvrData = swh.Value;
        }
        //##############################################################################################
        private void HandleEventTimeOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            IsRcvdSetToRelativeTime = swh.Value;
            // The relative-time flag is kept on the form and also sent to the container as 0 or 1,
            // so the squitters it returns later use the same time base.
            myContainer.SetRelativeTime(System.Convert.ToInt16(swh.Value));
        }
        //##############################################################################################
        private void HandleEventModeOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            UpdateRcvrData = swh.Value;
            // Soft keys are re-evaluated at once, because which ones are enabled depends on the
            // update mode just stored.
            ThruCollectionForEnablingSoftKeys();
        }
        //##############################################################################################
        private void HandleEventResponseOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch swh = (NationalInstruments.UI.WindowsForms.Switch)sender;
            // The switch state is sent as a byte, 1 for on and 0 for off.
            FromUIToKernel.TransmitterSettings_ResponseFileControl((System.Byte)Convert.ToInt16(swh.Value));
        }
        //##############################################################################################
        private void HandleEventOnCellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (tcasrcvrScreen != null)
            {
                if (DisplayRcvrData == false)
                {
                    // Row index -1 is the header row, so header double-clicks are ignored. Column
                    // 8 must hold a count above 0 for the ME fields view to open.
                    if (e.RowIndex >= 0)
                    {
                        if (tcasrcvrScreen.dgdRcvr[8, e.RowIndex].Value != null)
                        {
                            if (Convert.ToInt16(tcasrcvrScreen.dgdRcvr[8, e.RowIndex].Value.ToString()) > 0)
                            {
                                // The ME fields view opens through the same handler its button
                                // uses, with the cmdMEFields button passed as the sender.
                                HandleOnClickOnButtonOptionEvent(tcasrcvrScreen.cmdMEFields, new EventArgs());
                            }
                        }
                    }
                }
            }
        }
        //##############################################################################################
        private void HandleEventLoggingOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                // The two checks are independent. "Recording" switches receiving on (1) and
                // "Paused" switches it off (0), and any other text leaves the logging state as it
                // is.
                if (btn.Text.ToString().Contains("Recording"))
                {
                    IsDataLogging = true;
                    FromUIToKernel.ReceiverSettings_RcvdOnOff(1);
                }
                if (btn.Text.ToString().Contains("Paused"))
                {
                    IsDataLogging = false;
                    FromUIToKernel.ReceiverSettings_RcvdOnOff(0);
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;                
            }
        }
        //##############################################################################################
        private void HandleEventTruncateOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Clearing"))
                {
                    DialogResult drv;
                    string msg = "Are you sure want to remove the receiver data logging?";
                    drv = MessageBox.Show(msg, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // The log file is removed only after a Yes answer and only outside demo mode.
                    // The button text goes back to "Clear" whatever the answer.
                    if (drv == DialogResult.Yes)
                    {
                        if (IsDEMO == false)
                        {
                            Receiver_ClearLogFile();
                        }
                    }
                    btn.Text = "Clear";
                    btn.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[3].Rows[0][11] = "Clear";
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
            }
        }
        //##############################################################################################
        private void HandleEventUTCTimeOnCheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox)sender;
            string[] stag = chk.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0)
            {
                // A pending ReadFactory or ReadLast action is handled once and then reset to
                // NoAction. A later check change therefore does not repeat the page refresh.
                switch(tcasrcvrScreen.actionEvent)
                {
                    case TPGEUtilities.eActionEvent.ReadFactory:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case TPGEUtilities.eActionEvent.ReadLast:                        
                        AuthorizedRefreshPages = true;
                        break;
                    default:
                        break;
                }
                tcasrcvrScreen.actionEvent = TPGEUtilities.eActionEvent.NoAction;
                // The checkbox state decides between the selected UTC source and transponder time.
                // EnableUTCTime sends a change only when the mode really differs.
                EnableUTCTime(chk.Checked);
            }
        }
        //##############################################################################################                
        private void HandleEventUTCSourceOnSelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox cmb = (System.Windows.Forms.ComboBox)sender;
            string[] stag = cmb.Tag.ToString().Split(',');
            int ipage = System.Convert.ToInt16(stag[1]);
            string pname = stag[2];
            if (ipage >= 0 && pname.Length > 0)
            {
                // The selection is committed before the mode is compared, so the source the screen
                // reports already reflects the new item.
                cmb.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                if (RcvrTimeStampMode != tcasrcvrScreen.GetUTCSource())
                {
                    if (RcvrTimeStampMode == TPGEUtilities.eTimeStampMode.PC_TIME_SIM)
                        StopDoUTCPCTime();
                    // This follows the same stop, switch, start order as EnableUTCTime, but does
                    // not write the source back to the screen, since the change came from the
                    // screen itself.
                    RcvrTimeStampMode = tcasrcvrScreen.GetUTCSource();
                    if (RcvrTimeStampMode == TPGEUtilities.eTimeStampMode.PC_TIME_SIM)
                        BeginDoUTCPCTime();
                    SetRcvrTimeStampMode();
                }
            }
        }
        //##############################################################################################
        private void HandldeEventRcvrTrapSelectAllOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Selecting"))
                {
                    // Trap mask 1 selects every trap and 0 (in the handler below) clears them all.
                    // The handler then resets the button text and column 0 of table 0.
                    myContainer.SetTrapMask(0x01);
                    btn.Text = "Select All";
                    btn.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][0] = "Select All";

                    // Both collections are re-read so the grids show the new mask. The filtered
                    // masks are read for the group id in column 0 of the groups grid's current
                    // row, and with no current row the exception is caught and the reload is
                    // skipped.
                    FromUIToDB_ReadFilteredMasksCollection(Convert.ToInt16(tcasrcvrTrap.dgdGroups[0, tcasrcvrTrap.dgdGroups.CurrentRow.Index].Value.ToString()));
                    FromUIToDB_ReadMasksTrappedCollection();
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
            }
        }
        //##############################################################################################
        private void HandleEventRcvrTrapUnSelectAllOnTextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
            try
            {
                if (btn.Text.ToString().Contains("Unselecting"))
                {
                    myContainer.SetTrapMask(0x00);
                    btn.Text = "Unselect All";
                    btn.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][1] = "Unselect All";

                    // This mirrors the select-all handler with mask 0, resetting column 1 and
                    // re-reading the filtered masks of the current group and the trapped
                    // collection.
                    FromUIToDB_ReadFilteredMasksCollection(Convert.ToInt16(tcasrcvrTrap.dgdGroups[0, tcasrcvrTrap.dgdGroups.CurrentRow.Index].Value.ToString()));
                    FromUIToDB_ReadMasksTrappedCollection();
                }
            }
            catch (System.Exception ex)
            {
                string s = ex.Message;
            }
        }
        //##############################################################################################
        private void HandleEventTrapOnCellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }       
        //##############################################################################################
        private void HandleEventTrapOnCurrentCellChanged(object sender, EventArgs e)
        {
        }
        //##############################################################################################
        #endregion
        //##############################################################################################
    }
}
