/*
 * Turns a transmitter's CW-pulse modulation on or off and sends the change to the DSP. Each call
 * takes one of two paths. When doBackProcessWaitOne and doBackProcessForSettings are both set,
 * commands are queued in collectionCommandsToDSP and BeginWaitingForDSPACK starts the acknowledge
 * wait. Otherwise each command goes straight through FromUIToKernel, with a
 * mytools.ElapsedTime(10) pause after it. In two-frequency mode with TxReleaseNumber below 7,
 * transmitters 0, 2 and 4 also drive partners 1, 3 and 5. If the generator is off and ignoreoff is
 * false, a queued request is refused: an acknowledge character goes back and doBackProcess is
 * signalled.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using DorbeVan;
using SoltaVel;
using System.Security.Cryptography;
using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		#region  tSignalEvent
        /// <summary>
        /// Sends a CW-pulse on/off command for txnum on the TCAS, XPDR, MULTI, WX, UAT and DME
        /// processors. The byte sent is Convert.ToByte(value), so true sends 1 and false sends 0.
        /// The command is skipped while the active settings screen is in factory-setting mode. When
        /// that skip happens, nothing is queued and no acknowledge wait starts. Other processor
        /// values fall through the switch and do nothing.
        /// </summary>
        private void SetSignalModulation(byte txnum, bool value, bool ignoreoff) {
            // ignoreoff lets the command go out even when IsGeneratorOn reports the transmitter
            // off. Otherwise the else branch at the end answers a queued request with a refusal.
            if (IsGeneratorOn(txnum) || ignoreoff) {
                // Each case guards on its own settings object: tcasSettingScreen,
                // tpgeXPDRSettings, currentSettings, uatSettingScreen or dmeSettingScreen. A null
                // object counts as not in factory mode, so the command is still sent.
                switch (WhichEProcessor) {
                    #region TCAS EProcessor
                    case (eEProcessor.TCAS):
                        if ((this.tcasSettingScreen == null) || (!this.tcasSettingScreen.FactorySetting)) {
                            // Queued path: the command is not sent here. It is collected and then
                            // delivered while waiting for the DSP acknowledge.
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                // Clearing first leaves this call's commands as the only ones in
                                // the queue. The partner command below is appended after this, so
                                // it must stay after the Clear.
                                this.collectionCommandsToDSP.Clear();
                                // Each queue entry is a two-element array: the settings field,
                                // then an object[] with the transmitter number and the 0/1
                                // modulation byte.
                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { txnum, Convert.ToByte(value) } });
                            }
                            else {
                                // Direct path: the command goes to the kernel at once and no
                                // acknowledge wait is started.
                                FromUIToKernel.TransmitterSettings_TxCWPulse(txnum, Convert.ToByte(value));
                                // Pauses between direct kernel commands so consecutive sends, such
                                // as primary and partner, are spaced out.
                                mytools.ElapsedTime(10);
                            }

                            // In two-frequency mode with TxReleaseNumber below 7, an even
                            // transmitter has an odd partner that gets the same modulation. With
                            // TxReleaseNumber 7 or more only txnum itself is set.
                            if ((PowerMode == eScenarioMode.TwoFreq) && (TxReleaseNumber < 7)) {
                                // Each partner is the next transmitter number. For example, txnum
                                // 2 with value true also sends (0x03, 1). An odd txnum, or one
                                // above 4, hits default and sends only its own command.
                                switch (txnum) {
                                    case (0):
                                        if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                            // Appended to the queue after the primary command, so
                                            // the DSP receives txnum first and then its partner.
                                            this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x01, Convert.ToByte(value) } });
                                        }
                                        else {
                                            FromUIToKernel.TransmitterSettings_TxCWPulse(0x01, Convert.ToByte(value));
                                            mytools.ElapsedTime(10);
                                        }

                                        break;
                                    case (2):
                                        if (this.doBackProcessWaitOne && this.doBackProcessForSettings)
                                        {
                                            this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x03, Convert.ToByte(value) } });
                                        }
                                        else
                                        {
                                            FromUIToKernel.TransmitterSettings_TxCWPulse(0x03, Convert.ToByte(value));
                                            mytools.ElapsedTime(10);
                                        }
                                        break;
                                    case (4):
                                        if (this.doBackProcessWaitOne && this.doBackProcessForSettings)
                                        {
                                            this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x05, Convert.ToByte(value) } });
                                        }
                                        else
                                        {
                                            FromUIToKernel.TransmitterSettings_TxCWPulse(0x05, Convert.ToByte(value));
                                            mytools.ElapsedTime(10);
                                        }
                                        break;
                                    default:
                                        break;
                                }

                            }



                            // The acknowledge wait starts once, after both primary and partner are
                            // queued, so a single ACK covers the whole batch.
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                //sending request Response
                                this.BeginWaitingForDSPACK();
                            }
                        }
                        break;
                    #endregion

                    #region XPDR EProcessor
                    // XPDR has no two-frequency partner handling, so the acknowledge wait starts
                    // right after the single queued command.
                    case (eEProcessor.XPDR):
                        if ((tpgeXPDRSettings == null) || (!tpgeXPDRSettings.FactorySetting)) {
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                this.collectionCommandsToDSP.Clear();
                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { txnum, Convert.ToByte(value) } });
                                //sending request Response
                                this.BeginWaitingForDSPACK();
                            }
                            else {
                                FromUIToKernel.TransmitterSettings_TxCWPulse(txnum, Convert.ToByte(value));
                                mytools.ElapsedTime(10);
                            }
                        }
                        break;
                    #endregion

                    #region MULTI EProcessor
                    case (eEProcessor.MULTI):
                        // For MULTI, currentSettings may be null here. The partner checks below
                        // treat a null currentSettings as no partner flag set, so the partner
                        // is still driven in two-frequency mode.
                        if ((this.currentSettings == null) || (!this.currentSettings.FactorySetting)) {
                            // Unlike TCAS and UAT, each MULTI partner below is sent only when its
                            // enable flag in the settings dataset is not set.
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                this.collectionCommandsToDSP.Clear();
                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { txnum, Convert.ToByte(value) } });
                            }
                            else {
                                FromUIToKernel.TransmitterSettings_TxCWPulse(txnum, Convert.ToByte(value));
                                mytools.ElapsedTime(10);
                            }

                            // Same two-frequency rule and 0→1, 2→3, 4→5 partner mapping as TCAS.
                            // Here each partner is also gated by its own flag.
                            if ((PowerMode == eScenarioMode.TwoFreq) && (TxReleaseNumber < 7)) {
                                switch (txnum) {
                                    case (0):
                                        // Reads the GenB column of row 0 of the Enable table as
                                        // text and parses it with Convert.ToBoolean. The text must
                                        // be "True" or "False". A true flag leaves transmitter 1
                                        // alone, and the null test short-circuits before the
                                        // dataset is touched.
                                        if ((this.currentSettings == null) || !Convert.ToBoolean(this.currentSettings.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.Enable].Rows[0][(int)eTCASEnableTableCols.GenB].ToString())) {
                                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x01, Convert.ToByte(value) } });
                                            }
                                            else {
                                                FromUIToKernel.TransmitterSettings_TxCWPulse(0x01, Convert.ToByte(value));
                                                mytools.ElapsedTime(10);
                                            }
                                        }

                                        break;
                                    case (2):
                                        // Same gating as transmitter 1, using the GenD column for
                                        // partner 0x03.
                                        if ((this.currentSettings == null) || !Convert.ToBoolean(this.currentSettings.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.Enable].Rows[0][(int)eTCASEnableTableCols.GenD].ToString()))
                                        {
                                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings)
                                            {
                                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x03, Convert.ToByte(value) } });
                                            }
                                            else
                                            {
                                                FromUIToKernel.TransmitterSettings_TxCWPulse(0x03, Convert.ToByte(value));
                                                mytools.ElapsedTime(10);
                                            }
                                        }
                                        break;
                                    case (4):
                                        // Same gating, using the GenF column for partner 0x05.
                                        if ((this.currentSettings == null) || !Convert.ToBoolean(this.currentSettings.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.Enable].Rows[0][(int)eTCASEnableTableCols.GenF].ToString()))
                                        {
                                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings)
                                            {
                                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x05, Convert.ToByte(value) } });
                                            }
                                            else
                                            {
                                                FromUIToKernel.TransmitterSettings_TxCWPulse(0x05, Convert.ToByte(value));
                                                mytools.ElapsedTime(10);
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }

                            //sending request Response
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                // Started after any partner command is queued, so one wait covers
                                // the primary and its partner. A partner that was skipped simply
                                // adds nothing to the batch.
                                this.BeginWaitingForDSPACK();
                            }
                        }
                        break;
                    #endregion

                    #region WX EProcessor
                    // WX has no partner handling. It is gated on currentSettings, the same object
                    // MULTI uses.
                    case (eEProcessor.WX):
                        if ((this.currentSettings == null) || (!this.currentSettings.FactorySetting)) {
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                this.collectionCommandsToDSP.Clear();
                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { txnum, Convert.ToByte(value) } });
                                //sending request Response
                                this.BeginWaitingForDSPACK();
                            }
                            else {
                                FromUIToKernel.TransmitterSettings_TxCWPulse(txnum, Convert.ToByte(value));
                                mytools.ElapsedTime(10);
                            }
                        }
                        break;
                    #endregion

                    #region UAT EProcessor
                    // UAT repeats the TCAS logic: partner transmitters are driven with no
                    // enable-flag check, and the ACK wait starts after the partner step.
                    case (eEProcessor.UAT):
                        if ((this.uatSettingScreen == null) || (!this.uatSettingScreen.FactorySetting)) {
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                this.collectionCommandsToDSP.Clear();
                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { txnum, Convert.ToByte(value) } });
                            }
                            else {
                                FromUIToKernel.TransmitterSettings_TxCWPulse(txnum, Convert.ToByte(value));
                                mytools.ElapsedTime(10);
                            }

                            if ((PowerMode == eScenarioMode.TwoFreq) && (TxReleaseNumber < 7)) {
                                switch (txnum) {
                                    case (0):
                                        if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                            this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x01, Convert.ToByte(value) } });
                                        }
                                        else {
                                            FromUIToKernel.TransmitterSettings_TxCWPulse(0x01, Convert.ToByte(value));
                                            mytools.ElapsedTime(10);
                                        }
                                        break;
                                    case (2):
                                        if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                            this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x03, Convert.ToByte(value) } });
                                        }
                                        else {
                                            FromUIToKernel.TransmitterSettings_TxCWPulse(0x03, Convert.ToByte(value));
                                            mytools.ElapsedTime(10);
                                        }
                                        break;
                                    case (4):
                                        if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                            this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x05, Convert.ToByte(value) } });
                                        }
                                        else {
                                            FromUIToKernel.TransmitterSettings_TxCWPulse(0x05, Convert.ToByte(value));
                                            mytools.ElapsedTime(10);
                                        }
                                        break;
                                    default:
                                        break;
                                }

                            }

                            //sending request Response
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                this.BeginWaitingForDSPACK();
                            }
                        }
                        break;
                    #endregion

                    #region DME EProcessor
                    // DME sends only the single command for txnum, and on the queued path starts
                    // the ACK wait right after queuing it.
                    case (eEProcessor.DME):
                        if ((this.dmeSettingScreen == null) || (!this.dmeSettingScreen.FactorySetting)) {
                            if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                                this.collectionCommandsToDSP.Clear();
                                this.collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { txnum, Convert.ToByte(value) } });
                                //sending request Response
                                this.BeginWaitingForDSPACK();
                            }
                            else {
                                FromUIToKernel.TransmitterSettings_TxCWPulse(txnum, Convert.ToByte(value));
                                mytools.ElapsedTime(10);
                            }
                        }
                        break;
                    #endregion
                }

            }
            else {
                //requiered release
                if (this.doBackProcessWaitOne && this.doBackProcessForSettings) {
                    //send of NAK
                    if (sourceACT != (byte)eSysSettingsEncryption.N_Modulate) {
                        // The reply character depends on the scenario. FRAngPWR always gets "*".
                        // Otherwise the Timeless8783 OEM selection gets "." and every other
                        // selection gets "*".
                        switch (ScenarioMode) {
                            case (eTTGScenarioMode.FRAngPWR):
                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                break;
                            default:                               
                                FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == (int)eOEMScenario.Timeless8783 ? "." : "*");
                                break;
                        }
                        // Resetting sourceACT to N_Modulate means a repeated refused call skips
                        // this block, so only one reply and error message are produced per request
                        // source.
                        sourceACT = (byte)eSysSettingsEncryption.N_Modulate;
                        // Shows the refusal to the user for this transmitter through
                        // SetMessageError.
                        this.SetMessageError(txnum, "Update Modulation. Invalid operation.");
                    }
                    // Sleeps 10 ms and then signals doBackProcess. This runs even when no reply
                    // was sent because sourceACT was already N_Modulate.
                    Thread.Sleep(10);
                    this.doBackProcess.Set();
                }
            }
        }

        /// <summary>
        /// Power-aware variant used only for UAT; any other processor makes the call do nothing.
        /// When value is true, the output power or attenuation is set before the CW pulse is
        /// switched. When value is false, only the pulse-off commands are sent.
        /// </summary>
        private void SetSignalModulation(byte txnum, bool value, bool ignoreoff, double pwr) {
            if (IsGeneratorOn(txnum) || ignoreoff) {
                switch (WhichEProcessor) {
                    #region UAT EProcessor
                    case (eEProcessor.UAT):
                        if ((this.uatSettingScreen == null) || (!this.uatSettingScreen.FactorySetting)) {
                            // Power is applied only when turning modulation on. Turning it off
                            // skips straight to the CW-pulse step.
                            if (value) {
                                if (doBackProcessWaitOne && doBackProcessForSettings) {
                                    // Clears the queue before the power commands, so the batch
                                    // becomes power commands followed by the CW-pulse command.
                                    collectionCommandsToDSP.Clear();
                                    // Ready25ByEProcessor, indexed by the processor, chooses
                                    // quarter-resolution attenuation over the path-plus-power
                                    // pair. The quarter-resolution buffer comes from
                                    // SetAttQuarterResolution(txnum).
                                    if (Ready25ByEProcessor[(int)WhichEProcessor]) {
                                        byte[] attBuff1 = SetAttQuarterResolution(txnum);
                                        // A first byte of 0xFF makes this step skip. No
                                        // attenuation command is queued, and the CW-pulse command
                                        // is still added below.
                                        if (attBuff1[0] != 0xFF) {
                                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_SetAtt25dBResolution, attBuff1 });
                                        }
                                    } else {
                                        // pwr is cast to short, truncating the fraction: 12.7
                                        // becomes 12. That value chooses the power-range path
                                        // through myContainer.GetPowerCorrectionPath.
                                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.Debugging_PowerRangePath, new object[] { (byte)myContainer.GetPowerCorrectionPath((short)pwr) } });
                                        // The corrected power gets 20 added before it is cast to
                                        // byte. For example, a corrected value of 3 sends 23 for
                                        // txnum.
                                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxPower, new object[] { txnum, (byte)(myContainer.GetPowerCorrectionPwr((short)pwr) + 20) } });
                                    }

                                } else {
                                    // Direct path with the same choice as the queued one. Each
                                    // kernel command is followed by the ElapsedTime pause.
                                    if (Ready25ByEProcessor[(int)WhichEProcessor]) {
                                        byte[] attBuff2 = SetAttQuarterResolution(txnum);
                                        if (attBuff2[0] != 0xFF) {
                                            FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(attBuff2);
                                            mytools.ElapsedTime(10);
                                        }
                                    } else {
                                        // Range path is sent before the power value, matching the
                                        // queue order, and each send is followed by a pause.
                                        FromUIToKernel.Debugging_PowerRangePath((byte)myContainer.GetPowerCorrectionPath((short)pwr));
                                        mytools.ElapsedTime(10);
                                        FromUIToKernel.TransmitterSettings_TxPower(txnum, (byte)(myContainer.GetPowerCorrectionPwr((short)pwr) + 20));
                                        mytools.ElapsedTime(10);
                                    }
                                }
                            }

                            if (doBackProcessWaitOne && doBackProcessForSettings) {
                                // When value is true the queue was already cleared before the
                                // power commands, so clearing again would discard them. Only the
                                // off case clears here.
                                if (!value) {
                                    collectionCommandsToDSP.Clear();
                                }
                                // Appended after any power commands, so the DSP sets power before
                                // enabling the pulse.
                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { txnum, Convert.ToByte(value) } });
                            }
                            else {
                                FromUIToKernel.TransmitterSettings_TxCWPulse(txnum, Convert.ToByte(value));
                                mytools.ElapsedTime(10);
                            }

                            #region Two frequency mode
                            // Same partner rule as the first overload: 0→1, 2→3, 4→5. Each partner
                            // is gated by its enable flag in uatSettingScreen's dataset. Partners
                            // get only the CW-pulse command; no power command is sent for them.
                            if ((PowerMode == eScenarioMode.TwoFreq) && (TxReleaseNumber < 7)) {
                                switch (txnum) {
                                    case (0):
                                        // A null uatSettingScreen sends partner 0x01 without
                                        // reading the flag. Otherwise the GenB text in row 0 must
                                        // parse as "True" or "False", and "True" leaves
                                        // transmitter 1 unchanged.
                                        if ((uatSettingScreen == null) || !Convert.ToBoolean(uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.Enable].Rows[0][(int)eTCASEnableTableCols.GenB].ToString())) {
                                            if (doBackProcessWaitOne && doBackProcessForSettings) {
                                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x01, Convert.ToByte(value) } });
                                            }
                                            else {
                                                FromUIToKernel.TransmitterSettings_TxCWPulse(0x01, Convert.ToByte(value));
                                                mytools.ElapsedTime(10);
                                            }
                                        }
                                        break;
                                    case (2):
                                        // Same check, using the GenD column for partner 0x03.
                                        if ((uatSettingScreen == null) || !Convert.ToBoolean(uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.Enable].Rows[0][(int)eTCASEnableTableCols.GenD].ToString())) {
                                            if (doBackProcessWaitOne && doBackProcessForSettings) {
                                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x03, Convert.ToByte(value) } });
                                            }
                                            else {
                                                FromUIToKernel.TransmitterSettings_TxCWPulse(0x03, Convert.ToByte(value));
                                                mytools.ElapsedTime(10);
                                            }
                                        }
                                        break;
                                    case (4):
                                        // Same check, using the GenF column for partner 0x05.
                                        if ((uatSettingScreen == null) || !Convert.ToBoolean(uatSettingScreen.datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.Enable].Rows[0][(int)eTCASEnableTableCols.GenF].ToString())) {
                                            if (doBackProcessWaitOne && doBackProcessForSettings) {
                                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.TransmitterSettings_TxCWPulse, new object[] { (byte)0x05, Convert.ToByte(value) } });
                                            }
                                            else {
                                                FromUIToKernel.TransmitterSettings_TxCWPulse(0x05, Convert.ToByte(value));
                                                mytools.ElapsedTime(10);
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            #endregion

                            // One acknowledge wait covers the whole batch: optional power
                            // commands, the CW pulse and any partner pulse.
                            if (doBackProcessWaitOne && doBackProcessForSettings) {
                                //sending request Response
                                this.BeginWaitingForDSPACK();
                            }
                        }
                        break;
                    #endregion
                }
            }
            else {
                //requiered release
                if (doBackProcessWaitOne && doBackProcessForSettings) {
                    //send of NAK
                    if (sourceACT != (byte)eSysSettingsEncryption.N_Modulate) {
                        // Same reply choice as the first overload: "*" for FRAngPWR, otherwise "."
                        // only for the Timeless8783 OEM selection.
                        switch (ScenarioMode) {
                            case (eTTGScenarioMode.FRAngPWR):
                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                break;
                            default:
                                FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == (int)eOEMScenario.Timeless8783 ? "." : "*");
                                break;
                        }
                        // Marks the request as answered so that later refused calls do not send
                        // another reply or error.
                        sourceACT = (byte)eSysSettingsEncryption.N_Modulate;
                        SetMessageError(txnum, "Update Modulation. Invalid operation.");
                    }
                    // Sleeps 10 ms and then signals doBackProcess, even when no reply was sent in
                    // this call.
                    Thread.Sleep(10);
                    doBackProcess.Set();
                }
            }
        }
		#endregion
	}
}
