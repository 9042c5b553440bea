/*
 * Handles the set and query commands for a table of interrogation entries held on
 * frmTMain.tpgeXPDRSDX. Each entry is selected by the index in ldata[1] and has an enable flag, a
 * format letter, a five-bit DF value, a six-hex-digit address, and a hex data string of 14 digits
 * (56 bits) or 28 digits (112 bits). Every stored data string built here carries DF in the top
 * five bits of its first byte and the address in its last six digits. InterrogationSmenu and
 * InterrogationSMenuBITS parse tokens, rebuild and store these parts, and then call InitializeSEQ.
 * InterrogationSMenuQuery and InterrogationSMenuBITSQuery read the parts back as hex or octal,
 * chosen by S1403SMENUFORMAT. The index and reply text pass through the class-level static fields
 * ivalue and message, so each call overwrites what the previous one left there.
 */
using System;
namespace PelsaDex
{
    public static partial class S1403Class
    {
        /// <summary>
        /// Applies a set command. ldata[1] is the entry index and ldata[2] the enable switch. When
        /// more than three tokens are present, ldata[3] picks format A, N, S or L, and that format
        /// decides how ldata[4] to ldata[6] are read. A token the chosen format needs but that is
        /// absent, or that a Convert call cannot parse, raises an exception before InitializeSEQ is
        /// reached.
        /// </summary>
        public static void InterrogationSmenu(string[] ldata)
        {
            // A non-numeric index leaves ivalue at 0, because TryParse writes zero when it fails,
            // so the command then acts on entry 0.
            Int32.TryParse(ldata[1], out ivalue);
            // Only the case-sensitive text ON enables the entry; any other value is treated as a
            // disable request.
            bool sLauncherDataDropTarget = ((string.Compare(ldata[2],@"ON") == 0)?true:false);
            if (sLauncherDataDropTarget)
            {
                frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(ivalue, sLauncherDataDropTarget);
            }
            else
            {
                // Disabling is refused when it would leave no entry enabled. Entries 0 to 999 are
                // counted, including the one being disabled. With entries 3 and 7 on, disabling 3
                // counts 2 and goes ahead; disabling 7 afterwards counts 1 and is ignored. An
                // entry that is already off is left alone.
                if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(ivalue))
                {
                    int maxEnabled = 0;
                    for (int i = 0; i < 1000; i++)
                    {
                        if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(i)) maxEnabled++;
                    }
                    if (maxEnabled > 1) frmTMain.tpgeXPDRSDX.SetS1403SMenuEnable(ivalue, sLauncherDataDropTarget);
                }
            }
            // With only three tokens, the enable flag is the only stored value that changes before
            // InitializeSEQ runs.
            if (ldata.Length > 3)
            {
                UInt32 asset, mask, sldata;
                // Format A takes a complete message in ldata[4], quoted and prefixed with #H or
                // #Q, and splits DF, data and address out of it.
                if (string.Compare(ldata[3], @"A") == 0)
                {
                    // The compare starts at index 1 to skip the opening quote. An octal message is
                    // first rewritten into the quoted #H form, so the rest of this branch only has
                    // to handle hex.
                    if (string.Compare(ldata[4], 1, @"#Q", 0, 2) == 0)
                    {
                        // A length of 23 is the quote, #Q, 19 octal digits and the closing quote,
                        // which is the 56-bit message. It must convert to at most 14 hex digits,
                        // giving the 18-character quoted form; otherwise the method returns
                        // without storing the message or calling InitializeSEQ, and the enable
                        // change above stays in place. Any other length is treated as the 112-bit
                        // message, which must fit 28 hex digits and give 32 characters.
                        if (ldata[4].Length == 23)
                        {
                            ldata[4] = @"""#H" + frmTMain.mytools.StringOctaltoStringHex(ldata[4].Substring(3, ldata[4].Length - 4)).ToUpper().PadLeft(14, '0') + @"""";
                            if (ldata[4].Length != 18) return;
                        }
                        else
                        {
                            ldata[4] = @"""#H" + frmTMain.mytools.StringOctaltoStringHex(ldata[4].Substring(3, ldata[4].Length - 4)).ToUpper().PadLeft(28, '0') + @"""";
                            if (ldata[4].Length != 32) return;
                        }
                    }
                    // DF is the top five bits of the first message byte. For #H5D123456ABCDEF,
                    // 0x5D shifted right by 3 gives 11.
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(ivalue, (Byte)(Convert.ToByte(ldata[4].Substring(3, 2), 16) >> 3));
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuFormat(ivalue, ldata[3]);
                    // The slice starts at index 3, past the quote and #H, and stops before the
                    // last seven characters: the six address digits and the closing quote. With
                    // the example above it yields 5D123456, and the address is ABCDEF.
                    string sMessageKeyError = ldata[4].Substring(3, ldata[4].Length - 10);
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, ldata[4].Substring(ldata[4].Length - 7, 6));
                    // For DF below 16, 8 hex digits are kept in front of the address, making 14 in
                    // all; otherwise 22 are kept, making 28. A shorter part is padded with zeros
                    // on the right and a longer one is cut, so the example stores 5D123456ABCDEF.
                    if (frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) < 16)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, (sMessageKeyError.Length < 8) ? (sMessageKeyError.PadRight(8, '0') + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)) : ((sMessageKeyError.Length > 8) ? (sMessageKeyError.Substring(0, 8) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)) : (sMessageKeyError + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue))));
                    }
                    else
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, (sMessageKeyError.Length < 22) ? (sMessageKeyError.PadRight(22, '0') + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)) : ((sMessageKeyError.Length > 22) ? (sMessageKeyError.Substring(0, 22) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)) : (sMessageKeyError + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue))));
                    }
                }
                else if (string.Compare(ldata[3], @"N") == 0)
                {
                    // Format N gives DF as a decimal number in ldata[4], the data field in
                    // ldata[5] and the address source in ldata[6]. The length of the stored data
                    // then follows from DF.
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(ivalue, Convert.ToByte(ldata[4]));
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuFormat(ivalue, ldata[3]);
                    // XPDR takes the address from GetXPDRSquitterAddress and USER takes it from
                    // S1403GLOBALUSERADDRESS. The -X variants XOR that address with the hex mask
                    // in S1403XPDRAPXOr or S1403UserAPXOr and print the result as six uppercase
                    // hex digits. When no case matches, the entry keeps its previous address.
                    if (string.Compare(ldata[6], "XPDR") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, GetXPDRSquitterAddress());
                    }
                    else if (string.Compare(ldata[6], "XPDR-X") == 0)
                    {
                        asset = Convert.ToUInt32(GetXPDRSquitterAddress(), 16);
                        mask = Convert.ToUInt32(S1403XPDRAPXOr, 16);
                        asset = asset ^ mask;
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, asset.ToString("X6"));
                    }
                    else if (string.Compare(ldata[6], "USER") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS);
                    }
                    else if (string.Compare(ldata[6], "USER-X") == 0)
                    {
                        asset = Convert.ToUInt32(frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS, 16);
                        mask = Convert.ToUInt32(S1403UserAPXOr, 16);
                        asset = asset ^ mask;
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, asset.ToString("X6"));
                    }
                    else if (string.Compare(ldata[6].Substring(0, 2), @"#H") == 0)
                    {
                        // A literal #H address is read without quotes and left-padded to six
                        // digits; a longer value is not shortened.
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, ldata[6].Substring(2).PadLeft(6, '0'));
                    }
                    else if ((string.Compare(ldata[6].Substring(0, 2), @"#Q") == 0) && (ldata[6].Length <= 10))
                    {
                        // An unquoted #Q address of up to eight octal digits, which covers 24
                        // bits, is padded to eight digits. Convert.ToInt32 in base 8 checks the
                        // digits; if it throws, they are replaced by eight zeros before the
                        // conversion to hex.
                        ldata[6] = ldata[6].Substring(2).PadLeft(8, '0');
                        try
                        {
                            ivalue2 = Convert.ToInt32(ldata[6], 8);
                        }
                        catch
                        {
                            ldata[6] = @"00000000";
                        }
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, frmTMain.mytools.StringOctaltoStringHex(ldata[6]).ToUpper());
                    }
                    // Below DF 16 the data field is 27 bits: the three low bits of the first byte
                    // plus six more hex digits. The six address digits follow, for 14 hex digits
                    // in all.
                    if (frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) < 16)
                    {
                        // Hex input of up to seven digits (11 characters with the quote and #H) is
                        // padded to seven. If its first digit is below 4, that digit is added to
                        // DF shifted left by three, whose three low bits are zero. With DF 4 and
                        // #H1234567 this gives 21, then 234567, then the address. A first digit of
                        // 4 or more, or longer input, stores a zero field with only DF and the
                        // address.
                        if (string.Compare(ldata[5].Substring(0, 3), @"""#H") == 0)
                        {
                            if (ldata[5].Length <= 11)
                            {
                                ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                                ldata[5] = (ldata[5].Length < 7) ? ldata[5].PadLeft(7, '0') : ldata[5];
                                if (Convert.ToByte(ldata[5].Substring(0, 1), 16) >= 4)
                                {
                                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + @"000000" + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                                }
                                else
                                {
                                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 6) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                                }
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + @"000000" + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                        }
                        else
                        {
                            // Any prefix other than #H is read as octal. Up to nine digits (27
                            // bits, 13 characters quoted) are padded, converted to hex, padded to
                            // seven hex digits and packed in the same way. Longer input stores the
                            // zero field.
                            if (ldata[5].Length <= 13)
                            {
                                ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                                ldata[5] = (ldata[5].Length < 9) ? ldata[5].PadLeft(9, '0') : ldata[5];
                                ldata[5] = frmTMain.mytools.StringOctaltoStringHex(ldata[5]).ToUpper().PadLeft(7, '0');
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 6) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + @"000000" + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                        }
                    }
                    else
                    {
                        // From DF 16 upward the field is 83 bits, held as three low bits of the
                        // first byte plus 20 hex digits. emptyST is the 20-digit zero field used
                        // when input is rejected.
                        string emptyST = new string('0', 20);
                        // Hex input may have up to 21 digits (25 characters quoted), padded to 21.
                        // A first digit of 4 or more, or longer input, gives the zero field.
                        if (string.Compare(ldata[5].Substring(0, 3), @"""#H") == 0)
                        {
                            if (ldata[5].Length <= 25)
                            {
                                ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                                ldata[5] = (ldata[5].Length < 21) ? ldata[5].PadLeft(21, '0') : ldata[5];
                                if (Convert.ToByte(ldata[5].Substring(0, 1), 16) >= 4)
                                {
                                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + emptyST + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                                }
                                else
                                {
                                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 20) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                                }
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + emptyST + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                        }
                        else
                        {
                            // Octal input may have up to 28 digits (32 characters quoted). After
                            // conversion the hex is padded to 21 digits, and the same first-digit
                            // rule applies.
                            if (ldata[5].Length <= 32)
                            {
                                ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                                ldata[5] = (ldata[5].Length < 28) ? ldata[5].PadLeft(28, '0') : ldata[5];
                                ldata[5] = frmTMain.mytools.StringOctaltoStringHex(ldata[5]).ToUpper().PadLeft(21, '0');
                                if (Convert.ToByte(ldata[5].Substring(0, 1), 16) >= 4)
                                {
                                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + emptyST + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                                }
                                else
                                {
                                    frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 20) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                                }
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + emptyST + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                        }
                    }
                }
                else if (string.Compare(ldata[3], @"S") == 0)
                {
                    // Format S reads DF and the address as N does, but it always packs the data in
                    // the 14-digit layout with a 27-bit field, whatever DF is.
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(ivalue, Convert.ToByte(ldata[4]));
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuFormat(ivalue, ldata[3]);
                    if (string.Compare(ldata[6], "XPDR") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, GetXPDRSquitterAddress());
                    }
                    else if (string.Compare(ldata[6], "XPDR-X") == 0)
                    {
                        sldata = Convert.ToUInt32(GetXPDRSquitterAddress(), 16);
                        asset = Convert.ToUInt32(S1403XPDRAPXOr, 16);
                        sldata = sldata ^ asset;
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, sldata.ToString("X6"));
                    }
                    else if (string.Compare(ldata[6], "USER") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS);
                    }
                    else if (string.Compare(ldata[6], "USER-X") == 0)
                    {
                        sldata = Convert.ToUInt32(frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS, 16);
                        asset = Convert.ToUInt32(S1403UserAPXOr, 16);
                        sldata = sldata ^ asset;
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, sldata.ToString("X6"));
                    }
                    else if (string.Compare(ldata[6].Substring(0, 2), @"#H") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, ldata[6].Substring(2).PadLeft(6, '0'));
                    }
                    else if ((string.Compare(ldata[6].Substring(0, 2), @"#Q") == 0) && (ldata[6].Length <= 10))
                    {
                        // In this branch the converted #Q address is also left-padded to six
                        // digits.
                        ldata[6] = ldata[6].Substring(2).PadLeft(8, '0');
                        try
                        {
                            ivalue2 = Convert.ToInt32(ldata[6], 8);
                        }
                        catch
                        {
                            ldata[6] = @"00000000";
                        }
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, frmTMain.mytools.StringOctaltoStringHex(ldata[6]).ToUpper().PadLeft(6, '0'));
                    }
                    // The packing rules are the same as N uses below DF 16: hex of up to seven
                    // digits with a first digit below 4, octal of up to nine digits, otherwise the
                    // zero field.
                    if (string.Compare(ldata[5].Substring(0, 3), @"""#H") == 0)
                    {
                        if (ldata[5].Length <= 11)
                        {
                            ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                            ldata[5] = (ldata[5].Length < 7) ? ldata[5].PadLeft(7, '0') : ldata[5];
                            if (Convert.ToByte(ldata[5].Substring(0, 1), 16) >= 4)
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + @"000000" + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 6) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                        }
                        else
                        {
                            frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + @"000000" + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                        }
                    }
                    else
                    {
                        if (ldata[5].Length <= 13)
                        {
                            ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                            ldata[5] = (ldata[5].Length < 9) ? ldata[5].PadLeft(9, '0') : ldata[5];
                            ldata[5] = frmTMain.mytools.StringOctaltoStringHex(ldata[5]).ToUpper().PadLeft(7, '0');
                            frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 6) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                        }
                        else
                        {
                            frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + @"000000" + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                        }
                    }
                }
                else if (string.Compare(ldata[3], @"L") == 0)
                {
                    // Format L always packs the data in the 28-digit layout with an 83-bit field,
                    // so a DF below 16 still gets 112 bits.
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(ivalue, Convert.ToByte(ldata[4]));
                    frmTMain.tpgeXPDRSDX.SetS1403SMenuFormat(ivalue, ldata[3]);
                    if (string.Compare(ldata[6], "XPDR") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, GetXPDRSquitterAddress());
                    }
                    else if (string.Compare(ldata[6], "XPDR-X") == 0)
                    {
                        sldata = Convert.ToUInt32(GetXPDRSquitterAddress(), 16);
                        asset = Convert.ToUInt32(S1403XPDRAPXOr, 16);
                        sldata = sldata ^ asset;
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, sldata.ToString("X6"));
                    }
                    else if (string.Compare(ldata[6], "USER") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS);
                    }
                    else if (string.Compare(ldata[6], "USER-X") == 0)
                    {
                        sldata = Convert.ToUInt32(frmTMain.tpgeXPDRSDX.S1403GLOBALUSERADDRESS, 16);
                        asset = Convert.ToUInt32(S1403UserAPXOr, 16);
                        sldata = sldata ^ asset;
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, sldata.ToString("X6"));
                    }
                    else if (string.Compare(ldata[6].Substring(0, 2), @"#H") == 0)
                    {
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, ldata[6].Substring(2).PadLeft(6, '0'));
                    }
                    else if ((string.Compare(ldata[6].Substring(0, 2), @"#Q") == 0) && (ldata[6].Length <= 10))
                    {
                        ldata[6] = ldata[6].Substring(2).PadLeft(8, '0');
                        try
                        {
                            ivalue2 = Convert.ToInt32(ldata[6], 8);
                        }
                        catch
                        {
                            ldata[6] = @"00000000";
                        }
                        frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, frmTMain.mytools.StringOctaltoStringHex(ldata[6]).ToUpper());
                    }
                    // empty20 serves the same purpose as emptyST in the N branch.
                    string empty20 = new string('0', 20);
                    if (string.Compare(ldata[5].Substring(0, 3), @"""#H") == 0)
                    {
                        if (ldata[5].Length <= 25)
                        {
                            ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                            ldata[5] = (ldata[5].Length < 21) ? ldata[5].PadLeft(21, '0') : ldata[5];
                            if (Convert.ToByte(ldata[5].Substring(0, 1), 16) >= 4)
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + empty20 + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 20) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                        }
                        else
                        {
                            frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + empty20 + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                        }
                    }
                    else
                    {
                        if (ldata[5].Length <= 32)
                        {
                            ldata[5] = ldata[5].Substring(3, ldata[5].Length - 4);
                            ldata[5] = (ldata[5].Length < 28) ? ldata[5].PadLeft(28, '0') : ldata[5];
                            ldata[5] = frmTMain.mytools.StringOctaltoStringHex(ldata[5]).ToUpper().PadLeft(21, '0');
                            if (Convert.ToByte(ldata[5].Substring(0, 1), 16) >= 4)
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + empty20 + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                            else
                            {
                                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3) + Convert.ToByte(ldata[5].Substring(0, 1), 16)).ToString("X2") + ldata[5].Substring(1, 20) + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                            }
                        }
                        else
                        {
                            frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) << 3)).ToString("X2") + empty20 + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue));
                        }
                    }
                }
            }
            // Reached after every set that neither returned early nor threw, including a bare
            // enable or disable.
            InitializeSEQ(ivalue);
        }
        /// <summary>
        /// Builds the reply to a query for entry ldata[1] in one of three shapes chosen by
        /// ldata[2]. A quoted A returns the whole message, S1403 returns a semicolon record, and
        /// any other value returns the N-style fields. The text is assembled in the class-level
        /// message field and returned from it.
        /// </summary>
        public static string InterrogationSMenuQuery(string[] ldata)
        {
            Int32.TryParse(ldata[1], out ivalue);
            // The A reply begins with 1 or 0 for the enable flag. In HEX mode the stored data is
            // sent unchanged. Otherwise it is converted to octal and padded to 19 digits for 56
            // bits or 38 for 112 bits, since three bits make one octal digit.
            if(string.Compare(ldata[2],"\"A\"")==0)
            {
                message = (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(ivalue)) ? "1,A," : "0,A,";
                if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, @"HEX") == 0)
                {
                    message = message + @"#H" + frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue);
                }
                else
                {
                    message = message + @"#Q";
                    if (frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) < 16)
                    {
                        message = message + frmTMain.mytools.StringHextoStringOctal(frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue)).PadLeft(19, '0');
                    }
                    else
                    {
                        message = message + frmTMain.mytools.StringHextoStringOctal(frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue)).PadLeft(38, '0');
                    }
                }
            }
            else if(string.Compare(ldata[2],"S1403")==0)
            {
                // An enabled entry gives the record 3:S;DF;data;address. The data field is rebuilt
                // from the low three bits of the first byte followed by everything between the
                // first two and the last six hex digits. Stored 5D123456ABCDEF gives 5 and 123456,
                // so 5123456, which is sent in octal padded to 9 digits below DF 16 or 28
                // otherwise; the address is sent in octal padded to 6.
                if (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(ivalue))
                {
                    message = @"3:S;" + frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue).ToString() + @";";
                    string dddd = frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue);
                    {
                        string data = (Convert.ToByte(frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue).Substring(0, 2), 16) & 7).ToString("X") + dddd.Substring(2, dddd.Length - 8);
                        string dataOctal = frmTMain.mytools.StringHextoStringOctal(data);
                        message = message + ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) < 16) ? dataOctal.PadLeft(9, '0') + @";" + frmTMain.mytools.StringHextoStringOctal(frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)).PadLeft(6, '0') : dataOctal.PadLeft(28, '0') + @";" + frmTMain.mytools.StringHextoStringOctal(frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)).PadLeft(6, '0'));
                    }
                }
                else
                {
                    // A disabled entry gets this fixed placeholder record instead.
                    message = @"3:F;0;0000000000000000000000000000;00000000";
                }
            }
            else
            {
                // The N-style reply is the enable flag, N, decimal DF, data field and address.
                // With the example above in HEX mode it reads 1,N,11,#H5123456,#HABCDEF. In octal
                // mode both parts get the same conversion and padding as the S1403 record, each
                // with a #Q prefix.
                message = (frmTMain.tpgeXPDRSDX.GetS1403SMenuEnable(ivalue)) ? @"1,N," : @"0,N,";
                message = message + frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue).ToString() + @",";
                if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, @"HEX") == 0)
                {
                    string data = frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue);
                    message = message + @"#H" + (Convert.ToByte(frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue).Substring(0, 2), 16) & 7).ToString("X");
                    message = message + data.Substring(2, data.Length - 8) + @",#H" + frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue);
                }
                else
                {
                    string dddd = frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue);
                    string data = (Convert.ToByte(frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue).Substring(0, 2), 16) & 7).ToString("X") + dddd.Substring(2, dddd.Length - 8);
                    string dataOctal = frmTMain.mytools.StringHextoStringOctal(data);
                    message = message + ((frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) < 16) ? @"#Q" + dataOctal.PadLeft(9, '0') + @",#Q" + frmTMain.mytools.StringHextoStringOctal(frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)).PadLeft(6, '0') : @"#Q" + dataOctal.PadLeft(28, '0') + @",#Q" + frmTMain.mytools.StringHextoStringOctal(frmTMain.tpgeXPDRSDX.GetS1403SMenuAddress(ivalue)).PadLeft(6, '0'));
                }
            }
            return message;

        }
        /// <summary>
        /// Overwrites a bit range of the stored message. ldata[2] is the 1-based first bit,
        /// ldata[3] the bit count and ldata[4] the quoted new value in #H or #Q. The entry's data
        /// is widened to 112 bits and the range replaced; DF, layout and address are then read
        /// again from the result.
        /// </summary>
        public static void InterrogationSMenuBITS(string[] ldata)
        {
            string bit = "";
            string hit = "";
            string messageEmpty56 = new string('0', 56);
            Int32.TryParse(ldata[1], out ivalue);
            int anp, anl, n2;
            Int32.TryParse(ldata[2], out anp);
            Int32.TryParse(ldata[3], out anl);
            // n2 is the last bit position. A range running past bit 112 is cut so that it ends at
            // 112: start 100 with length 20 becomes length 13.
            n2 = anp + anl - 1;
            if (n2 > 112)
            {
                n2 = 112;
                anl = 112 - anp + 1;
            }
            if (string.Compare(ldata[4].Substring(0, 3), @"""#H")==0)
            {
                bit = frmTMain.mytools.GetBinFormat(TPGEUtilities.eFieldFormats.HEX, ldata[4].Substring(3, ldata[4].Length - 4), anl);
            }
            else
            {
                bit = frmTMain.mytools.GetBinFormat(TPGEUtilities.eFieldFormats.OCT, ldata[4].Substring(3, ldata[4].Length - 4), anl);
            }
            // When the parsed value comes out longer than anl, only its lowest anl bits are kept.
            bit = (bit.Length > anl) ? bit.Substring(bit.Length-anl,anl): bit;
            // A 56-bit message gets 56 zero bits appended, so both layouts can be spliced as 112
            // bits.
            if (frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) < 16)
            {
                hit = frmTMain.mytools.GetBinFormat(TPGEUtilities.eFieldFormats.HEX, frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue), 56) + messageEmpty56;
            }
            else
            {
                hit = frmTMain.mytools.GetBinFormat(TPGEUtilities.eFieldFormats.HEX, frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue), 112);
            }
            // The splice keeps the bits before anp, inserts the new bits and resumes at index n2.
            // With anp 9 and anl 8 it keeps characters 0 to 7, puts in 8 new bits and continues
            // from character 16.
            bit = hit.Substring(0, anp - 1) + bit + hit.Substring(n2);
            hit = frmTMain.mytools.GetHexFormat(bit);
            // DF is read from the new first byte, so writing into bits 1 to 5 can switch the
            // layout. Below 16 only the first 14 hex digits are kept and the address is digits 8
            // to 13, so bits written beyond 56 are dropped. Otherwise the whole result is stored
            // and the address is its last six digits.
            if ((Convert.ToByte(hit.Substring(0, 2), 16) >> 3) < 16)
            {
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, hit.Substring(0, 14));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, hit.Substring(8, 6));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(ivalue, (Byte)(Convert.ToByte(hit.Substring(0, 2), 16) >> 3));
            }
            else
            {
                frmTMain.tpgeXPDRSDX.SetS1403SMenuData(ivalue, hit);
                frmTMain.tpgeXPDRSDX.SetS1403SMenuAddress(ivalue, hit.Substring(hit.Length - 6, 6));
                frmTMain.tpgeXPDRSDX.SetS1403SMenuDF(ivalue, (Byte)(Convert.ToByte(hit.Substring(0, 2), 16) >> 3));
            }
            InitializeSEQ(ivalue);
        }

        /// <summary>
        /// Reads a bit range of the stored message back, using the same 1-based start, length and
        /// 112-bit clamp as InterrogationSMenuBITS. The result is returned as hex or octal
        /// according to S1403SMENUFORMAT.
        /// </summary>
        public static string InterrogationSMenuBITSQuery(string[] ldata)
        {
            string bit = "";
            string hit = "";
            string messageEmpty56 = new string('0', 56);
            Int32.TryParse(ldata[1], out ivalue);
            int anp, anl;
            Int32.TryParse(ldata[2], out anp);
            Int32.TryParse(ldata[3], out anl);
            if (frmTMain.tpgeXPDRSDX.GetS1403SMenuDF(ivalue) < 16)
            {
                hit = frmTMain.mytools.GetBinFormat(TPGEUtilities.eFieldFormats.HEX, frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue), 56) + messageEmpty56;
            }
            else
            {
                hit = frmTMain.mytools.GetBinFormat(TPGEUtilities.eFieldFormats.HEX, frmTMain.tpgeXPDRSDX.GetS1403SMenuData(ivalue), 112);
            }
            int n2 = anp + anl - 1;
            if (n2 > 112)
            {
                n2 = 112;
                anl = 112 - anp + 1;
            }
            bit = hit.Substring(anp - 1, anl);
            if (string.Compare(frmTMain.tpgeXPDRSDX.S1403SMENUFORMAT, @"HEX") == 0)
            {
                return (@"#H" + frmTMain.mytools.GetHexFormat(bit));
            }
            else
            {
                // Before octal conversion the bits are padded on the left to a multiple of three,
                // so 8 bits become 9 and give three octal digits.
                int lopasoH = bit.Length % 3;
                bit = (lopasoH != 0) ? bit.PadLeft(bit.Length + (3 - lopasoH), '0') : bit;
                return (@"#Q" + frmTMain.mytools.GetOctalFormat(bit));
            }
        }
    }
}
