/*
 * Turns one incoming text command, given as ASCII bytes, into an ordered list of byte-array
 * commands in another text form (SDXGEN, SDXATCRBS, SDXPULSE, SDXMEAS, XPDRPARAMETERS,
 * XPDRDBLPARAMETERS, DMEPARAMETERS and a few fixed strings) for a caller to send in turn.
 * IdentifyCommand trims and upper-cases the input, finds its key prefix, maps it through
 * CommandDictionary.ParserDictionary to a case number, and builds the output in a large switch.
 * The instance keeps state between calls, such as the transponder or DME selection, ATCRBS mode,
 * frequency offset, pulse positions, widths and squitter rates, so one command's output can depend
 * on earlier commands. Rejected input comes back as a text entry such as NODECODE, NOACTION,
 * ATC1400OUTOFRANGE or ATC1400BADPARAMETER rather than as an exception. SettingInitialization
 * seeds that state on the first call of each instance.
 */
using System;
using System.Text;
using System.Collections;
using static ATC1400A.CommandDictionary;

namespace ATC1400A
{
    /// <summary>
    /// Holds the translator state for one session. Create one instance per command stream and call
    /// IdentifyCommand once for each incoming command, in arrival order, because many cases read
    /// values that earlier commands stored in these fields.
    /// </summary>
    public class ATC1400ACommands
    {
        /// <summary>
        /// Remembered transponder interrogator settings. Several cases rebuild whole parameter sets
        /// from these values, so a field changed here is later resent by the mode-setup cases (83,
        /// 85, 87, 88) as well as by the command that set it.
        /// </summary>
        public struct xmtr_settings
        {
            public pulse_settings p1;
            public pulse_settings p2;
            public pulse_settings p3;
            public pulse_settings p4;
            public pulse_settings p6;
            public pulse_settings spr;
            /// <summary>
            /// Holds an interrogation_modes ordinal. The code sets only atcrbs (0) and di (5) here,
            /// and case 24 tests it against 0 directly to choose between single-channel and
            /// double-channel power commands.
            /// </summary>
            public uint xmtr_mode;
            /// <summary>
            /// Holds an atcrbs_modes ordinal (0 to 3), set by the mode-setup cases 83, 85, 87 and
            /// 88. Most pulse-time and width commands branch on it: AC1 and AC2 send two values per
            /// parameter, ModeA uses the P3 time of 8, and ModeC uses 21.
            /// </summary>
            public uint atcrbs_mode;
            /// <summary>
            /// Holds an rf_modes ordinal. Cases 54, 55 and 56 write it, and nothing in this class
            /// reads it back.
            /// </summary>
            public uint rf;
            public bool top;
            public bool bottom;
            public decimal time;
            public uint burst_mode;
            public uint burst_cnt;
            public uint di_mode1;
            public uint di_mode2;
            /// <summary>
            /// Last value parsed by case 15. Zero selects plain ATCRBS, and values above 0 up to
            /// 399.9 turn on DI mode with this timing. TryParse writes here directly, so the stored
            /// value changes even when the range check then rejects the input.
            /// </summary>
            public double di_time;
            /// <summary>
            /// True while the delta-interference output is on. Case 39 sets it, and cases 15 and 40
            /// clear it and send the matching off command. Case 15 checks it first so that DI mode
            /// and interference are never requested together.
            /// </summary>
            public bool interference_on_off;
            public uint interlace_ratio;

            /// <summary>
            /// Spacing sent with the SDXPULSE command in case 39. The accepted range is -17.5 to
            /// 399.9, checked after TryParse has already stored the value.
            /// </summary>
            public double interference_spacing;

            /// <summary>
            /// Transponder squitter rate. Case 45 stores it, and cases 54, 83, 85, 87 and 88 resend
            /// it. The DME rate is kept apart in dme_squitter.
            /// </summary>
            public double squitter;

            /// <summary>
            /// Pulse width chosen by case 89 (0.1 to 1.95). It is copied into the P1 to P3 widths
            /// only while pw_var_on_off is true, so case 91 can apply it later without the value
            /// being entered again.
            /// </summary>
            public double pulsewidth_var;
            /// <summary>
            /// When true, P1 to P3 widths follow pulsewidth_var. When false, case 90 fixes them at
            /// 0.8.
            /// </summary>
            public bool pw_var_on_off;
            /// <summary>
            /// P2 position offset selector holding a pulse_state ordinal: 0 means no offset
            /// (nominal 2), 1 (Var) adds pulse_pos_deviation, and 2 (Cal) subtracts it. Cases 93 to
            /// 95 set it, and cases 83 to 92 read it.
            /// </summary>
            public byte p2s_var_on_off;
            /// <summary>
            /// P3 position offset selector with the same 0, 1, 2 meaning as p2s_var_on_off, set by
            /// cases 96 to 98. The nominal P3 time it shifts is 8 for ModeA, 21 for ModeC, and both
            /// for AC1 and AC2.
            /// </summary>
            public byte p3s_var_on_off;
        };

        /// <summary>
        /// Settings for one pulse. Only position, width, state and power_t are read in this class,
        /// and power_t only for P2.
        /// </summary>
        public struct pulse_settings
        {
            /// <summary>
            /// For P2 this is the level sent by cases 24, 58 and the mode-setup cases. Case 24
            /// accepts -19 to 9, written here by TryParse before the range check.
            /// </summary>
            public double power_t;
            public double power_b;
            /// <summary>
            /// Holds a pulse_state ordinal. For P2, Var makes power commands go out as variable
            /// power and P6 lock TRUE, and Off makes the mode-setup cases send P6 lock FALSE.
            /// </summary>
            public uint state;
            /// <summary>
            /// Offset of the pulse from its nominal place. P2 starts at 2 and is recomputed as 2
            /// plus or minus pulse_pos_deviation. For example, a deviation of 0.5 gives 2.5 for Var
            /// and 1.5 for Cal.
            /// </summary>
            public decimal position;
            public decimal width;
        };

        /// <summary>
        /// Because xmtr is a field and not a property, code such as TryParse(..., out
        /// xmtr.p2.power_t) and xmtr.p1.width = ... writes straight into this stored struct. Moving
        /// it behind a property would make those writes go to a copy, and some of them would no
        /// longer compile.
        /// </summary>
        xmtr_settings xmtr = new xmtr_settings();

        /// <summary>
        /// Set once the first IdentifyCommand call has seeded xmtr through SettingInitialization.
        /// Later calls skip that step so they keep the accumulated state.
        /// </summary>
        private bool settings_initialized = false;

        /// <summary>
        /// Ordinals 0 to 3 are stored in xmtr.atcrbs_mode. Changing the order would change which
        /// branch each mode-setup case selects.
        /// </summary>
        public enum atcrbs_modes
        {
            ModeA,
            ModeC,
            ModeAC1,
            ModeAC2
        };

        /// <summary>
        /// Ordinals are written into xmtr.xmtr_mode and cast to byte as the mode value in the setup
        /// cases. There, seq goes out as 1, acs as 2 and acl as 3, so reordering these members
        /// changes the transmitted text.
        /// </summary>
        public enum interrogation_modes
        {
            atcrbs,
            seq,
            acs,
            acl,
            burst,
            di,
            interlace
        };

        /// <summary>
        /// Used both for pulse_settings.state and, cast to byte, as the offset direction in
        /// p2s_var_on_off and p3s_var_on_off, where Var means plus and Cal means minus.
        /// </summary>
        public enum pulse_state
        {
            Off,
            Var,
            Cal
        };

        public enum rf_modes
        {
            Normal,
            Off,
            CW
        };

        /// <summary>
        /// Appended to most generated commands. Some command forms, such as the RF frequency SDXGEN
        /// and the XPDRPARAMETERS strings, are built without it.
        /// </summary>
        private const string ATCSuffix = ",ATC";

        /// <summary>
        /// Holds the most recently built output command. Each case overwrites it with a new
        /// GetBytes array, so the initial 1024-byte buffer is only the value before the first call.
        /// On return it always equals the last entry in the returned list.
        /// </summary>
        public byte[] command = new byte[1024];

        /// <summary>
        /// Selects the transponder (true) or DME (false) branch of most cases. DME-only commands
        /// are ignored while this is true, and the reverse. Cases 16 and 17 clear it, and cases 83,
        /// 85, 87 and 88 set it.
        /// </summary>
        public bool xpdr_dme = true;

        /// <summary>
        /// Gates squitter output. Cases 63 and 64 change it only while in DME mode, but case 45 and
        /// the transponder mode-setup cases read it too, so the last setting carries across a
        /// switch between transponder and DME.
        /// </summary>
        public bool squitter_enable = true;

        public double pulse_width = 0.8;

        /// <summary>
        /// Stored as a negative number. Case 51 turns an input of 0 to 127 into 0 to -127, and the
        /// mode-setup cases resend it.
        /// </summary>
        public double rf_level = -50;

        public double xpdr_squitter = 100;

        /// <summary>
        /// Base RF frequency set by case 28, limited to 952 to 1223. Cases 10, 11, 12, 14 and 28
        /// combine it with tx_freq_offset into tx_freq_final.
        /// </summary>
        public double tx_freq = 1030;

        public double p2_pwr_offset;

        /// <summary>
        /// Pulse position shift set by case 92 (0 to 1.95). It is added to or taken from the
        /// nominal P2 time 2 and P3 times 8 and 21, depending on p2s_var_on_off and p3s_var_on_off.
        /// </summary>
        public double pulse_pos_deviation;

        /// <summary>
        /// Frequency actually sent. It equals tx_freq, or tx_freq plus or minus tx_freq_offset,
        /// clamped to 952 to 1223.
        /// </summary>
        public double tx_freq_final = 1030;

        /// <summary>
        /// Offset magnitude from case 10, rounded to one decimal. It is stored even while
        /// tx_offset_active is 0, so a later case 12 or 14 can apply it.
        /// </summary>
        public double tx_freq_offset;

        /// <summary>
        /// Offset direction. 0 means none (case 11), 1 means add (case 12), and 2 means subtract
        /// (case 14). Cases 10 and 28 recompute tx_freq_final with whichever direction is current.
        /// </summary>
        public uint tx_offset_active = 0;

        /// <summary>
        /// Magnitude only, 0 to 7.9, stored by case 18. The sign is applied when sending, from
        /// dme_ps_plus_neg.
        /// </summary>
        public double dme_pulse_spacing;

        /// <summary>
        /// True while spacing output is on. While false, case 18 stores the new value but sends 0.
        /// </summary>
        public bool dme_ps_on_off = false;

        /// <summary>
        /// True sends the spacing as positive and false as negative. Cases 20 and 21 set it.
        /// </summary>
        public bool dme_ps_plus_neg = true;

        /// <summary>
        /// Multiplier for case 38, limited by case 37 to 100, 125 or 160.
        /// </summary>
        public double dme_dot_time = 125;

        /// <summary>
        /// DME squitter rate stored by case 45 and resent by case 64 when squitter output is turned
        /// back on.
        /// </summary>
        public double dme_squitter = 2700;

        public bool delta_freq_on = false;

        public ArrayList IdentifyCommand(byte[] input)
        {
            // Holds the number that follows a numeric prefix (A, E%, F, R, RF, V). Several cases
            // use it without parsing again. If the input matched some other key it stays 0, which
            // passes most of those range checks.
            double scpiCommandValue = 0;
            // Created outside the try block so that the catch handler can add NODECODE to the same
            // list. Entries added before an exception therefore stay ahead of it.
            ArrayList arrayList = new ArrayList();

            try
            {
                // The lookup table is set up on the first call only, and the simulated settings on
                // the first call of each instance. Resetting the settings on a later call would
                // discard the state that earlier commands built up.
                if (!dictionary_initialized)
                {
                    CommandDictionary.InitializeDictionary();
                }

                if (!settings_initialized)
                {
                    SettingInitialization();
                    settings_initialized = true;
                }

                Encoding encoding = Encoding.ASCII;

                // Upper-casing makes all prefix and key matching case-insensitive. Bytes outside
                // ASCII are decoded by Encoding.ASCII as '?'.
                string input_string = encoding.GetString(input).ToUpper();
                // Trims only spaces, CR, LF and tabs at either end. Spaces inside the command are
                // kept and become part of the lookup key or of the value text.
                input_string = input_string.TrimStart(new char[] { ' ', '\r', '\n', '\t' });
                input_string = input_string.TrimEnd(new char[] { ' ', '\r', '\n', '\t' });

                // By default the whole trimmed string is the lookup key. The tests below shorten
                // it to just the prefix when the input is a prefix followed by a value.
                int cmd_length = input_string.Length;

                // Single-letter and E% prefixes count only when the rest parses as a number. So
                // "A12.5" gives key "A" and value 12.5, while "ABC" keeps its full text as the
                // key. The tests run in order and the first one that succeeds wins.
                if (String.Compare(input_string, 0, "A", 0, 1) == 0 && Double.TryParse(input_string.Substring(1), out scpiCommandValue))
                {
                    cmd_length = 1;
                }
                else if (String.Compare(input_string, 0, "E%", 0, 2) == 0 && Double.TryParse(input_string.Substring(2), out scpiCommandValue))
                {
                    cmd_length = 2;
                }
                else if (String.Compare(input_string, 0, "F", 0, 1) == 0 && Double.TryParse(input_string.Substring(1), out scpiCommandValue))
                {
                    cmd_length = 1;
                }
                else if (String.Compare(input_string, 0, "R", 0, 1) == 0 && Double.TryParse(input_string.Substring(1), out scpiCommandValue))
                {
                    cmd_length = 1;
                }
                else if (String.Compare(input_string, 0, "RF", 0, 2) == 0 && Double.TryParse(input_string.Substring(2), out scpiCommandValue))
                {
                    // R is tested before RF, but "RF10" fails the R test because "F10" does not
                    // parse. It then reaches this branch with key "RF" and value 10.
                    cmd_length = 2;
                }
                else if (String.Compare(input_string, 0, "V", 0, 1) == 0 && Double.TryParse(input_string.Substring(1), out scpiCommandValue))
                {
                    cmd_length = 1;
                }
                else if (String.Compare(input_string, 0, "DC", 0, 2) == 0)
                {
                    cmd_length = 2;
                }
                else if (String.Compare(input_string, 0, "DF=", 0, 3) == 0 ||
                    String.Compare(input_string, 0, "DI=", 0, 3) == 0 ||
                    String.Compare(input_string, 0, "ES=", 0, 3) == 0 ||
                    String.Compare(input_string, 0, "IP=", 0, 3) == 0 ||
                    String.Compare(input_string, 0, "PS=", 0, 3) == 0 ||
                    String.Compare(input_string, 0, "XP=", 0, 3) == 0 ||
                    String.Compare(input_string, 0, "XV=", 0, 3) == 0 )
                {
                    // Keys ending in '=' are cut to three characters whatever follows. The
                    // matching cases then parse the value themselves from Substring(3), so a bad
                    // value reaches the case and is reported there as a bad parameter.
                    cmd_length = 3;
                }
                else if (String.Compare(input_string, 0, "SRM=", 0, 4) == 0 ||
                    String.Compare(input_string, 0, "DV2=", 0, 4) == 0 ||

                    String.Compare(input_string, 0, "ID3=", 0, 4) == 0 ||
                    String.Compare(input_string, 0, "IDD=", 0, 4) == 0 ||
                    String.Compare(input_string, 0, "IDP=", 0, 4) == 0
                    )
                {
                    // Four-character keys. Their cases read the value from Substring(4).
                    cmd_length = 4;
                }

                // A key missing from the table, including a three- or four-character key with no
                // '=' that was left at full length, goes to the NODECODE branch at the end.
                if (ParserDictionary.TryGetValue(input_string.Substring(0, cmd_length), out uint scpi_command_int))
                {
                    // Default result for a known key. Cases that do nothing, or that are ignored
                    // in the current transponder or DME mode, return NOACTION rather than
                    // NODECODE.
                    command = encoding.GetBytes("NOACTION");
                    switch (scpi_command_int)
                    {
                        // Gives the same fixed output whatever the mode or state.
                        case 0:
                            this.command = encoding.GetBytes("TTGACCESS LCL");
                            break;

                        case 1:
                            // DME only. It sends the DI time from the prefix value when that is
                            // between 0 and 399.0, and in transponder mode it leaves NOACTION.
                            if (!xpdr_dme)
                            {
                                if (scpiCommandValue >= 0 && scpiCommandValue <= 399.0)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (uint)scpi_DME_COMMANDS.DME_DI_TIME + "," + scpiCommandValue + ATCSuffix);
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                }
                            }
                            break;

                        // Empty cases like this one accept the key but send nothing, so the caller
                        // receives NOACTION.
                        case 2:
                            break;

                        case 3:
                            // In transponder mode the measurement code follows the stored ATCRBS
                            // mode: ModeA and ModeAC2 measure as mode A, ModeC as mode C, and
                            // ModeAC1 as mode AC. In DME mode it returns the reply text "?".
                            if (xpdr_dme)
                            {
                                switch (xmtr.atcrbs_mode)
                                {
                                    case (uint)atcrbs_modes.ModeA:
                                    case (uint)atcrbs_modes.ModeAC2:
                                        this.command = encoding.GetBytes("SDXMEAS " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_MEAS_UUT_RT_MODE_A + ATCSuffix);
                                        break;

                                    case (uint)atcrbs_modes.ModeC:
                                        this.command = encoding.GetBytes("SDXMEAS " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_MEAS_UUT_RT_MODE_C + ATCSuffix);
                                        break;

                                    case (uint)atcrbs_modes.ModeAC1:
                                        this.command = encoding.GetBytes("SDXMEAS " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_MEAS_UUT_RT_MODE_AC + ATCSuffix);
                                        break;
                                }
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400REPLY ?\r\n");
                            }
                            break;

                        case 4:
                            break;

                        case 5:
                            break;

                        case 6:
                            break;

                        case 7:
                            // Returns a fixed reply text. The text differs between transponder and
                            // DME mode, and nothing is measured.
                            if (xpdr_dme)
                            {
                                this.command = encoding.GetBytes("ATC1400REPLY ?\r\n");
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400REPLY #EXXX.XX\r\n");
                            }
                            break;

                        case 8:
                            break;

                        case 9:
                            break;

                        case 10:
                            // Reads the value from after the first three characters. An offset of
                            // 0 to 9.99 is accepted, and the check runs before rounding, so 9.96
                            // passes and is stored as 10.0.
                            if (Double.TryParse(input_string.Substring(3), out scpiCommandValue))
                            {
                                if (scpiCommandValue >= 0 && scpiCommandValue <= 9.99)
                                {
                                    // Rounds to one decimal with halves away from zero, so 3.25
                                    // becomes 3.3 and 3.24 becomes 3.2.
                                    tx_freq_offset = Math.Round(scpiCommandValue, 1, MidpointRounding.AwayFromZero);
                                    // Applies the new offset only in the current direction. With
                                    // tx_freq 1030 and offset 5.0, direction 1 gives 1035 and
                                    // direction 2 gives 1025. With tx_freq 1220, direction 1 gives
                                    // 1225, which is clamped to 1223.
                                    switch (tx_offset_active)
                                    {
                                        case 0:
                                            this.tx_freq_final = tx_freq;
                                            break;

                                        case 1:
                                            this.tx_freq_final = tx_freq + tx_freq_offset;
                                            if (tx_freq_final > 1223.0)
                                            {
                                                tx_freq_final = 1223.0;
                                            }
                                            break;

                                        case 2:
                                            this.tx_freq_final = tx_freq - tx_freq_offset;
                                            if (tx_freq_final < 952.0)
                                            {
                                                tx_freq_final = 952.0;
                                            }
                                            break;
                                    }

                                    // The RF frequency command has no ATC suffix, and it is sent
                                    // even when direction 0 leaves the frequency unchanged.
                                    this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + this.tx_freq_final);
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                }
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                            }
                            break;

                        case 11:
                            {
                                // Removes the offset but keeps tx_freq_offset, so a later case 12
                                // or 14 brings it back.
                                this.tx_offset_active = 0;
                                this.tx_freq_final = tx_freq;
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + this.tx_freq_final);
                            }
                            break;

                        case 12:
                            {
                                // Adds the stored offset and clamps to 1223. For example, 1030
                                // plus 2.5 sends 1032.5.
                                this.tx_offset_active = 1;
                                this.tx_freq_final = tx_freq + tx_freq_offset;
                                if (tx_freq_final > 1223.0)
                                {
                                    tx_freq_final = 1223.0;
                                }

                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + this.tx_freq_final);
                            }
                            break;

                        case 13:
                            break;

                        case 14:
                            {
                                // Subtracts the stored offset and clamps to 952. For example, 960
                                // minus 9.9 gives 950.1, which is clamped to 952.
                                this.tx_freq_final = tx_freq - tx_freq_offset;
                                this.tx_offset_active = 2;
                                if (tx_freq_final < 952.0)
                                {
                                    tx_freq_final = 952.0;
                                }
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + this.tx_freq_final);
                            }
                            break;

                        case 15:
                            if (xpdr_dme)
                            {
                                // Transponder only. The parsed text goes straight into
                                // xmtr.di_time. A failed parse gives NODECODE here rather than
                                // BADPARAMETER, and leaves di_time at 0.
                                if (Double.TryParse(input_string.Substring(3), out xmtr.di_time))
                                {
                                    // Interference is switched off first, and that command is
                                    // added to the list at once. So even when the DI value below
                                    // is rejected, the output is the off command followed by the
                                    // error text.
                                    if (xmtr.interference_on_off)
                                    {
                                        xmtr.interference_on_off = false;
                                        this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_DELTAI_ONOFF + "," + (byte)0x0 + ATCSuffix);
                                        arrayList.Add(this.command);
                                    }
                                    // Zero turns DI off and returns the interrogation mode to
                                    // plain ATCRBS, with no timing command sent.
                                    if (xmtr.di_time == 0)
                                    {
                                        xmtr.xmtr_mode = (uint)interrogation_modes.atcrbs;
                                        this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_INTERROGATION_MODE + ",OFF" + ATCSuffix);
                                    }
                                    else if ((xmtr.di_time > 0) && (xmtr.di_time <= 399.9))
                                    {
                                        // Sends two commands: the interrogation mode ON goes into
                                        // the list, then the DI timing becomes the final command.
                                        // An input of 150 sends mode ON followed by timing 150.
                                        xmtr.xmtr_mode = (uint)interrogation_modes.di;

                                        this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_INTERROGATION_MODE + ",ON" + ATCSuffix);
                                        arrayList.Add(this.command);

                                        this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_DI_TIMING + "," + xmtr.di_time + ATCSuffix);
                                    }
                                    else
                                    {
                                        // Negative values and values above 399.9 end here. By this
                                        // point xmtr.di_time already holds the rejected value.
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("NODECODE");
                                }
                            }
                            break;

                        case 16:
                            {
                                // Switches to DME mode. From here on, transponder-only cases
                                // return NOACTION.
                                this.xpdr_dme = false;
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_MODE + ",0" + ATCSuffix);
                            }
                            break;

                        case 17:
                            {
                                // Also switches to DME mode, but sends a search interval of 0
                                // instead of a mode value.
                                this.xpdr_dme = false;
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SP_INTRVL_SEARCH + ",0" + ATCSuffix);
                            }
                            break;

                        case 18:
                            if (!xpdr_dme)
                            {
                                // DME only. It reads the spacing from after four characters,
                                // accepts 0 to 7.9 and stores it as a positive magnitude.
                                if (Double.TryParse(input_string.Substring(4), out scpiCommandValue))
                                {
                                    if (scpiCommandValue >= 0 && scpiCommandValue <= 7.9)
                                    {
                                        dme_pulse_spacing = scpiCommandValue;
                                        // While spacing is on, the stored sign is applied. With a
                                        // minus sign, 3.5 goes out as -3.5.
                                        if (dme_ps_on_off)
                                        {
                                            if (!dme_ps_plus_neg)
                                            {
                                                scpiCommandValue = scpiCommandValue * -1;
                                            }
                                            this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PS_INTRVL + "," + scpiCommandValue + ATCSuffix);
                                            // Leaves the switch at once so that the zero-spacing
                                            // command below does not overwrite the one just built.
                                            break;
                                        }
                                        // Spacing is off, so 0 is sent. dme_pulse_spacing still
                                        // holds the new value for case 20 or 21.
                                        this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PS_INTRVL + ",0" + ATCSuffix);
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                                }
                            }
                            break;

                        case 19:
                            {
                                if (!xpdr_dme)
                                {
                                    // Turns spacing off and sends 0. The stored magnitude and sign
                                    // are kept.
                                    dme_ps_on_off = false;
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PS_INTRVL + ",0" + ATCSuffix);
                                }
                            }
                            break;

                        case 20:
                            {
                                if (!xpdr_dme)
                                {
                                    // Turns spacing on and resends the stored magnitude. Case 21
                                    // sends the negative value and sets dme_ps_plus_neg false, so
                                    // a later case 18 sends a negative value.
                                    dme_ps_plus_neg = true;
                                    dme_ps_on_off = true;
                                    scpiCommandValue = dme_pulse_spacing;
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PS_INTRVL + "," + scpiCommandValue + ATCSuffix);
                                }
                            }
                            break;

                        case 21:
                            {
                                if (!xpdr_dme)
                                {
                                    // Turns spacing on as negative. For example, a stored 3.5 goes
                                    // out as -3.5. Case 18 keeps the negative sign afterwards.
                                    dme_ps_plus_neg = false;
                                    dme_ps_on_off = true;
                                    scpiCommandValue = dme_pulse_spacing * -1;
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PS_INTRVL + "," + scpiCommandValue + ATCSuffix);
                                }
                            }
                            break;

                        case 22:
                            {
                                if (!xpdr_dme)
                                {
                                    // Cases 22 and 23 differ only in OFF or ON. Both apply only in
                                    // DME mode.
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_ACQ_PWR_MODE + ",OFF" + ATCSuffix);
                                }
                            }
                            break;

                        case 23:
                            {
                                if (!xpdr_dme)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_ACQ_PWR_MODE + ",ON" + ATCSuffix);
                                }
                            }
                            break;

                        case 24:
                            if (xpdr_dme)
                            {
                                // Transponder path. The value goes straight into xmtr.p2.power_t,
                                // where a failed parse leaves 0, and -19 to 9 is accepted. DME
                                // mode uses the separate branch below, which does not store the
                                // value.
                                if (Double.TryParse(input_string.Substring(3), out xmtr.p2.power_t))
                                {
                                    if (xmtr.p2.power_t >= -19 && xmtr.p2.power_t <= 9)
                                    {
                                        // With P2 in variable state the level goes out as variable
                                        // power. Otherwise it is sent as a calibration power
                                        // value.
                                        if (xmtr.p2.state == (uint)pulse_state.Var)
                                        {
                                            // Mode 0 is ATCRBS. ModeA and ModeC take one value,
                                            // and AC1 and AC2 take the same value twice. Any other
                                            // interrogation mode uses the double-channel form
                                            // below.
                                            if (xmtr.xmtr_mode == 0)
                                            {
                                                switch (xmtr.atcrbs_mode)
                                                {
                                                    case (uint)atcrbs_modes.ModeA:
                                                    case (uint)atcrbs_modes.ModeC:
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER_MODE_A_MODE_C + "," + xmtr.p2.power_t);
                                                        break;

                                                    case (uint)atcrbs_modes.ModeAC1:
                                                    case (uint)atcrbs_modes.ModeAC2:
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER + "," + xmtr.p2.power_t + "," + xmtr.p2.power_t);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Double-channel form. The same level is sent for
                                                // channel 1, which goes into the list, and then for
                                                // channel 2.
                                                this.command = encoding.GetBytes("XPDRDBLPARAMETERS 1," + (byte)(uint)scpi_XPDRDBLPARAMETERS_VAR_COMMANDS.XPDRDBL_POWER + "," + xmtr.p2.power_t);
                                                arrayList.Add(this.command);
                                                this.command = encoding.GetBytes("XPDRDBLPARAMETERS 2," + (byte)(uint)scpi_XPDRDBLPARAMETERS_VAR_COMMANDS.XPDRDBL_POWER + "," + xmtr.p2.power_t);
                                            }
                                        }
                                        else
                                        {
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_CAL_POWER + "," + xmtr.p2.power_t);
                                        }
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                                }
                            }
                            else if (Double.TryParse(input_string.Substring(3), out scpiCommandValue))
                            {
                                if (scpiCommandValue >= -19 && scpiCommandValue <= 9)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PWR_ACQ_CAL + "," + scpiCommandValue + ATCSuffix);
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                }
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                            }
                            break;

                        case 25:
                            {
                                if (!xpdr_dme)
                                {
                                    // Cases 25 and 26 switch the DME power acquisition option OFF
                                    // and ON. They apply only in DME mode.
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PWR_ACQ_OPTION + ",OFF" + ATCSuffix);
                                }
                            }
                            break;

                        case 26:
                            {
                                if (!xpdr_dme)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PWR_ACQ_OPTION + ",ON" + ATCSuffix);
                                }
                            }
                            break;

                        case 27:
                            if (!xpdr_dme)
                            {
                                // DME only, using the prefix value from 0 to 100. In transponder
                                // mode the value is ignored and NOACTION is returned.
                                if (scpiCommandValue >= 0.0 && scpiCommandValue <= 100.0)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SQ_TELE + "," + scpiCommandValue + ATCSuffix);
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                }
                            }
                            break;

                        case 28:
                            // Sets the base frequency from the prefix value (952 to 1223) in
                            // either mode, then applies the current offset direction. For example,
                            // 1090 with offset 2.0 in direction 2 sends 1088.
                            if ((scpiCommandValue >= 952) && (scpiCommandValue <= 1223))
                            {
                                this.tx_freq = scpiCommandValue;
                                switch (tx_offset_active)
                                {
                                    case 0:
                                        this.tx_freq_final = tx_freq;
                                        break;

                                    case 1:
                                        this.tx_freq_final = tx_freq + tx_freq_offset;
                                        if (tx_freq_final > 1223.0)
                                        {
                                            tx_freq_final = 1223.0;
                                        }
                                        break;

                                    case 2:
                                        this.tx_freq_final = tx_freq - tx_freq_offset;
                                        if (tx_freq_final < 952.0)
                                        {
                                            tx_freq_final = 952.0;
                                        }
                                        break;
                                }

                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + this.tx_freq_final);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                            }
                            break;

                        case 29:
                            // Sends this SDXGEN code with no value, whatever the mode.
                            this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_PULSE_FREQ + ATCSuffix);
                            break;

                        case 30:
                            break;

                        case 32:
                            if (xpdr_dme)
                            {
                                // Cases 32 and 31 send fixed SDXMEAS argument lists whose last
                                // field depends only on the transponder or DME mode.
                                this.command = encoding.GetBytes("SDXMEAS " + (byte)1 + "," + (byte)0 + ",13" + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("SDXMEAS " + (byte)1 + "," + (byte)0 + ",15" + ATCSuffix);
                            }
                            break;

                        case 31:
                            if (xpdr_dme)
                            {
                                this.command = encoding.GetBytes("SDXMEAS " + (byte)1 + "," + (byte)0 + ",0" + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("SDXMEAS " + (byte)1 + "," + (byte)0 + ",14" + ATCSuffix);
                            }
                            break;

                        case 33:
                            {
                                if (!xpdr_dme)
                                {
                                    // Cases 33 to 35 pick OFF, TONE or CODE for the same DME
                                    // parameter, only in DME mode.
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_CLK + ",OFF" + ATCSuffix);
                                }
                            }
                            break;

                        case 34:
                            {
                                if (!xpdr_dme)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_CLK + ",TONE" + ATCSuffix);
                                }
                            }
                            break;

                        case 35:
                            {
                                if (!xpdr_dme)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_CLK + ",CODE" + ATCSuffix);
                                }
                            }
                            break;

                        case 36:
                            {
                                if (!xpdr_dme)
                                {
                                    // Forwards the text after the fourth character as it is, with
                                    // no parsing or range check. An empty remainder sends an empty
                                    // value.
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_DRIFT + "," + input_string.Substring(4) + ATCSuffix);
                                }
                            }
                            break;

                        case 37:
                            if (!xpdr_dme)
                            {
                                if (Double.TryParse(input_string.Substring(4), out scpiCommandValue))
                                {
                                    // Only the exact values 100, 125 and 160 are accepted. The
                                    // value is stored because case 38 scales by it.
                                    if (scpiCommandValue == 100.0 || scpiCommandValue == 125.0 || scpiCommandValue == 160.0)
                                    {
                                        dme_dot_time = scpiCommandValue;
                                        this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_DOT_TIME + "," + scpiCommandValue + ATCSuffix);
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                                }
                            }
                            break;

                        case 38:
                            if (!xpdr_dme)
                            {
                                if (Double.TryParse(input_string.Substring(4), out scpiCommandValue))
                                {
                                    if (scpiCommandValue >= 1 && scpiCommandValue <= 999)
                                    {
                                        // Converts a count of 1 to 999 using the stored
                                        // multiplier. For example, 200 with 125 sends 25, and 200
                                        // with 160 sends 32.
                                        scpiCommandValue = scpiCommandValue * dme_dot_time / 1000.0;
                                        this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SP_DWELL_SEARCH + "," + scpiCommandValue + ATCSuffix);
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                                }
                            }
                            break;

                        case 39:
                            if (xpdr_dme)
                            {
                                // Transponder only. The spacing is parsed into
                                // xmtr.interference_spacing and must be between -17.5 and 399.9.
                                if (Double.TryParse(input_string.Substring(3), out xmtr.interference_spacing))
                                {
                                    if (xmtr.interference_spacing >= -17.5 && xmtr.interference_spacing <= 399.9)
                                    {
                                        this.xmtr.interference_on_off = true;
                                        // DI mode and interference are not left on together. If DI
                                        // is active, its mode OFF command is added to the list
                                        // first and xmtr_mode goes back to ATCRBS.
                                        if (xmtr.xmtr_mode == (uint)interrogation_modes.di)
                                        {
                                            xmtr.xmtr_mode = (uint)interrogation_modes.atcrbs;
                                            this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_INTERROGATION_MODE + ",OFF" + ATCSuffix);
                                            arrayList.Add(this.command);
                                        }

                                        // Interference ON goes into the list, then the spacing
                                        // becomes the final command. The result is two or three
                                        // entries, depending on whether DI had to be turned off.
                                        this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_DELTAI_ONOFF + "," + (byte)0x3 + ATCSuffix);
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("SDXPULSE " + (byte)(uint)SCPI_SDXPULSE_COMMANDS.SDXPULSE_DELTAI_SPACING + "," + xmtr.interference_spacing + ATCSuffix);
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                                }
                            }
                            break;

                        case 40:
                            {
                                if (xpdr_dme && xmtr.interference_on_off)
                                {
                                    // Sends the off command only when interference is on.
                                    // Otherwise the result is NOACTION.
                                    xmtr.interference_on_off = false;
                                    this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_DELTAI_ONOFF + "," + (byte)0x0 + ATCSuffix);
                                }
                            }
                            break;

                        case 41:
                            {
                                if (!xpdr_dme)
                                {
                                    // Cases 41 and 42 set the DME reply delay to NORMAL or to -1.
                                    // They apply only in DME mode.
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_REPLY_DELAY + ",NORMAL" + ATCSuffix);
                                }
                            }
                            break;

                        case 42:
                            if (!xpdr_dme)
                            {
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_REPLY_DELAY + ",-1" + ATCSuffix);
                            }
                            break;

                        case 43:
                            // Sends this SDXGEN code with no value, whatever the mode.
                            this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_FIRST_PP + ATCSuffix);
                            break;

                        case 44:
                            break;

                        case 45:
                            if (Double.TryParse(input_string.Substring(3), out scpiCommandValue))
                            {
                                // Rate from 0 to 7999, parsed after three characters, is valid in
                                // both modes. It is always stored, but it is sent only while
                                // squitter_enable is true. When it is false the result is
                                // NOACTION, and the value waits for a later command to resend it.
                                if (scpiCommandValue >= 0.0 && scpiCommandValue <= 7999.0)
                                {
                                    if (xpdr_dme)
                                    {
                                        // Transponder rate. Case 54 and the mode-setup cases
                                        // resend this stored value.
                                        xmtr.squitter = scpiCommandValue;
                                        if (squitter_enable)
                                        {
                                            this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_SQUITTER + "," + scpiCommandValue + ATCSuffix);
                                        }

                                    }
                                    else
                                    {
                                        // DME rate. Case 64 resends this stored value when
                                        // squitter output is turned back on.
                                        dme_squitter = scpiCommandValue;
                                        if (squitter_enable)
                                        {
                                            this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SQ_OUTPUT + "," + scpiCommandValue + ATCSuffix);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                }

                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                            }

                            break;

                        case 46:
                            {
                                if (xpdr_dme)
                                {
                                    // Cases 46 and 47 return plain XPDR OFF and XPDR ON strings
                                    // with no suffix. They apply only in transponder mode.
                                    this.command = encoding.GetBytes("XPDR OFF");
                                }
                            }
                            break;

                        case 47:
                            {
                                if (xpdr_dme)
                                {
                                    this.command = encoding.GetBytes("XPDR ON");
                                }
                            }
                            break;

                        case 48:
                            if (!xpdr_dme)
                            {
                                // DME only, using the prefix value from 0 to 399.99.
                                if (scpiCommandValue >= 0 && scpiCommandValue <= 399.99)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_HIGH_DWELL_TIME + "," + scpiCommandValue + ATCSuffix);
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                }
                            }
                            break;

                        case 49:
                            {
                                if (xpdr_dme)
                                {
                                    // Transponder mode gives the reply text "?", and DME mode
                                    // sends a fixed DMEPARAMETERS code.
                                    this.command = encoding.GetBytes("ATC1400REPLY ?\r\n");
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)9 + ATCSuffix);
                                }
                            }
                            break;

                        case 50:
                            break;

                        case 51:
                            if (scpiCommandValue >= 0 && scpiCommandValue <= 127)
                            {
                                // The level is negated when stored, so an input of 50 sends -50.
                                // The mode-setup cases later resend this stored value.
                                this.rf_level = scpiCommandValue * -1;
                                encoding = Encoding.ASCII;
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_RF_LEVEL + "," + this.rf_level + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                            }
                            break;

                        case 52:
                            if (!xpdr_dme)
                            {
                                // Cases 52 and 53 pick the IN or OUT reply type, only in DME mode.
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_REPLY_TYPE + ",IN" + ATCSuffix);
                            }
                            break;

                        case 53:
                            if (!xpdr_dme)
                            {
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_REPLY_TYPE + ",OUT" + ATCSuffix);
                            }
                            break;

                        case 54:
                            // Normal RF. In transponder mode the stored squitter rate is sent
                            // first and added to the list, without checking squitter_enable, and
                            // the output is then switched ON.
                            this.xmtr.rf = (uint)rf_modes.Normal;
                            if (xpdr_dme)
                            {
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_SQUITTER + "," + xmtr.squitter + ATCSuffix);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ONOFF + ",ON" + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ONOFF + ",ON" + ATCSuffix);
                            }
                            break;

                        case 55:
                            // RF off. Both branches send the same command.
                            this.xmtr.rf = (uint)rf_modes.Off;
                            if (xpdr_dme)
                            {
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ONOFF + ",OFF" + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ONOFF + ",OFF" + ATCSuffix);
                            }
                            break;

                        case 56:
                            // CW output takes three entries. First a mode-specific command goes
                            // into the list (XPDR OFF for the transponder, a DME command
                            // otherwise), then SLEEP 1000, and CW is sent last.
                            this.xmtr.rf = (uint)rf_modes.CW;
                            if (xpdr_dme)
                            {
                                this.command = encoding.GetBytes("XPDR OFF");
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SLEEP 1000");
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ONOFF + ",CW" + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_PULSE_TO_PULSE + ATCSuffix);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SLEEP 1000");
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ONOFF + ",CW" + ATCSuffix);
                            }
                            break;

                        case 57:
                            {
                                if (xpdr_dme)
                                {
                                    // P2 off also sends P6 lock FALSE. The stored state makes
                                    // later mode setups send FALSE as well.
                                    this.xmtr.p2.state = (uint)pulse_state.Off;
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",FALSE");
                                }
                            }
                            break;

                        case 58:
                            {
                                if (xpdr_dme)
                                {
                                    // P2 variable: P6 lock TRUE is added to the list first, then
                                    // the stored P2 level. In ATCRBS mode the level uses the
                                    // single or dual form by ATCRBS mode, and in other
                                    // interrogation modes it goes to both double-channel entries.
                                    this.xmtr.p2.state = (uint)pulse_state.Var;
                                    if (xmtr.xmtr_mode == (uint)interrogation_modes.atcrbs)
                                    {
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",TRUE");
                                        arrayList.Add(this.command);
                                        if (xmtr.atcrbs_mode == (uint)atcrbs_modes.ModeAC1 || xmtr.atcrbs_mode == (uint)atcrbs_modes.ModeAC2)
                                        {
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER + "," + xmtr.p2.power_t + "," + xmtr.p2.power_t);
                                        }
                                        else
                                        {
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER_MODE_A_MODE_C + "," + xmtr.p2.power_t);
                                        }
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",TRUE");
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRDBLPARAMETERS 1," + (byte)(uint)scpi_XPDRDBLPARAMETERS_VAR_COMMANDS.XPDRDBL_POWER + "," + xmtr.p2.power_t);
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRDBLPARAMETERS 2," + (byte)(uint)scpi_XPDRDBLPARAMETERS_VAR_COMMANDS.XPDRDBL_POWER + "," + xmtr.p2.power_t);
                                    }
                                }
                            }
                            break;

                        case 59:
                            {
                                if (!xpdr_dme)
                                {
                                    // Cases 59 and 60 switch this DME setting OFF and ON, only in
                                    // DME mode.
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SY_SP_SQ + ",OFF" + ATCSuffix);
                                }
                            }
                            break;

                        case 60:
                            {
                                if (!xpdr_dme)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SY_SP_SQ + ",ON" + ATCSuffix);
                                }
                            }
                            break;

                        case 61:
                            // Cases 61 and 62 switch the external trigger output OFF and ON in
                            // either mode.
                            this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_1090_EXT_TRIGGER_OUT + ",OFF" + ATCSuffix);
                            break;

                        case 62:
                            this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_1090_EXT_TRIGGER_OUT + ",ON" + ATCSuffix);
                            break;

                        case 63:
                            if (!xpdr_dme)
                            {
                                // Turns squitter output off and sends a rate of 0. dme_squitter
                                // keeps the rate for case 64.
                                squitter_enable = false;
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SQ_OUTPUT + ",0" + ATCSuffix);
                            }
                            break;

                        case 64:
                            if (!xpdr_dme)
                            {
                                // Turns squitter output back on and resends the stored DME rate.
                                // This also affects later transponder commands that read
                                // squitter_enable.
                                squitter_enable = true;
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_SQ_OUTPUT + "," + dme_squitter + ATCSuffix);
                            }
                            break;

                        case 65:
                            break;

                        case 66:
                            break;

                        case 67:
                            break;

                        case 68:
                            if (xpdr_dme)
                            {
                                // Cases 68 and 69 choose the error report type. Transponder mode
                                // uses INT or REP, and DME mode uses UUTINTERR or REPLY.
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ERROR_RPT + ",INT" + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.DME_ERROR_RPT + ",UUTINTERR" + ATCSuffix);
                            }
                            break;

                        case 69:
                            if (xpdr_dme)
                            {
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_ERROR_RPT + ",REP" + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.DME_ERROR_RPT + ",REPLY" + ATCSuffix);
                            }
                            break;

                        case 70:
                            break;

                        case 71:
                            // Sends SDXMEAS with code 3 and no further value, in either mode.
                            this.command = encoding.GetBytes("SDXMEAS " + (byte)3 + "," + ATCSuffix);
                            break;

                        case 72:
                            if (!xpdr_dme)
                            {
                                // DME mode sends the system delay measurement, and transponder
                                // mode returns the reply text "?".
                                this.command = encoding.GetBytes("SDXMEAS " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_MEAS_CALC_SYST_DELAY + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400REPLY ?\r\n");
                            }
                            break;

                        case 73:
                            // Sends the same DME level measurement whatever the mode.
                            this.command = encoding.GetBytes("SDXMEAS " + (byte)(uint)scpi_SDX_COMMANDS.DME_LVL + "," + ATCSuffix);
                            break;

                        case 74:
                            if (xpdr_dme)
                            {
                                // The reverse of case 72. Transponder mode measures frequency
                                // tolerance, and DME mode returns "?".
                                this.command = encoding.GetBytes("SDXMEAS " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_MEAS_FREQ_TOL + "," + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400REPLY ?\r\n");
                            }
                            break;

                        case 75:
                            if (!xpdr_dme)
                            {
                                // DME only, using the prefix value from 0 to 9990.
                                if (scpiCommandValue >= 0 && scpiCommandValue <= 9990)
                                {
                                    this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)(uint)scpi_DME_COMMANDS.DME_COUNT + "," + scpiCommandValue + ATCSuffix);
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                }
                            }
                            break;

                        case 76:
                            if (!xpdr_dme)
                            {
                                // DME mode sends a fixed DMEPARAMETERS code, and transponder mode
                                // returns "?".
                                this.command = encoding.GetBytes("DMEPARAMETERS " + (byte)13 + ATCSuffix);
                            }
                            else
                            {
                                this.command = encoding.GetBytes("ATC1400REPLY ?\r\n");
                            }
                            break;

                        // Cases 77 to 82, 84 and 86 accept their keys and return NOACTION.
                        case 77:
                            break;

                        case 78:
                            break;

                        case 79:
                            break;

                        case 80:
                            break;

                        case 81:
                            break;

                        case 82:
                            break;

                        case 84:
                            break;

                        case 86:
                            break;

                        case 83:
                            {
                                // Mode A setup. It switches to the transponder and rebuilds the
                                // whole parameter set from stored state. The output always has 8
                                // entries (mode, frequency, squitter or XPDR OFF, RF level, P6
                                // lock and three widths), and up to 3 more for P2 time, P3 time
                                // and P2 power.
                                this.xpdr_dme = true;
                                this.xmtr.atcrbs_mode = (uint)atcrbs_modes.ModeA;
                                this.xmtr.xmtr_mode = (uint)interrogation_modes.atcrbs;
                                // The interrogation_modes.seq ordinal is sent as the ATCRBS mode
                                // value, as 1.
                                this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_ATC_RBS_MODE + "," + (byte)(uint)interrogation_modes.seq + ATCSuffix);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + tx_freq_final);
                                // P2 time is sent only when an offset is selected, and is stored
                                // as 2 plus or minus the deviation. The frequency command is added
                                // to the list just before it is replaced.
                                if (xmtr.p2s_var_on_off != 0)
                                {
                                    if (xmtr.p2s_var_on_off == 1)
                                    {
                                        xmtr.p2.position = 2 + (decimal)pulse_pos_deviation;
                                    }
                                    else
                                    {
                                        xmtr.p2.position = 2 - (decimal)pulse_pos_deviation;
                                    }
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position);
                                }
                                // P3 time shifts from the Mode A nominal 8. For example, a
                                // deviation of 0.5 sends 8.5 for plus and 7.5 for minus. The
                                // shifted P3 position is not stored in xmtr.
                                if (xmtr.p3s_var_on_off != 0)
                                {
                                    if (xmtr.p3s_var_on_off == 1)
                                    {
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 + (decimal)pulse_pos_deviation));
                                    }
                                    else
                                    {
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 - (decimal)pulse_pos_deviation));
                                    }
                                }

                                // P2 level is resent only while P2 is variable, using the
                                // single-value Mode A and Mode C form.
                                if (xmtr.p2.state == (uint)pulse_state.Var)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER_MODE_A_MODE_C + "," + xmtr.p2.power_t);
                                }
                                // Squitter on resends the stored transponder rate. Squitter off
                                // sends XPDR OFF in its place.
                                if (squitter_enable)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_SQUITTER + "," + xmtr.squitter + ATCSuffix);
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDR OFF");
                                }
                                arrayList.Add(this.command);
                                // Resends the stored negative RF level.
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_RF_LEVEL + "," + rf_level + ATCSuffix);

                                // P6 lock follows P2 state: FALSE when P2 is off, TRUE otherwise.
                                if (xmtr.p2.state == (uint)pulse_state.Off)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",FALSE");
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",TRUE");
                                }
                                arrayList.Add(this.command);
                                // All three widths are resent with a single value each. The P3
                                // width is left in this.command and added at the end of the
                                // method.
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width);

                            }
                            break;

                        case 85:
                            {
                                this.xpdr_dme = true;
                                // Mode C setup. It has the same order and entry count as case 83,
                                // but sends the acs ordinal (2) as the ATCRBS mode and uses 21 as
                                // the nominal P3 time.
                                this.xmtr.atcrbs_mode = (uint)atcrbs_modes.ModeC;
                                this.xmtr.xmtr_mode = (uint)interrogation_modes.atcrbs;
                                this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_ATC_RBS_MODE + "," + (byte)(uint)interrogation_modes.acs + ATCSuffix);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + tx_freq_final);
                                if (xmtr.p2s_var_on_off != 0)
                                {
                                    if (xmtr.p2s_var_on_off == 1)
                                    {
                                        xmtr.p2.position = 2 + (decimal)pulse_pos_deviation;
                                    }
                                    else
                                    {
                                        xmtr.p2.position = 2 - (decimal)pulse_pos_deviation;
                                    }
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position);
                                }
                                if (xmtr.p3s_var_on_off != 0)
                                {
                                    if (xmtr.p3s_var_on_off == 1)
                                    {
                                        arrayList.Add(this.command);
                                        // Mode C P3 time shifts from 21. For example, a deviation
                                        // of 0.5 sends 21.5 or 20.5.
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (21 + (decimal)pulse_pos_deviation));
                                    }
                                    else
                                    {
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (21 - (decimal)pulse_pos_deviation));
                                    }
                                }
                                if (xmtr.p2.state == (uint)pulse_state.Var)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER_MODE_A_MODE_C + "," + xmtr.p2.power_t);
                                }
                                if (squitter_enable)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_SQUITTER + "," + xmtr.squitter + ATCSuffix);
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDR OFF");
                                }
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_RF_LEVEL + "," + rf_level + ATCSuffix);
                                if (xmtr.p2.state == (uint)pulse_state.Off)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",FALSE");
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",TRUE");
                                }
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width);
                            }
                            break;

                        case 87:
                            {
                                this.xpdr_dme = true;
                                // Mode AC1 setup. It has the same order as case 83, but sends the
                                // acl ordinal (3), and every pulse time, power and width command
                                // carries two values.
                                this.xmtr.atcrbs_mode = (uint)atcrbs_modes.ModeAC1;
                                this.xmtr.xmtr_mode = (uint)interrogation_modes.atcrbs;
                                this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_ATC_RBS_MODE + "," + (byte)(uint)interrogation_modes.acl + ATCSuffix);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + tx_freq_final);
                                if (xmtr.p2s_var_on_off != 0)
                                {
                                    if (xmtr.p2s_var_on_off == 1)
                                    {
                                        xmtr.p2.position = 2 + (decimal)pulse_pos_deviation;
                                    }
                                    else
                                    {
                                        xmtr.p2.position = 2 - (decimal)pulse_pos_deviation;
                                    }
                                    arrayList.Add(this.command);
                                    // The dual form repeats the P2 position. For P3 it pairs the
                                    // shifted 8 and 21, so a deviation of 0.5 in the plus
                                    // direction sends 8.5,21.5.
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position + "," + xmtr.p2.position);
                                }
                                if (xmtr.p3s_var_on_off != 0)
                                {
                                    if (xmtr.p3s_var_on_off == 1)                                    {
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 + (decimal)pulse_pos_deviation) + "," + (21 + (decimal)pulse_pos_deviation));
                                    }
                                    else
                                    {
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 - (decimal)pulse_pos_deviation) + "," + (21 - (decimal)pulse_pos_deviation));
                                    }
                                }
                                if (xmtr.p2.state == (uint)pulse_state.Var)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER + "," + xmtr.p2.power_t + "," + xmtr.p2.power_t); ;
                                }
                                if (squitter_enable)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_SQUITTER + "," + xmtr.squitter + ATCSuffix);
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDR OFF");
                                }
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_RF_LEVEL + "," + rf_level + ATCSuffix);
                                if (xmtr.p2.state == (uint)pulse_state.Off)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",FALSE");
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",TRUE");
                                }
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width + "," + xmtr.p1.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width + "," + xmtr.p2.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width + "," + xmtr.p3.width);
                            }
                            break;

                        case 88:
                            {
                                this.xpdr_dme = true;
                                // Mode AC2 setup. It sends the same commands as case 87, acl
                                // included. Only the stored atcrbs_mode differs, which changes
                                // later choices such as the case 3 measurement (mode A rather than
                                // AC).
                                this.xmtr.atcrbs_mode = (uint)atcrbs_modes.ModeAC2;
                                this.xmtr.xmtr_mode = (uint)interrogation_modes.atcrbs;
                                this.command = encoding.GetBytes("SDXATCRBS " + (byte)(uint)scpi_SDXATCRBS_COMMANDS.SDXATCRBS_XMTR_ATC_RBS_MODE + "," + (byte)(uint)interrogation_modes.acl + ATCSuffix);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_RF_FREQ + "," + tx_freq_final);
                                if (xmtr.p2s_var_on_off != 0)
                                {
                                    if (xmtr.p2s_var_on_off == 1)
                                    {
                                        xmtr.p2.position = 2 + (decimal)pulse_pos_deviation;
                                    }
                                    else
                                    {
                                        xmtr.p2.position = 2 - (decimal)pulse_pos_deviation;
                                    }
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position + "," + xmtr.p2.position);
                                }
                                if (xmtr.p3s_var_on_off != 0)
                                {
                                    if (xmtr.p3s_var_on_off == 1)
                                    {
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 + (decimal)pulse_pos_deviation) + "," + (21 + (decimal)pulse_pos_deviation));
                                    }
                                    else
                                    {
                                        arrayList.Add(this.command);
                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 - (decimal)pulse_pos_deviation) + "," + (21 - (decimal)pulse_pos_deviation));
                                    }
                                }
                                if (xmtr.p2.state == (uint)pulse_state.Var)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_POWER + "," + xmtr.p2.power_t + "," + xmtr.p2.power_t); ;
                                }
                                if (squitter_enable)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.SDX_GEN_XPDR_SQUITTER + "," + xmtr.squitter + ATCSuffix);
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDR OFF");
                                }
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("SDXGEN " + (byte)(uint)scpi_SDX_COMMANDS.XPDR_RF_LEVEL + "," + rf_level + ATCSuffix);
                                if (xmtr.p2.state == (uint)pulse_state.Off)
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",FALSE");
                                }
                                else
                                {
                                    arrayList.Add(this.command);
                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P6_LOCK + ",TRUE");
                                }
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width + "," + xmtr.p1.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width + "," + xmtr.p2.width);
                                arrayList.Add(this.command);
                                this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width + "," + xmtr.p3.width);
                            }
                            break;

                        case 89:
                            if (xpdr_dme)
                            {
                                if (Double.TryParse(input_string.Substring(3), out scpiCommandValue))
                                {
                                    // Transponder only. A width from 0.1 to 1.95 is always stored,
                                    // but it is applied to P1 to P3 and sent only while variable
                                    // width is on. Otherwise the result is NOACTION.
                                    if (scpiCommandValue >= 0.1 && scpiCommandValue <= 1.95)
                                    {
                                        this.xmtr.pulsewidth_var = scpiCommandValue;
                                        if (xmtr.pw_var_on_off)
                                        {
                                            xmtr.p1.width = (decimal)xmtr.pulsewidth_var;
                                            xmtr.p2.width = (decimal)xmtr.pulsewidth_var;
                                            xmtr.p3.width = (decimal)xmtr.pulsewidth_var;
                                            // AC1 and AC2 send each width twice. Other modes send
                                            // it once. Either way P1 and P2 go into the list, and
                                            // P3 is the final command.
                                            switch (xmtr.atcrbs_mode)
                                            {
                                                case (uint)atcrbs_modes.ModeAC1:
                                                case (uint)atcrbs_modes.ModeAC2:
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width + "," + xmtr.p1.width);
                                                    arrayList.Add(this.command);
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width + "," + xmtr.p2.width);
                                                    arrayList.Add(this.command);
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width + "," + xmtr.p3.width);
                                                    break;

                                                default:
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width);
                                                    arrayList.Add(this.command);
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width);
                                                    arrayList.Add(this.command);
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width);
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                                }
                            }
                            break;

                        case 90:
                            {
                                if (xpdr_dme)
                                {
                                    // Fixed widths. P1 to P3 are reset to 0.8 and resent, but
                                    // pulsewidth_var is kept for case 91.
                                    this.xmtr.pw_var_on_off = false;
                                    this.xmtr.p1.width = (decimal)0.8;
                                    this.xmtr.p2.width = (decimal)0.8;
                                    this.xmtr.p3.width = (decimal)0.8;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width + "," + xmtr.p1.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width + "," + xmtr.p2.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width + "," + xmtr.p3.width);
                                            break;

                                        default:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width);
                                            break;
                                    }
                                }
                            }
                            break;

                        case 91:
                            {
                                if (xpdr_dme)
                                {
                                    // Variable widths. The stored pulsewidth_var is copied into P1
                                    // to P3 and resent, without being entered again.
                                    this.xmtr.pw_var_on_off = true;
                                    xmtr.p1.width = (decimal)xmtr.pulsewidth_var;
                                    xmtr.p2.width = (decimal)xmtr.pulsewidth_var;
                                    xmtr.p3.width = (decimal)xmtr.pulsewidth_var;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width + "," + xmtr.p1.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width + "," + xmtr.p2.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width + "," + xmtr.p3.width);
                                            break;

                                        default:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P1_WIDTH + "," + xmtr.p1.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_WIDTH + "," + xmtr.p2.width);
                                            arrayList.Add(this.command);
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_WIDTH + "," + xmtr.p3.width);
                                            break;
                                    }
                                }
                            }
                            break;

                        case 92:
                            if (xpdr_dme)
                            {
                                if (Double.TryParse(input_string.Substring(3), out scpiCommandValue))
                                {
                                    if (scpiCommandValue >= 0 && scpiCommandValue <= 1.95)
                                    {
                                        // Transponder only. A deviation from 0 to 1.95 is stored,
                                        // then the P2 and P3 times are resent for whichever
                                        // offsets are selected. With neither selected the value is
                                        // only stored and NOACTION is returned.
                                        this.pulse_pos_deviation = scpiCommandValue;
                                        // For example, a deviation of 0.5 puts P2 at 2.5 for Var
                                        // or 1.5 for Cal, sent once or, for AC1 and AC2, twice.
                                        if (xmtr.p2s_var_on_off != (byte)pulse_state.Off)
                                        {
                                            if (xmtr.p2s_var_on_off == (byte)pulse_state.Var)
                                            {
                                                xmtr.p2.position = 2 + (decimal)pulse_pos_deviation;
                                            }
                                            else
                                            {
                                                xmtr.p2.position = 2 - (decimal)pulse_pos_deviation;
                                            }
                                            switch (xmtr.atcrbs_mode)
                                            {
                                                case (uint)atcrbs_modes.ModeAC1:
                                                case (uint)atcrbs_modes.ModeAC2:
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position + "," + xmtr.p2.position);
                                                    break;

                                                default:
                                                    this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position);
                                                    break;
                                            }
                                        }
                                        // When both pulses are offset, the P2 command is added to
                                        // the list before the P3 command replaces it.
                                        if (xmtr.p3s_var_on_off != 0)
                                        {
                                            if (xmtr.p2s_var_on_off != (byte)pulse_state.Off)
                                            {
                                                arrayList.Add(this.command);
                                            }
                                            if (xmtr.p3s_var_on_off == (byte)pulse_state.Var)
                                            {
                                                // P3 nominal times depend on mode: ModeA 8, ModeC
                                                // (default) 21, and AC1 and AC2 both. For example, a
                                                // deviation of 0.5 with Var sends 8.5, 21.5, or
                                                // 8.5,21.5.
                                                switch (xmtr.atcrbs_mode)
                                                {
                                                    case (uint)atcrbs_modes.ModeAC1:
                                                    case (uint)atcrbs_modes.ModeAC2:
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 + (decimal)pulse_pos_deviation) + "," + (21 + (decimal)pulse_pos_deviation));
                                                        break;

                                                    case (uint)atcrbs_modes.ModeA:
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 + (decimal)pulse_pos_deviation));
                                                        break;

                                                    default:
                                                        // Only this Mode C branch stores the shifted P3
                                                        // position in xmtr. The other branches only send it.
                                                        this.xmtr.p3.position = 21 + (decimal)pulse_pos_deviation;
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + this.xmtr.p3.position);
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (xmtr.atcrbs_mode)
                                                {
                                                    case (uint)atcrbs_modes.ModeAC1:
                                                    case (uint)atcrbs_modes.ModeAC2:
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 - (decimal)pulse_pos_deviation) + "," + (21 - (decimal)pulse_pos_deviation));
                                                        break;

                                                    case (uint)atcrbs_modes.ModeA:
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 - (decimal)pulse_pos_deviation));
                                                        break;

                                                    default:
                                                        this.xmtr.p3.position = 21 - (decimal)pulse_pos_deviation;
                                                        this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + this.xmtr.p3.position);
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.command = encoding.GetBytes("ATC1400OUTOFRANGE <" + input_string + "> PARAMETER OUT OF RANGE.");
                                    }
                                }
                                else
                                {
                                    this.command = encoding.GetBytes("ATC1400BADPARAMETER <" + input_string + "> BAD PARAMETER STRING.");
                                }
                            }
                            break;

                        case 93:
                            {
                                if (xpdr_dme)
                                {
                                    // Clears the P2 offset and sends the nominal time 2 (2,2 for
                                    // AC1 and AC2). xmtr.p2.position keeps its last shifted value.
                                    this.xmtr.p2s_var_on_off = (byte)pulse_state.Off;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + ",2,2");
                                            break;

                                        default:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + ",2");
                                            break;
                                    }
                                }
                            }
                            break;

                        case 94:
                            {
                                if (xpdr_dme)
                                {
                                    // Selects the plus offset and sends 2 plus the current
                                    // deviation. For example, 0.3 gives 2.3.
                                    this.xmtr.p2s_var_on_off = (byte)pulse_state.Var;
                                    xmtr.p2.position = 2 + (decimal)pulse_pos_deviation;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position + "," + xmtr.p2.position);
                                            break;

                                        default:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position);
                                            break;
                                    }
                                }
                            }
                            break;

                        case 95:
                            {
                                if (xpdr_dme)
                                {
                                    // Selects the minus offset and sends 2 minus the current
                                    // deviation. For example, 0.3 gives 1.7.
                                    this.xmtr.p2s_var_on_off = (byte)pulse_state.Cal;
                                    xmtr.p2.position = 2 - (decimal)pulse_pos_deviation;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position + "," + xmtr.p2.position);
                                            break;

                                        default:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P2_TIME + "," + xmtr.p2.position);
                                            break;
                                    }
                                }
                            }
                            break;

                        case 96:
                            {
                                if (xpdr_dme)
                                {
                                    // Clears the P3 offset and sends the nominal times for the
                                    // mode: 8,21 for AC1 and AC2, 8 for ModeA and 21 otherwise.
                                    this.xmtr.p3s_var_on_off = (byte)pulse_state.Off;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + ",8,21");
                                            break;

                                        case (uint)atcrbs_modes.ModeA:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + ",8");
                                            break;

                                        default:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + ",21");
                                            break;
                                    }
                                }
                            }
                            break;

                        case 97:
                            {
                                if (xpdr_dme)
                                {
                                    // Selects the plus P3 offset. With a deviation of 0.4 it sends
                                    // 8.4,21.4 for AC modes, 8.4 for ModeA and 21.4 for Mode C.
                                    this.xmtr.p3s_var_on_off = (byte)pulse_state.Var;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 + (decimal)pulse_pos_deviation) + "," + (21 + (decimal)pulse_pos_deviation));
                                            break;

                                        case (uint)atcrbs_modes.ModeA:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 + (decimal)pulse_pos_deviation));
                                            break;

                                        default:
                                            this.xmtr.p3.position = 21 + (decimal)pulse_pos_deviation;
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + this.xmtr.p3.position);
                                            break;
                                    }
                                }
                            }
                            break;

                        case 98:
                            {
                                if (xpdr_dme)
                                {
                                    // Selects the minus P3 offset. With a deviation of 0.4 it
                                    // sends 7.6,20.6 for AC modes, 7.6 for ModeA and 20.6 for Mode
                                    // C.
                                    this.xmtr.p3s_var_on_off = (byte)pulse_state.Cal;
                                    switch (xmtr.atcrbs_mode)
                                    {
                                        case (uint)atcrbs_modes.ModeAC1:
                                        case (uint)atcrbs_modes.ModeAC2:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 - (decimal)pulse_pos_deviation) + "," + (21 - (decimal)pulse_pos_deviation));
                                            break;

                                        case (uint)atcrbs_modes.ModeA:
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + (8 - (decimal)pulse_pos_deviation));
                                            break;

                                        default:
                                            this.xmtr.p3.position = 21 - (decimal)pulse_pos_deviation;
                                            this.command = encoding.GetBytes("XPDRPARAMETERS " + (byte)(uint)xpdr_PARAMS_COMMANDS.XPDR_P3_TIME + "," + this.xmtr.p3.position);
                                            break;
                                    }
                                }
                            }
                            break;

                        default:
                            // A dictionary value with no case here is reported the same way as an
                            // unknown key.
                            this.command = encoding.GetBytes("NODECODE");
                            break;
                    }
                }
                else
                {
                    // The key was not in the table, so the input is not a recognised command.
                    this.command = encoding.GetBytes("NODECODE");
                }

                // Every normal path ends here and adds the final command, so the list is never
                // empty and its last entry equals this.command.
                arrayList.Add(this.command);

                return arrayList;
            }
            catch (System.Exception)
            {
                // Any exception, such as from a Substring or from an unshown dictionary step,
                // produces NODECODE. Entries already in the list stay in front of it, and the
                // state changes made before the exception are kept.
                command = Encoding.ASCII.GetBytes("NODECODE");
                arrayList.Add(command);
                return arrayList;
            }
        }

        /// <summary>
        /// Seeds xmtr with the starting transponder state. It is called once per instance before
        /// the first command is handled, and every later command builds on these values.
        /// </summary>
        private void SettingInitialization()
        {
            // P1 starts in Cal state with width 0.8 at position 0.
            xmtr.p1.power_t = 0;
            xmtr.p1.power_b = 0;
            xmtr.p1.state = (uint)pulse_state.Cal;  //2
            xmtr.p1.width = (decimal)0.8;
            xmtr.p1.position = 0;

            // P2 starts Off at position 2. Because of this, the mode-setup cases send P6 lock
            // FALSE until case 58 makes P2 variable.
            xmtr.p2.state = (uint)pulse_state.Off;
            xmtr.p2.power_t = 0;
            xmtr.p2.power_b = 0;
            xmtr.p2.width = (decimal)0.8;
            xmtr.p2.position = 2;

            // P3 starts at 8, the Mode A nominal time, which matches the default atcrbs_mode of
            // ModeA.
            xmtr.p3.state = (uint)pulse_state.Cal;
            xmtr.p3.power_t = 0;
            xmtr.p3.power_b = 0;
            xmtr.p3.width = (decimal)0.8;
            xmtr.p3.position = 8;

            // P4, P6 and spr are initialised here but not read by IdentifyCommand.
            xmtr.p4.state = (uint)pulse_state.Off;
            xmtr.p4.power_t = 0;
            xmtr.p4.power_b = 0;
            xmtr.p4.width = (decimal)0.8;
            xmtr.p4.position = 0;

            xmtr.p6.state = (uint)pulse_state.Off;
            xmtr.p6.power_t = 0;
            xmtr.p6.power_b = 0;
            xmtr.p6.width = (decimal)16.25;
            xmtr.p6.position = 0;

            xmtr.spr.state = (uint)pulse_state.Off;
            xmtr.spr.power_t = 0;
            xmtr.spr.power_b = 0;
            xmtr.spr.width = 0;
            xmtr.spr.position = 0;

            // Mode 0 for both means plain ATCRBS interrogation in ModeA.
            xmtr.xmtr_mode = 0;

            xmtr.atcrbs_mode = 0;

            xmtr.rf = (uint)rf_modes.Normal;

            xmtr.top = true; //ON

            xmtr.bottom = true; //ON

            xmtr.time = 0;

            xmtr.burst_mode = 0;

            xmtr.burst_cnt = 0;

            xmtr.di_mode1 = 0;

            xmtr.di_mode2 = 0;

            // DI timing starts at 200, although DI stays off until case 15 selects it.
            xmtr.di_time = 200;

            xmtr.interlace_ratio = 1;

            xmtr.interference_on_off = false;

            // Starting interference spacing. Interference itself stays off until case 39.
            xmtr.interference_spacing = 2;

            // Starting transponder squitter rate, equal to the class field xpdr_squitter default.
            xmtr.squitter = 100;

            xmtr.pulsewidth_var = 0.8;

            xmtr.pw_var_on_off = false;

            // Both pulse offsets start off, so P2 and P3 begin at their nominal times until cases
            // 94 to 98 choose a direction.
            xmtr.p2s_var_on_off = 0;

            xmtr.p3s_var_on_off = 0;

        }
    }
}
