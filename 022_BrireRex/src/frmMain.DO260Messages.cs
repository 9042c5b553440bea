/*
 * Builds the DO260 group of messages, all under MessageID 0x60, and hands each one to
 * BroadcastTouchScreen for the touch screen. Each method creates a fresh TMessage and fills in
 * sync byte 0xcc, a source byte, the sub-ID that selects the command and a payload. It sets Length
 * to three more than the payload byte count and computes the checksum last. A payload is empty,
 * one fixed byte, or ASCII text, sometimes preceded by one or two selector bytes. The methods keep
 * no state between calls and need no calling order.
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
        //DO260 Messages from TXBM to TXM

        //Reset test
        public void FromKernelToUI_DO260_ResetTest()
        {
            // Empty payload, so Length is 3; in this file Length is always the payload size plus
            // three. Source is fixed at 0x01 here, while StartTest takes the source from the
            // caller.
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x01;
            txMessage.Length = 3;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x01;
            txMessage.Packet = new byte[0];
            // GetChecksum is called only after every other field is assigned, so any field it
            // reads already holds its final value. Moving this line earlier could produce a
            // checksum over incomplete data.
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Start test
        public void FromKernelToUI_DO260_StartTest(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.Length = 3;
            txMessage.MessageID = 0x60;
            // StartTest and StopTest use sub-IDs 0x87 and 0x88, outside the 0x01 to 0x0C run used
            // by the other DO260 methods.
            txMessage.MessageSubID = 0x87;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Stop test
        public void FromKernelToUI_DO260_StopTest( )
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            // Source is hard-coded to 0x06 rather than passed in, as in SpecialTestGenTarget and
            // Save.
            txMessage.SourceChr = 0x06;
            txMessage.Length = 3;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x88;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }


        //Special test genenerate target
        public void FromKernelToUI_DO260_SpecialTestGenTarget(byte target)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x06;
            // A one-byte payload holding the target gives Length 1 + 3 = 4.
            txMessage.Length = 4;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x02;
            txMessage.Packet = new byte[1];
            txMessage.Packet[0] = target;

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Special test update field
        public void FromKernelToUI_DO260_SpecialTestUpdateField(byte source, byte sttype, byte field, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x03;

            // Encoding.ASCII turns characters outside ASCII into '?', and a null svalue throws
            // before anything is sent.
            byte[] mybuffer = Encoding.ASCII.GetBytes(svalue);
            // The payload layout is [sttype, field, text bytes]. For svalue "12.5" the text is 4
            // bytes, the packet is 6 and Length is 9.
            txMessage.Packet = new byte[mybuffer.Length + 2];
            txMessage.Packet[0] = sttype;
            txMessage.Packet[1] = field;
            System.Buffer.BlockCopy(mybuffer, 0, txMessage.Packet, 2, mybuffer.Length);
            // The UInt16 cast can represent the total only while the packet stays at or under
            // 65532 bytes.
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Timing update field
        public void FromKernelToUI_DO260_TimingUpdateField(byte source, byte field, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x04;

            byte[] mybuffer = Encoding.ASCII.GetBytes(svalue);
            // The layout is [field, text bytes], one selector byte fewer than
            // SpecialTestUpdateField. For "100" the packet is 4 bytes and Length is 7.
            txMessage.Packet = new byte[mybuffer.Length + 1];
            txMessage.Packet[0] = field;
            System.Buffer.BlockCopy(mybuffer, 0, txMessage.Packet, 1, mybuffer.Length);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //GensUpdateField
        public void FromKernelToUI_DO260_GensUpdateField(byte source, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x05;
            // The whole payload is the ASCII text with no selector byte, so an empty string gives
            // an empty packet and Length 3. Sub-IDs 0x06 through 0x0B below use the same shape.
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //GensUpdateMSData
        public void FromKernelToUI_DO260_GensUpdateMSData(byte source, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x06;
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //GensUpdateMCData
        public void FromKernelToUI_DO260_GensUpdateMCData(byte source, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x07;
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //LoadUpdate
        public void FromKernelToUI_DO260_Load(byte source, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x08;
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //Save
        public void FromKernelToUI_DO260_Save(string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            // Save has no source parameter and always sends 0x06 as the source byte.
            txMessage.SourceChr = 0x06;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x09;
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //ATC_RBSPulses
        public void FromKernelToUI_DO260_ATCRBSPulses(byte source, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x0a;
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //ModeSPulses
        public void FromKernelToUI_DO260_ModeSPulses(byte source, string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x0B;
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }

        //TestStatus
        public void FromKernelToUI_DO260_TestStatus(byte source)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = source;
            // A status request with no payload; only the caller's source byte and sub-ID 0x0C
            // distinguish it.
            txMessage.Length = 3;
            txMessage.MessageID = 0x60;
            txMessage.MessageSubID = 0x0C;
            txMessage.Packet = new byte[0];
            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);
        }


        
    }
}
