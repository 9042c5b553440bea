/*
 * Encodes intruder descriptions for static and dynamic transponder modes, plus a count of dynamic
 * intruders, into MessageID 0x70 messages and passes each to BroadcastTouchScreen. Every method
 * fills a fixed-size packet at hard-coded offsets, sets Length to the packet size plus three and
 * computes the checksum once the packet is complete. Int16 fields are reversed after BitConverter,
 * so they go out in the opposite of host byte order; the int and the doubles, narrowed to float,
 * are copied in host order. The A and C variants share one byte layout and differ only in sub-ID.
 * The S variants insert three extra bytes that shift every later offset by three.
 */
using System;
using System.Text;
using TPGEMessage;
using GarneVik;

namespace BrireRex
{
    public partial class frmMain
    {


        
        //-------------------------------------------------------------------------
        //static mode transponder messages        
        
        //C message
        public void FromKernelToUI_HWEXEC_StaticModeCMessage(Int16 nintruder, byte board, int modea, byte ws1, byte ws2, byte replyantenna, byte replyquadrant, Int16 power, double range, double bearing, double altitude, byte acmode, Int16 startingat, Int16 stoppingat, byte lastone)
        {
            // Static C/A packet layout (31 bytes): 0-1 nintruder, 2-5 modea, 6 ws1, 7 ws2, 8
            // replyantenna, 9 replyquadrant, 10-11 power, 12-15 range, 16-19 bearing, 20-23
            // altitude, 24 board, 25 acmode, 26-27 startingat, 28-29 stoppingat, 30 lastone. The
            // parameter order does not follow the byte order, so board is written near the end
            // although it is the second argument.
            byte[] tempArray = new byte[2];
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            // Length 34 is the 31-byte packet plus three. Length and the array size below must
            // change together if a field is added.
            txMessage.Length = 34;
            txMessage.MessageID = 0x70;
            txMessage.MessageSubID = 0x17;
            txMessage.Packet = new byte[34 - 3];

            // BitConverter yields host order and Array.Reverse swaps it. On a little-endian host,
            // nintruder 258 (0x0102) goes out as 0x01, 0x02, most significant byte first.
            tempArray = BitConverter.GetBytes(nintruder);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 0, tempArray.Length );            

            // modea is copied as four bytes without reversal, so it keeps host order. On a
            // little-endian host 0x1234 becomes 34 12 00 00, the opposite order from the Int16
            // fields.
            Buffer.BlockCopy(BitConverter.GetBytes(modea), 0, txMessage.Packet, 2, 4);
            txMessage.Packet[6] = ws1;
            txMessage.Packet[7] = ws2;
            txMessage.Packet[8] = replyantenna;
            txMessage.Packet[9] = replyquadrant;
            // power gets the same reversal as nintruder, so both Int16 fields share one byte
            // order.
            tempArray = BitConverter.GetBytes(power);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 10, tempArray.Length);
            // Each double is narrowed to float and sent as 4 bytes, so precision drops to single;
            // for example, range 12.3456789 is sent as the nearest float, about 12.345679.
            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, txMessage.Packet, 12, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, txMessage.Packet, 16, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, txMessage.Packet, 20, 4);
            txMessage.Packet[24] = board;
            txMessage.Packet[25] = acmode;
            // startingat and stoppingat are reversed like the other Int16 fields and fill bytes
            // 26-29.
            tempArray = BitConverter.GetBytes(startingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 26, tempArray.Length);
            tempArray = BitConverter.GetBytes(stoppingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 28, tempArray.Length);
            // Index 30 is the last slot of the 31-byte packet. Writing any higher index here would
            // throw IndexOutOfRangeException.
            txMessage.Packet[30] = lastone;

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //A message
        public void FromKernelToUI_HWEXEC_StaticModeAMessage(Int16 nintruder, byte board, int modea, byte ws1, byte ws2, byte replyantenna, byte replyquadrant, Int16 power, double range, double bearing, double altitude, byte acmode, Int16 startingat, Int16 stoppingat, byte lastone)
        {
            byte[] tempArray = new byte[2];
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 34;
            txMessage.MessageID = 0x70;
            // This method builds the same layout and length as the static C message; only sub-ID
            // 0x27 instead of 0x17 tells them apart.
            txMessage.MessageSubID = 0x27;
            txMessage.Packet = new byte[34 - 3];

            tempArray = BitConverter.GetBytes(nintruder);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 0, tempArray.Length);

            Buffer.BlockCopy(BitConverter.GetBytes(modea), 0, txMessage.Packet, 2, 4);
            txMessage.Packet[6] = ws1;
            txMessage.Packet[7] = ws2;
            txMessage.Packet[8] = replyantenna;
            txMessage.Packet[9] = replyquadrant;
            tempArray = BitConverter.GetBytes(power);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 10, tempArray.Length);
            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, txMessage.Packet, 12, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, txMessage.Packet, 16, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, txMessage.Packet, 20, 4);
            txMessage.Packet[24] = board;
            txMessage.Packet[25] = acmode;
            tempArray = BitConverter.GetBytes(startingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 26, tempArray.Length);
            tempArray = BitConverter.GetBytes(stoppingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 28, tempArray.Length);            
            txMessage.Packet[30] = lastone;
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //S message
        public void FromKernelToUI_HWEXEC_StaticModeSMessage(Int16 nintruder, byte board, int modesaa, byte riaq1, byte riaq0, byte sl, byte ca, byte vs, byte replyantenna, byte replyquadrant, Int16 power, double range, double bearing, double altitude, byte acmode, Int16 startingat, Int16 stoppingat, byte lastone)
        {
            // Static S layout (34 bytes): 0-1 nintruder, 2-5 modesaa, 6 riaq1, 7 riaq0, 8 sl, 9
            // ca, 10 vs, 11 replyantenna, 12 replyquadrant, 13-14 power, 15-18 range, 19-22
            // bearing, 23-26 altitude, 27 board, 28 acmode, 29-30 startingat, 31-32 stoppingat, 33
            // lastone.
            byte[] tempArray = new byte[2];
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 37;
            txMessage.MessageID = 0x70;
            txMessage.MessageSubID = 0x18;
            txMessage.Packet = new byte[37 - 3];

            tempArray = BitConverter.GetBytes(nintruder);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 0, tempArray.Length);

            Buffer.BlockCopy(BitConverter.GetBytes(modesaa), 0, txMessage.Packet, 2, 4);
            // Five bytes at 6-10 take the place of the two ws bytes of the C/A layout. That is why
            // every later offset here is three higher than in the C/A methods, for example power
            // at 13 rather than 10.
            txMessage.Packet[6] = riaq1;
            txMessage.Packet[7] = riaq0;
            txMessage.Packet[8] = sl;
            txMessage.Packet[9] = ca;
            txMessage.Packet[10] = vs;
            txMessage.Packet[11] = replyantenna;
            txMessage.Packet[12] = replyquadrant;
            tempArray = BitConverter.GetBytes(power);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 13, tempArray.Length);
            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, txMessage.Packet, 15, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, txMessage.Packet, 19, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, txMessage.Packet, 23, 4);
            txMessage.Packet[27] = board;
            txMessage.Packet[28] = acmode;
            tempArray = BitConverter.GetBytes(startingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 29, tempArray.Length);
            tempArray = BitConverter.GetBytes(stoppingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 31, tempArray.Length);
            txMessage.Packet[33] = lastone;

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //number of dynamics
        public void FromKernelToUI_HWEXEC_NumberDynamics(Int16 ndynamics)
        {
            byte[] tempArray = new byte[2];
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 5;
            txMessage.MessageID = 0x70;
            txMessage.MessageSubID = 0x19;
            // The two-byte payload carries only the reversed Int16 count, so Length is 5. A count
            // of 3 goes out as 0x00, 0x03 on a little-endian host.
            txMessage.Packet = new byte[2];

            tempArray = BitConverter.GetBytes(ndynamics);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 0, tempArray.Length);
            
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Dynamic mode C messages
        public void FromKernelToUI_HWEXEC_DynamicModeCMessage(Int16 nintruder, byte board, int modea, byte ws1, byte ws2, byte replyantenna, byte replyquadrant, Int16 power, double range, double bearing, double altitude, double velocity, double verticalspeed, double track, Int16 startingat, Int16 stoppingat, byte acmode, byte enable, byte doreply, byte dosquitter, byte lastone)
        {
            // Dynamic C/A layout (46 bytes): bytes 0-23 match the static C/A layout, then 24-27
            // velocity, 28-31 verticalspeed and 32-35 track as floats, 36-37 startingat, 38-39
            // stoppingat, 40 board, 41 acmode, 42 enable, 43 doreply, 44 dosquitter, 45 lastone.
            byte[] tempArray = new byte[2];
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 49;
            txMessage.MessageID = 0x70;
            txMessage.MessageSubID = 0x1a;
            txMessage.Packet = new byte[49 - 3];

            tempArray = BitConverter.GetBytes(nintruder);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 0, tempArray.Length);
            
            Buffer.BlockCopy(BitConverter.GetBytes(modea), 0, txMessage.Packet, 2, 4);
            txMessage.Packet[6] = ws1;
            txMessage.Packet[7] = ws2;
            txMessage.Packet[8] = replyantenna;
            txMessage.Packet[9] = replyquadrant;
            tempArray = BitConverter.GetBytes(power);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 10, tempArray.Length);
            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, txMessage.Packet, 12, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, txMessage.Packet, 16, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, txMessage.Packet, 20, 4);
            // velocity, verticalspeed and track are narrowed to float and copied in host order,
            // like range, bearing and altitude before them.
            Buffer.BlockCopy(BitConverter.GetBytes((float)velocity), 0, txMessage.Packet, 24, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)verticalspeed), 0, txMessage.Packet, 28, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)track), 0, txMessage.Packet, 32, 4);
            tempArray = BitConverter.GetBytes(startingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 36, tempArray.Length);
            tempArray = BitConverter.GetBytes(stoppingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 38, tempArray.Length);
            // In the dynamic layout, board and acmode come after the timing fields, whereas in the
            // static layout they come before them. Offsets therefore cannot be copied from one
            // layout to the other.
            txMessage.Packet[40] = board;
            txMessage.Packet[41] = acmode;
            txMessage.Packet[42] = enable;
            txMessage.Packet[43] = doreply;
            txMessage.Packet[44] = dosquitter;
            txMessage.Packet[45] = lastone;

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Dynamic mode A messages
        public void FromKernelToUI_HWEXEC_DynamicModeAMessage(Int16 nintruder, byte board, int modea, byte ws1, byte ws2, byte replyantenna, byte replyquadrant, Int16 power, double range, double bearing, double altitude, double velocity, double verticalspeed, double track, Int16 startingat, Int16 stoppingat, byte acmode, byte enable, byte doreply, byte dosquitter, byte lastone)
        {
            byte[] tempArray = new byte[2];
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 49;
            txMessage.MessageID = 0x70;
            // The layout is the same 46 bytes as the dynamic C message; only sub-ID 0x26 instead
            // of 0x1a differs.
            txMessage.MessageSubID = 0x26;
            txMessage.Packet = new byte[49 - 3];

            tempArray = BitConverter.GetBytes(nintruder);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 0, tempArray.Length);

            Buffer.BlockCopy(BitConverter.GetBytes(modea), 0, txMessage.Packet, 2, 4);
            txMessage.Packet[6] = ws1;
            txMessage.Packet[7] = ws2;
            txMessage.Packet[8] = replyantenna;
            txMessage.Packet[9] = replyquadrant;
            tempArray = BitConverter.GetBytes(power);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 10, tempArray.Length);
            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, txMessage.Packet, 12, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, txMessage.Packet, 16, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, txMessage.Packet, 20, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)velocity), 0, txMessage.Packet, 24, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)verticalspeed), 0, txMessage.Packet, 28, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)track), 0, txMessage.Packet, 32, 4);
            tempArray = BitConverter.GetBytes(startingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 36, tempArray.Length);
            tempArray = BitConverter.GetBytes(stoppingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 38, tempArray.Length);
            txMessage.Packet[40] = board;
            txMessage.Packet[41] = acmode;
            txMessage.Packet[42] = enable;
            txMessage.Packet[43] = doreply;
            txMessage.Packet[44] = dosquitter;
            txMessage.Packet[45] = lastone;

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }


        //Dynamic mode S messages
        public void FromKernelToUI_HWEXEC_DynamicModeSMessage(Int16 nintruder, byte board, int modesaa, byte riaq1, byte riaq0, byte sl, byte ca, byte vs, byte replyantenna, byte replyquadrant, Int16 power, double range, double bearing, double altitude, double velocity, double verticalspeed, double track, Int16 startingat, Int16 stoppingat, byte acmode, byte enable, byte doreply, byte dosquitter, byte lastone)
        {
            byte[] tempArray = new byte[2];
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 52;
            txMessage.MessageID = 0x70;
            txMessage.MessageSubID = 0x1b;
            // Dynamic S layout (49 bytes) is the dynamic C/A layout with the same three-byte shift
            // as the static S message: velocity 27, verticalspeed 31, track 35, startingat 39,
            // stoppingat 41, then board 43 through lastone 48.
            txMessage.Packet = new byte[52 - 3];

            tempArray = BitConverter.GetBytes(nintruder);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 0, tempArray.Length);
            
            Buffer.BlockCopy(BitConverter.GetBytes(modesaa), 0, txMessage.Packet, 2, 4);
            txMessage.Packet[6] = riaq1;
            txMessage.Packet[7] = riaq0;
            txMessage.Packet[8] = sl;
            txMessage.Packet[9] = ca;
            txMessage.Packet[10] = vs;
            txMessage.Packet[11] = replyantenna;
            txMessage.Packet[12] = replyquadrant;
            tempArray = BitConverter.GetBytes(power);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 13, tempArray.Length);
            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, txMessage.Packet, 15, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, txMessage.Packet, 19, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, txMessage.Packet, 23, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)velocity), 0, txMessage.Packet, 27, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)verticalspeed), 0, txMessage.Packet, 31, 4);
            Buffer.BlockCopy(BitConverter.GetBytes((float)track), 0, txMessage.Packet, 35, 4);
            tempArray = BitConverter.GetBytes(startingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 39, tempArray.Length);
            tempArray = BitConverter.GetBytes(stoppingat);
            Array.Reverse(tempArray);
            Buffer.BlockCopy(tempArray, 0, txMessage.Packet, 41, tempArray.Length);            
            txMessage.Packet[43] = board;
            txMessage.Packet[44] = acmode;
            txMessage.Packet[45] = enable;
            txMessage.Packet[46] = doreply;
            txMessage.Packet[47] = dosquitter;
            // Index 48 is the final slot of the 49-byte packet, which matches Length 52 set above.
            txMessage.Packet[48] = lastone;

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

    }
}
