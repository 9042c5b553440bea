/*
 * Applies fields of a split command line (`ldata`) to the shared settings object
 * `frmTMain.tpgeXPDRSDX`. `InterrogationSmenuSetAll` bulk-edits a 1000-entry table of menu
 * channels by keyword and then calls `InitializeSEQ(0)`. `InterrogationPPMG` picks a scope pulse
 * character and calls `SetPulseMeasurement` afterwards. It writes `S1403_ATCPPMG` for the numbered
 * or letter-coded ATC pulses, or `S1403MODESPPMG` and, for values outside 1..4,
 * `S1403MODESPPMGDATABIT` for Mode S, chosen by the current `S1403InterrogationFunction` or by the
 * command's own fields. Both methods only read `ldata` and index it directly, so the caller must
 * supply at least two fields for the first method and five for the second. The second method also
 * reuses the class field `ivalue` as scratch space for parsed numbers.
 */
using System;


namespace PelsaDex
{
    public static partial class S1403Class
    {

        /// <summary>
        /// Rewrites every channel of the menu table according to the keyword in `ldata[1]`, which
        /// is matched with its surrounding double quotes included. The match is exact and
        /// case-sensitive, so `DEF` without quotes, or `"def"`, matches no branch. An unmatched
        /// keyword leaves the table as it was, but `InitializeSEQ(0)` still runs at the end.
        /// </summary>
        public static void InterrogationSmenuSetAll(string[] ldata)
        {
            // `DEFAULT` (or its short form `DEF`) builds a fixed set of eight channels, numbered 1
            // to 8, from a cleared table. Each channel gets a DF number and a data string whose
            // first byte is that DF shifted left by three bits, with the address field zeroed.
            if ((string.Compare(ldata[1], "\"DEF\"") == 0) || (string.Compare(ldata[1], "\"DEFAULT\"") == 0))
            {
                // The table is indexed 0 to 999 in every branch. All channels are disabled first,
                // so only the eight set below are enabled afterwards, and channel 0 stays
                // disabled.
                for (int ichannelcount = 0; ichannelcount < 1000; ichannelcount++)
                {
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(ichannelcount, false);
                }
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(1, true);
                // Channel 1 is DF 0 with 14 hex digits (7 bytes) of zero data.
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(1, Convert.ToByte(0));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(1, "00000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(1, "000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(2, true);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(2, Convert.ToByte(4));
                // For DF 4 the first byte is 4 << 3 = 32 = 0x20, which is why the string starts
                // with "20". Likewise DF 5 gives 0x28 and DF 11 gives 0x58. All four of these
                // short formats carry 14 hex digits.
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(2, "20000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(2, "000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(3, true);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(3, Convert.ToByte(5));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(3, "28000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(3, "000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(4, true);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(4, Convert.ToByte(11));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(4, "58000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(4, "000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(5, true);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(5, Convert.ToByte(16));
                // DF 16 and above use 28 hex digits (14 bytes): 16 << 3 = 0x80, 20 << 3 = 0xA0 and
                // 21 << 3 = 0xA8.
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(5, "8000000000000000000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(5, "000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(6, true);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(6, Convert.ToByte(20));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(6, "A000000000000000000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(6, "000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(7, true);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(7, Convert.ToByte(21));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(7, "A800000000000000000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(7, "000000");
                // Channel 8 repeats channel 1 exactly (DF 0, zero data, zero address).
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(8, true);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(8, Convert.ToByte(0));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(8, "00000000000000");
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(8, "000000");
            }
            else if (string.Compare(ldata[1], "\"USER\"") == 0)
            {
                // `USER` stamps the global user address onto every one of the 1000 channels,
                // whether enabled or not. DF and enable flags are left alone.
                for (int ichannelcount = 0; ichannelcount < 1000; ichannelcount++)
                {
                    // The address is written both to the separate address field and into the tail
                    // of the data string.
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ichannelcount, frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS);
                    // The last six characters of the data are replaced by the user address. For
                    // example, "20000000000000" with address "ABCDEF" becomes "20000000ABCDEF".
                    // The data keeps its length only if the address is six characters long. Data
                    // shorter than six characters makes `Substring` throw, because the length
                    // becomes negative.
                    string sData = frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ichannelcount);
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ichannelcount,
                        sData.Substring(0, sData.Length - 6) + frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS);
                }
            }
            else if (string.Compare(ldata[1], "\"XPDR\"") == 0)
            {
                // `XPDR` sets only the address field of all channels, from
                // `GetXPDRSquitterAddress()`, which is called once per channel. The data strings
                // are not touched here, unlike the `USER` branch.
                for (int ichannelcount = 0; ichannelcount < 1000; ichannelcount++)
                {
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ichannelcount, GetXPDRSquitterAddress());
                }
            }
            else if (string.Compare(ldata[1], "\"OFF\"") == 0)
            {
                // `OFF` keeps only the lowest-numbered enabled channel and disables every later
                // one. For example, with channels 2, 5 and 9 enabled, only channel 2 stays on. If
                // no channel is enabled, nothing changes.
                bool bIsFirstChannel = true;
                for (int ichannelcount = 0; ichannelcount < 1000; ichannelcount++)
                {
                    // The flag flips on the first enabled channel found, so every later enabled
                    // channel goes to the else branch and is switched off.
                    if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(ichannelcount) == true)
                    {
                        if (bIsFirstChannel == true)
                        {
                            bIsFirstChannel = false;
                        }
                        else
                        {
                            frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(ichannelcount, false);
                        }
                    }
                }
            }
            else if (string.Compare(ldata[1], "\"ZERO\"") == 0)
            {
                // `ZERO` clears DF, data and address of all 1000 channels but keeps each enable
                // flag. Every channel gets the 14-digit zero data, regardless of its former
                // length.
                for (int ichannelcount = 0; ichannelcount < 1000; ichannelcount++)
                {
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(ichannelcount, Convert.ToByte(0));
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ichannelcount, "00000000000000");
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ichannelcount, "000000");
                }
            }
            // Runs after every keyword, including an unmatched one, with argument 0.
            InitializeSEQ(0);

        }

        /// <summary>
        /// Sets the pulse character used for the pulse measurement from `ldata[3]`. It chooses
        /// between ATC-style codes (written to `S1403_ATCPPMG`) and Mode S codes (written to
        /// `S1403MODESPPMG`), and each path writes only one of the two, leaving the other at its
        /// previous value. Unlike the other method, tokens here are compared without quotes, except
        /// in the letter-code path, which skips the first character of a field.
        /// `SetPulseMeasurement()` is called at the end on every path.
        /// </summary>
        public static void InterrogationPPMG(string[] ldata)
        {
            // When field 4 is exactly "S1403", the kind of pulse is decided by the current
            // interrogation function rather than by the command itself.
            if (string.Compare(ldata[4], "S1403") == 0)
            {
                // Functions 9, 10, 11, 12 and 14 always use the ATC table, and 13 always uses Mode
                // S. Functions 19 and 16 depend on further settings. Any other function changes
                // nothing but still reaches `SetPulseMeasurement()`.
                switch (S1403InterrogationFunction)
                {
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 14:
                        // Numeric ATC table, matched as exact text. Odd numbers 1, 3, 5, 7, 9, 11
                        // and 13 give P1 through P7, 15 gives PF1, and 2, 4, 6, 10, 12 and 14 give
                        // PF2 and P3F2 through P7F2. For example, "11" gives P6 and "12" gives
                        // P6F2. Text with spaces or leading zeros, such as "01", does not match.
                        if (string.Compare(ldata[3], "1") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P1;
                        }
                        else if (string.Compare(ldata[3], "15") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF1;
                        }
                        else if (string.Compare(ldata[3], "3") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P2;
                        }
                        else if (string.Compare(ldata[3], "5") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3;
                        }
                        else if (string.Compare(ldata[3], "7") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4;
                        }
                        else if (string.Compare(ldata[3], "9") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5;
                        }
                        else if (string.Compare(ldata[3], "11") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6;
                        }
                        else if (string.Compare(ldata[3], "13") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7;
                        }
                        else if (string.Compare(ldata[3], "2") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF2;
                        }
                        else if (string.Compare(ldata[3], "4") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3F2;
                        }
                        else if (string.Compare(ldata[3], "6") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4F2;
                        }
                        else if (string.Compare(ldata[3], "10") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5F2;
                        }
                        else if (string.Compare(ldata[3], "12") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6F2;
                        }
                        else if (string.Compare(ldata[3], "14") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7F2;
                        }
                        else if (string.Compare(ldata[3], "16") == 0)
                        {
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PSPI;
                        }
                        else
                        {
                            // Any token not listed above, such as "16 " or "17", selects PNONE.
                            frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PNONE;

                        }
                        break;
                    case 19:
                        // For function 19, the kind of pulse follows the type of entry 0 of the
                        // TTG Mode S table. Type 6 uses the Mode S numbering, and any other type
                        // uses the same numeric ATC table as above.
                        byte bttgType = frmTMain.tpgeXPDRSDX.GetTTGModeSTableType(0);
                        if (bttgType != 6)
                        {
                            if (string.Compare(ldata[3], "1") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P1;
                            }
                            else if (string.Compare(ldata[3], "15") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF1;
                            }
                            else if (string.Compare(ldata[3], "3") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P2;
                            }
                            else if (string.Compare(ldata[3], "5") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3;
                            }
                            else if (string.Compare(ldata[3], "7") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4;
                            }
                            else if (string.Compare(ldata[3], "9") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5;
                            }
                            else if (string.Compare(ldata[3], "11") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6;
                            }
                            else if (string.Compare(ldata[3], "13") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7;
                            }
                            else if (string.Compare(ldata[3], "2") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF2;
                            }
                            else if (string.Compare(ldata[3], "4") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3F2;
                            }
                            else if (string.Compare(ldata[3], "6") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4F2;
                            }
                            else if (string.Compare(ldata[3], "10") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5F2;
                            }
                            else if (string.Compare(ldata[3], "12") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6F2;
                            }
                            else if (string.Compare(ldata[3], "14") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7F2;
                            }
                            else if (string.Compare(ldata[3], "16") == 0)
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PSPI;
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PNONE;
                            }

                        }
                        else
                        {
                            // Type 6 path: this is the same Mode S mapping used by function 13 and
                            // by burst type 3 below. If `TryParse` fails, `ivalue` is set to 0,
                            // which falls into the else branch.
                            int.TryParse(ldata[3], out ivalue);
                            // Values 1 to 4 choose `PMODES1`..`PMODES4` and leave the data-bit
                            // setting unchanged. The inner `default` case cannot be reached once
                            // the range check has passed.
                            if ((ivalue >= 1) && (ivalue <= 4))
                            {
                                switch (ivalue)
                                {
                                    case 1:
                                        frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES1;
                                        break;
                                    case 2:
                                        frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES2;
                                        break;
                                    case 3:
                                        frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES3;
                                        break;
                                    case 4:
                                        frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES4;
                                        break;
                                    default:
                                        break;
                                }

                            }
                            else
                            {
                                // Any other value marks no Mode S pulse and stores the value minus
                                // 4 as a data-bit number. For example, "9" gives 5, while
                                // unparsable text gives 0 - 4 = -4.
                                frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PNONE;
                                frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT = ivalue - 4;
                            }

                        }
                        break;
                    case 13:
                        // `ivalue` is a class field rather than a local, so the parsed number
                        // stays there after the method returns.
                        int.TryParse(ldata[3], out ivalue);
                        if ((ivalue >= 1) && (ivalue <= 4))
                        {
                            switch (ivalue)
                            {
                                case 1:
                                    frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES1;
                                    break;
                                case 2:
                                    frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES2;
                                    break;
                                case 3:
                                    frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES3;
                                    break;
                                case 4:
                                    frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES4;
                                    break;
                                default:
                                    break;
                            }

                        }
                        else
                        {
                            frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PNONE;
                            frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT = ivalue - 4;
                        }
                        break;
                    case 16:
                        // For function 16 the burst setting decides the kind of pulse. Bursts 0 to
                        // 2 use the numeric ATC table, burst 3 uses the Mode S numbering, and any
                        // other value leaves both pulse settings unchanged.
                        switch (frmTMain.tpgeXPDRSDX.S1403BURSTINTERROGATION)
                        {
                            case 0:
                            case 1:
                            case 2:
                                if (string.Compare(ldata[3], "1") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P1;
                                }
                                else if (string.Compare(ldata[3], "15") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF1;
                                }
                                else if (string.Compare(ldata[3], "3") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P2;
                                }
                                else if (string.Compare(ldata[3], "5") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3;
                                }
                                else if (string.Compare(ldata[3], "7") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4;
                                }
                                else if (string.Compare(ldata[3], "9") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5;
                                }
                                else if (string.Compare(ldata[3], "11") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6;
                                }
                                else if (string.Compare(ldata[3], "13") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7;
                                }
                                else if (string.Compare(ldata[3], "2") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF2;
                                }
                                else if (string.Compare(ldata[3], "4") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3F2;
                                }
                                else if (string.Compare(ldata[3], "6") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4F2;
                                }
                                else if (string.Compare(ldata[3], "10") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5F2;
                                }
                                else if (string.Compare(ldata[3], "12") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6F2;
                                }
                                else if (string.Compare(ldata[3], "14") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7F2;
                                }
                                else if (string.Compare(ldata[3], "16") == 0)
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PSPI;
                                }
                                else
                                {
                                    frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PNONE;
                                }
                                break;
                            case 3:
                                // Burst 3 repeats the Mode S mapping: 1..4 choose
                                // `PMODES1`..`PMODES4`, and anything else sets PNONE with data bit
                                // `ivalue - 4`.
                                int.TryParse(ldata[3], out ivalue);
                                if ((ivalue >= 1) && (ivalue <= 4))
                                {
                                    switch (ivalue)
                                    {
                                        case 1:
                                            frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES1;
                                            break;
                                        case 2:
                                            frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES2;
                                            break;
                                        case 3:
                                            frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES3;
                                            break;
                                        case 4:
                                            frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES4;
                                            break;
                                        default:
                                            break;
                                    }

                                }
                                else
                                {
                                    frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PNONE;
                                    frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT = ivalue - 4;
                                }
                                break;
                            default:
                                break;

                        }
                        break;
                    default:
                        break;
                }

            }
            else
            {
                // Without "S1403" in field 4, the mode comes from the command itself: characters 2
                // to 4 of `ldata[1]` (the first character is skipped) must read "ATC". `ldata[1]`
                // therefore needs at least four characters, or `Substring` throws.
                if (string.Compare(ldata[1].Substring(1, 3), "ATC") == 0)
                {
                    // Letter codes are read from `ldata[3]` after skipping its first character, so
                    // "\"B2\"" yields "B2". The field needs at least three characters for these
                    // checks. Codes map in this order: F1→P1, F2→PF1, A1/A2/A4→P2/P3/P4,
                    // B1/B2/B4→P5/P6/P7, C1→PF2, C2/C4→P3F2/P4F2, and D1/D2/D4→P5F2/P6F2/P7F2.
                    if (string.Compare(ldata[3].Substring(1, 2), "F1") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P1;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "F2") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF1;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "A1") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P2;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "A2") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "A4") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "B1") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "B2") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "B4") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "C1") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PF2;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "C2") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P3F2;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "C4") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P4F2;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "D1") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P5F2;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "D2") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P6F2;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 2), "D4") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.P7F2;
                    }
                    else if (string.Compare(ldata[3].Substring(1, 3), "SPI") == 0)
                    {
                        // SPI is checked last and needs three characters after the skipped one. A
                        // three-character field that matched none of the two-letter codes makes
                        // `Substring(1, 3)` throw before PNONE can be chosen.
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PSPI;
                    }
                    else
                    {
                        // A field long enough for both checks that matches no code selects PNONE.
                        frmTMain.tpgeXPDRSDX.S1403_ATCPPMG = TPGEUtilities.eScopePulseChar.PNONE;

                    }

                }
                else
                {
                    // Any mode other than ATC is read as a Mode S pulse number, with the same
                    // rules as above: 1..4 choose `PMODES1`..`PMODES4`, and any other value,
                    // including unparsable text read as 0, sets PNONE and data bit `ivalue - 4`.
                    int.TryParse(ldata[3], out ivalue);
                    if ((ivalue >= 1) && (ivalue <= 4))
                    {
                        switch (ivalue)
                        {
                            case 1:
                                frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES1;
                                break;
                            case 2:
                                frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES2;
                                break;
                            case 3:
                                frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES3;
                                break;
                            case 4:
                                frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PMODES4;
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        frmTMain.tpgeXPDRSDX.S1403MODESPPMG = TPGEUtilities.eScopePulseChar.PNONE;
                        frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT = ivalue - 4;
                    }

                }


            }
            // Runs on every path, including function values that changed nothing, so the
            // measurement is always refreshed with whatever pulse settings are current.
            SetPulseMeasurement();


        }
    }
}
