using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using AlvaLor;
using TPGEUtilities;


namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        private void MLatTXBlock_NMessages(byte[] data)
        {
            string[] MLatParams = Encoding.ASCII.GetString(data).Split(',');
            double val = 0.0;

            try
            {
                if (evmeniaSMLat != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    evmeniaSMLat.MLatList.Clear();
                    evmeniaSMLat.MLatMap[0] = 0;
                    evmeniaSMLat.MLatMap[1] = 0;
                    evmeniaSMLat.MLatMap[2] = 0;
                    evmeniaSMLat.MLatMap[3] = 0;
                    evmeniaSMLat.MLatMap[4] = 0;
                    evmeniaSMLat.numDoubletsAA.Value = (double.TryParse(MLatParams[0], out val) ? val : 0);

                    if (evmeniaSMLat.numDoubletsAC.Enabled)
                    {
                        evmeniaSMLat.numDoubletsAC.Value = (double.TryParse(MLatParams[1], out val) ? val : 0);
                    }

                    if (evmeniaSMLat.numModeA.Enabled)
                    {
                        evmeniaSMLat.numModeA.Value = (double.TryParse(MLatParams[2], out val) ? val : 0);
                    }

                    if (evmeniaSMLat.numModeC.Enabled)
                    {
                        evmeniaSMLat.numModeC.Value = (double.TryParse(MLatParams[3], out val) ? val : 0);
                    }

                    if (evmeniaSMLat.numModeS.Enabled)
                    {
                        evmeniaSMLat.numModeS.Value = (double.TryParse(MLatParams[4], out val) ? val : 0);
                    }

                    DoMLatList();
                    this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - TX Block Number of Messages - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void MLatTXBlock_ATCRBSPulses(byte[] data)
        {
            string[] MLatParams = Encoding.ASCII.GetString(data).Split(',');

            try
            {
                if (evmeniaSMLat != null)
                {
                    int i = 1;
                    switch (Convert.ToByte(MLatParams[0]))
                    {
                        case 1:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulseWidthData(6, i-1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 4, MLatParams[2]); break;
                                case 4: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 5, MLatParams[2]); break;
                                case 5: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 6, MLatParams[2]); break;
                                case 6: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 7, MLatParams[2]); break;
                                case 7: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 8, MLatParams[2]); break;
                                case 8: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 9, MLatParams[2]); break;
                                case 9: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 10, MLatParams[2]); break;
                                case 10: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 11, MLatParams[2]); break;
                                case 11: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 12, MLatParams[2]); break;
                                case 12: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 13, MLatParams[2]); break;
                                case 13: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 14, MLatParams[2]); break;
                                case 14: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 15, MLatParams[2]); break;
                                case 15: evmeniaSMLat.UpdatePulseWidthData(6, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                        case 2:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 4, MLatParams[2]); break;
                                case 4: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 5, MLatParams[2]); break;
                                case 5: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 6, MLatParams[2]); break;
                                case 6: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 7, MLatParams[2]); break;
                                case 7: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 8, MLatParams[2]); break;
                                case 8: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 9, MLatParams[2]); break;
                                case 9: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 10, MLatParams[2]); break;
                                case 10: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 11, MLatParams[2]); break;
                                case 11: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 12, MLatParams[2]); break;
                                case 12: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 13, MLatParams[2]); break;
                                case 13: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 14, MLatParams[2]); break;
                                case 14: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 15, MLatParams[2]); break;
                                case 15: evmeniaSMLat.UpdatePulsePosData(7, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                        case 3:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 4, MLatParams[2]); break;
                                case 4: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 5, MLatParams[2]); break;
                                case 5: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 6, MLatParams[2]); break;
                                case 6: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 7, MLatParams[2]); break;
                                case 7: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 8, MLatParams[2]); break;
                                case 8: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 9, MLatParams[2]); break;
                                case 9: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 10, MLatParams[2]); break;
                                case 10: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 11, MLatParams[2]); break;
                                case 11: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 12, MLatParams[2]); break;
                                case 12: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 13, MLatParams[2]); break;
                                case 13: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 14, MLatParams[2]); break;
                                case 14: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 15, MLatParams[2]); break;
                                case 15: evmeniaSMLat.UpdatePulsePwrData(8, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                        case 4:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 4, MLatParams[2]); break;
                                case 4: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 5, MLatParams[2]); break;
                                case 5: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 6, MLatParams[2]); break;
                                case 6: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 7, MLatParams[2]); break;
                                case 7: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 8, MLatParams[2]); break;
                                case 8: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 9, MLatParams[2]); break;
                                case 9: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 10, MLatParams[2]); break;
                                case 10: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 11, MLatParams[2]); break;
                                case 11: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 12, MLatParams[2]); break;
                                case 12: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 13, MLatParams[2]); break;
                                case 13: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 14, MLatParams[2]); break;
                                case 14: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 15, MLatParams[2]); break;
                                case 15: evmeniaSMLat.UpdatePulseEnableData(9, i - 1, 16, MLatParams[2]); break;
                            }
                            break;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - MLat Tx Block ATCRBS Pulses - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void MLatTXBlock_ModeSPulses(byte[] data)
        {
            string[] MLatParams = Encoding.ASCII.GetString(data).Split(',');

            try
            {
                if (evmeniaSMLat != null)
                {
                    int i = 1;
                    switch (Convert.ToByte(MLatParams[0]))
                    {
                        case 1:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulseWidthData(10, i - 1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulseWidthData(10, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulseWidthData(10, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulseWidthData(10, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                        case 2:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulsePosData(11, i - 1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulsePosData(11, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulsePosData(11, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulsePosData(11, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                        case 3:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulsePwrData(12, i - 1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulsePwrData(12, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulsePwrData(12, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulsePwrData(12, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                        case 4:
                            switch (Convert.ToByte(MLatParams[1]))
                            {
                                case 0: evmeniaSMLat.UpdatePulseEnableData(13, i - 1, 1, MLatParams[2]); break;
                                case 1: evmeniaSMLat.UpdatePulseEnableData(13, i - 1, 2, MLatParams[2]); break;
                                case 2: evmeniaSMLat.UpdatePulseEnableData(13, i - 1, 3, MLatParams[2]); break;
                                case 3: evmeniaSMLat.UpdatePulseEnableData(13, i - 1, 4, MLatParams[2]); break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - MLat Block Mode S Pulses - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void MLatTXBlock_Start(byte source)
        {
            sourceACT = source;
            if ((evmeniaSMLat != null) && (!evmeniaSMLat.chkStartStop.Checked))
            {

                if (Utility.MLatTxBlockAvailable())
                {
                    evmeniaSMLat.chkStartStop.Checked = true;
                    return;
                }
                else
                {
                    TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                }
                if (sourceACT != 8)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
            else
            {
                if (sourceACT != 8) 
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT,mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
        }

        private void Scenario_UpdateIntrudersPosFromExternalSource(bool docalculation)
        {
            if (currentScenario != null)
            {
                if ((docalculation) && (currentScenario.ScenarioType != eScenarioType.SLSFRUIT1090) && 
                    (currentScenario.ScenarioType != eScenarioType.MULTIREPLYRUNSCENARIO) && (currentScenario.ScenarioType != eScenarioType.MultiCollisionAlerts))
                {
                    if (((IsScenarioRunning) && (scenarioRunning != eScenarioType.FLYINGSCENARIO) && (scenarioRunning != eScenarioType.MultiTracks)) || 
                        (!IsScenarioRunning))
                    {
                        switch (currentScenario.cboWaypoints.SelectedIndex)
                        {
                            case 0:
                                currentScenario.ReCalculateLatAndLong(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                            case 1:
                            case 2:
                                currentScenario.ReCalculateRangeAndBearing(mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude);
                                break;
                        }
                    }
                }
            }
        }

        private void ChangesIP_StartNetSHProcess(Process p)
        {
            p.Start();
        }

        private void ChangesIP_SysIPHostRefresh(bool value)
        {
            if (evmeniaSysIPHost != null)
            {
                evmeniaSysIPHost.DoRefresh = value;
            }
        }

        private void Interface_ReviewACKFromDSP(byte ack, byte[] data)
        {
            this.DSPIDAcknowledgement =(ack);
            cmdHexAcknowledgement = data[0].ToString("X2") + data[1].ToString("X2");


            if (AddToCollectionCmdHexAcknowledgement) 
            {
                collectioncmdHexAcknowledgement.Add(this.cmdHexAcknowledgement);
                collectionDSPIDAcknowledgement.Add(this.DSPIDAcknowledgement);
            }
            if (AddToMeasCollectionCmdHexAcknowledgement)
            {
                meascollectionDSPIDAcknowledgement.Add(this.DSPIDAcknowledgement);
                meascollectioncmdHexAcknowledgement.Add(this.cmdHexAcknowledgement);
            }

            if ((WaitingForDSPACK) && (this.cmdHexAcknowledgement.CompareTo(frmTMain.ExpectACKFromDSP) == 0))
            {
                doDSPCmdSignalization.Set();
            }

            switch (ack)
            {
                case 0:
                    if (IsScenarioRunning)
                    {
                        if (backHWEXECSendScenarioData != null)
                        {
                            if (this.backHWEXECSendScenarioData.IsBusy)
                            {
                               this.backHWEXECSendScenarioData.CancelAsync();
                            }
                        }
                    }
                    break;
                case 0x01:

                    if ((CheckingForUATFreqAck) && (collectioncmdHexAcknowledgement.Contains(DSPACKForTransmitterMode)))
                    {
                        currentScenario.EnableFrequency(true);
                        CheckingForUATFreqAck = false;
                        this.AddToCollectionCmdHexAcknowledgement = false;
                    }
                    return;
            }
        }
        private void MoveToSFruitTableMenu()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                CreateTTGTCASMainPage();

                GoToPageName("Fruit Table Menu");
            }
            ProceedMovetoPage();
        }

        private void SFruitTableGoTo()
        {
           if (scenarioTypeSelected == eScenarioType.SLSFRUIT1090)
           {
               if ((currentMenu >= 0) && (collectionMenus[currentMenu].ToString().CompareTo("Fruit Table Menu") != 0))
               {
                   MoveToSFruitTableMenu();
               }else
                    ProceedMovetoPage();
           }else
            ProceedMovetoPage();
        }

        private void SFruitTable_Load(byte source,byte[] data)
        {
             string ext = ".CSV";

                string SFruitTableName = Encoding.ASCII.GetString(data);

                if (evmeniaSFruitTable != null)
                {

                    if (!SFruitTableName.Contains("."))
                    {
                        SFruitTableName += ext;
                    }else
                    {
                        string[] NameSplit = SFruitTableName.Split('.');
                        if (NameSplit.Length > 2)
                        {
                            if (NameSplit[NameSplit.Length - 1].ToUpper().CompareTo(ext.Substring(1).ToUpper()) != 0)
                            {
                                SFruitTableName += ext;
                            }
                        }
                    }

                    string FullpathFruitName = Application.StartupPath + "\\Scripts\\Fruit Tables\\" + SFruitTableName;

                    bool bLoaded =this.DoLoadSFruitTable(FullpathFruitName);

                  
                    FromUIToKernel.Scenario_CSD(source, mytools.OEMSelectIndex == 9 ? (bLoaded ? "." : "?") : (bLoaded ? "*" : "?"));
                } else
                {
                    FromUIToKernel.Scenario_CSD(source,"?");
                }
                doScenarioMember.Set();
        }

        private void SFruitTable_Save(byte[] data)
        {
            if (evmeniaSFruitTable != null)
                {
                    string ext = ".CSV";
                    string SFruitTableName = Encoding.ASCII.GetString(data);

                    if (!SFruitTableName.Contains("."))
                    {
                        SFruitTableName += ext;
                    } else
                    {
                        string[] NameSplit = SFruitTableName.Split('.');
                        if (NameSplit.Length > 2)
                        {
                            if (NameSplit[NameSplit.Length - 1].ToUpper().CompareTo(ext.Substring(1).ToUpper()) != 0)
                            {
                                SFruitTableName += ext;
                            }
                        }
                    }
                    string FullpathFruitName = Application.StartupPath + "\\Scripts\\Fruit Tables\\" + SFruitTableName;
                    DoSaveSFruitTable(FullpathFruitName);
                }
            doScenarioMember.Set();
        }

        private void SFruitTable_UpdateAttributes(byte[] data)
        {
            
            byte ArmOrModOrSnsple = 0;
            short valMshift = 0;
            Int16 rowId = 0;
            string[] SFruitTableParams = Encoding.ASCII.GetString(data).Split(',');

            try
            {
                if (evmeniaSFruitTable != null)
                {
                    switch (Convert.ToByte(SFruitTableParams[0]))
                    {
                        case 0:
                            if (Utility.SFruitTableAvailable())
                            {
                                evmeniaSFruitTable.chkStartStop.Checked = Convert.ToBoolean(SFruitTableParams[1]);
                            }
                            else
                            {
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                            }
                            break;
                        case 1:
                            evmeniaSFruitTable.chkStartStop.Checked = Convert.ToBoolean(SFruitTableParams[1]);
                            break;
                        case 2:
                            evmeniaSFruitTable.cmdReset.Text = "Resetting";
                            break;
                        case 3:
                            evmeniaSFruitTable.numATCRBSGens.Value = Convert.ToDouble(SFruitTableParams[1]);
                            break;
                        case 4:
                            evmeniaSFruitTable.numModeSGens.Value = Convert.ToDouble(SFruitTableParams[1]);
                            break;
                        case 5:
                            rowId = (short)(Math.Abs(Convert.ToInt16(SFruitTableParams[1])) - (short)20);
                            if (rowId < evmeniaSFruitTable.dgdFruitTable.Rows.Count)
                            {
                                evmeniaSFruitTable.dgdFruitTable[1, (int)rowId].Value = (short.TryParse(SFruitTableParams[2], out valMshift) ? valMshift.ToString() : "0");
                            }
                            break;
                        case 6:
                            rowId = (Int16)(Math.Abs(Convert.ToInt16(SFruitTableParams[1])) - (Int16)20);
                            if (rowId < evmeniaSFruitTable.dgdFruitTable.Rows.Count)
                            {
                                evmeniaSFruitTable.dgdFruitTable[2, (int)rowId].Value = (short.TryParse(SFruitTableParams[2], out valMshift) ? valMshift.ToString() : "0");
                            }
                            break;
                        case 7:
                            ArmOrModOrSnsple = Convert.ToByte(SFruitTableParams[1]);

                            switch (ArmOrModOrSnsple)
                            {
                                case 0:
                                    if (evmeniaSFruitTable.numDF4.Enabled)
                                    {
                                        evmeniaSFruitTable.numDF4.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 1:
                                    if (evmeniaSFruitTable.numDF5.Enabled)
                                    {
                                        evmeniaSFruitTable.numDF5.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 2:
                                    if (evmeniaSFruitTable.numDF17.Enabled)
                                    {
                                        evmeniaSFruitTable.numDF17.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 3:
                                    if (evmeniaSFruitTable.numDF20.Enabled)
                                    {
                                        evmeniaSFruitTable.numDF20.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                                case 4:
                                    if (evmeniaSFruitTable.numDF21.Enabled)
                                    {
                                        evmeniaSFruitTable.numDF21.Value = Convert.ToDouble(SFruitTableParams[2]);
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName,
                    $"Refresh Controls - Fruit Table Update Attributes - {ex.Message}",
                    "Update Failed",
                    true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        private void SFruitTable_Start(byte source)
        {
            sourceACT = source;
            if ((evmeniaSFruitTable != null) && (!evmeniaSFruitTable.chkStartStop.Checked))
            {
   
                if (Utility.SFruitTableAvailable())
                {
                    evmeniaSFruitTable.chkStartStop.Checked = true;
                    return;
                }
                else
                {
                    TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                }
                if (sourceACT != 8)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
            else
            {
                if (sourceACT != 8)
                {
                    FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                    sourceACT = 8;
                }
                if (doBackProcessWaitOne)
                {
                    doBackProcess.Set();
                }
            }
        }
    }
}
