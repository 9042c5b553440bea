/*
 * Parses each received buffer into instrument settings and scenario intruder data, forwards what
 * it decodes to the owning form through its FromKernelToUI, FromKernelToUSB and FromKernelToExtAPI
 * calls, and returns the dictionary answer text to send back. Text commands are matched in a fixed
 * order, mostly by prefix and a few by substring, and most branches end by calling the form's GPIB
 * Updateibrsv(32). Intruder data arrives in a required sequence: NUM_STATICS announces 18-byte
 * static records that the next buffers fill, while NUM_DYNAMIC announces 7-byte header records
 * followed by a frame block of ndynamics*10*7*scenariotime bytes, with scenariotime taken from the
 * last OWN command. Class fields such as fruitboard, scenariotime, nstatics, ndynamics,
 * datapacketbytes, DataPacketMessage, LDynamicIntruders and the three next-message flags carry
 * this state between calls, so the buffers of one sequence must reach the same interpreter
 * instance in that order.
 */
using ATC1400A;
using ListenerClass;
using NationalInstruments.NI4882;
using RGS2000;
using S1403DL;
using SDX2000;
using System;
using System.Data;
using System.Data.Common;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using TPGEAliens;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEMessage;
using TPGEUtilities;
using MELRITIX;

namespace BrireRex
{
    public partial class IRSParser
    {
        /// <summary>
        /// Handles one received buffer and returns the answer text: the ACK key when a command or
        /// data chunk was accepted, otherwise the EMPTY key. sender must match source, a SerialPort
        /// for SourceUSB and a UserConnection for SourceExtAPI, because the identification branch
        /// casts it. Any action other than Receive does nothing and returns EMPTY. Data chunks are
        /// recognised only through the state flags set by earlier calls, so the method is not
        /// stateless: its result for a buffer depends on which count commands and how many bytes
        /// came before it.
        /// </summary>
        private string HWEXEC_IndexOfInterpreter(object sender, eAliensActions action, eSourceChr source, byte[] bufferread)
        {
            // Space-separated tokens of the current command; token 0 is the keyword and later
            // tokens are mostly LABEL:value pairs whose value is read with Split(':')[1], which
            // throws IndexOutOfRangeException when a token has no colon.
            string[] arrayhwexec;
            // Number parsed for SPECIAL_TEST and TCAS_SIM_DATA INTERVAL; it is forced to 0
            // whenever that parse fails.
            ushort timeinterval = 0;
            short nextint = 0;
            short timefirst = 0;
            short timesecond = 0;
            // syncsecond keeps the start time of the previous UF coordination group and is
            // compared only when the last group has an end time of 0.
            short syncsecond = 0;
            // lasttimesyncint keeps the end time of the previous group; the UF and DF loops also
            // use it to hand that end to the next group as its start.
            short lasttimesyncint = 0;
            short nexttype = 0;
            // Pulse slot chosen by the pulse-name helpers through their ref parameter; it indexes
            // the 14-slot or the 4-slot arrays depending on which helper accepted the token.
            int index = 0;

            byte rl = 0;
            byte aq = 0;
            byte ini = 0;
            byte mtb = 0;
            byte cvc = 0;
            byte vrc = 0;
            byte vsb = 0;
            short ara = 0;
            byte rac = 0;
            short iis = 0;
            short slc = 0;
            int owntadress = 0;
            short stat = 0;
            byte groundactive = 0;
            // Two-byte scratch buffer: every 16-bit field of a data packet is copied here and read
            // with BitConverter, so values are taken in the host's byte order.
            byte[] mysixteenbit = new byte[2];
            // Used two ways: the REPLY value of a BOARD command, and in Mode S records the packed
            // 16-bit word whose bit groups give riaq1, riaq0, sl, ca and vs.
            short replybase = 0;
            ushort altcode = 0;
            uint decodedaltcode = 0;
            short groundstations = 0;
            short aux_board = 0;
            short nanosrise = 0;
            short nanosfall = 0;

            // The 14-slot set filled when the ATCRBS helper accepts a pulse token: width, offset
            // and attenuation per slot, and mynebitete holding 1 or 0 per slot as its enable
            // value.
            short[] mynanoswidth = new short[14];
            short[] mynanosoffset = new short[14];
            short[] myneuattenuation = new short[14];
            byte[] mynebitete = new byte[14];
            // The 4-slot set filled when the ModeS helper accepts a pulse token; only a BOARD
            // command for board 4 sends this set.
            short[] mynanoswidth4 = new short[4];
            short[] mynanosoffset4 = new short[4];
            short[] myneuattenuation4 = new short[4];
            byte[] mynebitete4 = new byte[4];
            // framechange and framechange4 record which of the two helpers accepted the current
            // pulse token inside the WIDTH, OFFSET and ATN scans.
            bool framechange = false;
            bool framechange4 = false;
            string actualcommandtype = "";
            // One IntruderData reused for every static record, so a field that a record's decode
            // does not assign still holds the value left by an earlier record, or its initial
            // value for the first one.
            IntruderData myintruder = new IntruderData(0);
            byte l;
            byte ssi;
            // Bearing in degrees, computed as a bearing byte times 1.40625; in the dynamic frame
            // decode the same variable is later reused to hold a decoded altitude.
            double dblbearing = 0;

            // Default answer; it stays EMPTY for a non-Receive action, for a buffer that no branch
            // recognises, or when a failure happens before a branch sets ACK.
            string answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_EMPTY);
            try
            {
                if (action == eAliensActions.Receive) // Receive
                {
                    // The whole buffer is decoded as ASCII, binary data chunks included, so a data
                    // chunk is handled as data only when its text form matches none of the command
                    // tests that come before the state-flag branches.
                    String m_Str = Encoding.ASCII.GetString(bufferread, 0, bufferread.Length);
                    // Line feeds are removed at both ends, the text is uppercased and spaces are
                    // trimmed, but a trailing carriage return stays; numeric parses still work
                    // because Parse and Convert with default styles accept trailing white space.
                    // Each test of the form Length >= cmd.Length && IndexOf(cmd, 0, cmd.Length) >=
                    // 0 searches only the first cmd.Length characters, so it is a prefix match,
                    // and the length check keeps IndexOf from throwing on shorter input.
                    actualcommandtype = m_Str.Trim('\n').ToUpper().TrimStart(' ').TrimEnd(' ');
                    // Identification  "*IDN?"
                    if ((actualcommandtype.Length >= "*IDN?".Length) && (actualcommandtype.IndexOf("*IDN?", 0, "*IDN?".Length) >= 0))
                    {
                        // The identification string is sent back over the channel the request came
                        // from; a source outside the three listed gets no identification but the
                        // command is still acknowledged.
                        switch (source)
                        {
                            case eSourceChr.SourceUSB:
                                // sender is cast to SerialPort here; any other sender type throws
                                // InvalidCastException, which the outer catch reports, and because
                                // ACK is assigned only after this switch the answer then stays
                                // EMPTY.
                                myform.FromKernelToUSB_SystemSettings_Identification((SerialPort)sender, Encoding.ASCII.GetBytes(myform.InstrumentIDN));
                                break;
                            case eSourceChr.SourceStatus:
                                // For the status source the identification text is handed to the
                                // status register path instead of being written to a connection.
                                myform.SetStatusRegisterByAnswer(myform.InstrumentIDN);
                                break;
                            case eSourceChr.SourceExtAPI:
                                // sender must be the UserConnection that issued the request; the
                                // identification text is passed as a string here rather than as
                                // ASCII bytes.
                                myform.FromKernelToExtAPI_SystemSettings_Identification((UserConnection)sender, myform.InstrumentIDN);
                                break;
                            default:
                                break;
                        }
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                    }
                    //********************************************************************************************************************
                    // Set modulation source internal
                    else if ((actualcommandtype.Length >= "HWSET MOD_SOURCE:INT".Length) && (actualcommandtype.IndexOf("HWSET MOD_SOURCE:INT", 0, "HWSET MOD_SOURCE:INT".Length) >= 0))
                    {
                        // Both modulation-source commands only acknowledge and update the GPIB
                        // service state; this method stores no setting for either of them.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // Updateibrsv(32) is the closing step of almost every command branch; the
                        // identification and RUN_SCENARIO branches do not call it, the static data
                        // and dynamic frame branches call it only for incomplete packets, and the
                        // dynamic header branch calls it on every chunk.
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // Set modulation source external
                    else if ((actualcommandtype.Length >= "HWSET MOD_SOURCE:EXT".Length) && (actualcommandtype.IndexOf("HWSET MOD_SOURCE:EXT", 0, "HWSET MOD_SOURCE:EXT".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // Initialize
                    else if ((actualcommandtype.Length >= "INITIALIZE".Length) && (actualcommandtype.IndexOf("INITIALIZE", 0, "INITIALIZE".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // fruitboard is a field kept across calls and compared with each static
                        // record's board byte, so after INITIALIZE the static decode skips every
                        // record whose board byte is 0.
                        fruitboard = 0;
                        // The form's scenario runtime, send-buffer counters and ids, and
                        // WasSentRequestToSendScenarioData are cleared before the UI is told to
                        // initialize, so the next scenario starts from zero counts.
                        myform.scenarioruntime = 0;
                        myform.senddlbuffertime = 0;
                        myform.senddlbufferrwaid = 0;
                        myform.sendttgdlbuffersquitterid = 0;
                        myform.sendttgdlbufferrawid = 0;
                        myform.WasSentRequestToSendScenarioData = false;
                        myform.FromKernelToUI_HWEXEC_Initialize();
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    else if ((actualcommandtype.Length >= "RUN_SCENARIO".Length) && (actualcommandtype.IndexOf("RUN_SCENARIO", 0, "RUN_SCENARIO".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // Acknowledged immediately while the form's BeginWaitingForTARAReady
                        // starts its wait; no Updateibrsv call is made for this command.
                        myform.BeginWaitingForTARAReady();
                    }
                    //********************************************************************************************************************
                    // Intruder Clear
                    else if ((actualcommandtype.Length >= "INTRUDER CLEAR".Length) && (actualcommandtype.IndexOf("INTRUDER CLEAR", 0, "INTRUDER CLEAR".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // Only the UI side clears its intruders; the static and dynamic data
                        // fields of this class are left as they are.
                        myform.FromKernelToUI_HWEXEC_IntruderClear();
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // SEND_RF_LOG
                    else if ((actualcommandtype.Length >= "SEND_RF_LOG".Length) && (actualcommandtype.IndexOf("SEND_RF_LOG", 0, "SEND_RF_LOG".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // Chamber file writing is switched off before the end of the RF log is
                        // signalled and the RF file is built.
                        myform.WriteToChamberFile = false;
                        myform.myGPIBComm.Updateibrsv(32);
                        myform.FromKernelToUI_HWEXEC_EndRFLog();
                        // The RF file is built right away only when the background worker exists
                        // and is idle; when it is missing or busy, HWEXECWaitingForEndRFLog is set
                        // instead so the request is recorded as still waiting.
                        if (myform.backCreateDBParsedTable != null && !myform.backCreateDBParsedTable.IsBusy)
                        {
                            myform.HWEXECWaitingForEndRFLog = false;
                            myform.BeginCreateHWEXECRFFile();
                        }
                        else
                        {
                            myform.HWEXECWaitingForEndRFLog = true;
                        }
                    }

                    //********************************************************************************************************************
                    // HWSET OVERRIDE:OFF ANT_CONF:1
                    /* OVERRIDE - If the parameter was ON, means that the ANT_CONF parameter can be applied/accepted.
                    If the parameter was OFF means that ANT_CONF parameter will not be applied/accepted */
                    else if ((actualcommandtype.Length >= "HWSET OVERRIDE:OFF ANT_CONF:1".Length) && (actualcommandtype.IndexOf("HWSET OVERRIDE:OFF ANT_CONF:1", 0, "HWSET OVERRIDE:OFF ANT_CONF:1".Length) >= 0))
                    {
                        // Both override forms are only acknowledged; because the test needs the
                        // whole text as a prefix, OVERRIDE:ON or any other ANT_CONF value does not
                        // match here and falls through to the later tests.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        myform.myGPIBComm.Updateibrsv(32);
                    }

                    //********************************************************************************************************************
                    // HWSET OVERRIDE:OFF ANT_CONF:2
                    /* OVERRIDE - If the parameter was ON, means that the ANT_CONF parameter can be applied/accepted.
                     If the parameter was OFF means that ANT_CONF parameter will not be applied/accepted */
                    else if ((actualcommandtype.Length >= "HWSET OVERRIDE:OFF ANT_CONF:2".Length) && (actualcommandtype.IndexOf("HWSET OVERRIDE:OFF ANT_CONF:2", 0, "HWSET OVERRIDE:OFF ANT_CONF:2".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        myform.myGPIBComm.Updateibrsv(32);
                    }

                    //********************************************************************************************************************
                    // FRUIT
                    else if ((actualcommandtype.Length >= "NBR:1 FRUIT:ON".Length) && actualcommandtype.Contains("NBR:1 FRUIT:ON"))
                    {
                        // The FRUIT tests use Contains rather than a prefix match, so the phrase
                        // may appear anywhere in the command; they are checked in the order 1, 2,
                        // 3 and the first one found wins.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // The selected board number is kept in fruitboard for later static
                        // packets; the static decode skips every record whose board byte equals
                        // it, and the UI receives the same number as a one-byte array.
                        fruitboard = 1;
                        myform.FromKernelToUI_HWEXEC_Fruit(new byte[1] { 1 });
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // FRUIT
                    else if ((actualcommandtype.Length >= "NBR:2 FRUIT:ON".Length) && actualcommandtype.Contains("NBR:2 FRUIT:ON"))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        fruitboard = 2;
                        myform.FromKernelToUI_HWEXEC_Fruit(new byte[1] { 2 });
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // FRUIT
                    else if ((actualcommandtype.Length >= "NBR:3 FRUIT:ON".Length) && actualcommandtype.Contains("NBR:3 FRUIT:ON"))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        fruitboard = 3;
                        myform.FromKernelToUI_HWEXEC_Fruit(new byte[1] { 3 });
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // SPECIAL_TEST:X
                    else if ((actualcommandtype.Length >= "SPECIAL_TEST:".Length) && (actualcommandtype.IndexOf("SPECIAL_TEST:", 0, "SPECIAL_TEST:".Length) >= 0))
                    {
                        try
                        {
                            // The text after the first colon is parsed as ushort, so
                            // SPECIAL_TEST:250 gives 250; a missing value, non-digits, a negative
                            // number or anything above 65535 throws and is caught just below,
                            // giving 0.
                            timeinterval = ushort.Parse(actualcommandtype.Trim('\r').Split(':')[1]);
                        }
                        catch (Exception ex)
                        {
                            string msgex = ex.Message;
                            timeinterval = 0;
                        }
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // The UI receives 0 when parsing failed, and the command is acknowledged
                        // either way.
                        myform.FromKernelToUI_HWEXEC_SpecialTest(timeinterval);
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // TCAS_SIM_DATA INTERVAL:X
                    else if ((actualcommandtype.Length >= "TCAS_SIM_DATA INTERVAL:".Length) && (actualcommandtype.IndexOf("TCAS_SIM_DATA INTERVAL:", 0, "TCAS_SIM_DATA INTERVAL:".Length) >= 0))
                    {
                        try
                        {
                            // Same parsing as SPECIAL_TEST: TCAS_SIM_DATA INTERVAL:100 splits into
                            // the label and "100", giving 100, and every parse failure gives 0.
                            timeinterval = ushort.Parse(actualcommandtype.Trim('\r').Split(':')[1]);
                        }
                        catch (Exception ex)
                        {
                            string msgex = ex.Message;
                            timeinterval = 0;
                        }
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        myform.FromKernelToUI_HWEXEC_RepetitionInterval(timeinterval);
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // BOARD
                    else if ((actualcommandtype.Length >= "BOARD".Length) && actualcommandtype.Contains("BOARD"))
                    {
                        // BOARD uses Contains, so it catches any command containing that word that
                        // no earlier test took, including text that would otherwise reach the
                        // TCAS_SIM_DATA NBR, STATIC, OWN and NUM_ tests after it; keeping this
                        // test in its place preserves that precedence.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // Token 1 carries the board number after its colon; tokens from 2 onward
                        // are recognised by the words they contain, not by position, so REPLY,
                        // RISE, FALL and the WIDTH, OFFSET and ATN groups may come in any order.
                        arrayhwexec = actualcommandtype.Split(' ');
                        // Every slot of both sets starts enabled with 1; the per-token assignments
                        // of 1 in the scans keep that, and only the REPLY -450 case after the loop
                        // sets slots to 0.
                        for (int i = 0; i < mynebitete.Length; i++)
                        {
                            mynebitete[i] = 1;
                        }
                        for (int i = 0; i < mynebitete4.Length; i++)
                        {
                            mynebitete4[i] = 1;
                        }
                        // Convert.ToInt16 throws for a non-numeric board number or a token without
                        // a colon, which ends the command in the outer catch after ACK has already
                        // been chosen as the answer.
                        aux_board = Convert.ToInt16(arrayhwexec[1].Split(':')[1]);

                        // PERCORRENDO O ARRAY...
                        for (int i = 2; i < arrayhwexec.Length; i++)
                        {
                            //REPLY
                            if ((arrayhwexec[i].Length >= "REPLY".Length) && (arrayhwexec[i].Contains("REPLY")))
                            {
                                // TryParse writes 0 when the value is not a valid short, so a bad
                                // REPLY value becomes 0; RISE and FALL behave the same, while a
                                // token with no colon still throws on Split(':')[1].
                                short.TryParse(arrayhwexec[i].Split(':')[1], out replybase);
                            }
                            //RISING EDGE
                            else if ((arrayhwexec[i].Length >= "RISE".Length) && (arrayhwexec[i].Contains("RISE")))
                            {
                                short.TryParse(arrayhwexec[i].Split(':')[1], out nanosrise);
                            }
                            //FALLING EDGE
                            else if ((arrayhwexec[i].Length >= "FALL".Length) && (arrayhwexec[i].Contains("FALL")))
                            {
                                short.TryParse(arrayhwexec[i].Split(':')[1], out nanosfall);
                            }
                            //WIDTH
                            else if ((arrayhwexec[i].Length >= "WIDTH".Length) && (arrayhwexec[i].Contains("WIDTH")))
                            {
                                // WIDTH starts a run of pulse tokens: stat scans forward from the
                                // token after WIDTH and continues while either helper recognises
                                // the token, storing each value in the slot the helper leaves in
                                // index.
                                stat = (short)(i + 1);
                                // The || short-circuits, so the ModeS helper is consulted only
                                // when the ATCRBS helper rejects the token; the scan stops at the
                                // first token that neither helper accepts or at the end of the
                                // array.
                                while ((stat < arrayhwexec.Length) &&
                                          ((framechange = HWEXEC_IndexOfInterpreter_ATCRBSInfoPulses(arrayhwexec[stat], ref index)) ||
                                          (framechange4 = HWEXEC_IndexOfInterpreter_ModeSInfoPulses(arrayhwexec[stat], ref index))))
                                {
                                    if (framechange)
                                    {
                                        short.TryParse(arrayhwexec[stat].Split(':')[1], out mynanoswidth[index]);
                                        mynebitete[index] = 1;
                                    }
                                    if (framechange4)
                                    {
                                        short.TryParse(arrayhwexec[stat].Split(':')[1], out mynanoswidth4[index]);
                                        mynebitete4[index] = 1;
                                    }
                                    stat++;
                                }
                                // Setting i to stat - 1 lets the for loop's i++ resume at the
                                // first token the scan did not consume; e.g. WIDTH at token 5 with
                                // accepted tokens at 6 and 7 leaves stat 8, i becomes 7, and token
                                // 8 is examined next.
                                i = stat - 1;
                            }
                            //OFFSET
                            else if ((arrayhwexec[i].Length >= "OFFSET".Length) && (arrayhwexec[i].Contains("OFFSET")))
                            {
                                stat = (short)(i + 1);
                                while ((stat < arrayhwexec.Length) &&
                                          ((framechange = HWEXEC_IndexOfInterpreter_ATCRBSInfoPulses(arrayhwexec[stat], ref index)) ||
                                          (framechange4 = HWEXEC_IndexOfInterpreter_ModeSInfoPulses(arrayhwexec[stat], ref index))))
                                {
                                    if (framechange)
                                    {
                                        short.TryParse(arrayhwexec[stat].Split(':')[1], out mynanosoffset[index]);
                                        mynebitete[index] = 1;
                                    }
                                    if (framechange4)
                                    {
                                        short.TryParse(arrayhwexec[stat].Split(':')[1], out mynanosoffset4[index]);
                                        mynebitete4[index] = 1;
                                    }
                                    stat++;
                                }
                                i = stat - 1;
                            }
                            //ATN
                            else if ((arrayhwexec[i].Length >= "ATN".Length) && (arrayhwexec[i].Contains("ATN")))
                            {
                                stat = (short)(i + 1);
                                while ((stat < arrayhwexec.Length) &&
                                  ((framechange = HWEXEC_IndexOfInterpreter_ATCRBSInfoPulses(arrayhwexec[stat], ref index)) ||
                                  (framechange4 = HWEXEC_IndexOfInterpreter_ModeSInfoPulses(arrayhwexec[stat], ref index))))
                                {
                                    if (framechange)
                                    {
                                        // Any value containing OFF stores 0 for that slot and
                                        // every other value stores -1; the same rule applies to
                                        // the 4-slot set.
                                        myneuattenuation[index] = arrayhwexec[stat].Split(':')[1].ToUpper().Contains("OFF") ? (short)0 : (short)(-1);
                                        mynebitete[index] = 1;
                                    }
                                    if (framechange4)
                                    {
                                        myneuattenuation4[index] = arrayhwexec[stat].Split(':')[1].ToUpper().Contains("OFF") ? (short)0 : (short)(-1);
                                        mynebitete4[index] = 1;
                                    }
                                    stat++;
                                }
                                i = stat - 1;
                            }
                        }
                        // Board 4 sends the 4-slot set exactly as parsed; every other board number
                        // sends the 14-slot set after the REPLY rule that follows.
                        if (aux_board == 4)
                        {
                            myform.FromKernelTOUI_HWEXEC_PulseInfo((byte)aux_board, replybase, nanosrise, nanosfall, mynanoswidth4, mynanosoffset4, myneuattenuation4, mynebitete4);
                        }
                        else
                        {
                            // Unless REPLY was -450, all 14 widths are overwritten with the REPLY
                            // value, replacing any WIDTH values parsed in the loop; with no REPLY
                            // token that value is 0, so every width becomes 0.
                            if (replybase != -450)
                            {
                                for (int i = 0; i < mynanoswidth.Length; i++)
                                {
                                    mynanoswidth[i] = replybase;
                                }
                            }
                            else
                            {
                                // With REPLY:-450 the parsed widths are kept but only slot 0 stays
                                // enabled, and slots 1 through 13 are set to 0 before sending.
                                mynebitete[0] = 1;
                                for (int i = 1; i < mynebitete.Length; i++)
                                {
                                    mynebitete[i] = 0;
                                }
                            }
                            myform.FromKernelTOUI_HWEXEC_PulseInfo((byte)aux_board, replybase, nanosrise, nanosfall,
                                mynanoswidth, mynanosoffset, myneuattenuation, mynebitete);
                        }
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // TCAS_SIM_DATA NBR:X
                    else if ((actualcommandtype.Length >= "TCAS_SIM_DATA NBR:".Length) && (actualcommandtype.IndexOf("TCAS_SIM_DATA NBR:", 0, "TCAS_SIM_DATA NBR:".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // Token 1 is NBR:X and token 2 is TYPE:x; the tokens after them depend on
                        // the type and are read from fixed positions.
                        arrayhwexec = actualcommandtype.Split(' ');
                        // nexttype, the number after the colon in token 1, is passed to every
                        // dynamic call; a non-numeric value throws to the outer catch with ACK
                        // already chosen.
                        nexttype = Convert.ToInt16(arrayhwexec[1].Split(':')[1]);
                        // Without a type token nothing is decoded but the command is still
                        // acknowledged; a type token without a colon throws on Split(':')[1].
                        if (arrayhwexec.Length >= 3)
                        {
                            // UF0 is tested before UF because "UF0" also contains "UF"; any other
                            // type containing UF goes to the coordination branch, and DF, BRD and
                            // GND are reached only when UF is absent.
                            if (arrayhwexec[2].Split(':')[1].Contains("UF0"))
                            {
                                // UF0 fields are positional: RL at token 3, AQ at 4, T1 at 5 and
                                // T2 at 6; each is 0 when its token is missing or carries a
                                // different label, and a matching label with a bad number throws.
                                rl = 0;
                                if ((arrayhwexec.Length >= 4) && (arrayhwexec[3].Contains("RL:")))
                                    rl = Convert.ToByte(arrayhwexec[3].Split(':')[1]);
                                aq = 0;
                                if ((arrayhwexec.Length >= 5) && (arrayhwexec[4].Contains("AQ:")))
                                    aq = Convert.ToByte(arrayhwexec[4].Split(':')[1]);
                                timefirst = 0;
                                if ((arrayhwexec.Length >= 6) && (arrayhwexec[5].Contains("T1:")))
                                    timefirst = Convert.ToInt16(arrayhwexec[5].Split(':')[1]);
                                timesecond = 0;
                                if ((arrayhwexec.Length >= 7) && arrayhwexec[6].Contains("T2:"))
                                    timesecond = Convert.ToInt16(arrayhwexec[6].Split(':')[1]);
                                myform.FromKernelToUI_HWEXEC_DynamicUF0(nexttype, rl, aq, timefirst, timesecond);
                            }
                            else if (arrayhwexec[2].Split(':')[1].Contains("UF"))
                            {
                                // Coordination data is a start time T1 at token 3 followed by
                                // groups of six tokens, INI, MTB, CVC, VRC, VSB and the next time
                                // label T2, T3 and so on; nextint tracks which T label the group
                                // expects.
                                nextint = 1;
                                stat = 3;
                                timefirst = 0;
                                // lasttimesyncint starts at short.MaxValue, 32767, so the first
                                // group's comparison with the previous end can only succeed when
                                // its start is also 32767.
                                lasttimesyncint = 32767;
                                // The expected label is built as "T" + nextint + ":", so with
                                // nextint 1 the token must contain "T1:" and with nextint 2 it
                                // must contain "T2:".
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T" + nextint.ToString().Trim() + ":"))
                                    timefirst = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                nextint++;
                                // Each pass reads one group and advances stat by six whether or
                                // not the tokens were there, so fields are positional inside a
                                // group: if one token is left out, the following tokens sit one
                                // place early, fail their label checks and read as 0. The loop
                                // repeats while stat <= arrayhwexec.Length, so when the last group
                                // ends exactly at the array end, one more pass runs with every
                                // token absent.
                                do
                                {
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("INI:"))
                                        ini = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    mtb = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("MTB:"))
                                        mtb = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    cvc = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("CVC:"))
                                        cvc = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    vrc = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("VRC:"))
                                        vrc = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    vsb = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("VSB:"))
                                        vsb = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    timesecond = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T" + nextint.ToString().Trim() + ":"))
                                        timesecond = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    nextint++;
                                    // With INI 0 the group is always sent as a one-shot from
                                    // timefirst to timesecond, whatever the two times are.
                                    if (ini == 0)
                                    {
                                        myform.FromKernelToUI_HWEXEC_DynamicCoordinationOneShot(nexttype,
                                            timefirst, timesecond,
                                            ini, mtb, cvc, vrc, vsb);
                                    }
                                    else if (timefirst == timesecond)
                                    {
                                        // Equal start and end: while tokens remain, meaning stat
                                        // has not passed the array length, the group is a
                                        // one-shot; after the last group it is also a one-shot
                                        // when its end is 0 and its start equals the previous
                                        // group's end, and otherwise a continuous coordination is
                                        // sent.
                                        if (arrayhwexec.Length >= stat)
                                        {
                                            myform.FromKernelToUI_HWEXEC_DynamicCoordinationOneShot(nexttype,
                                                timefirst, timesecond,
                                                ini, mtb, cvc, vrc, vsb);
                                        }
                                        else if ((timesecond == 0) && (timefirst == lasttimesyncint))
                                        {
                                            myform.FromKernelToUI_HWEXEC_DynamicCoordinationOneShot(nexttype,
                                                timefirst, timesecond,
                                                ini, mtb, cvc, vrc, vsb);
                                        }
                                        else
                                        {
                                            // Raising timesecond above timefirst matters for the
                                            // chain rather than the call, which sends timefirst +
                                            // 1 as its end; the raised value becomes
                                            // lasttimesyncint and so the next group's start.
                                            if (timesecond <= timefirst)
                                                timesecond = (short)(timefirst + 1);
                                            myform.FromKernelToUI_HWEXEC_DynamicCoordination(nexttype,
                                                timefirst, (short)(timefirst + 1),
                                                ini, mtb, cvc, vrc, vsb);
                                        }
                                    }
                                    else if (arrayhwexec.Length >= stat)
                                    {
                                        // Different start and end with tokens still left: a
                                        // continuous coordination is sent from timefirst to
                                        // timefirst + 1, and an end earlier than the start is
                                        // first raised to timefirst + 1 so the next group starts
                                        // after this one.
                                        if (timesecond < timefirst)
                                            timesecond = (short)(timefirst + 1);
                                        myform.FromKernelToUI_HWEXEC_DynamicCoordination(nexttype,
                                            timefirst, (short)(timefirst + 1),
                                            ini, mtb, cvc, vrc, vsb);
                                    }
                                    else if ((timesecond == 0) && (timefirst == syncsecond))
                                    {
                                        // After the last group, an end of 0 together with a start
                                        // equal to the previous group's start, kept in syncsecond,
                                        // is sent as a one-shot.
                                        myform.FromKernelToUI_HWEXEC_DynamicCoordinationOneShot(nexttype,
                                            timefirst, timesecond,
                                            ini, mtb, cvc, vrc, vsb);
                                    }
                                    else
                                    {
                                        if (timesecond <= timefirst)
                                            timesecond = (short)(timefirst + 1);
                                        myform.FromKernelToUI_HWEXEC_DynamicCoordination(nexttype,
                                            timefirst, (short)(timefirst + 1),
                                            ini, mtb, cvc, vrc, vsb);
                                    }
                                    // These three assignments chain the groups: syncsecond keeps
                                    // this group's start, lasttimesyncint its end after any raise,
                                    // and that end becomes the next group's start. E.g. groups
                                    // ending at T2:10 and then T3:30 give a second group starting
                                    // at 10.
                                    syncsecond = timefirst;
                                    lasttimesyncint = timesecond;
                                    timefirst = lasttimesyncint;
                                }
                                while (arrayhwexec.Length >= stat);
                            }
                            else if (arrayhwexec[2].Split(':')[1].Contains("DF"))
                            {
                                // DF16 replies use T1 at token 3 and then groups of three tokens,
                                // ARA, RAC and the next T label, each group sending one reply
                                // window from timefirst to timesecond.
                                nextint = 1;
                                stat = 3;
                                timefirst = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T" + nextint.ToString().Trim() + ":"))
                                    timefirst = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                nextint++;
                                do
                                {
                                    // ARA and RAC are parsed as numbers and passed through the
                                    // tools' GetHWExecARA and GetHWExecRAC before use; an absent
                                    // or mislabeled token leaves 0 without calling them.
                                    ara = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("ARA:"))
                                        ara = myform.mytools.GetHWExecARA(Convert.ToInt16(arrayhwexec[stat].Split(':')[1]));
                                    stat++;
                                    rac = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("RAC:"))
                                        rac = myform.mytools.GetHWExecRAC(Convert.ToByte(arrayhwexec[stat].Split(':')[1]));
                                    stat++;
                                    timesecond = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T" + nextint.ToString().Trim() + ":"))
                                        timesecond = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    nextint++;
                                    // lasttimesyncint keeps the end as parsed, before the raise
                                    // just after it, so the next window starts at the parsed end
                                    // even when this window's end was raised to timefirst + 1.
                                    lasttimesyncint = timesecond;
                                    if (timesecond < timefirst)
                                        timesecond = (short)(timefirst + 1);
                                    // E.g. TYPE:DF T1:0 ARA:1 RAC:2 T2:20 gives 7 tokens and sends
                                    // a window from 0 to 20; stat then equals 7, so one more pass
                                    // finds no tokens, raises timesecond 0 to 21 and sends a
                                    // window from 20 to 21 with ARA and RAC 0 before the loop
                                    // ends.
                                    myform.FromKernelToUI_HWEXEC_DynamicDF16Reply(nexttype,
                                          timefirst, timesecond, ara, rac);
                                    timefirst = lasttimesyncint;
                                } while (arrayhwexec.Length >= stat);
                            }
                            else if (arrayhwexec[2].Split(':')[1].Contains("BRD"))
                            {
                                // Broadcast timing is positional: T1 at token 3 and T2 at token 4,
                                // each 0 when absent or mislabeled.
                                timefirst = 0;
                                if ((arrayhwexec.Length >= 4) && arrayhwexec[3].Contains("T1:"))
                                    timefirst = Convert.ToInt16(arrayhwexec[3].Split(':')[1]);
                                timesecond = 0;
                                if ((arrayhwexec.Length >= 5) && arrayhwexec[4].Contains("T2:"))
                                    timesecond = Convert.ToInt16(arrayhwexec[4].Split(':')[1]);
                                myform.FromKernelToUI_HWEXEC_DynamicBroadcast(nexttype, timefirst, timesecond);
                            }
                            else if (arrayhwexec[2].Split(':')[1].Contains("GND"))
                            {
                                // Each ground station is IIS, T1 and a GND token; while its GND
                                // value contains ON it is followed by SLC, the next T label and
                                // another GND token. groundstations counts the stations and
                                // numbers each interrogation sent for them.
                                groundstations = 0;
                                stat = 3;
                                do
                                {
                                    iis = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("IIS:"))
                                        iis = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    groundstations++;
                                    timefirst = 0;
                                    // nextint restarts at 1 for every station, so each station's
                                    // times are labeled T1, T2 and so on independently of earlier
                                    // stations.
                                    nextint = 1;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T" + nextint.ToString().Trim() + ":"))
                                        timefirst = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                    stat++;
                                    nextint++;
                                    groundactive = 0;
                                    if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("GND:"))
                                        groundactive = (byte)(arrayhwexec[stat].Split(':')[1].Contains("ON") ? 1 : 0);
                                    stat++;
                                    // Each ON segment sends one interrogation from timefirst to
                                    // timesecond and its end becomes the next start; a GND token
                                    // whose value lacks ON, or a missing one, ends the station.
                                    while ((groundactive == 1) && (stat <= arrayhwexec.Length))
                                    {
                                        slc = 0;
                                        if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("SLC:"))
                                            slc = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                        stat++;
                                        timesecond = 0;
                                        if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T" + nextint.ToString().Trim() + ":"))
                                            timesecond = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                        stat++;
                                        nextint++;
                                        groundactive = 0;
                                        if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("GND:"))
                                            groundactive = (byte)(arrayhwexec[stat].Split(':')[1].Contains("ON") ? 1 : 0);
                                        stat++;
                                        // An end earlier than the start is raised to the start, so
                                        // a window never runs backwards; e.g. T2:5 after T1:8
                                        // gives a window from 8 to 8.
                                        if (timesecond < timefirst)
                                            timesecond = timefirst;
                                        // E.g. TYPE:GND IIS:3 T1:0 GND:ON SLC:2 T2:10 GND:OFF
                                        // sends station 1 with IIS 3, SLC 2 and the window 0 to
                                        // 10, then the outer loop stops because stat equals the
                                        // array length 9.
                                        myform.FromKernelToUI_HWEXEC_GroundStationInterrogation(groundstations, iis, slc, timefirst, timesecond);
                                        timefirst = timesecond;
                                    }
                                } while (stat < arrayhwexec.Length);
                                // The station count is reported once, after every interrogation
                                // has been sent.
                                myform.FromKernelToUI_HWEXEC_GroundStation(groundstations);
                            }
                        }
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // TCAS_SIM_DATA STATIC TYPE:X
                    else if ((actualcommandtype.Length >= "TCAS_SIM_DATA STATIC TYPE:".Length) && (actualcommandtype.IndexOf("TCAS_SIM_DATA STATIC TYPE:", 0, "TCAS_SIM_DATA STATIC TYPE:".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        //CRIA UM ARRAY CONTENDO OS DADOS ENVIADOS
                        arrayhwexec = actualcommandtype.Split(' ');
                        if (arrayhwexec.Length >= 3)
                        {
                            // Static settings use fixed positions after the type in token 2, with
                            // the same UF0-before-UF test order as the dynamic form but a single
                            // set of fields and no group loop.
                            if (arrayhwexec[2].Split(':')[1].Contains("UF0"))
                            {
                                // UF0 reads RL at token 3, AQ at 4 and T1 at 5, each 0 when absent
                                // or mislabeled.
                                stat = 3;
                                rl = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && (arrayhwexec[stat].Contains("RL:")))
                                    rl = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                aq = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && (arrayhwexec[stat].Contains("AQ:")))
                                    aq = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                timefirst = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T1:"))
                                    timefirst = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                myform.FromKernelToUI_HWEXEC_StaticUF0(rl, aq, timefirst);
                            }
                            else if (arrayhwexec[2].Split(':')[1].Contains("UF"))
                            {
                                // UF reads T1 at token 3, then MTB, CVC, VRC and VSB at tokens 4
                                // to 7; no INI token is read in the static form.
                                stat = 3;
                                timefirst = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T1:"))
                                    timefirst = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                mtb = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("MTB:"))
                                    mtb = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                cvc = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("CVC:"))
                                    cvc = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                vrc = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("VRC:"))
                                    vrc = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                vsb = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("VSB:"))
                                    vsb = Convert.ToByte(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                myform.FromKernelToUI_HWEXEC_StaticCoordination(timefirst, mtb, cvc, vrc, vsb);
                            }
                            else if (arrayhwexec[2].Split(':')[1].Contains("DF"))
                            {
                                // DF reads T1 at token 3, ARA at 4 and RAC at 5, mapping ARA and
                                // RAC through the same tools helpers as the dynamic form.
                                stat = 3;
                                timefirst = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T1:"))
                                    timefirst = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                                stat++;
                                ara = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("ARA:"))
                                    ara = myform.mytools.GetHWExecARA(Convert.ToInt16(arrayhwexec[stat].Split(':')[1]));
                                stat++;
                                rac = 0;
                                if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("RAC:"))
                                    rac = myform.mytools.GetHWExecRAC(Convert.ToByte(arrayhwexec[stat].Split(':')[1]));
                                stat++;
                                myform.FromKernelToUI_HWEXEC_StaticDF16Reply(timefirst, ara, rac);
                            }
                            else if (arrayhwexec[2].Split(':')[1].Contains("BRD"))
                            {
                                // BRD reads only T1 at token 3.
                                timefirst = 0;
                                if ((arrayhwexec.Length >= 4) && arrayhwexec[3].Contains("T1:"))
                                    timefirst = Convert.ToInt16(arrayhwexec[3].Split(':')[1]);
                                myform.FromKernelToUI_HWEXEC_StaticBroadcast(timefirst);
                            }
                        }
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // OWN
                    else if ((actualcommandtype.Length >= "OWN".Length) && (actualcommandtype.IndexOf("OWN", 0, "OWN".Length) >= 0))
                    {
                        // OWN is a prefix test and its fields are positional: T1 at token 1,
                        // TISI_SYNC at 2 and ADDR at 3, each 0 when absent or carrying another
                        // label.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // GET THE 1st COMMAND
                        stat = 1;
                        arrayhwexec = actualcommandtype.Split(' ');
                        timefirst = 0;
                        if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("T1:"))
                            timefirst = Convert.ToInt16(arrayhwexec[stat].Split(':')[1]);
                        // scenariotime is the field that sizes the dynamic frame block and becomes
                        // each dynamic intruder's stop time, so OWN must arrive before the dynamic
                        // header is complete.
                        scenariotime = timefirst;
                        stat++;
                        myform.FromKernelToUI_HWEXEC_ScenarioTime(timefirst);
                        l = 0;
                        if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("TISI_SYNC:"))
                            l = (byte)(arrayhwexec[stat].Split(':')[1].Contains("ON") ? 1 : 0);
                        stat++;
                        myform.FromKernelToUI_HWEXEC_TISI(l);
                        owntadress = 0;
                        if ((arrayhwexec.Length >= (stat + 1)) && arrayhwexec[stat].Contains("ADDR:"))
                            owntadress = Convert.ToInt32(arrayhwexec[stat].Split(':')[1]);
                        stat++;
                        myform.FromKernelToUI_HWEXEC_OwnAddress(owntadress);
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // NUM_STATICS:X
                    else if ((actualcommandtype.Length >= "NUM_STATICS:".Length) && (actualcommandtype.IndexOf("NUM_STATICS:", 0, "NUM_STATICS:".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // nstatics is parsed from the text after the first colon; a value of 0 or
                        // less is only acknowledged and starts no data phase.
                        nstatics = Convert.ToInt16(actualcommandtype.Split(':')[1]);
                        if (nstatics > 0)
                        {
                            nextmessagestatic = true;
                            datapacketbytes = 0;
                            // Each static record is 18 bytes, so NUM_STATICS:3 allocates 54 bytes;
                            // datapacketbytes, the running fill count, is reset to 0.
                            DataPacketMessage = new byte[nstatics * 18];// 18 = section size
                        }
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // STATIC INTRUDER DATA
                    else if (nextmessagestatic == true)
                    {
                        // While nextmessagestatic is set, any buffer that matched none of the text
                        // commands is raw record data, copied unchanged from bufferread rather
                        // than from the trimmed text.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // Chunks are appended at datapacketbytes; a chunk that would run past the
                        // allocated size makes BlockCopy throw, which the outer catch reports.
                        System.Buffer.BlockCopy(bufferread, 0, DataPacketMessage, datapacketbytes, bufferread.Length);
                        datapacketbytes += bufferread.Length;
                        // Decoding starts only when the byte count equals nstatics * 18 exactly;
                        // until then each chunk is acknowledged and Updateibrsv is called, while
                        // the completing chunk skips that call.
                        if (datapacketbytes == (nstatics * 18))
                        {
                            // The flag is cleared before decoding, so a failure while decoding
                            // does not leave the interpreter waiting for more static data.
                            nextmessagestatic = false;
                            stat = 0;
                            // The first pass counts the records whose board byte at offset 0
                            // differs from fruitboard; only those records are decoded, and their
                            // count is sent before them.
                            for (int j = 0; j < nstatics; j++)
                            {
                                if (DataPacketMessage[j * 18] != fruitboard)
                                {
                                    stat++;
                                }
                            }
                            // NumberStatics receives the count of records to be decoded, which is
                            // smaller than nstatics when some records carry the fruitboard number.
                            myform.FromKernelToUI_HWEXEC_NumberStatics(stat);
                            for (int j = 0; j < nstatics; j++)
                            {
                                myintruder.board = DataPacketMessage[j * 18];
                                if (myintruder.board != fruitboard)
                                {
                                    // stat is decremented before each record is decoded, so it
                                    // reaches 0 exactly on the last decoded record, which is then
                                    // flagged with ssi 1.
                                    stat--;
                                    // Offset 1 is a single ASCII mode letter: C gives mode 0, A
                                    // gives mode 2, and any other byte gives mode 1, decoded as
                                    // Mode S. Record layout: 0 board, 1 mode, 2-3 code or address,
                                    // 4-5 Mode S word, 6 ws byte, 7 power, 8-9 range, 10-11
                                    // altitude code, 12 bearing, 14-15 start, 16-17 stop.
                                    actualcommandtype = Encoding.ASCII.GetString(DataPacketMessage, (j * 18) + 1, 1).ToUpper();
                                    if (actualcommandtype.CompareTo("C") == 0)
                                        myintruder.mode = 0;
                                    else if (actualcommandtype.CompareTo("A") == 0)
                                        myintruder.mode = 2;
                                    else
                                        myintruder.mode = 1;
                                    switch (myintruder.mode)
                                    {
                                        case 0: //MODO C
                                            // Offsets are j * 18 plus the field offset; e.g.
                                            // record 2 reads its code from bytes 38 and 39.
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 2, mysixteenbit, 0, 2);
                                            myintruder.modea = BitConverter.ToInt16(mysixteenbit, 0);
                                            // Bit 7 of byte 6 splits ws1 and ws2: when set, ws1 is
                                            // the low seven bits minus 1 and ws2 the low seven
                                            // bits, so 0x94 gives 19 and 20; when clear both take
                                            // the low seven bits, so 0x14 gives 20 and 20.
                                            if ((DataPacketMessage[(j * 18) + 6] & 0x80) == 0x80)
                                            {
                                                myintruder.ws1 = (byte)((DataPacketMessage[(j * 18) + 6] & 0x7f) - 1);
                                                myintruder.ws2 = (byte)(DataPacketMessage[(j * 18) + 6] & 0x7f);
                                            }
                                            else
                                            {
                                                myintruder.ws1 = (byte)(DataPacketMessage[(j * 18) + 6] & 0x7f);
                                                myintruder.ws2 = myintruder.ws1;
                                            }
                                            // The power byte at offset 7 is converted by the
                                            // tools' GetHWExecPower before it is stored.
                                            myintruder.power = myform.mytools.GetHWExecPower(DataPacketMessage[(j * 18) + 7]);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 8, mysixteenbit, 0, 2);
                                            // Range is the signed 16-bit value divided by 123.4754
                                            // for Mode C and A records; e.g. a raw 1235 gives
                                            // about 10.00.
                                            myintruder.range = BitConverter.ToInt16(mysixteenbit, 0) / (double)123.4754;
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 10, mysixteenbit, 0, 2);
                                            altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                            myintruder.altitude = 0;
                                            // The altitude code is decoded only when its bit 15 is
                                            // set; acmode then becomes 1 when bit 4 of the decoded
                                            // code is clear and 0 when it is set. With bit 15
                                            // clear the altitude is 0 and acmode keeps whatever
                                            // the shared object held.
                                            if ((altcode & 0x8000) >= 1)
                                            {
                                                decodedaltcode = myform.mytools.GetModeCAltitudeCode(altcode);
                                                myintruder.acmode = ((decodedaltcode & 0x10) >> 4) != 0 ? (byte)0 : (byte)1;
                                                myintruder.altitude = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                            }
                                            // The bearing byte is scaled by 1.40625, so 0 to 255
                                            // covers 0 to 358.59 degrees; 32 gives exactly 45.0
                                            // and 64 exactly 90.0, because 1.40625 is a binary
                                            // fraction and the products are exact.
                                            dblbearing = (double)(DataPacketMessage[(j * 18) + 12] * 1.40625);
                                            // This chain snaps the bearing to the nearest
                                            // 45-degree sector with each upper bound inclusive,
                                            // e.g. 22.5 gives 0 and 23.9 gives 45; it also sets
                                            // replyantenna 4 and a quadrant that the next chain
                                            // replaces for Mode C and A.
                                            if ((dblbearing <= 22.5) || (dblbearing > 337.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 0;
                                                myintruder.bearing = 0;
                                            }
                                            else if ((dblbearing > 22.5) && (dblbearing <= 67.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 1;
                                                myintruder.bearing = 45;
                                            }
                                            else if ((dblbearing > 67.5) && (dblbearing <= 112.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 1;
                                                myintruder.bearing = 90;
                                            }
                                            else if ((dblbearing > 112.5) && (dblbearing <= 157.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 135;
                                            }
                                            else if ((dblbearing > 157.5) && (dblbearing <= 202.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 180;
                                            }
                                            else if ((dblbearing > 202.5) && (dblbearing <= 247.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 225;
                                            }
                                            else if ((dblbearing > 247.5) && (dblbearing <= 292.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 3;
                                                myintruder.bearing = 270;
                                            }
                                            else if ((dblbearing > 292.5) && (dblbearing <= 337.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 3;
                                                myintruder.bearing = 315;
                                            }
                                            // The second chain sets replyquadrant from the
                                            // unsnapped bearing: below 45 gives 0, 45 up to 135
                                            // gives 1, 135 through 225 gives 2, above 225 through
                                            // 315 gives 3 and above 315 gives 0, with the exact
                                            // boundary values settled by the ws widths.
                                            if ((dblbearing >= 0) && (dblbearing < 45))
                                            {
                                                myintruder.replyquadrant = 0;
                                            }
                                            else if ((dblbearing >= 45) && (dblbearing < 135))
                                            {
                                                // Exactly 45 degrees, byte 32, goes to quadrant 0
                                                // when ws1 or ws2 exceeds 19 and to quadrant 1
                                                // otherwise.
                                                if (dblbearing == 45)
                                                {
                                                    if ((myintruder.ws1 > 19) || (myintruder.ws2 > 19))
                                                        myintruder.replyquadrant = 0;
                                                    else
                                                        myintruder.replyquadrant = 1;
                                                }
                                                else
                                                    myintruder.replyquadrant = 1;
                                            }
                                            else if ((dblbearing >= 135) && (dblbearing <= 225))
                                            {
                                                // Exactly 135, byte 96, moves to quadrant 1 and
                                                // exactly 225, byte 160, moves to quadrant 3 when
                                                // ws1 or ws2 exceeds 14; otherwise both stay in
                                                // quadrant 2.
                                                if ((dblbearing == 135) || (dblbearing == 225))
                                                {
                                                    if (dblbearing == 135)
                                                    {
                                                        if ((myintruder.ws1 > 14) || (myintruder.ws2 > 14))
                                                            myintruder.replyquadrant = 1;
                                                        else
                                                            myintruder.replyquadrant = 2;
                                                    }
                                                    if (dblbearing == 225)
                                                    {
                                                        if ((myintruder.ws1 > 14) || (myintruder.ws2 > 14))
                                                            myintruder.replyquadrant = 3;
                                                        else
                                                            myintruder.replyquadrant = 2;
                                                    }
                                                }
                                                else
                                                    myintruder.replyquadrant = 2;
                                            }
                                            else if ((dblbearing > 225) && (dblbearing <= 315))
                                            {
                                                // Exactly 315, byte 224, goes to quadrant 0; the
                                                // rest of this range goes to 3.
                                                if (dblbearing == 315)
                                                    myintruder.replyquadrant = 0;
                                                else
                                                    myintruder.replyquadrant = 3;
                                            }
                                            else
                                            {
                                                myintruder.replyquadrant = 0;
                                            }
                                            // replyantenna 1 replaces the 4 set by the sector
                                            // chain, so every Mode C record is sent with antenna
                                            // 1.
                                            myintruder.replyantenna = 1;
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 14, mysixteenbit, 0, 2);
                                            // Start and stop are 16-bit values divided by 10 with
                                            // integer division, which truncates toward zero, so
                                            // 125 gives 12 and -5 gives 0.
                                            myintruder.startingat = (short)(BitConverter.ToInt16(mysixteenbit, 0) / 10);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 16, mysixteenbit, 0, 2);
                                            myintruder.stoppingat = (short)(BitConverter.ToInt16(mysixteenbit, 0) / 10);
                                            ssi = (byte)(stat == 0 ? 1 : 0);
                                            // The message number is j + 1, the record's 1-based
                                            // position in the packet, which counts skipped fruit
                                            // records too, so numbers can have gaps.
                                            myform.FromKernelToUI_HWEXEC_StaticModeCMessage((short)(j + 1), myintruder.board,
                                                                                        myintruder.modea, myintruder.ws1, myintruder.ws2, myintruder.replyantenna, myintruder.replyquadrant,
                                                                                        myintruder.power, myintruder.range, myintruder.bearing, myintruder.altitude, myintruder.acmode,
                                                                                        myintruder.startingat, myintruder.stoppingat, ssi);
                                            break;
                                        // Mode A records use the same layout and computations as
                                        // Mode C and are reported through the same
                                        // StaticModeCMessage call; the stored mode value 2 is not
                                        // among its arguments.
                                        case 2: //MODO A
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 2, mysixteenbit, 0, 2);
                                            myintruder.modea = BitConverter.ToInt16(mysixteenbit, 0);
                                            if ((DataPacketMessage[(j * 18) + 6] & 0x80) == 0x80)
                                            {
                                                myintruder.ws1 = (byte)((DataPacketMessage[(j * 18) + 6] & 0x7f) - 1);
                                                myintruder.ws2 = (byte)(DataPacketMessage[(j * 18) + 6] & 0x7f);
                                            }
                                            else
                                            {
                                                myintruder.ws1 = (byte)(DataPacketMessage[(j * 18) + 6] & 0x7f);
                                                myintruder.ws2 = myintruder.ws1;
                                            }
                                            myintruder.power = myform.mytools.GetHWExecPower(DataPacketMessage[(j * 18) + 7]);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 8, mysixteenbit, 0, 2);
                                            myintruder.range = BitConverter.ToInt16(mysixteenbit, 0) / (double)123.4754;
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 10, mysixteenbit, 0, 2);
                                            altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                            myintruder.altitude = 0;
                                            if ((altcode & 0x8000) >= 1)
                                            {
                                                decodedaltcode = myform.mytools.GetModeCAltitudeCode(altcode);
                                                myintruder.acmode = ((decodedaltcode & 0x10) >> 4) != 0 ? (byte)0 : (byte)1;
                                                myintruder.altitude = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                            }
                                            dblbearing = (double)(DataPacketMessage[(j * 18) + 12] * 1.40625);
                                            if ((dblbearing <= 22.5) || (dblbearing > 337.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 0;
                                                myintruder.bearing = 0;
                                            }
                                            else if ((dblbearing > 22.5) && (dblbearing <= 67.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 1;
                                                myintruder.bearing = 45;
                                            }
                                            else if ((dblbearing > 67.5) && (dblbearing <= 112.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 1;
                                                myintruder.bearing = 90;
                                            }
                                            else if ((dblbearing > 112.5) && (dblbearing <= 157.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 135;
                                            }
                                            else if ((dblbearing > 157.5) && (dblbearing <= 202.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 180;
                                            }
                                            else if ((dblbearing > 202.5) && (dblbearing <= 247.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 225;
                                            }
                                            else if ((dblbearing > 247.5) && (dblbearing <= 292.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 3;
                                                myintruder.bearing = 270;
                                            }
                                            else if ((dblbearing > 292.5) && (dblbearing <= 337.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 3;
                                                myintruder.bearing = 315;
                                            }
                                            if ((dblbearing >= 0) && (dblbearing < 45))
                                            {
                                                myintruder.replyquadrant = 0;
                                            }
                                            else if ((dblbearing >= 45) && (dblbearing < 135))
                                            {
                                                if (dblbearing == 45)
                                                {
                                                    if ((myintruder.ws1 > 19) || (myintruder.ws2 > 19))
                                                        myintruder.replyquadrant = 0;
                                                    else
                                                        myintruder.replyquadrant = 1;
                                                }
                                                else
                                                    myintruder.replyquadrant = 1;
                                            }
                                            else if ((dblbearing >= 135) && (dblbearing <= 225))
                                            {
                                                if ((dblbearing == 135) || (dblbearing == 225))
                                                {
                                                    if (dblbearing == 135)
                                                    {
                                                        if ((myintruder.ws1 > 14) || (myintruder.ws2 > 14))
                                                            myintruder.replyquadrant = 1;
                                                        else
                                                            myintruder.replyquadrant = 2;
                                                    }
                                                    if (dblbearing == 225)
                                                    {
                                                        if ((myintruder.ws1 > 14) || (myintruder.ws2 > 14))
                                                            myintruder.replyquadrant = 3;
                                                        else
                                                            myintruder.replyquadrant = 2;
                                                    }
                                                }
                                                else
                                                    myintruder.replyquadrant = 2;
                                            }
                                            else if ((dblbearing > 225) && (dblbearing <= 315))
                                            {
                                                if (dblbearing == 315)
                                                    myintruder.replyquadrant = 0;
                                                else
                                                    myintruder.replyquadrant = 3;
                                            }
                                            else
                                            {
                                                myintruder.replyquadrant = 0;
                                            }
                                            myintruder.replyantenna = 1;
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 14, mysixteenbit, 0, 2);
                                            myintruder.startingat = (short)(BitConverter.ToInt16(mysixteenbit, 0) / 10);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 16, mysixteenbit, 0, 2);
                                            myintruder.stoppingat = (short)(BitConverter.ToInt16(mysixteenbit, 0) / 10);
                                            ssi = (byte)(stat == 0 ? 1 : 0);
                                            myform.FromKernelToUI_HWEXEC_StaticModeCMessage((short)(j + 1), myintruder.board,
                                                                                        myintruder.modea, myintruder.ws1, myintruder.ws2, myintruder.replyantenna, myintruder.replyquadrant,
                                                                                        myintruder.power, myintruder.range, myintruder.bearing, myintruder.altitude, myintruder.acmode,
                                                                                        myintruder.startingat, myintruder.stoppingat, ssi);
                                            break;
                                        case 1: //MODO S
                                            // Mode S records read the address from bytes 2-3 and a
                                            // packed word from bytes 4-5 in place of the ws byte;
                                            // byte 6 is not read for them.
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 2, mysixteenbit, 0, 2);
                                            myintruder.modesaa = BitConverter.ToInt16(mysixteenbit, 0);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 4, mysixteenbit, 0, 2);
                                            replybase = BitConverter.ToInt16(mysixteenbit, 0);
                                            // Bit groups of the word: bits 0-2 plus 8 give riaq1,
                                            // bits 3-5 riaq0, bits 6-8 sl, bits 9-11 ca and bit 12
                                            // vs; e.g. 0x1A4B gives riaq1 11, riaq0 1, sl 1, ca 5
                                            // and vs 1.
                                            myintruder.riaq1 = (byte)((replybase & 0x7) + 8);
                                            myintruder.riaq0 = (byte)((replybase & 0x38) >> 3);
                                            myintruder.sl = (byte)((replybase & 0x1C0) >> 6);
                                            myintruder.ca = (byte)((replybase & 0xE00) >> 9);
                                            myintruder.vs = (byte)((replybase & 0x1000) >> 12);
                                            // bingilham is assigned only in Mode S records, always
                                            // as false.
                                            myintruder.bingilham = false;
                                            myintruder.power = myform.mytools.GetHWExecPower(DataPacketMessage[(j * 18) + 7]);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 8, mysixteenbit, 0, 2);
                                            // Mode S range uses the divisor 494.4381 instead of
                                            // 123.4754; e.g. a raw 4944 gives about 10.00.
                                            myintruder.range = BitConverter.ToInt16(mysixteenbit, 0) / (double)494.4381;
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 10, mysixteenbit, 0, 2);
                                            altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                            // Mode S altitude is always decoded, through
                                            // GetModeSAltitudeCode, with no bit 15 test, and
                                            // acmode always follows bit 4 of the decoded code.
                                            decodedaltcode = myform.mytools.GetModeSAltitudeCode(altcode);
                                            myintruder.acmode = ((decodedaltcode & 0x10) >> 4) != 0 ? (byte)0 : (byte)1;
                                            myintruder.altitude = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                            dblbearing = (double)(DataPacketMessage[(j * 18) + 12] * 1.40625);
                                            if ((dblbearing <= 22.5) || (dblbearing > 337.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 0;
                                                myintruder.bearing = 0;
                                            }
                                            else if ((dblbearing > 22.5) && (dblbearing <= 67.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 1;
                                                myintruder.bearing = 45;
                                            }
                                            else if ((dblbearing > 67.5) && (dblbearing <= 112.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 1;
                                                myintruder.bearing = 90;
                                            }
                                            else if ((dblbearing > 112.5) && (dblbearing <= 157.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 135;
                                            }
                                            else if ((dblbearing > 157.5) && (dblbearing <= 202.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 180;
                                            }
                                            else if ((dblbearing > 202.5) && (dblbearing <= 247.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 2;
                                                myintruder.bearing = 225;
                                            }
                                            else if ((dblbearing > 247.5) && (dblbearing <= 292.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 3;
                                                myintruder.bearing = 270;
                                            }
                                            else if ((dblbearing > 292.5) && (dblbearing <= 337.5))
                                            {
                                                myintruder.replyantenna = 4;
                                                myintruder.replyquadrant = 3;
                                                myintruder.bearing = 315;
                                            }
                                            // Mode S keeps the quadrant from the sector chain with
                                            // no ws-based adjustment, and replyantenna is then set
                                            // to 3 in place of the 4 from that chain.
                                            myintruder.replyantenna = 3;
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 13, mysixteenbit, 0, 2);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 14, mysixteenbit, 0, 2);
                                            // The start word comes from offset 14 and the stop
                                            // word from offset 16, both passed through timefirst
                                            // and timesecond and divided by 10 like the other
                                            // modes.
                                            timefirst = BitConverter.ToInt16(mysixteenbit, 0);
                                            myintruder.startingat = (short)(timefirst / 10);
                                            System.Buffer.BlockCopy(DataPacketMessage, (j * 18) + 16, mysixteenbit, 0, 2);
                                            timesecond = BitConverter.ToInt16(mysixteenbit, 0);
                                            myintruder.stoppingat = (short)(timesecond / 10);
                                            ssi = (byte)(stat == 0 ? 1 : 0);
                                            // Mode S records go to StaticModeSMessage with the
                                            // address and the five packed fields in place of the
                                            // code and ws values.
                                            myform.FromKernelToUI_HWEXEC_StaticModeSMessage((short)(j + 1), myintruder.board,
                                                                                        myintruder.modesaa, myintruder.riaq1, myintruder.riaq0, myintruder.sl, myintruder.ca, myintruder.vs,
                                                                                        myintruder.replyantenna, myintruder.replyquadrant,
                                                                                        myintruder.power, myintruder.range, myintruder.bearing, myintruder.altitude, myintruder.acmode,
                                                                                        myintruder.startingat, myintruder.stoppingat, ssi);
                                            break;
                                    }
                                }
                            }
                        }
                        else
                            myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // NUM_DYNAMIC:X
                    else if ((actualcommandtype.Length >= "NUM_DYNAMIC:".Length) && (actualcommandtype.IndexOf("NUM_DYNAMIC:", 0, "NUM_DYNAMIC:".Length) >= 0))
                    {
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        // ndynamics is reported to the UI before its sign is checked, so a count
                        // of 0 is reported too but starts no data phase.
                        ndynamics = Convert.ToInt16(actualcommandtype.Split(':')[1]);
                        myform.FromKernelToUI_HWEXEC_NumberDynamics(ndynamics);
                        if (ndynamics > 0)
                        {
                            nextmessageheaderdynamic = true;
                            datapacketbytes = 0;
                            // Header records are 7 bytes per intruder, so NUM_DYNAMIC:2 expects 14
                            // header bytes; LDynamicIntruders gets one slot per intruder to carry
                            // the header values into the frame decode.
                            DataPacketMessage = new byte[ndynamics * 7];
                            LDynamicIntruders = new IntruderData[ndynamics];
                        }
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    // DYNAMIC MESSAGE HEADER
                    else if (nextmessageheaderdynamic == true)
                    {
                        // With the header flag set, the next buffers that match no command are
                        // appended to the header block just as static data is, but Updateibrsv is
                        // called on every chunk, the completing one included.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        //HEADER
                        System.Buffer.BlockCopy(bufferread, 0, DataPacketMessage, datapacketbytes, bufferread.Length);
                        datapacketbytes += bufferread.Length;
                        // Header layout per 7-byte record: 0 board, 1 mode letter, 2-3 Mode A or C
                        // code or Mode S address, 4-5 packed Mode S word, 6 ws byte for Mode C and
                        // A.
                        if (datapacketbytes == (ndynamics * 7))
                        {
                            nextmessageheaderdynamic = false;
                            //FIRST VECTOR ARRAY 
                            for (int j = 0; j < ndynamics; j++)
                            {
                                //RECEBE O TIPO TAL
                                LDynamicIntruders[j] = new IntruderData(0);
                                // Every slot gets a fresh IntruderData, so unlike the static
                                // decode no field carries over from another intruder, and no board
                                // is skipped here whatever fruitboard holds.
                                LDynamicIntruders[j].board = DataPacketMessage[j * 7];
                                actualcommandtype = Encoding.ASCII.GetString(DataPacketMessage, (j * 7) + 1, 1).ToUpper();
                                //SEPARA O TIPO TAL
                                if (actualcommandtype.CompareTo("C") == 0)
                                    LDynamicIntruders[j].mode = 0;
                                else if (actualcommandtype.CompareTo("A") == 0)
                                    LDynamicIntruders[j].mode = 2;
                                else
                                    LDynamicIntruders[j].mode = 1;
                                //PARA CADA TIPO
                                switch (LDynamicIntruders[j].mode)
                                {
                                    case 0: //MODO C
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 2, mysixteenbit, 0, 2);
                                        LDynamicIntruders[j].modea = BitConverter.ToInt16(mysixteenbit, 0);
                                        // Same ws split as the static records: with bit 7 set, ws1
                                        // is one below ws2.
                                        if ((DataPacketMessage[(j * 7) + 6] & 0x80) == 0x80)
                                        {
                                            LDynamicIntruders[j].ws1 = (byte)((DataPacketMessage[(j * 7) + 6] & 0x7f) - 1);
                                            LDynamicIntruders[j].ws2 = (byte)(DataPacketMessage[(j * 7) + 6] & 0x7f);
                                        }
                                        else
                                        {
                                            LDynamicIntruders[j].ws1 = (byte)(DataPacketMessage[(j * 7) + 6] & 0x7f);
                                            LDynamicIntruders[j].ws2 = LDynamicIntruders[j].ws1;
                                        }
                                        break;
                                    case 2: //MODO A
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 2, mysixteenbit, 0, 2);
                                        LDynamicIntruders[j].modea = BitConverter.ToInt16(mysixteenbit, 0);
                                        if ((DataPacketMessage[(j * 7) + 6] & 0x80) == 0x80)
                                        {
                                            LDynamicIntruders[j].ws1 = (byte)((DataPacketMessage[(j * 7) + 6] & 0x7f) - 1);
                                            LDynamicIntruders[j].ws2 = (byte)(DataPacketMessage[(j * 7) + 6] & 0x7f);
                                        }
                                        else
                                        {
                                            LDynamicIntruders[j].ws1 = (byte)(DataPacketMessage[(j * 7) + 6] & 0x7f);
                                            LDynamicIntruders[j].ws2 = LDynamicIntruders[j].ws1;
                                        }
                                        break;
                                    case 1: //MODO S
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 2, mysixteenbit, 0, 2);
                                        LDynamicIntruders[j].modesaa = BitConverter.ToInt16(mysixteenbit, 0);
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 4, mysixteenbit, 0, 2);
                                        replybase = BitConverter.ToInt16(mysixteenbit, 0);
                                        // Same bit groups as the static Mode S word: riaq1 from
                                        // bits 0-2 plus 8, then riaq0, sl, ca and vs.
                                        LDynamicIntruders[j].riaq1 = (byte)((replybase & 0x7) + 8);
                                        LDynamicIntruders[j].riaq0 = (byte)((replybase & 0x38) >> 3);
                                        LDynamicIntruders[j].sl = (byte)((replybase & 0x1C0) >> 6);
                                        LDynamicIntruders[j].ca = (byte)((replybase & 0xE00) >> 9);
                                        LDynamicIntruders[j].vs = (byte)((replybase & 0x1000) >> 12);
                                        break;
                                }
                            }
                            // The finished header switches the interpreter to the frame phase; the
                            // frame block is sized from scenariotime as set by the last OWN
                            // command, so 2 intruders with scenariotime 60 need 2*10*7*60 = 8400
                            // bytes.
                            nextmessagecontentdynamic = true;
                            datapacketbytes = 0;
                            DataPacketMessage = new byte[ndynamics * 10 * 7 * scenariotime];
                        }
                        myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                    //SECOND VECTOR ARRAY 
                    else if (nextmessagecontentdynamic == true)
                    {
                        // Frame chunks are appended like the header, and decoding waits for
                        // exactly ndynamics*10*7*scenariotime bytes.
                        answer = myform.myTTG7000Dictionary.TTG7000_GetKey(eDictionaryTTG7000.TTG7000_ANSWER_ACK);
                        System.Buffer.BlockCopy(bufferread, 0, DataPacketMessage, datapacketbytes, bufferread.Length);
                        datapacketbytes += bufferread.Length;
                        // The block is ordered frame by frame: frame k starts at k*ndynamics*7 and
                        // intruder j sits 7*j bytes into it, so the block holds 10*scenariotime
                        // frames, of which only frames 0 and 50 are read.
                        if (datapacketbytes == (ndynamics * 10 * 7 * scenariotime))
                        {
                            nextmessagecontentdynamic = false;
                            for (int j = 0; j < ndynamics; j++)
                            {
                                // Frame record layout: 0 power, 1-2 range, 3-4 altitude code, 5
                                // bearing byte, 6 flags; offset j*7 is intruder j in frame 0.
                                LDynamicIntruders[j].power = myform.mytools.GetHWExecPower(DataPacketMessage[(j * 7)]);
                                dblbearing = (double)(DataPacketMessage[(j * 7) + 5] * 1.40625);
                                //FIXED BEARING TO TRACK NEW
                                if ((dblbearing <= 22.5) || (dblbearing > 337.5))
                                {
                                    // This sector chain sets quadrant, bearing and track but not
                                    // replyantenna, which comes from the flags byte afterwards.
                                    LDynamicIntruders[j].replyquadrant = 0;
                                    LDynamicIntruders[j].bearing = 0;
                                    // track is the snapped bearing plus 180 degrees kept between
                                    // -135 and 180: 0 gives 180, 90 gives -90 and 270 gives 90.
                                    LDynamicIntruders[j].track = 180;
                                }
                                else if ((dblbearing > 22.5) && (dblbearing <= 67.5))
                                {
                                    LDynamicIntruders[j].replyquadrant = 1;
                                    LDynamicIntruders[j].bearing = 45;
                                    LDynamicIntruders[j].track = -135;
                                }
                                else if ((dblbearing > 67.5) && (dblbearing <= 112.5))
                                {
                                    LDynamicIntruders[j].replyquadrant = 1;
                                    LDynamicIntruders[j].bearing = 90;
                                    LDynamicIntruders[j].track = -90;
                                }
                                else if ((dblbearing > 112.5) && (dblbearing <= 157.5))
                                {
                                    LDynamicIntruders[j].replyquadrant = 2;
                                    LDynamicIntruders[j].bearing = 135;
                                    LDynamicIntruders[j].track = -45;
                                }
                                else if ((dblbearing > 157.5) && (dblbearing <= 202.5))
                                {
                                    LDynamicIntruders[j].replyquadrant = 2;
                                    LDynamicIntruders[j].bearing = 180;
                                    LDynamicIntruders[j].track = 0;
                                }
                                else if ((dblbearing > 202.5) && (dblbearing <= 247.5))
                                {
                                    LDynamicIntruders[j].replyquadrant = 2;
                                    LDynamicIntruders[j].bearing = 225;
                                    LDynamicIntruders[j].track = 45;
                                }
                                else if ((dblbearing > 247.5) && (dblbearing <= 292.5))
                                {
                                    LDynamicIntruders[j].replyquadrant = 3;
                                    LDynamicIntruders[j].bearing = 270;
                                    LDynamicIntruders[j].track = 90;
                                }
                                else if ((dblbearing > 292.5) && (dblbearing <= 337.5))
                                {
                                    LDynamicIntruders[j].replyquadrant = 3;
                                    LDynamicIntruders[j].bearing = 315;
                                    LDynamicIntruders[j].track = 135;
                                }
                                // Bits 3-4 of the flags byte give replyantenna 0 to 3; e.g. 0x1A
                                // gives antenna 3 and, from bits 0-1, case 2.
                                LDynamicIntruders[j].replyantenna = (byte)((DataPacketMessage[(j * 7) + 6] & 0x18) >> 3);
                                // Bits 0-1 choose squitter and reply: 0 neither, 1 reply only, 2
                                // squitter only, 3 both; enable is set to true in every case.
                                switch ((byte)(DataPacketMessage[(j * 7) + 6] & 0x03))
                                {
                                    case 0:
                                        LDynamicIntruders[j].enable = true;
                                        LDynamicIntruders[j].dosquitter = false;
                                        LDynamicIntruders[j].doreply = false;
                                        break;
                                    case 1:
                                        LDynamicIntruders[j].enable = true;
                                        LDynamicIntruders[j].dosquitter = false;
                                        LDynamicIntruders[j].doreply = true;
                                        break;
                                    case 2:
                                        LDynamicIntruders[j].enable = true;
                                        LDynamicIntruders[j].dosquitter = true;
                                        LDynamicIntruders[j].doreply = false;
                                        break;
                                    case 3:
                                        LDynamicIntruders[j].enable = true;
                                        LDynamicIntruders[j].dosquitter = true;
                                        LDynamicIntruders[j].doreply = true;
                                        break;
                                }
                                // Every dynamic intruder runs from 0 to scenariotime.
                                LDynamicIntruders[j].startingat = 0;
                                LDynamicIntruders[j].stoppingat = scenariotime;
                                // The mode comes from the header decode, which is why the header
                                // phase has to complete first; Mode C and A adjust the quadrant
                                // with the same rules as the static records, while Mode S keeps
                                // the sector quadrant.
                                switch (LDynamicIntruders[j].mode)
                                {
                                    case 0: //MODO C
                                        if ((dblbearing >= 0) && (dblbearing < 45))
                                        {
                                            LDynamicIntruders[j].replyquadrant = 0;
                                        }
                                        else if ((dblbearing >= 45) && (dblbearing < 135))
                                        {
                                            if (dblbearing == 45)
                                            {
                                                if ((LDynamicIntruders[j].ws1 > 19) || (LDynamicIntruders[j].ws2 > 19))
                                                    LDynamicIntruders[j].replyquadrant = 0;
                                                else
                                                    LDynamicIntruders[j].replyquadrant = 1;
                                            }
                                            else
                                                LDynamicIntruders[j].replyquadrant = 1;
                                        }
                                        else if ((dblbearing >= 135) && (dblbearing <= 225))
                                        {
                                            if ((dblbearing == 135) || (dblbearing == 225))
                                            {
                                                if (dblbearing == 135)
                                                {
                                                    if ((LDynamicIntruders[j].ws1 > 14) || (LDynamicIntruders[j].ws2 > 14))
                                                        LDynamicIntruders[j].replyquadrant = 1;
                                                    else
                                                        LDynamicIntruders[j].replyquadrant = 2;
                                                }
                                                if (dblbearing == 225)
                                                {
                                                    if ((LDynamicIntruders[j].ws1 > 14) || (LDynamicIntruders[j].ws2 > 14))
                                                        LDynamicIntruders[j].replyquadrant = 3;
                                                    else
                                                        LDynamicIntruders[j].replyquadrant = 2;
                                                }
                                            }
                                            else
                                                LDynamicIntruders[j].replyquadrant = 2;
                                        }
                                        else if ((dblbearing > 225) && (dblbearing <= 315))
                                        {
                                            if (dblbearing == 315)
                                                LDynamicIntruders[j].replyquadrant = 0;
                                            else
                                                LDynamicIntruders[j].replyquadrant = 3;
                                        }
                                        else
                                        {
                                            LDynamicIntruders[j].replyquadrant = 0;
                                        }
                                        // Range and altitude here come from frame 0, at offsets 1
                                        // and 3 of the frame record.
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 1, mysixteenbit, 0, 2);
                                        LDynamicIntruders[j].range = BitConverter.ToInt16(mysixteenbit, 0) / (double)123.4754;
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 3, mysixteenbit, 0, 2);
                                        altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                        LDynamicIntruders[j].altitude = 0;
                                        if ((altcode & 0x8000) >= 1)
                                        {
                                            decodedaltcode = myform.mytools.GetModeCAltitudeCode(altcode);
                                            LDynamicIntruders[j].acmode = ((decodedaltcode & 0x10) >> 4) != 0 ? (byte)0 : (byte)1;
                                            LDynamicIntruders[j].altitude = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                        }
                                        // Frame 50 starts at ndynamics*50*7 and exists only when
                                        // the block holds more than 50 frames, that is
                                        // 10*scenariotime > 50, which is exactly scenariotime > 5;
                                        // otherwise velocity is 0.
                                        if (scenariotime > 5)
                                        {
                                            System.Buffer.BlockCopy(DataPacketMessage,
                                                                    ((j * 7) + 1) + ((ndynamics * 50) * 7),
                                                                    mysixteenbit, 0, 2);
                                            // Velocity is the absolute range change between frames
                                            // 0 and 50 times 720; e.g. ranges 10.0 and 9.5 give
                                            // 0.5*720 = 360.
                                            LDynamicIntruders[j].velocity = (Math.Abs(LDynamicIntruders[j].range - (BitConverter.ToInt16(mysixteenbit, 0) / (double)123.4754))) * 720;
                                        }
                                        else
                                            LDynamicIntruders[j].velocity = 0;
                                        if (scenariotime > 5)
                                        {
                                            System.Buffer.BlockCopy(DataPacketMessage,
                                                                    ((j * 7) + 3) + ((ndynamics * 50) * 7),
                                                                    mysixteenbit, 0, 2);
                                            altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                            // Vertical speed needs bit 15 set at frame 50 and is
                                            // the frame 50 altitude minus the frame 0 altitude,
                                            // times 12; a frame 0 code with bit 15 clear counts as
                                            // altitude 0.
                                            if ((altcode & 0x8000) >= 1)
                                            {
                                                decodedaltcode = myform.mytools.GetModeCAltitudeCode(altcode);
                                                // dblbearing is reused to hold the frame 50
                                                // altitude; the bearing is no longer read at this
                                                // point because the quadrant was already chosen from
                                                // it.
                                                dblbearing = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                                LDynamicIntruders[j].verticalspeed = (dblbearing - LDynamicIntruders[j].altitude) * 12;
                                            }
                                            else
                                                LDynamicIntruders[j].verticalspeed = 0;
                                        }
                                        else
                                            LDynamicIntruders[j].verticalspeed = 0;
                                        // ssi is 1 only for the last intruder, where j + 1 equals
                                        // ndynamics.
                                        ssi = (byte)((j + 1) == ndynamics ? 1 : 0);
                                        myform.FromKernelToUI_HWEXEC_DynamicModeCMessage((short)(j + 1), LDynamicIntruders[j].board,
                                            LDynamicIntruders[j].modea, LDynamicIntruders[j].ws1, LDynamicIntruders[j].ws2,
                                            LDynamicIntruders[j].replyantenna, LDynamicIntruders[j].replyquadrant,
                                            LDynamicIntruders[j].power, LDynamicIntruders[j].range, LDynamicIntruders[j].bearing,
                                            LDynamicIntruders[j].altitude, LDynamicIntruders[j].velocity, LDynamicIntruders[j].verticalspeed,
                                            LDynamicIntruders[j].track,
                                            LDynamicIntruders[j].startingat, LDynamicIntruders[j].stoppingat, LDynamicIntruders[j].acmode,
                                            Convert.ToByte(LDynamicIntruders[j].enable), Convert.ToByte(LDynamicIntruders[j].doreply), Convert.ToByte(LDynamicIntruders[j].dosquitter), ssi);
                                        break;
                                    // Mode A repeats the Mode C quadrant, range, altitude,
                                    // velocity and vertical speed computations and is reported
                                    // through DynamicModeAMessage.
                                    case 2: //MODO A
                                        if ((dblbearing >= 0) && (dblbearing < 45))
                                        {
                                            LDynamicIntruders[j].replyquadrant = 0;
                                        }
                                        else if ((dblbearing >= 45) && (dblbearing < 135))
                                        {
                                            if (dblbearing == 45)
                                            {
                                                if ((LDynamicIntruders[j].ws1 > 19) || (LDynamicIntruders[j].ws2 > 19))
                                                    LDynamicIntruders[j].replyquadrant = 0;
                                                else
                                                    LDynamicIntruders[j].replyquadrant = 1;
                                            }
                                            else
                                                LDynamicIntruders[j].replyquadrant = 1;
                                        }
                                        else if ((dblbearing >= 135) && (dblbearing <= 225))
                                        {
                                            if ((dblbearing == 135) || (dblbearing == 225))
                                            {
                                                if (dblbearing == 135)
                                                {
                                                    if ((LDynamicIntruders[j].ws1 > 14) || (LDynamicIntruders[j].ws2 > 14))
                                                        LDynamicIntruders[j].replyquadrant = 1;
                                                    else
                                                        LDynamicIntruders[j].replyquadrant = 2;
                                                }
                                                if (dblbearing == 225)
                                                {
                                                    if ((LDynamicIntruders[j].ws1 > 14) || (LDynamicIntruders[j].ws2 > 14))
                                                        LDynamicIntruders[j].replyquadrant = 3;
                                                    else
                                                        LDynamicIntruders[j].replyquadrant = 2;
                                                }
                                            }
                                            else
                                                LDynamicIntruders[j].replyquadrant = 2;
                                        }
                                        else if ((dblbearing > 225) && (dblbearing <= 315))
                                        {
                                            if (dblbearing == 315)
                                                LDynamicIntruders[j].replyquadrant = 0;
                                            else
                                                LDynamicIntruders[j].replyquadrant = 3;
                                        }
                                        else
                                        {
                                            LDynamicIntruders[j].replyquadrant = 0;
                                        }
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 1, mysixteenbit, 0, 2);
                                        LDynamicIntruders[j].range = BitConverter.ToInt16(mysixteenbit, 0) / (double)123.4754;
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 3, mysixteenbit, 0, 2);
                                        altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                        LDynamicIntruders[j].altitude = 0;
                                        if ((altcode & 0x8000) >= 1)
                                        {
                                            decodedaltcode = myform.mytools.GetModeCAltitudeCode(altcode);
                                            LDynamicIntruders[j].acmode = ((decodedaltcode & 0x10) >> 4) != 0 ? (byte)0 : (byte)1;
                                            LDynamicIntruders[j].altitude = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                        }
                                        if (scenariotime > 5)
                                        {
                                            System.Buffer.BlockCopy(DataPacketMessage,
                                                                    ((j * 7) + 1) + ((ndynamics * 50) * 7),
                                                                    mysixteenbit, 0, 2);
                                            LDynamicIntruders[j].velocity = (Math.Abs(LDynamicIntruders[j].range - (BitConverter.ToInt16(mysixteenbit, 0) / (double)123.4754))) * 720;
                                        }
                                        else
                                            LDynamicIntruders[j].velocity = 0;
                                        if (scenariotime > 5)
                                        {
                                            System.Buffer.BlockCopy(DataPacketMessage,
                                                                    ((j * 7) + 3) + ((ndynamics * 50) * 7),
                                                                    mysixteenbit, 0, 2);
                                            altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                            if ((altcode & 0x8000) >= 1)
                                            {
                                                decodedaltcode = myform.mytools.GetModeCAltitudeCode(altcode);
                                                dblbearing = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                                LDynamicIntruders[j].verticalspeed = (dblbearing - LDynamicIntruders[j].altitude) * 12;
                                            }
                                            else
                                                LDynamicIntruders[j].verticalspeed = 0;
                                        }
                                        else
                                            LDynamicIntruders[j].verticalspeed = 0;
                                        ssi = (byte)((j + 1) == ndynamics ? 1 : 0);
                                        myform.FromKernelToUI_HWEXEC_DynamicModeAMessage((short)(j + 1), LDynamicIntruders[j].board,
                                            LDynamicIntruders[j].modea, LDynamicIntruders[j].ws1, LDynamicIntruders[j].ws2,
                                            LDynamicIntruders[j].replyantenna, LDynamicIntruders[j].replyquadrant,
                                            LDynamicIntruders[j].power, LDynamicIntruders[j].range, LDynamicIntruders[j].bearing,
                                            LDynamicIntruders[j].altitude, LDynamicIntruders[j].velocity, LDynamicIntruders[j].verticalspeed,
                                            LDynamicIntruders[j].track,
                                            LDynamicIntruders[j].startingat, LDynamicIntruders[j].stoppingat, LDynamicIntruders[j].acmode,
                                            Convert.ToByte(LDynamicIntruders[j].enable), Convert.ToByte(LDynamicIntruders[j].doreply), Convert.ToByte(LDynamicIntruders[j].dosquitter), ssi);
                                        break;
                                    case 1: //MODO S
                                        // Mode S uses the divisor 494.4381 for the range in both
                                        // frames, always decodes the altitude with
                                        // GetModeSAltitudeCode, and always reports a vertical
                                        // speed of 0.
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 1, mysixteenbit, 0, 2);
                                        LDynamicIntruders[j].range = BitConverter.ToInt16(mysixteenbit, 0) / (double)494.4381;
                                        System.Buffer.BlockCopy(DataPacketMessage, (j * 7) + 3, mysixteenbit, 0, 2);
                                        altcode = BitConverter.ToUInt16(mysixteenbit, 0);
                                        LDynamicIntruders[j].altitude = 0;
                                        decodedaltcode = myform.mytools.GetModeSAltitudeCode(altcode);
                                        LDynamicIntruders[j].acmode = ((decodedaltcode & 0x10) >> 4) != 0 ? (byte)0 : (byte)1;
                                        LDynamicIntruders[j].altitude = myform.mytools.DecodedAltitude(decodedaltcode, false);
                                        if (scenariotime > 5)
                                        {
                                            System.Buffer.BlockCopy(DataPacketMessage,
                                                                    ((j * 7) + 1) + ((ndynamics * 50) * 7),
                                                                    mysixteenbit, 0, 2);
                                            LDynamicIntruders[j].velocity = (Math.Abs(LDynamicIntruders[j].range - (BitConverter.ToInt16(mysixteenbit, 0) / (double)494.4381))) * 720;
                                        }
                                        else
                                            LDynamicIntruders[j].velocity = 0;
                                        LDynamicIntruders[j].verticalspeed = 0;
                                        ssi = (byte)((j + 1) == ndynamics ? 1 : 0);
                                        myform.FromKernelToUI_HWEXEC_DynamicModeSMessage((short)(j + 1), LDynamicIntruders[j].board,
                                            LDynamicIntruders[j].modesaa, LDynamicIntruders[j].riaq1, LDynamicIntruders[j].riaq0, LDynamicIntruders[j].sl, LDynamicIntruders[j].ca, LDynamicIntruders[j].vs,
                                            LDynamicIntruders[j].replyantenna, LDynamicIntruders[j].replyquadrant,
                                            LDynamicIntruders[j].power, LDynamicIntruders[j].range, LDynamicIntruders[j].bearing,
                                            LDynamicIntruders[j].altitude, LDynamicIntruders[j].velocity, LDynamicIntruders[j].verticalspeed,
                                            LDynamicIntruders[j].track,
                                            LDynamicIntruders[j].startingat, LDynamicIntruders[j].stoppingat, LDynamicIntruders[j].acmode,
                                            Convert.ToByte(LDynamicIntruders[j].enable), Convert.ToByte(LDynamicIntruders[j].doreply), Convert.ToByte(LDynamicIntruders[j].dosquitter), ssi);
                                        break;

                                }
                            }
                            // After every intruder is reported, this class's
                            // FromKernelToUI_HWEXEC_DataPacket ends the packet; Updateibrsv is
                            // called only for chunks that leave the block incomplete.
                            FromKernelToUI_HWEXEC_DataPacket();
                        }
                        else
                            myform.myGPIBComm.Updateibrsv(32);
                    }
                    //********************************************************************************************************************
                }
            }
            catch (Exception ex)
            {
                // Any exception during parsing or forwarding is shown through the form's error
                // indicator with the method name and message; the answer already chosen, often
                // ACK, is still returned.
                myform.ShowErrorIndicator(myform.cmdTray, "HWEXEC_IndexOfInterpreter - " + ex.Message, "Commands Failed", true);
            }
            // Returns EMPTY for unrecognised or non-Receive input and ACK for any handled command
            // or data chunk.
            return answer;
        }
    }
}
