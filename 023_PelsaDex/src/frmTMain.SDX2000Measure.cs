/*
 * Answers one remote measurement command received as text. The bytes are split into comma fields,
 * field 0 picks the command, and the current menu screen, transponder or DME, decides which branch
 * handles it. Each branch reads or changes state on tpgeXPDRSDX or tpgeDMETx, on currentScope and
 * on the form's averaging fields, then sends a text reply to the same source through
 * FromUIToKernel.SDX2000_Instrument. State carries over between commands: command 1 sets the pulse
 * that later width, spacing and extreme readings use, and command 27 picks the parameter that
 * commands 28 and 29 act on. Every call ends by signalling doScenarioMember, whether the command
 * succeeded, failed or was not recognised.
 */
using System;
using System.Data;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEExportData;
using TPGEFruitPower;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;
using TalsaVex;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Handles a single command and returns nothing. Every answer is sent through
        /// FromUIToKernel.SDX2000_Instrument with the same source byte, so the reply goes back to
        /// the sender of the command. When the current menu is neither the transponder screen nor
        /// the DME screen, no branch runs and only the finally block acts.
        /// </summary>
        private void SDX2000_Measure(byte source, byte[] data)
        {
            // getChar is a shared scratch byte. Argument parsing writes it, and command 26 reuses
            // it to build the AVG bitmask. Each case assigns it before reading it, so no value
            // carries from one case into another.
            byte getChar = 0;
            // getInt16 holds Int16 arguments, and in command 20 it also holds the code built from
            // the altitude reply.
            Int16 getInt16 = 0;
            // The payload is ASCII text split on commas. Element 0 is the command number and the
            // later elements are its arguments. A command that arrives with too few arguments
            // makes indexing throw, and the catch below handles it, so no reply is sent.
            string[] instArguments = Encoding.ASCII.GetString(data).Split(',');
            // dReply carries each reading before it is formatted. Width, spacing, delay and jitter
            // are divided by 1000, frequency is sent unscaled, and power is either converted to
            // watts or sent as stored.
            double dReply = 0;
            // Every case that sends strCode assigns it on all of its paths first, which is why the
            // declaration needs no initial value.
            string strCode;
            // replyIndex and data_Length are only used by the reply-slot commands 6, 7 and 8.
            int replyIndex, data_Length;

            // This buffer is replaced by the out argument of getReplyDataSlot in commands 6 to 8,
            // so its initial size of 14 bytes is never what those commands read.
            byte[] data_bytes = new byte[14];

            // The whole dispatch sits inside one try block. Any failure inside a case therefore
            // ends the command without a reply and still reaches the finally block.
            try
            {

                // The screen is chosen by comparing the current menu's text exactly. Renaming
                // either menu caption would silently stop all remote measurement handling for that
                // screen.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                {
                    // When there is no transponder screen object, nothing is handled and no reply
                    // is sent, although the finally block still signals doScenarioMember.
                    if (tpgeXPDRSDX != null)
                    {
                        // This flag stays raised only while one command is handled. The finally
                        // block lowers it again, even when the command throws.
                        tpgeXPDRSDX.DefineTestModeBySDXCmd = true;

                        // The XT instrument cannot answer these queries as it is set up, so it is
                        // switched to I2000 and the top antenna is selected before any command
                        // runs.
                        if (tpgeXPDRSDX.Instrument == eSDXInstruments.XT)
                        {
                            // SetSDXInstrument is given the name of the enum member as text, which
                            // Enum.GetName produces from eSDXInstruments.I2000.
                            tpgeXPDRSDX.SetSDXInstrument(Enum.GetName(typeof(eSDXInstruments), eSDXInstruments.I2000));
                            tpgeXPDRSDX.swTopBottom.Value = true;
                        }

                        // Every transponder command starts the measurement first, including the
                        // pure read-back commands.
                        tpgeXPDRSDX.chkStartStop.Checked = true;

                        // Convert.ToByte throws on text that is not a number or is above 255. The
                        // exception goes to the catch block, and no reply is sent.
                        switch (Convert.ToByte(instArguments[0]))
                        {

                            // Command numbers with no case in this switch, such as 50 or anything
                            // above 62, leave without a reply, even though the measurement was
                            // already started above. Command 0 stores the reply pair index that
                            // commands 6, 7 and 8 read later. For example, "0,2" in interrogation
                            // mode 1 makes them read slot 1.
                            case 0:
                                // The reply pair index falls back to 1 when the argument does not
                                // parse. It is 1-based, and commands 6 to 8 subtract 1 from it.
                                tpgeXPDRSDX.IntReplyPairIndex = byte.TryParse(instArguments[1], out getChar) ? getChar : (byte)1;

                                // Only the EHS and ELM Mode S sub-modes need the sync entry moved
                                // to the new pair. The other sub-modes keep their current entry.
                                switch (tpgeXPDRSDX.ModeSMode)
                                {
                                    case eSDXModeSModes.EHS:
                                    case eSDXModeSModes.ELM:

                                        // SetModeSSyncEntry is given the same 1-based index that
                                        // was just stored, not a 0-based slot number.
                                        tpgeXPDRSDX.SetModeSSyncEntry(tpgeXPDRSDX.IntReplyPairIndex);
                                        break;
                                }
                                // Command 0 is always answered "OK" without checking any trailing
                                // argument, unlike commands 1 and 45.
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                                break;

                            // Command 1 expects four fields: action, value and a closing argument
                            // that is compared with SDXCommand. With only three fields, the pulse
                            // and scope changes are applied and then reading field 3 throws, so
                            // the state changes but no reply is sent.
                            case 1:
                                // Action 0 or 1 selects a pulse from the table, and action 2
                                // selects an SPR pulse. Any other action skips the pulse setup but
                                // still reapplies the scope settings and resets min/max delay.
                                byte action = byte.TryParse(instArguments[1], out getChar) ? getChar : (byte)0;
                                // The value is parsed as Int16 and then widened, so values outside
                                // the Int16 range fall back to 0.
                                Int32 value = Int16.TryParse(instArguments[2], out getInt16) ? getInt16 : (short)0;

                                // A non-numeric action parses as 0, so it is treated as a table
                                // pulse selection rather than skipped.
                                switch (action)
                                {
                                    case 0:
                                    case 1:

                                        // For table pulses, the raw value goes to SetMeasPulse.
                                        // The SPR branch passes a pulse character from
                                        // GetSDXScopePulseChar instead.
                                        tpgeXPDRSDX.SetMeasPulse(value);
                                        // The value is also used as an index into SDXMeasurePulse.
                                        // A value outside that table throws, and the catch block
                                        // handles it.
                                        tpgeXPDRSDX.MeasurePulse = mytools.SDXMeasurePulse[value];
                                        // The stored pulse number is what commands 17 and 18 test
                                        // later, so selecting value 26 here makes command 17
                                        // report a width of 0.000.
                                        currentScope.objIts.pulse = value;
                                        break;

                                    case 2:
                                        // An SPR measurement always uses scope pulse 30. Commands
                                        // 17 and 18 test for pulse 30 to choose which edge data to
                                        // report.
                                        tpgeXPDRSDX.SetMeasPulse(mytools.GetSDXScopePulseChar(mytools.ScopePulseChar[30]));
                                        tpgeXPDRSDX.SetSPR(value);
                                        // The reported pulse name is "S" followed by the SPR
                                        // number, for example value 3 gives "S3".
                                        tpgeXPDRSDX.MeasurePulse = "S" + value;
                                        // Setting pulse to 30 is what makes command 18 read
                                        // posDfDataRiseEdge. The spr field keeps the SPR number in
                                        // the scope settings alongside it.
                                        currentScope.objIts.pulse = 30;
                                        currentScope.objIts.spr = value;
                                        break;

                                }
                                // wasset has to be set before setITS so that the scope applies the
                                // new pulse and SPR selection. The old min/max delay is then
                                // cleared because it belonged to the previous pulse.
                                currentScope.objIts.wasset = true;
                                currentScope.setITS(false);
                                // The delay extremes are cleared on every pulse change, so
                                // commands 30 and 31 then report only the delays seen since this
                                // command.
                                tpgeXPDRSDX.ResetMaxMinDelay();

                                // "OK" is sent only when argument 3 matches SDXCommand. Any other
                                // form of this command is processed without a reply.
                                if (string.Compare(instArguments[3], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, "OK");

                                break;

                            case 2:
                                // Command 2 reads no arguments, so "2" on its own is enough, and
                                // the reply is whatever GetMeasPulseInfo returns.
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPulseInfo());
                                break;

                            case 3:
                                // When argument 1 matches SDXCommand, the labelled info form is
                                // returned. Otherwise only the bare value is returned. The same
                                // pattern applies to commands 4, 9, 19, 20, 21 and DME 22.
                                if (string.Compare(instArguments[1], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasFreqInfo());
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasFreqValue());
                                break;

                            // string.Compare here is exact and case-sensitive. A field with
                            // trailing spaces or a line ending therefore does not match
                            // SDXCommand, and the bare value is returned instead of the labelled
                            // form.
                            case 4:
                                if (string.Compare(instArguments[1], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPowerInfo(0));
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPowerValue());
                                break;

                            case 5:
                                // The argument 1 passed to GetMeasPowerInfo selects the second
                                // power reading. Command 4 passes 0.
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPowerInfo(1));
                                break;

                            // Commands 6, 7 and 8 share the same slot choice and the same
                            // getReplyDataSlot call. They differ only in what they report: the DF
                            // number, the hex bytes, or the length value returned by the call.
                            case 6:

                                // Both values are reset here, but the switch below assigns them on
                                // every path, so these zeros are never passed on.
                                replyIndex = 0;
                                data_Length = 0;

                                // Interrogation mode 1 has only two reply slots. A pair index
                                // above 2 falls back to slot 0, so for example index 1 gives slot
                                // 0, index 2 gives slot 1 and index 5 gives slot 0. Mode 2 uses
                                // the Mode S table size as its length, and every other mode reads
                                // a single slot.
                                switch (tpgeXPDRSDX.InterrogationMode)
                                {
                                    case 1:

                                        if (tpgeXPDRSDX.IntReplyPairIndex <= 2)
                                            replyIndex = tpgeXPDRSDX.IntReplyPairIndex - 1;
                                        else
                                            replyIndex = 0;

                                        data_Length = 2;
                                        break;

                                    case 2:

                                        // Mode 2 applies no upper bound, so the slot is simply the
                                        // pair index minus one. For example, index 4 reads slot 3.
                                        replyIndex = tpgeXPDRSDX.IntReplyPairIndex - 1;
                                        data_Length = tpgeXPDRSDX.GetModeSTableCount();
                                        break;

                                    default: // ADSB
                                        replyIndex = 0;
                                        data_Length = 1;
                                        break;
                                }

                                // data_Length is passed in as the requested length and comes back
                                // overwritten by the out value. Command 8 reports that returned
                                // value as the address.
                                myContainer.getReplyDataSlot(replyIndex, data_Length, out data_Length, out data_bytes);

                                byte DF;

                                // A zero first byte means the reply is held further along the
                                // buffer, and its first byte is byte 7. The DF number is the top
                                // five bits, so 0x5D >> 3 gives 11.
                                if (data_bytes[0] == 0)
                                    DF = (byte)(data_bytes[7] >> 3);
                                else
                                    DF = (byte)(data_bytes[0] >> 3);

                                // The DF number is sent in decimal without padding, for example
                                // "DF=11".
                                FromUIToKernel.SDX2000_Instrument(source, "DF=" + DF.ToString());
                                break;

                            // Command 7 repeats the slot choice of command 6 unchanged.
                            case 7:

                                replyIndex = 0;
                                data_Length = 0;

                                switch (tpgeXPDRSDX.InterrogationMode)
                                {
                                    case 1:

                                        if (tpgeXPDRSDX.IntReplyPairIndex <= 2)
                                            replyIndex = tpgeXPDRSDX.IntReplyPairIndex - 1;
                                        else
                                            replyIndex = 0;

                                        data_Length = 2;
                                        break;

                                    case 2:

                                        replyIndex = tpgeXPDRSDX.IntReplyPairIndex - 1;
                                        data_Length = tpgeXPDRSDX.GetModeSTableCount();
                                        break;

                                    default: // ADSB
                                        replyIndex = 0;
                                        data_Length = 1;
                                        break;
                                }

                                // After this call, data_bytes is the buffer returned by
                                // getReplyDataSlot, and the hex text below covers all of it from
                                // its first or its eighth byte.
                                myContainer.getReplyDataSlot(replyIndex, data_Length, out data_Length, out data_bytes);

                                // When the first byte is zero, the first 7 bytes (14 hex
                                // characters) are dropped, so the reply starts at byte 7. This
                                // matches the byte that the DF is read from in command 6.
                                if (data_bytes[0] == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, "DATA=" + BitConverter.ToString(data_bytes).Replace("-", "").Substring(14));
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, "DATA=" + BitConverter.ToString(data_bytes).Replace("-", ""));
                                break;

                            // Command 8 makes the same call but reports only the length value
                            // returned through data_Length. The returned bytes are not used.
                            case 8:

                                replyIndex = 0;
                                data_Length = 0;

                                switch (tpgeXPDRSDX.InterrogationMode)
                                {
                                    case 1:

                                        if (tpgeXPDRSDX.IntReplyPairIndex <= 2)
                                            replyIndex = tpgeXPDRSDX.IntReplyPairIndex - 1;
                                        else
                                            replyIndex = 0;

                                        data_Length = 2;
                                        break;

                                    case 2:

                                        replyIndex = tpgeXPDRSDX.IntReplyPairIndex - 1;
                                        data_Length = tpgeXPDRSDX.GetModeSTableCount();
                                        break;

                                    default: // ADSB
                                        replyIndex = 0;
                                        data_Length = 1;
                                        break;
                                }

                                myContainer.getReplyDataSlot(replyIndex, data_Length, out data_Length, out data_bytes);
                                // The value returned through data_Length is sent as six uppercase
                                // hex digits. For example, 255 gives "ADDRESS=0000FF".
                                FromUIToKernel.SDX2000_Instrument(source, "ADDRESS=" + data_Length.ToString("X06"));
                                break;

                            // Command 9 uses the labelled-or-bare pattern for the top ATCRBS
                            // reply. Commands 10 to 14 below always return the labelled info form
                            // and read no argument.
                            case 9:

                                if (string.Compare(instArguments[1], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPReplyTopATCRBSInfo());
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPReplyTopATCRBSValue());

                                break;

                            case 10:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPReplyBottomATCRBSInfo());
                                break;

                            case 11:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPReplyTopModeSInfo());
                                break;

                            case 12:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPReplyTopFirstInfo());
                                break;

                            case 13:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPReplyTopSecondInfo());
                                break;

                            case 14:
                                FromUIToKernel.SDX2000_Instrument(source, tpgeXPDRSDX.GetMeasPReplyBottomModeSInfo());
                                break;

                            // Command 15 puts "DELAY=" in front of the text from GetReplyDelay and
                            // applies no formatting of its own.
                            case 15:
                                FromUIToKernel.SDX2000_Instrument(source, "DELAY=" + tpgeXPDRSDX.GetReplyDelay());
                                break;

                            // Command 16 divides the jitter reading by 1000 and sends three
                            // decimals, so a reading of 1250 is sent as "JITTER=1.250".
                            case 16:
                                double getValue = 0;

                                // If the jitter text does not parse, getValue stays 0, and the
                                // reply is "#", the same as a real zero reading.
                                double.TryParse(tpgeXPDRSDX.GetReplyJitter(), out getValue);

                                // Only an exact zero maps to "#". A small non-zero reading such as
                                // 0.4 is still sent, and after division it appears as
                                // "JITTER=0.000".
                                if (getValue == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, "JITTER=#");
                                else
                                    FromUIToKernel.SDX2000_Instrument(source, "JITTER=" + (getValue / 1000).ToString("0.000"));

                                break;

                            // Command 17 reads the scope's selected pulse data, which follows the
                            // pulse chosen by command 1. Because of the mode-0 readiness check, no
                            // width is reported while the scope is in any other mode.
                            case 17:

                                // Width and spacing are reported only when the scope data is ready
                                // and the scope is in mode 0. Otherwise the reply is "#".
                                if (currentScope.objIts.ready && currentScope.objIts.mode == 0)
                                {
                                    // Pulse 26 always reports a width of 0.000.
                                    if (currentScope.objIts.pulse == 26)
                                        dReply = 0.0;
                                    else
                                        dReply = currentScope.selectedPulseData.width / 1000;

                                    // The F3 format always gives three decimals, so the reply
                                    // looks like "WIDTH=0.450".
                                    strCode = dReply.ToString("F3");
                                }
                                else
                                    strCode = "#";

                                FromUIToKernel.SDX2000_Instrument(source, "WIDTH=" + strCode);
                                break;


                            case 18:


                                if (currentScope.objIts.ready && currentScope.objIts.mode == 0)
                                {
                                    // For the SPR pulse (30), spacing is taken from the DF data
                                    // rising edge rather than from the pulse position.
                                    if (currentScope.objIts.pulse == 30)
                                        dReply = currentScope.selectedPulseData.posDfDataRiseEdge / 1000;
                                    else
                                        dReply = currentScope.selectedPulseData.pos / 1000;

                                    strCode = dReply.ToString("F3");
                                }
                                else
                                    strCode = "#";

                                FromUIToKernel.SDX2000_Instrument(source, "SPACING=" + strCode);
                                break;


                            case 19:

                                if (string.Compare(instArguments[1], SDXCommand) == 0)
                                {
                                    // The labelled form ends with " IDENT" when the SPI pulse is
                                    // present, and with a single space otherwise.
                                    strCode = "CODE=" + tpgeXPDRSDX.GetModeACodeReply() + (tpgeXPDRSDX.SPI_Pulse_present ? " IDENT" : " ") + "\r\n";
                                    FromUIToKernel.SDX2000_Instrument(source, strCode);
                                    break;
                                }
                                else
                                {
                                    // In the bare form, code 1200 without the SPI pulse becomes "
                                    // 001200" followed by CR LF, and with the SPI pulse it becomes
                                    // " ID1200".
                                    strCode = tpgeXPDRSDX.GetModeACodeReply();

                                    // In the fixed-width form, a missing code ("#") becomes "
                                    // CCCCCC". Otherwise the code is prefixed with " ID" or " 00",
                                    // depending on the SPI pulse.
                                    if (strCode.Contains("#"))
                                        strCode = " CCCCCC" + "\r\n";
                                    else
                                        strCode = (tpgeXPDRSDX.SPI_Pulse_present ? " ID" : " 00") + strCode + "\r\n";

                                    FromUIToKernel.SDX2000_Instrument(source, strCode);
                                }
                                break;

                            // In its labelled form, command 21 sends the altitude text exactly as
                            // GetAltitudeReply gives it, with no CR LF, and a "#" in it is not
                            // replaced.
                            case 21:

                                if (string.Compare(instArguments[1], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, "ALTITUDE=" + tpgeXPDRSDX.GetAltitudeReply());
                                else
                                {
                                    strCode = tpgeXPDRSDX.GetAltitudeReply();

                                    if (strCode.Contains("#"))
                                        strCode = " CCCCCC" + "\r\n";
                                    else
                                        strCode = " " + (Math.Round(Convert.ToDouble(strCode) / 1000, 1, MidpointRounding.AwayFromZero)).ToString("00000.0") + "\r\n";
                                    FromUIToKernel.SDX2000_Instrument(source, strCode);
                                }
                                break;

                            // Command 20 reports a code in both forms, but only the labelled form
                            // tries the Mode A code first. The bare form below always builds the
                            // code from the altitude.
                            case 20:
                                if (string.Compare(instArguments[1], SDXCommand) == 0)
                                {
                                    strCode = tpgeXPDRSDX.GetModeACodeReply();
                                    // When no Mode A code is available, the code is rebuilt from
                                    // the altitude reply instead. The reply is "#" only when both
                                    // readings are missing.
                                    if (strCode.Contains("#"))
                                    {
                                        strCode = tpgeXPDRSDX.GetAltitudeReply();
                                        if (!strCode.Contains("#"))
                                        {
                                            // The altitude is first encoded into a transmission
                                            // code, then reordered into ABCD order and written in
                                            // octal. For example, 585 would be written as "1111".
                                            // The altitude text is read as a number and rounded
                                            // to whole feet.
                                            getInt16 = (Int16)myContainer.GetEncodeAltitude((int)Math.Round(Convert.ToDouble(strCode)), 1);
                                            getInt16 = (Int16)mytools.TransmissionCodetoABCD((UInt16)getInt16);
                                            strCode = Convert.ToString(getInt16, 8);
                                        }
                                    }
                                    // Unlike command 19, the labelled CODE reply here has no CR LF
                                    // at the end. When both readings are missing, the altitude
                                    // text containing "#" is sent after "CODE=".
                                    FromUIToKernel.SDX2000_Instrument(source, "CODE=" + strCode);
                                    break;
                                }
                                else
                                {
                                    strCode = tpgeXPDRSDX.GetAltitudeReply();
                                    if (!strCode.Contains("#"))
                                    {
                                        getInt16 = (Int16)myContainer.GetEncodeAltitude((int)Math.Round(Convert.ToDouble(strCode)), 1);
                                        getInt16 = (Int16)mytools.TransmissionCodetoABCD((UInt16)getInt16);
                                        // The fixed-width form puts " 00" before the octal code
                                        // and uses the same " CCCCCC" placeholder as commands 19
                                        // and 21.
                                        strCode = " 00" + Convert.ToString(getInt16, 8) + "\r\n";
                                    }
                                    else
                                        strCode = " CCCCCC" + "\r\n";
                                    FromUIToKernel.SDX2000_Instrument(source, strCode);
                                }
                                break;


                            // On the transponder screen, command 23 gets a fixed refusal. The DME
                            // switch has no case for it, so there it gets no reply at all.
                            case 23:
                                FromUIToKernel.SDX2000_Instrument(source, "COMMAND NOT SUPPORTED");
                                break;


                            // Command 22 is refused on the transponder screen, while the DME
                            // branch answers it with the PRF value.
                            case 22:
                                FromUIToKernel.SDX2000_Instrument(source, "FUNCTION NOT SUPPORTED FOR TRANSPONDER");
                                break;


                            case 24:


                                // Selector codes for commands 24, 25, 27, 28 and 29 are: 0 width,
                                // 1 delay, 2 jitter, 3 spacing, 4 frequency, 5 power and 6 all. An
                                // unknown code changes nothing but is still answered "OK". If the
                                // argument does not parse, getChar becomes 0 and width is
                                // selected.
                                byte.TryParse(instArguments[1], out getChar);

                                switch (getChar)
                                {
                                    case 0:
                                        // Width, spacing, frequency and power keep both the form
                                        // flag and the scope's own flag. Jitter and delay have
                                        // only the form flag, so both flags must be changed
                                        // together for the four shared ones.
                                        avgOnWid = false;
                                        currentScope.selectedPulseData.avgOnWid = false;
                                        break;
                                    case 3:
                                        avgOnPos = false;
                                        currentScope.selectedPulseData.avgOnPos = false;
                                        break;
                                    case 5:
                                        avgOnPwr = false;
                                        currentScope.selectedPulseData.avgOnPwr = false;
                                        break;
                                    case 2:
                                        avgOnJitter = false;
                                        break;
                                    case 4:
                                        avgOnFreq = false;
                                        currentScope.selectedPulseData.avgOnFreq = false;
                                        break;
                                    case 1:
                                        avgOnDelay = false;
                                        break;
                                    case 6:
                                        avgOnWid = false;
                                        currentScope.selectedPulseData.avgOnWid = false;
                                        avgOnPos = false;
                                        currentScope.selectedPulseData.avgOnPos = false;
                                        avgOnPwr = false;
                                        currentScope.selectedPulseData.avgOnPwr = false;
                                        avgOnJitter = false;
                                        avgOnFreq = false;
                                        currentScope.selectedPulseData.avgOnFreq = false;
                                        avgOnDelay = false;
                                        break;
                                }
                                // The reply is "OK" for every selector, including unknown ones, so
                                // the reply alone does not show whether anything changed.
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                                break;

                            // Command 25 mirrors command 24 with the same selector codes. It turns
                            // averaging on instead of off and keeps the form and scope flags
                            // paired in the same way.
                            case 25:

                                byte.TryParse(instArguments[1], out getChar);

                                switch (getChar)
                                {
                                    case 0:
                                        avgOnWid = true;
                                        currentScope.selectedPulseData.avgOnWid = true;
                                        break;
                                    case 3:
                                        avgOnPos = true;
                                        currentScope.selectedPulseData.avgOnPos = true;
                                        break;
                                    case 5:
                                        avgOnPwr = true;
                                        currentScope.selectedPulseData.avgOnPwr = true;
                                        break;
                                    case 2:
                                        avgOnJitter = true;
                                        break;
                                    case 4:
                                        avgOnFreq = true;
                                        currentScope.selectedPulseData.avgOnFreq = true;
                                        break;
                                    case 1:
                                        avgOnDelay = true;
                                        break;
                                    case 6:
                                        avgOnWid = true;
                                        currentScope.selectedPulseData.avgOnWid = true;
                                        avgOnPos = true;
                                        currentScope.selectedPulseData.avgOnPos = true;
                                        avgOnPwr = true;
                                        currentScope.selectedPulseData.avgOnPwr = true;
                                        avgOnJitter = true;
                                        avgOnFreq = true;
                                        currentScope.selectedPulseData.avgOnFreq = true;
                                        avgOnDelay = true;
                                        break;
                                }
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                                break;


                            case 26:

                                // The reply is a bitmask whose order differs from the selector
                                // codes: jitter 1, delay 2, spacing 4, width 8, frequency 16,
                                // power 32. For example, jitter, spacing and power averaging on
                                // gives "AVG=37".
                                getChar = 0;
                                getChar += (byte)(avgOnJitter ? 1 : 0);

                                getChar += (byte)(avgOnDelay ? 2 : 0);

                                getChar += (byte)(avgOnPos ? 4 : 0);

                                getChar += (byte)(avgOnWid ? 8 : 0);

                                getChar += (byte)(avgOnFreq ? 16 : 0);

                                getChar += (byte)(avgOnPwr ? 32 : 0);

                                // The total is sent in decimal, so with all six averages on the
                                // reply is "AVG=63".
                                FromUIToKernel.SDX2000_Instrument(source, "AVG=" + getChar.ToString());
                                break;


                            // Command 27 stores any byte, not only 0 to 6. A selector such as 9
                            // later makes command 28 silent and makes command 29 change nothing
                            // while still answering "OK".
                            case 27:

                                getChar = 0;
                                // getChar is zeroed first, but TryParse writes it in every case,
                                // so a failed parse also stores 0, which selects width.
                                byte.TryParse(instArguments[1], out getChar);

                                // The selected parameter is kept between calls. It decides what
                                // commands 28 and 29 read or change, until command 27 is sent
                                // again.
                                SDXAvgParamter = getChar;

                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                                break;


                            case 28:


                                // A stored selector outside 0 to 5, including 6, gets no reply at
                                // all.
                                switch (SDXAvgParamter)
                                {
                                    case 0:
                                        // Width, spacing, frequency and power report the scope's
                                        // averaging constants, which are the same fields that
                                        // command 29 writes. Jitter and delay report the form's
                                        // own counts.
                                        FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=WIDTH" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstWid.ToString());
                                        break;
                                    case 2:
                                        FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=JITTER" + ";SAMPLES=" + avgCountJitter.ToString());
                                        break;
                                    case 1:
                                        FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=DELAY" + ";SAMPLES=" + avgCountDelay.ToString());
                                        break;
                                    case 3:
                                        FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=SPACING" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstPos.ToString());
                                        break;
                                    case 4:
                                        FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=FREQ" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstFreq.ToString());
                                        break;
                                    case 5:
                                        FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=POWER" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstPwr.ToString());
                                        break;
                                }

                                break;

                            case 29:

                                getInt16 = 1;
                                // A parameter count that does not parse is stored as 0, because
                                // TryParse sets its out value to 0 on failure.
                                Int16.TryParse(instArguments[1], out getInt16);

                                // Only the constant for the parameter chosen by command 27 is
                                // replaced. Selector 6, which commands 24 and 25 accept as "all",
                                // matches no case here.
                                switch (SDXAvgParamter)
                                {
                                    case 0: // widths
                                        // On the transponder screen, the stored samples and
                                        // running sums are cleared before the new averaging
                                        // constant is set, so the average restarts with the new
                                        // length. The DME branch sets only the constant.
                                        currentScope.selectedPulseData.widthSamples.Clear();
                                        currentScope.selectedPulseData.widthSum = 0;
                                        currentScope.selectedPulseData.riseSamples.Clear();
                                        currentScope.selectedPulseData.riseSum = 0;
                                        currentScope.selectedPulseData.fallSamples.Clear();
                                        currentScope.selectedPulseData.fallSum = 0;
                                        currentScope.selectedPulseData.emaCnstWid = getInt16;
                                        break;
                                    case 2: //Jitter
                                        // Jitter and delay counts are stored as ushort, so a
                                        // negative argument wraps around to a large count.
                                        avgCountJitter = (ushort)getInt16;
                                        break;
                                    case 1: //Delay
                                        avgCountDelay = (ushort)getInt16;
                                        break;
                                    case 3: //positions
                                        currentScope.selectedPulseData.posSamples.Clear();
                                        currentScope.selectedPulseData.posSum = 0;
                                        currentScope.selectedPulseData.posDFDataSamples.Clear();
                                        currentScope.selectedPulseData.posDFDataSum = 0;
                                        currentScope.selectedPulseData.emaCnstPos = getInt16;
                                        break;
                                    case 4: //freq
                                        currentScope.selectedPulseData.freqSum = 0;
                                        currentScope.selectedPulseData.freqSamples.Clear();
                                        currentScope.selectedPulseData.emaCnstFreq = getInt16;
                                        break;
                                    case 5: //Power
                                        currentScope.selectedPulseData.powerFSamples.Clear();
                                        currentScope.selectedPulseData.powerFSum = 0;
                                        currentScope.selectedPulseData.powerRSamples.Clear();
                                        currentScope.selectedPulseData.powerRSum = 0;
                                        currentScope.selectedPulseData.emaCnstPwr = getInt16;
                                        break;
                                }
                                // "OK" is sent whatever the stored selector is, even when no case
                                // above ran.
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                                break;


                            case 30:
                                // The stored value is divided by 1000 and given three decimals, so
                                // 2500 gives "MINDELAY=2.500".
                                dReply = tpgeXPDRSDX.MinDelay / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MINDELAY=" + (dReply).ToString("0.000"));
                                break;


                            // Commands 31 to 33 use the same divide-by-1000, three-decimal format
                            // as command 30, for the maximum delay and the jitter extremes.
                            case 31:
                                dReply = tpgeXPDRSDX.MaxDelay / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MAXDELAY=" + (dReply).ToString("0.000"));
                                break;


                            case 32:
                                dReply = tpgeXPDRSDX.MinJitter / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MINJITTER=" + (dReply).ToString("0.000"));
                                break;


                            case 33:
                                dReply = tpgeXPDRSDX.MaxJitter / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MAXJITTER=" + (dReply).ToString("0.000"));
                                break;

                            case 34:
                                // Index 0 of each Xtr pair holds the minimum and index 1 the
                                // maximum. Width and spacing are divided by 1000, while frequency
                                // is sent unscaled.
                                dReply = currentScope.selectedPulseData.widthXtr[0] / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MINWIDTH =" + (dReply).ToString("0.000"));
                                break;

                            case 35:
                                dReply = currentScope.selectedPulseData.widthXtr[1] / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MAXWIDTH =" + (dReply).ToString("0.000"));
                                break;

                            case 36:
                                dReply = currentScope.selectedPulseData.posXtr[0] / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MINSPAC =" + (dReply).ToString("0.000"));
                                break;

                            case 37:
                                dReply = currentScope.selectedPulseData.posXtr[1] / 1000;
                                FromUIToKernel.SDX2000_Instrument(source, "MAXSPAC =" + (dReply).ToString("0.000"));
                                break;

                            // Frequency extremes are formatted to three decimals without scaling,
                            // so a stored 1000.5 is sent as "MINFREQ =1000.500".
                            case 38:
                                dReply = currentScope.selectedPulseData.freqXtr[0];
                                FromUIToKernel.SDX2000_Instrument(source, "MINFREQ =" + (dReply).ToString("0.000"));
                                break;

                            case 39:
                                dReply = currentScope.selectedPulseData.freqXtr[1];
                                FromUIToKernel.SDX2000_Instrument(source, "MAXFREQ =" + (dReply).ToString("0.000"));
                                break;

                            case 40:
                                // Commands 40 and 41 convert the stored dBm value to watts, as
                                // 10^(dBm/10) mW times 0.001. For example, 50 dBm gives 100000 mW,
                                // which is sent as "100.0". Commands 42 and 43 send the raw dBm
                                // value.
                                dReply = ((Math.Pow(10, (currentScope.selectedPulseData.powerXtr[0] / 10)) * .001));
                                // The watt value is sent with one decimal, so 100 W appears as
                                // "MINPOWER =100.0".
                                FromUIToKernel.SDX2000_Instrument(source, "MINPOWER =" + dReply.ToString("0.0"));
                                break;

                            case 41:
                                dReply = ((Math.Pow(10, (currentScope.selectedPulseData.powerXtr[1] / 10)) * .001));
                                FromUIToKernel.SDX2000_Instrument(source, "MAXPOWER =" + dReply.ToString("0.0"));
                                break;

                            // Commands 42 and 43 reuse the "MINPOWER =" and "MAXPOWER =" labels of
                            // commands 40 and 41, so only the command number shows whether the
                            // value is in watts or dBm. For example, 50 dBm is sent as "50.0".
                            case 42:
                                dReply = currentScope.selectedPulseData.powerXtr[0];
                                FromUIToKernel.SDX2000_Instrument(source, "MINPOWER =" + dReply.ToString("0.0"));
                                break;

                            case 43:
                                dReply = currentScope.selectedPulseData.powerXtr[1];
                                FromUIToKernel.SDX2000_Instrument(source, "MAXPOWER =" + dReply.ToString("0.0"));
                                break;

                            // Command 44 expects "44,n" and answers "OK" for every n, including
                            // values that change nothing.
                            case 44:
                                getChar = 0;
                                byte.TryParse(instArguments[1], out getChar);
                                // Argument 0 selects the top antenna and 1 selects the bottom one.
                                // Any other value leaves the switch as it is, but the reply is
                                // still "OK".
                                switch (getChar)
                                {
                                    case 0:
                                        tpgeXPDRSDX.swTopBottom.Value = true;
                                        break;
                                    case 1:
                                        tpgeXPDRSDX.swTopBottom.Value = false;
                                        break;
                                }
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                                break;

                            // Command 45 expects three fields. With only two, the reset still
                            // happens but reading field 2 throws, so no reply is sent.
                            case 45:
                                getChar = 0;
                                byte.TryParse(instArguments[1], out getChar);

                                // Only an argument of 1 clears the extremes. The delay min/max is
                                // cleared together with the scope's min/max.
                                if (getChar == byte.Parse("1"))
                                {
                                    currentScope.selectedPulseData.resetMaxMin();
                                    tpgeXPDRSDX.ResetMaxMinDelay();
                                }
                                // As with command 1, "OK" is sent only when the trailing argument
                                // matches SDXCommand.
                                if (string.Compare(instArguments[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, "OK");

                                break;

                            // Commands 46 to 62 scan the TitleStrings table of dataSetSDX and
                            // match rows by a text fragment in the title. They then report either
                            // the message bytes or the intervals of the matching row.
                            case 46:

                                strCode = "SQUITTER=#";

                                // Rows in this table hold the title in column 1, the raw message
                                // bytes in column 3, the top and bottom intervals in columns 4 and
                                // 5, and the overall interval in column 6. The loop has no break,
                                // so when several rows match, the last one wins.
                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    // The title cell is cast straight to string, and the interval
                                    // cells below are cast straight to double. A cell holding
                                    // another type throws, and the catch block ends the command
                                    // without a reply.
                                    string title = (string)dtr.ItemArray[1];

                                    // Squitter is reported as present only for a DF11 row whose
                                    // interval is above zero.
                                    if (title.Contains("DF11") && (double)dtr.ItemArray[6] > 0)
                                        strCode = "SQUITTER=11";
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            // Command 48 reports the DF11 interval with one decimal, for example
                            // "INTERVAL=1.0". A later DF11 row with a zero interval does not
                            // overwrite an earlier positive one, so the last row with a positive
                            // interval wins.
                            case 48:

                                strCode = "INTERVAL=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("DF11"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            strCode = "INTERVAL=" + dReply.ToString("0.0");
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            // Commands 47 and 49 give the same DF11 data reply.
                            case 47:
                            case 49:

                                strCode = "DATA=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("DF11"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            // For DF11 rows, the first 7 bytes are dropped before
                                            // the data is sent, which is the same offset as in
                                            // command 7. The ADS-B rows below send every byte.
                                            string temp = BitConverter.ToString((byte[])dtr.ItemArray[3]).Replace("-", "").Substring(14);


                                            // Any MSFormat other than "HEX" gets octal output.
                                            if (tpgeXPDRSDX.MSFormat == "HEX")
                                                strCode = "DATA=" + temp;
                                            else
                                                strCode = "DATA=" + mytools.StringHextoStringOctal(temp);
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            // Command 51 returns the bytes of a row whose title contains "ADS-B
                            // Airborne Position". Unlike the DF11 commands, it keeps every byte.
                            case 51:

                                strCode = "DATA=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Airborne Position"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            // BitConverter writes bytes 0x12 and 0xAB as "12-AB",
                                            // and removing the dashes gives "12AB".
                                            string temp = BitConverter.ToString((byte[])dtr.ItemArray[3]).Replace("-", "");

                                            // The comparison with "HEX" is case-sensitive, so
                                            // "hex" also selects octal conversion through
                                            // StringHextoStringOctal.
                                            if (tpgeXPDRSDX.MSFormat == "HEX")
                                                strCode = "DATA=" + temp;
                                            else
                                                strCode = "DATA=" + mytools.StringHextoStringOctal(temp);
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            case 52:

                                // The zero triple is sent only when no row matches. A matching row
                                // overwrites it even when its intervals are zero, unlike the DATA
                                // commands, which require an interval above zero.
                                strCode = "INT=0.00; INTTOP=0.00; INTBOT=0.00";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Airborne Position"))
                                    {
                                        // INT comes from column 6, INTTOP from column 4 and INTBOT
                                        // from column 5, each with two decimals. For example, 0.5,
                                        // 0.25 and 1 give "INT=0.50; INTTOP=0.25; INTBOT=1.00".
                                        dReply = (double)dtr.ItemArray[6];
                                        strCode = "INT=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[4];
                                        strCode += "INTTOP=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[5];
                                        strCode += "INTBOT=" + dReply.ToString("0.00");
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            // Command 57 is the velocity counterpart of command 51 and matches
                            // "ADS-B Airborne Velocity". Command 58 gives the intervals for the
                            // same rows.
                            case 57:

                                strCode = "DATA=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Airborne Velocity"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            string temp = BitConverter.ToString((byte[])dtr.ItemArray[3]).Replace("-", "");

                                            if (tpgeXPDRSDX.MSFormat == "HEX")
                                                strCode = "DATA=" + temp;
                                            else
                                                strCode = "DATA=" + mytools.StringHextoStringOctal(temp);
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            case 58:

                                strCode = "INT=0.00; INTTOP=0.00; INTBOT=0.00";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Airborne Velocity"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];
                                        strCode = "INT=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[4];
                                        strCode += "INTTOP=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[5];
                                        strCode += "INTBOT=" + dReply.ToString("0.00");
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            // Commands 55 and 56 do the same for rows whose title contains "ADS-B
                            // Aircraft Identification".
                            case 55:

                                strCode = "DATA=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Aircraft Identification"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            string temp = BitConverter.ToString((byte[])dtr.ItemArray[3]).Replace("-", "");

                                            if (tpgeXPDRSDX.MSFormat == "HEX")
                                                strCode = "DATA=" + temp;
                                            else
                                                strCode = "DATA=" + mytools.StringHextoStringOctal(temp);
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            case 56:

                                strCode = "INT=0.00; INTTOP=0.00; INTBOT=0.00";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Aircraft Identification"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];
                                        strCode = "INT=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[4];
                                        strCode += "INTTOP=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[5];
                                        strCode += "INTBOT=" + dReply.ToString("0.00");
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            case 53:

                                // Commands 53 and 54 cover rows whose title contains "ADS-B
                                // Surface Position", with the same data and interval formats.
                                strCode = "DATA=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Surface Position"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            string temp = BitConverter.ToString((byte[])dtr.ItemArray[3]).Replace("-", "");

                                            if (tpgeXPDRSDX.MSFormat == "HEX")
                                                strCode = "DATA=" + temp;
                                            else
                                                strCode = "DATA=" + mytools.StringHextoStringOctal(temp);
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            case 54:

                                strCode = "INT=0.00; INTTOP=0.00; INTBOT=0.00";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Surface Position"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];
                                        strCode = "INT=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[4];
                                        strCode += "INTTOP=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[5];
                                        strCode += "INTBOT=" + dReply.ToString("0.00");
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;


                            // Commands 59 and 60 cover rows whose title contains "ADS-B Aircraft
                            // Status".
                            case 59:

                                strCode = "DATA=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Aircraft Status"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            string temp = BitConverter.ToString((byte[])dtr.ItemArray[3]).Replace("-", "");

                                            if (tpgeXPDRSDX.MSFormat == "HEX")
                                                strCode = "DATA=" + temp;
                                            else
                                                strCode = "DATA=" + mytools.StringHextoStringOctal(temp);
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            case 60:

                                strCode = "INT=0.00; INTTOP=0.00; INTBOT=0.00";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("ADS-B Aircraft Status"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];
                                        strCode = "INT=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[4];
                                        strCode += "INTTOP=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[5];
                                        strCode += "INTBOT=" + dReply.ToString("0.00");
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;

                            // Command 61 repeats the DF11 data reply of commands 47 and 49,
                            // including dropping the first 7 bytes. Command 62 gives the DF11
                            // intervals in the three-value format.
                            case 61:

                                strCode = "DATA=#";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("DF11"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];

                                        if (dReply > 0)
                                        {
                                            // A message of fewer than 7 bytes gives a hex string
                                            // shorter than 14 characters, so Substring throws and
                                            // the command ends without a reply.
                                            string temp = BitConverter.ToString((byte[])dtr.ItemArray[3]).Replace("-", "").Substring(14);


                                            if (tpgeXPDRSDX.MSFormat == "HEX")
                                                strCode = "DATA=" + temp;
                                            else
                                                strCode = "DATA=" + mytools.StringHextoStringOctal(temp);
                                        }
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;


                            case 62:

                                strCode = "INT=0.00; INTTOP=0.00; INTBOT=0.00";

                                foreach (DataRow dtr in tpgeXPDRSDX.dataSetSDX.Tables[(int)eXpdrData.TitleStrings].Rows)
                                {
                                    string title = (string)dtr.ItemArray[1];

                                    if (title.Contains("DF11"))
                                    {
                                        dReply = (double)dtr.ItemArray[6];
                                        strCode = "INT=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[4];
                                        strCode += "INTTOP=" + dReply.ToString("0.00") + "; ";
                                        dReply = (double)dtr.ItemArray[5];
                                        strCode += "INTBOT=" + dReply.ToString("0.00");
                                    }
                                }
                                FromUIToKernel.SDX2000_Instrument(source, strCode);
                                break;


                        }
                    }
                }
                else if (collectionMenus[currentMenu].ToString().CompareTo("DME Test Menu") == 0 && tpgeDMETx != null)
                {
                    // The DME branch does not raise DefineTestModeBySDXCmd, start the measurement
                    // or switch instruments. It dispatches straight on the command number, and
                    // numbers with no case here, such as 23 or 50, get no reply.
                    switch (Convert.ToByte(instArguments[0]))
                    {
                        case 1:
                            // Action and value are parsed as in transponder command 1, but here
                            // value is only compared with 14 and is never used as a table index.
                            byte action = byte.TryParse(instArguments[1], out getChar) ? getChar : (byte)0;
                            Int32 value = Int16.TryParse(instArguments[2], out getInt16) ? getInt16 : (short)0;

                            switch (action)
                            {
                                case 0:
                                case 1:

                                    // Value 14 selects the first pulse choice for the channel, and
                                    // any other value selects the second. Channel indexes 0, 3 and
                                    // 4 use pulse indexes 0 and 1. Every other channel uses 2 and
                                    // 3.
                                    if (value == 14)
                                    {
                                        // For example, channel index 3 with value 14 sets pulse
                                        // choice 0, and channel index 1 with value 7 sets pulse
                                        // choice 3.
                                        switch (tpgeDMETx.cboChannel.SelectedIndex)
                                        {
                                            case 0:
                                            case 3:
                                            case 4:
                                                tpgeDMETx.cboPulseChar.SelectedIndex = 0;
                                                break;
                                            case 1:
                                            case 2:
                                            default:
                                                tpgeDMETx.cboPulseChar.SelectedIndex = 2;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (tpgeDMETx.cboChannel.SelectedIndex)
                                        {
                                            case 0:
                                            case 3:
                                            case 4:
                                                tpgeDMETx.cboPulseChar.SelectedIndex = 1;
                                                break;
                                            case 1:
                                            case 2:
                                            default:
                                                tpgeDMETx.cboPulseChar.SelectedIndex = 3;
                                                break;
                                        }
                                    }

                                    // The closing field is read only for actions 0 and 1. When it
                                    // does not match, the new pulse stays selected but no reply is
                                    // sent.
                                    if (string.Compare(instArguments[3], SDXCommand) == 0)
                                        FromUIToKernel.SDX2000_Instrument(source, "OK");
                                    break;

                                // On the DME screen, only actions 0 and 1 are supported. Action 2
                                // (SPR) is rejected.
                                default:
                                    FromUIToKernel.SDX2000_Instrument(source, "FUNCTION NOT SUPPORTED FOR DME");
                                    break;
                            }

                            break;

                        case 2:
                            // Pulse indexes 0 and 2 are the P1 choices, and this matches how
                            // command 1 sets them.
                            if (tpgeDMETx.cboPulseChar.SelectedIndex == 0 || tpgeDMETx.cboPulseChar.SelectedIndex == 2)
                                FromUIToKernel.SDX2000_Instrument(source, "PULSE=P1");
                            else
                                FromUIToKernel.SDX2000_Instrument(source, "PULSE=P2");
                            break;

                        // Commands 3, 4 and 5 follow the transponder versions but call the
                        // same-named methods on tpgeDMETx.
                        case 3:
                            if (string.Compare(instArguments[1], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, tpgeDMETx.GetMeasFreqInfo());
                            else
                                FromUIToKernel.SDX2000_Instrument(source, tpgeDMETx.GetMeasFreqValue());
                            break;

                        case 4:
                            if (string.Compare(instArguments[1], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, tpgeDMETx.GetMeasPowerInfo(0));
                            else
                                FromUIToKernel.SDX2000_Instrument(source, tpgeDMETx.GetMeasPowerValue());
                            break;

                        case 5:
                            FromUIToKernel.SDX2000_Instrument(source, tpgeDMETx.GetMeasPowerInfo(1));
                            break;


                        // The DME width is always the scope reading, with no special case for
                        // pulse 26.
                        case 17:


                            if (currentScope.objIts.ready && currentScope.objIts.mode == 0)
                            {
                                dReply = currentScope.selectedPulseData.width / 1000;
                                strCode = dReply.ToString("F3");
                            }
                            else
                                strCode = "#";

                            FromUIToKernel.SDX2000_Instrument(source, "WIDTH=" + strCode);
                            break;


                        // Spacing always comes from pos here. The DME branch never reads the
                        // rising-edge value used for SPR pulses.
                        case 18:


                            if (currentScope.objIts.ready && currentScope.objIts.mode == 0)
                            {
                                dReply = currentScope.selectedPulseData.pos / 1000;
                                strCode = dReply.ToString("F3");
                            }
                            else
                                strCode = "#";

                            FromUIToKernel.SDX2000_Instrument(source, "SPACING=" + strCode);
                            break;


                        // Command 22 reports the PRF control's value rounded to a whole number.
                        // The labelled form looks like "DMEPRF=150", and the fixed-width form is a
                        // space, four digits and CR LF, so 150 gives " 0150".
                        case 22:

                            if (string.Compare(instArguments[1], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "DMEPRF=" + tpgeDMETx.numPRF.Value.ToString("0"));
                            else
                                FromUIToKernel.SDX2000_Instrument(source, " " + tpgeDMETx.numPRF.Value.ToString("0").PadLeft(4, '0') + "\r\n");
                            break;

                        // Commands 24 to 28 behave exactly as on the transponder screen and write
                        // the same form and scope averaging fields.
                        case 24:


                            byte.TryParse(instArguments[1], out getChar);

                            switch (getChar)
                            {
                                case 0:
                                    avgOnWid = false;
                                    currentScope.selectedPulseData.avgOnWid = false;
                                    break;
                                case 3:
                                    avgOnPos = false;
                                    currentScope.selectedPulseData.avgOnPos = false;
                                    break;
                                case 5:
                                    avgOnPwr = false;
                                    currentScope.selectedPulseData.avgOnPwr = false;
                                    break;
                                case 2:
                                    avgOnJitter = false;
                                    break;
                                case 4:
                                    avgOnFreq = false;
                                    currentScope.selectedPulseData.avgOnFreq = false;
                                    break;
                                case 1:
                                    avgOnDelay = false;
                                    break;
                                case 6:
                                    avgOnWid = false;
                                    currentScope.selectedPulseData.avgOnWid = false;
                                    avgOnPos = false;
                                    currentScope.selectedPulseData.avgOnPos = false;
                                    avgOnPwr = false;
                                    currentScope.selectedPulseData.avgOnPwr = false;
                                    avgOnJitter = false;
                                    avgOnFreq = false;
                                    currentScope.selectedPulseData.avgOnFreq = false;
                                    avgOnDelay = false;
                                    break;
                            }
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        case 25:

                            byte.TryParse(instArguments[1], out getChar);

                            switch (getChar)
                            {
                                case 0:
                                    avgOnWid = true;
                                    currentScope.selectedPulseData.avgOnWid = true;
                                    break;
                                case 3:
                                    avgOnPos = true;
                                    currentScope.selectedPulseData.avgOnPos = true;
                                    break;
                                case 5:
                                    avgOnPwr = true;
                                    currentScope.selectedPulseData.avgOnPwr = true;
                                    break;
                                case 2:
                                    avgOnJitter = true;
                                    break;
                                case 4:
                                    avgOnFreq = true;
                                    currentScope.selectedPulseData.avgOnFreq = true;
                                    break;
                                case 1:
                                    avgOnDelay = true;
                                    break;
                                case 6:
                                    avgOnWid = true;
                                    currentScope.selectedPulseData.avgOnWid = true;
                                    avgOnPos = true;
                                    currentScope.selectedPulseData.avgOnPos = true;
                                    avgOnPwr = true;
                                    currentScope.selectedPulseData.avgOnPwr = true;
                                    avgOnJitter = true;
                                    avgOnFreq = true;
                                    currentScope.selectedPulseData.avgOnFreq = true;
                                    avgOnDelay = true;
                                    break;
                            }
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;


                        case 26:

                            getChar = 0;
                            getChar += (byte)(avgOnJitter ? 1 : 0);

                            getChar += (byte)(avgOnDelay ? 2 : 0);

                            getChar += (byte)(avgOnPos ? 4 : 0);

                            getChar += (byte)(avgOnWid ? 8 : 0);

                            getChar += (byte)(avgOnFreq ? 16 : 0);

                            getChar += (byte)(avgOnPwr ? 32 : 0);

                            FromUIToKernel.SDX2000_Instrument(source, "AVG=" + getChar.ToString());
                            break;


                        case 27:

                            getChar = 0;
                            byte.TryParse(instArguments[1], out getChar);

                            // The DME branch writes the same SDXAvgParamter field as the
                            // transponder branch, so a selection made on one screen still applies
                            // after switching menus.
                            SDXAvgParamter = getChar;

                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;


                        case 28:


                            switch (SDXAvgParamter)
                            {
                                case 0:
                                    FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=WIDTH" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstWid.ToString());
                                    break;
                                case 2:
                                    FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=JITTER" + ";SAMPLES=" + avgCountJitter.ToString());
                                    break;
                                case 1:
                                    FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=DELAY" + ";SAMPLES=" + avgCountDelay.ToString());
                                    break;
                                case 3:
                                    FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=SPACING" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstPos.ToString());
                                    break;
                                case 4:
                                    FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=FREQ" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstFreq.ToString());
                                    break;
                                case 5:
                                    FromUIToKernel.SDX2000_Instrument(source, "AVGPARAMETER=POWER" + ";SAMPLES=" + currentScope.selectedPulseData.emaCnstPwr.ToString());
                                    break;
                            }

                            break;

                        case 29:

                            getInt16 = 1;
                            // Counts above 32767 fail Int16.TryParse and are stored as 0, the same
                            // as text that does not parse.
                            Int16.TryParse(instArguments[1], out getInt16);

                            switch (SDXAvgParamter)
                            {
                                case 0: // widths
                                    currentScope.selectedPulseData.emaCnstWid = getInt16;
                                    break;
                                case 2: //Jitter
                                    avgCountJitter = (ushort)getInt16;
                                    break;
                                case 1: //Delay
                                    avgCountDelay = (ushort)getInt16;
                                    break;
                                case 3: //positions
                                    currentScope.selectedPulseData.emaCnstPos = getInt16;
                                    break;
                                case 4: //freq
                                    currentScope.selectedPulseData.emaCnstFreq = getInt16;
                                    break;
                                case 5: //Power
                                    currentScope.selectedPulseData.emaCnstPwr = getInt16;
                                    break;
                            }
                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;


                        // Extreme-value commands 34 to 43 read the same currentScope fields as the
                        // transponder branch, so their replies follow whatever pulse data the
                        // scope currently holds.
                        case 34:
                            dReply = currentScope.selectedPulseData.widthXtr[0] / 1000;
                            FromUIToKernel.SDX2000_Instrument(source, "MINWIDTH =" + (dReply).ToString("0.000"));
                            break;

                        case 35:
                            dReply = currentScope.selectedPulseData.widthXtr[1] / 1000;
                            FromUIToKernel.SDX2000_Instrument(source, "MAXWIDTH =" + (dReply).ToString("0.000"));
                            break;

                        case 36:
                            dReply = currentScope.selectedPulseData.posXtr[0] / 1000;
                            FromUIToKernel.SDX2000_Instrument(source, "MINSPAC =" + (dReply).ToString("0.000"));
                            break;

                        case 37:
                            dReply = currentScope.selectedPulseData.posXtr[1] / 1000;
                            FromUIToKernel.SDX2000_Instrument(source, "MAXSPAC =" + (dReply).ToString("0.000"));
                            break;

                        case 38:
                            dReply = currentScope.selectedPulseData.freqXtr[0];
                            FromUIToKernel.SDX2000_Instrument(source, "MINFREQ =" + (dReply).ToString("0.000"));
                            break;

                        case 39:
                            dReply = currentScope.selectedPulseData.freqXtr[1];
                            FromUIToKernel.SDX2000_Instrument(source, "MAXFREQ =" + (dReply).ToString("0.000"));
                            break;

                        case 40:
                            dReply = ((Math.Pow(10, (currentScope.selectedPulseData.powerXtr[0] / 10)) * .001));
                            FromUIToKernel.SDX2000_Instrument(source, "MINPOWER =" + dReply.ToString("0.0"));
                            break;

                        case 41:
                            dReply = ((Math.Pow(10, (currentScope.selectedPulseData.powerXtr[1] / 10)) * .001));
                            FromUIToKernel.SDX2000_Instrument(source, "MAXPOWER =" + dReply.ToString("0.0"));
                            break;

                        case 42:
                            dReply = currentScope.selectedPulseData.powerXtr[0];
                            FromUIToKernel.SDX2000_Instrument(source, "MINPOWER =" + dReply.ToString("0.0"));
                            break;

                        case 43:
                            dReply = currentScope.selectedPulseData.powerXtr[1];
                            FromUIToKernel.SDX2000_Instrument(source, "MAXPOWER =" + dReply.ToString("0.0"));
                            break;

                        // The DME version answers "OK" without checking a third field. Together
                        // with the scope's extremes, it clears the delay extremes through
                        // tpgeXPDRSDX, the transponder screen object.
                        case 45:
                            getChar = 0;
                            byte.TryParse(instArguments[1], out getChar);

                            if (getChar == byte.Parse("1"))
                            {
                                currentScope.selectedPulseData.resetMaxMin();
                                tpgeXPDRSDX.ResetMaxMinDelay();
                            }

                            FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;


                        // These commands are answered with an explicit refusal on the DME screen.
                        // A command number not listed anywhere in this switch gets no reply.
                        case 0:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 19:
                        case 20:
                        case 21:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 44:
                        case 46:
                        case 47:
                        case 48:
                        case 49:
                        case 51:
                        case 52:
                        case 53:
                        case 54:
                        case 55:
                        case 56:
                        case 57:
                        case 58:
                        case 59:
                        case 60:
                        case 61:
                        case 62:
                            FromUIToKernel.SDX2000_Instrument(source, "FUNCTION NOT SUPPORTED FOR DME");
                            break;

                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, whether a missing argument, a bad number or a bad table index, is
                // only shown on screen. No reply goes back to the requester.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - SDX-2000 Mode S Commands - " + ex.Message, "Update Failed", true);

            }
            finally
            {
                // The menu is checked again here, so the flag is cleared only when the transponder
                // screen is the one showing.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 && tpgeXPDRSDX != null)
                {
                    tpgeXPDRSDX.DefineTestModeBySDXCmd = false;
                }
                // The scenario signal is always set, even after an exception, so a waiting
                // scenario step is released for every command.
                doScenarioMember.Set();
            }
        }
    }
}
