/*
 * Builds scenario-processing messages (MessageID 0x53) for the kernel and sends each one through
 * frmTMain.FromUIToKernel_SendMessage. Every method fills a new TMessage with sync 0xCC, source
 * 0x01 and a sub-ID, then lays out a packet. Integer fields are reversed from BitConverter's
 * order, so on a little-endian host they go most significant byte first, and floats pass through
 * SwapFourBytes. Length is set to the packet size plus 3 before the checksum is taken. The Mode C
 * static intruder method also reads one row of intruder values and adds or updates that intruder
 * in the traffic display list in frmTMain.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data;

using TPGEMessage;
using TPGEReedSol;
using TPGEUtilities;
using TPGEFruitPower;
using UATencoding;
using TrafficDisplay;


namespace PelsaDex
{
    //this class will Format and Send messages to the Kernel
    public static partial class FromUIToKernel
    {
#region Mode C Scenario methods
        /// <summary>
        /// Turns one static Mode C intruder row into a 30-byte 0x81 packet and updates the intruder
        /// on the traffic display. Bytes 0-1 hold intruder numbers, bytes 2-13 hold range, bearing
        /// and altitude as floats, and bytes 14-29 hold eight 16-bit words. The row is indexed by
        /// fixed column numbers, and each cell is converted through ToString or Convert, so a
        /// missing or non-numeric cell throws before anything is sent.
        /// </summary>
        public static void Scenario_DefineStaticIntruder_ModeC(System.Int16 nintruder, double scenariotime, byte scenario, double pwrmin, double pwrmax, object[] dintruder, bool statictestmode, eScenarioType scenariotype)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            // Placeholder only; the real length is set once the packet size is known.
            message.Length = 0;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x81; //Define Static Mode C Intruder Command
            message.Packet = new byte[30];
            message.Packet[0] = 0; //Global intruder #
            message.Packet[1] = 1; //Local intruder #
            bool bmaintGND = Convert.ToBoolean(dintruder[46]);
            double range = Convert.ToDouble(dintruder[8].ToString());
            double bearing = Convert.ToDouble(dintruder[7].ToString());
            double altitude = Convert.ToDouble(dintruder[6].ToString());
            double gpsaltal = frmTMain.mytools.OEMSelectIndex == 10 ? Convert.ToDouble(dintruder[38].ToString()) : Convert.ToDouble(dintruder[38].ToString());
            double gpsbaroaltal = frmTMain.mytools.OEMSelectIndex == 10 ? Convert.ToDouble(dintruder[39].ToString()) : Convert.ToDouble(dintruder[39].ToString());
            double maxLateral = Convert.ToDouble(dintruder[48].ToString());
            double maxVertical = Convert.ToDouble(dintruder[49].ToString());

            // For OEMSelectIndex 10 or 11, both the top and bottom reply locations are forced to
            // "Top Only", and columns 51 and 53 are ignored.
            string sTVL = frmTMain.mytools.OEMSelectIndex == 10 || frmTMain.mytools.OEMSelectIndex == 11 ? "Top Only" : dintruder[51].ToString(); // VL = vertical location
            string sBVL = frmTMain.mytools.OEMSelectIndex == 10 || frmTMain.mytools.OEMSelectIndex == 11 ? "Top Only" : dintruder[53].ToString();
            System.UInt16 gpsaltALTA = System.Convert.ToUInt16(dintruder[14].ToString());
            System.UInt16 gpsaltALTB = System.Convert.ToUInt16(dintruder[15].ToString());
            string sTpQ = dintruder[52].ToString();
            string sBpQ = dintruder[54].ToString();
            bool isAirborne = Convert.ToBoolean(dintruder[5].ToString());
            System.UInt16 nPowerQuadLoc = 0;
            System.Int16 newAGL = 0;
            // Packs the top location into the low nibble and the bottom location into the next
            // nibble, and sets bit 7 for airborne only when isLossDet is set. For example,
            // locations 1 and 2 for an airborne intruder with isLossDet give 0x01 | 0x20 | 0x80 =
            // 0xA1.
            newAGL = (System.Int16)((frmTMain.mytools.GetReplyLocation(sTVL) | (frmTMain.mytools.GetReplyLocation(sBVL) << 4) | (frmTMain.mytools.isLossDet ? (Convert.ToByte(isAirborne) << 7) : 0)));
            // Bottom quadrant goes in the high byte and top quadrant in the low byte.
            nPowerQuadLoc = (System.UInt16)(frmTMain.mytools.GetReplyQuadrant(sBpQ) << 8 | frmTMain.mytools.GetReplyQuadrant(sTpQ));
            System.UInt16 useFruitPower = 0;
            // GetCorrectPower first picks a power from pwrmin, pwrmax and column 12.
            // GetAdjustedPower then adjusts it for release, range, live mode, TTG7000 mode,
            // scenario and the ready-very-low flag of the selected E processor.
            useFruitPower = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, (short)frmTMain.mytools.GetCorrectPower(pwrmin, pwrmax, Convert.ToDouble(dintruder[12].ToString())), range, (frmTMain.ScenarioMode == eTTGScenarioMode.LiveMode), frmTMain.TTG7000Mode == 1, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);
            System.UInt16 n2Words2 = 0;
            // Each step clears a bit field with its mask and ORs in a column value. Column 19 goes
            // to bits 9-10, 20 to bits 6-8, 21 to bits 3-5, 22 to bits 0-2 and 23 to bit 15. With
            // values 1, 2, 3, 4 and 1 this gives 0x200 + 0x80 + 0x18 + 0x4 + 0x8000 = 0x829C.
            n2Words2 = (System.UInt16)((n2Words2 & 0xF9FF) | ((System.Convert.ToUInt16(dintruder[19].ToString()) << 9)));
            n2Words2 = (System.UInt16)((n2Words2 & 0xFE3F) | ((System.Convert.ToUInt16(dintruder[20].ToString()) << 6)));
            n2Words2 = (System.UInt16)((n2Words2 & 0xFFC7) | ((System.Convert.ToUInt16(dintruder[21].ToString()) << 3)));
            n2Words2 = (System.UInt16)((n2Words2 & 0xFFF8) | ((System.Convert.ToUInt16(dintruder[22].ToString()))));
            n2Words2 = (System.UInt16)((n2Words2 & 0x0FFF) | ((System.Convert.ToUInt16(dintruder[23])) << 15));
            System.UInt16 n2Remaining = 0;
            // ALTB (column 15) goes in the high byte and ALTA (column 14) in the low byte.
            n2Remaining = (System.UInt16)(gpsaltALTB << 8 | gpsaltALTA);
            System.UInt16 Dn122var = 0;
            // By default only the 1090 channel is set, in bits 14-15.
            Dn122var = (System.UInt16)(frmTMain.mytools.GetS1090Channel(dintruder[36].ToString()) << 14);
            // Accuracy mode is tested first and rebuilds the whole word: TX channel in bits 14-15,
            // column 61 from bit 7 up and column 60 in the low bits. Only outside accuracy mode
            // does simulation mode add column 20, the same value that fills bits 6-8 of n2Words2.
            if (frmTMain.ScenarioMode == eTTGScenarioMode.AccuracyMode)
                Dn122var = (System.UInt16)((short)(frmTMain.mytools.GetTxChannel(dintruder[36].ToString()) << 14) | (Convert.ToUInt16(dintruder[61].ToString()) << 7) | Convert.ToUInt16(dintruder[60].ToString()));
            else if (frmTMain.SimulationMode == eSimulationMode.Simulation)
                Dn122var |= Convert.ToUInt16(dintruder[20]); //rep rate
            // The display list keys Mode C static intruders by nintruder + 32, and the "SMC" label
            // subtracts 32 again, so intruder 1 shows as "SMC001" with Id 33.
            nintruder += 32;
            // The lookup uses the offset Id, so a redefinition of the same intruder finds its
            // earlier entry rather than adding a duplicate.
            int myindx = frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.FindIndex(x => x.Id == nintruder);
            if (myindx < 0)
            {
                // No entry has this Id yet, so a new active entry is added with the raw range,
                // bearing and altitude.
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.Add(new IPosition(nintruder, 0, Convert.ToDouble(dintruder[8].ToString()), Convert.ToDouble(dintruder[7].ToString()), altitude, frmTMain.mytools.OwnAltitude, true, "SMC" + Convert.ToString(nintruder - 32).PadLeft(3, '0'), 0, 0, altitude, false, 0));
            }
            else
            {
                // Updates the existing entry in place. The display takes the altitude before the
                // ground substitution below, so it keeps the real value even when -957 is sent.
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].Altitude = altitude;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].OwnAltitude = frmTMain.mytools.OwnAltitude;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].Range = Convert.ToDouble(dintruder[8].ToString());
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].Bearing = Convert.ToDouble(dintruder[7].ToString());
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].Active = true;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].Address = "SMC" + Convert.ToString(nintruder - 32).PadLeft(3, '0');
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].PActive = false;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[myindx].PAltitude = altitude;
            }
            // The three floats start at bytes 2, 6 and 10, four bytes each, in the byte order
            // SwapFourBytes produces.
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)Convert.ToDouble(dintruder[8].ToString()))), 0, message.Packet, 2, 4);  // changed Kernel MSI structure for Mode C Range
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)bearing)), 0, message.Packet, 6, 4);  // changed Kernel MSI structure for Mode C Azimuth
            // When the column 46 flag is false, the packet carries -957 instead of the intruder
            // altitude.
            altitude = (double)(bmaintGND ? altitude : -957);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)altitude)), 0, message.Packet, 10, 4);

            // Six 16-bit words follow at bytes 14 to 24, in this order: power, reply locations,
            // GPS altitudes, n2Words2, quadrants and Dn122var.
            byte[] dtmp;
            dtmp = BitConverter.GetBytes(useFruitPower);
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 14, 2);
            dtmp = BitConverter.GetBytes((System.UInt16)newAGL);
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 16, 2);
            dtmp = BitConverter.GetBytes(n2Remaining);
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 18, 2);
            dtmp = BitConverter.GetBytes(n2Words2);
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 20, 2);
            dtmp = BitConverter.GetBytes(nPowerQuadLoc);
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 22, 2);
            dtmp = BitConverter.GetBytes(Dn122var);
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 24, 2);
            // Only in accuracy or bench mode with static test mode does a max vertical equal to
            // the scenario time go out as 0. Live mode and any other mode leave it unchanged.
            switch (frmTMain.ScenarioMode)
            {
                case eTTGScenarioMode.AccuracyMode:
                case eTTGScenarioMode.BenchMode:
                    if (statictestmode)
                    {
                        if (maxVertical == scenariotime) maxVertical = 0.0;
                    }
                    break;
                case eTTGScenarioMode.LiveMode:
                default:
                    break;
            }
            // Both limits are sent in tenths and truncated by the cast, so 1.5 becomes 15.
            dtmp = BitConverter.GetBytes((System.UInt16)(maxLateral * 10));
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 26, 2);
            dtmp = BitConverter.GetBytes((System.UInt16)(maxVertical * 10));
            Array.Reverse(dtmp);
            Buffer.BlockCopy(dtmp, 0, message.Packet, 28, 2);

            // 30 packet bytes give a Length of 33.
            message.Length = (System.UInt16)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Sends one 16-bit value under sub-ID 0xC2. The fixed Length of 5 matches the 2-byte
        /// packet plus 3.
        /// </summary>
        public static void Scenario_ReDefineModeCStaticIntruder(System.UInt16 value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0xC2;
            message.Packet = new byte[2];
            byte[] lbyte = BitConverter.GetBytes(value);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Sub-ID 0xC3 carries the intruder number as a 16-bit word followed by the bearing as a
        /// float. That makes a 6-byte packet and a Length of 9.
        /// </summary>
        public static void Scenario_ReDefineModeSStaticModeCModeSDynamic(System.Int16 nintruder, double bearing)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0xC3;
            message.Packet = new byte[6];
            byte[] lbyte = BitConverter.GetBytes(nintruder);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);

            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)bearing)), 0, message.Packet, 2, 4);

            message.Length = (System.UInt16)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Uses the same sub-ID 0x81 as each intruder definition. It differs only in its 2-byte
        /// packet of 0xFF 0xFF instead of the 30-byte body, and Length 5 matches that.
        /// </summary>
        public static void Scenario_DefineStaticIntruder_EndOfModeC()
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x5;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x81; //Define Static Mode C Intruder Command
            message.Packet = new byte[] { 0xFF, 0xFF };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// The packet is always 8 bytes. Shorter input leaves the trailing bytes zero, and longer
        /// input is cut to its first 8 bytes.
        /// </summary>
        public static void Scenario_DefineBDSTable(byte[] lbds)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x87;

            message.Packet = new byte[8];
            if (lbds.Length <= 8)
            {
                Buffer.BlockCopy(lbds, 0, message.Packet, 0, lbds.Length);
            }
            else
            {
                Buffer.BlockCopy(lbds, 0, message.Packet, 0, 8);
            }

            message.Length = (System.UInt16)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// The station number fills bytes 0-1 and the data follows unchanged. Length is data.Length
        /// + 5, which is the packet size (data + 2) plus 3. Empty data still sends the 2-byte
        /// number with Length 5.
        /// </summary>
        public static void Scenario_DefineGroundStation(System.Int16 number, byte[] data)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = (System.UInt16)(data.Length + 5);
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x8E;
            message.Packet = new byte[data.Length + 2];
            byte[] lbyte = BitConverter.GetBytes(number);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            Buffer.BlockCopy(data, 0, message.Packet, 2, data.Length);

            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        #endregion
        #region Scenario Methods

        /// <summary>
        /// Four 16-bit header words (time, intruder number, type, visible) fill bytes 0-7. Data[0],
        /// Data[1] and Data[2] follow as floats at bytes 8, 12 and 16. Length 23 is the 20-byte
        /// packet plus 3.
        /// </summary>
        public static void Scenario_WaypointList(Waypoint w)
        {
            //Float Array Processor
            //--------------------
            //Request Message
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 23;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x83; //Float Array Processor
            message.Packet = new byte[20];
            byte[] lbyte = BitConverter.GetBytes(w.Time);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            lbyte = BitConverter.GetBytes(w.IntruderNumber);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 2, 2);
            lbyte = BitConverter.GetBytes((Int16)w.Type);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 4, 2);
            lbyte = BitConverter.GetBytes(w.Visible); // Kernel update for visible parameter, Convert to 16 bit.
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 6, 2);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Data[0])), 0, message.Packet, 8, 4);  //frame specific
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Data[1])), 0, message.Packet, 12, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Data[2])), 0, message.Packet, 16, 4);

            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Same header as the waypoint list but without the visible word. FrameArray[0] and
        /// FrameArray[1] go as single bytes at 7 and 9, the low bytes of the big-endian words at 6
        /// and 8. Bytes 10-19 stay zero.
        /// </summary>
        public static void Scenario_WaypointSquitterParameters(Waypoint w)
        {
            //Float Array Processor
            //--------------------
            //Request Message
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 23;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x83; //Float Array Processor
            message.Packet = new byte[20];
            byte[] lbyte = BitConverter.GetBytes(w.Time);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            lbyte = BitConverter.GetBytes(w.IntruderNumber);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 2, 2);
            lbyte = BitConverter.GetBytes((Int16)w.Type);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 4, 2);
            message.Packet[7] = (byte)w.FrameArray[0];
            message.Packet[9] = (byte)w.FrameArray[1];

            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Sub-ID 0x99 with latitude, longitude and altitude floats at 8, 12 and 16. Bytes 6-7 stay
        /// zero because no visible word is written.
        /// </summary>
        public static void Scenario_RPosWaypointList(Waypoint w)
        {
            //Float Array Processor
            //--------------------
            //Request Message
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 23;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x99; //RPOS Processor
            message.Packet = new byte[20];
            byte[] lbyte = BitConverter.GetBytes(w.Time);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            lbyte = BitConverter.GetBytes(w.IntruderNumber);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 2, 2);
            lbyte = BitConverter.GetBytes((Int16)w.Type);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 4, 2);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Latitude)), 0, message.Packet, 8, 4);  //frame specific
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Longitude)), 0, message.Packet, 12, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Altitude)), 0, message.Packet, 16, 4);

            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Same layout as the RPos list, but under sub-ID 0x83 and with the visible word at bytes
        /// 6-7.
        /// </summary>
        public static void Scenario_APosWaypointList(Waypoint w)
        {
            //Float Array Processor
            //--------------------
            //Request Message
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 23;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x83; //Float Array Processor
            message.Packet = new byte[20];
            byte[] lbyte = BitConverter.GetBytes(w.Time);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            lbyte = BitConverter.GetBytes(w.IntruderNumber);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 2, 2);
            lbyte = BitConverter.GetBytes((Int16)w.Type);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 4, 2);
            lbyte = BitConverter.GetBytes(w.Visible); // Kernel update for visible parameter, Convert to 16 bit.
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 6, 2);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Latitude)), 0, message.Packet, 8, 4);  //frame specific
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Longitude)), 0, message.Packet, 12, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Altitude)), 0, message.Packet, 16, 4);

            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// 16-byte packet under sub-ID 0x99. Bytes 6-7 stay zero, a float zero fills bytes 8-11,
        /// and Data[0] fills bytes 12-15. Length 19 is 16 plus 3.
        /// </summary>
        public static void Scenario_BPRWaypointList(Waypoint w)
        {
            //Float Array Processor
            //--------------------
            //Request Message
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 19;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x99; //Float Array Processor
            message.Packet = new byte[16];
            byte[] lbyte = BitConverter.GetBytes(w.Time);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            lbyte = BitConverter.GetBytes(w.IntruderNumber);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 2, 2);
            lbyte = BitConverter.GetBytes((Int16)w.Type);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 4, 2);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes(0f)), 0, message.Packet, 8, 4);  //frame specific
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)w.Data[0])), 0, message.Packet, 12, 4);

            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// The packet is a 10-byte header plus the bytes in FrameArray[4], which must be a byte
        /// array or the cast throws. FrameArray[1] and FrameArray[2] go as single bytes at 8 and 9,
        /// and Length is computed from the final size.
        /// </summary>
        public static void Scenario_SQTWaypointList(Waypoint w)
        {
            //Float Array Processor
            //--------------------
            //Request Message
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x99; //Float Array Processor
            message.Packet = new byte[((byte[])w.FrameArray[4]).Length + 10];
            byte[] lbyte = BitConverter.GetBytes(w.Time);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            lbyte = BitConverter.GetBytes(w.IntruderNumber);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 2, 2);
            lbyte = BitConverter.GetBytes((Int16)w.Type);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 4, 2);
            lbyte = BitConverter.GetBytes(w.Visible); // Kernel update for visible parameter, Convert to 16 bit.
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 6, 2);
            message.Packet[8] = (byte)w.FrameArray[1];  //frame specific
            message.Packet[9] = (byte)w.FrameArray[2];
            Buffer.BlockCopy((byte[])w.FrameArray[4], 0, message.Packet, 10, ((byte[])w.FrameArray[4]).Length);
            message.Length = (ushort)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Sends one 16-bit value under sub-ID 0xA1, with Length 5 for the 2-byte packet.
        /// </summary>
        public static void Scenario_FrameArraySize(System.UInt16 value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0xA1;
            message.Packet = new byte[2];
            byte[] lbyte = BitConverter.GetBytes(value);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Copies the first length bytes of data under sub-ID 0x84. If data is shorter than length,
        /// BlockCopy throws before anything is sent.
        /// </summary>
        public static void Scenario_WaypointList_FrameArray(byte[] data, System.UInt16 length)
        {
            //acquisition
            //--------------------
            //Request Message
            //Acknowledge Reply

            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = (System.UInt16)(length + 3);
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x84; //Float Array Processor
            message.Packet = new byte[length];
            Buffer.BlockCopy(data, 0, message.Packet, 0, length);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        public static void Scenario_StaticWaypointList_FrameArray(byte[] data, System.UInt16 length)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = (System.UInt16)(length + 3);
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0xA2; //Float Array Processor
            // Records "53A2" as the acknowledgement to wait for, so it is in place before the
            // message goes out.
            frmTMain.ExpectACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[length];
            Buffer.BlockCopy(data, 0, message.Packet, 0, length);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Works like the static frame array sender but with sub-ID 0xA4, recording "53A4" as the
        /// expected acknowledgement before sending.
        /// </summary>
        public static void Scenario_StaticUAT_FrameArray(byte[] data, System.UInt16 length)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = (System.UInt16)(length + 3);
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0xA4; //Float Array Processor
            frmTMain.ExpectACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[length];
            Buffer.BlockCopy(data, 0, message.Packet, 0, length);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        /// <summary>
        /// Time and intruder number fill bytes 0-3 and byte 4 is zero. Byte 5 holds a code chosen
        /// from the waypoint type, and the FrameArray[2] bytes follow from byte 6.
        /// </summary>
        public static void Scenario_OneShotList(Waypoint w)
        {
            //OneShot Array Processor
            //--------------------
            //Request Message
            //time, IntruderNumber, Byte array
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x9B; //OneShot Array Processor
            message.Packet = new byte[((byte[])w.FrameArray[2]).Length + 6];
            byte[] lbyte = BitConverter.GetBytes(w.Time);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            lbyte = BitConverter.GetBytes(w.IntruderNumber);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 2, 2);
            message.Packet[4] = 0;
            // Coordination intruder INI maps to 6, coordination UUT INI to 7, DF56/DF112 to 0 and
            // UF56/UF112 to 4. Any other type leaves byte 5 at its zero default, the same as the
            // DF types.
            switch (w.Type)
            {
                case Waypoint.eWType.ContentCoordOSIntrINI:
                    message.Packet[5] = 6;
                    break;
                case Waypoint.eWType.ContentCoordOSUUTINI:
                    message.Packet[5] = 7;
                    break;
                case Waypoint.eWType.ContentDF56OS:
                case Waypoint.eWType.ContentDF112OS:
                    message.Packet[5] = 0;
                    break;
                case Waypoint.eWType.ContentUF56OS:
                case Waypoint.eWType.ContentUF112OS:
                    message.Packet[5] = 4;
                    break;
                default:
                    break;
            }
            Buffer.BlockCopy((byte[])w.FrameArray[2], 0, message.Packet, 6, ((byte[])w.FrameArray[2]).Length);  //frame specific

            message.Length = (ushort)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sub-ID 0x95 carries txid in bytes 0-1, then one start/stop/status triplet of 16-bit
        /// words per index. Triplet j starts at byte j*6+2. The loop runs over startposition, so
        /// stopposition and status need at least as many entries. Two entries give a 14-byte
        /// packet, with the second triplet at bytes 8, 10 and 12, and a Length of 17.
        /// </summary>
        public static void Scenario_PulseSequence(System.Int16 txid, System.Int16[] startposition, System.Int16[] stopposition, System.Int16[] status)
        {
            //Int16 Array Processor
            //--------------------
            //Request Message
            //Acknowledge Reply
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.MessageID = 0x53; //Scenario Processing
            message.MessageSubID = 0x95; //Int16 Array Processor
            message.Packet = new byte[startposition.Length * 2 + stopposition.Length * 2 + status.Length * 2 + 2];
            byte[] lbyte = BitConverter.GetBytes(txid);
            Array.Reverse(lbyte);
            Buffer.BlockCopy(lbyte, 0, message.Packet, 0, 2);
            for (Int32 j = 0; j < startposition.Length; j++)
            {
                lbyte = BitConverter.GetBytes(startposition[j]);
                Array.Reverse(lbyte);
                Buffer.BlockCopy(lbyte, 0, message.Packet, j * 6 + 2, 2);
                lbyte = BitConverter.GetBytes(stopposition[j]);
                Array.Reverse(lbyte);
                Buffer.BlockCopy(lbyte, 0, message.Packet, j * 6 + 4, 2);
                lbyte = BitConverter.GetBytes(status[j]);
                Array.Reverse(lbyte);
                Buffer.BlockCopy(lbyte, 0, message.Packet, j * 6 + 6, 2);
            }
            message.Length = (ushort)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        #endregion // all the Scenario Methods
    }
}
