/*
 * Turns one parser-produced entry into the ASCII bytes of a measurement-setup command or a
 * measurement query, and writes them into the shared static MELRITIXCommand.command. A single
 * switch on the entry's parser command picks the branch. Range-checked byte and integer settings
 * are handed to MELRITIXCommand's single-parameter decoders. Keyword, hexadecimal and mixed
 * settings are checked inline and formatted as "MEASPARAMETERS <code>,<value>", and the pulse,
 * phase and frequency readouts emit fixed query strings. An entry rejected inline produces an
 * "ACKCMDERROR <text> ..." reply in that same field, so the caller must read command after each
 * call, before the next decoded entry overwrites it. Only the readout cases change the query type
 * passed by reference.
 */
using System;
using System.Collections;
using System.Linq;
using System.Globalization;

namespace MELRITIX
{
    /// <summary>
    /// Holds only the static DecodeCommands and keeps no state of its own; all output goes through
    /// MELRITIXCommand's static fields.
    /// </summary>
    class MeasureCommands
    {
        /// <summary>
        /// Translates one parsed entry, lparsed[command_no], into the device command text and
        /// stores the result in MELRITIXCommand.command rather than in lcommand. Each entry is an
        /// Object[]: [0] holds the parser command, [1] the argument list, [2] the command text
        /// echoed in error replies, and [4] a flag that allows a query form when the argument count
        /// is not exactly one.
        /// </summary>
        public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref TPGEUtilities.eRGSTypeOfQuery query)
        {
            ArrayList larg = new ArrayList();
            // Shared by the samples-per-scan parse and the MEASURE_SINGLE name lookup; each of
            // those branches assigns it before reading it.
            short istr;


            // Every branch below re-reads the same entry, so the entry must be an Object[] whose
            // [0] unboxes to eParserCommand, or the cast throws before anything is built. A parser
            // command without a case here leaves both command and query as they were on entry.
            switch ((MELRITIXCommand.eParserCommand)((Object[])lparsed[command_no])[0])
            {
                case MELRITIXCommand.eParserCommand.SET_SCOPE_MODE:
                    // The shared decoder gets the bounds 0 to 2 and an extra byte. That byte is
                    // one past the largest defined eScopeModes value, computed the same way as the
                    // inline query codes for SET_SCOPE_CHARACTERISTIC_FORCE further down. Adding a
                    // member to the enum therefore changes the byte without any edit here.
                    MELRITIXCommand.ByteSingleParameterDecoder((Object[])lparsed[command_no],
                        0, 2,
                        "MEASPARAMETERS ", 0, "", (byte)((int)Enum.GetValues(typeof(TPGEUtilities.eScopeModes)).Cast<TPGEUtilities.eScopeModes>().Max() + 1));
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_TRIG_SOURCE:
                    // Same pattern with bounds 0 to 4, and one past the largest
                    // eScopeTriggerSources value as the extra byte.
                    MELRITIXCommand.ByteSingleParameterDecoder((Object[])lparsed[command_no],
                        0, 4,
                        "MEASPARAMETERS ", 1, "", (byte)((int)Enum.GetValues(typeof(TPGEUtilities.eScopeTriggerSources)).Cast<TPGEUtilities.eScopeTriggerSources>().Max() + 1));
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_TRIG_THRESHOLD:
                    // Integer settings go through the integer decoder, which takes no extra byte;
                    // the bounds passed here are 0 to 1023.
                    MELRITIXCommand.IntegerSingleParameterDecoder((Object[])lparsed[command_no],
                        0, 1023,
                        "MEASPARAMETERS ", 2, "");
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_DELAY:
                    // The lower bound passed is 15, not 0, so the decoder is given 15 to 60 as the
                    // span.
                    MELRITIXCommand.IntegerSingleParameterDecoder((Object[])lparsed[command_no],
                        15, 60,
                        "MEASPARAMETERS ", 12, "");
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_ARM:
                    // Exactly one argument means a set. Zero arguments and two or more arguments
                    // both fall to the query-flag test in the else branch, so an entry with extra
                    // arguments and [4] true is sent as a query rather than rejected.
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Only the literal "+" or "-" is accepted, and ToUpper has no effect on
                        // these two characters. Any other text, such as "1" or "ON", gives Invalid
                        // Argument.
                        if ((string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "+") == 0) ||
                            (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "-") == 0))
                        {
                            // The comparison yields a bool, and string concatenation writes
                            // bool.ToString(). So "+" sends "MEASPARAMETERS <code>,True" and "-"
                            // sends ",False", where <code> is the numeric value of the enum member
                            // after the byte cast.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_ARM + "," +
                                (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "+") == 0 ? true : false));
                        }
                        else
                        {
                            // Encoding.ASCII turns any non-ASCII character in the echoed text [2]
                            // into '?' in the reply bytes.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        // The cast unboxes [4]; if that slot is missing or does not hold a bool,
                        // the call throws instead of producing an error reply.
                        if ((bool)((Object[])lparsed[command_no])[4] == true)
                        {
                            // The query form keeps the same command code and replaces the value
                            // with the literal QUERY.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_ARM + ",QUERY");
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_TRIG:
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                    {
                        if ((string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "NORMAL") == 0) ||
                            (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "SINGLE") == 0))
                        {
                            // NORMAL and SINGLE are matched case-insensitively through ToUpper;
                            // NORMAL is sent as True and SINGLE as False.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_TRIG +
                                "," + (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "NORMAL") == 0 ? true : false));
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        if ((bool)((Object[])lparsed[command_no])[4] == true)
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_TRIG + ",QUERY");
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_TRIG_SLOPE:
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                    {
                        if ((string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0) ||
                            (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "BOTTOM") == 0))
                        {
                            // TOP becomes True and BOTTOM becomes False. For example, "bottom"
                            // upper-cases to BOTTOM and sends "MEASPARAMETERS <code>,False".
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_TRIG_SLOPE + "," +
                                (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0 ? true : false));
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        if ((bool)((Object[])lparsed[command_no])[4] == true)
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_TRIG_SLOPE + ",QUERY");
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    break;
                case MELRITIXCommand.eParserCommand.SET_SAMPLES_PER_SCAN:
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Decimal is tried first, so a digits-only string is never read as hex:
                        // "10" gives 10, not 16. Negative decimals also parse and are then caught
                        // by the range check, so "-5" gives Out of Range.
                        if (short.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out istr))
                        {
                            // The 0 to 255 check runs on the short, so "300" parses but is
                            // rejected.
                            if ((istr >= 0) && (istr <= 255))
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SAMPLES_PER_SCAN + "," + istr);
                            }
                            else
                            {
                                // Out of Range is used when the text parsed as a number but missed
                                // the bounds; Invalid Argument is used when it did not parse at
                                // all.
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else if (short.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out istr))
                        {
                            // Reached only when decimal parsing failed. "FF" parses as hex to 255
                            // and is sent in decimal as ",255". "FFFF" parses to -1 in a short and
                            // is Out of Range. "40000" overflows both parses and ends as Invalid
                            // Argument.
                            if ((istr >= 0) && (istr <= 255))
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SAMPLES_PER_SCAN + "," + istr);
                            }
                            else
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            // Text that is neither decimal nor hex, such as "1G", lands here.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        // As with the other settings, a query is built only when the entry's [4]
                        // flag is true.
                        if ((bool)((Object[])lparsed[command_no])[4] == true)
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SAMPLES_PER_SCAN + ",QUERY");
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_CHARACTERISTIC_FORCE:
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // One of four direction keywords is accepted, each mapped to an
                        // eRGSQuadrant member and sent as that member's numeric value.
                        if ((string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "FORWARD") == 0) ||
                            (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "RIGHT") == 0) ||
                            (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "LEFT") == 0) ||
                            (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "AFTER") == 0))
                        {
                            // The outer test has already narrowed the word to the four keywords,
                            // so once FORWARD, RIGHT and AFTER are ruled out, the final else can
                            // only be LEFT.
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "FORWARD") == 0)
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_CHAR_FORCE + "," + (byte)TPGEUtilities.eRGSQuadrant.Forward);
                            }
                            else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "RIGHT") == 0)
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_CHAR_FORCE + "," + (byte)TPGEUtilities.eRGSQuadrant.Right);
                            }
                            else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "AFTER") == 0)
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_CHAR_FORCE + "," + (byte)TPGEUtilities.eRGSQuadrant.After);
                            }
                            else
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_CHAR_FORCE + "," + (byte)TPGEUtilities.eRGSQuadrant.Left);
                            }
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        if ((bool)((Object[])lparsed[command_no])[4] == true)
                        {
                            // Unlike most settings, this query form sends no QUERY text. Its
                            // argument is one past the largest eRGSQuadrant value, which is
                            // greater than every defined quadrant. Adding a quadrant member shifts
                            // this number.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_CHAR_FORCE + "," + (byte)((int)Enum.GetValues(typeof(TPGEUtilities.eRGSQuadrant)).Cast<TPGEUtilities.eRGSQuadrant>().Max() + 1));
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_MANTISSA:
                    int n;
                    // The mantissa argument is read only as hexadecimal, never as decimal: "10"
                    // means 16 and "FFFFFF" means 16777215.
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                    {
                        if (int.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out n))
                        {
                            // 16777215 is 0xFFFFFF, the largest 24-bit value, so "1000000" parses
                            // to 16777216 and is Out of Range. Eight-digit strings with the top
                            // bit set, such as "FFFFFFFF", parse to negative ints and fail the
                            // lower bound.
                            if ((n >= 0) && (n <= 16777215))
                            {
                                // The accepted value is written back in decimal, so the hex
                                // argument "FF" goes out as ",255".
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_MANTISSA + "," + n);
                            }
                            else
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            // Text that is not hex fails the parse and lands here, such as "12G",
                            // a leading minus sign or a "0x" prefix.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        if ((bool)((Object[])lparsed[command_no])[4] == true)
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_MANTISSA + ",QUERY");
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_ACCELERATION_MODE:
                    // Bounds 0 to 5, with one past the largest eReceiverPath value as the extra
                    // byte.
                    MELRITIXCommand.ByteSingleParameterDecoder((Object[])lparsed[command_no],
                        0, 5,
                        "MEASPARAMETERS ", 7, "", (byte)((int)Enum.GetValues(typeof(TPGEUtilities.eReceiverPath)).Cast<TPGEUtilities.eReceiverPath>().Max() + 1));
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_PULSE_CAPTURE_COUNT:
                    // For the pulse capture count the extra byte is the fixed 0xff rather than an
                    // enum-derived value; the bounds passed are 0 to 112.
                    MELRITIXCommand.ByteSingleParameterDecoder((Object[])lparsed[command_no],
                        0, 112,
                        "MEASPARAMETERS ", 8, "", 0xff);
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_ONELEVEL_PULSE_SET:
                    // Same call as the capture count, except that the lower bound passed is 1
                    // rather than 0.
                    MELRITIXCommand.ByteSingleParameterDecoder((Object[])lparsed[command_no],
                        1, 112,
                        "MEASPARAMETERS ", 14, "", 0xff);
                    break;
                case MELRITIXCommand.eParserCommand.MEASURE_SINGLE:
                    byte bstr;
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // A decimal byte is tried first. byte.TryParse fails for negatives and for
                        // anything above 255, and those strings fall through to the name lookup
                        // below.
                        if (byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out bstr))
                        {
                            // The >= 0 test is always true for a byte, so only the upper limit 35
                            // can reject; for example, "36" gives Out of Range.
                            if ((bstr >= 0) && (bstr <= 35))
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_TRIGCHAR + "," + bstr);
                            }
                            else
                            {
                                MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else if ((istr = (short)MELRITIXCommand.mytools.GetScopePulseChar(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper())) >= 0)
                        {
                            // The name lookup result is cast to short, and a negative result
                            // produces Invalid Argument. A non-negative result is sent in decimal
                            // with no further range check.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_TRIGCHAR + "," + (istr));
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        if ((bool)((Object[])lparsed[command_no])[4] == true)
                        {
                            // As with the force setting, the query sends one past the largest
                            // eScopePulseChar value. Here there is no byte cast, so the value is
                            // written as an int.
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MEASPARAMETERS " + (byte)TPGEUtilities.eMinidriverCommands.SET_SCOPE_TRIGCHAR + "," + ((int)Enum.GetValues(typeof(TPGEUtilities.eScopePulseChar)).Cast<TPGEUtilities.eScopePulseChar>().Max() + 1));
                        }
                        else
                        {
                            MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    break;
                case MELRITIXCommand.eParserCommand.PULSE_WIDTH:
                    // The readouts accept no arguments at all. Any argument gives an error reply,
                    // and the query flag [4] is not consulted.
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("PULSE_WIDTH?");
                    }
                    else
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    // query is set to CHAR even when the error reply was built, so the caller sees
                    // the readout query type in both outcomes.
                    query = TPGEUtilities.eRGSTypeOfQuery.CHAR;
                    break;
                case MELRITIXCommand.eParserCommand.PULSE_RISETIME:
                    // Same shape as PULSE_WIDTH: no arguments gives the fixed query text, any
                    // argument gives an error, and query becomes CHAR either way.
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("PULSE_RISE?");
                    }
                    else
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = TPGEUtilities.eRGSTypeOfQuery.CHAR;
                    break;
                case MELRITIXCommand.eParserCommand.PULSE_FALLTIME:
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("PULSE_FALL?");
                    }
                    else
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = TPGEUtilities.eRGSTypeOfQuery.CHAR;
                    break;
                case MELRITIXCommand.eParserCommand.PULSE_SPACING:
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("PULSE_SPACING?");
                    }
                    else
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = TPGEUtilities.eRGSTypeOfQuery.CHAR;
                    break;
                case MELRITIXCommand.eParserCommand.PULSE_POWER:
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("PULSE_POWER?");
                    }
                    else
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = TPGEUtilities.eRGSTypeOfQuery.CHAR;
                    break;
                case MELRITIXCommand.eParserCommand.PHASE_VALUE:
                    // The phase readout follows the same no-argument rule; only the fixed query
                    // text differs.
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("PHASE?");
                    }
                    else
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = TPGEUtilities.eRGSTypeOfQuery.CHAR;
                    break;
                case MELRITIXCommand.eParserCommand.FREQ_COMP:
                    // The frequency readout is the last fixed-text query and also sets query to
                    // CHAR regardless of the outcome.
                    if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("FREQ_COMP?");
                    }
                    else
                    {
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = TPGEUtilities.eRGSTypeOfQuery.CHAR;
                    break;
                case MELRITIXCommand.eParserCommand.SET_SCOPE_DATAFORMAT:
                    // Bounds 0 to 2, with one past the largest eRGSDataFormat value as the extra
                    // byte.
                    MELRITIXCommand.ByteSingleParameterDecoder((Object[])lparsed[command_no],
                        0, 2,
                        "MEASPARAMETERS ", 13, "", (byte)((int)Enum.GetValues(typeof(TPGEUtilities.eRGSDataFormat)).Cast<TPGEUtilities.eRGSDataFormat>().Max() + 1));
                    break;
            }
        }
    }
}
