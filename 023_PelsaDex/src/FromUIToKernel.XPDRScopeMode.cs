/*
 * Builds fixed-format command frames for the transmitter, transponder trigger, hardware-execution
 * and scope settings, and passes each one to frmTMain.FromUIToKernel_SendMessage. Each method
 * creates a new TMessage and sets sync byte 0xCC, a source byte, a message ID and sub-ID, and a
 * payload. It sets Length to the payload byte count plus 3 and computes the checksum last.
 * Transmitter commands use ID 0x54 and scope commands use ID 0x56. Several methods first store the
 * ID/sub-ID pair as text in frmTMain.CommandACKFromDSP, and some read shared frmTMain state:
 * scenario datasets, scope form controls, and the HWEXEC buffer with its running offset.
 */
namespace PelsaDex
{
    using System;
    using TPGEMessage;

    public static partial class FromUIToKernel
    {
        #region TransmitterSetup

        /// <summary>
        /// Sends one raw byte under sub-ID 0x0A; Length 4 is the one payload byte plus the 3 that
        /// every method in this class adds.
        /// </summary>
        public static void TransmitterSettings_PhaseNoise(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 4;
            message.MessageID = 0x54;
            message.MessageSubID = 0x0A;
            // Records the command as four uppercase hex digits, here "540A" from 0x54 and 0x0A.
            // Only some methods set this; the others leave whatever value an earlier call stored.
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[] { value };
            // The checksum is taken after every other field has been assigned, and the message is
            // sent immediately afterwards.
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Only values[0] to values[3] are sent, so the array needs at least four elements or an
        /// IndexOutOfRangeException is thrown before anything is sent; extra elements are ignored.
        /// </summary>
        public static void TransmitterSettings_SetAtt25dBResolution(byte[] values)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x07;
            message.MessageID = 0x54;
            message.MessageSubID = 0x07;
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[] { values[0], values[1], values[2], values[3] };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void TransmitterSettings_SetDMEFruitPower(short value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x54;
            message.MessageSubID = 0x85;
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[2];

            // BitConverter yields host byte order, which is little-endian on usual .NET hosts, so
            // the reverse puts the high byte first: 0x0102 becomes {0x02, 0x01} and then {0x01,
            // 0x02}.
            byte[] byteValues = BitConverter.GetBytes(value);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 0, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Packs width, mso and power as three big-endian 16-bit fields at payload offsets 0, 2 and
        /// 4, so Length is 6 + 3 = 9.
        /// </summary>
        public static void TransmitterSettings_SetUAT1090PulseInterference(short width, short mso, short power)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x09;
            message.MessageID = 0x54;
            message.MessageSubID = 0x86;
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[6];
            // Each field reuses byteValues, so the reverse must follow each GetBytes call;
            // skipping one would send that field low byte first.
            byte[] byteValues = BitConverter.GetBytes(width);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 0, 2);
            byteValues = BitConverter.GetBytes(mso);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 2, 2);
            byteValues = BitConverter.GetBytes(power);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 4, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends a caller-built payload of any size; a 5-byte array gives Length 8. An empty array
        /// sends a bare header with Length 3.
        /// </summary>
        public static void TransmitterSettings_SetModulationFreq(byte[] data)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = (ushort)(data.Length + 3);
            message.MessageID = 0x54;
            message.MessageSubID = 0x40;
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            // The payload is a fresh copy, so later changes to the caller's array do not alter the
            // queued message.
            message.Packet = new byte[data.Length];
            Buffer.BlockCopy(data, 0, message.Packet, 0, data.Length);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Same framing as SetModulationFreq, with sub-ID 0x41 instead of 0x40.
        /// </summary>
        public static void TransmitterSettings_SetDopplerFreq(byte[] data)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = (ushort)(data.Length + 3);
            message.MessageID = 0x54;
            message.MessageSubID = 0x41;
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[data.Length];
            Buffer.BlockCopy(data, 0, message.Packet, 0, data.Length);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends the three flags as one byte each in the order gen, jitter, filter.
        /// </summary>
        public static void TransmitterSettings_SetUATTxFeatures(byte gen, byte jitter, byte filter)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x06;
            message.MessageID = 0x54;
            message.MessageSubID = 0x35;
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            message.Packet = new byte[] { gen, jitter, filter };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Payload is empty, so Length is just the 3-byte base. No ACK text is recorded here.
        /// </summary>
        public static void TransmitterSettings_FactorySetup()
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x03;
            message.MessageID = 0x54;
            message.MessageSubID = 0x20;
            message.Packet = new byte[] { };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends an unsigned 16-bit value big-endian, so 1000 (0x03E8) goes out as 0x03, 0xE8.
        /// </summary>
        public static void TransmitterSettings_SquittersSpacing(ushort value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x54;
            message.MessageSubID = 0xA0;
            message.Packet = new byte[2];

            byte[] byteValues = BitConverter.GetBytes(value);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 0, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Despite taking a signed short, the value goes out as two big-endian bytes, so -1 is sent
        /// as 0xFF, 0xFF.
        /// </summary>
        public static void TransmitterSettings_GetXPDRPeriodicGetRateData(short value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x54;
            message.MessageSubID = 0x45;
            message.Packet = new byte[2];
            byte[] byteValues = BitConverter.GetBytes(value);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 0, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Builds a 4-byte payload: a transmitter code, the floor of value as a big-endian 16-bit
        /// number, and a flag derived from the gap between value1 and value.
        /// </summary>
        public static void TransmitterSettings_RotateIQTable(byte txnum, double value, double value1)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x07;
            message.MessageID = 0x54;
            message.MessageSubID = 0x46;
            message.Packet = new byte[4];
            // Transmitter number 0 is sent as 0, and any other number is shifted up by one: 1
            // becomes 2 and 2 becomes 3, so code 1 never appears.
            message.Packet[0] = (byte)(txnum == 0 ? 0x00 : txnum+1);
            double differnce = value1 - value;
            // The flag is 1 only when value1 minus value lies in the closed range 0 to 1; for
            // example, 10.0 and 10.8 give 1, while 10.0 and 11.5 give 0.
            message.Packet[3] = (byte)((differnce >= 0 && differnce <= 1) ? 0x01 : 0x00);
            // Math.Floor rounds toward negative infinity before the short cast, so 12.7 gives 12
            // (bytes 0x00, 0x0C) and -0.5 gives -1 (bytes 0xFF, 0xFF), written at payload offsets
            // 1 and 2.
            byte[] byteValues = BitConverter.GetBytes((short)Math.Floor(value));
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 1, byteValues.Length);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends a 2-byte trigger word whose top bit is an enable flag. Mode 0x01 reads the flag
        /// from the current scenario, and any other mode reads the flag and a delay from the XPDR
        /// SDX dataset.
        /// </summary>
        public static void XPDR_Trigger_Setting(byte mode)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x54;
            message.MessageSubID = 0xA8;          
            frmTMain.CommandACKFromDSP = message.MessageID.ToString("X2") + message.MessageSubID.ToString("X2");
            if (mode == 0x01)
            {
                message.Packet = new byte[2];
                // The cell is unboxed straight to bool, so a DBNull or non-bool value in column 88
                // throws InvalidCastException and nothing is sent. In this mode the second byte is
                // always 0.
                message.Packet[0] = (((bool)frmTMain.currentScenario.dataSetScenario.Tables[0].Rows[0].ItemArray[88]) ? (byte)0x80 : (byte)0x00);
                message.Packet[1] = 0x00;
            }
            else
            {
                message.Packet = new byte[2];
                // Column 82 supplies the enable flag as 0x80 in the high byte, and column 83
                // supplies the delay that is merged into the same byte below.
                message.Packet[0] = (((bool)frmTMain.tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0].ItemArray[82]) ? (byte)0x80 : (byte)0x00);
                // Unboxing requires the cell to hold a double exactly; a float or decimal cell
                // throws InvalidCastException.
                double tmp = (double)frmTMain.tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0].ItemArray[83];
                // The delay plus 1 is divided into 0.025-unit steps and truncated by the uint
                // cast: a delay of 4 gives 5 / 0.025 = 200 steps (0x00C8).
                UInt32 delaySteps = (uint)((tmp + 1) / 0.025);
                // Masking to 15 bits keeps the top bit of the high byte free for the 0x80 flag:
                // 4000 steps (0x0FA0) with the flag set gives bytes 0x8F, 0xA0.
                message.Packet[0] = (byte)(((delaySteps & 0x7FFF) >> 8)| message.Packet[0]);
                message.Packet[1] = (byte)(delaySteps & 0xFF);
            }


            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// The only method here that takes the source byte from the caller instead of using 0x01.
        /// </summary>
        public static void XPDR_Queries(byte source, string svalue)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = source;
            message.MessageID = 0x0C;
            message.MessageSubID = 0x07;
            // ASCII encoding replaces each non-ASCII character with '?', and a null string throws
            // ArgumentNullException.
            message.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            // Length has to be set after Packet because it is derived from the encoded byte count,
            // e.g. "ABC" gives 6. The ushort cast wraps for strings longer than 65532 characters.
            message.Length = (ushort)(message.Packet.Length + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends the next count bytes of the shared HWEXEC buffer, so repeated calls walk through
        /// it in order, each starting where the previous one stopped.
        /// </summary>
        public static void HWEXEC_ModeSIntruderUpdate(int count)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.MessageID = 0x53;
            message.MessageSubID = 0x90;
            // A negative count throws OverflowException here, and a count of 0 sends an empty
            // payload with Length 3.
            message.Packet = new byte[count];
            // BlockCopy throws ArgumentException when fewer than count bytes remain after
            // dataPacketOffset. Because that happens before the offset is advanced, the offset is
            // left unchanged.
            Buffer.BlockCopy(frmTMain.HwexecDataPacketMessage, frmTMain.dataPacketOffset, message.Packet, 0, count);
            // Advancing the offset is what lets the next call continue where this one stopped.
            // With count 10 and offset 0, this call sends bytes 0 to 9 and leaves the offset at
            // 10.
            frmTMain.dataPacketOffset += count;
            message.Length = (ushort)((message.Packet.Length) + 3);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// A header-only message with ID 0x70 and sub-ID 0x24, and no payload.
        /// </summary>
        public static void HWEXEC_ReadytoSendGPIBReady()
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x03;
            message.MessageID = 0x70;
            message.MessageSubID = 0x24;
            message.Packet = new byte[] { };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Shares ID 0x80 with Scenario_Stop_HWEXECFile and differs only in sub-ID, 0x09 here
        /// against 0x05 there.
        /// </summary>
        public static void HWEXECRFFile_CancelRequest()
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x03;
            message.MessageID = 0x80;
            message.MessageSubID = 0x09;
            message.Packet = new byte[] { };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void Scenario_Stop_HWEXECFile()
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x03;
            message.MessageID = 0x80;
            message.MessageSubID = 0x05;
            message.Packet = new byte[] { };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }
        #endregion

        #region Scope

        /// <summary>
        /// Scope commands all use ID 0x56 and never set CommandACKFromDSP, so a stored ACK text
        /// from an earlier transmitter command stays in place.
        /// </summary>
        public static void ScopeMode_ScopeModeOnOff(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x00;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void ScopeMode_EnableDisableUnSolicitedMode(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x10;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);

        }

        /// <summary>
        /// Payload bytes 0 and 1 carry the two channel sources and bytes 2 and 3 carry scope as a
        /// big-endian 16-bit value.
        /// </summary>
        public static void ScopeMode_VerticalSourceMux(byte ch1Src, byte ch2Src, int scope)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x07;
            message.MessageID = 0x56;
            message.MessageSubID = 0x04;
            message.Packet = new byte[4];
            message.Packet[0] = ch1Src;
            message.Packet[1] = ch2Src;
            // The short cast keeps only the low 16 bits of scope, so 70000 becomes 4464 (0x1170).
            byte[] byteValues = BitConverter.GetBytes((short) scope);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 2, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// One-byte setting with sub-ID 0x05; the byte is sent unchanged.
        /// </summary>
        public static void ScopeMode_HorizontalScale(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x05;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void ScopeMode_Antenna(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x0C;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void ScopeMode_TriggerEdge(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x06;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void ScopeMode_TriggerSource(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x07;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends a 10-bit level in the first two bytes and leaves bytes 2 and 3 as zero.
        /// </summary>
        public static void ScopeMode_TriggerLevel(short value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x07;
            message.MessageID = 0x56;
            message.MessageSubID = 0x08;
            message.Packet = new byte[4];
            // Only bits 8 and 9 survive the 0x03 mask, so 677 (0x2A5) gives 0x02, 0xA5 and -1
            // gives 0x03, 0xFF.
            message.Packet[0] = (byte)((value >> 8) & 0x03);
            message.Packet[1] = (byte)(value & 0xFF); 
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Uses the same sub-ID 0x08 as ScopeMode_TriggerLevel, but fills all three upper bytes
        /// from a wider value.
        /// </summary>
        public static void ScopeMode_TriggerLevel_AA(Int32 value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x07;
            message.MessageID = 0x56;
            message.MessageSubID = 0x08;
            message.Packet = new byte[4];
            // The byte order is bits 0 to 7, then bits 16 to 23, then bits 8 to 15: 0x123456 goes
            // out as 0x00, 0x56, 0x12, 0x34. Bits 24 to 31 are dropped.
            message.Packet[0] = 0;
            message.Packet[1] = (byte)(value & 0xFF);
            message.Packet[2] = (byte)((value >> 16) & 0xFF);
            message.Packet[3] = (byte)((value >> 8) & 0xFF);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void ScopeMode_TriggerMode(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x09;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void ScopeMode_BlocksNumber(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x0A;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends the receiver selector first and the dB value second, one byte each.
        /// </summary>
        public static void ScopeMode_SetRcvrAttenuation(byte rcvr, byte dB)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x56;
            message.MessageSubID = 0x0D;
            message.Packet = new byte[] { rcvr, dB };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Sends an unsigned 16-bit value high byte first, e.g. 300 (0x012C) as 0x01, 0x2C.
        /// </summary>
        public static void ScopeMode_SetRxAutoAttenuation(UInt16 value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x56;
            message.MessageSubID = 0x0B;
            message.Packet = new byte[2];
            byte[] byteValues = BitConverter.GetBytes(value);
            Array.Reverse(byteValues);
            Buffer.BlockCopy(byteValues, 0, message.Packet, 0, 2);
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Header-only command with an empty payload and Length 3.
        /// </summary>
        public static void ScopeMode_ClearScopeFiFos()
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x03;
            message.MessageID = 0x56;
            message.MessageSubID = 0x11;
            message.Packet = new byte[] { };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        public static void ScopeMode_ExternalReTrigger(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x12;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Header-only command with sub-ID 0x13; like the other empty commands, it carries no
        /// parameters.
        /// </summary>
        public static void ScopeMode_WaitForTrigger()
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x03;
            message.MessageID = 0x56;
            message.MessageSubID = 0x13;
            message.Packet = new byte[] { };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// One-byte command with sub-ID 0x14, forwarded as given.
        /// </summary>
        public static void ScopeMode_SoliciteSweep(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x14;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// Byte 0 is the filter value, and byte 1 is derived from the pulse-character combo box
        /// selection on the current scope form. It stays 0 whenever no branch below matches.
        /// </summary>
        public static void ScopeMode_SetSignalFilter(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x05;
            message.MessageID = 0x56;
            message.MessageSubID = 0x25;
            message.Packet = new byte[] { value, 0x00 };
            if (value == 0x01)
            {
                // For value 1, indices up to 13 are sent as-is and index 29 maps to 0x0E. A
                // SelectedIndex of -1 also passes this test and wraps to 0xFF.
                if (frmTMain.currentScope.cboPulseChar.SelectedIndex <= 13)
                    message.Packet[1] = (byte)(frmTMain.currentScope.cboPulseChar.SelectedIndex);
                else if (frmTMain.currentScope.cboPulseChar.SelectedIndex == 29)
                    message.Packet[1] = 0x0E;
            }
            else if (value == 0x02)
            {
                // For value 2, indices 14 to 17 become 0 to 3, so index 16 sends 2.
                if ((frmTMain.currentScope.cboPulseChar.SelectedIndex <= 17) && (frmTMain.currentScope.cboPulseChar.SelectedIndex >= 14))
                    message.Packet[1] = (byte)(frmTMain.currentScope.cboPulseChar.SelectedIndex - 0x0E);
                else if (frmTMain.currentScope.cboPulseChar.SelectedIndex == 30)
                    message.Packet[1] = (byte)((byte)(frmTMain.currentScope.SPR.Value) + 0x03);
            }
            else if ((value == 0x07) || (value == 0x03))
            {
                // For values 3 and 7, only indices 32 and 34 set byte 1 to 1; every other index
                // sends 0.
                if ((frmTMain.currentScope.cboPulseChar.SelectedIndex == 32) || (frmTMain.currentScope.cboPulseChar.SelectedIndex == 34))
                    message.Packet[1] = 0x01;
            }
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        /// <summary>
        /// One-byte command with sub-ID 0x15, carrying the on or off value unchanged.
        /// </summary>
        public static void ScopeMode_AntennaSimulatorOnOff(byte value)
        {
            TMessage message = new TMessage();
            message.SyncChr = 0xCC;
            message.SourceChr = 0x01;
            message.Length = 0x04;
            message.MessageID = 0x56;
            message.MessageSubID = 0x15;
            message.Packet = new byte[] { value };
            message.Checksum = message.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(message);
        }

        #endregion
    }
}
