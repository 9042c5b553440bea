/*
 * Builds a TMessage, writes it as a frame and reads it back, using the layout and checks the
 * kernel relies on. Length counts ID, sub-ID, packet and checksum, so a frame is Length + 4 bytes.
 * The checksum is the byte sum, wrapping at 256, of everything before it. Parse refuses a frame at
 * the first failed check and returns null. ValidMessageId decides which ID and sub-ID pairs get
 * past the first check.
 */
using System;
using System.Linq;
using TPGEMessage;
using Xunit;

namespace Tests
{
    public class TPGEMessageTests
    {
        // As the kernel writes a frame: sync, source, length (high byte first), ID, sub-ID, packet, checksum.
        static byte[] Serialise(TMessage m)
        {
            // Four bytes precede the counted part (sync, source, two length bytes), so Length 7
            // makes an 11-byte frame.
            byte[] b = new byte[m.Length + 4];
            b[0] = m.SyncChr; b[1] = m.SourceChr; b[2] = (byte)(m.Length >> 8); b[3] = (byte)m.Length;
            b[4] = m.MessageID; b[5] = m.MessageSubID;
            // The packet starts at offset 6, right after the sub-ID, and the checksum takes the
            // last byte.
            Buffer.BlockCopy(m.Packet, 0, b, 6, m.Packet.Length);
            b[b.Length - 1] = m.Checksum;
            return b;
        }

        // As the kernel's receiver reads one back (TpgeClass): null when the frame is refused.
        static TMessage Parse(byte[] b)
        {
            TMessage m = new TMessage();
            // Checks run from cheapest to dearest: size, sync byte 0xCC, then the ID and sub-ID
            // pair.
            if (b.Length < 6 || b[0] != 0xCC || !m.ValidMessageId(b[4], b[5])) return null;
            ushort len = (ushort)((b[2] << 8) | b[3]);
            // A len under 3 cannot hold ID, sub-ID and checksum, and len + 4 past the buffer means
            // the frame was cut short.
            if (len < 3 || len + 4 > b.Length) return null;
            m.SyncChr = b[0]; m.SourceChr = b[1]; m.Length = len; m.MessageID = b[4]; m.MessageSubID = b[5];
            // The packet is len − 3 bytes, so 7 gives 4.
            m.Packet = new byte[len - 3];
            Buffer.BlockCopy(b, 6, m.Packet, 0, m.Packet.Length);
            // The checksum sits at index len + 3, which is 10 for len 7, the final byte.
            if (m.GetChecksum() != b[len + 3]) return null;
            m.Checksum = b[len + 3];
            return m;
        }

        // The front end's ScopeMode_TriggerLevel message.
        static TMessage TriggerLevel()
        {
            TMessage m = new TMessage { SyncChr = 0xCC, SourceChr = 0x01, Length = 0x07, MessageID = 0x56, MessageSubID = 0x08 };
            m.Packet = new byte[] { 0x03, 0xFF, 0, 0 };
            m.Checksum = m.GetChecksum();
            return m;
        }

        [Fact]
        public void Frame_IsSerialisedAndParsedBack()
        {
            TMessage sent = TriggerLevel();
            // 204 + 1 + 7 + 86 + 8 + 3 + 255 = 564, which wraps to 52 (0x34). The zero length high
            // byte and zero packet bytes add nothing.
            Assert.Equal(unchecked((byte)(0xCC + 0x01 + 0x07 + 0x56 + 0x08 + 0x03 + 0xFF)), sent.Checksum);
            byte[] frame = Serialise(sent);
            Assert.Equal(new byte[] { 0xCC, 0x01, 0x00, 0x07, 0x56, 0x08, 0x03, 0xFF, 0x00, 0x00, sent.Checksum }, frame);

            TMessage got = Parse(frame);
            Assert.NotNull(got);
            Assert.Equal(new object[] { sent.SyncChr, sent.SourceChr, sent.Length, sent.MessageID, sent.MessageSubID, sent.Checksum },
                         new object[] { got.SyncChr, got.SourceChr, got.Length, got.MessageID, got.MessageSubID, got.Checksum });
            Assert.Equal(sent.Packet, got.Packet);
        }

        [Fact]
        public void ShortOrCorruptFrames_AreRefused()
        {
            byte[] frame = Serialise(TriggerLevel());
            Assert.Null(Parse(new byte[] { 0xCC, 0x01, 0x00 }));
            // Dropping the checksum byte makes len + 4 exceed the buffer.
            Assert.Null(Parse(frame.Take(frame.Length - 1).ToArray()));
            // Flipping one packet bit changes the sum, so the stored checksum no longer matches.
            frame[7] ^= 0x10;
            Assert.Null(Parse(frame));
            // A new TMessage has no Packet, so GetChecksum throws rather than returning a sum.
            Assert.Throws<NullReferenceException>(() => new TMessage().GetChecksum());
        }

        [Fact]
        public void SubIds_AreCheckedAgainstTheirMessage()
        {
            TMessage m = new TMessage();
            // Sub-IDs that the kernel and the front end send, and those of the older table kept beside them.
            Assert.True(m.ValidMessageId(0x56, 0x09));   // ScopeMode TriggerMode
            Assert.True(m.ValidMessageId(0x53, 195));    // Scenario ReDefineModeSStaticModeCModeSDynamic
            Assert.True(m.ValidMessageId(0x53, 0x00));   // Scenario PlaceOwnAircraft
            Assert.True(m.ValidMessageId(0x65, 17));     // SystemStatus ReportKernelLogFail
            Assert.True(m.ValidMessageId(0x43, 0xC9));   // SystemSettings CalPulseAmp
            Assert.True(m.ValidMessageId(0x0C, 0x00));   // XPDR InitiateXPDR
            Assert.True(m.ValidMessageId(0x45, 0xEE));   // DSPDump takes any sub-ID
            // Known IDs still refuse sub-IDs outside their own list, and IDs not in the table are
            // refused outright.
            Assert.False(m.ValidMessageId(0x0C, 22));
            Assert.False(m.ValidMessageId(0x56, 14));
            Assert.False(m.ValidMessageId(0xC2, 0));
            Assert.False(m.ValidMessageId(0x52, 0x03));
            Assert.False(m.ValidMessageId(0x00, 0x00));
        }
    }
}
