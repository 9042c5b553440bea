/*
 * Translates one text command from a remote client into the internal command strings the rest of
 * the program executes, returned as an ordered list of ASCII byte arrays. IdentifyCommand trims
 * and uppercases the input, then looks up its keyword in one of two CommandDictionary tables,
 * chosen by s1403c_mode. A large switch on the returned code builds replies such as "S1403CMDS
 * n,...", "S1403QUERY n,...", "ACKCMDERROR <text> ...", "NOACTION" or "NODECODE". The private
 * decoders check a single argument and leave their result in the shared command field, which
 * IdentifyCommand appends after the switch, so they must run before that append. Some cases also
 * change xmtr, HZ_SEC, s1403c_mode or the seq_message words, which persist between calls on the
 * same instance.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Text;

using TPGEUtilities;

namespace S1403DL
{
	/// <summary>
	/// Holds the parser state that carries over between calls: the active command language, the
	/// last rate unit, a copy of some transmitter settings and the packed words of the last SQ
	/// sequence. The decoders return nothing; they hand their result back by overwriting the
	/// command field, which IdentifyCommand then reads.
	/// </summary>
	public class S1403DLCommands
	{
		/// <summary>
		/// Stored values for one pulse: two power fields, a state code, a position and a width. In
		/// the shown code only p6 changes after SettingInitialize, in the S1403C case 18 handler,
		/// which writes state 2 for its CAL code, 1 for VAR and 0 for OFF.
		/// </summary>
		public struct pulse_settings {
			public int power_t;
			public int power_b;
			public UInt32 state;
			/// <summary>
			/// Decimal fields receive doubles cast with (decimal), so a parsed 1.25 is stored as
			/// 1.25M.
			/// </summary>
			public decimal position;
			public decimal width;
		}

		/// <summary>
		/// Copy of transmitter settings kept by this parser. SettingInitialize sets the defaults.
		/// Later calls change top and bottom (default-language case 18), di_mode1 and di_mode2
		/// (default-language case 36 and S1403C case 10), xmtr_mode (S1403C cases 9 and 12) and p6
		/// (S1403C case 18).
		/// </summary>
		public struct xmtr_settings {
			public pulse_settings p1, p2, p3, p4, p6, spr;
			/// <summary>
			/// Set to 4 by S1403C case 12 and to 6 by S1403C case 9, before their commands are
			/// built; SettingInitialize puts it at 0.
			/// </summary>
			public UInt32 xmtr_mode;
			public UInt32 atcrbs_mode;
			public UInt32 rf;
			/// <summary>
			/// Track the last ON or OFF sent for each antenna by default-language case 18; both
			/// start true after SettingInitialize.
			/// </summary>
			public bool top;
			public bool bottom;
			public decimal time;
			public UInt32 burst_mode;
			public UInt32 burst_cnt;
			/// <summary>
			/// Interrogation-type codes 0 to 3, produced by remapping InterrogationTypesDictionary
			/// codes (0 stays 0, 3 becomes 1, 2 stays 2, 1 becomes 3). In default-language case 36,
			/// di_mode2 keeps its earlier value when only one type is given.
			/// </summary>
			public UInt32 di_mode1;
			public UInt32 di_mode2;
			public decimal di_time;
			public UInt32 interlace_ratio;
		};

		/// <summary>
		/// Tags added to some reply strings to show which command language the request came from.
		/// Every decoder call shown passes NoSuffix, so the tags are added by string concatenation
		/// in the cases themselves.
		/// </summary>
		const string S1403Suffix = ",S1403";
		const string SCPISuffix = ",SCPI";
		const string NoSuffix = "";

		/// <summary>
		/// Owned by this instance. Because xmtr_settings is a struct held in a field, writes such
		/// as xmtr.top = true change this field in place rather than a copy.
		/// </summary>
		xmtr_settings xmtr = new xmtr_settings();
		/// <summary>
		/// Output slot shared by IdentifyCommand and the decoders. Each Encoding.ASCII.GetBytes
		/// assignment replaces the array with a new one sized to its text, so the 1024-byte array
		/// is only the starting value. The array held here when a case ends is the one appended to
		/// the result list.
		/// </summary>
		public byte[] command = new byte[1024];
		/// <summary>
		/// Selects the language for the next call. False means space-separated keywords looked up
		/// in ParserDictionary; true means '='-separated keywords looked up in S1403CDictionary. It
		/// is switched by default-language cases 130, 131 and 187 and by S1403C cases 0 and 1.
		/// </summary>
		public bool s1403c_mode = false;
		/// <summary>
		/// Unit of the last rate set by default-language case 51: true after HZ, false after SEC.
		/// Case 52 reports it as ,1 or ,0.
		/// </summary>
		public bool HZ_SEC = true;

		/// <summary>
		/// Packed words of the last SQ sequence decoded in S1403C mode. Word 1 holds a prefix from
		/// bit 51 upward; word 2 is filled only by the long ("L") form.
		/// </summary>
		public Int64 seq_message_1 = 0, seq_message_2 = 0;

		/// <summary>
		/// Decodes one received command into an ordered list of byte arrays and sets query to
		/// S1403_QUERY when the result is to be treated as a query. Most commands yield one entry.
		/// Some first queue preparatory entries (SDXGEN, SLEEP, XPDRSYNCTO and others), and the
		/// final command is always appended last. An unknown keyword gives NODECODE, a known
		/// keyword with bad arguments gives an ACKCMDERROR entry that quotes the normalized input,
		/// and any exception during parsing also ends in NODECODE.
		/// </summary>
		public ArrayList IdentifyCommand(byte[] input, ref eRGSTypeOfQuery query)
		{
			// Results in execution order: cases append intermediate commands here, and the final
			// value of command is added after the switch.
			ArrayList command_list = new ArrayList();

			// byte_value_1 first receives the keyword code and is then reused for antenna and
			// interrogation lookups, and for the prefix in the SQ branch; byte_value_2 receives
			// ON/OFF, interrogation, reply-type and pulse-setting codes.
			UInt32 byte_value_1, byte_value_2;
			string command_string;

			// Defaults to NON_QUERY, so every path that does not set it, including NODECODE, the
			// SQ forms and the catch, reports a non-query.
			query = eRGSTypeOfQuery.NON_QUERY;

			try
			{
				valid_parms_init:
				string[] parm;
				int pos_1;
				double value;
				int value_int;
				ArrayList valid_parms;
				string cmd_str, cmd_str_orig;
				string response_str;
				string parm_str;
				string on_off;
				string reply_type;
				UInt32 sls;
				UInt32 di_mode;
				// bit_count, start_bit and end_bit are filled by cases 72, 74, 75 and 80 of the
				// default language; msg_len and pad are filled by S1403C case 47.
				int bit_count, start_bit, end_bit, msg_len, pad;
				bool bits_valid;
				// When set, stops the later fields of a multi-field command from being appended
				// once an earlier field is out of range.
				bool range_error;

				// response_str starts empty because several cases build their reply piece by piece
				// before turning it into bytes.
				valid_parms = new ArrayList();
				response_str = "";
				value_int = 0;

				// Load S1403 Dictionary
				if (!CommandDictionary.dictionary_initialized)
				{
					// Loading the dictionary and resetting the settings share one condition, so
					// SettingInitialize runs on the same call that finds the dictionary
					// uninitialized.
					CommandDictionary.InitializeDictionary();
					SettingInitialize();
				}

				// The whole input is uppercased, so dictionary keys and every literal compared
				// below, such as "NORM" with its quotes, are matched in uppercase. ASCII decoding
				// turns any byte above 127 into '?'.
				command_string = Encoding.ASCII.GetString(input).ToUpper();

				// strip off any leading garbage or trailing stuff
				command_string = command_string.TrimStart(new Char[] { ' ', '\r', '\n', '\t' });
				// Only space, CR, LF and tab are removed, and only at the ends. Inner spaces stay,
				// because the default language uses the first space to split the keyword from its
				// arguments.
				command_string = command_string.TrimEnd(new Char[] { ' ', '\r', '\n', '\t' });

				// Saved before any case shortens command_string, so every ACKCMDERROR reply quotes
				// the whole trimmed, uppercased command rather than just the argument that failed.
				cmd_str_orig = command_string;

				// pos_1 marks the end of the keyword. With no space it equals the length, which
				// the cases test as pos_1 == command_string.Length to reject a missing argument.
				// Cases without that test call Substring(pos_1 + 1), which throws when there is no
				// argument, and the catch turns that into NODECODE.
				pos_1 = command_string.IndexOf(' ', 0);
                if (pos_1 == -1)
                {
                    pos_1 = command_string.Length;
                }

                // Default language: keyword, a space, then arguments separated by commas or spaces
                // as each case requires.
                if (!s1403c_mode) // command language S1403D
                {
                    // Only the keyword part is looked up; each case parses the rest of the string
                    // itself.
                    if (CommandDictionary.ParserDictionary.TryGetValue(command_string.Substring(0, pos_1), out byte_value_1))
                    {
                        // Each case leaves its final result in command. The numbers after
                        // S1403CMDS and S1403QUERY are internal codes with their own numbering,
                        // separate from the dictionary codes switched on here.
                        switch (byte_value_1)
                        {
                            // All spaces in the argument are removed, and the result must be one
                            // of the quoted tokens below. For example, "T" gives S1403CMDS 71,"T"
                            // with the quotes kept.
                            case 1:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"1\"");
                                valid_parms.Add("\"2\"");
                                valid_parms.Add("\"T\"");
                                valid_parms.Add("\"A\"");
                                valid_parms.Add("\"B\"");
                                valid_parms.Add("\"C\"");
                                valid_parms.Add("\"D\"");
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 71, NoSuffix, cmd_str_orig);
                                break;

                            // Fixed query; any text after the keyword is ignored.
                            case 2:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 72);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 3:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");

                                // "NORM" expands to three entries: SDXGEN 5,ON, then SLEEP 1000,
                                // then S1403CMDS 123, which is added after the switch. "OFF" sends
                                // only SDXGEN 5,OFF.
                                if (String.Compare(command_string, "\"NORM\"") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("SDXGEN " + 5 + ",ON");
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("SLEEP 1000");
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 123);
                                }
                                else if (String.Compare(command_string, "\"OFF\"") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("SDXGEN " + 5 + ",OFF");
                                }
                                else if (String.Compare(command_string, "\"CW\"") == 0)
                                {
                                    // "CW" first sends XPDR OFF and a SLEEP 1000 before SDXGEN
                                    // 5,CW, so the three entries run in that order.
                                    command = Encoding.ASCII.GetBytes("XPDR OFF");
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("SLEEP 1000");
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("SDXGEN " + 5 + ",CW");
                                }
                                else
                                {
                                    // Any other argument, including an unquoted NORM, is rejected
                                    // because the comparisons include the quotes.
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }

                                break;

                            case 4:
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 74);
                                break;

                            case 5:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");

                                // "TO" selects INT and "TD" selects REP on SDXGEN 10; any other
                                // word is rejected.
                                if (String.Compare(command_string, "\"TO\"") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("SDXGEN " + 10 + ",INT");
                                }
                                else if (String.Compare(command_string, "\"TD\"") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("SDXGEN " + 10 + ",REP");
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 6:
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 76);
                                break;

                            case 7:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                // Splits at the first comma: parm_str is the mode word, and
                                // whatever follows the comma is an optional number.
                                pos_1 = command_string.IndexOf(',');
                                if (pos_1 != -1)
                                {
                                    parm_str = command_string.Substring(0, pos_1).Replace(" ", "");
                                }
                                else
                                {
                                    parm_str = command_string;
                                }

                                if ((String.Compare(parm_str, "\"DI\"") == 0) || (String.Compare(parm_str, "\"INTERF\"") == 0))
                                {
                                    if (pos_1 != -1)
                                    {
                                        command_string = command_string.Substring(pos_1 + 1);
                                        // double.TryParse leaves 0 on failure, so a non-numeric
                                        // value passes as 0. Only an explicit -1 takes the Invalid
                                        // Argument branch; any other value outside 0 to 399.9 is
                                        // reported Out of Range.
                                        double.TryParse(command_string, out value);
                                        if (value != -1)
                                        {
                                            if ((value >= 0) && (value <= 399.9))
                                            {
                                                // The "0.000" format always writes three decimals,
                                                // so "DI",12.5 gives S1403CMDS 77,"DI",12.500.
                                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 77 + "," + parm_str + "," + value.ToString("0.000"));
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Out of Range");
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        // A mode word with no value is sent as SDXGEN 10,INT, the
                                        // same as case 5 with "TO".
                                        command = Encoding.ASCII.GetBytes("SDXGEN " + 10 + ",INT");
                                    }
                                }
                                else if (String.Compare(command_string, "\"OFF\"") == 0)
                                {
                                    // This branch compares the whole remaining argument, so "OFF"
                                    // is accepted only when nothing follows it. The reply carries
                                    // parm_str with its quotes.
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 77 + "," + parm_str);
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 8:
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 78);
                                break;

                            case 9:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                // "CAL" is passed on literally. Anything else must be a number
                                // from 0 to 1.95 inclusive; for example, 1.2 gives S1403CMDS
                                // 79,1.2.
                                if (String.Compare(command_string, "\"CAL\"") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 79 + "," + command_string);
                                }
                                else
                                {
                                    DoubleSingleParameterDecoder(command_string, 0, 1.95, "S1403CMDS ", 79, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 10:
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 80);
                                break;

                            case 11:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                // Same pattern as case 9, but the range is signed (-1.95 to 1.95)
                                // and the code is 81; for example, -0.5 gives S1403CMDS 81,-0.5.
                                if (String.Compare(command_string, "\"CAL\"") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 81 + "," + command_string);
                                }
                                else
                                {
                                    DoubleSingleParameterDecoder(command_string, -1.95, 1.95, "S1403CMDS ", 81, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 12:
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 82);
                                break;

                            case 13:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                // Same as case 11 with code 83.
                                if (String.Compare(command_string, "\"CAL\"") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 83 + "," + command_string);
                                }
                                else
                                {
                                    DoubleSingleParameterDecoder(command_string, -1.95, 1.95, "S1403CMDS ", 83, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 14:
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 84);
                                break;

                            // These keywords are recognized but answered here with a fixed NOT
                            // SUPPORTED text, which is flagged as a query and never forwarded with
                            // a code.
                            case 17:
                            case 122:
                            case 56:
                            case 58:
                            case 62:
                            case 64:
                            case 77:
                            case 93:
                            case 95:
                            case 96:
                            case 97:
                            case 99:
                            case 101:
                            case 103:
                            case 105:
                            case 107:
                            case 109:
                            case 111:
                            case 112:
                            case 113:
                            case 156:
                            case 158:
                            case 160:
                            case 162:
                            case 164:
                            case 166:
                            case 168:
                            case 170:
                            case 172:
                            case 178:
                            case 180:
                            case 182:
                            case 184:
                            case 186:
                                command = Encoding.ASCII.GetBytes("S1403QUERYREPLY NOT SUPPORTED");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 16:
                                // Unlike most lists here, these tokens are unquoted, so ASC
                                // matches but "ASC" does not. Both the short and long spellings
                                // are passed on as typed, for example S1403CMDS 148,HEX.
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("ASC");
                                valid_parms.Add("ASCII");
                                valid_parms.Add("BIN");
                                valid_parms.Add("BINARY");
                                valid_parms.Add("HEX");
                                valid_parms.Add("HEXADECIMAL");
                                valid_parms.Add("OCT");
                                valid_parms.Add("OCTAL");
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 148, NoSuffix, cmd_str_orig);
                                break;

                            case 18:
                                // A keyword with no argument has no antenna to switch, so it is
                                // rejected before any splitting.
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1);

                                    // The antenna and the ON/OFF word are separated by the first
                                    // comma, and each side has its spaces removed separately
                                    // before its lookup.
                                    pos_1 = command_string.IndexOf(',', 0);
                                    // NOACTION stays as the result if either dictionary returns a
                                    // code other than 0 or 1.
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    if (pos_1 != -1)
                                    {
                                        if (CommandDictionary.AntennaDictionary.TryGetValue(command_string.Substring(0, pos_1).Replace(" ", ""), out byte_value_1))
                                        {
                                            // Antenna code 0 is sent as TOP and code 1 as BOTTOM;
                                            // ON/OFF code 0 means ON and 1 means OFF. The matching
                                            // xmtr flag is updated along with the command, so
                                            // antenna code 1 with ON/OFF code 1 gives S1403CMDS
                                            // 0,BOTTOM,OFF and sets xmtr.bottom to false.
                                            switch (byte_value_1)
                                            {
                                                case 0:
                                                    if (CommandDictionary.OnOffDictionary.TryGetValue(command_string.Substring(pos_1 + 1).Replace(" ", ""), out byte_value_2))
                                                    {
                                                        switch (byte_value_2)
                                                        {
                                                            case 0:
                                                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 0 + ",TOP,ON");
                                                                xmtr.top = true;
                                                                break;
                                                            case 1:
                                                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 0 + ",TOP,OFF");
                                                                xmtr.top = false;
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                    }
                                                    break;

                                                case 1:
                                                    if (CommandDictionary.OnOffDictionary.TryGetValue(command_string.Substring(pos_1 + 1).Replace(" ", ""), out byte_value_2))
                                                    {
                                                        switch (byte_value_2)
                                                        {
                                                            case 0:
                                                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 0 + ",BOTTOM,ON");
                                                                xmtr.bottom = true;
                                                                break;
                                                            case 1:
                                                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 0 + ",BOTTOM,OFF");
                                                                xmtr.bottom = false;
                                                                break;
                                                        }
                                                        
                                                    }
                                                    else
                                                    {
                                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 19:
                                if (pos_1 == command_string.Length)
                                {
                                    // Query without any indication of top or bottom antenna
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Unlike case 18, the antenna argument is looked up with any
                                    // inner spaces still in it.
                                    command_string = command_string.Substring(pos_1 + 1);
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    query = eRGSTypeOfQuery.S1403_QUERY;

                                    cmd_str = "S1403QUERY " + 1;

                                    if (CommandDictionary.AntennaDictionary.TryGetValue(command_string, out byte_value_1))
                                    {
                                        // The antenna code is inverted in the reply: code 0
                                        // appends ,1 and code 1 appends ,0, so code 0 gives
                                        // S1403QUERY 1,1. Any other code leaves the bare
                                        // S1403QUERY 1.
                                        switch (byte_value_1)
                                        {
                                            case 0:
                                                cmd_str = cmd_str + ",1";
                                                break;
                                            case 1:
                                                cmd_str = cmd_str + ",0";
                                                break;
                                        }
                                        command = Encoding.ASCII.GetBytes(cmd_str);
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                // Set again after the if, so the error reply for a missing antenna
                                // is also flagged as a query.
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 20:
                                if (pos_1 == command_string.Length)
                                {
                                    // Query without any indication of top or bottom antenna
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Needs exactly antenna,value after all spaces are removed. A
                                    // value from -3 to 3 goes out with code 2 for antenna code 0
                                    // and code 3 for antenna code 1; for example, code 1 with 1.5
                                    // gives S1403CMDS 3,1.5. An unmatched antenna code leaves
                                    // NOACTION.
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    if (parm.Length == 2)
                                    {
                                        if (CommandDictionary.AntennaDictionary.TryGetValue(parm[0], out byte_value_1))
                                        {
                                            switch (byte_value_1)
                                            {
                                                case 0:
                                                    DoubleSingleParameterDecoder(parm[1], -3, 3, "S1403CMDS ", 2, NoSuffix, cmd_str_orig);
                                                    break;
                                                case 1:
                                                    DoubleSingleParameterDecoder(parm[1], -3, 3, "S1403CMDS ", 3, NoSuffix, cmd_str_orig);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 21:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    command = Encoding.ASCII.GetBytes("NOACTION");

                                    if (CommandDictionary.AntennaDictionary.TryGetValue(command_string, out byte_value_1))
                                    {
                                        // Here antenna codes 0 and 1 map directly to ,0 and ,1,
                                        // unlike case 19, and both replies carry the SCPI tag.
                                        switch (byte_value_1)
                                        {
                                            case 0:
                                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 4 + ",0" + SCPISuffix);
                                                break;
                                            case 1:
                                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 4 + ",1" + SCPISuffix);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 22:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Range -0.95 to 0.95 inclusive. A non-numeric argument parses
                                    // as 0 and is accepted as 0, giving S1403CMDS 5,0.
                                    DoubleSingleParameterDecoder(command_string.Substring(pos_1 + 1).Replace(" ", ""), -0.95, 0.95, "S1403CMDS ", 5, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 23:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 6 + ",0" + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 24:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Needs antenna,value. Only antenna code 1 is handled; code 0
                                    // leaves NOACTION.
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    if (parm.Length == 2)
                                    {
                                        if (CommandDictionary.AntennaDictionary.TryGetValue(parm[0], out byte_value_1))
                                        {
                                            switch (byte_value_1)
                                            {
                                                case 1:
                                                    // The value must be a whole number from -83 to -20;
                                                    // for example, -40 gives S1403CMDS 7,-40. A fraction
                                                    // such as -40.5 fails int.TryParse, becomes 0 and is
                                                    // reported Out of Range.
                                                    IntSingleParameterDecoder(parm[1], -83, -20, "S1403CMDS ", 7, NoSuffix, cmd_str_orig);
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 25:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    if (CommandDictionary.AntennaDictionary.TryGetValue(command_string, out byte_value_1))
                                    {
                                        // As in case 24, only antenna code 1 produces the query
                                        // S1403QUERY 8,0,SCPI; code 0 leaves NOACTION.
                                        switch (byte_value_1)
                                        {
                                            case 1:
                                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 8 + ",0" + SCPISuffix);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 26:
                                // Keywords 26 to 30 take no arguments and map directly to codes 9
                                // to 13; any text after the keyword is ignored.
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 9);
                                break;

                            case 27:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 10);
                                break;

                            case 28:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 11);
                                break;

                            case 29:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 12);
                                break;

                            case 30:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 13);
                                break;

                            case 31:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");

                                    // A whole number from 1 to 999 goes out as code 14;
                                    // non-numeric text parses as 0 and is reported Out of Range.
                                    IntSingleParameterDecoder(command_string, 1, 999, "S1403CMDS ", 14, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 32:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 15);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 33:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    // sls starts at 0, so a dictionary code outside 0 to 3 is sent
                                    // as 0.
                                    sls = 0;

                                    if (CommandDictionary.InterrogationTypesDictionary.TryGetValue(parm[0], out byte_value_1))
                                    {
                                        // Dictionary codes are remapped before sending: 0 stays 0,
                                        // 3 becomes 1, 2 stays 2 and 1 becomes 3. Default-language
                                        // case 36 and S1403C cases 10 and 11 use the same
                                        // remapping.
                                        switch (byte_value_1)
                                        {
                                            case 0:
                                                sls = 0;
                                                break;

                                            case 3:
                                                sls = 1;
                                                break;

                                            case 2:
                                                sls = 2;
                                                break;

                                            case 1:
                                                sls = 3;
                                                break;
                                        }

                                        if (parm.Length == 2)
                                        {
                                            // The optional count is not range-checked here, and a
                                            // non-integer is sent as 0. For example, type code 3
                                            // with 200 gives S1403CMDS 16,1,200; with no count the
                                            // reply is S1403CMDS 16,1.
                                            int.TryParse(parm[1], out value_int);
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 16 + "," + sls + "," + value_int);
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 16 + "," + sls);
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }

                                break;

                            case 34:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 17);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 35:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 18);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 36:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    command = Encoding.ASCII.GetBytes("NOACTION");

                                    if (CommandDictionary.InterrogationTypesDictionary.TryGetValue(parm[0], out byte_value_1))
                                    {
                                        // The remapped first type is stored in xmtr.di_mode1
                                        // before the second argument is examined, so it stays
                                        // stored even when the second argument is then rejected.
                                        switch (byte_value_1)
                                        {
                                            case 0:
                                                xmtr.di_mode1 = 0;
                                                break;

                                            case 3:
                                                xmtr.di_mode1 = 1;
                                                break;

                                            case 2:
                                                xmtr.di_mode1 = 2;
                                                break;

                                            case 1:
                                                xmtr.di_mode1 = 3;
                                                break;
                                        }

                                        if (parm.Length == 2)
                                        {
                                            // The second type uses the same remapping and goes
                                            // into xmtr.di_mode2. Both stored values are then
                                            // sent; for example, codes 0 and 2 give S1403CMDS
                                            // 19,0,2.
                                            if (CommandDictionary.InterrogationTypesDictionary.TryGetValue(parm[1], out byte_value_1))
                                            {
                                                switch (byte_value_1)
                                                {
                                                    case 0:
                                                        xmtr.di_mode2 = 0;
                                                        break;

                                                    case 3:
                                                        xmtr.di_mode2 = 1;
                                                        break;

                                                    case 2:
                                                        xmtr.di_mode2 = 2;
                                                        break;

                                                    case 1:
                                                        xmtr.di_mode2 = 3;
                                                        break;
                                                }

                                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 19 + "," + xmtr.di_mode1 + "," + xmtr.di_mode2);
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                            }
                                        }
                                        else
                                        {
                                            // With only one type, the stored di_mode2 is sent
                                            // again unchanged (0 after SettingInitialize), so this
                                            // command depends on earlier calls.
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 19 + "," + xmtr.di_mode1 + "," + xmtr.di_mode2);
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 37:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 20);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 38:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 21 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 39:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                // The argument must be a quoted "CAL", "VAR" or "OFF" and is
                                // passed on with its quotes as code 22; case 41 does the same with
                                // code 24.
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"CAL\"");
                                valid_parms.Add("\"VAR\"");
                                valid_parms.Add("\"OFF\"");
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 22, NoSuffix, cmd_str_orig);
                                break;

                            case 40:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 23 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 41:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"CAL\"");
                                valid_parms.Add("\"VAR\"");
                                valid_parms.Add("\"OFF\"");
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 24, NoSuffix, cmd_str_orig);
                                break;

                            case 42:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 25 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 43:
                            case 45:
                                // Keywords 43 and 45 share this parser. The arguments are a state,
                                // an optional width and an optional position, and any that are
                                // missing are sent as NONE.
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"CAL\"");
                                valid_parms.Add("\"VAR\"");
                                valid_parms.Add("\"OFF\"");
                                if (valid_parms.Contains(parm[0]))
                                {
                                    // byte_value_1 still holds the keyword code here, since no
                                    // lookup in this case reuses it, so 43 selects code 26 and 45
                                    // selects code 28.
                                    response_str = "S1403CMDS " + ((byte_value_1 == 43) ? 26 : 28) + "," + parm[0] + ",";
                                    if (parm.Length > 1)
                                    {
                                        valid_parms = new ArrayList();
                                        valid_parms.Add("\"CAL\"");
                                        range_error = false;
                                        // The width may be the literal "CAL", which is echoed; any
                                        // other width must be a number.
                                        if (valid_parms.Contains(parm[1]))
                                        {
                                            response_str = response_str + parm[1] + ",";
                                        }
                                        else
                                        {
                                            // User enters pulse width
                                            double.TryParse(parm[1], out value);
                                            // Width limits depend on the keyword: 0.2 to 3.55 for
                                            // 43 and -0.5 to 1.45 for 45. Non-numeric text becomes
                                            // 0, which passes only for 45.
                                            if (((byte_value_1 == 43) && (value >= 0.2) && (value <= 3.55)) || ((byte_value_1 == 45) && (value >= -0.5) && (value <= 1.45)))
                                            {
                                                // The number is re-formatted with default double
                                                // formatting, so an input of 1.50 is sent as 1.5.
                                                response_str = response_str + value + ",";
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Out of Range");
                                                range_error = true;
                                            }
                                        }

                                        if (!range_error)
                                        {
                                            if (parm.Length > 2)
                                            {
                                                // User enters pulse position
                                                double.TryParse(parm[2], out value);
                                                // Both keywords share the position range -1.95 to
                                                // 1.95. For example, 43 with "VAR",1.5,-0.5 gives
                                                // S1403CMDS 26,"VAR",1.5,-0.5.
                                                if ((value >= -1.95) && (value <= 1.95))
                                                {
                                                    response_str = response_str + value;
                                                    command = Encoding.ASCII.GetBytes(response_str);
                                                }
                                                else
                                                {
                                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Out of Range");
                                                }
                                            }
                                            else
                                            {
                                                // A width without a position ends the reply with
                                                // NONE, for example S1403CMDS 26,"VAR",1.5,NONE.
                                                response_str = response_str + "NONE";
                                                command = Encoding.ASCII.GetBytes(response_str);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A state alone gives S1403CMDS 26,"CAL",NONE,NONE (or
                                        // code 28 for keyword 45).
                                        response_str = response_str + "NONE,NONE";
                                        command = Encoding.ASCII.GetBytes(response_str);
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 44:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 27 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 46:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 29 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 47:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                valid_parms = new ArrayList();
                                valid_parms.Add("ON");
                                valid_parms.Add("OFF");
                                valid_parms.Add("1");
                                valid_parms.Add("0");
                                // The first argument must be an unquoted ON, OFF, 1 or 0, and a
                                // second argument is required: either "CAL" or a number from -1 to
                                // 1. For example, ON,0.5 gives S1403CMDS 30,ON,0.5; ON alone is
                                // rejected.
                                if (valid_parms.Contains(parm[0]))
                                {
                                    response_str = "S1403CMDS " + 30 + "," + parm[0] + ",";
                                    if (parm.Length > 1)
                                    {
                                        if (String.Compare(parm[1], "\"CAL\"") == 0)
                                        {
                                            response_str = response_str + parm[1];
                                            command = Encoding.ASCII.GetBytes(response_str);
                                        }
                                        else
                                        {
                                            double.TryParse(parm[1], out value);
                                            if ((value >= -1) && (value <= 1))
                                            {
                                                response_str = response_str + value;
                                                command = Encoding.ASCII.GetBytes(response_str);
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Out of Range");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 48:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 31 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 49:
                                // Full and shortened spellings are both accepted and passed on as
                                // typed, so "BURST" and "BURS" reach code 32 as different texts.
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"SELF\"");
                                valid_parms.Add("\"SELFINT\"");
                                valid_parms.Add("\"SYNC\"");
                                valid_parms.Add("\"TRIGGEN\"");
                                valid_parms.Add("\"TRIG\"");
                                valid_parms.Add("\"BURST\"");
                                valid_parms.Add("\"BURS\"");
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 32, NoSuffix, cmd_str_orig);
                                break;

                            case 50:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 33);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 51:
                                // Split on spaces, without removing them: the argument is a number
                                // followed by a unit word, such as 100 HZ. A second space produces
                                // more than two parts, and the command is rejected.
                                parm = command_string.Substring(pos_1 + 1).Split(' ');
                                if (parm.Length == 2)
                                {
                                    if (String.Compare(parm[1], "SEC") == 0)
                                    {
                                        // Seconds accept fractions from 0.0004 to 99.9999 as code
                                        // 35, and hertz accept whole numbers from 1 to 2500 as
                                        // code 34. HZ_SEC is updated to the unit even when the
                                        // number then fails its range check.
                                        DoubleSingleParameterDecoder(parm[0], 0.0004, 99.9999, "S1403CMDS ", 35, NoSuffix, cmd_str_orig);
                                        HZ_SEC = false;
                                    }
                                    else if (String.Compare(parm[1], "HZ") == 0)
                                    {
                                        IntSingleParameterDecoder(parm[0], 1, 2500, "S1403CMDS ", 34, NoSuffix, cmd_str_orig);
                                        HZ_SEC = true;
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 52:
                                // Reports the unit kept from the last case 51: ,1 for HZ and ,0
                                // for SEC. No request is needed beforehand, because HZ_SEC starts
                                // true.
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 36 + (HZ_SEC ? ",1" : ",0"));
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 53:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                // Needs at least type and ON/OFF. The type must be one of four
                                // quoted names, but it is only validated and does not appear in
                                // the reply.
                                if (parm.Length >= 2)
                                {
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"ATC\"");
                                    valid_parms.Add("\"MODES\"");
                                    valid_parms.Add("\"ACS\"");
                                    valid_parms.Add("\"ACL\"");
                                    if (valid_parms.Contains(parm[0]))
                                    {
                                        if (CommandDictionary.OnOffDictionary.TryGetValue(parm[1], out byte_value_2))
                                        {
                                            switch (byte_value_2)
                                            {
                                                // ON/OFF code 0 enables: with no third argument the
                                                // reply is S1403CMDS 37,DEFAULT, and otherwise a
                                                // number from 0 to 255, such as 12.5, gives
                                                // S1403CMDS 37,12.5. Code 1 sends nothing.
                                                case 0:
                                                    if (parm.Length == 2)
                                                    {
                                                        command = Encoding.ASCII.GetBytes("S1403CMDS " + 37 + ",DEFAULT");
                                                    }
                                                    else
                                                    {
                                                        DoubleSingleParameterDecoder(parm[2], 0, 255, "S1403CMDS ", 37, NoSuffix, cmd_str_orig);
                                                    }
                                                    break;
                                                case 1:
                                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 54:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"ATC\"");
                                valid_parms.Add("\"MODES\"");
                                valid_parms.Add("\"ACS\"");
                                valid_parms.Add("\"ACL\"");
                                // A quoted type is echoed in the query, for example S1403QUERY
                                // 38,"ATC"; this reply is flagged as a query even when it is an
                                // error.
                                SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 38, NoSuffix, cmd_str_orig);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 59:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"ATC\"");
                                valid_parms.Add("\"MODES\"");
                                valid_parms.Add("\"DELM\"");
                                // The type must be "ATC", "MODES" or "DELM", followed by ON, OFF,
                                // 1 or 0. The ATC and MODES branches read a third argument without
                                // checking that it exists, so leaving it out throws and the catch
                                // returns NODECODE.
                                if (valid_parms.Contains(parm[0]))
                                {
                                    response_str = "S1403CMDS " + 43 + "," + parm[0] + ",";
                                    if (parm.Length > 1)
                                    {
                                        valid_parms = new ArrayList();
                                        valid_parms.Add("ON");
                                        valid_parms.Add("OFF");
                                        valid_parms.Add("1");
                                        valid_parms.Add("0");
                                        if (valid_parms.Contains(parm[1]))
                                        {
                                            response_str = response_str + parm[1] + ",";
                                            // For ATC, the third argument must be one of the
                                            // quoted codes listed, so "ATC",ON,"A2" gives
                                            // S1403CMDS 43,"ATC",ON,"A2",SCPI.
                                            if (String.Compare(parm[0], "\"ATC\"") == 0)
                                            {
                                                valid_parms = new ArrayList();
                                                valid_parms.Add("\"F1\"");
                                                valid_parms.Add("\"F2\"");
                                                valid_parms.Add("\"A1\"");
                                                valid_parms.Add("\"A2\"");
                                                valid_parms.Add("\"A4\"");
                                                valid_parms.Add("\"B1\"");
                                                valid_parms.Add("\"B2\"");
                                                valid_parms.Add("\"B4\"");
                                                valid_parms.Add("\"C1\"");
                                                valid_parms.Add("\"C2\"");
                                                valid_parms.Add("\"C4\"");
                                                valid_parms.Add("\"D1\"");
                                                valid_parms.Add("\"D2\"");
                                                valid_parms.Add("\"D4\"");
                                                valid_parms.Add("\"X\"");
                                                valid_parms.Add("\"SPI\"");
                                                if (valid_parms.Contains(parm[2]))
                                                {
                                                    command = Encoding.ASCII.GetBytes(response_str + parm[2] + SCPISuffix);
                                                }
                                                else
                                                {
                                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                }
                                            }
                                            else if (String.Compare(parm[0], "\"MODES\"") == 0)
                                            {
                                                // For MODES, the third argument is a whole number
                                                // from 1 to 116, for example S1403CMDS
                                                // 43,"MODES",1,40,SCPI. A non-integer parses as 0
                                                // and is rejected.
                                                int.TryParse(parm[2], out value_int);
                                                if ((value_int >= 1) && (value_int <= 116))
                                                {
                                                    command = Encoding.ASCII.GetBytes(response_str + value_int + SCPISuffix);
                                                }
                                                else
                                                {
                                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                }
                                            }
                                            else
                                            {
                                                // DELM is accepted but sends nothing.
                                                command = Encoding.ASCII.GetBytes("NOACTION");
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 60:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"ATC\"");
                                valid_parms.Add("\"MODES\"");
                                valid_parms.Add("\"DELM\"");
                                if (valid_parms.Contains(parm[0]))
                                {
                                    // The quoted type is echoed in the query, for example
                                    // S1403QUERY 44,"DELM",SCPI; any other type is rejected but
                                    // still flagged as a query.
                                    command = Encoding.ASCII.GetBytes("S1403QUERY " + 44 + "," + parm[0] + SCPISuffix);
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 65:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"HEX\"");
                                valid_parms.Add("\"HEXADECIMAL\"");
                                valid_parms.Add("\"OCTAL\"");
                                valid_parms.Add("\"OCT\"");
                                // Quoted HEX, HEXADECIMAL, OCT or OCTAL only, passed on with
                                // quotes as code 49; the unquoted forms accepted by case 16 fail
                                // here.
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 49, NoSuffix, cmd_str_orig);
                                break;

                            case 66:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 50);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 67:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"OFF\"");
                                valid_parms.Add("\"XPDR\"");
                                valid_parms.Add("\"USER\"");
                                valid_parms.Add("\"ZERO\"");
                                valid_parms.Add("\"DEFAULT\"");
                                valid_parms.Add("\"DEF\"");
                                // One of the quoted source names, including both DEFAULT and DEF,
                                // is passed on as typed with code 51.
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 51, NoSuffix, cmd_str_orig);
                                break;

                            case 68:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                // Requires exactly "USER" and an unquoted literal that starts with
                                // #Q or #H and has at least one more character. The literal is
                                // passed on unchanged, for example S1403CMDS 52,#H1F.
                                if ((parm.Length == 2) && (String.Compare(parm[0], "\"USER\"") == 0) && (parm[1].Length > 2) &&
                                    ((String.Compare(parm[1].Substring(0, 2), "#Q") == 0) || (String.Compare(parm[1].Substring(0, 2), "#H") == 0)))
                                {
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 52 + "," + parm[1]);
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 69:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"USER\"");
                                valid_parms.Add("\"XPDR\"");
                                // "USER" or "XPDR" is echoed as a query with code 53.
                                SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 53, NoSuffix, cmd_str_orig);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 70:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                // Like case 68, but "XPDR" is also allowed and the name loses its
                                // quotes, so "XPDR",#H1F gives S1403CMDS 54,XPDR,#H1F.
                                if ((parm.Length == 2) && ((String.Compare(parm[0], "\"USER\"") == 0) || (String.Compare(parm[0], "\"XPDR\"") == 0)) && (parm[1].Length > 2) &&
                                    ((String.Compare(parm[1].Substring(0, 2), "#Q") == 0) || (String.Compare(parm[1].Substring(0, 2), "#H") == 0)))
                                {
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 54 + "," + parm[0].Replace("\"", "") + "," + parm[1]);
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 71:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("\"USER\"");
                                valid_parms.Add("\"XPDR\"");
                                // "USER" or "XPDR" is echoed as a query with code 55.
                                SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 55, NoSuffix, cmd_str_orig);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 72:
                                // After all spaces are removed, the arguments are an index from 0
                                // to 999 and ON or OFF. Then comes either an "A" block holding one
                                // quoted literal, or an "N", "S" or "L" block with a bit count, a
                                // quoted data literal and a final field. A non-numeric index
                                // parses as 0.
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                int.TryParse(parm[0], out value_int);
                                if ((value_int >= 0) && (value_int < 1000))
                                {
                                    // Two arguments only switch the entry, so 5,OFF gives
                                    // S1403CMDS 56,5,OFF.
                                    if (parm.Length == 2)
                                    {
                                        if ((String.Compare(parm[1], "OFF") == 0) || (String.Compare(parm[1], "ON") == 0))
                                        {
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 56 + "," + value_int + "," + parm[1]);
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else if ((String.Compare(parm[1], "OFF") == 0) || (String.Compare(parm[1], "ON") == 0))
                                    {
                                        // A single argument never reaches here: the else-if above
                                        // reads parm[1], which throws, and the catch gives
                                        // NODECODE.
                                        on_off = parm[1];
                                        cmd_str = "S1403CMDS " + 56 + "," + value_int + "," + on_off;
                                        if (parm.Length < 3)
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                        else if (String.Compare(parm[2], "\"A\"") == 0)
                                        {
                                            // The "A" literal must start and end with a double
                                            // quote. A missing fourth argument throws and ends in
                                            // NODECODE.
                                            if ((String.Compare(parm[3], 0, "\"", 0, 1) == 0) && (String.Compare(parm[3], parm[3].Length - 1, "\"", 0, 1) == 0))
                                            {
                                                if (String.Compare(parm[3], 1, "#H", 0, 2) == 0)
                                                {
                                                    // A hex literal is complete at 18 or 32 characters:
                                                    // a quote, #H, 14 or 28 digits (56 or 112 bits), and
                                                    // a closing quote. Complete literals pass through
                                                    // unchanged.
                                                    if ((parm[3].Length == 18) || (parm[3].Length == 32))
                                                    {
                                                        command = Encoding.ASCII.GetBytes(cmd_str + ",A," + parm[3]);
                                                    }
                                                    else if (parm[3].Length < 18)
                                                    {
                                                        // Substring(3, Length - 4) takes the digits between
                                                        // the opening quote plus #H and the closing quote.
                                                        // They are zero-padded to 14 digits, so "#H1A" (6
                                                        // characters) becomes "#H0000000000001A". Lengths 19
                                                        // to 31 are padded to 28 digits instead, and
                                                        // anything over 32 is rejected.
                                                        command = Encoding.ASCII.GetBytes(cmd_str + ",A,\"#H" + parm[3].Substring(3, parm[3].Length - 4).PadLeft(14, '0') + "\"");
                                                    }
                                                    else if (parm[3].Length < 32)
                                                    {
                                                        command = Encoding.ASCII.GetBytes(cmd_str + ",A,\"#H" + parm[3].Substring(3, parm[3].Length - 4).PadLeft(28, '0') + "\"");
                                                    }
                                                    else
                                                    {
                                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                    }
                                                }
                                                else if (String.Compare(parm[3], 1, "#Q", 0, 2) == 0)
                                                {
                                                    // Octal literals follow the same rule with 19 or 38
                                                    // digits, so complete lengths are 23 and 42. For
                                                    // example, "#Q7" is padded to eighteen zeros
                                                    // followed by 7.
                                                    if ((parm[3].Length == 23) || (parm[3].Length == 42))
                                                    {
                                                        command = Encoding.ASCII.GetBytes(cmd_str + ",A," + parm[3]);
                                                    }
                                                    else if (parm[3].Length < 23)
                                                    {
                                                        command = Encoding.ASCII.GetBytes(cmd_str + ",A,\"#Q" + parm[3].Substring(3, parm[3].Length - 4).PadLeft(19, '0') + "\"");
                                                    }
                                                    else if (parm[3].Length < 42)
                                                    {
                                                        command = Encoding.ASCII.GetBytes(cmd_str + ",A,\"#Q" + parm[3].Substring(3, parm[3].Length - 4).PadLeft(38, '0') + "\"");
                                                    }
                                                    else
                                                    {
                                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                    }
                                                }
                                                else
                                                {
                                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                }
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                            }
                                        }
                                        else if ((String.Compare(parm[2], "\"N\"") == 0) || (String.Compare(parm[2], "\"S\"") == 0) || (String.Compare(parm[2], "\"L\"") == 0))
                                        {
                                            // The N, S and L forms need exactly six arguments:
                                            // index, ON/OFF, type, bit count, quoted data and
                                            // final field.
                                            if (parm.Length != 6)
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                            }
                                            else
                                            {
                                                int.TryParse(parm[3], out bit_count);
                                                // Bit-count limits depend on the type: N up to 24, S
                                                // up to 15, and L from 16 to 24. Only L has a lower
                                                // bound, so a non-numeric count, which parses as 0,
                                                // is accepted for N and S.
                                                if (String.Compare(parm[2], "\"N\"") == 0)
                                                {
                                                    bits_valid = (bit_count <= 24);
                                                }
                                                else if (String.Compare(parm[2], "\"S\"") == 0)
                                                {
                                                    bits_valid = (bit_count <= 15);
                                                }
                                                else
                                                {
                                                    bits_valid = ((bit_count > 15) && (bit_count <= 24));
                                                }

                                                // The data literal must begin with a quote followed
                                                // by #H or #Q and end with a quote. Unlike the "A"
                                                // form, it is passed through without padding.
                                                if (bits_valid &&
                                                    ((String.Compare(parm[4], 0, "\"#H", 0, 3) == 0) || (String.Compare(parm[4], 0, "\"#Q", 0, 3) == 0)) &&
                                                    (String.Compare(parm[4], parm[4].Length - 1, "\"", 0, 1) == 0))
                                                {
                                                    // The type loses its quotes, so 3,ON,"S",12,"#H0ABC"
                                                    // builds S1403CMDS 56,3,ON,S,12,"#H0ABC" before the
                                                    // final field is added.
                                                    cmd_str = cmd_str + "," + parm[2].Replace("\"", "") + "," + bit_count + "," + parm[4];

                                                    valid_parms = new ArrayList();
                                                    valid_parms.Add("\"XPDR\"");
                                                    valid_parms.Add("\"USER\"");
                                                    valid_parms.Add("\"XPDR-X\"");
                                                    valid_parms.Add("\"USER-X\"");

                                                    // The final field is either an unquoted #H or #Q
                                                    // literal, kept as is, or one of the four quoted
                                                    // names, sent without quotes. Substring(0, 2) throws
                                                    // when the field is shorter than two characters,
                                                    // which ends in NODECODE.
                                                    if ((String.Compare(parm[5].Substring(0, 2), "#H") == 0) || (String.Compare(parm[5].Substring(0, 2), "#Q") == 0))
                                                    {
                                                        command = Encoding.ASCII.GetBytes(cmd_str + "," + parm[5]);
                                                    }
                                                    else if (valid_parms.Contains(parm[5]))
                                                    {
                                                        command = Encoding.ASCII.GetBytes(cmd_str + "," + parm[5].Replace("\"", ""));
                                                    }
                                                    else
                                                    {
                                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                    }
                                                }
                                                else
                                                {
                                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 73:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                // Takes an index from 0 to 999 and an optional "N" or "A"; without
                                // it, "N" is sent, as in S1403QUERY 57,12,"N". A non-numeric index
                                // parses as 0.
                                int.TryParse(parm[0], out value_int);
                                if ((value_int >= 0) && (value_int < 1000))
                                {
                                    if (parm.Length == 1)
                                    {
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 57 + "," + value_int + ",\"N\"");
                                    }
                                    else if ((String.Compare(parm[1], "\"N\"") == 0) || (String.Compare(parm[1], "\"A\"") == 0))
                                    {
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 57 + "," + value_int + "," + parm[1]);
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 74:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                int.TryParse(parm[0], out value_int);
                                // Needs exactly four arguments: index, start bit, end bit and data
                                // literal.
                                if ((value_int >= 0) && (value_int < 1000) && (parm.Length == 4))
                                {
                                    int.TryParse(parm[1], out start_bit);
                                    int.TryParse(parm[2], out end_bit);
                                    // Both bit numbers must be between 1 and 112. The data literal
                                    // must begin with a quote followed by #H or #Q and end with a
                                    // quote; a literal shorter than three characters makes
                                    // Substring throw, giving NODECODE.
                                    if ((start_bit > 0) && (start_bit <= 112) && (end_bit > 0) && (end_bit <= 112) &&
                                        ((String.Compare(parm[3].Substring(0, 3), "\"#H") == 0) || (String.Compare(parm[3].Substring(0, 3), "\"#Q") == 0)) &&
                                        (String.Compare(parm[3].Substring(parm[3].Length - 1, 1), "\"") == 0))
                                    {
                                        // Example: 4,1,24,"#HABCDEF" gives S1403CMDS
                                        // 58,4,1,24,"#HABCDEF".
                                        command = Encoding.ASCII.GetBytes("S1403CMDS " + 58 + "," + value_int + "," + start_bit + "," + end_bit + "," + parm[3]);
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 75:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                if (parm.Length != 3)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Three numbers: an index from 0 to 999, then start and end
                                    // bits from 1 to 112. For example, 4,1,24 gives S1403QUERY
                                    // 59,4,1,24. Non-numeric text parses as 0 and fails the bit
                                    // checks.
                                    int.TryParse(parm[0], out value_int);
                                    int.TryParse(parm[1], out start_bit);
                                    int.TryParse(parm[2], out end_bit);
                                    if ((value_int >= 0) && (value_int < 1000) && (start_bit > 0) && (start_bit <= 112) && (end_bit > 0) && (end_bit <= 112))
                                    {
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 59 + "," + value_int + "," + start_bit + "," + end_bit);
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 78:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 62);
                                break;

                            case 79:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    int.TryParse(parm[0], out value_int);
                                    // Index from 0 to 999, with "N" used when the second argument
                                    // is missing or "N"; "A" is passed on, and any other text is
                                    // rejected.
                                    if ((value_int >= 0) && (value_int <= 999))
                                    {
                                        if ((parm.Length == 1) || (String.Compare(parm[1], "\"N\"") == 0))
                                        {
                                            command = Encoding.ASCII.GetBytes("S1403QUERY " + 63 + "," + value_int + ",\"N\"");
                                        }
                                        else if (String.Compare(parm[1], "\"A\"") == 0)
                                        {
                                            command = Encoding.ASCII.GetBytes("S1403QUERY " + 63 + "," + value_int + ",\"A\"");
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 80:
                                parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                if (parm.Length == 3)
                                {
                                    int.TryParse(parm[0], out value_int);
                                    int.TryParse(parm[1], out start_bit);
                                    int.TryParse(parm[2], out end_bit);
                                    // The same three-number check as case 75, sent as query code
                                    // 64.
                                    if ((value_int >= 0) && (value_int <= 999) && (start_bit >= 1) && (start_bit <= 112) && (end_bit >= 1) && (end_bit <= 112))
                                    {
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 64 + "," + value_int + "," + start_bit + "," + end_bit);
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 81:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 115);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 82:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 116 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 83:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"ATC\"");
                                    valid_parms.Add("\"MODES\"");
                                    if (valid_parms.Contains(command_string))
                                    {
                                        // A valid type first queues XPDRSYNCTO 1 for "ATC" or
                                        // XPDRSYNCTO 0 for "MODES". The query S1403QUERY 117 with
                                        // the quoted type follows as the final entry, and an
                                        // invalid type gives only the error.
                                        command = Encoding.ASCII.GetBytes("XPDRSYNCTO " + ((command_string == "\"ATC\"") ? 1 : 0));
                                        command_list.Add(command);
                                    }
                                    SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 117, NoSuffix, cmd_str_orig);
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 84:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"ATC\"");
                                    // Only "ATC" is accepted, giving S1403QUERY 119,"ATC".
                                    SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 119, NoSuffix, cmd_str_orig);
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 85:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Numbers from 1 to 65.535 go out as the command S1403CMDS
                                    // 121, yet the result is still flagged as a query.
                                    DoubleSingleParameterDecoder(command_string.Substring(pos_1 + 1).Replace(" ", ""), 1, 65.535, "S1403CMDS ", 121, NoSuffix, cmd_str_orig);
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 86:
                                if (pos_1 == command_string.Length)
                                {
                                    // With no arguments, both antennas and all reply types are
                                    // implied: antenna field 2 and type ALL.
                                    command = Encoding.ASCII.GetBytes("S1403QUERY " + 122 + ",2,ALL" + SCPISuffix);
                                }
                                else
                                {
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    if (CommandDictionary.AntennaDictionary.TryGetValue(parm[0], out byte_value_1))
                                    {
                                        // Antenna codes 0 and 1 are passed on as numbers; any
                                        // other code leaves NOACTION.
                                        if ((byte_value_1 == 0) || (byte_value_1 == 1))
                                        {
                                            if (parm.Length > 1)
                                            {
                                                if (CommandDictionary.ReplyPercentDictionary.TryGetValue(parm[1], out byte_value_2))
                                                {
                                                    reply_type = null;
                                                    // ReplyPercentDictionary codes 0 to 4 name the reply
                                                    // category, so antenna code 1 with category code 2
                                                    // gives S1403QUERY 122,1,MODES,SCPI. Any other
                                                    // category code leaves reply_type null and NOACTION
                                                    // stands.
                                                    switch (byte_value_2)
                                                    {
                                                        case 0:
                                                            reply_type = "TOTAL";
                                                            break;
                                                        case 1:
                                                            reply_type = "ATC";
                                                            break;
                                                        case 2:
                                                            reply_type = "MODES";
                                                            break;
                                                        case 3:
                                                            reply_type = "BAD";
                                                            break;
                                                        case 4:
                                                            reply_type = "NOREPLY";
                                                            break;
                                                    }
                                                    if (reply_type != null)
                                                    {
                                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 122 + "," + byte_value_1 + "," + reply_type + SCPISuffix);
                                                    }
                                                }
                                                else
                                                {
                                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                }
                                            }
                                            else
                                            {
                                                // An antenna without a category asks for all
                                                // categories, for example S1403QUERY 122,0,ALL,SCPI.
                                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 122 + "," + byte_value_1 + ",ALL" + SCPISuffix);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 87:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 123);
                                break;

                            case 88:
                                if (pos_1 == command_string.Length)
                                {
                                    // With no arguments, six entries go out in this order:
                                    // XPDRRESTORESYNCTO, XPDRSYNCTO 1, S1403QUERY 126,ATC,
                                    // XPDRSYNCTO 0, S1403QUERY 126,MODES, and finally S1403QUERY
                                    // 124,BOTH. The sync target is switched before each per-type
                                    // query.
                                    command = Encoding.ASCII.GetBytes("XPDRRESTORESYNCTO");
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("XPDRSYNCTO " + 1);
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("S1403QUERY " + 126 + ",ATC");
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("XPDRSYNCTO " + 0);
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("S1403QUERY " + 126 + ",MODES");
                                    command_list.Add(command);
                                    command = Encoding.ASCII.GetBytes("S1403QUERY " + 124 + ",BOTH");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    // With a type, only that type's sync switch and its query 124
                                    // are sent.
                                    if (String.Compare(command_string, "\"ATC\"") == 0)
                                    {
                                        command = Encoding.ASCII.GetBytes("XPDRSYNCTO " + 1);
                                        command_list.Add(command);
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 124 + ",ATC");
                                    }
                                    else if (String.Compare(command_string, "\"MODES\"") == 0)
                                    {
                                        command = Encoding.ASCII.GetBytes("XPDRSYNCTO " + 0);
                                        command_list.Add(command);
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 124 + ",MODES");
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 89:
                                // Fixed measurement request carrying the S1403 tag.
                                command = Encoding.ASCII.GetBytes("SDXMEAS " + 45 + ",1,S1403");
                                break;

                            case 90:
                                if (pos_1 == command_string.Length)
                                {
                                    // "N" is the default when no argument is given; "N" or "A" may
                                    // be given explicitly.
                                    command = Encoding.ASCII.GetBytes("S1403QUERY " + 118 + ",\"N\"");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    if (String.Compare(command_string, "\"N\"") == 0)
                                    {
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 118 + ",\"N\"");
                                    }
                                    else if (String.Compare(command_string, "\"A\"") == 0)
                                    {
                                        command = Encoding.ASCII.GetBytes("S1403QUERY " + 118 + ",\"A\"");
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 91:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"ATC\"");
                                    valid_parms.Add("\"MODES\"");
                                    // Quoted "ATC" or "MODES" only, sent as query code 120.
                                    SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 120, NoSuffix, cmd_str_orig);
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 115:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // The raw remainder after the first space, including any inner
                                    // spaces, is forwarded as code 65 without being checked; case
                                    // 117 does the same with code 67.
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 65 + "," + command_string.Substring(pos_1 + 1));
                                }
                                break;

                            case 117:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 67 + "," + command_string.Substring(pos_1 + 1));
                                }
                                break;

                            case 130:
                                // Switches to the S1403C language for the next call; this call
                                // itself returns only NOACTION.
                                s1403c_mode = true;
                                command = Encoding.ASCII.GetBytes("NOACTION");
                                break;

                            case 131:
                                // Switches back to the default language for the next call.
                                s1403c_mode = false;
                                command = Encoding.ASCII.GetBytes("NOACTION");
                                break;

                            case 132:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 127 + SCPISuffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 133:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 128);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 134:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // A whole number from 10 to 300 goes out as code 129.
                                    IntSingleParameterDecoder(command_string.Substring(pos_1 + 1).Replace(" ", ""), 10, 300, "S1403CMDS ", 129, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 135:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 130);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 136:
                                if (pos_1 == command_string.Length)
                                {
                                    // With no argument, all types are queried; otherwise the
                                    // argument must be one of the quoted types below.
                                    command = Encoding.ASCII.GetBytes("S1403QUERY " + 131 + ",ALL");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"ATC\"");
                                    valid_parms.Add("\"DF11\"");
                                    valid_parms.Add("\"DF17\"");
                                    valid_parms.Add("\"DF17A\"");
                                    valid_parms.Add("\"DF17E\"");
                                    valid_parms.Add("\"DF17I\"");
                                    valid_parms.Add("\"DF17O\"");
                                    valid_parms.Add("\"DF17P\"");
                                    valid_parms.Add("\"DF17S\"");
                                    valid_parms.Add("\"DF17T\"");
                                    valid_parms.Add("\"DF17V\"");
                                    valid_parms.Add("\"MODES\"");
                                    SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 131, NoSuffix, cmd_str_orig);
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 137:
                                // Clears captured data; no arguments are read.
                                command = Encoding.ASCII.GetBytes("CAPTURE CLEAR");
                                break;

                            case 138:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"DF11\"");
                                    valid_parms.Add("\"DF17A\"");
                                    valid_parms.Add("\"DF17E\"");
                                    valid_parms.Add("\"DF17I\"");
                                    valid_parms.Add("\"DF17O\"");
                                    valid_parms.Add("\"DF17P\"");
                                    valid_parms.Add("\"DF17S\"");
                                    valid_parms.Add("\"DF17T\"");
                                    valid_parms.Add("\"DF17V\"");
                                    // The first argument must be one of the quoted reply types
                                    // listed; "ATC" and "MODES", which case 136 accepts, are not
                                    // in this list. "N" is used when no second argument is given.
                                    if (valid_parms.Contains(parm[0]))
                                    {
                                        if (parm.Length == 1)
                                        {
                                            command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + "," + parm[0] + ",\"N\"" + SCPISuffix);
                                        }
                                        else if ((String.Compare(parm[1], "\"N\"") == 0) || (String.Compare(parm[1], "\"A\"") == 0))
                                        {
                                            command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + "," + parm[0] + "," + parm[1] + SCPISuffix);
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 139:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 134);
                                break;

                            case 140:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 135);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 141:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else if (CommandDictionary.OnOffDictionary.TryGetValue(command_string.Substring(pos_1 + 1).Replace(" ", ""), out byte_value_2))
                                {
                                    switch (byte_value_2)
                                    {
                                        case 0:
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 136 + ",ON");
                                            break;
                                        case 1:
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 136 + ",OFF");
                                            break;
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 142:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 137);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 143:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 138);
                                break;

                            case 144:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 139);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 145:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // A whole number from 0 to 511 goes out as code 140.
                                    IntSingleParameterDecoder(command_string.Substring(pos_1 + 1).Replace(" ", ""), 0, 511, "S1403CMDS ", 140, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 146:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 141);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 147:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"A\"");
                                    valid_parms.Add("\"N\"");
                                    // Quoted "A" or "N" only, sent as query code 142.
                                    SingleParameterDecoder(command_string, valid_parms, "S1403QUERY ", 142, NoSuffix, cmd_str_orig);
                                }
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 148:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("CONT");
                                    valid_parms.Add("CONTINUOUS");
                                    valid_parms.Add("SINGLE");
                                    valid_parms.Add("SING");
                                    // Unquoted CONT, CONTINUOUS, SINGLE or SING, passed on as
                                    // typed with code 143.
                                    SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 143, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 149:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 144);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 150:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(',');
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("\"ATC\"");
                                    valid_parms.Add("\"DF11\"");
                                    valid_parms.Add("\"DF17A\"");
                                    valid_parms.Add("\"DF17E\"");
                                    valid_parms.Add("\"DF17I\"");
                                    valid_parms.Add("\"DF17O\"");
                                    valid_parms.Add("\"DF17P\"");
                                    valid_parms.Add("\"DF17S\"");
                                    valid_parms.Add("\"DF17T\"");
                                    valid_parms.Add("\"DF17V\"");
                                    valid_parms.Add("\"MODES\"");
                                    // Needs exactly a type and a number. The number, from 1 to
                                    // 65.535, is re-formatted, so "DF11",2.50 gives S1403CMDS
                                    // 145,"DF11",2.5. Values outside that range are reported as
                                    // Invalid Argument rather than Out of Range.
                                    if ((parm.Length == 2) && valid_parms.Contains(parm[0]))
                                    {
                                        double.TryParse(parm[1], out value);
                                        if ((value >= 1) && (value <= 65.535))
                                        {
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 145 + "," + parm[0] + "," + value);
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 151:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 146);
                                break;

                            case 152:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                    valid_parms = new ArrayList();
                                    valid_parms.Add("ORIG");
                                    valid_parms.Add("ORIGINAL");
                                    valid_parms.Add("RTCA");
                                    // Unquoted ORIG, ORIGINAL or RTCA, passed on as typed with
                                    // code 147.
                                    SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 147, NoSuffix, cmd_str_orig);
                                }
                                break;

                            case 174:
                                // Answered here with a fixed reply text instead of a forwarded
                                // query code.
                                command = Encoding.ASCII.GetBytes("S1403QUERYREPLY 1");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 175:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                // A whole number from 0 to 31 goes out as code 103. This case has
                                // no missing-argument test, so a bare keyword throws and ends in
                                // NODECODE.
                                IntSingleParameterDecoder(command_string, 0, 31, "S1403CMDS ", 103, NoSuffix, cmd_str_orig);

                                break;

                            case 176:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 104);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 187:
                                command_string = command_string.Substring(pos_1 + 1).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("S1403C");
                                // Only the unquoted word S1403C switches the language; anything
                                // else is rejected and the mode is unchanged.
                                if (valid_parms.Contains(command_string))
                                {
                                    s1403c_mode = true;
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            default:
                                // A keyword that is in the dictionary but has no case above
                                // produces NOACTION.
                                command = Encoding.ASCII.GetBytes("NOACTION");
                                break;
                        }
                        // Exactly one final entry per recognized keyword, placed after any entries
                        // the case queued.
                        command_list.Add(command);

                    }
                    else
                    {
                        // Command does not match dictionary!
                        command = Encoding.ASCII.GetBytes("NODECODE");
                        // The keyword itself was not recognized, as opposed to a bad argument,
                        // which would give ACKCMDERROR.
                        command_list.Add(command);
                    }
                }
                else    // Command language S1403C
                {
                    // In S1403C syntax the keyword ends at '=' rather than at a space, and
                    // arguments inside each case are separated by ';'. A command without '=' is
                    // looked up whole.
                    pos_1 = command_string.IndexOf('=');
                    if (pos_1 == -1)
                    {
                        pos_1 = command_string.Length;
                    }

                    if (CommandDictionary.S1403CDictionary.TryGetValue(command_string.Substring(0, pos_1), out byte_value_1))
                    {
                        // Preset so that a case with no matching branch, or a code with no case
                        // (this switch has no default), still yields one entry.
                        command = Encoding.ASCII.GetBytes("NOACTION");
                        switch (byte_value_1)
                        {
                            case 1:
                                // S1403C codes 1 and 0 set and clear the mode for the next call
                                // and send nothing.
                                s1403c_mode = true;
                                command = Encoding.ASCII.GetBytes("NOACTION");
                                break;
                            case 0:
                                s1403c_mode = false;
                                command = Encoding.ASCII.GetBytes("NOACTION");
                                break;
                            case 8:
                                // Codes 8 and 7 send the same internal commands as
                                // default-language keywords 29 and 28.
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 12);
                                break;
                            case 7:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 11);
                                break;
                            case 32:
                                // OFF turns the bottom antenna off. Otherwise a number from -0.95
                                // to 0.95 after the ';' turns it on and then sends the value with
                                // code 5; for example, ON;0.5 gives S1403CMDS 0,BOTTOM,ON and then
                                // S1403CMDS 5,0.5. Only OFF is tested in the first field.
                                parm = command_string.Substring((pos_1 + 1)).Replace(" ", "").Split(';');
                                if (String.Compare(parm[0], "OFF") == 0)
                                {
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 0 + ",BOTTOM,OFF");
                                }
                                else if (parm.Length == 2)
                                {
                                    double.TryParse(parm[1], out value);
                                    if ((value >= -0.95) && (value <= 0.95))
                                    {
                                        command = Encoding.ASCII.GetBytes("S1403CMDS " + 0 + ",BOTTOM,ON");
                                        command_list.Add(command);
                                        command = Encoding.ASCII.GetBytes("S1403CMDS " + 5 + "," + value);
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;
                            case 33:
                                // Fixed queries that carry their arguments and the S1403 tag in
                                // the text itself; codes 6 and 122 are the same ones the default
                                // language builds with arguments.
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 6 + ",0,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 29:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 122 + ",0,ATC,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 5:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 9);
                                break;
                            case 31:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 122 + ",1,TOTAL,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 28:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 122 + ",0,TOTAL,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 30:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 122 + ",0,MODES,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 43:
                                command_string = command_string.Substring((pos_1 + 1)).Replace(" ", "");
                                // The value is entered as a magnitude and negated before the
                                // shared range check, so =45 becomes "-45.0" and gives S1403CMDS
                                // 7,-45. =10 becomes -10.0, which lies outside -83 to -20 and is
                                // reported Out of Range. ToString("0.0") rounds to one decimal
                                // before the decoder parses it again.
                                double.TryParse(command_string, out value);
                                command_string = (-1d * value).ToString("0.0");

                                DoubleSingleParameterDecoder(command_string, -83, -20, "S1403CMDS ", 7, NoSuffix, cmd_str_orig);
                                break;

                            case 44:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 8 + ",0,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 45:
                                command_string = command_string.Substring((pos_1 + 1)).Replace(" ", "");
                                // Range -3 to 3 with code 3, as for antenna code 1 in
                                // default-language case 20; case 14 below uses code 2, as for
                                // antenna code 0.
                                DoubleSingleParameterDecoder(command_string, -3, 3, "S1403CMDS ", 3, NoSuffix, cmd_str_orig);
                                break;

                            case 46:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 4 + ",1,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 14:
                                command_string = command_string.Substring((pos_1 + 1)).Replace(" ", "");
                                DoubleSingleParameterDecoder(command_string, -3, 3, "S1403CMDS ", 2, NoSuffix, cmd_str_orig);
                                break;

                            case 15:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 4 + ",0,S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 11:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Needs exactly two ';' fields: an interrogation type,
                                    // remapped as in default-language case 33, and a count. Unlike
                                    // that case, the count is range-checked here, from 1 to 1000.
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(';');
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    di_mode = 0;
                                    if (parm.Length != 2)
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                    else if (CommandDictionary.InterrogationTypesDictionary.TryGetValue(parm[0], out byte_value_2))
                                    {
                                        switch (byte_value_2)
                                        {
                                            case 0:
                                                di_mode = 0;
                                                break;
                                            case 3:
                                                di_mode = 1;
                                                break;
                                            case 2:
                                                di_mode = 2;
                                                break;
                                            case 1:
                                                di_mode = 3;
                                                break;
                                        }
                                        int.TryParse(parm[1], out value_int);
                                        if ((value_int >= 1) && (value_int <= 1000))
                                        {
                                            // Example: type code 2 and count 50 give S1403CMDS
                                            // 16,2,50.
                                            command = Encoding.ASCII.GetBytes("S1403CMDS " + 16 + "," + di_mode + "," + value_int);
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 12:
                                // Records mode 4 in the settings copy and sends the same code 62
                                // as default-language keyword 78.
                                xmtr.xmtr_mode = 4;
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 62);
                                break;

                            case 49:
                                // The index follows a fixed prefix of 4 characters (5 in the next
                                // four cases), and any '?' is removed before parsing. A
                                // non-numeric remainder becomes 0, and a command shorter than its
                                // prefix makes Substring throw, giving NODECODE.
                                int.TryParse(command_string.Substring(4).Replace("?", ""), out value_int);
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 63 + "," + value_int + ",DFSQ");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 53:
                                int.TryParse(command_string.Substring(5).Replace("?", ""), out value_int);
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 63 + "," + value_int + ",DFSQA");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 52:
                                int.TryParse(command_string.Substring(5).Replace("?", ""), out value_int);
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 63 + "," + value_int + ",DFSQD");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 51:
                                int.TryParse(command_string.Substring(5).Replace("?", ""), out value_int);
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 63 + "," + value_int + ",DFSQF");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 50:
                                int.TryParse(command_string.Substring(5).Replace("?", ""), out value_int);
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 63 + "," + value_int + ",DFSQT");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 10:
                                if (pos_1 == command_string.Length)
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                else
                                {
                                    // Both ';' fields are required, unlike default-language case
                                    // 36. di_mode1 is stored before the second field is validated,
                                    // so a rejected second type still changes it.
                                    parm = command_string.Substring(pos_1 + 1).Replace(" ", "").Split(';');
                                    command = Encoding.ASCII.GetBytes("NOACTION");
                                    if (parm.Length == 2)
                                    {
                                        if (CommandDictionary.InterrogationTypesDictionary.TryGetValue(parm[0], out byte_value_2))
                                        {
                                            switch (byte_value_2)
                                            {
                                                case 0:
                                                    xmtr.di_mode1 = 0;
                                                    break;
                                                case 3:
                                                    xmtr.di_mode1 = 1;
                                                    break;
                                                case 2:
                                                    xmtr.di_mode1 = 2;
                                                    break;
                                                case 1:
                                                    xmtr.di_mode1 = 3;
                                                    break;
                                            }
                                            if (CommandDictionary.InterrogationTypesDictionary.TryGetValue(parm[1], out byte_value_2))
                                            {
                                                switch (byte_value_2)
                                                {
                                                    case 0:
                                                        xmtr.di_mode2 = 0;
                                                        break;
                                                    case 3:
                                                        xmtr.di_mode2 = 1;
                                                        break;
                                                    case 2:
                                                        xmtr.di_mode2 = 2;
                                                        break;
                                                    case 1:
                                                        xmtr.di_mode2 = 3;
                                                        break;
                                                }
                                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 19 + "," + xmtr.di_mode1 + "," + xmtr.di_mode2);
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                            }
                                        }
                                        else
                                        {
                                            command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 35:
                            case 37:
                            case 41:
                            case 58:
                            case 59:
                            case 60:
                            case 61:
                                // Recognized keywords that send nothing.
                                command = Encoding.ASCII.GetBytes("NOACTION");
                                break;

                            case 2:
                            case 3:
                            case 4:
                            case 36:
                            case 38:
                            case 42:
                            case 62:
                            case 63:
                                // Recognized keywords answered with the fixed NOT SUPPORTED text,
                                // flagged as queries.
                                command = Encoding.ASCII.GetBytes("S1403QUERYREPLY NOT SUPPORTED");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 9:
                                // Records mode 6 before the count is validated, so the mode
                                // changes even when the count is rejected. The count must be a
                                // whole number from 1 to 999 (code 14).
                                xmtr.xmtr_mode = 6;
                                command_string = command_string.Substring((pos_1 + 1)).Replace(" ", "");
                                IntSingleParameterDecoder(command_string, 1, 999, "S1403CMDS ", 14, NoSuffix, cmd_str_orig);
                                break;

                            case 13:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 21 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 20:
                                command_string = command_string.Substring((pos_1 + 1)).Replace(" ", "");
                                // Unlike default-language case 41, these tokens are unquoted, so
                                // the reply carries CAL, VAR or OFF without quotes (code 24; case
                                // 22 sends code 22).
                                valid_parms = new ArrayList();
                                valid_parms.Add("CAL");
                                valid_parms.Add("VAR");
                                valid_parms.Add("OFF");
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 24, NoSuffix, cmd_str_orig);
                                break;

                            case 21:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 25 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 22:
                                command_string = command_string.Substring((pos_1 + 1)).Replace(" ", "");
                                valid_parms = new ArrayList();
                                valid_parms.Add("CAL");
                                valid_parms.Add("VAR");
                                valid_parms.Add("OFF");
                                SingleParameterDecoder(command_string, valid_parms, "S1403CMDS ", 22, NoSuffix, cmd_str_orig);
                                break;

                            case 23:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 23 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 16:
                                // Takes three ';' fields: state, width and position. Fewer than
                                // three fields make the parm[1] or parm[2] reads throw, giving
                                // NODECODE. An unknown state is sent as NONE rather than rejected.
                                parm = command_string.Substring((pos_1 + 1)).Replace(" ", "").Split(';');
                                range_error = false;
                                valid_parms = new ArrayList();
                                valid_parms.Add("CAL");
                                valid_parms.Add("VAR");
                                valid_parms.Add("OFF");
                                if (valid_parms.Contains(parm[0]))
                                {
                                    response_str = "S1403CMDS " + 26 + "," + parm[0] + ",";
                                }
                                else
                                {
                                    response_str = "S1403CMDS " + 26 + ",NONE,";
                                }

                                // valid_parms now holds only CAL and is reused for the position
                                // test below.
                                valid_parms = new ArrayList();
                                valid_parms.Add("CAL");
                                if (valid_parms.Contains(parm[1]))
                                {
                                    response_str = response_str + parm[1] + ",";
                                }
                                else if (parm[1] == "")
                                {
                                    // An empty width field, as in VAR;;0.5, is sent as NONE.
                                    response_str = response_str + "NONE,";
                                }
                                else
                                {
                                    double.TryParse(parm[1], out value);
                                    // The width range here is 0.2 to 2.75, narrower than the 3.55
                                    // limit in default-language keyword 43.
                                    if ((value >= 0.2) && (value <= 2.75))
                                    {
                                        response_str = response_str + value + ",";
                                    }
                                    else
                                    {
                                        // The error replaces the reply built so far, and
                                        // range_error keeps the position from being appended to
                                        // it.
                                        response_str = "ACKCMDERROR <" + cmd_str_orig + "> Out of Range";
                                        range_error = true;
                                    }
                                }

                                if (!range_error)
                                {
                                    if (valid_parms.Contains(parm[2]))
                                    {
                                        response_str = response_str + parm[2];
                                    }
                                    else if (parm[2] == "")
                                    {
                                        response_str = response_str + "NONE";
                                    }
                                    else
                                    {
                                        double.TryParse(parm[2], out value);
                                        // Example: VAR;1.5;-0.25 gives S1403CMDS 26,VAR,1.5,-0.25,
                                        // and CAL;CAL;CAL gives S1403CMDS 26,CAL,CAL,CAL. An
                                        // out-of-range position also replaces the reply with the
                                        // error.
                                        if ((value >= -1.95) && (value <= 1.95))
                                        {
                                            response_str = response_str + value;
                                        }
                                        else
                                        {
                                            response_str = "ACKCMDERROR <" + cmd_str_orig + "> Out of Range";
                                        }
                                    }
                                }
                                // Unlike most cases, both the reply and the error are kept in
                                // response_str until this single assignment.
                                command = Encoding.ASCII.GetBytes(response_str);
                                break;

                            case 17:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 27 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 18:
                                parm = command_string.Substring((pos_1 + 1)).Replace(" ", "").Split(';');
                                if (parm.Length == 3)
                                {
                                    // The PulseSettingDictionary code is mapped into xmtr.p6.state
                                    // (code 0 to 2, code 1 to 1, code 2 to 0) and echoed as quoted
                                    // CAL, VAR or OFF. An unknown key stores nothing and leaves
                                    // NOACTION.
                                    if (CommandDictionary.PulseSettingDictionary.TryGetValue(parm[0], out byte_value_2))
                                    {
                                        switch (byte_value_2)
                                        {
                                            case 0:
                                                xmtr.p6.state = 2;
                                                response_str = "S1403CMDS " + 28 + ",\"CAL\",";
                                                break;
                                            case 2:
                                                xmtr.p6.state = 0;
                                                response_str = "S1403CMDS " + 28 + ",\"OFF\",";
                                                break;
                                            case 1:
                                                xmtr.p6.state = 1;
                                                response_str = "S1403CMDS " + 28 + ",\"VAR\",";
                                                break;
                                        }

                                        // Width CAL stores 0 in p6.width. A numeric width must be
                                        // between -0.5 and 1.45 and is cast to decimal. The p6
                                        // fields are written as each one passes, so a position
                                        // error that follows leaves the state and width already
                                        // changed.
                                        if (String.Compare(parm[1], "CAL") == 0)
                                        {
                                            xmtr.p6.width = 0M;
                                            response_str = response_str + "\"CAL\",";
                                            if (String.Compare(parm[2], "CAL") == 0)
                                            {
                                                xmtr.p6.position = 0M;
                                                command = Encoding.ASCII.GetBytes(response_str + "\"CAL\"");
                                            }
                                            else
                                            {
                                                double.TryParse(parm[2], out value);
                                                if ((value >= -1.95) && (value <= 1.95))
                                                {
                                                    xmtr.p6.position = (decimal)value;
                                                    // Example: state code 0 with CAL;0.5 gives S1403CMDS
                                                    // 28,"CAL","CAL",0.5 and stores position 0.5M.
                                                    command = Encoding.ASCII.GetBytes(response_str + value);
                                                }
                                                else
                                                {
                                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            double.TryParse(parm[1], out value);
                                            if ((value >= -0.5) && (value <= 1.45))
                                            {
                                                response_str = response_str + value + ",";
                                                xmtr.p6.width = (decimal)value;
                                                if (String.Compare(parm[2], "CAL") == 0)
                                                {
                                                    xmtr.p6.position = 0M;
                                                    command = Encoding.ASCII.GetBytes(response_str + "\"CAL\"");
                                                }
                                                else
                                                {
                                                    double.TryParse(parm[2], out value);
                                                    if ((value >= -1.95) && (value <= 1.95))
                                                    {
                                                        xmtr.p6.position = (decimal)value;
                                                        // Example: state code 1 with 0.5;1.25 gives
                                                        // S1403CMDS 28,"VAR",0.5,1.25, and p6 then holds
                                                        // state 1, width 0.5M and position 1.25M.
                                                        command = Encoding.ASCII.GetBytes(response_str + value);
                                                    }
                                                    else
                                                    {
                                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 19:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 29 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 39:
                                // OFF sends CURRENT,OFF,0 with the S1403 tag. A whole number from
                                // 1 to 116 sends CURRENT,ON,n, so =5 gives S1403CMDS
                                // 43,CURRENT,ON,5,S1403.
                                response_str = "S1403CMDS " + 43 + ",CURRENT,";
                                command_string = command_string.Substring((pos_1 + 1)).Replace(" ", "");
                                if (String.Compare(command_string, "OFF") == 0)
                                {
                                    response_str = response_str + "OFF,0,S1403";
                                    command = Encoding.ASCII.GetBytes(response_str);
                                }
                                else
                                {
                                    int.TryParse(command_string, out value_int);
                                    if ((value_int >= 1) && (value_int <= 116))
                                    {
                                        command = Encoding.ASCII.GetBytes(response_str + "ON," + value_int + S1403Suffix);
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                break;

                            case 40:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 44 + ",\"ATC\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 57:
                                // Takes the single character at position 6 of the command as the
                                // argument, so a command shorter than seven characters throws and
                                // becomes NODECODE.
                                command_string = command_string.Substring(6, 1);
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 67 + "," + command_string);
                                break;

                            case 26:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 116 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 54:
                                // Takes the single character at position 4, sent with code 65; a
                                // command shorter than five characters throws and becomes
                                // NODECODE.
                                command_string = command_string.Substring(4, 1);
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 65 + "," + command_string);
                                break;

                            case 6:
                                command = Encoding.ASCII.GetBytes("S1403CMDS " + 13);
                                break;

                            case 24:
                                // The first field must be ON or OFF, and the second is required:
                                // CAL, sent quoted, or a number from -1 to 1. For example, ON;0.5
                                // gives S1403CMDS 30,ON,0.5.
                                parm = command_string.Substring((pos_1 + 1)).Replace(" ", "").Split(';');
                                if ((String.Compare(parm[0], "ON") == 0) || (String.Compare(parm[0], "OFF") == 0))
                                {
                                    response_str = "S1403CMDS " + 30 + "," + parm[0] + ",";
                                    if (parm.Length > 1)
                                    {
                                        if (String.Compare(parm[1], "CAL") == 0)
                                        {
                                            response_str = response_str + "\"CAL\"";
                                            command = Encoding.ASCII.GetBytes(response_str);
                                        }
                                        else
                                        {
                                            double.TryParse(parm[1], out value);
                                            if ((value >= -1) && (value <= 1))
                                            {
                                                response_str = response_str + value;
                                                command = Encoding.ASCII.GetBytes(response_str);
                                            }
                                            else
                                            {
                                                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Out of Range");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 25:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 31 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 47:
                                // Everything after the first two characters is split on both ';'
                                // and '=', so one array holds the index, F, S or L, the length,
                                // the data and the final field.
                                parm = command_string.Substring(2).Replace(" ", "").Split(new Char[] { ';', '=' });
                                int.TryParse(parm[0], out value_int);
                                if (String.Compare(parm[1], "F") == 0)
                                {
                                    // F switches the entry off, so index 7 gives S1403CMDS
                                    // 56,7,OFF.
                                    command = Encoding.ASCII.GetBytes("S1403CMDS " + 56 + "," + value_int + ",OFF");
                                }
                                else if ((String.Compare(parm[1], "S") == 0) || (String.Compare(parm[1], "L") == 0))
                                {
                                    int.TryParse(parm[2], out msg_len);
                                    // Both data fields must be octal digits only. The data is
                                    // padded to 9 digits for S or 28 for L and quoted, and the
                                    // final field is padded to 8 digits and left unquoted. For
                                    // example, S with length 12, data 123 and final field 7 gives
                                    // S1403CMDS 56,n,ON,S,12,"#Q000000123",#Q00000007.
                                    if ((parm.Length == 5) && Regex.IsMatch(parm[3], "\\A\\b[0-7]+\\b\\Z") && Regex.IsMatch(parm[4], "\\A\\b[0-7]+\\b\\Z"))
                                    {
                                        pad = (String.Compare(parm[1], "S") == 0) ? 9 : 28;
                                        command = Encoding.ASCII.GetBytes("S1403CMDS " + 56 + "," + value_int + ",ON," + parm[1] + "," + msg_len + ",\"#Q" + parm[3].PadLeft(pad, '0') + "\",#Q" + parm[4].PadLeft(8, '0'));
                                    }
                                    else
                                    {
                                        command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + cmd_str_orig + "> Invalid Argument");
                                }
                                break;

                            case 48:
                                // The index follows the first two characters, with any '?'
                                // removed; a non-numeric remainder becomes 0.
                                int.TryParse(command_string.Substring(2).Replace("?", ""), out value_int);
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 57 + "," + value_int + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 34:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 127 + S1403Suffix);
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;

                            case 64:
                                // Fixed queries, one per reply type, each asking for the "N" form
                                // with the S1403 tag.
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF11\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 65:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF17A\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 66:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF17I\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 67:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF17O\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 68:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF17P\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 69:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF17S\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 70:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF17T\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                            case 27:
                                command = Encoding.ASCII.GetBytes("S1403QUERY " + 133 + ",\"DF11T\",\"N\",S1403");
                                query = eRGSTypeOfQuery.S1403_QUERY;
                                break;
                        }
                        // One final entry per recognized S1403C keyword.
                        command_list.Add(command);
                    }
                    else if (pos_1 > 2)
                    {
                        // A keyword not in S1403CDictionary, with at least three characters before
                        // any '=', is tried as an SQ or DFSQ form; NODECODE stays if neither
                        // matches.
                        command = Encoding.ASCII.GetBytes("NODECODE");
                        if (String.Compare(command_string.Substring(0, 2), "SQ") == 0)
                        {
                            // Any '?' turns an SQ command into the XPDR_SEQ? query.
                            pos_1 = command_string.IndexOf('?');
                            if (pos_1 != -1)
                            {
                                command = Encoding.ASCII.GetBytes("XPDR_SEQ?");
                            }
                            else
                            {
                                // pos_1 is -1 here, so this keeps the whole string. The first ';'
                                // field, which holds the SQ keyword itself, is then skipped.
                                command_string = command_string.Substring((pos_1 + 1));
                                pos_1 = command_string.IndexOf(';');
                                if (pos_1 != -1)
                                {
                                    command_string = command_string.Substring((pos_1 + 1));
                                    pos_1 = command_string.IndexOf(';');
                                    if (pos_1 != -1)
                                    {
                                        // The second field picks the form: an unquoted S for the
                                        // short form or a quoted "L" for the long form. Anything
                                        // else leaves NODECODE.
                                        if (String.Compare(command_string.Substring(0, pos_1), "S") == 0)
                                        {
                                            command_string = command_string.Substring((pos_1 + 1));
                                            pos_1 = command_string.IndexOf(';');
                                            if (pos_1 != -1)
                                            {
                                                // The prefix field is parsed as UInt16 (0 to 65535)
                                                // and placed from bit 51 upward. Non-numeric text
                                                // throws, and the catch gives NODECODE.
                                                byte_value_1 = Convert.ToUInt16(command_string.Substring(0, pos_1));

                                                // Prefix
                                                seq_message_1 = (long)byte_value_1 << 51;

                                                command_string = command_string.Substring((pos_1 + 1));
                                                pos_1 = command_string.IndexOf(';');
                                                // The short form needs a field of exactly 9 octal
                                                // digits, whose 27 bits go to bits 24 to 50, and the
                                                // last field is ORed into the low bits. For example,
                                                // prefix 3, 000000017 and 00000001 give 3<<51 |
                                                // 15<<24 | 1, sent as XPDR_SEQ S,1800000F000001. Any
                                                // other field length leaves NODECODE.
                                                if (pos_1 == 9)
                                                {
                                                    seq_message_1 |= Convert.ToInt64(command_string.Substring(0, 9), 8) << 24;

                                                    command_string = command_string.Substring((pos_1 + 1));
                                                    seq_message_1 |= Convert.ToInt64(command_string, 8);

                                                    command = Encoding.ASCII.GetBytes("XPDR_SEQ S," + Convert.ToString(seq_message_1, 16).ToUpper());
                                                }
                                            }
                                        }
                                        else if (String.Compare(command_string.Substring(0, pos_1), "\"L\"") == 0)
                                        {
                                            command_string = command_string.Substring((pos_1 + 1));
                                            pos_1 = command_string.IndexOf(';');
                                            if (pos_1 != -1)
                                            {
                                                byte_value_1 = Convert.ToUInt16(command_string.Substring(0, pos_1));

                                                // Prefix
                                                seq_message_1 = (long)byte_value_1 << 51;

                                                command_string = command_string.Substring((pos_1 + 1));
                                                pos_1 = command_string.IndexOf(';');

                                                // The long form needs exactly 28 octal digits before
                                                // the final field.
                                                if (pos_1 == 28)
                                                {
                                                    // The first 17 octal digits (51 bits), shifted left
                                                    // by 1, plus the top bit of digit 18 taken by >> 2,
                                                    // complete word 1. Digits 18 to 28 (33 bits), masked
                                                    // to their low 32 bits to drop that same top bit,
                                                    // fill bits 24 to 55 of word 2, and the last field
                                                    // is ORed into its low bits. For example, a digit 18
                                                    // of 4 sets bit 0 of word 1.
                                                    seq_message_1 |= Convert.ToInt64(command_string.Substring(0, 17), 8) << 1;
                                                    seq_message_1 |= Convert.ToInt64(command_string.Substring(17, 1), 8) >> 2;
                                                    seq_message_2 = (Convert.ToInt64(command_string.Substring(17, 11), 8) & 0xFFFFFFFF) << 24;

                                                    command_string = command_string.Substring((pos_1 + 1));
                                                    seq_message_2 |= Convert.ToInt64(command_string, 8);

                                                    // The two words are joined as hex, word 2 padded
                                                    // to its 14 digits.
                                                    command = Encoding.ASCII.GetBytes("XPDR_SEQ L," + Convert.ToString(seq_message_1, 16).ToUpper() + Convert.ToString(seq_message_2, 16).ToUpper().PadLeft(14, '0'));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (pos_1 > 4)
                        {
                            // The five-letter forms are tested before the four-letter DFSQ prefix,
                            // which would otherwise match them all. These replies are not flagged
                            // as queries.
                            if (String.Compare(command_string.Substring(0, 5), "DFSQT") == 0)
                            {
                                command = Encoding.ASCII.GetBytes("XPDR_SEQ_RPL_TYPE?");
                            }
                            else if (String.Compare(command_string.Substring(0, 5), "DFSQF") == 0)
                            {
                                command = Encoding.ASCII.GetBytes("XPDR_SEQ_RPL_DF?");
                            }
                            else if (String.Compare(command_string.Substring(0, 5), "DFSQD") == 0)
                            {
                                command = Encoding.ASCII.GetBytes("XPDR_SEQ_RPL_DATA?");
                            }
                            else if (String.Compare(command_string.Substring(0, 5), "DFSQA") == 0)
                            {
                                command = Encoding.ASCII.GetBytes("XPDR_SEQ_RPL_ADDRESS?");
                            }
                            else if (String.Compare(command_string.Substring(0, 4), "DFSQ") == 0)
                            {
                                command = Encoding.ASCII.GetBytes("XPDR_SEQ_RPL?");
                            }
                        }
                        // Holds the SQ or DFSQ result, or NODECODE when nothing matched.
                        command_list.Add(command);

                    }
                    else
                    {
                        // Unrecognized keywords of two characters or fewer are not tried as SQ or
                        // DFSQ forms.
                        command = Encoding.ASCII.GetBytes("NODECODE");
                        command_list.Add(command);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as Substring past the end, a missing array element or a
                // Convert call on non-numeric text, ends decoding with a NODECODE entry. Entries
                // queued before the exception stay in the list ahead of it.
                command = Encoding.ASCII.GetBytes("NODECODE");
                command_list.Add(command);
            }

            return command_list;
        }

        /// <summary>
        /// Parses valueStr as a double and accepts it within the inclusive range from minimum to
        /// maximum. On success command holds EncodeParameter, command_number, a comma, the value
        /// and suffix; otherwise it holds an Out of Range error quoting error_message. TryParse
        /// leaves 0 on failure, so non-numeric text is accepted whenever 0 lies in range. The value
        /// is written with default formatting, so "1.50" becomes 1.5. Parsing and formatting follow
        /// the current culture.
        /// </summary>
        private void DoubleSingleParameterDecoder(string valueStr, double minimum, double maximum, string EncodeParameter, byte command_number, string suffix, string error_message)
        {
            double value = 0;
            double.TryParse(valueStr, out value);
            if ((value >= minimum) && (value <= maximum))
            {
                command = Encoding.ASCII.GetBytes(EncodeParameter + command_number + "," + value + suffix);
            }
            else
            {
                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + error_message + "> Out of Range");
            }
        }

        /// <summary>
        /// Same contract for whole numbers. Text with a fraction, such as 2.5, fails int.TryParse
        /// and is treated as 0, so it passes only when 0 lies in range; for example, with range -83
        /// to -20 it is Out of Range.
        /// </summary>
        private void IntSingleParameterDecoder(string valueStr, int minimum, int maximum, string EncodeParameter, byte command_number, string suffix, string error_message)
        {
            int value = 0;
            int.TryParse(valueStr, out value);
            if ((value >= minimum) && (value <= maximum))
            {
                command = Encoding.ASCII.GetBytes(EncodeParameter + command_number + "," + value + suffix);
            }
            else
            {
                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + error_message + "> Out of Range");
            }
        }

        /// <summary>
        /// Accepts message only if it exactly equals an entry of validList (ArrayList.Contains
        /// compares strings by value, so case and quotes must match) and echoes it unchanged. For
        /// example, "CAL" with code 22 gives S1403CMDS 22,"CAL". Anything else gives an Invalid
        /// Argument error quoting error_message.
        /// </summary>
        private void SingleParameterDecoder(string message, ArrayList validList, string EncodeParameter, byte command_number, string suffix, string error_message)
        {
            if (validList.Contains(message))
            {
                command = Encoding.ASCII.GetBytes(EncodeParameter + command_number + "," + message + suffix);
            }
            else
            {
                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + error_message + "> Invalid Argument");
            }
        }

        /// <summary>
        /// Same check without a command number: an accepted message follows EncodeParameter
        /// directly, with no code or comma between them.
        /// </summary>
        private void SingleParameterDecoder(string message, ArrayList validList, string EncodeParameter, string suffix, string error_message)
        {
            if (validList.Contains(message))
            {
                command = Encoding.ASCII.GetBytes(EncodeParameter + message + suffix);
            }
            else
            {
                command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + error_message + "> Invalid Argument");
            }
        }

        /// <summary>
        /// Resets the settings copy and both SQ words to fixed defaults. IdentifyCommand calls it
        /// under the same condition that loads the dictionary.
        /// </summary>
        private void SettingInitialize()
        {
            // p1 and p3 start with state 2 and p2, p4, p6 and spr with state 0; every pulse starts
            // with both power fields at -20 and position 0.
            xmtr.p1.power_t = -20;
            xmtr.p1.power_b = -20;
            xmtr.p1.state = 2;
            xmtr.p1.width = 0.8M;
            xmtr.p1.position = 0M;

            xmtr.p2.state = 0;
            xmtr.p2.power_t = -20;
            xmtr.p2.power_b = -20;
            xmtr.p2.width = 0.8M;
            xmtr.p2.position = 0M;

            xmtr.p3.state = 2;
            xmtr.p3.power_t = -20;
            xmtr.p3.power_b = -20;
            xmtr.p3.width = 0.8M;
            xmtr.p3.position = 0M;

            xmtr.p4.state = 0;
            xmtr.p4.power_t = -20;
            xmtr.p4.power_b = -20;
            xmtr.p4.width = 0.8M;
            xmtr.p4.position = 0M;

            xmtr.p6.state = 0;
            xmtr.p6.power_t = -20;
            xmtr.p6.power_b = -20;
            // p6 starts with a width of 16.25 rather than the 0.8 used by p1 to p4, and spr with a
            // width of 0.
            xmtr.p6.width = 16.25M;
            xmtr.p6.position = 0M;

            xmtr.spr.state = 0;
            xmtr.spr.power_t = -20;
            xmtr.spr.power_b = -20;
            xmtr.spr.width = 0M;
            xmtr.spr.position = 0M;

            // Mode fields start at 0, both antenna flags true and rf at 2. The interrogation types
            // start at 0, so default-language case 36 with one type sends di_mode2 as 0 until it
            // is set.
            xmtr.xmtr_mode = 0;
            xmtr.atcrbs_mode = 0;
            xmtr.rf = 2;
            xmtr.top = true;
            xmtr.bottom = true;
            xmtr.time = 0M;
            xmtr.burst_mode = 0;
            xmtr.burst_cnt = 0;
            xmtr.di_mode1 = 0;
            xmtr.di_mode2 = 0;
            // di_time starts at 200 and interlace_ratio at 1.
            xmtr.di_time = 200M;
            xmtr.interlace_ratio = 1;

            // Clears both SQ words, so word 2 is 0 until a long form is decoded.
            seq_message_1 = 0;
            seq_message_2 = 0;
        }
	}
}
