/*
 * Builds the text replies to remote 1403-style queries by reading settings and measurements from
 * frmTMain.tpgeXPDRSDX and frmTMain.currentScope. Most methods write their reply into the shared
 * static field message, and parsed numbers pass through the shared field dvalue, so these calls
 * are not independent of one another. ReplyTimeout stores S1403TIMEOUT in milliseconds. That value
 * bounds the 50 ms polling loops in the reply, delay, spacing and width methods, so it should be
 * set before they run. ReplyDelay keeps ATC and Mode S delays in ATCDelay and ModeSDelay between
 * calls for a later BOTH query. The spacing and width methods may move the decoder to another
 * pulse and wait for it before measuring.
 */
using System;
using System.Text;
using System.Diagnostics;
using TPGEUtilities;
using System.Threading;
using PelsaDex;
using System.Windows.Forms;
using TPGEMessage;

namespace PelsaDex
{
    public static partial class S1403Class
    {
        /// <summary>
        /// Respond to PPMG 1403 queries
        /// </summary>
        /// <param name="ldata">Recieved Message</param>
        /// <returns>Reply</returns>
        public static string InterrogationPPMGQuery(string[] ldata)
        {
            // message is a static field shared by the reply methods, so it is cleared first. A
            // pulse value that no case below matches then yields an empty reply rather than the
            // previous query's text.
            message = "";
            #region 1403 PPMG Query (S1403, S3403)

            // The S1403 form is recognised by the third item, so ldata must hold at least three
            // entries for any query that reaches this method. The ATC and MODES forms below are
            // tested only when that item is not S1403.
            if (String.Compare(ldata[2], "S1403") == 0)
            {
                // The first five functions report the ATC pulse selection S1403_ATCPPMG and
                // CommBReply reports the Mode S selection S1403MODESPPMG. ModesReply and
                // DifferentialTest choose one of the two at run time. Any other function leaves
                // the reply empty.
                switch (S1403InterrogationFunction)
                {
                    case (int)eITSFunction.ModeSCapability:
                    case (int)eITSFunction.AircraftIDReport:
                    case (int)eITSFunction.DFTest:
                    case (int)eITSFunction.AircraftIDTest:
                    case (int)eITSFunction.SSMenuTest:
                        // The "3:n" reply gives the pulse as a 1-based position in the order F1,
                        // C1, A1, C2, A2, C4, A4, X, B1, D1, B2, D2, B4, D4, F2, SPI, so B2 gives
                        // "3:11". The same table is repeated under ModesReply and
                        // DifferentialTest, so a change here has to be made there too.
                        switch (frmTMain.tpgeXPDRSDX.S1403_ATCPPMG)
                        {
                            case eScopePulseChar.F1:
                                message = "3:1";
                                break;
                            case eScopePulseChar.C1:
                                message = "3:2";
                                break;
                            case eScopePulseChar.A1:
                                message = "3:3";
                                break;
                            case eScopePulseChar.C2:
                                message = "3:4";
                                break;
                            case eScopePulseChar.A2:
                                message = "3:5";
                                break;
                            case eScopePulseChar.C4:
                                message = "3:6";
                                break;
                            case eScopePulseChar.A4:
                                message = "3:7";
                                break;
                            case eScopePulseChar.X:
                                message = "3:8";
                                break;
                            case eScopePulseChar.B1:
                                message = "3:9";
                                break;
                            case eScopePulseChar.D1:
                                message = "3:10";
                                break;
                            case eScopePulseChar.B2:
                                message = "3:11";
                                break;
                            case eScopePulseChar.D2:
                                message = "3:12";
                                break;
                            case eScopePulseChar.B4:
                                message = "3:13";
                                break;
                            case eScopePulseChar.D4:
                                message = "3:14";
                                break;
                            case eScopePulseChar.F2:
                                message = "3:15";
                                break;
                            case eScopePulseChar.SPI:
                                message = "3:16";
                                break;
                        }
                        break;
                    case (int)eITSFunction.ModesReply:
                        // The table type read at index 0 decides which selection is reported. Any
                        // value other than 0x06 uses the ATC pulse table; exactly 0x06 uses the
                        // Mode S P1–P4 and data-bit table.
                        if (frmTMain.tpgeXPDRSDX.GetTTGModeSTableType(0) != 0x06)
                            switch (frmTMain.tpgeXPDRSDX.S1403_ATCPPMG)
                            {
                                case eScopePulseChar.F1:
                                    message = "3:1";
                                    break;
                                case eScopePulseChar.C1:
                                    message = "3:2";
                                    break;
                                case eScopePulseChar.A1:
                                    message = "3:3";
                                    break;
                                case eScopePulseChar.C2:
                                    message = "3:4";
                                    break;
                                case eScopePulseChar.A2:
                                    message = "3:5";
                                    break;
                                case eScopePulseChar.C4:
                                    message = "3:6";
                                    break;
                                case eScopePulseChar.A4:
                                    message = "3:7";
                                    break;
                                case eScopePulseChar.X:
                                    message = "3:8";
                                    break;
                                case eScopePulseChar.B1:
                                    message = "3:9";
                                    break;
                                case eScopePulseChar.D1:
                                    message = "3:10";
                                    break;
                                case eScopePulseChar.B2:
                                    message = "3:11";
                                    break;
                                case eScopePulseChar.D2:
                                    message = "3:12";
                                    break;
                                case eScopePulseChar.B4:
                                    message = "3:13";
                                    break;
                                case eScopePulseChar.D4:
                                    message = "3:14";
                                    break;
                                case eScopePulseChar.F2:
                                    message = "3:15";
                                    break;
                                case eScopePulseChar.SPI:
                                    message = "3:16";
                                    break;
                            }
                        else
                            switch (frmTMain.tpgeXPDRSDX.S1403MODESPPMG)
                            {
                                case eScopePulseChar.P1:
                                    message = "3:1";
                                    break;
                                case eScopePulseChar.P2:
                                    message = "3:2";
                                    break;
                                case eScopePulseChar.P3:
                                    message = "3:3";
                                    break;
                                case eScopePulseChar.P4:
                                    message = "3:4";
                                    break;
                                case eScopePulseChar.X:
                                    // Data pulses are numbered after the four P pulses: the index
                                    // is S1403MODESPPMGDATABIT plus 4, so a data bit value of 3
                                    // gives "3:7".
                                    message = "3:" + (frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT + 4).ToString();
                                    break;
                            }
                        break;
                    case (int)eITSFunction.CommBReply:
                        // CommBReply always reports the Mode S selection, whatever the table type
                        // checked under ModesReply.
                        switch (frmTMain.tpgeXPDRSDX.S1403MODESPPMG)
                        {
                            case eScopePulseChar.P1:
                                message = "3:1";
                                break;
                            case eScopePulseChar.P2:
                                message = "3:2";
                                break;
                            case eScopePulseChar.P3:
                                message = "3:3";
                                break;
                            case eScopePulseChar.P4:
                                message = "3:4";
                                break;
                            case eScopePulseChar.X:
                                message = "3:" + (frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT + 4).ToString();
                                break;
                        }
                        break;
                    case (int)eITSFunction.DifferentialTest:
                        // For the differential test the burst setting decides. Mode_C, Mode_AC and
                        // Both report the ATC selection, Mode_S reports the Mode S selection, and
                        // any other burst value leaves the reply empty.
                        switch (frmTMain.tpgeXPDRSDX.S1403BURSTINTERROGATION)
                        {
                            case (int)eBurstInterrogation.Mode_C:
                            case (int)eBurstInterrogation.Mode_AC:
                            case (int)eBurstInterrogation.Both:
                                    switch (frmTMain.tpgeXPDRSDX.S1403_ATCPPMG)
                                    {
                                        case eScopePulseChar.F1:
                                            message = "3:1";
                                            break;
                                        case eScopePulseChar.C1:
                                            message = "3:2";
                                            break;
                                        case eScopePulseChar.A1:
                                            message = "3:3";
                                            break;
                                        case eScopePulseChar.C2:
                                            message = "3:4";
                                            break;
                                        case eScopePulseChar.A2:
                                            message = "3:5";
                                            break;
                                        case eScopePulseChar.C4:
                                            message = "3:6";
                                            break;
                                        case eScopePulseChar.A4:
                                            message = "3:7";
                                            break;
                                        case eScopePulseChar.X:
                                            message = "3:8";
                                            break;
                                        case eScopePulseChar.B1:
                                            message = "3:9";
                                            break;
                                        case eScopePulseChar.D1:
                                            message = "3:10";
                                            break;
                                        case eScopePulseChar.B2:
                                            message = "3:11";
                                            break;
                                        case eScopePulseChar.D2:
                                            message = "3:12";
                                            break;
                                        case eScopePulseChar.B4:
                                            message = "3:13";
                                            break;
                                        case eScopePulseChar.D4:
                                            message = "3:14";
                                            break;
                                        case eScopePulseChar.F2:
                                            message = "3:15";
                                            break;
                                        case eScopePulseChar.SPI:
                                            message = "3:16";
                                            break;
                                    }
                                break;
                            case (int)eBurstInterrogation.Mode_S:
                                switch (frmTMain.tpgeXPDRSDX.S1403MODESPPMG)
                                {
                                    case eScopePulseChar.P1:
                                        message = "3:1";
                                        break;
                                    case eScopePulseChar.P2:
                                        message = "3:2";
                                        break;
                                    case eScopePulseChar.P3:
                                        message = "3:3";
                                        break;
                                    case eScopePulseChar.P4:
                                        message = "3:4";
                                        break;
                                    case eScopePulseChar.X:
                                        message = "3:" + (frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT + 4).ToString();
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            #endregion
            #region ATC PPMG Query (S1, S3)
            else if (String.Compare(ldata[1].Substring(1, 3), "ATC") == 0)
            {
                    // Unlike the S1403 form, this reply names the pulse as text after "1,", so C2
                    // gives "1,C2".
                    switch (frmTMain.tpgeXPDRSDX.S1403_ATCPPMG)
                    {
                        case eScopePulseChar.F1:
                            message = "1,F1";
                            break;
                        case eScopePulseChar.F2:
                            message = "1,F2";
                            break;
                        case eScopePulseChar.A1:
                            message = "1,A1";
                            break;
                        case eScopePulseChar.A2:
                            message = "1,A2";
                            break;
                        case eScopePulseChar.A4:
                            message = "1,A4";
                            break;
                        case eScopePulseChar.B1:
                            message = "1,B1";
                            break;
                        case eScopePulseChar.B2:
                            message = "1,B2";
                            break;
                        case eScopePulseChar.B4:
                            message = "1,B4";
                            break;
                        case eScopePulseChar.C1:
                            message = "1,C1";
                            break;
                        case eScopePulseChar.C2:
                            message = "1,C2";
                            break;
                        case eScopePulseChar.C4:
                            message = "1,C4";
                            break;
                        case eScopePulseChar.D1:
                            message = "1,D1";
                            break;
                        case eScopePulseChar.D2:
                            message = "1,D2";
                            break;
                        case eScopePulseChar.D4:
                            message = "1,D4";
                            break;
                        case eScopePulseChar.SPI:
                            message = "1,SPI";
                            break;
                        case eScopePulseChar.X:
                            message = "1,X";
                            break;
                    }
            }
            #endregion
            #region ModeS PPMG
            else if (String.Compare(ldata[1], "\"MODES\"") == 0)
            {
                switch (frmTMain.tpgeXPDRSDX.S1403MODESPPMG)
                {
                    case eScopePulseChar.P1:
                        message = "1,1";
                        break;
                    case eScopePulseChar.P2:
                        message = "1,2";
                        break;
                    case eScopePulseChar.P3:
                        message = "1,3";
                        break;
                    case eScopePulseChar.P4:
                        message = "1,4";
                        break;
                    case eScopePulseChar.X:
                        // The reply is "1,n" with the same numbering as the S1403 form: P1–P4 are
                        // 1–4 and data pulses are the data bit plus 4.
                        message = "1," + (frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT + 4).ToString();
                        break;
                }
            }
            #endregion
            else
            {
                // A query that matches none of the three forms gets this literal reply.
                message = "NOT SUPPORTED";
            }

            return message;
        }
        /// <summary>
        /// Respond 1 of 4 PRF's to 1403 paramet
        /// </summary>
        /// <param name="style">MT2 / MS3 mode</param>
        /// <returns>Reply</returns>
        public static string InterrogationTriggerGenerator(int style)
        {
            // style is passed through unchanged, and the reply text comes entirely from GetPRF.
            return frmTMain.tpgeXPDRSDX.GetPRF(style);
        }
        /// <summary>
        /// Set Decoder Timeout to 
        /// </summary>
        /// <param name="ldata">1403Setup,###commaRemoved</param>
        public static void ReplyTimeout(string[] ldata)
        {
            // The value is taken as seconds and stored in milliseconds, the unit the polling loops
            // in this class compare against ElapsedMilliseconds, so "2.5" becomes 2500. Text that
            // fails to parse leaves dvalue at 0, the timeout becomes 0, and those loops stop after
            // at most one pass.
            double.TryParse(ldata[1], out dvalue);
            frmTMain.tpgeXPDRSDX.S1403TIMEOUT = (long)(dvalue * 1000.0);
        }

        /// <summary>
        /// Polls the decoder every 50 ms until it returns a reply without "#" or S1403TIMEOUT
        /// milliseconds have elapsed. S1403ATCRBSMODE 0 reads the identity code; any other value
        /// reads the altitude.
        /// </summary>
        public static string ReplyATCRBS()
        {
            Stopwatch stopWatch = new Stopwatch();
            if (frmTMain.tpgeXPDRSDX.S1403ATCRBSMODE == 0)
            {
                bool loop;
                stopWatch.Reset();
                stopWatch.Start();
                loop = true;
                while (loop && stopWatch.ElapsedMilliseconds <= frmTMain.tpgeXPDRSDX.S1403TIMEOUT)
                {
                    message = frmTMain.tpgeXPDRSDX.GetModeACodeReply();
                    // Text containing "#" is treated as no reply yet. The placeholder is kept as
                    // the answer in case the timeout ends the loop before a usable reply arrives.
                    if (message.Contains("#"))
                    {
                        message = "ID, ---,,";
                        loop = true;
                    }
                    else
                    {
                        loop = false;
                        // When bit 0x2000 of the raw data is set, the reply carries the "ID"
                        // marker; otherwise two spaces are written so the code starts at the same
                        // column. For example, code 1200 gives "ID,ID1200,," or "ID,  1200,,".
                        if ((frmTMain.tpgeXPDRSDX.GetRawATCRBSData() & 0x2000) != 0)// and our data is invalid
                            message = "ID,ID" + message + ",,";
                        else
                            message = "ID,  " + message + ",,";
                    }
                    // The sleep also runs after a successful read, so every reply takes at least
                    // about 50 ms.
                    Thread.Sleep(50);
                }
            }
            else
            {
                bool loop;
                stopWatch.Reset();
                stopWatch.Start();
                loop = true;
                while (loop && stopWatch.ElapsedMilliseconds <= frmTMain.tpgeXPDRSDX.S1403TIMEOUT)
                {
                    message = frmTMain.tpgeXPDRSDX.GetAltitudeReply();
                    if (message.Contains("#"))
                    {
                        message = "ALT,0";
                        loop = true;
                    }
                    else
                    {
                        loop = false;
                        // Only "#" replies are screened out above, so Convert.ToInt32 throws
                        // FormatException if the altitude text is not a plain integer.
                        int alt = Convert.ToInt32(message);
                        // Zero and positive altitudes get an explicit "+" and negative ones keep
                        // their own sign: "1200" gives "ALT,+1200" and "-300" gives "ALT,-300".
                        if (alt >= 0)
                            message = "ALT,+" + message;
                        else
                            message = "ALT," + message;
                    }
                    Thread.Sleep(50);
                }
            }

            return message;
        }

        public static string ReplyDelayFirst(string[] ldata)
        {
            bool loop;
            Stopwatch stopWatch = new Stopwatch();
            // Here the S1403 marker is compared unquoted and at index 1; any other text selects
            // the plain format.
            int searchMode = ldata[1] != "S1403" ? 0 : 1;
            stopWatch.Reset();
            stopWatch.Start();
            loop = true;
            // This default is returned if the timeout passes without a non-zero delay.
            message = searchMode == 1 ? "3:0.000" : "  0.0000";
            while (loop && stopWatch.ElapsedMilliseconds <= frmTMain.tpgeXPDRSDX.S1403TIMEOUT)
            {
                double.TryParse(frmTMain.tpgeXPDRSDX.GetReplyDelay(), out dvalue);
                // A zero delay, including one from a parse failure, counts as no measurement, so
                // polling continues.
                if (dvalue != 0)
                {
                    // The S1403 form pads the integer part to three digits after "3:", so 3.25
                    // gives "3:003.2500". The plain form right-aligns four decimals in eight
                    // characters, giving "  3.2500".
                    message = searchMode == 1 ? "3:" + dvalue.ToString("000.0000") : dvalue.ToString("0.0000").PadLeft(8, ' ');
                    loop = false;
                }
                Thread.Sleep(50);
            }
            return message;
        }

        /// <summary>
        /// An ATC or MODES query reads the delay shown in txtIReplyDelay, keeps it in ATCDelay or
        /// ModeSDelay, and reports it with the minimum and maximum from minmaxdelay. A later BOTH
        /// query reports both kept triples, clears them and calls RestoreSyncTo. Row 0 of
        /// minmaxdelay is ATC and row 1 is Mode S, each as {min, max} in thousandths of the
        /// reported unit. An unrecognised ldata[1] returns an empty string.
        /// </summary>
        public static string ReplyDelay(string[] ldata, byte mode, int[][] minmaxdelay)
        {
            string replyMessage = "";
            switch (ldata[1])
            {
                case "ATC":
                    // Sync modes 0–3 count as ATC, the same grouping ReplyJitter uses. In any
                    // other mode the ATC delay is cleared and zeros are reported.
                    if (mode == 0 || mode == 1 || mode == 2 || mode == 3)
                    {
                        if (double.TryParse(frmTMain.tpgeXPDRSDX.txtIReplyDelay.Text, out dvalue))
                        {
                            ATCDelay = dvalue;
                            // A minimum of 1000000 or a maximum of 0 is treated as nothing
                            // recorded, and the current delay is reported instead. For example,
                            // delay 3.1 with {3050, 3200} gives "3.1000,3.0500,3.2000", and with
                            // {1000000, 0} it gives "3.1000,3.1000,3.1000".
                            replyMessage = (dvalue.ToString("0.0000") + ",")
                                + ((minmaxdelay[0][0] == 1000000) ? dvalue.ToString("0.0000") : ((minmaxdelay[0][0] / 1000.0).ToString("0.0000"))) + ","
                                + ((minmaxdelay[0][1] == 0) ? dvalue.ToString("0.0000") : ((minmaxdelay[0][1] / 1000.0).ToString("0.0000")));
                        }
                        else
                        {
                            ATCDelay = 0;
                            replyMessage = "0.0000,0.0000,0.0000";
                        }
                    }
                    else
                    {
                        ATCDelay = 0;
                        replyMessage = "0.0000,0.0000,0.0000";
                    }
                    break;
                case "MODES":
                    // Sync modes 4–6 count as Mode S; any other mode clears the Mode S delay and
                    // reports zeros.
                    if (mode == 4 || mode == 5 || mode == 6)
                    {
                        if (double.TryParse(frmTMain.tpgeXPDRSDX.txtIReplyDelay.Text, out dvalue))
                        {
                            ModeSDelay = dvalue;
                            replyMessage = dvalue.ToString("0.0000") + ","
                                + ((minmaxdelay[1][0] == 1000000) ? dvalue.ToString("0.0000") : ((minmaxdelay[1][0] / 1000.0).ToString("0.0000"))) + ","
                                + ((minmaxdelay[1][1] == 0) ? dvalue.ToString("0.0000") : ((minmaxdelay[1][1] / 1000.0).ToString("0.0000")));
                        }
                        else
                        {
                            ModeSDelay = 0;
                            replyMessage = "0.0000,0.0000,0.0000";
                        }
                    }
                    else
                    {
                        ModeSDelay = 0;
                        replyMessage = "0.0000,0.0000,0.0000";
                    }
                    break;
                case "BOTH":
                    // Six fields are built, the ATC triple then the Mode S triple, from the delays
                    // kept by earlier ATC and MODES queries rather than from the text box. A delay
                    // not stored since the last BOTH query reports 0.0000 as its current value.
                    replyMessage = ATCDelay.ToString("0.0000") + ",";
                    replyMessage += ((minmaxdelay[0][0] == 1000000) ? ATCDelay.ToString("0.0000") : ((minmaxdelay[0][0] / 1000.0).ToString("0.0000"))) + ",";
                    replyMessage += ((minmaxdelay[0][1] == 0) ? ATCDelay.ToString("0.0000") : ((minmaxdelay[0][1] / 1000.0).ToString("0.0000"))) + ",";
                    replyMessage += ModeSDelay.ToString("0.0000") + ",";
                    replyMessage += ((minmaxdelay[1][0] == 1000000) ? ModeSDelay.ToString("0.0000") : ((minmaxdelay[1][0] / 1000.0).ToString("0.0000"))) + ",";
                    replyMessage += ((minmaxdelay[1][1] == 0) ? ModeSDelay.ToString("0.0000") : ((minmaxdelay[1][1] / 1000.0).ToString("0.0000")));
                    // Because both delays are cleared here, the next BOTH query reports zeros
                    // unless ATC and MODES are queried again first.
                    ModeSDelay = 0;
                    ATCDelay = 0;
                    frmTMain.tpgeXPDRSDX.RestoreSyncTo();
                    break;
            }
            return replyMessage;
        }

        public static string ReplyJitter(string[] ldata)
        {
            // The decoder's current sync mode decides whether a jitter value is reported for the
            // requested kind: 0–3 for ATC and 4–6 for Mode S.
            byte mode = frmTMain.tpgeXPDRSDX.GetSyncModeType();

            // Only the quoted form "\"ATC\"" selects ATC; every other value, not only MODES, takes
            // the Mode S branch.
            if (String.Compare(ldata[1], "\"ATC\"") == 0)
            {
                switch (mode)
                {
                    case 0x00:
                    case 0x01:
                    case 0x02:
                    case 0x03:
                        // The jitter text is divided by 1000 and given four decimals, so "125"
                        // gives "0.1250". Unparsable text reports "0.0000".
                        message = double.TryParse(frmTMain.tpgeXPDRSDX.GetReplyJitter(), out dvalue) ? (dvalue / 1000.0).ToString("f4") : "0.0000";
                        break;
                    default:
                        message = "0.0000";
                        break;
                }
            }
            else
            {
                switch (mode)
                {
                    case 0x04:
                    case 0x05:
                    case 0x06:
                        message = double.TryParse(frmTMain.tpgeXPDRSDX.GetReplyJitter(), out dvalue) ? (dvalue / 1000.0).ToString("f4") : "0.0000";
                        break;
                    default:
                        message = "0.0000";
                        break;
                }
            }
            return message;
        }

        public static string ReplySMenuBits(string[] ldata)
        {
            int data = 0;
            int enabled = 0;
            // ldata[1] names a menu slot; text that fails to parse selects slot 0.
            int.TryParse(ldata[1], out data);
            // An enabled slot is turned into its position among the enabled slots by counting the
            // enabled slots below it. With slots 0, 2 and 3 enabled, slot 3 becomes 2. A disabled
            // slot becomes -1.
            if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(data))// If the slot we are looking for is enabled
            {
                for (int i = 0; i < data; i++)
                {
                    if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(i))
                    {
                        enabled++;
                    }
                }
            }
            else
            {
                enabled = -1;// we wont see this slot
            }
            int used = 0; ;
            // The used and squitter counts come from items 2 and 3, and either becomes 0 if it
            // fails to parse.
            int.TryParse(ldata[2], out used);
            int squitter = 0;
            int.TryParse(ldata[3], out squitter);
            return frmTMain.tpgeXPDRSDX.GetModeSSlotReplyMessage(enabled, used, squitter);
        }

        public static string ReplySMenu(string[] ldata)
        {
            int data = 0;
            int enabled = 0;
            // The slot index is translated exactly as in ReplySMenuBits before ldata[2] picks the
            // GetModeSSlotReplyMessage overload.
            int.TryParse(ldata[1], out data);
            if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(data))// If the slot we are looking for is enabled
            {
                for (int i = 0; i < data; i++)
                {
                    if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(i))
                    {
                        enabled++;
                    }
                }
            }
            else
            {
                enabled = -1;// we wont see this slot
            }
            // Quoted N and A select the boolean overload with false and true. Any other text,
            // quoted or not, goes unchanged to the string overload.
            if (String.Compare(ldata[2], "\"N\"") == 0)
                message = frmTMain.tpgeXPDRSDX.GetModeSSlotReplyMessage(false, enabled);
            else if (String.Compare(ldata[2], "\"A\"") == 0)
                message = frmTMain.tpgeXPDRSDX.GetModeSSlotReplyMessage(true, enabled);
            else
                message = frmTMain.tpgeXPDRSDX.GetModeSSlotReplyMessage(ldata[2], enabled);
            return message;
        }

        public static string ReplySpacing(string[] ldata)
        {
            Stopwatch stopWatch = new Stopwatch();
            // Only an ATC query with test mode index 0 and interrogation type index 0–3 is
            // measured; every other case answers "0.0000".
            if (String.Compare(ldata[1], "\"ATC\"") == 0)
            {
                switch (frmTMain.tpgeXPDRSDX.cboTestMode.SelectedIndex)
                {
                    case 0:
                        switch (frmTMain.tpgeXPDRSDX.cboInterrType.SelectedIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                // The decoder is moved to F2 only when the scope is on another
                                // pulse. objIts.pulse is updated so that a later call already on
                                // F2 skips the swap and its wait.
                                if (frmTMain.currentScope.objIts.pulse != (int)eScopePulseChar.F2)
                                {
                                    frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)eScopePulseChar.F2]));//set the decoder trigger and catch pulse
                                    frmTMain.currentScope.objIts.pulse = (int)eScopePulseChar.F2;
                                    stopWatch.Reset();
                                    stopWatch.Start();// so the loop has a time limit
                                    // This wait lasts at most 2000 ms, pumps UI messages with
                                    // Application.DoEvents, and ends early once objIts.ready is
                                    // set. Its length is fixed and does not use S1403TIMEOUT.
                                    while (stopWatch.ElapsedMilliseconds <= 2000)
                                    {
                                        Application.DoEvents();// wait for the decoder to swap
                                        Thread.Sleep(50);
                                        if (frmTMain.currentScope.objIts.ready) break;
                                    }
                                }
                                stopWatch.Reset();
                                stopWatch.Start();// so the loop has a time limit
                                bool loop = true;
                                // This default is returned if no accepted reading arrives within
                                // S1403TIMEOUT.
                                message = "0.0000";
                                while (loop && stopWatch.ElapsedMilliseconds <= frmTMain.tpgeXPDRSDX.S1403TIMEOUT)
                                {
                                    if (frmTMain.currentScope.objIts.ready && frmTMain.currentScope.objIts.mode == 0) // if we recieved a reply
                                    {
                                        // pos is divided by 1000 and shown with four decimals, so
                                        // 20300 gives "20.3000".
                                        dvalue = frmTMain.currentScope.selectedPulseData.pos / 1000D;
                                        message = dvalue.ToString("F4");
                                        loop = false;
                                    }
                                    Thread.Sleep(50);
                                }
                                stopWatch.Stop();
                                break;
                            default:
                                message = "0.0000";
                                break;
                        }
                        break;
                    default:
                        message = "0.0000";
                        break;
                }
            }
            else
                message = "0.0000";
            return message;
        }

        /// <summary>
        /// The ATC form measures F1 and then F2 and answers "w1,w2"; the MODES form measures P1
        /// only. Each width is divided by 1000, and a pulse with no accepted reading within
        /// S1403TIMEOUT reports 0.0000.
        /// </summary>
        public static string ReplyWidth(string[] ldata)
        {
            Stopwatch stopWatch = new Stopwatch();
            // This covers any ldata[1] other than the quoted ATC and MODES. This path and the ATC
            // test-mode default answer "0.0", while the other unmeasured paths answer "0.0000".
            message = "0.0";
            if (String.Compare(ldata[1], "\"ATC\"") == 0)
            {
                switch (frmTMain.tpgeXPDRSDX.cboTestMode.SelectedIndex)
                {
                    case 0:
                        switch (frmTMain.tpgeXPDRSDX.cboInterrType.SelectedIndex)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                // width_F1 stays 0 if no ready mode-0 reading arrives in time.
                                double width_F1 = 0;
                                if (frmTMain.currentScope.objIts.pulse != (int)eScopePulseChar.F1)
                                {
                                    frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)eScopePulseChar.F1]));//set the decoder trigger and catch pulse
                                    frmTMain.currentScope.objIts.pulse = (int)eScopePulseChar.F1;
                                    stopWatch.Reset();
                                    stopWatch.Start();
                                    while (stopWatch.ElapsedMilliseconds <= 2000)// wait for the decoder to swap
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(50);
                                        if (frmTMain.currentScope.objIts.ready) break;
                                    }
                                }
                                stopWatch.Reset();
                                stopWatch.Start();
                                bool loop = true;
                                while (loop && stopWatch.ElapsedMilliseconds <= frmTMain.tpgeXPDRSDX.S1403TIMEOUT)
                                {
                                    // As in ReplySpacing, only a ready result in scope mode 0 is
                                    // accepted.
                                    if (frmTMain.currentScope.objIts.ready && frmTMain.currentScope.objIts.mode == 0)
                                    {
                                        width_F1 = frmTMain.currentScope.selectedPulseData.width / 1000D;
                                        loop = false;
                                    }
                                    Thread.Sleep(50);
                                }
                                stopWatch.Stop();
                                // The F2 measurement repeats the swap-and-poll sequence with its
                                // own timeout, so this branch can take up to twice S1403TIMEOUT
                                // plus the swap waits.
                                double width_F2 = 0;
                                if (frmTMain.currentScope.objIts.pulse != (int)eScopePulseChar.F2)
                                {
                                    frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)eScopePulseChar.F2]));//set the decoder trigger and catch pulse
                                    frmTMain.currentScope.objIts.pulse = (int)eScopePulseChar.F2;
                                    stopWatch.Reset();
                                    stopWatch.Start();
                                    while (stopWatch.ElapsedMilliseconds <= 2000)// wait for the decoder to swap
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(50);
                                        if (frmTMain.currentScope.objIts.ready) break;
                                    }
                                }
                                stopWatch.Reset();
                                stopWatch.Start();
                                loop = true;
                                while (loop && stopWatch.ElapsedMilliseconds <= frmTMain.tpgeXPDRSDX.S1403TIMEOUT)
                                {
                                    if (frmTMain.currentScope.objIts.ready && frmTMain.currentScope.objIts.mode == 0)
                                    {
                                        width_F2 = frmTMain.currentScope.selectedPulseData.width / 1000D;
                                        loop = false;
                                    }
                                    Thread.Sleep(50);
                                }
                                stopWatch.Stop();
                                // For example, raw widths 450 and 460 give "0.4500,0.4600".
                                message = width_F1.ToString("F4") + "," + width_F2.ToString("F4");
                                break;
                            default:
                                message = "0.0000";
                                break;
                        }
                        break;
                    default:
                        message = "0.0";
                        break;
                }
            }
            else if (String.Compare(ldata[1], "\"MODES\"") == 0)
            {
                switch (frmTMain.tpgeXPDRSDX.cboTestMode.SelectedIndex)
                {
                    case 2:// in mode S message test
                        // Only test mode index 2 is measured for Mode S; other test modes answer
                        // "0.0000".
                        double width_P1 = 0;
                        if (frmTMain.currentScope.objIts.pulse != (int)eScopePulseChar.P1)
                        {
                            frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)eScopePulseChar.P1]));//set the decoder trigger and catch pulse
                            frmTMain.currentScope.objIts.pulse = (int)eScopePulseChar.P1;
                            stopWatch.Reset();
                            stopWatch.Start();
                            // Unlike the ATC swaps, this wait always runs the full 500 ms and does
                            // not check objIts.ready.
                            while (stopWatch.ElapsedMilliseconds <= 500)// wait for the decoder to swap
                            {
                                Application.DoEvents();
                                Thread.Sleep(50);
                            }
                        }
                        stopWatch.Reset();
                        stopWatch.Start();
                        bool loop = true;
                        while (loop && stopWatch.ElapsedMilliseconds <= frmTMain.tpgeXPDRSDX.S1403TIMEOUT)
                        {
                            if (frmTMain.currentScope.objIts.ready && frmTMain.currentScope.objIts.mode == 0)
                            {
                                width_P1 = frmTMain.currentScope.selectedPulseData.width / 1000D;
                                loop = false;
                            }
                            Thread.Sleep(50);
                        }
                        stopWatch.Stop();
                        // width_P1 stays 0 if the poll above timed out, giving "0.0000".
                        message = width_P1.ToString("f4");
                        break;
                    default:
                        message = "0.0000";
                        break;
                }
            }
            return message;
        }
    }

}
