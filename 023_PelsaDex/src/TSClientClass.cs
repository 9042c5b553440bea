// The front end's TCP link to the kernel: connects, writes TMessage frames and puts the kernel's frames in the form's message ring.
using System;
using System.Net;
using System.Net.Sockets;
using TPGEMessage;

namespace PelsaDex
{
    public class TSClientClass
    {
        /// <summary>
        /// The address must be in dotted or IP literal form, because it goes through
        /// IPAddress.Parse rather than a name lookup.
        /// </summary>
        public string ipAddress;
        public int portNumber;
        public ProtocolType protocolType;
        public bool blockingReceiver;
        public bool optimisticConnection;
        public TcpClient sClient;

        private readonly frmTMain frm;
        /// <summary>
        /// bufferRead receives each read. bufferDecoding holds the part frame left over from
        /// earlier reads followed by the new bytes, so it is twice the size.
        /// </summary>
        private readonly byte[] bufferRead = new byte[16384];
        private readonly byte[] bufferDecoding = new byte[32768];
        /// <summary>
        /// The number of leftover bytes of an incomplete frame, kept at the start of
        /// bufferDecoding.
        /// </summary>
        private int dstOffset;

        public TSClientClass(frmTMain fmain)
        {
            frm = fmain;
            // A new client resets the form's message ring, so the reader starts from slot 0 with
            // no wrap-around.
            frm.ptrRead = 0;
            frm.ptrWrite = 0;
            frm.ptrCircular = false;
            optimisticConnection = true;
        }

        /// <summary>
        /// Connect blocks until the link is made or fails. A SocketException is shown on the form
        /// and gives false.
        /// </summary>
        public bool connectToTCPServer()
        {
            try
            {
                sClient = new TcpClient();
                sClient.Connect(IPAddress.Parse(ipAddress), portNumber);
                return sClient.Connected;
            }
            catch (SocketException eMsg)
            {
                GetSocketExceptionError(eMsg.Message, false);
                return false;
            }
        }

        /// <summary>
        /// Each call starts one pending read and returns 1. receiveCallback starts the next read,
        /// so a single call keeps reading until a read fails or the kernel closes the link.
        /// </summary>
        public int clientTCPRead()
        {
            try
            {
                sClient.GetStream().BeginRead(bufferRead, 0, bufferRead.Length, receiveCallback, null);
                return 1;
            }
            catch (Exception eMsg)
            {
                GetSocketExceptionError(eMsg.Message, false);
                return 0;
            }
        }

        private void receiveCallback(IAsyncResult ar)
        {
            int nbytes;
            try
            {
                nbytes = sClient.GetStream().EndRead(ar);
            }
            catch (Exception eMsg)
            {
                GetSocketExceptionError(eMsg.Message, false);
                return;
            }
            // Zero bytes means the kernel closed the stream. The empty message shows nothing, but
            // the socket is still disconnected and no further read is started.
            if (nbytes <= 0)
            {
                GetSocketExceptionError("", false);
                return;
            }
            SplitReceiverBuffer(nbytes);
            clientTCPRead();
        }

        /// <summary>
        /// Cuts the bytes read into frames: sync, source, length (high, low), message ID, sub-ID,
        /// packet (length - 3 bytes) and checksum. A frame cut short waits for the next read.
        /// </summary>
        private void SplitReceiverBuffer(int nbytes)
        {
            // If the leftover bytes plus the new read would not fit, the leftover is dropped and
            // the new bytes are written from offset 0.
            if (dstOffset + nbytes > bufferDecoding.Length)
                dstOffset = 0;
            Buffer.BlockCopy(bufferRead, 0, bufferDecoding, dstOffset, nbytes);
            int loclength = dstOffset + nbytes;
            int blockptr = 0;
            while (blockptr < loclength)
            {
                // Bytes before a sync byte are skipped one at a time until a frame start is found.
                if (bufferDecoding[blockptr] != TMessage.syncTTG)
                {
                    blockptr++;
                    continue;
                }
                // At least four bytes (sync, source and both length bytes) are needed to read the
                // length. Otherwise the rest waits as leftover.
                if (blockptr + 3 >= loclength)
                    break;
                ushort byteLength = (ushort)((bufferDecoding[blockptr + 2] << 8) | bufferDecoding[blockptr + 3]);
                // A frame occupies the length value plus 4 bytes. With length 5: ID at +4, sub-ID
                // at +5, a 2-byte packet at +6 and +7, and the checksum at +8, for 9 bytes in all.
                if (blockptr + byteLength + 4 > loclength)
                    break;
                // A length under 3 cannot hold the ID, sub-ID and checksum, so the frame is
                // stepped over without making a message. A checksum mismatch is also stepped over.
                if (byteLength >= 3)
                {
                    TMessage mymsg = new TMessage();
                    mymsg.SyncChr = bufferDecoding[blockptr];
                    mymsg.SourceChr = bufferDecoding[blockptr + 1];
                    mymsg.Length = byteLength;
                    mymsg.MessageID = bufferDecoding[blockptr + 4];
                    mymsg.MessageSubID = bufferDecoding[blockptr + 5];
                    mymsg.Packet = new byte[byteLength - 3];
                    Buffer.BlockCopy(bufferDecoding, blockptr + 6, mymsg.Packet, 0, byteLength - 3);
                    if (mymsg.GetChecksum() == bufferDecoding[blockptr + byteLength + 3])
                    {
                        mymsg.Checksum = bufferDecoding[blockptr + byteLength + 3];
                        frm.bufferMsgs[frm.ptrWrite] = mymsg;
                        // After the last slot, writing wraps to slot 0 and ptrCircular marks that
                        // the ring has wrapped.
                        if (frm.ptrWrite >= frm.bufferMsgs.Length - 1)
                        {
                            frm.ptrWrite = 0;
                            frm.ptrCircular = true;
                        }
                        else
                        {
                            frm.ptrWrite++;
                        }
                        // The interpreter is signalled once for each frame stored.
                        frm.doInterpret.Set();
                    }
                }
                blockptr += byteLength + 4;
            }
            // Whatever follows the last whole frame is moved to the front, and dstOffset records
            // its size, so the next read is appended right after it.
            dstOffset = loclength - blockptr;
            if (dstOffset > 0)
                Buffer.BlockCopy(bufferDecoding, blockptr, bufferDecoding, 0, dstOffset);
        }

        /// <summary>
        /// The write blocks until the whole frame is handed to the stream. Unlike read errors, a
        /// write error is also logged.
        /// </summary>
        public int clientTCPWrite(byte[] bufferWrite)
        {
            try
            {
                sClient.GetStream().Write(bufferWrite, 0, bufferWrite.Length);
                return 1;
            }
            catch (Exception eMsg)
            {
                GetSocketExceptionError(eMsg.Message, true);
                return 0;
            }
        }

        public void GetSocketExceptionError(string msg, bool log)
        {
            // An empty message shows no indicator. In both cases a connected socket is
            // disconnected without reuse, so a new connection needs connectToTCPServer again.
            if (msg.Length > 0)
            {
                frm.ShowErrorIndicator(frm.txtMenuName, "TCP Connection - " + msg.ToUpper(), "Commands Failed", log);
            }
            if ((sClient != null) && (sClient.Connected))
            {
                sClient.Client.Disconnect(false);
            }
        }
    }
}
