/*
 * Builds outbound kernel messages and sends them to three destinations. Framed TMessage packets go
 * to the touch-screen UI. CRLF-terminated ASCII text or raw bytes go to an external API
 * connection. Framed TMessage packets also go to the DSP over TCP. UI and DSP methods fill
 * SyncChr, SourceChr, Length, MessageID, MessageSubID and Packet, then call GetChecksum last and
 * pass the message to BroadcastTouchScreen or FromKernelToDSP_SendMessage. In every method here,
 * Length is the payload byte count plus 3, and FromKernelToDSP_SendMessage uses that to size its
 * frame. External API writes hold ExtAPILock and DSP writes hold DSPLock, so callers are
 * serialized per destination, while several UI and DSP methods also set ScenarioMode, FIFOMask or
 * WasSentSimulationModeEnableToDSP.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Net.Sockets;


using ListenerClass;
using RGS2000;
using MELRITIX;
using ATC1400A;
using S1403DL;
using SDX2000;
using GarneVik; 
using DorbeVan;
using TPGEUtilities;
using TPGEAliens;
using SoltaVel;
using TPGEMessage;

using NationalInstruments.NI4882;



namespace BrireRex
{
    public partial class frmMain : Form
    {
        #region Message exchange between Kernel and UI
        /// <summary>
        /// Tells the UI which own source is selected for RTCA317, using a one-byte payload with the
        /// source fixed to TTG. Length 4 is the one payload byte plus the 3 counted for MessageID,
        /// MessageSubID and checksum.
        /// </summary>
        public void FromKernelToUI_RTCA317_SetOwnSource(byte value)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = (byte)eSourceChr.TTG;

            TempText.Length = 3 + 1;
            TempText.MessageID = (byte)eUICom.RTCA317;
            TempText.MessageSubID = (byte)eRTCA317.SetSource;

            TempText.Packet = new byte[1];
            TempText.Packet[0] = value;
            TempText.Checksum = TempText.GetChecksum();

            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Packs one RTCA317 intruder record from a positional ArrayList into a binary payload.
        /// Fixed fields fill bytes 0-46, and the variable-length strings from items 0 and 6 follow
        /// at byte 47. The list needs at least 16 items. Items 8-13 and 15 must be boxed float
        /// values, because (float) on an object is an unboxing cast and throws InvalidCastException
        /// for a boxed double or int.
        /// </summary>
        public void FromKernelToUI_RTCA317_IntruderContent(ArrayList icollection)
        {            
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = (byte)eSourceChr.TTG;

            TempText.MessageID = (byte)eUICom.RTCA317;
            TempText.MessageSubID = (byte)eRTCA317.IntruderContent;

            // Items 0 and 6 become ASCII bytes, one per character, with non-ASCII characters
            // replaced by '?'. Their lengths size the packet, e.g. 6 and 4 characters give 6 + 4 +
            // 47 = 57 bytes.
            byte[] ICAO = Encoding.ASCII.GetBytes(icollection[0].ToString());
            byte[] UID = Encoding.ASCII.GetBytes(icollection[6].ToString());
            TempText.Packet = new byte[ICAO.Length + UID.Length + 47];
            // Bytes 0-3 take item 2 as Int32 in BitConverter's host order, unlike the two Int16
            // fields below, which are reversed.
            System.Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt32(icollection[2])), 0, TempText.Packet, 0, 4);
            // Item 3 goes to bytes 4-5 reversed, which on a little-endian host is big-endian; e.g.
            // 1000 (0x03E8) is written 03 E8. Convert.ToInt16 throws OverflowException outside
            // -32768..32767.
            byte[] data = BitConverter.GetBytes(Convert.ToInt16(icollection[3]));
            Array.Reverse(data);
            System.Buffer.BlockCopy(data, 0, TempText.Packet, 4, 2);
            // Item 4 is padded with spaces to at least 6 characters, and only its first 6 bytes go
            // to bytes 6-11. So "AB" becomes "AB    ", and longer text is cut to its first 6
            // characters.
            byte[] UIDTmp = Encoding.ASCII.GetBytes(icollection[4].ToString().PadRight(6, ' '));
            System.Buffer.BlockCopy(UIDTmp, 0, TempText.Packet, 6, 6);
            // Item 5 follows the same reversed Int16 rule into bytes 12-13. Item 7 then goes into
            // the single byte 14, and Convert.ToByte throws OverflowException outside 0-255.
            data = BitConverter.GetBytes(Convert.ToInt16(icollection[5]));
            Array.Reverse(data);
            System.Buffer.BlockCopy(data, 0, TempText.Packet, 12, 2);
            TempText.Packet[14] = Convert.ToByte(icollection[7]);
            // Seven floats in host order fill bytes 15-42 in 4-byte steps, from items 8 to 13 and
            // then item 15. Item 14 is skipped here because it is written as a single byte at 43.
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[8]), 0, TempText.Packet, 15, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[9]), 0, TempText.Packet, 19, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[10]), 0, TempText.Packet, 23, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[11]), 0, TempText.Packet, 27, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[12]), 0, TempText.Packet, 31, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[13]), 0, TempText.Packet, 35, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[15]), 0, TempText.Packet, 39, 4);
            TempText.Packet[43] = Convert.ToByte(icollection[14]);
            TempText.Packet[44] = Convert.ToByte(icollection[1]);
            // The two length bytes let the receiver split the trailing strings. (byte) keeps only
            // the low 8 bits of each length, so a 300-character string would be recorded as 44.
            TempText.Packet[45] = (byte)ICAO.Length;
            TempText.Packet[46] = (byte)UID.Length;
            Buffer.BlockCopy(ICAO, 0, TempText.Packet, 47, ICAO.Length);
            System.Buffer.BlockCopy(UID, 0, TempText.Packet, 47 + ICAO.Length, UID.Length);

            // Length counts the payload plus 3, so a 57-byte packet gives 60. GetChecksum is
            // called only after Length, the IDs and Packet are all set.
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Forwards a hardware report line to the UI as ASCII text under the caller's source byte;
        /// "OK" gives a 2-byte packet and Length 5. A null svalue makes Encoding.ASCII.GetBytes
        /// throw ArgumentNullException.
        /// </summary>
        public void FromKernelToUI_Receiver_HWReport(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.Receiver;
            TempText.MessageSubID = (byte)eReceiver.HWReport;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Marks the end of a hardware report sequence with an empty packet. Length is therefore
        /// just the 3 bytes for MessageID, MessageSubID and checksum.
        /// </summary>
        public void FromKernelToUI_Receiver_EndOfHWReport()
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = (byte)eSourceChr.TTG;

            TempText.Length = 3;
            TempText.MessageID = (byte)eUICom.Receiver;
            TempText.MessageSubID = (byte)eReceiver.EndOfHWReport;

            TempText.Packet = new byte[0];
            TempText.Checksum = TempText.GetChecksum();

            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Announces a scenario start with no payload, under the caller's source byte rather than
        /// the fixed TTG source used by StopScenario.
        /// </summary>
        public void FromKernelToUI_Simula_StartScenario(byte source)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.Length = 3;
            TempText.MessageID = (byte)eUICom.Simula;
            TempText.MessageSubID = (byte)eSimula.StartScenario;

            TempText.Packet = new byte[0];
            TempText.Checksum = TempText.GetChecksum();

            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Announces a scenario stop with no payload and sets ScenarioMode to SIMULA before
        /// broadcasting. GoToSimula and Status set the same mode.
        /// </summary>
        public void FromKernelToUI_Simula_StopScenario()
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = (byte)eSourceChr.TTG;

            TempText.Length = 3;
            TempText.MessageID = (byte)eUICom.Simula;
            TempText.MessageSubID = (byte)eSimula.StopScenario;
            ScenarioMode =eTTGScenarioMode.SIMULA;

            TempText.Packet = new byte[0];
            TempText.Checksum = TempText.GetChecksum();

            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Uses the same one-byte layout as the RTCA317 SetOwnSource message, tagged instead with
        /// the Simula message ID and the SetSource sub-ID.
        /// </summary>
        public void FromKernelToUI_Simula_SetOwnSource(byte value)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = (byte)eSourceChr.TTG;

            TempText.Length = 3 + 1;
            TempText.MessageID = (byte)eUICom.Simula;
            TempText.MessageSubID = (byte)eSimula.SetSource;

            TempText.Packet = new byte[1];
            TempText.Packet[0] = value;
            TempText.Checksum = TempText.GetChecksum();

            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Sends the one-byte value under the caller's source and switches ScenarioMode to SIMULA.
        /// The field is updated before BroadcastTouchScreen is called.
        /// </summary>
        public void FromKernelToUI_Simula_GoToSimula(byte source, byte value)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.Length = 3 + 1;
            TempText.MessageID = (byte)eUICom.Simula;
            TempText.MessageSubID = (byte)eSimula.GoToSimula;
            ScenarioMode = eTTGScenarioMode.SIMULA;

            TempText.Packet = new byte[1];
            TempText.Packet[0] = value;
            TempText.Checksum = TempText.GetChecksum();

            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Simula variant of the intruder record. Bytes 0-42 match the RTCA317 layout, and four
        /// extra bytes plus two extra single bytes follow. The fixed part therefore grows from 47
        /// to 53 bytes, the strings start at byte 53, and the list needs at least 19 items.
        /// </summary>
        public void FromKernelToUI_Simula_IntruderContent(ArrayList icollection)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = (byte)eSourceChr.TTG;

            TempText.MessageID = (byte)eUICom.Simula;
            TempText.MessageSubID = (byte)eSimula.IntruderContent;

            byte[] ICAO = Encoding.ASCII.GetBytes(icollection[0].ToString());
            byte[] UID = Encoding.ASCII.GetBytes(icollection[6].ToString());
            TempText.Packet = new byte[ICAO.Length + UID.Length + 53];
            System.Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt32(icollection[2])), 0, TempText.Packet, 0, 4);
            byte[] data = BitConverter.GetBytes(Convert.ToInt16(icollection[3]));
            Array.Reverse(data);
            System.Buffer.BlockCopy(data, 0, TempText.Packet, 4, 2);
            byte[] UIDTmp = Encoding.ASCII.GetBytes(icollection[4].ToString().PadRight(6, ' '));
            System.Buffer.BlockCopy(UIDTmp, 0, TempText.Packet, 6, 6);
            data = BitConverter.GetBytes(Convert.ToInt16(icollection[5]));
            Array.Reverse(data);
            System.Buffer.BlockCopy(data, 0, TempText.Packet, 12, 2);
            TempText.Packet[14] = Convert.ToByte(icollection[7]);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[8]), 0, TempText.Packet, 15, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[9]), 0, TempText.Packet, 19, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[10]), 0, TempText.Packet, 23, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[11]), 0, TempText.Packet, 27, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[12]), 0, TempText.Packet, 31, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[13]), 0, TempText.Packet, 35, 4);
            System.Buffer.BlockCopy(BitConverter.GetBytes((float)icollection[15]), 0, TempText.Packet, 39, 4);
            // Bytes 43-46 take item 18 as UInt32 in host order. (uint) is an unboxing cast, so
            // item 18 must be a boxed uint; a boxed int throws InvalidCastException.
            System.Buffer.BlockCopy(BitConverter.GetBytes((uint)icollection[18]), 0, TempText.Packet, 43, 4);
            // Items 14 and 1 move to bytes 47-48, two places later than in the RTCA317 record, and
            // items 16 and 17 fill bytes 49-50.
            TempText.Packet[47] = Convert.ToByte(icollection[14]);
            TempText.Packet[48] = Convert.ToByte(icollection[1]);
            TempText.Packet[49] = Convert.ToByte(icollection[16]);
            TempText.Packet[50] = Convert.ToByte(icollection[17]);
            // For example, ICAO "ABC123" and UID "X1" give a 6 + 2 + 53 = 61-byte packet, with
            // length bytes 6 and 2 at 51-52 and Length 64.
            TempText.Packet[51] = (byte)ICAO.Length;
            TempText.Packet[52] = (byte)UID.Length;
            Buffer.BlockCopy(ICAO, 0, TempText.Packet, 53, ICAO.Length);
            System.Buffer.BlockCopy(UID, 0, TempText.Packet, 53 + ICAO.Length, UID.Length);

            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Sends an empty Simula status frame under the caller's source. Like StopScenario and
        /// GoToSimula, it sets ScenarioMode to SIMULA.
        /// </summary>
        public void FromKernelToUI_Simula_Status(byte source)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;
           
            TempText.Length = 3;
            TempText.MessageID = (byte)eUICom.Simula;
            TempText.MessageSubID = (byte)eSimula.Status;
            ScenarioMode = eTTGScenarioMode.SIMULA;

            TempText.Packet = new byte[0];
            TempText.Checksum = TempText.GetChecksum();

            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Passes instrument settings text to the UI as ASCII, tagged S1403/Settings. Length is the
        /// text's byte count plus 3.
        /// </summary>
        public void FromKernelToUI_S1403(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.S1403;
            TempText.MessageSubID = (byte)eS1403.Settings;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Uses the same framing as the settings message and differs only in the Queries sub-ID.
        /// </summary>
        public void FromKernelToUI_S1403_Queries(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.S1403;
            TempText.MessageSubID = (byte)eS1403.Queries;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Sends SDX2000 instrument settings text. The sub-ID comes from eInstrument.Settings,
        /// while the other SDX2000 methods below take theirs from eSDX2000.
        /// </summary>
        public void FromKernelToUI_SDX2000_Instrument(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.SDX2000;
            TempText.MessageSubID = (byte)eInstrument.Settings;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// The ATCRBS, Datalink, ModeS, Pulse, Gen and Meas methods share one shape: ASCII text
        /// from svalue, the caller's source byte, MessageID SDX2000, and a sub-ID naming the page
        /// the text belongs to.
        /// </summary>
        public void FromKernelToUI_SDX2000_ATCRBS(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.SDX2000;
            TempText.MessageSubID = (byte)eSDX2000.ReachATCRBS;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        public void FromKernelToUI_SDX2000_Datalink(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.SDX2000;
            TempText.MessageSubID = (byte)eSDX2000.ReachDatalink;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        public void FromKernelToUI_SDX2000_ModeS(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr =source;

            TempText.MessageID = (byte)eUICom.SDX2000;
            TempText.MessageSubID = (byte)eSDX2000.ReachModeS;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        public void FromKernelToUI_SDX2000_Pulse(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.SDX2000;
            TempText.MessageSubID = (byte)eSDX2000.ReachPulse;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        public void FromKernelToUI_SDX2000_Gen(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.SDX2000;
            TempText.MessageSubID = (byte)eSDX2000.ReachGen;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        public void FromKernelToUI_SDX2000_Meas(byte source, String svalue)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.MessageID = (byte)eUICom.SDX2000;
            TempText.MessageSubID = (byte)eSDX2000.ReachMeas;

            TempText.Packet = Encoding.ASCII.GetBytes(svalue);
            TempText.Length = (UInt16)(TempText.Packet.Length + 3);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText);
        }

        /// <summary>
        /// Sends a bearing update for transmitter txnum. Byte 0 is txnum, and bytes 1-4 hold the
        /// value narrowed to float in host byte order, with no swap, unlike the DSP OwnReport
        /// fields. Length 8 is the 5 payload bytes plus 3.
        /// </summary>
        public void FromKernelToUI_Scenario_UpdateBearing(byte source,byte txnum, double value)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.Length = 8;
            TempText.MessageID = (byte)eUICom.Scenario;
            TempText.MessageSubID = (byte)eScenario.UpdateBearing;

            TempText.Packet=new byte[5];
            TempText.Packet[0] = txnum;
            BitConverter.GetBytes((float)value).CopyTo(TempText.Packet, 1);
            TempText.Checksum = TempText.GetChecksum();
            BroadcastTouchScreen(TempText); 
        }
        #endregion

        #region Message exchange between Kernel and External API
        /// <summary>
        /// Writes one text line to an external API client, appending CRLF and encoding as ASCII so
        /// characters above 0x7F become '?'. Empty messages are dropped, which is why
        /// FromKernelToExtAPI_Commands sends nothing for an unmatched command or generator index. A
        /// null msg throws NullReferenceException at msg.Length.
        /// </summary>
        public void FromKernelToExtAPI_SendMessage(UserConnection sender, String msg)
        {
            // Holding ExtAPILock for the whole write keeps lines from different callers from
            // interleaving on the connection. RdCount takes the same lock for its raw write.
            lock (ExtAPILock)
            {
                string svalue;
                if (msg.Length > 0)
                {
                    svalue = msg + "\r\n";
                    byte[] byData = System.Text.Encoding.ASCII.GetBytes(svalue);
                    sender.SendDataByte(byData);
                }
            }
        }

        /// <summary>
        /// Builds an acknowledgement line with the ack byte in decimal; msg "RF" and ack 1 give
        /// "TTG:CAL:ACK:RF 1".
        /// </summary>
        public void FromKernelToExtAPI_ACK(UserConnection sender, String msg, byte ack)
        {
            string svalue;
            svalue = "TTG:CAL:ACK:" + msg + " " + ack.ToString();
            FromKernelToExtAPI_SendMessage(sender, svalue);
        }

        /// <summary>
        /// Sends caller-built acknowledgement text unchanged, apart from the CRLF that SendMessage
        /// adds.
        /// </summary>
        public void FromKernelToExtAPI_ACK_Message(UserConnection sender, String smsg)
        {
            FromKernelToExtAPI_SendMessage(sender, smsg);
        }

        /// <summary>
        /// Turns a generator or RF setting into a text line for the API client. In most cases
        /// data[0] selects generator 0-5, shown as GENA-GENF, and data[1] holds the setting. FREQ
        /// and PHASE instead read the index as a two-byte Int16 from data[0..1]. Any unmatched
        /// command or index leaves msg empty, so SendMessage sends nothing.
        /// </summary>
        public void FromKernelToExtAPI_Commands(UserConnection sender, eTTG7000Meanings ecmd, byte[] data)
        {
            string msg="",chan="";
            
            switch(ecmd)
            {
                case eTTG7000Meanings.RF:
                    // RF applies to all generators rather than one: data[0] == 1 gives "TTG:CAL:RF
                    // ON", and any other value gives "OFF".
                    msg = "TTG:CAL:" + eTTG7000Meanings.RF.ToString() + " " + ((data[0] == 1) ? "ON" : "OFF");
                    break;
                case eTTG7000Meanings.FREQ:
                    // data[2..9] holds a double, and its text follows the current culture, so the
                    // decimal separator depends on system settings. For example, index 1 with 1090
                    // gives "TTG:CAL:GENB:FREQ: 1090".
                    short gen_num_freq = BitConverter.ToInt16(data, 0);
                    switch (gen_num_freq)
                    {
                        case 0:
                            msg = "TTG:CAL:GENA:FREQ: " + BitConverter.ToDouble(data, 2).ToString();
                            break;
                        case 1:
                            msg = "TTG:CAL:GENB:FREQ: " + BitConverter.ToDouble(data, 2).ToString();
                            break;
                        case 2:
                            msg = "TTG:CAL:GENC:FREQ: " + BitConverter.ToDouble(data, 2).ToString();
                            break;
                        case 3:
                            msg = "TTG:CAL:GEND:FREQ: " + BitConverter.ToDouble(data, 2).ToString();
                            break;
                        case 4:
                            msg = "TTG:CAL:GENE:FREQ: " + BitConverter.ToDouble(data, 2).ToString();
                            break;
                        case 5:
                            msg = "TTG:CAL:GENF:FREQ: " + BitConverter.ToDouble(data, 2).ToString();
                            break;
                    }
                    break;
                case eTTG7000Meanings.MODE:
                    // Only data[1] == 1 selects CW; every other value reports Pulse.
                    switch (data[0])
                    {
                        case 0:
                            msg = "TTG:CAL:GENA:MOD: " + ((data[1] == 1) ? "CW" : "Pulse");
                            break;
                        case 1:
                            msg = "TTG:CAL:GENB:MOD: " + ((data[1] == 1) ? "CW" : "Pulse");
                            break;
                        case 2:
                            msg = "TTG:CAL:GENC:MOD: " + ((data[1] == 1) ? "CW" : "Pulse");
                            break;
                        case 3:
                            msg = "TTG:CAL:GEND:MOD: " + ((data[1] == 1) ? "CW" : "Pulse");
                            break;
                        case 4:
                            msg = "TTG:CAL:GENE:MOD: " + ((data[1] == 1) ? "CW" : "Pulse");
                            break;
                        case 5:
                            msg = "TTG:CAL:GENF:MOD: " + ((data[1] == 1) ? "CW" : "Pulse");
                            break;
                    }
                    break;
                case eTTG7000Meanings.ATT:
                    switch (data[0])
                    {
                        case 0:
                            // The attenuation byte is negated, so data[1] = 20 for generator 2
                            // gives "TTG:CAL:GENC:POWER: -20".
                            msg = "TTG:CAL:GENA:POWER: " + Convert.ToString(data[1] * -1);
                            break;
                        case 1:
                            msg = "TTG:CAL:GENB:POWER: " + Convert.ToString(data[1] * -1);
                            break;
                        case 2:
                            msg = "TTG:CAL:GENC:POWER: " + Convert.ToString(data[1] * -1);
                            break;
                        case 3:
                            msg = "TTG:CAL:GEND:POWER: " + Convert.ToString(data[1] * -1);
                            break;
                        case 4:
                            msg = "TTG:CAL:GENE:POWER: " + Convert.ToString(data[1] * -1);
                            break;
                        case 5:
                            msg = "TTG:CAL:GENF:POWER: " + Convert.ToString(data[1] * -1);
                            break;
                    }
                    break;
                case eTTG7000Meanings.PHASE:
                    // Index and phase are both Int16 in host byte order, at bytes 0-1 and 2-3. For
                    // example, index 3 with phase 90 gives "TTG:CAL:GEND:PHASE: 90".
                    short rf_phase_gen=BitConverter.ToInt16(data, 0);
                    switch (rf_phase_gen)
                    {
                        case 0:
                            msg = "TTG:CAL:GENA:PHASE: " + BitConverter.ToInt16(data, 2).ToString();
                            break;
                        case 1:
                            msg = "TTG:CAL:GENB:PHASE: " + BitConverter.ToInt16(data, 2).ToString();
                            break;
                        case 2:
                            msg = "TTG:CAL:GENC:PHASE: " + BitConverter.ToInt16(data, 2).ToString();
                            break;
                        case 3:
                            msg = "TTG:CAL:GEND:PHASE: " + BitConverter.ToInt16(data, 2).ToString();
                            break;
                        case 4:
                            msg = "TTG:CAL:GENE:PHASE: " + BitConverter.ToInt16(data, 2).ToString();
                            break;
                        case 5:
                            msg = "TTG:CAL:GENF:PHASE: " + BitConverter.ToInt16(data, 2).ToString();
                            break;
                    }
                    break;
                case eTTG7000Meanings.SLEW:
                    switch (data[0])
                    {
                        case 0:
                            // data[1] == 1 reports S; anything else reports N.
                            msg = "TTG:CAL:GENA:SLEW: " + ((data[1] == 1) ? "S" : "N");
                            break;
                        case 1:
                            msg = "TTG:CAL:GENB:SLEW: " + ((data[1] == 1) ? "S" : "N");
                            break;
                        case 2:
                            msg = "TTG:CAL:GENC:SLEW: " + ((data[1] == 1) ? "S" : "N");
                            break;
                        case 3:
                            msg = "TTG:CAL:GEND:SLEW: " + ((data[1] == 1) ? "S" : "N");
                            break;
                        case 4:
                            msg = "TTG:CAL:GENE:SLEW: " + ((data[1] == 1) ? "S" : "N");
                            break;
                        case 5:
                            msg = "TTG:CAL:GENF:SLEW: " + ((data[1] == 1) ? "S" : "N");
                            break;
                    }
                    break;
                case eTTG7000Meanings.PATH:
                    // The channel name is chosen first from data[1]: T1-T4 and Top(All) for 0-4,
                    // B1-B4 and Bottom(All) for 5-9. A value above 9 leaves chan empty, so the
                    // line ends in "PATH: " with nothing after it.
                    switch (data[1])
                    {
                        case 0:
                            chan = "T1";
                            break;
                        case 1:
                            chan = "T2";
                            break;
                        case 2:
                            chan = "T3";
                            break;
                        case 3:
                            chan = "T4";
                            break;
                        case 4:
                            chan = "Top(All)";
                            break;
                        case 5:
                            chan = "B1";
                            break;
                        case 6:
                            chan = "B2";
                            break;
                        case 7:
                            chan = "B3";
                            break;
                        case 8:
                            chan = "B4";
                            break;
                        case 9:
                            chan = "Bottom(All)";
                            break;
                    }
                    // data[0] then picks the generator; for example, data = {0, 6} gives
                    // "TTG:CAL:GENA:PATH: B2".
                    switch (data[0])
                    {
                        case 0:
                            msg = "TTG:CAL:GENA:PATH: " + chan;
                            break;
                        case 1:
                            msg = "TTG:CAL:GENB:PATH: " + chan;
                            break;
                        case 2:
                            msg = "TTG:CAL:GENC:PATH: " + chan;
                            break;
                        case 3:
                            msg = "TTG:CAL:GEND:PATH: " + chan;
                            break;
                        case 4:
                            msg = "TTG:CAL:GENE:PATH: " + chan;
                            break;
                        case 5:
                            msg = "TTG:CAL:GENF:PATH: " + chan;
                            break;
                    }
                    break;
                case eTTG7000Meanings.EXTMOD:
                    switch (data[0])
                    {
                        case 0:
                            // data[1] == 1 reports On; anything else reports Off.
                            msg = "TTG:CAL:GENA:EXTMOD: " + ((data[1] == 1) ? "On" : "Off");
                            break;
                        case 1:
                            msg = "TTG:CAL:GENB:EXTMOD: " + ((data[1] == 1) ? "On" : "Off");
                            break;
                        case 2:
                            msg = "TTG:CAL:GENC:EXTMOD: " + ((data[1] == 1) ? "On" : "Off");
                            break;
                        case 3:
                            msg = "TTG:CAL:GEND:EXTMOD: " + ((data[1] == 1) ? "On" : "Off");
                            break;
                        case 4:
                            msg = "TTG:CAL:GENE:EXTMOD: " + ((data[1] == 1) ? "On" : "Off");
                            break;
                        case 5:
                            msg = "TTG:CAL:GENF:EXTMOD: " + ((data[1] == 1) ? "On" : "Off");
                            break;
                    }
                    break;
            }
            FromKernelToExtAPI_SendMessage(sender, msg);
        }

        /// <summary>
        /// Reports activity as eight flags unpacked from the low byte of DualPort[2]. The bits are
        /// not in slot order: bits 7 to 0 fill slots 2, 0, 4, 6, 3, 1, 5 and 7. So DualPort[2] =
        /// 0x40 sets only slot 0, and 0x01 sets only slot 7.
        /// </summary>
        public void FromKernelToExtAPI_TxRFRcvd_Activity(UserConnection sender, UInt16 value)
        {
            UInt16[] actual_value = new UInt16[8];
            actual_value[2] = (UInt16)((DualPort[2] >> 7) & 0x0001);
            actual_value[0] = (UInt16)((DualPort[2] >> 6) & 0x0001);
            actual_value[4] = (UInt16)((DualPort[2] >> 5) & 0x0001);
            actual_value[6] = (UInt16)((DualPort[2] >> 4) & 0x0001);
            actual_value[3] = (UInt16)((DualPort[2] >> 3) & 0x0001);
            actual_value[1] = (UInt16)((DualPort[2] >> 2) & 0x0001);
            actual_value[5] = (UInt16)((DualPort[2] >> 1) & 0x0001);
            actual_value[7] = (UInt16)((DualPort[2] & 0x0001));

            byte[] _ba = new byte[2];
            byte[] writeBytes = new byte[16];
            int pos = 0;
            // Each flag becomes two bytes, reversed so that on a little-endian host the high byte
            // comes first. A set flag is 00 01 and a clear one is 00 00, giving 16 bytes in all.
            for (int aux = 0; aux <= 7; aux++)
            {
                _ba = BitConverter.GetBytes(actual_value[aux]);
                Array.Reverse(_ba);

                Buffer.BlockCopy(_ba, 0, writeBytes, pos, 2);
                pos += _ba.Length;
            }

            // Every byte here is 0 or 1, so the ASCII string round trip inside SendMessage returns
            // the same 16 bytes, followed by CRLF. The string is 16 characters long, so it is
            // never dropped as empty.
            FromKernelToExtAPI_SendMessage(sender, Encoding.ASCII.GetString(writeBytes));
        }

        /// <summary>
        /// Sends a 16-bit count as two raw bytes, reversed so that on a little-endian host the high
        /// byte comes first; 300 (0x012C) goes out as 01 2C 0D 0A.
        /// </summary>
        public void FromKernelToExtAPI_TxRFRcvd_RdCount(UserConnection sender, UInt16 value)
        {
            byte[] _ba = new byte[2];
            byte[] writeBytes = new byte[2];
            _ba = BitConverter.GetBytes(value);
            Array.Reverse(_ba);
            Buffer.BlockCopy(_ba, 0, writeBytes, 0, 2);

            // The count goes out big-endian as two raw bytes, followed by CRLF.
            byte[] byData = new byte[] { writeBytes[0], writeBytes[1], 0x0D, 0x0A };
            // Writing the bytes directly rather than through SendMessage keeps bytes of 0x80 and
            // above intact, which an ASCII string round trip would turn into '?'. Taking
            // ExtAPILock stops this write from interleaving with text lines.
            lock (ExtAPILock)
            {
                sender.SendDataByte(byData);
            }
        }
                        
        /// <summary>
        /// The runtime, identification, TTG status and interrogation-count texts are all passed
        /// unchanged to SendMessage, which adds CRLF and skips empty strings.
        /// </summary>
        public void FromKernelToExtAPI_Scenario_Runtime(UserConnection sender, String svalue)
        {
            FromKernelToExtAPI_SendMessage(sender, svalue);
        }

        public void FromKernelToExtAPI_SystemSettings_Identification(UserConnection sender, String svalue)
        {
            FromKernelToExtAPI_SendMessage(sender, svalue);
        }

        public void FromKernelToExtAPI_SystemSettings_TTGStatus(UserConnection sender, String svalue)
        {
            FromKernelToExtAPI_SendMessage(sender, svalue);
        }

        public void FromKernelToExtAPI_XPDR_NInterrogations(UserConnection sender, String svalue)
        {
            FromKernelToExtAPI_SendMessage(sender, svalue);
        }
        #endregion

        #region Message exchange between Kernel and DSP
        /// <summary>
        /// Serializes a TMessage into a TCP frame for the DSP: sync, source, Length high byte then
        /// low byte, MessageID, MessageSubID, payload and checksum. The buffer is Length + 4 bytes,
        /// the four extra being sync, source and the two length bytes. Length must therefore equal
        /// payload size + 3; a one-byte payload with Length 4 gives an 8-byte frame.
        /// </summary>
        public void FromKernelToDSP_SendMessage(TMessage msg)
        {
            // DSPLock covers both frame building and the TCP write, so frames from concurrent
            // callers are not interleaved.
            lock (DSPLock)
            {
                UInt16 cnt = 0;
                byte[] tcpsarray = new byte[msg.Length + 4];

                // A message whose SyncChr is not SYNC is dropped without any write.
                if (msg.SyncChr == (byte)eSyncChr.SYNC)
                {
                    tcpsarray[cnt++] = msg.SyncChr;
                    tcpsarray[cnt++] = msg.SourceChr;
                    tcpsarray[cnt++] = (byte)((msg.Length & 0xFF00) >> 8);
                    tcpsarray[cnt++] = (byte)(msg.Length & 0x00FF);
                    tcpsarray[cnt++] = msg.MessageID;
                    tcpsarray[cnt++] = msg.MessageSubID;

                    // A FIFOMask test message also updates the FIFOMask field from its first two
                    // payload bytes, high byte first, so 0x12, 0x34 give 0x1234. This needs at
                    // least two payload bytes and happens even if the frame is not sent.
                    if (msg.MessageID == (byte)eDSPCom.Test && msg.MessageSubID == (byte)eTest.FIFOMask)
                    {
                        FIFOMask = (short)((msg.Packet[0]<<8)|(msg.Packet[1]));                        
                    }
                    // A null or empty Packet is skipped, so the checksum then follows the sub-ID
                    // directly.
                    if (msg.Packet != null && msg.Packet.Length > 0)
                    {
                        System.Buffer.BlockCopy(msg.Packet, 0, tcpsarray, cnt, msg.Packet.Length);
                        cnt += (UInt16)msg.Packet.Length;
                    }
                    tcpsarray[cnt] = msg.Checksum;

                    // If the client is missing or disconnected, the frame is discarded and nothing
                    // reports this to the caller.
                    if (KernelDSPConversationHandle.sClient != null && KernelDSPConversationHandle.sClient.Connected)
                    {
                        KernelDSPConversationHandle.clientTCPWrite(tcpsarray);
                    }
                }
            }
        }

         /// <summary>
         /// Sends own-ship position and heading to the DSP as four floats narrowed from double,
         /// keeping about seven significant digits. Each is passed through mytools.SwapFourBytes
         /// and placed at bytes 0, 4, 8 and 12. Length 19 is the 16 payload bytes plus 3.
         /// </summary>
         public void FromKernelToDSP_Scenario_OwnReport(eSourceChr source,double latitude, double longitude, double altitude, double heading)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = (byte)source;

            TempText.Length = 3 + 16;
            TempText.MessageID = (byte)eDSPCom.Scenario;
            TempText.MessageSubID = (byte)eScenario.OwnReport;
            TempText.Packet = new byte[16];
            System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)latitude)), 0, TempText.Packet, 0, 4);
            System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)longitude)), 0, TempText.Packet, 4, 4);
            System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)altitude)), 0, TempText.Packet, 8, 4);
            System.Buffer.BlockCopy(mytools.SwapFourBytes(BitConverter.GetBytes((float)heading)), 0, TempText.Packet, 12, 4);
            TempText.Checksum = TempText.GetChecksum();
            FromKernelToDSP_SendMessage(TempText);
        }

        /// <summary>
        /// Enables or disables simulation mode on the DSP with one payload byte.
        /// WasSentSimulationModeEnableToDSP becomes true only for 0x01 and false for any other
        /// value. It is set before the send, so it changes even when FromKernelToDSP_SendMessage
        /// discards the frame for lack of a connection.
        /// </summary>
        public void FromKernelToDSP_Scenario_SimulationModeEnableDisable(byte source,byte value)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.Length = 3 + 1;
            TempText.MessageID = (byte)eDSPCom.Scenario;
            TempText.MessageSubID = (byte)eScenario.SimulationModeEnableDisable;

            TempText.Packet = new byte[1];
            TempText.Packet[0]=value;
            TempText.Checksum = TempText.GetChecksum();
            WasSentSimulationModeEnableToDSP = (value == 0x01) ? true : false;
            FromKernelToDSP_SendMessage(TempText);
        }

        /// <summary>
        /// Requests transmitter RF activity from the DSP with a Test/TxRFRcvd_Activity frame that
        /// has no payload. The frame is 7 bytes: four header bytes, the two IDs and the checksum.
        /// </summary>
        public void FromKernelToDSP_TxRFRcvd_Activity(byte source)
        {
            TMessage TempText = new TMessage();
            TempText.SyncChr = (byte)eSyncChr.SYNC;
            TempText.SourceChr = source;

            TempText.Length = 3;
            TempText.MessageID = (byte)eDSPCom.Test;
            TempText.MessageSubID = (byte)eTest.TxRFRcvd_Activity;

            TempText.Packet = new byte[0];
            TempText.Checksum = TempText.GetChecksum();
            FromKernelToDSP_SendMessage(TempText);
        }
        #endregion
    }
}
