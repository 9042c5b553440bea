/*
 * Turns remote SDX-2000 style generator commands into settings on the form's transponder or DME
 * panels, and sends text replies through FromUIToKernel.SDX2000_Instrument. The single method
 * decodes the comma-separated ASCII payload. It picks a branch from the menu now shown, then a
 * case from the numeric command code. It writes values into tpgeXPDRSDX and tpgeTransponder, or
 * into tpgeDMETx and tpgeDME, and pushes generator changes onward through the TTG7000_XPDRMode_*
 * and SetSignal* helpers. The SDX_RF_OUT_CW field keeps its value between calls: the last power
 * control command sets it to mark continuous-wave output, and later power and frequency commands
 * branch on it. Exceptions are reported through ShowErrorIndicator, and doScenarioMember.Set is
 * called at the end of every call.
 */
using System;
using System.Data;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

using AlvaLor;
using TPGEMessage;
using UATencoding;
using DorbeVan;
using TPGEUtilities;
using SoltaVel;
using TalsaVex;
using SYTATIX;
using CYVIDOR;
using GarneVik;
using TPGEReedSol;

using System.Xml.Serialization;
namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Handles one remote generator command. data is ASCII text split on commas: Parameters[0]
        /// is the command number, Parameters[1] its value, and Parameters[2] (where read) the reply
        /// style. What it acts on depends on the open menu: the transponder menus drive
        /// tpgeXPDRSDX and tpgeTransponder, the DME menus drive tpgeDMETx and
        /// tpgeDME, and any other menu does nothing and sends no reply.
        /// </summary>
        private void SDX2000_Gen(byte source, byte[] data)
        {

            // valor holds the parsed numeric parameter. In the frequency cases it is then
            // overwritten with the derived generator frequency (request plus offset), so later
            // lines in the same case see the adjusted value, not the one received.
            double valor = 0;
            // Split gives Parameters[0] as the command code, [1] as the value and [2] as the reply
            // style; "code,1030,style" becomes three strings. There is no length check. A message
            // with too few fields throws IndexOutOfRangeException as soon as a case reads the
            // missing index, and the catch below handles it.
            string[] Parameters = Encoding.ASCII.GetString(data).Split(',');
            // strRet collects the reply text in the cases that build it from pieces before one
            // send.
            string strRet = "";

            // The try covers the whole dispatch. A non-numeric or over-255 code in Convert.ToByte,
            // a missing field or a failure inside a panel call ends in the error indicator and
            // does not reach the caller.
            try
            {
                // Both the transponder menu and its settings menu select this branch. The current
                // menu's text is compared for exact equality with the names myMenus.GetMenuName
                // returns.
                if (collectionMenus[currentMenu].ToString().CompareTo(myMenus.GetMenuName(eMenu.mnuTPx_Transponder)) == 0 || collectionMenus[currentMenu].ToString().CompareTo(myMenus.GetMenuName(eMenu.mnuTPx_TransponderSettings)) == 0)
                {
                    // Without a transponder panel the command is dropped: nothing changes and no
                    // reply is sent.
                    if (tpgeXPDRSDX != null)
                    {

                        // Marks the test mode as driven by a remote command for this call. The
                        // finally block clears the flag only when the open menu is
                        // mnuTPx_Transponder, so under the settings menu it stays set after the
                        // call.
                        tpgeXPDRSDX.DefineTestModeBySDXCmd = true;

                        // A panel still on the plain transponder instrument is switched to the ATC
                        // instrument before any command is applied. SetSDXInstrument takes the
                        // enum member's name as a string, obtained here through Enum.GetName.
                        if (tpgeXPDRSDX.Instrument == eSDXInstruments.siTransponder)
                        {
                            tpgeXPDRSDX.SetSDXInstrument(System.Enum.GetName(typeof(eSDXInstruments), (int)eSDXInstruments.siATC));
                            // swTopBottom is turned on only together with that instrument change,
                            // so this runs on the first command after the panel was on
                            // siTransponder and not on later ones.
                            tpgeXPDRSDX.swTopBottom.Value = true;
                        }

                        // The code must parse as a byte (0 to 255). Each case label is an int
                        // constant of eSDXCmdResponseModeS compared against it. A code that
                        // matches no case changes nothing and sends no reply, but still reaches
                        // the start/stop step after the switch.
                        byte CmdSource = Convert.ToByte(Parameters[0]);
                        switch (CmdSource)
                        {
                            case (int)eSDXCmdResponseModeS.mrmsFreq:
                                // A missing or unparsable frequency does not reject the command;
                                // it falls back to 1030.0.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : 1030.0;

                                // The range test uses the request plus the stored offset, because
                                // that sum is what the generators receive. Example: a request of
                                // 1030 with an offset of 0.5 checks 1030.5 against numFreq's
                                // limits.
                                if (mytools.IsInRange(tpgeXPDRSDX.numFreq.Range.Minimum, tpgeXPDRSDX.numFreq.Range.Maximum, valor + tpgeXPDRSDX.GenFrequencyOffset))
                                {
                                    // GenFrequency keeps the request without the offset. Only the
                                    // value sent out includes it, so a later offset command can
                                    // combine the stored frequency with a new offset.
                                    tpgeXPDRSDX.GenFrequency = valor;
                                    valor = valor + tpgeXPDRSDX.GenFrequencyOffset;
                                    // All six generators, A to F, are tuned to the same offset
                                    // frequency.
                                    tpgeTransponder.SetFrequency("Gen A", valor);
                                    tpgeTransponder.SetFrequency("Gen B", valor);
                                    tpgeTransponder.SetFrequency("Gen C", valor);
                                    tpgeTransponder.SetFrequency("Gen D", valor);
                                    tpgeTransponder.SetFrequency("Gen E", valor);
                                    tpgeTransponder.SetFrequency("Gen F", valor);

                                    // The TTG7000 generator frequencies are refreshed only when
                                    // ITable holds at least one entry.
                                    if (tpgeXPDRSDX.ITable.Count > 0)
                                        TTG7000_XPDRMode_GensFrequency();
                                    tpgeXPDRSDX.SetFrequency(valor);
                                    // On success an acknowledgment goes out only when the third
                                    // field equals SDXCommand. Any other style makes a valid set
                                    // silent.
                                    if (string.Compare(Parameters[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                }
                                else
                                {
                                    // An out-of-range request changes no setting and logs a
                                    // timestamped message. It always replies SDXOutOfRange,
                                    // whatever the reply style.
                                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Transponder - SDX Commands - Invalid Generator Frequency (Parameter out of range).", false);
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutOfRange);
                                }

                                break;
                            case (int)eSDXCmdResponseModeS.mrmsFreqOffset:
                                // Works like the frequency case in reverse: an unparsable offset
                                // becomes 0.0, the check uses GenFrequency plus the new offset,
                                // and only the offset is stored.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : 0.0;

                                if (mytools.IsInRange(tpgeXPDRSDX.numFreq.Range.Minimum, tpgeXPDRSDX.numFreq.Range.Maximum, tpgeXPDRSDX.GenFrequency + valor))
                                {
                                    tpgeXPDRSDX.GenFrequencyOffset = valor;
                                    // Example: with GenFrequency 1030 and an offset of -1, every
                                    // generator receives 1029.
                                    valor = valor + tpgeXPDRSDX.GenFrequency;
                                    tpgeTransponder.SetFrequency("Gen A", valor);
                                    tpgeTransponder.SetFrequency("Gen B", valor);
                                    tpgeTransponder.SetFrequency("Gen C", valor);
                                    tpgeTransponder.SetFrequency("Gen D", valor);
                                    tpgeTransponder.SetFrequency("Gen E", valor);
                                    tpgeTransponder.SetFrequency("Gen F", valor);

                                    if (tpgeXPDRSDX.ITable.Count > 0)
                                        TTG7000_XPDRMode_GensFrequency();
                                    tpgeXPDRSDX.SetFrequency(valor);
                                    // Unlike the frequency case, success here always replies
                                    // SDXOutput and Parameters[2] is never read.
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                }
                                else
                                {
                                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Transponder - SDX Commands - Invalid Generator Frequency Offset (Parameter out of range).", false);
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutOfRange);
                                }
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryFreq:
                                // In the query cases Parameters[1] carries the reply style. With
                                // SDXCommand the panel's full frequency report is returned.
                                // Otherwise a short form is sent: GenFrequency without the offset,
                                // two decimals, zero-padded to 7 characters. For example 999.5
                                // becomes " 0999.50" followed by SDXEnd, and 1030 gives "
                                // 1030.00".
                                if (string.Compare(Parameters[1], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetFrequencyInfo());
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, " " +tpgeXPDRSDX.GenFrequency.ToString("0.00").PadLeft(7, '0') + SDXEnd);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPower:

                                // An unparsable level falls back to -50.0.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : -50.0;

                                // With SDX_RF_OUT_CW false (pulsed), the panel's top power and, in
                                // single-reply mode, the interrogation levels are set. With it
                                // true (CW output), generators A and C are driven directly,
                                // together with the antenna path.
                                if (!SDX_RF_OUT_CW)
                                {
                                    tpgeXPDRSDX.SetSDXPowerTop(valor);

                                    if (tpgeXPDRSDX.ITable.Count > 0)
                                        TTG7000_XPDRMode_GensPower();

                                    // The double power mode is derived from the level only in
                                    // single-reply test mode. Above -40 gives dtmSingle, above -60
                                    // gives dtmHalf, and anything else gives dtmDouble. Example:
                                    // -50 fails the first test and passes the second, giving
                                    // dtmHalf; exactly -60 falls through to dtmDouble.
                                    if (tpgeXPDRSDX.cboTestMode.SelectedIndex == (int)eTestModeTransponder.tmSingleReply)
                                    {
                                        if (valor > -40)
                                            tpgeXPDRSDX.SetDoublePowerMode((int)eDoublePowerModeTransponder.dtmSingle);
                                        else if (valor > -60)
                                            tpgeXPDRSDX.SetDoublePowerMode((int)eDoublePowerModeTransponder.dtmHalf);
                                        else
                                            tpgeXPDRSDX.SetDoublePowerMode((int)eDoublePowerModeTransponder.dtmDouble);
                                        // The top and bottom interrogation powers both receive the
                                        // same requested level.
                                        tpgeXPDRSDX.SetInterrPower((int)eInterrogationModeTransponder.imTOP, valor);
                                        tpgeXPDRSDX.SetInterrPower((int)eInterrogationModeTransponder.imBOTTOM, valor);
                                    }

                                }
                                else
                                {
                                    // The top power is stored first, so the antenna switch choice
                                    // below reads GenPowerTop as it stands after SetSDXPowerTop
                                    // has run.
                                    tpgeXPDRSDX.SetSDXPowerTop(valor);
                                    // GetAntennaPwrSwitch picks the RF path from the release
                                    // number, the processor readiness entry and the top power.
                                    // Results 0, 1 and 2 set the hardware switch and the matching
                                    // label on tpgeTransponder; any other result leaves both as
                                    // they were.
                                    switch ((byte)mytools.GetAntennaPwrSwitch(TxReleaseNumber, this.Ready25ByEProcessor[1], tpgeXPDRSDX.GenPowerTop))
                                    {
                                        case 0:
                                            SetAntennaPowerSwitch(0);
                                            tpgeTransponder.SetAntPwrSwitch("Normal");
                                            break;
                                        case 1:
                                            SetAntennaPowerSwitch(1);
                                            tpgeTransponder.SetAntPwrSwitch("20 dB Amplifier");
                                            break;
                                        case 2:
                                            SetAntennaPowerSwitch(2);
                                            tpgeTransponder.SetAntPwrSwitch("20 dB Attenuator");
                                            break;
                                    }
                                    // In CW output only generators A and C carry the signal,
                                    // matching the on/off pattern set by the power control
                                    // command. The TTG7000 power refresh runs here whether or not
                                    // ITable has entries.
                                    tpgeTransponder.SetPower("Gen A", valor);
                                    tpgeTransponder.SetPower("Gen C", valor);
                                    TTG7000_XPDRMode_GensPower();
                                }

                                // Both the pulsed and the CW path reply SDXOutput only when the
                                // third field equals SDXCommand.
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerOffset:
                                // An unparsable offset becomes 0.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : 0;

                                // The offset is checked as the current top power plus the offset,
                                // against numPower's limits. Example: a top power of -50 with an
                                // offset of 3 checks -47.
                                if (mytools.IsInRange(tpgeXPDRSDX.numPower.Range.Minimum, tpgeXPDRSDX.numPower.Range.Maximum, tpgeXPDRSDX.GenPowerTop + valor))
                                {
                                    // After the offset is stored, the current top power is passed
                                    // back through SetSDXPowerTop, so the same level is applied
                                    // again with the new offset in place.
                                    tpgeXPDRSDX.GenPowerTopOffset = valor;
                                    tpgeXPDRSDX.SetSDXPowerTop(tpgeXPDRSDX.GenPowerTop);
                                    if (tpgeXPDRSDX.ITable.Count > 0)
                                        TTG7000_XPDRMode_GensPower();
                                    if (string.Compare(Parameters[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                }
                                else
                                {
                                    // Unlike the frequency offset case, the out-of-range reply
                                    // here is sent only when Parameters[2] equals SDXCommand. Any
                                    // other style gives no reply at all.
                                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Transponder - SDX Commands - Invalid Generator Power Top Antenna Offset (Parameter out of range).", false);
                                    if (string.Compare(Parameters[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, SDXOutOfRange);
                                }

                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerControl:
                                // The control word is upper-cased before it is stored and
                                // compared, so "on" and "ON" both match SDXRFPwrON.
                                tpgeXPDRSDX.GenPowerTopControl = Parameters[1].ToUpper();
                                // SetBottomPowerDev runs for every control word, before the mode
                                // is chosen below.
                                tpgeXPDRSDX.SetBottomPowerDev();

                                switch (tpgeXPDRSDX.GenPowerTopControl)
                                {
                                    // The ON word leaves CW mode, switches all six generators on
                                    // with modulation off, then selects power path 0.
                                    case SDXRFPwrON:
                                        this.SDX_RF_OUT_CW = false;
                                        tpgeTransponder.SetOnOff("Gen A", true);
                                        tpgeTransponder.SetOnOff("Gen B", true);
                                        tpgeTransponder.SetOnOff("Gen C", true);
                                        tpgeTransponder.SetOnOff("Gen D", true);
                                        tpgeTransponder.SetOnOff("Gen E", true);
                                        tpgeTransponder.SetOnOff("Gen F", true);

                                        tpgeTransponder.SetModulation("Gen A", false);
                                        tpgeTransponder.SetModulation("Gen B", false);
                                        tpgeTransponder.SetModulation("Gen C", false);
                                        tpgeTransponder.SetModulation("Gen D", false);
                                        tpgeTransponder.SetModulation("Gen E", false);
                                        tpgeTransponder.SetModulation("Gen F", false);
                                        DoMakePowerPathEffect(0);
                                        break;
                                    // The OFF word also leaves CW mode and switches every
                                    // generator and its modulation off. It does not call
                                    // DoMakePowerPathEffect, so the power path stays as it was.
                                    case SDXRFPwrOFF:
                                        this.SDX_RF_OUT_CW = false;
                                        tpgeTransponder.SetOnOff("Gen A", false);
                                        tpgeTransponder.SetOnOff("Gen B", false);
                                        tpgeTransponder.SetOnOff("Gen C", false);
                                        tpgeTransponder.SetOnOff("Gen D", false);
                                        tpgeTransponder.SetOnOff("Gen E", false);
                                        tpgeTransponder.SetOnOff("Gen F", false);

                                        tpgeTransponder.SetModulation("Gen A", false);
                                        tpgeTransponder.SetModulation("Gen B", false);
                                        tpgeTransponder.SetModulation("Gen C", false);
                                        tpgeTransponder.SetModulation("Gen D", false);
                                        tpgeTransponder.SetModulation("Gen E", false);
                                        tpgeTransponder.SetModulation("Gen F", false);
                                        break;
                                    // Any word other than ON or OFF enters CW mode. Only A and C
                                    // are switched on and modulated, tuned to GenFrequency without
                                    // the stored offset, and set to GenPowerTop after the antenna
                                    // path is chosen as in the power case. The TTG7000 frequency,
                                    // modulation and power helpers run before
                                    // DoMakePowerPathEffect(1).
                                    default:
                                        this.SDX_RF_OUT_CW = true;
                                        tpgeTransponder.SetOnOff("Gen A", true);
                                        tpgeTransponder.SetOnOff("Gen B", false);
                                        tpgeTransponder.SetOnOff("Gen C", true);
                                        tpgeTransponder.SetOnOff("Gen D", false);
                                        tpgeTransponder.SetOnOff("Gen E", false);
                                        tpgeTransponder.SetOnOff("Gen F", false);

                                        tpgeTransponder.SetModulation("Gen A", true);
                                        tpgeTransponder.SetModulation("Gen B", false);
                                        tpgeTransponder.SetModulation("Gen C", true);
                                        tpgeTransponder.SetModulation("Gen D", false);
                                        tpgeTransponder.SetModulation("Gen E", false);
                                        tpgeTransponder.SetModulation("Gen F", false);

                                        tpgeTransponder.SetFrequency("Gen A", tpgeXPDRSDX.GenFrequency);
                                        tpgeTransponder.SetFrequency("Gen C", tpgeXPDRSDX.GenFrequency);

                                        switch ((byte)mytools.GetAntennaPwrSwitch(TxReleaseNumber, this.Ready25ByEProcessor[1], tpgeXPDRSDX.GenPowerTop))
                                        {
                                            case 0:
                                                SetAntennaPowerSwitch(0);
                                                tpgeTransponder.SetAntPwrSwitch("Normal");
                                                break;
                                            case 1:
                                                SetAntennaPowerSwitch(1);
                                                tpgeTransponder.SetAntPwrSwitch("20 dB Amplifier");
                                                break;
                                            case 2:
                                                SetAntennaPowerSwitch(2);
                                                tpgeTransponder.SetAntPwrSwitch("20 dB Attenuator");
                                                break;
                                        }
                                        tpgeTransponder.SetPower("Gen A", tpgeXPDRSDX.GenPowerTop);
                                        tpgeTransponder.SetPower("Gen C", tpgeXPDRSDX.GenPowerTop);
                                        TTG7000_XPDRMode_GensFrequency();
                                        TTG7000_XPDRMode_GensModulation();
                                        TTG7000_XPDRMode_GensPower();
                                        DoMakePowerPathEffect(1);
                                        break;
                                }
                                // For ON and OFF this is the only TTG7000 refresh. In CW mode it
                                // repeats the frequency and modulation pushes already made, when
                                // ITable has entries.
                                if (tpgeXPDRSDX.ITable.Count > 0)
                                {
                                    TTG7000_XPDRMode_GensFrequency();
                                    TTG7000_XPDRMode_GensModulation();
                                }
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerBottom:
                                // An unparsable bottom level falls back to -50.0.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : -50.0;

                                // In pulsed mode only the panel's bottom level changes. In CW mode
                                // there is no separate bottom path, so the value becomes the top
                                // power and drives generators A and C exactly as in the RF power
                                // case.
                                if (!SDX_RF_OUT_CW)
                                {
                                    tpgeXPDRSDX.SetSDXPowerBottom(valor);
                                    if (tpgeXPDRSDX.ITable.Count > 0)
                                        TTG7000_XPDRMode_GensPower();
                                }
                                else
                                {
                                    tpgeXPDRSDX.SetSDXPowerTop(valor);
                                    switch ((byte)mytools.GetAntennaPwrSwitch(TxReleaseNumber, this.Ready25ByEProcessor[1], tpgeXPDRSDX.GenPowerTop))
                                    {
                                        case 0:
                                            SetAntennaPowerSwitch(0);
                                            tpgeTransponder.SetAntPwrSwitch("Normal");
                                            break;
                                        case 1:
                                            SetAntennaPowerSwitch(1);
                                            tpgeTransponder.SetAntPwrSwitch("20 dB Amplifier");
                                            break;
                                        case 2:
                                            SetAntennaPowerSwitch(2);
                                            tpgeTransponder.SetAntPwrSwitch("20 dB Attenuator");
                                            break;
                                    }
                                    tpgeTransponder.SetPower("Gen A", valor);
                                    tpgeTransponder.SetPower("Gen C", valor);
                                    TTG7000_XPDRMode_GensPower();
                                }
                                // This case always replies SDXOutput and ignores any third field.
                                FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRFPower:
                                // The power report comes entirely from the panel, with no
                                // reply-style field consulted.
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetPowerInfo());
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetPRF:
                                // An unparsable PRF falls back to 100.0. GenPRF is a short, so the
                                // cast drops any fraction (150.7 is stored as 150), while SetPRF
                                // receives the unrounded double for AllTableEntry.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : 100.0;
                                tpgeXPDRSDX.GenPRF = (short)valor;
                                tpgeXPDRSDX.SetPRF(tpgeXPDRSDX.AllTableEntry, valor);
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryPRF:
                                if (string.Compare(Parameters[1], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetPRFInfo());
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, " " + tpgeXPDRSDX.GenPRF.ToString().PadLeft(4, '0') + SDXEnd);

                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetInterrogationMode:
                                // Any value whose upper-case form contains "INT", such as "int" or
                                // "INTERNAL", turns the scope on. Everything else, including an
                                // empty field, turns it off.
                                if (Parameters[1].ToUpper().Contains("INT"))
                                    tpgeXPDRSDX.SetScope(true);
                                else
                                    tpgeXPDRSDX.SetScope(false);

                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetScopeInterrOffset:
                                // The scope interrogation offset falls back to 0 when unparsable
                                // and is passed on with no range check.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : 0;
                                tpgeXPDRSDX.SetScopeInterrOffset(valor);
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryInterrogationMode:
                                // The interrogation mode query replies with the panel's own report
                                // string.
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetScope());
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetTransmissionMode:
                                // Transmission mode names map to cboSync indices on tpgeDMETx,
                                // from SQUITTER at 4 down to UUTINTERR at 0. The comparison is
                                // case-sensitive, and an unrecognised name leaves the selection
                                // unchanged.
                                if (string.Compare(Parameters[1], "SQUITTER") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = 4;
                                else if (string.Compare(Parameters[1], "IDENT") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = 3;
                                else if (string.Compare(Parameters[1], "ECHO") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = 2;
                                else if (string.Compare(Parameters[1], "REPLY") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = 1;
                                else if (string.Compare(Parameters[1], "UUTINTERR") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = 0;
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryTransmissionMode:
                                // The query maps the same indices back to the names set above. An
                                // index outside 0 to 4, such as -1 when nothing is selected, sends
                                // just "DME=".
                                strRet = "DME=";
                                switch (tpgeDMETx.cboSync.SelectedIndex)
                                {
                                    case 0:
                                        strRet += "UUTINTERR";
                                        break;
                                    case 1:
                                        strRet += "REPLY";
                                        break;
                                    case 2:
                                        strRet += "ECHO";
                                        break;
                                    case 3:
                                        strRet += "IDENT";
                                        break;
                                    case 4:
                                        strRet += "SQUITTER";
                                        break;
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetPosSLSScopeInterr:
                            case (int)eSDXCmdResponseModeS.mrmsSetPosSLSScopeUAT:
                                // Position-of-SLS scope settings reply SDXNotSuported and change
                                // nothing.
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFSuppressorSwitch:
                                // Suppression is on when the upper-cased value contains "ON".
                                // "OFF" does not contain that pair, so it turns suppression off.
                                tpgeXPDRSDX.SetSuppression(Parameters[1].ToUpper().Contains("ON"));
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSSoppSignalInterr:
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSSuppSignalUAT:
                            case (int)eSDXCmdResponseModeS.mrmsRFSuppressorOffset:
                                // These suppressor-signal and offset settings are also answered
                                // with SDXNotSuported.
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRFSuppressor:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetSuppressorInfo());
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSSuppSignalUUTRef:
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSScopeUUTRef:
                            case (int)eSDXCmdResponseModeS.mrmsSetPosSLSScopeUUTRef:

                                // The set commands in the rest of this switch reply SDXNotSuported
                                // without touching the panel. Each matching query returns the
                                // panel's current report, so the setups can be read but not
                                // changed remotely.
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRefSetup:
                                // The reference setup query returns the panel's report directly.
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetRefSetupInfo());
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsFreqVariation:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryFreqVariation:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetSetupPRFInfo());
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsModOutAmpVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryModOutAmpVar:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetSetupModInfo());
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsModOutDelayVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryModOutDelayVar:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetSetupGateInfo());

                                break;
                            case (int)eSDXCmdResponseModeS.mrmsModOutDurationVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryModOutDurationVar:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetSetupVideoInfo());
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerBottomVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRFPowerBottomVar:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetSetupBottomInfo());
                                break;
                        }
                        // In pulsed mode the start/stop box is checked after every command,
                        // including queries, unsupported commands and codes with no case. In CW
                        // mode it is left as it is.
                        if (!SDX_RF_OUT_CW)
                            tpgeXPDRSDX.chkStartStop.Checked = true;
                        
                    }
                }
                
                else if (collectionMenus[currentMenu].ToString().CompareTo(myMenus.GetMenuName(eMenu.mnuDME_Main)) == 0 || collectionMenus[currentMenu].ToString().CompareTo(myMenus.GetMenuName(eMenu.mnuDME_InstrumentSettings)) == 0 )
                {
                    // DME branch: without a DME panel the command is dropped, with no reply.
                    if (tpgeDMETx != null)
                    {
                        // The command codes are the same enum values as in the transponder branch,
                        // but several set commands behave differently or are unsupported here.
                        byte CmdSource = Convert.ToByte(Parameters[0]);
                        switch (CmdSource)
                        {
                            case (int)eSDXCmdResponseModeS.mrmsFreq:
                                // The DME frequency falls back to 1041.0. It must pass
                                // IsInRange(952, 1223) before a channel is derived; otherwise only
                                // the error text below is sent.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : 1041.0;

                                if (mytools.IsInRange(952, 1223, valor))
                                {

                                    // The frequency becomes a channel number according to the
                                    // channel mode selected in cboChannel, cast to
                                    // eDMEModeTransponder.
                                    switch ((eDMEModeTransponder)tpgeDMETx.cboChannel.SelectedIndex)
                                    {
                                        case eDMEModeTransponder.tmX:
                                            // X channels: 962–1024 map to 1–63 and 1151–1213 map
                                            // to 64–126. Example: 1000 gives (int)(1000-962)+1 =
                                            // 39, and 1151 gives 64. The int cast truncates, so
                                            // 1000.7 also gives 39. Other in-spec frequencies fall
                                            // back to channel 1.
                                            if (mytools.IsInRange(962, 1024, valor))
                                                tpgeDMETx.numChannel.Value = (int)(valor - 962) + 1;
                                            else if (mytools.IsInRange(1151, 1213, valor))
                                                tpgeDMETx.numChannel.Value = (int)(valor - 1151) + 64;
                                            else
                                                tpgeDMETx.numChannel.Value = 1;
                                            break;
                                        case eDMEModeTransponder.tmY:
                                            // Y channels: 1088–1150 map to 1–63 and 1025–1087 map
                                            // to 64–126. Example: 1100 gives 13 and 1030 gives 69.
                                            // Frequencies outside both bands fall back to 1.
                                            if (mytools.IsInRange(1088, 1150, valor))
                                                tpgeDMETx.numChannel.Value = (int)(valor - 1088) + 1;
                                            else if (mytools.IsInRange(1025, 1087, valor))
                                                tpgeDMETx.numChannel.Value = (int)(valor - 1025) + 64;
                                            else
                                                tpgeDMETx.numChannel.Value = 1;
                                            break;

                                        case eDMEModeTransponder.tmCustom:

                                            tpgeDMETx.numChannel.Value = myContainer.GetDMEVOR((valor - 1088 + 1).ToString("0") + "X");
                                            // Custom modes build a channel name and look it up
                                            // through myContainer.GetDMEVOR. Example: 1000 formats
                                            // (1000-962+1) with "0" to "39", so "39X" is looked
                                            // up, and out-of-band frequencies use "1X".
                                            // ToString("0") rounds, so 1000.6 gives "40", not the
                                            // truncated 39 of the plain X mode.
                                            if (mytools.IsInRange(962, 1024, valor))
                                                tpgeDMETx.numChannel.Value = myContainer.GetDMEVOR((valor - 962 + 1).ToString("0") + "X");
                                            else if (mytools.IsInRange(1151, 1213, valor))
                                                tpgeDMETx.numChannel.Value = myContainer.GetDMEVOR((valor - 1151 + 64).ToString("0") + "X");
                                            else
                                                tpgeDMETx.numChannel.Value = myContainer.GetDMEVOR("1X");
                                            break;

                                        case eDMEModeTransponder.tmCustomY:
                                            // Same lookup for Y names: 1100 gives "13Y", 1030
                                            // gives "69Y", and anything outside both bands gives
                                            // "1Y".
                                            if (mytools.IsInRange(1088, 1150, valor))
                                                tpgeDMETx.numChannel.Value = myContainer.GetDMEVOR((valor - 1088 + 1).ToString("0") + "Y");
                                            else if (mytools.IsInRange(1025, 1087, valor))
                                                tpgeDMETx.numChannel.Value = myContainer.GetDMEVOR((valor - 1025 + 64).ToString("0") + "Y");
                                            else
                                                tpgeDMETx.numChannel.Value = myContainer.GetDMEVOR("1Y");
                                            break;

                                        // In the two cross modes the frequency is passed straight
                                        // through as the channel value, with no band mapping.
                                        case eDMEModeTransponder.tmCustomXY:
                                        case eDMEModeTransponder.tmCustomYX:
                                            tpgeDMETx.numChannel.Value = valor;
                                            break;
                                    }

                                    // In CW output, generators A and C and signal slots 0 and 2
                                    // are retuned to numFreq as it stands after the channel
                                    // change. In pulsed mode only the panel controls change here.
                                    if (this.SDX_RF_OUT_CW)
                                    {
                                        tpgeDME.SetFrequency("Gen A", tpgeDMETx.numFreq.Value);
                                        tpgeDME.SetFrequency("Gen C", tpgeDMETx.numFreq.Value);
                                        SetSinalFrequency(0, tpgeDMETx.numFreq.Value);
                                        SetSinalFrequency(2, tpgeDMETx.numFreq.Value);
                                    }
                                    if (string.Compare(Parameters[2], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                        
                                }
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, "Frequency out of DME specification");

                                break;
                            case (int)eSDXCmdResponseModeS.mrmsFreqOffset:
                                // The DME path has no frequency offset, power offset or bottom
                                // power; those commands reply SDXNotSuportedForDME.
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuportedForDME);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryFreq:
                                // The short form is chosen here by ATCCommand, not SDXCommand. The
                                // long form gives the frequency as a whole number with a fixed
                                // zero offset, for example "FREQUENCY=1041;OFFSET=0".
                                if (string.Compare(Parameters[1], ATCCommand) == 0)
                                    strRet = " " + tpgeDMETx.numFreq.Value.ToString("0.00") + SDXEnd;
                                else
                                    strRet = "FREQUENCY=" + tpgeDMETx.numFreq.Value.ToString("0") + ";OFFSET=0";
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPower:

                                // An unparsable level falls back to -50.0.
                                valor = Double.TryParse(Parameters[1], out valor) ? valor : -50.0;

                                // numPower is set in either mode. In CW mode the DME panel's own
                                // GetAntennaPowerSwitch chooses the path, and generator A plus
                                // signal slot 0 receive the level.
                                if (!SDX_RF_OUT_CW)
                                {
                                    tpgeDMETx.numPower.Value = valor;
                                }
                                else 
                                {
                                    tpgeDMETx.numPower.Value = valor;
                                    switch (tpgeDMETx.GetAntennaPowerSwitch())
                                    {
                                        case 0:
                                            SetAntennaPowerSwitch(0);
                                            tpgeDME.SetAntPwrSwitch("Normal");
                                            break;
                                        case 1:
                                            SetAntennaPowerSwitch(1);
                                            tpgeDME.SetAntPwrSwitch("20 dB Amplifier");
                                            break;
                                        case 2:
                                            SetAntennaPowerSwitch(2);
                                            tpgeDME.SetAntPwrSwitch("20 dB Attenuator");
                                            break;
                                    }
                                    tpgeDME.SetPower("Gen A", valor);
                                    SetSignalPower(0, valor);
                                }
                                
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);

                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerOffset:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuportedForDME);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerControl:

                                // DME power control compares the upper-cased word without storing
                                // it. ON and OFF switch signal slots 0 and 2 on or off at the
                                // panel frequency and both leave CW mode.
                                switch(Parameters[1].ToUpper())
                                {
                                    case SDXRFPwrON:
                                        this.SDX_RF_OUT_CW =false;
                                        tpgeDME.SetRFNormal();
                                        SetSignalOnOff(0, tpgeDMETx.numFreq.Value, 1);
                                        SetSignalOnOff(2, tpgeDMETx.numFreq.Value, 1);
                                        break;
                                    case SDXRFPwrOFF:
                                        this.SDX_RF_OUT_CW = false;
                                        tpgeDME.SetRFOff();
                                        SetSignalOnOff(0, tpgeDMETx.numFreq.Value, 0);
                                        SetSignalOnOff(2, tpgeDMETx.numFreq.Value, 0);
                                        break;
                                    // Any other word enters CW mode: transmission mode CW, power
                                    // path 1, then the antenna path from the panel. After that,
                                    // generator A and signal slot 0 get power, frequency and
                                    // modulation from the panel's current values.
                                    default:
                                        this.SDX_RF_OUT_CW = true;
                                        tpgeDME.SetRFCW();
                                        SetTransmissionMode((byte)eMPSTransmissionMode.CW);
                                        DoMakePowerPathEffect(1);
                                        switch (tpgeDMETx.GetAntennaPowerSwitch())
                                        {
                                            case 0:
                                                SetAntennaPowerSwitch(0);
                                                tpgeDME.SetAntPwrSwitch("Normal");
                                                break;
                                            case 1:
                                                SetAntennaPowerSwitch(1);
                                                tpgeDME.SetAntPwrSwitch("20 dB Amplifier");
                                                break;
                                            case 2:
                                                SetAntennaPowerSwitch(2);
                                                tpgeDME.SetAntPwrSwitch("20 dB Attenuator");
                                                break;
                                        }
                                        tpgeDME.SetPower("Gen A", tpgeDMETx.numPower.Value);
                                        tpgeDME.SetFrequency("Gen A", tpgeDMETx.numFreq.Value);
                                        tpgeDME.SetModulation("Gen A", true);

                                        SetSinalFrequency(0, tpgeDMETx.numFreq.Value);
                                        SetSignalModulation(0, true, false);
                                        SetSignalPower(0, tpgeDMETx.numPower.Value);

                                        break;
                                }
                                // All three power-control outcomes reply SDXOutput only when the
                                // third field equals SDXCommand.
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerBottom:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuportedForDME);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRFPower:
                                // The power report always says CONTROL=ON and fills bottom and
                                // offset with "--". A top power of -50 gives
                                // "CONTROL=ON;TOP=-50.0;BOTTOM=--;OFFSET=--;".
                                strRet = "CONTROL=ON;TOP=" + tpgeDMETx.numPower.Value.ToString("F1") + ";BOTTOM=--;OFFSET=--;";
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetPRF:

                                // Unlike the transponder PRF case there is no fallback value. An
                                // unparsable field leaves numSquitter unchanged, and the
                                // acknowledgment still follows.
                                if (double.TryParse(Parameters[1], out valor))
                                    tpgeDMETx.numSquitter.Value = valor;

                                if (string.Compare(Parameters[2], SDXCommand) == 0) 
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);

                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryPRF:
                                // The long form is "PRF=" with a whole number; the short form is
                                // zero-padded to four digits, so 27 gives " 0027" followed by
                                // SDXEnd.
                                if (string.Compare(Parameters[1], SDXCommand) == 0)
                                    strRet = "PRF=" + tpgeDMETx.numSquitter.Value.ToString("0");
                                else
                                    strRet = " " + tpgeDMETx.numSquitter.Value.ToString("0").PadLeft(4, '0') + SDXEnd;
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetInterrogationMode:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetScopeInterrOffset:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryInterrogationMode:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsSetTransmissionMode:
                                // Here names map to eSyncTransponder values, and any unrecognised
                                // name, "IDENT" included, selects stEchoREPLY. The query below
                                // turns stEchoREPLY back into "DME=IDENT", so each accepted name
                                // comes back as the same name.
                                if (string.Compare(Parameters[1], "SQUITTER") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = (int)eSyncTransponder.stSQUITTER;
                                else if (string.Compare(Parameters[1], "UUTINTERR") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = (int)eSyncTransponder.stInterrogationREPLY;
                                else if (string.Compare(Parameters[1], "REPLY") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = (int)eSyncTransponder.stIdentREPLY;
                                else if (string.Compare(Parameters[1], "ECHO") == 0)
                                    tpgeDMETx.cboSync.SelectedIndex = (int)eSyncTransponder.stEchoIdentREPLY;
                                else 
                                    tpgeDMETx.cboSync.SelectedIndex = (int)eSyncTransponder.stEchoREPLY;

                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryTransmissionMode:
                                // Only the five listed sync values produce a reply; any other
                                // index sends nothing.
                                switch (tpgeDMETx.cboSync.SelectedIndex)
                                {
                                    case (int)eSyncTransponder.stSQUITTER:
                                        FromUIToKernel.SDX2000_Instrument(source, "DME=SQUITTER");
                                        break;
                                    case (int)eSyncTransponder.stInterrogationREPLY:
                                        FromUIToKernel.SDX2000_Instrument(source, "DME=UUTINTERR");
                                        break;
                                    case (int)eSyncTransponder.stIdentREPLY:
                                        FromUIToKernel.SDX2000_Instrument(source, "DME=REPLY");
                                        break;
                                    case (int)eSyncTransponder.stEchoIdentREPLY:
                                        FromUIToKernel.SDX2000_Instrument(source, "DME=ECHO");
                                        break;
                                    case (int)eSyncTransponder.stEchoREPLY:
                                        FromUIToKernel.SDX2000_Instrument(source, "DME=IDENT");
                                        break;
                                }
                                break;

                            case (int)eSDXCmdResponseModeS.mrmsSetPosSLSScopeInterr:
                            case (int)eSDXCmdResponseModeS.mrmsSetPosSLSScopeUAT:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFSuppressorSwitch:
                                // Suppression on the DME panel is the chkSuppressionOut box, set
                                // when the upper-cased value contains "ON".
                                tpgeDMETx.chkSuppressionOut.Checked = Parameters[1].ToUpper().Contains("ON");
                                if (string.Compare(Parameters[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, SDXOutput);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSSoppSignalInterr:
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSSuppSignalUAT:
                            case (int)eSDXCmdResponseModeS.mrmsRFSuppressorOffset:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRFSuppressor:

                                strRet = "SUPPRESSOR=";
                                // Only the on/off state is real; amplitude, position and width are
                                // always "--", for example
                                // "SUPPRESSOR=ON;AMPLITUDE=--;POSITION=--;WIDTH=--".
                                strRet += tpgeDMETx.chkSuppressionOut.Checked ? "ON;AMPLITUDE=--;POSITION=--;WIDTH=--" : "OFF;AMPLITUDE=--;POSITION=--;WIDTH=--";
                                
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSSuppSignalUUTRef:
                            case (int)eSDXCmdResponseModeS.mrmsPosSLSScopeUUTRef:
                            case (int)eSDXCmdResponseModeS.mrmsSetPosSLSScopeUUTRef:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRefSetup:
                                // The DME reference, PRF variation, modulation, gate and video
                                // queries return fixed INTERNAL answers, not values read from the
                                // panel.
                                strRet = "REFERENCE=INTERNAL";
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsFreqVariation:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryFreqVariation:
                                strRet = "PRF=INTERNAL";
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsModOutAmpVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryModOutAmpVar:
                                strRet = "MODULATION=INTERNAL";
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsModOutDelayVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryModOutDelayVar:
                                strRet = "GATE=INTERNAL";
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsModOutDurationVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryModOutDurationVar:
                                strRet = "VIDEO=INTERNAL";
                                FromUIToKernel.SDX2000_Instrument(source, strRet);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsRFPowerBottomVar:
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                            case (int)eSDXCmdResponseModeS.mrmsQueryRFPowerBottomVar:
                                // Unlike the transponder branch, the bottom-power variation query
                                // is also answered SDXNotSuported.
                                FromUIToKernel.SDX2000_Instrument(source, SDXNotSuported);
                                break;
                        }
                        // As in the transponder branch, the DME start/stop box is checked after
                        // each command unless CW output is active.
                        if (!SDX_RF_OUT_CW)
                            tpgeDMETx.chkStartStop.Checked = true;
                    }
                }
            }
            catch (Exception SDXE)
            {
                // An exception stops the current command and shows its message in the error
                // indicator. No reply goes back to the source, and changes made before the failure
                // stay in place.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - SDX-2000 Mode S Commands - " + SDXE.Message, "Update Failed", true);
                
            }
            finally
            {
                // Only the main transponder menu clears the remote test-mode flag that was set at
                // the start of the transponder branch.
                if (collectionMenus[currentMenu].ToString().CompareTo(myMenus.GetMenuName(eMenu.mnuTPx_Transponder)) == 0)
                    tpgeXPDRSDX.DefineTestModeBySDXCmd = false;

                // Called on every path: after normal completion, after an exception, and when
                // neither menu branch matched.
                doScenarioMember.Set();
            }
        }
    }
}
