/*
 * DecodeCommands turns one parsed entry into the ASCII text of one outgoing command. The entry is
 * an object array: a boxed uint id at [0], an ArrayList of arguments at [1] and the command's name
 * text at [2]. A switch on the id picks a group of ids, checks the argument count, parses each
 * argument and checks its range. It then writes either the built command or an ACKCMDERROR text
 * through SendCommand into the shared MELRITIXCommand.command. The SSR limits come from
 * MELRITIXCommand.mytools, so those tools must be set up before any SSR-based id is decoded.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using TPGEUtilities;

namespace MELRITIX
{
    partial class MLATCommands
    {
        /// <summary>
        /// Reason text appended to an ACKCMDERROR reply when an argument fails to parse, a count is
        /// wrong or a text value is not accepted.
        /// </summary>
        const string InvalidArgument = "Invalid Argument";
        /// <summary>
        /// Reason text appended to an ACKCMDERROR reply when a value parses but falls outside its
        /// allowed bounds.
        /// </summary>
        const string OutOfRange = "Out of Range";

        // Settings of the 0x057F..0x0586 commands: block code, separator before the flag, whether ON/OFF is checked
        static readonly string[] SSRFlagCodes = { "19,0,", "19,1,", "19,1,", "19,2,", "19,3,", "20,0,", "20,1,", "20,2," };
        /// <summary>
        /// The text sent is code + SSR + separator + flag. For example, 0x0580 (index 1) with SSR 5
        /// and "on" sends "MLATTXBLOCK 19,1,5,0,True".
        /// </summary>
        static readonly string[] SSRFlagSeparators = { ",", ",0,", ",1,", ",", ",", ",", ",0,", "," };
        /// <summary>
        /// Where an entry is false, no ON/OFF check is made, so any text is accepted and every
        /// value other than ON is sent as False.
        /// </summary>
        static readonly bool[] SSRFlagValidated = { false, true, true, true, true, false, true, true };

        // Settings of the 0x058C..0x0590 commands: block code and separator before the hex value
        static readonly string[] HexCodes = { "8,0,", "8,1,", "8,1,", "8,2,", "8,3," };
        /// <summary>
        /// The hex text is sent exactly as typed. For example, 0x058D (index 1) with SSR 3 and "1a"
        /// sends "MLATTXBLOCK 8,1,3,0,1a".
        /// </summary>
        static readonly string[] HexSeparators = { ",", ",0,", ",1,", ",", "," };

        /// <summary>
        /// Every recognised id leaves exactly one ASCII command in MELRITIXCommand.command, either
        /// the translated setting or an ACKCMDERROR naming the command. Unknown ids leave it
        /// untouched. The query type is changed only for 0x056D and 0x0592; every other id leaves
        /// it as the caller set it.
        /// </summary>
        public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
        {
            // The cast throws InvalidCastException if the entry is not an object array.
            object[] lcommandparts = (object[])lparsed[command_no];
            // An unboxing cast needs the boxed value to be exactly a uint, so a boxed int here
            // would throw.
            uint nid_message = (uint)lcommandparts[0];
            ArrayList larguments;
            short nSSR;
            short nNumberOfUpdates;
            byte nMessageIndex;
            double lfloat;
            long nBlockMessage64;
            int index;

            // Ids come in contiguous runs, and each run subtracts its first id to get a zero-based
            // index. That index either selects an entry from the static tables or becomes a
            // sub-index in the command text.
            switch (nid_message)
            {
                // These no-argument ids send fixed text and reject any argument at all.
                case 0x056B:
                    larguments = (ArrayList)lcommandparts[1];
                    if (larguments.Count == 0)
                    {
                        SendCommand("MLATTXBLOCKONOFF ON");
                    }
                    else
                    {
                        SendError(lcommandparts, InvalidArgument);
                    }
                    break;
                case 0x056C:
                    larguments = (ArrayList)lcommandparts[1];
                    if (larguments.Count == 0)
                    {
                        SendCommand("MLATTXBLOCK 10,False");
                    }
                    else
                    {
                        SendError(lcommandparts, InvalidArgument);
                    }
                    break;
                case 0x056D:
                    larguments = (ArrayList)lcommandparts[1];
                    // SendFileCommand sends one reply itself, either the file command or an error.
                    SendFileCommand(lcommandparts, larguments, "LOADMLATTXBLOCK ");
                    // The query type is cleared whether the load command or an error was produced.
                    query = eRGSTypeOfQuery.RGS_QUERY_NONE;
                    break;
                case 0x056E:
                    larguments = (ArrayList)lcommandparts[1];
                    SendFileCommand(lcommandparts, larguments, "SAVEMLATTXBLOCK ");
                    break;
                case 0x056F:
                    larguments = (ArrayList)lcommandparts[1];
                    if (larguments.Count == 0)
                    {
                        SendCommand("MLATTXBLOCK 13");
                    }
                    else
                    {
                        SendError(lcommandparts, InvalidArgument);
                    }
                    break;
                case 0x0570:
                    larguments = (ArrayList)lcommandparts[1];
                    if (larguments.Count == 1)
                    {
                        // The single argument holds the whole comma-separated list of values,
                        // which is split and checked there.
                        DecodeReceiverDelays(lcommandparts, larguments[0].ToString());
                    }
                    else
                    {
                        SendError(lcommandparts, InvalidArgument);
                    }
                    break;
                case 0x0571:
                    larguments = (ArrayList)lcommandparts[1];
                    SendOnOff(lcommandparts, larguments, "MLATTXBLOCK 14,", OutOfRange);
                    break;
                case 0x0572:
                    larguments = (ArrayList)lcommandparts[1];
                    if (larguments.Count == 1)
                    {
                        // Upper-casing makes the mode match case-insensitive, so "Continuous" and
                        // "CONTINUOUS" are both accepted.
                        string lmode = larguments[0].ToString().ToUpper();
                        if (string.Compare(lmode, "CONTINUOUS") == 0 || string.Compare(lmode, "INTERRUPT") == 0)
                        {
                            // For example, "interrupt" sends "MLATTXBLOCK 1,False".
                            SendCommand("MLATTXBLOCK 1," + (string.Compare(lmode, "CONTINUOUS") == 0 ? "True" : "False"));
                        }
                        else
                        {
                            SendError(lcommandparts, InvalidArgument);
                        }
                    }
                    else
                    {
                        SendError(lcommandparts, InvalidArgument);
                    }
                    break;
                case 0x0573:
                case 0x0574:
                    larguments = (ArrayList)lcommandparts[1];
                    // byte.TryParse fails for negative values and for values above 255, so those
                    // report InvalidArgument, while 21..255 report OutOfRange.
                    if (larguments.Count == 1 && byte.TryParse(larguments[0].ToString(), out nMessageIndex))
                    {
                        if (nMessageIndex <= 20)
                        {
                            // The id picks the sub-code. For example, 0x0574 with "7" sends
                            // "MLATTXBLOCK 3,7".
                            SendCommand("MLATTXBLOCK " + (nid_message == 0x0573 ? "2" : "3") + "," + nMessageIndex);
                        }
                        else
                        {
                            SendError(lcommandparts, OutOfRange);
                        }
                    }
                    else
                    {
                        SendError(lcommandparts, InvalidArgument);
                    }
                    break;
                case 0x0575:
                    // A null noLimitCommand means NOLIMIT is rejected as InvalidArgument for this
                    // id.
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], 10d, 90000d, "MLATTXBLOCK 0,", null);
                    break;
                case 0x0576:
                    // Only this id accepts NOLIMIT, which is sent as a zero value.
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], 1d, 50000d, "MLATTXBLOCK 15,", "MLATTXBLOCK 15,0");
                    break;
                case 0x0577:
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], 10d, 2000d, "MLATTXBLOCK 16,", null);
                    break;
                case 0x0578:
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], 50d, 2000d, "MLATTXBLOCK 17,", null);
                    break;
                case 0x0579:
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], 50d, 2000d, "MLATTXBLOCK 18,", null);
                    break;
                case 0x057A: case 0x057B: case 0x057C: case 0x057D: case 0x057E:
                    larguments = (ArrayList)lcommandparts[1];
                    // index runs from 0 to 4.
                    index = (int)(nid_message - 0x057A);
                    // TryGetSSR sends its own error when it fails, so there is no else branch
                    // here.
                    if (TryGetSSR(lcommandparts, larguments, out nSSR))
                    {
                        // Reading [1] is in range because TryGetSSR only succeeds with exactly two
                        // arguments.
                        if (short.TryParse(larguments[1].ToString(), out nNumberOfUpdates))
                        {
                            if (nNumberOfUpdates >= -90 && nNumberOfUpdates <= 1)
                            {
                                // For example, 0x057C with SSR 2 and "-5" sends "MLATTXBLOCK
                                // 5,2,2,-5".
                                SendCommand("MLATTXBLOCK 5," + index + "," + nSSR + "," + nNumberOfUpdates);
                            }
                            else
                            {
                                SendError(lcommandparts, OutOfRange);
                            }
                        }
                        else
                        {
                            SendError(lcommandparts, InvalidArgument);
                        }
                    }
                    break;
                case 0x057F: case 0x0580: case 0x0581: case 0x0582:
                case 0x0583: case 0x0584: case 0x0585: case 0x0586:
                    larguments = (ArrayList)lcommandparts[1];
                    // index runs from 0 to 7 and selects the matching entry in each of the three
                    // SSRFlag tables.
                    index = (int)(nid_message - 0x057F);
                    if (TryGetSSR(lcommandparts, larguments, out nSSR))
                    {
                        string lvalue = larguments[1].ToString();
                        // Short-circuit evaluation skips the ON/OFF check for entries marked
                        // false.
                        if (!SSRFlagValidated[index] || IsOnOff(lvalue))
                        {
                            SendCommand("MLATTXBLOCK " + SSRFlagCodes[index] + nSSR + SSRFlagSeparators[index] + OnOffFlag(lvalue));
                        }
                        else
                        {
                            SendError(lcommandparts, OutOfRange);
                        }
                    }
                    break;
                case 0x0587: case 0x0588: case 0x0589: case 0x058A: case 0x058B:
                    larguments = (ArrayList)lcommandparts[1];
                    // index runs from 0 to 4 and goes into the command text after sub-code 6.
                    index = (int)(nid_message - 0x0587);
                    if (TryGetSSR(lcommandparts, larguments, out nSSR))
                    {
                        // AllowThousands with the invariant culture lets "1,000" parse as 1000.
                        if (double.TryParse(larguments[1].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out lfloat))
                        {
                            if (lfloat >= 0d && lfloat <= 8.999988e+07)
                            {
                                // The parsed number is formatted again before sending, so "1,000"
                                // goes out as "1000".
                                SendCommand("MLATTXBLOCK 6," + index + "," + nSSR + "," + lfloat.ToString(CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                SendError(lcommandparts, OutOfRange);
                            }
                        }
                        else
                        {
                            SendError(lcommandparts, InvalidArgument);
                        }
                    }
                    break;
                case 0x058C: case 0x058D: case 0x058E: case 0x058F: case 0x0590:
                    larguments = (ArrayList)lcommandparts[1];
                    // index runs from 0 to 4 and selects entries in HexCodes and HexSeparators.
                    index = (int)(nid_message - 0x058C);
                    if (TryGetSSR(lcommandparts, larguments, out nSSR))
                    {
                        string lhex = larguments[1].ToString();
                        // At most three characters are allowed, and the text must parse as hex, so
                        // an empty string or one with a non-hex digit is rejected.
                        if (lhex.Length <= 3 && TryParseHex(lhex, out nBlockMessage64))
                        {
                            SendCommand("MLATTXBLOCK " + HexCodes[index] + nSSR + HexSeparators[index] + lhex);
                        }
                        else
                        {
                            SendError(lcommandparts, InvalidArgument);
                        }
                    }
                    break;
                case 0x0591:
                    larguments = (ArrayList)lcommandparts[1];
                    if (TryGetSSR(lcommandparts, larguments, out nSSR))
                    {
                        // DecodeExtendedMessage sends one reply, either the command or an error,
                        // and needs the SSR that was already checked.
                        DecodeExtendedMessage(lcommandparts, larguments[1].ToString(), nSSR);
                    }
                    break;
                case 0x0592:
                    larguments = (ArrayList)lcommandparts[1];
                    if (larguments.Count == 0)
                    {
                        SendCommand("TXBLOCKTIME?");
                    }
                    else
                    {
                        SendError(lcommandparts, InvalidArgument);
                    }
                    // The query type is cleared whether the query or an error was produced.
                    query = eRGSTypeOfQuery.RGS_QUERY_NONE;
                    break;
                case 0x0593: case 0x0594: case 0x0595: case 0x0596: case 0x0597: case 0x0598: case 0x0599: case 0x059A:
                case 0x059B: case 0x059C: case 0x059D: case 0x059E: case 0x059F: case 0x05A0: case 0x05A1: case 0x05A2:
                    // index runs from 0 to 15 and becomes the field index after sub-code 1.
                    index = (int)(nid_message - 0x0593);
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], -400d, 400d, "MLATTXBLOCKATCRBSPULSE 1," + index + ",", null);
                    break;
                case 0x05A3: case 0x05A4: case 0x05A5: case 0x05A6: case 0x05A7: case 0x05A8: case 0x05A9: case 0x05AA:
                case 0x05AB: case 0x05AC: case 0x05AD: case 0x05AE: case 0x05AF: case 0x05B0: case 0x05B1: case 0x05B2:
                    index = (int)(nid_message - 0x05A3);
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], -1000d, 1000d, "MLATTXBLOCKATCRBSPULSE 2," + index + ",", null);
                    break;
                case 0x05B3: case 0x05B4: case 0x05B5: case 0x05B6: case 0x05B7: case 0x05B8: case 0x05B9: case 0x05BA:
                case 0x05BB: case 0x05BC: case 0x05BD: case 0x05BE: case 0x05BF: case 0x05C0: case 0x05C1: case 0x05C2:
                    index = (int)(nid_message - 0x05B3);
                    // Only index 7 (id 0x05BA) accepts -1000..1000; the other fifteen accept only
                    // -1 or 0.
                    if (index == 7)
                    {
                        SendShort(lcommandparts, (ArrayList)lcommandparts[1], -1000, 1000, "MLATTXBLOCKATCRBSPULSE 3," + index + ",");
                    }
                    else
                    {
                        SendShort(lcommandparts, (ArrayList)lcommandparts[1], -1, 0, "MLATTXBLOCKATCRBSPULSE 3," + index + ",");
                    }
                    break;
                case 0x05C3: case 0x05C4: case 0x05C5: case 0x05C6: case 0x05C7: case 0x05C8: case 0x05C9: case 0x05CA:
                case 0x05CB: case 0x05CC: case 0x05CD: case 0x05CE: case 0x05CF: case 0x05D0: case 0x05D1: case 0x05D2:
                    index = (int)(nid_message - 0x05C3);
                    // An unrecognised value here reports InvalidArgument, while 0x0571 reports
                    // OutOfRange for the same case.
                    SendOnOff(lcommandparts, (ArrayList)lcommandparts[1], "MLATTXBLOCKATCRBSPULSE 4," + index + ",", InvalidArgument);
                    break;
                case 0x05D3: case 0x05D4: case 0x05D5: case 0x05D6:
                    index = (int)(nid_message - 0x05D3);
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], -400d, 400d, "MLATTXBLOCKMODESPULSE 1," + index + ",", null);
                    break;
                case 0x05D7: case 0x05D8: case 0x05D9: case 0x05DA:
                    index = (int)(nid_message - 0x05D7);
                    SendDouble(lcommandparts, (ArrayList)lcommandparts[1], -1000d, 1000d, "MLATTXBLOCKMODESPULSE 2," + index + ",", null);
                    break;
                case 0x05DB: case 0x05DC: case 0x05DD: case 0x05DE:
                    index = (int)(nid_message - 0x05DB);
                    SendShort(lcommandparts, (ArrayList)lcommandparts[1], -1, 0, "MLATTXBLOCKMODESPULSE 3," + index + ",");
                    break;
                case 0x05DF: case 0x05E0: case 0x05E1: case 0x05E2:
                    index = (int)(nid_message - 0x05DF);
                    SendOnOff(lcommandparts, (ArrayList)lcommandparts[1], "MLATTXBLOCKMODESPULSE 4," + index + ",", InvalidArgument);
                    break;
            }
        }

        /// <summary>
        /// Each call replaces the previous buffer, so only the latest text is kept. Encoding.ASCII
        /// turns any non-ASCII character into '?'.
        /// </summary>
        private static void SendCommand(string text)
        {
            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes(text);
        }

        /// <summary>
        /// [2] must hold a string or the cast throws. The reply has the form "ACKCMDERROR
        /// &lt;name&gt; reason".
        /// </summary>
        private static void SendError(object[] lcommandparts, string reason)
        {
            SendCommand("ACKCMDERROR <" + (string)lcommandparts[2] + "> " + reason);
        }

        /// <summary>
        /// The match ignores case but not spaces, so " ON" is not accepted.
        /// </summary>
        private static bool IsOnOff(string value)
        {
            string lupper = value.ToUpper();
            return string.Compare(lupper, "ON") == 0 || string.Compare(lupper, "OFF") == 0;
        }

        private static string OnOffFlag(string value)
        {
            // Any text other than ON, in any case, gives False, so callers check with IsOnOff
            // first when only ON or OFF is allowed.
            return string.Compare(value.ToUpper(), "ON") == 0 ? "True" : "False";
        }

        private static bool TryParseHex(string value, out long result)
        {
            // HexNumber accepts no "0x" prefix and no sign, and up to 16 hex digits fit in a long.
            return long.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result);
        }

        /// <summary>
        /// Sends prefix + name when there is exactly one argument and the name has no character
        /// that Path.GetInvalidFileNameChars reports. That set includes '/', so a path with
        /// directories is rejected. An empty name passes the check.
        /// </summary>
        private static void SendFileCommand(object[] lcommandparts, ArrayList larguments, string prefix)
        {
            if (larguments.Count == 1)
            {
                if (larguments[0].ToString().IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
                {
                    SendCommand(prefix + larguments[0].ToString());
                }
                else
                {
                    SendError(lcommandparts, "Invalid File Name");
                }
            }
            else
            {
                SendError(lcommandparts, InvalidArgument);
            }
        }

        /// <summary>
        /// Sends prefix + True/False for a single ON/OFF argument. invalidValueReason lets each
        /// caller choose the reason text for any other word, while a wrong argument count always
        /// gives InvalidArgument.
        /// </summary>
        private static void SendOnOff(object[] lcommandparts, ArrayList larguments, string prefix, string invalidValueReason)
        {
            if (larguments.Count == 1)
            {
                if (IsOnOff(larguments[0].ToString()))
                {
                    SendCommand(prefix + OnOffFlag(larguments[0].ToString()));
                }
                else
                {
                    SendError(lcommandparts, invalidValueReason);
                }
            }
            else
            {
                SendError(lcommandparts, InvalidArgument);
            }
        }

        /// <summary>
        /// Checks a single numeric argument against inclusive bounds and sends prefix + number.
        /// When noLimitCommand is not null, the word NOLIMIT sends that fixed text instead.
        /// </summary>
        private static void SendDouble(object[] lcommandparts, ArrayList larguments, double min, double max, string prefix, string noLimitCommand)
        {
            double lfloat;
            if (larguments.Count != 1)
            {
                SendError(lcommandparts, InvalidArgument);
                return;
            }
            // A numeric value is tried first, so NOLIMIT is only considered when the text is not a
            // number. Both parsing and the text sent use the invariant culture's number format.
            if (double.TryParse(larguments[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out lfloat))
            {
                // "NaN" and "Infinity" parse, but they fail these comparisons and so report
                // OutOfRange. For example, with 10..2000, "2000.5" also gives OutOfRange.
                if (lfloat >= min && lfloat <= max)
                {
                    SendCommand(prefix + lfloat.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    SendError(lcommandparts, OutOfRange);
                }
            }
            else if (noLimitCommand != null && string.Compare(larguments[0].ToString().ToUpper(), "NOLIMIT") == 0)
            {
                SendCommand(noLimitCommand);
            }
            else
            {
                SendError(lcommandparts, InvalidArgument);
            }
        }

        /// <summary>
        /// Sends prefix + value for a single integer within inclusive bounds. short.TryParse fails
        /// on "1.5" and on values beyond the short range, such as 40000, and those report
        /// InvalidArgument rather than OutOfRange.
        /// </summary>
        private static void SendShort(object[] lcommandparts, ArrayList larguments, short min, short max, string prefix)
        {
            short nvalue;
            if (larguments.Count == 1 && short.TryParse(larguments[0].ToString(), out nvalue))
            {
                if (nvalue >= min && nvalue <= max)
                {
                    SendCommand(prefix + nvalue);
                }
                else
                {
                    SendError(lcommandparts, OutOfRange);
                }
            }
            else
            {
                SendError(lcommandparts, InvalidArgument);
            }
        }

        /// <summary>
        /// Requires exactly two arguments, with the first one an SSR from 1 to SMLatMaxRange. On
        /// failure it sends InvalidArgument itself and returns false. In that case nSSR may hold a
        /// parsed but out-of-range value, which callers ignore.
        /// </summary>
        private static bool TryGetSSR(object[] lcommandparts, ArrayList larguments, out short nSSR)
        {
            nSSR = 0;
            if (larguments.Count == 2 && short.TryParse(larguments[0].ToString(), out nSSR)
                && nSSR >= 1 && nSSR <= MELRITIXCommand.mytools.SMLatMaxRange)
            {
                return true;
            }
            SendError(lcommandparts, InvalidArgument);
            return false;
        }

        private static void DecodeReceiverDelays(object[] lcommandparts, string values)
        {
            // An empty string splits into one empty element, which fails to parse and so reports
            // InvalidArgument.
            string[] Larrayvalues = values.Split(new char[] { ',' });
            // Values that are not given stay 0, so "3,4" is treated as 3,4,0,0,0.
            short[] Lbound = new short[5];
            short nSSR;

            for (int k = 0; k < Larrayvalues.Length; k++)
            {
                // k reaching 5 means more than five values were given.
                if (k >= Lbound.Length || !short.TryParse(Larrayvalues[k], out nSSR))
                {
                    SendError(lcommandparts, InvalidArgument);
                    return;
                }
                // Each value may be 0 to SMLatMaxRange, unlike the SSR in TryGetSSR, which must be
                // at least 1.
                if (nSSR < 0 || nSSR > MELRITIXCommand.mytools.SMLatMaxRange)
                {
                    SendError(lcommandparts, OutOfRange);
                    return;
                }
                Lbound[k] = nSSR;
            }

            // The first two values count twice. For example, 1,2,3,0,0 gives 2+4+3 = 9, which must
            // not exceed SMLatMaxRange. The shorts are added as int, so the sum cannot overflow a
            // short.
            if (Lbound[0] * 2 + Lbound[1] * 2 + Lbound[2] + Lbound[3] + Lbound[4] <= MELRITIXCommand.mytools.SMLatMaxRange)
            {
                // The parsed numbers are sent rather than the input text, so "01" goes out as "1".
                SendCommand("MLATTXBLOCKNMESS " + Lbound[0] + "," + Lbound[1] + "," + Lbound[2] + "," + Lbound[3] + "," + Lbound[4]);
            }
            else
            {
                SendError(lcommandparts, OutOfRange);
            }
        }

        /// <summary>
        /// Checks that the text is hex by parsing its two halves separately, since the whole may be
        /// too long for one long. It then compares the first five bits of mytools.GetBinFormat's
        /// result with mytools.ExtendedDF.
        /// </summary>
        private static void DecodeExtendedMessage(object[] lcommandparts, string lmessage, short nSSR)
        {
            long nBlockMessage64;
            long nBlockMessage24;

            // A limit of 28 characters keeps each half at no more than 14 hex digits, which fits
            // in a long.
            if (lmessage.Length > 28)
            {
                SendError(lcommandparts, InvalidArgument);
                return;
            }

            // For example, a length of 27 splits into 13 and 14 characters. An empty message gives
            // two empty halves, which fail to parse.
            byte nMessageIndex = (byte)(lmessage.Length / 2);
            if (TryParseHex(lmessage.Substring(0, nMessageIndex), out nBlockMessage64) && TryParseHex(lmessage.Substring(nMessageIndex), out nBlockMessage24))
            {
                string Binaryvalue = MELRITIXCommand.mytools.GetBinFormat(lmessage, lmessage.Length);
                // The first five characters of the binary text are read as a base-2 number.
                if (Convert.ToByte(Binaryvalue.Substring(0, 5), 2) == MELRITIXCommand.mytools.ExtendedDF)
                {
                    // The message is sent exactly as typed after it passes the checks.
                    SendCommand("MLATTXBLOCK 8,4," + nSSR + "," + lmessage);
                }
                else
                {
                    SendError(lcommandparts, InvalidArgument);
                }
            }
            else
            {
                SendError(lcommandparts, InvalidArgument);
            }
        }
    }
}
