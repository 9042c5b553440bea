/*
 * Carries out kernel commands that a command set has already turned into text entries.
 * DoActionAccordingKey decodes each entry as ASCII, splits off an upper-cased key and maps it to
 * an eDictionaryTTG7000 code through the form's TTG7000 dictionary, falling back to the enum's
 * member names. DoActionAccordingCode then either answers the host directly, changes the 488.2
 * registers, or hands the request to one of the form's FromKernelToUI methods along with the
 * source byte from GetAnswerSource. Keys of the CHx_ pattern go on to DoGeneratorAction, and the
 * small Arg helpers and Generator turn argument text into the values those calls take.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using GarneVik;
using ListenerClass;
using MELRITIX;
using SoltaVel;
using TPGEAliens;
using TPGEMessage;

namespace BrireRex
{
    public partial class IRSParser
    {
        #region Actions According Key

        /// <summary>
        /// Acts on the kernel commands a command set identified, one "KEY arguments" entry each: the
        /// key is looked up in the TTG7000 dictionary and either answered here (488.2 registers,
        /// identification, errors, replies the command set already built), done by the kernel, or
        /// forwarded to the front end, whose answer comes back under the source byte built here.
        /// Returns true when at least one entry was taken; NODECODE, an unknown key or a key with no
        /// action here is not, so the callers go on to the next command set or answer the error.
        /// </summary>
        private bool DoActionAccordingKey(object sender, eAliensActions action, eSourceChr source, ArrayList lstcommands, object[] lstvalues)
        {
            // OR-ed over all entries, so one taken entry makes the result true even when the
            // others are not; an empty list gives false.
            bool taken = false;

            // The foreach casts every element to byte[], so an element of any other type throws
            // InvalidCastException.
            foreach (byte[] entry in lstcommands)
            {
                // Trim removes leading and trailing whitespace, including a trailing CR or LF,
                // before the split.
                string command = Encoding.ASCII.GetString(entry).Trim();
                int space = command.IndexOf(' ');
                // The split is at the first space: "CHA_FREQ 1030" gives key "CHA_FREQ" and args
                // "1030", while "RESETXPDR" with no space gives the whole text as key and empty
                // args. Only the key is upper-cased; args keep their case.
                string key = ((space < 0) ? command : command.Substring(0, space)).ToUpper();
                string args = (space < 0) ? "" : command.Substring(space + 1).Trim();

                // HWEXEC answers with the member names of eDictionaryTTG7000, not with dictionary keys.
                int code = myform.myTTG7000Dictionary.TTG7000_GetValue(key);
                // Enum.IsDefined compares names case-sensitively, which works because the key is
                // already upper-case; a member name such as "NOACTION" is still mapped when the
                // dictionary lacks it.
                if ((code == myform.myTTG7000Dictionary.KeyNotFound) && Enum.IsDefined(typeof(eDictionaryTTG7000), key))
                    code = (int)Enum.Parse(typeof(eDictionaryTTG7000), key);

                // A key found in neither place is skipped without an answer and leaves taken as it
                // was.
                if (code != myform.myTTG7000Dictionary.KeyNotFound)
                    taken |= DoActionAccordingCode(sender, source, (eDictionaryTTG7000)code, key, args);
            }
            return taken;
        }

        private bool DoActionAccordingCode(object sender, eSourceChr source, eDictionaryTTG7000 code, string key, string args)
        {
            // Computed for every code, whether used or not. With source EXTERNALAPI, the sender is
            // cast to UserConnection here, so a sender of another type throws before any case
            // runs.
            byte uisource = GetAnswerSource(source, sender);
            // The GPIB message reference as it stands on entry, handed to the receiver and memory
            // commands that reply later.
            byte reference = myform.myGPIBComm.MessageReference;

            switch (code)
            {
                case eDictionaryTTG7000.NODECODE:
                case eDictionaryTTG7000.TTG7000_ANSWER_EMPTY:
                    // Not taken: this entry adds nothing to the caller's result.
                    return false;

                // Taken with nothing left to do: the parser or HWEXEC already acted.
                case eDictionaryTTG7000.NOACTION:
                case eDictionaryTTG7000.TTG7000_ANSWER_ACK:
                case eDictionaryTTG7000.MSEGMENT:
                case eDictionaryTTG7000.MEMWRITE:
                case eDictionaryTTG7000.BTC:
                    break;

                // The error text after the key, e.g. "<*ESE 300> Out of Range".
                case eDictionaryTTG7000.ACKCMDERROR:
                case eDictionaryTTG7000.ATC1400BADPARAMETER:
                case eDictionaryTTG7000.ATC1400OUTOFRANGE:
                    // On GPIB the error text goes into the status register instead of being sent
                    // back; USB and the external API get it as the answer text, and other sources
                    // get nothing.
                    if (source == eSourceChr.GPIB)
                        myform.SetStatusRegisterCmdError(args);
                    else
                        AnswerToSource(sender, source, args);
                    break;

                // Replies the command set already built.
                case eDictionaryTTG7000.ATC1400REPLY:
                case eDictionaryTTG7000.S1403QUERYREPLY:
                    // args already holds the reply text and is passed on unchanged.
                    AnswerToSource(sender, source, args);
                    break;

                #region IEEE 488.2 common commands

                case eDictionaryTTG7000.IDENTIFICATION:
                    AnswerToSource(sender, source, myform.InstrumentIDN);
                    break;
                case eDictionaryTTG7000.ESE:
                    // Convert.ToByte throws on text that is not a whole number from 0 to 255;
                    // "300", for example, gives an OverflowException. The exception then leaves
                    // both this method and DoActionAccordingKey, with the register unchanged.
                    myform.myGPIBESR.EventStatusEnableRegister = Convert.ToByte(args);
                    break;
                case eDictionaryTTG7000.ESEQUERY:
                    AnswerToSource(sender, source, myform.myGPIBESR.EventStatusEnableRegister.ToString());
                    break;
                case eDictionaryTTG7000.SRE:
                    myform.myGPIBESR.ServiceRequestEnableRegister = Convert.ToByte(args);
                    break;
                case eDictionaryTTG7000.SREQUERY:
                    AnswerToSource(sender, source, myform.myGPIBESR.ServiceRequestEnableRegister.ToString());
                    break;
                case eDictionaryTTG7000.ESRQUERY:
                    // Reading the event status register clears it.
                    string esr = myform.myGPIBESR.EventStatusRegister.ToString();
                    myform.myGPIBESR.EventStatusRegister = 0;
                    AnswerToSource(sender, source, esr);
                    break;
                // Clears the queue flag and the event status register; both enable registers keep
                // their values.
                case eDictionaryTTG7000.CLSESREXECERROR:
                    myform.myGPIBESR.QueueNotEmpty = false;
                    myform.myGPIBESR.EventStatusRegister = 0;
                    break;
                case eDictionaryTTG7000.TTGSTATUSBYTE:
                    AnswerToSource(sender, source, status_byte.ToString());
                    break;
                case eDictionaryTTG7000.GPIBPAD:
                    // Parsed once, then stored in the form field, the GPIB driver, the saved
                    // configuration under GPIB/PrimaryAddress and the kernel, in that order; a bad
                    // argument throws before any of them changes.
                    byte pad = Convert.ToByte(args);
                    myform.TTG7000GPIBpad = pad;
                    myform.myGPIBComm.Updateibpad(pad);
                    ApplicationConfig.SetConfigValue("GPIB", "PrimaryAddress", pad.ToString());
                    myform.FromUIToKernel_Instruments_SetGPIBPAD(pad);
                    break;

                #endregion

                #region System

                case eDictionaryTTG7000.OPTQUERY: myform.FromKernelToUI_OPT_Query(uisource); break;
                case eDictionaryTTG7000.SYSTEMERRORQUERY: myform.FromKernelToUI_System_Error_Query(uisource); break;
                case eDictionaryTTG7000.TTGPNUMBER: myform.FromKernelToUI_System_PN(uisource); break;
                case eDictionaryTTG7000.TTGSNUMBER: myform.FromKernelToUI_System_SN(uisource); break;
                case eDictionaryTTG7000.TTGHW: myform.FromKernelToUI_System_HW(uisource); break;
                case eDictionaryTTG7000.TTGSW: myform.FromKernelToUI_System_SW(uisource); break;
                case eDictionaryTTG7000.TTGFEATURES: myform.FromKernelToUI_System_Features(uisource); break;
                case eDictionaryTTG7000.TTGMADEIN: myform.FromKernelToUI_System_MadeIn(uisource); break;
                case eDictionaryTTG7000.TTGLASTCAL: myform.FromKernelToUI_System_CalibDate(uisource); break;
                case eDictionaryTTG7000.TTGVERSION: myform.FromKernelToUI_System_Versions(uisource); break;
                case eDictionaryTTG7000.TTGREFRESHVERSION: myform.FromKernelToUI_SystemSettings_RefreshVersions(); break;
                case eDictionaryTTG7000.SETPN: myform.FromKernelToUI_System_SetPN(uisource, args); break;
                case eDictionaryTTG7000.SETSN: myform.FromKernelToUI_System_SetSN(uisource, args); break;
                case eDictionaryTTG7000.SETPKEY: myform.FromKernelToUI_System_SetPKey(uisource, args); break;
                case eDictionaryTTG7000.SETPASSWORD: myform.FromKernelToUI_System_SetPassword(uisource, args); break;
                case eDictionaryTTG7000.SETSENDPOINT: myform.FromKernelToUI_System_SetServiceEndPoint(uisource, args); break;
                case eDictionaryTTG7000.RGSEMUQUERY: myform.FromKernelToUI_System_RequestRGSEmulatorVersion(uisource); break;
                case eDictionaryTTG7000.RGSEMU: myform.FromKernelToUI_System_SetRGSEmulatorVersion(args); break;
                case eDictionaryTTG7000.TTGMSADDRFORMATQUERY: myform.FromKernelToUI_System_RequestMSAddressFormat(uisource); break;
                case eDictionaryTTG7000.TTGMSADDRFORMAT: myform.FromKernelToUI_System_SetMSAddressFormat(args); break;
                // Only the exact text "RMT" gives 1, since args are not upper-cased: "rmt" or an
                // empty argument give 0.
                case eDictionaryTTG7000.TTGACCESS: myform.FromKernelToUI_Instruments_Access((byte)((args == "RMT") ? 1 : 0)); break;
                case eDictionaryTTG7000.BEGINTTGRESET: myform.FromKernelToUI_Instruments_BeginTTGReset(); break;
                case eDictionaryTTG7000.ENDTTGRESET: myform.FromKernelToUI_Instruments_EndTTGReset(); break;
                case eDictionaryTTG7000.REBOOT: myform.FromKernelToUI_Instruments_ReBoot(); break;
                case eDictionaryTTG7000.SHUTDOWN: myform.FromKernelToUI_Instruments_Shutdown(); break;
                case eDictionaryTTG7000.SUNPASS: myform.FromKernelToUI_Instruments_SunPass(); break;
                // The argument must be a whole number, or Convert.ToInt32 throws.
                case eDictionaryTTG7000.SLEEP: myform.FromKernelToUI_Instruments_ThreadSleep(Convert.ToInt32(args)); break;
                case eDictionaryTTG7000.OEM: myform.FromKernelToUI_SystemSettings_OEMSelect(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.OEM_RESTORE: myform.FromKernelToUI_SystemSettings_OEMRestore(uisource); break;
                case eDictionaryTTG7000.RGSOEM: myform.FromKernelToUI_SystemSettings_RGSOEMSelect(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.SETRCVRPATH: myform.FromKernelToUI_SystemSettings_ReceiverPath(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.SETTXMODE: myform.FromKernelToUI_SystemSettings_TxMode(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.SCOPE_CH1: myform.FromKernelToUI_SystemSettings_ScopeSetting(uisource, 1, ArgValue(args)); break;
                case eDictionaryTTG7000.SCOPE_CH2: myform.FromKernelToUI_SystemSettings_ScopeSetting(uisource, 2, ArgValue(args)); break;
                case eDictionaryTTG7000.M429: myform.FromKernelToUI_SystemSettings_Set429Configuration(uisource, args); break;
                case eDictionaryTTG7000.PATHLOSS: myform.FromKernelToUI_Settings_PathLoss(args); break;

                #endregion

                #region Receiver

                case eDictionaryTTG7000.RCVRMASK: myform.FromKernelToUI_ReceiverSettings_Mask(uisource, Convert.ToInt16(args)); break;
                case eDictionaryTTG7000.UTCTIME: myform.FromKernelToUI_ReceiverSettings_UTCTime(uisource, args); break;
                // These calls get the sender, the source and the message reference captured on
                // entry instead of the source byte.
                case eDictionaryTTG7000.RCVRMTCOUNT: myform.RcvrMsgTypeCount(sender, source, reference); break;
                case eDictionaryTTG7000.CAPTURE: myform.FromKernelToUI_Scenario_CaptureOnOff(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.SDLB: myform.BeginCreateDLBuffer(sender, source, reference); break;
                case eDictionaryTTG7000.TSDLB: myform.BeginCreateTTGDLBuffer(sender, source, reference); break;
                case eDictionaryTTG7000.MRD_QUERY: myform.BeginReadMemory(sender, source, reference); break;

                #endregion

                #region Transmitter

                case eDictionaryTTG7000.CHALL_FREQ: myform.FromKernelToUI_TransmitterSettings_TxFrequencyAllGens(uisource, ArgFrequency(args)); break;
                case eDictionaryTTG7000.CAF_RGS:
                case eDictionaryTTG7000.CBF_RGS:
                case eDictionaryTTG7000.CCF_RGS:
                    // key[1] is the generator letter: "CBF_RGS" gives 'B' and so GENB.
                    myform.FromKernelToUI_TransmitterSettings_RGSTxFrequency(uisource, Generator(key[1]), ArgFrequency(args));
                    break;
                case eDictionaryTTG7000.RISEFALLA:
                case eDictionaryTTG7000.RISEFALLB:
                case eDictionaryTTG7000.RISEFALLC:
                case eDictionaryTTG7000.RISEFALLD:
                case eDictionaryTTG7000.RISEFALLE:
                case eDictionaryTTG7000.RISEFALLF:
                    // key[8] is the letter after "RISEFALL": "RISEFALLD" gives 'D' and so GEND.
                    myform.FromKernelToUI_TransmitterSettings_TxRiseFall(uisource, Generator(key[8]), ArgValue(args));
                    break;
                case eDictionaryTTG7000.NOISESET: myform.FromKernelToUI_TransmitterSettings_PhaseNoise(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.NOISEGET: myform.FromKernelToUI_TransmitterSettings_GetPhaseNoise(uisource); break;
                case eDictionaryTTG7000.PULSE_WIDTH: myform.FromKernelToUI_TransmitterSettings_PulseWidth(uisource, Convert.ToInt16(args)); break;
                case eDictionaryTTG7000.ANTENNAPSWITCH: myform.FromKernelToUI_TransmitterSettings_AntennaPowerSwitch(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.SETTINGSTEST: myform.FromKernelToUI_TransmitterSettings_TPU67FactoryCalibration(uisource, ArgValue(args)); break;
                case eDictionaryTTG7000.FACTORY:
                    // FACTORY 0 is TCAS, 1 XPDR; the other products take the scenario type set-up.
                    switch (ArgValue(args))
                    {
                        case 0: myform.FromKernelToUI_TransmitterSettings_TCASFactorySetup(uisource); break;
                        case 1: myform.FromKernelToUI_TransmitterSettings_XPDRFactorySetup(uisource); break;
                        default: myform.FromKernelToUI_TransmitterSettings_SceTypeFactorySetup(uisource); break;
                    }
                    break;
                case eDictionaryTTG7000.INITGENS:
                    // Only 0 or OFF selects the TCAS generators; every other value, including the
                    // 255 from a query word, initialises the XPDR ones.
                    if (ArgValue(args) == 0)
                        myform.FromKernelToUI_TransmitterSettings_TCASInitGens();
                    else
                        myform.FromKernelToUI_TransmitterSettings_XPDRInitGens();
                    break;

                #endregion

                #region Own aircraft

                case eDictionaryTTG7000.OWNLATSET: myform.FromKernelToUI_OwnAircraft_SetLatitude(uisource, ArgDouble(args)); break;
                case eDictionaryTTG7000.OWNLONGSET: myform.FromKernelToUI_OwnAircraft_SetLongitude(uisource, ArgDouble(args)); break;
                case eDictionaryTTG7000.OWNALTITUDESET: myform.FromKernelToUI_OwnAircraft_SetAltitude(uisource, ArgDouble(args)); break;
                case eDictionaryTTG7000.OWNVRSET: myform.FromKernelToUI_OwnAircraft_SetHeading(uisource, ArgDouble(args)); break;
                case eDictionaryTTG7000.OWNAASET: myform.FromKernelToUI_OwnAircraft_SetMSAddress(uisource, Convert.ToInt32(args)); break;
                case eDictionaryTTG7000.OWNREPORTQUERY: myform.FromKernelToUI_OwnAircraft_GetOwnReport(uisource); break;
                case eDictionaryTTG7000.OWNREPORT:
                    // The command set keeps the report's values, the command carries none.
                    myform.FromKernelToDSP_Scenario_OwnReport(source, MELRITIXCommand.own_aircraft.latitude, MELRITIXCommand.own_aircraft.longitude,
                        MELRITIXCommand.own_aircraft.altitude, MELRITIXCommand.own_aircraft.heading);
                    break;

                #endregion

                #region Scenario and simulation

                case eDictionaryTTG7000.GOACTIVE:
                    // The form is told to go active first, and only then starts waiting for the
                    // ACT on behalf of this sender and source.
                    myform.FromKernelToUI_Scenario_ACT(uisource);
                    myform.BeginWaitingACT(sender, source);
                    break;
                case eDictionaryTTG7000.BEGINCSD: myform.FromKernelToUI_Instruments_RGS2000_CSD(true); break;
                case eDictionaryTTG7000.RST_SCENARIO: myform.FromKernelToUI_Scenario_Initialization(); break;
                case eDictionaryTTG7000.STOPRUNNING: myform.FromKernelToUI_Scenario_StopScenario(); break;
                case eDictionaryTTG7000.SLANTRANGE: myform.FromKernelToUI_Scenario_SlantRange(ArgValue(args)); break;
                case eDictionaryTTG7000.MS_SQUITTER: myform.FromKernelToUI_Scenario_CannedModeSSquitter(ArgValue(args)); break;
                case eDictionaryTTG7000.RST_DO260: myform.FromKernelToUI_DO260_ResetTest(); break;
                case eDictionaryTTG7000.SIMULA:
                    // Only 1 or ON starts the scenario; 0, OFF and every other value, 255
                    // included, stop it. XPDR and V317 follow the same rule.
                    if (ArgValue(args) == 1) myform.FromKernelToUI_Simula_StartScenario(uisource);
                    else myform.FromKernelToUI_Simula_StopScenario();
                    break;
                case eDictionaryTTG7000.SIMULASTATUS: myform.FromKernelToUI_Simula_Status(uisource); break;
                case eDictionaryTTG7000.V317:
                    if (ArgValue(args) == 1) myform.FromKernelToUI_RTCA317_StartScenario(uisource);
                    else myform.FromKernelToUI_RTCA317_StopScenario();
                    break;
                case eDictionaryTTG7000.VCOMCONNECTED: myform.ABTG_VCOMConnectOnOffExtApi(args); break;

                #endregion

                #region Instruments' screens

                case eDictionaryTTG7000.DMEPARAMETERS: myform.FromKernelToUI_DME_Parameters(uisource, args); break;
                case eDictionaryTTG7000.XPDRPARAMETERS: myform.FromKernelToUI_XPDR_Parameters(args); break;
                case eDictionaryTTG7000.XPDRDBLPARAMETERS: myform.FromKernelToUI_XPDRDBL_Parameters(args); break;
                case eDictionaryTTG7000.XPDRQUERIES: myform.FromKernelToUI_XPDR_Queries(uisource, args); break;
                case eDictionaryTTG7000.XPDR:
                    if (ArgValue(args) == 1) myform.FromKernelToUI_XPDR_StartTx(uisource);
                    else myform.FromKernelToUI_XPDR_StopTx();
                    break;
                case eDictionaryTTG7000.RESETXPDR: myform.FromKernelToUI_XPDR_Reset(); break;
                case eDictionaryTTG7000.XPDRSYNCTO: myform.FromKernelToUI_XPDR_SetSyncTo(ArgValue(args)); break;
                case eDictionaryTTG7000.XPDRRESTORESYNCTO: myform.FromKernelToUI_XPDR_RestoreSyncTo(); break;
                case eDictionaryTTG7000.S1403CMDS: myform.FromKernelToUI_S1403(uisource, args); break;
                case eDictionaryTTG7000.S1403QUERY: myform.FromKernelToUI_S1403_Queries(uisource, args); break;
                case eDictionaryTTG7000.SDXINST: myform.FromKernelToUI_SDX2000_Instrument(uisource, args); break;
                case eDictionaryTTG7000.SDXATCRBS: myform.FromKernelToUI_SDX2000_ATCRBS(uisource, args); break;
                case eDictionaryTTG7000.SDXMODES: myform.FromKernelToUI_SDX2000_ModeS(uisource, args); break;
                case eDictionaryTTG7000.SDXPULSE: myform.FromKernelToUI_SDX2000_Pulse(uisource, args); break;
                case eDictionaryTTG7000.SDXGEN: myform.FromKernelToUI_SDX2000_Gen(uisource, args); break;
                case eDictionaryTTG7000.SDXMEAS: myform.FromKernelToUI_SDX2000_Meas(uisource, args); break;
                case eDictionaryTTG7000.SDXDATALINK: myform.FromKernelToUI_SDX2000_Datalink(uisource, args); break;
                case eDictionaryTTG7000.TXBLOCK: myform.FromKernelToUI_TXBlock_UpdateFields(uisource, args); break;
                case eDictionaryTTG7000.MLATTXBLOCK: myform.FromKernelToUI_MLat_UpdateFields(args); break;
                case eDictionaryTTG7000.MLATTXBLOCKNMESS: myform.FromKernelToUI_MLat_NMessages(args); break;
                case eDictionaryTTG7000.LOADMLATTXBLOCK: myform.FromKernelToUI_MLat_Load(uisource, args); break;
                case eDictionaryTTG7000.SAVEMLATTXBLOCK: myform.FromKernelToUI_MLat_Save(args); break;
                case eDictionaryTTG7000.SFRUIT: myform.FromKernelToUI_SFruitTable_UpdateFields(args); break;
                case eDictionaryTTG7000.SFRUITONOFF: myform.FromKernelToUI_SFruitTable_StartTest(uisource); break;
                case eDictionaryTTG7000.LOADSFRUIT: myform.FromKernelToUI_SFruitTable_Load(uisource, args); break;
                case eDictionaryTTG7000.SAVESFRUIT: myform.FromKernelToUI_SFruitTable_Save(args); break;

                #endregion

                #region Measurements

                case eDictionaryTTG7000.MEASPARAMETERS: myform.FromKernelToUI_Measurements_MeasParameters(uisource, args); break;
                case eDictionaryTTG7000.SYSMODE: myform.FromKernelToUI_Measurements_SystemMode(ArgValue(args)); break;
                case eDictionaryTTG7000.MEA_DATAFORMAT: myform.FromKernelToUI_Measurements_DataFormat(ArgValue(args)); break;
                case eDictionaryTTG7000.PHASE_QUERY: myform.FromKernelToUI_Measurements_GetRelativePhase(uisource); break;
                case eDictionaryTTG7000.FREQ_ERROR_QUERY: myform.FromKernelToUI_Measurements_GetFrequencyError(uisource); break;
                case eDictionaryTTG7000.FREQ_COMP_QUERY: myform.FromKernelToUI_Measurements_GetFrequencyComposite(uisource); break;
                case eDictionaryTTG7000.PULSE_POWER_QUERY: myform.FromKernelToUI_Measurements_GetPulseAmplitude(uisource); break;
                case eDictionaryTTG7000.PULSE_SPACING_QUERY: myform.FromKernelToUI_Measurements_GetPulseSpacing(uisource); break;
                case eDictionaryTTG7000.PULSE_WIDTH_QUERY: myform.FromKernelToUI_Measurements_GetPulseWidth(uisource); break;
                case eDictionaryTTG7000.PULSE_RISE_QUERY: myform.FromKernelToUI_Measurements_GetPulseRise(uisource); break;
                case eDictionaryTTG7000.PULSE_FALL_QUERY: myform.FromKernelToUI_Measurements_GetPulseFall(uisource); break;
                case eDictionaryTTG7000.SPR_POSITION_QUERY: myform.FromKernelToUI_Measurements_GetPhaseReversalPos(uisource); break;
                case eDictionaryTTG7000.SPR_WIDTH_QUERY: myform.FromKernelToUI_Measurements_GetPhaseReversalWidth(uisource); break;

                #endregion

                default:
                    // The signal generators' commands, CHA_FREQ to CHF_SIGNAL.
                    if ((key.Length > 4) && key.StartsWith("CH") && (key[3] == '_') && ("ABCDEF".IndexOf(key[2]) >= 0))
                        return DoGeneratorAction(uisource, Generator(key[2]), key.Substring(4), args);
                    // Any other code without a case here is not taken, so the caller goes on or
                    // answers the error.
                    return false;
            }
            // Every case that breaks out of the switch counts as taken, whatever the called method
            // then does.
            return true;
        }

        private bool DoGeneratorAction(byte uisource, byte txnum, string operation, string args)
        {
            // operation is the key's text after "CHx_", upper-case because the key is.
            switch (operation)
            {
                case "FREQ": myform.FromKernelToUI_TransmitterSettings_TxFrequency(uisource, txnum, ArgFrequency(args)); break;
                case "PWR": myform.FromKernelToUI_TransmitterSettings_TxPower(uisource, txnum, ArgDouble(args)); break;
                case "PATH": myform.FromKernelToUI_TransmitterSettings_TxPath(uisource, txnum, ArgValue(args)); break;
                // The phase must be a whole number from 0 to 65535; Convert.ToUInt16 throws on
                // anything else, a decimal point included.
                case "PHASE": myform.FromKernelToUI_TransmitterSettings_TxPhase(uisource, txnum, Convert.ToUInt16(args)); break;
                case "SIGNAL": myform.FromKernelToUI_TransmitterSettings_SignalOnOff(uisource, txnum, ArgValue(args)); break;
                // The argument is upper-cased and the words are replaced by digits before
                // ArgValue: "Pulse" becomes "0" and "cw" becomes "1", a number passes unchanged,
                // and any other word becomes 255.
                case "MODE": myform.FromKernelToUI_TransmitterSettings_TxCWPulse(uisource, txnum, ArgValue(args.ToUpper().Replace("PULSE", "0").Replace("CW", "1"))); break;
                // An operation not listed, such as "CHA_GAIN", leaves the entry not taken.
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Answers a remote host on the interface the command came in on: USB and the external API
        /// as text, GPIB through its output buffer and status register. Other sources get none.
        /// </summary>
        private void AnswerToSource(object sender, eSourceChr source, string answer)
        {
            // The sender must be the SerialPort for USB and the UserConnection for the external
            // API, or the casts throw.
            switch (source)
            {
                case eSourceChr.USB:
                    myform.FromKernelToUSB_ACK_Message((SerialPort)sender, answer);
                    break;
                case eSourceChr.EXTERNALAPI:
                    myform.FromKernelToExtAPI_ACK_Message((UserConnection)sender, answer);
                    break;
                case eSourceChr.GPIB:
                    // On GPIB the answer is handed to SetStatusRegisterByAnswer instead of being
                    // sent.
                    myform.SetStatusRegisterByAnswer(answer);
                    break;
            }
        }

        /// <summary>
        /// The source byte a command forwarded to the front end carries, so that its answer comes
        /// back to the remote host: the external API with the host's connection (its answer as text),
        /// USB, or GPIB with the reference of the message waiting for it.
        /// </summary>
        private byte GetAnswerSource(eSourceChr source, object sender)
        {
            // CreateSourceChr's third argument is 0 for the external API, 1 for USB and, for GPIB,
            // the message reference current at the call; only the external API passes its
            // connection along.
            switch (source)
            {
                case eSourceChr.EXTERNALAPI:
                    return CreateSourceChr((byte)eSourceChr.EXTERNALAPI, (UserConnection)sender, 0);
                case eSourceChr.USB:
                    return CreateSourceChr((byte)eSourceChr.USB, null, 1);
                case eSourceChr.GPIB:
                    return CreateSourceChr((byte)eSourceChr.GPIB, null, myform.myGPIBComm.MessageReference);
                default:
                    // Any other source goes to GetSourceInterface with the sender as given.
                    return GetSourceInterface(source, sender);
            }
        }

        /// <summary>
        /// A byte argument: ON and OFF are 1 and 0, a number is itself, and anything else (QUERY,
        /// CLEAR) is 255, the value the command sets send for a query.
        /// </summary>
        private static byte ArgValue(string args)
        {
            byte value;
            // Upper-cased so that "on", "On" and "ON" all give 1; numbers are parsed from the text
            // as it came.
            switch (args.ToUpper())
            {
                case "ON": return 1;
                case "OFF": return 0;
                // byte.TryParse accepts only 0 to 255: "12" gives 12, while "300", "-1", "1.5" and
                // "QUERY" all give 255. So does "255" itself, which means a real 255 can't be told
                // apart from a query.
                default: return byte.TryParse(args, out value) ? value : (byte)255;
            }
        }

        private static double ArgDouble(string args)
        {
            // With the invariant culture a point is always the decimal separator, so "1030.5"
            // parses the same on any machine; text that is not a number throws FormatException.
            return double.Parse(args, CultureInfo.InvariantCulture);
        }

        private static ushort ArgFrequency(string args)
        {
            // Math.Round without a mode rounds halves to even: "1090.5" gives 1090, "1091.5" gives
            // 1092 and "1030.4" gives 1030.
            return (ushort)Math.Round(ArgDouble(args));
        }

        /// <summary>
        /// The generator number of a channel letter: A is GENA (0) to F, GENF (5).
        /// </summary>
        private static byte Generator(char channel)
        {
            // Enum.Parse throws ArgumentException for a letter with no GEN member; the cast yields
            // the member's underlying value.
            return (byte)(eSignalGenerators)Enum.Parse(typeof(eSignalGenerators), "GEN" + channel);
        }

        #endregion
    }
}
