/*
 * Sends measurement-group commands to the touch screen under MessageID 0x95, each as a new
 * TMessage whose sub-ID selects the operation. Most methods carry no payload and differ only in
 * sub-ID and the source byte the caller supplies. The rest send one mode byte, eleven parameter
 * bytes or ASCII text. Length is the payload size plus three, and the checksum is computed after
 * all other fields, just before BroadcastTouchScreen is called.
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
        //Messages from TXBM to TXM

        //Communicate system mode
        public void FromKernelToUI_Measurements_SystemMode(byte mode)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            // SystemMode fixes the source at 0x01 and sends the mode as a one-byte payload, giving
            // Length 4.
            txMessage.Length = 4;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x01;
            txMessage.Packet = new byte[] {mode};
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Set Parameter Meas
        public void FromKernelToUI_Measurements_SetParameterMeas(byte type, byte aa, byte ws, byte port,
            byte spr, byte antenna, byte pulse, byte syncpulse, byte quadrant, byte measmode, byte dataformat)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 14;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x02;
            // Payload bytes follow the parameter order exactly, 11 bytes in all, so Length is 14.
            // Adding a parameter means raising Length to match, or the Length field will disagree
            // with the packet.
            txMessage.Packet = new byte[] { type, aa, ws, port, spr, antenna, pulse, syncpulse, quadrant,
                 measmode, dataformat};
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Relative Phase
        public void FromKernelToUI_Measurements_GetRelativePhase(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            // The source comes from the caller rather than being fixed, as in every Get method in
            // this file.
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x03;
            // This is a zero-payload request with Length 3. The same shape repeats for each Get
            // method below, with only the sub-ID changing.
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Frequency Error
        public void FromKernelToUI_Measurements_GetFrequencyError(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x04;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Pulse Amplitude
        public void FromKernelToUI_Measurements_GetPulseAmplitude(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x05;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Pulse Spacing
        public void FromKernelToUI_Measurements_GetPulseSpacing(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x06;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Pulse Width
        public void FromKernelToUI_Measurements_GetPulseWidth(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x07;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Pulse Rise
        public void FromKernelToUI_Measurements_GetPulseRise(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x08;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Pulse Fall
        public void FromKernelToUI_Measurements_GetPulseFall(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x09;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Phase Reversal Pos
        public void FromKernelToUI_Measurements_GetPhaseReversalPos(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            // Sub-IDs run 0x03 to 0x0A in method order up to here; the next method then jumps to
            // 0x0E.
            txMessage.MessageSubID = 0x0A;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Phase Reversal Width
        public void FromKernelToUI_Measurements_GetPhaseReversalWidth(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            // Sub-ID 0x0E is out of sequence with its neighbours, because 0x0B, 0x0C and 0x0D
            // belong to GetFrequencyComposite, MeasParameters and DataFormat below.
            txMessage.MessageSubID = 0x0E;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Get Composite Signal Frequency Error
        public void FromKernelToUI_Measurements_GetFrequencyComposite(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x0B;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Meas parameters
        public void FromKernelToUI_Measurements_MeasParameters(byte source, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x0C;
            // The payload is the ASCII text. A null svalue throws, an empty one gives Length 3,
            // and characters outside ASCII are sent as '?'.
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            // For svalue "A,1,2" the packet is 5 bytes and Length is 8. The UInt16 cast holds only
            // totals up to 65535.
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Data Format
        public void FromKernelToUI_Measurements_DataFormat(byte value)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            // Source is fixed at 0x06 here, whereas SystemMode and SetParameterMeas use 0x01.
            txMessage.SourceChr = 0x06;
            txMessage.Length = 4;
            txMessage.MessageID = 0x95;
            txMessage.MessageSubID = 0x0D;
            txMessage.Packet = new byte[] { value };
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        
    }
}
