/*
 * Builds scenario messages for the touchscreens and broadcasts each one. Every method fills a
 * fresh TMessage with sync byte 0xCC, MessageID enisScenario and its own MessageSubID, then sets a
 * payload and a Length equal to payload size plus 3. It assigns Checksum last and passes the
 * message to BroadcastTouchScreen. Most methods send the caller's string as ASCII bytes without
 * parsing it; the rest send fixed binary payloads of zero, one or two bytes, or the 41- and
 * 53-byte Mode C layouts. The methods share no state, and SourceChr is enumisIo2 everywhere except
 * Compile, where the caller supplies it.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Data;
using ListenerClass;
using System.Text;
using TPGEUtilities;
using System.Security.Cryptography;

using SoltaVel;
using MELRITIX;
using TPGEMessage;
using ATC1400A;
using S1403DL;
using simulationMode;
using GPIB_488P2_Status_Reporting;
using I4882SR;
using SDX2000;

namespace BrireRex
{
	public partial class frmMain : Form
	{

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicDFNMsgs(String svalue)
		{
			// Template for every string sender below: a new TMessage is built on each call, so no
			// message object carries values from one broadcast into the next.
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicDFNMsgs;
            // Encoding.ASCII yields one byte per character and substitutes '?' for any character
            // outside ASCII, so the payload size always equals svalue.Length. A null svalue throws
            // here, before anything is broadcast.
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            // Length is payload size plus 3; for example, "12,5" gives a 4-byte payload and Length
            // 7. The (ushort) cast keeps only 16 bits, so a string of 65533 characters or more
            // does not fit this field.
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			// Checksum is assigned after every other field; any new field assignment belongs above
			// this line so the checksum is taken from the finished message.
			tempadapter.Checksum = tempadapter.GetChecksum();
            // No result of the broadcast is read here, so a failed send is not reported back to
            // the caller of this method.
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicDFMsgsUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// Only this sub ID sets this sender apart from the one above; the caller's text is
			// still passed through without validation.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicDFMsgsUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicDFMsgsNIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// An empty svalue is accepted: it yields a zero-byte payload and Length 3, the same
			// size as the Compile message further down.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicDFMsgsNIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicDFMsgsIntervalUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// Because the text is sent unchanged, the separators and number format inside svalue
			// are set entirely by the caller.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicDFMsgsIntervalUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticCoordinationUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The static and dynamic coordination updates differ only in this sub ID; the framing
			// and payload handling are identical.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticCoordinationUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicCoordinationUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic counterpart of the previous method and matches it line for line
			// apart from the sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicCoordinationUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticBroadcastNIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The interval count travels as text, not as a binary number: "3" becomes the single
			// byte 0x33, giving Length 4.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticBroadcastNIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicBroadcastNIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic counterpart of the static interval-count sender above, differing
			// only in this sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicBroadcastNIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticBroadcastUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// A 10-character field string gives a 10-byte payload and Length 13 through the shared
			// plus-3 rule.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticBroadcastUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicBroadcastUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic counterpart of the previous sender; keep the two in step if the
			// framing ever changes.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicBroadcastUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticDF16NIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The DF16 interval count is sent as ASCII text, like the other interval-count
			// senders.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticDF16NIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicDF16NIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic DF16 variant of the previous sender, differing only in its sub
			// ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicDF16NIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticDF16UpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The DF16 field update string is forwarded byte for byte after ASCII conversion.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticDF16UpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicDF16UpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic counterpart of the static DF16 field update, differing only in
			// its sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicDF16UpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticUF0NIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The UF0 interval count is also sent as text, so multi-digit counts lengthen the
			// payload: "12" gives Length 5.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticUF0NIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicUF0NIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic UF0 interval-count variant, with its own sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicUF0NIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticUF0UpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The static UF0 field update uses the same pass-through ASCII payload.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticUF0UpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicUF0UpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic counterpart of the previous sender; only the sub ID changes.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicUF0UpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticBDSMessage(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The static BDS message is sent as text under subisIStaticBDSMessage.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticBDSMessage;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicBDSMessage(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The dynamic BDS message uses the same framing under its own sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicBDSMessage;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicWptNTimes(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The waypoint time count is sent as ASCII text, so its value is limited only by the
			// string the caller builds.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicWptNTimes;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicWptUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// Waypoint field updates are forwarded unchanged under subisIDynamicWptUpdateFields.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicWptUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicWptNPositions(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The waypoint position count uses the same text framing as the time count above.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicWptNPositions;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicWptPosUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// Waypoint position field updates use the same text framing under their own sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicWptPosUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_InterrogatorUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The interrogator field update is a plain string payload; note that this sender's
			// name carries no Static or Dynamic prefix.
			tempadapter.MessageSubID = (byte) TMessageTable.subisInterrogatorUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}


		// Send to all touchscreen
		public void FromKernelToUI_Scenario_InterrogatorNIntervals(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The interrogator interval count is sent as text, matching the other interval-count
			// senders.
			tempadapter.MessageSubID = (byte) TMessageTable.subisInterrogatorNIntervals;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}


		// Send to all touchscreen
		public void FromKernelToUI_Scenario_InterrogatorInterUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// Interrogator interval field updates are forwarded unchanged under their own sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisInterrogatorInterUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticOSNShots(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The static OS shot count is sent as ASCII text.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticOSNShots;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicOSNShots(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic counterpart of the static shot-count sender.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicOSNShots;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IStaticOSUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The static OS field update string uses the shared plus-3 Length rule.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIStaticOSUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		// Send to all touchscreen
		public void FromKernelToUI_Scenario_IDynamicOSUpdateFields(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// This is the dynamic OS field update; it is identical apart from the sub ID.
			tempadapter.MessageSubID = (byte) TMessageTable.subisIDynamicOSUpdateFields;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// Uses the same string framing as the senders above, under sub ID subisATCRBSPulses.
		/// </summary>
		public void FromKernelToUI_Scenario_ATCRBSPulses(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			// The pulse description is whatever text the caller supplies; nothing here checks its
			// contents or length.
			tempadapter.MessageSubID = (byte) TMessageTable.subisATCRBSPulses;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}
        
        // Send to all touchscreen
        public void FromKernelToUI_Scenario_ModeSPulses(String svalue)
        {
            TMessage tempadapter = new TMessage();
            tempadapter.SyncChr = 0xCC;
            tempadapter.SourceChr = (byte)TSystemAddress.enumisIo2;
            tempadapter.MessageID = (byte)TMessageTable.enisScenario;
            // This is the Mode S pulse sender; it is framed exactly like the ATCRBS pulse sender
            // above, differing only in its sub ID.
            tempadapter.MessageSubID = (byte)TMessageTable.subisModeSPulses;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
            tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
        }

		/// <summary>
		/// Sends a binary ushort rather than text, so the payload is always exactly 2 bytes and
		/// Length is the constant 5 (2 + 3).
		/// </summary>
		public void FromKernelToUI_Scenario_SquitterSpacing(ushort value)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			// Length is set by hand here; if the Packet size below ever changes, this constant
			// must change with it.
			tempadapter.Length    = 0x0005;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisSquitterSpacing;
            tempadapter.Packet = new byte[2];

			// BitConverter.GetBytes uses host byte order; on a little-endian host the reverse puts
			// the high byte first. For example, 1000 (0x03E8) is sent as 03 E8.
			byte [] tmpbytes = BitConverter.GetBytes(value);
			Array.Reverse(tmpbytes);
			// Both bytes fill the freshly allocated 2-byte Packet exactly.
			Buffer.BlockCopy(tmpbytes, 0 , tempadapter.Packet, 0, 2); // value

			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// Unlike SquitterSpacing, which sends a binary ushort, this sender carries its value as
		/// ASCII text with a computed Length.
		/// </summary>
		public void FromKernelToUI_Scenario_LSquitterSpacing(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisLSquitterSpacing;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// The LUAT sweep settings are sent as caller-built text under subisLUATSweep.
		/// </summary>
		public void FromKernelToUI_Scenario_LUATSweep(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisLUATSweep;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// Sends a single raw byte; every value from 0 to 255 is accepted and sent unchanged, with
		/// Length fixed at 4 (1 + 3).
		/// </summary>
		public void FromKernelToUI_Scenario_PelrizaConfig(byte value)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.Length    = 0x0004;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisPelrizaConfig;
            // The one-element array makes the payload size match the hard-coded Length above.
            tempadapter.Packet = new byte[1] { value }; // Value
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// This is the only sender whose SourceChr comes from the caller instead of enumisIo2. It
		/// has no payload, so Length is 3.
		/// </summary>
		public void FromKernelToUI_Scenario_Compile(byte source)
		{
            // The object initializer assigns the same fields as the other methods, in the same
            // order as their statements.
            TMessage tempadapter = new TMessage
            {
                SyncChr = 0xCC,
                SourceChr = source,
                Length = 0x0003,
                MessageID = (byte)TMessageTable.enisScenario,
                MessageSubID = (byte)TMessageTable.subisCompile,
                Packet = new byte[0]
            };
            // Checksum is computed only after the initializer has completed, so it sees the
            // caller's source byte.
            tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// Sends one raw byte like the Pelriza config sender: a 1-byte payload and a Length of 4.
		/// </summary>
		public void FromKernelToUI_Scenario_PelrizaChannelGrouping(byte value)
		{
			// Length is assigned before Packet here; the order among these fields does not matter
			// as long as Checksum is assigned last.
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.Length    = 0x0004;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisPelrizaChannelGrouping;
            // The caller's byte is sent as-is, with no range check.
            tempadapter.Packet = new byte[1] { value }; //Value
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// The MSO step is sent as text under subisSetMSOStep, using the computed Length.
		/// </summary>
		public void FromKernelToUI_Scenario_SetMSOStep(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisSetMSOStep;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// This is the third single-byte sender; it has the same fixed Length 4 and raw-byte
		/// payload as PelrizaConfig.
		/// </summary>
		public void FromKernelToUI_Scenario_PelrizaTOMR(byte value)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.Length    = 0x0004;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisPelrizaTOMR;
            tempadapter.Packet = new byte[1] { value};
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// The UAT test mode setting is sent as ASCII text with the computed Length.
		/// </summary>
		public void FromKernelToUI_Scenario_UATTestMode(String svalue)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisUATTestMode;
            tempadapter.Packet = Encoding.ASCII.GetBytes(svalue);
            tempadapter.Length = (ushort)(tempadapter.Packet.Length + 3);
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// Packs one static Mode C intruder into a fixed 41-byte binary payload. The layout mixes
		/// byte orders: the shorts are reversed, while the int and floats go in host order.
		/// </summary>
		public void FromKernelToUI_Scenario_StaticModeCMessage(
			short nintruder, 
			byte enable, 
			byte  board, 
			int  modea, 
			byte  ws1,  
			byte  ws1replyantenna,  
			byte  ws1replyquadrant,  
			byte  ws2,  
			byte ws2replyantenna,  
			byte ws2replyquadrant, 
			short power, 
			double range,
			double bearing,
			double altitude, 
			byte acmode,  
			byte noaltreport,  
			double  starttime,  
			double stoptime, 
			byte doreply,  
			byte ws0_replycriteria1,  
			byte ws1_replycriteria1
			)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			// 44 is the 41-byte Packet plus 3; this constant and the array size on the Packet
			// allocation must change together.
			tempadapter.Length    = 44;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisStaticModeCMessage;

			tempadapter.Packet = new Byte[41];

			// nintruder occupies bytes 0-1 with the high byte first on a little-endian host; for
			// example, 258 (0x0102) is sent as 01 02.
			byte [] tmpbytes = BitConverter.GetBytes(nintruder);
			Array.Reverse(tmpbytes);
			Buffer.BlockCopy(tmpbytes, 0 , tempadapter.Packet, 0, 2); // nintruder

			// enable
			tempadapter.Packet[2] = enable;
			
			// boards
			tempadapter.Packet[3] = board;
			
			// mode_a
			Buffer.BlockCopy(BitConverter.GetBytes(modea), 0 , tempadapter.Packet, 4, 4);

			// ws0
			// ws0reply_antenna
			// ws0reply_quadrant

			tempadapter.Packet[8] = ws1;
			// modea at bytes 4-7 is copied without Array.Reverse, so unlike nintruder it stays in
			// host order. Bytes 8-10 take ws1, then its reply antenna at 9 and its reply quadrant
			// at 10.
			tempadapter.Packet[9] = ws1replyantenna;
			tempadapter.Packet[10] = ws1replyquadrant;

		
			// ws1
			// ws1reply_antenna
			// ws1reply_quadrant

			tempadapter.Packet[11] = ws2;
			// Bytes 11-13 take ws2 and its reply antenna and quadrant in the same order as the ws1
			// triple.
			tempadapter.Packet[12] = ws2replyantenna;
			tempadapter.Packet[13] = ws2replyquadrant;


			// power
			tmpbytes = BitConverter.GetBytes(power);
			// power at bytes 14-15 is reversed like nintruder; for example, -10 (0xFFF6) is sent
			// as FF F6.
			Array.Reverse(tmpbytes);
			Buffer.BlockCopy(tmpbytes, 0 , tempadapter.Packet, 14, 2); // power


			// range
			Buffer.BlockCopy(BitConverter.GetBytes((float) range), 0 , tempadapter.Packet, 16, 4);

			// bearing
			Buffer.BlockCopy(BitConverter.GetBytes((float) bearing), 0 , tempadapter.Packet, 20, 4);

			// altitude
			Buffer.BlockCopy(BitConverter.GetBytes((float) altitude), 0 , tempadapter.Packet, 24, 4);

			// range, bearing and altitude are narrowed from double to float, keeping about 7
			// significant digits, and fill bytes 16-19, 20-23 and 24-27. acmode then takes byte
			// 28.
			tempadapter.Packet[28] = acmode;

			// noaltreport takes byte 29, directly after acmode.
			tempadapter.Packet[29] = noaltreport;			

			// starttime at bytes 30-33 and stoptime at 34-37 are floats in host order. In this
			// static layout the times follow the two flag bytes, whereas the dynamic layout below
			// puts its times before them.
			Buffer.BlockCopy(BitConverter.GetBytes((float) starttime), 0 , tempadapter.Packet, 30, 4);

			Buffer.BlockCopy(BitConverter.GetBytes((float) stoptime), 0 , tempadapter.Packet, 34, 4);

			// These last three bytes, 38-40, fill the 41-byte array exactly; an extra field would
			// need a larger array and a matching Length.
			tempadapter.Packet[38] = doreply;
			tempadapter.Packet[39] = ws0_replycriteria1;
			tempadapter.Packet[40] = ws1_replycriteria1;
			
			// Checksum is computed once every payload byte has been written.
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}

		/// <summary>
		/// Packs one dynamic Mode C intruder into 53 bytes. Bytes 0-27 match the static layout;
		/// velocity, vertical speed, track, start and stop time follow as floats, then five single
		/// bytes.
		/// </summary>
		public void FromKernelToUI_Scenario_DynamicModeCMessage(
			short nintruder, 
			byte  enable, 
			byte  board, 
			int  modea, 
			byte  ws1,  
			byte  ws1replyantenna,  
			byte  ws1replyquadrant,  
			byte  ws2,  
			byte ws2replyantenna,  
			byte ws2replyquadrant, 
			short power, 
			double range,
			double bearing,
			double altitude, 
			double velocity,
			double verticalspeed,
			double track, 
			double startingat,
			double stoppingat, 
			byte acmode,  
			byte noaltreport,  
			byte doreply,  
			byte ws0_replycriteria1,  
			byte ws1_replycriteria1
			)
		{
			TMessage tempadapter = new TMessage();
			tempadapter.SyncChr   = 0xCC;
			tempadapter.SourceChr = (byte) TSystemAddress.enumisIo2;
			// 56 is the 53-byte Packet plus 3; keep this constant in step with the array allocated
			// below.
			tempadapter.Length    = 56;
			tempadapter.MessageID = (byte) TMessageTable.enisScenario;
			tempadapter.MessageSubID = (byte) TMessageTable.subisDynamicModeCMessage;

			tempadapter.Packet = new Byte[53];

			// nintruder is reversed into bytes 0-1 exactly as in the static sender, so both
			// layouts begin identically.
			byte [] tmpbytes = BitConverter.GetBytes(nintruder);
			Array.Reverse(tmpbytes);
			Buffer.BlockCopy(tmpbytes, 0 , tempadapter.Packet, 0, 2); // nintruder

			// enable
			tempadapter.Packet[2] = enable;
			
			// boards
			tempadapter.Packet[3] = board;
			
			// mode_a
			Buffer.BlockCopy(BitConverter.GetBytes(modea), 0 , tempadapter.Packet, 4, 4);

			// ws0
			// ws0reply_antenna
			// ws0reply_quadrant

			tempadapter.Packet[8] = ws1;
			// As in the static layout, modea sits in host order at bytes 4-7, and ws1 with its
			// reply antenna and quadrant fills bytes 8-10.
			tempadapter.Packet[9] = ws1replyantenna;
			tempadapter.Packet[10] = ws1replyquadrant;

		
			// ws1
			// ws1reply_antenna
			// ws1reply_quadrant

			tempadapter.Packet[11] = ws2;
			// The ws2 triple occupies bytes 11-13.
			tempadapter.Packet[12] = ws2replyantenna;
			tempadapter.Packet[13] = ws2replyquadrant;


			// power
			tmpbytes = BitConverter.GetBytes(power);
			// power is reversed into bytes 14-15, the same as in the static sender.
			Array.Reverse(tmpbytes);
			Buffer.BlockCopy(tmpbytes, 0 , tempadapter.Packet, 14, 2); // power


			// range
			Buffer.BlockCopy(BitConverter.GetBytes((float) range), 0 , tempadapter.Packet, 16, 4);

			// bearing
			Buffer.BlockCopy(BitConverter.GetBytes((float) bearing), 0 , tempadapter.Packet, 20, 4);

			// altitude
			Buffer.BlockCopy(BitConverter.GetBytes((float) altitude), 0 , tempadapter.Packet, 24, 4);

			// velocity
			Buffer.BlockCopy(BitConverter.GetBytes((float) velocity), 0 , tempadapter.Packet, 28, 4);

			// vertical speed
			Buffer.BlockCopy(BitConverter.GetBytes((float) verticalspeed), 0 , tempadapter.Packet, 32, 4);

			// track
			Buffer.BlockCopy(BitConverter.GetBytes((float) track), 0 , tempadapter.Packet, 36, 4);

			// After velocity (28-31), vertical speed (32-35) and track (36-39), startingat takes
			// bytes 40-43 as a float, losing double precision.
			Buffer.BlockCopy(BitConverter.GetBytes((float) startingat), 0 , tempadapter.Packet, 40, 4);

			// stoppingat takes bytes 44-47, in host order like the other floats.
			Buffer.BlockCopy(BitConverter.GetBytes((float) stoppingat), 0 , tempadapter.Packet, 44, 4);

			// The five single-byte fields take bytes 48-52, in a different order from the static
			// layout, where acmode and noaltreport come before the times.
			tempadapter.Packet[48] = acmode;

			tempadapter.Packet[49] = noaltreport;			

			tempadapter.Packet[50] = doreply;
			tempadapter.Packet[51] = ws0_replycriteria1;
			// Byte 52 is the last index of the 53-byte Packet, so every byte is written.
			tempadapter.Packet[52] = ws1_replycriteria1;
			
			// The checksum is taken once all 53 payload bytes are in place, immediately before the
			// broadcast.
			tempadapter.Checksum = tempadapter.GetChecksum();
            BroadcastTouchScreen(tempadapter);
		}
	}
}
