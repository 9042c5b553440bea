/*
 * Pushes per-generator transmitter settings to the kernel for whichever processor WhichEProcessor
 * selects: power, phase, external modulation and rise/fall mode. Each setter first checks
 * IsGeneratorOn. In queued mode, a refused request is acknowledged once through sourceACT and then
 * releases doBackProcess. When doBackProcessWaitOne and doBackProcessForSettings are both true,
 * accepted commands are collected in collectionCommandsToDSP as field/payload pairs, and
 * BeginWaitingForDSPACK is called once the set is complete. Otherwise each command goes straight
 * through FromUIToKernel, usually followed by mytools.ElapsedTime(10). A factory-setting flag on
 * the processor's settings object blocks any change, and in DualTCAS mode generators 0, 2 and 4
 * also update 1, 3 and 5 for most settings.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DorbeVan;
using TPGEMessage;
using GarneVik;
using TPGEUtilities;
using AlvaLor;
using TPGEExportData;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Sets generator txnum's output power for the active processor. In queued mode
        /// (doBackProcessWaitOne and doBackProcessForSettings both true), the queue is cleared and
        /// refilled, then BeginWaitingForDSPACK is called. Otherwise each command goes straight to
        /// the kernel, followed by a 10 ms pause. If the generator is off, the request is
        /// acknowledged as an invalid operation and nothing is sent.
        /// </summary>
        private void SetSignalPower(byte txnum, double value)
        {

            // IsGeneratorOn is checked before the processor switch, so a request for a
            // switched-off generator never reaches any branch, queued or direct, whatever
            // processor is active.
            if (IsGeneratorOn(txnum) == false)
            {
                #region Failed

                // Only the queued path owes an acknowledgement, because a remote request is
                // waiting on doBackProcess. A direct call just returns.
                if (doBackProcessWaitOne && doBackProcessForSettings)
                {
                    // Setting sourceACT to 0x08 below marks the pending request as answered. This
                    // check stops a second acknowledgement and error message for the same request
                    // when several setters fail in a row.
                    if (sourceACT != 0x08)
                    {
                        // sourceACT is passed to the acknowledgement as it stands and is
                        // overwritten with 0x08 only afterwards. Swapping these two steps would
                        // acknowledge with 0x08 instead of the pending value.
                        switch (ScenarioMode)
                        {
                            case eTTGScenarioMode.Test_Mode:
                                // In Test_Mode the character is always "*", whatever
                                // OEMSelectIndex holds.
                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                break;

                            default:
                                // Outside Test_Mode the acknowledgement character depends on the
                                // OEM selection: index 9 gets "." and every other index gets "*".
                                FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                                break;
                        }

                        sourceACT = 0x08;
                        SetMessageError(txnum, "Update Power. Invalid operation.");
                    }

                    // doBackProcess is released even when no acknowledgement was sent here, so the
                    // waiting background process always resumes after a refused command.
                    Thread.Sleep(10);
                    doBackProcess.Set();
                }

                #endregion

                return;
            }

            // Each case reads its own settings object for the factory-setting check. TCAS uses
            // tcasSettingScreen, XPDR uses tpgeXPDRSettings, CPDLC and FIS_A share
            // currentSettings, UAT uses uatSettingScreen and DME uses dmeSettingScreen. A
            // processor with no case matches nothing, and the method ends without sending.
            switch (WhichEProcessor)
            {
                case eEProcessor.TCAS:

                    #region TCAS

                    // Power changes are ignored while the factory-setting screen is active, in
                    // both queued and direct mode.
                    if (tcasSettingScreen != null && tcasSettingScreen.FactorySetting)
                        return;

                    // Queue entries are object arrays of a field and a payload. An A25D entry
                    // carries the byte[] from SetAttQuarterResolution as it is. A PWR entry
                    // carries a nested object[] holding the generator number and the power byte.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        // The queue holds only the commands for this one request. Clearing it
                        // first keeps a refused or earlier request from being resent with this
                        // one.
                        collectionCommandsToDSP.Clear();
                        // When quarter-dB attenuation is ready for this processor, the A25D block
                        // replaces the PWR command. In that case no plain power command is sent
                        // for txnum.
                        if (Ready25ByEProcessor[(byte)eEProcessor.TCAS])
                        {
                            // value is not passed to SetAttQuarterResolution, so on the A25D path
                            // the requested number does not enter the command from this method.
                            // The call depends on txnum alone.
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            // A first byte of 0xFF from SetAttQuarterResolution means there is
                            // nothing to send, and the step is skipped without falling back to
                            // PWR.
                            if (dataA25d[0] != 0xFF)
                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.A25D, dataA25d });
                        }
                        else
                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { txnum, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]) } });
                    }
                    else
                    {
                        // Direct mode makes the same A25D-or-PWR choice as the queued path, but
                        // each command goes out at once through FromUIToKernel instead of being
                        // stored.
                        if (Ready25ByEProcessor[(byte)eEProcessor.TCAS])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                            {
                                // The ElapsedTime(10) call sits inside the 0xFF check. When the
                                // first byte is 0xFF, the send and the delay are both skipped.
                                FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(dataA25d);
                                mytools.ElapsedTime(10);
                            }
                        }
                        else
                        {
                            // The power byte is the GetPower result cast to byte. GetPower
                            // receives value truncated toward zero to short, so value -12.7
                            // reaches it as -12.
                            FromUIToKernel.TransmitterSettings_TxPower(txnum, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]));
                            mytools.ElapsedTime(10);
                        }
                    }

                    #region DLYP

                    // In DualTCAS mode each even generator drives its odd partner with the same
                    // power: 0 to 1, 2 to 3, 4 to 5. An odd or higher txnum has no partner, and
                    // only txnum itself is set. The partner always gets the PWR value, even when
                    // txnum went through A25D.
                    if (PowerMode == eScenarioMode.DualTCAS)
                    {
                        switch (txnum)
                        {
                            case 0:

                                // The partner command calls GetPower again with exactly the same
                                // arguments as txnum's PWR path, so both generators of the pair
                                // get the same byte.
                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { (byte)1, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]) } });
                                else
                                {
                                    // In direct mode the partner is sent only after txnum's own
                                    // command and its ElapsedTime(10), so the two generators
                                    // change one after the other.
                                    FromUIToKernel.TransmitterSettings_TxPower(1, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]));
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            case 2:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { (byte)3, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]) } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPower(3, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]));
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            // Only txnum went through IsGeneratorOn. The mirrored command for
                            // generator 5 is produced without checking whether that generator is
                            // on.
                            case 4:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { (byte)5, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]) } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPower(5, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.TCAS]));
                                    mytools.ElapsedTime(10);
                                }
                                break;
                        }
                    }

                    #endregion

                    // The acknowledgement wait starts only after every command, including the
                    // partner's, is in the queue. Starting it earlier could send a partial set.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                // XPDR does not call GetPower. The PWR byte is the negated value truncated to
                // byte, so -30.0 sends 30 and -12.5 sends 12.
                case eEProcessor.XPDR:

                    #region XPDR

                    // Returning here in queued mode, as with every factory-setting return in this
                    // file, queues no command and calls neither BeginWaitingForDSPACK nor
                    // doBackProcess.Set.
                    if (tpgeXPDRSettings != null && tpgeXPDRSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        // XPDR has no paired generator, so the wait starts inside the queued block
                        // right after the single command is added.
                        collectionCommandsToDSP.Clear();
                        // The XPDR A25D choice works as in TCAS. A first byte of 0xFF adds nothing
                        // and does not fall back to the negated PWR byte.
                        if (Ready25ByEProcessor[(byte)eEProcessor.XPDR])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.A25D, dataA25d });
                        }
                        else
                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { txnum, (byte)(value * -1) } });

                        // This call sits after both the A25D and PWR choices, so it runs even when
                        // a 0xFF result left the queue empty.
                        BeginWaitingForDSPACK();
                    }
                    else
                    {
                        if (Ready25ByEProcessor[(byte)eEProcessor.XPDR])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                            {
                                FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(dataA25d);
                                mytools.ElapsedTime(10);
                            }
                        }
                        else
                        {
                            // The same negation as the queued PWR entry, so both modes send the
                            // same byte for a given value.
                            FromUIToKernel.TransmitterSettings_TxPower(txnum, (byte)(value * -1));
                            mytools.ElapsedTime(10);
                        }
                    }

                    #endregion

                    break;

                // CPDLC converts power with GetPower like TCAS, but passes its own
                // ReadyVeryLowByEProcessor entry. It also mirrors the DualTCAS partner.
                case eEProcessor.CPDLC:

                    #region TPGECPDLC

                    // CPDLC and FIS_A both check currentSettings, so a single factory-setting flag
                    // blocks power changes on either processor.
                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        // Cleared at the start of every queued CPDLC request, so only this
                        // request's entries are pending when the wait starts.
                        collectionCommandsToDSP.Clear();
                        if (Ready25ByEProcessor[(byte)eEProcessor.CPDLC])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.A25D, dataA25d });
                        }
                        else
                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { txnum, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]) } });
                    }
                    else
                    {
                        if (Ready25ByEProcessor[(byte)eEProcessor.CPDLC])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                            {
                                FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(dataA25d);
                                mytools.ElapsedTime(10);
                            }
                        }
                        else
                        {
                            FromUIToKernel.TransmitterSettings_TxPower(txnum, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]));
                            mytools.ElapsedTime(10);
                        }
                    }

                    #region DLYP

                    // The pairing is the same as in the TCAS branch. The partner's power also uses
                    // the CPDLC entry of ReadyVeryLowByEProcessor, so it matches txnum's PWR byte.
                    if (PowerMode == eScenarioMode.DualTCAS)
                    {
                        switch (txnum)
                        {
                            case 0:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { (byte)1, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]) } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPower(1, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]));
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            case 2:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { (byte)3, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]) } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPower(3, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]));
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            case 4:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { (byte)5, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]) } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPower(5, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.CPDLC]));
                                    mytools.ElapsedTime(10);
                                }
                                break;
                        }
                    }

                    #endregion

                    // As in TCAS, the wait starts after the partner's PWR entry, so txnum and its
                    // partner are queued together under one call.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                // FIS_A converts power like CPDLC but has no DualTCAS mirroring, so only txnum is
                // set even in that mode.
                case eEProcessor.FIS_A:

                    #region TPGEFISA

                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        if (Ready25ByEProcessor[(byte)eEProcessor.FIS_A])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.A25D, dataA25d });
                        }
                        else
                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { txnum, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.FIS_A]) } });
                    }
                    else
                    {
                        if (Ready25ByEProcessor[(byte)eEProcessor.FIS_A])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                            {
                                FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(dataA25d);
                                mytools.ElapsedTime(10);
                            }
                        }
                        else
                        {
                            FromUIToKernel.TransmitterSettings_TxPower(txnum, (byte)mytools.GetPower(TxReleaseNumber, (short)value, PowerMode, false, ReadyVeryLowByEProcessor[(byte)eEProcessor.FIS_A]));
                            mytools.ElapsedTime(10);
                        }
                    }

                    // With no partner step, this call follows directly after the single command
                    // queued above, or after nothing if the A25D result was 0xFF.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                // UAT uses neither GetPower nor negation for power. Both of its commands come from
                // myContainer, each given value truncated toward zero to short.
                case eEProcessor.UAT:

                    #region UAT

                    if (uatSettingScreen != null && uatSettingScreen.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        // Only the PWR path queues two entries. When A25D is ready, UAT queues a
                        // single A25D entry and no UAT_PCP path command.
                        if (Ready25ByEProcessor[(byte)eEProcessor.UAT])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.A25D, dataA25d });
                        }
                        else
                        {
                            // UAT sends two commands: the correction path first, then the power
                            // byte. In direct mode the path is sent before the power, with a 10 ms
                            // pause between them. The power byte is GetPowerCorrectionPwr plus 20,
                            // so a correction of 5 sends 25.
                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.UAT_PCP, new object[] { (byte)myContainer.GetPowerCorrectionPath((short)value) } });
                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { txnum, (byte)(myContainer.GetPowerCorrectionPwr((short)value) + 20) } });
                        }
                    }
                    else
                    {
                        if (Ready25ByEProcessor[(byte)eEProcessor.UAT])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                            {
                                FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(dataA25d);
                                mytools.ElapsedTime(10);
                            }
                        }
                        else
                        {
                            // The path has to reach the generator before the power value that
                            // depends on it.
                            FromUIToKernel.Debugging_PowerRangePath((byte)myContainer.GetPowerCorrectionPath((short)value));
                            mytools.ElapsedTime(10);
                            FromUIToKernel.TransmitterSettings_TxPower(txnum, (byte)(myContainer.GetPowerCorrectionPwr((short)value) + 20));
                            mytools.ElapsedTime(10);
                        }
                    }

                    // UAT has no partner mirroring for power, so the wait follows directly after
                    // the one or two entries queued above.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                case eEProcessor.DME:

                    #region DME

                    if (dmeSettingScreen != null && dmeSettingScreen.FactorySetting)
                        return;

                    // DME follows the XPDR pattern: negated power, no partner, and the
                    // acknowledgement wait starts inside the queued block.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        // Clearing first keeps entries from any earlier request out of this DME
                        // request.
                        collectionCommandsToDSP.Clear();
                        if (Ready25ByEProcessor[(byte)eEProcessor.DME])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.A25D, dataA25d });
                        }
                        else
                            collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PWR, new object[] { txnum, (byte)(value * -1) } });

                        // As with XPDR, this call runs even when the queue stayed empty after a
                        // 0xFF result.
                        BeginWaitingForDSPACK();
                    }
                    else
                    {
                        if (Ready25ByEProcessor[(byte)eEProcessor.DME])
                        {
                            byte[] dataA25d = SetAttQuarterResolution(txnum);
                            if (dataA25d[0] != 0xFF)
                            {
                                FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(dataA25d);
                                mytools.ElapsedTime(10);
                            }
                        }
                        else
                        {
                            // The same negated, truncated byte as the queued PWR entry, so value
                            // -40.0 sends 40.
                            FromUIToKernel.TransmitterSettings_TxPower(txnum, (byte)(value * -1));
                            mytools.ElapsedTime(10);
                        }

                    }

                    #endregion

                    break;
            }
        }

        /// <summary>
        /// Sets generator txnum's phase for the active processor, with the same queued and direct
        /// rules and off-generator acknowledgement as SetSignalPower. The phase value is passed
        /// through unchanged. There is no XPDR branch, so an XPDR request sends nothing.
        /// </summary>
        private void SetSignalPhase(byte txnum, ushort value)
        {

            // Refusal handling matches SetSignalPower, including the 0x08 marker and the release
            // of doBackProcess. Only the text passed to SetMessageError differs.
            if (IsGeneratorOn(txnum) == false)
            {
                #region Failed

                if (doBackProcessWaitOne && doBackProcessForSettings)
                {
                    if (sourceACT != 0x08)
                    {
                        switch (ScenarioMode)
                        {
                            case eTTGScenarioMode.Test_Mode:
                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                break;

                            default:
                                FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                                break;
                        }

                        sourceACT = 0x08;
                        SetMessageError(txnum, "Update Phase. Invalid operation.");
                    }

                    // Thread.Sleep(10) blocks the calling thread for 10 ms before
                    // doBackProcess.Set. The accepted paths use mytools.ElapsedTime(10) after
                    // sends instead.
                    Thread.Sleep(10);
                    doBackProcess.Set();
                }

                #endregion

                return;
            }

            // Phase needs no conversion, so every branch sends the ushort value itself. A
            // processor without a case matches nothing, and the method ends without sending.
            switch (WhichEProcessor)
            {
                case eEProcessor.TCAS:

                    #region TCAS

                    if (tcasSettingScreen != null && tcasSettingScreen.FactorySetting)
                        return;

                    // A PHS entry carries a nested object[] of txnum and the ushort value, whereas
                    // the second item of a PWR entry is a byte.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { txnum, value } });
                    }
                    else
                    {
                        // In direct mode txnum's phase is sent immediately, followed by
                        // ElapsedTime(10), before any partner command.
                        FromUIToKernel.TransmitterSettings_TxPhase(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    #region DLYP

                    // In DualTCAS mode the partner generator (0 to 1, 2 to 3, 4 to 5) gets the
                    // same phase, so the pair stays aligned.
                    if (PowerMode == eScenarioMode.DualTCAS)
                    {
                        switch (txnum)
                        {
                            // Only txnum went through IsGeneratorOn. The partner's phase is sent
                            // without a check of its own.
                            case 0:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { (byte)1, value } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPhase(1, value);
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            case 2:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { (byte)3, value } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPhase(3, value);
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            case 4:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { (byte)5, value } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPhase(5, value);
                                    mytools.ElapsedTime(10);
                                }

                                break;
                        }
                    }

                    #endregion

                    // The wait starts only after the partner's PHS is queued, so both go out under
                    // one acknowledgement.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                // CPDLC phase follows the TCAS branch exactly, including the DualTCAS partner step
                // and starting the wait after it.
                case eEProcessor.CPDLC:

                    #region TPGECPDLC

                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {

                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { txnum, value } });
                    }
                    else
                    {
                        FromUIToKernel.TransmitterSettings_TxPhase(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    #region DLYP

                    // Partner numbers are passed as the literals 1, 3 and 5 in direct mode and
                    // cast to byte in the queued entries. The value is the same ushort for both
                    // generators.
                    if (PowerMode == eScenarioMode.DualTCAS)
                    {
                        switch (txnum)
                        {
                            case 0:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { (byte)1, value } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPhase(1, value);
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            case 2:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { (byte)3, value } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPhase(3, value);
                                    mytools.ElapsedTime(10);
                                }

                                break;

                            case 4:

                                if (doBackProcessWaitOne && doBackProcessForSettings)
                                    collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { (byte)5, value } });
                                else
                                {
                                    FromUIToKernel.TransmitterSettings_TxPhase(5, value);
                                    mytools.ElapsedTime(10);
                                }

                                break;

                        }
                    }

                    #endregion

                    // The wait starts after the partner's PHS entry, so the CPDLC pair also goes
                    // out under one call.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                // FIS_A has no partner step for phase. In queued mode the queue holds one PHS
                // entry, and the wait starts right after it.
                case eEProcessor.FIS_A:

                    #region TPGEFISA

                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { txnum, value } });
                    }
                    else
                    {
                        FromUIToKernel.TransmitterSettings_TxPhase(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                // UAT phase is a single PHS command, unlike UAT power, which sends a path command
                // first.
                case eEProcessor.UAT:

                    #region UAT

                    if (uatSettingScreen != null && uatSettingScreen.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHS, new object[] { txnum, value } });
                    }
                    else
                    {
                        FromUIToKernel.TransmitterSettings_TxPhase(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                        BeginWaitingForDSPACK();

                    #endregion

                    break;

                case eEProcessor.DME:

                    #region DME

                    // For DME the phase is always sent directly, with no factory-setting check, no
                    // queueing and no pause, even while a remote request is waiting.
                    FromUIToKernel.TransmitterSettings_TxPhase(txnum, value);
                    return;

                    #endregion

            }

        }

        /// <summary>
        /// Sets external modulation on or off for generator txnum. The bool is sent as a byte, 1
        /// for true and 0 for false. Apart from the off-generator handling, these commands always
        /// go directly to the kernel with no pause, whatever the queued state, and no
        /// acknowledgement wait is started. There is no DME branch.
        /// </summary>
        private void SetSignalExternalMod(byte txnum, bool value)
        {

            // Refusal handling here matches the other setters. In queued mode a refused modulation
            // request is still acknowledged and still releases doBackProcess, although an accepted
            // one is never queued.
            if (IsGeneratorOn(txnum) == false)
            {
                #region Failed

                if (doBackProcessWaitOne && doBackProcessForSettings)
                {
                    if (sourceACT != 0x08)
                    {
                        switch (ScenarioMode)
                        {
                            case eTTGScenarioMode.Test_Mode:
                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                break;

                            default:
                                FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                                break;
                        }

                        sourceACT = 0x08;
                        SetMessageError(txnum, "Update External Modulation. Invalid operation.");
                    }

                    Thread.Sleep(10);
                    doBackProcess.Set();
                }

                #endregion

                return;
            }

            // Accepted branches send TxExtMod with no ElapsedTime call after any command, so txnum
            // and its partner go out back to back.
            switch (WhichEProcessor)
            {
                case eEProcessor.TCAS:

                    #region TPGETCAS

                    // This check skips the settings screen when it has not been created, like the
                    // other setters.
                    if (tcasSettingScreen != null && tcasSettingScreen.FactorySetting)
                        return;

                    // txnum's command always goes first, and the partner, if any, follows at once.
                    // Convert.ToByte is evaluated again for each call and yields the same 1 or 0.
                    FromUIToKernel.TransmitterSettings_TxExtMod(txnum, Convert.ToByte(value));

                    #region DLYP

                    // In DualTCAS mode the partner generator gets the same modulation state: 0 to
                    // 1, 2 to 3, 4 to 5.
                    if (PowerMode == eScenarioMode.DualTCAS)
                        switch (txnum)
                        {
                            case 0:
                                FromUIToKernel.TransmitterSettings_TxExtMod(1, Convert.ToByte(value));
                                break;
                            case 2:
                                FromUIToKernel.TransmitterSettings_TxExtMod(3, Convert.ToByte(value));
                                break;
                            case 4:
                                FromUIToKernel.TransmitterSettings_TxExtMod(5, Convert.ToByte(value));
                                break;
                        }

                    #endregion

                    #endregion

                    break;

                case eEProcessor.XPDR:

                    #region TPGEXPDR

                    // The XPDR factory-setting check uses tpgeXPDRSettings, the same object used
                    // by SetSignalPower and SetSignalRiseFall.
                    if (tpgeXPDRSettings != null && tpgeXPDRSettings.FactorySetting)
                        return;

                    // XPDR has no paired generator, so only txnum is set.
                    FromUIToKernel.TransmitterSettings_TxExtMod(txnum, Convert.ToByte(value));

                    #endregion

                    break;

                // CPDLC, FIS_A and UAT all mirror modulation to the DualTCAS partner. For power
                // and phase, by contrast, FIS_A and UAT set only txnum.
                case eEProcessor.CPDLC:

                    #region TPGECPDLC

                    // currentSettings guards both CPDLC and FIS_A here as well.
                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    FromUIToKernel.TransmitterSettings_TxExtMod(txnum, Convert.ToByte(value));

                    #region DLYP

                    if (PowerMode == eScenarioMode.DualTCAS)
                        switch (txnum)
                        {
                            case 0:
                                FromUIToKernel.TransmitterSettings_TxExtMod(1, Convert.ToByte(value));
                                break;
                            case 2:
                                FromUIToKernel.TransmitterSettings_TxExtMod(3, Convert.ToByte(value));
                                break;
                            case 4:
                                FromUIToKernel.TransmitterSettings_TxExtMod(5, Convert.ToByte(value));
                                break;
                        }

                    #endregion

                    #endregion

                    break;

                case eEProcessor.FIS_A:

                    #region TPGEFISA

                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    FromUIToKernel.TransmitterSettings_TxExtMod(txnum, Convert.ToByte(value));

                    #region DLYP

                    if (PowerMode == eScenarioMode.DualTCAS)
                        switch (txnum)
                        {
                            case 0:
                                FromUIToKernel.TransmitterSettings_TxExtMod(1, Convert.ToByte(value));
                                break;
                            case 2:
                                FromUIToKernel.TransmitterSettings_TxExtMod(3, Convert.ToByte(value));
                                break;
                            case 4:
                                FromUIToKernel.TransmitterSettings_TxExtMod(5, Convert.ToByte(value));
                                break;
                        }

                    #endregion

                    #endregion

                    break;

                case eEProcessor.UAT:

                    #region TPGEUAT

                    if (uatSettingScreen != null && uatSettingScreen.FactorySetting)
                        return;

                    FromUIToKernel.TransmitterSettings_TxExtMod(txnum, Convert.ToByte(value));

                    #region DLYP

                    if (PowerMode == eScenarioMode.DualTCAS)
                        switch (txnum)
                        {
                            case 0:
                                FromUIToKernel.TransmitterSettings_TxExtMod(1, Convert.ToByte(value));
                                break;
                            case 2:
                                FromUIToKernel.TransmitterSettings_TxExtMod(3, Convert.ToByte(value));
                                break;
                            case 4:
                                FromUIToKernel.TransmitterSettings_TxExtMod(5, Convert.ToByte(value));
                                break;
                        }

                    #endregion

                    #endregion

                    break;

            }

        }

        /// <summary>
        /// Sets the rise/fall mode of generator txnum for the active processor. This setting has no
        /// paired-generator mirroring and no DME branch, so any other processor sends nothing. In
        /// queued mode the single RFM command replaces the queue and the acknowledgement wait
        /// starts at once.
        /// </summary>
        private void SetSignalRiseFall(byte txnum, byte value)
        {

            // Same refusal handling as the other setters, with its own message text.
            if (IsGeneratorOn(txnum) == false)
            {
                #region Failed

                if (doBackProcessWaitOne && doBackProcessForSettings)
                {
                    if (sourceACT != 0x08)
                    {
                        switch (ScenarioMode)
                        {
                            case eTTGScenarioMode.Test_Mode:
                                FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                break;

                            default:
                                FromUIToKernel.Acknowledge_ACK(sourceACT, mytools.OEMSelectIndex == 9 ? "." : "*");
                                break;
                        }

                        sourceACT = 0x08;
                        SetMessageError(txnum, "Update Rise/Fall. Invalid operation.");
                    }

                    Thread.Sleep(10);
                    doBackProcess.Set();
                }

                #endregion

                return;
            }

            // Rise/fall mode is a byte passed through unchanged. Every branch has the same queued
            // and direct shape and differs only in which settings object blocks the change.
            switch (WhichEProcessor)
            {
                case eEProcessor.TCAS:

                    #region TPGETCAS

                    if (tcasSettingScreen != null && tcasSettingScreen.FactorySetting)
                        return;

                    // Here the wait starts inside the queued block, because nothing more is added
                    // after the RFM command.
                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        // Clearing leaves this RFM entry as the only pending command when the wait
                        // starts just below.
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.RFM, new object[] { txnum, value } });

                        BeginWaitingForDSPACK();
                    }
                    else
                    {
                        // Direct mode sends the byte at once and then calls ElapsedTime(10). No
                        // acknowledgement wait is started.
                        FromUIToKernel.TransmitterSettings_RiseFallMode(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    #endregion

                    break;

                // XPDR accepts rise/fall here, although SetSignalPhase has no XPDR case.
                case eEProcessor.XPDR:

                    #region XPDR

                    if (tpgeXPDRSettings != null && tpgeXPDRSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.RFM, new object[] { txnum, value } });

                        BeginWaitingForDSPACK();
                    }
                    else
                    {
                        FromUIToKernel.TransmitterSettings_RiseFallMode(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    #endregion

                    break;

                case eEProcessor.CPDLC:

                    #region TPGECPDLC

                    // CPDLC and FIS_A read the same currentSettings flag, so one factory setting
                    // blocks rise/fall changes on both.
                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.RFM, new object[] { txnum, value } });

                        BeginWaitingForDSPACK();
                    }
                    else
                    {
                        FromUIToKernel.TransmitterSettings_RiseFallMode(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    #endregion

                    break;

                case eEProcessor.FIS_A:

                    #region TPGEFISA

                    if (currentSettings != null && currentSettings.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.RFM, new object[] { txnum, value } });

                        BeginWaitingForDSPACK();
                    }
                    else
                    {
                        FromUIToKernel.TransmitterSettings_RiseFallMode(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    #endregion

                    break;

                // UAT sends only the RFM command here. The path command used for UAT power plays
                // no part in rise/fall.
                case eEProcessor.UAT:

                    #region UAT

                    if (uatSettingScreen != null && uatSettingScreen.FactorySetting)
                        return;

                    if (doBackProcessWaitOne && doBackProcessForSettings)
                    {
                        collectionCommandsToDSP.Clear();
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.RFM, new object[] { txnum, value } });

                        BeginWaitingForDSPACK();
                    }
                    else
                    {
                        FromUIToKernel.TransmitterSettings_RiseFallMode(txnum, value);
                        mytools.ElapsedTime(10);
                    }

                    #endregion

                    break;

            }

        }
    }
}
