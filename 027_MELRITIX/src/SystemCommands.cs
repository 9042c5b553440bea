/*
 * Turns one parsed SYSTEM command, taken from lparsed at index command_no, into ASCII command
 * bytes. Each entry is an object[]: slot 0 holds the UInt16 id that picks a case from
 * TPGEUtilities.eParmeters, slot 1 an ArrayList of arguments, and slot 2 the text placed inside
 * the angle brackets of every ACKCMDERROR reply. Each case checks how many arguments there are and
 * what form they take, then leaves the last command to send in MELRITIXCommand.command. Sequences
 * of more than one command append their earlier steps to lcommand in send order. Bad input does
 * not throw. It turns the final command into an ACKCMDERROR string, and lcommand is left alone.
 */
using System;
using System.Collections;
using System.Text;
namespace MELRITIX
{
	/// <summary>
	/// Static translator for the SYSTEM command set. It keeps no state of its own and writes only
	/// into MELRITIXCommand.command, lcommand and query.
	/// </summary>
	class SystemCommands
	{
		#region Commands Decoding 

		//
		// SYSTEM command set...
		//
        public static void DecodeCommands(ArrayList lparsed, int command_no, ref System.Collections.ArrayList lcommand, ref TPGEUtilities.eRGSTypeOfQuery query)
        {
            // Filled only by byte.TryParse in the TTG_GPIBADDR case. C# definite assignment lets
            // the out argument stand in for an initializer here.
            byte addr;
            // Set by int.TryParse in TTG_SETSENDPOINT, where it only proves that the port field is
            // an integer. The command that gets built copies the port text, not this value.
            int port = 0;

            // There is no default case. An id not listed here leaves MELRITIXCommand.command,
            // lcommand and query exactly as they were passed in.
            switch ((UInt16)((object[])lparsed[command_no])[0])
            {
                // The switch unboxes slot 0 straight to UInt16, so slot 0 must hold a boxed
                // UInt16. A boxed int or any other type throws InvalidCastException before any
                // case runs. An out-of-range command_no throws from the ArrayList indexer.
                case (UInt16)TPGEUtilities.eParmeters.RESET_TTG:
                    #region Reset TTG
                    // A reset takes no arguments. Any argument sends it to the ACKCMDERROR branch,
                    // and that branch adds nothing to lcommand and leaves query unchanged.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        // Stop all pending commands...
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("BEGINTTGRESET");
                        // Adding the array is safe even though MELRITIXCommand.command is reassigned
                        // next. GetBytes returns a new array each time, so the entry already in
                        // lcommand keeps its bytes.
                        lcommand.Add(MELRITIXCommand.command);

                        // Running output is stopped and capture switched off and cleared before
                        // any block, position or generator setting is changed. The steps below go
                        // to lcommand in exactly this order.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("STOPRUNNING");
                        lcommand.Add(MELRITIXCommand.command);

                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("CAPTURE OFF");
                        lcommand.Add(MELRITIXCommand.command);

                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("CAPTURE CLEAR");
                        lcommand.Add(MELRITIXCommand.command);

                        // Set M/L ATT Transmission Block #13
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("MLATTXBLOCK " + ((byte)13).ToString());
                        // ((byte)13).ToString() formats as "13", so the bytes sent are
                        // "MLATTXBLOCK 13". The same holds for TXBLOCK 13, INITGENS 0, SETTXMODE 7
                        // and FACTORY 7.
                        lcommand.Add(MELRITIXCommand.command);
                        // Reset DO-260...
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("RST_DO260");
                        lcommand.Add(MELRITIXCommand.command);
                        // set ATT Transmission Block #13
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("TXBLOCK " + ((byte)13).ToString());
                        lcommand.Add(MELRITIXCommand.command);
                        // Reset transponder...
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("RESETXPDR");
                        lcommand.Add(MELRITIXCommand.command);

                        // OWNLAT to 0
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("OWNLATSET 0");
                        lcommand.Add(MELRITIXCommand.command);

                        // OWNLONG to 0
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("OWNLONGSET 0");
                        lcommand.Add(MELRITIXCommand.command);

                        // OWNVR to 0
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("OWNVRSET 0");
                        lcommand.Add(MELRITIXCommand.command);

                        // Own altitude to 0
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("OWNALTITUDESET 0");
                        lcommand.Add(MELRITIXCommand.command);

                        // AA to 4
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("OWNAASET 4");
                        lcommand.Add(MELRITIXCommand.command);

                        // Reset driver scenario...
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("RST_SCENARIO");
                        lcommand.Add(MELRITIXCommand.command);

                        // Slant Range off
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SLANTRANGE OFF");
                        lcommand.Add(MELRITIXCommand.command);

                        // Init TTG...
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("INITGENS " + ((byte)0).ToString());
                        // These three set-up commands go to lcommand between SLANTRANGE OFF and
                        // the closing ENDTTGRESET. Counting from BEGINTTGRESET, a good reset
                        // leaves 19 entries in lcommand.
                        lcommand.Add(MELRITIXCommand.command);
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("SETTXMODE " + ((byte)7).ToString());
                        lcommand.Add(MELRITIXCommand.command);
                        MELRITIXCommand.command = System.Text.Encoding.ASCII.GetBytes("FACTORY " + ((byte)7).ToString());
                        lcommand.Add(MELRITIXCommand.command);
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ENDTTGRESET");
                        lcommand.Add(MELRITIXCommand.command);
                        // query is set only on the success path of this case. The error branch
                        // below keeps whatever query value the caller passed in.
                        query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                        // TTGREFRESHVERSION is not added to lcommand here. It stays in
                        // MELRITIXCommand.command as the final command of the reset.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGREFRESHVERSION");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    // Results: with no arguments, lcommand gains BEGINTTGRESET through ENDTTGRESET
                    // and command holds TTGREFRESHVERSION. With one or more arguments, command
                    // holds the error text and lcommand is unchanged.
                    break;
                // Like most query cases below, it sends one fixed word when there are no
                // arguments. It sets query to NO_RESPONSE whether the arguments were accepted or
                // not.
                case (UInt16)TPGEUtilities.eParmeters.TTG_STATUSBYTE:
                    #region TTG_STATUSBYTE
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGSTATUSBYTE");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    // Set after the if/else, so an argument error also leaves query as
                    // NO_RESPONSE.
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                // IDN does not look at slot 1. Extra arguments are ignored, not rejected, and the
                // same holds for the four cases that follow.
                case (UInt16)TPGEUtilities.eParmeters.IDN:
                    #region IDN
                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("IDENTIFICATION");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.SYSTEMERROR:
                    #region SYSTEM:ERROR?
                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SYSTEMERRORQUERY");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.CLSESREXECERROR:
                    #region CLSESREXECERROR?
                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("CLSESREXECERROR");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                // Like IDN, any arguments are ignored and the fixed ESRQUERY word is always
                // produced.
                case (UInt16)TPGEUtilities.eParmeters.ESRQUERY:
                    #region ESR1?
                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ESRQUERY");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.OPTQUERY:
                    #region OPT?
                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("OPTQUERY");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                // Unlike the query cases, REBOOT_TTG never assigns query, so the caller's value
                // passes through untouched.
                case (UInt16)TPGEUtilities.eParmeters.REBOOT_TTG:
                    #region reboot
                    // Reboot accepts no arguments. An argument gives only the error text, with no
                    // STOPRUNNING queued.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        // STOPRUNNING goes into lcommand first, so it is sent ahead of the REBOOT
                        // word left in command.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("STOPRUNNING");
                        lcommand.Add(MELRITIXCommand.command);

                        // REBOOT is not added to lcommand. It remains in MELRITIXCommand.command
                        // as the last command of the pair.
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("REBOOT");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;
                // Same two-step pattern as REBOOT_TTG: STOPRUNNING in lcommand, SHUTDOWN left in
                // command, and query never assigned.
                case (UInt16)TPGEUtilities.eParmeters.SHUTDOWN_TTG:
                    #region shutdown
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("STOPRUNNING");
                        lcommand.Add(MELRITIXCommand.command);

                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SHUTDOWN");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;
                // Produces SUNPASS only when there are no arguments. query is not assigned in this
                // case.
                case (UInt16)TPGEUtilities.eParmeters.SUNRAYS:
                    #region SenseSUNRAYS
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SUNPASS");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_ACCESS:
                    #region TTGACCESS RMT or LCL
                    // Exactly one argument is required. Zero or two or more fall through to the
                    // outer error branch.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // The test is case-insensitive because the argument is upper-cased first.
                        // RMT, REMOTE, LCL and LOCAL in any mix of case are accepted, and anything
                        // else gets the error reply.
                        if (String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "RMT") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "LCL") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "REMOTE") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "LOCAL") == 0)
                        {
                            // The long and short forms fold onto one wire form. For example,
                            // "remote" becomes "TTGACCESS RMT" and "Local" becomes "TTGACCESS
                            // LCL".
                            if (String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "RMT") == 0 ||
                                String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "REMOTE") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGACCESS RMT");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGACCESS LCL");
                            }
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    // Placed after both error branches, so every path through TTG_ACCESS ends with
                    // query set to NO_RESPONSE.
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_NAME:
                    #region TTGNAME
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGNAME");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.TTG_PKEY:
                    #region TTGPKEY
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGPKEY");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.FEATURES_TTG:
                    #region TTGFEATURES
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGFEATURES");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.RGSEMU_QUERY:
                    #region RGSEMUQUERY
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("RGSEMUQUERY");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.TTG_FFSPEMUTYPE:
                    #region TTG_FFSEMUTYPE
                    // Takes exactly one argument, which must match one of six fixed strings.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // This is a text comparison, not a numeric one. "6" passes, but "06",
                        // "6.0" or " 6" with a space are rejected as Invalid Argument.
                        // Upper-casing has no effect on digits.
                        if (String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "11") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "6") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "16") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "20") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "21") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "26") == 0)
                        {
                            // The accepted text is forwarded unchanged, so an argument of "21"
                            // produces "RGSEMU 21".
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("RGSEMU " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper());
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.TTG_PNUMBER:
                    #region TTGTTGPNUMBER
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGPNUMBER");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_SNUMBER:
                    #region TTGTTGSNUMBER
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGSNUMBER");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_HW:
                    #region TTGHW
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGHW");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_SW:
                    #region TTGSW
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGSW");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_MADEIN:
                    #region TTG_MADEIN
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGMADEIN");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_SETPN:
                    #region TTGSETTTGPN
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // The single argument is expected to hold both values joined by a comma.
                        // Two separate argument entries fail the Count == 1 test above.
                        String[] parms = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');
                        // There must be exactly two comma-separated parts, and neither may be
                        // empty. "A1,B2" passes. "A1," has an empty second part, and "A,B,C" has
                        // three parts, so both give Invalid Argument.
                        if (parms.Length == 2 && parms[0].Length > 0 && parms[1].Length > 0)
                        {
                            // Rebuilt from the two parts with one comma, so on success the text
                            // sent equals the input. "A1,B2" becomes "SETPN A1,B2". The content of
                            // each part is not checked.
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETPN " + parms[0] + "," + parms[1]);
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_SETSN:
                    #region TTGSSETTTGSN
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Same split-and-check rules as TTG_SETPN, with SETSN as the command word.
                        String[] parms = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');
                        if (parms.Length == 2 && parms[0].Length > 0 && parms[1].Length > 0)
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETSN " + parms[0] + "," + parms[1]);
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.TTG_SETPKEY:
                    #region SETPKEY
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Splits on '-' only to check the shape. The command sent reuses the whole
                        // argument text, not the parts.
                        String[] parms = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split('-');
                        // There must be exactly six dash-separated groups, none empty.
                        // "a-b-c-d-e-f" passes. "a-b-c-d-e" (five groups) and "a--c-d-e-f" (an
                        // empty group) are rejected. Group length and characters are not checked.
                        if (parms.Length == 6 && parms[0].Length > 0 && parms[1].Length > 0 && parms[2].Length > 0 && parms[3].Length > 0 && parms[4].Length > 0 && parms[5].Length > 0)
                        {
                            // The argument text is forwarded as given, so its case and any spaces
                            // inside the groups reach the command unchanged.
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETPKEY " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString());
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.TTG_SETPASSWORD:
                    #region TTGSETPASSWORD
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // One argument holding three comma-separated values is expected.
                        String[] parms = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');
                        // Exactly three non-empty parts are needed. "x,y,z" passes, while "x,,z"
                        // and "x,y" give Invalid Argument. The parts themselves are not inspected
                        // further.
                        if (parms.Length == 3 && parms[0].Length > 0 && parms[1].Length > 0 && parms[2].Length > 0)
                        {
                            // The parts are joined back with commas in their original order,
                            // giving "SETPASSWORD x,y,z".
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETPASSWORD " + parms[0] + "," + parms[1] + "," + parms[2]);
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;


                case (UInt16)TPGEUtilities.eParmeters.TTG_SETSENDPOINT:
                    #region TTG_SETSENDPOINT
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        String[] parms = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');
                        // The five comma fields are checked left to right with short-circuit &&: a
                        // non-empty name, then whatever MELRITIXCommand.mytools.IsIPAddressValid
                        // accepts, then a port text that int.TryParse can read. The first failure
                        // skips the remaining checks and selects the outer error reply.
                        if (parms.Length == 5 && parms[0].Length > 0 && MELRITIXCommand.mytools.IsIPAddressValid(parms[1]) && int.TryParse(parms[2], out port))
                        {
                            // The fourth field must be ON or OFF in any case. Any other value,
                            // including an empty field, gives Invalid Argument.
                            if (String.Compare(parms[3].ToUpper(), "ON") == 0 || String.Compare(parms[3].ToUpper(), "OFF") == 0)
                            {
                                if (String.Compare(parms[4].ToUpper(), "ON") == 0 || String.Compare(parms[4].ToUpper(), "OFF") == 0)
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SETSENDPOINT " + parms[0] + "," + parms[1] + "," + parms[2] + "," + (String.Compare(parms[3].ToUpper(), "ON") == 0 ? "True" : "False") + "," + (String.Compare(parms[4].ToUpper(), "ON") == 0 ? "True" : "False"));
                                else
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                            else
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_HDVI:
                    #region TTG_HDVI
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGHDVI");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_LASTCAL:
                    #region TTGLASTCAL
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGLASTCAL");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;
                case (UInt16)TPGEUtilities.eParmeters.TTG_VERSION:
                    #region TTGVERSION
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGVERSION");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.TTG_GPIBADDR:
                    #region TTGGPIBADDR

                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // byte.TryParse fails for text that is not a whole number in 0..255, such
                        // as "abc", "-1" or "300". Those give Invalid Argument, which is not the
                        // same reply as Out of Range.
                        if (byte.TryParse(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString(), out addr))
                        {
                            // A value that parses but is 0 or 32..255 gives Out of Range. "5"
                            // gives "GPIBPAD 5". The command is built from the parsed byte, so
                            // "05" also gives "GPIBPAD 5".
                            if (addr >= 1 && addr <= 31)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("GPIBPAD " + addr);
                            else
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Out of Range");
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.REQ_MS_ADDR_FORMAT:
                    #region REQ_MS_ADDR_FORMAT (Requirement No. 2-709)

                    // This is a query form that accepts no arguments. Any argument gets the error
                    // reply, and query is still set below.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGMSADDRFORMATQUERY");
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    break;

                case (UInt16)TPGEUtilities.eParmeters.SET_MS_ADDR_FORMAT:
                    #region SET_MS_ADDR_FORMAT (Requirement No. 2-712)

                    // Exactly one argument is required. Its upper-cased value must be H, HEX, O or
                    // OCTAL.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Both the one-letter and full-word forms are accepted in any case. "hex"
                        // and "o" pass, while "HEXA" or "8" give Invalid Argument.
                        if (String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "H") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "HEX") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "O") == 0 ||
                            String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "OCTAL") == 0)
                        {
                            // Everything that passed the test above and is not H or HEX must be O
                            // or OCTAL, so the else branch sends the octal form.
                            if (String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "H") == 0 ||
                                String.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "HEX") == 0)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGMSADDRFORMAT H");
                            }
                            else
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("TTGMSADDRFORMAT O");
                            }
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    else
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    // Assigned on every path of this case, including both error branches.
                    query = TPGEUtilities.eRGSTypeOfQuery.NO_RESPONSE;
                    #endregion
                    // This is the last case in the switch. An id not listed falls past it and
                    // leaves command, lcommand and query unchanged.
                    break;
            }
        }
        #endregion
    }
}
