using System;
using System.Linq;
using System.Text;

namespace PelsaDex
{
    public static partial class FromUIToKernel
    {
        /// <summary>
        /// 0xCC 0x01 0x25 0x00 0x53 0x82 NSTrueVelocity - np.float, [m/s, NED, north +]
        /// EWTrueVelocity - np.float, [m/s, NED, east +]
        /// Latitude - np.float, radians
        /// Longitude - np.float, radians
        /// Altitude - np.float, meters
        /// VerticalSpeed - np.float, [m/s, NED, down +]
        /// MODESAA - np.uint32
        /// InputEnable - np.short
        /// Heading - - np.float, degrees [from north]  [0-360]
        /// </summary>
        public static void OwnAircraft_Position()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            // Length is the packet size plus three: 34 + 3 = 37. It must change whenever the
            // packet size changes.
            msg.Length = 37;
            msg.MessageID = 0x53;
            msg.MessageSubID = 0x82;
            msg.Packet = new byte[34];
            // Each double is narrowed to a float, so latitude and longitude in radians keep only
            // about seven significant digits.
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)frmTMain.mytools.OwnNSVelocity)), 0, msg.Packet, 0, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)frmTMain.mytools.OwnEWVelocity)), 0, msg.Packet, 4, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)frmTMain.mytools.OwnLatitude)), 0, msg.Packet, 8, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)frmTMain.mytools.OwnLongitude)), 0, msg.Packet, 12, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)frmTMain.mytools.OwnAltitude)), 0, msg.Packet, 16, 4);
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)frmTMain.mytools.OwnVerticalRate)), 0, msg.Packet, 20, 4);

            byte[] newvalue = BitConverter.GetBytes(frmTMain.mytools.OwnModeSAA);
            Array.Reverse(newvalue);
            // The four-byte fields all go through SwapFourBytes. The reversed copy built just
            // above is not the one written here.
            Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes(frmTMain.mytools.OwnModeSAA)), 0, msg.Packet, 24, 4);

            // BitConverter returns little-endian bytes on x86, so reversing them puts the most
            // significant byte first.
            newvalue = BitConverter.GetBytes(frmTMain.mytools.OwnInputEnable);
            Array.Reverse(newvalue);
            // Two big-endian bytes go at offsets 28 and 29, the gap left between the mode S
            // address and the heading.
            Buffer.BlockCopy(newvalue, 0, msg.Packet, 28, 2);

            // In legacy mode the heading is left out, but the packet stays 34 bytes and Length
            // stays 37, so bytes 30 to 33 go out as zeros.
            if (frmTMain.ScenarioMode != TPGEUtilities.eTTGScenarioMode.legacy)
            {
                Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes((float)frmTMain.mytools.OwnHeading)), 0, msg.Packet, 30, 4);
            }

            // The checksum is taken only after every field and the packet are set, so any change
            // made after this line would not be covered by it.
            msg.Checksum = msg.GetChecksum();

            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        /// <summary>
        /// 0xCC 0x01 0xA0 0x00 07 [Actual 16-char ID] only sent when the Own ID is changed and the mode is TERP or ADSB.
        /// </summary>
        public static void OwnAircraft_OwnID(string id)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.MessageID = 0xA0;
            msg.MessageSubID = 0x07;
            // ASCII encoding turns any non-ASCII character into '?', and a null id throws before
            // anything is sent.
            msg.Packet = Encoding.ASCII.GetBytes(id);
            // Length counts the packet plus three bytes and follows the actual string length, so
            // an ID that is not 16 characters is sent at its own length.
            msg.Length = (UInt16)(msg.Packet.Length+3);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        /// <summary>
        /// This message starts and stops the real-time capture of the ATE receiver FMC output.
        /// 0xCC 0x01 0x03 0x00, 0x41, MessageSubId
        /// MessageSubId:0x01=Start, 0x02=Stop
        /// </summary>
        public static void ATELines_StartStopATEFIFO(byte value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 3;
            msg.MessageID = 0x41;
            // Any value other than 0x01 sends Stop.
            if (value == 0x01)
                msg.MessageSubID = 0x01;
            else
                msg.MessageSubID = 0x02;
            // Stop and Start carry no data, so the packet is empty and Length is 0 + 3.
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        /// <summary>
        /// 0xCC 0x01 0x05 0x00, 0x41, 0x87, Response_Source
        /// Response_Source - np.uint16, ATE Index Settings
        /// ATE response browser/source selection ('1'=, '2'=, '3'=, ..., '256'=JTIDS1, '257'=JTIDS2, 'none'=none) 
        /// where Source String is 'None', 'FMC 1', 'FMC 2'... up to FMC, then JTIDS1, JTIDS2.
        /// </summary>
        public static void ATELines_ATESource(Int16 value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 5;
            msg.MessageID = 0x41;
            msg.MessageSubID = 0x87;
            msg.Packet = new byte[2];
            byte[] newvalue = BitConverter.GetBytes(value);
            // The value goes out big-endian, for example 257 is sent as 0x01 0x01.
            Array.Reverse(newvalue);
            Buffer.BlockCopy(newvalue, 0, msg.Packet, 0, 2);
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }
        /// <summary>
        /// 0xCC 0x01 0x05 0x00, 0x44, 0x0E, Transaction_Num, Value
        /// DSP Coherence Enable- boolean for each transaction (set by txnum)
        /// Min=0, Max=4, Def=0 
        /// </summary>
        public static void DSPDebug_Coherence(byte txnum, byte value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = 0x01;
            msg.Length = 5;
            msg.MessageID = 0x44;
            msg.MessageSubID = 0x0E;
            // txnum and value are sent as given, with no check against the 0 to 4 range.
            msg.Packet = new byte[2] { txnum, value };
            msg.Checksum = msg.GetChecksum();
            frmTMain.FromUIToKernel_SendMessage(msg);
        }
    }
}
