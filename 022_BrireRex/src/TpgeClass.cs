/*
 * Runs one socket as either a TCP or UDP client and turns the bytes it receives into messages
 * queued on a shared form object. A TCP connect starts the connection and then blocks on a static
 * event until its callback sets that event. A read is started once by clientTCPRead,
 * clientTCPTGRead or clientUDPRead, and each callback then starts the next read itself, so reading
 * continues until a read returns zero bytes or throws. Every read appends its bytes after the
 * leftover partial frame in bufferDecoding and scans them, using either the 0xCC-framed format or
 * the ABTG block format. Complete frames go into the form's ring buffers, and their consumers are
 * signalled through events. Any unfinished tail is moved to the front of bufferDecoding for the
 * next read, and socket errors end in GetSocketExceptionError, which reports the error, closes the
 * socket and updates the connection status.
 */
using System;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using TPGEAliens;
using TPGEMessage;

namespace BrireRex
{
    /// <summary>
    /// Holds one socket plus the reassembly state for its byte stream. Because frm is static, the
    /// form passed to the most recently constructed instance is the one that every instance's
    /// callbacks write into.
    /// </summary>
    public class ClientClass: IDisposable
    {
        /// <summary>
        /// These are static manual-reset events, so one signal is seen by every instance.
        /// connectToTCPServer resets connectDone and then waits on it, and clientTCPDisconnect
        /// waits on disconnectDone.
        /// </summary>
        public static ManualResetEvent connectDone = new ManualResetEvent(false);
        public static ManualResetEvent sendDone = new ManualResetEvent(false);
        public static ManualResetEvent receiveDone = new ManualResetEvent(false);
        public static ManualResetEvent disconnectDone = new ManualResetEvent(false);
    
        private int _portNumber;
        /// <summary>
        /// Local port used for binding. For UDP it is always bound, and a value of 0 lets the
        /// system choose the port.
        /// </summary>
        private int _cportNumber;
        private string _ipAddress;
        /// <summary>
        /// Local address for TCP. When it is empty, connectToTCPServer sets no socket options and
        /// does no binding.
        /// </summary>
        private string _cipAddress;
        private string _gateway;
        private bool _optimisticConnection;
        /// <summary>
        /// When true, receiveCallback drops every complete frame whose message ID is 80 without
        /// decoding it.
        /// </summary>
        private bool _blockingReceiver;
        /// <summary>
        /// The TCP socket binds to cipAddress:cportNumber only when this is true and cipAddress is
        /// non-empty.
        /// </summary>
        private bool _socketbind;
        private bool _udpconnected;

        private ProtocolType _protocolType;
        private eAliensSources _alienSource;
        public Socket sClient;

        /// <summary>
        /// Receives each raw read, which is then copied to bufferDecoding at dstOffset before any
        /// parsing happens.
        /// </summary>
        private Byte[] bufferRead = new Byte[16383+1];
        /// <summary>
        /// Bytes [0, dstOffset) hold the unparsed tail of the previous read, and the new read is
        /// appended after them.
        /// </summary>
        private Byte[] bufferDecoding = new Byte[65535+1];
        /// <summary>
        /// Staging area that collects the unparsed tail during a scan. The tail is kept only while
        /// it stays under 16384 bytes; otherwise the kept count drops to zero and the tail is lost.
        /// </summary>
        private Byte[] bufferTruncate = new Byte[65535+1];

        /// <summary>
        /// Count of carried-over bytes at the start of bufferDecoding. It is rewritten at the end
        /// of every scan.
        /// </summary>
        private int dstOffset;
        // the last 0x04 block's fields, kept across reads for the 0x05 blocks that follow it
        private Int32 ABTGBlocklengthValue = 15;
        private Int32 packetIDValue = 0;
        private byte versionValue = 0;
        /// <summary>
        /// Remote UDP endpoint built in connectToUDPServer. It is passed as the starting RemoteEP
        /// for each ReceiveFrom.
        /// </summary>
        private IPEndPoint ipEndPoint;

        static frmMain frm;
        /// <summary>
        /// Rewinds the form's bufferAliens ring (read and write pointers and the wrap flag), so
        /// creating a client restarts that queue.
        /// </summary>
        public ClientClass(frmMain fmain)
        {
            frm = fmain;
            frm.ptrRead = 0;
            frm.ptrWrite = 0;
            frm.ptrCircular = false;
            _cportNumber = 0;
            _cipAddress = "";
            _optimisticConnection = true;
            _socketbind = false;
            _udpconnected = false;
        }

        public int portNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }
        public int cportNumber
        {
            get { return _cportNumber; }
            set { _cportNumber = value; }
        }
        public string ipAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
        public string cipAddress
        {
            get { return _cipAddress; }
            set { _cipAddress = value; }
        }
        public bool optimisticConnection
        {
            get { return _optimisticConnection; }
            set { _optimisticConnection = value; }
        }
        public bool blockingReceiver
        {
            get { return _blockingReceiver; }
            set { _blockingReceiver = value; }
        }
        public ProtocolType protocolType
        {
            get { return _protocolType; }
            set { _protocolType = value; }
        }
        public eAliensSources alienSource
        {
            get { return _alienSource; }
            set { _alienSource = value; }
        }
        public bool socketbind
        {
            get { return _socketbind; }
            set { _socketbind = value; }
        }
        public bool UDPConnected
        {
            get { return _udpconnected; }
            set { _udpconnected = value; }
        }
        public string gateway
        {
            get { return _gateway; }
            set { _gateway = value; }
        }

        /// <summary>
        /// Sets connectDone on both success and failure so the thread waiting in connectToTCPServer
        /// is always released. That method then reads the outcome from sClient.Connected.
        /// </summary>
        public static void connectCallback(IAsyncResult ar)
        {
            ClientClass ClientInstancePtr = (ClientClass)ar.AsyncState;

            try
            {
                ClientInstancePtr.sClient.EndConnect(ar);
                ClientClass.connectDone.Set();
            }
            catch (SocketException e)
            {
                ClientClass.connectDone.Set();
                ClientInstancePtr.GetSocketExceptionError(e.Message, false);
            }
        }

        /// <summary>
        /// Blocks until the asynchronous connect completes and returns whether the socket ended up
        /// connected. A SocketException thrown while setting up goes through
        /// GetSocketExceptionError and returns false.
        /// </summary>
        public bool connectToTCPServer()
        {
            try
            {
                IPAddress iAddress = IPAddress.Parse(_ipAddress);
                IPEndPoint localEndPoint = new IPEndPoint(iAddress, _portNumber);

                sClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                
                if (_cipAddress.Length > 0)
                {
                    sClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

                    // Linger enabled with a zero timeout makes Close drop the connection at once
                    // with a reset instead of a graceful close.
                    LingerOption lingerOpt = new LingerOption(true, 0);
                    sClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOpt);

                    if (_socketbind)
                    {
                        IPAddress fAddress = IPAddress.Parse(_cipAddress);
                        IPEndPoint fromEndPoint = new IPEndPoint(fAddress, _cportNumber);
                        sClient.Bind(fromEndPoint);
                    }
                }
                
                // Reset before BeginConnect so that a signal left over from an earlier connect
                // cannot release the WaitOne below early.
                ClientClass.connectDone.Reset();
                sClient.BeginConnect(localEndPoint, new AsyncCallback(connectCallback), this);
                ClientClass.connectDone.WaitOne();

                return sClient.Connected;                 
            }
            catch (SocketException e)
            {
                GetSocketExceptionError(e.Message, false);
                return false;
            }
        }

        /// <summary>
        /// Makes no connection; it only binds a UDP socket to cportNumber on any local address and
        /// remembers the remote endpoint. The return value and UDPConnected both reflect whether
        /// the bind succeeded.
        /// </summary>
        public bool connectToUDPServer()
        {
            try
            {
                IPAddress iAddress = IPAddress.Parse(_ipAddress);
                ipEndPoint = new IPEndPoint(iAddress, _portNumber);
                
                sClient = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, _cportNumber);

                // Allows other sockets to share the same local port, which ReuseAddress then
                // permits at bind time.
                sClient.ExclusiveAddressUse = false;
                sClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
                sClient.Bind(localEndPoint);

                _udpconnected = true;                
            }
            catch (SocketException e)
            {
                GetSocketExceptionError(e.Message, true);
                _udpconnected = false;                
            }

            return _udpconnected;
        }
        
        /// <summary>
        /// Frame layout: byte 0 is the 0xCC sync byte, byte 1 is the source, bytes 2-3 are a
        /// big-endian length L, bytes 4 and 5 are the ID and sub-ID, the payload is L-3 bytes
        /// starting at offset 6, and the checksum sits at offset L+3. A whole frame is L+4 bytes.
        /// For example, L=5 gives a 9-byte frame with a 2-byte payload at offsets 6-7 and the
        /// checksum at offset 8.
        /// </summary>
        public static void receiveCallback(IAsyncResult ar)
        {
            int nTerminate = 0;
            // Number of tail bytes staged in bufferTruncate during this scan. It becomes the new
            // dstOffset.
            int nBytesKept = 0;
            int nBlockLen = 0;
            string bufferValue = String.Empty;
            ushort messagelengthA = 0;
            TMessage msgValue = new TMessage();

            ClientClass ClientInstancePtr = (ClientClass)ar.AsyncState;
            
            try
            {
                int bytesRead = ClientInstancePtr.sClient.EndReceive(ar);
            
                if (bytesRead > 0)
                {
                    // Places the new bytes right after the tail carried over from the previous
                    // read, so a frame split across two reads is scanned as one piece.
                    System.Buffer.BlockCopy(ClientInstancePtr.bufferRead, 0, ClientInstancePtr.bufferDecoding, ClientInstancePtr.dstOffset, bytesRead);
                    nTerminate = ClientInstancePtr.dstOffset + bytesRead;
                    int indexdecoding = 0;
                    while (indexdecoding < nTerminate)
                    {
                         if (ClientInstancePtr.bufferDecoding[indexdecoding] == (0xCC))
                        {
                            // The ID pair can only be checked when offset +5 is inside the data.
                            // TMessage.ValidMessageId decides which ID pairs are accepted.
                            if ((indexdecoding+5 < nTerminate) && (msgValue.ValidMessageId(ClientInstancePtr.bufferDecoding[indexdecoding + 4], ClientInstancePtr.bufferDecoding[indexdecoding + 5])))
                            {
                                // Big-endian: for example, bytes 0x01 0x02 give L = 258.
                                messagelengthA = (ushort)((ClientInstancePtr.bufferDecoding[indexdecoding + 2] << 8) | (ClientInstancePtr.bufferDecoding[indexdecoding + 3]));

                                // The frame must fit entirely in the buffered data and have a
                                // non-zero length. Otherwise it is treated as incomplete and the
                                // rest of the data is carried over.
                                if ((indexdecoding+messagelengthA+4 <= nTerminate) && (messagelengthA > 0))
                                {
                                    if ((ClientInstancePtr.blockingReceiver) && (ClientInstancePtr.bufferDecoding[indexdecoding + 4] == 80))   //bloco com conteudo da consulta do monitoramento
                                    {
                                        indexdecoding = indexdecoding + messagelengthA + 4;
                                    }
                                    else
                                    {
                                        msgValue = new TMessage();
                                        msgValue.SyncChr = ClientInstancePtr.bufferDecoding[indexdecoding];
                                        msgValue.SourceChr = ClientInstancePtr.bufferDecoding[indexdecoding + 1];
                                        msgValue.Length = messagelengthA;
                                        msgValue.MessageID = ClientInstancePtr.bufferDecoding[indexdecoding + 4];
                                        msgValue.MessageSubID = ClientInstancePtr.bufferDecoding[indexdecoding + 5];
                                        // The payload excludes ID, sub-ID and checksum. An L of 1
                                        // or 2 makes this negative, so the frame is skipped by its
                                        // declared size.
                                        nBlockLen = msgValue.Length - 3;
                                        if (nBlockLen < 0)
                                        {
                                            indexdecoding = indexdecoding + messagelengthA + 4;
                                            continue;
                                        }
                                        msgValue.Packet = new byte[nBlockLen];
                                        System.Buffer.BlockCopy(ClientInstancePtr.bufferDecoding, indexdecoding + 6, msgValue.Packet, 0, nBlockLen);

                                        // On a checksum mismatch, the else branch skips the frame
                                        // by its declared length rather than searching for the
                                        // next sync byte one byte at a time.
                                        if (msgValue.GetChecksum() == ClientInstancePtr.bufferDecoding[indexdecoding + msgValue.Length + 3])
                                        {
                                            msgValue.Checksum = ClientInstancePtr.bufferDecoding[indexdecoding + msgValue.Length + 3];
                                            
                                            // Messages 0x52/4, 0x52/5 and 0x41/3 go to the
                                            // bufferDB ring. Each is stored as a new array of
                                            // payload length + 1 with the sub-ID in byte 0.
                                            // dbptrWriteToDB keeps the slot just written, the
                                            // write index wraps to 0 after 16383 (giving 16384
                                            // slots), and dbdoWriter wakes the consumer.
                                            if ((msgValue.MessageID == 0x52) && ((msgValue.MessageSubID == 4) || (msgValue.MessageSubID == 5)))
                                            {
                                                frm.bufferDB[frm.dbptrWrite] = new byte[msgValue.Packet.Length+1];
                                                ((byte[])frm.bufferDB[frm.dbptrWrite])[0] = msgValue.MessageSubID;
                                                System.Buffer.BlockCopy(msgValue.Packet, 0, (byte[])frm.bufferDB[frm.dbptrWrite] , 1, msgValue.Packet.Length);
                                                frm.dbptrWriteToDB = frm.dbptrWrite;

                                                if (frm.dbptrWrite >= 16383)
                                                {
                                                    frm.dbptrWrite = 0;
                                                    frm.dbptrCircular = true;
                                                }
                                                else
                                                    frm.dbptrWrite++;

                                                frm.dbdoWriter.Set();
                                            }
                                            else if (msgValue.MessageID == 0x41 && msgValue.MessageSubID == 3) //0x41 -> paineis, 0x03 -> resultados
                                            {
                                                // Same store-advance-signal sequence as the 0x52
                                                // branch, writing into the same bufferDB ring.
                                                frm.bufferDB[frm.dbptrWrite] = new byte[msgValue.Packet.Length + 1];
                                                ((byte[])frm.bufferDB[frm.dbptrWrite])[0] = msgValue.MessageSubID;
                                                System.Buffer.BlockCopy(msgValue.Packet, 0, (byte[])frm.bufferDB[frm.dbptrWrite], 1, msgValue.Packet.Length);
                                                frm.dbptrWriteToDB = frm.dbptrWrite;

                                                if (frm.dbptrWrite >= 16383)
                                                {
                                                    frm.dbptrWrite = 0;
                                                    frm.dbptrCircular = true;
                                                }
                                                else
                                                    frm.dbptrWrite++;
                                                
                                                frm.dbdoWriter.Set();
                                            }
                                            else
                                            {
                                                //tratamento da resposta ao envio de comandos para o DSP vindo do aplicativo
                                                if ((msgValue.MessageID == 0x40) && (frm.WaitingForDSPACK == true))
                                                {
                                                    // Hands the acknowledged sub-ID to the waiting side
                                                    // before the event is set, so the waiter reads the
                                                    // new value.
                                                    frm.DSPIDAcknowledgement = msgValue.MessageSubID;
                                                    frm.doDSPCmdSignalization.Set(); //sinalizar para instanceDSPManagerBase
                                                }

                                                // Waits for the bufferAliens lock and releases it
                                                // only after the slot is filled, the pointer is
                                                // advanced and doInterpret is set. An existing slot
                                                // object is reused rather than replaced.
                                                frm.WaitForUnLockBufferAliens();
                                                if (frm.bufferAliens[frm.ptrWrite]==null)
                                                    frm.bufferAliens[frm.ptrWrite]=new TPGEAliens.TAliens();

                                                frm.bufferAliens[frm.ptrWrite].Source = eAliensSources.CLIENT;
                                                frm.bufferAliens[frm.ptrWrite].Action = eAliensActions.aaNone;
                                                frm.bufferAliens[frm.ptrWrite].Sender = null;
                                                frm.bufferAliens[frm.ptrWrite].Object = msgValue;

                                                // The write index wraps after slot 16383, and
                                                // ptrCircular records that the ring has wrapped at
                                                // least once.
                                                if (frm.ptrWrite >= 16383)
                                                {
                                                    frm.ptrWrite = 0;
                                                    frm.ptrCircular = true;
                                                }
                                                else
                                                    frm.ptrWrite++;

                                                frm.doInterpret.Set();
                                                frm.LockedBufferAliens = false;
                                            }

                                            indexdecoding = indexdecoding + messagelengthA + 4;  //+4 de syncchr,sourcechr,lengthhigh,length low que nao fazem parte do length
                                        }
                                        else
                                        {
                                            // Skips the frame that failed its checksum, using the
                                            // same L+4 size as a good frame.
                                            indexdecoding = indexdecoding + msgValue.Length + 4;
                                        }
                                    }
                                }
                                else
                                {
                                    // Keeps everything from this sync byte to the end for the next
                                    // read and then ends the scan by moving the index past
                                    // nTerminate.
                                    if (nBytesKept + (nTerminate - indexdecoding) < 16384)
                                    {
                                        System.Buffer.BlockCopy(ClientInstancePtr.bufferDecoding, indexdecoding, ClientInstancePtr.bufferTruncate, nBytesKept, nTerminate - indexdecoding);
                                        nBytesKept += nTerminate - indexdecoding;
                                    }
                                    else
                                        nBytesKept = 0;//estouro 

                                    indexdecoding = nTerminate + 1;
                                }
                            }
                            else
                            {
                                // The same carry-over applies when a sync byte has fewer than six
                                // bytes after it or its ID pair is rejected, so the whole
                                // remainder waits for more data.
                                if (nBytesKept + (nTerminate - indexdecoding) < 16384)
                                {
                                    System.Buffer.BlockCopy(ClientInstancePtr.bufferDecoding, indexdecoding, ClientInstancePtr.bufferTruncate, nBytesKept, nTerminate - indexdecoding);
                                    nBytesKept += nTerminate - indexdecoding;
                                }
                                else
                                    nBytesKept = 0;//estouro 

                                indexdecoding = nTerminate + 1;
                            }
                        }
                        else
                         {
                             // With no carried-over bytes, a non-sync byte is skipped one at a
                             // time while searching for 0xCC. When this read started with carried
                             // bytes, the remainder from here is carried over again.
                             if (ClientInstancePtr.dstOffset == 0)
                             {
                                 indexdecoding++;//problema tratado para quando o comando for errado
                             }
                             else
                             {
                                 if (nBytesKept + (nTerminate - indexdecoding) < 16384)
                                 {
                                     System.Buffer.BlockCopy(ClientInstancePtr.bufferDecoding, indexdecoding, ClientInstancePtr.bufferTruncate, nBytesKept, nTerminate - indexdecoding);
                                     nBytesKept += nTerminate - indexdecoding;
                                 }
                                 else
                                     nBytesKept = 0;//estouro 

                                 indexdecoding = nTerminate + 1;
                             }
                         }
                    }

                // Moves the staged tail to the front of bufferDecoding, which is where the next
                // read's bytes will be appended.
                ClientInstancePtr.dstOffset = nBytesKept;
                if (nBytesKept > 0)
                {
                    System.Buffer.BlockCopy(ClientInstancePtr.bufferTruncate, 0, ClientInstancePtr.bufferDecoding, 0, nBytesKept);
                    nBytesKept = 0;
                }

                // Starts the next read with this same callback. The chain stops only when a read
                // returns zero bytes (which sets receiveDone) or throws.
                ClientInstancePtr.sClient.BeginReceive(ClientInstancePtr.bufferRead, 0, ClientInstancePtr.bufferRead.Length, 0, new AsyncCallback(receiveCallback), ClientInstancePtr);
                }
                else receiveDone.Set();
            }
            catch (SocketException e)
            {
                receiveDone.Set();
                ClientInstancePtr.GetSocketExceptionError(e.Message, true);
            }
        }

        /// <summary>
        /// Starts the 0xCC-framed TCP read chain. It returns 1 if the first read was started and 0
        /// after a SocketException.
        /// </summary>
        public int clientTCPRead()
        {
            try
            {
                sClient.BeginReceive(bufferRead, 0, bufferRead.Length-1, 0, new AsyncCallback(receiveCallback), this);
                return 1;
            }
            catch (SocketException e)
            {
                GetSocketExceptionError(e.Message, true);
                return 0;
            }
        }

        /// <summary>
        /// Parses the ABTG block stream that both the UDP and TG TCP paths use. Each block starts
        /// with a 4-byte header ID compared to the form's ABTGHeaderID04 or ABTGHeaderID05. A 0x04
        /// block only updates the stored header fields. A 0x05 block is wrapped, behind a rebuilt
        /// 15-byte header made from those fields, into a TMessage queued on bufferAliens. Bytes
        /// that do not start either header are skipped one at a time.
        /// </summary>
        private static void AnalyzeBufferRead(ClientClass viPtr, int nbytes)
        {
            int nTerminate = 0;
            int nBytesKept = 0;
            string bufferValue = String.Empty;
            TPGEMessage.TMessage msgValue = new TPGEMessage.TMessage();

            //protocol definition for the timing and test generator (ABTG) board
            byte[] UINT32value = new byte[4];
            Int32 sequenceIDValue = 0;
            Int16 contentTypeValue = 0;

            // Same append-after-leftover step as receiveCallback, sharing dstOffset and the
            // buffers with it.
            System.Buffer.BlockCopy(viPtr.bufferRead, 0, viPtr.bufferDecoding, viPtr.dstOffset, nbytes);
            nTerminate = viPtr.dstOffset + nbytes;

            int indexdecoding = 0;
            while (indexdecoding < nTerminate)
            {
                // At least nine bytes must remain from the index before a header is read.
                // Otherwise the remainder is carried over.
                if (indexdecoding + 8 < nTerminate)
                {
                    System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding, UINT32value, 0, 4);
                    // BitConverter reads in the machine's byte order, so the header and the fields
                    // below are compared and decoded in that order.
                    if (BitConverter.ToInt32(UINT32value,0) == frm.ABTGHeaderID04)
                    {
                        if (indexdecoding + 8 < nTerminate)
                        {
                            System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding + 4, UINT32value, 0, 4);
                            viPtr.ABTGBlocklengthValue = BitConverter.ToInt32(UINT32value,0);

                            // A length that fits in the data and is positive is parsed. A length
                            // too big for the data carries the remainder over. A zero or negative
                            // length drops all kept bytes and ends the scan.
                            if ((viPtr.ABTGBlocklengthValue <= nTerminate - indexdecoding) && (viPtr.ABTGBlocklengthValue > 0))
                            {
                                System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding+8, UINT32value, 0, 4);
                                viPtr.packetIDValue = BitConverter.ToInt32(UINT32value, 0);

                                System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding + 12, UINT32value, 0, 2);
                                contentTypeValue = BitConverter.ToInt16(UINT32value, 0);

                                System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding + 14, UINT32value, 0, 1);
                                viPtr.versionValue = UINT32value[0];

                                // Steps over the whole 0x04 block by its declared length.
                                indexdecoding = indexdecoding + viPtr.ABTGBlocklengthValue; 
                            }
                            else if (viPtr.ABTGBlocklengthValue > nTerminate - indexdecoding)  //verificar a acumulação somente quando tem o tamanho visivel indicado
                            {
                                if (nBytesKept + (nTerminate - indexdecoding) < 16384)
                                {
                                    System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding, viPtr.bufferTruncate, nBytesKept, nTerminate - indexdecoding);
                                    nBytesKept += nTerminate - indexdecoding;
                                }
                                else
                                    nBytesKept = 0;//estouro da memória 

                                indexdecoding = nTerminate + 1;
                            }
                            else
                            {
                                // Clears any kept bytes, so after a non-positive length nothing
                                // carries over to the next read.
                                nBytesKept = 0;
                                indexdecoding = nTerminate + 1;
                            }
                        }
                    }
                    else if (BitConverter.ToInt32(UINT32value, 0) == frm.ABTGHeaderID05)
                    {
                        if (indexdecoding + 8 < nTerminate)
                        {
                            System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding + 4, UINT32value, 0, 4);
                            // This value is used as the 0x05 block's total length, counted from
                            // the header ID.
                            sequenceIDValue = BitConverter.ToInt32(UINT32value, 0);

                            if ((sequenceIDValue <= nTerminate - indexdecoding) && (sequenceIDValue > 0))
                            {
                                msgValue = new TMessage();
                                msgValue.SyncChr = 0xCC;
                                msgValue.SourceChr = 0x06;
                                // The length adds the 15-byte rebuilt header and 3 for ID, sub-ID
                                // and checksum, the same convention receiveCallback uses. For
                                // example, a 40-byte block gives a 55-byte Packet and a Length of
                                // 58.
                                msgValue.Length = (ushort)(sequenceIDValue + 15 + 3);
                                msgValue.MessageID = 0xB0;
                                msgValue.MessageSubID = 0x01;
                                msgValue.Packet = new byte[sequenceIDValue + 15];
                                byte[] UINT32headersignature = BitConverter.GetBytes(frm.ABTGHeaderID04);
                                System.Buffer.BlockCopy(UINT32headersignature, 0, msgValue.Packet, 0, UINT32headersignature.Length);
                                byte[] SetABTGBlocklengthValue = BitConverter.GetBytes(viPtr.ABTGBlocklengthValue);
                                System.Buffer.BlockCopy(SetABTGBlocklengthValue, 0, msgValue.Packet, 4, SetABTGBlocklengthValue.Length);
                                byte[] setpacketIDValue = BitConverter.GetBytes(viPtr.packetIDValue);
                                System.Buffer.BlockCopy(setpacketIDValue, 0, msgValue.Packet, 8, setpacketIDValue.Length);
                                // The content type is written as 1 whatever value the last 0x04
                                // block carried.
                                byte[] setcontentTypeValue = BitConverter.GetBytes((Int16)0x1);
                                System.Buffer.BlockCopy(setcontentTypeValue, 0, msgValue.Packet, 12, setcontentTypeValue.Length);
                                msgValue.Packet[14] = viPtr.versionValue;
                                // The 0x05 block is copied whole, including its own header ID and
                                // length, after the 15 rebuilt bytes.
                                System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding, msgValue.Packet, 15, sequenceIDValue);
                                // There is no checksum in the ABTG stream, so it is computed from
                                // the built message.
                                msgValue.Checksum = msgValue.GetChecksum();

                                // Same locked store-advance-signal-unlock sequence as in
                                // receiveCallback, tagged with source asABTGClient.
                                frm.WaitForUnLockBufferAliens();
                                if (frm.bufferAliens[frm.ptrWrite] == null)
                                    frm.bufferAliens[frm.ptrWrite] = new TPGEAliens.TAliens();

                                frm.bufferAliens[frm.ptrWrite].Source = eAliensSources.asABTGClient;
                                frm.bufferAliens[frm.ptrWrite].Action = eAliensActions.aaNone;
                                frm.bufferAliens[frm.ptrWrite].Sender = null;
                                frm.bufferAliens[frm.ptrWrite].Object = msgValue;

                                if (frm.ptrWrite >= 16383)
                                {
                                    frm.ptrWrite = 0;
                                    frm.ptrCircular = true;
                                }
                                else
                                    frm.ptrWrite++;

                                frm.doInterpret.Set();
                                frm.LockedBufferAliens = false;

                                // Steps over the 0x05 block by its declared length.
                                indexdecoding = indexdecoding + sequenceIDValue;
                            }
                            else if (sequenceIDValue > nTerminate - indexdecoding)  //verificar a acumulação somente quando tem o tamanho visivel indicado
                            {
                                if (nBytesKept + (nTerminate - indexdecoding) < 16384)
                                {
                                    System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding, viPtr.bufferTruncate, nBytesKept, nTerminate - indexdecoding);
                                    nBytesKept += nTerminate - indexdecoding;
                                }
                                else
                                    nBytesKept = 0;//estouro da memória 

                                indexdecoding = nTerminate + 1;
                            }
                            else
                            {
                                nBytesKept = 0;
                                indexdecoding = nTerminate + 1;
                            }
                        }
                    }
                    else
                        indexdecoding++;
                }
                else
                {
                    // Fewer than nine bytes are left, which is too few to read a header and
                    // length, so they wait for the next read.
                    if (nBytesKept + (nTerminate - indexdecoding) < 16384)
                    {
                        System.Buffer.BlockCopy(viPtr.bufferDecoding, indexdecoding, viPtr.bufferTruncate, nBytesKept, nTerminate - indexdecoding);
                        nBytesKept += nTerminate - indexdecoding;
                    }
                    else
                        nBytesKept = 0;//estouro da memória 

                    indexdecoding = nTerminate + 1;
                }

            }

            // Leaves the tail at the front of bufferDecoding for the next call.
            viPtr.dstOffset = nBytesKept;
            if (nBytesKept > 0)
            {
                System.Buffer.BlockCopy(viPtr.bufferTruncate, 0, viPtr.bufferDecoding, 0, nBytesKept);
                nBytesKept = 0;
            }

        }

        /// <summary>
        /// UDP read chain: each datagram is parsed by AnalyzeBufferRead and then the next
        /// ReceiveFrom is started. EndReceiveFrom overwrites RemoteEP with the sender's address,
        /// and the unconnected socket accepts datagrams from any sender.
        /// </summary>
        private void receiveFromCallback(IAsyncResult ar)
        {
            ClientClass ClientInstancePtr = (ClientClass)ar.AsyncState;
            EndPoint RemoteEP = ipEndPoint;

            try
            {
                int bytesRead = ClientInstancePtr.sClient.EndReceiveFrom(ar, ref RemoteEP);

                if (bytesRead > 0)
                {
                    AnalyzeBufferRead(ClientInstancePtr, bytesRead);
                    ClientInstancePtr.sClient.BeginReceiveFrom(ClientInstancePtr.bufferRead, 0, ClientInstancePtr.bufferRead.Length, 0, ref RemoteEP, new AsyncCallback(receiveFromCallback), ClientInstancePtr);
                }
                else receiveDone.Set();
            }
            catch (SocketException e)
            {
                receiveDone.Set();
                ClientInstancePtr.GetSocketExceptionError(e.Message, true);
            }

        }

        /// <summary>
        /// Starts the UDP read chain. It returns 1 if started and 0 after a SocketException.
        /// </summary>
        public int clientUDPRead()
        {
            try
            {
                EndPoint RemoteEP = ipEndPoint;
                sClient.BeginReceiveFrom(bufferRead, 0, bufferRead.Length - 1, 0, ref RemoteEP, new AsyncCallback(receiveFromCallback), this);

                return 1;
            }
            catch (SocketException e)
            {
                GetSocketExceptionError(e.Message, true);
                return 0;
            }
        }

        /// <summary>
        /// TCP read chain for the ABTG block format, handled by the same parser as UDP. An
        /// ObjectDisposedException, raised when the socket is closed while a read is pending, ends
        /// the chain without setting receiveDone or reporting an error.
        /// </summary>
        public static void receiveCallbackTG(IAsyncResult ar)
        {
            string bufferValue = String.Empty;
            TMessage msgValue = new TMessage();
            ClientClass ClientInstancePtr = (ClientClass)ar.AsyncState;

            try
            {
                int bytesRead = ClientInstancePtr.sClient.EndReceive(ar);

                if (bytesRead > 0)
                {
                    AnalyzeBufferRead(ClientInstancePtr, bytesRead);
                    ClientInstancePtr.sClient.BeginReceive(
                        ClientInstancePtr.bufferRead,
                        0, ClientInstancePtr.bufferRead.Length, 0, new AsyncCallback(receiveCallbackTG), ClientInstancePtr);
                }
                else receiveDone.Set();
            }
            catch (ObjectDisposedException e)
            {
                bufferValue = e.Message;
            }
            catch (SocketException e)
            {
                receiveDone.Set();
                ClientInstancePtr.GetSocketExceptionError(e.Message, false);
            }
        }

        /// <summary>
        /// Starts the ABTG TCP read chain. It returns 0 if the socket is already disposed or the
        /// start fails.
        /// </summary>
        public int clientTCPTGRead()
        {
            try
            {
                sClient.BeginReceive(bufferRead, 0, bufferRead.Length - 1, 0, new AsyncCallback(receiveCallbackTG), this);

                return 1;
            }
            catch (ObjectDisposedException e)
            {
                return 0;
            }
            catch (SocketException e)
            {
                GetSocketExceptionError(e.Message, false);
                return 0;
            }
        }

        /// <summary>
        /// Completes a send and sets sendDone on both success and SocketException. A disposed
        /// socket is ignored.
        /// </summary>
        public static void sendCallback(IAsyncResult ar)
        {
            ClientClass ClientInstancePtr = (ClientClass)ar.AsyncState;

            try
            {
                ClientInstancePtr.sClient.EndSend(ar);
                ClientClass.sendDone.Set();
            }
            catch (ObjectDisposedException e)
            {
            }
            catch (SocketException e)
            {
                ClientClass.sendDone.Set();
                ClientInstancePtr.GetSocketExceptionError(e.Message, true);
            }
        }

        /// <summary>
        /// Returns 1 as soon as the send is started, not when it finishes. The caller's array is
        /// handed to the socket and should stay unchanged until sendCallback runs.
        /// </summary>
        public int clientTCPWrite(byte[] bufferWrite)
        {
            try
            {
                sClient.BeginSend(bufferWrite, 0, bufferWrite.Length, 0, new AsyncCallback(sendCallback), this);
                return 1;
            }
            catch (ObjectDisposedException e)
            {
                return 0;
            }
            catch (SocketException e)
            {
                GetSocketExceptionError(e.Message, true);
                return 0;
            }
        }

        /// <summary>
        /// AsyncState here is the Socket itself, not the ClientClass as in the other callbacks.
        /// </summary>
        private static void disconnectCallBack(IAsyncResult ar)
        {
            try
            {
                Socket sClient = (Socket)ar.AsyncState;
                sClient.EndDisconnect(ar);
                ClientClass.disconnectDone.Set();
            }
            catch (ObjectDisposedException e)
            {
            }
            catch (SocketException e)
            {
                String e1 = e.Message;
                ClientClass.disconnectDone.Set();
            }
        }

        /// <summary>
        /// Shuts down both directions, starts a disconnect that does not allow reuse, blocks until
        /// disconnectDone is set, and then closes. The form is told the ABTG status is 0 only when
        /// the socket reports it is not connected.
        /// </summary>
        public void clientTCPDisconnect()
        {
            try
            {
                sClient.Shutdown(SocketShutdown.Both);
                sClient.BeginDisconnect(false, new AsyncCallback(disconnectCallBack), sClient);
                ClientClass.disconnectDone.WaitOne();
                sClient.Close();

                if (sClient.Connected == false)
                {
                    frm.FromKernelToUI_Instruments_ABTGConnStatus(0);
                }
            }
            catch (ObjectDisposedException e)
            {
            }
            catch (SocketException e)
            {
                GetSocketExceptionError(e.Message, false );
                return;
            }
        }

        /// <summary>
        /// Shuts down the socket only if it is connected, then closes it. UDPConnected is cleared
        /// and the form gets ABTG status 0 whether or not a socket existed.
        /// </summary>
        public void Dispose()
        {
            if (sClient != null)
            {
                if (sClient.Connected)
                    sClient.Shutdown(SocketShutdown.Both);
                sClient.Close();
            }
            _udpconnected = false;

            if (sClient == null || sClient.Connected == false)
            {
                frm.FromKernelToUI_Instruments_ABTGConnStatus(0);
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shows a non-empty message, upper-cased, on the form's tray indicator, and the log flag
        /// is passed through unchanged. It then closes the socket if it is still connected. For the
        /// ABTG source it either cancels the form's busy background connection worker or, when that
        /// worker is idle or absent, reports status 0.
        /// </summary>
        public void GetSocketExceptionError(string msg, bool log)
        {
            if (msg.Length > 0)
                frm.ShowErrorIndicator(frm.cmdTray, "TCP Connection - " + msg.ToUpper(), "Commands Failed", log);

            if (sClient != null)
            {
                if (sClient.Connected == true)
                {
                    sClient.Shutdown(SocketShutdown.Both);
                    // Blocks the calling thread, often a socket callback thread, for 500 ms
                    // between Shutdown and Close.
                    Thread.Sleep(500);
                    sClient.Close();
                }
            }

            if (_alienSource == eAliensSources.asABTGClient)
            {
                if ((frm.backMelritixTGConnection != null) && (frm.backMelritixTGConnection.IsBusy == true))
                {
                    frm.backMelritixTGConnection.CancelAsync();
                }
                else
                    frm.FromKernelToUI_Instruments_ABTGConnStatus(0); 
            }   
        }
    }

    /// <summary>
    /// ReduceMemory forces a full collection, waits for finalizers, and then on Windows NT-family
    /// systems asks Windows to trim the process working set. Passing -1 for both sizes to
    /// SetProcessWorkingSetSize removes as many pages as possible.
    /// </summary>
    class tpgeMemory
    {
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

        public tpgeMemory()
        {
        }

        public void ReduceMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }


}
