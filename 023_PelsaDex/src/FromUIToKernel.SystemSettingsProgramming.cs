/*
 * Builds command frames for the kernel and hands each one to frmTMain.FromUIToKernel_SendMessage,
 * with one static method per command covering debugging, EPLD and DSP programming, login and
 * status, instrument connections and system settings. Each method follows the same sequence: a new
 * TMessage gets SyncChr 0xCC, a source byte (0x01 or the caller's), a MessageID and MessageSubID
 * that select the command, a Packet, a Length three greater than the packet size, and the checksum
 * from GetChecksum last. Nothing is kept between calls apart from a few frmTMain members: the GPIB
 * address and the ACK key string CommandACKFromDSP are written, and IsScenarioRunning and
 * mytools.OwnModeSAA are read. Multi-byte ports and calibration values are byte-reversed from
 * BitConverter output before they are copied into a packet.
 */
using System;
using System.Text;
using TPGEMessage;
using TPGEUtilities;

namespace PelsaDex
{
    /// <summary>
    /// A static class is implemented because it is not necessary to construct memory and process to keeping up refer to this class.
    /// All of these functions sent a message to kernel.
    /// </summary>
    public static partial class FromUIToKernel
    {
        #region Debugging

        /// <summary>
        /// Forwards a payload built by the caller, unchanged, under ID 0x44 sub-ID 0x09. The packet
        /// is a fresh copy of data, so the caller may reuse its array after the call. A null data
        /// throws at data.Length before any message is sent.
        /// </summary>
        public static void Debugging_SetDSPIPAddress(byte[] data)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            // Length is the payload size plus three, the rule every method in this file keeps. For
            // example, 4 bytes of data give Length 7. The ushort cast keeps only the low 16 bits,
            // so a payload above 65532 bytes would wrap.
            msg.Length = (ushort)(data.Length + 3);
            msg.MessageID = 0x44;
            msg.MessageSubID = 0x09;
            msg.Packet = new byte[data.Length];
            Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            // The checksum is filled in only after every other field is set, the order each method
            // here keeps.
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same frame layout as Debugging_SetDSPIPAddress; only the sub-ID differs (0x10 instead of
        /// 0x09).
        /// </summary>
        public static void Debugging_WriteDSPIPAddress(byte[] data)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = (ushort)(data.Length + 3);
            msg.MessageID = 0x44;
            msg.MessageSubID = 0x10;
            msg.Packet = new byte[data.Length];
            Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// A fixed one-byte payload, so Length is 1 + 3 = 4.
        /// </summary>
        public static void Debugging_MakePowerPathEffect(byte status)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x44;
            msg.MessageSubID = 0x0F;
            msg.Packet = new byte[1] { status };
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        #endregion

        #region Programming

        /// <summary>
        /// Sends value as the single payload byte under ID 0x50, the ID shared by each programming
        /// command in this region; sub-IDs 0x00 to 0x08 and 0x83 to 0x85 select the step.
        /// </summary>
        public static void Programming_StartProgrammingEPLD(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x00;
            msg.Packet = new byte[] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// No payload, so Length is just 3, and Packet is an empty array rather than null.
        /// </summary>
        public static void Programming_ActivateEPLD()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x02;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Only the first count bytes of page are sent, so one buffer can serve for a shorter last
        /// page. With a 256-byte buffer and count 100, Packet has 100 bytes and Length is 103. A
        /// count larger than page.Length makes BlockCopy throw, and a negative count fails when the
        /// array is allocated.
        /// </summary>
        public static void Programming_WritePageEPLD(byte[] page, int count)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x01;
            msg.Packet = new byte[count];
            Buffer.BlockCopy(page, 0, msg.Packet, 0, count);
            // Length is set after the packet here because it is derived from Packet.Length, which
            // equals count.
            msg.Length = (ushort)(msg.Packet.Length + 3);

            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// The Rx commands use sub-IDs 0x03, 0x04 and 0x05; their Tx counterparts below use 0x83,
        /// 0x84 and 0x85, the same values with the high bit 0x80 set.
        /// </summary>
        public static void Programming_StartProgrammingRxDSP()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x03;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Empty-payload request under sub-ID 0x05, the Rx counterpart of
        /// Programming_ProgramFlashTxDSP.
        /// </summary>
        public static void Programming_ProgramFlashRxDSP()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x05;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Tx counterpart of Programming_StartProgrammingRxDSP, differing only in sub-ID 0x83.
        /// </summary>
        public static void Programming_StartProgrammingTxDSP()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x83;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Tx counterpart of Programming_ProgramFlashRxDSP, with sub-ID 0x85.
        /// </summary>
        public static void Programming_ProgramFlashTxDSP()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x85;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same scheme as Programming_WritePageEPLD, copying count bytes of page, but under sub-ID
        /// 0x04.
        /// </summary>
        public static void Programming_FillFlashMemoryImageRxDSP(byte[] page, int count)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x04;
            msg.Packet = new byte[count];
            Buffer.BlockCopy(page, 0, msg.Packet, 0, count);
            msg.Length = (ushort)(msg.Packet.Length + 3);

            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Tx counterpart of Programming_FillFlashMemoryImageRxDSP; the same copy of count bytes is
        /// sent under sub-ID 0x84.
        /// </summary>
        public static void Programming_FillFlashMemoryImageTxDSP(byte[] page, int count)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x84;
            msg.Packet = new byte[count];
            Buffer.BlockCopy(page, 0, msg.Packet, 0, count);
            msg.Length = (ushort)(msg.Packet.Length + 3);

            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }


        /// <summary>
        /// Resets with no payload. Programming_ResetRxDSPWithDelay below sends the same ID with
        /// sub-ID 0x07 plus a delay byte.
        /// </summary>
        public static void Programming_ResetRxDSP()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x06;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// delay is passed through as one raw byte, so its range is 0 to 255; no unit conversion is
        /// done here.
        /// </summary>
        public static void Programming_ResetRxDSPWithDelay(byte delay)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x07;
            msg.Packet = new byte[] { delay };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// The payload is the fixed byte 0xFF whatever the caller's state; Length 4 counts that
        /// byte.
        /// </summary>
        public static void Programming_GetFirmwareChipSize()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x50;
            msg.MessageSubID = 0x08;
            msg.Packet = new byte[1] { 0xFF };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        #endregion

        #region TTGEMessageRouter

        /// <summary>
        /// Request under ID 0x43 sub-ID 0x0A with an empty payload, so Length is 3.
        /// </summary>
        public static void Versions()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x0A;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Sends an empty-payload request under ID 0x43 whose sub-ID is chosen at call time.
        /// </summary>
        public static void Temperature()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x43;
            // frmTMain.IsScenarioRunning is read at the moment of the call: the sub-ID is 0x00
            // when no scenario runs and 0x80 while one does, the same high-bit split seen in the
            // programming sub-IDs.
            if (!frmTMain.IsScenarioRunning)
                msg.MessageSubID = 0x00;
            else
                msg.MessageSubID = 0x80;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// whoIam goes out as ASCII bytes with no terminator or length prefix; the frame Length
        /// carries the size, so an 8-character name gives Length 11. Non-ASCII characters become
        /// '?' and a null string throws in GetBytes.
        /// </summary>
        public static void LogIn(string whoIam)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x01;
            msg.Packet = Encoding.ASCII.GetBytes(whoIam);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Empty-payload command under ID 0x65, the ID shared by LogIn, LogOut, ProductKey and the
        /// SystemStatus methods; here the sub-ID is 0x0A.
        /// </summary>
        public static void Close()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x0A;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Encoded the same way as LogIn but under sub-ID 0x03. An empty key yields an empty packet
        /// and Length 3.
        /// </summary>
        public static void ProductKey(string pkey)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x03;
            msg.Packet = Encoding.ASCII.GetBytes(pkey);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// The instrument commands use ID 0x80; this one carries no payload and uses sub-ID 0x0A.
        /// </summary>
        public static void Instrument_GPIBReset()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;

            msg.Length = 3;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x0A;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }


        /// <summary>
        /// Same shape as Instrument_GPIBReset, with sub-ID 0x0B.
        /// </summary>
        public static void Instrument_IPHostEntries()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;

            msg.Length = 3;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x0B;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Packet layout: byte 0 is protocol, bytes 1-2 are portnumber and bytes 3-4 are
        /// ttgportnumber, bytes 5 and 6 are the ASCII lengths of ipaddress and ttgipaddress, and
        /// both strings follow back to back from byte 7. With a 9-character and an 11-character
        /// address the packet is 7 + 9 + 11 = 27 bytes, the second address starts at byte 16, and
        /// Length is 30.
        /// </summary>
        public static void Instrument_ABTGConnection(string ipaddress, ushort portnumber, string ttgipaddress, ushort ttgportnumber, byte protocol)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x0D;
            byte[] data;
            // Hold data before adding
            byte[] streamData;
            byte[] streamData1;

            // get the stream data in correct byte format
            streamData = System.Text.Encoding.ASCII.GetBytes(ipaddress);
            streamData1 = System.Text.Encoding.ASCII.GetBytes(ttgipaddress);

            // Creates a new byte array for the actual packet data
            msg.Packet = new byte[(streamData.Length + streamData1.Length) + 7];
            // 1st byte is the type of tcp/udp connection (sent by caller)
            msg.Packet[0] = protocol;
            // Create a byte array for our port number and reverse it(ushort type) sent by caller
            data = BitConverter.GetBytes(portnumber);
            // BitConverter writes in host byte order, so reversing gives high byte first on a
            // little-endian host: port 5000 (0x1388) goes out as 0x13, 0x88. On a big-endian host
            // the reversal would give low byte first.
            Array.Reverse(data);
            // Copy our port number into 2nd and 3rd byte of packet data array
            Buffer.BlockCopy(data, 0, msg.Packet, 1, 2);
            // Create a byte array for the TTG port number and reverse it(ushort type) sent by caller
            data = BitConverter.GetBytes(ttgportnumber);
            Array.Reverse(data);
            // Copy the TTG port number into 4th and 5th byte of packet data array
            Buffer.BlockCopy(data, 0, msg.Packet, 3, 2);
            // 6th and 7th byte are the lengths of the ip addresses set in array
            msg.Packet[5] = (byte)streamData.Length;
            // Each length is stored in one byte, and the cast keeps only the low 8 bits. A string
            // longer than 255 bytes would be recorded modulo 256 while still being copied in full.
            msg.Packet[6] = (byte)streamData1.Length;
            // Copy our ip addresses (in byte type) into packet
            Buffer.BlockCopy(streamData, 0, msg.Packet, 7, streamData.Length);
            // The second address starts right after the first, at 7 plus the first address's byte
            // count.
            Buffer.BlockCopy(streamData1, 0, msg.Packet, 7 + streamData.Length, streamData1.Length);
            // Length is set only after the whole packet is built, since it depends on the final
            // packet size.
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Convert.ToByte maps true to 1 and false to 0, which becomes the single payload byte.
        /// </summary>
        public static void Instrument_ABTGDisconnect(bool value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;

            msg.Length = 4;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x0F;
            msg.Packet = new byte[1] { Convert.ToByte(value) };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Convert.ToByte on a byte returns it unchanged, so the payload is value as given, under
        /// sub-ID 0x10.
        /// </summary>
        public static void Instrument_ABTGBind(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x10;
            msg.Packet = new byte[1] { Convert.ToByte(value) };
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }


        /// <summary>
        /// Packet layout: byte 0 is onoff, byte 1 is anyaddress, bytes 2-3 are portnumber with the
        /// high byte first, byte 4 is the ASCII length of ipaddress, and the address follows from
        /// byte 5. An 11-character address gives a 16-byte packet and Length 19.
        /// </summary>
        public static void Instrument_SetOwnPosBroadcasting(byte onoff, byte anyaddress, string ipaddress, ushort portnumber)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x18;
            byte[] data;
            // Hold data before adding
            byte[] streamData;

            // get the stream data in correct byte format
            streamData = System.Text.Encoding.ASCII.GetBytes(ipaddress);

            // Creates a new byte array for the actual packet data
            msg.Packet = new byte[(streamData.Length) + 5];
            // 1st byte switches broadcasting on/off, 2nd byte is the any-address flag (sent by caller)
            msg.Packet[0] = onoff;
            msg.Packet[1] = anyaddress;
            // Create a byte array for our port number and reverse it(ushort type) sent by caller
            data = BitConverter.GetBytes(portnumber);
            // Same reversal as in Instrument_ABTGConnection, so the port's high byte lands at
            // index 2 on a little-endian host.
            Array.Reverse(data);
            // Copy our port number into 3rd and 4th byte of packet data array
            Buffer.BlockCopy(data, 0, msg.Packet, 2, 2);
            // 5th byte is length of ip address set in array
            msg.Packet[4] = (byte)streamData.Length;

            // Copy our ip address (in byte type) into packet
            Buffer.BlockCopy(streamData, 0, msg.Packet, 5, streamData.Length);
            // Computed last, from the final packet size of 5 plus the address length.
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Passes data through unchanged as the payload, under sub-ID 0x19, next after the 0x18 of
        /// Instrument_SetOwnPosBroadcasting. A null data throws at data.Length.
        /// </summary>
        public static void Instrument_SetOwnPosBroadcastingData(byte[] data)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = (ushort)(data.Length + 3);
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x19;
            msg.Packet = new byte[data.Length];
            Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// mode is sent as one raw byte under ID 0x53 sub-ID 0x88, with no range check here.
        /// </summary>
        public static void SetChamberMode(byte mode)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x53;
            msg.MessageSubID = 0x88;
            msg.Packet = new byte[1] { mode };
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Status request under ID 0x43 sub-ID 0x06 with an empty payload.
        /// </summary>
        public static void DSPStatus()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;

            msg.Length = 3;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x06;
            msg.Packet = new byte[0];

            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Sub-ID 0x02 under ID 0x65, next to the 0x01 used by LogIn; there is no payload, so
        /// Length is 3.
        /// </summary>
        public static void LogOut()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x02;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// The payload is four bytes taken from frmTMain.mytools.OwnModeSAA as it stands at call
        /// time, and Length is fixed at 7 to match.
        /// </summary>
        public static void SystemStatus_OwnMSAA()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 7;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x06;
            msg.Packet = new byte[4];
            // These bytes are copied in host byte order, without the reversal used for ports and
            // calibration values.
            byte[] data = BitConverter.GetBytes(frmTMain.mytools.OwnModeSAA);
            Buffer.BlockCopy(data, 0, msg.Packet, 0, 4);
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// value is sent as one raw byte under sub-ID 0x07, so Length is 4.
        /// </summary>
        public static void SystemStatus_FirmwareFault(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x07;
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Empty-payload command under ID 0x65 sub-ID 0x08.
        /// </summary>
        public static void SystemStatus_AbortConnectionTTG()
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x08;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// value is sent as one raw byte under sub-ID 0x0F.
        /// </summary>
        public static void SystemStatus_DBAccessible(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x0F;
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// value is sent as one raw byte under sub-ID 0x10.
        /// </summary>
        public static void SystemStatus_SetHardwareRelease(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x10;
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        #endregion

        #region TTGSettings

        /// <summary>
        /// Stores value in frmTMain.TTG7000GPIBpad before the message is sent, so that field
        /// already holds the new address even if sending throws.
        /// </summary>
        public static void SystemSettings_GPIBAddress(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x01;
            frmTMain.TTG7000GPIBpad = value;
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// The payload is two bytes, port as given followed by the translated value; Length 5 is 2
        /// + 3.
        /// </summary>
        public static void SystemSettings_ScopeSetting(byte port, byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 5;

            msg.MessageID = 0x43;
            msg.MessageSubID = 0x01;
            // Translates the caller's selection index into the code that is sent. Index 0 becomes
            // 1, indexes 0x01 to 0x15 become index + 2 (0x0A gives 12), and 0x16 to 0x1C become
            // index + 3 (0x16 gives 25), so codes 2 and 24 are never produced. An index above 0x1C
            // matches no case and is sent unchanged.
            switch (value)
            {
                case 0x0: // S-FM SCADA
                    value = 1;
                    break;
                case 0x1: // S-FM MAIN
                    value = 3;
                    break;
                case 0x2: // S-FM DIV
                    value = 4;
                    break;
                case 0x3: // S-FM AUX
                    value = 5;
                    break;
                case 0x4: // S-FM RET
                    value = 6;
                    break;
                case 0x5: // S-FM REL
                    value = 7;
                    break;
                case 0x6: // S-FM URT01
                    value = 8;
                    break;
                case 0x7: // S-FM URT02
                    value = 9;
                    break;
                case 0x8: // S-FM URT03
                    value = 10;
                    break;
                case 0x9: // S-FM URT04
                    value = 11;
                    break;
                case 0xA: // S-FM DRT0
                    value = 12;
                    break;
                case 0xB: // S-FM DRT1
                    value = 13;
                    break;
                case 0xC: // S-FM DRT2
                    value = 14;
                    break;
                case 0xD: // S-FM DRT3
                    value = 15;
                    break;
                case 0xE: // RSSI-RAW
                    value = 16;
                    break;
                case 0xF: // PathLoss-RAW
                    value = 17;
                    break;
                case 0x10: // kPhi
                    value = 18;
                    break;
                case 0x11: // 1B_kPhi
                    value = 19;
                    break;
                case 0x12: // ANTP
                    value = 20;
                    break;
                case 0x13: // QLTY
                    value = 21;
                    break;
                case 0x14: // L1-RSP
                    value = 22;
                    break;
                case 0x15: // S-WCDMA ADC0
                    value = 23;
                    break;
                case 0x16: // S-WCDMA GAGC
                    value = 25;
                    break;
                case 0x17: // S-WCDMA URT0
                    value = 26;
                    break;
                case 0x18: // S-WCDMA URT1
                    value = 27;
                    break;
                case 0x19: // S-WCDMA URT2
                    value = 28;
                    break;
                case 0x1A: // S-WCDMA URT3
                    value = 29;
                    break;
                case 0x1B: // S-WCDMA DRT0
                    value = 30;
                    break;
                case 0x1C: // S-WCDMA DRT1
                    value = 31;
                    break;

            }
            // Only value is translated; port goes out exactly as the caller passed it.
            msg.Packet = new byte[2] { port, value };
            msg.Checksum = msg.GetChecksum();


            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// value is sent raw under ID 0x43 sub-ID 0x09.
        /// </summary>
        public static void SystemSettings_OEMSelection(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x09;
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Records the expected acknowledgement key in frmTMain.CommandACKFromDSP before sending,
        /// so it is in place by the time the message leaves.
        /// </summary>
        public static void SystemSettings_ReceiverPath(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x02;
            byte messageId = msg.MessageID;
            // X2 formats each byte as two upper-case hex digits, so ID 0x43 with sub-ID 0x02 gives
            // "4302".
            frmTMain.CommandACKFromDSP = messageId.ToString("X2") + msg.MessageSubID.ToString("X2");
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Sends value raw under sub-ID 0x03; unlike SystemSettings_ReceiverPath it sets no
        /// acknowledgement key.
        /// </summary>
        public static void SystemSettings_SetPhMeasurement(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x03;
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        /// <summary>
        /// Builds the same ID, sub-ID, acknowledgement key "4302" and one-byte payload as
        /// SystemSettings_ReceiverPath.
        /// </summary>
        public static void SystemSettings_AntennaPowerSwitch(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x02;
            byte messageId = msg.MessageID;
            frmTMain.CommandACKFromDSP = messageId.ToString("X2") + msg.MessageSubID.ToString("X2");
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        /// <summary>
        /// Uses ID 0x54 sub-ID 0x9F and records the acknowledgement key "549F" the same way before
        /// sending.
        /// </summary>
        public static void SystemSettings_PulseWidth(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x54;
            msg.MessageSubID = 0x9F;
            byte messageId = msg.MessageID;
            frmTMain.CommandACKFromDSP = messageId.ToString("X2") + msg.MessageSubID.ToString("X2");
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        #endregion

        #region TTGEMessageRouter2.0
        /// <summary>
        /// Packet layout: byte 0 is fixed at 0x00, byte 1 is index, and value, value1, value2 and
        /// value3 follow as 16-bit signed numbers, high byte first, at offsets 2, 4, 6 and 8. That
        /// makes 10 bytes and Length 13. For example, value -2 (0xFFFE) gives FF FE and value1 300
        /// (0x012C) gives 01 2C.
        /// </summary>
        public static void TransmitterSettings_SetFactoryCalibrationParameters(byte index, short value, short value1, short value2, short value3)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 13;
            msg.MessageID = 0x54;
            msg.MessageSubID = 0xB0;
            msg.Packet = new byte[10];
            msg.Packet[0] = 0x00;
            msg.Packet[1] = index;
            byte[] data = BitConverter.GetBytes(value);
            // Each short is reversed the same way as the ports, giving the high byte first on a
            // little-endian host.
            Array.Reverse(data);
            Buffer.BlockCopy(data, 0, msg.Packet, 2, 2);
            data = BitConverter.GetBytes(value1);
            Array.Reverse(data);
            Buffer.BlockCopy(data, 0, msg.Packet, 4, 2);

            data = BitConverter.GetBytes(value2);
            Array.Reverse(data);
            Buffer.BlockCopy(data, 0, msg.Packet, 6, 2);

            data = BitConverter.GetBytes(value3);
            Array.Reverse(data);
            Buffer.BlockCopy(data, 0, msg.Packet, 8, 2);

            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// This and the following string setters take the source byte from the caller instead of
        /// the fixed 0x01 used elsewhere, and send svalue as ASCII under ID 0x43; this one uses
        /// sub-ID 0x0B.
        /// </summary>
        public static void SystemSettings_PN(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x0B;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x14.
        /// </summary>
        public static void SystemSettings_SN(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x14;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x15.
        /// </summary>
        public static void SystemSettings_HW(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x15;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x16.
        /// </summary>
        public static void SystemSettings_SW(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x16;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x17.
        /// </summary>
        public static void SystemSettings_MadeIn(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source; ;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x17;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x05. The string is sent as given, so any
        /// date format is up to the caller.
        /// </summary>
        public static void SystemSettings_CalibDate(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x05;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x0D.
        /// </summary>
        public static void SystemSettings_FirmwareVersion(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x0D;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Unlike its string neighbours, this one uses source 0x01 and a single raw byte under
        /// sub-ID 0x04.
        /// </summary>
        public static void SystemSettings_SelfSuppression(byte value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 4;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x04;
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x20. An empty svalue gives Length 3.
        /// </summary>
        public static void SystemSettings_Features(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x20;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x21.
        /// </summary>
        public static void SystemSettings_RequestRGSEmulatorVersion(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x21;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }

        /// <summary>
        /// Same caller-source ASCII scheme, with sub-ID 0x24. A null svalue throws in GetBytes
        /// before anything is sent.
        /// </summary>
        public static void SystemSettings_RequestMSAddressFormat(byte source, string svalue)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 0x43;
            msg.MessageSubID = 0x24;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        #endregion

    }
}
