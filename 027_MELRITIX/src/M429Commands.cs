/*
 * Builds the ASCII command text for one M429 operator command and stores it in the shared static
 * buffer MELRITIXCommand.command. DecodeCommands takes the entry at command_no from the parsed
 * list, switches on its operation code, and then checks that entry's argument list. A single
 * argument must match one of three accepted names, each of which maps to an enum value. Zero or
 * several arguments are settled by a bool flag: either a computed value one past the largest enum
 * member is sent, or an error reply is stored. Each handled case produces either "M429
 * option,type,value" or "ACKCMDERROR <text> Invalid Argument". Because the result lives in static
 * state, a caller has to read MELRITIXCommand.command after this call and before the next decode
 * replaces it.
 */
namespace MELRITIX
{
    using System.Collections;
    using System.Text;
    using TPGEUtilities;
    using System;
    using System.Linq;

    /// <summary>
    /// Turns one parsed operator command for the M429 test mode into the ASCII text sent to the
    /// test unit. The result is written to MELRITIXCommand.command, not returned.
    /// </summary>
    class M429Commands
    {
        /// <summary>
        /// lparsed holds one object[] per parsed command, and this method reads only the entry at
        /// command_no. In that entry, element 0 is the operation code, element 1 is the ArrayList
        /// of arguments, element 2 is the text echoed inside error replies, and element 4 is a bool
        /// flag; element 3 is not read here. A command_no outside the list makes the ArrayList
        /// indexer throw ArgumentOutOfRangeException before anything is written.
        /// </summary>
        public static void DecodeCommands(ArrayList lparsed, int command_no, ref ArrayList lcommand, ref eRGSTypeOfQuery query)
        {
            ArrayList lbytes = new ArrayList();

            // The cast unboxes, so element 0 must hold a boxed uint exactly. A boxed int or any
            // other numeric type throws InvalidCastException here, and in that case
            // MELRITIXCommand.command is left untouched.
            uint operation = (uint)((object[])lparsed[command_no])[0];

            // C# case labels must be compile-time constants, so every OPTION_SEL_ name used below
            // is a const on MELRITIXCommand, and two labels with the same value would not compile.
            // Each handled case has the same three outcomes: one recognised argument, any other
            // single argument, or an argument count other than one, which is settled by flag [4].
            switch (operation)
            {
                // The accepted names are compared after ToUpper, so a1b1, A1b1 and A1B1 all select
                // the same channel. The reply is the M429 prefix and a space followed by three
                // comma-separated decimal numbers. For example, if ChannelConfigArinc, Channel and
                // A2B2 had the values 5, 1 and 2, the text would be M429 5,1,2.
                case MELRITIXCommand.OPTION_SEL_M429_CHANNEL_CONFIG_ARINC:  //option 1520
                    // With exactly one argument it is validated by name. With zero or several
                    // arguments, flag [4] decides between the whole-channel value and an error
                    // reply. Both paths fully overwrite MELRITIXCommand.command.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                        {
                            // The outer condition has already shown that the argument is one of
                            // the three names, so exactly one branch of this if/else-if chain runs
                            // and no final else is needed. The argument is read again and
                            // upper-cased for each comparison, so changing an accepted name means
                            // editing both the outer test and the matching branch here.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A1B1);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A2B2);



                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A3B3);



                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eM429Positions>(Enum.GetValues(typeof(eM429Positions))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    // Leaving the switch here keeps the text just assigned, because nothing after
                    // the switch touches MELRITIXCommand.command.
                    break;

                // Handles the transmit-schedule option with the same three channel names and the
                // same error reply as the case above. Only the first field changes, to
                // eRGSM429Options.ChannelConfigTxSchArinc, while the second field stays
                // eRGSM429OptionTypes.Channel.
                case MELRITIXCommand.OPTION_SEL_M429_CHANNEL_CONFIG_TX_SCH_ARINC:     //option 1521
                    // There are no braces, so each else binds to the nearest unmatched if. The
                    // first else below pairs with the name check and the second with this Count
                    // test. Adding a second statement to any branch needs braces; without them the
                    // pairing shifts and a different reply is produced.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                        {
                            // Each matched name selects the eM429Positions member of the same
                            // name. The cast to byte makes the concatenation append that member's
                            // number, not its name.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A1B1);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A2B2);



                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A3B3);



                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eM429Positions>(Enum.GetValues(typeof(eM429Positions))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    
                    // In the path for any count other than one, the last field is one past the
                    // highest eM429Positions value, found with Enum.GetValues, Cast and Max. For
                    // example, if the highest member were 3, the text would end in 4. The addition
                    // is done in int, so a highest value of 255 gives 256 rather than wrapping to
                    // a byte value.
                    break;

                // Handles the receive-schedule option in the same shape as the two cases above,
                // with eRGSM429Options.ChannelConfigRxSchArinc as the first field. The count test
                // is only for exactly one, so an empty list and a list of two names both reach the
                // flag check. With the flag set, any extra names are ignored and the computed
                // value is sent instead.
                case MELRITIXCommand.OPTION_SEL_M429_CHANNEL_CONFIG_RX_SCH_ARINC:      //option 1523 
                    // Element 1 is cast to ArrayList before Count is read, so an entry whose
                    // element 1 is some other collection type throws InvalidCastException rather
                    // than producing an error reply.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                        {
                            // The matched name is upper-cased but not trimmed, so an argument such
                            // as " A1B1" with a leading space fails the outer test and gets the
                            // Invalid Argument reply.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigRxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A1B1);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigRxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A2B2);



                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigRxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A3B3);



                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigRxSchArinc + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eM429Positions>(Enum.GetValues(typeof(eM429Positions))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    // An error reply echoes element 2 between angle brackets. The (string) cast
                    // turns a null there into an empty insertion, giving ACKCMDERROR <> Invalid
                    // Argument, while a non-string object throws InvalidCastException.
                    break;

                // Handles the transmit-rate option with the same channel names; only the first
                // field, eRGSM429Options.ChannelConfigTxRate, sets this reply apart from the other
                // channel configuration replies.
                case MELRITIXCommand.OPTION_SEL_M429_CHANNEL_CONFIG_TX_RATE:           //option 1525 
                    // Flag [4] is unboxed with a (bool) cast, so it is read only when the count is
                    // not one. In that path a missing or non-bool element 4 throws instead of
                    // producing a reply.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                        {
                            // As in the other channel cases, the three comparisons are independent
                            // string tests, so the order of A1B1, A2B2 and A3B3 in this chain does
                            // not change which branch runs.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxRate + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A1B1);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxRate + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A2B2);



                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxRate + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A3B3);



                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.ChannelConfigTxRate + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eM429Positions>(Enum.GetValues(typeof(eM429Positions))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    // For this option, a count other than one with the flag set appends the same
                    // computed channel value as the other channel cases, one past the highest
                    // eM429Positions member.
                    break;

                // The word cases differ from the channel cases in two fields. The first number
                // comes from e429Config instead of eRGSM429Options, and the second is
                // eRGSM429OptionTypes.Word. The argument is a label written as digits and compared
                // as text, so 0110 is rejected as an invalid argument even though it has the same
                // numeric value as 110.
                case MELRITIXCommand.OPTION_SEL_M429_LATITUDE_WORD:                    //option 1522 
                    // ToUpper has no effect on these digit strings. The accepted latitude labels
                    // are exactly 110, 254 and 310.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "110") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "254") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "310") == 0)
                        {
                            // Argument 110 maps to the member L110120, 254 to L254 and 310 to
                            // L310. The number appended is the member's underlying value cast to
                            // byte, not the digits the operator typed.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "110") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Latitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eLatitude429Labels.L110120);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "254") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Latitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eLatitude429Labels.L254);



                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "310") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Latitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eLatitude429Labels.L310);



                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Latitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eLatitude429Labels>(Enum.GetValues(typeof(eLatitude429Labels))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    // With a count other than one and the flag set, the last field is one past the
                    // highest eLatitude429Labels value. For example, if the highest latitude
                    // member were 2, the reply would end in 3.
                    break;

                // The longitude word works like the latitude word, but with e429Config.Longitude
                // in the first field and eLongitude429Labels supplying the third.
                case MELRITIXCommand.OPTION_SEL_M429_LONGITUDE_WORD:                   //option 1524 
                    // The accepted longitude labels are 111, 255 and 311, compared as exact text.
                    // Any other single argument, including a latitude label such as 110, gets the
                    // Invalid Argument reply.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "111") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "255") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "311") == 0)
                        {
                            // Argument 111 maps to L111121, 255 to L255 and 311 to L311, and each
                            // member's number is appended after the Word type field.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "111") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Longitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eLongitude429Labels.L111121);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "255") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Longitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eLongitude429Labels.L255);



                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "311") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Longitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eLongitude429Labels.L311);

                            
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Longitude + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eLongitude429Labels>(Enum.GetValues(typeof(eLongitude429Labels))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    // The computed value for this case comes from eLongitude429Labels, so adding a
                    // longitude member raises the number sent when the count is not one.
                    break;

                // The heading word uses e429Config.Heading as its first field and takes labels
                // from eHeading429Labels.
                case MELRITIXCommand.OPTION_SEL_M429_HEADING_WORD:                     //option 1526 
                    // The accepted heading labels are 320, 314 and 313. Because they are distinct
                    // strings, the order in which they are tested does not affect the result.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "320") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "314") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "313") == 0)
                        {
                            // Argument 320 maps to L320, 314 to L314 and 313 to L313, each cast to
                            // byte before being appended.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "320") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Heading + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eHeading429Labels.L320);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "314") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Heading + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eHeading429Labels.L314);



                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "313") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Heading + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + (byte)eHeading429Labels.L313);

                            
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)e429Config.Heading + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Word + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eHeading429Labels>(Enum.GetValues(typeof(eHeading429Labels))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");

                    // With a count other than one and the flag set, the last field is one past the
                    // highest eHeading429Labels value, computed in int as in the other cases.
                    break;

                // This case is written as the literal 1528 instead of a named constant, so it
                // matches only when element 0 unboxes to exactly that value. It takes the same
                // channel names as the configuration cases and puts eRGSM429Options.Command in the
                // first field.
                case 1528:
                    // The same argument rules apply here: exactly one argument must be A1B1, A2B2
                    // or A3B3 in any letter case, and any other count falls through to the flag
                    // check.
                    if (((ArrayList)((object[])lparsed[command_no])[1]).Count == 1)
                        if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0 || string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                        {
                            // Each channel name is sent as its eM429Positions number after
                            // eRGSM429OptionTypes.Channel, which gives the same second and third
                            // fields as the configuration cases for that channel.
                            if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A1B1") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.Command + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A1B1);


                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A2B2") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.Command + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A2B2);



                            
                            else if (string.Compare(((ArrayList)((object[])lparsed[command_no])[1])[0].ToString().ToUpper(), "A3B3") == 0)
                                MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.Command + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + (byte)eM429Positions.A3B3);
                        }
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    else
                        if ((bool)((object[])lparsed[command_no])[4] == true)
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("M429 " + (byte)eRGSM429Options.Command + ","
                                                                                                                           + (byte)eRGSM429OptionTypes.Channel + ","
                                                                                                                           + ((int)System.Linq.Enumerable.Max(System.Linq.Enumerable.Cast<eHeading429Labels>(Enum.GetValues(typeof(eHeading429Labels))))+1));
                        else
                            MELRITIXCommand.command = Encoding.ASCII.GetBytes("ACKCMDERROR <" + (string)((object[])lparsed[command_no])[2] + "> Invalid Argument");
                    // For this case, when the count is not one and the flag is set, the appended
                    // value comes from the Max expression written just above it, one past the
                    // highest member of the enum it names.
                    break;

                // Any operation code not listed leaves MELRITIXCommand.command exactly as it was.
                // A caller that reads it afterwards gets whatever the previous command stored.
                default:
                    break;
            }
        }
    }
}
