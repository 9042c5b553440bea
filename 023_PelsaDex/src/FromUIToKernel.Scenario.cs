// The scenario commands the front end sends and no FromUIToKernel piece held: start, stop, reset, own report and source, the 429 configuration, fruit control, coordination interval, PELRIZA fruits, the scenario's settings; scenario message (0x53) sub-IDs as TPGEMessage's eScenarioMessageSubID numbers them, which the kernel passes to the DSP.
using System;

namespace PelsaDex
{
    public static partial class FromUIToKernel
    {
        private static void ScenarioCommand(byte subid, byte[] packet)
        {
            TPGEMessage.TMessage transmitpacket = new TPGEMessage.TMessage();
            transmitpacket.SyncChr = 0xCC;
            transmitpacket.SourceChr = 0x01;
            transmitpacket.MessageID = 0x53;
            transmitpacket.MessageSubID = subid;
            transmitpacket.Packet = packet;
            transmitpacket.Length = (ushort)(packet.Length + 3);
            transmitpacket.Checksum = transmitpacket.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(transmitpacket);
        }

        public static void Scenario_Start() { ScenarioCommand(0x89, new byte[0]); }

        public static void Scenario_Stop() { ScenarioCommand(0x8A, new byte[0]); }

        public static void Scenario_Reset(byte value) { ScenarioCommand(0x94, new byte[] { value }); }

        public static void Scenario_GetOwnAircraft() { ScenarioCommand(0x97, new byte[0]); }

        public static void Scenario_FruitControl(byte value) { ScenarioCommand(0x92, new byte[] { value }); }

        public static void Scenario_SetOwnSource(FruitType source) { ScenarioCommand(0xA0, new byte[] { (byte)source }); }

        /// <summary>The coordination repetition interval, big-endian.</summary>
        public static void Scenario_CoordinationRepetitionInterval(ushort value)
        {
            byte[] temp = BitConverter.GetBytes(value);
            Array.Reverse(temp);
            ScenarioCommand(0x8B, temp);
        }

        /// <summary>The own aircraft's position and heading as four big-endian floats, as the kernel reports it to the DSP.</summary>
        public static void Scenario_OwnReport(double latitude, double longitude, double altitude, double heading)
        {
            byte[] packet = new byte[16];
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude)), 0, packet, 0, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)longitude)), 0, packet, 4, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)altitude)), 0, packet, 8, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)heading)), 0, packet, 12, 4);
            ScenarioCommand(0x98, packet);
        }

        /// <summary>The fruit table's frame array for the PELRIZA fruit generators.</summary>
        public static void Scenario_PelrizaFruits(byte[] data) { ScenarioCommand(0xB1, data); }

        /// <summary>
        /// The scenario's settings before it is sent: the gap (tenths, big-endian), the fruit board, TISI, the
        /// scenario's flag, the special test (big-endian) and its mode, in that order; the DSP acknowledges it.
        /// </summary>
        public static void Scenario_Features(ushort gap, byte fruitboard, bool tisi, bool flag, short specialtest, byte mode)
        {
            byte[] packet = new byte[8];
            byte[] temp = BitConverter.GetBytes(gap);
            Array.Reverse(temp);
            Buffer.BlockCopy(temp, 0, packet, 0, 2);
            packet[2] = fruitboard;
            packet[3] = Convert.ToByte(tisi);
            packet[4] = Convert.ToByte(flag);
            temp = BitConverter.GetBytes(specialtest);
            Array.Reverse(temp);
            Buffer.BlockCopy(temp, 0, packet, 5, 2);
            packet[7] = mode;
            frmTMain.CommandACKFromDSP = "5386";
            ScenarioCommand(0x86, packet);
        }

        /// <summary>The TCAS 429 configuration: the positions (altitude, latitude, longitude, heading, UTC time), then their labels.</summary>
        public static void Scenario_Set429Configuration()
        {
            byte[] packet = new byte[frmTMain.mytools.TCAS429ConfigPos.Length + frmTMain.mytools.TCAS429ConfigLabel.Length];
            Buffer.BlockCopy(frmTMain.mytools.TCAS429ConfigPos, 0, packet, 0, frmTMain.mytools.TCAS429ConfigPos.Length);
            Buffer.BlockCopy(frmTMain.mytools.TCAS429ConfigLabel, 0, packet, frmTMain.mytools.TCAS429ConfigPos.Length, frmTMain.mytools.TCAS429ConfigLabel.Length);
            ScenarioCommand(0xA3, packet);
        }
    }
}
