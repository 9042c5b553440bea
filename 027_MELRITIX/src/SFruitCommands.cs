/*
 * Translates one parsed client command into the ASCII bytes sent on to the instrument, or into an
 * ACKCMDERROR reply when its arguments fail validation. DecodeCommands reads the entry at
 * command_no from lparsed and switches on its numeric command id. It checks the argument count
 * first, then the format and range of each value, and writes the outcome into the static
 * MELRITIXCommand.command buffer, which the caller reads after the call. A successful command
 * starts with SFRUITONOFF, SFRUIT, LOADSFRUIT or SAVESFRUIT, usually followed by a sub-command
 * code and comma-separated values. An error reply echoes the original command text in angle
 * brackets and names the reason.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.IO;
using System.Text;
using TPGEUtilities;

namespace MELRITIX
{
    /// <summary>
    /// Holds only the static decoder below and keeps no state of its own.
    /// </summary>
    class SFruitCommands
    {
        /// <summary>
        /// Expects lparsed[command_no] to be an object array holding the command id as a boxed int
        /// at [0], an ArrayList of argument strings at [1] and the raw command text at [2]. The
        /// casts throw InvalidCastException if that shape differs. Only the cmdLOADSFRUIT case
        /// assigns query; every other path leaves the caller's value unchanged.
        /// </summary>
        public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
        {
            ArrayList larguments = new ArrayList();
            // Scratch values filled by the TryParse calls. Each case assigns them before reading
            // them, so nothing carries over from an earlier command.
            byte bsfParameter = 0;
            short shtsfParameter1 = 0;
            short shtsfParameter2 = 0;
            string[] sfSplit;

            // Unboxing with (int) needs a boxed int exactly; a boxed short or long throws here.
            // There is no default case, so an id not listed below leaves MELRITIXCommand.command
            // as it was.
            switch ((int)((object[])lparsed[command_no])[0])
            {
                #region cmdSFRUITONOFF
                // Takes no arguments and always sends ON. Any argument at all produces an Invalid
                // Argument reply.
                case (int)myCommands.cmdSFRUITONOFF:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUITONOFF " + "ON");
                    }
                    else
                    {
                        // With raw text "SFRUITONOFF X", the reply is the bytes of "ACKCMDERROR
                        // <SFRUITONOFF X> Invalid Argument".
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion

                #region cmdSFRUITClearAll
                // Takes no arguments. The sub-command code is followed by a fixed ",False" flag.
                case (int)myCommands.cmdSFRUITClearAll:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        // The enum value is converted to its integer text, giving "SFRUIT
                        // <code>,False".
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_ClearAll).ToString() + ",False");
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion

                #region cmdLOADSFRUIT
                // Needs exactly one argument: the file name passed on to the instrument.
                case (int)myCommands.cmdLOADSFRUIT:

                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        // Rejects the name if it contains any character from
                        // Path.GetInvalidFileNameChars. Because '/' is in that set on every
                        // platform, a name carrying a directory part is refused with Invalid File
                        // Name.
                        if (((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().IndexOfAny(Path.GetInvalidFileNameChars())== -1)
                        {                            
                                // The name is sent exactly as given; it is not upper-cased or
                                // trimmed.
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("LOADSFRUIT " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString());
                        }
                        else
                        {
                            //command provided to cmdLOADSFRUIT is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid File Name");
                        }
                    }
                    else
                    {
                        //command provided to cmdLOADSFRUIT is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");  
                    }
                    // Runs after both the success and error branches, so the query type becomes
                    // eRGSSetupandLog even when the reply is an error.
                    query = eRGSTypeOfQuery.eRGSSetupandLog;
                    break;
                #endregion

                #region cmdSAVESFRUIT
                // Same one-argument and file-name checks as cmdLOADSFRUIT. Unlike that case, it
                // does not change query.
                case (int)myCommands.cmdSAVESFRUIT:

                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        if (((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
                        {
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("SAVESFRUIT " + ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString());
                        }
                        else
                        {
                            //command provided to cmdSAVESFRUIT is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid File Name");
                        }
                    }
                    else
                    {
                        //command provided to cmdSAVESFRUIT is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion

                #region cmdSFRUITStop
                // Takes no arguments. The output is the sub-command code alone, with no trailing
                // values.
                case (int)myCommands.cmdSFRUITStop:
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 0)
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_STOP).ToString());
                    }
                    else
                    {
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion

                #region cmdSFRUITOnAllOneElement
                // Takes one argument, an element index from 0 through 6.
                case (int)myCommands.cmdSFRUITOnAllOneElement:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //if sticky validate the argument and send the command to the FG
                        if (byte.TryParse(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString(), out bsfParameter))
                        {
                            // byte.TryParse has already rejected negatives, fractions and values
                            // above 255 as Invalid Argument, so this test decides only 0–6 against
                            // 7–255. For example, "3" gives "SFRUIT <code>,3", "7" gives Out of
                            // Range, and "-1" gives Invalid Argument.
                            if (bsfParameter >= 0 && bsfParameter <= 6)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_StartInjectionAllOneElement).ToString() + "," + bsfParameter);
                            }
                            else
                            {
                                //command provided to cmdSFRUITOnAllOneElement is not acceptable, SERVER ACK COMMAND ERROR
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            //command provided to cmdSFRUITOnAllOneElement is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        //command provided to cmdSFRUITOnAllOneElement is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion

                #region cmdSFRUITOnAllOneElementMultiApex
                // Same validation as cmdSFRUITOnAllOneElement; only the sub-command code differs.
                case (int)myCommands.cmdSFRUITOnAllOneElementMultiApex:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //if sticky validate the argument and send the command to the FG
                        if (byte.TryParse(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString(), out bsfParameter))
                        {
                            // Accepts 0 through 6. Values from 7 to 255 give Out of Range, and
                            // anything TryParse rejects gives Invalid Argument.
                            if (bsfParameter >= 0 && bsfParameter <= 6)
                            {
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_StartInjectionAllSameElementMultiApex).ToString() + "," + bsfParameter);
                            }
                            else
                            {
                                //command provided to cmdSFRUITOnAllOneElementMultiApex is not acceptable, SERVER ACK COMMAND ERROR
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Out of Range");
                            }
                        }
                        else
                        {
                            //command provided to cmdSFRUITOnAllOneElementMultiApex is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        //command provided to cmdSFRUITOnAllOneElementMultiApex is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion

                #region cmdSFRUITFreq
                // The two numbers arrive as one comma-joined argument such as "-50,1000", which is
                // why the count must be exactly 1 and the string is split here.
                case (int)myCommands.cmdSFRUITFreq:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //split string argument at the separator(s)
                        sfSplit = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');

                        //verify the split string has 2 parameters
                        if (sfSplit.Length >= 2)
                        {
                            //validate both arguments
                            if (short.TryParse(sfSplit[0], out shtsfParameter1) && short.TryParse(sfSplit[1], out shtsfParameter2))
                            {
                                //check is parameters are within limits
                                if ((shtsfParameter1 >= -89 && shtsfParameter1 <= -20) && (shtsfParameter2 >= 0 && shtsfParameter2 <= 24137))
                                {
                                    // Parsed values are re-emitted from the shorts, so input "
                                    // -50, 1000" becomes "SFRUIT <code>,-50,1000" with the
                                    // whitespace removed.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_SetFrequency).ToString() + "," + shtsfParameter1 + "," + shtsfParameter2);
                                }
                                else
                                {
                                    //command provided to cmdSFRUITFreq is not acceptable, SERVER ACK COMMAND ERROR
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                //command provided to cmdSFRUITFreq is not acceptable, SERVER ACK COMMAND ERROR
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            //command provided to cmdSFRUITFreq is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        //command provided to cmdSFRUITFreq is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }
                    break;
                #endregion

                #region cmdSFRUITPulseWidth
                // Parsed and split like cmdSFRUITFreq; only the upper limit of the second value
                // and the sub-command code differ.
                case (int)myCommands.cmdSFRUITPulseWidth:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //split string argument at the separator(s)
                        sfSplit = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');

                        //verify the split string has 2 parameters
                        if (sfSplit.Length >= 2)
                        {
                            //validate both arguments
                            if (short.TryParse(sfSplit[0], out shtsfParameter1) && short.TryParse(sfSplit[1], out shtsfParameter2))
                            {
                                //check is parameters are within limits
                                if ((shtsfParameter1 >= -89 && shtsfParameter1 <= -20) && (shtsfParameter2 >= 0 && shtsfParameter2 <= 4124))
                                {
                                    // Produces "SFRUIT <code>,<first>,<second>" from the parsed
                                    // shorts.
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_SetPW).ToString() + "," + shtsfParameter1 + "," + shtsfParameter2);
                                }
                                else
                                {
                                    //command provided to cmdSFRUITPulseWidth is not acceptable, SERVER ACK COMMAND ERROR
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Out of Range");
                                }
                            }
                            else
                            {
                                //command provided to cmdSFRUITPulseWidth is not acceptable, SERVER ACK COMMAND ERROR
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            //command provided to cmdSFRUITPulseWidth is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        //command provided to cmdSFRUITPulseWidth is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    }                    
                    break;
                #endregion

                #region cmdSFRUITBearCoeff
                // Argument is "label,value". The label is matched after ToUpper, so "df17,50" and
                // "DF17,50" are treated the same.
                case (int)myCommands.cmdSFRUITBearCoeff:
                    //figure whether sticky or query
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                    {
                        //split string argument at the separator(s)
                        sfSplit = ((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().Split(',');

                        //verify the split string has 2 parameters
                        if (sfSplit.Length >= 2)
                        {
                            //validate first argument
                            if ((string.Compare(sfSplit[0].ToUpper(), "DF4") == 0) ||
                                (string.Compare(sfSplit[0].ToUpper(), "DF5") == 0) ||
                                (string.Compare(sfSplit[0].ToUpper(), "DF17") == 0) ||
                                (string.Compare(sfSplit[0].ToUpper(), "DF20") == 0) ||
                                (string.Compare(sfSplit[0].ToUpper(), "DF21") == 0))
                            {
                                // The value must parse as a byte. Text such as "abc" or "-1" gives
                                // Invalid Argument before the 0–100 check is reached.
                                if (byte.TryParse(sfSplit[1], out bsfParameter))
                                {

                                    //check is parameters are within limits
                                    if (bsfParameter >= 0 && bsfParameter <= 100)
                                    {
                                        // Maps each label to an eSFruitStandardBearCoeff member,
                                        // and the output carries that member's integer value
                                        // rather than the label text.
                                        switch (sfSplit[0].ToUpper())
                                        {
                                            case "DF4":
                                                // "DF4,20" becomes "SFRUIT <code>,<SFBearCoeff5Pairs
                                                // value>,20".
                                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_SetBearingCoefficients).ToString() + "," + (int)eSFruitStandardBearCoeff.SFBearCoeff5Pairs + "," + bsfParameter);
                                                break;
                                            case "DF5":
                                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_SetBearingCoefficients).ToString() + "," + (int)eSFruitStandardBearCoeff.SFBearCoeffUnits + "," + bsfParameter);
                                                break;
                                            // "df17,50" is upper-cased to DF17 and sent as "SFRUIT
                                            // <code>,<SFBearCoeff2Degrees value>,50".
                                            case "DF17":
                                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_SetBearingCoefficients).ToString() + "," + (int)eSFruitStandardBearCoeff.SFBearCoeff2Degrees + "," + bsfParameter);
                                                break;
                                            case "DF20":
                                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_SetBearingCoefficients).ToString() + "," + (int)eSFruitStandardBearCoeff.SFBearCoeff4Degrees + "," + bsfParameter);
                                                break;
                                            case "DF21":
                                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("SFRUIT " + ((int)eSFruitCommands.SFRUIT_SetBearingCoefficients).ToString() + "," + (int)eSFruitStandardBearCoeff.SFBearCoeff5Degrees + "," + bsfParameter);
                                                break;
                                            default:
                                                //command provided to cmdSFRUITBearCoeff is not acceptable, SERVER ACK COMMAND ERROR
                                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        //command provided to cmdSFRUITBearCoeff is not acceptable, SERVER ACK COMMAND ERROR
                                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Out of Range");
                                    }
                                }
                                else
                                {
                                    //command provided to cmdSFRUITBearCoeff is not acceptable, SERVER ACK COMMAND ERROR
                                    MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                                }
                            }
                            else
                            {
                                //command provided to cmdSFRUITBearCoeff is not acceptable, SERVER ACK COMMAND ERROR
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                            }
                        }
                        else
                        {
                            //command provided to cmdSFRUITBearCoeff is not acceptable, SERVER ACK COMMAND ERROR
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                        }
                    }
                    else
                    {
                        //command provided to cmdSFRUITBearCoeff is not acceptable, SERVER ACK COMMAND ERROR
                        MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    } 

                    // query is left unchanged for this command on every path.
                    break;
                #endregion

            }
        }
    }
}
