/*
 * Measures the intervals between stored squitter records of one type and formats them as a reply
 * text, keeping a running minimum and maximum interval per type and a timeout per type in shared
 * static fields. It also loads interrogation table rows and pulse settings into the
 * frmTMain.tpgeXPDRSDX page. SquitterTimeQuery picks a mask and timeout from ldata[1], fetches
 * rows through GetSquitterTime, turns the time column into intervals, folds them into the stored
 * extremes and then appends text built from the first row. SquitterTimeClear resets the extremes,
 * and SquitterTimeTimeoutDefault or SquitterTimeTimeout set the timeouts that the query passes on.
 * The Initialize methods set PulseVariable before each level, width or spacing call, so every
 * later call runs with the value set last; InitializeSEQ also rebuilds the interrogation table
 * from enabled menu entries.
 */
using System;
using System.Data;
using CYVIDOR;
#pragma warning disable CA1416 // Validate platform compatibility

namespace PelsaDex
{
    public static partial class S1403Class
    {
        /// <summary>
        /// ldata[1] is the quoted type name, ldata[2] is a quoted "A" or another value that chooses
        /// the address form, and ldata[3] is "SCPI", "S1403" or another value that chooses the
        /// reply layout, so the array needs at least four items. The reply is also stored in the
        /// shared message field before it is returned.
        /// </summary>
        public static string SquitterTimeQuery(string[] ldata)
        {
            // message is a shared field, so it is cleared first and no text from an earlier call
            // can leak into this reply.
            message = "";
            DataTable sdata = new DataTable();
            // The local minimum starts at 1000 and the maximum at 0, so the first interval found
            // replaces both of them.
            double dminsquittertime = 1000;
            double dmaxsquittertime = 0;
            // The type names arrive with their double quotes, so the comparisons include the
            // quotes. DF11T uses the same mask and timeout as DF11; the two differ only in how the
            // reply is built.
            if (string.Compare(ldata[1], "\"DF11\"") == 0 || string.Compare(ldata[1], "\"DF11T\"") == 0)
            {
                uint[] ocs = SquitterDF11Mask();
                sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF11Timeout);
            }
            else if (string.Compare(ldata[1], "\"DF17I\"") == 0)
            {
                uint[] ocs = SquitterDF17IMask();
                sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17ITimeout);
            }
            else
            {
                // RTCA_ORIG decides which pair of types is recognized: DF17E and DF17V when it is
                // set, DF17P and DF17T when it is not. A name from the other pair matches nothing,
                // so sdata stays an empty table.
                if (RTCA_ORIG)
                {
                    if (string.Compare(ldata[1], "\"DF17E\"") == 0)
                    {
                        uint[] ocs = SquitterDF17EMask();
                        sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17ETimeout);
                    }
                    else if (string.Compare(ldata[1], "\"DF17V\"") == 0)
                    {
                        uint[] ocs = SquitterDF17VMask();
                        sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17VTimeout);
                    }
                }
                else
                {
                    if (string.Compare(ldata[1], "\"DF17P\"") == 0)
                    {
                        uint[] ocs = SquitterDF17PMask();
                        sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17PTimeout);
                    }
                    else if (string.Compare(ldata[1], "\"DF17T\"") == 0)
                    {
                        uint[] ocs = SquitterDF17TMask();
                        sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17TTimeout);
                    }
                }
                // DF17S, DF17A and DF17O are checked whatever RTCA_ORIG holds.
                if (string.Compare(ldata[1], "\"DF17S\"") == 0)
                {
                    uint[] ocs = SquitterDF17SMask();
                    sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17STimeout);
                }
                else if (string.Compare(ldata[1], "\"DF17A\"") == 0)
                {
                    uint[] ocs = SquitterDF17AMask();
                    sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17ATimeout);
                }
                else if (string.Compare(ldata[1], "\"DF17O\"") == 0)
                {
                    uint[] ocs = SquitterDF17OMask();
                    sdata = frmTMain.myContainer.GetSquitterTime(ocs, DF17OTimeout);
                }
            }

            // An interval needs two rows. This case also covers an unknown or unmatched type name,
            // because sdata is then the empty table made above and has zero rows.
            if (sdata.Rows.Count < 2)
            {
                if (string.Compare(ldata[3], "SCPI") == 0)
                {
                    // The zero placeholders keep the same field layout as a successful SCPI reply:
                    // last, minimum and maximum interval, then the bit flag and the address part.
                    message = "0.00,0.00,0.00,0,";
                    if (string.Compare(ldata[2], "\"A\"") == 0)
                    {
                        if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                        {
                            message += "A,#H00000000000000";
                        }
                        else
                        {
                            // The octal form is "00" converted to octal and left-padded to 19
                            // digits, which is the same width the success path uses for DF11.
                            message += "A,#Q" + (frmTMain.mytools.StringHextoStringOctal("00")).PadLeft(19, '0');
                        }
                    }
                    else
                    {
                        if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                        {
                            message += "N,0,#H00000000,#H000000";
                        }
                        else
                        {
                            message += "N,0,#Q00000000000,#Q00000000";
                        }
                    }
                }
                else
                {
                    // Replies other than SCPI start with "3:". DF11T gets a single value, DF11
                    // gets a 14-digit zero data field, and every other type gets a 28-digit one,
                    // matching the 7-byte and 14-byte hex fields built further down.
                    if (string.Compare(ldata[1], "\"DF11T\"") == 0)
                    {
                        message = "3:0.00";
                    }
                    else if (string.Compare(ldata[1], "\"DF11\"") == 0)
                    {
                        message = "3:65.53;.00;.00;.00;A;00000000000000";
                    }
                    else
                    {
                        message = "3:65.53;.00;.00;.00;A;0000000000000000000000000000";
                    }
                }
                return message;
            }

            // Column 6 holds the time as a byte array. Its first six bytes are copied to positions
            // 2 to 7 of an 8-byte buffer and the buffer is reversed, so a little-endian ToInt64
            // reads them as a big-endian 48-bit unsigned count with the top two bytes zero. For
            // example, bytes 00 00 00 00 01 00 read as 256.
            byte[] timebuf = new byte[8];
            byte[] timebuf2 = new byte[8];

            Array.Copy((byte[])sdata.Rows[0][6], 0, timebuf, 2, 6);
            Array.Reverse(timebuf);
            Array.Copy((byte[])sdata.Rows[1][6], 0, timebuf2, 2, 6);
            Array.Reverse(timebuf2);
            // The absolute difference of the two counts, scaled by 2.5e-8, is the interval. A
            // difference of 40,000,000 gives 1.00, and the order of the two rows does not change
            // the sign.
            double st = Math.Abs(BitConverter.ToInt64(timebuf, 0) - BitConverter.ToInt64(timebuf2, 0)) * 2.5e-8;
            if (st > dmaxsquittertime)
                dmaxsquittertime = st;
            if (st < dminsquittertime)
                dminsquittertime = st;
            // The first interval, between rows 0 and 1, is kept apart because the "3:" reply
            // prints it in its second field.
            double initialsquittertime = Math.Abs(BitConverter.ToInt64(timebuf, 0) - BitConverter.ToInt64(timebuf2, 0)) * 2.5e-8;

            // Each pass measures one pair of neighbouring rows. After the loop, timebuf and
            // timebuf2 hold the last two rows, or rows 0 and 1 when there are only two, and the
            // reply's first value is computed again from them.
            for (int i = 2; i < sdata.Rows.Count; i++)
            {
                timebuf = new byte[8];
                timebuf2 = new byte[8];
                Array.Copy((byte[])sdata.Rows[(i - 1)][6], 0, timebuf, 2, 6);
                Array.Copy((byte[])sdata.Rows[i][6], 0, timebuf2, 2, 6);
                Array.Reverse(timebuf);
                Array.Reverse(timebuf2);
                st = Math.Abs(BitConverter.ToInt64(timebuf, 0) - BitConverter.ToInt64(timebuf2, 0)) * 2.5e-8;
                dmaxsquittertime = st > dmaxsquittertime ? st : dmaxsquittertime;
                dminsquittertime = st < dminsquittertime ? st : dminsquittertime;
            }
            // The intervals from this call are merged into the stored per-type extremes, which
            // persist until SquitterTimeClear runs, and the reply then shows the stored values.
            // DF11T has no branch here, so its intervals are never stored.
            if (string.Compare(ldata[1], "\"DF11\"") == 0)
            {
                // A zero interval, for example two rows with equal times, is not merged into the
                // stored minimum, but this reply still shows 0.00 as its minimum. The maximum is
                // skipped only when every interval was zero.
                if (dminsquittertime != 0)
                {
                    DF11MinSquitterTime = dminsquittertime < DF11MinSquitterTime ? dminsquittertime : DF11MinSquitterTime;
                    dminsquittertime = DF11MinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF11MaxSquitterTime = dmaxsquittertime > DF11MaxSquitterTime ? dmaxsquittertime : DF11MaxSquitterTime;
                    dmaxsquittertime = DF11MaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17A\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17AMinSquitterTime = dminsquittertime < DF17AMinSquitterTime ? dminsquittertime : DF17AMinSquitterTime;
                    dminsquittertime = DF17AMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17AMaxSquitterTime = dmaxsquittertime > DF17AMaxSquitterTime ? dmaxsquittertime : DF17AMaxSquitterTime;
                    dmaxsquittertime = DF17AMaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17E\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17EMinSquitterTime = dminsquittertime < DF17EMinSquitterTime ? dminsquittertime : DF17EMinSquitterTime;
                    dminsquittertime = DF17EMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17EMaxSquitterTime = dmaxsquittertime > DF17EMaxSquitterTime ? dmaxsquittertime : DF17EMaxSquitterTime;
                    dmaxsquittertime = DF17EMaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17I\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17IMinSquitterTime = dminsquittertime < DF17IMinSquitterTime ? dminsquittertime : DF17IMinSquitterTime;
                    dminsquittertime = DF17IMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17IMaxSquitterTime = dmaxsquittertime > DF17IMaxSquitterTime ? dmaxsquittertime : DF17IMaxSquitterTime;
                    dmaxsquittertime = DF17IMaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17O\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17OMinSquitterTime = dminsquittertime < DF17OMinSquitterTime ? dminsquittertime : DF17OMinSquitterTime;
                    dminsquittertime = DF17OMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17OMaxSquitterTime = dmaxsquittertime > DF17OMaxSquitterTime ? dmaxsquittertime : DF17OMaxSquitterTime;
                    dmaxsquittertime = DF17OMaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17P\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17PMinSquitterTime = dminsquittertime < DF17PMinSquitterTime ? dminsquittertime : DF17PMinSquitterTime;
                    dminsquittertime = DF17PMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17PMaxSquitterTime = dmaxsquittertime > DF17PMaxSquitterTime ? dmaxsquittertime : DF17PMaxSquitterTime;
                    dmaxsquittertime = DF17PMaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17S\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17SMinSquitterTime = dminsquittertime < DF17SMinSquitterTime ? dminsquittertime : DF17SMinSquitterTime;
                    dminsquittertime = DF17SMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17SMaxSquitterTime = dmaxsquittertime > DF17SMaxSquitterTime ? dmaxsquittertime : DF17SMaxSquitterTime;
                    dmaxsquittertime = DF17SMaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17T\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17TMinSquitterTime = dminsquittertime < DF17TMinSquitterTime ? dminsquittertime : DF17TMinSquitterTime;
                    dminsquittertime = DF17TMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17TMaxSquitterTime = dmaxsquittertime > DF17TMaxSquitterTime ? dmaxsquittertime : DF17TMaxSquitterTime;
                    dmaxsquittertime = DF17TMaxSquitterTime;
                }
            }
            else if (string.Compare(ldata[1], "\"DF17V\"") == 0)
            {
                if (dminsquittertime != 0)
                {
                    DF17VMinSquitterTime = dminsquittertime < DF17VMinSquitterTime ? dminsquittertime : DF17VMinSquitterTime;
                    dminsquittertime = DF17VMinSquitterTime;
                }
                if (dmaxsquittertime != 0)
                {
                    DF17VMaxSquitterTime = dmaxsquittertime > DF17VMaxSquitterTime ? dmaxsquittertime : DF17VMaxSquitterTime;
                    dmaxsquittertime = DF17VMaxSquitterTime;
                }
            }
            // SCPI gets three comma-separated values: last, minimum and maximum interval. Every
            // other layout gets "3:" and four values separated by semicolons: last, first, minimum
            // and maximum interval.
            if (string.Compare(ldata[3], "SCPI") == 0)
            {
                message = (Math.Abs(BitConverter.ToInt64(timebuf, 0) - BitConverter.ToInt64(timebuf2, 0)) * 2.5e-8).ToString("f2") + "," + dminsquittertime.ToString("f2") + "," + dmaxsquittertime.ToString("f2") + ",";
            }
            else
            {
                message = "3:" + (Math.Abs(BitConverter.ToInt64(timebuf, 0) - BitConverter.ToInt64(timebuf2, 0)) * 2.5e-8).ToString("f2") + ";" + initialsquittertime.ToString("f2") + ";" + dminsquittertime.ToString("f2") + ";" + dmaxsquittertime.ToString("f2") + ";";
            }

            // Column 5 supplies 11 bytes and the last 3 bytes of the 14-byte buffer stay zero.
            // Column 4 must be boxed as an int for the cast on the next line to succeed.
            byte[] pa = new byte[14];
            Array.Copy((byte[])sdata.Rows[0][5], pa, 11);
            // The flag is "0" when bit 0x00800000 of column 4 is set and "1" when it is clear. The
            // S1403 layout prints "B" or "A" from the same bit instead.
            string tosval = (((int)sdata.Rows[0][4] & 0x00800000) != 0) ? "0" : "1";
            if (string.Compare(ldata[3], "S1403") == 0)
            {
                if (string.Compare(ldata[1], "\"DF11T\"") == 0)
                {
                    // For DF11T the S1403 reply is replaced by the last interval alone, and the
                    // method returns before any address text is added.
                    message = "3:" + (Math.Abs(BitConverter.ToInt64(timebuf, 0) - BitConverter.ToInt64(timebuf2, 0)) * 2.5e-8).ToString("f2");
                    return message;
                }
                if (string.Compare(ldata[1], "\"DF11\"") == 0)
                {
                    // The ToString call that starts at byte 7 takes bytes 7 to 13, which gives 14
                    // hex digits with dashes removed. Its last three bytes are the zero padding.
                    string str_data = BitConverter.ToString(pa, 7).Replace("-", "");
                    message += ((((int)sdata.Rows[0][4] & 0x00800000) != 0) ? "B" : "A") + ";" + str_data;
                }
                else
                {
                    // The whole 14-byte buffer gives 28 hex digits, and the last 6 of them come
                    // from the zero padding.
                    string str_data = BitConverter.ToString(pa).Replace("-", "");
                    message += ((((int)sdata.Rows[0][4] & 0x00800000) != 0) ? "B" : "A") + ";" + str_data;
                }
            }
            else
            {
                // This branch handles every ldata[3] value other than S1403, including SCPI. The
                // "A" form prints the whole data field in one piece, in hex or octal as
                // S1403SMENUFORMAT selects.
                if (string.Compare(ldata[2], "\"A\"") == 0)
                {
                    message += tosval + ",A,#";
                    if (string.Compare(ldata[1], "\"DF11\"") == 0)
                    {
                        string str_data = BitConverter.ToString(pa, 7).Replace("-", "");
                        if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                        {
                            message += ("H" + str_data.Substring(0));
                        }
                        else
                        {
                            // The 14 DF11 hex digits are converted to octal and left-padded to 19
                            // digits.
                            message += "Q" + (frmTMain.mytools.StringHextoStringOctal(str_data)).PadLeft(19, '0');
                        }
                    }
                    else
                    {
                        string str_data = BitConverter.ToString(pa).Replace("-", "");
                        if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                        {
                            message += ("H" + str_data.Substring(0));
                        }
                        else
                        {
                            // The 28 hex digits are converted to octal and left-padded to 38
                            // digits.
                            message += "Q" + (frmTMain.mytools.StringHextoStringOctal(str_data)).PadLeft(38, '0');
                        }
                    }
                }
                else
                {
                    // The top five bits of the first byte are printed in decimal. For example,
                    // 0x8D masked with 0xF8 gives 0x88, which shifts right by 3 to 17, and the
                    // byte then becomes 0x05.
                    message += tosval + ",N," + (((pa[0] & 0xf8) >> 3)).ToString() + ",#";
                    // The five printed bits are cleared after they have been printed, so the hex
                    // and octal text that follows does not repeat those bits.
                    pa[0] &= 0x07;
                    // The DF11 text starts at byte 7, so the masked first byte is not part of it.
                    // Its 14 digits split into 8 and 6, and in octal they are padded to 11 and 8
                    // digits, the same widths as the zero placeholders.
                    if (string.Compare(ldata[1], "\"DF11\"") == 0)
                    {
                        string str_data = BitConverter.ToString(pa, 7).Replace("-", "");
                        if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                        {
                            message += ("H" + str_data.Substring(0, 8) + ",#H" + str_data.Substring(8));
                        }
                        else
                        {
                            message += "Q" + (frmTMain.mytools.StringHextoStringOctal(str_data.Substring(0, 8))).PadLeft(11, '0') + ",#Q"
                                + (frmTMain.mytools.StringHextoStringOctal(str_data.Substring(8))).PadLeft(8, '0');
                        }
                    }
                    else
                    {
                        // The 28 digits split into the first 22 and the last 6, and in octal they
                        // are padded to 30 and 8 digits.
                        string str_data = BitConverter.ToString(pa).Replace("-", "");
                        if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, "HEX") == 0)
                        {
                            message += ("H" + str_data.Substring(0, 22) + ",#H" + str_data.Substring(22));
                        }
                        else
                        {
                            message += "Q" + (frmTMain.mytools.StringHextoStringOctal(str_data.Substring(0, 22))).PadLeft(30, '0') + ",#Q"
                                + (frmTMain.mytools.StringHextoStringOctal(str_data.Substring(22))).PadLeft(8, '0');
                        }
                    }
                }
            }

            return message;
        }

        /// <summary>
        /// Resets every stored extreme to the start values used by SquitterTimeQuery: 0 for maximum
        /// and 1000 for minimum, so the next merged interval replaces both. There is no DF11T pair
        /// to reset because DF11T intervals are never stored.
        /// </summary>
        public static void SquitterTimeClear()
        {
            DF11MaxSquitterTime = 0;
            DF11MinSquitterTime = 1000;
            DF17AMaxSquitterTime = 0;
            DF17AMinSquitterTime = 1000;
            DF17EMaxSquitterTime = 0;
            DF17EMinSquitterTime = 1000;
            DF17IMaxSquitterTime = 0;
            DF17IMinSquitterTime = 1000;
            DF17OMaxSquitterTime = 0;
            DF17OMinSquitterTime = 1000;
            DF17PMaxSquitterTime = 0;
            DF17PMinSquitterTime = 1000;
            DF17SMaxSquitterTime = 0;
            DF17SMinSquitterTime = 1000;
            DF17TMaxSquitterTime = 0;
            DF17TMinSquitterTime = 1000;
            DF17VMaxSquitterTime = 0;
            DF17VMinSquitterTime = 1000;
        }

        /// <summary>
        /// Sets the per-type timeouts that SquitterTimeQuery passes to GetSquitterTime. DF11T has
        /// no timeout of its own and uses DF11Timeout.
        /// </summary>
        public static void SquitterTimeTimeoutDefault()
        {
            DF11Timeout = 3;
            DF17ATimeout = 1.5;
            DF17ETimeout = 65.535;
            DF17ITimeout = 30;
            DF17OTimeout = 65.535;
            DF17PTimeout = 65.535;
            DF17STimeout = 15;
            DF17TTimeout = 1.5;
            DF17VTimeout = 1.5;
        }

        /// <summary>
        /// ldata[1] is the quoted type name and ldata[2] is the new value. An unknown name changes
        /// nothing. A value that does not parse still overwrites the field, because TryParse writes
        /// 0 to its out argument when it fails, and parsing follows the current culture.
        /// </summary>
        public static void SquitterTimeTimeout(string[] ldata)
        {
            if (string.Compare(ldata[1], "\"DF11\"") == 0)
            {
                double.TryParse(ldata[2], out DF11Timeout);
            }
            else if (string.Compare(ldata[1], "\"DF17A\"") == 0)
            {
                double.TryParse(ldata[2], out DF17ATimeout);
            }
            else if (string.Compare(ldata[1], "\"DF17E\"") == 0)
            {
                double.TryParse(ldata[2], out DF17ETimeout);
            }
            else if (string.Compare(ldata[1], "\"DF17I\"") == 0)
            {
                double.TryParse(ldata[2], out DF17ITimeout);
            }
            else if (string.Compare(ldata[1], "\"DF17O\"") == 0)
            {
                double.TryParse(ldata[2], out DF17OTimeout);
            }
            else if (string.Compare(ldata[1], "\"DF17P\"") == 0)
            {
                double.TryParse(ldata[2], out DF17PTimeout);
            }
            else if (string.Compare(ldata[1], "\"DF17S\"") == 0)
            {
                double.TryParse(ldata[2], out DF17STimeout);
            }
            else if (string.Compare(ldata[1], "\"DF17T\"") == 0)
            {
                double.TryParse(ldata[2], out DF17TTimeout);
            }
            else if (string.Compare(ldata[1], "\"DF17V\"") == 0)
            {
                double.TryParse(ldata[2], out DF17VTimeout);
            }
        }

        /// <summary>
        /// Fills the interrogation table row selected by display_row from menu entry index: table
        /// type, data, address and enable flag. Entry selection comes first, so the setters that
        /// follow are meant for that row.
        /// </summary>
        public static void UpdateS1403InterrogationTable(int index, int display_row)
        {
            frmTMain.tpgeXPDRSDX.SetModeSTableEntry(display_row);

            // Menu DF codes 0 to 31 map to table types 7 to 38, always code plus 7. Any other code
            // leaves the table type unchanged.
            switch (frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(index))
            {
                case 0:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(7);
                    break;
                case 1:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(8);
                    break;
                case 2:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(9);
                    break;
                case 3:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(10);
                    break;
                case 4:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(11);
                    break;
                case 5:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(12);
                    break;
                case 6:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(13);
                    break;
                case 7:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(14);
                    break;
                case 8:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(15);
                    break;
                case 9:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(16);
                    break;
                case 10:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(17);
                    break;
                case 11:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(18);
                    break;
                case 12:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(19);
                    break;
                case 13:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(20);
                    break;
                case 14:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(21);
                    break;
                case 15:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(22);
                    break;
                case 16:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(23);
                    break;
                case 17:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(24);
                    break;
                case 18:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(25);
                    break;
                case 19:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(26);
                    break;
                case 20:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(27);
                    break;
                case 21:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(28);
                    break;
                case 22:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(29);
                    break;
                case 23:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(30);
                    break;
                case 24:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(31);
                    break;
                case 25:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(32);
                    break;
                case 26:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(33);
                    break;
                case 27:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(34);
                    break;
                case 28:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(35);
                    break;
                case 29:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(36);
                    break;
                case 30:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(37);
                    break;
                case 31:
                    frmTMain.tpgeXPDRSDX.SetModeSTableType(38);
                    break;
            }

            string str_data = frmTMain.tpgeXPDRSDX.GetS1403SMenuData(index);
            // The first two hex digits are parsed, only their low three bits are kept and printed
            // with "X" without padding, and the text starting at position 2 is kept except for its
            // last 6 digits. For example, a 28-digit text starting "8D" becomes "5" followed by
            // digits 2 to 21. A text shorter than 8 digits makes Substring throw.
            str_data = ((Convert.ToByte(str_data.Substring(0, 2), 16) & 0x7) & 0xff).ToString("X") + str_data.Substring(2, (str_data.Length - 8));
            if (frmTMain.tpgeXPDRSDX.ModeSTableDataFormat == TPGEUtilities.eFieldFormats.Hex)
            {
                frmTMain.tpgeXPDRSDX.SetModeSTableData(str_data);
            }
            else
            {
                frmTMain.tpgeXPDRSDX.SetModeSTableData(frmTMain.mytools.StringHextoStringOctal(str_data));
            }

            // The address follows the same hex or octal choice as the data. In octal mode it goes
            // through StringHextoStringOctal.
            if (frmTMain.tpgeXPDRSDX.ModeSTableDataFormat == TPGEUtilities.eFieldFormats.Hex)
            {
                frmTMain.tpgeXPDRSDX.SetModeSTableAddress(frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(index));
            }
            else
            {
                frmTMain.tpgeXPDRSDX.SetModeSTableAddress(frmTMain.mytools.StringHextoStringOctal(frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(index)));
            }
            // The enable list is indexed from zero while display rows start at 1, which is why one
            // is subtracted.
            frmTMain.tpgeXPDRSDX.SetS1403InterrTableEnable(display_row - 1, frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(index));
        }

        /// <summary>
        /// Sets the P2 and then the P3 level on row 0, then runs SetPulseMeasurement last.
        /// </summary>
        public static void InitializeATCATCM()
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = 1;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 2;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P3LEVEL);
            SetPulseMeasurement();
        }

        /// <summary>
        /// Sets the P2, P3 and P4 levels in turn, then the P4 width and spacing on row 0 while
        /// PulseVariable is still 3, and runs SetPulseMeasurement last. InitializeACL performs the
        /// same steps.
        /// </summary>
        public static void InitializeACS()
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = 1;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 2;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P3LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 3;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P4LEVEL);
            frmTMain.tpgeXPDRSDX.SetPulseVarWidth(0, frmTMain.tpgeXPDRSDX.S1403P4WIDTH, frmTMain.tpgeXPDRSDX.S1403P4WIDTH, (true));
            frmTMain.tpgeXPDRSDX.SetPulseVarSpacing(0, frmTMain.tpgeXPDRSDX.S1403P4SPACING, frmTMain.tpgeXPDRSDX.S1403P4SPACING, (true));
            SetPulseMeasurement();
        }

        /// <summary>
        /// Performs the same steps as InitializeACS: levels for P2 to P4, then the P4 width and
        /// spacing while PulseVariable remains 3.
        /// </summary>
        public static void InitializeACL()
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = 1;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 2;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P3LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 3;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P4LEVEL);
            frmTMain.tpgeXPDRSDX.SetPulseVarWidth(0, frmTMain.tpgeXPDRSDX.S1403P4WIDTH, frmTMain.tpgeXPDRSDX.S1403P4WIDTH, (true));
            frmTMain.tpgeXPDRSDX.SetPulseVarSpacing(0, frmTMain.tpgeXPDRSDX.S1403P4SPACING, frmTMain.tpgeXPDRSDX.S1403P4SPACING, (true));
            SetPulseMeasurement();
        }

        /// <summary>
        /// Rebuilds the interrogation table from the first 1000 menu entries, giving each enabled
        /// entry the next display row starting at 1, up to MaximumInterrogationTableRows.
        /// </summary>
        public static void InitializeSEQ(int smenunumber)
        {
            int row = 1;

            // The old rows are cleared first so no entries from an earlier run stay in the table.
            frmTMain.tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Rows.Clear();

            for (int i = 0; i < 1000;)
            {
                // Once row passes MaximumInterrogationTableRows, the remaining enabled entries are
                // skipped, but the scan still runs to index 999.
                if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(i) && row <= MaximumInterrogationTableRows)
                {
                    // In SIMULTANEOUS and ALL_CALL modes every counted entry is written. In LINE0
                    // and LINE100 modes entries are written only when smenunumber is 0; otherwise
                    // row still advances and the table is left empty.
                    if (frmTMain.tpgeXPDRSDX.ModeSMode == TPGEUtilities.eSDXModeSModes.SIMULTANEOUS
                        || frmTMain.tpgeXPDRSDX.ModeSMode == TPGEUtilities.eSDXModeSModes.ALL_CALL
                        || ((frmTMain.tpgeXPDRSDX.ModeSMode == TPGEUtilities.eSDXModeSModes.LINE0 ||
                            frmTMain.tpgeXPDRSDX.ModeSMode == TPGEUtilities.eSDXModeSModes.LINE100)
                            && smenunumber == 0))
                    {
                        // The row is filled before its pulses are set, and PulseVariable is set
                        // before each level call so the later calls act on that pulse.
                        UpdateS1403InterrogationTable(i, row);
                        frmTMain.tpgeXPDRSDX.PulseVariable = 1;
                        SetSEQPulseLevel(row, frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
                        frmTMain.tpgeXPDRSDX.PulseVariable = 5;
                        SetSEQPulseLevel(row, frmTMain.tpgeXPDRSDX.S1403P6LEVEL);
                        // Width and spacing go to the same table row as the levels; the SPR is
                        // pulse variable 6, after P6's 5.
                        SetSEQPulseWidth(row, frmTMain.tpgeXPDRSDX.S1403P6WIDTH);
                        SetSEQPulseSpacing(row, frmTMain.tpgeXPDRSDX.S1403P6SPACING);
                        frmTMain.tpgeXPDRSDX.PulseVariable = 6;
                        SetSEQPulseSpacing(row, frmTMain.tpgeXPDRSDX.S1403SPRSPACING);
                    }
                    // row advances for every enabled entry within the limit, even when the mode
                    // check skipped writing it, so display rows stay in step with the enabled
                    // entries.
                    row++;
                }
                i++;
            }
            // Entry sync and pulse measurement are set once, after the whole table is built.
            frmTMain.tpgeXPDRSDX.SetEntrySync(1);
            SetPulseMeasurement();
        }

        /// <summary>
        /// Sets the P2, P3 and P4 levels through the -1 row form used by SetDIInterlacePulseLevel,
        /// then runs SetPulseMeasurement.
        /// </summary>
        public static void InitializeDI()
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = 1;
            SetDIInterlacePulseLevel(frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 2;
            SetDIInterlacePulseLevel(frmTMain.tpgeXPDRSDX.S1403P3LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 3;
            SetDIInterlacePulseLevel(frmTMain.tpgeXPDRSDX.S1403P4LEVEL);
            SetPulseMeasurement();
        }

        /// <summary>
        /// Sets only the P2 and P3 levels through the same -1 row form as InitializeDI, then runs
        /// SetPulseMeasurement.
        /// </summary>
        public static void InitializeInterlace()
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = 1;
            SetDIInterlacePulseLevel(frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 2;
            SetDIInterlacePulseLevel(frmTMain.tpgeXPDRSDX.S1403P3LEVEL);
            SetPulseMeasurement();
        }

        /// <summary>
        /// Sets only the P2 level, on row 1 through the SEQ setter, then runs SetPulseMeasurement.
        /// </summary>
        public static void InitializeBurst()
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = 1;
            SetSEQPulseLevel(1, frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
            SetPulseMeasurement();
        }

        /// <summary>
        /// Writes the level to row 0. VAR passes frmTMain.ESlevel for both amplitude values, CAL
        /// and OFF pass 0.0, and any other enum value makes no call.
        /// </summary>
        public static void SetATCRBSPulseLevel(TPGEUtilities.eXPDRSDXPulseLevel level)
        {
            switch (level)
            {
                case TPGEUtilities.eXPDRSDXPulseLevel.VAR:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(0, "VAR", frmTMain.ESlevel, "VAR", frmTMain.ESlevel);
                    break;

                case TPGEUtilities.eXPDRSDXPulseLevel.CAL:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(0, "CAL", 0.0, "CAL", 0.0);
                    break;

                case TPGEUtilities.eXPDRSDXPulseLevel.OFF:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(0, "OFF", 0.0, "OFF", 0.0);
                    break;
            }
        }

        /// <summary>
        /// Writes the level to the given row, with the same mapping as SetATCRBSPulseLevel: ESlevel
        /// for VAR, 0.0 for CAL and OFF, and no call for any other value.
        /// </summary>
        public static void SetSEQPulseLevel(int row, TPGEUtilities.eXPDRSDXPulseLevel level)
        {
            switch (level)
            {
                case TPGEUtilities.eXPDRSDXPulseLevel.VAR:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(row, "VAR", frmTMain.ESlevel, "VAR", frmTMain.ESlevel);
                    break;

                case TPGEUtilities.eXPDRSDXPulseLevel.CAL:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(row, "CAL", 0.0, "CAL", 0.0);
                    break;

                case TPGEUtilities.eXPDRSDXPulseLevel.OFF:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(row, "OFF", 0.0, "OFF", 0.0);
                    break;
            }
        }

        /// <summary>
        /// Passes the same width for both width arguments, with the last flag false, which differs
        /// from the spacing setter below.
        /// </summary>
        public static void SetSEQPulseWidth(int row, double width)
        {
            frmTMain.tpgeXPDRSDX.SetPulseVarWidth(row, width, width, false);
        }

        /// <summary>
        /// Passes the same spacing for both spacing arguments, with the last flag true.
        /// </summary>
        public static void SetSEQPulseSpacing(int row, double spacing)
        {
            frmTMain.tpgeXPDRSDX.SetPulseVarSpacing(row, spacing, spacing, true);
        }

        /// <summary>
        /// Uses row -1 with the same level mapping as the other level setters: ESlevel for VAR, 0.0
        /// for CAL and OFF, and no call for any other value.
        /// </summary>
        public static void SetDIInterlacePulseLevel(TPGEUtilities.eXPDRSDXPulseLevel level)
        {
            switch (level)
            {
                case TPGEUtilities.eXPDRSDXPulseLevel.VAR:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(-1, "VAR", frmTMain.ESlevel, "VAR", frmTMain.ESlevel);
                    break;

                case TPGEUtilities.eXPDRSDXPulseLevel.CAL:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(-1, "CAL", 0.0, "CAL", 0.0);
                    break;

                case TPGEUtilities.eXPDRSDXPulseLevel.OFF:
                    frmTMain.tpgeXPDRSDX.SetPulseVarAmplitude(-1, "OFF", 0.0, "OFF", 0.0);
                    break;
            }
        }
    }
}
