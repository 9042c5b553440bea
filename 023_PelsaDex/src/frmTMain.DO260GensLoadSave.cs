/*
 * Handles remote commands that arrive as ASCII byte payloads and either write settings into the
 * DO260 form tpgeTxDO260 or read them back. The reads reply through
 * TTG_InstrumentSetting_ReplyToQuery. Comma-separated commands carry a special-test index into
 * SpecialTestName, a generator index into LowPowerGenerators, a field id, and a value or text
 * containing QUERY. A query gets the stored value only while the form's active special test
 * matches the requested one; otherwise it gets "*" in the default ScenarioMode or "?" in any other
 * mode. Test files are also loaded from and saved to Scripts\DO260 Tests, and each handler signals
 * doScenarioMember when it finishes without an exception.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using TPGEMessage;
using UATencoding;
using TPGEReedSol;
using TPGEUtilities;
using DorbeVan;
using SoltaVel;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {

        /// <summary>
        /// Static, so one container is shared by every frmTMain instance; DO260_GensUpdateMSData
        /// asks it for the protocol entries of a packed message before splitting that message.
        /// </summary>
        public static TPGEContainer myContainer = new TPGEContainer();
        /// <summary>
        /// Static shared helper supplying the lookup tables (SpecialTestName, LowPowerGenerators,
        /// NormalTestMessageType, DO260TimingTriggerModes) and the bit and hex conversions that
        /// every handler here uses.
        /// </summary>
        public static TPGEUtilities.TPGEUtility mytools = new TPGEUtilities.TPGEUtility();

        // Event based Execution for RTIP Calls

        private void DO260_GensUpdateField(byte source, byte[] data)
        {
            // The whole payload is decoded as ASCII, so any byte above 127 becomes '?' before
            // splitting.
            string dataAsString = System.Text.ASCIIEncoding.ASCII.GetString(data, 0, data.Length);

            // Expected layout is test index, generator index, field id, value. With fewer than
            // four parts the indexing below throws IndexOutOfRangeException, and then neither a
            // reply nor the final Set happens.
            string[] split = dataAsString.Split(new Char[] { ',' });

            // Parsed before the form null check, so a non-numeric or out-of-byte-range field id
            // throws even when no DO260 form is open.
            byte fieldID = Convert.ToByte(split[2]);
            // Set by every query branch. While it stays false, the method treats the command as a
            // change and refreshes the description and processor settings after the switch.
            bool query = false;

            if (tpgeTxDO260 != null)
            {
                // The form is switched to the requested special test only for set commands. A
                // query against a different test leaves the form alone and is answered with the
                // placeholder in the switch below.
                if (tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[Convert.ToByte(split[0])]) != 0)
                {
                    // This is a Contains test, not equality: any value whose upper-case text
                    // includes QUERY counts as a query, for example "query" or "QUERY?".
                    if (!split[3].ToUpper().Contains("QUERY"))
                    {
                        tpgeTxDO260.UpdateSpecialTestField(0x00, mytools.SpecialTestName[Convert.ToByte(split[0])]);
                        tpgeTxDO260.PopulateTestDescription();
                    }
                }

                // Each handled field follows one pattern. A set writes split[3], or a value
                // derived from it, to that field of the generator named by split[1]. A query
                // replies with the stored value only when the form's current special test equals
                // the one named by split[0].
                switch (fieldID)
                {
                    case 1: //TRANSMISSION0
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                // On/off values are stored as the strings "True" or "False". For
                                // example, "on" becomes "ON" and then True, while anything else,
                                // including "1" or "OFF", becomes False.
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, (split[3].ToUpper().CompareTo("ON") == 0).ToString());
                            }
                            else
                            {
                                query = true;
                                // Comparing against the active test means a query for a test the
                                // form is not showing never reads that form's fields.
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    // value starts empty, is filled through the ref parameter, and
                                    // is sent back as is.
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    // The placeholder is "*" when ScenarioMode is
                                    // eTTGScenarioMode_Default and "?" for every other mode; each
                                    // not-available branch in this file makes the same choice.
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 2: //SPECIAL44
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                // The value is passed through verbatim, with no case change or
                                // validation in this method.
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, split[3]);
                            }
                            else
                            {
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 15: //SPECIAL104:
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                // Field 15 is written only when IsTTG7000(TxReleaseNumber) is
                                // true. On other releases the set is dropped without a reply, but
                                // query stays false, so the refresh below still runs.
                                if (mytools.IsTTG7000(TxReleaseNumber))
                                {
                                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, split[3]);
                                }
                            }
                            else
                            {
                                query = true;
                                // Queries get the same release check, so any release that is not
                                // TTG7000 always receives the placeholder for this field.
                                if (mytools.IsTTG7000(TxReleaseNumber) && tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 16: //SPECIAL106
                        {
                            // This is an exact match after ToUpper, unlike the Contains test of
                            // the other fields. "top" stores "Top(All)" and "Bottom" stores
                            // "Bottom(All)". Any other value, including "QUERY?", stores nothing
                            // yet leaves query false.
                            switch (split[3].ToUpper())
                            {
                                case "TOP":
                                    {
                                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, "Top(All)");
                                        break;
                                    }
                                case "BOTTOM":
                                    {
                                        tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, "Bottom(All)");
                                        break;
                                    }
                                case "QUERY":
                                    {
                                        query = true;
                                        if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                        {
                                            string value = "";
                                            tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                            // The stored text is mapped back to the command
                                            // vocabulary: anything containing TOP replies TOP, and
                                            // everything else, including an empty value, replies
                                            // BOTTOM.
                                            TTG_InstrumentSetting_ReplyToQuery(source, value.ToUpper().Contains("TOP") ? "TOP" : "BOTTOM");
                                        }
                                        else
                                        {
                                            TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 22: //SPECIAL107
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, split[3]);
                            }
                            else
                            {
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 17: //SPECIAL58
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, split[3]);
                            }
                            else
                            {
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 9: //ENABLE_DO262
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                // Field 0x03 is forced to NormalTestMessageType[2] before the flag
                                // is written, the same type DO260_GensUpdateMCData sets. A later
                                // set of field 18 or an MS data set switches it to type [1].
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x03, mytools.NormalTestMessageType[2]);

                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, (split[3].ToUpper().CompareTo("ON") == 0).ToString());
                            }
                            else
                            {
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 18: //ENABLE_DO236
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                // Mirror of field 9: this forces field 0x03 to
                                // NormalTestMessageType[1], the same type DO260_GensUpdateMSData
                                // writes, and then stores the on/off flag.
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x03, mytools.NormalTestMessageType[1]);
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, (split[3].ToUpper().CompareTo("ON") == 0).ToString());
                            }
                            else
                            {
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    // The flag is reported only while field 0x03 still holds type
                                    // [1]. If field 9 or an MC data set has since switched it to
                                    // type [2], the placeholder goes back instead. value is reused
                                    // for both reads.
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x03, ref value);
                                    if (value == mytools.NormalTestMessageType[1])
                                    {
                                        tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    }
                                    else
                                    {
                                        value = frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?";
                                    }
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 19: //RECURRING_INTERVAL_SEC
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                // The interval is not written when timing field 0x07 names this
                                // same generator and timing field 0x02 equals
                                // DO260TimingTriggerModes[2]. The sender gets no sign the set was
                                // skipped, and the refresh below still runs.
                                if (!(tpgeTxDO260.GetTimingField(0x07) == mytools.LowPowerGenerators[Convert.ToByte(split[1])]
                                    && tpgeTxDO260.GetTimingField(0x02) == mytools.DO260TimingTriggerModes[2]))
                                {
                                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, split[3]);
                                }
                            }
                            else
                            {
                                string value = "";
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 20: //RECURRING_INTERVAL_MIN
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                // Same guard as field 19, but the trigger mode compared against is
                                // DO260TimingTriggerModes[3].
                                if (!(tpgeTxDO260.GetTimingField(0x07) == mytools.LowPowerGenerators[Convert.ToByte(split[1])]
                                    && tpgeTxDO260.GetTimingField(0x02) == mytools.DO260TimingTriggerModes[3]))
                                {
                                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, split[3]);
                                }
                            }
                            else
                            {
                                string value = "";
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    case 21: //FRAME50DIS
                        {
                            if (!split[3].ToUpper().Contains("QUERY"))
                            {
                                tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, (split[3].ToUpper().CompareTo("ON") == 0).ToString());
                            }
                            else
                            {
                                query = true;
                                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                                {
                                    string value = "";
                                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                                }
                                else
                                {
                                    TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                                }
                            }
                            break;
                        }
                    // These ids and any unlisted value are ignored. A QUERY for them gets no
                    // reply, and because query stays false it still causes the refresh below.
                    case 0:
                    case 4:
                    case 5:
                    case 11:
                    case 10:
                    case 12:
                    case 13:
                    case 14:
                    default:
                        {
                            break;
                        }
                }

                // Only sets reach here with query still false, so reads never rebuild the
                // description or call UpdateProcessorSettings.
                if (!query)
                {
                    //Update the Brief with the configured values for the active LowPower Generator
                    tpgeTxDO260.PopulateTestDescription();
                    UpdateProcessorSettings();
                }
            }
            else if (split[3].ToUpper().Contains("QUERY"))
            {
                // With no DO260 form open, sets are dropped without a reply and queries get the
                // placeholder.
                TTG_InstrumentSetting_ReplyToQuery(source, frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
            }

            // Signalled on every path that completes, set or query alike; a parse exception
            // earlier skips it.
            doScenarioMember.Set();
        }

        private void DO260_GensUpdateMSData(byte source, byte[] data)
        {
            // These are the ref outputs of SplitFrameMessage; only binOriginal is used afterwards,
            // as the value stored in field 0x08.
            byte fLen = 0x00;
            byte fMisc = 0x00;
            string aData = "";
            string binOriginal = "";
            UInt32 lfCRC = 0x00;

            string dataAsString = System.Text.ASCIIEncoding.ASCII.GetString(data, 0, data.Length);

            string[] split = dataAsString.Split(new Char[] { ',' });

            // A set is parsed and converted even when no form is open; the form is checked only
            // before the results are stored.
            if (!split[3].ToUpper().Contains("QUERY"))
            {
                // Message Field id
                Convert.ToByte(split[2]);
                // Set the New Message Data
                string NewMessage = split[3].PadLeft(split[3].Length <= 14 ? 14 : 28, '0');
                // Up to 14 hex digits are left-padded to 14, 15 to 28 digits to 28, and longer
                // input is left as is. MID comes from the last six hex digits. For example, "ABC"
                // pads to "00000000000ABC", and "000ABC" parses to 2748. Non-hex text throws
                // FormatException here.
                Int32 MID = Convert.ToInt32(NewMessage.Substring(NewMessage.Length - 6), 16);
                // reserved idCode 0 0000 Reserved
                // auxMID can not be 0
                if (MID == 0)
                {
                    MID = 1;
                }
                // Extra Check for Label
                // if the Original MsgSize is 56 and MSGLBL is one of the new ones than convert the message
                int MsgSize = (NewMessage.Length / 2) * 8;
                // MsgSize counts bits at four per hex digit: 14 digits give 56 and 28 give 112. A
                // 30-digit input gives 120.
                string WorkBits = mytools.GetBinFormat(NewMessage, MsgSize);
                // WorkBits is handled as a bit string: its first five characters are parsed in
                // base 2, so Label is 0 to 31.
                byte Label = Convert.ToByte(WorkBits.Substring(0, 5), 2);
                // Keep in Mind That New Messages are 112 and Old messages are 56
                if ((MsgSize != 56 || ((Label > 15) && !(new List<byte> { 18, 19, 22, 23 }.Contains(Label)))))
                {
                    // Together the two tests skip conversion for a 56-bit message with label 0–15
                    // or 18, 19, 22, 23, and for a 112-bit message with label 16–31 or 1–3, 6–10,
                    // 12–15. Everything else reaches the size checks below, and sizes other than
                    // 56 or 112 pass through both without change.
                    if ((MsgSize != 112 || ((Label < 16) && !(new List<byte> { 1, 2, 3, 6, 7, 8, 9, 10, 12, 13, 14, 15 }.Contains(Label)))))
                    {
                        if (MsgSize == 56)
                        {
                            // Of the 56-bit labels that get this far, only these five are
                            // expanded; labels 25 to 31 pass through unchanged.
                            if (new List<byte> { 16, 17, 20, 21, 24 }.Contains(Label))
                            {
                                // Converts a 56-bit message whose label (16, 17, 20, 21 or 24)
                                // needs the long layout: 56 zero bits are inserted at bit offset
                                // 32, giving 112 bits. Example: 14
                                // hex digits become 28.
                                WorkBits = WorkBits.Insert(32, "0".PadLeft(56, '0'));
                                NewMessage = mytools.GetHexFormat(WorkBits);
                            }
                        }
                        if (MsgSize == 112)
                        {
                            // This is the reverse of the expansion above. A 112-bit message with
                            // label 0, 4, 5 or 11 loses the 56 bits starting at offset 32, leaving
                            // 56 bits, so 28 hex digits become 14.
                            if (new List<byte> { 0, 4, 5, 11 }.Contains(Label))
                            {
                                WorkBits = WorkBits.Remove(32, 56);
                                NewMessage = mytools.GetHexFormat(WorkBits);
                            }
                        }
                    }
                }
                // NewBytes is built from WorkBits, so it reflects any expansion or trimming done
                // above, just as NewMessage does.
                byte[] NewBytes = mytools.GetBytes(WorkBits);
                // This is a 25-byte frame with 0x04 in the first byte. A payload of more than 24
                // bytes copied at offset 1 would not fit, and BlockCopy would throw.
                byte[] myMessage = new byte[25];
                myMessage[0] = 0x04;
                // Work around bug in the Dll -> Caused by MessageSize before adding to the container
                byte disp = (NewBytes.Length == 7) ? (byte)0x08 : (byte)0x01;
                Buffer.BlockCopy(NewBytes, 0, myMessage, disp, NewBytes.Length);
                // Three entries of the returned list are used: [0] is stored in field 0x05, and
                // [1] and [2] are passed to SplitFrameMessage, then stored in fields 0x06 and
                // 0x07.
                List<object> newProtocol = myContainer.GetMSDataMaskId(myMessage);

                // The possibly converted NewMessage is split under the adjusted MID and
                // OwnModeSAA; only binOriginal from the ref outputs is kept.
                mytools.SplitFrameMessage((UInt32)MID, (UInt32)mytools.OwnModeSAA, Convert.ToByte(newProtocol[1].ToString()), Convert.ToByte(newProtocol[2].ToString()), NewMessage, ref fLen, ref fMisc, ref aData, ref lfCRC, ref binOriginal);

                if (tpgeTxDO260 != null)
                {
                    // Check that the configured Test is DO260
                    if (tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[Convert.ToByte(split[0])]) != 0)
                    {
                        // The test switch happens after the message work, so a conversion or parse
                        // exception above leaves the form untouched.
                        tpgeTxDO260.UpdateSpecialTestField(0x00, mytools.SpecialTestName[Convert.ToByte(split[0])]);
                        tpgeTxDO260.PopulateTestDescription();
                    }
                    // Send DO236 Traffic
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x03, mytools.NormalTestMessageType[1]);
                    // Fields 0x04 to 0x08 follow the type field in order: MID as decimal text, the
                    // three protocol entries, and binOriginal.
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x04, MID.ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x05, newProtocol[0].ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x06, newProtocol[1].ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x07, newProtocol[2].ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x08, binOriginal);
                    tpgeTxDO260.PopulateTestDescription();
                }
                //RTIP will not receive a response
            }
            else if (tpgeTxDO260 != null)
            {
                // A query returns field 0x08, the binOriginal stored by a set, not the hex text
                // that was sent. It is available only while the test matches and field 0x03 still
                // holds type [1].
                if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                {
                    string value = "";
                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x03, ref value);
                    if (value == mytools.NormalTestMessageType[1])
                    {
                        tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x08, ref value);
                    }
                    else
                    {
                        value = ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?";
                    }
                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                }
                else
                {
                    TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                }
            }
            else
            {
                // No form is open, so the query gets the placeholder; a set in the same state is
                // computed but nothing is stored.
                TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
            }

            doScenarioMember.Set();
            return;
        }

        private void DO260_GensUpdateMCData(byte source, byte[] data)
        {
            string dataAsString = System.Text.ASCIIEncoding.ASCII.GetString(data, 0, data.Length);

            string[] split = dataAsString.Split(new Char[] { ',' });

            // Parsed up front but used only by queries; a set always writes fields 0x0A to 0x0E
            // whatever id it names.
            byte fieldID = Convert.ToByte(split[2]);

            if (tpgeTxDO260 != null)
            {
                if (!split[3].ToUpper().Contains("QUERY"))
                {
                    // The value is read as four decimal digits. For example, "12" pads to "0012",
                    // giving A=0, B=0, C=1, D=2. Characters beyond the fourth are ignored, and a
                    // non-digit throws FormatException.
                    string kk = split[3].PadLeft(4, '0');
                    Int16 respA = Convert.ToInt16(kk.Substring(0, 1));
                    Int16 respB = Convert.ToInt16(kk.Substring(1, 1));
                    Int16 respC = Convert.ToInt16(kk.Substring(2, 1));
                    Int16 respD = Convert.ToInt16(kk.Substring(3, 1));
                    // Always stored as "False" in field 0x0E by a set.
                    bool respRRDisable = false;

                    // Check that the configured Test is DO260
                    if (tpgeTxDO260.txtSpecialTest.Text.CompareTo(mytools.SpecialTestName[Convert.ToByte(split[0])]) != 0)
                    {
                        tpgeTxDO260.UpdateSpecialTestField(0x00, mytools.SpecialTestName[Convert.ToByte(split[0])]);
                        tpgeTxDO260.PopulateTestDescription();
                    }

                    // Forces field 0x03 to NormalTestMessageType[2], the same type field 9 of
                    // DO260_GensUpdateField sets. A later MS data set or field 18 set switches it
                    // back to [1].
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x03, mytools.NormalTestMessageType[2]);
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x0A, respA.ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x0B, respB.ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x0C, respC.ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x0D, respD.ToString());
                    tpgeTxDO260.UpdateGeneratorField(mytools.LowPowerGenerators[Convert.ToByte(split[1])], 0x0E, respRRDisable.ToString());
                    tpgeTxDO260.PopulateTestDescription();
                }
                else if (tpgeTxDO260.GetSpecialTestField() == mytools.SpecialTestName[Convert.ToByte(split[0])])
                {
                    string value = "";
                    // Unlike the field 18 and MS data queries, this does not check field 0x03; it
                    // returns whatever the field named by fieldID holds.
                    tpgeTxDO260.GetGeneratorFieldValue(mytools.LowPowerGenerators[Convert.ToByte(split[1])], fieldID, ref value);
                    TTG_InstrumentSetting_ReplyToQuery(source, value);
                }
                else
                {
                    TTG_InstrumentSetting_ReplyToQuery(source, ScenarioMode == TPGEUtilities.eTTGScenarioMode.eTTGScenarioMode_Default ? "*" : "?");
                }
            }

            // With no form open nothing is sent, even for a query.
            doScenarioMember.Set();
        }

        private void DO260_LoadTest(byte source, byte[] data)
        {
            string fileExt = ".CSV";

            // The whole payload is the file name; it is not split on commas.
            string test = System.Text.ASCIIEncoding.ASCII.GetString(data);

            // Without a dot, .CSV is appended: "Run1" becomes "Run1.CSV".
            if (!test.Contains("."))
            {
                test += fileExt;
            }
            else
            {
                string[] nn = test.Split(new Char[] { '.' });
                // Only names with two or more dots are checked. "a.b.txt" becomes "a.b.txt.CSV",
                // while "a.txt" stays as is, and "a.b.csv" stays too because the comparison
                // ignores case.
                if (nn.Length > 2 && nn[nn.Length - 1].ToUpper().CompareTo(fileExt.Substring(1).ToUpper()) != 0)
                {
                    test += fileExt;
                }
            }

            // Test files live in Scripts\DO260 Tests under the startup folder. The name is
            // appended without its own checks, so IsInsideFolder decides whether the result may be
            // used.
            string testsDir = Application.StartupPath + "\\Scripts\\DO260 Tests\\";
            string workingdir = testsDir + test;

            // && short-circuits, so DoLoadDO260Test runs only for a path that resolves inside
            // testsDir; a path outside it, or one that cannot be resolved, counts as failure.
            bool result = IsInsideFolder(testsDir, workingdir) && DoLoadDO260Test(workingdir);
            // The reply goes through FromUIToKernel.Scenario_CSD rather than the query reply.
            // Success sends "." when OEMSelectIndex is 9 and "*" otherwise, and failure sends "?".
            FromUIToKernel.Scenario_CSD(source, result ? mytools.OEMSelectIndex == 9 ? "." : "*" : "?");
            doScenarioMember.Set();
        }

        private void DO260_SaveTest(byte[] data)
        {
            string fileExt = ".CSV";

            // The name gets the same .CSV normalisation as in DO260_LoadTest.
            string test = System.Text.ASCIIEncoding.ASCII.GetString(data);

            if (!test.Contains("."))
            {
                test += fileExt;
            }
            else
            {
                string[] nn = test.Split(new Char[] { '.' });
                if (nn.Length > 2 && nn[nn.Length - 1].ToUpper().CompareTo(fileExt.Substring(1).ToUpper()) != 0)
                {
                    test += fileExt;
                }
            }

            string testsDir = Application.StartupPath + "\\Scripts\\DO260 Tests\\";
            string workingdir = testsDir + test;

            // A name that resolves outside testsDir is skipped with no error and no reply.
            if (IsInsideFolder(testsDir, workingdir))
            {
                DoSaveDO260Test(workingdir);
            }
            //If remote it doesn't need to be reply, RTIP does not wait any respond
            doScenarioMember.Set();
        }

        private static bool IsInsideFolder(string baseDir, string path)
        {
            try
            {
                // GetFullPath resolves relative segments, so a name such as "..\x.CSV" appended to
                // testsDir resolves to the parent folder and then fails the prefix test.
                string root = Path.GetFullPath(baseDir);
                // The trailing separator makes the test folder-exact; without it, a path in a
                // sibling folder such as "DO260 Tests2" would also start with the root text.
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    root += Path.DirectorySeparatorChar;
                }
                string full = Path.GetFullPath(path);
                // Prefix match ignoring case. For example, "...\do260 tests\A.CSV" passes against
                // a root ending in "DO260 Tests\".
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any exception from GetFullPath, such as one for illegal path characters, makes
                // the path count as outside, so loading fails and saving is skipped.
                return false;
            }
        }
    }
}
