using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;

using ATC1400A;
using MELRITIX;
using TPGEMessage;
using TPGEUtilities;
using SoltaVel;
using DorbeVan;
using ListenerClass;

using GarneVik;

namespace BrireRex
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class frmMain : Form
    {
        #region Kernel to UI    
        
        #region Scenario Methods        
        /// <summary>
        /// Builds and broadcasts the static Mode S intruder message (ID 0x53, sub ID 0x18): 63
        /// fixed bytes, then the coordination reply text, then the one-shot text. Both strings must
        /// be non-null, because Encoding.ASCII.GetBytes throws on null.
        /// </summary>
        public void FromKernelToUI_Scenario_StaticModeSMessage(short nintruder,byte enable,byte board,int modesaa,byte riaq1,byte riaq0,byte sl,byte cc,byte vs,byte replyantenna, short replypower, short squitterpower, 
		                                  double range, double bearing, double altitude, byte acmode, byte replyprobability, byte squitterprobability, double starttime, double stoptime, double t1coord, double t2coord, string coordreply, double toneshot,
            string oneshot, byte doreply, byte replycriteria2, byte aqreply, byte trkreply, byte docoordreply, byte replyto, byte oneshotbytime, byte replycriteria1)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x18;

            // ASCII gives exactly one byte per character, and any non-ASCII character becomes '?'.
            // The byte count therefore equals the string length, which is what the length bytes at
            // 61 and 62 record.
            byte [] aux_CoordReplyStr = System.Text.Encoding.ASCII.GetBytes(coordreply);
            byte [] aux_OneShot = System.Text.Encoding.ASCII.GetBytes(oneshot);

            // Total size is 63 fixed bytes plus the two strings. For example, coordreply "AB" and
            // oneshot "XYZ" give 2 + 3 + 63 = 68 bytes, and Length then becomes 71.
            tm.Packet = new byte[aux_CoordReplyStr.Length + aux_OneShot.Length + 63];

            // The intruder number is the only multi-byte field here that is reversed, so on a
            // little-endian host it goes out high byte first. For example, 0x0102 is sent as 01
            // 02.
            byte[] tmpIntruder = System.BitConverter.GetBytes((nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Intruder 2 bytes
            tm.Packet[2] = enable;                                                              // Change Enable Status
            tm.Packet[3] = board;                                                               // Board ID to use  0=1,1=2,2=3,3=4,4=1-2,5=3-4,6=all 4

            // SAA, range, bearing, altitude and the five times are copied without reversing, so
            // they keep the host's byte order. Only the 2-byte shorts are swapped.
            Buffer.BlockCopy(BitConverter.GetBytes(modesaa), 0, tm.Packet, 4, 4);              // SAA Setting
            tm.Packet[8] = riaq1;                                                               // RI AQ 1    
            tm.Packet[9] = riaq0;                                                               // RI AQ 0    

            tm.Packet[10] = sl;                                                                 // SL
            tm.Packet[11] = cc;                                                                 // CC
            tm.Packet[12] = vs;                                                                 // Vs
            tm.Packet[13] = replyantenna;                                                       // Reply Antenna   

            // tmpIntruder is reused as scratch space. Each short is reversed separately, so reply
            // power and squitter power follow the same byte order as the intruder number.
            tmpIntruder = System.BitConverter.GetBytes((replypower));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 14, 2);                                  // RP 2 bytes

            tmpIntruder = System.BitConverter.GetBytes((squitterpower));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet,16, 2);                                  // SP 2 bytes

            // Doubles are narrowed to 4-byte floats, so values beyond float precision are rounded
            // before they are sent.
            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, tm.Packet,18, 4);          // Range
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, tm.Packet,22, 4);        // Bearing
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, tm.Packet,26, 4);       // Altitude

            tm.Packet[30] = acmode;                                                             // AC-Mode                               
            tm.Packet[31] = replyprobability;                                                   // RP %                     
            tm.Packet[32] = squitterprobability;                                                // SP %                     

            tm.Packet[33] = doreply;                                                            // Reply ?                     
            tm.Packet[34] = replycriteria2;                                                     // Reply Condition                     
            tm.Packet[35] = aqreply;                                                            // Reply AQ                     
            tm.Packet[36] = trkreply;                                                           // Reply TRK                     
            tm.Packet[37] = docoordreply;                                                       // Reply Format                     
            tm.Packet[38] = replyto;                                                            // Reply to ANT/ANT?                     
            tm.Packet[39] = oneshotbytime;                                                      // OneShot with Time?                     
            tm.Packet[40] = replycriteria1;                                                     // Reply criteria #1, : ( 0 = Reply, 1 = No Reply )

            // The five time fields sit back to back from offset 41 to 60. Offset 61 must stay free
            // for the coordination reply length.
            Buffer.BlockCopy(BitConverter.GetBytes((float)starttime), 0, tm.Packet,41, 4);      // Starting At
            Buffer.BlockCopy(BitConverter.GetBytes((float)stoptime), 0, tm.Packet,45, 4);       // Stopping At
            Buffer.BlockCopy(BitConverter.GetBytes((float)t1coord), 0, tm.Packet,49, 4);        // T1 Coordination
            Buffer.BlockCopy(BitConverter.GetBytes((float)t2coord), 0, tm.Packet,53, 4);        // T2 Coordination
            Buffer.BlockCopy(BitConverter.GetBytes((float)toneshot), 0, tm.Packet,57, 4);       // T1 OneShot

            // The one-byte length holds 0 to 255. A string longer than 255 bytes would not fit,
            // because the cast keeps only the low 8 bits.
            tm.Packet[61] = (byte)aux_CoordReplyStr.Length;                                    // CoordData
            tm.Packet[62] = (byte)aux_OneShot.Length;                                         // OneShotData
            Buffer.BlockCopy(aux_CoordReplyStr, 0, tm.Packet,63, aux_CoordReplyStr.Length);      // CoordData
            // The one-shot text starts right after the coordination reply text. A reader finds it
            // at offset 63 plus the value stored in byte 61.
            Buffer.BlockCopy(aux_OneShot, 0, tm.Packet,63 + aux_CoordReplyStr.Length, aux_OneShot.Length);     // OneShotData

            #region  Coordination Reply and One Shot Block Structure
            /*Structure of the Coordination Reply and One Shot Block:
* |================|===========|===========|=============|=============|==============|==========|==========================|
* | Source Char    | Packet ID | Packet SID| N Intruder  |   Data      | CoordReplyLen| OneshotLen |  Coordreply and          |
* |Motherboard: 0x0006|          |   0x53    |             | ( 2 bytes ) |              |            |                          |
* |================|===========|===========|=============|=============|==============|==========|==========================|
* |================|===========|===========|===================================================|==========================|
* | N bytes:       | 1         | 1         | 2         |  0   |  1   |  1   |   1   |   1   | 1  |                0                         |
* |================|===========|===========|===================================================|==========================|
* | Field Name:    | SyncChar  | PacketID  | N Intruder| Enable|Board | CoordReplyLen|OneshotLen|  Coordreply and          |
* | not used       |0xcc       | 0x53      |           |             |              |            |                          |
* |================|===========|===========|===================================================|==========================|
*
* Coordreply and OneShot block structure
* 
* |================|===========|===========|===================================================|==========================|
* | N bytes:       | 4         | 4         | 78                                                |          X      +    Y    |
* |================|===========|===========|===================================================|==========================|
* | Field Name:    | Modesaa   | mytime[0] | remaining parameters                              | Coordreplysize  OneShotsz|
* |================|===========|===========|===================================================|==========================|

* Remaining bytes order and size:
* 
* riAQ1 riAQ0 SL CC Vs Replyantenna    Reply Power Squitter Power Range    Bearing Altitude   ACmode Replyprobability Squitterprobability DoReply Replycriteria2
*   1     1    1  1  1       1           2         2             4         4        4          8           8                        8       8       8              
* 
* AQreply TRKreply DoCoordReply Replyto  OneShotByTime Replycriteria1  StartingTime  StoppingTime T1Coord T2Coord T1OneShot CoordreplyStr       OneShotStr
*  8        8          8        8          8                8              4             4        4      4        4       <coordreplysize>   <oneshotsize>
*/
            #endregion            

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is taken only after Packet and Length are both final. It stays the last
            // field assigned before broadcasting.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);	
		}

        /// <summary>
        /// Builds the dynamic Mode S intruder message (sub ID 0x1B). It uses the same field order
        /// as the static message, but velocity, vertical speed and track are inserted after
        /// altitude and the start/stop times are moved up. That pushes the fixed part to 75 bytes.
        /// </summary>
        public void FromKernelToUI_Scenario_DynamicModeSMessage(short nintruder,byte enable,byte board,int modesaa,byte riaq1,byte riaq0,byte sl,byte cc,byte vs,byte replyantenna,short replypower, short squitterpower, 
		                  double range, double bearing, double altitude, double velocity, double verticalspeed, double track, double startingat, double stoppingat, byte acmode, byte replyprobability, byte squitterprobability, double t1coord, 
                          double t2coord, string coordreply, double toneshot, string oneshot, byte doreply, byte replycriteria2, byte aqreply, byte trkreply, byte docoordreply, byte replyto, byte oneshotbytime, byte replycriteria1)
	    {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x1B;

            byte [] aux_CoordReplyStr = System.Text.Encoding.ASCII.GetBytes(coordreply);
            byte [] aux_OneShot = System.Text.Encoding.ASCII.GetBytes(oneshot);

            // Size is 75 fixed bytes plus the two strings. For example, empty coordreply and
            // oneshot give 75 bytes and Length 78.
            tm.Packet = new byte[aux_CoordReplyStr.Length + aux_OneShot.Length + 75];

            // The 2-byte shorts are reversed, as in the static message, while every float and int
            // keeps host order.
            byte[] tmpIntruder = System.BitConverter.GetBytes((nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Intruder 2 bytes
            tm.Packet[2] = enable;                                                              // Change Enable Status
            tm.Packet[3] = board;                                                               // Board ID to use

            Buffer.BlockCopy(BitConverter.GetBytes(modesaa), 0, tm.Packet, 4, 4);              // SAA Setting
            tm.Packet[8] = riaq1;                                                               // RI AQ 1
            tm.Packet[9] = riaq0;                                                               // RI AQ 0

            tm.Packet[10] = sl;                                                                 // SL
            tm.Packet[11] = cc;                                                                 // CC
            tm.Packet[12] = vs;                                                                 // Vs
            tm.Packet[13] = replyantenna;                                                       // Reply Antenna

            tmpIntruder = System.BitConverter.GetBytes((replypower));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 14, 2);                                  // RP 2 bytes

            tmpIntruder = System.BitConverter.GetBytes((squitterpower));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet,16, 2);                                  // SP 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes((float) range), 0, tm.Packet,18, 4);                // Range
            Buffer.BlockCopy(BitConverter.GetBytes((float) bearing), 0, tm.Packet,22, 4);              // Bearing
            Buffer.BlockCopy(BitConverter.GetBytes((float) altitude), 0, tm.Packet,26, 4);             // Altitude

            // Velocity, vertical speed and track occupy offsets 30 to 41. Their presence is why
            // every later offset is 12 higher than in the static layout.
            Buffer.BlockCopy(BitConverter.GetBytes((float) velocity), 0, tm.Packet,30, 4);             // Velocity
            Buffer.BlockCopy(BitConverter.GetBytes((float) verticalspeed), 0, tm.Packet,34, 4);        // VS
            Buffer.BlockCopy(BitConverter.GetBytes((float) track), 0, tm.Packet,38, 4);                // Track

            // Start and stop times come before the reply flags here, whereas the static message
            // puts them after the flags at 41 and 45.
            Buffer.BlockCopy(BitConverter.GetBytes((float) startingat), 0, tm.Packet,42, 4);           // Starting At
            Buffer.BlockCopy(BitConverter.GetBytes((float) stoppingat), 0, tm.Packet,46, 4);           // Stopping At
            tm.Packet[50] = acmode;                                                             // AC-Mode
            tm.Packet[51] = replyprobability;                                                   // RP %
            tm.Packet[52] = squitterprobability;                                                // SP %

            tm.Packet[53] = doreply;                                                            // Reply ?
            tm.Packet[54] = replycriteria2;                                                     // Reply Condition               
            tm.Packet[55] = aqreply;                                                            // Reply AQ
            tm.Packet[56] = trkreply;                                                           // Reply TRK            
            tm.Packet[57] = docoordreply;                                                       // Reply Format

            tm.Packet[58] = replyto;	                                                        // Reply to ANT/ANT?
            tm.Packet[59] = oneshotbytime;                                                      // OneShot with Time?
            tm.Packet[60] = replycriteria1;                                                     // Reply criteria #1

            Buffer.BlockCopy(BitConverter.GetBytes((float) t1coord), 0, tm.Packet,61, 4);              // T1 Coordination
            Buffer.BlockCopy(BitConverter.GetBytes((float) t2coord), 0, tm.Packet,65, 4);              // T2 Coordination
            Buffer.BlockCopy(BitConverter.GetBytes((float) toneshot), 0, tm.Packet,69, 4);             // T1 OneShot
            // Each string length is stored in one byte, so each string must stay within 255 ASCII
            // characters.
            tm.Packet[73] = (byte) aux_CoordReplyStr.Length;                                   // CoordData
            tm.Packet[74] = (byte) aux_OneShot.Length;                                         // OneShotData
            Buffer.BlockCopy(aux_CoordReplyStr, 0, tm.Packet,75, aux_CoordReplyStr.Length);      // CoordData
            // The one-shot text follows the coordination reply text, starting at 75 plus the value
            // in byte 73.
            Buffer.BlockCopy(aux_OneShot, 0, tm.Packet,75 + aux_CoordReplyStr.Length, aux_OneShot.Length);     // OneShotData
            #region  Coordination Reply and One Shot Block Structure
            /*Structure of the Coordination Reply and One Shot Block:
* |================|===========|===========|=============|=============|==============|==========|==========================|
* | Source Char    | Packet ID | Packet SID| N Intruder  |   Data      | CoordReplyLen| OneshotLen |  Coordreply and          |
* |Motherboard: 0x0006|          |   0x53    |             | ( 2 bytes ) |              |            |                          |
* |================|===========|===========|=============|=============|==============|==========|==========================|
* |================|===========|===========|===================================================|==========================|
* | N bytes:       | 1         | 1         | 2         |  0   |  1   |  1   |   1   |   1   | 1  |                0                         |
* |================|===========|===========|===================================================|==========================|
* | Field Name:    | SyncChar  | PacketID  | N Intruder| Enable|Board | CoordReplyLen|OneshotLen|  Coordreply and          |
* | not used       |0xcc       | 0x53      |           |             |              |            |                          |
* |================|===========|===========|===================================================|==========================|
*
* Coordreply and OneShot block structure
* 
* |================|===========|===========|=================================================================|==========================|
* | N bytes:       | 4         | 4         | 82                                                              |          X      +    Y    |
* |================|===========|===========|=================================================================|==========================|
* | Field Name:    | Modesaa   | mytime[0] | remaining parameters                                            | Coordreplysize  OneShotsz|
* |================|===========|===========|=================================================================|==========================|

* Remaining bytes order and size:
* 
* riAQ1 riAQ0  SL CC Vs Replyantenna   Reply Power Squitter Power  Range Bearing Altitude Velocity VS Track StartingAt StoppingAt ACmode Reply prob. Squitter prob. DoReply ReplyCriteria2
*   1     1    1  1  1       1           2         2              4         4      4        4       4   4         4         4        8     8              8           8      8
* 
* AQreply TRKreply DoCoordReply Replyto OneShotByTime Replycriteria1  T1Coord T2Coord T1OneShot CoordreplyStr       OneShotStr
*  8        8          8        8          8               8              4      4       4      <coordreplysize>   <oneshotsize>

*/
            #endregion            

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed after Length and Packet are set, just before the broadcast.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}

        /// <summary>
        /// Builds the video template message (sub ID 0x25): 56 fixed bytes, then the data block
        /// text, then the video block text. Unlike the Mode S messages, the string lengths here are
        /// 4-byte ints rather than single bytes.
        /// </summary>
        public void FromKernelToUI_Scenario_VideoTemplateMessage(short nintruder, byte enable, int modesaa, byte ws1, byte ws2, short replypower,
               double range, double bearing, double altitude, double velocity, double verticalspeed, double track, double startingat,
               double stoppingat, byte replyantenna, byte replyquadrant, string datablock, string videoblock, ushort replycriteria, byte txid, byte oneshotbytime)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x25;

            // Both strings must be non-null. With ASCII encoding, one character maps to one byte.
            byte[] aux_DataBlockStr = System.Text.Encoding.ASCII.GetBytes(datablock);
            byte[] aux_VideoBlockStr = System.Text.Encoding.ASCII.GetBytes(videoblock);

            // For example, a 10-character data block and a 4-character video block give 10 + 4 +
            // 56 = 70 bytes, and Length 73.
            tm.Packet = new byte[aux_DataBlockStr.Length + aux_VideoBlockStr.Length + 56];

            // Only the shorts (intruder number and reply power) are reversed. SAA and the floats
            // keep host order.
            byte[] tmpIntruder = System.BitConverter.GetBytes((nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Intruder 2 bytes
            tm.Packet[2] = enable;

            // There is no board byte in this message, so SAA starts at offset 3 instead of 4.
            Buffer.BlockCopy(BitConverter.GetBytes(modesaa), 0, tm.Packet, 3, 4);              // SAA Setting
            tm.Packet[7] = ws1;                                                                 // WS1
            tm.Packet[8] = ws2;                                                                 // WS2

            tmpIntruder = System.BitConverter.GetBytes((replypower));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 9, 2);                                  // RP 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes((float)range), 0, tm.Packet, 11, 4);          // Range
            Buffer.BlockCopy(BitConverter.GetBytes((float)bearing), 0, tm.Packet, 15, 4);        // Bearing
            Buffer.BlockCopy(BitConverter.GetBytes((float)altitude), 0, tm.Packet, 19, 4);       // Altitude

            Buffer.BlockCopy(BitConverter.GetBytes((float)velocity), 0, tm.Packet, 23, 4);       // Velocity
            Buffer.BlockCopy(BitConverter.GetBytes((float)verticalspeed), 0, tm.Packet, 27, 4);  // VS
            Buffer.BlockCopy(BitConverter.GetBytes((float)track), 0, tm.Packet, 31, 4);          // Track

            Buffer.BlockCopy(BitConverter.GetBytes((float)startingat), 0, tm.Packet, 35, 4);     // Starting At
            Buffer.BlockCopy(BitConverter.GetBytes((float)stoppingat), 0, tm.Packet, 39, 4);     // Stopping At

            // Only bit 9 of replycriteria is sent, as 0 or 1. For example, 0x0200 gives 1 and
            // 0x01FF gives 0. All other bits are dropped.
            tm.Packet[43] = (byte)((replycriteria >> 9) & 0x1);
            tm.Packet[44] = replyantenna;
            tm.Packet[45] = replyquadrant;   //only for ATC-270
            tm.Packet[46] = txid;   //for 1090            
            tm.Packet[47] = oneshotbytime;                                                      // OneShot with Time?

            // The lengths are 4-byte ints in host order, not reversed like the shorts. This lets
            // blocks exceed 255 bytes, but Length is a ushort, so the whole packet plus 3 must
            // stay within 65535.
            Buffer.BlockCopy(BitConverter.GetBytes(aux_DataBlockStr.Length), 0, tm.Packet, 48, 4);     // Buffer DataBlock Length
            Buffer.BlockCopy(BitConverter.GetBytes(aux_VideoBlockStr.Length), 0, tm.Packet, 52, 4);     // Buffer VideoBlock Length

            Buffer.BlockCopy(aux_DataBlockStr, 0, tm.Packet, 56, aux_DataBlockStr.Length);  // DataBlockData
            // The video block text starts at 56 plus the data block length.
            Buffer.BlockCopy(aux_VideoBlockStr, 0, tm.Packet, 56 + aux_DataBlockStr.Length, aux_VideoBlockStr.Length); // VideoBlockData
            

            #region  DataBlock and Video Block Structure
            /*Structure of the DataBlock and Video Block:
* |================|===========|===========|==========|=================|================|================|                            
* | Source Char    | Packet ID | Packet SID| N Intruder|     Enable     |   DataLen      | DataBooleanLen |                               
* |Motherboard: 0x0006|          |   0x53    |          |                |                |                |                               
* |================|===========|===========|===========|=================|================|================|                            
* |================|===========|===========|===========|========================================|=======================|                            
* | N bytes:       | 1         | 1         | 2         |  1   |   4      |   4     |   4           |   56 + DataLen + VideoLen |                            
* |================|===========|===========|===========|========================================|=======================|                            
* | Field Name:    | SyncChar  | PacketID  | N Intruder| Enable| Modesaa |  DataLen|   VideoLen    | DataBooleanLen | VideoBoolean|                            
* | not used       |0xcc       | 0x53      |           | (d)   |         |         |               |                |  VideoData  |                            
* |================|===========|===========|===========|========================================|================|================|    
* 
* 
* DataBoolean and VideoBoolean block structure
* 
* |================|======|====|====|====|==================|=====|=====|============|========|================|                            
* | N bytes:       | 2    |1   |4   |2   |      4           |  4  |  4  |   4        |4       |  DataLen+VideoLen |                            
* |================|======|====|====|====|==================|=====|=====|============|========|================|                            
* | Field Name:    |WS    |WS  |.   |RBS |       Rest       |range|bearing|altitude  |velocity|DataBlocks      |                            
* |                |RBF   |RBF |.   |RBS |       Bits       |     |       |          |        |VideoBlocks     |                            
*                   
* 
* |================||========|=============|==============|================|=========================|                            
* | N bytes:       || 4      | 4            |   4         |    4           |  4         |   2        |                            
* |================||========|=============|==============|================||=========================|                            
* | Field Name:    || Vs     | Track       |  StartingAt  |  StoppingAt    |  Replyantenna|Replyquadrant-1byte+Txid-1byte|                            
* |================||========|=============|=============|================|================|OneShotByTime-1byte|                            
                     
* 
*/
            #endregion            

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is taken once the packet and length are complete.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /*1090 Commands*/
        public void FromKernelToUI_Scenario_VDBOneShotsNIntervals(String svalue)
        {
            // Sends the string as raw ASCII under sub ID 0xA8, with no length prefix. The packet
            // length is the only boundary for the text.
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0xA8;

            // A null string throws here. An empty string yields an empty packet and Length 3.
            tm.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        public void FromKernelToUI_Scenario_VDBOneShotUpdateFields(String svalue)
        {
            // Sends the string as raw ASCII under sub ID 0xA9, with no length prefix.
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0xA9;

            // One byte per character. An empty string produces Length 3.
            tm.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}
		

        /// <summary>
        /// Builds the dynamic coordination reply message (sub ID 0x27): 22 fixed bytes, then the
        /// reply text. There is no length byte, so the text runs to the end of the packet.
        /// </summary>
        public void FromKernelToUI_Scenario_DynamicCoordinationReply(short nintruder, int modesaa, double startingat, double stoppingat, double t1coord, double t2coord, string  coordreply)
	    {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x27;

            byte[] aux_CoordReplyStr = System.Text.Encoding.ASCII.GetBytes(coordreply);

            // For example, a 5-character reply gives 5 + 22 = 27 bytes, and Length 30.
            tm.Packet = new byte[aux_CoordReplyStr.Length + 22];

            // The intruder number is sent high byte first. SAA and the four times keep host order.
            byte[] tmpIntruder = System.BitConverter.GetBytes((nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Intruder 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes(modesaa), 0, tm.Packet, 2, 4);               // SAA Setting
            Buffer.BlockCopy(BitConverter.GetBytes((float) startingat), 0, tm.Packet,6, 4);           // Starting At
            Buffer.BlockCopy(BitConverter.GetBytes((float) stoppingat), 0, tm.Packet,10, 4);          // Stopping At
            Buffer.BlockCopy(BitConverter.GetBytes((float) t1coord), 0, tm.Packet,14, 4);              // T1 Coordination
            Buffer.BlockCopy(BitConverter.GetBytes((float) t2coord), 0, tm.Packet, 18, 4);             // T2 Coordination
            // The reply text starts at offset 22, immediately after T2.
            Buffer.BlockCopy(aux_CoordReplyStr, 0, tm.Packet, 22, aux_CoordReplyStr.Length);      // CoordReply

            #region  Coordination Reply Block Structure
            /*Structure of the Coordination Reply Block:
* |================|===========|===========|=============|==========================|
* | Source Char    | Packet ID | Packet SID| N intruder  |          Data            |
* |Motherboard: 0x0006|          |   0x53    |             |                          |
* |================|===========|===========|=============|==========================|
* |================|===========|===========|=====================================|
* | N bytes:       | 1         | 1         | 2         | 4        |        X        |
* |================|===========|===========|=====================================|
* | Field Name:    | SyncChar  | PacketID  | N intruder| Modesaa  |      StartingAt |
* | not used       |0xcc       | 0x53      |           |          |                 |
* |================|===========|===========|=====================================|
* |================|==========|===========|=========================|
* | N bytes:       | 4        | 4         | 4       | StoppingTime  |
* |================|==========|===========|=====================================|
* | Field Name:    |StoppingAt| T1coord   | T2coord | CoordReplyStr |
* |================|==========|===========|=====================================|
*/
            #endregion

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed after the packet and length are final.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}

        /// <summary>
        /// Builds the static coordination reply message. Its layout is identical to sub ID 0x27,
        /// and only the sub ID (0x2F) tells the two apart.
        /// </summary>
        public void FromKernelToUI_Scenario_StaticCoordinationReply(short nintruder, int modesaa, double startingat, double stoppingat, double t1coord, double t2coord, string  coordreply)
	    {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x2F;

            byte[] aux_CoordReplyStr = System.Text.Encoding.ASCII.GetBytes(coordreply);

            // The size is 22 fixed bytes plus the reply text, with no length byte.
            tm.Packet = new byte[ aux_CoordReplyStr.Length + 22];

            byte[] tmpIntruder = System.BitConverter.GetBytes((nintruder));
            Array.Reverse(tmpIntruder);
            // The intruder number is byte-swapped. The remaining numeric fields are in host order.
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Intruder 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes( modesaa), 0, tm.Packet,2, 4);              // SAA Setting
            Buffer.BlockCopy(BitConverter.GetBytes( (float)startingat), 0, tm.Packet,6, 4);           // Starting At
            Buffer.BlockCopy(BitConverter.GetBytes( (float)stoppingat), 0, tm.Packet,10, 4);          // Stopping At
            Buffer.BlockCopy(BitConverter.GetBytes( (float)t1coord), 0, tm.Packet,14, 4);              // T1 Coordination
            Buffer.BlockCopy(BitConverter.GetBytes( (float)t2coord), 0, tm.Packet,18, 4);             // T2 Coordination

            // The reply text fills the packet from offset 22 to the end.
            Buffer.BlockCopy(aux_CoordReplyStr, 0, tm.Packet,22, aux_CoordReplyStr.Length);           // CoordReply
            #region  Coordination Reply Block Structure
            /*Structure of the Coordination Reply Block:
* |================|===========|===========|=============|==========================|
* | Source Char    | Packet ID | Packet SID| N intruder  |          Data            |
* |Motherboard: 0x0006|          |   0x53    |             |                          |
* |================|===========|===========|=============|==========================|
* |================|===========|===========|=====================================|
* | N bytes:       | 1         | 1         | 2         | 4        |        X        |
* |================|===========|===========|=====================================|
* | Field Name:    | SyncChar  | PacketID  | N intruder| Modesaa  |      StartingAt |
* | not used       |0xcc       | 0x53      |           |          |                 |
* |================|===========|===========|=====================================|
* |================|==========|===========|=========================|
* | N bytes:       | 4        | 4         | 4       | StoppingTime  |
* |================|==========|===========|=====================================|
* | Field Name:    |StoppingAt| T1coord   | T2coord | CoordReplyStr |
* |================|==========|===========|=====================================|
*/
            #endregion

            tm.Length=(ushort)( tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is set after the length and packet.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}

        /// <summary>
        /// Builds the dynamic one-shot message (sub ID 0x28): 11 fixed bytes, then the one-shot
        /// text up to the end of the packet.
        /// </summary>
        public void FromKernelToUI_Scenario_DynamicOneShotData(short nintruder, int modesaa, double attime, string oneshot,byte enable)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x28;

            byte[] aux_OneShotStr = System.Text.Encoding.ASCII.GetBytes(oneshot);

            // For example, a 6-character one-shot gives 17 bytes and Length 20.
            tm.Packet = new byte[ aux_OneShotStr.Length + 11];

            byte[] tmpIntruder = System.BitConverter.GetBytes( (nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0,tm.Packet, 0, 2);                                  // N Intruder 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes( modesaa), 0, tm.Packet,2, 4);              // SAA Setting
            // The time is narrowed to a float and written in host order.
            Buffer.BlockCopy(BitConverter.GetBytes( (float) attime), 0,tm.Packet,6, 4);                // At time
            // The enable byte follows the time and comes before the text, so the text always
            // starts at 11.
            tm.Packet[10] = enable;                                                             // Enable status
            Buffer.BlockCopy(aux_OneShotStr, 0, tm.Packet, 11, aux_OneShotStr.Length);           // OneShot

            #region  One Shot Data Block Structure
            /*Structure of the One Shot Data Block:
* |================|===========|===========|=============|=========|========|==================|
* | Source Char    | Packet ID | Packet SID| N intruder  |   Data  | Enable |    OneShot       |
* |Motherboard: 0x0006|          |   0x53    |             |         |        |                  |
* |================|===========|===========|=============|=========|========|==================|
* |================|===========|===========|=============|========================
* | N bytes:       | 1         | 1         | 2        |    4    |   4      |   1    |     X         |
* |================|===========|===========|=============|=========================
* | Field Name:    | SyncChar  | PacketID  | N intruder| Modesaa |   At     | Enable |    OneShotStr |
* | not used       |0xcc       | 0x53      |    6      |         |    time  |        |               |
* |================|===========|===========|=============|==========================
*/
            #endregion

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed last.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}

        /// <summary>
        /// Builds the static one-shot message. It has the same 11-byte layout as sub ID 0x28 and
        /// differs only in its sub ID, 0x30.
        /// </summary>
        public void FromKernelToUI_Scenario_StaticOneShotData(short nintruder, int modesaa, double attime, string oneshot,byte enable)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x30;

            byte[] aux_OneShotStr = System.Text.Encoding.ASCII.GetBytes(oneshot);

            // The size is 11 fixed bytes plus the one-shot text.
            tm.Packet = new byte[aux_OneShotStr.Length + 11];

            byte[] tmpIntruder = System.BitConverter.GetBytes( (nintruder));
            Array.Reverse(tmpIntruder);
            // The intruder number is byte-swapped. The other numeric fields keep host order.
            Buffer.BlockCopy(tmpIntruder, 0,tm.Packet, 0, 2);                                  // N Intruder 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes( modesaa), 0, tm.Packet,2, 4);              // SAA Setting
            Buffer.BlockCopy(BitConverter.GetBytes( (float) attime), 0,tm.Packet,6, 4);                // At time
            tm.Packet[10] = enable;                                                             // Enable status
            Buffer.BlockCopy(aux_OneShotStr, 0, tm.Packet, 11, aux_OneShotStr.Length);           // OneShot

            #region  One Shot Data Block Structure
            /*Structure of the One Shot Data Block:
* |================|===========|===========|=============|=========|========|==================|
* | Source Char    | Packet ID | Packet SID| N intruder  |   Data  | Enable |    OneShot       |
* |Motherboard: 0x0006|          |   0x53    |             |         |        |                  |
* |================|===========|===========|=============|=========|========|==================|
* |================|===========|===========|=============|========================
* | N bytes:       | 1         | 1         | 2        |    4    |   4      |   1    |     X         |
* |================|===========|===========|=============|=========================
* | Field Name:    | SyncChar  | PacketID  | N intruder|  Modesaa|   At     | Enable |    OneShotStr |
* | not used       |0xcc       | 0x53      |           |         |    time  |        |               |
* |================|===========|===========|=============|==========================
*/
            #endregion
            
            tm.Length=(ushort)( tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed after the length and packet are set.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}

        /// <summary>
        /// Builds the dynamic waypoint message (sub ID 0x22): 22 fixed bytes, then
        /// "parameter:value:bdsframe" as ASCII.
        /// </summary>
        public void FromKernelToUI_Scenario_DynamicWaypoint(short nintruder,double time,double latitude, double longitude, byte enable,string parameter, string value, short word,short bitmap,string bdsframe,byte format,byte precision,byte padding)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x22;

            // The colons separate the three parts. Any colon inside a part would shift how the
            // text splits. For example, "ALT", "100" and "" give "ALT:100:", which is 8 bytes.
            string auxparam = parameter + ":" + value + ":" + bdsframe;

            byte[] aux_ParamStr = System.Text.Encoding.ASCII.GetBytes(auxparam);

            // With the 8-byte example the packet is 30 bytes, and Length is 33.
            tm.Packet = new byte[aux_ParamStr.Length + 22];

            // Only the intruder number is reversed in this block.
            byte[] tmpIntruder = System.BitConverter.GetBytes( (nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0,tm.Packet, 0, 2);                                  // N Intruder 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes( (float) time), 0, tm.Packet,2, 4);                 // Time
            Buffer.BlockCopy(BitConverter.GetBytes((float) latitude), 0, tm.Packet,6, 4);              // Latitude
            Buffer.BlockCopy(BitConverter.GetBytes( (float) longitude), 0, tm.Packet,10, 4);           // Longitude
            tm.Packet[14] = enable;

            // Word and bitmap are copied as BitConverter returns them, with no Array.Reverse.
            tmpIntruder = System.BitConverter.GetBytes((word));
            Buffer.BlockCopy(tmpIntruder, 0,tm.Packet,15, 2);                                  // word

            tmpIntruder = System.BitConverter.GetBytes((bitmap));
            Buffer.BlockCopy(tmpIntruder, 0,tm.Packet,17, 2);                                  // Bitmap

            // Format, precision and padding occupy offsets 19 to 21. The text begins at 22.
            tm.Packet[19]=format;
            tm.Packet[20]=precision;
            tm.Packet[21]=padding;

            Buffer.BlockCopy(aux_ParamStr, 0, tm.Packet, 22, aux_ParamStr.Length);           // DF1

            #region  Dynamic Waypoint Block Structure
            /*Structure of the Dynamic Waypoint Block:
* |================|===========|===========|=============|==========================|
* | Source Char    | Packet ID | Packet SID| N intruder  |          Data            |
* |Motherboard: 0x0006|          |   0x53    |             |                          |
* |================|===========|===========|=============|============================
* | N bytes:       | 1         | 1         | 2         |  4        |  4        |  4        |
* |================|===========|===========|=============|============================
* | Field Name:    | SyncChar  | PacketID  | N intruder|   Time    | Latitude  | Longitude |
* | not used       |0xcc       | 0x53      |           |           |           |           |
* |================|===========|===========|=============|============================
* |================|==========|============|=================================
* | N bytes:       | 1        | 2          |  2    |    2     |   1   |   1  |   1  | Parameter + MaxLen*5bits.
* |================|==========|============|=================================
* | Field Name:    | Enable   | AutomPrgNo | Word  |  Bitmap  | DF    |Spare |  Extra|  
* |================|==========|============|=================================
* |================|==========|============|=================================
* | N bytes:       | 1        | 2          |  2    |    2     |   1   |   1  |   1  | Parameter + MaxLen*5bits.
* |================|==========|============|=================================
* | Field Name:    | Enable   | AutomPrgNo | Word  |  Bitmap  | DF    |Spare |  Extra|  
* |================|==========|============|=================================
*/
            #endregion

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed after the length is set.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}

        /// <summary>
        /// Builds the static waypoint message. It has the same 22-byte layout and text joining as
        /// sub ID 0x22, under sub ID 0x23.
        /// </summary>
        public void FromKernelToUI_Scenario_StaticWaypoint(short nintruder,double time,double latitude, double longitude, byte enable,string parameter, string value, short word,short bitmap,string bdsframe,byte format,byte precision,byte padding)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x23;

            // The three parts are joined with colons. An empty bdsframe still leaves the trailing
            // colon.
            string auxparam = parameter + ":" + value + ":" + bdsframe;
            byte[] aux_ParamStr = System.Text.Encoding.ASCII.GetBytes(auxparam);

            // The size is 22 fixed bytes plus the joined text.
            tm.Packet = new byte[aux_ParamStr.Length + 22];

            byte[] tmpIntruder = System.BitConverter.GetBytes( (nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Intruder 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes((float) time), 0,tm.Packet,2, 4);                 // Time
            Buffer.BlockCopy(BitConverter.GetBytes( (float)latitude), 0,tm.Packet,6, 4);              // Latitude
            Buffer.BlockCopy(BitConverter.GetBytes( (float) longitude), 0, tm.Packet,10, 4);           // Longitude
            tm.Packet[14] = enable;

            // Word and bitmap keep the byte order BitConverter gives, without reversal.
            tmpIntruder = System.BitConverter.GetBytes((word));
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 15, 2);                                  // word

            tmpIntruder = System.BitConverter.GetBytes((bitmap));
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 17, 2);                                  // Bitmap

            tm.Packet[19] = format;
            tm.Packet[20] = precision;
            tm.Packet[21] = padding;

            Buffer.BlockCopy(aux_ParamStr, 0, tm.Packet,22, aux_ParamStr.Length);          // DF1

            #region  Static Waypoint Block Structure
            /*Structure of the Static Waypoint Block:
* |================|===========|===========|=============|==========================|
* | Source Char    | Packet ID | Packet SID| N intruder  |          Data            |
* |Motherboard: 0x0006|          |   0x53    |             |                          |
* |================|===========|===========|=============|============================
* | N bytes:       | 1         | 1         | 2         |  4        |  4        |  4        |
* |================|===========|===========|=============|============================
* | Field Name:    | SyncChar  | PacketID  | N intruder|   Time    | Latitude  | Longitude |
* | not used       |0xcc       | 0x53      |           |           |           |           |
* |================|===========|===========|=============|============================
* |================|==========|============|=================================
* | N bytes:       | 1        | 2          |  2    |    2     |   1   |   1  |   1  | Parameter + MaxLen*5bits.
* |================|==========|============|=================================
* | Field Name:    | Enable   | AutomPrgNo | Word  |  Bitmap  | DF    |Spare |  Extra|  
* |================|==========|============|=================================
*/
            #endregion

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed last.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}

        /// <summary>
        /// Builds the video template waypoint message. It has the same 22-byte layout and text
        /// joining as the other waypoint messages, under sub ID 0x31.
        /// </summary>
        public void FromKernelToUI_Scenario_VTWaypoint(short nintruder, double time, double latitude, double longitude, byte enable, string parameter, string value, short word, short bitmap, string bdsframe, byte format, byte precision, byte padding)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x31;

            // The parts are joined with colons, in the same way as the dynamic and static waypoint
            // messages.
            string auxparam = parameter + ":" + value + ":" + bdsframe;
            byte[] aux_ParamStr = System.Text.Encoding.ASCII.GetBytes(auxparam);

            // The size is 22 fixed bytes plus the joined text.
            tm.Packet = new byte[aux_ParamStr.Length + 22];

            byte[] tmpIntruder = System.BitConverter.GetBytes((nintruder));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Intruder 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes((float)time), 0, tm.Packet, 2, 4);                 // Time
            Buffer.BlockCopy(BitConverter.GetBytes((float)latitude), 0, tm.Packet, 6, 4);              // Latitude
            Buffer.BlockCopy(BitConverter.GetBytes((float)longitude), 0, tm.Packet, 10, 4);           // Longitude
            tm.Packet[14] = enable;

            // Word and bitmap are not reversed.
            tmpIntruder = System.BitConverter.GetBytes((word));
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 15, 2);                                  // word

            tmpIntruder = System.BitConverter.GetBytes((bitmap));
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 17, 2);                                  // Bitmap

            tm.Packet[19] = format;
            tm.Packet[20] = precision;
            tm.Packet[21] = padding;

            Buffer.BlockCopy(aux_ParamStr, 0, tm.Packet, 22, aux_ParamStr.Length);          // DF1

            #region  VT Waypoint Block Structure
            /*Structure of the VT Waypoint Block:
* |================|===========|===========|=============|==========================|
* | Source Char    | Packet ID | Packet SID| N intruder  |          Data            |
* |Motherboard: 0x0006|          |   0x53    |             |                          |
* |================|===========|===========|=============|============================
* | N bytes:       | 1         | 1         | 2         |  4        |  4        |  4        |
* |================|===========|===========|=============|============================
* | Field Name:    | SyncChar  | PacketID  | N intruder|   Time    | Latitude  | Longitude |
* | not used       |0xcc       | 0x53      |           |           |           |           |
* |================|===========|===========|=============|============================
* |================|==========|============|=================================
* | N bytes:       | 1        | 2          |  2    |    2     |   1   |   1  |   1  | Parameter + MaxLen*5bits.
* |================|==========|============|=================================
* | Field Name:    | Enable   | AutomPrgNo | Word  |  Bitmap  | DF    |Spare |  Extra|  
* |================|==========|============|=================================
*/
            #endregion

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed after the length and packet.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /// <summary>
        /// Builds a fixed 7-byte one-shot message for a video template block (sub ID 0x7E). Length
        /// is always 10.
        /// </summary>
        public void FromKernelToUI_Scenario_VTBOneShotData(short nblock, double time, byte enable)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x7E;

            tm.Packet = new byte[7];

            // The block number is byte-swapped like the intruder numbers. The time that follows
            // keeps host order.
            byte[] tmpIntruder = System.BitConverter.GetBytes((nblock));
            Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                                  // N Block 2 bytes

            Buffer.BlockCopy(BitConverter.GetBytes((float)time), 0, tm.Packet, 2, 4);            // At time
            tm.Packet[6] = enable;                                                             // Enable status

            #region  One Shot Data Block Structure
            /*Structure of the One Shot Data Block:
* |================|===========|===========|=============|=========|========|================|
* | Source Char    | Packet ID | Packet SID| N intruder  |   Data  | Enable | One Shot Block |
* |Motherboard: 0x0006|          |   0x53    |             |         |        |                |
* |================|===========|===========|=============|=========|========|================|
* |================|===========|===========|=============|======================
* | N bytes:       | 1         | 1         | 2        |    4    |   1    |    7 bytes     |
* |================|===========|===========|=============|======================
* | Field Name:    | SyncChar  | PacketID  | N intruder| At      | Enable |                |
* | not used       |0xcc       | 0x53      |           | time    |        |                |
* |================|===========|===========|=============|======================
*/
            #endregion

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            // The checksum is computed last.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /// <summary>
        /// Sends the own aircraft state as five 8-byte doubles in host order (sub ID 0x82). These
        /// are not narrowed to floats like the intruder fields.
        /// </summary>
        public void FromKernelToUI_Scenario_OwnAircraft(double latitude, double longitude, double ew, double ns, double altitude)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;  //Tx
            // 43 is the fixed length: 40 packet bytes plus 3. It must change if fields are added.
            tm.Length = 43;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x82;

            tm.Packet = new byte[40];

            byte[] aux_temp = System.BitConverter.GetBytes(latitude);
            Buffer.BlockCopy(aux_temp, 0, tm.Packet, 0, 8);                                    //Latitude - 8 bytes double
            aux_temp = System.BitConverter.GetBytes(longitude);
            Buffer.BlockCopy(aux_temp, 0, tm.Packet, 8, 8);                                    //Longitude - 8 bytes double
            aux_temp = System.BitConverter.GetBytes(ew);
            Buffer.BlockCopy(aux_temp, 0, tm.Packet, 16, 8);                                   //EW - 8 bytes double
            aux_temp = System.BitConverter.GetBytes(ns);
            Buffer.BlockCopy(aux_temp, 0, tm.Packet, 24, 8);                                   //NS - 8 bytes double
            aux_temp = System.BitConverter.GetBytes(altitude);
            Buffer.BlockCopy(aux_temp, 0, tm.Packet, 32, 8);                                   //Altitude - 8 bytes double
            // Length is fixed above, so the checksum can be taken right after the last copy.
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /// <summary>
        /// Sends the own report as four 4-byte floats (sub ID 0x97). Each one is passed through
        /// mytools.SwapFourBytes before copying.
        /// </summary>
        public void FromKernelToUI_Scenario_OwnReport(double latitude, double longitude, double altitude, double heading)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;  //Tx
            // 19 is the fixed length: 16 packet bytes plus 3.
            tm.Length = 19;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x97;

            tm.Packet = new byte[16];

            // Each double is narrowed to a float before its four bytes are handed to
            // SwapFourBytes.
            Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude)), 0, tm.Packet, 0, 4);                               //Latitude - 4 bytes float
            Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)longitude)), 0, tm.Packet, 4, 4);                             //Longitude - 4 bytes float
            Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)altitude)), 0, tm.Packet, 8, 4);                              //Altitude - 4 bytes float
            Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)heading)), 0, tm.Packet, 12, 4);                               //Heading - 4 bytes float
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /// <summary>
        /// Sends the scenario text as ASCII (sub ID 0x4F). The source byte comes from the caller
        /// instead of the fixed 0x06 used elsewhere.
        /// </summary>
        public void FromKernelToUI_Scenario_LoadScenario(byte source,string svalue)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = source;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x4F;

            // There is no length prefix. A null string throws, and an empty string gives Length 3.
            tm.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /// <summary>
        /// Sends the scenario text as ASCII under sub ID 0x50, with source 0x06.
        /// </summary>
        public void FromKernelToUI_Scenario_SaveScenario(String svalue)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x50;

            // One byte per character. Non-ASCII characters become '?'.
            tm.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /// <summary>
        /// Sends the export text as ASCII (sub ID 0xA7), using the source byte the caller provides.
        /// </summary>
        public void FromKernelToUI_Scenario_ExportData(byte source,string svalue)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = source;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0xA7;

            // The text forms the whole packet, with no length prefix.
            tm.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2
            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
        }

        /// <summary>
        /// Sends a single 2-byte count (sub ID 0x5D), high byte first. Length is always 5.
        /// </summary>
        public void FromKernelToUI_Scenario_NumberIMessages(short value)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;  //Tx
            // 5 is the fixed length: 2 packet bytes plus 3.
            tm.Length = 5;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x5D;

            tm.Packet = new byte[2];
            // Reversing puts the high byte first. For example, 300 (0x012C) is sent as 01 2C.
            byte[] tmpIntruder = BitConverter.GetBytes((value));
            System.Array.Reverse(tmpIntruder);
            Buffer.BlockCopy(tmpIntruder, 0, tm.Packet, 0, 2);                      // Value 2 bytes

            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);

        }

        /// <summary>
        /// Sends the field text as ASCII under sub ID 0x5E, with no length prefix.
        /// </summary>
        public void FromKernelToUI_Scenario_SIMessageUpdateFields(string svalue)
        {
            TMessage tm = new TMessage();
            tm.SyncChr = 0xCC;
            tm.SourceChr = 0x06;
            tm.MessageID = 0x53;
            tm.MessageSubID = 0x5E;

            // A null string throws here, and an empty string yields Length 3.
            tm.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            tm.Length = (ushort)(tm.Packet.Length + 3);                                         // packet length=pk length+ packet id + packet id2

            tm.Checksum = tm.GetChecksum();
            this.BroadcastTouchScreen(tm);
		}
		
		#endregion    	    		    	
        
        #endregion
    }

}
