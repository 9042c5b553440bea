/*
 * Builds fixed-format command frames for the DSP and turns serial traffic into queued work or host
 * replies. Each command fills a TMessage with sync byte 0xCC, a source byte, a Length equal to the
 * packet size plus 3, a message ID and sub ID, the packet and a checksum from GetChecksum, and
 * most then pass it to FromKernelToDSP_SendMessage. Bytes from the GPIB port are split into
 * LF-terminated lines, and any partial line is carried over in MyHost_bufferTruncate until the
 * next read. Each complete line is queued in bufferAliens before doInterpret is signalled. Replies
 * to the host go to serialPortUSB as binary frames or as CRLF-terminated ASCII text.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using SoltaVel;
using GarneVik;
using TPGEUtilities;
using System.IO;
using System.IO.Ports;
using DorbeVan;
using TPGEMessage;


namespace BrireRex
{
    public partial class frmMain : Form
    {
        
        static private Predicate<byte> d;




        #region Trasmitter Frequency


        /// <summary>
        /// Sends message 'T', sub ID 0, carrying txnum as a two-byte big-endian value. Length 5
        /// counts the message ID, the sub ID, the two packet bytes and the checksum byte, which
        /// matches the packet-plus-3 rule that the variable-length builders compute.
        /// </summary>
        public void FromKernelToDSP_TransmitterSettings_TxFrequency(eSourceChr source, UInt16 txnum)
        {
            TMessage msg = new TMessage();
            byte[] temp;
            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 5;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0;
            msg.Packet = new byte[2];
            temp = BitConverter.GetBytes(txnum);
            // BitConverter gives the low byte first on little-endian hosts, so reversing puts the
            // high byte first: txnum 1030 (0x0406) becomes {0x04, 0x06}.
            Array.Reverse(temp);

            System.Buffer.BlockCopy(temp, 0, msg.Packet, 0, 2);

            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);

        }
       
        #endregion

        #region Transmitter Power


        /// <summary>
        /// Sends 'T'/3 with txnum as the only packet byte, so Length is 4; a single byte needs no
        /// reordering.
        /// </summary>
        public void FromKernelToDSP_TransmitterSettings_TxPower(eSourceChr source, byte txnum)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 4;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 3;
            msg.Packet = new byte[] { txnum };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);


        }
      
        #endregion

        #region Scope & Y Axis


        /// <summary>
        /// Sends 'C'/1 with a two-byte packet of channel then value; Length 5 covers the ID, the
        /// sub ID, both bytes and the checksum.
        /// </summary>
        public void FromKernelToDSP_ScopeSet(eSourceChr source, byte channel, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 5;
            msg.MessageID = (byte)'C';
            msg.MessageSubID = 1;
            msg.Packet = new byte[] { channel, value }; //[0] Knob index (0 or 1); [1] Output Source (0 thru 10)

            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
        
        #endregion

        #region Receiver Set

       
        
        /// <summary>
        /// Sends 'C'/2 with the one-byte path. FromKernelToDSP_ReceiverPath further down builds the
        /// same ID, sub ID and layout, but from a raw source byte instead of an eSourceChr.
        /// </summary>
        public void FromKernelToDSP_RxPathSet(eSourceChr source, byte path)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 4;
            msg.MessageID = (byte)'C';
            msg.MessageSubID = 2;
            msg.Packet = new byte[] { path };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }



        public void FromKernelToDSP_RcvdType(eSourceChr source, byte mode)
        {
        }

        #endregion Receiver Set


        /// <summary>
        /// Fills a 'T'/17 frame with the status byte as a one-byte packet (Length 4) and computes
        /// its checksum.
        /// </summary>
        public void FromKernelToDSP_Responsefile_Reset(eSourceChr source, byte status)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 4;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 17;
            msg.Packet = new byte[] { status };
            msg.Checksum = msg.GetChecksum();
        }

       
        #region Transmit tuning



        /// <summary>
        /// Sends 'B'/0 with a single status byte. The receive-side counterpart below uses sub ID 2
        /// with the same one-byte layout.
        /// </summary>
        public void FromKernelToDSP_AntiSpoofTxTurnOnOff(eSourceChr source, byte status)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 4;
            msg.MessageID = (byte)'B';
            msg.MessageSubID = 0;
            msg.Packet = new byte[] { status };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
       
        #endregion




        #region Receive tuning


      
        /// <summary>
        /// Sends 'B'/2 with the status byte as the whole packet, Length 4.
        /// </summary>
        public void FromKernelToDSP_AntiSpoofRxTurnOnOff(eSourceChr source, byte status)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 4;
            msg.MessageID = (byte)'B';
            msg.MessageSubID = 2;
            msg.Packet = new byte[] { status };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
        #endregion Receive tuning


        #region PhaseBIAS ON/OFF checkBox in the tuning menu of the GUI



        /// <summary>
        /// Sends 'T'/9 with the status byte taken straight from the caller. No range check is made
        /// here, so any byte value is placed in the packet.
        /// </summary>
        public void FromKernelToDSP_PhaseBIASTurnOnOff(eSourceChr source, byte status)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 4;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 9;
            msg.Packet = new byte[] { status };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
        #endregion

      

        #region ADS-B range offset

        
        
        /// <summary>
        /// Builds a 'T'/0x8B request with an empty packet, so Length is only the 3 bytes for the
        /// ID, the sub ID and the checksum. It differs from the ADS-B write below only by that
        /// empty packet.
        /// </summary>
        public void FromKernelToDSP_ReadRangeOffset_ADSB(eSourceChr source)
        {
            // make request
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 3;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x8B;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
        }

        

        /// <summary>
        /// Writes the ADS-B offset as 'T'/0x8B with the Int16 in two's complement, high byte first:
        /// -5 (0xFFFB) becomes {0xFF, 0xFB}.
        /// </summary>
        public void FromKernelToDSP_WriteRangeOffset_ADSB(eSourceChr source, Int16 value)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;

            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x8B;
            byte[] temp = BitConverter.GetBytes(value);
            Array.Reverse(temp);

            msg.Packet = new byte[temp.Length];
            System.Buffer.BlockCopy(temp, 0, msg.Packet, 0, temp.Length);
            // Length is computed from the packet rather than fixed, giving 2 + 3 = 5 for the
            // Int16, and it is set before the checksum is taken.
            msg.Length = (UInt16)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }


        #endregion ADS-B range offset


        #region Mode S range offset

      
        
        /// <summary>
        /// Uses the same empty-packet request shape as the ADS-B read, with sub ID 0x8C and Length
        /// 3.
        /// </summary>
        public void FromKernelToDSP_ReadRangeOffset_ModeS(eSourceChr source)
        {
            // make request
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 3;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x8C;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
        }

        

        /// <summary>
        /// Mode S counterpart of the ADS-B write: sub ID 0x8C, the Int16 sent high byte first, and
        /// Length 5.
        /// </summary>
        public void FromKernelToDSP_WriteRangeOffset_ModeS(eSourceChr source, Int16 value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;

            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x8C;
            byte[] temp = BitConverter.GetBytes(value);
            Array.Reverse(temp);

            msg.Packet = new byte[temp.Length];
            System.Buffer.BlockCopy(temp, 0, msg.Packet, 0, temp.Length);
            msg.Length = (UInt16)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }


        #endregion Mode S range offset


        #region Mode C range offset

        
        /// <summary>
        /// Empty-packet request with sub ID 0x8D and Length 3.
        /// </summary>
        public void FromKernelToDSP_ReadRangeOffset_ModeC(eSourceChr source)
        {
            // make request
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 3;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x8D;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
        }


        /// <summary>
        /// Writes the Mode C offset with sub ID 0x8D. The three offset writers in this file differ
        /// only in their sub ID.
        /// </summary>
        public void FromKernelToDSP_WriteRangeOffset_ModeC(eSourceChr source, Int16 value)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;

            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x8D;
            byte[] temp = BitConverter.GetBytes(value);
            Array.Reverse(temp);

            msg.Packet = new byte[temp.Length];
            System.Buffer.BlockCopy(temp, 0, msg.Packet, 0, temp.Length);
            msg.Length = (UInt16)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }


        #endregion Mode C range offset



        #region Rx RFI Generator

 
        /// <summary>
        /// Fills an 'R'/4 frame with no packet, Length 3, and computes its checksum.
        /// </summary>
        public void FromKernelToDSP_TxRFRcvd_RdCount(eSourceChr source)
        {
            
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 3;
            msg.MessageID = (byte)'R';
            msg.MessageSubID = 4;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();

            
        }
        #endregion Rx RFI Generator

       
        #region Obsolette


       
        /// <summary>
        /// Sends 'C'/9 with a single value byte. Here source is a raw byte rather than an
        /// eSourceChr, so any value can be placed in SourceChr.
        /// </summary>
        public void FromKernelToDSP_OEMSelect(byte source, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 4;
            msg.MessageID = (byte)'C';
            msg.MessageSubID = 9;
            msg.Packet = new byte[] { value };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
       

      
        /// <summary>
        /// Sends 'C'/2 with one byte, which produces the same frame as FromKernelToDSP_RxPathSet
        /// when the source byte matches.
        /// </summary>
        public void FromKernelToDSP_ReceiverPath(byte source, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 4;
            msg.MessageID = (byte)'C';
            msg.MessageSubID = 2;
            msg.Packet = new byte[] { value };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
        #endregion Obsolette


        #region Self Suppression




        /// <summary>
        /// Sends 'C'/4 with the single value byte, Length 4.
        /// </summary>
        public void FromKernelToDSP_SystemSettings_SelfSuppression(byte source, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 4;
            msg.MessageID = (byte)'C';
            msg.MessageSubID = 4;
            msg.Packet = new byte[] { value };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
        #endregion Self Suppression

        #region Version

       

        /// <summary>
        /// Sends a 'C'/10 request with an empty packet, Length 3.
        /// </summary>
        public void FromKernelToDSP_SystemSettings_Version(byte source)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = (byte)'C';
            msg.MessageSubID = 10;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
       
        }
        #endregion Version
       
        #region 429 Configuration


        /// <summary>
        /// Builds a 'C'/18 frame whose packet is svalue encoded as ASCII, and hands it to
        /// BroadcastTouchScreen instead of the DSP sender. Encoding.ASCII replaces characters above
        /// 127 with '?'. An empty string gives Length 3, and a null svalue throws inside GetBytes.
        /// </summary>
        public void FromKernelToUI_SystemSettings_Set429Configuration(byte source, string svalue)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;

            msg.MessageID = (byte)'C';
            msg.MessageSubID = 18;
            msg.Packet = Encoding.ASCII.GetBytes(svalue);
            msg.Length = (UInt16)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }
        #endregion 429 Configuration


        #region Rcv ON/OFF




        /// <summary>
        /// Sends 'R'/11 with a copy of data as the packet; Length is 3 plus data.Length, so 4 data
        /// bytes give Length 7. A null data throws at data.Length before anything is sent.
        /// </summary>
        public void FromKernelToDSP_RcvdOnOff(byte source, byte[] data)
        {
            

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length); ;
            msg.MessageID = (byte)'R';
            msg.MessageSubID = 11;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();

            FromKernelToDSP_SendMessage(msg);
        }
        #endregion Rcv ON/OFF

       

        #region Transmitter Frequency

        
        /// <summary>
        /// Raw-byte variant of the 'T'/0 frequency command. Data is copied unchanged, so to match
        /// FromKernelToDSP_TransmitterSettings_TxFrequency the caller supplies the high byte first.
        /// </summary>
        public void FromKernelToDSP_TxFrequency(byte source, byte[] data)
        {


       
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length);
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);


        }
        #endregion Transmitter Frequency

       

        #region Transmitter Phase Control

        
        /// <summary>
        /// Sends 'T'/4 with data copied as the packet. Because of the ushort cast, data longer than
        /// 65532 bytes would wrap Length.
        /// </summary>
        public void FromKernelToDSP_TxPhase(byte source, byte[] data)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length);
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 4;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);

        }
        #endregion Transmitter Phase Control




        #region Transmitter Phase Control (CW Pulse) - Obsolette


       
        /// <summary>
        /// Fills a 'T'/1 frame from a copy of data, with Length 3 plus its length, and computes its
        /// checksum.
        /// </summary>
        public void FromKernelToDSP_TxCWPulse(byte source, byte[] data)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length);
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 1;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();

        }
        #endregion Transmitter Phase Control (CW Pulse) - Obsolette

        #region Transmitter Path


       
        /// <summary>
        /// Sends 'T'/2 with data copied as the packet and Length 3 plus data.Length.
        /// </summary>
        public void FromKernelToDSP_TxPath(byte source, byte[] data)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length);
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 2;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);

        }
        #endregion Transmitter Path

        #region Transmitter Rise & Fall


      
        /// <summary>
        /// Sends 'T'/6 with data copied as the packet. The bytes go out in whatever order the
        /// caller supplies.
        /// </summary>
        public void FromKernelToDSP_TxRiseFall(byte source, byte[] data)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length);
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 6;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }


        #endregion Transmitter Rise & Fall

        #region Transmitter Ext Mod



       
        /// <summary>
        /// Sends 'T'/5 with data copied as the packet and Length 3 plus data.Length.
        /// </summary>
        public void FromKernelToDSP_TxExtMod(byte source, byte[] data)
        {

            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length);
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 5;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }
       
        #endregion



        #region Phase Noise

     
        /// <summary>
        /// Sends 'T'/0x0A with the single value byte, Length 4.
        /// </summary>
        public void FromKernelToDSP_TransmitterSettings_PhaseNoise(byte source, byte value)
        {
            TMessage msg = new TMessage();

            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 4;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x0A;
            msg.Packet = new byte[] { value };
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }


        #endregion


        #region Read ADLIGN / minimum altitude...

        /// <summary>
        /// Sends 'A'/1 with an empty packet. The stop command below uses sub ID 2, and the array
        /// read uses sub ID 3.
        /// </summary>
        public void FromKernelToDSP_ATELines_StartReadATEFIFO(byte source)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = (byte)'A';
            msg.MessageSubID = 1;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);

           
        }


        /// <summary>
        /// Sends 'A'/2 with an empty packet, Length 3.
        /// </summary>
        public void FromKernelToDSP_ATELines_StopReadATEFIFO(byte source)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = (byte)'A';
            msg.MessageSubID = 2;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);

          
        }

        /// <summary>
        /// Sends 'A'/3 with an empty packet, Length 3.
        /// </summary>
        public void FromKernelToDSP_ATELines_ReadATEModeCSArray(byte source)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = 3;
            msg.MessageID = (byte)'A';
            msg.MessageSubID = 3;
            msg.Packet = new byte[0];
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);
        }


        #endregion Read ADLIGN / minimum altitude...


        #region Melritix

      

        /// <summary>
        /// Sends 'S'/158 with a copy of the intruder definition bytes; Length is 3 plus
        /// data.Length.
        /// </summary>
        public void FromKernelToDSP_MelriTixTrafficGenerator_IntruderDefinition(byte source, byte[] data)
        {

            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;
            msg.Length = (ushort)(3 + data.Length);
            msg.MessageID = (byte)'S';
            msg.MessageSubID = 158;
            msg.Packet = new byte[data.Length];
            System.Buffer.BlockCopy(data, 0, msg.Packet, 0, data.Length);
            msg.Checksum = msg.GetChecksum();
            FromKernelToDSP_SendMessage(msg);       
        }


        #endregion



        #region Rotate IQ Table


        /// <summary>
        /// Sends 'T'/0x46 with a four-byte packet: a generator index, the floored value as a
        /// big-endian Int16, and a direction flag. Before sending, it stores a text summary in btc
        /// at index txnum.
        /// </summary>
        public void FromKernelToDSP_TransmitterSettings_RotateIQTable(byte source, byte txnum, double value, double value1)
        {


            // Indexed by txnum, so only 0, 1 and 2 work. A larger txnum throws
            // IndexOutOfRangeException on the btc line, after the frame is built but before it is
            // sent.
            string[] btname = { "GENA", "GENC", "GEND" };
            double diff;
            Byte[] sendbuffer;
            TMessage msg = new TMessage();
            // diff = value1 - value; it is used only to choose the direction flag.
            diff = value1 - value;
            msg.SyncChr = 0xCC;
            msg.SourceChr = source;

            msg.Length = 7;
            msg.MessageID = (byte)'T';
            msg.MessageSubID = 0x46;
            msg.Packet = new byte[4];
            // Index 0 stays 0 while 1 and 2 map to 2 and 3, so a packet value of 1 is never
            // produced.
            msg.Packet[0] = (byte)(txnum == 0 ? txnum : txnum + 1);
            // The flag is 1 only when 0 <= diff <= 1. With value 10.0 and value1 10.5, diff is 0.5
            // and the flag is 1 (CW). With value1 12.0, diff is 2 and the flag is 0 (CCW), as it
            // is for any negative diff.
            msg.Packet[3] = (byte) (((diff >= 0)&&(diff <=1))? 1 : 0);
            // Math.Floor rounds toward negative infinity before the Int16 cast, so 10.7 becomes 10
            // and -2.3 becomes -3. The reversed bytes land in packet bytes 1 and 2, so 10 gives
            // {0x00, 0x0A}.
            sendbuffer = BitConverter.GetBytes((Int16)Math.Floor(value));
            Array.Reverse(sendbuffer);//(SV)
            System.Buffer.BlockCopy(sendbuffer, 0, msg.Packet, 1, sendbuffer.Length);

            msg.Checksum = msg.GetChecksum();


            // The summary uses the unfloored value: txnum 0, value 10.7 and flag 1 give
            // GENA,10.7,CW. value.ToString follows the current culture, so the decimal separator
            // can differ.
            btc[txnum] = btname[txnum] + "," + value.ToString() + "," + ((msg.Packet[3] == 1) ? "CW" : "CCW");

            FromKernelToDSP_SendMessage(msg);

        }

       

        #endregion Rotate IQ Table


        #region Send ACK To Message

        
        /// <summary>
        /// Acknowledges a DSP message with '@'/1, echoing the original message ID and sub ID as the
        /// two packet bytes (Length 5).
        /// </summary>
        public void FromKernelToDSP_ACK(eSourceChr source, byte messageid, byte submessageid)
        {
            TMessage msg = new TMessage();
            msg.SyncChr = 0xCC;
            msg.SourceChr = (byte)source;
            msg.Length = 5;
            msg.MessageID = (byte)'@';
            msg.MessageSubID = 1;
            msg.Packet = new byte[] { messageid, submessageid };
            msg.Checksum = msg.GetChecksum();

            FromKernelToDSP_SendMessage(msg);
        }

        #endregion



        
        #region Serial Ports Events

       
        /// <summary>
        /// Reassembles LF-terminated ASCII lines from raw serial chunks that can split a line
        /// anywhere. Bytes kept from the previous call go in front of the new ones. Each complete
        /// line becomes a DECODE_DATA entry in bufferAliens, tagged with sender and source, and any
        /// tail after the last LF is saved for the next call. Example: saved A, B plus new C, LF,
        /// D, E gives ABC LF DE, so ABC is queued and DE is kept with myHost_mbufferOffset 2.
        /// </summary>
        private void GPIBSplitDataReceived(SerialPort sender, TPGEAliens.eAliensSources source, byte[] bufferRead, int bytesRead)
        {

            int offset = 0;

            byte[] fragment;

            string message =string.Empty;



            if (bytesRead > 0)
            {

                #region Ajusting buffer...

               
                if (myHost_mbufferOffset > 0) // Ajustando os dados capturados anteriormente...
                {
        
                    // The new bytes are appended after the saved tail. The joined data then
                    // replaces bufferRead, so the scan below sees one continuous run starting at
                    // index 0.
                    EnsureTruncateCapacity(myHost_mbufferOffset + bytesRead);
                    System.Buffer.BlockCopy(bufferRead, 0, MyHost_bufferTruncate, myHost_mbufferOffset, bytesRead);

                    bytesRead += myHost_mbufferOffset;

                    bufferRead = new byte[bytesRead];

                    System.Buffer.BlockCopy(MyHost_bufferTruncate, 0, bufferRead, 0, bytesRead);

                    // Reset because the saved bytes now live in bufferRead; the tail-saving step
                    // at the end writes from this offset.
                    myHost_mbufferOffset = 0;

                }



                offset = 0;
                #endregion Ajusting buffer...


                for (int i = 0; i < bytesRead; i++)
                {
                   
                    // Byte 10 is LF. The LF itself is left out of the line, a preceding CR stays
                    // in the text, and two LFs in a row queue an empty line.
                    if (bufferRead[i] == 10)
                    {
                        fragment = new byte[i - offset];
                        System.Buffer.BlockCopy(bufferRead, offset, fragment, 0, i - offset);


                        message = Encoding.ASCII.GetString(fragment, 0, (i - offset)).Trim(new char[] { '\n' });

                        // The next line starts just after this LF.
                        offset = (i + 1); // ajustando o offset para o novo começo...


                        // WaitForUnLockBufferAliens runs before the slot is touched.
                        // LockedBufferAliens is cleared only after the slot is filled, the write
                        // pointer has moved and doInterpret is set.
                        WaitForUnLockBufferAliens(); // ANTI-DEADLOCK¹ MECHANISM!


                        // Slots are reused after the pointer wraps, so an existing TAliens object
                        // is overwritten in place and only a null slot gets a new one.
                        if (bufferAliens[ptrWrite] == null)
                            bufferAliens[ptrWrite] = new TPGEAliens.TAliens();

                        bufferAliens[ptrWrite].Source = source;
                        bufferAliens[ptrWrite].Action = TPGEAliens.eAliensActions.DECODE_DATA;
                        bufferAliens[ptrWrite].Sender = sender;
                        // Both the decoded text and the raw line bytes are stored, so a consumer
                        // can use either form.
                        bufferAliens[ptrWrite].Object = (new Object[] { message, fragment });


                        // The write pointer runs from 0 to 16383 and then wraps to 0, setting
                        // ptrCircular to record that the buffer has gone around at least once.
                        if (ptrWrite >= 16383)
                        {
                            ptrWrite = 0;
                            ptrCircular = true;
                        }
                        else
                        {
                            ptrWrite++;
                        }


                        // Signals doInterpret once for each queued line.
                        doInterpret.Set();



                        LockedBufferAliens = false; // ANTI-DEADLOCK¹ MECHANISM!


                    }                   
                }

                // Whatever follows the last LF is an incomplete line and is saved so the next call
                // can prepend it. myHost_mbufferOffset is always 0 on reaching this point, so the
                // tail is copied to the start of MyHost_bufferTruncate.
                if (offset < bytesRead) // Ficou faltando algo...
                {
                    EnsureTruncateCapacity(myHost_mbufferOffset + (bytesRead - offset));
                    System.Buffer.BlockCopy(bufferRead, offset, MyHost_bufferTruncate, myHost_mbufferOffset, (bytesRead - offset));
                    myHost_mbufferOffset += (bytesRead - offset);
                }
            }
        }

        /// <summary>
        /// Grows MyHost_bufferTruncate to at least the required size. Array.Resize keeps the
        /// existing contents, and the array is never shrunk, so after one long partial line it
        /// stays at that size.
        /// </summary>
        private void EnsureTruncateCapacity(int required)
        {
            if (MyHost_bufferTruncate.Length < required)
                Array.Resize(ref MyHost_bufferTruncate, required);
        }

       
        /// <summary>
        /// Reads the bytes waiting on serialPortGPIB and passes them to the line splitter.
        /// SerialPort raises DataReceived on a secondary thread, so the splitting and queueing run
        /// off the UI thread. A zero-byte read is ignored by the splitter's bytesRead check.
        /// </summary>
        private void serialPortGPIB_DataReceived(object sender, SerialDataReceivedEventArgs e) // 'GPIB Malhado'
        {

            int numBytes = serialPortGPIB.BytesToRead;
            byte[] inBuffer = new byte[numBytes];
            serialPortGPIB.Read(inBuffer, 0, numBytes);


            GPIBSplitDataReceived(serialPortGPIB, TPGEAliens.eAliensSources.GPIB, inBuffer, inBuffer.Length);

        }


        
        private void serialPortGPIB_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {

        }
        #endregion
      



        #region Kernel to Host USB Messages

 

        /// <summary>
        /// Serialises a TMessage into a binary frame and writes it to serialPortUSB. The buffer is
        /// Length + 4 bytes because Length already counts the ID, sub ID, packet and checksum. For
        /// example, Length 5 gives sync, source, 0x00, 0x05, ID, sub ID, two packet bytes and the
        /// checksum. Frames whose SyncChr is not 0xCC are dropped without error.
        /// </summary>
        public void FromKernelToUSB_SendMessage(TMessage msg)
        {
         
            UInt16 offset = 0;
            byte[] sendBuffer = new byte[msg.Length + 4]; // 1-byte SyncChr, 1-byte SourceChr, 2-bytes Length

            if (msg.SyncChr == 0xCC)
            {

                sendBuffer[offset++] = msg.SyncChr;
                sendBuffer[offset++] = msg.SourceChr;
                // Length goes out high byte first, like the multi-byte packet values built above.
                sendBuffer[offset++] = (byte)((msg.Length & 0xFF00) >> 8);
                sendBuffer[offset++] = (byte)(msg.Length & 0xFF);
                sendBuffer[offset++] = msg.MessageID;
                sendBuffer[offset++] = msg.MessageSubID;
                // A null or empty packet is skipped, so the checksum lands right after the sub ID.
                if (msg.Packet != null && msg.Packet.Length > 0)
                {
                    System.Buffer.BlockCopy(msg.Packet, 0, sendBuffer, offset, msg.Packet.Length);
                    offset += (UInt16)(msg.Packet.Length);
                }
                // The checksum fills the last byte only when Length equals the packet size plus 3,
                // the rule that every builder in this file follows.
                sendBuffer[offset] = msg.Checksum;


            
                serialPortUSB.Write(sendBuffer, 0, sendBuffer.Length);
                
            }
        }

        /// <summary>
        /// Sends msg as ASCII text with CRLF appended, through the locked writer. An empty string
        /// sends nothing, and a null string throws at msg.Length.
        /// </summary>
        public void FromKernelToUSB_SendMessage(string msg)
        {

            if (msg.Length > 0)
            {
                string temp = msg + "\r\n";
                byte[] sendBuffer = Encoding.ASCII.GetBytes(temp);
                FromKernelToUSB_Write(sendBuffer, sendBuffer.Length);
            }
        }

      

        /// <summary>
        /// Uses the same CRLF text path as the string overload: the message is written to
        /// serialPortUSB through FromKernelToUSB_Write, and an empty message sends nothing.
        /// </summary>
        public void FromKernelToUSB_ACK_Message(SerialPort sender, String message)
        {

            if (message.Length > 0)
            {

             
                string temp = message + "\r\n";
                byte[] sendBuffer = Encoding.ASCII.GetBytes(temp);
                FromKernelToUSB_Write(sendBuffer, sendBuffer.Length);

            }
        }

        
        /// <summary>
        /// Takes USBLock around the write, so two callers of this method cannot interleave their
        /// bytes on serialPortUSB. The first count bytes of data are written.
        /// </summary>
        public void FromKernelToUSB_Write(byte[] data, int count)
        {
            lock (USBLock)
            {
                serialPortUSB.Write(data, 0, count);

            }
        }

        
        /// <summary>
        /// Formats an acknowledgement as TTG:CAL:ACK:, then msg, a space, ack in decimal and CRLF,
        /// and writes it directly to the sender port. For example, msg FREQ with ack 0 gives
        /// TTG:CAL:ACK:FREQ 0. An empty msg sends nothing.
        /// </summary>
        public void FromKernelToUSB_ACK(SerialPort sender, string msg, byte ack)
        {

            if (msg.Length > 0)
            {

                string ackmsg = "TTG:CAL:ACK:" + msg + " " + ack.ToString();
                string temp = ackmsg + "\r\n";
                byte[] sendBuffer = Encoding.ASCII.GetBytes(temp);
                sender.Write(sendBuffer, 0, sendBuffer.Length);




            }
        }
        #endregion


      

        #region Read Value From Dual Port Memory


        /// <summary>
        /// Sends count consecutive DualPort entries starting at fromaddress, each cut to 16 bits
        /// and written high byte first, followed by CRLF. With fromaddress 4, count 2 and
        /// DualPort[4] = 0x1234, the reply starts 0x12, 0x34, then DualPort[5]. A count of 0 sends
        /// nothing.
        /// </summary>
        public void FromKernelToUSB_ReadDualPortAddressValue(SerialPort sender, UInt16 fromaddress, UInt16 count)
        {
            Byte[] data = new byte[2 * count];
            Byte[] buffer;
            int offset = 0;

            for (int i = fromaddress, j = 0; j < count; i++, j++)
            {
                buffer = BitConverter.GetBytes((UInt16)DualPort[i]);
                Array.Reverse(buffer);
                System.Buffer.BlockCopy(buffer, 0, data, offset, buffer.Length);
                offset += buffer.Length;
            }

            if (data.Length > 0)
            {
                Byte[] sendBuffer = new byte[data.Length + 2];
                System.Buffer.BlockCopy(data, 0, sendBuffer, 0, data.Length);
                // The values are raw binary and can themselves contain 0x0D or 0x0A, so a receiver
                // has to rely on the requested count, not the CRLF alone, to find the end.
                sendBuffer[data.Length] = (byte)'\r';
                sendBuffer[data.Length + 1] = (byte)'\n';
                FromKernelToUSB_Write(sendBuffer, sendBuffer.Length);
            }
        }

        #endregion

        #region Rx RFI Generator

        /// <summary>
        /// Reports the eight low bits of DualPort[2] as eight 16-bit values of 0 or 1, reordered so
        /// that bit 7 goes to slot 2, bit 6 to slot 0, bit 5 to slot 4, bit 4 to slot 6, bit 3 to
        /// slot 3, bit 2 to slot 1, bit 1 to slot 5 and bit 0 to slot 7.
        /// </summary>
        public void FromKernelToUSB_TxRFRcvd_Activity(SerialPort sender, UInt16 value)
        {
            UInt16[] rdcount = new UInt16[8];
            rdcount[2] = (UInt16)((DualPort[2] >> 7) & 0x01);//0
            rdcount[0] = (UInt16)((DualPort[2] >> 6) & 0x01);//1
            rdcount[4] = (UInt16)((DualPort[2] >> 5) & 0x01);//2
            rdcount[6] = (UInt16)((DualPort[2] >> 4) & 0x01);//3
            rdcount[3] = (UInt16)((DualPort[2] >> 3) & 0x01);//4
            rdcount[1] = (UInt16)((DualPort[2] >> 2) & 0x01);//5
            rdcount[5] = (UInt16)((DualPort[2] >> 1) & 0x01);//6
            rdcount[7] = (UInt16)((DualPort[2]) & 0x01);//7
            Byte[] buffer = new Byte[2];
            Byte[] data = new byte[16];
            int offset = 0;
            // Each slot becomes two bytes, high byte first, so the 16-byte reply has 0x00 at every
            // even position and the bit at the following odd position. DualPort[2] = 0x81 sets
            // slots 2 and 7, giving 1 at bytes 5 and 15.
            for (int i = 0; i <= 7; i++)
            {
                buffer = BitConverter.GetBytes(rdcount[i]);
                Array.Reverse(buffer);
                System.Buffer.BlockCopy(buffer, 0, data, offset, 2);
                offset += buffer.Length;
            }
            // The binary bytes are turned into a string with Encoding.ASCII, which keeps 0x00 and
            // 0x01 unchanged, and sent with CRLF appended.
            FromKernelToUSB_ACK_Message(sender, Encoding.ASCII.GetString(data));
        }

       
        /// <summary>
        /// Sends value as decimal text plus CRLF; for example, 42 goes out as the characters 4 and
        /// 2 followed by CR and LF.
        /// </summary>
        public void FromKernelToUSB_TxRFRcvdBuffer_RdCount(SerialPort sender, UInt16 value)
        {

            FromKernelToUSB_ACK_Message(sender, value.ToString());

        }

        #endregion

        #region CMD - IR6 Scenario Runtime



        /// <summary>
        /// Decodes datasend as ASCII and sends it back with CRLF; bytes above 127 become '?' in the
        /// decoded text.
        /// </summary>
        public void FromKernelToUSB_Scenario_Runtime(SerialPort sender, Byte[] datasend)
        {

            FromKernelToUSB_ACK_Message(sender, Encoding.ASCII.GetString(datasend));
        }

        #endregion CMD - IR6 Scenario Runtime

        #region Obsolette


        /// <summary>
        /// Echoes value as decimal text with CRLF.
        /// </summary>
        public void FromKernelToUSB_OEMSelect(SerialPort sender, UInt16 value)
        {

            FromKernelToUSB_ACK_Message(sender, value.ToString());
        }

      

        /// <summary>
        /// Echoes value as decimal text with CRLF.
        /// </summary>
        public void FromKernelToUSB_ReceiverPath(SerialPort sender, UInt16 value)
        {

            FromKernelToUSB_ACK_Message(sender, value.ToString());
        }

        #endregion Obsolette

        /// <summary>
        /// Echoes value as decimal text with CRLF through the locked USB writer.
        /// </summary>
        public void FromKernelToUSB_SystemSettings_AntennaDecodeReply(SerialPort sender, UInt16 value)
        {
            FromKernelToUSB_ACK_Message(sender, value.ToString());
        }

        /// <summary>
        /// Echoes value as decimal text with CRLF through the locked USB writer.
        /// </summary>
        public void FromKernelToUSB_SystemSettings_SelfSuppression(SerialPort sender, UInt16 value)
        {
            FromKernelToUSB_ACK_Message(sender, value.ToString());
        }

        /// <summary>
        /// Decodes data as ASCII and sends it with CRLF; an empty array sends nothing.
        /// </summary>
        public void FromKernelToUSB_SystemSettings_Identification(SerialPort sender, byte[] data)
        {
            FromKernelToUSB_ACK_Message(sender, Encoding.ASCII.GetString(data));
        }

        /// <summary>
        /// Decodes data as ASCII and sends it with CRLF; an empty array sends nothing.
        /// </summary>
        public void FromKernelToUSB_SystemSettings_TTGStatus(SerialPort sender, byte[] data)
        {
            FromKernelToUSB_ACK_Message(sender, Encoding.ASCII.GetString(data));
        }

        /// <summary>
        /// Decodes data as ASCII and sends it with CRLF; an empty array sends nothing.
        /// </summary>
        public void FromKernelToUSB_XPDR_NInterrogations(SerialPort sender, byte[] data)
        {
            FromKernelToUSB_ACK_Message(sender, Encoding.ASCII.GetString(data));
        }

        /// <summary>
        /// Echoes value as decimal text with CRLF.
        /// </summary>
        public void FromKernelToUSB_TransmitterSettings_PhaseNoise(SerialPort sender, UInt16 value)
        {
            FromKernelToUSB_ACK_Message(sender, value.ToString());
        }



    }
}
