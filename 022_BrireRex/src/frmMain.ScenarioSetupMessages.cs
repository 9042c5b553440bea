/*
 * Builds scenario-protocol messages and broadcasts them to the touch screen, with one public
 * method per message sub-ID. Each method fills a fresh TMessage with the sync character, a source
 * byte, the TSMessage ID and its own sub-ID. It then sets a payload that is empty, a single byte,
 * a 16-bit integer with its BitConverter bytes reversed, a 32-bit float in host byte order, or
 * ASCII text. Length is the minimum message length plus the payload size, the checksum is taken
 * last, and BroadcastTouchScreen sends the result. The methods keep no state between calls, and of
 * the form's fields only ScenarioMode is written, by the stop and RGS2000 methods.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using ListenerClass;
using TPGEUtilities;
using System.Security.Permissions;
using TPGEAliens;
using SoltaVel;
using TPGEMessage;
using RGS2000;
using MELRITIX;
using System.Data;
using ATC1400A;
using S1403DL;
using SDX2000;

namespace BrireRex
{
    public partial class frmMain : Form
    {
        #region "FromKernelToUI_Scenario protocol"
        /// <summary>
        /// Sends the TISI on/off state as a one-byte payload. The byte goes out exactly as passed,
        /// with no masking, so only 0 and 1 match the bit0 meaning described below.
        /// </summary>
        public void FromKernelToUI_Scenario_TISI(byte value)
        {
            //Packet format
            //Byte 0:
            //Bit0: Tacan mode ( 0: TISI is off, 1: TISI is on)

            TMessage m1 = new TMessage();
            // The sync character and TSMessage ID are the same in every message here. The sub-ID
            // set below is the only header field that tells these scenario messages apart.
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            // State reports like this one fix the source to TouchScreen. The query and command
            // methods further down copy a source byte from their caller instead.
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            // Length is the minimum message length plus the payload byte count, 1 here. It has to
            // agree with the size of the Packet array assigned below.
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 1;  //Value length = 1
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_TISI;

            // A new one-element array is allocated on every call, so no two messages share a
            // payload array.
            m1.Packet = new byte[1] { value };

            // The checksum is taken only after sync, source, length, IDs and packet are all
            // assigned. Keep it the last field assignment so that no field changes after it.
            m1.Checksum = m1.GetChecksum();

            // The fully built message is handed to BroadcastTouchScreen, and this method does
            // nothing with m1 afterwards.
            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Reports the GPS mode with the same one-byte layout as the TISI message. For example,
        /// value 1 gives Packet {0x01} and Length TTGMESSAGE_MIN_LENGTH + 1; only the sub-ID
        /// differs from the TISI case.
        /// </summary>
        public void FromKernelToUI_Scenario_GPS(byte value)
        {
            //Packet format
            //Byte 0:
            //Bit0: TractMission Mode ( 0: GPS denied, 1: GPS externally)

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 1;  //Value length = 1
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.ScenarioGPS;

            // As in the other one-byte reports, the value is not masked, so a caller passing 0x03
            // sends 0x03, not just bit0.
            m1.Packet = new byte[1] { value };

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Built exactly like the TISI message but with the Scenario_GarminTISI sub-ID, so the two
        /// states are sent as separate messages even though they share a bit layout.
        /// </summary>
        public void FromKernelToUI_Scenario_GarminTISI(byte value)
        {
            //Packet format
            //Byte 0:
            //Bit0: Tacan mode ( 0: TISI is off, 1: TISI is on)

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 1;  //Value length = 1
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_GarminTISI;

            m1.Packet = new byte[1] { value };
            // The checksum follows directly after the packet, because every header field set
            // earlier is already final at this point.
            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
 

        /// <summary>
        /// Reports the antenna configuration in one unmasked byte, built in the same order as the
        /// other single-byte scenario reports: header, packet, checksum, broadcast.
        /// </summary>
        public void FromKernelToUI_Scenario_AntennaConfiguration(byte value)
        {
            //Packet format
            //Byte 0:
            //Bit0: Antenna Configuration (1: RGS2000, 0: RGS2000+SDX)

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 1;  //Value length = 1
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_AntennaConfiguration;

            m1.Packet = new byte[1] { value };

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        //T4.0.5.18
        public void FromKernelToUI_Scenario_WaypointsMode(byte value)
        {
            //Packet format
            //Byte 0:
            //Bit0: Waypoints Mode (1:P_Mode, 0: Path)

            TMessage m1 = new TMessage();
            // Waypoints mode goes out as one unchanged byte. Only bit0 has a meaning in the
            // format, so values above 1 carry bits the format leaves undefined.
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 1;  //Value length = 1
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_WaypointsMode;

            m1.Packet = new byte[1] { value };

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// A header-only message whose source byte comes from the caller rather than being fixed to
        /// TouchScreen, so the same sub-ID can carry whatever source the caller names.
        /// </summary>
        public void FromKernelToUI_Scenario_SendDataToDSP(byte source)
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = source;
            // With no payload, the length is just the minimum message length.
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 0;  //Value length = 0
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_SendDataToDSP;

            // An empty array, not null, keeps Packet.Length at 0, matching the zero payload
            // counted in Length.
            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Reports the scenario type as one byte forwarded unmasked. For example, passing 2 sends
        /// 0x02 with bit1 set, and the value is not checked against the two bits described below.
        /// </summary>
        public void FromKernelToUI_Scenario_Type(byte type)
        {
            //Packet format
            //Byte 0:
            //Bit0: Masked as STATIC (0)
            //Bit1: Masked as DYNAMIC (1)

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 1;  //Value length = 1
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_TYPE;

            m1.Packet = new byte[1] { type };

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// A header-only query that, like SendDataToDSP, takes its source byte from the caller.
        /// Here the length is written as the literal 3 rather than derived from
        /// TTGMESSAGE_MIN_LENGTH.
        /// </summary>
        public void FromKernelToUI_Scenario_Type_Query(byte source)
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = source;
            m1.Length = 3;  //Value length = 0	
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_TYPE_Query;

            // A zero-length payload, so the message consists of header fields only.
            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// A header-only ACT message that uses the caller's source byte and a length of the
        /// minimum-length constant plus zero.
        /// </summary>
        public void FromKernelToUI_Scenario_ACT(byte source)
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = source;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 0;  //Value length = 0	
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_ACT;

            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// A start command with the caller's source and no payload. Unlike the stop and RGS2000
        /// methods, it leaves ScenarioMode unchanged.
        /// </summary>
        public void FromKernelToUI_Scenario_StartScenario(byte source)
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = source;
            m1.Length = 3;  //Value length = 0	
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_StartScenario;

            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// A stop message with a fixed TouchScreen source and no payload. It is one of only two
        /// methods here that also write ScenarioMode.
        /// </summary>
        public void FromKernelToUI_Scenario_StopScenario()
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = 3;  //Value length = 0	
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_StopScenario;
            // Assigned before the broadcast, so ScenarioMode is already reset even if
            // BroadcastTouchScreen throws.
            ScenarioMode = eTTGScenarioMode.MODEMAX;        //Reset mode in case there is earlier mode

            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// The initialization message is header only, with the TouchScreen source, the literal
        /// length 3 and an empty packet.
        /// </summary>
        public void FromKernelToUI_Scenario_Initialization()
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = 3;  //Value length = 0	
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_Initialization;

            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// A header-only message with the Scenario_MoveTo_ScenarioPage sub-ID; it writes no form
        /// state.
        /// </summary>
        public void FromKernelToUI_Scenario_MoveToScenarioPage()
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = 3;  //Value length = 0	
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_MoveTo_ScenarioPage;

            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Sends the RGS2000 mode message and records RGS2000 in ScenarioMode. It is the
        /// counterpart of the stop method, which writes MODEMAX.
        /// </summary>
        public void FromKernelToUI_Scenario_RGS2000Mode()
        {
            //Packet format
            //none

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = 3;  //Value length = 0	
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_RGS2000;
            // As in the stop method, the mode is set before BroadcastTouchScreen, so the field
            // changes whether or not the send succeeds.
            ScenarioMode = eTTGScenarioMode.RGS2000;

            m1.Packet = new byte[0];

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Sends the repetition interval as an unsigned 16-bit value, so it ranges from 0 to 65535
        /// ms.
        /// </summary>
        public void FromKernelToUI_Scenario_RepetitionInterval(UInt16 value)
        {
            //Packet format
            //Byte 0-1: Repitition interval in millisecond

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 2;  //Value length = 2
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_REPETITIONINTERVAL;

            m1.Packet = new byte[2];
            // BitConverter emits bytes in host order. On a little-endian host, 1000 (0x03E8)
            // becomes {0xE8, 0x03}.
            byte[] b1 = BitConverter.GetBytes(value);

            // The reversal is unconditional, so on a little-endian host the high byte goes first
            // and 1000 ends up as {0x03, 0xE8}. On a big-endian host the low byte would go first
            // instead.
            Array.Reverse(b1);

            // BitConverter always returns 2 bytes for a UInt16, so this copy fills the
            // preallocated two-byte packet completely.
            Buffer.BlockCopy(b1, 0, m1.Packet, 0, 2);

            m1.Checksum = m1.GetChecksum();


            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Sends the scenario time as a 4-byte single-precision float, narrowed from the double
        /// argument.
        /// </summary>
        public void FromKernelToUI_Scenario_ScenarioTime(double value)
        {
            //Packet format
            //Byte 0-3: Scenario Time

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 4;  //Value length = 4
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_ScenarioTime;

            m1.Packet = new byte[4];

            // Narrowing keeps roughly seven significant digits, so 0.1 is stored as about
            // 0.10000000149. A double beyond float range becomes infinity rather than throwing.
            float f_ScenarioTime = (float)value;

            // Unlike the 16-bit fields, these bytes are not reversed, so the float goes out in
            // host byte order. On a little-endian host, 1.5f (IEEE 754 0x3FC00000) becomes {0x00,
            // 0x00, 0xC0, 0x3F}.
            byte[] b4 = BitConverter.GetBytes(f_ScenarioTime);

            // Exactly four bytes are copied, filling the packet counted as MIN + 4 in Length.
            Buffer.BlockCopy(b4, 0, m1.Packet, 0, 4);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Sends the static count as a signed 16-bit value, high byte first on a little-endian
        /// host.
        /// </summary>
        public void FromKernelToUI_Scenario_NumberStatics(Int16 value)
        {
            //Packet format
            //Byte 0-1: Number of Statics

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 2;  //Value length = 2
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_NUMBERSTATICS;

            m1.Packet = new byte[2];

            byte[] b2 = BitConverter.GetBytes(value);

            // After reversal, 300 (0x012C) becomes {0x01, 0x2C}. A negative count such as -1 is
            // sent as {0xFF, 0xFF}, because the bits are copied without a range check.
            Array.Reverse(b2);

            Buffer.BlockCopy(b2, 0, m1.Packet, 0, 2);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Sends the loaded-statics text as raw ASCII. No terminator or length prefix is added, so
        /// the header Length is the only size information in the message.
        /// </summary>
        public void FromKernelToUI_Scenario_LNumberStatics(String svalue)
        {
            //Packet Format
            //byte 0-Max: Statics loaded        
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_LNumberStatics;
            // Encoding.ASCII turns characters above 0x7F into '?'. A null string makes GetBytes
            // throw ArgumentNullException before anything is sent.
            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            // Length must be set after Packet because it is derived from it: "AB" gives 2 bytes
            // and Length = TTGMESSAGE_MIN_LENGTH + 2. In the default unchecked context, a packet
            // longer than 65535 minus the minimum wraps the ushort.
            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Sends the Rx 1090 data-source text. An empty string yields an empty packet and a Length
        /// equal to the minimum length.
        /// </summary>
        public void FromKernelToUI_Scenario_Rx1090DataSource(String svalue)
        {
            //Packet Format
            //byte 0-Max: Rx_1090_dataSource        
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_Rx1090DataSource;
            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Sends a path string as ASCII. Any non-ASCII character in the path, such as an accented
        /// letter, is sent as '?', because the ASCII encoding cannot represent it.
        /// </summary>
        public void FromKernelToUI_Scenario_Rx1090MLatPath(String svalue)
        {
            //Packet Format
            //byte 0-Max: Path_Rx_1090_MLat        
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_Rx1090MLatPath;
            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Same reversed two-byte layout as the statics count, with the dynamics sub-ID. For
        /// example, 12 is sent as {0x00, 0x0C} on a little-endian host.
        /// </summary>
        public void FromKernelToUI_Scenario_NumberDynamics(Int16 value)
        {
            //Packet format
            //Byte 0-1: Number of Dynamics

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 2;  //Value length = 2
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_NUMBERDYNAMICS;

            m1.Packet = new byte[2];

            byte[] b2 = BitConverter.GetBytes(value);

            Array.Reverse(b2);

            Buffer.BlockCopy(b2, 0, m1.Packet, 0, 2);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// The text counterpart of the dynamics count, sent as ASCII. For example, "5" yields the
        /// single payload byte 0x35.
        /// </summary>
        public void FromKernelToUI_Scenario_LNumberDynamics(String svalue)
        {
            //Packet Format
            //byte 0-Max: Dynamics loaded        
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_LNumberDynamics;
            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// A two-byte template count, reversed from BitConverter order like the other Int16 fields.
        /// For example, 256 goes out as {0x01, 0x00} on a little-endian host.
        /// </summary>
        public void FromKernelToUI_Scenario_NumberVideoTemplate(Int16 value)
        {
            //Packet format
            //Byte 0-1: Number of Template

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 2;  //Value length = 2
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_NUMBERVIDEOTEMPLATE;

            m1.Packet = new byte[2];

            byte[] b2 = BitConverter.GetBytes(value);

            Array.Reverse(b2);

            Buffer.BlockCopy(b2, 0, m1.Packet, 0, 2);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// The ground-station count uses the same high-byte-first layout on a little-endian host.
        /// Int16 caps it at 32767, and negative values are sent as their two's-complement bytes.
        /// </summary>
        public void FromKernelToUI_Scenario_NumberGndStations(Int16 value)
        {
            //Packet format
            //Byte 0-1: Number of Gnd stations

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 2;  //Value length = 2
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_NUMBERGNDSTATIONS;

            m1.Packet = new byte[2];
            byte[] b2 = BitConverter.GetBytes(value);

            Array.Reverse(b2);

            Buffer.BlockCopy(b2, 0, m1.Packet, 0, 2);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// The video resolution is a single byte passed through unchanged, so the receiver gets
        /// whatever code the caller supplied.
        /// </summary>
        public void FromKernelToUI_Scenario_VideoResolution(byte value)
        {
            //Packet format
            //Byte 0: Video resolution

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 1;  //Value length = 1
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_VIDEORESOLUTION;

            m1.Packet = new byte[1] { value };

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Sends update-field text under the Scenario_VDB_UpdateFields sub-ID. The string is
        /// encoded as given, with no separator or terminator added.
        /// </summary>
        public void FromKernelToUI_Scenario_VDBUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_VDB_UpdateFields;
            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Sends IStatic update-field text as ASCII. For example, a 10-character string gives a
        /// 10-byte packet and Length = TTGMESSAGE_MIN_LENGTH + 10.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStatic_UpdateFields;


            // The packet is the encoded string itself, so its size varies per call. That is why
            // Length is computed from it afterwards and never before.
            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// The IDynamic counterpart of the previous method. Only the sub-ID differs, so both put
        /// the same payload bytes on the wire for the same string.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamic_UpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Sends IStatic coordination-and-intervals text. As with every string message here, the
        /// payload size is limited only by the ushort length field.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticCoordinationNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticCoordinationNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// IDynamic coordination-and-intervals text, built the same way as the IStatic version
        /// except for the sub-ID.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicCoordinationNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicCoordinationNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// DF11 intervals text for IDynamic. An empty string still produces and broadcasts a
        /// header-only message whose Length equals the minimum.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicDF11NIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicDF11NIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// DF11 update fields for IDynamic, ASCII encoded. A null string throws inside GetBytes, so
        /// nothing is broadcast.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicDF11UpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicDF11UpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// POS intervals text for IDynamic. Length follows Packet, so a 3-character string gives
        /// Length = TTGMESSAGE_MIN_LENGTH + 3.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicPOSNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicPOSNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// POS update-field text for IDynamic. Each ASCII character becomes exactly one byte, so
        /// "A1" is sent as {0x41, 0x31}.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicPOSUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicPOSUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Vel intervals text for IDynamic. It is encoded, measured, checksummed and broadcast in
        /// the same order as the other string messages.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicVelNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicVELNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Vel update fields for IDynamic. Characters outside ASCII, such as a degree sign, are
        /// sent as '?' (0x3F).
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicVelUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicVELUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Ident intervals text for IDynamic. The payload is the encoded string only, with no
        /// terminating zero byte.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicIdentNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicIDENNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Ident update fields for IDynamic. An empty string gives Packet.Length 0, so Length
        /// equals TTGMESSAGE_MIN_LENGTH.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicIdentUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicIDENUpdateFields;

            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Target intervals text for IDynamic. For example, "7" becomes the one byte 0x37 and
        /// Length = TTGMESSAGE_MIN_LENGTH + 1.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicTargetNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicTargetNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Target update fields for IDynamic. The text is passed through unparsed, so any
        /// formatting inside it is whatever the caller built.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicTargetUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicTargetUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// AOS intervals text for IDynamic, ASCII encoded. Its length is taken from the encoded
        /// bytes, not from the original string.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicAOSNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicAOSNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// AOS update fields for IDynamic. A null argument throws in GetBytes before any header
        /// field matters, so no message goes out.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicAOSUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicAOSUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// DF11 update fields for IStatic. This mirrors the IDynamic DF11 update message with a
        /// different sub-ID and the same byte layout.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticDF11UpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticDF11UpdateFields;

            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Odd-position update fields for IStatic. The even counterpart below is identical except
        /// for its sub-ID, so the caller picks the variant by choosing the method.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticPosOddUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticPOSODDUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Even-position update fields for IStatic. It is encoded and sized exactly as the odd
        /// variant above.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticPosEvenUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticPOSEVENUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Ident update fields for IStatic. For example, a 6-character string gives 6 payload bytes
        /// and Length = TTGMESSAGE_MIN_LENGTH + 6.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticIdentUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticIDENUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Vel update fields for IStatic. Bytes above 0x7F cannot appear in the payload, because
        /// the ASCII encoder replaces them with '?'.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticVelUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticVELUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Target update fields for IStatic. The header fields are assigned before the packet, but
        /// the length still has to wait for the encoded text.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticTargetUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticTargetUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// AOS update fields for IStatic. It follows the common pattern: encode, derive the length,
        /// take the checksum, then broadcast.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticAOSUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticAOSUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// AS update fields for IStatic. Only the sub-ID separates it from the IDynamic AS update
        /// message further down.
        /// </summary>
        public void FromKernelToUI_Scenario_IStaticASUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IStaticASUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// AS intervals text for IDynamic. The interval data travels as text here, unlike the
        /// binary Int16 count used for I1030 intervals.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicASNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicASNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// AS update fields for IDynamic. Any string length up to the ushort limit is accepted
        /// without truncation.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicASUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicASUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Even-position intervals text for IDynamic. It is paired with the odd-position intervals
        /// method below, which differs only in its sub-ID.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicPosEvenNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicPOSEVENNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Even-position update fields for IDynamic. For example, "12" yields {0x31, 0x32} and
        /// Length = TTGMESSAGE_MIN_LENGTH + 2.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicPosEvenUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicPOSEVENUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Odd-position intervals text for IDynamic, encoded and sized the same way as the even
        /// variant.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicPosOddNIntervals(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicPOSODDNIntervals;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Odd-position update fields for IDynamic. As with every text message here, Length is set
        /// from the encoded packet before the checksum.
        /// </summary>
        public void FromKernelToUI_Scenario_IDynamicPosOddUpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_IDynamicPOSODDUpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// Sends the number of I_1030 messages per interval as a binary Int16 rather than text, in
        /// the same reversed two-byte layout as the scenario counts.
        /// </summary>
        public void FromKernelToUI_Scenario_I1030NIntervals(Int16 value)
        {
            //Packet format
            //Byte 0-1: Number of I_1030 messages per interval

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 2;  //Value length = 2
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_I_1030_NIntervals;

            m1.Packet = new byte[2];
            byte[] b2 = BitConverter.GetBytes(value);

            // On a little-endian host, 2 goes from {0x02, 0x00} to {0x00, 0x02}, so the high byte
            // is sent first.
            Array.Reverse(b2);

            Buffer.BlockCopy(b2, 0, m1.Packet, 0, 2);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        /// <summary>
        /// I_1030 update fields as ASCII text. Its size comes from the encoded string, as in the
        /// other update-field messages.
        /// </summary>
        public void FromKernelToUI_Scenario_I1030UpdateFields(String svalue)
        {
            //Packet format
            //Byte 1-
            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_I_1030_UpdateFields;


            m1.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);

            m1.Length = (ushort)(Constants.TTGMESSAGE_MIN_LENGTH + m1.Packet.Length);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }

        /// <summary>
        /// Sends the I_1030 rate as a 4-byte float, using the same unreversed, host-order layout as
        /// the scenario time.
        /// </summary>
        public void FromKernelToUI_Scenario_I1030Rate(double value)
        {
            //Packet format
            //Byte 0-3: I_1030 Rate

            TMessage m1 = new TMessage();
            m1.SyncChr = (byte)ETTGMessage.SYNC_CHARACTER;
            m1.SourceChr = (byte)ETTGPU.TouchScreen;
            m1.Length = Constants.TTGMESSAGE_MIN_LENGTH + 4;  //Value length = 4
            m1.MessageID = (byte)ETTGMessageID.TSMessage;
            m1.MessageSubID = (byte)ETTGTISMSubID_FromKKClone_ToUI.Scenario_I_1030_Rate;

            m1.Packet = new byte[4];

            // Narrowing to float can round the rate. A double outside float range becomes positive
            // or negative infinity.
            float f_I1030Rate = (float)value;

            // On a little-endian host, 2.0f (IEEE 754 0x40000000) yields {0x00, 0x00, 0x00, 0x40},
            // which is copied as is.
            byte[] b4 = BitConverter.GetBytes(f_I1030Rate);

            Buffer.BlockCopy(b4, 0, m1.Packet, 0, 4);

            m1.Checksum = m1.GetChecksum();

            BroadcastTouchScreen(m1);
        }
        #endregion


    }
}
