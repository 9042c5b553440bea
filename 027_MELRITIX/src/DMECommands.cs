/*
 * Turns one parsed operator command into the ASCII message for the DME instrument and leaves it in
 * the static MELRITIXCommand.command, where the caller picks it up. DecodeCommands picks a branch
 * by the numeric command code. Setting commands either pass the parsed entry to a MELRITIXCommand
 * decoder with a numeric range or a list of allowed words, or build the text inline. Query
 * commands build a bare "DMEPARAMETERS <id>" request and set the caller's query flag so an answer
 * is awaited. Malformed argument lists put an "ACKCMDERROR <command text> ..." message in the same
 * field instead of a request. Each call overwrites that shared field, so the caller has to read it
 * before decoding the next command.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using TPGEUtilities;

namespace MELRITIX
{
    /// <summary>
    /// Holds no fields of its own. Its only method writes to MELRITIXCommand.command and to the
    /// caller's query flag, so all of its effects go through that shared static field and the ref
    /// argument.
    /// </summary>
    internal class DMECommands
    {
        /// <summary>
        /// Builds the instrument message for one parsed command into MELRITIXCommand.command,
        /// mostly of the form "DMEPARAMETERS &lt;id&gt;,&lt;value&gt;,TTG". Query commands also set
        /// query to TYPEOFQUERY_ANS so the caller waits for an answer; lcommand is not used here.
        /// </summary>
        public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
        {
            // Scratch list of allowed words for the SingleParameterDecoder branches. It is created
            // fresh on every call, and each branch that uses it clears and refills it first. The
            // list a decoder receives therefore holds exactly the words written in that branch, in
            // that order.
            ArrayList lvalid = new ArrayList();
            // Output slot for double.TryParse in the two branches that parse numbers inline, cases
            // 1041 and 1043. It is read only after a successful parse, so it needs no starting
            // value.
            double dValue;

            // Each parsed entry is an object array: [0] the command code (unboxed as uint, so it
            // must be stored as uint), [1] an ArrayList of arguments, [2] the command text echoed
            // back in error acknowledgements. Codes with no case fall through and leave
            // MELRITIXCommand.command and query untouched.
            switch ((uint)((object[])lparsed[command_no])[0] )
            {
                case 1018:
                    // The numeric decoders take the inclusive range, the prefix, the parameter id
                    // and the suffix; how they reject out-of-range input is decided in
                    // MELRITIXCommand.
                    MELRITIXCommand.ByteSingleParameterDecoder((object[])lparsed[command_no], 0, 100, "DMEPARAMETERS ", 0, ",TTG");
                    break;
                case 1019:
                    MELRITIXCommand.IntegerSingleParameterDecoder((object[])lparsed[command_no], 0, 8000, "DMEPARAMETERS ", 2, ",TTG");
                    break;
                case 1020:
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], 0.0, 400.0, "DMEPARAMETERS ", 4, ",TTG");
                    break;
                case 1021:
                    lvalid.Clear();
                    lvalid.Add("NORMAL");
                    lvalid.Add("-1");
                    // The allowed words are "NORMAL" and "-1". The list holds upper-case text
                    // only; whether the argument is matched with or without regard to case is
                    // decided inside SingleParameterDecoder, not here.
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no],lvalid, "DMEPARAMETERS ", 7, ",TTG");
                    break;
                case 1022:
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], 0.0, 10000.0, "DMEPARAMETERS ", 10, ",TTG");
                    break;
                case 1023:
                    lvalid.Clear();
                    lvalid.Add("IN");
                    lvalid.Add("OUT");
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 11, ",TTG");
                    break;
                case 1024:
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], 0.0, 400.0, "DMEPARAMETERS ", 14, ",TTG");
                    break;
                case 1025:
                    lvalid.Clear();
                    lvalid.Add("TONE");
                    lvalid.Add("CODE");
                    lvalid.Add("OFF");
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 16, ",TTG");
                    break;
                case 1026:
                    // Parameter 17 takes free text. The only check is that exactly one argument
                    // was given. The value is upper-cased and copied in without further
                    // validation, so "abc" gives "DMEPARAMETERS 17,ABC,TTG". A comma inside the
                    // value is copied into the message unchanged.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Concatenating the byte 17 with a string calls its ToString, so the id
                        // appears as the decimal digits "17" and not as a raw byte; every "(byte)N
                        // +" in this switch works the same way. Encoding.ASCII turns any non-ASCII
                        // character of the argument into '?'.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)17 + ","
                            + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper() + ",TTG");

                    }
                    else
                    {
                        // Zero or several arguments. The command text from element [2] is echoed
                        // between angle brackets, so text FOO gives "ACKCMDERROR <FOO> Invalid
                        // Argument". The (string) cast requires element [2] to be a string or
                        // null; any other type throws InvalidCastException.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument"); 
                    }
                    break;
                case 1027:
                    // Cases 1027 and 1029 use the same 50 to 250 limits for ids 18 and 20. Cases
                    // 1028 and 1030 use the same 150 to 750 limits for ids 19 and 21. Each case
                    // carries its own copy of the numbers, so editing one case does not change its
                    // twin.
                    MELRITIXCommand.ByteSingleParameterDecoder((object[])lparsed[command_no], 50, 250, "DMEPARAMETERS ", 18, ",TTG");
                    break;
                case 1028:
                    MELRITIXCommand.IntegerSingleParameterDecoder((object[])lparsed[command_no], 150, 750, "DMEPARAMETERS ", 19, ",TTG");
                    break;
                case 1029:
                    MELRITIXCommand.ByteSingleParameterDecoder((object[])lparsed[command_no], 50, 250, "DMEPARAMETERS ", 20, ",TTG");
                    break;
                case 1030:
                    MELRITIXCommand.IntegerSingleParameterDecoder((object[])lparsed[command_no], 150, 750, "DMEPARAMETERS ", 21, ",TTG");
                    break;
                case 1031:
                    // The int limits 10 and 65 convert implicitly to double for this decoder, so
                    // id 22 gets the same range as if 10.0 and 65.0 were written.
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], 10, 65, "DMEPARAMETERS ", 22, ",TTG");
                    break;
                case 1032:
                    lvalid.Clear();
                    lvalid.Add("ON");
                    lvalid.Add("OFF");
                    // The ON/OFF pair is built separately in cases 1032, 1049, 1046 and 1051, for
                    // ids 33, 37, 61 and 77.
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 33, ",TTG");
                    break;
                case 1033:
                    // Besides case 1035, this is the only setting whose range starts below zero:
                    // id 34 accepts -19.0 to 9.0.
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], -19.0, 9.0, "DMEPARAMETERS ", 34, ",TTG");
                    break;
                // The case labels are not in numeric order: 1049 to 1051 sit among the 1030s and
                // 1040s. A C# switch selects by value, so placement changes nothing, but adding a
                // label that already exists will not compile.
                case 1049:
                    lvalid.Clear();
                    lvalid.Add("ON");
                    lvalid.Add("OFF");
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 37, ",TTG");
                    break;
                case 1050:
                    lvalid.Clear();
                    lvalid.Add("SQUITTER");
                    lvalid.Add("REPLY");
                    lvalid.Add("ECHO");
                    lvalid.Add("IDENT");
                    lvalid.Add("INTERR");
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 39, ",TTG");
                    break;
                case 1034:
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], 3.5, 9.0, "DMEPARAMETERS ", 48, ",TTG");
                    break;
                case 1035:
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], -110.0, 5.0, "DMEPARAMETERS ", 5, ",TTG");
                    break;
                case 1036:
                    // Action commands with no value require an empty argument list. These are ids
                    // 58, 59 and 60 in cases 1036, 1039 and 1040, and id 75 in case 1048. Any
                    // argument at all yields the Invalid Argument acknowledgement rather than
                    // being ignored.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        // The result is "DMEPARAMETERS 58,TTG": the id followed directly by the
                        // ",TTG" suffix, with no value field between them.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)58 + ",TTG");
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                case 1037:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // The single argument is a file name. It is rejected if it contains any
                        // character from Path.GetInvalidFileNameChars, a set that depends on the
                        // platform the program runs on. On Windows that set includes '\' and '/',
                        // so "a\b" gives "Invalid File Name", while "cfg1" gives "DMEPARAMETERS
                        // 57,cfg1,TTG". Unlike case 1026, the name keeps its original case.
                        if (((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) == -1)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)57 + "," + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString() + ",TTG");
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid File Name");
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    // This line runs after the if/else, so the answer wait is requested for an
                    // error acknowledgement as well as for a real request. Case 1038 builds its
                    // message the same way but never sets query, leaving it as the caller passed
                    // it.
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1038:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Same one-argument, file-name check as case 1037, here for id 56.
                        if (((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) == -1)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)56 + "," + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString() + ",TTG");
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid File Name");
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                case 1039:
                    // Id 59 takes no value. Like case 1036, it is sent with the ",TTG" suffix and
                    // leaves query as the caller passed it.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)59 + ",TTG");
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                case 1040:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)60 + ",TTG");
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                case 1042:
                    lvalid.Clear();
                    lvalid.Add("DMEX");
                    lvalid.Add("DMEY");
                    lvalid.Add("0VOR");
                    lvalid.Add("5VOR");
                    lvalid.Add("MHZX");
                    lvalid.Add("MHZY");
                    // Id 71 takes one of six words. Case 1041 accepts the same six as the first
                    // field of its two-part form, but there they are listed again rather than
                    // shared with this list.
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 71, ",TTG");
                    break;
                case 1041:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // The single argument is split on commas to choose the form. One part
                        // sends id 73 with a number, and two parts send id 80 with a word and a
                        // number. Three or more parts are rejected. Because the split happens
                        // before parsing, a thousands separator cannot be used: "1,000" splits
                        // into "1" and "000", "1" is not an allowed word, and the result is
                        // Invalid Argument.
                        string[] parts=((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');
                        if(parts.Length==1)
                        {
                            // No range is checked here, only that the text parses as a double
                            // under the invariant culture.
                            if (double.TryParse(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue))
                            {
                                // dValue is written with the invariant culture, so 1.5 goes out as
                                // "1.5" whatever the machine's decimal separator.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)73 + "," + dValue.ToString(CultureInfo.InvariantCulture) + ",TTG");
                            }
                            else
                            {
                                // Reached when the one-part text does not parse as a number, for
                                // example "abc".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else if (parts.Length==2)
                        {
                             // lvalid has not been filled on this path, so the allowed words are
                             // loaded here before the membership test below.
                             lvalid.Clear();
                             lvalid.Add("DMEX");
                             lvalid.Add("DMEY");
                             lvalid.Add("0VOR");
                             lvalid.Add("5VOR");
                             lvalid.Add("MHZX");
                             lvalid.Add("MHZY");
                            
                            // Both tests must pass. parts[0] is upper-cased before the lookup, so
                            // "dmex" matches, but surrounding spaces are kept, so " DMEX" does
                            // not. parts[1] may carry spaces, because NumberStyles.Float allows
                            // leading and trailing white space, so "DMEX, 12.5" is accepted. An
                            // exponent is allowed too: "DMEX,1e2" sends "DMEPARAMETERS
                            // 80,DMEX,100,TTG".
                            if ((lvalid.Contains(parts[0].ToUpper())) && (double.TryParse(parts[1].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue)))
                            {
                                // Example: argument "dmex,12.5" gives "DMEPARAMETERS
                                // 80,DMEX,12.5,TTG".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)80 + "," + parts[0].ToUpper() + "," + dValue.ToString(CultureInfo.InvariantCulture) + ",TTG");
                            }
                            else
                            {
                                // An unknown word or a non-numeric second part, for example
                                // "DMEZ,1" or "DMEX,abc".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // Three or more comma-separated parts, for example "DMEX,1,2".
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        
                        
                    }
                    else
                    {
                        // The whole command must carry exactly one argument. The comma form lives
                        // inside that one argument, not as separate arguments.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                case 1043:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Unlike case 1041, this text is not split first, so AllowThousands takes
                        // effect: "1,000" parses as 1000 and is sent as "DMEPARAMETERS
                        // 69,1000,TTG". No range is checked. A sign and an exponent are allowed,
                        // so "-2.5e1" is sent as -25.
                        if (double.TryParse(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue))
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)69 + "," + dValue.ToString(CultureInfo.InvariantCulture) + ",TTG");
                        }
                        else
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                case 1044:
                    lvalid.Clear();
                    lvalid.Add("P1");
                    lvalid.Add("P2");
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 67, ",TTG");
                    break;
                case 1045:
                    MELRITIXCommand.DoubleSingleParameterDecoder((object[])lparsed[command_no], 0.0, 2.0, "DMEPARAMETERS ", 65, ",TTG");
                    break;
                case 1046:
                    lvalid.Clear();
                    lvalid.Add("ON");
                    lvalid.Add("OFF");
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 61, ",TTG");
                    break;
                case 1051:
                    lvalid.Clear();
                    lvalid.Add("ON");
                    lvalid.Add("OFF");
                    MELRITIXCommand.SingleParameterDecoder((object[])lparsed[command_no], lvalid, "DMEPARAMETERS ", 77, ",TTG");
                    break;
                case 1047:
                    // The limits are written as double literals (0.0, 100.0), while case 1018
                    // passes 0 and 100 to the same decoder. Both compile, so the decoder's range
                    // parameters accept double values.
                    MELRITIXCommand.ByteSingleParameterDecoder((object[])lparsed[command_no], 0.0, 100.0, "DMEPARAMETERS ", 63, ",TTG");
                    break;
                case 1048:
                    // Id 75 is the only no-value command that both ends in ",TTG" and sets query.
                    // The query commands after it send the bare id.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)75 +",TTG");
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    // As in case 1037, query is set on both paths, including the error path.
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1052:
                    // From here to the end, every case has the same shape: no arguments allowed, a
                    // request of just "DMEPARAMETERS <id>" with no ",TTG" suffix, and query set to
                    // TYPEOFQUERY_ANS whether or not the arguments were valid. Only the id
                    // differs; case 1052 sends "DMEPARAMETERS 15".
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)15);
                    }
                    else
                    {
                        // Any argument on a query is refused. The acknowledgement goes into
                        // command, and query still becomes TYPEOFQUERY_ANS on the line below.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1053:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)66);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1054:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)74);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1055:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)72);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1056:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)12);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1057:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)35);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1058:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)36);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1059:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)1);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1060:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        // Cases 1060 to 1066 query ids 24 to 30 in order, one id per code, so code
                        // minus 1036 gives the id within this run only.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)24);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1061:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)25);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1062:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)26);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1063:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)27);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1064:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)28);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1065:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)29);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1066:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)30);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1067:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        // From case 1067 on, the ids no longer follow the code order (70, 6, 68,
                        // 9, 79, ...), so the mapping has to be read case by case.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)70);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1068:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)6);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1069:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)68);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1070:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)9);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1071:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)79);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1072:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)8);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1073:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)3);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1074:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)62);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1075:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)64);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1076:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)13);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1077:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)49);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1078:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)38);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    // Ids 38 and 40 are queried here and in case 1079, while the neighbouring ids
                    // 37 and 39 are settings in cases 1049 and 1050.
                    break;
                case 1079:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)40);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    break;
                case 1080:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        // Across the whole switch, no two branches send the same id. The ids run
                        // from 0 to 80 with gaps such as 23, 31, 32 and 41 to 47, so an id in a
                        // request identifies which branch built it.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("DMEPARAMETERS " + (byte)78);
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    query = eRGSTypeOfQuery.TYPEOFQUERY_ANS;
                    // After this last case the method returns with nothing to give back directly.
                    // Its results are only MELRITIXCommand.command and query, as each branch left
                    // them.
                    break;

            }

        }
    }
}
