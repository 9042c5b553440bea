/*
 * Answers and applies remote-control commands for the S1403 interrogation settings by reading and
 * writing fields on the shared frmTMain.tpgeXPDRSDX page. Each handler gets the split command as
 * ldata, where ldata[1] and ldata[2] carry the arguments. Several queries compare ldata[1] with
 * "S1403" to choose between a "3:"-prefixed, semicolon-separated reply and a plain comma-separated
 * one. Address setters accept #Q octal or #H hex text and store it as hex, and the matching
 * queries convert it back according to the S1403SMENUFORMAT chosen by InterrogationSMenuFormat.
 * The buffers message, dvalue and ivalue are not locals but static class state reused by every
 * handler.
 */
using System;
using System.Windows.Forms;
using SoltaVel;
using GarneVik;
using TalsaVex;
using TPGEUtilities;
using DorbeVan;
using System.Linq;
using System.Data;
using CYVIDOR;


namespace PelsaDex
{
    public static partial class S1403Class
    {
        #region Interrogation
        //被指令函数
        public static string InterrogationP4Query(string[] ldata)
        {
            // g picks the reply style: "3:level;offset;jitter" when the token is exactly S1403,
            // otherwise "level,offset,jitter".
            bool g = string.Compare(ldata[1], "S1403") == 0;

            // PulseVariable is set before GetPulseVarInfo is read below.
            frmTMain.tpgeXPDRSDX.PulseVariable = 3;

            if (g)
                message = "3:" + frmTMain.tpgeXPDRSDX.S1403P4LEVEL;
            else
                message = frmTMain.tpgeXPDRSDX.S1403P4LEVEL.ToString();

            string p = frmTMain.tpgeXPDRSDX.GetPulseVarInfo();
            // The pulse info is a ';'-separated list of name=value entries; entry 3 supplies the
            // offset value and entry 2 the jitter. Fewer than four entries, or an entry without
            // '=', throws an index exception.
            string[] ppinfo = p.Split(new char[] { ';' });
            string[] qd4 = ppinfo[3].Split(new char[] { '=' });

            // TryParse writes 0 on failure, so unparsable text is reported as CAL, the same as a
            // true zero.
            Double.TryParse(qd4[1], out dvalue);
            if (dvalue == 0.0)
            {
                message += g ? ";CAL;" : ",CAL,";
            }
            else
            {
                // Only NORMAL mode with interrogation types 2 to 5 yields a number; every other
                // mode or type reports CAL.
                int mode = frmTMain.tpgeXPDRSDX.cboTestMode.SelectedIndex;
                switch (mode)
                {
                    case 0: //NORMAL
                        int type = frmTMain.tpgeXPDRSDX.cboInterrType.SelectedIndex;
                        switch (type)
                        {
                            case 2:
                            case 3:
                                // Example: a raw value of 0.25 becomes 1.05 and prints "+1.05".
                                // The format gives "+0.00" for positive values, "-0.00" for
                                // negative ones and "0" for zero.
                                dvalue += 0.8;
                                message += g ? ";" + dvalue.ToString("+0.00;-0.00;0") + ";" : "," + dvalue.ToString("+0.00;-0.00;0") + ",";
                                break;
                            case 4:
                            case 5:
                                // Example: a raw value of 0.25 becomes 1.85 and prints "+1.85".
                                dvalue += 1.6;
                                message += g ? ";" + dvalue.ToString("+0.00;-0.00;0") + ";" : "," + dvalue.ToString("+0.00;-0.00;0") + ",";
                                break;
                            default:
                                message += g ? ";CAL;" : ",CAL,";
                                break;
                        }
                        break;
                    case 1://GOLAY CODE
                        message += g ? ";CAL;" : ",CAL,";
                        break;
                    case 2: //REP RATE
                        message += g ? ";CAL;" : ",CAL,";
                        break;
                    default:
                        message += g ? ";CAL;" : ",CAL,";
                        break;
                }
            }

            string[] jitterInfo = ppinfo[2].Split(new char[] { '=' });

            dvalue = 0;
            // The jitter is appended without a separator because the offset field already ends
            // with one, giving for example "3:5;+1.05;CAL".
            Double.TryParse(jitterInfo[1], out dvalue);
            if (dvalue == 0.0)
            {
                message += "CAL";
            }
            else
            {
                message += dvalue.ToString("+0.00;-0.00;0");
            }
            return message;
        }

        public static string InterrogationP6Query(string[] ldata)
        {
            bool g = string.Compare(ldata[1], "S1403") == 0;
            string result;

            if (g)
                result = "3:" + frmTMain.tpgeXPDRSDX.S1403P6LEVEL;
            else
                result = frmTMain.tpgeXPDRSDX.S1403P6LEVEL.ToString();

            // The width is reported 0.5 below the stored value. The third format section turns an
            // exact zero into CAL, so a width of 0.5 prints CAL and 1.2 prints "+0.70".
            double width = frmTMain.tpgeXPDRSDX.S1403P6WIDTH;
            result += g ? ";" + (width - 0.5).ToString("+0.00;-0.00;CAL") + ";" : "," + (width - 0.5).ToString("+0.00;-0.00;CAL") + ",";
            double spacing = frmTMain.tpgeXPDRSDX.S1403P6SPACING;
            // The spacing is printed unshifted, and zero prints as CAL.
            result += spacing.ToString("+0.00;-0.00;CAL");
            return result;
        }

        public static string InterrogationP6SPRQuery(string[] ldata)
        {
            bool g = string.Compare(ldata[1], "S1403") == 0;

            double spacing = frmTMain.tpgeXPDRSDX.S1403SPRSPACING;
            // The state field is always ON, and only the spacing varies.
            return g ? "3:ON;" + spacing.ToString("+0.00;-0.00;CAL") : "ON," + spacing.ToString("+0.00;-0.00;CAL");
            
        }

        //84、移动10	2	双信标询问的方式，主应答器回应组合方式行为测试	
        public static string InterrogationFunctionDoubleInterrogationQuery()
        {
            // Beacon 0 and then beacon 1 are mapped by table type: 2 or 3 gives ACS, 4 or 5 gives
            // ACL, 6 gives SEQ and anything else gives ATC. A reply reads, for example, "ACS,SEQ".
            // The first switch assigns message rather than appending to it, which clears earlier
            // content.
            byte stable = frmTMain.tpgeXPDRSDX.GetTTGModeSTableType(0);//first

            switch (stable)
            {
                case 2:
                case 3:
                    message = "ACS,";
                    break;
                case 4:
                case 5:
                    message = "ACL,";
                    break;
                case 6:
                    message = "SEQ,";
                    break;
                default:
                    message = "ATC,";

                    break;
            }
            stable = frmTMain.tpgeXPDRSDX.GetTTGModeSTableType(1);//second

            switch (stable)
            {
                case 2:
                case 3:
                    message += "ACS";
                    break;
                case 4:
                case 5:
                    message += "ACL";
                    break;
                case 6:
                    message += "SEQ";
                    break;
                default:
                    message += "ATC";

                    break;
            }
            return message;
        }
        //45、移动10	3	交织比查询/设置	
        public static string InterrogationFunctionInterlaceQuery()
        {
            // The ratio is cast to uint and formatted per S1403FORMAT, not S1403SMENUFORMAT.
            // Example: 10 gives "#HA", "#Q12" or "#B1010", or "10" for any other format.
            uint x = (uint)frmTMain.tpgeXPDRSDX.numIRatio.Value;
            switch (frmTMain.tpgeXPDRSDX.S1403FORMAT)
            {
                case "HEX":

                    return "#H" + Convert.ToString(x, 16).ToUpper();
                case "OCT":
                    return "#Q" + Convert.ToString(x, 8);
                case "BIN":
                    return "#B" + Convert.ToString(x, 2);
                default:
                    return x.ToString();
            }
        }
        #endregion
        //扫描
        public static void InterrogationScope(string[] ldata)
        {
            // A failed parse leaves 0. The value is rounded away from zero, so 2.5 becomes 3 and
            // -2.5 becomes -3, and scope mode is switched on before the offset is applied.
            double.TryParse(ldata[1], out dvalue);
            frmTMain.tpgeXPDRSDX.SetScope(true);
            frmTMain.tpgeXPDRSDX.SetScopeInterrOffset(Math.Round(dvalue, 0, MidpointRounding.AwayFromZero));
        }

        public static string InterrogationScopeQuery(string[] ldata)
        {
            // An offset of zero reads as CAL, and any other offset is printed as a whole number.
            return "1," + (frmTMain.tpgeXPDRSDX.numInterrTriggerOffset.Value == 0 ? "CAL" : frmTMain.tpgeXPDRSDX.numInterrTriggerOffset.Value.ToString("0"));
        }
        public static void InterrogationSMenuFormat(string[] ldata)
        {
            // The comparison includes the quotes, so any argument other than "HEX" or
            // "HEXADECIMAL" in quotes, even an unquoted HEX, selects OCT.
            if (string.Compare(ldata[1], "\"HEX\"") == 0 || string.Compare(ldata[1], "\"HEXADECIMAL\"") == 0)
                frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT = "HEX";
            else frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT = "OCT";
        }
        public static string InterrogationSMenuFormatQuery()
        {
            return frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT;
        }
        public static void InterrogationSMenuGlobalAddress(string[] ldata)
        {
            // Substring(0, 2) throws on arguments shorter than two characters. Prefixes other than
            // #Q or #H, and over-long values, leave the address unchanged without an error.
            if (string.Compare(ldata[1].Substring(0, 2), "#Q") == 0)
            {
                // A length of at most 10 allows up to 8 octal digits, and they are left-padded to
                // 8. Example: "#Q17" becomes "00000017" before conversion to hex.
                if (ldata[1].Length <= 10)
                {
                    ldata[1] = ldata[1].Substring(2).PadLeft(8, '0');
                    try
                    {
                        // The parse only validates the digits; invalid text is replaced by zeros,
                        // and ivalue is not used afterwards here.
                        ivalue = Convert.ToInt32(ldata[1], 8);
                    }
                    catch
                    {
                        ldata[1] = "00000000";
                    }

                    frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS = frmTMain.mytools.StringOctaltoStringHex(ldata[1]).ToUpper();
                }
            }

            else if (string.Compare(ldata[1].Substring(0, 2), "#H") == 0)
            {
                // A length of at most 8 allows up to 6 hex digits, padded to 6 (24 bits). Example:
                // "#H1A" is stored as "00001A". Unlike the octal path, the case is kept as given.
                if (ldata[1].Length <= 8)
                {
                    ldata[1] = ldata[1].Substring(2).PadLeft(6, '0');
                    try
                    {
                        ivalue = Convert.ToInt32(ldata[1], 16);
                    }
                    catch
                    {
                        ldata[1] = "000000";
                    }

                    frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS = ldata[1];
                }
            }
        }
        public static void InterrogationSMenuGlobalAPXOR(string[] ldata)
        {
            //此USER指的是用户自定义模式2，先进行mode2设置后进行此setting
            if (string.Compare(ldata[1], "USER") == 0 || string.Compare(ldata[1], "\"USER\"") == 0)
            {
                if (string.Compare(ldata[2].Substring(0, 2), "#Q") == 0)
                {
                    if (ldata[2].Length <= 10)
                    {
                        ldata[2] = ldata[2].Substring(2).PadLeft(8, '0');
                        try
                        {
                            ivalue = Convert.ToInt32(ldata[2], 8);
                        }
                        catch
                        {
                            ldata[2] = "00000000";
                        }
                        S1403UserAPXOr = frmTMain.mytools.StringOctaltoStringHex(ldata[2]).ToUpper();
                    }
                }
                else if (string.Compare(ldata[2].Substring(0, 2), "#H") == 0)
                {
                    if (ldata[2].Length <= 8)
                    {
                        ldata[2] = ldata[2].Substring(2).PadLeft(6, '0');
                        try
                        {
                            ivalue = Convert.ToInt32(ldata[2], 16);
                        }
                        catch
                        {
                            ldata[2] = "000000";
                        }
                        S1403UserAPXOr = ldata[2];
                    }
                }
            }
            else if (string.Compare(ldata[2].Substring(0, 2), "#Q") == 0)
            {
                if (ldata[2].Length <= 10)
                {
                    ldata[2] = ldata[2].Substring(2).PadLeft(8, '0');
                    try
                    {
                        ivalue = Convert.ToInt32(ldata[2], 8);
                    }
                    catch
                    {
                        ldata[2] = "00000000";
                    }
                    S1403XPDRAPXOr = frmTMain.mytools.StringOctaltoStringHex(ldata[2]).ToUpper();
                }
            }

            else if (string.Compare(ldata[2].Substring(0, 2), "#H") == 0)
            {
                if (ldata[2].Length <= 8)
                {
                    ldata[2] = ldata[2].Substring(2).PadLeft(6, '0');
                    try
                    {
                        ivalue = Convert.ToInt32(ldata[2], 16);
                    }
                    catch
                    {
                        ldata[2] = "000000";
                    }
                    S1403XPDRAPXOr = ldata[2];
                }
            }
        }
        public static string InterrogationSMenuGlobalAddressQuery(string[] ldata)
        {
            uint x;
            // Only the quoted "USER" matches here, whereas the setter also accepts the unquoted
            // word.
            if (string.Compare(ldata[1], "\"USER\"") == 0)
            {
                if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0) return "#H" + frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS;
                else
                {
                    // The stored hex is parsed back and printed in octal, padded to 8 digits.
                    // Example: "00001A" becomes 26 and then "#Q00000032". Stored text that is not
                    // hex throws a FormatException.
                    x = UInt32.Parse(frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS, System.Globalization.NumberStyles.HexNumber);
                    return "#Q" + Convert.ToString(x, 8).PadLeft(8, '0');
                }
            }
            //对handle中inter章节后的数据进行查找
            else
            {
                if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                {
                    // This default is returned when no DF11 row has a positive count.
                    message = "#H000000";

                    // Rows of RateData are scanned for a name in column 1 containing DF11 and a
                    // count in column 6 above zero. Column 3's bytes become a dash-free hex string
                    // whose characters 16 to 21, that is bytes 8 to 10, give the 24-bit address.
                    // The loop never breaks, so the last matching row wins.
                    foreach (DataRow row in frmTMain.tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.RateData].Rows)
                    {
                        string srow = (string)row.ItemArray[1];
                        //inter一次后，源地址会置为16次integliation后的xpdr，如果之后进行其他获取组地区的操作，无法准确返回，所以加判断DF11
                        if (srow.Contains("DF11"))
                        {
                            dvalue = (double)row.ItemArray[6];
                            if (dvalue > 0)
                                message = "#H" + BitConverter.ToString((byte[])row.ItemArray[3]).Replace("-", "").Substring(16, 6);
                        }
                    }
                    return message;
                }
                else
                {
                    message = "#Q00000000";

                    foreach (DataRow row in frmTMain.tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.RateData].Rows)
                    {
                        string srow = (string)row.ItemArray[1];
                        if (srow.Contains("DF11"))
                        {
                            dvalue = (double)row.ItemArray[6];
                            if (dvalue > 0)
                                message = "#Q" + Convert.ToString(Convert.ToUInt32(BitConverter.ToString((byte[])row.ItemArray[3]).Replace("-", "").Substring(16, 6), 16), 8).PadLeft(8, '0');

                        }
                    }
                    return message;
                }
            }
        }
        public static string InterrogationSMenuGlobalAPXOrQuery(string[] ldata)
        {
            uint x;
            // As with the address query, only the quoted "USER" selects the user value.
            if (string.Compare(ldata[1], "\"USER\"") == 0)
            {
                if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0) return "#H" + S1403UserAPXOr;
                else
                {
                    x = UInt32.Parse(S1403UserAPXOr, System.Globalization.NumberStyles.HexNumber);
                    return "#Q" + Convert.ToString(x, 8).PadLeft(8, '0');
                }
            }
            //对handle中inter章节后的数据进行查找
            else
            {
                // In HEX format, the stored hex text is returned as it is.
                if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0) return "#H" + S1403XPDRAPXOr;
                else
                {
                    x = UInt32.Parse(S1403XPDRAPXOr, System.Globalization.NumberStyles.HexNumber);
                    return "#Q" + Convert.ToString(x, 8).PadLeft(8, '0');
                }
            }
        }
    }
}
