/*
 * Builds command messages of type TPGEMessage.TMessage and passes each one to
 * frmTMain.FromUIToKernel_SendMessage. Every builder sets SyncChr to 0xCC, a source byte, a
 * MessageID (0x53 for scenario commands, 0x54 for transmitter commands), a MessageSubID and a
 * payload in Packet. Length always equals the payload size plus 3, whether it is written as a
 * constant or computed, and Checksum is set last, after every other field. Multi-byte integers are
 * written with their bytes reversed, which puts the high byte first on a little-endian host.
 * Several setters also store the expected ID pair as a hex string in frmTMain.CommandACKFromDSP
 * before sending, and the dynamic-intruder builder also updates the traffic display's intruder
 * list.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Timers;
using System.Xml.Xsl;
using TrafficDisplay;

namespace PelsaDex
{
    public static partial class FromUIToKernel
    {
        /// <summary>
        /// Turns one intruder row (dvideo, read by fixed column index) into a 54-byte
        /// dynamic-intruder message and sends it. It first converts the row's text values to
        /// numbers and gets latitude and longitude relative to the own position in
        /// frmTMain.mytools. It then derives the power, reply and channel words, and adds or
        /// refreshes the matching entry in the traffic display's LIntruders list. Last, it packs
        /// every value into the payload. Any cell that cannot be parsed throws before the list is
        /// touched or anything is sent.
        /// </summary>
        public static void Scenario_DefineDynamicIntruder_VideoTemplate(Int16 nvideo, double scenariotime, Byte scenario, double pwrmin, double pwrmax, Byte chipSize, object[] dvideo, bool statictestmode)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            double latitude = 0, longitude = 0;
            double otherelevation = 0, otherbearing = 0;
            ushort relativeType = 0;
            ushort svcClass = 0;
            ushort replyDataTemp = 0;

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x0000;
            transmitpacket.MessageID = 0x53;
            transmitpacket.MessageSubID = 0x80;
            // 0x36 is 54 bytes, filled at offsets 0 through 53 below; the placeholder Length of 0
            // is replaced at the end by 54 + 3 = 57.
            transmitpacket.Packet = new byte[0x36];

            double range = System.Convert.ToDouble(dvideo[8].ToString());
            double bearing = System.Convert.ToDouble(dvideo[7].ToString());
            double altitude = System.Convert.ToDouble(dvideo[6].ToString());
            double elevationangle = System.Convert.ToDouble(dvideo[13].ToString());
            double txdata1 = System.Convert.ToDouble(dvideo[11].ToString());
            double txdata2 = System.Convert.ToDouble(dvideo[12].ToString());
            double vm1latency = System.Convert.ToDouble(dvideo[15].ToString());
            double vm2latency = System.Convert.ToDouble(dvideo[16].ToString());

            // The type is 0 when column 3 contains "Mode S" and 1 for anything else. It chooses
            // the reply-data column, the display address format and the low byte of the
            // service-class word.
            relativeType = (ushort)(dvideo[3].ToString().Contains("Mode S") ? 0 : 1);
            svcClass = System.Convert.ToUInt16(dvideo[20]);

            // The slant-range checkbox on the current scenario form is passed along with range,
            // bearing and altitude. The results come back through the ref arguments and are packed
            // at offsets 2 and 6.
            frmTMain.mytools.CalculateLatitudeLongitude(frmTMain.currentScenario.chkSlantRange.Checked, range, bearing, altitude, frmTMain.mytools.OwnAltitude, frmTMain.mytools.OwnLatitude, frmTMain.mytools.OwnLongitude, ref latitude, ref longitude);

            // Elevation angle and txdata1 go in, and otherelevation and otherbearing come out.
            // They are packed at offsets 14 and 18.
            frmTMain.mytools.GetRectFromPolar(elevationangle, txdata1, ref otherelevation, ref otherbearing);

            ushort vm1tx = frmTMain.mytools.GetTxChannel(dvideo[19].ToString());

            // The column-9 power is first passed through GetCorrectPower with pwrmin and pwrmax
            // and narrowed to short. GetAdjustedPower then receives it together with the release
            // number, the bearing, whether the scenario mode is single, whether TTG7000Mode is 1,
            // the scenario byte and the ready flag of the selected processor. The result is
            // written at offset 40.
            ushort pwrPercent = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber,
                                                                (short)frmTMain.mytools.GetCorrectPower(pwrmin, pwrmax, System.Convert.ToDouble(dvideo[9].ToString())),
                                                                bearing,
                                                                frmTMain.ScenarioMode == TPGEUtilities.eTTGScenarioMode.mSINGLE,
                                                                frmTMain.TTG7000Mode == 1,
                                                                scenario,
                                                                frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);

            // Type 1 reads reply data from column 4 and type 0 from column 5. Convert.ToUInt16
            // throws for text that is not a whole number in 0..65535.
            if (relativeType == 1)
            {
                replyDataTemp = System.Convert.ToUInt16(dvideo[4].ToString());
            }
            else
            {
                replyDataTemp = System.Convert.ToUInt16(dvideo[5].ToString());
            }

            ushort replylocation = frmTMain.mytools.GetReplyLocation(dvideo[17].ToString());


            ushort replyquadrant = frmTMain.mytools.GetReplyQuadrant(dvideo[18].ToString());

            // The service class goes in the high byte and the type in the low byte. For example,
            // class 2 with type 1 gives 0x0201, written as 02 01 at offset 34.
            ushort serviceclassTemp = (ushort)((svcClass << 8) | relativeType);
            // Class 1 replaces the second latency with the first plus 0.1. For example, a first
            // latency of 2.0 becomes 2.1, sent as 21 tenths. This happens before the static-test
            // check below, so that check sees the replaced value.
            if (Convert.ToInt32(svcClass) == 1)
            {
                vm2latency = vm1latency + 0.1;
            }

            // After this line, nvideo is the offset value. It is written at offset 48 and used as
            // the new intruder's first IPosition argument. The plain index is recovered as nvideo
            // - 432 only to build the "VDB" address.
            nvideo += 432;   /* For VDB DynamicIntruder */

            // For VDB Relative Intruders
            int intruderIndex = frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.FindIndex(delegate(TrafficDisplay.IPosition p) { return (p.Address == ((relativeType == 1) ? ("VDB" + Convert.ToString(nvideo - 432).PadLeft(3, '0')) : "V" + Convert.ToString(replyDataTemp, 16).PadLeft(6, '0').ToUpper())); });
            // Entries are matched by address string. A type-1 intruder with index 7 is "VDB007". A
            // type-0 intruder with reply data 0xABC is "V000ABC"; because the reply data is a
            // ushort, its hex is at most four digits, so the six-digit pad always starts with at
            // least two zeros. An entry is added only when no entry with that address exists, so
            // repeated calls refresh the same entry.
            if (intruderIndex >= 0)
            {
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[intruderIndex].Altitude = altitude;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[intruderIndex].OwnAltitude = frmTMain.mytools.OwnAltitude;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[intruderIndex].Range = range;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[intruderIndex].Bearing = bearing;
                // A refreshed entry is marked Active and has PActive cleared. The new-entry
                // constructor below also passes true and false in those argument positions.
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[intruderIndex].Active = true;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[intruderIndex].Address = ((relativeType == 1) ? ("VDB" + Convert.ToString(nvideo - 432).PadLeft(3, '0')) : "V" + Convert.ToString(replyDataTemp, 16).PadLeft(6, '0').ToUpper());
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[intruderIndex].PActive = false;
            }
            else
            {
                //Add this new relative intruder
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.Add(new TrafficDisplay.IPosition(nvideo, 0, range, bearing, altitude, frmTMain.mytools.OwnAltitude, true, ((relativeType == 1) ? ("VDB" + Convert.ToString(nvideo - 432).PadLeft(3, '0')) : "V" + Convert.ToString(replyDataTemp, 16).PadLeft(6, '0').ToUpper()), 0, 0, 0, false, 0));
            }

            // The first two payload bytes are the fixed values 0x00 and 0x05.
            transmitpacket.Packet[0] = 0x00;
            transmitpacket.Packet[1] = 0x05;
            // Each double is narrowed to a 4-byte float, so about seven significant digits
            // survive. The 4 bytes are passed through SwapFourBytes and copied in this order:
            // latitude at 2, longitude at 6, altitude at 10, other elevation at 14, other bearing
            // at 18, txdata2 at 22, bearing at 26 and range at 30.
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude)), 0, transmitpacket.Packet, 2, 4);
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)longitude)), 0, transmitpacket.Packet, 6, 4);
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)altitude)), 0, transmitpacket.Packet, 10, 4);
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)otherelevation)), 0, transmitpacket.Packet, 14, 4);
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)otherbearing)), 0, transmitpacket.Packet, 18, 4);
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)txdata2)), 0, transmitpacket.Packet, 22, 4);
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)bearing)), 0, transmitpacket.Packet, 26, 4);
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)range)), 0, transmitpacket.Packet, 30, 4);
            // From here on, each 16-bit field is reversed after BitConverter so the high byte
            // comes first on a little-endian host. The fields land at 34 service class, 36 reply
            // data, 38 chip size, 40 power, 42 quadrant, 44 location, 46 channel and 48 video
            // number.
            byte[] serviceclass_bytes = BitConverter.GetBytes(serviceclassTemp);
            Array.Reverse(serviceclass_bytes);
            System.Buffer.BlockCopy(serviceclass_bytes, 0, transmitpacket.Packet, 34, 2);
            byte[] replyDataTemp_bytes = BitConverter.GetBytes(replyDataTemp);
            Array.Reverse(replyDataTemp_bytes);
            System.Buffer.BlockCopy(replyDataTemp_bytes, 0, transmitpacket.Packet, 36, 2);
            byte[] chipsize_bytes = BitConverter.GetBytes((UInt16)chipSize);
            Array.Reverse(chipsize_bytes);
            System.Buffer.BlockCopy(chipsize_bytes, 0, transmitpacket.Packet, 38, 2);
            byte[] pwrpercent_bytes = BitConverter.GetBytes(pwrPercent);
            Array.Reverse(pwrpercent_bytes);
            System.Buffer.BlockCopy(pwrpercent_bytes, 0, transmitpacket.Packet, 40, 2);
            byte[] replyquadrant_bytes = BitConverter.GetBytes(replyquadrant);
            Array.Reverse(replyquadrant_bytes);
            System.Buffer.BlockCopy(replyquadrant_bytes, 0, transmitpacket.Packet, 42, 2);
            byte[] replylocation_bytes = BitConverter.GetBytes(replylocation);
            Array.Reverse(replylocation_bytes);
            System.Buffer.BlockCopy(replylocation_bytes, 0, transmitpacket.Packet, 44, 2);
            byte[] vm1tx_bytes = BitConverter.GetBytes(vm1tx);
            Array.Reverse(vm1tx_bytes);
            System.Buffer.BlockCopy(vm1tx_bytes, 0, transmitpacket.Packet, 46, 2);
            // The offset value is sent here. For example, index 7 becomes 439 = 0x01B7, written as
            // 01 B7.
            byte[] nvideo_bytes = BitConverter.GetBytes((UInt16)nvideo);
            Array.Reverse(nvideo_bytes);
            System.Buffer.BlockCopy(nvideo_bytes, 0, transmitpacket.Packet, 48, 2);
            // In dynamic and MCA modes with static test mode on, a second latency exactly equal to
            // the scenario time is sent as 0. The comparison is exact double equality, so a value
            // such as 2.1 produced by the class-1 addition may not match a typed 2.1. Single and
            // other modes leave the latency unchanged.
            switch (frmTMain.ScenarioMode)
            {
                case TPGEUtilities.eTTGScenarioMode.mDYNAMIC:
                case TPGEUtilities.eTTGScenarioMode.mMCA:
                    if (statictestmode && (vm2latency == scenariotime)) vm2latency = 0;
                    break;
                case TPGEUtilities.eTTGScenarioMode.mSINGLE:
                default:
                    break;
            }
            // Latencies are sent in tenths, and the cast to UInt16 drops the fraction. For
            // example, 1.25 becomes 12.5, which is sent as 12.
            byte[] vm1latencytemp = BitConverter.GetBytes((UInt16)(vm1latency * 10));
            Array.Reverse(vm1latencytemp);
            System.Buffer.BlockCopy(vm1latencytemp, 0, transmitpacket.Packet, 50, 2);
            vm2latency = vm2latency * 10; //in 0.1 secs unit
            byte[] vm2latencytemp = BitConverter.GetBytes((UInt16)vm2latency);
            Array.Reverse(vm2latencytemp);
            System.Buffer.BlockCopy(vm2latencytemp, 0, transmitpacket.Packet, 52, 2);
            // Length is computed from the real payload, so it stays correct if the payload size
            // changes: 54 + 3 = 57.
            transmitpacket.Length = (ushort)(transmitpacket.Packet.Length + 3);
            // The checksum is set only after the payload and Length are final.
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends a waveform with the transmitter id and video number placed in front of it. The
        /// payload is txid, then nvideo, then the waveform bytes unchanged, so a 100-byte waveform
        /// gives a 102-byte packet and a Length of 105.
        /// </summary>
        public static void Scenario_VideoTemplateDataBlock(Byte nvideo, Byte txid, Byte[] waveform)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x2F;
            transmitpacket.Packet = new byte[waveform.Length + 2];
            transmitpacket.Packet[0] = txid;
            transmitpacket.Packet[1] = nvideo;
            System.Buffer.BlockCopy(waveform, 0, transmitpacket.Packet, 2, waveform.Length);
            transmitpacket.Length = (ushort)(transmitpacket.Packet.Length + 3);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// The two-byte payload is value then mode. The constant Length of 5 matches 2 + 3.
        /// </summary>
        public static void Scenario_SimulationModeEnableDisable(byte value, byte mode)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x53;
            transmitpacket.MessageSubID = 0x9D;
            transmitpacket.Packet = new byte[] { value, mode };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }
        /// <summary>
        /// The payload is the single value byte, so Length is 1 + 3 = 4.
        /// </summary>
        public static void Scenario_SimulationScenarioStartStop(byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x04;
            transmitpacket.MessageID = 0x53;
            transmitpacket.MessageSubID = 0x9F;
            transmitpacket.Packet = new byte[] { value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// The source byte comes from the caller instead of the fixed 0x01 used elsewhere. The
        /// payload is the string's ASCII bytes with no terminator or length prefix. Encoding.ASCII
        /// replaces characters outside ASCII with '?'. An empty string gives an empty packet with
        /// Length 3, and a null string throws before anything is sent.
        /// </summary>
        public static void Scenario_CSD(byte source, string svalue)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = source;
            transmitpacket.MessageID = 0x53;
            transmitpacket.MessageSubID = 0x5C;
            transmitpacket.Packet = Encoding.ASCII.GetBytes(svalue);
            transmitpacket.Length = (ushort)(transmitpacket.Packet.Length + 3);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Builds the same layout as Scenario_CSD (caller's source byte and an ASCII payload) under
        /// MessageID 0x53 with sub-ID 0xA7. The same sub-ID appears under 0x54 in
        /// TransmitterSettings_SetXPDRInterCWOnOff, so only the MessageID tells the two apart.
        /// </summary>
        public static void Scenario_ACKExportData(byte source, string svalue)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = source;
            transmitpacket.MessageID = 0x53;
            transmitpacket.MessageSubID = 0xA7;
            transmitpacket.Packet = Encoding.ASCII.GetBytes(svalue);
            transmitpacket.Length = (ushort)(transmitpacket.Packet.Length + 3);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends the transmitter id and a rise/fall mode byte. Mode 5 is rewritten to 9 before
        /// sending, and every other mode is sent as given.
        /// </summary>
        public static void TransmitterSettings_RiseFallMode(Byte txid, Byte mode)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x2E;
            // The expected ID pair is stored as two upper-case hex digits each, here "542E". This
            // happens before the send, so the value is already set when the message goes out.
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[2];
            transmitpacket.Packet[0] = txid;
            transmitpacket.Packet[1] = ((mode == 5) ? (byte)9 : mode);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends a block in two stages. First comes one empty 0x54/0x97 message, then the block in
        /// chunks of at most 1024 bytes, each with sub-ID 0x96, and ElapsedTime(50) is called after
        /// every chunk. For example, 2500 bytes go out as 1024, 1024 and 452. An empty block sends
        /// only the first message.
        /// </summary>
        public static void TransmitterSettings_BlockDefinition(Byte[] block)
        {
            int blocklength = block.Length;
            int istart = 0;

            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x03;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x97;
            transmitpacket.Packet = new byte[0];
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
            // istart and blocklength move together, so istart always equals the number of bytes
            // already sent. The loop ends once blocklength reaches 0.
            while (blocklength > 0)
            {
                transmitpacket = new TPGEMessage.TMessage();
                transmitpacket.SyncChr = 0xCC;
                transmitpacket.SourceChr = 0x01;
                transmitpacket.MessageID = 0x54;
                transmitpacket.MessageSubID = 0x96;
                if (blocklength > 1024)
                {
                    transmitpacket.Packet = new byte[1024];
                    System.Buffer.BlockCopy(block, istart, transmitpacket.Packet, 0, 1024);
                    istart = istart + 1024;
                    blocklength = blocklength - 1024;
                }
                else
                {
                    transmitpacket.Packet = new byte[blocklength];
                    System.Buffer.BlockCopy(block, istart, transmitpacket.Packet, 0, blocklength);
                    istart = istart + blocklength;
                    blocklength = 0;
                }

                /* Path definition per tx for ATC ONLY */
                if ((frmTMain.tpgeTransponder != null) && (istart <= 1024))
                {
                    // istart has already been advanced, so istart <= 1024 holds only for the first
                    // chunk. Only that chunk, and only when tpgeTransponder exists, gets GetPath
                    // results shifted into the high four bits of bytes 0 and 1. The OR keeps the
                    // low four bits from the block. Byte 0 uses row 0, column 2 of table 3, and
                    // byte 1 uses the same cell of table 1.
                    transmitpacket.Packet[0] = (Byte)(transmitpacket.Packet[0] | (frmTMain.mytools.GetPath(frmTMain.TxReleaseNumber, frmTMain.tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][2].ToString()) << 4));
                    transmitpacket.Packet[1] = (Byte)(transmitpacket.Packet[1] | (frmTMain.mytools.GetPath(frmTMain.TxReleaseNumber, frmTMain.tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][2].ToString()) << 4));
                }
                // Each chunk gets its own Length, at most 1024 + 3 = 1027.
                transmitpacket.Length = (UInt16)(transmitpacket.Packet.Length + 3);

                transmitpacket.Checksum = transmitpacket.GetChecksum();
                frmTMain.FromUIToKernel_SendMessage(transmitpacket);
                frmTMain.mytools.ElapsedTime(50);
            }
        }
        /// <summary>
        /// Copies the caller's array into a new packet of the same size, so later changes to the
        /// caller's array do not reach the message. Length is the array size plus 3.
        /// </summary>
        public static void TransmitterSettings_InterferencePulse(byte[] block)
        {
            TPGEMessage.TMessage txmsg = new TPGEMessage.TMessage();
            txmsg.SyncChr = 0xCC;
            txmsg.SourceChr = 0x01;
            txmsg.MessageID = 0x54;
            txmsg.MessageSubID = 0xA2;
            txmsg.Packet = new byte[block.Length];
            System.Buffer.BlockCopy(block, 0, txmsg.Packet, 0, block.Length);
            txmsg.Length = (ushort)(txmsg.Packet.Length + 3);
            txmsg.Checksum = txmsg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(txmsg);
        }

        /// <summary>
        /// The payload is a zero byte followed by the mode, and the ID pair "54A3" is stored first.
        /// </summary>
        public static void TransmitterSettings_SetXPDRMode(byte mode)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0xA3;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[2];
            transmitpacket.Packet[0] = 0x00;
            transmitpacket.Packet[1] = mode;
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }


        /// <summary>
        /// Uses the same zero-then-value layout as the XPDR mode message, with sub-ID 0xA7 and
        /// "54A7" stored as the expected pair.
        /// </summary>
        public static void TransmitterSettings_SetXPDRInterCWOnOff(byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0xA7;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[2];
            transmitpacket.Packet[0] = 0x00;
            transmitpacket.Packet[1] = value;
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// The count is reversed into bytes 0 and 1, byte 2 is zero and byte 3 is the spacing. For
        /// example, a count of 300 (0x012C) with spacing 5 sends 01 2C 00 05, with Length 4 + 3 =
        /// 7.
        /// </summary>
        public static void TransmitterSettings_SetXPDRBurstDefinition(UInt16 count, byte spacing)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x07;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0xA4;
            transmitpacket.Packet = new byte[4];
            byte[] tmp = BitConverter.GetBytes(count);
            Array.Reverse(tmp);
            Buffer.BlockCopy(tmp, 0, transmitpacket.Packet, 0, 2);
            transmitpacket.Packet[2] = 0x00;
            transmitpacket.Packet[3] = spacing;
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Uses the zero-then-value layout with sub-ID 0xA5 and records "54A5".
        /// </summary>
        public static void TransmitterSettings_SetXPDRBurstOnOff(byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0xA5;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[2];
            transmitpacket.Packet[0] = 0x00;
            transmitpacket.Packet[1] = value;
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Uses the zero-then-value layout with sub-ID 0xA6 and records "54A6".
        /// </summary>
        public static void TransmitterSettings_SetInterferenceControl(byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0xA6;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[2];
            transmitpacket.Packet[0] = 0x00;
            transmitpacket.Packet[1] = value;
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends the 16-bit value reversed into two bytes; for example, 0x0003 becomes 00 03. No ID
        /// pair is recorded for this message.
        /// </summary>
        public static void TransmitterSettings_Enable(UInt16 value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x99;
            transmitpacket.Packet = new byte[2];
            byte[] tmp = BitConverter.GetBytes(value);
            Array.Reverse(tmp);
            Buffer.BlockCopy(tmp, 0, transmitpacket.Packet, 0, 2);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Uses the same two-byte reversed layout as TransmitterSettings_Enable, with sub-ID 0x9A.
        /// </summary>
        public static void TransmitterSettings_ModeOfOperation(UInt16 value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x9A;
            transmitpacket.Packet = new byte[2];
            byte[] tmp = BitConverter.GetBytes(value);
            Array.Reverse(tmp);
            Buffer.BlockCopy(tmp, 0, transmitpacket.Packet, 0, 2);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends no payload, so Length is 3.
        /// </summary>
        public static void TransmitterSettings_BitMapBlockResetSize()
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x03;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x9B;
            transmitpacket.Packet = new byte[0];
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// The power list is copied byte for byte, so each power must already fit in one byte.
        /// Length is the list size plus 3.
        /// </summary>
        public static void TransmitterSettings_BitMapPowerSequence(byte[] lpwrs)
        {
            TPGEMessage.TMessage txmsg = new TPGEMessage.TMessage();
            txmsg.SyncChr = 0xCC;
            txmsg.SourceChr = 0x01;
            txmsg.MessageID = 0x54;
            txmsg.MessageSubID = 0x9C;
            txmsg.Packet = new byte[lpwrs.Length];
            System.Buffer.BlockCopy(lpwrs, 0, txmsg.Packet, 0, lpwrs.Length);
            txmsg.Length = (ushort)(txmsg.Packet.Length + 3);
            txmsg.Checksum = txmsg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(txmsg);
        }

        /// <summary>
        /// Sends an empty payload with Length 3 under sub-ID 0x25.
        /// </summary>
        public static void TransmitterSettings_ResetFrameCounts()
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x03;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x25;
            transmitpacket.Packet = new byte[0];
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends an empty payload with Length 3 under sub-ID 0x24. It differs from the reset
        /// message only in the sub-ID.
        /// </summary>
        public static void TransmitterSettings_GetFrameCounts()
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x03;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x24;
            transmitpacket.Packet = new byte[0];
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends an empty payload with Length 3 under sub-ID 0x26.
        /// </summary>
        public static void TransmitterSettings_GetATCRBSReply()
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x03;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x26;
            transmitpacket.Packet = new byte[0];
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends an empty payload with Length 3 under sub-ID 0x28.
        /// </summary>
        public static void TransmitterSettings_GetReplyDelay()
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x03;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x28;
            transmitpacket.Packet = new byte[0];
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Writes two 16-bit fields, each reversed: value at offset 0 and supperc at offset 2. For
        /// example, 10 and 50 send 00 0A 00 32.
        /// </summary>
        public static void TransmitterSettings_SuppressionOut(ushort value, ushort supperc)
        {
            TPGEMessage.TMessage txmsg = new TPGEMessage.TMessage();

            txmsg.SyncChr = 0xCC;
            txmsg.SourceChr = 0x01;
            txmsg.Length = 0x07;
            txmsg.MessageID = 0x54;
            txmsg.MessageSubID = 0x9E;
            txmsg.Packet = new byte[4];
            byte[] tmp = BitConverter.GetBytes(value);
            Array.Reverse(tmp);
            Buffer.BlockCopy(tmp, 0, txmsg.Packet, 0, 2);
            tmp = BitConverter.GetBytes(supperc);
            Array.Reverse(tmp);
            Buffer.BlockCopy(tmp, 0, txmsg.Packet, 2, 2);
            txmsg.Checksum = txmsg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(txmsg);
        }

        /// <summary>
        /// Uses the same caller-source ASCII layout as Scenario_CSD, under 0x54 with sub-ID 0x44.
        /// </summary>
        public static void TransmitterSettings_GetPhaseNoise(byte source, string svalue)
        {
            TPGEMessage.TMessage txmsg = new TPGEMessage.TMessage();
            txmsg.SyncChr = 0xCC;
            txmsg.SourceChr = source;
            txmsg.MessageID = 0x54;
            txmsg.MessageSubID = 0x44;
            txmsg.Packet = Encoding.ASCII.GetBytes(svalue);
            txmsg.Length = (ushort)(txmsg.Packet.Length + 3);
            txmsg.Checksum = txmsg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(txmsg);
        }

        /// <summary>
        /// The one-byte payload gives a Length of 4.
        /// </summary>
        public static void TransmitterSettings_RestoreClearAttCorrTables(byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();

            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x04;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x0E;
            transmitpacket.Packet = new byte[] { value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// The transmitter number and the value are both 16-bit and reversed into offsets 0 and 2.
        /// For example, transmitter 1 with 1030 (0x0406) sends 00 01 04 06, and "5400" is recorded
        /// first.
        /// </summary>
        public static void TransmitterSettings_TxFrequency(ushort txnum, ushort value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x07;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x00;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[4];
            byte[] temp = BitConverter.GetBytes(txnum);
            Array.Reverse(temp);
            System.Buffer.BlockCopy(temp, 0, transmitpacket.Packet, 0, 2);
            temp = BitConverter.GetBytes(value);
            Array.Reverse(temp);
            System.Buffer.BlockCopy(temp, 0, transmitpacket.Packet, 2, 2);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Uses the same four-byte layout as TransmitterSettings_TxFrequency under sub-ID 0x04,
        /// recording "5404".
        /// </summary>
        public static void TransmitterSettings_TxPhase(ushort txnum, ushort value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x07;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x04;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[4];
            byte[] temp = BitConverter.GetBytes(txnum);
            Array.Reverse(temp);
            System.Buffer.BlockCopy(temp, 0, transmitpacket.Packet, 0, 2);
            temp = BitConverter.GetBytes(value);
            Array.Reverse(temp);
            System.Buffer.BlockCopy(temp, 0, transmitpacket.Packet, 2, 2);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends the transmitter number and value as single bytes, so each must be at most 255.
        /// "5403" is recorded first.
        /// </summary>
        public static void TransmitterSettings_TxPower(byte txnum, byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x03;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[] { txnum, value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Uses the same two-byte layout as TransmitterSettings_TxPower, with sub-ID 0x01 and
        /// "5401" recorded.
        /// </summary>
        public static void TransmitterSettings_TxCWPulse(byte txnum, byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x01;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[] { txnum, value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Uses the same two-byte layout with sub-ID 0x02 and "5402" recorded.
        /// </summary>
        public static void TransmitterSettings_TxPath(byte txnum, byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x02;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[] { txnum, value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends the same two bytes as the other per-transmitter setters, but sets no ID pair. The
        /// mode is sent as given here, whereas TransmitterSettings_RiseFallMode rewrites mode 5 to
        /// 9.
        /// </summary>
        public static void TransmitterSettings_TxRiseFall(byte txnum, byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x06;
            transmitpacket.Packet = new byte[] { txnum, value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends two bytes under sub-ID 0x05 and records no ID pair.
        /// </summary>
        public static void TransmitterSettings_TxExtMod(byte txnum, byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x05;
            transmitpacket.Packet = new byte[] { txnum, value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends two bytes under sub-ID 0x18 and records no ID pair.
        /// </summary>
        public static void TransmitterSettings_TxSynthCal(byte txnum, byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x18;
            transmitpacket.Packet = new byte[] { txnum, value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends two bytes under sub-ID 0x87 and records "5487" first.
        /// </summary>
        public static void TransmitterSettings_TxEnable(byte txnum, byte value)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.Length = 0x05;
            transmitpacket.MessageID = 0x54;
            transmitpacket.MessageSubID = 0x87;
            frmTMain.CommandACKFromDSP = transmitpacket.MessageID.ToString("X2") + transmitpacket.MessageSubID.ToString("X2");
            transmitpacket.Packet = new byte[] { txnum, value };
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        /// <summary>
        /// Sends the one-byte value under sub-ID 0x10, with Length 4 and no ID pair recorded.
        /// </summary>
        public static void TransmitterSettings_ResponseFileControl(byte value)
        {
            TPGEMessage.TMessage txmsg = new TPGEMessage.TMessage();
            txmsg.SyncChr = 0xCC;
            txmsg.SourceChr = 0x01;
            txmsg.Length = 0x04;
            txmsg.MessageID = 0x54;
            txmsg.MessageSubID = 0x10;
            txmsg.Packet = new byte[] { value };
            txmsg.Checksum = txmsg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(txmsg);
        } //ResponseFileControl
    }
}
