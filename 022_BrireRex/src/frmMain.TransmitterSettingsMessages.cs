/*
 * Most methods here build one outbound TMessage frame and hand it off;
 * FromKernelToUI_Warning_ConnectionLoss has an empty body. Each builder creates a fresh TMessage
 * and sets its fields in the same order: sync byte 0xCC, a source byte, Length as payload size
 * plus 3, message ID, sub ID, payload, and then the checksum last. The source byte is 0x06 in most
 * builders, 0x01 in GetReplyDelay, or the caller's value. Methods that take a UserConnection pass
 * the frame to FromKernelToUI_SendMessage with that connection, and the others pass it to
 * BroadcastTouchScreen. Payloads are single bytes, bools as 0 or 1, 16-bit values reversed from
 * BitConverter order, 32-bit ints and floats left in BitConverter order, ASCII text, or copies of
 * caller arrays. No field is written anywhere in the file, and the only shared state read is
 * myContainer in GetReplyDelay.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ATC1400A;
using TPGEUtilities;
using SDX2000;
using TPGEMessage;
using System.Net.Sockets;
using DorbeVan;
using ListenerClass;
using MELRITIX;
using simulationMode;


namespace BrireRex
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Sends a one-byte flag under ID 0x80, sub ID 0x05, through BroadcastTouchScreen. Nothing
        /// here remembers the last value sent, so calling it twice with the same value sends two
        /// identical frames.
        /// </summary>
        public void FromKernelToUI_Instruments_HWEXEC_File(bool value)
        {
            // Every call builds a new TMessage, so a frame never shares its Packet array with a
            // frame from an earlier call.
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            // Length is the packet length plus 3, so a 1-byte packet gives 4. Every builder here
            // follows this rule, and a receiver that frames by Length depends on it.
            tmsg.Length = 4;
            // 0x80 is the message ID used by every Instruments builder in this file. The sub ID on
            // the next line picks the individual instrument message.
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x05;
            // Convert.ToByte(bool) gives 1 for true and 0 for false, so the packet is always
            // exactly one byte.
            tmsg.Packet = new byte[] { Convert.ToByte(value) };
            // The checksum is computed last because it covers the fields set above it. Any field
            // changed after this line would go out with a stale checksum.
            tmsg.Checksum = tmsg.GetChecksum();

            // This method takes no UserConnection, so the frame goes through BroadcastTouchScreen
            // and not to one connection.
            BroadcastTouchScreen(tmsg);
        }
        /// <summary>
        /// Announces a total size under sub ID 0x07. FileReportProgress then reports progress under
        /// 0x08 with the same 4-byte layout. A negative size is not rejected and goes out as its
        /// two's-complement bytes.
        /// </summary>
        public void FromKernelToUI_Instruments_HWEXEC_FileProgressDefine(int size)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            // The packet is one 4-byte int, so Length is 4 + 3 = 7.
            tmsg.Length = 7;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x07;
            // The packet is exactly 4 bytes, so BlockCopy fills it completely. A smaller array
            // would make BlockCopy throw before anything is sent.
            tmsg.Packet = new byte[4];
            // This int is copied in host byte order with no Array.Reverse, which is little-endian
            // on Windows x86/x64. It differs from the 16-bit fields further down, which are
            // reversed to big-endian. For example, 1000 is sent as E8 03 00 00.
            Buffer.BlockCopy(BitConverter.GetBytes(size), 0, tmsg.Packet, 0, 4);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
        /// <summary>
        /// Sends progress under sub ID 0x08. The percentage is not clamped, so 150 is sent as 96 00
        /// 00 00 when the host is little-endian, and -5 is sent as FB FF FF FF.
        /// </summary>
        public void FromKernelToUI_Instruments_HWEXEC_FileReportProgress(int percentage)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 7;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x08;
            tmsg.Packet = new byte[4];
            // Same host-order int layout as the size message, so the screen can read both with one
            // decoder.
            Buffer.BlockCopy(BitConverter.GetBytes(percentage), 0, tmsg.Packet, 0, 4);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
        /// <summary>
        /// Uses the same 0/1 one-byte layout as HWEXEC_File. Only sub ID 0x06 tells the two
        /// messages apart.
        /// </summary>
        public void FromKernelToUI_Instruments_HWEXEC_TARA(bool value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x06;
            tmsg.Packet = new byte[] { Convert.ToByte(value) };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a one-byte flag under 0x80/0x0C. True goes out as 01 and false as 00, so Length
        /// stays 4.
        /// </summary>
        public void FromKernelToUI_Instruments_RGS2000_CSD(bool value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x0C;
            tmsg.Packet = new byte[] { Convert.ToByte(value) };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// The caller's byte is sent as is, unlike the bool builders that can only produce 0 or 1.
        /// Any value from 0 to 255 passes, because nothing checks the range here.
        /// </summary>
        public void FromKernelToUI_Instruments_ABTGConnStatus(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x0E;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends the caller's byte as the whole payload under sub ID 0x14, with Length 4.
        /// </summary>
        public void FromKernelToUI_Instruments_Access(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x14;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Carries no data. The only difference from EndTTGReset is sub ID 0x15 against 0x16, and
        /// nothing here makes the caller send Begin before End.
        /// </summary>
        public void FromKernelToUI_Instruments_BeginTTGReset()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            // Length 3 with an empty packet means the header alone carries the meaning. The packet
            // must still be a non-null empty array so GetChecksum has something to work over.
            tmsg.Length = 3;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x15;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only message paired with BeginTTGReset. The order in which the two are sent is
        /// left to the caller.
        /// </summary>
        public void FromKernelToUI_Instruments_EndTTGReset()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 3;
            tmsg.MessageID = 0x80;
            tmsg.MessageSubID = 0x16;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// This message is sent only to the connection passed in, not to all touchscreens, so a
        /// null or closed sender means nobody gets it.
        /// </summary>
        public void FromKernelToUI_TxRFRcvd_Activity(UserConnection sender, byte source, byte value)
        {
            // A new frame is built per call even though the connection is fixed, so a frame that
            // is still queued for that connection is not altered by a later call.
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            // The source byte comes from the caller here, unlike the broadcast builders that fix
            // it at 0x06.
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            // ID 0x52 is also used by the ReceiverSettings builders further down. Sub ID 0x04 with
            // one value byte gives Length 4.
            tmsg.MessageID = 0x52;
            tmsg.MessageSubID = 0x04;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            // Direct send to one client. Use BroadcastTouchScreen instead if every screen has to
            // stay in step.
            FromKernelToUI_SendMessage(sender,tmsg);
        }

        /// <summary>
        /// Sent under 0x43/0x06 only to the given connection. The source and value bytes are copied
        /// unchanged, so the frame carries whatever source the caller passes.
        /// </summary>
        public void FromKernelToUI_DSPStatus(UserConnection sender, byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x06;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            FromKernelToUI_SendMessage(sender, tmsg);
        }

        /// <summary>
        /// The parameter is a byte, so the count sent is limited to 0..255. A caller holding a
        /// larger count has to narrow it before the call.
        /// </summary>
        public void FromKernelToUI_TxRFRcvd_RdCount(UserConnection sender, byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x52;
            tmsg.MessageSubID = 0x04;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            FromKernelToUI_SendMessage(sender,tmsg);
        }

        /// <summary>
        /// Broadcasts a one-byte selection under 0x43/0x09 and keeps the caller's source byte in
        /// the header, not the fixed 0x06.
        /// </summary>
        public void FromKernelToUI_SystemSettings_OEMSelect(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x09;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Same one-byte layout as OEMSelect but with sub ID 0x23, so the two selections travel as
        /// separate messages.
        /// </summary>
        public void FromKernelToUI_SystemSettings_RGSOEMSelect(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x43;
            // The decimal value follows the file's own convention of noting hex sub IDs in
            // decimal.
            tmsg.MessageSubID = 0x23; // 35
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
        /// <summary>
        /// Header-only command under 0x43/0x10. From one call to the next, only the source byte can
        /// differ.
        /// </summary>
        public void FromKernelToUI_SystemSettings_OEMRestore(byte source)
        {
            TMessage tmsg = new TMessage();

            // Every frame starts with sync byte 0xCC. Receivers look for it to find where a
            // message begins.
            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x10;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only request with the fixed source 0x06. Its sub ID 0x11 differs from 0x0A, which
        /// SystemSettings_Version uses to carry the version bytes themselves.
        /// </summary>
        public void FromKernelToUI_SystemSettings_RefreshVersions()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x11;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Broadcasts a one-byte path value under 0x43/0x02 with the caller's source byte.
        /// </summary>
        public void FromKernelToUI_SystemSettings_ReceiverPath(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x02;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Broadcasts a one-byte mode under 0x43/0x0E. As in the other single-byte builders, the
        /// value is not range-checked.
        /// </summary>
        public void FromKernelToUI_SystemSettings_TxMode(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x0E;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// 0x41 is the message ID of every ATELines builder in this file. This one carries no
        /// payload, so Length is 3.
        /// </summary>
        public void FromKernelToUI_ATELines_MovetoATEPage()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x41;
            tmsg.MessageSubID = 0x07;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// This capture flag uses 0x41/0x08. The transmitter and scenario capture flags use
        /// 0x54/0x0C and 0x53/0x21, so each of the three travels in its own message.
        /// </summary>
        public void FromKernelToUI_ATELines_CaptureOnOff(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x41;
            tmsg.MessageSubID = 0x08;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only clear under 0x41/0x09. ReceiverSettings_LogClear sends a similar empty frame
        /// but under 0x52/0x0E.
        /// </summary>
        public void FromKernelToUI_ATElines_LogClear()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x41;
            tmsg.MessageSubID = 0x09;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a one-byte source selection under 0x41/0x0A with the fixed source 0x06.
        /// </summary>
        public void FromKernelToUI_ATELines_ATESource(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x41;
            tmsg.MessageSubID = 0x0A;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Length 5 covers the 2-byte short. After the reverse, 300 (0x012C) goes out as 01 2C.
        /// </summary>
        public void FromKernelToUI_ATELines_GetATEReport(byte source, short value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x41;
            tmsg.MessageSubID = 0x0B;
            // The packet is sized to the two bytes that BitConverter returns for a short, so the
            // copy below fills it exactly.
            tmsg.Packet = new byte[2];
            // BitConverter gives host order, which is little-endian on Windows. The reverse turns
            // it into big-endian, so 0x0102 goes out as 01 02.
            byte[] b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 0, 2);
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// 0x54 is the message ID of every TransmitterSettings builder here, and TxExtMod uses it
        /// too. This one sends a one-byte capture flag under sub ID 0x0C.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_CaptureOnOff(byte source, byte value)
        {
             TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x0C; // 12
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// The sub ID 0xB2 is above 0x7F, so MessageSubID has to hold the full byte range. The
        /// value is one byte, giving Length 4.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TPU67FactoryCalibration(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0xB2 ; // 178
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a 2-byte pulse width under sub ID 0x9F. For example, 250 (0x00FA) goes out as 00
        /// FA.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_PulseWidth(byte source, short value)
        {
             TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x9F; // 159
            tmsg.Packet = new byte[2];
            // Big-endian like the other 16-bit fields. Negative values go out as two's complement,
            // so -1 becomes FF FF.
            byte[] b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 0, 2);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a one-byte phase noise setting under 0x54/0x0A. GetPhaseNoise below uses a
        /// different sub ID and has no payload.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_PhaseNoise(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x0A;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only request under 0x54/0x44. Only the caller's source byte changes between
        /// calls.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_GetPhaseNoise(byte source)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x44;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sent under 0x43/0x04 to the one given connection through FromKernelToUI_SendMessage, not
        /// broadcast.
        /// </summary>
        public void FromKernelToUI_SystemSettings_SelfSuppression(UserConnection sender, byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x04;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            FromKernelToUI_SendMessage(sender, tmsg);
        }

        /// <summary>
        /// The packet is a copy of the data, and Length follows its size, so 5 data bytes give
        /// Length 8. A null data array throws before anything is sent.
        /// </summary>
        public void FromKernelToUI_SystemSettings_Version(UserConnection sender, byte source, byte[] data)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            // Length is a ushort, so data longer than 65532 bytes would wrap the cast length and
            // no longer match the packet.
            tmsg.Length = (ushort)(3+data.Length);
            // Sub ID 0x0A. An empty data array gives Length 3 and a zero-length packet, the same
            // framing as the header-only messages.
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x0A;
            tmsg.Packet = new byte[data.Length];
            // The bytes are copied into a new array so that later changes to the caller's buffer
            // cannot alter the message after its checksum is computed.
            Buffer.BlockCopy(data, 0, tmsg.Packet, 0, data.Length);
            tmsg.Checksum = tmsg.GetChecksum();

            FromKernelToUI_SendMessage(sender, tmsg);
        }

        /// <summary>
        /// Header-only factory setup command under 0x54/0x3C, with the caller's source byte.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TCASFactorySetup(byte source)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x3C;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only factory setup command under 0x54/0x3D. It differs from the TCAS version only
        /// in sub ID.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_XPDRFactorySetup(byte source)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x3D;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only factory setup command under 0x54/0x42, with the caller's source byte.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_SceTypeFactorySetup(byte source)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x42; // 66
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only message under 0x54/0x3F. The source is fixed at 0x06 because this method
        /// takes no source parameter.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TCASInitGens()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x3F;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only message under 0x54/0x43, the counterpart of TCASInitGens. It also uses the
        /// fixed source 0x06.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_XPDRInitGens()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x43;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Broadcasts the frequency for one tx number under sub ID 0x00. Neither ushort is
        /// range-checked, so any value from 0 to 65535 is sent.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TxFrequency(byte source, ushort txnum, ushort value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            // There are two 2-byte fields, so 4 + 3 = 7.
            tmsg.Length = 7;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x00;
            tmsg.Packet = new byte[4];
            // Both ushorts are written big-endian. The tx number fills bytes 0–1 and the value
            // fills bytes 2–3, so txnum 2 with value 1030 gives 00 02 04 06.
            byte[] b = BitConverter.GetBytes(txnum);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 0, 2);
            // The variable b is reused for the second field. GetBytes returns a new array, so
            // reversing it does not touch the bytes already copied into the packet.
            b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 2, 2);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Uses the same four-byte packet as TxFrequency (tx number, then value, both big-endian)
        /// but with sub ID 0xB1.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_RGSTxFrequency(byte source, ushort txnum, ushort value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 7;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0xB1;
            tmsg.Packet = new byte[4];
            byte[] b = BitConverter.GetBytes(txnum);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 0, 2);
            b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 2, 2);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends two single bytes. The tx number is not checked against any generator count here,
        /// so every byte value is passed on.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TxCWPulse(byte source, byte txnum, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x01;
            // The packet is the tx number and then the value, one byte each, so Length is 5.
            tmsg.Packet = new byte[] { txnum, value };
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Uses the same two-byte packet as TxCWPulse, tx number then value, under sub ID 0x2E.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TxRiseFall(byte source, byte txnum, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x2E; //46
            tmsg.Packet = new byte[] { txnum, value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Broadcasts a one-byte power mode under 0x54/0x0B with the caller's source byte.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_PowerMode(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x0B;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// The double is narrowed to a 4-byte float before it is sent, so precision beyond float is
        /// lost. For example, 12.3 arrives as about 12.30000019.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TxPower(byte source, byte txnum, double value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            // One tx byte plus a 4-byte float makes 5, and 5 + 3 = 8.
            tmsg.Length = 8;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x03;
            // Byte 0 holds the tx number and bytes 1 to 4 hold the float. A double beyond float
            // range becomes infinity in the cast, so 1e39 is sent as the bytes of +Infinity.
            tmsg.Packet = new byte[5];
            tmsg.Packet[0] = txnum;
            // The float goes in host byte order at offset 1, after the tx number byte, with no
            // reverse. This unlike the ushort fields in this file.
            Buffer.BlockCopy(BitConverter.GetBytes((float)value), 0, tmsg.Packet, 1, 4);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Two single-byte fields, tx number then path, under sub ID 0x02, giving Length 5.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TxPath(byte source, byte txnum, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x02;
            tmsg.Packet = new byte[] { txnum, value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
        
        /// <summary>
        /// Sends the phase for one tx number. For example, txnum 1 with value 360 (0x0168) gives
        /// the packet 01 01 68.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TxPhase(byte source, byte txnum, ushort value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 6;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x04;
            // The first byte is the tx number, followed by a big-endian ushort at offsets 1–2.
            // That makes Length 3 + 3 = 6.
            tmsg.Packet = new byte[3];
            tmsg.Packet[0] = txnum;
            byte[] b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 1, 2);
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Two single-byte fields, tx number then on/off value, under sub ID 0x3E. Nothing limits
        /// the value to 0 or 1.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_SignalOnOff(byte source, byte txnum, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x3E;
            tmsg.Packet = new byte[] { txnum, value };
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Has no tx number field, so a single value applies to every generator. For example, 1090
        /// (0x0442) goes out as 04 42 under sub ID 0x0F.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_TxFrequencyAllGens(byte source, ushort value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x0F;
            tmsg.Packet = new byte[2];
            // The value is written big-endian in 2 bytes, which covers 0..65535.
            byte[] b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 0, 2);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sent only to the given connection under 0x54/0x05. The caller's array is copied, so
        /// changing it after the call does not alter this frame.
        /// </summary>
        public void FromKernelToUI_TxExtMod(UserConnection sender, byte source, byte[] data)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            // The payload size comes from the caller. An empty array gives Length 3 and an empty
            // packet, and a null array throws.
            tmsg.Length = (ushort)(3 + data.Length);
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x05;
            tmsg.Packet = new byte[data.Length];
            Buffer.BlockCopy(data, 0, tmsg.Packet, 0, data.Length);
            tmsg.Checksum = tmsg.GetChecksum();

            FromKernelToUI_SendMessage(sender, tmsg);
        }

        /// <summary>
        /// Takes no arguments. The value sent is whatever myContainer returns for index 0 at the
        /// moment of the call, so a call made just after a change broadcasts the new value.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_GetReplyDelay()
        {
            // The reply delay of index 0 is cast to short. A value outside −32768..32767 keeps
            // only its low 16 bits before it is sent.
            short subpulsenum = (short)myContainer.GetReplyDelay(0);
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            // This message is stamped with source 0x01, not the 0x06 used by the other
            // parameterless broadcasts.
            tmsg.SourceChr = 0x01;
            tmsg.Length = 5;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x28;
            tmsg.Packet = new byte[2];
            // After the reverse, the short is sent big-endian. A reply delay of 3 goes out as 00
            // 03, and 40000 becomes 9C 40 after the cast to short.
            byte[] b = BitConverter.GetBytes(subpulsenum);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 0, 2);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);

        }

        /// <summary>
        /// Broadcasts a one-byte switch state under 0x54/0x0D with the caller's source byte.
        /// </summary>
        public void FromKernelToUI_TransmitterSettings_AntennaPowerSwitch(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x54;
            tmsg.MessageSubID = 0x0D;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// The port comes first and the value second. Port 2 with value 7 gives the packet 02 07
        /// under 0x43/0x01.
        /// </summary>
        public void FromKernelToUI_SystemSettings_ScopeSetting(byte source, byte port, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.MessageID = 0x43;
            tmsg.MessageSubID = 0x01;
            tmsg.Packet = new byte[] { port, value };
            // Length is set after the packet and derived from it, so it stays right if the packet
            // layout changes. The payload is two bytes, port then value, giving Length 5.
            tmsg.Length = (ushort)(tmsg.Packet.Length + 3);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        public void FromKernelToUI_Warning_ConnectionLoss(UserConnection sender, byte source, byte[] data)
        {

        }

        /// <summary>
        /// Sends a signed mask big-endian under 0x52/0x07. For example, -2 goes out as FF FE.
        /// </summary>
        public void FromKernelToUI_ReceiverSettings_Mask(byte source, short value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 5;
            tmsg.MessageID = 0x52;
            tmsg.MessageSubID = 0x07;
            tmsg.Packet = new byte[2];
            // The mask goes out as a big-endian short in two bytes.
            byte[] b = BitConverter.GetBytes(value);
            Array.Reverse(b);
            Buffer.BlockCopy(b, 0, tmsg.Packet, 0, 2);
            tmsg.Checksum = tmsg.GetChecksum();
            
            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Header-only clear with the fixed source 0x06. It uses ID 0x52, not the ATE clear's 0x41.
        /// </summary>
        public void FromKernelToUI_ReceiverSettings_LogClear()
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 3; ;
            tmsg.MessageID = 0x52;
            tmsg.MessageSubID = 0x0E;
            tmsg.Packet = new byte[] { };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// No terminator or padding is added. An empty string gives an empty packet and Length 3,
        /// and the receiver has to take the text size from Length.
        /// </summary>
        public void FromKernelToUI_ReceiverSettings_UTCTime(byte source, string svalue)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;            
            tmsg.MessageID = 0x52;
            tmsg.MessageSubID = 0x12;
            // ASCII encoding turns any non-ASCII character into '?', so the byte count always
            // equals the string length. A null string throws ArgumentNullException.
            tmsg.Packet = Encoding.ASCII.GetBytes(svalue);
            // Length must be set after the packet here because it depends on the encoded size. For
            // example, "12:00:00" gives 8 + 3 = 11.
            tmsg.Length = (ushort)(tmsg.Packet.Length + 3);
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);

            
        }

        /// <summary>
        /// 0x53 is the message ID of every Scenario builder here. This is the only one that takes a
        /// source byte; the others use the fixed 0x06.
        /// </summary>
        public void FromKernelToUI_Scenario_CaptureOnOff(byte source, byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = source;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0x21; // 33
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
       
        /// <summary>
        /// Sends a one-byte flag under 0x53/0x1F with the fixed source 0x06.
        /// </summary>
        public void FromKernelToUI_Scenario_CannedModeSSquitter(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0x1F; // 31
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a one-byte value under 0x53/0x20. It is framed the same way as
        /// CannedModeSSquitter, and only the sub ID differs.
        /// </summary>
        public void FromKernelToUI_Scenario_Fruit(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0x20; // 32
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a one-byte value under 0x53/0x03 with the fixed source 0x06 and Length 4.
        /// </summary>
        public void FromKernelToUI_Scenario_Loop(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0x03;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a one-byte value under 0x53/0x02. It uses the same single-byte Scenario framing as
        /// Loop.
        /// </summary>
        public void FromKernelToUI_Scenario_AutoWS(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0x02;
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }

        /// <summary>
        /// Sends a one-byte value under 0x53/0x1E. The value byte is passed on without any range
        /// check.
        /// </summary>
        public void FromKernelToUI_Scenario_SlantRange(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0x1E; // 30
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
       
        /// <summary>
        /// Sends a one-byte value under 0x53/0x7D with the fixed source 0x06.
        /// </summary>
        public void FromKernelToUI_Scenario_StaticTestMode(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0x7D; // 125
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
       
        /// <summary>
        /// Sends a one-byte value under 0x53/0xB0. The sub ID is above 0x7F, like the one in
        /// TPU67FactoryCalibration.
        /// </summary>
        public void FromKernelToUI_Scenario_UTCTimeGPS(byte value)
        {
            TMessage tmsg = new TMessage();

            tmsg.SyncChr = 0xCC;
            tmsg.SourceChr = 0x06;
            tmsg.Length = 4;
            tmsg.MessageID = 0x53;
            tmsg.MessageSubID = 0xB0; // 176
            tmsg.Packet = new byte[] { value };
            tmsg.Checksum = tmsg.GetChecksum();

            BroadcastTouchScreen(tmsg);
        }
    }
}
