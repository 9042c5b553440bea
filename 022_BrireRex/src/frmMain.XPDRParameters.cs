/*
 * Sends transponder parameter text as ASCII under MessageID 0x0C, sub-ID 0x06, with source 0x06.
 * Length is set to the text bytes plus three, and the checksum is computed last before the message
 * is broadcast to the touch screen.
 */
using System;
using System.Text;
using GarneVik;
using TPGEMessage;

namespace BrireRex
{
    public partial class frmMain
    {


        //----------------------------------------------------------
        public void FromKernelToUI_XPDR_Parameters(string svalue)
        {
            TMessage txMessage = new TMessage();
            txMessage.SyncChr = 0xcc;
            txMessage.SourceChr = 0x06;
            txMessage.MessageID = 0x0C;
            txMessage.MessageSubID = 0x06;
            txMessage.Packet = Encoding.ASCII.GetBytes(svalue);
            txMessage.Length = (UInt16)(txMessage.Packet.Length + 3);

            txMessage.Checksum = txMessage.GetChecksum();

            this.BroadcastTouchScreen(txMessage);            
        }

        

    }
}
