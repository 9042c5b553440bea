/*
 * Turns text lines of the RGS-2000 command set into kernel command strings, and builds the
 * scenario intruder table those lines describe. IdentifyCommand is the public entry. It uppercases
 * and splits each line and looks the first word up in ParserDictionary. It then either answers at
 * once or, for SDB, ITS, TDB and VDB, opens a block. BlockToken hands that block's letter lines to
 * ScenarioDataBlock, InterrogationSelect or the TDB/VDB string arrays until Z. Every decoder
 * writes its answer into the shared command field, and block progress lives in fields, so one
 * instance must get its lines in order.
 */
using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using TPGEUtilities;

namespace RGS2000
{
    /// <summary>
    /// Holds all decoding state for one command stream: the open block, the intruder table with its
    /// current intruder and time slot, the ITS measurement settings, the memory-access text and the
    /// reply buffer. Nothing here is locked, so one instance expects its lines one after another.
    /// </summary>
    public class RGSCommands
    {             
        /// <summary>
        /// The intruder array is sized from this value when an instance is created, and
        /// ResetIntruderData loops up to it, so the two agree only while it keeps the value it had
        /// at construction.
        /// </summary>
        public static uint max_no_intruders = 432;                                          // global variable for the maximum number of intruders

        // private global variables

        private eCommandGroup _cmdgrp;
        /// <summary>
        /// Only ScenarioRunTimeDuration is read from it. That duration becomes the stop time of an
        /// intruder whose block ends with a non-zero reply criterion or that ends up with no usable
        /// waypoints.
        /// </summary>
        private TPGEUtility mytools = new TPGEUtility();
        /// <summary>
        /// True means the next SDB line clears the whole intruder table first. CSD sets it; RST and
        /// the first SDB after CSD clear it. So several SDB blocks after one CSD all add intruders
        /// to the same scenario.
        /// </summary>
        bool firstsdbblock = true;
        /// <summary>
        /// Lets the first J line of an SDB block set both ws0 and ws1 of a C or N intruder; later J
        /// lines set only ws1. ResetIntruderData and each SDB Z set it back to true.
        /// </summary>
        bool firstreplycriteria2 = true;
        bool firstreplycriteria1 = true;
        /// <summary>
        /// AX1 and AX2 both store their hex byte here, as BX1 and BX2 do in bx and CX1 and CX2 in
        /// cx. These lines send nothing to the kernel and answer NOACTION, or Invalid Value when
        /// the byte is bad.
        /// </summary>
        byte ax = 50;
        byte bx = 50;
        byte cx = 50;
        byte ttgx = 50;
        string chdb = "";

        /// <summary>
        /// Kept across ITS blocks: each letter line changes one field and Z sends all of them. A
        /// setting not given in a block therefore keeps its earlier value, zero before any ITS
        /// line.
        /// </summary>
        public measurement_settings measure_set = new measurement_settings();        
        /// <summary>
        /// The scenario table, one entry per intruder number met in SDB B lines, filled in order
        /// from index 0. Its entries are created by ResetIntruderData, which InitializeDictionary
        /// calls during the first IdentifyCommand.
        /// </summary>
        public intruder_settings[] intruder = new intruder_settings[max_no_intruders];        
        /// <summary>
        /// Maps a line's first word to a CommandNumber value. Single letters map to subcmdA through
        /// subcmdZ, so block lines reach BlockToken through the same lookup. Keys are uppercase
        /// because lines are uppercased before the lookup.
        /// </summary>
        public Dictionary<string, uint> ParserDictionary = new Dictionary<string, uint>();
        /// <summary>
        /// Maps the letter of an ITS block line to an ITSCommand value for InterrogationSelect.
        /// </summary>
        public Dictionary<string, uint> ITSDictionary = new Dictionary<string, uint>();
        /// <summary>
        /// Maps the letter of an SDB block line to an SDBCommand value. The same letter means
        /// different things in SDB, ITS and TDB/VDB blocks, so the open group decides which map
        /// applies.
        /// </summary>
        public Dictionary<string, uint> SDBDictionary = new Dictionary<string, uint>();

        public bool init_time = true;        
        /// <summary>
        /// The reply to the current line. IdentifyCommand first sets it to NODECODE or NOACTION,
        /// and HexValue, BlockToken and InterrogationSelect may replace it with an answer or an
        /// ACKCMDERROR text. Every write assigns a new array, so an array already placed in a
        /// returned list is not changed by later lines.
        /// </summary>
        public byte[] command = new byte[1024];
        /// <summary>
        /// Text of the last accepted SEG argument, echoed in MSEGMENT and used as the segment of
        /// MEMWRITE; FFFF until a SEG line is accepted.
        /// </summary>
        public string mem_segment = "FFFF";
        /// <summary>
        /// Text of the last accepted MRD argument; the MRD? command sent to the kernel does not
        /// carry it.
        /// </summary>
        public string mem_offset = "FFFF";       
        /// <summary>
        /// Lines A to L of a TDB block, one string each, cleared when TDB opens and joined in order
        /// at Z. vdb_string serves VDB blocks the same way.
        /// </summary>
        public string[] tdb_string = new string[12];
        public string[] vdb_string = new string[12];
        public ArrayList LGPIBRcvrCmds = new ArrayList();

        /// <summary>
        /// Numbers the keywords of ParserDictionary. Several cases compute an index by subtracting
        /// the first member of a run (caf, saf, rfa, rp, subcmdA), so members inside those runs
        /// must keep their relative order.
        /// </summary>
        public enum CommandNumber
        {
            // ENVIS
            // environment commands
            act, caf, cbf, ccf, csd, cs0, cs1,
            ax1, bx1, cx1, ax2, bx2, cx2, // originally part of environment commands. they are now given special treatment.
            // controller commands
            edl, rst, sby, saf, sbf, scf, sdb,
            // recorder commands
            sdl, tdb, vdb,
            // subcommands
            st, oem, dl, sc,
            dsp, blk, mso, msc, mod, pge, sva, svb, svc, svd, svm,
            rfa, rfb, rfc, srf, fl, its,
            rp, fe, pa, ps, pw, rt, ft, lsf, usf, mp, xp, tw, tp, fc,
            // ITS sub commands
            subcmdA, subcmdB, subcmdC, subcmdD, subcmdE, subcmdF, subcmdG, subcmdH, subcmdI, subcmdJ, subcmdK, subcmdL, subcmdM, subcmdN, subcmdO, subcmdP, subcmdQ, subcmdR, subcmdS, subcmdT, subcmdU, subcmdV, subcmdW, subcmdZ,
            seg, mrd, btc, sb, mwr
        }

        public enum ITSCommand
        {
            type, ms_address, ws, port, phase_reversal_number, antenna, pulse, sync, quadrant, measmode, dataformat, markerpos, terminator
        }

        /// <summary>
        /// The two names an ITS F line accepts: T selects antennaID.MAIN and B selects
        /// antennaID.ELEV.
        /// </summary>
        public enum eITSF { T, B }

        /// <summary>
        /// Numbers the lines of an SDB block. SDBDictionary maps letters A to W onto these in the
        /// order written, then Z onto terminator.
        /// </summary>
        public enum SDBCommand
        {
            channel, intruder_no, reply_template, time, range, bearing,
            altitude, ms_addr, reply_criteria_1, reply_criteria_2, ms_reply_probability, ms_squitter_probability,
            aq_reply, trk_reply, coord_reply, short_fruit, long_fruit, no_aq_reply, no_trk_reply, no_coord_reply, eec_code,
            reply_power, time_delay, terminator
        }

        /// <summary>
        /// The ITS settings that BlockToken sends, in field order and as decimal numbers, after
        /// MEASUREMENT_SETTING when the block ends.
        /// </summary>
        public struct measurement_settings
        {
            /// <summary>
            /// A measurementmode value, chosen by the A line from the eRGSITSType name it gives.
            /// </summary>
            public byte mode;
            /// <summary>
            /// Any hex byte from the B line.
            /// </summary>
            public byte ms_addr;
            public byte ws;
            /// <summary>
            /// 1 to 4, from the D line.
            /// </summary>
            public byte port;
            /// <summary>
            /// 0 to 131, from the E line.
            /// </summary>
            public byte spr;
            /// <summary>
            /// MAIN or ELEV, from the F line.
            /// </summary>
            public byte antenna;
            /// <summary>
            /// 0 to 5, from the G line.
            /// </summary>
            public byte pulse;
            public byte sync;
            public byte quadrant;
            /// <summary>
            /// 0 to 4, from the J line.
            /// </summary>
            public byte measmode;
            /// <summary>
            /// 0 or 1, from the H line.
            /// </summary>
            public byte dataformat;
        }

        /// <summary>
        /// InitializeDictionary sets this before it fills the maps, so they are built once per
        /// instance, on the first IdentifyCommand.
        /// </summary>
        public bool dictionary_initialized = false;

        /// <summary>
        /// The last SDB A value less 10, given to each intruder that a later B line selects.
        /// ResetIntruderData does not clear it, so it carries over between blocks and scenarios.
        /// </summary>
        public byte intruder_tx = 0;
        /// <summary>
        /// Index of the intruder that SDB, TDB and VDB lines write to. A B line with a new intruder
        /// number moves it on by one, but never past the last entry.
        /// </summary>
        public uint current_intruder = 0;
        public uint current_intruder_time_slot = 0;
        public uint num_static_intruder = 0;
        public uint num_dynamic_intruder = 0;
        /// <summary>
        /// Counts Z lines that closed a TDB block. RST and the first SDB after CSD set it back to
        /// zero.
        /// </summary>
        public uint num_tdb_intruder = 0;
        public uint num_active = 0;
        public uint tdb_byte_count = 0;
        public uint tdb_block_number = 0;
        bool begintimegroup = false;
        /// <summary>
        /// An H line sets it and each D clears it. Within one time group, a J line of an S intruder
        /// then leaves the mode S address given by H in place.
        /// </summary>
        bool timegroupsubhdone = false;
        /// <summary>
        /// True when a B line named the intruder that was already current. The next J line of a C
        /// or N intruder then changes only ws1.
        /// </summary>
        bool samesbdchangews1 = false;
        /// <summary>
        /// The last accepted BTC value, sent to the kernel in decimal.
        /// </summary>
        byte btcfault = 0;
        /// <summary>
        /// Exposes the open block. Setting it from outside changes which decoder the next
        /// single-letter line reaches, and None makes such lines answer NODECODE.
        /// </summary>
        public eCommandGroup CommandGroup
        {
            get { return _cmdgrp; }
            set { _cmdgrp = value; }
        }

        // public methods

        /// <summary>
        /// Translates one line of the RGS-2000 command set into the kernel command it makes, the
        /// only entry of the list returned. An unknown keyword, or a line that throws while it is
        /// decoded, gives "NODECODE"; a command with nothing for the kernel to do gives "NOACTION";
        /// a bad value gives "ACKCMDERROR &lt;line&gt; ...". Values are hexadecimal, as in the blocks.
        /// SDB, ITS, TDB and VDB open a block, whose single-letter lines go to BlockToken until Z.
        /// query stays Command (answered "*") unless the line asks for an answer.
        /// </summary>
        public ArrayList IdentifyCommand(byte[] input, ref eRGSTypeOfQuery query)
        {
            // Holds exactly one byte array when returned, whichever path the line took.
            ArrayList command_list = new ArrayList();
            // The measurement queries ?RP to ?FC, in eRGSMeasurementQueries order.
            string[] measurequeries = { "PHASE?", "FREQ_ERROR?", "PULSE_POWER?", "PULSE_SPACING?", "PULSE_WIDTH?", "PULSE_RISE?",
                                        "PULSE_FALL?", "PULSE_POWER? MIN", "PULSE_POWER? MAX", "SPR_WIDTH?", "SPR_POSITION?", "FREQ_COMP?" };
            // Indexed by a command's offset from the first of its A/B/C run, so CAF gives 'A', SBF
            // gives 'B' and RFC gives 'C'.
            string channel = "ABC";
            uint intcommand;
            ushort value;

            // Reset on every call so a query type from an earlier line never carries over; only
            // the cases that expect an answer change it.
            query = eRGSTypeOfQuery.Command;
            // Stays NODECODE when the keyword is unknown.
            command = Encoding.ASCII.GetBytes("NODECODE");
            try
            {
                // Built on first use. This also clears the intruder table once before the first
                // line is decoded.
                if (!dictionary_initialized)
                    InitializeDictionary();

                // Trimming after ToUpper removes surrounding spaces, CR, LF and tabs, so "caf
                // 1f\r\n" becomes "CAF 1F".
                string message = Encoding.ASCII.GetString(input).ToUpper().Trim(new char[] { ' ', '\r', '\n', '\t' });
                // The keyword ends at the first space. A line with no space is all keyword, and
                // its argument is empty.
                int pos = message.IndexOf(' ');
                // For "CAF 1F" the argument is "1F". For "MWR 12 34" it is "12 34", kept whole,
                // unlike SDB and ITS lines, whose decoders keep only the last word.
                string argument = (pos < 0) ? "" : message.Substring(pos + 1).Trim();

                // A keyword missing from ParserDictionary leaves NODECODE. Single letters are keys
                // too, so block lines pass here and reach the default case.
                if (ParserDictionary.TryGetValue((pos < 0) ? message : message.Substring(0, pos), out intcommand))
                {
                    // Default answer for a known keyword. A case that sets nothing else, such as
                    // DSP, BLK, MSO, MSC, PGE, LSF, USF or a block-opening keyword, returns
                    // NOACTION.
                    command = Encoding.ASCII.GetBytes("NOACTION");
                    CommandNumber cmd = (CommandNumber)intcommand;
                    switch (cmd)
                    {
                        case CommandNumber.act:
                            command = Encoding.ASCII.GetBytes("GOACTIVE");
                            query = eRGSTypeOfQuery.UNCONDITIONAL_ANSWER_TO_DSP;
                            break;
                        case CommandNumber.caf:
                        case CommandNumber.cbf:
                        case CommandNumber.ccf:
                            // The argument must parse as hex up to FFFF, and the kernel text
                            // carries it in decimal: "CAF 1F" becomes "CAF_RGS 31".
                            if (HexValue(message, argument, UInt16.MaxValue, out value))
                                command = Encoding.ASCII.GetBytes("C" + channel[cmd - CommandNumber.caf] + "F_RGS " + value);
                            break;
                        case CommandNumber.csd:
                            // The next SDB starts a new scenario.
                            firstsdbblock = true;
                            command = Encoding.ASCII.GetBytes("BEGINCSD");
                            break;
                        case CommandNumber.cs0:
                            command = Encoding.ASCII.GetBytes("MS_SQUITTER ON");
                            break;
                        case CommandNumber.cs1:
                            command = Encoding.ASCII.GetBytes("MS_SQUITTER OFF");
                            break;
                        case CommandNumber.ax1:
                        case CommandNumber.ax2:
                            // An accepted byte is only stored. A value above FF answers Invalid
                            // Value and leaves ax as it was.
                            if (HexValue(message, argument, Byte.MaxValue, out value))
                                ax = (byte)value;
                            break;
                        case CommandNumber.bx1:
                        case CommandNumber.bx2:
                            if (HexValue(message, argument, Byte.MaxValue, out value))
                                bx = (byte)value;
                            break;
                        case CommandNumber.cx1:
                        case CommandNumber.cx2:
                            if (HexValue(message, argument, Byte.MaxValue, out value))
                                cx = (byte)value;
                            break;
                        case CommandNumber.sdl:
                            command = Encoding.ASCII.GetBytes("CAPTURE ON");
                            break;
                        case CommandNumber.edl:
                            command = Encoding.ASCII.GetBytes("CAPTURE OFF");
                            break;
                        case CommandNumber.rst:
                            // RST empties the table and turns off firstsdbblock. SDB blocks after
                            // it then fill the new empty table without clearing it again until the
                            // next CSD.
                            ResetIntruderData();
                            num_tdb_intruder = 0;
                            firstsdbblock = false;
                            command = Encoding.ASCII.GetBytes("RST_SCENARIO");
                            break;
                        case CommandNumber.sby:
                            command = Encoding.ASCII.GetBytes("STOPRUNNING");
                            break;
                        case CommandNumber.saf:
                        case CommandNumber.sbf:
                        case CommandNumber.scf:
                            // "SBF 10" sends "FRUIT B,16": the channel letter, then the value in
                            // decimal.
                            if (HexValue(message, argument, UInt16.MaxValue, out value))
                                command = Encoding.ASCII.GetBytes("FRUIT " + channel[cmd - CommandNumber.saf] + "," + value);
                            break;
                        case CommandNumber.sdb:
                            // The first SDB after CSD, or the first one ever, clears the intruder
                            // table and the TDB count before the block opens.
                            if (firstsdbblock)
                            {
                                ResetIntruderData();
                                num_tdb_intruder = 0;
                                firstsdbblock = false;
                            }
                            // From here on, single-letter lines go to ScenarioDataBlock until its
                            // Z line.
                            _cmdgrp = eCommandGroup.SDB;
                            break;
                        case CommandNumber.its:
                            _cmdgrp = eCommandGroup.ITS;
                            break;
                        case CommandNumber.tdb:
                            // Earlier A to L lines are cleared, so a block that gives fewer lines
                            // does not inherit old ones in the joined data block.
                            Array.Clear(tdb_string, 0, tdb_string.Length);
                            _cmdgrp = eCommandGroup.TDB;
                            break;
                        case CommandNumber.vdb:
                            Array.Clear(vdb_string, 0, vdb_string.Length);
                            _cmdgrp = eCommandGroup.VDB;
                            break;
                        case CommandNumber.st:
                            command = Encoding.ASCII.GetBytes("TTGSTATUS");
                            query = eRGSTypeOfQuery.query;
                            break;
                        case CommandNumber.oem:
                            // One hex byte, sent in decimal.
                            if (HexValue(message, argument, Byte.MaxValue, out value))
                                command = Encoding.ASCII.GetBytes("RGSOEM " + value);
                            break;
                        case CommandNumber.dl:
                            command = Encoding.ASCII.GetBytes("SDLB");
                            query = eRGSTypeOfQuery.scenario_state;
                            break;
                        case CommandNumber.sc:
                            command = Encoding.ASCII.GetBytes("SCENARIOTIME?");
                            query = eRGSTypeOfQuery.query;
                            break;
                        case CommandNumber.mod:
                            if (HexValue(message, argument, Byte.MaxValue, out value))
                                command = Encoding.ASCII.GetBytes("SYSMODE " + value);
                            break;
                        case CommandNumber.sva:
                        case CommandNumber.svb:
                        case CommandNumber.svc:
                        case CommandNumber.svd:
                        case CommandNumber.svm:
                            command = Encoding.ASCII.GetBytes("TTGSW");
                            query = eRGSTypeOfQuery.query;
                            break;
                        case CommandNumber.rfa:
                        case CommandNumber.rfb:
                        case CommandNumber.rfc:
                            // A rise/fall index past the last one asks for the present setting.
                            command = Encoding.ASCII.GetBytes("RISEFALL" + channel[cmd - CommandNumber.rfa] + " " + ((int)Enum.GetValues(typeof(eRiseFallIndex)).Cast<eRiseFallIndex>().Max() + 1));
                            query = eRGSTypeOfQuery.query;
                            break;
                        case CommandNumber.srf:
                            if (HexValue(message, argument, Byte.MaxValue, out value))
                                command = Encoding.ASCII.GetBytes("RISEFALLC " + value);
                            break;
                        case CommandNumber.fl:
                            command = Encoding.ASCII.GetBytes("SENDFAULTTYPE");
                            query = eRGSTypeOfQuery.query;
                            break;
                        case CommandNumber.rp:
                        case CommandNumber.fe:
                        case CommandNumber.pa:
                        case CommandNumber.ps:
                        case CommandNumber.pw:
                        case CommandNumber.rt:
                        case CommandNumber.ft:
                        case CommandNumber.mp:
                        case CommandNumber.xp:
                        case CommandNumber.tw:
                        case CommandNumber.tp:
                        case CommandNumber.fc:
                            command = Encoding.ASCII.GetBytes(measurequeries[cmd - CommandNumber.rp]);
                            query = eRGSTypeOfQuery.COPY_QUERY_TO_DSP;
                            break;
                        case CommandNumber.seg:
                            // Kept as the text given: the kernel's memory answer echoes it.
                            if (HexValue(message, argument, UInt16.MaxValue, out value))
                            {
                                mem_segment = argument;
                                command = Encoding.ASCII.GetBytes("MSEGMENT " + argument);
                            }
                            break;
                        case CommandNumber.mrd:
                            // Checked as hex up to FFFF, but only the text is kept. An invalid
                            // offset answers Invalid Value and keeps the previous one.
                            if (HexValue(message, argument, UInt16.MaxValue, out value))
                            {
                                mem_offset = argument;
                                command = Encoding.ASCII.GetBytes("MRD?");
                                query = eRGSTypeOfQuery.query;
                            }
                            break;
                        case CommandNumber.mwr:
                            // The data words pass through as text with spaces turned into commas.
                            // "MWR 12 34" after "SEG 1000" sends "MEMWRITE 1000,12,34"; before any
                            // SEG the segment is FFFF.
                            command = Encoding.ASCII.GetBytes("MEMWRITE " + mem_segment + "," + argument.Replace(' ', ','));
                            break;
                        case CommandNumber.btc:
                            if (HexValue(message, argument, Byte.MaxValue, out value))
                            {
                                // Stored before the reply is built, so btcfault keeps the last
                                // accepted BTC value.
                                btcfault = (byte)value;
                                command = Encoding.ASCII.GetBytes("BTC " + btcfault);
                            }
                            break;
                        case CommandNumber.sb:
                            command = Encoding.ASCII.GetBytes("BTC_SB?");
                            query = eRGSTypeOfQuery.query;
                            break;
                        default:
                            // Letters arrive here. With no block open, BlockToken answers
                            // NODECODE.
                            if (cmd >= CommandNumber.subcmdA && cmd <= CommandNumber.subcmdZ)
                                BlockToken(message, argument, cmd);
                            break;
                    }
                }
            }
            catch
            {
                // Any exception while decoding gives NODECODE, for example a block line with no
                // value or a hex conversion that overflows. Fields the line had already changed
                // stay changed.
                command = Encoding.ASCII.GetBytes("NODECODE");
            }
            command_list.Add(command);
            return command_list;
        }

        // private methods

        /// <summary>
        /// A hexadecimal argument up to maximum. Otherwise command answers "Invalid Value." as the
        /// ITS decoder does, and false is returned.
        /// </summary>
        private bool HexValue(string message, string argument, ushort maximum, out ushort value)
        {
            // HexNumber takes hex digits without a 0x prefix. An empty argument, a non-hex
            // character or more than FFFF fails TryParse. A parsed value above maximum fails the
            // second test: "100" against FF is 256.
            if (UInt16.TryParse(argument, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) && value <= maximum)
                return true;
            // The text in angle brackets is the whole uppercased line.
            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
            return false;
        }

        /// <summary>
        /// One line of the open block. SDB and ITS lines go to their decoders; TDB and VDB lines A
        /// to L fill tdb_string or vdb_string. Z closes the block: ITS then sends its measurement
        /// settings, TDB and VDB give their lines to the current intruder's data or video block.
        /// Outside a block a letter is not decoded.
        /// </summary>
        private void BlockToken(string message, string argument, CommandNumber cmd)
        {
            // Z ends TDB and VDB blocks here; SDB and ITS decoders report their own end below.
            bool end = (cmd == CommandNumber.subcmdZ);
            // Written only for TDB and VDB. For other groups it points at vdb_string but is not
            // used.
            string[] block = (_cmdgrp == eCommandGroup.TDB) ? tdb_string : vdb_string;
            switch (_cmdgrp)
            {
                case eCommandGroup.SDB:
                    // True only for the SDB Z line, after the intruder's stop time and waypoints
                    // are set.
                    end = ScenarioDataBlock(message);
                    break;
                case eCommandGroup.ITS:
                    // The command field is passed by reference, so an ACKCMDERROR from the decoder
                    // becomes the reply here.
                    end = InterrogationSelect(message, ref command);
                    // On Z the reply lists the fields of measure_set in struct order,
                    // comma-separated and in decimal, replacing any earlier reply for that line.
                    if (end)
                        command = Encoding.ASCII.GetBytes("MEASUREMENT_SETTING " + measure_set.mode + "," + measure_set.ms_addr + "," +
                            measure_set.ws + "," + measure_set.port + "," + measure_set.spr + "," + measure_set.antenna + "," + measure_set.pulse + "," +
                            measure_set.sync + "," + measure_set.quadrant + "," + measure_set.measmode + "," + measure_set.dataformat);
                    break;
                case eCommandGroup.TDB:
                case eCommandGroup.VDB:
                    // The joined lines go to the intruder chosen by the last SDB B line, so a TDB
                    // or VDB block applies to whichever intruder was current when it ends.
                    if (end && _cmdgrp == eCommandGroup.TDB)
                    {
                        // string.Concat treats unset (null) entries as empty, so a block that gave
                        // only A and C stores just those two strings joined.
                        intruder[current_intruder].data_block = string.Concat(tdb_string);
                        num_tdb_intruder++;
                    }
                    else if (end)
                        intruder[current_intruder].video_block = string.Concat(vdb_string);
                    else if (cmd - CommandNumber.subcmdA < block.Length)
                        block[cmd - CommandNumber.subcmdA] = argument;
                    else
                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                    break;
                default:
                    // No block open: the letter is not decoded and the group stays None.
                    end = false;
                    command = Encoding.ASCII.GetBytes("NODECODE");
                    break;
            }
            // Closing returns the stream to keyword lines; the SDB intruder data and ITS settings
            // gathered stay in their fields.
            if (end)
                _cmdgrp = eCommandGroup.None;
        }

        /// <summary>
        /// Decodes one ITS block line into measure_set and returns true only for Z. Errors replace
        /// the reply through the ref parameter and leave the setting unchanged. A letter with no
        /// case below leaves both the reply and the settings as they were.
        /// </summary>
        private bool InterrogationSelect(string message, ref byte[] command)
        {
            Type eITSType = typeof(eRGSITSType);
            Type eITSFType = typeof(eITSF);
            byte retvalue = 0;
            bool ret = false;
                   
            // Keeps only the letter and the last word. "C 1 2 3" loses characters 2 to 5 and
            // becomes "C 3". With one space nothing is removed. With no space, index 1 is missing,
            // and a case that reads it throws; IdentifyCommand answers that with NODECODE.
            string[] split_message = message.Remove(message.IndexOf(' ') + 1, message.LastIndexOf(' ') - message.IndexOf(' ')).Split(' ');
            uint intcommand;    
            // Letters not in ITSDictionary fall through. The method returns false with the reply
            // left as NOACTION.
            if (ITSDictionary.TryGetValue(split_message[0], out intcommand))
            {
                switch (intcommand)
                {
                    case (uint)ITSCommand.type:                        
                        try
                        {
                            // Enum.Parse matches the eRGSITSType name in uppercase. It also
                            // accepts a number, so a number with no case below reaches the
                            // default. An unknown name throws and is caught as Invalid Type.
                            byte retval = Convert.ToByte(Enum.Parse(eITSType, split_message[1]));
                            switch (retval)
                            {
                                case (byte)eRGSITSType.T_INTERROGATION_ONLY:
                                    measure_set.mode = (byte)measurementmode.T_INTERROGATION_ONLY;
                                    break;
                                case (byte)eRGSITSType.T_INTERROGATION_REPLY:
                                    measure_set.mode = (byte)measurementmode.T_WITH_REPLIES;
                                    break;
                                case (byte)eRGSITSType.RECEIVER_SIGNAL_STRENGTH:
                                    measure_set.mode = (byte)measurementmode.R_STRENGTH;
                                    break;
                                case (byte)eRGSITSType.RECEIVER_SIGNAL_PRESENCE:
                                    measure_set.mode = (byte)measurementmode.R_PRESENCE;
                                    break;
                                case (byte)eRGSITSType.R_INTERROGATION_ONLY:
                                    measure_set.mode = (byte)measurementmode.R_INTERROGATION_ONLY;
                                    break;
                                case (byte)eRGSITSType.R_INTERROGATION_REPLY:
                                    measure_set.mode = (byte)measurementmode.R_WITH_REPLIES;
                                    break;
                                case (byte)eRGSITSType.T_PRECISION:
                                    measure_set.mode = (byte)measurementmode.T_PRECISION;
                                    break;
                                case (byte)eRGSITSType.F_DATA:
                                    measure_set.mode = (byte)measurementmode.F_DATA;
                                    break;
                                case (byte)eRGSITSType.R_PRECISION:
                                    measure_set.mode = (byte)measurementmode.R_PRECISION;
                                    break;
                                default:
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Type.");
                                    break;
                            }
                        }
                        catch
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Type.");
                        }
                        break;
                    case (uint)ITSCommand.ms_address:
                        // Byte.TryParse with HexNumber fails above FF, so "B 100" answers Invalid
                        // Value, while any value from 0 to FF is stored.
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            measure_set.ms_addr = retvalue;
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;
                    case (uint)ITSCommand.ws:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            measure_set.ws = retvalue;
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;
                    case (uint)ITSCommand.port:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            // The range is checked on the value after hex parsing. "D 4" is
                            // accepted; "D 5" answers Out of Range and keeps the old port.
                            if ((retvalue >= 1) && (retvalue <= 4))
                            {
                                measure_set.port = retvalue;
                            }
                            else
                            {
                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                            }
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;
                    case (uint)ITSCommand.phase_reversal_number:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            // 131 is 83 in hex, the largest E argument accepted; "E 84" answers
                            // Out of Range. The lower bound always holds for a byte.
                            if ((retvalue >= 0) && (retvalue <= 131))
                            {
                                measure_set.spr = retvalue;
                            }
                            else
                            {
                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                            }
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;
                    case (uint)ITSCommand.antenna:
                        try
                        {
                            // Only T and B, or their numeric values 0 and 1, are accepted.
                            // Anything else answers Invalid Type and leaves the antenna unchanged.
                            byte retval = Convert.ToByte(Enum.Parse(eITSFType, split_message[1].ToUpper()));
                            switch (retval)
                            {
                                case (byte)eITSF.T:
                                    measure_set.antenna = (byte)antennaID.MAIN;
                                    break;
                                case (byte)eITSF.B:
                                    measure_set.antenna = (byte)antennaID.ELEV;
                                    break;
                                default:
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Type.");
                                    break;
                            }
                        }
                        catch
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Type.");
                        }
                        break;
                    case (uint)ITSCommand.pulse:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            // "G 5" is the largest pulse accepted; "G 6" answers Out of Range.
                            if ((retvalue >= 0) && (retvalue <= 5))
                            {
                                measure_set.pulse = retvalue;
                            }
                            else
                            {
                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                            }
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;
                    case (uint)ITSCommand.sync:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            if ((retvalue >= 0) && (retvalue <= 1))
                            {
                                measure_set.sync = retvalue;
                            }
                            else
                            {
                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                            }
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;

                    case (uint)ITSCommand.dataformat:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            if ((retvalue >= 0) && (retvalue <= 1))
                            {
                                measure_set.dataformat = retvalue;
                            }
                            else
                            {
                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                            }
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;
                    case (uint)ITSCommand.quadrant:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            // "I 3" is the largest quadrant accepted; "I 4" answers Out of Range.
                            if ((retvalue >= 0) && (retvalue <= 3))
                            {
                                measure_set.quadrant = retvalue;
                            }
                            else
                            {
                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                            }
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;
                    case (uint)ITSCommand.measmode:
                        if (Byte.TryParse(split_message[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out retvalue))
                        {
                            // "J 4" is the largest measurement mode accepted; "J 5" answers Out of
                            // Range.
                            if ((retvalue >= 0) && (retvalue <= 4))
                            {
                                measure_set.measmode = retvalue;
                            }
                            else
                            {
                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Out of Range.");
                            }
                        }
                        else
                        {
                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + message + "> Invalid Value.");
                        }
                        break;

                    case (uint)ITSCommand.terminator:
                        // Only Z ends the block; BlockToken then builds the MEASUREMENT_SETTING
                        // reply.
                        ret = true;
                        break;

                    default:
                        break;
                }
            }
            return ret;
        }

        private bool ScenarioDataBlock(string message)
        {
            uint intcommand;
            bool ret = false;            

            // As in InterrogationSelect, only the letter and the last word remain, so "E 1 388"
            // reads as "E 388". A line without a value throws on index 1 and answers NODECODE. Z,
            // R, S, T and U read no value.
            string[] split_message = message.Remove(message.IndexOf(' ') + 1, message.LastIndexOf(' ') - message.IndexOf(' ')).Split(' ');
            if (SDBDictionary.TryGetValue(split_message[0], out intcommand))
            {
                switch (intcommand)
                {
                    case (uint)SDBCommand.channel:
                        // "A 0B" gives channel 11 and intruder_tx 1.
                        intruder_tx = Convert.ToByte(split_message[1], 16);
                        intruder_tx -= 10;
                        break;
                    case (uint)SDBCommand.intruder_no:
                        ushort intruderno = Convert.ToUInt16(split_message[1], 16);
                        // An entry is active once a B line has filled it. A cleared table starts
                        // with entry 0 inactive, so the first B fills entry 0 without moving on.
                        if (intruder[current_intruder].active)
                        {
                            samesbdchangews1 = intruder[current_intruder].intruder_no == intruderno;
                            if (intruder[current_intruder].intruder_no != intruderno)
                            {
                                // At the last entry the index stays put, so each further new
                                // number overwrites that entry's number and channel.
                                if (current_intruder < intruder.Length - 1)
                                    current_intruder++;
                                intruder[current_intruder].active = true;
                                intruder[current_intruder].tx = intruder_tx;
                                intruder[current_intruder].intruder_no = intruderno;
                            }

                            // Every B line restarts at slot 0, so a second block for the same
                            // intruder number writes over the first block's slots.
                            current_intruder_time_slot = 0;
                        }
                        else
                        {
                            intruder[current_intruder].active = true;
                            intruder[current_intruder].tx = intruder_tx;
                            intruder[current_intruder].intruder_no = intruderno;
                            current_intruder_time_slot = 0;
                        }
                        init_time = true;
                        break;
                    case (uint)SDBCommand.reply_template:
                        // Convert.ToChar needs exactly one character: "C S" works, while "C SS"
                        // throws and answers NODECODE.
                        intruder[current_intruder].type = (byte)Convert.ToChar(split_message[1]);
                        // N is stored as C with non_altitude_report set, so every later test of
                        // the type sees C.
                        if (intruder[current_intruder].type == 'N')
                        {
                            intruder[current_intruder].type = (byte)'C';
                            intruder[current_intruder].non_altitude_report = true;
                        }
                        break;
                    case (uint)SDBCommand.time: // time mark                        
                        if (begintimegroup)
                        {
                            // Slot 0 has no earlier slot, so rates are computed only from the
                            // second slot on.
                            if (current_intruder_time_slot != 0)
                                CalculateIntruderData();
                            intruder[current_intruder].enable = true;
                            current_intruder_time_slot++;
                            // The slot never passes 1023. At the limit, each new group reuses slot
                            // 1023, first refilled from slot 1022.
                            if (current_intruder_time_slot == 1024)
                                current_intruder_time_slot--;
                            // Copying forward lets lines not repeated in the next group keep their
                            // last value. doreply, cc, coordreply, aqreply, trkreply, docoordreply
                            // and the computed rates are not copied.
                            intruder[current_intruder].time[current_intruder_time_slot] = intruder[current_intruder].time[current_intruder_time_slot - 1];
                            intruder[current_intruder].wpttime[current_intruder_time_slot] = intruder[current_intruder].wpttime[current_intruder_time_slot - 1];
                            intruder[current_intruder].altitude[current_intruder_time_slot] = intruder[current_intruder].altitude[current_intruder_time_slot - 1];
                            intruder[current_intruder].bearing[current_intruder_time_slot] = intruder[current_intruder].bearing[current_intruder_time_slot - 1];
                            intruder[current_intruder].power[current_intruder_time_slot] = intruder[current_intruder].power[current_intruder_time_slot - 1];
                            intruder[current_intruder].range[current_intruder_time_slot] = intruder[current_intruder].range[current_intruder_time_slot - 1];
                            intruder[current_intruder].ws0[current_intruder_time_slot] = intruder[current_intruder].ws0[current_intruder_time_slot - 1];
                            intruder[current_intruder].ws1[current_intruder_time_slot] = intruder[current_intruder].ws1[current_intruder_time_slot - 1];
                            intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot - 1];
                            intruder[current_intruder].squitter_power[current_intruder_time_slot] = intruder[current_intruder].squitter_power[current_intruder_time_slot - 1];
                            intruder[current_intruder].squitter_probability[current_intruder_time_slot] = intruder[current_intruder].squitter_probability[current_intruder_time_slot - 1];
                            intruder[current_intruder].reply_probability[current_intruder_time_slot] = intruder[current_intruder].reply_probability[current_intruder_time_slot - 1];
                            intruder[current_intruder].ri_aq[current_intruder_time_slot] = intruder[current_intruder].ri_aq[current_intruder_time_slot - 1];
                            intruder[current_intruder].ri_trk[current_intruder_time_slot] = intruder[current_intruder].ri_trk[current_intruder_time_slot - 1];
                            intruder[current_intruder].sl[current_intruder_time_slot] = intruder[current_intruder].sl[current_intruder_time_slot - 1];
                            intruder[current_intruder].vs[current_intruder_time_slot] = intruder[current_intruder].vs[current_intruder_time_slot - 1];
                            intruder[current_intruder].quadrant[current_intruder_time_slot] = intruder[current_intruder].quadrant[current_intruder_time_slot - 1];
                            intruder[current_intruder].antenna[current_intruder_time_slot] = intruder[current_intruder].antenna[current_intruder_time_slot - 1];
                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1];
                            intruder[current_intruder].ws1antenna[current_intruder_time_slot] = intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1];
                            intruder[current_intruder].replyto[current_intruder_time_slot] = intruder[current_intruder].replyto[current_intruder_time_slot - 1];
                            intruder[current_intruder].oneshotbytime[current_intruder_time_slot] = intruder[current_intruder].oneshotbytime[current_intruder_time_slot - 1];
                            intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot] = intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot - 1];
                            intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] = intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1];
                            intruder[current_intruder].oneshotdata[current_intruder_time_slot] = intruder[current_intruder].oneshotdata[current_intruder_time_slot - 1];
                            intruder[current_intruder].mode_s_address[current_intruder_time_slot] = intruder[current_intruder].mode_s_address[current_intruder_time_slot - 1];
                            begintimegroup = false;
                        }
                        begintimegroup = true;
                        timegroupsubhdone = false;
                        // The hex value is divided by 20: "D 3E8" gives 1000 / 20 = 50.0.
                        // Formatting with F1 and parsing back rounds a time that falls on a .05
                        // step to one decimal.
                        intruder[current_intruder].time[current_intruder_time_slot] = Convert.ToDouble(((double)(Convert.ToUInt16(split_message[1], 16) / 20.0)).ToString("F1", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        intruder[current_intruder].wpttime[current_intruder_time_slot] = intruder[current_intruder].time[current_intruder_time_slot];
                        break;
                    case (uint)SDBCommand.range:
                        // "E 1388" gives 5000 / 1000 = 5.0.
                        intruder[current_intruder].range[current_intruder_time_slot] = Convert.ToUInt16(split_message[1], 16);
                        intruder[current_intruder].range[current_intruder_time_slot] = intruder[current_intruder].range[current_intruder_time_slot] / 1000.0;
                        break;
                    case (uint)SDBCommand.time_delay:
                        // W writes the same range slot as E, so whichever comes later in the group
                        // wins. "W 3E8" gives 1000 * 50 / 12355.2, about 4.047.
                        intruder[current_intruder].range[current_intruder_time_slot] = Convert.ToUInt16(split_message[1], 16);
                        intruder[current_intruder].range[current_intruder_time_slot] = (intruder[current_intruder].range[current_intruder_time_slot] * 50.0) / 12355.2;
                        break;
                    case (uint)SDBCommand.bearing:
                        // Convert.ToInt16 with base 16 reads four hex digits as two's complement:
                        // "F FFFF" is -1, and "F 5A" is 90.
                        intruder[current_intruder].bearing[current_intruder_time_slot] = Convert.ToInt16(split_message[1], 16);                        
                        break;
                    case (uint)SDBCommand.altitude:
                        // "G 7F" gives 127 * 10 = 1270. A C intruder then rounds it to the nearest
                        // 100, giving 1300, while an S intruder keeps 1270. The C line must come
                        // before G for the rounding to apply.
                        intruder[current_intruder].altitude[current_intruder_time_slot] = Convert.ToInt32(split_message[1], 16);
                        intruder[current_intruder].altitude[current_intruder_time_slot] *= 10;
                        if (intruder[current_intruder].type == 'C' || intruder[current_intruder].type == 'N')
                            intruder[current_intruder].altitude[current_intruder_time_slot] = (int)(Math.Floor((intruder[current_intruder].altitude[current_intruder_time_slot] / 100.0) + 0.5) * 100.0);                        
                        break;
                    case (uint)SDBCommand.ms_addr:
                        // Also marks the group, so that a later J line of an S intruder in it
                        // keeps this address.
                        intruder[current_intruder].mode_s_address[current_intruder_time_slot] = Convert.ToUInt32(split_message[1], 16);
                        timegroupsubhdone = true;
                        break;
                    case (uint)SDBCommand.reply_criteria_1:
                        // doreply is 1 when the value is non-zero. replyto is bit 9. oneshotbytime
                        // is everything from bit 10 up, cut to a byte. "I 612" gives replyto 1 and
                        // oneshotbytime 1.
                        intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] = Convert.ToInt16(split_message[1], 16);
                        intruder[current_intruder].doreply[current_intruder_time_slot] = Convert.ToByte(intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] != 0);
                        intruder[current_intruder].replyto[current_intruder_time_slot] = (byte)((intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] >> 9) & 1);
                        intruder[current_intruder].oneshotbytime[current_intruder_time_slot] = (byte)((intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] >> 10));
                        // Every type except S keeps two sets of reply criterion, quadrant and
                        // antenna, called ws0 and ws1. S keeps only the plain quadrant and
                        // antenna, filled in the else branch.
                        if (intruder[current_intruder].type != 'S')
                        {
                            if (firstreplycriteria1)
                            {
                                // Bits 0 to 6 are kept, and when bit 6 is set only bits 4 to 6
                                // remain. "I 12" gives 0x12; "I 51" gives 0x51 & 0x70 = 0x50.
                                intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot] = (byte)(intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x7F);
                                if ((intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot] >> 6) == 1)
                                {
                                    intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot] = (byte)(intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot] & 0x70);
                                }
                                intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] = intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot];
                                // The mask 0x4F keeps bits 0 to 3 and bit 6. Only a single bit
                                // among 0 to 3, with bit 6 clear, names a quadrant: "I 12" (0x02)
                                // is RIGHT_FORWARD, while "I 51" (0x41) or "I 3" gives ALL.
                                int quadrant = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x4F;
                                switch (quadrant)
                                {
                                    case 1:
                                        intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.LEFT_FORWARD;
                                        intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].quadrant[current_intruder_time_slot];
                                        break;
                                    case 2:
                                        intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.RIGHT_FORWARD;
                                        intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].quadrant[current_intruder_time_slot];
                                        break;
                                    case 4:
                                        intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.RIGHT_AFT;
                                        intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].quadrant[current_intruder_time_slot];
                                        break;
                                    case 8:
                                        intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.LEFT_AFT;
                                        intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].quadrant[current_intruder_time_slot];
                                        break;
                                    default:
                                        intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.ALL;
                                        intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].quadrant[current_intruder_time_slot];
                                        break;
                                }

                                // Bits 4 and 5 choose the antenna: 0x12 & 0x30 = 16 gives ANT1.
                                // With both bits clear, the antenna keeps the value copied from
                                // the previous slot.
                                int antenna = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x30;
                                switch (antenna)
                                {
                                    case 16:
                                        intruder[current_intruder].antenna[current_intruder_time_slot] = (byte)antennaID.ANT1;
                                        intruder[current_intruder].ws1antenna[current_intruder_time_slot] = intruder[current_intruder].antenna[current_intruder_time_slot];
                                        break;
                                    case 32:
                                        intruder[current_intruder].antenna[current_intruder_time_slot] = (byte)antennaID.ANT2;
                                        intruder[current_intruder].ws1antenna[current_intruder_time_slot] = intruder[current_intruder].antenna[current_intruder_time_slot];
                                        break;
                                    case 48:
                                        intruder[current_intruder].antenna[current_intruder_time_slot] = (byte)antennaID.BOTH;
                                        intruder[current_intruder].ws1antenna[current_intruder_time_slot] = intruder[current_intruder].antenna[current_intruder_time_slot];
                                        break;
                                }

                                firstreplycriteria1 = false;
                            }
                            else
                            {
                                if ((intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] == intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot])
                                    && current_intruder_time_slot == 1 && intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] != 0)
                                {
                                    intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1] = (byte)(intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x7F);
                                    if ((intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1] >> 6) == 1)
                                    {
                                        intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1] = (byte)(intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1] & 0x70);
                                    }
                                    intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] = intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1];

                                    int quadrant = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x4F;                                    
                                    switch (quadrant)
                                    {
                                        case 1:
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1] = (byte)AzimuthQuadrants.LEFT_FORWARD;
                                            break;
                                        case 2:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1] = (byte)AzimuthQuadrants.RIGHT_FORWARD;
                                            break;
                                        case 4:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1] = (byte)AzimuthQuadrants.RIGHT_AFT;
                                            break;
                                        case 8:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1] = (byte)AzimuthQuadrants.LEFT_AFT;
                                            break;
                                        default:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1] = (byte)AzimuthQuadrants.ALL;
                                            break;
                                    }
                                    intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1];

                                    int antenna = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x30;
                                    switch (antenna)
                                    {
                                        case 16:
                                            intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1] = (byte)antennaID.ANT1;
                                            break;
                                        case 32:
                                            intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1] = (byte)antennaID.ANT2;
                                            break;
                                        case 48:
                                            intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1] = (byte)antennaID.BOTH;
                                            break;
                                    }
                                    intruder[current_intruder].ws1antenna[current_intruder_time_slot] = intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1];

                                    // A zero ws0 criterion here was copied from slot 0. Slot 0's
                                    // own quadrant and antenna then take the ws1 values as well.
                                    if (intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot] == 0)
                                    {
                                        intruder[current_intruder].quadrant[current_intruder_time_slot - 1] = intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1];
                                        intruder[current_intruder].antenna[current_intruder_time_slot - 1] = intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1];
                                    }
                                }
                                else
                                {
                                    intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] = (byte)(intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x7F);
                                    if ((intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] >> 6) == 1)
                                    {
                                        intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] = (byte)(intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] & 0x70);
                                    }

                                    int quadrant = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x4F;
                                    switch (quadrant)
                                    {
                                        case 1:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.LEFT_FORWARD;                                            
                                            break;
                                        case 2:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.RIGHT_FORWARD;                                            
                                            break;
                                        case 4:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.RIGHT_AFT;                                            
                                            break;
                                        case 8:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.LEFT_AFT;                                            
                                            break;
                                        default:                                            
                                            intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.ALL;                                            
                                            break;
                                    }

                                    int antenna = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x30;
                                    switch (antenna)
                                    {
                                        case 16:                                            
                                            intruder[current_intruder].ws1antenna[current_intruder_time_slot] = (byte)antennaID.ANT1;                                            
                                            break;
                                        case 32:                                            
                                            intruder[current_intruder].ws1antenna[current_intruder_time_slot] = (byte)antennaID.ANT2;                                            
                                            break;
                                        case 48:                                            
                                            intruder[current_intruder].ws1antenna[current_intruder_time_slot] = (byte)antennaID.BOTH;                                            
                                            break;
                                    }
                                }
                            } // end of if firstreply critieria1
                        } // end of if not mode s
                        else
                        {
                            // Same masks as above, written to the plain quadrant and antenna only.
                            int quadrant = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x4F;                            
                            switch (quadrant)
                            {
                                case 1:                                    
                                    intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.LEFT_FORWARD;                                    
                                    break;
                                case 2:                                    
                                    intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.RIGHT_FORWARD;                                    
                                    break;
                                case 4:                                    
                                    intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.RIGHT_AFT;                                    
                                    break;
                                case 8:                                    
                                    intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.LEFT_AFT;                                    
                                    break;
                                default:                                    
                                    intruder[current_intruder].quadrant[current_intruder_time_slot] = (byte)AzimuthQuadrants.ALL;                                    
                                    break;
                            }

                            switch (intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] & 0x30)
                            {
                                case 16:
                                    intruder[current_intruder].antenna[current_intruder_time_slot] = (byte)antennaID.ANT1;                                    
                                    break;
                                case 32:
                                    intruder[current_intruder].antenna[current_intruder_time_slot] = (byte)antennaID.ANT2;                                    
                                    break;
                                case 48:
                                    intruder[current_intruder].antenna[current_intruder_time_slot] = (byte)antennaID.BOTH;                                    
                                    break;
                            }
                        }
                        // Closing the group: rates between the previous slot and this one are
                        // stored at the previous slot, then the slot moves on and values are
                        // copied forward, exactly as for a repeated D.
                        if (current_intruder_time_slot != 0)
                            CalculateIntruderData();
                        intruder[current_intruder].enable = true;
                        current_intruder_time_slot++;
                        if (current_intruder_time_slot == 1024)
                            current_intruder_time_slot--;
                        intruder[current_intruder].time[current_intruder_time_slot] = intruder[current_intruder].time[current_intruder_time_slot - 1];
                        intruder[current_intruder].wpttime[current_intruder_time_slot] = intruder[current_intruder].wpttime[current_intruder_time_slot - 1];
                        intruder[current_intruder].altitude[current_intruder_time_slot] = intruder[current_intruder].altitude[current_intruder_time_slot - 1];
                        intruder[current_intruder].bearing[current_intruder_time_slot] = intruder[current_intruder].bearing[current_intruder_time_slot - 1];
                        intruder[current_intruder].power[current_intruder_time_slot] = intruder[current_intruder].power[current_intruder_time_slot - 1];
                        intruder[current_intruder].range[current_intruder_time_slot] = intruder[current_intruder].range[current_intruder_time_slot - 1];
                        intruder[current_intruder].ws0[current_intruder_time_slot] = intruder[current_intruder].ws0[current_intruder_time_slot - 1];
                        intruder[current_intruder].ws1[current_intruder_time_slot] = intruder[current_intruder].ws1[current_intruder_time_slot - 1];
                        intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] = intruder[current_intruder].reply_criteria_1[current_intruder_time_slot - 1];
                        intruder[current_intruder].squitter_power[current_intruder_time_slot] = intruder[current_intruder].squitter_power[current_intruder_time_slot - 1];
                        intruder[current_intruder].squitter_probability[current_intruder_time_slot] = intruder[current_intruder].squitter_probability[current_intruder_time_slot - 1];
                        intruder[current_intruder].reply_probability[current_intruder_time_slot] = intruder[current_intruder].reply_probability[current_intruder_time_slot - 1];
                        intruder[current_intruder].ri_aq[current_intruder_time_slot] = intruder[current_intruder].ri_aq[current_intruder_time_slot - 1];
                        intruder[current_intruder].ri_trk[current_intruder_time_slot] = intruder[current_intruder].ri_trk[current_intruder_time_slot - 1];
                        intruder[current_intruder].sl[current_intruder_time_slot] = intruder[current_intruder].sl[current_intruder_time_slot - 1];
                        intruder[current_intruder].vs[current_intruder_time_slot] = intruder[current_intruder].vs[current_intruder_time_slot - 1];
                        intruder[current_intruder].quadrant[current_intruder_time_slot] = intruder[current_intruder].quadrant[current_intruder_time_slot - 1];
                        intruder[current_intruder].antenna[current_intruder_time_slot] = intruder[current_intruder].antenna[current_intruder_time_slot - 1];
                        intruder[current_intruder].ws1quadrant[current_intruder_time_slot] = intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1];
                        intruder[current_intruder].ws1antenna[current_intruder_time_slot] = intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1];
                        intruder[current_intruder].replyto[current_intruder_time_slot] = intruder[current_intruder].replyto[current_intruder_time_slot - 1];
                        intruder[current_intruder].oneshotbytime[current_intruder_time_slot] = intruder[current_intruder].oneshotbytime[current_intruder_time_slot - 1];
                        intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot] = intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot - 1];
                        intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot] = intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1];
                        intruder[current_intruder].oneshotdata[current_intruder_time_slot] = intruder[current_intruder].oneshotdata[current_intruder_time_slot - 1];
                        intruder[current_intruder].mode_s_address[current_intruder_time_slot] = intruder[current_intruder].mode_s_address[current_intruder_time_slot - 1];
                        // The next D opens a new group without closing anything.
                        begintimegroup = false;
                        break;
                    case (uint)SDBCommand.reply_criteria_2:
                        // C intruders use both ws0 and ws1. S uses ws0 and may also take the value
                        // as its address. Any other type sets only ws0.
                        switch (intruder[current_intruder].type)
                        {
                            case (byte)'C':
                            case (byte)'N':
                                // While the two sides are equal, the flags below choose what J
                                // changes; once they differ, J changes only ws1.
                                if (intruder[current_intruder].ws0[current_intruder_time_slot] == intruder[current_intruder].ws1[current_intruder_time_slot])
                                {
                                    // After a B that repeated the current intruder, J changes only
                                    // ws1 of this slot.
                                    if (samesbdchangews1)
                                    {
                                        samesbdchangews1 = false;
                                        intruder[current_intruder].ws1[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);
                                        // This break leaves the switch on type, skipping the
                                        // remaining branches.
                                        break;
                                    }
                                    // The first J of a block sets both sides, so a block with a
                                    // single J has ws0 equal to ws1.
                                    if (firstreplycriteria2)
                                    {
                                        intruder[current_intruder].ws0[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);
                                        intruder[current_intruder].ws1[current_intruder_time_slot] = intruder[current_intruder].ws0[current_intruder_time_slot];
                                        firstreplycriteria2 = false;
                                        break;
                                    }
                                    // A later J with equal sides also writes ws1 into the previous
                                    // slot, the group just closed.
                                    if (current_intruder_time_slot > 0)
                                    {
                                        intruder[current_intruder].ws1[current_intruder_time_slot - 1] = Convert.ToByte(split_message[1], 16);
                                        intruder[current_intruder].ws1[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);
                                        break;
                                    }
                                    intruder[current_intruder].ws1[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);                                    
                                }
                                else
                                {
                                    intruder[current_intruder].ws1[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);                                    
                                }
                                break;
                            case (byte)'S':
                                // An H line in this group keeps its address; otherwise the J value
                                // becomes the mode S address as well as ws0. A value above FF is
                                // stored as the address, then Convert.ToByte throws and the line
                                // answers NODECODE.
                                if (!timegroupsubhdone)
                                    intruder[current_intruder].mode_s_address[current_intruder_time_slot] = Convert.ToUInt32(split_message[1], 16);
                                intruder[current_intruder].ws0[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);
                                break;
                            default:
                                intruder[current_intruder].ws0[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);
                                break;
                        }
                        break;
                    case (uint)SDBCommand.reply_power:
                        // "V 20" gives power 32. For an S intruder the squitter power takes the
                        // same value.
                        intruder[current_intruder].power[current_intruder_time_slot] = Convert.ToByte(split_message[1], 16);
                        if (intruder[current_intruder].type == 'S')
                            intruder[current_intruder].squitter_power[current_intruder_time_slot] = intruder[current_intruder].power[current_intruder_time_slot];
                        break;
                    case (uint)SDBCommand.terminator:
                        // The current slot is the one after the last closed group and holds values
                        // copied from it.
                        intruder[current_intruder].start_time = intruder[current_intruder].time[0];
                        // A zero reply criterion carried into this slot ends the intruder at the
                        // time of its last group. Otherwise it runs to the scenario duration.
                        if (intruder[current_intruder].reply_criteria_1[current_intruder_time_slot] == 0)
                        {
                            intruder[current_intruder].stop_time = intruder[current_intruder].time[current_intruder_time_slot];
                            // With at least two slots, the reply fields of the last closed slot
                            // are taken back from the slot before it.
                            if (current_intruder_time_slot >= 2)
                            {
                                intruder[current_intruder].ws0[current_intruder_time_slot - 1] = intruder[current_intruder].ws0[current_intruder_time_slot - 2];
                                intruder[current_intruder].ws1[current_intruder_time_slot - 1] = intruder[current_intruder].ws1[current_intruder_time_slot - 2];
                                intruder[current_intruder].quadrant[current_intruder_time_slot - 1] = intruder[current_intruder].quadrant[current_intruder_time_slot - 2];
                                intruder[current_intruder].antenna[current_intruder_time_slot - 1] = intruder[current_intruder].antenna[current_intruder_time_slot - 2];
                                intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 1] = intruder[current_intruder].ws1quadrant[current_intruder_time_slot - 2];
                                intruder[current_intruder].ws1antenna[current_intruder_time_slot - 1] = intruder[current_intruder].ws1antenna[current_intruder_time_slot - 2];
                                intruder[current_intruder].doreply[current_intruder_time_slot - 1] = intruder[current_intruder].doreply[current_intruder_time_slot - 2];
                                intruder[current_intruder].replyto[current_intruder_time_slot - 1] = intruder[current_intruder].replyto[current_intruder_time_slot - 2];
                                intruder[current_intruder].oneshotbytime[current_intruder_time_slot - 1] = intruder[current_intruder].oneshotbytime[current_intruder_time_slot - 2];
                                intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot - 1] = intruder[current_intruder].ws0_reply_criteria1[current_intruder_time_slot - 2];
                                intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 1] = intruder[current_intruder].ws1_reply_criteria1[current_intruder_time_slot - 2];                                
                            }
                        }
                        else
                        {
                            if (current_intruder_time_slot >= 2)
                            {
                                // The last closed slot gets zero rates.
                                intruder[current_intruder].velocity[current_intruder_time_slot - 1] = 0;
                                intruder[current_intruder].track[current_intruder_time_slot - 1] = 0;
                                intruder[current_intruder].vert_speed[current_intruder_time_slot - 1] = 0;
                                intruder[current_intruder].bearingrate[current_intruder_time_slot - 1] = 0;
                                intruder[current_intruder].radialrate[current_intruder_time_slot - 1] = 0;
                            }
                            intruder[current_intruder].stop_time = mytools.ScenarioRunTimeDuration;
                        }
                        if (begintimegroup)
                        {
                            if (current_intruder_time_slot != 0)
                                CalculateIntruderData();
                        }
                        // waypoints is the slot index minus one and is kept only when the stop
                        // time is after the start time and at least one slot was closed. Otherwise
                        // the intruder is treated as having no waypoints and runs for the whole
                        // scenario.
                        if (intruder[current_intruder].stop_time > intruder[current_intruder].start_time && current_intruder_time_slot > 0)
                        {
                            // After "D 0 … I 0" and "D 3E8 … I 0", Z sees slot 2 with stop time
                            // 50.0 copied into it, above the start time 0, so waypoints is 1.
                            intruder[current_intruder].waypoints = (ushort)(current_intruder_time_slot - 1);
                        }
                        else
                        {
                            intruder[current_intruder].stop_time = mytools.ScenarioRunTimeDuration;
                            intruder[current_intruder].waypoints = 0;
                        }
                        // Ready for the next SDB block, which may describe another intruder.
                        firstreplycriteria2 = true;
                        firstreplycriteria1 = true;
                        ret = true;
                        break;
                    case (uint)SDBCommand.ms_squitter_probability:
                        // K and L take hex up to FFFF; the reset default is 5.
                        intruder[current_intruder].squitter_probability[current_intruder_time_slot] = Convert.ToUInt16(split_message[1], 16);
                        break;
                    case (uint)SDBCommand.ms_reply_probability:
                        intruder[current_intruder].reply_probability[current_intruder_time_slot] = Convert.ToUInt16(split_message[1], 16);
                        break;
                    case (uint)SDBCommand.aq_reply:
                        // The value holds bit fields: bit 26 is vs, bit 25 is cc, bits 21 to 23
                        // are sl and bits 15 to 18 are ri_aq. "M 6208000" gives vs 1, cc 1, sl 1
                        // and ri_aq 1.
                        uint bde_data = Convert.ToUInt32(split_message[1], 16);
                        intruder[current_intruder].vs[current_intruder_time_slot] = (byte)((bde_data >> 26) & 0x1);
                        intruder[current_intruder].cc[current_intruder_time_slot] = (byte)((bde_data >> 25) & 0x1);
                        intruder[current_intruder].sl[current_intruder_time_slot] = (byte)((bde_data >> 21) & 0x7);
                        intruder[current_intruder].ri_aq[current_intruder_time_slot] = (byte)((bde_data >> 15) & 0xF);
                        break;
                    case (uint)SDBCommand.trk_reply:
                        // Same layout as M, with bits 15 to 18 going to ri_trk.
                        bde_data = Convert.ToUInt32(split_message[1], 16);
                        intruder[current_intruder].vs[current_intruder_time_slot] = (byte)((bde_data >> 26) & 0x1);
                        intruder[current_intruder].cc[current_intruder_time_slot] = (byte)((bde_data >> 25) & 0x1);
                        intruder[current_intruder].sl[current_intruder_time_slot] = (byte)((bde_data >> 21) & 0x7);
                        intruder[current_intruder].ri_trk[current_intruder_time_slot] = (byte)((bde_data >> 15) & 0xF);
                        break;
                    case (uint)SDBCommand.coord_reply:
                        // Padded on the right with '0' to 22 characters: "O 1A" stores 1A followed
                        // by twenty zeros. A longer value stays as given.
                        intruder[current_intruder].coordreply[current_intruder_time_slot] = split_message[1].PadRight(22, '0');
                        break;
                    case (uint)SDBCommand.long_fruit:
                        // P and Q write the same field, so the later line of a group wins.
                        intruder[current_intruder].oneshotdata[current_intruder_time_slot] = split_message[1];
                        break;
                    case (uint)SDBCommand.short_fruit:
                        intruder[current_intruder].oneshotdata[current_intruder_time_slot] = split_message[1];
                        break;
                    case (uint)SDBCommand.no_aq_reply:
                        // R, S and T clear, for this slot only, a reply flag that starts at 1.
                        intruder[current_intruder].aqreply[current_intruder_time_slot] = 0;
                        break;
                    case (uint)SDBCommand.no_trk_reply:
                        intruder[current_intruder].trkreply[current_intruder_time_slot] = 0;
                        break;
                    case (uint)SDBCommand.no_coord_reply:
                        intruder[current_intruder].docoordreply[current_intruder_time_slot] = 0;
                        break;
                    // U and any letter without a case change nothing and return false.
                    default:
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The values GetIntruderData derives from a pair of points; CalculateIntruderData keeps
        /// only velocity from it.
        /// </summary>
        private struct ScreenData
        {            
            public double range;
            public double bearing;
            public double altitude;
            public double track;
            public double velocity;
            public double verticalSpeed;
            public double bearingrate;
            public double radialrate;
        }                

        /// <summary>
        /// Derives rates from two points, each a time, range, bearing in degrees and altitude.
        /// Example: time 0 to 3600, range 10 to 12, bearing 0 at both points and altitude 0 to 600.
        /// This gives radialrate 2, bearingrate 0, velocity 2, track 0 and verticalSpeed 10.
        /// </summary>
        private ScreenData GetIntruderData(double t0, double r0, double b0, double h0,
                                            double t1, double r1, double b1, double h1)
        {
            double vRange;
            double vBearing;
            double vAlt;
            double R;
            
            ScreenData returnScreenData;

            // The first point's range, bearing and altitude are returned as given.
            returnScreenData.range = r0;
            returnScreenData.bearing = b0;
            returnScreenData.altitude = h0;

            //note time in s, velocity in units/hr, alt rate in ft/min, bearing rate in deg/min
            R = (r1 - r0) / Math.Abs(t1 - t0);
            returnScreenData.radialrate = R * 3600.0;
            returnScreenData.bearingrate = (b1 - b0) / Math.Abs(t1 - t0) * 60.0;
            // RB is the speed across the line of sight: range times the bearing change in radians,
            // over the time.
            double RB = (r0) * (b1 - b0) * Math.PI / 180.0 / Math.Abs(t1 - t0);
            // The radial and cross speeds are turned into two components relative to bearing b0.
            // Their length gives velocity and their angle gives track.
            vRange = R * Math.Cos(b0 * Math.PI / 180.0) - RB * Math.Sin(b0 * Math.PI / 180.0);
            vBearing = R * Math.Sin(b0 * Math.PI / 180.0) + RB * Math.Cos(b0 * Math.PI / 180.0);
            returnScreenData.velocity = Math.Sqrt((vRange * vRange) + (vBearing * vBearing)) * 3600.0;
            // Negated atan2, in degrees from -180 to 180.
            returnScreenData.track = -180.0 / Math.PI * Math.Atan2(vBearing, vRange);
            returnScreenData.verticalSpeed = (h1 - h0) / Math.Abs(t1 - t0) * 60.0;

            return returnScreenData;
        }
        // end GetIntruderData
        
        private void CalculateIntruderData()
        {
            // Derives the rates for the slot before current_intruder_time_slot from that slot and
            // the current one, storing them at slot - 1. Callers call it only when the slot is at
            // least 1. It also decides dyn_static and may move a changed ws0 value into ws1.
            double deltaRange, deltaTime, deltaAlt;
            double track = 0;
            double y, p, q, rtmp, btmp, x2, x3;

            ScreenData retrunscreendata = GetIntruderData(intruder[current_intruder].time[current_intruder_time_slot - 1],
                                                            intruder[current_intruder].range[current_intruder_time_slot - 1],
                                                            intruder[current_intruder].bearing[current_intruder_time_slot - 1],
                                                            intruder[current_intruder].altitude[current_intruder_time_slot - 1],
                                                            intruder[current_intruder].time[current_intruder_time_slot],
                                                            intruder[current_intruder].range[current_intruder_time_slot],
                                                            intruder[current_intruder].bearing[current_intruder_time_slot],
                                                            intruder[current_intruder].altitude[current_intruder_time_slot]);
                
            intruder[current_intruder].velocity[current_intruder_time_slot - 1] = (short)Math.Round(retrunscreendata.velocity);
            deltaRange = intruder[current_intruder].range[current_intruder_time_slot] - intruder[current_intruder].range[current_intruder_time_slot - 1];
            // The absolute time difference is used, so times given out of order still divide by a
            // positive value, and the rates keep the sign of the range or altitude change.
            deltaTime = Math.Abs(intruder[current_intruder].time[current_intruder_time_slot] - intruder[current_intruder].time[current_intruder_time_slot - 1]);
            deltaAlt = intruder[current_intruder].altitude[current_intruder_time_slot] - intruder[current_intruder].altitude[current_intruder_time_slot - 1];
            // Vertical speed per minute: altitude 0 to 600 over 60 s gives 600. Equal times give 0
            // instead of dividing.
            intruder[current_intruder].vert_speed[current_intruder_time_slot - 1] = (short)Math.Round(deltaTime != 0 ? deltaAlt / deltaTime * 60.0 : 0.0);
            x2 = intruder[current_intruder].range[current_intruder_time_slot];
            rtmp = intruder[current_intruder].range[current_intruder_time_slot - 1];
            if (intruder[current_intruder].bearing[current_intruder_time_slot] > 90 && intruder[current_intruder].bearing[current_intruder_time_slot] < 270)
            {
                x2 = intruder[current_intruder].range[current_intruder_time_slot] > 0 ? intruder[current_intruder].range[current_intruder_time_slot] * -1 : intruder[current_intruder].range[current_intruder_time_slot];
            }
            else
            {
                x2 = intruder[current_intruder].range[current_intruder_time_slot] < 0 ? intruder[current_intruder].range[current_intruder_time_slot] * -1 : intruder[current_intruder].range[current_intruder_time_slot];
            }
            if (intruder[current_intruder].bearing[current_intruder_time_slot - 1] > 90 && intruder[current_intruder].bearing[current_intruder_time_slot - 1] < 270)
            {
                rtmp = intruder[current_intruder].range[current_intruder_time_slot - 1] > 0 ? intruder[current_intruder].range[current_intruder_time_slot - 1] * -1 : intruder[current_intruder].range[current_intruder_time_slot - 1];
            }
            else
            {
                rtmp = intruder[current_intruder].range[current_intruder_time_slot - 1] < 0 ? intruder[current_intruder].range[current_intruder_time_slot - 1] * -1 : intruder[current_intruder].range[current_intruder_time_slot - 1];
            }
            // Range change per hour: 10 to 12 over 3600 s gives 2.
            intruder[current_intruder].radialrate[current_intruder_time_slot - 1] = deltaTime != 0 ? deltaRange / deltaTime * 3600.0 : 0.0;
            btmp = intruder[current_intruder].bearing[current_intruder_time_slot] - intruder[current_intruder].bearing[current_intruder_time_slot - 1];
            // The bearing change is folded into -180 to 180, so crossing north stays small: 350 to
            // 10 gives -340 + 360 = 20, and over 10 s the rate is 120 per minute.
            if (btmp > +180)
            {
                btmp = btmp - 360;
            }
            else
            {
                if (btmp < -180)
                {
                    btmp = btmp + 360;
                }
            }
            // Equal times give 0, as for the rates above.
            intruder[current_intruder].bearingrate[current_intruder_time_slot - 1] = deltaTime != 0 ? btmp / deltaTime * 60.0 : 0.0;
            // Recomputed on every call from all slots so far, so one moving segment marks the
            // whole intruder as dynamic.
            intruder[current_intruder].dyn_static = false;
            // The intruder counts as moving if any slot up to the current one has a positive
            // velocity or vertical speed, or a non-zero bearing or radial rate. The loop stops at
            // the first such slot.
            for (int i = 0; i <= current_intruder_time_slot; i++)
            {
                if (intruder[current_intruder].vert_speed[i] > 0 || intruder[current_intruder].velocity[i] > 0 || intruder[current_intruder].bearingrate[i] != 0 ||
                    intruder[current_intruder].radialrate[i] != 0)
                {
                    intruder[current_intruder].dyn_static = true;
                    break;
                }
            }

            if (intruder[current_intruder].dyn_static)
            {
                // Points go on a plane with x = range * sin(bearing) and y = range * cos(bearing),
                // and track is the angle of the move in degrees. Range 1 from bearing 0 to bearing
                // 90 moves (0,1) to (1,0), giving atan2(1, -1) = 135.
                rtmp = intruder[current_intruder].range[current_intruder_time_slot - 1] * Math.Sin(intruder[current_intruder].bearing[current_intruder_time_slot - 1] * Math.PI / 180.0);
                x3 = intruder[current_intruder].range[current_intruder_time_slot - 1] * Math.Cos(intruder[current_intruder].bearing[current_intruder_time_slot - 1] * Math.PI / 180.0);
                x2 = intruder[current_intruder].range[current_intruder_time_slot] * Math.Sin(intruder[current_intruder].bearing[current_intruder_time_slot] * Math.PI / 180.0);
                y = intruder[current_intruder].range[current_intruder_time_slot] * Math.Cos(intruder[current_intruder].bearing[current_intruder_time_slot] * Math.PI / 180.0);
                p = x2 - rtmp;
                q = y - x3;
                if (p == 0.0)
                    p = 0.0001;
                track = Math.Atan2(p, q) * 180.0 / Math.PI;
            }
            // A static intruder gets track 0.
            intruder[current_intruder].track[current_intruder_time_slot - 1] = (short)Math.Round(track);
            // When ws0 changed between the two slots while the quadrant stayed the same, the new
            // value moves to ws1 of the previous slot and ws0 of the current slot goes back. ws0
            // 0x10 then 0x20 gives ws1 0x20 at the previous slot and ws0 0x10 at the current one.
            if ((intruder[current_intruder].ws0[current_intruder_time_slot - 1] != intruder[current_intruder].ws0[current_intruder_time_slot]) 
                && intruder[current_intruder].quadrant[current_intruder_time_slot - 1] == intruder[current_intruder].quadrant[current_intruder_time_slot])
            {
                intruder[current_intruder].ws1[current_intruder_time_slot - 1] = intruder[current_intruder].ws0[current_intruder_time_slot];
                intruder[current_intruder].ws0[current_intruder_time_slot] = intruder[current_intruder].ws0[current_intruder_time_slot - 1];
            }
        }

        /// <summary>
        /// Empties the scenario. Every entry becomes inactive, with zeroed data and the per-slot
        /// defaults below. The intruder and slot indexes return to 0, and any open block is closed.
        /// Callers reset num_tdb_intruder themselves.
        /// </summary>
        private void ResetIntruderData()
        {
            firstreplycriteria2 = true;
            firstreplycriteria1 = true;
            // Runs to max_no_intruders, which has to match the intruder array's length.
            for (int j = 0; j < max_no_intruders; j++)
            {
                intruder[j] = new intruder_settings(0);
                intruder[j].active = false;
                intruder[j].dyn_static = false;
                intruder[j].enable = false;
                intruder[j].intruder_no = 0;
                intruder[j].mode_a_code = 0;
                intruder[j].non_altitude_report = false;
                intruder[j].tx = 0;
                intruder[j].type = 0;
                intruder[j].start_time = 0;
                intruder[j].stop_time = 0;
                intruder[j].waypoints = 0;
                // Each entry's per-slot arrays are set for their first 1024 elements, the same
                // limit the slot index keeps.
                for (int i = 0; i < 1024; i++)
                {
                    intruder[j].mode_s_address[i] = 0;
                    intruder[j].ws0[i] = 0;
                    intruder[j].ws1[i] = 0;
                    intruder[j].altitude[i] = 0;
                    intruder[j].antenna[i] = 0;
                    intruder[j].ws1antenna[i] = 0;
                    intruder[j].bearing[i] = 0;
                    intruder[j].power[i] = 0;
                    intruder[j].quadrant[i] = 0;
                    intruder[j].ws1quadrant[i] = 0;
                    intruder[j].range[i] = 0;
                    intruder[j].reply_criteria_1[i] = (byte)replycriteria.DEFAULT; // 0x40;
                    intruder[j].squitter_power[i] = 0;
                    intruder[j].time[i] = 0;
                    intruder[j].wpttime[i] = 0;
                    intruder[j].track[i] = 0;
                    intruder[j].velocity[i] = 0;
                    intruder[j].bearingrate[i] = 0;
                    intruder[j].radialrate[i] = 0;
                    intruder[j].vert_speed[i] = 0;
                    // Probabilities start at 5, the reply flags at 1 and replyto at REPLYTOALL. A
                    // slot that no SDB line changes therefore has every reply flag on.
                    intruder[j].reply_probability[i] = 5;
                    intruder[j].squitter_probability[i] = 5;
                    intruder[j].ri_aq[i] = 0;
                    intruder[j].ri_trk[i] = 0;
                    intruder[j].sl[i] = 0;
                    intruder[j].cc[i] = 0;
                    intruder[j].vs[i] = 0;
                    intruder[j].coordreply[i] = "";
                    intruder[j].oneshotdata[i] = "";
                    intruder[j].doreply[i] = 0x01;
                    intruder[j].aqreply[i] = 0x01;
                    intruder[j].trkreply[i] = 0x01;
                    intruder[j].docoordreply[i] = 0x01;
                    intruder[j].replyto[i] =(byte)replyoptions.REPLYTOALL;
                    intruder[j].oneshotbytime[i] = 0;
                    intruder[j].ws0_reply_criteria1[i] = 0;
                    intruder[j].ws1_reply_criteria1[i] = 0;
                }
            }
            current_intruder = 0;
            current_intruder_time_slot = 0;
            num_dynamic_intruder = 0;
            num_static_intruder = 0;
            // Closes any open block. The SDB case that called this reopens its own block right
            // after.
            _cmdgrp = eCommandGroup.None;
        }

        /// <summary>
        /// Fills the three maps once, then clears the intruder table. Dictionary.Add would throw on
        /// a repeated key, so the flag checked in IdentifyCommand keeps this to one call.
        /// </summary>
        private void InitializeDictionary()
        {
            dictionary_initialized = true;

            // ENVIS
            // environment commands
            ParserDictionary.Add("ACT", (uint)CommandNumber.act);
            ParserDictionary.Add("CAF", (uint)CommandNumber.caf);
            ParserDictionary.Add("CBF", (uint)CommandNumber.cbf);
            ParserDictionary.Add("CCF", (uint)CommandNumber.ccf);
            ParserDictionary.Add("CSD", (uint)CommandNumber.csd);
            ParserDictionary.Add("CS0", (uint)CommandNumber.cs0);
            ParserDictionary.Add("CS1", (uint)CommandNumber.cs1);
            ParserDictionary.Add("AX1", (uint)CommandNumber.ax1);
            ParserDictionary.Add("BX1", (uint)CommandNumber.bx1);
            ParserDictionary.Add("CX1", (uint)CommandNumber.cx1);
            ParserDictionary.Add("AX2", (uint)CommandNumber.ax2);
            ParserDictionary.Add("BX2", (uint)CommandNumber.bx2);
            ParserDictionary.Add("CX2", (uint)CommandNumber.cx2);
            // controller commands
            ParserDictionary.Add("EDL", (uint)CommandNumber.edl);
            ParserDictionary.Add("RST", (uint)CommandNumber.rst);
            ParserDictionary.Add("SBY", (uint)CommandNumber.sby);
            ParserDictionary.Add("SAF", (uint)CommandNumber.saf);
            ParserDictionary.Add("SBF", (uint)CommandNumber.sbf);
            ParserDictionary.Add("SCF", (uint)CommandNumber.scf);
            ParserDictionary.Add("SDB", (uint)CommandNumber.sdb);
            // These letters only route block lines to BlockToken; what each one means depends on
            // the open block.
            ParserDictionary.Add("A", (uint)CommandNumber.subcmdA);
            ParserDictionary.Add("B", (uint)CommandNumber.subcmdB);
            ParserDictionary.Add("C", (uint)CommandNumber.subcmdC);
            ParserDictionary.Add("D", (uint)CommandNumber.subcmdD);
            ParserDictionary.Add("E", (uint)CommandNumber.subcmdE);
            ParserDictionary.Add("F", (uint)CommandNumber.subcmdF);
            ParserDictionary.Add("G", (uint)CommandNumber.subcmdG);
            ParserDictionary.Add("H", (uint)CommandNumber.subcmdH);
            ParserDictionary.Add("I", (uint)CommandNumber.subcmdI);
            ParserDictionary.Add("J", (uint)CommandNumber.subcmdJ);
            ParserDictionary.Add("K", (uint)CommandNumber.subcmdK);
            ParserDictionary.Add("L", (uint)CommandNumber.subcmdL);
            ParserDictionary.Add("M", (uint)CommandNumber.subcmdM);
            ParserDictionary.Add("N", (uint)CommandNumber.subcmdN);
            ParserDictionary.Add("O", (uint)CommandNumber.subcmdO);
            ParserDictionary.Add("P", (uint)CommandNumber.subcmdP);
            ParserDictionary.Add("Q", (uint)CommandNumber.subcmdQ);
            ParserDictionary.Add("R", (uint)CommandNumber.subcmdR);
            ParserDictionary.Add("S", (uint)CommandNumber.subcmdS);
            ParserDictionary.Add("T", (uint)CommandNumber.subcmdT);
            ParserDictionary.Add("U", (uint)CommandNumber.subcmdU);
            ParserDictionary.Add("V", (uint)CommandNumber.subcmdV);
            ParserDictionary.Add("W", (uint)CommandNumber.subcmdW);
            // There is no X or Y key, so those letters answer NODECODE even inside a block.
            ParserDictionary.Add("Z", (uint)CommandNumber.subcmdZ);
            // recorder commands
            ParserDictionary.Add("SDL", (uint)CommandNumber.sdl);
            ParserDictionary.Add("TDB", (uint)CommandNumber.tdb);
            ParserDictionary.Add("VDB", (uint)CommandNumber.vdb);
            // subcommands
            ParserDictionary.Add("?ST", (uint)CommandNumber.st); //status dl
            ParserDictionary.Add("OEM", (uint)CommandNumber.oem);
            ParserDictionary.Add("?DL", (uint)CommandNumber.dl); // document level
            ParserDictionary.Add("?SC", (uint)CommandNumber.sc); // error status
            ParserDictionary.Add("DSP", (uint)CommandNumber.dsp);
            ParserDictionary.Add("BLK", (uint)CommandNumber.blk);
            ParserDictionary.Add("MSO", (uint)CommandNumber.mso);
            ParserDictionary.Add("MSC", (uint)CommandNumber.msc);
            ParserDictionary.Add("MOD", (uint)CommandNumber.mod);
            ParserDictionary.Add("PGE", (uint)CommandNumber.pge);
            ParserDictionary.Add("SVA", (uint)CommandNumber.sva);
            ParserDictionary.Add("SVB", (uint)CommandNumber.svb);
            ParserDictionary.Add("SVC", (uint)CommandNumber.svc);
            ParserDictionary.Add("SVD", (uint)CommandNumber.svd);
            ParserDictionary.Add("SVM", (uint)CommandNumber.svm);
            ParserDictionary.Add("RFA", (uint)CommandNumber.rfa);
            ParserDictionary.Add("RFB", (uint)CommandNumber.rfb);
            ParserDictionary.Add("RFC", (uint)CommandNumber.rfc);
            ParserDictionary.Add("SRF", (uint)CommandNumber.srf);
            ParserDictionary.Add("?FL", (uint)CommandNumber.fl);
            ParserDictionary.Add("ITS", (uint)CommandNumber.its);
            ParserDictionary.Add("?RP", (uint)CommandNumber.rp); // report                        
            ParserDictionary.Add("?FE", (uint)CommandNumber.fe);
            ParserDictionary.Add("?PA", (uint)CommandNumber.pa);
            ParserDictionary.Add("?PS", (uint)CommandNumber.ps);
            ParserDictionary.Add("?PW", (uint)CommandNumber.pw);
            ParserDictionary.Add("?RT", (uint)CommandNumber.rt);
            ParserDictionary.Add("?FT", (uint)CommandNumber.ft);
            ParserDictionary.Add("LSF", (uint)CommandNumber.lsf); // receiver lat offset
            ParserDictionary.Add("USF", (uint)CommandNumber.usf); // receiver lon offset
            ParserDictionary.Add("?MP", (uint)CommandNumber.mp); // memory pointer
            ParserDictionary.Add("?XP", (uint)CommandNumber.xp); // ENVIS Data-Version
            ParserDictionary.Add("?TW", (uint)CommandNumber.tw); // Received Power
            ParserDictionary.Add("?TP", (uint)CommandNumber.tp);
            ParserDictionary.Add("?FC", (uint)CommandNumber.fc);
            ParserDictionary.Add("SEG", (uint)CommandNumber.seg);
            ParserDictionary.Add("MRD", (uint)CommandNumber.mrd);
            ParserDictionary.Add("MWR", (uint)CommandNumber.mwr);
            ParserDictionary.Add("BTC", (uint)CommandNumber.btc);
            ParserDictionary.Add("?SB", (uint)CommandNumber.sb);

            // ITS commands
            ITSDictionary.Add("A", (uint)ITSCommand.type);
            ITSDictionary.Add("B", (uint)ITSCommand.ms_address);
            ITSDictionary.Add("C", (uint)ITSCommand.ws);
            ITSDictionary.Add("D", (uint)ITSCommand.port);
            ITSDictionary.Add("E", (uint)ITSCommand.phase_reversal_number);
            ITSDictionary.Add("F", (uint)ITSCommand.antenna);
            ITSDictionary.Add("G", (uint)ITSCommand.pulse);
            ITSDictionary.Add("H", (uint)ITSCommand.dataformat);
            ITSDictionary.Add("I", (uint)ITSCommand.quadrant);
            ITSDictionary.Add("J", (uint)ITSCommand.measmode);
            ITSDictionary.Add("K", (uint)ITSCommand.markerpos);
            ITSDictionary.Add("Z", (uint)ITSCommand.terminator);

            // SDB tokens
            SDBDictionary.Add("A", (uint)SDBCommand.channel);
            SDBDictionary.Add("B", (uint)SDBCommand.intruder_no);
            SDBDictionary.Add("C", (uint)SDBCommand.reply_template);
            SDBDictionary.Add("D", (uint)SDBCommand.time);
            SDBDictionary.Add("E", (uint)SDBCommand.range);
            SDBDictionary.Add("F", (uint)SDBCommand.bearing);
            SDBDictionary.Add("G", (uint)SDBCommand.altitude);
            SDBDictionary.Add("H", (uint)SDBCommand.ms_addr);
            SDBDictionary.Add("I", (uint)SDBCommand.reply_criteria_1);
            SDBDictionary.Add("J", (uint)SDBCommand.reply_criteria_2);
            SDBDictionary.Add("K", (uint)SDBCommand.ms_reply_probability);
            SDBDictionary.Add("L", (uint)SDBCommand.ms_squitter_probability);
            SDBDictionary.Add("M", (uint)SDBCommand.aq_reply);
            SDBDictionary.Add("N", (uint)SDBCommand.trk_reply);
            SDBDictionary.Add("O", (uint)SDBCommand.coord_reply);
            SDBDictionary.Add("P", (uint)SDBCommand.short_fruit);
            SDBDictionary.Add("Q", (uint)SDBCommand.long_fruit);
            SDBDictionary.Add("R", (uint)SDBCommand.no_aq_reply);
            SDBDictionary.Add("S", (uint)SDBCommand.no_trk_reply);
            SDBDictionary.Add("T", (uint)SDBCommand.no_coord_reply);
            SDBDictionary.Add("U", (uint)SDBCommand.eec_code);
            SDBDictionary.Add("V", (uint)SDBCommand.reply_power);
            SDBDictionary.Add("W", (uint)SDBCommand.time_delay);
            SDBDictionary.Add("Z", (uint)SDBCommand.terminator);

            // Gives the intruder table its entries before any SDB line can write to it.
            ResetIntruderData();
        }
    }
}
