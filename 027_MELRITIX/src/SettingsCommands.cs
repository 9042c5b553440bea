/*
 * Turns one parsed command entry, picked by index from a list, into the ASCII text of an
 * instrument command and stores the bytes in the shared MELRITIXCommand.command buffer. Each entry
 * is an object array with four elements that matter. Element 0 is a numeric command id and element
 * 1 an ArrayList of argument items. Element 2 is a value echoed inside error replies, and element
 * 4 is a flag that picks the query form when there is not exactly one argument. A single switch on
 * the id checks the argument's form and range, then writes either the command text or an
 * ACKCMDERROR line. Most cases also set the caller's query kind to eSetCommand through the ref
 * parameter.
 */
using System;
using System.Linq;
using System.Text;
using TPGEUtilities;
using System.Collections;
using System.Globalization;



namespace MELRITIX
{
    /// <summary>
    /// Translates parsed setting commands into instrument text. Every result is written to the
    /// static MELRITIXCommand.command buffer rather than returned. Each call overwrites what the
    /// previous call left there, so the caller must read the buffer before decoding the next entry.
    /// </summary>
    class SettingsCommands
    {
        /// <summary>
        /// Decodes the entry at index command_no of lparsed and returns nothing. The result is the
        /// bytes left in MELRITIXCommand.command, plus query set to eSetCommand for most ids. An
        /// index outside lparsed makes the ArrayList indexer throw ArgumentOutOfRangeException
        /// before anything is written. An entry that is not an object array makes the cast throw
        /// InvalidCastException. The id and the flag are unboxed directly, so element 0 must hold a
        /// boxed uint. Element 4 must hold a boxed bool on every path that reads it, or the cast
        /// throws.
        /// </summary>
        public static void DecodeCommands(System.Collections.ArrayList lparsed, int command_no, ref System.Collections.ArrayList lcommand, ref TPGEUtilities.eRGSTypeOfQuery query)
        {
            System.Collections.ArrayList llcommands = new System.Collections.ArrayList();
            // ichannelA takes every 16-bit integer parse except the second scope channel, which
            // uses ichannelB. Both are locals, so each call starts fresh, and every case assigns
            // them through TryParse before reading them.
            short ichannelA, ichannelB;
            // dfreq holds the parsed value for both the frequency cases and the power cases. It
            // starts at 0. The query branches of the per-channel frequency and path cases append
            // it without parsing anything first, so on those paths it is still 0 and the text ends
            // in "0".
            double dfreq = 0;
            // firstByte receives the byte parses of the rise/fall, OEM and path-loss cases.
            // Because byte is unsigned and 8-bit, text such as "-1" or "300" fails the parse
            // itself and is answered with Invalid Argument, never Out of Range.
            byte firstByte;

            // The dispatch key is element 0 of the entry, unboxed to uint. The unbox works only
            // for a boxed uint; a boxed int with the same value throws InvalidCastException.
            // Channel variants of one command sit seven ids apart. For example, frequency uses 23,
            // 30, 37, 44, 51, 58 for channels A to F, and phase uses 26, 33, 40, 47, 54, 61.
            switch ((uint)((Object[])lparsed[command_no])[0])
            {
                // Id 11 accepts exactly one argument, ON or OFF in any letter case, and sends it
                // upper-cased, so "on" goes out as "SETTINGSTEST ON". This case never assigns
                // query, so the caller's value passes through unchanged.
                case 11:
                    {
                        //Status and settings
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            //SETTINGSTEST
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0)
                            {
                                // The argument is upper-cased again for the outgoing text. ToUpper
                                // and string.Compare both use the current culture, so the word
                                // that matched is the word that is sent.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETTINGSTEST " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper());
                            }
                            else
                            {
                                // Any other single word, for example "YES", produces the error
                                // reply. Element 2 of the entry is placed between the angle
                                // brackets through its own ToString. Encoding.ASCII turns any
                                // non-ASCII character in it into '?'.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            //if no argument
                            if (((bool)((Object[])lparsed[command_no])[4]) == true)
                            {
                                // Reached when the argument list does not hold exactly one item
                                // and element 4 is true. That covers both zero arguments and two
                                // or more. The fixed word QUERY is sent in place of a setting.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETTINGSTEST QUERY");
                            }
                            else
                            {
                                // With element 4 false, a missing or extra argument gets the same
                                // Invalid Argument text as an unknown word, so the reply does not
                                // tell the two apart.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                    }
                    // Nothing follows the switch, so break here ends the call exactly as the
                    // return statements in later cases do.
                    break;
                // Id 12 picks the first scope channel from a number 0 to 31. Int16.TryParse
                // without a culture uses the current culture and integer style, so surrounding
                // spaces and a leading sign are accepted. For example, " +7 " becomes 7 and is
                // sent as "SCOPE_CH1 7".
                case 12:
                    {//SCOPE_CH1[D,N]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // A decimal such as "3.0", or a value past the 16-bit range such as
                            // "40000", fails this parse. It goes to the Invalid Argument branch
                            // and never reaches the range check.
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA))
                            {
                                // Both bounds are inclusive: 0 and 31 pass, while 32 and -1 give
                                // Out of Range.
                                if (ichannelA >= 0 && ichannelA <= 31)
                                {
                                    // The parsed short is formatted again, so the text is
                                    // normalised: an argument of "007" is sent as "SCOPE_CH1 7".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SCOPE_CH1 " + ichannelA.ToString());

                                }
                                else
                                {
                                    // Out of Range is used only when the text parsed as a number
                                    // but fell outside the bounds.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                // The query form sends one more than the largest member of
                                // eScopeChannels, found at run time with Enum.GetValues and Max.
                                // If that largest member were 31, the text would be "SCOPE_CH1
                                // 32", one past the settable range checked above. Adding a member
                                // to that enum therefore changes the number sent on query.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SCOPE_CH1 " + ((int)Enum.GetValues(typeof(eScopeChannels)).Cast<eScopeChannels>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                    }
                    // Like id 11, this case leaves query untouched.
                    break;
                // Id 13 applies the id 12 rules to the second scope channel, with the same 0..31
                // bounds and the same eScopeChannels-based query value. Both channels therefore
                // send the same number when queried.
                case 13:
                    {//SCOPE_CH2[D,N]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // Parses into ichannelB. A value like "12" passes, while "twelve" or
                            // "1e1" fails and gives Invalid Argument.
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelB))
                            {
                                // Inclusive 0..31, the same window as the first channel.
                                if (ichannelB >= 0 && ichannelB <= 31)
                                {
                                    // Sends the normalised number, for example "SCOPE_CH2 31" for
                                    // an argument of "31".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SCOPE_CH2 " + ichannelB.ToString());
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                // Same derivation as the first channel: one past the largest
                                // eScopeChannels member.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SCOPE_CH2 " + ((int)Enum.GetValues(typeof(eScopeChannels)).Cast<eScopeChannels>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                    }
                    // As with ids 11 and 12, query is not assigned here.
                    break;
                // Id 14 takes the receiver path as a bare number and sends it under the keyword
                // SETRCVRPATH. Unlike id 15, it does not translate names: "TCAS" fails
                // Int16.TryParse and is answered with Invalid Argument, so callers must send the
                // number itself.
                case 14:
                    {//SETRCVPATH {TCAS,MULTI,UAT,XPDR,DME}
                        //if something specified
                        //Update on 11/14/2017
                        //db 0 =TCAS - 0
                        //db 5 =DME - 5
                        //db 3 =UAT - 3
                        //db 1 =XPDR - 1
                        //db 6 =MULTI - 6
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA)) //range 0-5
                            {
                                // Accepted values are 0 through 5 inclusive; anything parsed
                                // outside that window, such as 6 or -1, gives Out of Range.
                                if (ichannelA >= 0 && ichannelA <= 5)
                                {
                                    // The parsed short is formatted again, so "05" goes out as
                                    // "SETRCVRPATH 5".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETRCVRPATH " + ichannelA.ToString());
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            //if no argument
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                // The query form sends one past the largest eReceiverPath member,
                                // found at run time in the same way as in the scope cases.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETRCVRPATH " + ((int)Enum.GetValues(typeof(eReceiverPath)).Cast<eReceiverPath>().Max() + 1));

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        // This assignment runs after both the success and the error branches, so
                        // even an error reply is reported to the caller as eSetCommand.
                        query = eRGSTypeOfQuery.eSetCommand;
                    }
                    // Ends with break rather than return; with nothing after the switch the effect
                    // is the same.
                    break;
                // Id 15 turns one name into a numeric code for FACTORY: TCAS 0, XPDR 1, UAT 3, DME
                // 5 and MULTI 6. Matching ignores letter case, so "uat" sends "FACTORY 3". The
                // outer check lists all five names so that anything else goes to the error branch,
                // and the inner chain then picks the code.
                case 15:
                    {
                        //SETFACTORY [TCAS ,XPDR, UAT , DME , MULTI]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // This guard and the inner chain must list the same names. A name
                            // added only here would pass the guard but match no inner branch, and
                            // the buffer would keep whatever the previous call wrote.
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TCAS") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "MULTI") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "UAT") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "XPDR") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "DME") == 0)
                            {
                                //db 0 =TCAS
                                //db 5 =DME
                                //db 3 =UAT
                                //db 1 =XPDR
                                //db 6 =MULTI
                                if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TCAS") == 0)
                                {
                                    // Reached for "TCAS" in any case.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("FACTORY 0");
                                }
                                else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "XPDR") == 0)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("FACTORY 1");
                                }
                                else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "MULTI") == 0)
                                {
                                    // The chain checks MULTI before UAT and DME, but the names are
                                    // all different, so the order does not change which code is
                                    // sent.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("FACTORY 6");
                                }
                                else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "UAT") == 0)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("FACTORY 3");
                                }
                                else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "DME") == 0)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("FACTORY 5");
                                }
                            }
                            else
                            {
                                // A single argument that is none of the five names, such as "ADS",
                                // gives Invalid Argument.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // Id 15 has no query form: zero or several arguments are rejected
                            // whatever element 4 holds.
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        // query is set on both the success and the error paths, and the method
                        // then returns.
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 16 takes no argument. When the argument list is empty it sends "FACTORY 1",
                // the same text id 15 sends for XPDR. Any argument at all, even a single one,
                // gives Invalid Argument.
                case 16:
                    {
                        // Update on 11/14/2017
                        // All FFS are Class 1   //SETFORYCLASS 1
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("FACTORY 1");
                        }
                        else
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        // Set after both branches, as in the other set commands.
                        query = eRGSTypeOfQuery.eSetCommand;
                    }break;
                // Id 69 sets the transmit mode from an index 0..7 and sends it under the keyword
                // SETTXMODE. There is no query form: without exactly one argument the reply is
                // Invalid Argument whatever element 4 holds.
                case 69:
                    {//TRANSMIT <INDEX> range -0-7  --Common for all TCAS ,xpdr, UAT , DME  and multi
                        //currently in C04 we have done our reverse engineering for 4 types of replies so no 4,0,0 and 0,4,0 so we cannot do Mode S off/on
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)  //parameters present
                        {
                            // A leading sign is allowed by the parse, so "+3" reads as 3 and is
                            // sent as "SETTXMODE 3".
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA)) //range 0-7
                            {
                                // Both ends are inclusive: 7 passes, while 8 and -1 give Out of
                                // Range. A non-number such as "A" has already been turned away by
                                // the parse as Invalid Argument.
                                if (ichannelA >= 0 && ichannelA <= 7)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETTXMODE " + ichannelA.ToString());

                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // This else branch does not look at the flag in element 4, unlike the
                            // cases that have a query form.
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;

                    }

                // Id 17 takes a signed adjustment from -100 to 100. Int16.TryParse accepts the
                // leading minus, so "-25" passes and is sent as "PULSE_WIDTH -25".
                case 17:
                    {
                        //PULSE_WIDTH [XY]
                        //[XY] – -100..100
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA))
                            {
                                // Inclusive on both ends: -101 and 101 give Out of Range, while
                                // "-200000" overflows short and gives Invalid Argument instead.
                                if (ichannelA >= -100 && ichannelA <= 100)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PULSE_WIDTH " + ichannelA.ToString());

                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            //if no argument
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                // The query form sends the literal 255, which lies outside the
                                // -100..100 range accepted above.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("PULSE_WIDTH 255");

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 21 sets a level from 0 to 70 and has no query form. An empty argument list is
                // an error here even when element 4 is true.
                case 21:
                    {
                        //NOISESET[XYZ]
                        //[XYZ] – 0..70
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA))
                            {
                                // 0 and 70 pass; 71 gives Out of Range and "7.5" fails the parse
                                // as Invalid Argument.
                                if (ichannelA >= 0 && ichannelA <= 70)
                                {
                                    // Sent as normalised digits, for example "NOISESET 40".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("NOISESET " + ichannelA.ToString());
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 22 only reads: it sends the bare word NOISEGET and needs an empty argument
                // list. A value such as "5" is rejected, not ignored. Like the set commands, it
                // still reports eSetCommand.
                case 22:
                    {//NOISEGET [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 0)
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("NOISEGET");
                        }
                        else
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                /*********************XPDR COMMANDS***************************/
                case 23:
                    {
                        // CHA_FREQ [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // Id 23 sets the first channel's frequency. The parse uses the
                            // invariant culture with the Float and AllowThousands styles. The
                            // decimal point is therefore always a dot, commas are group separators
                            // ("1,090.5" reads as 1090.5), and an exponent is allowed ("1.09e3"
                            // reads as 1090). A comma typed as a decimal separator, as in
                            // "1090,5", is also read as a group separator and yields 10905, which
                            // then fails the range check.
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                // Bounds are inclusive: 952 and 1223 both pass, while 951.999 and
                                // 1223.001 give Out of Range.
                                if (dfreq >= 952.000 && dfreq <= 1223.000) //952.000..1223.000
                                {
                                    // double.ToString drops trailing zeros, so "1090.000" goes out
                                    // as "CHA_FREQ 1090" and "1030.50" as "CHA_FREQ 1030.5". Both
                                    // the parse above and this formatting use the invariant
                                    // culture, so the decimal separator is always a dot.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_FREQ " + dfreq.ToString(CultureInfo.InvariantCulture)); //should work hopefully
                                }
                                else
                                {
                                    // Reached for any value that parsed but fell outside
                                    // 952..1223, for example 1500.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                // Text that is not a number, for example "1090MHz", fails the
                                // parse and gives Invalid Argument.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // Query form. dfreq has not been assigned on this path, so it still
                            // holds its initial 0, and the text sent is "CHA_FREQ 0".
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHA_FREQ [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_FREQ " + dfreq); //hopefully this work will work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        // query is assigned on every path through this case, errors included.
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }


                // Id 30 applies the id 23 rules to the second channel: the same 952..1223 window,
                // invariant-culture parse and formatting, and query form. Only the keyword
                // CHB_FREQ differs.
                case 30:
                    {
                        //CHB_FREQ [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                if (dfreq >= 952.000 && dfreq <= 1223.000) //952.000..1223.000
                                {
                                    // Invariant formatting keeps a dot as the decimal separator
                                    // whatever the machine's locale, so 1030.25 goes out as
                                    // "CHB_FREQ 1030.25".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_FREQ " + dfreq.ToString(CultureInfo.InvariantCulture)); //will work hopefully
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // Zero or several arguments with element 4 true lead here; with
                            // element 4 false the reply is Invalid Argument.
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHB_FREQ [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_FREQ " + dfreq); //hopefully this will work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 37 is the third-channel copy of the frequency rules, with the keyword
                // CHC_FREQ.
                case 37:
                    {//CHC_FREQ [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // The same parse as the other channels: "1,200" reads as 1200 and
                            // passes the window below.
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                if (dfreq >= 952.000 && dfreq <= 1223.000) //952.000..1223.000
                                {
                                    // For example, 1090 is sent as "CHC_FREQ 1090".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_FREQ " + dfreq.ToString(CultureInfo.InvariantCulture)); //hopefully this will work
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHC_FREQ [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_FREQ " + dfreq); //hopefully this should work 
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 44 is the fourth channel, with the keyword CHD_FREQ, the same parse and the
                // same 952..1223 window.
                case 44:
                    {
                        //CHD_FREQ [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                // The values are doubles, so "952" compares equal to 952.000 and
                                // passes, and "1223.0005" is just over the top and gives Out of
                                // Range.
                                if (dfreq >= 952.000 && dfreq <= 1223.000) //952.000..1223.000
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_FREQ " + dfreq.ToString(CultureInfo.InvariantCulture)); //hopefully this should work
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHD_FREQ [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_FREQ " + dfreq); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 51 is the fifth channel, with the keyword CHE_FREQ and rules identical to id
                // 23.
                case 51:
                    {
                        //CHE_FREQ [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {

                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                // Inclusive window, so 952 passes and 951.5 gives Out of Range.
                                if (dfreq >= 952.000 && dfreq <= 1223.000) //952.000..1223.000
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_FREQ " + dfreq.ToString(CultureInfo.InvariantCulture)); //hopefully this should work
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHE_FREQ [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_FREQ " + dfreq); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 58 is the sixth channel, with the keyword CHF_FREQ and the same frequency
                // rules.
                case 58:
                    {//CHF_FREQ [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                if (dfreq >= 952.000 && dfreq <= 1223.000) //952.000..1223.000
                                {
                                    // For example, "1.0305E3" parses as 1030.5 and is sent as
                                    // "CHF_FREQ 1030.5".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_FREQ " + dfreq.ToString(CultureInfo.InvariantCulture)); //hopefully this should work
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHF_FREQ [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_FREQ " + dfreq); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 65 sets every channel at once with CHALL_FREQ. It has the same parse and
                // window as the single-channel cases but no query form, so without exactly one
                // argument it always answers Invalid Argument.
                case 65:
                    {//CHALL_FREQ [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                if (dfreq >= 952.000 && dfreq <= 1223.000) //952.000..1223.000
                                {
                                    // For example, "1090" sends "CHALL_FREQ 1090" and "1,030.5"
                                    // sends "CHALL_FREQ 1030.5".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHALL_FREQ " + dfreq.ToString(CultureInfo.InvariantCulture)); //hopefully this should work
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                /*********** UAT COMMANDS *********************/
                case 24:
                    {//CHA_MODE {CW|PULSE}
                        // Id 24 sets the first channel's output mode to CW or PULSE. The check
                        // compares the upper-cased argument, but the outgoing text uses it as
                        // typed, so "cw" is accepted and sent as "CHA_MODE cw".
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // Only these two exact words pass; "CW " with a trailing space or
                            // "PULSED" gives Invalid Argument.
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "CW") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "PULSE") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_MODE " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHA_Mode [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_MODE QUERY"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 31 sets the second channel's mode, with the same CW/PULSE rule and as-typed
                // echo, under the keyword CHB_MODE.
                case 31:
                    {//CHB_MODE {CW|PULSE}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "CW") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "PULSE") == 0)
                            {
                                // For example, "Pulse" passes the upper-cased check and is sent as
                                // "CHB_MODE Pulse".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_MODE " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHB_Mode [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_MODE QUERY"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 38 sets the third channel's mode under the keyword CHC_MODE, with the same
                // rules as id 24.
                case 38:
                    {//CHC_MODE {CW|PULSE}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "CW") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "PULSE") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_MODE " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // With no single argument and element 4 true, "CHC_MODE QUERY" is
                            // sent.
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHC_Mode [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_MODE QUERY"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 45 sets the fourth channel's mode under the keyword CHD_MODE.
                case 45:
                    {//CHD_MODE {CW|PULSE}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "CW") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "PULSE") == 0)
                            {
                                // Sends the argument as typed, so "PULSE" goes out as "CHD_MODE
                                // PULSE".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_MODE " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHD_Mode [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_MODE QUERY"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 52 sets the fifth channel's mode under the keyword CHE_MODE, with the same
                // two accepted words.
                case 52:
                    {//CHE_MODE {CW|PULSE}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "CW") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "PULSE") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_MODE " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHE_Mode [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_MODE QUERY"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 59 sets the sixth channel's mode under the keyword CHF_MODE, the last of the
                // six mode cases.
                case 59:
                    {//CHF_MODE {CW|PULSE}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "CW") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "PULSE") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_MODE " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // The query form sends "CHF_MODE QUERY"; without the flag the reply is
                            // Invalid Argument.
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHF_Mode [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_MODE QUERY"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 25 sets the first channel's power from -110 to 5. The value is read into
                // dfreq with the same invariant-culture parse as the frequency cases, so fractions
                // are kept: "-47.5" is sent as "CHA_PWR -47.5".
                case 25:
                    {
                        //CHA_PWR [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                // Inclusive: -110 and 5 pass, while -110.5 and 5.1 give Out of
                                // Range.
                                if (dfreq >= -110 && dfreq <= 5)
                                {
                                    // Invariant formatting drops trailing zeros, so "-20.00" goes
                                    // out as "CHA_PWR -20".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_PWR " + dfreq.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHA_PWR [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_PWR 255"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 32 applies the power rules of id 25 to the second channel under the keyword
                // CHB_PWR.
                case 32:
                    {//CHB_PWR [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                // For example, -110 passes and -111 gives Out of Range.
                                if (dfreq >= -110 && dfreq <= 5)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_PWR " + dfreq.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHB_PWR [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_PWR 255"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 39 sets the third channel's power under the keyword CHC_PWR, with the same
                // -110..5 window.
                case 39:
                    {
                        //CHC_PWR [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                if (dfreq >= -110 && dfreq <= 5)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_PWR " + dfreq.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHC_PWR [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_PWR 255");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 46 sets the fourth channel's power under the keyword CHD_PWR.
                case 46:
                    {//CHD_PWR [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                if (dfreq >= -110 && dfreq <= 5)
                                {
                                    // For example, "-3.25" is sent as "CHD_PWR -3.25".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_PWR " + dfreq.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHD_PWR [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_PWR 255"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 53 sets the fifth channel's power under the keyword CHE_PWR.
                case 53:
                    {
                        // CHE_PWR [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                // Inclusive bounds; 0 and 5 pass, 6 gives Out of Range.
                                if (dfreq >= -110 && dfreq <= 5)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_PWR " + dfreq.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHE_PWR [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_PWR 255"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 60 sets the sixth channel's power under the keyword CHF_PWR, the last of the
                // six power cases.
                case 60:
                    {//CHF_PWR [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (double.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dfreq))
                            {
                                if (dfreq >= -110 && dfreq <= 5)
                                {
                                    // A grouped value such as "-1,000" parses to -1000 and has
                                    // already failed the range check before this line.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_PWR " + dfreq.ToString(CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHF_PWR [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_PWR 255"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                /*********** DME???XPDR PHASE COMMANDS ************/
                case 26:
                    {//CHA_PHASE [XYZ]
                        // Id 26 sets the first channel's phase as a whole number from 0 to 359.
                        // Unlike power and frequency it is parsed as a short, so "90.5" gives
                        // Invalid Argument instead of being rounded.
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA))
                            {
                                // 360 gives Out of Range. The value is not wrapped, so 370 is
                                // rejected rather than sent as 10.
                                if (ichannelA >= 0 && ichannelA <= 359)
                                {
                                    // The short is appended directly; for these non-negative
                                    // values this gives plain digits, for example "CHA_PHASE 45".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_PHASE " + ichannelA);
                                 }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHA_PHASE [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_PHASE 65535"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 33 sets the second channel's phase under the keyword CHB_PHASE, with the same
                // 0..359 whole-number rule.
                case 33:
                    {
                        //CHB_PHASE [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA))
                            {
                                if (ichannelA >= 0 && ichannelA <= 359)
                                {
                                    // For example, "180" is sent as "CHB_PHASE 180".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_PHASE " + ichannelA);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHB_PHASE [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_PHASE 65535"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 40 sets the third channel's phase under the keyword CHC_PHASE.
                case 40:
                    {//CHC_PHASE [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA))
                            {
                                // 0 and 359 both pass; -1 gives Out of Range.
                                if (ichannelA >= 0 && ichannelA <= 359)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_PHASE " + ichannelA);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHC_PHASE [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_PHASE 65535"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 47 sets the fourth channel's phase under the keyword CHD_PHASE.
                case 47:
                    {//CHD_PHASE [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // Comparing the TryParse result with true is the same test as using
                            // the result directly, as the first three phase cases do.
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA) == true)
                            {
                                if (ichannelA >= 0 && ichannelA <= 359)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_PHASE " + ichannelA);
                                }
                                else
                                {

                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHD_PHASE [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_PHASE 65535"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 54 sets the fifth channel's phase under the keyword CHE_PHASE, with the same
                // rules.
                case 54:
                    {
                        // CHE_PHASE [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA) == true)
                            {
                                if (ichannelA >= 0 && ichannelA <= 359)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_PHASE " + ichannelA);
                                }
                                else
                                {

                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHE_PHASE [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_PHASE 65535"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 61 sets the sixth channel's phase under the keyword CHF_PHASE.
                case 61:
                    {//CHF_PHASE [XYZ]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Int16.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out ichannelA) == true)
                            {
                                if (ichannelA >= 0 && ichannelA <= 359)
                                {
                                    // Here the short is formatted with ToString, which gives the
                                    // same digits as the plain concatenation in the other phase
                                    // cases.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_PHASE " + ichannelA.ToString());
                                }
                                else
                                {

                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }

                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHF_PHASE [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_PHASE 65535"); //hopefully this should work
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                /*********** TCAS COMMANDS***********/
                case 27:
                    {//CHA_PATH [TOP],[BOTTOM],[T1],[T2],[T3],[T4],[B1],[B2],[B3],[B4]
                        // Id 27 routes the first channel to one of ten antenna path names: TOP,
                        // BOTTOM, T1 to T4 or B1 to B4, matched without regard to letter case.
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // Each alternative upper-cases the argument again. The test passes
                            // when any one of the ten names matches exactly, so "T5", or "TOP"
                            // with a trailing space, fails.
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "BOTTOM") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T4") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B4") == 0)
                            {
                                // The name is sent as typed, not upper-cased, so "b2" goes out as
                                // "CHA_PATH b2".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_PATH " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHA_PATH [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_PATH " + dfreq);
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 34 sets the second channel's path under the keyword CHB_PATH, with the same
                // ten names.
                case 34:
                    {//CHB_PATH [TOP],[BOTTOM],[T1],[T2],[T3],[T4],[B1],[B2],[B3],[B4]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "BOTTOM") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T4") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B4") == 0)
                            {
                                // For example, "Bottom" passes and is sent as "CHB_PATH Bottom".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_PATH " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHB_PATH [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_PATH " + dfreq);
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 41 sets the third channel's path under the keyword CHC_PATH.
                case 41:
                    {//CHC_PATH [TOP],[BOTTOM],[T1],[T2],[T3],[T4],[B1],[B2],[B3],[B4]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "BOTTOM") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T4") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B4") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_PATH " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHC_PATH [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_PATH " + dfreq);
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 48 sets the fourth channel's path under the keyword CHD_PATH.
                case 48:
                    {//CHD_PATH [TOP],[BOTTOM],[T1],[T2],[T3],[T4],[B1],[B2],[B3],[B4]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // The list accepts T1 to T4 and B1 to B4 only; "T0" and "B5" give
                            // Invalid Argument.
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "BOTTOM") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T4") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B4") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_PATH " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHD_PATH [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_PATH " + dfreq);
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 55 sets the fifth channel's path under the keyword CHE_PATH.
                case 55:
                    {//CHE_PATH [TOP],[BOTTOM],[T1],[T2],[T3],[T4],[B1],[B2],[B3],[B4]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "BOTTOM") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T4") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B4") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_PATH " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHE_PATH [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_PATH " + dfreq);
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 62 sets the sixth channel's path under the keyword CHF_PATH, the last of the
                // six path cases.
                case 62:
                    {//CHF_PATH [TOP],[BOTTOM],[T1],[T2],[T3],[T4],[B1],[B2],[B3],[B4]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "TOP") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "BOTTOM") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "T4") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B1") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B2") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B3") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "B4") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_PATH " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //CHF_PATH [QUERY]
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_PATH " + dfreq);
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                /*********** ANTENNA AND RISE FALL TIME SWITCHING ***************/
                case 28:
                    {//RISEFALLA [MODE]
                        // Id 28 selects a rise/fall setting for the first channel by index. It is
                        // parsed as a byte, so only 0 to 255 can parse at all, and a negative
                        // number gives Invalid Argument.
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out firstByte))
                            {
                                // The lower bound always holds for a byte, so only the upper bound
                                // can reject: 5 passes and 6 gives Out of Range.
                                if (firstByte >= 0 && firstByte <= 5)
                                {
                                    // The byte is appended as digits, for example "RISEFALLA 2".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLA " + firstByte);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for query
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLA " + ((int)Enum.GetValues(typeof(eRiseFallIndex)).Cast<eRiseFallIndex>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 35 applies the same 0..5 index rule to the second channel under the keyword
                // RISEFALLB.
                case 35:
                    {//RISEFALLB[MODE]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out firstByte))
                            {
                                if (firstByte >= 0 && firstByte <= 5)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLB " + firstByte);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for query
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLB " + ((int)Enum.GetValues(typeof(eRiseFallIndex)).Cast<eRiseFallIndex>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 42 sets the third channel's rise/fall index under the keyword RISEFALLC, with
                // the same bounds.
                case 42:
                    {
                        //RISEFALLC[MODE]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1) //PARAMETER BORDERLINES FOR SWITCHING TIME ???
                        {
                            if (Byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out firstByte))
                            {
                                // "5" passes; "256" has already failed the byte parse and been
                                // answered with Invalid Argument.
                                if (firstByte >= 0 && firstByte <= 5)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLC " + firstByte);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for query
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLC " + ((int)Enum.GetValues(typeof(eRiseFallIndex)).Cast<eRiseFallIndex>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");

                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 49 sets the fourth channel's rise/fall index under the keyword RISEFALLD.
                case 49:
                    {
                        //RISEFALLD[MODE]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1) //PARAMETER BORDERLINES FOR SWITCHING TIME ???
                        {
                            if (Byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out firstByte))
                            {
                                if (firstByte >= 0 && firstByte <= 5)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLD " + firstByte);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for query
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLD " + ((int)Enum.GetValues(typeof(eRiseFallIndex)).Cast<eRiseFallIndex>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 56 sets the fifth channel's rise/fall index under the keyword RISEFALLE, with
                // the same 0..5 window.
                case 56:
                    {
                        //RISEFALLE[MODE]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1) //PARAMETER BORDERLINES FOR SWITCHING TIME ???
                        {
                            if (Byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out firstByte))
                            {
                                if (firstByte >= 0 && firstByte <= 5)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLE " + firstByte);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for query
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLE " + ((int)Enum.GetValues(typeof(eRiseFallIndex)).Cast<eRiseFallIndex>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 63 narrows the accepted indices to 0..3. Values 4 and 5, which are valid for
                // channels A to E, give Out of Range here. Its query still derives from the same
                // eRiseFallIndex as the others.
                case 63:
                    {
                        //RISEFALLF[MODE]
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1) //PARAMETER BORDERLINES FOR SWITCHING TIME ???
                        {
                            if (Byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out firstByte))
                            {
                                // Upper bound 3: "3" sends "RISEFALLF 3" and "4" gives Out of
                                // Range.
                                if (firstByte >= 0 && firstByte <= 3)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLF " + firstByte);
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for query
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("RISEFALLF " + ((int)Enum.GetValues(typeof(eRiseFallIndex)).Cast<eRiseFallIndex>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                /*********** MODUALTION COMMANDS ******************/
                case 29:
                    {//CHA_SIGNAL {OFF|ON}
                        // Id 29 switches the first channel's signal ON or OFF. Here an
                        // unrecognised word such as "MAYBE" is answered with Out of Range, not the
                        // Invalid Argument the mode and path cases use.
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0 || (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0))
                            {
                                // The word is sent as typed, so "off" sends "CHA_SIGNAL off".
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_SIGNAL " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for quere
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHA_SIGNAL QUERY");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 36 switches the second channel's signal under the keyword CHB_SIGNAL, with
                // the same ON/OFF rule and Out of Range reply for other words.
                case 36:
                    {//CHB_SIGNAL {OFF|ON}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0 || (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0))
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_SIGNAL " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for quere
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHB_SIGNAL QUERY");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 43 switches the third channel's signal under the keyword CHC_SIGNAL.
                case 43:
                    {//CHC_SIGNAL {OFF|ON}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0 || (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0))
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_SIGNAL " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for quere
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHC_SIGNAL QUERY");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 50 switches the fourth channel's signal under the keyword CHD_SIGNAL.
                case 50:
                    {//CHD_SIGNAL {OFF|ON}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0 || (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0))
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_SIGNAL " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for quere
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHD_SIGNAL QUERY");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 57 switches the fifth channel's signal under the keyword CHE_SIGNAL.
                case 57:
                    {
                        //CHE_SIGNAL {OFF|ON}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0 || (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0))
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_SIGNAL " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for quere
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHE_SIGNAL QUERY");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 64 switches the sixth channel's signal under the keyword CHF_SIGNAL, the last
                // of the six signal cases.
                case 64:
                    {
                        //CHF_SIGNAL {OFF|ON}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ON") == 0 || (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OFF") == 0))
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_SIGNAL " + ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString());
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            // With no single argument, element 4 decides between "CHF_SIGNAL
                            // QUERY" and Invalid Argument.
                            if ((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for quere
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("CHF_SIGNAL QUERY");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                /*********** OEM COMMAND ************/
                case 66: //OEM[XYZ]
                    {
                       // Id 66 selects an OEM index, and three checks run in order. The text must
                       // parse as a byte, the byte must be 0 to 15, and
                       // MELRITIXCommand.mytools.IsOEMValid must then accept it together with
                       // MELRITIXCommand._pkey. A parse failure or a refused index gives Invalid
                       // Argument; only the range step gives Out of Range.
                       if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            if (Byte.TryParse(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString(), out firstByte) == true)
                                {
                                if (firstByte >= 0 && firstByte <= 15)
                                {
                                    // The range test runs first, so IsOEMValid is called only for
                                    // 0..15. Its answer decides whether an in-range index becomes
                                    // the OEM command or an error.
                                    if (MELRITIXCommand.mytools.IsOEMValid(firstByte, MELRITIXCommand._pkey))
                                    {
                                        // For an accepted 3 the text is "OEM 3"; the byte is
                                        // appended as plain digits.
                                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("OEM " + firstByte);
                                    }
                                    else
                                    {
                                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    // For example, 16 gives Out of Range without calling
                                    // IsOEMValid.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                       else
                        {
                            if((bool)((Object[])lparsed[command_no])[4] == true)
                            {
                                //for query
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("OEM " + ((int)Enum.GetValues(typeof(eOEM)).Cast<eOEM>().Max() + 1));
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }

                /*********** PATHLOSS COMMANDS ****************/
                // Update 11/20/2017, pathloss commands
                //T1,dB -> 0, T2,dB -> 1, T3,dB -> 2, T4,dB -> 3, B1,dB -> 4, B2,dB -> 5, B3,dB -> 6, B4,dB -> 7, CLEAR -> 8
                case 67: //PATHLOSS[T1],[dB],[T2],[dB],[T3],[dB],[T4],[dB],[B1],[dB],[B2],[dB],[B3],[dB],[B4],[dB]
                    {
                        // Id 67 expects a single argument that is either CLEAR or an antenna name
                        // and a loss joined by a comma, such as "T1,5". The whole pair must arrive
                        // as one item, so a list of two items, "T1" and "5", gives Invalid
                        // Argument. There is no query form.
                        if(((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // CLEAR is checked first, before any splitting, and maps to code 8,
                            // one above the last antenna code.
                            if(string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(),"CLEAR")==0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 8");
                            }
                            else
                            {
                                // [T1],[dB] format
                                var v1 = ((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper().Split(',');
                                // Splitting on every comma means exactly two parts are needed:
                                // "T1,5" gives two, while "T1" gives one and "T1,5,6" gives three,
                                // and both of those are rejected.
                                if(v1.Length == 2)
                                {
                                    //  T1 , T2 ,  T3 ,  T4,   B1,   B2,   B3,   B4
                                    if( v1[0].CompareTo("T1")==0 || v1[0].CompareTo("T2") == 0 || v1[0].CompareTo("T3") == 0
                                    ||  v1[0].CompareTo("T4") == 0 || v1[0].CompareTo("B1") == 0 || v1[0].CompareTo("B2") == 0
                                    ||  v1[0].CompareTo("B3") == 0 || v1[0].CompareTo("B4") == 0)
                                    {
                                        // The loss text is parsed as a byte, which tolerates
                                        // whitespace and leading zeros, so " 07" parses as 7. A
                                        // fraction such as "2.5", or a negative value, fails here.
                                        if(byte.TryParse(v1[1],out firstByte) == true) //range 0-10
                                        {
                                            // 0 to 10 inclusive; 11 gives Out of Range.
                                            if(firstByte >= 0 && firstByte <= 10)
                                            {
                                                // Antenna codes run from T1..T4 to 0..3 and from
                                                // B1..B4 to 4..7. The loss is appended as the split
                                                // text, not the parsed byte, so "t2,07" is sent as
                                                // "PATHLOSS 1,07".
                                                if(v1[0].CompareTo("T1")==0)
                                                {
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 0," + v1[1]);
                                                }
                                                else if(v1[0].CompareTo("T2") == 0)
                                                {
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 1," + v1[1]);
                                                }
                                                else if(v1[0].CompareTo("T3") == 0)
                                                {
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 2," + v1[1]);
                                                }
                                                else if(v1[0].CompareTo("T4") == 0)
                                                {
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 3," + v1[1]);
                                                }
                                                else if(v1[0].CompareTo("B1") == 0)
                                                {
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 4," + v1[1]);
                                                }
                                                else if(v1[0].CompareTo("B2") == 0)
                                                {
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 5," + v1[1]);
                                                }
                                                else if(v1[0].CompareTo("B3") == 0)
                                                {
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 6," + v1[1]);
                                                }
                                                else if(v1[0].CompareTo("B4") == 0)
                                                {
                                                    // The name guard above and this chain list the same
                                                    // eight names. A name in only one of them would
                                                    // leave the buffer holding the previous call's text.
                                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("PATHLOSS 7," + v1[1]);
                                                }
                                            }
                                            else
                                            {
                                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Out of Range");
                                            }
                                        }
                                        else
                                        {
                                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                                        }
                                    }
                                    else
                                    {
                                        // A well-formed pair with an unknown name, such as "X1,3",
                                        // gives Invalid Argument.
                                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                                    }
                                }
                                else
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                                }
                            }
                        }
                        else
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        // Reached after every branch, so all replies from this case are reported
                        // as eSetCommand.
                        query = eRGSTypeOfQuery.eSetCommand;
                        return;
                    }
                // Id 68 sets the antenna switch position from a long or short name, in any letter
                // case. NORMAL or NOR gives 0, AMPLIFIER or AMP gives 1, and ATTENUATOR or ATT
                // gives 2. It has no query form and, like ids 11 to 13, does not assign query.
                case 68:
                    {//ANTENNAPSWITCH {NORMAL|NOR|AMPLIFIER|AMP|ATTENUATOR|ATT}
                        if (((ArrayList)((Object[])lparsed[command_no])[1]).Count == 1)
                        {
                            // The outer guard accepts six spellings; the inner chain folds each
                            // long and short pair onto one code.
                            if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "NORMAL") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "NOR") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "AMPLIFIER") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "AMP") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ATTENUATOR") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ATT") == 0)
                            {
                                if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "NORMAL") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "NOR") == 0)
                                {
                                    // For example, "nor" and "Normal" both send "ANTENNAPSWITCH
                                    // 0".
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ANTENNAPSWITCH 0");
                                }
                                else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "AMPLIFIER") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "AMP") == 0)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ANTENNAPSWITCH 1");
                                }
                                else if (string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ATTENUATOR") == 0 || string.Compare(((ArrayList)((Object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "ATT") == 0)
                                {
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ANTENNAPSWITCH 2");
                                }
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            // Zero or several arguments are rejected whatever element 4 holds.
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + ((Object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    // Ends with break; query keeps the caller's value on this path.
                    break;
                // Unknown ids land here and do nothing. MELRITIXCommand.command keeps the bytes of
                // the previous call and query keeps the caller's value, so the buffer alone cannot
                // tell an unhandled id from a repeat of the last command.
                default:
                    break;
            }

        }
    }
}
