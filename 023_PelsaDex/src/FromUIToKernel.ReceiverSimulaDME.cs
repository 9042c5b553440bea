/*
 * Builds the framed command messages the user interface sends to the kernel, one static method per
 * command, and hands each finished frame to frmTMain.FromUIToKernel_SendMessage. Every method
 * fills a new TMessage the same way: sync byte 204, a source byte, a MessageID shared by a group
 * of related commands, a MessageSubID that picks the command, the payload in Packet, Length equal
 * to the payload size plus 3, and Checksum last. The source byte is 1 unless a method passes the
 * caller's value or uses 6 for raw data it forwards. Multi-byte numbers are written in one of
 * three ways, depending on the command: reversed with Array.Reverse, passed through
 * frmTMain.mytools.SwapFourBytes, or copied in BitConverter's native order. No state is kept
 * between calls; the DME transmitter commands read the current settings from frmTMain.tpgeDMETx
 * each time they run.
 */
using System;
using System.Runtime.CompilerServices;
using TPGEMessage;

namespace PelsaDex
{
	public static partial class FromUIToKernel
	{
		/// <summary>
		/// Group 88, sub 149, with a two-byte packet that is never written and so stays all zero;
		/// Length 5 follows the payload-plus-3 rule (2 + 3).
		/// </summary>
		public static void BlockTransmission_StopTx()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 5;
			tmessage.MessageID = 88;
			tmessage.MessageSubID = 149;
			tmessage.Packet = new byte[2];
			// Checksum is assigned only after every other field, here and in each method below, so
			// any new field assignment belongs above this call.
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Packet layout, 8 bytes: 0-3 period after SwapFourBytes, 4 hit, 5 miss, 6-7 ntx with its
		/// bytes reversed; Length 11 = 8 + 3.
		/// </summary>
		public static void BlockTransmission_BlockAttributes(byte hit, byte miss, int period, ushort ntx)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 11;
			tmessage.MessageID = 88;
			tmessage.MessageSubID = 147;
			tmessage.Packet = new byte[8];
			Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes(period)), 0, tmessage.Packet, 0, 4);
			tmessage.Packet[4] = hit;
			tmessage.Packet[5] = miss;
			byte[] bytes = BitConverter.GetBytes(ntx);
			// BitConverter returns the machine's byte order and the reverse flips it, so on a
			// little-endian host ntx 0x0102 comes out as {0x02,0x01} and is sent as {0x01,0x02},
			// high byte first.
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 6, 2);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Unlike period in BlockTransmission_BlockAttributes, seconds is copied in BitConverter's
		/// native order with no swap or reverse, so on a little-endian host 60 is sent as
		/// {60,0,0,0}.
		/// </summary>
		public static void BlockTransmission_Runtime(int seconds)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 7;
			tmessage.MessageID = 88;
			tmessage.MessageSubID = 14;
			tmessage.Packet = new byte[4];
			Buffer.BlockCopy(BitConverter.GetBytes(seconds), 0, tmessage.Packet, 0, 4);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The one-byte setting commands here and below share one shape: the packet holds only the
		/// argument byte and Length is 4.
		/// </summary>
		public static void MelriTixTrafficGenerator_OwnAircraftSource(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 3;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The path is encoded with Encoding.ASCII, which writes one byte per character and turns
		/// any non-ASCII character into '?'. A null pathname throws before anything is sent.
		/// </summary>
		public static void MelriTixTrafficGenerator_RecordingToPathName(string pathname)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 4;
			tmessage.Packet = System.Text.Encoding.ASCII.GetBytes(pathname);
			// Length is computed from the encoded payload after Packet is set, so a 10-character
			// path gives 10 + 3 = 13. Because Length is a ushort, it is exact only while the
			// payload stays within 65532 bytes.
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void MelriTixTrafficGenerator_TurnOnOffRecordingTo(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 5;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Forwards the caller's bytes unchanged under source byte 6 instead of 1. The payload is
		/// copied into a new array, so later edits to data do not change this frame. A null data
		/// throws at data.Length.
		/// </summary>
		public static void MelriTixTrafficGenerator_MessageHeaderID04(byte[] data)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 6;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 1;
			tmessage.Packet = new byte[data.Length];
			Buffer.BlockCopy(data, 0, tmessage.Packet, 0, data.Length);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Latitude goes in bytes 0-3 and longitude in bytes 4-7, each narrowed from double to a
		/// 4-byte float in native byte order. A float keeps about seven significant digits, so
		/// 51.1234567 is sent as roughly 51.12346.
		/// </summary>
		public static void MelriTixTrafficGenerator_OwnAircraftPosition(double ownlat, double ownlong)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 11;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 6;
			tmessage.Packet = new byte[8];
			Buffer.BlockCopy(BitConverter.GetBytes((float)ownlat), 0, tmessage.Packet, 0, 4);
			Buffer.BlockCopy(BitConverter.GetBytes((float)ownlong), 0, tmessage.Packet, 4, 4);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void MelriTixTrafficGenerator_LongTimeNoSee(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 7;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The empty-packet commands carry only the header: Packet is a zero-length array rather
		/// than null, and Length is 3.
		/// </summary>
		public static void MelriTixTrafficGenerator_AllInactiveIntruders()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 8;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The string is sent as ASCII bytes, with the same length rule and null behaviour as
		/// MelriTixTrafficGenerator_RecordingToPathName.
		/// </summary>
		public static void MelriTixTrafficGenerator_VCOMConnectOnOff(string svalue)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 9;
			tmessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Four ints are packed as consecutive 4-byte fields at offsets 0, 4, 8 and 12 in native
		/// order, giving a 16-byte packet and Length 19.
		/// </summary>
		public static void MelriTixTrafficGenerator_SetMTGCounterMTGPARAM(int mtgcounteridentifier, int mtgcounterlength, int mtgparamidentifer, int mtgparamlength)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 19;
			tmessage.MessageID = 176;
			tmessage.MessageSubID = 10;
			tmessage.Packet = new byte[16];
			Buffer.BlockCopy(BitConverter.GetBytes(mtgcounteridentifier), 0, tmessage.Packet, 0, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(mtgcounterlength), 0, tmessage.Packet, 4, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(mtgparamidentifer), 0, tmessage.Packet, 8, 4);
			Buffer.BlockCopy(BitConverter.GetBytes(mtgparamlength), 0, tmessage.Packet, 12, 4);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The group 82 commands below use several name prefixes (ReceiverSettings_, Receiver_,
		/// TxRFRcvd_) but share this MessageID, so only the sub ID tells them apart.
		/// </summary>
		public static void ReceiverSettings_LogClear()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 14;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Receiver_ReadyToCreateHWReport(string svalue)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 16;
			// The text payload is ASCII under group 82, sub 16, and Length follows the
			// payload-plus-3 rule.
			tmessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void TxRFRcvd_Activity()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 9;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void ReceiverSettings_RcvdOnOff(byte status)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 11;
			tmessage.Packet = new byte[]
			{
				status
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The 16-bit mask is reversed, so on a little-endian host 0x00FF is sent as {0x00,0xFF}.
		/// </summary>
		public static void ReceiverSettings_FIFOMask(short status)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 5;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 7;
			tmessage.Packet = new byte[2];
			byte[] bytes = BitConverter.GetBytes(status);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 0, 2);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The packet is the caller's byte, then the current UTC second, minute and hour, each
		/// taken from its own DateTime.UtcNow read. At 14:05:09 UTC with value 1 the packet is {1,
		/// 9, 5, 14}.
		/// </summary>
		public static void ReceiverSettings_SetTimeStamp(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 7;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 13;
			tmessage.Packet = new byte[]
			{
				value,
				(byte)DateTime.UtcNow.Second,
				(byte)DateTime.UtcNow.Minute,
				(byte)DateTime.UtcNow.Hour
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Receiver_AntennaConfiguration(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 12;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Three-byte packet: the index byte, then the signed 16-bit value reversed. On a
		/// little-endian host, index 3 with value -2 (0xFFFE) gives {3, 0xFF, 0xFE}.
		/// </summary>
		public static void ReceiverSettings_SetFactoryCalibrationParameters(byte index, short value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 6;
			tmessage.MessageID = 82;
			tmessage.MessageSubID = 15;
			tmessage.Packet = new byte[3];
			tmessage.Packet[0] = index;
			byte[] bytes = BitConverter.GetBytes(value);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 1, 2);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The source byte comes from the caller, and group 64, sub 1 carries the text as ASCII.
		/// </summary>
		public static void Acknowledge_ACK(byte source, string svalue)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = source;
			tmessage.MessageID = 64;
			tmessage.MessageSubID = 1;
			tmessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Same one-byte shape as the other on/off switches, sent under MessageID 193.
		/// </summary>
		public static void RTCA317_TurnOnOff(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 193;
			tmessage.MessageSubID = 5;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The Simula_ commands under MessageID 194 repeat several MelriTixTrafficGenerator
		/// commands from group 176, but with different sub IDs. For example, OwnAircraftPosition is
		/// 176/6 there and 194/8 here.
		/// </summary>
		public static void Simula_TurnOnOff(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 5;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Simula_OwnAircraftSource(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 3;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Simula_LongTimeNoSee(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 6;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The ID is sent as ASCII with no padding or terminator, so the payload is exactly one
		/// byte per character.
		/// </summary>
		public static void Simula_OwnID(string id)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 7;
			tmessage.Packet = System.Text.Encoding.ASCII.GetBytes(id);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Same float layout as MelriTixTrafficGenerator_OwnAircraftPosition, sent as sub ID 8 of
		/// group 194.
		/// </summary>
		public static void Simula_OwnAircraftPosition(double ownlat, double ownlong)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 11;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 8;
			tmessage.Packet = new byte[8];
			Buffer.BlockCopy(BitConverter.GetBytes((float)ownlat), 0, tmessage.Packet, 0, 4);
			Buffer.BlockCopy(BitConverter.GetBytes((float)ownlong), 0, tmessage.Packet, 4, 4);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Simula_TurnOnOffRecordingTo(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 9;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Simula_RecordingToPathName(string pathname)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 10;
			tmessage.Packet = System.Text.Encoding.ASCII.GetBytes(pathname);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Simula_AllInactiveIntruders()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 11;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Both the source byte and the raw payload come from the caller. The bytes are copied
		/// rather than referenced, so the caller may reuse svalue afterward.
		/// </summary>
		public static void Simula_Status(byte source, byte[] svalue)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = source;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 14;
			tmessage.Packet = new byte[svalue.Length];
			Buffer.BlockCopy(svalue, 0, tmessage.Packet, 0, svalue.Length);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Like MelriTixTrafficGenerator_MessageHeaderID04, the raw bytes go out under source 6,
		/// here as group 194, sub 12.
		/// </summary>
		public static void Simula_IntruderDataPacket(byte[] data)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 6;
			tmessage.MessageID = 194;
			tmessage.MessageSubID = 12;
			tmessage.Packet = new byte[data.Length];
			Buffer.BlockCopy(data, 0, tmessage.Packet, 0, data.Length);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The caller picks the source byte, and the text goes as ASCII under group 195, sub 1.
		/// </summary>
		public static void SDX2000_Instrument(byte source, string svalue)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = source;
			tmessage.MessageID = 195;
			tmessage.MessageSubID = 1;
			tmessage.Packet = System.Text.Encoding.ASCII.GetBytes(svalue);
			tmessage.Length = (ushort)(tmessage.Packet.Length + 3);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Two-byte packet: channel first, then xy, each exactly as given.
		/// </summary>
		public static void DME_GetTxFrequency(byte channel, byte xy)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 5;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 3;
			tmessage.Packet = new byte[]
			{
				channel,
				xy
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Builds a 28-byte snapshot of the DME transmitter settings, read from frmTMain.tpgeDMETx
		/// at call time. Layout: 0-1 flags, 2-3 squitter count, 4-5 echo power, 6-7 transmit power,
		/// 8-9 ident rate, 10-11 reply efficiency, 12-13 pulse width, 14-15 P2 position, 16-19 dot,
		/// dash, space and character durations, 20-27 identity. DME_Stop sends this same sub ID and
		/// layout.
		/// </summary>
		public static void DME_TestSetting()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 31;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 144;
			tmessage.Packet = new byte[28];
			// GetDMEFlag fills Packet[0] through its ref argument, and its return value goes into
			// Packet[1], so this one call sets both flag bytes.
			tmessage.Packet[1] = frmTMain.tpgeDMETx.GetDMEFlag(ref tmessage.Packet[0]);
			// Each two-byte field follows this pattern: take the BitConverter bytes, reverse them,
			// and copy only the first two reversed bytes into the slot. For the squitter count,
			// cast to short, this puts the high byte first on a little-endian host.
			byte[] bytes = BitConverter.GetBytes((short)frmTMain.tpgeDMETx.numSquitter.Value);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 2, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetEchoPower());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 4, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetTxPower());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 6, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetIdentRate());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 8, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetReplyEfficiency());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 10, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetPulseWidth());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 12, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetP2Position());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 14, 2);
			tmessage.Packet[16] = frmTMain.tpgeDMETx.GetDotDuration();
			tmessage.Packet[17] = frmTMain.tpgeDMETx.GetDashDuration();
			tmessage.Packet[18] = frmTMain.tpgeDMETx.GetSpaceDuration();
			tmessage.Packet[19] = frmTMain.tpgeDMETx.GetCharacterDuration();
			// GetIdentity must return at least 8 bytes; otherwise Buffer.BlockCopy throws
			// ArgumentException and nothing is sent.
			Buffer.BlockCopy(frmTMain.tpgeDMETx.GetIdentity(), 0, tmessage.Packet, 20, 8);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Uses DME_TestSetting's sub ID and layout with output values cleared. Both flag bytes are
		/// 0, because Packet[0] is never written and keeps the array's default. The squitter count
		/// and reply efficiency are zero, and both power slots take GetTxPowerMinimum. The timing
		/// and identity fields are still read from frmTMain.tpgeDMETx.
		/// </summary>
		public static void DME_Stop()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 31;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 144;
			tmessage.Packet = new byte[28];
			tmessage.Packet[1] = 0;
			// GetBytes(0) uses the int overload and gives four zero bytes; after reversal the two
			// bytes copied are still zero, so the slot holds {0,0}.
			byte[] bytes = BitConverter.GetBytes(0);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 2, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetTxPowerMinimum());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 4, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetTxPowerMinimum());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 6, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetIdentRate());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 8, 2);
			bytes = BitConverter.GetBytes(0);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 10, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetPulseWidth());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 12, 2);
			bytes = BitConverter.GetBytes(frmTMain.tpgeDMETx.GetP2Position());
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 14, 2);
			tmessage.Packet[16] = frmTMain.tpgeDMETx.GetDotDuration();
			tmessage.Packet[17] = frmTMain.tpgeDMETx.GetDashDuration();
			tmessage.Packet[18] = frmTMain.tpgeDMETx.GetSpaceDuration();
			tmessage.Packet[19] = frmTMain.tpgeDMETx.GetCharacterDuration();
			Buffer.BlockCopy(frmTMain.tpgeDMETx.GetIdentity(), 0, tmessage.Packet, 20, 8);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Query with an empty packet and sub ID 2; DME_GetRxFreq below is the same frame with sub
		/// ID 1.
		/// </summary>
		public static void DME_GetUUTPRF()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 2;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void DME_GetRxFreq()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 1;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Signed 16-bit value, reversed like the other DME two-byte fields. On a little-endian
		/// host, -1 is sent as {0xFF,0xFF} and 300 (0x012C) as {0x01,0x2C}.
		/// </summary>
		public static void DME_SetRadialAcceleration(short value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 5;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 147;
			tmessage.Packet = new byte[2];
			byte[] bytes = BitConverter.GetBytes(value);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 0, 2);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Same two-byte reversed encoding as DME_SetRadialAcceleration, but under sub ID 148.
		/// </summary>
		public static void DME_DecrementDistanceOnenmi(short value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 5;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 148;
			tmessage.Packet = new byte[2];
			byte[] bytes = BitConverter.GetBytes(value);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 0, 2);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Unsigned 16-bit distance with the same byte order, so 1000 (0x03E8) is sent as
		/// {0x03,0xE8}.
		/// </summary>
		public static void DME_SetDistance(ushort value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 5;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 145;
			tmessage.Packet = new byte[2];
			byte[] bytes = BitConverter.GetBytes(value);
			Array.Reverse(bytes);
			Buffer.BlockCopy(bytes, 0, tmessage.Packet, 0, 2);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The 4-byte value goes through frmTMain.mytools.SwapFourBytes, the same path as period in
		/// BlockTransmission_BlockAttributes, rather than Array.Reverse.
		/// </summary>
		public static void DME_SetRadialVelocity(int value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 7;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 146;
			tmessage.Packet = new byte[4];
			Buffer.BlockCopy(frmTMain.mytools.SwapFourBytes(BitConverter.GetBytes(value)), 0, tmessage.Packet, 0, 4);
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// Sub ID 149 also appears in BlockTransmission_StopTx, but under MessageID 88, so a
		/// command is identified by the pair of IDs, not by the sub ID alone.
		/// </summary>
		public static void DME_GetDistance()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 89;
			tmessage.MessageSubID = 149;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The group 68 reset commands carry no payload and differ only by sub ID: 10, 11 and 22.
		/// </summary>
		public static void Debugging_ResetFirmware()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 68;
			tmessage.MessageSubID = 10;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Debugging_ResetRxDSP()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 68;
			tmessage.MessageSubID = 11;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		public static void Debugging_ResetTxDSP()
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 3;
			tmessage.MessageID = 68;
			tmessage.MessageSubID = 22;
			tmessage.Packet = new byte[0];
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// The only command in this class that also records an acknowledgment key on frmTMain
		/// before the frame is sent.
		/// </summary>
		public static void Debugging_PowerRangePath(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 68;
			tmessage.MessageSubID = 13;
			byte messageID = tmessage.MessageID;
			// The key is the two IDs written as two-digit uppercase hex and joined, so 68 and 13
			// give "44" + "0D" = "440D". It is stored before FromUIToKernel_SendMessage is called.
			frmTMain.CommandACKFromDSP = messageID.ToString("X2") + tmessage.MessageSubID.ToString("X2");
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}

		/// <summary>
		/// One-byte setting under group 68, sub 12; unlike Debugging_PowerRangePath, it leaves
		/// frmTMain.CommandACKFromDSP unchanged.
		/// </summary>
		public static void Debugging_HighPower0dbM(byte value)
		{
			TMessage tmessage = new TMessage();
			tmessage.SyncChr = 204;
			tmessage.SourceChr = 1;
			tmessage.Length = 4;
			tmessage.MessageID = 68;
			tmessage.MessageSubID = 12;
			tmessage.Packet = new byte[]
			{
				value
			};
			tmessage.Checksum = tmessage.GetChecksum();
			frmTMain.FromUIToKernel_SendMessage(tmessage);
		}
	}
}
