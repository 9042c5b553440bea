/*
 * Builds one TPGEMessage.TMessage per kernel event and passes it to BroadcastTouchScreen, which
 * frames it and writes it to every connection registered under a Touch name. Every method sets the
 * fields in the same order: sync byte, source, Length, MessageID, MessageSubID, Packet, and then
 * Checksum, which is taken only after all the other fields are set. Length always counts the
 * packet plus three bytes (MessageID, MessageSubID and checksum), so fixed payloads use constants
 * such as 11 for an 8-byte double. Scenario, OwnAircraft and XPDR messages carry numbers in
 * BitConverter's host byte order. The HWEXEC messages reverse each two-byte field so that its high
 * byte comes first on a little-endian host.
 */
using DorbeVan;
using TPGEMessage;
using System;
using GarneVik ;
using SoltaVel ; 
using System.Text ;
using System.Data ;
using Microsoft.Win32 ;
using System.Windows.Forms ;
using TPGEUtilities ;
using ListenerClass;

using simulationMode ;

// ----------- Devices
using RGS2000 ;
using ATC1400A ;
using S1403DL ;
using SDX2000 ;
using MELRITIX ;
using I4882SR ;
using TPGEAliens ;

namespace BrireRex 
{
    public partial class frmMain: System.Windows.Forms.Form 
    {
// FromKernelToUIFunctions
public void FromKernelToUI_Scenario_IDynamicUATNADSB(string svalue) 
{
	// Sends the caller's string as ASCII text under MessageID 83. Characters outside ASCII are
	// encoded as '?', and a null string throws inside GetBytes before anything is broadcast. The
	// source byte is fixed at 6 here rather than taken from a parameter.
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
	message.SourceChr = 6; 
	message.MessageID = 83; 
	message.MessageSubID = 170; 
	message.Packet = System.Text.Encoding.ASCII.GetBytes(svalue); 
    // Length is computed after Packet so that it matches the encoded byte count: a 10-character
    // string gives 10 + 3 = 13. Text longer than 65532 bytes would wrap the ushort.
    message.Length = (ushort)(message.Packet.Length + 3); 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_Scenario_IDynamicUATADSBUpdateFields(string svalue) 
{
	// Same text layout as the previous method; only MessageSubID (171) differs, so the receiver
	// tells the field sets apart by that byte alone.
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
	message.SourceChr = 6; 
	message.MessageID = 83; 
	message.MessageSubID = 171; 
	message.Packet = System.Text.Encoding.ASCII.GetBytes(svalue); 
        message.Length = (ushort)(message.Packet.Length + 3); 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_Scenario_IDynamicUATADSBNIntervals(string svalue) 
{
	// Text message with MessageSubID 172; otherwise built exactly like the two methods above.
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
	message.SourceChr = 6; 
	message.MessageID = 83; 
	message.MessageSubID = 172; 
	message.Packet = System.Text.Encoding.ASCII.GetBytes(svalue); 
    message.Length = (ushort)(message.Packet.Length + 3); 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_Scenario_IDynamicUATADSBIntervalUpdateFields(string svalue) 
{
	// Text message with MessageSubID 173, the last of the four consecutive sub-IDs used by the
	// IDynamic* senders.
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
	message.SourceChr = 6; 
	message.MessageID = 83; 
	message.MessageSubID = 173; 
	message.Packet = System.Text.Encoding.ASCII.GetBytes(svalue); 
        message.Length = (ushort)(message.Packet.Length + 3); 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_Scenario_GetScenarioPoints(byte source) 
{
	// A request with no payload: Length 3 covers only MessageID, MessageSubID and checksum, so the
	// framed message is 7 bytes on the wire.
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = source ; 
        message.Length = 3; 
        message.MessageID = 83; 
        message.MessageSubID = 187; // GetScenarioPoints
        // An empty array rather than null, so the sender's length arithmetic and checksum see a
        // zero-length payload.
        message.Packet = new Byte[]{} ; 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_OwnAircraft_SetLatitude(byte source, double value) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = source ; 
        // 11 = 8 bytes of the double + 3. Each OwnAircraft setter under MessageID 160 uses the
        // same layout and differs only in MessageSubID (1 to 4).
        message.Length = 11; 
        message.MessageID = 160; 
        message.MessageSubID = 1; // SetLatitude
        message.Packet = new Byte[8] ; 
	// BitConverter.GetBytes(double) returns 8 bytes in the host's byte order. They are copied
	// unchanged, so the receiver must decode them with that same order, unlike the HWEXEC fields
	// further down.
	byte[] tmp = BitConverter.GetBytes(value);
	System.Buffer.BlockCopy(tmp, 0, message.Packet, 0, 8);
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_OwnAircraft_SetLongitude(byte source, double value) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = source ; 
        message.Length = 11; 
        message.MessageID = 160; 
        message.MessageSubID = 2; // SetLongitude
        message.Packet = new Byte[8] ; 
	// Same 8-byte host-order encoding as SetLatitude, under MessageSubID 2.
	byte[] tmp = BitConverter.GetBytes(value);
	System.Buffer.BlockCopy(tmp, 0, message.Packet, 0, 8);
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_OwnAircraft_SetHeading(byte source, double value) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = source ; 
        message.Length = 11; 
        message.MessageID = 160; 
        message.MessageSubID = 3; // SetHeading
        message.Packet = new Byte[8] ; 
	// Same 8-byte host-order encoding, under MessageSubID 3.
	byte[] tmp = BitConverter.GetBytes(value);
	System.Buffer.BlockCopy(tmp, 0, message.Packet, 0, 8);
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_OwnAircraft_SetAltitude(byte source, double value) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = source ; 
        message.Length = 11; 
        message.MessageID = 160; 
        message.MessageSubID = 4; // SetAltitude
        message.Packet = new Byte[8] ; 
	// Same 8-byte host-order encoding, under MessageSubID 4.
	byte[] tmp = BitConverter.GetBytes(value);
	System.Buffer.BlockCopy(tmp, 0, message.Packet, 0, 8);
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_OwnAircraft_SetMSAddress(byte source, int value) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = source ; 
        // An int is 4 bytes, so Length is 4 + 3 = 7 and Packet holds exactly those 4 host-order
        // bytes.
        message.Length = 7; 
        message.MessageID = 160; 
        message.MessageSubID = 5; // SetMSAddress
        message.Packet = new Byte[4] ; 
	byte[] tmp = BitConverter.GetBytes(value);
	System.Buffer.BlockCopy(tmp, 0, message.Packet, 0, 4);
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_OwnAircraft_GetOwnReport(byte source) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = source ; 
        // Request with an empty payload under MessageID 160; unlike the setters, it carries no
        // value.
        message.Length = 3; 
        message.MessageID = 160; 
        message.MessageSubID = 8; // GetOwnReport
        message.Packet = new Byte[]{} ; 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_XPDR_Load(byte source,string svalue) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
    // Load takes its source byte from the caller, while Save, StopTx and Reset below always send
    // with source 6.
    message.SourceChr = source ; 
        message.MessageID = 12; 
        message.MessageSubID = 1;
        message.Packet = System.Text.Encoding.ASCII.GetBytes(svalue); 
        // Length follows the ASCII byte count of svalue, as in the scenario text messages.
        message.Length = (ushort)(message.Packet.Length + 3); 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_XPDR_Save(string svalue) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = 6;  //Scenario 
        message.MessageID = 12; 
        message.MessageSubID = 2; 
        // Same text encoding as XPDR_Load, under MessageSubID 2 and with the source fixed.
        message.Packet =  System.Text.Encoding.ASCII.GetBytes(svalue);
        message.Length = (ushort)(message.Packet.Length + 3); 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_XPDR_StartTx(byte source) 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
    // StartTx keeps the caller's source, unlike StopTx and Reset.
    message.SourceChr = source ; 
    message.Length = 3; 
        message.MessageID = 12; 
        message.MessageSubID = 3; 
        message.Packet = new Byte[]{} ; 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_XPDR_StopTx() 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = 6;  //Scenario
        message.Length = 3; 
        message.MessageID = 12; 
        // Empty-payload command under MessageID 12, MessageSubID 4.
        message.MessageSubID = 4; 
        message.Packet = new Byte[]{} ; 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}

public void FromKernelToUI_XPDR_Reset() 
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();
	message.SyncChr = 204; 
        message.SourceChr = 6;  //Scenario
        message.Length = 3; 
        message.MessageID = 12; 
        // Empty-payload command under MessageID 12, MessageSubID 5.
        message.MessageSubID = 5; 
        message.Packet = new Byte[]{} ; 
    message.Checksum = message.GetChecksum(); 
	BroadcastTouchScreen(message); 
	return ; 
}
// ----------------------- HWEXEC -------------
public void FromKernelToUI_HWEXEC_Initialize()
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();

	// 0xCC is the same value as the 204 written in decimal by the methods above. The HWEXEC
	// messages use source 1 instead of 6.
	message.SyncChr = 0xCC;
        message.SourceChr = 1;
        message.Length = 3;
        // The ID comes from MessageClassInput.Scenario cast to byte, and the sub-ID from the
        // matching MessageClassInput member. Later HWEXEC methods write the ID as the literal 112.
        message.MessageID = (byte)MessageClassInput.Scenario;
        message.MessageSubID = (int)MessageClassInput.SubScenarioQInitializeUUTADSB;
        message.Packet = new Byte[] { };
        message.Checksum = message.GetChecksum();

	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_RunScenario()
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();

	message.SyncChr = 0xCC;
        message.SourceChr = 1;
        message.Length = 3;
        message.MessageID = (byte)MessageClassInput.Scenario;
        // Same empty-payload shape as Initialize; only the sub-ID member differs.
        message.MessageSubID = (int)MessageClassInput.SubScenarioQStartScenario;
        message.Packet = new Byte[] { };
        message.Checksum = message.GetChecksum();

	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_IntruderClear()
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();

	message.SyncChr = 0xCC;
        message.SourceChr = 1;
        message.Length = 3;
        message.MessageID = (byte)MessageClassInput.Scenario;
        // Same empty-payload shape as Initialize, with the IntruderClear sub-ID.
        message.MessageSubID = (int)MessageClassInput.SubScenarioQIntruderClear;
        message.Packet = new Byte[] { };
        message.Checksum = message.GetChecksum();


	BroadcastTouchScreen(message);
}		

public void FromKernelToUI_HWEXEC_SendDataToDSP()
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();

	message.SyncChr = 0xCC;
        message.SourceChr = 1;
        message.Length = 3;
        message.MessageID = (byte)MessageClassInput.Scenario;
        // Same empty-payload shape as Initialize, with the SendScenarioToDSP sub-ID.
        message.MessageSubID = (int)MessageClassInput.SubScenarioQSendScenarioToDSP;
        message.Packet = new Byte[] { };
        message.Checksum = message.GetChecksum();

	BroadcastTouchScreen(message);


}

public void FromKernelToUI_HWEXEC_StopScenario()
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();

	message.SyncChr = 0xCC;
        message.SourceChr = 1;
        message.Length = 3;
        message.MessageID = (byte)MessageClassInput.Scenario;
        // Same empty-payload shape as Initialize, with the StopScenario sub-ID.
        message.MessageSubID = (int)MessageClassInput.SubScenarioQStopScenario;
        message.Packet = new Byte[] { };
        message.Checksum = message.GetChecksum();

	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_EndRFLog()
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();

	message.SyncChr = 0xCC;
        message.SourceChr = 1;
        message.Length = 3;
        message.MessageID = (byte)MessageClassInput.Scenario;
        // Same empty-payload shape as Initialize, with the EndRFLog sub-ID.
        message.MessageSubID = (int)MessageClassInput.SubScenarioQEndRFLog;
        message.Packet = new Byte[] { };
        message.Checksum = message.GetChecksum();

	BroadcastTouchScreen(message);
}		

public void FromKernelToUI_HWEXEC_Fruit(byte[] data)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage();

	message.SyncChr = 0xCC;
        message.SourceChr = 1;
        // Length is derived from the caller's array: 20 bytes of data give 23. A null data array
        // throws here, before anything is sent.
        message.Length = (ushort)(3 + data.Length);
        message.MessageID = (byte)MessageClassInput.Scenario;
        message.MessageSubID = (int)MessageClassInput.SubScenarioQFruit;
        message.Packet = new Byte[data.Length];
	// Packet is a fresh array filled from data, so the message does not share the caller's array.
	System.Buffer.BlockCopy(data, 0, message.Packet, 0, data.Length);        
	message.Checksum = message.GetChecksum();

	BroadcastTouchScreen(message);
}

/// <summary>
/// Packet layout: byte 0 is nboard; bytes 1-2, 3-4 and 5-6 hold reply, rise and fall with the high
/// byte first; then the deltawidth, deltapos and deltaatn arrays; then the onoff bytes. All four
/// arrays must be non-null.
/// </summary>
public void FromKernelTOUI_HWEXEC_PulseInfo(byte nboard, short reply,
		short rise, short fall,
		short[] deltawidth, short[] deltapos, short[] deltaatn,
		byte[] onoff)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQPulseInfo;

	// Each short array takes Length*2 bytes, and the 7 covers nboard plus three shorts. For
	// example, 4 entries in each short array and 4 onoff bytes give 8+8+8+4+7 = 35 bytes, and
	// Length becomes 38.
	message.Packet = new byte[deltawidth.Length*2 + deltapos.Length*2 + deltaatn.Length*2 + onoff.Length + 7] ;
	message.Packet[0] = nboard ;
	byte[] converter = BitConverter.GetBytes(reply) ;
	// Reversing BitConverter's bytes puts the high byte first on a little-endian host: reply
	// 0x0102 becomes 01 02 at Packet[1..2].
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 1, 2);
	converter = BitConverter.GetBytes(rise) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 3, 2);
	converter = BitConverter.GetBytes(fall) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 5, 2);
	// Buffer.BlockCopy counts bytes, hence Length*2 for short arrays. The array elements are
	// copied in host memory order, not reversed like the three scalars above.
	System.Buffer.BlockCopy(deltawidth, 0, message.Packet, 7, deltawidth.Length*2);
	// Each destination offset is 7 plus the byte sizes of the arrays already written, so the
	// blocks sit back to back with no padding.
	System.Buffer.BlockCopy(deltapos, 0, message.Packet, 7+deltawidth.Length*2, deltapos.Length*2);
	System.Buffer.BlockCopy(deltaatn, 0, message.Packet, 7+deltawidth.Length*2+deltapos.Length*2, deltaatn.Length*2);
	System.Buffer.BlockCopy(onoff, 0, message.Packet, 7+deltawidth.Length*2+deltapos.Length*2+deltaatn.Length*2, onoff.Length);

	message.Length = (ushort) (message.Packet.Length + 3);
	message.Checksum = message.GetChecksum();

	BroadcastTouchScreen(message);
}		
	
public void FromKernelToUI_HWEXEC_RepetitionInterval(ushort value)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	// 5 = 2-byte value + 3.
	message.Length = 5;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQDisplayRepetitionInterval;
	message.Packet = new Byte[2];
	byte[] converter = BitConverter.GetBytes(value) ;
	// 1000 (0x03E8) is sent as 03 E8 after the reverse on a little-endian host.
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);
	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}		

public void FromKernelToUI_HWEXEC_SpecialTest(ushort value)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 5;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQSpecialTest;

	// Same two-byte, high-byte-first layout as RepetitionInterval, under the SpecialTest sub-ID.
	message.Packet = new Byte[2];
	byte[] converter = BitConverter.GetBytes(value) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_DynamicCoordination(short nintruder, 
		short t1, short t2,
		byte cini, 
		byte mtb, byte cvc, byte vrc, byte vsb)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	// 14 = 11-byte packet + 3.
	message.Length = 14;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQDynamicCoordination;
	// Layout: bytes 0-1 nintruder, 2-3 t1, 4-5 t2 (each high byte first), then cini, mtb, cvc, vrc
	// and vsb at bytes 6 to 10.
	message.Packet = new Byte[11];
	
	byte[] converter = BitConverter.GetBytes(nintruder) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);
	converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 2, 2);
	converter = BitConverter.GetBytes(t2) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 4, 2);

	message.Packet[6] = cini ;
	message.Packet[7] = mtb ;
	message.Packet[8] = cvc ;
	message.Packet[9] = vrc ;
	message.Packet[10] = vsb ;

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_DynamicCoordinationOneShot(short nintruder, 
		short t1, short t2,
		byte cini, 
		byte mtb, byte cvc, byte vrc, byte vsb)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 14;
	message.MessageID = 112;
	// Built byte for byte like DynamicCoordination; only the OneShot sub-ID differs.
	message.MessageSubID = (int)MessageClassInput.SubScenarioQDynamicCoordinationOneShot;
	message.Packet = new Byte[11];
	
	byte[] converter = BitConverter.GetBytes(nintruder) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);
	converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 2, 2);
	converter = BitConverter.GetBytes(t2) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 4, 2);

	message.Packet[6] = cini ;
	message.Packet[7] = mtb ;
	message.Packet[8] = cvc ;
	message.Packet[9] = vrc ;
	message.Packet[10] = vsb ;

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_StaticCoordination(short t1, 
		byte mtb, byte cvc, byte vrc, byte vsb)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 9;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQStaticCoordination;
	// Six bytes: t1 at 0-1, then mtb, cvc, vrc and vsb at 2 to 5. There is no intruder number, t2
	// or cini, so Length is 9.
	message.Packet = new Byte[6];
	
	byte[] converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	message.Packet[2] = mtb ;
	message.Packet[3] = cvc ;
	message.Packet[4] = vrc ;
	message.Packet[5] = vsb ;

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_DynamicDF16Reply(short nintruder, 
		short t1, short t2, short ara, byte rac)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 12;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQDynamicDF16Reply;
	// Bytes 0-5 hold nintruder, t1 and t2, bytes 6-7 hold ara, and byte 8 holds rac, giving Length
	// 12.
	message.Packet = new Byte[9];
	
	byte[] converter = BitConverter.GetBytes(nintruder) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);
	converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 2, 2);
	converter = BitConverter.GetBytes(t2) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 4, 2);

	converter = BitConverter.GetBytes(ara) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 6, 2);

	message.Packet[8] = rac ;

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}
	
public void FromKernelToUI_HWEXEC_StaticDF16Reply(short t1, short ara, byte rac)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 8;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQStaticDF16Reply;
	// t1 at 0-1, ara at 2-3 and rac at 4; 5 + 3 = 8.
	message.Packet = new Byte[5];
	
	byte[] converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	converter = BitConverter.GetBytes(ara) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 2, 2);

	message.Packet[4] = rac ;

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_DynamicBroadcast(short nintruder, 
		short t1, short t2)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 9;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQDynamicBroadcast;
	// Three shorts, high byte first: nintruder, t1 and t2 at 0, 2 and 4.
	message.Packet = new Byte[6];
	
	byte[] converter = BitConverter.GetBytes(nintruder) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);
	converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 2, 2);
	converter = BitConverter.GetBytes(t2) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 4, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_StaticBroadcast(short t1)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 5;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQStaticBroadcast;
	// A single short, t1, high byte first.
	message.Packet = new Byte[2];
	
	byte[] converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_DynamicUF0(short nintruder,
		byte rl, byte aq,
		short t1, short t2)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 11;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQDynamicUF0;
	// The single bytes rl and aq sit between nintruder (0-1) and t1/t2 (4-5, 6-7), so field order
	// here differs from the coordination messages.
	message.Packet = new Byte[8];
	
	byte[] converter = BitConverter.GetBytes(nintruder) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	message.Packet[2] = rl ;
	message.Packet[3] = aq ;

	converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 4, 2);
	converter = BitConverter.GetBytes(t2) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 6, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_StaticUF0(byte rl, byte aq, short t1)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 7;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQStaticUF0;
	// rl and aq come first here, and t1 follows at bytes 2-3.
	message.Packet = new Byte[4];
	message.Packet[0] = rl ;
	message.Packet[1] = aq ;

	byte[] converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 2, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_GroundStation(short nstation)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 5;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQGroundStation;
	// One short station number, high byte first; Length 5.
	message.Packet = new Byte[2];

	byte[] converter = BitConverter.GetBytes(nstation) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_GroundStationInterrogation(short nstation,
		short iis, short slc, short t1, short t2)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 13;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQGroundStationInterrogation;
	// Five shorts in the order nstation, iis, slc, t1, t2 at offsets 0, 2, 4, 6 and 8; 10 + 3 =
	// 13.
	message.Packet = new Byte[10];

	byte[] converter = BitConverter.GetBytes(nstation) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	converter = BitConverter.GetBytes(iis) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 2, 2);

	converter = BitConverter.GetBytes(slc) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 4, 2);

	converter = BitConverter.GetBytes(t1) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 6, 2);

	converter = BitConverter.GetBytes(t2) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 8, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_ScenarioTime(short nsecs)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 5;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQScenarioTime;
	// nsecs is a short, so values above 32767 cannot be sent.
	message.Packet = new Byte[2];

	byte[] converter = BitConverter.GetBytes(nsecs) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_TISI(byte tisi)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 4;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQTISi;
	// A one-byte payload, so Length is 4.
	message.Packet = new Byte[] {tisi};

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_OwnAddress(int address)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 7;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQOwnAddress;
	message.Packet = new Byte[4];
	// The four int bytes pass through mytools.SwapFourBytes before copying, rather than
	// Array.Reverse as used for the two-byte fields.
	System.Buffer.BlockCopy( mytools.SwapFourBytes(BitConverter.GetBytes(address)), 0, 
			message.Packet, 0, 4);
	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}

public void FromKernelToUI_HWEXEC_NumberStatics(short nstatics)
{
	TPGEMessage.TMessage message = new TPGEMessage.TMessage ( ) ;
	message.SyncChr = 0xCC;
	message.SourceChr = 1;
	message.Length = 5;
	message.MessageID = 112;
	message.MessageSubID = (int)MessageClassInput.SubScenarioQNumberStatics;
	// One short count, high byte first; Length 5.
	message.Packet = new Byte[2];

	byte[] converter = BitConverter.GetBytes(nstatics) ;
	Array.Reverse( converter) ;
	System.Buffer.BlockCopy(converter, 0, message.Packet, 0, 2);

	message.Checksum = message.GetChecksum();
	BroadcastTouchScreen(message);
}
    }
}
