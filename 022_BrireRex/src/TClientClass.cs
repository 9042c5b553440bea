using System;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;

using TPGEAliens;
using TPGEMessage;
using TPGEUtilities;

namespace BrireRex
{
    /// <summary>
    /// The class TClientClass represents the main connectiovity div for
    /// the Engine.  It seats off the plate and do the basic function
    /// that a creates a connection.
    /// </summary>
    public class TClientClass
    {
        private int _portNumber,

            _cportNumber;

        private string _ipAddress,

            _cipAddress;

        /// <summary>
        /// The option included to add optimalization on the connection.  Since we
        /// are handling data is not always critical.  It adds robustness and
        /// will seats off the plate in extreme cases of data traffic.
        /// </summary>
        private bool _optimisticConnection;

        /// <summary>
        /// The option included to add blocking to the connection.  Since we
        /// are handling data is not always critical.  It adds robustness and
        /// will seats off the plate in extreme cases of data traffic.  It
        /// blocks new messages at the appropiate time.
        /// </summary>
        private bool _blockingReceiver;

        private ProtocolType _protocolType;

        /// <summary>
        /// The option to identify the source of the alien.  Extremely important
        /// since the engine receives a lot of alien commands on their particular
        /// ports that need to be translated into a function.
        /// </summary>
        private eAliensSources _alienSource;

        /// <summary>
        /// _cportNumber - Larger Port for Responses.  Represents a second
        /// port that can be used for responses if needed.  Common practice for
        /// CNSATC LAN connectivity.
        /// </summary>
        public int cportNumber
        {
            get { return _cportNumber; }
            set { _cportNumber = value; }
        }

        /// <summary>
        /// _portNumber - Small Port for Connecting.  Represents the port
        /// use to send and also to listen after the connection is
        /// establish.
        /// </summary>
        public int portNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        /// <summary>
        /// _ipAddress - Represents the ip address where to connect.
        /// </summary>
        public string ipAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        /// <summary>
        /// _cipAddress - Represents the alternate ip address on the host.
        /// </summary>
        public string cipAddress
        {
            get { return _cipAddress; }
            set { _cipAddress = value; }
        }

        /// <summary>
        /// Optimistic connection is more robust in extreme traffic scenarios.
        /// </summary>
        public bool optimisticConnection
        {
            get { return _optimisticConnection; }
            set { _optimisticConnection = value; }
        }

        /// <summary>
        /// Blocking receiving is to allow extreme scenarios.  It is able to
        /// block in certain case and only if the response affect the UI on real
        /// time.  This is not 100% necessary in this client/server.  Optimistic connection
        /// is more robust.
        /// </summary>
        public bool blockingReceiver
        {
            get { return _blockingReceiver; }
            set { _blockingReceiver = value; }
        }

        /// <summary>
        /// This is a very important property.  Acknowledge the connection with the appropiate
        /// protocol.  The way of sending and receiving data is different.  Many of threads are
        /// creted depending on the type of the connection.
        /// </summary>
        public ProtocolType protocolType
        {
            get { return _protocolType; }
            set { _protocolType = value; }
        }

        /// <summary>
        /// In connectiong with this client/server, all the responses are feedback in
        /// an application of iself.  Control is validated by personnel on the UI.
        /// possible responses might be:
        /// 
        /// --> NI-Cards
        /// --> DAQ's ( Soon to be replaced by NI-Cards)
        /// --> Instrumentation ( ATC1400A, Analyzer, Omega, AIMS, etc )
        /// --> ADSB Translator
        /// --> Controller from ATC testing
        /// --> Avionics RF and 1553
        /// --> ARINC Monitoring
        /// --> MSPSProcessor
        ///    
        /// </summary>
        public eAliensSources alienSource
        {
            get { return _alienSource; }
            set { _alienSource = value; }
        }

        private byte[] bufferRead = new byte[16 * 1024]; //16k

        private byte[] bufferDecoding = new byte[64 * 1024]; //64k

        private byte[] bufferTruncate = new byte[64 * 1024]; //64k

        private int dstOffset;

        // The fields of the last 0x04 frame, kept across reads for the 0x05 frames that follow
        // it. 15 is the size of the 0x04 header.
        private Int32 iLengthOfJunk = 15;

        private Int32 dwordContentsLength = 0;

        private byte byteThreatCount = 0;

        private static frmMain frm;

        /// <summary>
        /// TClientClass is the constructor class.  Initalizer of all properties.
        /// </summary>
        /// <param name="fmain">The implicit object requires True engine object.</param>
        public TClientClass(frmMain fmain)
        {
            // frm is static, so every TClientClass instance shares the frmMain passed to the most
            // recent constructor.
            frm = fmain;

            // Creating an instance resets the read and write positions and the wrap flag of the
            // shared alien ring buffer on frmMain.
            frm.ptrRead = 0;

            frm.ptrWrite = 0;

            frm.ptrCircular = false;

            // Only one IP address currenently.  to be added in the future
            _cportNumber = 0;

            // connectToTCPServer parses this as the local bind address, so it must hold a valid
            // address before connecting. IPAddress.Parse throws FormatException, which that method
            // does not catch.
            _cipAddress = "";

            // By default only Optimistic mode.  Blocking hasn't been tested.
            _optimisticConnection = true;
        }

        /* 1 Way Protocols - Connected Based */

        public static ManualResetEvent connectDone = new ManualResetEvent(false);

        /// <summary>
        /// connectDone, sendDone and receiveDone are static, so all instances signal and wait on
        /// the same events.
        /// </summary>
        public static ManualResetEvent sendDone = new ManualResetEvent(false);

        public static ManualResetEvent receiveDone = new ManualResetEvent(false);

        public TcpClient sClient;

        /* TCP Client */

        /// <summary>
        /// connectCallback is the Delegate that represents the methdo associated with AsyncCallback.  The methdo that represents
        /// the asynchronous beginning of the TCP client connection.  It initiates the TClientClass class which represents
        /// the Delegate associated with the connection.
        /// 
        ///  _ipAddress - Represents the server ip address where to connect.
        /// </summary>
        /// <param name="ar"></param>
        private void connectCallback(IAsyncResult ar)
        {
            try
            {
                sClient.EndConnect(ar);
                // connectDone is set on success and on SocketException, so the WaitOne in
                // connectToTCPServer returns in both cases.
                connectDone.Set();
            }
            catch (SocketException eMsg)
            {
                connectDone.Set();
                GetSocketExceptionError(eMsg.Message, false);
            }

            return;
        }

        /// <summary>
        /// connectToTCPServer
        /// The methdo that represents the asynchronous beginning of the TCP client connection.
        /// It initiates the TClientClass class which represents the Delegate associated with
        /// the connection.
        /// </summary>
        /// <returns>Returns th result of Connection.</returns>
        public bool connectToTCPServer()
        {
            try
            {
                /*
                 * Bind local port info
                 */
                IPAddress cipAddr = IPAddress.Parse(_cipAddress);
                // The client is bound to this local endpoint before connecting. Port 0 asks the
                // system for any free port.
                IPEndPoint localEndPoint = new IPEndPoint(cipAddr, _cportNumber);

                sClient = new TcpClient(localEndPoint);

                IPAddress ipAddr = IPAddress.Parse(_ipAddress);

                // Reset before starting, so a Set left over from an earlier attempt does not
                // release the wait below at once.
                connectDone.Reset();

                sClient.BeginConnect(ipAddr, _portNumber, new AsyncCallback(connectCallback), this);

                // Blocks the calling thread with no timeout until connectCallback runs.
                connectDone.WaitOne();

                // False when EndConnect failed in the callback.
                return sClient.Connected;
            }
            catch (SocketException eMsg)
            {
                GetSocketExceptionError(eMsg.Message, false);

                return false;
            }
        }

        /* UDP Client */

        /// <summary>
        /// connectToUDPServer - Connects to a UDP server using a non-connected protocol.
        /// </summary>
        /// <returns>is always true</returns>
        public bool connectToUDPServer()
        {
            try
            {
                return true;
            }
            catch (SocketException eMsg)
            {
                GetSocketExceptionError(eMsg.Message, true);

                return false;
            }
        }

        void AnalyzeBufferRead(int nbytes)
        {
            int nbytestotal = 0;

            int ptrnextbuffer = 0;

            string sCount = string.Empty;

            TMessage tMessage = new TMessage();

            byte[] arrDwords = new byte[4];

            Int32 dwordHeaderID05 = 0;

            Int16 wordTGID = 0;

            //Append the new data to any previous unused data.
            Buffer.BlockCopy(bufferRead, 0, bufferDecoding, dstOffset, nbytes);

            // Leftover bytes from the previous call sit at the start of bufferDecoding, and new
            // data goes after them. Example: 10 saved plus 1000 read gives nbytestotal 1010.
            // Leftover stays below 16384 and a read is at most 16384, so the total fits the 64k
            // buffer.
            nbytestotal = dstOffset + nbytes;

            int ptrDecoding = 0;
            // Every branch that needs more data ends the loop by setting ptrDecoding past
            // nbytestotal.
            while (ptrDecoding < nbytestotal)
            {
                // Needs more than 8 bytes left. A tail of 8 bytes or fewer is carried to the next
                // call.
                if (ptrDecoding + 8 < nbytestotal)
                {
                    Buffer.BlockCopy(bufferDecoding, ptrDecoding, arrDwords, 0, 4);

                    //header 0x04 for ABTG.
                    if (BitConverter.ToInt32(arrDwords, 0) == frm.ABTGHeaderID04)
                    {
                        // 0x04 frame layout: header dword at 0, total frame length at 4, contents
                        // length at 8, a 16-bit TGID at 12 and the threat count byte at 14.
                        // BitConverter reads in machine byte order.
                        if (ptrDecoding + 8 < nbytestotal)
                        {
                            Buffer.BlockCopy(bufferDecoding, ptrDecoding + 4, arrDwords, 0, 4);

                            iLengthOfJunk = BitConverter.ToInt32(arrDwords, 0);

                            // The length counts from the header. It must be positive and must fit
                            // in the bytes still unread.
                            if (iLengthOfJunk > 0 && iLengthOfJunk <= nbytestotal - ptrDecoding)
                            {
                                Buffer.BlockCopy(bufferDecoding, ptrDecoding + 8, arrDwords, 0, 4);

                                dwordContentsLength = BitConverter.ToInt32(arrDwords, 0);

                                Buffer.BlockCopy(bufferDecoding, ptrDecoding + 12, arrDwords, 0, 2);

                                wordTGID = BitConverter.ToInt16(arrDwords, 0);

                                Buffer.BlockCopy(bufferDecoding, ptrDecoding + 14, arrDwords, 0, 1);

                                byteThreatCount = arrDwords[0];

                                // Skips the whole 0x04 frame. Only its fields are kept, for the
                                // next 0x05 frame.
                                ptrDecoding = ptrDecoding + iLengthOfJunk;
                            }
                            else if (iLengthOfJunk > nbytestotal - ptrDecoding)
                            {
                                //Save the unused buffer to be use later.

                                if (ptrnextbuffer + (nbytestotal - ptrDecoding) < 16384)
                                {
                                    // The frame is split across reads. The tail is kept for the
                                    // next call only if it is under 16384 bytes; a larger tail is
                                    // dropped.
                                    Buffer.BlockCopy(bufferDecoding, ptrDecoding, bufferTruncate, ptrnextbuffer, (nbytestotal - ptrDecoding));

                                    ptrnextbuffer = ptrnextbuffer + (nbytestotal - ptrDecoding);
                                }
                                else
                                {
                                    // buffer is full.
                                    ptrnextbuffer = 0;
                                }

                                ptrDecoding = nbytestotal + 1; // more bytes are needed to be read.
                            }
                            else
                            {
                                // A length of zero or less discards the rest of the data and
                                // carries nothing over.
                                ptrnextbuffer = 0;

                                ptrDecoding = nbytestotal + 1; // more bytes are needed to be read.
                            }
                        }
                    }
                    else if (BitConverter.ToInt32(arrDwords, 0) == frm.ABTGHeaderID05)
                    {
                        if (ptrDecoding + 8 < nbytestotal)
                        {
                            Buffer.BlockCopy(bufferDecoding, ptrDecoding + 4, arrDwords, 0, 4);

                            dwordHeaderID05 = BitConverter.ToInt32(arrDwords, 0);

                            // The dword at 4 is the 0x05 frame length, header included. The frame
                            // is queued whole, behind a rebuilt 15-byte 0x04 header. Example:
                            // length 40 gives a 55-byte Packet and a Length of 58.
                            if (dwordHeaderID05 > 0 && dwordHeaderID05 <= nbytestotal - ptrDecoding)
                            {
                                tMessage = new TMessage();

                                tMessage.SyncChr = 0xCC;

                                tMessage.SourceChr = (byte)bytePeripherals.Avionics;

                                // Length covers the Packet plus 3 bytes.
                                tMessage.Length = (UInt16)(dwordHeaderID05 + 15 + 3);

                                tMessage.MessageID = (byte)eAvionicsMessageID.BroadCastTraffic;

                                tMessage.MessageSubID = (byte)eBroadcastTrafficID.ABTG_Command;

                                tMessage.Packet = new byte[dwordHeaderID05 + 15];

                                //header 0x04 applied to the TMessage.
                                byte[] ba = BitConverter.GetBytes(frm.ABTGHeaderID04);
                                System.Buffer.BlockCopy(ba, 0, tMessage.Packet, 0, ba.Length);
                                ba = BitConverter.GetBytes(iLengthOfJunk);
                                System.Buffer.BlockCopy(ba, 0, tMessage.Packet, 4, ba.Length);
                                ba = BitConverter.GetBytes(dwordContentsLength);
                                System.Buffer.BlockCopy(ba, 0, tMessage.Packet, 8, ba.Length);
                                // TGID is written as 1, not the received wordTGID.
                                ba = BitConverter.GetBytes((short)1);
                                System.Buffer.BlockCopy(ba, 0, tMessage.Packet, 12, ba.Length);
                                tMessage.Packet[14] = byteThreatCount;

                                Buffer.BlockCopy(bufferDecoding, ptrDecoding, tMessage.Packet, 15, dwordHeaderID05);

                                tMessage.Checksum = tMessage.GetChecksum();

                                // The slot is filled and ptrWrite advanced only after
                                // WaitForUnLockBufferAliens returns. LockedBufferAliens is cleared
                                // once both are done.
                                frm.WaitForUnLockBufferAliens();

                                // Slots are created on first use and then reused. The entry's
                                // fields are overwritten in place.
                                if (frm.bufferAliens[frm.ptrWrite] == null)
                                    frm.bufferAliens[frm.ptrWrite] = new TAliens();

                                // Source is always RSBN here, whatever _alienSource is set to.
                                frm.bufferAliens[frm.ptrWrite].Source = eAliensSources.RSBN;

                                frm.bufferAliens[frm.ptrWrite].Action = eAliensActions.Response;

                                frm.bufferAliens[frm.ptrWrite].Sender = null;

                                frm.bufferAliens[frm.ptrWrite].Object = tMessage;

                                // The ring has 16384 slots, 0 to 16383. Wrapping back to 0 sets
                                // ptrCircular.
                                if (frm.ptrWrite >= 16383)
                                {
                                    frm.ptrWrite = 0;
                                    frm.ptrCircular = true;
                                }
                                else
                                {
                                    frm.ptrWrite = frm.ptrWrite + 1;
                                }

                                // Signalled only after the slot is filled and ptrWrite advanced,
                                // so a waiter woken by doInterpret finds the entry written.
                                frm.doInterpret.Set();

                                frm.LockedBufferAliens = false;

                                // The 0x05 length includes its header, so this lands on the next
                                // frame.
                                ptrDecoding = ptrDecoding + dwordHeaderID05;
                            }
                            else if (dwordHeaderID05 > nbytestotal - ptrDecoding)
                            {
                                //Save the unused buffer to be use later.

                                if (ptrnextbuffer + (nbytestotal - ptrDecoding) < 16384)
                                {
                                    Buffer.BlockCopy(bufferDecoding, ptrDecoding, bufferTruncate, ptrnextbuffer, (nbytestotal - ptrDecoding));

                                    ptrnextbuffer = ptrnextbuffer + (nbytestotal - ptrDecoding);
                                }
                                else
                                {
                                    // buffer is full.
                                    ptrnextbuffer = 0;
                                }

                                ptrDecoding = nbytestotal + 1; // more bytes are needed to be read.
                            }
                            else
                            {
                                ptrnextbuffer = 0;

                                ptrDecoding = nbytestotal + 1; // more bytes are needed to be read.
                            }
                        }
                    }
                    else
                    {
                        // Not a known header; step one byte to look for the next one.
                        ptrDecoding = ptrDecoding + 1;
                    }
                }
                else
                {
                    //Save the unused buffer to be use later.

                    if (ptrnextbuffer + (nbytestotal - ptrDecoding) < 16384)
                    {
                        Buffer.BlockCopy(bufferDecoding, ptrDecoding, bufferTruncate, ptrnextbuffer, (nbytestotal - ptrDecoding));

                        ptrnextbuffer = ptrnextbuffer + (nbytestotal - ptrDecoding);
                    }
                    else
                    {
                        // buffer is full.
                        ptrnextbuffer = 0;
                    }

                    ptrDecoding = nbytestotal + 1; // more bytes are needed to be read.
                }
            }

            // dstOffset tells the next call where to append. The kept tail is moved to the start
            // of bufferDecoding to match.
            dstOffset = ptrnextbuffer;

            if (ptrnextbuffer > 0)
            {
                Buffer.BlockCopy(bufferTruncate, 0, bufferDecoding, 0, ptrnextbuffer);

                ptrnextbuffer = 0;
            }
        }

        private void receiveFromCallback(IAsyncResult ar)
        {
            return;
        }

        /// <summary>
        /// clientUDPRead - Specific to  BITE Test Probe - ABTG Command Sim.
        /// </summary>
        /// <returns>The number of bytes retrieved.</returns>
        public int clientUDPRead()
        {
            /* Recieve Stream from UDP */
            try
            {
                // no stream is read for UDP on BTG.
                return 1;
            }
            catch (SocketException eMsg)
            {
                GetSocketExceptionError(eMsg.Message, true);

                return 0;
            }
        }

        private void receiveCallbackTG(IAsyncResult ar)
        {
            string sCount = string.Empty;

            TMessage tMessage = new TMessage();

            try
            {
                // This local count hides the field of the same name, hence this.bufferRead below.
                int bufferRead = sClient.GetStream().EndRead(ar);

                // Zero bytes means the remote side closed. No further read is started and
                // receiveDone is set.
                if (bufferRead > 0)
                {
                    // Decoding must finish before the next BeginRead, which reuses the same
                    // buffer.
                    AnalyzeBufferRead(bufferRead);

                    sClient.GetStream().BeginRead(this.bufferRead, 0, this.bufferRead.Length, new AsyncCallback(receiveCallbackTG), null);
                }
                else
                {
                    receiveDone.Set();
                }
            }
            catch (SocketException eMsg)
            {
                receiveDone.Set();

                GetSocketExceptionError(eMsg.Message, false);
            }
            catch (System.IO.IOException eMsg)
            {
                receiveDone.Set();

                GetSocketExceptionError(eMsg.Message, false);
            }
        }

        /// <summary>
        /// clientTCPTGRead - Specific to BITE Test Probe Requirements only.  To accomplish
        /// this, a way to read the next TCP ABTG packet has to be created.
        /// </summary>
        /// <returns>The number of bytes retrieved.  If a problem ocurred the it returns zero.</returns>
        public int clientTCPTGRead()
        {
            try
            {
                // Starts the read chain. Each callback starts the next read, so this is called
                // once per connection. The 1 means a read was started, not a byte count.
                this.sClient.GetStream().BeginRead(bufferRead, 0, bufferRead.Length - 1, new AsyncCallback(receiveCallbackTG), null);

                return 1;
            }
            catch (SocketException eMsg)
            {
                GetSocketExceptionError(eMsg.Message, false);

                return 0;
            }
        }

        /// <summary>
        /// sendCallback - Delegate to validate a TCP send.
        /// </summary>
        /// <param name="ar">Address to the object</param>
        private void sendCallback(IAsyncResult ar)
        {
            try
            {
                // Get the client socket.
                sClient.GetStream().EndWrite(ar);

                sendDone.Set();
            }
            catch (SocketException eMsg)
            {
                sendDone.Set();

                // Seats off the wait.
                GetSocketExceptionError(eMsg.Message, true);
            }
            catch (System.IO.IOException eMsg)
            {
                sendDone.Set();

                GetSocketExceptionError(eMsg.Message, true);
            }
        }

        /// <summary>
        /// clientTCPWrite - Specific to  BITE Test Probe - ABTG Command Sim.
        /// </summary>
        /// <param name="bufferWrite">Buffer to send.</param>
        /// <returns>1 if the write was started, and 0 otherwise.</returns>
        public int clientTCPWrite(byte[] bufferWrite)
        {
            try
            {
                // Returns as soon as the write is started. sendCallback sets sendDone when it
                // ends.
                this.sClient.GetStream().BeginWrite(bufferWrite, 0, bufferWrite.Length, new AsyncCallback(sendCallback), null);

                return 1;
            }
            catch (SocketException eMsg)
            {
                GetSocketExceptionError(eMsg.Message, true);

                return 0;
            }
        }

        /// <summary>
        /// GetSocketExceptionError - A call back to the engine to respond different if
        /// a problem occurred during the launching scenario.  The socket cannot get connected to the
        /// port for some strange reason.  Other applications will be effected.
        /// </summary>
        /// <param name="msg">A Internal message</param>
        /// <param name="log">An option to displayed to be Displayed to User.</param>
        public void GetSocketExceptionError(string msg, bool log)
        {
            // An empty message skips the tray indicator but still disconnects.
            if (msg.Length > 0)
            {
                frm.ShowErrorIndicator(frm.cmdTray, "TCP Connection - " + msg.ToUpper(), "Commands Failed", log);
            }

            // Disconnect(false) leaves the socket unusable for a new connection, so reconnecting
            // needs a new TcpClient, as connectToTCPServer creates.
            if ((sClient != null) && (sClient.Connected))
            {
                sClient.Client.Disconnect(false);
            }

            // The connection status shown in the UI is updated only for the RSBN source.
            if (_alienSource == eAliensSources.RSBN)
            {
                frm.FromKernelToUI_Instruments_ABTGConnStatus(0);
            }
        }
    }
}
