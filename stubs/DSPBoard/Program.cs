// Stand-in for the test set's DSP board on TCP: accepts the kernel's connection and acknowledges each TMessage frame it receives.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using TPGEMessage;

namespace DSPBoard
{
    static class Program
    {
        /// <summary>Usage: DSPBoard.exe [port]; listens on 127.0.0.1, port 2000 unless given.</summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2000;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("DSP stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads frames of sync 0xCC, source, length (2 bytes, high first; counts ID, sub-ID, packet
        /// and checksum), ID, sub-ID, packet, checksum, and answers each with an Acknowledge (0x40)
        /// frame under the same source byte, its packet the acknowledged ID and sub-ID: ACK when the frame checks out, ErrorChkSum on a bad
        /// checksum, MsgUnknown for an ID/sub-ID outside the ICD.
        /// </summary>
        static void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            byte[] head = new byte[4];
            try
            {
                while (ReadAll(stream, head, 1) && (head[0] != 0xCC || ReadAll(stream, head, 3, 1)))
                {
                    if (head[0] != 0xCC)
                        continue;
                    int length = (head[2] << 8) | head[3];
                    if (length < 3)
                        continue;
                    byte[] body = new byte[length];
                    if (!ReadAll(stream, body, length))
                        break;
                    TMessage cmd = new TMessage();
                    cmd.SyncChr = head[0];
                    cmd.SourceChr = head[1];
                    cmd.Length = (ushort)length;
                    cmd.MessageID = body[0];
                    cmd.MessageSubID = body[1];
                    cmd.Packet = new byte[length - 3];
                    Buffer.BlockCopy(body, 2, cmd.Packet, 0, length - 3);

                    byte subid = (byte)eAcknowledgeMessageSubID.ACK;
                    if (cmd.GetChecksum() != body[length - 1])
                        subid = (byte)eAcknowledgeMessageSubID.ErrorChkSum;
                    else if (!cmd.ValidMessageId(cmd.MessageID, cmd.MessageSubID))
                        subid = (byte)eAcknowledgeMessageSubID.MsgUnknown;

                    TMessage ack = new TMessage();
                    ack.SyncChr = 0xCC;
                    ack.SourceChr = cmd.SourceChr;
                    ack.MessageID = (byte)eMessageID.Acknowledge;
                    ack.MessageSubID = subid;
                    ack.Packet = new byte[] { cmd.MessageID, cmd.MessageSubID };
                    ack.Length = (ushort)(ack.Packet.Length + 3);
                    ack.Checksum = ack.GetChecksum();

                    byte[] frame = new byte[ack.Length + 4];
                    frame[0] = ack.SyncChr;
                    frame[1] = ack.SourceChr;
                    frame[2] = (byte)(ack.Length >> 8);
                    frame[3] = (byte)ack.Length;
                    frame[4] = ack.MessageID;
                    frame[5] = ack.MessageSubID;
                    Buffer.BlockCopy(ack.Packet, 0, frame, 6, ack.Packet.Length);
                    frame[frame.Length - 1] = ack.Checksum;
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception)
            {
            }
            client.Close();
        }

        static bool ReadAll(NetworkStream stream, byte[] buffer, int count, int offset = 0)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, offset + done, count - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }
    }
}
