/*
 * Routes text commands and binary traffic messages that arrive from external channels into the
 * instrument's parsers and DSP calls. AnalyzeExternalAPIRead is the entry point for text. It sends
 * anything starting with TTG:CAL: to AnalyzeCalibrationCommands. Other commands go to the TTG7000
 * parser when they carry a TTG header, and otherwise to each enabled add-in parser until
 * DoActionAccordingKey reports that one handled it. Calibration errors are answered on the channel
 * the command came from: serial port, GPIB status register or user connection.
 * AnalyzeMelriTixTGMessage turns intruder packets into DSP buffers, report queues and recordings,
 * with DoIntrudersReport forwarding parsed intruders to the UI, and SetAnswerToRGS2000 sets the
 * GPIB reply state from a parser result.
 */
namespace BrireRex
{
    using ATC1400A;
    using GPIB_488P2_Status_Reporting;
    using I4882SR;
    using ListenerClass;
    using RGS2000;
    using S1403DL;
    using SDX2000;
    using simulationMode;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Text;
    using TPGEAliens;
    using GarneVik;
    using DorbeVan;
    using TPGEMessage;
    using TPGEUtilities;

    public partial class IRSParser
    {
        /// <summary>
        /// Handles a TTG:CAL: command. It looks up the keyword's MEANING in ttg7000.config and
        /// calls the matching DSP or database setter with the parsed argument. A bad argument is
        /// answered with code 6, a meaning that has no case here with code 2, and a keyword with no
        /// argument with code 5, each sent through the channel named by source. For any other
        /// source value no answer is sent. A meaning that names no eTTG7000Meanings member makes
        /// Enum.Parse throw to the caller.
        /// </summary>
        private void AnalyzeCalibrationCommands(object sender, eSourceChr source, string cmd)
        {
            // Stays 4 when source is none of the three handled channels, so the DSP setters still
            // receive a value.
            byte sourcechr = 4;
            // num is reused: it holds the unsigned argument for frequency and phase, and the path
            // index for TXPATHCAL.
            ushort num = 0;
            short power = 0;
            string[] separators = new string[] { ":" };
            // Splits on ':' and drops empty segments. With "TTG:CAL:SG1:TXFREQ 1030", segments is
            // {"TTG","CAL","SG1","TXFREQ 1030"}; segments[2] ("SG1" here) is the part later parsed
            // as an eSignalGenerators name.
            string[] segments = cmd.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            // The last colon segment carries keyword and arguments separated by single spaces.
            // Repeated spaces give empty tokens, so an extra space before the value leaves
            // words[1] empty.
            string[] words = segments[segments.Length - 1].Split(new char[] { ' ' });
            // A keyword plus at least one argument is required; a bare keyword falls to the else
            // branch and is answered with code 5.
            if (words.Length >= 2)
            {
                // The source byte is built from the channel; only the external API passes its
                // connection to CreateSourceChr.
                switch (source)
                {
                    case eSourceChr.EXTERNALAPI:
                        sourcechr = this.CreateSourceChr(4, (UserConnection) sender, 1);
                        break;

                    case eSourceChr.RGS2000:
                        sourcechr = this.CreateSourceChr(2, null, 1);
                        break;

                    case eSourceChr.GPIB488P2:
                        sourcechr = this.CreateSourceChr(5, null, 1);
                        break;
                }
                // The keyword words[0] is the key in ttg7000.config, and its MEANING value, with
                // trailing spaces trimmed and uppercased, selects the handler. The lookup uses the
                // keyword alone, so the same keyword under different generators in segments[2]
                // maps to the same meaning.
                string meaning = ApplicationConfig.GetConfigValueFromFile("ttg7000.config", words[0], "MEANING").TrimEnd(new char[] { ' ' });
                switch (((eTTG7000Meanings) Enum.Parse(typeof(eTTG7000Meanings), meaning.ToUpper())))
                {
                    case eTTG7000Meanings.TTG_CALIBRATION_DSPCALIBRATION:
                        // DSP calibration receives the keyword and the first argument as raw
                        // strings and does its own parsing; any further arguments are ignored.
                        this.FromExtAPIToDSP_Calibration_DSP(sourcechr, words[0], words[1]);
                        return;

                    case eTTG7000Meanings.TTG_CALIBRATION_SQLCALIBRATION:
                        // SQL calibration needs at least three arguments. With fewer, indexing
                        // words[3] throws instead of answering with an error code.
                        this.FromExtAPIToDB_Calibration_SQL(words[1] + " " + words[2] + " " + words[3]);
                        return;

                    case eTTG7000Meanings.TTG_CALIBRATION_SELFSUPPRESSIONCAL:
                        // The test is a case-insensitive substring match: an argument containing
                        // ON selects 1, otherwise one containing OFF selects 0, and an argument
                        // with neither gets code 6.
                        if ((words[1].ToUpper().Contains("ON") || words[1].ToUpper().Contains("OFF")))
                        {
                            this.FromExtAPIToDSP_SystemSettings_SelfSuppression(sourcechr, (byte) (words[1].ToUpper().Contains("ON") ? 1 : 0));
                        }
                        else
                        {
                            // Error replies return through the original channel, with sender cast
                            // to the type that matches source.
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    // GPIB gets the answer as a status string made of the keyword
                                    // and the code, e.g. TTG:CAL:ACK:TXFREQ 6.
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;

                    case eTTG7000Meanings.TTG_CALIBRATION_TXFREQUENCYCAL:
                    {
                        // The generator name is taken from the third colon segment, not from the
                        // argument list. A name that is not an eSignalGenerators member throws
                        // from Enum.Parse.
                        string generatorName = segments[2];
                        // TryParse rejects negatives, decimals and values above 65535, all
                        // answered with code 6; a value such as 1030 passes through unchanged.
                        if (ushort.TryParse(words[1], out num))
                        {
                            // The eSignalGenerators value parsed from segments[2] is cast to
                            // ushort and sent with the frequency, so TTG:CAL:SG1:TXFREQ 1030 sends
                            // SG1's numeric value and 1030.
                            this.FromExtAPIToDSP_TransmitterSettings_TxFrequency(sourcechr, (ushort) ((eTTG7000Meanings) Enum.Parse(typeof(eSignalGenerators), generatorName.ToUpper())), num);
                        }
                        else
                        {
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;
                    }
                    case eTTG7000Meanings.TTG_CALIBRATION_TXCWPULSECAL:
                        // An argument containing CW selects 1, otherwise one containing PULSE
                        // selects 0; an argument with neither gets code 6.
                        if ((words[1].ToUpper().Contains("CW") || words[1].ToUpper().Contains("PULSE")))
                        {
                            this.FromExtAPIToDSP_TransmitterSettings_TxCWPulse(sourcechr, (byte) ((eTTG7000Meanings) Enum.Parse(typeof(eSignalGenerators), segments[2].ToUpper())), (byte) (words[1].ToUpper().Contains("CW") ? 1 : 0));
                        }
                        else
                        {
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;

                    case eTTG7000Meanings.TTG_CALIBRATION_TXPATHCAL:
                        // The argument is accepted if it contains any of the ten path names,
                        // matched case-insensitively as substrings.
                        if (words[1].ToUpper().Contains("T1") || words[1].ToUpper().Contains("T2") || words[1].ToUpper().Contains("T3") || words[1].ToUpper().Contains("T4") || words[1].ToUpper().Contains("TOP(ALL)") || words[1].ToUpper().Contains("B1") || words[1].ToUpper().Contains("B2") || words[1].ToUpper().Contains("B3") || words[1].ToUpper().Contains("B4") || words[1].ToUpper().Contains("BOTTOM(ALL)"))
                        {
                            // The checks run in sequence and none of them stops the others, so
                            // when the argument contains several names the last match wins. T1
                            // gives 0 and the indices rise up to BOTTOM(ALL), which gives 9; for
                            // example B3 gives 7.
                            if (words[1].ToUpper().Contains("T1"))
                            {
                                num = 0;
                            }
                            if (words[1].ToUpper().Contains("T2"))
                            {
                                num = 1;
                            }
                            if (words[1].ToUpper().Contains("T3"))
                            {
                                num = 2;
                            }
                            if (words[1].ToUpper().Contains("T4"))
                            {
                                num = 3;
                            }
                            if (words[1].ToUpper().Contains("TOP(ALL)"))
                            {
                                num = 4;
                            }
                            if (words[1].ToUpper().Contains("B1"))
                            {
                                num = 5;
                            }
                            if (words[1].ToUpper().Contains("B2"))
                            {
                                num = 6;
                            }
                            if (words[1].ToUpper().Contains("B3"))
                            {
                                num = 7;
                            }
                            if (words[1].ToUpper().Contains("B4"))
                            {
                                num = 8;
                            }
                            if (words[1].ToUpper().Contains("BOTTOM(ALL)"))
                            {
                                num = 9;
                            }
                            // The path index always fits a byte because it is at most 9.
                            this.FromExtAPIToDSP_TransmitterSettings_TxPath(sourcechr, (byte) ((eTTG7000Meanings) Enum.Parse(typeof(eSignalGenerators), segments[2].ToUpper())), (byte) num);
                        }
                        else
                        {
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;

                    case eTTG7000Meanings.TTG_CALIBRATION_TXPOWERCAL:
                    {
                        string generatorName = segments[2];
                        // Power is read as a signed value and only its magnitude is sent, so -20
                        // and 20 both send 20. The byte cast keeps only the low 8 bits, so 300
                        // sends 44, and -32768 makes Math.Abs throw.
                        if (short.TryParse(words[1], out power))
                        {
                            this.FromExtAPIToDSP_TransmitterSettings_TxPower(sourcechr, (byte) ((eTTG7000Meanings) Enum.Parse(typeof(eSignalGenerators), generatorName.ToUpper())), (byte) Math.Abs(power));
                        }
                        else
                        {
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;
                    }
                    case eTTG7000Meanings.TTG_CALIBRATION_TXPHASECAL:
                    {
                        string generatorName = segments[2];
                        // Phase is parsed as ushort but sent as a byte, so values above 255 keep
                        // only their low 8 bits; for example 256 sends 0.
                        if (ushort.TryParse(words[1], out num))
                        {
                            this.FromExtAPIToDSP_TransmitterSettings_TxPhase(sourcechr, (ushort) ((eTTG7000Meanings) Enum.Parse(typeof(eSignalGenerators), generatorName.ToUpper())), (byte) num);
                        }
                        else
                        {
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;
                    }
                    case eTTG7000Meanings.TTG_CALIBRATION_TXEXTERNALCAL:
                        // ON gives 1, otherwise OFF gives 0, matching the self-suppression rule,
                        // with the generator again taken from segments[2].
                        if ((words[1].ToUpper().Contains("ON") || words[1].ToUpper().Contains("OFF")))
                        {
                            this.FromExtAPIToDSP_TransmitterSettings_TxExtMod(sourcechr, (byte) ((eTTG7000Meanings) Enum.Parse(typeof(eSignalGenerators), segments[2].ToUpper())), (byte) (words[1].ToUpper().Contains("ON") ? 1 : 0));
                        }
                        else
                        {
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;

                    case eTTG7000Meanings.TTG_CALIBRATION_TXRISEFALLCAL:
                        // Any argument containing S selects 1; one that contains N but no S
                        // selects 0.
                        if (words[1].ToUpper().Contains("S") || words[1].ToUpper().Contains("N"))
                        {
                            this.FromExtAPIToDSP_TransmitterSettings_TxRiseFall(sourcechr, (byte) ((eTTG7000Meanings) Enum.Parse(typeof(eSignalGenerators), segments[2].ToUpper())), (byte) (words[1].ToUpper().Contains("S") ? 1 : 0));
                        }
                        else
                        {
                            switch (source)
                            {
                                case eSourceChr.RGS2000:
                                    this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 6);
                                    break;

                                case eSourceChr.GPIB488P2:
                                    this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(6));
                                    break;

                                case eSourceChr.EXTERNALAPI:
                                    this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 6);
                                    break;
                            }
                        }
                        break;

                    // Reached when the meaning parses but has no case here; answered with code 2.
                    default:
                    {
                        switch (source)
                        {
                            case eSourceChr.RGS2000:
                                this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 2);
                                break;

                            case eSourceChr.GPIB488P2:
                                this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(2));
                                break;

                            case eSourceChr.EXTERNALAPI:
                                this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 2);
                                break;
                        }
                        break;
                    }
                }
            }
            else
            {
                switch (source)
                {
                    case eSourceChr.RGS2000:
                        // When words has one element, words[0] here is the whole last
                        // segment.
                        this.myform.FromKernelToUSB_ACK((SerialPort) sender, words[0], 5);
                        break;

                    case eSourceChr.GPIB488P2:
                        // With one word, e.g. TTG:CAL:SG1:TXFREQ, the GPIB answer becomes
                        // TTG:CAL:ACK:TXFREQ 5.
                        this.myform.SetStatusRegisterByAnswer("TTG:CAL:ACK:" + words[0] + " " + Convert.ToString(5));
                        break;

                    case eSourceChr.EXTERNALAPI:
                        this.myform.FromKernelToExtAPI_ACK((UserConnection) sender, words[0], 5);
                        break;
                }
            }
        }

        /// <summary>
        /// Entry point for a text command held in lobj[0]. Without a valid key it returns silently.
        /// It tries the calibration path first, then the TTG7000 parser for commands with a TTG
        /// header, then the enabled add-ins. A non-calibration command that nothing handles gets an
        /// ACKCMDERROR reply through DoActionAccordingKey. Every exception, including a failed cast
        /// of lobj[0], is swallowed, so a failure sends no reply at all.
        /// </summary>
        private void AnalyzeExternalAPIRead(UserConnection sender, eAliensActions action, eSourceChr source, object[] lobj)
        {
            string commandToParse = null;
            ArrayList lstCmdInfo = new ArrayList();
            bool flag = false;
            // isQuery starts as ANSWER_TO_DSP and is passed by ref to each parser in turn, so a
            // value set by one add-in parser carries into the next loop iteration.
            eRGSTypeOfQuery isQuery = eRGSTypeOfQuery.ANSWER_TO_DSP;
            
            try
            {
                if (!this.myform.IsValidKey)
                {
                    return;
                }
                commandToParse = (string) lobj[0];
                // Limiting IndexOf to the first 8 characters makes this a case-insensitive prefix
                // test: ttg:cal:sg1:txfreq 1030 matches, while a string with TTG:CAL: further in
                // does not. Calibration commands never reach the ACKCMDERROR reply below.
                if ((commandToParse.Length >= "TTG:CAL:".Length) && (commandToParse.ToUpper().IndexOf("TTG:CAL:", 0, "TTG:CAL:".Length) >= 0))
                {
                    this.AnalyzeCalibrationCommands(sender, source, commandToParse);
                }
                else
                {
                    // bytes is what the parsers see and what the error reply echoes; it is rebuilt
                    // whenever commandToParse is rewritten.
                    byte[] bytes = Encoding.ASCII.GetBytes(commandToParse);
                    // Commands without a TTG header skip the TTG7000 parser and go to the add-in
                    // loop.
                    if (this.myform.mytools.IsTTGCmdHeader(commandToParse))
                    {
                        // A relative header is rewritten with TxReleaseNumber before
                        // identification.
                        if (this.myform.mytools.IsRelativeCmdHeader(commandToParse))
                        {
                            commandToParse = this.myform.mytools.ReplaceCommandHeader(commandToParse, this.myform.TxReleaseNumber);
                            bytes = Encoding.ASCII.GetBytes(commandToParse);
                        }
                        if (this.myform.SimulationStatus == eRealSimStatus.SIM)
                        {
                            // In simulation, data commands have their argument replaced by the
                            // word argument before identification, so TTG:SIM:DATA 1,2,3 is
                            // identified as TTG:SIM:DATA argument. lobj still carries the original
                            // text. These Contains tests are case-sensitive.
                            if ((commandToParse.Contains(":SIM:DATA") || commandToParse.Contains(":SIMULATION:DATA")) || commandToParse.Contains(":LIVE:DATA"))
                            {
                                string[] strArray = commandToParse.Split(new char[] { ' ' });
                                if (strArray.Length > 1)
                                {
                                    bytes = Encoding.ASCII.GetBytes(strArray[0] + " argument");
                                }
                            }
                        }
                        lstCmdInfo = this.myform.myTTG7000Parser.IdentifyCommand(bytes, ref isQuery);
                        if ((lstCmdInfo != null) && (lstCmdInfo.Count > 0))
                        {
                            // flag records whether DoActionAccordingKey handled the command; false
                            // leads to the error reply below.
                            flag = this.DoActionAccordingKey(sender, action, source, lstCmdInfo, lobj);
                            lstCmdInfo.Clear();
                        }
                    }
                    else
                    {
                        // Enabled add-ins are tried in the dictionary's enumeration order, and the
                        // loop stops at the first one whose action returns true. A key that is not
                        // an eAddIns name makes Enum.Parse throw, and the outer catch swallows it.
                        foreach (KeyValuePair<string, bool> pair in this.myform.myDictionary.dAddIns)
                        {
                            if (pair.Value)
                            {
                                switch (((eAddIns) Enum.Parse(typeof(eAddIns), pair.Key)))
                                {
                                    case eAddIns.INDEXOFINTERPRETER:
                                        // The interpreter returns a string, which is wrapped as a
                                        // single byte array in the list.
                                        lstCmdInfo.Add(Encoding.ASCII.GetBytes(this.HWEXEC_IndexOfInterpreter(sender, action, source, bytes)));
                                        if ((lstCmdInfo != null) && (lstCmdInfo.Count > 0))
                                        {
                                            flag = this.DoActionAccordingKey(sender, action, source, lstCmdInfo, lobj);
                                            lstCmdInfo.Clear();
                                        }
                                        break;

                                    case eAddIns.RGS2000:
                                        lstCmdInfo = this.myform.myRGS2000Parser.IdentifyCommand(bytes, ref isQuery);
                                        if ((lstCmdInfo != null) && (lstCmdInfo.Count > 0))
                                        {
                                            // When the RGS2000 parser leaves isQuery at
                                            // ANSWER_TO_DSP, the action is attributed to the DSP
                                            // instead of the caller's source.
                                            flag = this.DoActionAccordingKey(sender, action, (isQuery == eRGSTypeOfQuery.ANSWER_TO_DSP) ? eSourceChr.DSP : source, lstCmdInfo, lobj);
                                            lstCmdInfo.Clear();
                                        }
                                        break;

                                    case eAddIns.ATC1400A:
                                        lstCmdInfo = this.myform.myATC1400ACommands.IdentifyCommand(bytes);
                                        if ((lstCmdInfo != null) && (lstCmdInfo.Count > 0))
                                        {
                                            flag = this.DoActionAccordingKey(sender, action, source, lstCmdInfo, lobj);
                                            lstCmdInfo.Clear();
                                        }
                                        break;

                                    case eAddIns.S1403DL:
                                        // The first four characters are compared with AX3=
                                        // case-insensitively. When they match, every AX3= in the
                                        // uppercased command is removed, so ax3=freq? becomes
                                        // FREQ?. The stripped bytes stay in use for later add-ins
                                        // and for the error reply.
                                        if (((0 == string.Compare(commandToParse.ToUpper(), 0, "AX3=", 0, 4))))
                                        {
                                            commandToParse = commandToParse.ToUpper().Replace("AX3=", "");
                                            bytes = Encoding.ASCII.GetBytes(commandToParse);
                                        }
                                        lstCmdInfo = this.myform.myS1403DLCommands.IdentifyCommand(bytes, ref isQuery);
                                        if ((lstCmdInfo != null) && (lstCmdInfo.Count > 0))
                                        {
                                            flag = this.DoActionAccordingKey(sender, action, source, lstCmdInfo, lobj);
                                            lstCmdInfo.Clear();
                                        }
                                        break;

                                    case eAddIns.SDX2000:
                                        lstCmdInfo = this.myform.mySDX2000Commands.IdentifyCommand(bytes, ref isQuery);
                                        if ((lstCmdInfo != null) && (lstCmdInfo.Count > 0))
                                        {
                                            flag = this.DoActionAccordingKey(sender, action, source, lstCmdInfo, lobj);
                                            lstCmdInfo.Clear();
                                        }
                                        break;

                                    // SIMULA_SQL has no text parser here and leaves flag
                                    // unchanged.
                                    case eAddIns.SIMULA_SQL:
                                        break;

                                    // Any other enabled add-in falls back to the TTG7000 parser.
                                    default:
                                        lstCmdInfo = this.myform.myTTG7000Parser.IdentifyCommand(bytes, ref isQuery);
                                        if ((lstCmdInfo != null) && (lstCmdInfo.Count > 0))
                                        {
                                            flag = this.DoActionAccordingKey(sender, action, source, lstCmdInfo, lobj);
                                            lstCmdInfo.Clear();
                                        }
                                        break;
                                }
                                // Stops at the first handler that succeeded, so no later add-in
                                // acts on the same command.
                                if (flag)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // The reply is built from the current bytes, uppercased. After AX3= stripping
                    // the stripped form is echoed, and in simulation the data-command placeholder
                    // form is echoed, e.g. ACKCMDERROR <TTG:SIM:DATA ARGUMENT> Invalid Command.
                    if (!flag)
                    {
                        lstCmdInfo.Add(Encoding.ASCII.GetBytes("ACKCMDERROR <" + Encoding.ASCII.GetString(bytes).ToUpper() + "> Invalid Command"));
                        this.DoActionAccordingKey(sender, action, source, lstCmdInfo, lobj);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Forwards parsed intruder records according to IntruderContent; other values do nothing.
        /// Each element of lparserresult is cast to an ArrayList whose fields are read by fixed
        /// index.
        /// </summary>
        private void DoIntrudersReport(ArrayList lparserresult, eSourceChr source)
        {
            eSimulationIntruderContent intruderContent = this.myform.IntruderContent;
            switch (intruderContent)
            {
                case eSimulationIntruderContent.TO_UI_SOURCE:
                    // The whole list and its source are queued for the UI without per-record
                    // processing.
                    this.myform.AddToICQueue(lparserresult, source);
                    break;

                case eSimulationIntruderContent.TO_UI_AIRBUSTG:
                {
                    foreach (object item in lparserresult)
                    {
                        ArrayList intruder = (ArrayList) item;
                        // When ABTGOwnSource equals 4 and index 2 of the record matches the VCOM
                        // parser's own aircraft ID, indices 8, 9, 10 and 15 go to the DSP as the
                        // own report. The record is passed to the UI either way.
                        if ((this.myform.ABTGOwnSource == 4L) && (Convert.ToInt32(intruder[2]) == this.myform.myVCOMParser.OwnAircraftID))
                        {
                            this.myform.FromKernelToDSP_Scenario_OwnReport(source, Convert.ToDouble(intruder[8]), Convert.ToDouble(intruder[9]), Convert.ToDouble(intruder[10]), Convert.ToDouble(intruder[15]));
                        }
                        this.myform.FromKernelToUI_MelriTixTrafficGenerator_IntruderContent(intruder);
                    }
                    break;
                }
                case eSimulationIntruderContent.TO_UI_SIMULA:
                {
                    foreach (object item in lparserresult)
                    {
                        ArrayList intruder = (ArrayList) item;
                        // Only records with exactly 19 entries are used, and others are skipped
                        // without notice. The own-aircraft check here uses the simulation parser's
                        // ID instead of the VCOM parser's.
                        if (intruder.Count == 0x13)
                        {
                            if ((this.myform.ABTGOwnSource == 4L) && (Convert.ToInt32(intruder[2]) == this.myform.mySimParser.OwnAircraftID))
                            {
                                this.myform.FromKernelToDSP_Scenario_OwnReport(source, Convert.ToDouble(intruder[8]), Convert.ToDouble(intruder[9]), Convert.ToDouble(intruder[10]), Convert.ToDouble(intruder[15]));
                            }
                            this.myform.FromKernelToUI_Simula_IntruderContent(intruder);
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Processes a binary traffic message for each enabled add-in whose case accepts its
        /// message and sub ID. Each case parses the packet into intruder records collected in
        /// lparserresult and into a DSP buffer. The buffer is sent or queued only once simulation
        /// mode has been enabled on the DSP. Raw or reshaped packets are recorded when
        /// ABTGRecordingTo is set. Nothing runs without a valid key, and exceptions are shown
        /// through ShowErrorIndicator instead of propagating.
        /// </summary>
        private void AnalyzeMelriTixTGMessage(UserConnection sender, eAliensSources source, TMessage msg)
        {
            // lparserresult and buffer live outside the add-in loop, so records and the last
            // buffer left by one add-in are still present when the next add-in's case runs.
            ArrayList lparserresult = new ArrayList();
            Type type = typeof(eAddIns);
            byte[] buffer = null;
            try
            {
                if (this.myform.IsValidKey)
                {
                    foreach (KeyValuePair<string, bool> pair in this.myform.myDictionary.dAddIns)
                    {
                        if (pair.Value)
                        {
                            switch (((eAddIns) Enum.Parse(type, pair.Key)))
                            {
                                case eAddIns.ABTG6E:
                                    // Only message 176 with sub ID 1, while the VCOM parser is in
                                    // Simulation mode, is handled; anything else leaves this
                                    // add-in.
                                    if (((msg.MessageID != 176) || (msg.MessageSubID != 1)) || (this.myform.myVCOMParser.simulationMode != vcomParser.SimulationModes.Simulation))
                                    {
                                        break;
                                    }
                                    // ReadyToRemoveAllIntruders is a one-shot request: intruders
                                    // are cleared before the next update and the flag is reset.
                                    if (this.myform.ReadyToRemoveAllIntruders)
                                    {
                                        this.myform.myVCOMParser.removeAllIntruders();
                                        this.myform.ReadyToRemoveAllIntruders = false;
                                    }
                                    buffer = this.myform.myVCOMParser.updateParmsList(msg.Packet, lparserresult);
                                    // A null or empty buffer, or a DSP not yet switched to
                                    // simulation, skips reporting, sending and recording together.
                                    if (((buffer != null) && (buffer.Length > 0)) && this.myform.WasSentSimulationModeEnableToDSP)
                                    {
                                        this.DoIntrudersReport(lparserresult, (eSourceChr) msg.SourceChr);
                                        // The DSP receives the buffer after the UI report, and the
                                        // raw packet is recorded only after that send.
                                        this.myform.FromKernelToDSP_MelriTixTrafficGenerator_IntruderDefinition(6, buffer);
                                        if (this.myform.ABTGRecordingTo)
                                        {
                                            this.myform.ABTG_RecordingTo(msg.Packet);
                                        }
                                    }
                                    break;

                                // SIMULA_SQL takes the same message 176, sub ID 1, but parses it
                                // only in Live mode.
                                case eAddIns.SIMULA_SQL:
                                    if (msg.MessageID == 176)
                                    {
                                        switch (msg.MessageSubID)
                                        {
                                            case 1:
                                                // In modes other than Live, buffer keeps its earlier
                                                // value: null, unless an earlier add-in in this loop
                                                // set it.
                                                if (this.myform.myVCOMParser.simulationMode == vcomParser.SimulationModes.Live)
                                                {
                                                    if (this.myform.ReadyToRemoveAllIntruders)
                                                    {
                                                        this.myform.myVCOMParser.removeAllIntruders();
                                                        this.myform.ReadyToRemoveAllIntruders = false;
                                                    }
                                                    buffer = this.myform.myVCOMParser.updateParmsList(msg.Packet, lparserresult);
                                                }
                                                // This path requires more than 8 bytes in buffer,
                                                // and it proceeds when either the DSP is in
                                                // simulation or recording is on. Each of those two
                                                // actions then checks its own flag.
                                                if (((buffer != null) && (buffer.Length > 8)) && (this.myform.WasSentSimulationModeEnableToDSP || this.myform.ABTGRecordingTo))
                                                {
                                                    if (this.myform.WasSentSimulationModeEnableToDSP)
                                                    {
                                                        this.myform.AddToSimDataPacketQueue(buffer);
                                                    }
                                                    if (this.myform.ABTGRecordingTo)
                                                    {
                                                        this.myform.ABTG_RecordingTo(msg.Packet);
                                                    }
                                                }
                                                // The report queue receives lparserresult even when
                                                // it is empty or parsing was skipped.
                                                this.myform.AddToSimIntrudersReportQueue(lparserresult);
                                                break;
                                        }
                                    }
                                    break;

                                case eAddIns.AIR_SIMULA_SQL:
                                case eAddIns.AIR_SIMULA_FILE:
                                    // Both AIR_SIMULA add-ins share this handling of message 194
                                    // with sub IDs 12 and 13; other sub IDs do nothing.
                                    if (msg.MessageID == 194)
                                    {
                                        switch (msg.MessageSubID)
                                        {
                                            case 12:
                                                if (this.myform.ReadyToRemoveAllIntruders)
                                                {
                                                    this.myform.mySimParser.removeAllIntruders();
                                                    this.myform.ReadyToRemoveAllIntruders = false;
                                                }
                                                // updateParmsList also updates TimeActualSim through
                                                // the ref argument, which the recording step below
                                                // uses.
                                                buffer = this.myform.mySimParser.updateParmsList(msg.Packet, lparserresult, ref this.myform.TimeActualSim);
                                                if (((buffer != null) && (buffer.Length > 0)) && this.myform.WasSentSimulationModeEnableToDSP)
                                                {
                                                    this.myform.AddToSimDataPacketQueue(buffer);
                                                }
                                                this.myform.AddToSimIntrudersReportQueue(lparserresult);
                                                if (this.myform.ABTGRecordingTo)
                                                {
                                                    // A recorded frame is the milliseconds elapsed since
                                                    // the previous simulated time, as an 8-byte double,
                                                    // followed by the packet without its first 16 bytes,
                                                    // so a 40-byte packet gives 8 + 24 = 32 bytes.
                                                    // TimePreviousSim advances only while recording, so
                                                    // the first frame's interval reaches back to the
                                                    // last recorded one. A packet shorter than 16 bytes
                                                    // gives a negative length, which throws into the
                                                    // catch.
                                                    byte[] sourceArray = BitConverter.GetBytes((this.myform.TimeActualSim - this.myform.TimePreviousSim).TotalMilliseconds);
                                                    this.myform.TimePreviousSim = this.myform.TimeActualSim;
                                                    byte[] dst = new byte[(msg.Packet.Length - 0x10) + sourceArray.Length];
                                                    Buffer.BlockCopy(sourceArray, 0, dst, 0, sourceArray.Length);
                                                    Buffer.BlockCopy(msg.Packet, 0x10, dst, sourceArray.Length, msg.Packet.Length - 0x10);
                                                    this.myform.ABTG_RecordingTo(dst);
                                                }
                                                break;

                                            case 13:
                                                // Sub ID 13 calls killNonActive with the current
                                                // clock. Any returned buffer is queued for the DSP,
                                                // and the report queue is fed only when records came
                                                // back.
                                                buffer = this.myform.mySimParser.killNonActive(lparserresult, DateTime.Now);
                                                if (((buffer != null) && (buffer.Length > 0)) && this.myform.WasSentSimulationModeEnableToDSP)
                                                {
                                                    this.myform.AddToSimDataPacketQueue(buffer);
                                                }
                                                if (lparserresult.Count > 0)
                                                {
                                                    this.myform.AddToSimIntrudersReportQueue(lparserresult);
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                string errormsg = exception.Message;
                // The message names this method and is shown on cmdTray; the failing add-in ends
                // the loop, so later add-ins are not run.
                this.myform.ShowErrorIndicator(this.myform.cmdTray, "AnalyzeMelriTixTGMessage - " + errormsg, "Action Failed", true);
            }
        }

        /// <summary>
        /// Prepares the GPIB reply state for an RGS2000 query from the first parser result.
        /// DataTermination is cleared first and set again only when a result exists, so a null or
        /// empty list leaves it false and changes nothing else.
        /// </summary>
        private void SetAnswerToRGS2000(eRGSTypeOfQuery isquery, ArrayList lparserresult)
        {
            this.myform.myGPIBComm.DataTermination = false;
            if ((lparserresult != null) && (lparserresult.Count > 0))
            {
                string[] strArray = Encoding.ASCII.GetString((byte[]) lparserresult[0]).Split(new char[] { ' ' });
                this.myform.myGPIBComm.DataTermination = true;
                // The first space-separated word of the first result, uppercased, is looked up in
                // the TTG7000 dictionary. The values 0 and 2 set OutBuffer to ? and RGSQuery to
                // ANSWER_TO_DSP.
                switch (this.myform.myTTG7000Dictionary.TTG7000_GetValue(strArray[0].ToUpper()))
                {
                    case 0:
                    case 2:
                        this.myform.myGPIBComm.OutBuffer = "?";
                        this.myform.myGPIBComm.RGSQuery = eRGSTypeOfQuery.ANSWER_TO_DSP;
                        break;

                    default:
                        this.myform.myGPIBComm.SourceCmd = eTTGScenarioMode.VALID_CHANGE;
                        // Any other value marks a VALID_CHANGE and copies isquery into RGSQuery.
                        // Only ANSWER_TO_DSP also sets OutBuffer to *; the other two cases leave
                        // OutBuffer as it was, and an isquery value outside these three leaves
                        // RGSQuery unchanged as well.
                        switch (isquery)
                        {
                            case eRGSTypeOfQuery.UNCONDITIONAL_ANSWER_TO_DSP:
                                this.myform.myGPIBComm.RGSQuery = eRGSTypeOfQuery.UNCONDITIONAL_ANSWER_TO_DSP;
                                break;

                            case eRGSTypeOfQuery.ANSWER_TO_DSP:
                                this.myform.myGPIBComm.RGSQuery = eRGSTypeOfQuery.ANSWER_TO_DSP;
                                this.myform.myGPIBComm.OutBuffer = "*";
                                break;

                            case eRGSTypeOfQuery.COPY_QUERY_TO_DSP:
                                this.myform.myGPIBComm.RGSQuery = eRGSTypeOfQuery.COPY_QUERY_TO_DSP;
                                break;
                        }
                        break;
                }
            }
        }
    }
}
