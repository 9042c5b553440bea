// frmTMain's transmitter settings its pieces send (mode of operation, enable, suppression output), the queued settings commands sent one by one on the DSP's acknowledgement, and the stand-by indicator.
using System;
using System.Collections;
using System.ComponentModel;
using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private BackgroundWorker backWaitingForDSPACK;

        private void SetTransmissionMode(ushort mode)
        {
            FromUIToKernel.TransmitterSettings_ModeOfOperation(mode);
        }

        private void SetTransmissionEnable(bool enable)
        {
            FromUIToKernel.TransmitterSettings_Enable((ushort)(enable ? 1 : 0));
        }

        private void SetTransmissionSuppressionOut(bool enable, ushort supperc)
        {
            FromUIToKernel.TransmitterSettings_SuppressionOut((ushort)(enable ? 1 : 0), supperc);
        }

        /// <summary>
        /// Sends the settings commands queued in collectionCommandsToDSP (a command of a settings
        /// request from the kernel's hosts), each after the DSP acknowledged the one before, then
        /// acknowledges the request to its source and releases the waiting command thread.
        /// </summary>
        private void BeginWaitingForDSPACK()
        {
            ArrayList commands = new ArrayList(collectionCommandsToDSP);
            backWaitingForDSPACK = new BackgroundWorker();
            backWaitingForDSPACK.DoWork += (s, e) => e.Result = SendCommandsOnDSPACK(commands);
            backWaitingForDSPACK.RunWorkerCompleted += backWaitingForDSPACK_RunWorkerCompleted;
            backWaitingForDSPACK.RunWorkerAsync();
        }

        private bool SendCommandsOnDSPACK(ArrayList commands)
        {
            foreach (object[] command in commands)
            {
                doDSPCmdSignalization.Reset();
                DSPIDAcknowledgement = (int)eDSPAcks.None;
                SendSettingsCommand((eTcasSysSettingsFields)command[0], command[1]);
                ExpectACKFromDSP = CommandACKFromDSP;
                WaitingForDSPACK = true;
                bool acknowledged = doDSPCmdSignalization.WaitOne(3000);
                WaitingForDSPACK = false;
                if (!acknowledged || DSPIDAcknowledgement != 1)
                    return false;
            }
            return true;
        }

        private void backWaitingForDSPACK_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (sourceACT != 8)
            {
                FromUIToKernel.Acknowledge_ACK(sourceACT, (bool)e.Result ? mytools.OEMSelectIndex == (byte)eOEM.TELSAVEX ? "." : "*" : "?");
                sourceACT = 8;
            }
            if (doBackProcessWaitOne) doBackProcess.Set();
        }

        /// <summary>
        /// Sends one queued settings command as the pieces send it directly: an attenuation
        /// buffer (byte[]) at quarter-dB resolution, else the command the field names.
        /// </summary>
        private static void SendSettingsCommand(eTcasSysSettingsFields field, object data)
        {
            if (data is byte[] buffer)
            {
                FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(buffer);
                return;
            }
            object[] args = (object[])data;
            switch (field)
            {
                case eTcasSysSettingsFields.XMT_ENABLE:
                case eTcasSysSettingsFields.EnableTxTransmission:
                    FromUIToKernel.TransmitterSettings_TxEnable(Convert.ToByte(args[0]), Convert.ToByte(args[1]));
                    break;
                case eTcasSysSettingsFields.XMT_FREQ:
                case eTcasSysSettingsFields.SetTxFrequencyTxDSP:
                    FromUIToKernel.TransmitterSettings_TxFrequency(Convert.ToUInt16(args[0]), Convert.ToUInt16(args[1]));
                    break;
                case eTcasSysSettingsFields.RX_PATH:
                    FromUIToKernel.SystemSettings_ReceiverPath(Convert.ToByte(args[0]));
                    break;
                case eTcasSysSettingsFields.PULSE_WIDTH:
                    FromUIToKernel.SystemSettings_PulseWidth(Convert.ToByte(args[0]));
                    break;
                case eTcasSysSettingsFields.PHASE_NOISE:
                    FromUIToKernel.TransmitterSettings_PhaseNoise(Convert.ToByte(args[0]));
                    break;
                case eTcasSysSettingsFields.DBG_RX_PATH:
                case eTcasSysSettingsFields.Debugging_PowerRangePath:
                case eTcasSysSettingsFields.UAT_PCP:
                    FromUIToKernel.Debugging_PowerRangePath(Convert.ToByte(args[0]));
                    break;
                case eTcasSysSettingsFields.PHS:
                    FromUIToKernel.TransmitterSettings_TxPhase(Convert.ToUInt16(args[0]), Convert.ToUInt16(args[1]));
                    break;
                case eTcasSysSettingsFields.PWR:
                case eTcasSysSettingsFields.TransmitterSettings_TxPower:
                    FromUIToKernel.TransmitterSettings_TxPower(Convert.ToByte(args[0]), Convert.ToByte(args[1]));
                    break;
                case eTcasSysSettingsFields.RFM:
                    FromUIToKernel.TransmitterSettings_RiseFallMode(Convert.ToByte(args[0]), Convert.ToByte(args[1]));
                    break;
                case eTcasSysSettingsFields.TXnPath:
                    FromUIToKernel.TransmitterSettings_TxPath(Convert.ToByte(args[0]), Convert.ToByte(args[1]));
                    break;
                case eTcasSysSettingsFields.TransmitterSettings_TxCWPulse:
                    FromUIToKernel.TransmitterSettings_TxCWPulse(Convert.ToByte(args[0]), Convert.ToByte(args[1]));
                    break;
            }
        }

        /// <summary>
        /// Shows the stand-by indicator with its caption while a caption is given and show is set;
        /// an empty caption or show false hides it.
        /// </summary>
        private void SetTARAStandByProgressBar(string caption, bool show = true, bool showtext = true)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetTARAStandByProgressBar(caption, show, showtext)));
                return;
            }
            bool visible = show && caption.Length > 0;
            lblStandBy.Text = showtext ? caption : "";
            lblStandBy.Visible = visible;
            pbarStandBy.Visible = visible;
        }

        private void SetMyProgressBar(string caption, bool show, bool showtext, bool marquee)
        {
            SetTARAStandByProgressBar(caption, show, showtext);
        }

        /// <summary>
        /// Sends the current scenario to the DSP in the background (as the UAT list is sent); the
        /// worker's completion enables the scenario's controls again and acknowledges source.
        /// </summary>
        private void DoSendingDatatoDSP(byte source)
        {
            if ((currentScenario != null) && (backHWEXECSendScenarioData != null) && !backHWEXECSendScenarioData.IsBusy)
            {
                currentScenario.EnableControls(false);
                SetTARAStandByProgressBar("Sending data ...", true, false);
                backHWEXECSendScenarioData.RunWorkerAsync(source);
            }
        }

        /// <summary>The database answers (the container reads a session value from it).</summary>
        private bool MyDBIsAccessible()
        {
            return myContainer.IsConnectedToDB();
        }

        /// <summary>
        /// Sends the multi-receiver generators' rise/fall again (channels 0, 2 and 4, from tables
        /// 2, 4 and 6), as the multi-receiver mode sets them.
        /// </summary>
        private void ReSetMRRiseFall()
        {
            SetSignalRiseFall(0, mytools.GetRiseFall(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.SRiseFall].ToString()));
            SetSignalRiseFall(2, mytools.GetRiseFall(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.SRiseFall].ToString()));
            SetSignalRiseFall(4, mytools.GetRiseFall(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.SRiseFall].ToString()));
        }

        /// <summary>
        /// Sends the PELRIZA (MLat) generators' rise/fall again, as the other modes set it:
        /// channels 0, 2 and 4, from tables 2, 4 and 6.
        /// </summary>
        private void ReSetPELRIZARiseFall()
        {
            SetSignalRiseFall(0, mytools.GetRiseFall(tpgemlat.datasetMLAT.Tables[(int)eMLATPosDataSetTables.SignalGeneratorA].Rows[0][(int)eMLATPosSignalGenTableCols.SRiseFall].ToString()));
            SetSignalRiseFall(2, mytools.GetRiseFall(tpgemlat.datasetMLAT.Tables[(int)eMLATPosDataSetTables.SignalGeneratorC].Rows[0][(int)eMLATPosSignalGenTableCols.SRiseFall].ToString()));
            SetSignalRiseFall(4, mytools.GetRiseFall(tpgemlat.datasetMLAT.Tables[(int)eMLATPosDataSetTables.SignalGeneratorE].Rows[0][(int)eMLATPosSignalGenTableCols.SRiseFall].ToString()));
        }
    }
}
