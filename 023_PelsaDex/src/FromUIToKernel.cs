/*
 * Builds one kernel message that defines a dynamic intruder for a scenario and hands it to
 * frmTMain.FromUIToKernel_SendMessage. The caller passes the intruder as an object array of
 * per-column values. Scalar fields are converted and packed into a fixed 56-byte packet. Small
 * settings are combined bit-wise into 16-bit words. Before the packet is filled, the intruder is
 * also inserted into or refreshed in the traffic display's LIntruders list. Mode and OEM settings
 * are read from frmTMain's shared state on each call.
 */
using System;
using System.Linq;
using System.Text;
using TPGEMessage;
using System.Net.Sockets;
using SoltaVel;
using TrafficDisplay;

using TPGEUtilities;
namespace PelsaDex
{
    public static partial class FromUIToKernel
    {
        public static void Scenario_DefineDynamicIntruder_ModeC(short nintruder, double scenariotime, byte scenario, double pwrmin, double pwrmax, object[] dintruder, bool statictestmode, eScenarioType scenariotype)
        {

            // Header values are fixed for this message type. Length is left at 0 here and set at
            // the end, once the packet is filled.
            TMessage message = new TMessage();

            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0;

            message.MessageID = 0x53;
            message.MessageSubID = 0x80;

            // 56 bytes holds exactly what is written below: two leading bytes, eight 4-byte floats
            // at offsets 2 to 33, and eleven 2-byte words at offsets 34 to 55.
            message.Packet = new byte[56];

            // Each cell is turned into text and then parsed, so it must hold a value whose string
            // form the current culture can parse. A null cell throws before any message is built.
            double srange =  System.Convert.ToDouble(dintruder[10].ToString()) ;
            double sbearing = System.Convert.ToDouble(dintruder[9].ToString());
            double salt = System.Convert.ToDouble(dintruder[8].ToString()) ;
            double sinitialbearing = System.Convert.ToDouble(dintruder[20].ToString()) ;
            double sinitialrange = System.Convert.ToDouble(dintruder[18].ToString()) ;
            double sinitialalt = System.Convert.ToDouble(dintruder[19].ToString()) ;
            double sinitialrangerate = System.Convert.ToDouble(dintruder[40].ToString()) ;
            double sinitialbearingrate = System.Convert.ToDouble(dintruder[41].ToString()) ;
            double sactiveduration = System.Convert.ToDouble(dintruder[3].ToString()) ;
            double sstarttime = System.Convert.ToDouble(dintruder[4].ToString()) ;

            // For OEM selections 10 and 11, the reported placement cells are ignored and both
            // placements are forced to "Top Only".
            string sreportedplacement1 = (frmTMain.mytools.OEMSelectIndex == 10 || frmTMain.mytools.OEMSelectIndex == 11) ? "Top Only" : dintruder[51].ToString() ;
            string sreportedplacement2 = (frmTMain.mytools.OEMSelectIndex == 10 || frmTMain.mytools.OEMSelectIndex == 11) ? "Top Only" : dintruder[53].ToString() ;

            ushort sposvariation = System.Convert.ToUInt16(dintruder[16].ToString()) ;
            ushort speedvariation = System.Convert.ToUInt16(dintruder[17].ToString()) ;

            string srangeoffsetquadrant = dintruder[52].ToString() ;
            string sal                      = dintruder[54].ToString();
            bool newrangeoffset = System.Convert.ToBoolean(dintruder[7].ToString()) ;

            double newsrange = 0.0;
            double newsalt = 0.0 ;

            ushort speedvar = 0;
            ushort sInitial ;

            // Converts the initial bearing and range into two rectangular values that are written
            // to packet offsets 14 and 18.
            frmTMain.mytools.GetRectFromPolar(sinitialbearing, sinitialrange, ref newsrange, ref newsalt);


            short srangeoffsetquad ;


            // Shift binds tighter than OR, so the low nibble holds placement 1, bits 4 and up hold
            // placement 2, and bit 7 holds the range-offset flag (1 when true).
            srangeoffsetquad = (short)( frmTMain.mytools.GetReplyLocation(sreportedplacement1) | frmTMain.mytools.GetReplyLocation(sreportedplacement2) << 4 | System.Convert.ToByte(newrangeoffset) << 7);

            // The power cell is first corrected against the pwrmin..pwrmax pair. It is then
            // adjusted using the transmitter release, bearing, normal-mode and TTG7000 flags,
            // scenario and the current processor's very-low readiness.
            ushort spow = frmTMain.mytools.GetAdjustedPower(frmTMain.TxReleaseNumber, (short)frmTMain.mytools.GetCorrectPower(pwrmin, pwrmax, System.Convert.ToDouble(dintruder[14].ToString())), sbearing, frmTMain.ScenarioMode == eTTGScenarioMode.Normal, frmTMain.TTG7000Mode == 0x01, scenario, frmTMain.ReadyVeryLowByEProcessor[(int)frmTMain.WhichEProcessor]);

            ushort squad;
            // The high byte holds the quadrant for sal and the low byte the quadrant for the
            // range-offset cell.
            squad = (ushort)(frmTMain.mytools.GetReplyQuadrant(sal) << 8 | frmTMain.mytools.GetReplyQuadrant(srangeoffsetquadrant));

            // Each mask clears one 3-bit field before OR-ing in a cell: cells 21, 22, 23 and 24
            // land at bits 9-11, 6-8, 3-5 and 0-2. Values are not masked, so each must be 0..7 to
            // stay in its field. For example, cells 2, 1, 0, 3 give 0x0443.
            speedvar = (ushort)(speedvar & 0xF1FF | System.Convert.ToUInt16(dintruder[21].ToString()) << 9);
            speedvar = (ushort)(speedvar & 0xFE3F | System.Convert.ToUInt16(dintruder[22].ToString()) << 6);
            speedvar = (ushort)(speedvar & 0xFFC7 | System.Convert.ToUInt16(dintruder[23].ToString()) << 3);
            speedvar = (ushort)(speedvar & 0xFFF8 | System.Convert.ToUInt16(dintruder[24].ToString()));
            // 0x0FFF clears the top four bits and cell 25 is placed in bit 15. With cell 25 equal
            // to 1, the 0x0443 example becomes 0x8443.
            speedvar = (ushort)(speedvar & 0x0FFF | System.Convert.ToUInt16(dintruder[25]) << 15);

            // Speed variation goes in the high byte and position variation in the low byte, so 5
            // and 3 give 0x0503.
            sInitial = (ushort)(speedvariation << 8 | sposvariation);

            ushort schannel = 0;

            // SSR and S1090 scenarios look up the channel with the S1090 table. Other types use
            // the Tx channel table, except OEM selection 10, which always sends channel 0.
            if (scenariotype == eScenarioType.SSR || scenariotype == eScenarioType.S1090)
            {
                schannel = frmTMain.mytools.GetS1090Channel(dintruder[38].ToString());
            }
            else
            {
                schannel = (ushort)(frmTMain.mytools.OEMSelectIndex == 10 ? 0x00 : frmTMain.mytools.GetTxChannel(dintruder[38].ToString()));
            }

            ushort srotation = 0;

            if (frmTMain.ScenarioMode == eTTGScenarioMode.Integrated)
            {
                // Only in Integrated mode: the channel goes in bits 14-15, cell 61 from bit 7 and
                // cell 60 in the low bits. Any other mode sends 0.
                srotation = (ushort)(schannel << 14 | System.Convert.ToUInt16(dintruder[61].ToString()) << 7 | System.Convert.ToUInt16(dintruder[60].ToString()));
            }


            // An existing display entry with the same Id is updated in place, so repeated
            // definitions do not add duplicates. A missing one is appended. Either way the entry
            // starts inactive and gets the address "DMC" plus the id padded to three digits, for
            // example 7 gives DMC007.
            int Index = frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.FindIndex(p => p.Id == nintruder);

            if (Index >= 0)
            {
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[Index].Altitude = salt;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[Index].OwnAltitude = frmTMain.mytools.OwnAltitude;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[Index].Range = System.Convert.ToDouble(dintruder[10].ToString());
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[Index].Bearing = System.Convert.ToDouble(dintruder[9].ToString());
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[Index].Active = false;
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[Index].Address = "DMC" + System.Convert.ToString(nintruder).PadLeft(3, '0');//Aircraft_Address
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders[Index].PActive = false;
            }
            else
            {
                frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.Add(new IPosition(nintruder,
                                                                                        0x00,
                                                                                        System.Convert.ToDouble(dintruder[10].ToString()),
                                                                                        System.Convert.ToDouble(dintruder[9].ToString()),
                                                                                        salt, //Alt,
                                                                                        frmTMain.mytools.OwnAltitude,//OwnAlt,
                                                                                        false,
                                                                                        "DMC" + System.Convert.ToString(nintruder).PadLeft(3, '0'),//Aircraft_Address,
                                                                                        0, 0, 0,
                                                                                        false,
                                                                                        0));
            }
            message.Packet[0] = 0x00;

            if (frmTMain.ScenarioMode == eTTGScenarioMode.Normal)
            {
                // The second byte differs by scenario mode: 0x04 for Normal, 0x01 for Passive and
                // Integrated.
                message.Packet[1] = 0x04;
            }
            else
            {
                message.Packet[1] = 0x01;
            }
            // Each value is narrowed to a 32-bit float. Its BitConverter bytes pass through
            // SwapFourBytes before being copied to its offset.
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)sinitialrangerate)), 0, message.Packet, 2, 4);               //Initial Range Rate
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)sinitialbearingrate)), 0, message.Packet, 6, 4);             //Initial Bearing Rate
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)salt)), 0, message.Packet, 10, 4);                           //Intruder Alt
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)newsrange)), 0, message.Packet, 14, 4);                      //Initial Range Coordinate
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)newsalt)), 0, message.Packet, 18, 4);                        //Initial Range Coordinate
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)sinitialalt)), 0, message.Packet, 22, 4);                    //Initial Altitude
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)System.Convert.ToDouble(dintruder[9].ToString()))), 0, message.Packet, 26, 4);             //Bearing
            System.Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)System.Convert.ToDouble(dintruder[10].ToString()))), 0, message.Packet, 30, 4);            //Relative Range

            byte[] ids = new byte[2];
            ids = BitConverter.GetBytes(nintruder);
            // BitConverter returns host byte order. Reversing puts each 16-bit field most
            // significant byte first on little-endian hosts. The same reverse-and-copy pattern
            // fills offsets 34 to 55.
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 34, 2);                                                                                                                //Aircraft Id
            ids = BitConverter.GetBytes(schannel);
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 36, 2);                                                                                                                //Channel
            ids = BitConverter.GetBytes(Convert.ToInt16(srangeoffsetquad));
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 38, 2);                                                                                                                //Range Offset and Quadrant
            ids = BitConverter.GetBytes(speedvar);
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 40, 2);                                                                                                                //Variations
            ids = BitConverter.GetBytes(spow);
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 42, 2);                                                                                                                //Power
            ids = BitConverter.GetBytes(sInitial);
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 44, 2);                                                                                                                //Speed and Position Variation
            ids = BitConverter.GetBytes(squad);
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 46, 2);                                                                                                                //Reply Quadrant
            ids = BitConverter.GetBytes(srotation);
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 48, 2);                                                                                                                //Rotation
            // Cell 48 is converted directly, without ToString, into a signed 16-bit value at
            // offset 50.
            ids = BitConverter.GetBytes(Convert.ToInt16(dintruder[48]));
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 50, 2);

            switch (frmTMain.ScenarioMode)
            {
                case eTTGScenarioMode.Passive:
                case eTTGScenarioMode.Integrated:
                    // In Passive or Integrated static tests, an intruder whose start time equals
                    // the scenario time is sent with start time 0. The comparison is exact, so
                    // values that differ only by rounding keep their time.
                    if (statictestmode && sstarttime == scenariotime)
                        sstarttime = 0;
                    break;

                case eTTGScenarioMode.Normal:
                    break;
            }

            // Duration and start time are sent as tenths, truncated by the cast. For example,
            // 12.57 becomes 125.
            ids = BitConverter.GetBytes((ushort)(sactiveduration * 10));
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 52, 2);
            ids = BitConverter.GetBytes((ushort)(sstarttime * 10));
            Array.Reverse(ids);
            System.Buffer.BlockCopy(ids, 0, message.Packet, 54, 2);


            // Length counts the 56 packet bytes plus 3, giving 59. The length and packet are final
            // before GetChecksum runs, so the checksum is taken on the finished message.
            message.Length = (ushort)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

    }
}
