/*
 * Holds the fields of one protocol frame and offers two checks over them. The fields are the sync
 * and source bytes, length, message ID and sub-ID, sub-field, hit count, text data, raw payload
 * bytes, checksum and intruder index. GetChecksum adds the sync, source, ID and sub-ID bytes, both
 * bytes of Length and every byte of Packet, and keeps the low byte, so those must be set before it
 * runs. ValidMessageId reads no instance state: it checks an ID/sub-ID pair against the enums in
 * TGEMessageClass.cs. The constructor sets default sync and source bytes and zeroes the rest,
 * leaving Packet null until assigned.
 */
using System;
using System.Text;
using System.Linq;
using System.ComponentModel;

namespace TPGEMessage
{
    /// <summary>
    /// Every property is a plain get/set with no validation or derivation, so keeping Length,
    /// Packet and Checksum consistent is up to the caller.
    /// </summary>
    public class TMessage
    {
        private byte _SyncChr;
        private byte _SourceChr;
        /// <summary>
        /// Sixteen bits wide; GetChecksum adds both of its bytes.
        /// </summary>
        private UInt16  _Length;
        private byte _MessageID;
        private byte _MessageSubID;
        private byte _SubFieldIdentifier;
        private byte _HitCount;
        private string _MessageData;
        private byte _Checksum;
        /// <summary>
        /// Null after construction; GetChecksum reads every byte of it.
        /// </summary>
        private byte[] _Packet;
        private byte _IntruderIndex;

        /// <summary>Sync byte that opens each frame on the kernel's links.</summary>
        public const byte syncTTG = 0xCC;

        // initial parameters that is common to all messages
        public TMessage()
        {
            // The default source byte is 0xEE, parsed from base-16 text and narrowed to a byte.
            _SourceChr = Convert.ToByte(Convert.ToInt32("EE", 16));
            // The default sync byte is 0xDD, not syncTTG (0xCC), so a frame that must open with
            // syncTTG needs SyncChr set after construction.
            _SyncChr = Convert.ToByte(Convert.ToInt32("DD", 16));
            _Length = 0;
            _MessageID = 0; //placeholder
            _MessageSubID = 0;//placeholder
            _SubFieldIdentifier = 0;//placeholder
            _HitCount = 0;  //placeholder
            _MessageData = "";  //initialized to empty string
            _Checksum = 0;  //placeholder
            
        }

        [Description("Gets or Sets the Sync Character")]
        public byte SyncChr
        {
            get { return _SyncChr; }
            set { _SyncChr= value; }
        }

        [Description("Gets or Sets the Source of Message")]
        public byte SourceChr
        {
            get { return _SourceChr; }
            set { _SourceChr = value; }
        }
        
        [Description("Gets or Sets the Message Length")]
        public UInt16 Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        [Description("Gets or Sets the Message ID")]
        public byte MessageID
        {
            get { return _MessageID; }
            set { _MessageID = value; }
        }

        [Description("Gets or Sets the Message Sub ID")]
        public byte MessageSubID
        {
            get { return _MessageSubID; }
            set { _MessageSubID = value; }
        }

        /// <summary>
        /// Not added in GetChecksum, so changing it leaves the checksum unchanged.
        /// </summary>
        [Description("Gets or Sets the Sub-Field Definition")]
        public byte SubFieldIdentifier
        {
            get { return _SubFieldIdentifier; }
            set { _SubFieldIdentifier = value; }
        }
        /// <summary>
        /// Also left out of GetChecksum's sum.
        /// </summary>
        [Description("Gets or Sets the Hit Count")]
        public byte HitCount
        {
            get { return _HitCount; }
            set { _HitCount = value; }
        }

        /// <summary>
        /// Text payload; GetChecksum sums Packet, not this string, so edits here don't change the
        /// checksum.
        /// </summary>
        [Description("Gets or Sets the Message Data")]
        public string MessageData
        {
            get { return _MessageData; }
            set { _MessageData = value; }
        }

        /// <summary>
        /// Only stores what is assigned; nothing here copies GetChecksum's result into it, so
        /// callers compare or assign it themselves.
        /// </summary>
        [Description("Gets or Sets the Checksum")]
        public byte Checksum
        {
            get { return _Checksum; }
            set { _Checksum = value; }
        }

        [Description("Gets or Sets the Packet")]
        public byte[] Packet
        {
            get { return _Packet; }
            set { _Packet = value; }
        }

        /// <summary>
        /// Not part of GetChecksum's sum.
        /// </summary>
        [Description("Gets or Sets the Intruder Index in the Running Scenario")]
        public byte IntruderIndex
        {
            get { return _IntruderIndex; }
            set { _IntruderIndex = value; }
        }
             
        public void DecodingMessagePacket(byte[] p)
        {
            

        }

        public void EncodingMessagePacket(string s)
        {

        }

        /// <summary>
        /// Builds an 8-bit additive checksum. Example: sync 0xDD (221), source 0xEE (238), ID 0x43
        /// (67), sub-ID 0x01, Length 3 (bytes 3 and 0) and Packet {0x10,0x20,0x30} (96) total 626 =
        /// 0x272, so the result is 0x72.
        /// </summary>
        public byte GetChecksum()
        {
            UInt32 sum = 0;
            // BitConverter returns the two bytes in machine byte order, but the order cannot
            // change a sum.
            byte[] msgLen = BitConverter.GetBytes(Length);
            sum += SyncChr;
            sum += SourceChr;
            sum += MessageID;
            sum += MessageSubID;
            for (int i = 0; i < msgLen.Length; i++)
                sum += msgLen[i];
            // Throws NullReferenceException if Packet was never assigned. An empty array adds
            // nothing.
            for (int i = 0; i < Packet.Length; i++)
                sum += Packet[i];
            // Masking keeps the sum modulo 256. The 32-bit accumulator would need over 16 million
            // 0xFF bytes to overflow.
            return ((byte)(sum & 0x00ff));
        }

        /// <summary>
        /// Returns true when msgid is an eMessageID value and msgsubid is valid for it. For
        /// example, (0x40, 0x0E) passes, while (0x40, 0x0F) fails because 0x0F is not an
        /// eAcknowledgeMessageSubID value.
        /// </summary>
        public bool ValidMessageId(int msgid, int msgsubid)
        {
            bool result = false;

            //Check to see if the Message ID is within the ICD                                  
            if (Array.Exists((int[])Enum.GetValues(typeof(eMessageID)), delegate(int efield) { return efield == msgid; }))
            {
                 // Reached only after msgid matched an eMessageID member. Each case then linearly
                 // scans the sub-ID enum tied to that ID.
                 switch (msgid)
                 {
                    case (int)eMessageID.XPDR:
                        // The cast to int[] relies on an int underlying type. A sub-ID enum
                        // declared over another type would make this cast throw
                        // InvalidCastException.
                        result = Array.Exists((int[])Enum.GetValues(typeof(eXPDRMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;
                    case (int)eMessageID.Acknowledge:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eAcknowledgeMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;
                    case (int)eMessageID.ATELines:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eATELinesMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;
                    case (int)eMessageID.AntiSpoof:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eAntiSpoofMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.SystemSettings:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eSystemSettingsMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.DSPDebug:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eDSPDebugMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.DSPDump:
                        result = true;  //This is an autonomous message from the DSP, so no besting is needed
                        break;

                    case (int)eMessageID.Programming:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eProgrammingMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.ReceiverSettings:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eReceiverSettingsMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.Scenario:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eScenarioMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.TransmitterSettings:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eTransmitterSettingsMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.AuxPanel:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eAuxPanelMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.ScopeMode:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eScopeModeMessageSubID)), delegate(int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.MLat:
                        // Pairs MLat with eMLatScenarioMessageSubID, so only sub-IDs 0x80–0x84
                        // pass.
                        result = Array.Exists((int[])Enum.GetValues(typeof(eMLatScenarioMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;
                    case (int)eMessageID.TCASFrameBlockTransmission:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eTCASFrameBlockTransmissionMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.DO260Test:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eDO260TestMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.SystemStatus:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eSystemStatusMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.Hwexec:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eHwexecMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.InstrumentSettings:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eInstrumentSettingsMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.InterfaceAcknowledge:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eInterfaceAcknowledge)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.Measurements:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eMeasurementsMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.OwnAircraft:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eOwnAircraftMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.MelriTixTrafficGenerator:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eMelriTixTrafficGeneratorMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.SFruitTable:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eSFruitTableMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.RTCA317:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eRTCA317MessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.Simula:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eSimulaMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.SDX2000:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eSDX2000MessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.DME:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eDMEMessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    case (int)eMessageID.S1403:
                        result = Array.Exists((int[])Enum.GetValues(typeof(eS1403MessageSubID)), delegate (int efield) { return efield == msgsubid; });
                        break;

                    // Any sub-ID passes here, including values outside every enum.
                    case (int)eMessageID.DSPFPGATasks:
                        result = true;
                        break;

                    // result stays false. This runs only for an eMessageID value that has no case
                    // above.
                    default:
                        break;
                 }

            } // Message ID exists

            // false for an ID outside eMessageID, and for a known ID whose sub-ID is not in its
            // enum.
            return result;

        }



     }   // class TMessage
}
