/*
 * Builds framed messages and hands each one to BroadcastTouchScreen, with one public method per
 * kind of message. Every method fills a new TMessage: sync byte 0xCC, a source byte (the caller's
 * or a fixed 6), a message ID and sub ID pair, the payload, the length, and last the checksum.
 * Most payloads are the ASCII bytes of a caller's string or are empty; one carries a single raw
 * byte, and one packs an intruder record into a fixed binary layout followed by two strings.
 * Nothing is kept between calls, but two methods also set the form's ScenarioMode before sending.
 */
using System;
using System.Collections;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Text;
using System.Data;
using SoltaVel;
using TPGEMessage;
using DorbeVan;
using TPGEUtilities;

namespace BrireRex
{ 
    public partial class frmMain : System.Windows.Forms.Form
    {
        // ObjMode Messages
        public void FromKernelToUI_DME_Parameters(byte source, string svalue)
        {
            // The source byte comes from the caller, not the fixed 6 that many methods here use.
            // Message ID 89 appears in no other method in this file.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 89;
            msg.MessageSubID = 150;
            // Encoding.ASCII writes '?' for each character outside 0-127, so the byte count always
            // equals the string's length. A null svalue throws before anything is sent.
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            // Length is the payload size plus 3, so "12,34" (5 bytes) gives 8. An empty string
            // gives 3, the value the no-payload methods hardcode. In the default unchecked
            // context, the ushort cast wraps without error for payloads over 65532 bytes.
            msg.Length = (ushort)(msg.Packet.Length + 3);
            // The checksum is assigned once, after the packet and length are set. Any field
            // changed after this line would not be reflected in the stored value, so new field
            // assignments belong above it.
            msg.Checksum = msg.GetChecksum();
            // BroadcastTouchScreen is the method's only output; nothing is returned to the caller.
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_DME_Parameters    
        public void FromKernelToUI_XPDR_Queries(byte source, string svalue)
        {
            // This method opens the ID 12 family. Within it, only the sub ID tells the kinds
            // apart, and each value from 7 through 21 appears once in this file.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 12;
            msg.MessageSubID = 7;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDR_Queries    
        public void FromKernelToUI_XPDR_Type(string svalue)
        {
            // The source is hardcoded to 6, so callers cannot choose it. A 4-character string
            // gives a 4-byte payload and Length 7.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 14;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDR_Type
        public void FromKernelToUI_XPDRDBL_Parameters(string svalue)
        {
            // Sub ID 8 sits between the query (7) and the load (9). The string's ASCII bytes are
            // sent unchanged, with no separator or terminator added.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 8;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRDBL_Parameters
        public void FromKernelToUI_XPDR_SetSyncTo(byte value)
        {
            // The payload is the raw byte passed in, not its text form. A value of 5 is sent as
            // byte 0x05, not as the character '5'.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 20;
            msg.Packet = new byte[] { value };
            // One payload byte gives Length 4.
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDR_SetSyncTo
        public void FromKernelToUI_XPDR_RestoreSyncTo()
        {
            // Sub ID 21 follows the set call's 20 but carries no payload. Length is computed from
            // the empty array, which gives 3 and matches the constant that other no-payload
            // methods assign directly.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 21;
            msg.Packet = new byte[] { };
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDR_RestoreSyncTo
        public void FromKernelToUI_XPDRDBL_Load(byte source, string svalue)
        {
            // Load takes a source byte from the caller, while the matching save below always uses
            // 6. Both send the string as ASCII, with sub IDs 9 and 10.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 12;
            msg.MessageSubID = 9;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRDBL_Load
        public void FromKernelToUI_XPDRDBL_Save(string svalue)
        {
            // An empty svalue is not rejected: it yields a header-only message with Length 3.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 10;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRDBL_Save
        public void FromKernelToUI_XPDRDBL_StartTx()
        {
            // Length is set to 3 before the empty packet is assigned. The order is harmless
            // because the value is a constant and the checksum is still computed after both.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.Length = 3;
            msg.MessageID = 12;
            msg.MessageSubID = 11;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRDBL_StartTx
        public void FromKernelToUI_XPDRDBL_StopTx()
        {
            // Sub ID 12 follows start's 11. Neither method carries a payload, and both always use
            // source 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.Length = 3;
            msg.MessageID = 12;
            msg.MessageSubID = 12;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRDBL_StopTx
        public void FromKernelToUI_XPDRDBL_Settings(string svalue)
        {
            // Sub ID 13 carries the caller's text as ASCII with source 6. The payload length alone
            // sets Length, so a 10-character string gives 13.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 13;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRDBL_Settings    
        public void FromKernelToUI_XPDRITable_Parameters(string svalue)
        {
            // Sub ID 15 uses the same string-to-ASCII framing as the other ID 12 parameter
            // methods. Only the sub ID separates this one from the interference parameters below
            // (16).
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 15;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRITable_Parameters
        public void FromKernelToUI_XPDRInterf_Parameters(string svalue)
        {
            // Sub ID 16, source 6, ASCII payload. An empty string still sends a valid header-only
            // message.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 16;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRInterf_Parameters
        public void FromKernelToUI_XPDRTXBlock_UpdateFields(string svalue)
        {
            // The three ID 12 methods with sub IDs 17, 18 and 19 have the same shape as the ID 88
            // methods with sub IDs 1, 2 and 3 further down. Only the message ID and sub ID differ,
            // except that the ID 88 update takes a caller source while these always use 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 17;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRTXBlock_UpdateFields    
        public void FromKernelToUI_XPDRTXBlock_NMessages(string svalue)
        {
            // Sub ID 18 sends the caller's count text as ASCII characters, not as a binary number.
            // For example, "25" goes out as two bytes, '2' and '5'.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 18;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRTXBlock_NMessages
        public void FromKernelToUI_XPDRTXBlock_MsgUpdateField(string svalue)
        {
            // Sub ID 19 closes this group and is the highest sub ID in the ID 12 family apart from
            // the sync pair, 20 and 21.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 12;
            msg.MessageSubID = 19;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_XPDRTXBlock_MsgUpdateField

        // WI-1450 START ATTG messages
        public void FromKernelToUI_MelriTixTrafficGenerator_IntruderContent(ArrayList icollection)
        {
            // Packs one intruder row from icollection into a binary payload: a 47-byte fixed part
            // followed by two variable-length ASCII strings. The list needs at least 16 entries,
            // since entry 15 is read. Convert throws on text that does not parse or on values out
            // of range. The float fields are unboxed by cast, so each must hold a boxed float
            // exactly or an InvalidCastException is thrown.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 176;
            msg.MessageSubID = 2;
            // Entries 0 and 6 become the two trailing strings. They are encoded before the packet
            // is allocated because their byte counts set its size.
            byte[] Leg1ByteArray = Encoding.ASCII.GetBytes(icollection[0].ToString());
            byte[] Leg2ByteArray = Encoding.ASCII.GetBytes(icollection[6].ToString());
            // For example, a 2-byte first string and a 3-byte second string give 2 + 3 + 47 = 52
            // payload bytes, with the strings at offsets 47-48 and 49-51.
            msg.Packet = new byte[Leg1ByteArray.Length + Leg2ByteArray.Length + 47];
            // Intruder Index
            System.Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt32(icollection[2])), 0, msg.Packet, 0, 4);
            // Min Arrival Time
            byte[] conv = BitConverter.GetBytes(Convert.ToInt16(icollection[3]));
            // The intruder index at offsets 0-3 and all of the floats keep BitConverter's host
            // byte order. Only the two 16-bit arrival times are reversed.
            Array.Reverse(conv);// change the byte order to big endian before inserting
            // Convert.ToInt16 throws for values outside -32768 to 32767. For example, 300 (0x012C)
            // comes from BitConverter as 2C 01 on a little-endian host and is stored as 01 2C at
            // offsets 4-5.
            System.Buffer.BlockCopy(conv, 0, msg.Packet, 4, 2);
            // IntruderAddress
            byte[] byteArray = Encoding.ASCII.GetBytes(icollection[4].ToString().PadRight(6, ' '));
            // PadRight only lengthens short text, so "A1" becomes "A1" followed by four spaces.
            // Longer text is not trimmed, but only its first 6 bytes are copied into offsets 6-11,
            // and the rest is dropped.
            System.Buffer.BlockCopy(byteArray, 0, msg.Packet, 6, 6);
            // Max Arrival Time
            conv = BitConverter.GetBytes(Convert.ToInt16(icollection[5]));
            // The max arrival time gets the same Int16 conversion and two-byte reversal as the min
            // arrival time and lands at offsets 12-13.
            Array.Reverse(conv);// change the byte order to big endian before inserting
            System.Buffer.BlockCopy(conv, 0, msg.Packet, 12, 2);
            // OnGround
            msg.Packet[14] = Convert.ToByte(icollection[7]);
            // Latitude
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[8]), 0, msg.Packet, 15, 4);
            // Longitude
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[9]), 0, msg.Packet, 19, 4);
            // EastVelocity
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[10]), 0, msg.Packet, 23, 4);
            // NorthVelocity
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[11]), 0, msg.Packet, 27, 4);
            // VerticalVelocity
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[12]), 0, msg.Packet, 31, 4);
            // Altitude
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[13]), 0, msg.Packet, 35, 4);
            // Heading
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[15]), 0, msg.Packet, 39, 4);
            // IntruderType
            msg.Packet[43] = Convert.ToByte(icollection[14]);
            // Row Number
            msg.Packet[44] = Convert.ToByte(icollection[1]);
            // Leg1Length
            msg.Packet[45] = (byte)Leg1ByteArray.Length;
            // Leg2Length
            msg.Packet[46] = (byte)Leg2ByteArray.Length;
            // Leg1
            System.Buffer.BlockCopy(Leg1ByteArray, 0, msg.Packet, 47, Leg1ByteArray.Length);
            // Leg2
            System.Buffer.BlockCopy(Leg2ByteArray, 0, msg.Packet, 47 + Leg1ByteArray.Length, Leg2ByteArray.Length);
            // The rest of the layout, traced from the copies above: offset 14 is the on-ground
            // byte. Offsets 15-42 hold seven floats, with the heading from entry 15 placed after
            // the altitude from entry 13. Offset 43 is the type from entry 14, offset 44 the row
            // from entry 1, and offsets 45-46 the two string byte counts. Convert.ToByte throws
            // above 255, but the count casts wrap: a 300-byte string is recorded as 44 while all
            // 300 bytes are still copied. The earlier example gives Length 52 + 3 = 55.
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END  FromKernelToUI_MelriTixTrafficGenerator_IntruderContent    
        public void FromKernelToUI_MelriTixTrafficGenerator_VCOMConnectOnOff(byte value)
        {
            // Besides sending, this method sets the form's ScenarioMode to RUN before the message
            // is built, whatever the value byte is. The mode change happens on every call,
            // including repeated ones.
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            // Length is hardcoded to 4 to match the one-byte payload assigned below, so it must
            // change if the payload ever does.
            msg.Length = 4;
            msg.MessageID = 176;
            msg.MessageSubID = 9;
            //WI-1217 START
            // Set the Scenario Mode to run
            ScenarioMode = TPGEUtilities.eTTGScenarioMode.RUN;
            //WI-1217 END
            msg.Packet = new byte[] { value };
            // The checksum is taken after the packet is set, which keeps the same last-step order
            // as the methods that compute Length.
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_MelriTixTrafficGenerator_VCOMConnectOnOff
        // WI-1450 END ATTG messages

        public void FromKernelToUI_System_PN(byte source)
        {
            // Every payload-free ID 67 method in this file takes its source from the caller and
            // sends only the header with Length 3. They differ from one another solely by sub ID.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 11;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_PN
        public void FromKernelToUI_System_SN(byte source)
        {
            // This method shares its name stem with SetSN below. That method uses sub ID 25 and
            // carries ASCII text; this one, sub ID 20, sends only the header.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 20;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_SN
        public void FromKernelToUI_System_HW(byte source)
        {
            // Sub ID 21 is also used in the ID 12 family. The two do not clash because the message
            // ID is part of the pair.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 21;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } //  END FromKernelToUI_System_HW
        public void FromKernelToUI_System_SW(byte source)
        {
            // Sub ID 22 follows the other header-only ID 67 requests, with the same caller source
            // and fixed Length 3.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 22;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_SW
        public void FromKernelToUI_System_Features(byte source)
        {
            // Sub IDs 29 through 34, 36 and 37 are all taken in the ID 67 family, and 35 is not
            // used by any method here. A new sub ID should be checked against this whole file.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 32;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }  // END FromKernelToUI_System_Features
        public void FromKernelToUI_System_RequestRGSEmulatorVersion(byte source)
        {
            // Request and set form a pair. Sub ID 33 carries nothing and takes the caller's
            // source, while sub ID 34 below carries ASCII text and always uses source 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 33;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_RequestRGSEmulatorVersion
        public void FromKernelToUI_System_SetRGSEmulatorVersion(string svalue)
        {
            // The text goes out as-is. For example, "1.2" gives a 3-byte payload and Length 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 67;
            msg.MessageSubID = 34;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } //  Set FromKernelToUI_System_SetRGSEmulatorVersion
        public void FromKernelToUI_System_RequestMSAddressFormat(byte source)
        {
            // Like the version request above, this request takes the caller's source and carries
            // no payload. Its setter below uses sub ID 37 and a fixed source of 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 36;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } //  Set FromKernelToUI_System_RequestMSAddressFormat
        public void FromKernelToUI_System_SetMSAddressFormat(string svalue)
        {
            // The format text is sent as ASCII with Length equal to its byte count plus 3. An
            // empty string is sent as a header-only message.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 67;
            msg.MessageSubID = 37;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } //  Set FromKernelToUI_System_SetMSAddressFormat

        public void FromKernelToUI_System_MadeIn(byte source)
        {
            // Sub ID 23 sits just below the string setters, which run from 24 to 28. Unlike them,
            // it carries no payload.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 23;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_MadeIn
        public void FromKernelToUI_System_SetPN(byte source, string svalue)
        {
            // The setters with sub IDs 24 to 28 take both a source and a string and send the
            // string as ASCII. This method applies no validation or length limit of its own.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 67;
            msg.MessageSubID = 24;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_SetPN 
        public void FromKernelToUI_System_SetSN(byte source, string svalue)
        {
            // Sub ID 25 uses the same framing as the other setters. The caller's source byte is
            // passed through without any check.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 67;
            msg.MessageSubID = 25;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_SetSN
        public void FromKernelToUI_System_SetPKey(byte source, string svalue) // WI-1217
        {
            // Sub ID 26. The string is encoded byte for byte, so characters outside ASCII reach
            // the payload as '?'.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 67;
            msg.MessageSubID = 26;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_SetPKey
        public void FromKernelToUI_System_SetPassword(byte source, string svalue)
        {
            // Sub ID 27. The text goes into the payload as its plain ASCII bytes; this method
            // applies no transformation.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 67;
            msg.MessageSubID = 27;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_SetPassword
        //---------------------------------------------------------------------------------------------------------
        public void FromKernelToUI_System_SetServiceEndPoint(byte source, string svalue)
        {
            // Sub ID 28 is the last of the string setters. Its Length follows the payload, e.g. a
            // 20-character string gives 23.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 67;
            msg.MessageSubID = 28;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_SetServiceEndPoint
        public void FromKernelToUI_System_CalibDate(byte source)
        {
            // Sub ID 5 is the lowest sub ID used in the ID 67 family here. Like the other
            // requests, it sends only the header.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 5;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_CalibDate
        public void FromKernelToUI_System_Versions(byte source)
        {
            // Sub ID 13 is a header-only request with the caller's source.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 13;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_System_Versions
        public void FromKernelToUI_System_Error_Query(byte source)
        {
            // The error query (29) and the clear below (30) are adjacent sub IDs. Both are
            // header-only with Length 3.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 29;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }  // END FromKernelToUI_System_Error_Query
        public void FromKernelToUI_Clear_System_Error(byte source)
        {
            // The clear request carries no payload, so nothing in the message itself says which
            // error it refers to.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 30;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }  // END FromKernelToUI_Clear_System_Error
        public void FromKernelToUI_OPT_Query(byte source)
        {
            // Sub ID 31 completes the run 29 to 34 of header-only or paired requests in the ID 67
            // family.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 67;
            msg.MessageSubID = 31;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }  // END FromKernelToUI_OPT_Query
        //---------------------------------------------------------------------------------------------------------
        public void FromKernelToUI_Settings_PathLoss(string svalue)
        {
            // This method is sent under ID 67 (sub ID 12) with source 6, even though it is grouped
            // apart from the system methods above. Its string payload follows the same length
            // rule.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 67;
            msg.MessageSubID = 12;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_Settings_PathLoss
        //---------------------------------------------------------------------------------------------------------
        public void FromKernelToUI_TXBlock_UpdateFields(byte source, string svalue)
        {
            // This method opens the ID 88 family. Across the TX block and MLat methods, sub IDs 1
            // to 13 each appear once. Only this update takes a caller source.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 88;
            msg.MessageSubID = 1;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_TXBlock_UpdateFields
        public void FromKernelToUI_TXBlock_NMessages(string svalue)
        {
            // Sub ID 2 with source 6. As with the ID 12 count method, the count travels as ASCII
            // digits, not as a binary value.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 2;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_TXBlock_NMessages
        public void FromKernelToUI_TXBlock_MsgUpdateField(string svalue)
        {
            // Sub ID 3 sends one field update as ASCII text under source 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 3;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_TXBlock_MsgUpdateField
        public void FromKernelToUI_TXBlock_Load(byte source, string svalue)
        {
            // Load (sub ID 4) takes the caller's source, while save (5) always uses 6. This is the
            // same split as the ID 12 load and save pair.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 88;
            msg.MessageSubID = 4;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_TXBlock_Load
        public void FromKernelToUI_TXBlock_Save(string svalue)
        {
            // Sub ID 5. An empty svalue is sent rather than rejected.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 5;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_TXBlock_Save
        public void FromKernelToUI_TXBlock_StartTest(byte source)
        {
            // Start test uses sub ID 12, out of sequence with 1 to 5 above. It is header-only with
            // the caller's source, like the MLat start (13) below.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 88;
            msg.MessageSubID = 12;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END  FromKernelToUI_TXBlock_StartTest
        //----------------------------------------------------------------------------
        // MLAT
        //----------------------------------------------------------------------------
        public void FromKernelToUI_MLat_Load(byte source, string svalue)
        {
            // The MLat methods continue the ID 88 sub IDs from 6 to 11. Load again takes the
            // caller's source.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 88;
            msg.MessageSubID = 6;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_MLat_Load
        public void FromKernelToUI_MLat_Save(string svalue)
        {
            // Sub ID 7 with a fixed source of 6. The string's ASCII bytes form the whole payload.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 7;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_MLat_Save
        public void FromKernelToUI_MLat_UpdateFields(String svalue)
        {
            // The String parameter is the same type as string, so this method behaves like the
            // other string senders; only sub ID 8 differs.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 8;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_MLat_UpdateFields    
        public void FromKernelToUI_MLat_NMessages(string svalue)
        {
            // Sub ID 9 carries the count as ASCII text under source 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 9;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_MLat_NMessages    
        public void FromKernelToUI_MLat_ATCRBSPulses(string svalue)
        {
            // Sub ID 10. The pulse description is sent as plain ASCII, with no binary encoding in
            // this method.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 10;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_MLat_ATCRBSPulses    
        public void FromKernelToUI_MLat_ModeSPulses(string svalue)
        {
            // Sub ID 11 is the last ID 88 string sender. Its payload framing is identical to sub
            // ID 10 above.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 88;
            msg.MessageSubID = 11;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_MLat_ModeSPulses    
        public void FromKernelToUI_MLat_StartTest(byte source)
        {
            // Sub ID 13 is the highest in the ID 88 family. It is header-only and takes the
            // caller's source.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 88;
            msg.MessageSubID = 13;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END  FromKernelToUI_MLat_StartTest

        //----------------------------------------------------------------------------
        // SSR-MS
        //----------------------------------------------------------------------------
        public void FromKernelToUI_SFruitTable_StartTest(byte source)
        {
            // Message ID 192 has four methods in this file. This start request is sub ID 3,
            // header-only, with the caller's source.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 192;
            msg.MessageSubID = 3;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END  FromKernelToUI_SFruitTable_StartTest
        public void FromKernelToUI_SFruitTable_UpdateFields(string svalue)
        {
            // Sub ID 0 is used only here in the whole file. The string goes out as ASCII under
            // source 6.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 192;
            msg.MessageSubID = 0;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_SFruitTable_UpdateFields
        public void FromKernelToUI_SFruitTable_Load(byte source, string svalue)
        {
            // Load (sub ID 1) takes a caller source, and save (2) always uses 6. This matches the
            // other load and save pairs.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.MessageID = 192;
            msg.MessageSubID = 1;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_SFruitTable_Load
        public void FromKernelToUI_SFruitTable_Save(string svalue)
        {
            // Sub ID 2. Length follows the payload, so a 7-character string gives 10.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.MessageID = 192;
            msg.MessageSubID = 2;
            msg.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END FromKernelToUI_SFruitTable_Save

        //----------------------------------------------------------------------------
        // RTCA 317
        //----------------------------------------------------------------------------
        public void FromKernelToUI_RTCA317_StartScenario(byte source)
        {
            // Message ID 193 has two methods in this file. Start takes the caller's source and
            // sends only the header.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = 193;
            msg.MessageSubID = 1;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END  FromKernelToUI_RTCA317_StartScenario

        public void FromKernelToUI_RTCA317_StopScenario()
        {
            // Stop always uses source 6, while start takes the caller's source. Stopping also sets
            // ScenarioMode to RUN, the same value the connect method above assigns, so after
            // either call the mode reads RUN.
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 6;
            msg.Length = 3;
            msg.MessageID = 193;
            msg.MessageSubID = 2;
            ScenarioMode = TPGEUtilities.eTTGScenarioMode.RUN; // Set the scenario mode to run - WI 1217
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        } // END  FromKernelToUI_RTCA317_StopScenario
    }
}
