/*
 * Handles the kernel's network links. A background worker watches the DSP network adapter and,
 * once it has come back up, opens the TPGE TCP client. Receive handlers split the byte streams
 * from Touch, Front and Back connections into messages and place each one in a circular
 * TPGEAliens.TAliens buffer, then set the matching signal for its consumer. Connections are
 * recorded in the parallel lists myUserConnectionName and myUserConnection, and their names decide
 * which ones BroadcastTouchScreen writes to. The remaining methods build fixed-format status
 * messages, frame them and send them to every Touch connection.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Mail;

namespace BrireRex
{
    public partial class frmMain : Form
    {
        #region TPGE
 
        private void ConnectToTPGE()
        {
            // Shows the target address while the worker runs;
            // backTPGEConnection_RunWorkerCompleted clears and hides it again.
            tbMessage.Text = "Connecting to ";
            tbMessage.Text += " TPGE = <" + KernelDSPConversationHandle.ipAddress + ", " + KernelDSPConversationHandle.portNumber +">" ;
            tbMessage.Visible = true;
            // IPAddress.Parse throws FormatException on a malformed ipAddress or gateway, so such
            // a value stops this method before the worker is started.
            string DSPEthernetid = GetDSPNetworkInterfaceId(System.Net.IPAddress.Parse(KernelDSPConversationHandle.ipAddress));
            string DSPIntranetId = GetDSPNetworkInterfaceId(mytools.TTGIntranetDSPConnection);
            string DSPDefaultGatewayId = GetDSPNetworkInterfaceId(System.Net.IPAddress.Parse(KernelDSPConversationHandle.gateway));
            // The interface is chosen in order of preference: the one matching the DSP address,
            // then the intranet one, then the gateway one. An empty id means no match was found at
            // that step.
            if (DSPEthernetid.Length > 0)
                this.dspnetinterfaceid = DSPEthernetid;
            else if (DSPIntranetId.Length > 0)
                this.dspnetinterfaceid = DSPIntranetId;
            else
                this.dspnetinterfaceid = DSPDefaultGatewayId;
       
            tbDSPTransition.Text = dsptransition.ToString();
            // RunWorkerAsync throws if the worker is still busy, so this must not be called again
            // while a previous connection attempt is looping.
            backTPGEConnection.RunWorkerAsync();
        }
        
        private void CheckDSPState()
        {
            // The interface is looked up by the id chosen in ConnectToTPGE.
            OperationalStatus DSPOperationalStatus = GetDSPNetworkInterfaceState(dspnetinterfaceid) ;

            //disconnect
            if (DSPOperationalStatus == OperationalStatus.Down && dsptransition == eDSPNetAdapterTransitions.Initial)
            {
                // Initial moves to Disconnect only when the adapter is seen Down.
                dsptransition = eDSPNetAdapterTransitions.Disconnect;
            }
       
            //connect
            if ((DSPOperationalStatus==OperationalStatus.Up) && (dsptransition==eDSPNetAdapterTransitions.Disconnect) )
            {
                // Disconnect moves to Connect only when the adapter is seen Up. Together with the
                // step above, reaching Connect from Initial needs a Down reading followed by a
                // later Up reading, never both in one call.
                dsptransition = eDSPNetAdapterTransitions.Connect;
            }

            // The adapter status, transition state and attempt count are passed to
            // RefreshToolBarDSPState as strings.
            RefreshToolBarDSPState(DSPOperationalStatus.ToString(), dsptransition.ToString(), dspattempts.ToString());
        }

        public bool TPGEConnected()
        {
            // Without a client object there is no connection to report, so the result is false
            // rather than an exception.
            if (KernelDSPConversationHandle.sClient != null)
                return KernelDSPConversationHandle.sClient.Connected;
            else
                return false;
        }

        private bool TryConnectToTPGE()
        {
            bool Status = false;

            // clientTCPRead is started only after connectToTCPServer reports success, and only
            // then is the kernel control refreshed and true returned.
            if (KernelDSPConversationHandle.connectToTCPServer() == true)
            {
                KernelDSPConversationHandle.clientTCPRead();
                RefreshControls(tbKernel, "TPGE", "", null);
                Status = true;
            }

            return Status;
        }

        private void ExecuteContinuousRequest(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // connected stays false when an existing client was already connected, because no
            // attempt is made in that case.
            bool connected = false;
            bool optimisticmode = false;
           
            // e.Cancel doubles as the loop's exit flag; the loop sets it itself as well as on
            // cancellation.
            while (!e.Cancel)
            {
                // Checked every pass, so an adapter change is seen within about 10 ms plus the
                // time the check takes.
                CheckDSPState();

                if (dsptransition == eDSPNetAdapterTransitions.Connect)
                {
                        // An existing, still-connected client is left alone. A missing client, or
                        // one no longer connected, triggers a fresh attempt.
                        if (this.KernelDSPConversationHandle.sClient != null)
                            {
                                if (this.TPGEConnected() == false)
                                    {
                                        connected = TryConnectToTPGE();
                                    }
                            }
                           else
                               {
                                    connected = TryConnectToTPGE();
                                }

                        // Optimistic mode means the link is still down and the handle asks to keep
                        // trying.
                        optimisticmode = this.TPGEConnected() == false && this.KernelDSPConversationHandle.optimisticConnection == true;

                    // The loop ends when the attempt succeeded or optimistic retries are off. For
                    // example, a failed attempt with optimisticConnection true keeps looping.
                    if (connected == true || optimisticmode == false)
                        e.Cancel = true;

                    // Reset after every attempt, so a further try needs CheckDSPState to see the
                    // adapter go Down and then Up again.
                    dsptransition = eDSPNetAdapterTransitions.Initial;
                    dspattempts++;
                }

                // Either the worker's own cancellation or the CancelBackTPGEConnection flag ends
                // the loop.
                if (worker.CancellationPending == true || CancelBackTPGEConnection == true)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The 10 ms pause keeps the polling loop from spinning a CPU core.
                    Thread.Sleep(10);
                }
            }
        }

        private void backTPGEConnection_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is cast to BackgroundWorker so the loop can read CancellationPending.
            BackgroundWorker worker = sender as BackgroundWorker;
            //Fetch data
            ExecuteContinuousRequest(worker, e);
        }

        private void backTPGEConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs however the loop ended, whether connected, without optimistic retries, or
            // cancelled.
            tbMessage.Text = "";
            tbMessage.Visible = false;
        }

        #endregion

        #region Kernel Host<->Touch

        /// <summary>
        /// Splits a binary byte stream into frames laid out as sync, source, two length bytes with
        /// the high byte first, MessageID, MessageSubID, packet and checksum, where the whole frame
        /// is Length + 4 bytes. For example, CC 01 00 03 41 02 xx is a 7-byte frame with an empty
        /// packet. Bytes of an unfinished frame are kept at the front of bufferDecoding, and
        /// dstOffset tells the next call where new bytes go.
        /// </summary>
        public void MyTouchHost_SplitReceiverBuffer(ListenerClass.UserConnection sender, TPGEAliens.eAliensSources source, byte[] bufferRead, int bytesRead, bool blockingReceiver, ref int dstOffset )
        {
            int loclength = 0;
            int blockptr = 0;
            int truncatedBlockLength = 0;
            int packetLength = 0;

            ushort byteLength = 0;
            TPGEMessage.TMessage mymsg = new TPGEMessage.TMessage();


            // A read of zero or fewer bytes is not parsed; it goes to RemoteClientConnection.
            // Before copying, held bytes plus the new read must fit in both bufferDecoding and
            // bufferTruncate. For example, with 10 bytes held and 100 arriving, 110 must fit, or
            // the held bytes are discarded and the read is stored from offset 0.
            if (bytesRead > 0)
            {
                //a kept portion that cannot grow any further is dropped
                if (dstOffset + bytesRead > Math.Min(bufferDecoding.Length, bufferTruncate.Length))
                    dstOffset = 0;

                //concatenation of truncated + bufferRead
                Buffer.BlockCopy(bufferRead, 0, bufferDecoding, dstOffset, bytesRead);

                //concatenated buffer length
                loclength = dstOffset + bytesRead;


                // blockptr walks the combined buffer, and truncatedBlockLength counts the bytes
                // being saved for the next call.
                blockptr = 0;
                truncatedBlockLength = 0;

                while (blockptr < loclength)
                {
                    if (bufferDecoding[blockptr] == TPGEMessage.TMessage.syncTTG)
                    {
                        // Four bytes (sync, source, two length bytes) are needed before the length
                        // can be read.
                        if (blockptr + 3 < loclength)
                        {
                            // The length is read high byte first: 00 0B gives 11.
                            byteLength = (ushort)((bufferDecoding[blockptr + 2] << 8) | (bufferDecoding[blockptr + 3]));

                            // The whole frame, Length + 4 bytes, must be present; otherwise the
                            // else below keeps it for later.
                            if ((blockptr + byteLength + 4) <= loclength)
                            {
                                if (byteLength < 3)
                                {//a block too short to hold its header will not be transfered
                                    // A frame of this size is stepped over using its declared
                                    // length, without reading its ID or checksum.
                                    blockptr = blockptr + byteLength + 4;
                                }
                                else if (bufferDecoding[blockptr + 4] == 0x50 && blockingReceiver==true)
                                {//interpretation-aborted by persistent incoming streaming
                                    // Reached only when blockingReceiver is true. The Touch
                                    // handler passes false, so its frames with MessageID 0x50 are
                                    // never skipped here.
                                    blockptr = blockptr + byteLength + 4;
                                }
                                else
                                {
                                        mymsg = new TPGEMessage.TMessage();
                                        mymsg.SyncChr = bufferDecoding[blockptr];
                                        mymsg.SourceChr = bufferDecoding[blockptr + 1];
                                        mymsg.Length = byteLength;
                                        mymsg.MessageID = bufferDecoding[blockptr + 4];
                                        mymsg.MessageSubID = bufferDecoding[blockptr + 5];
                                        // The packet is Length minus the three bytes for ID,
                                        // sub-ID and checksum, and it starts at frame offset 6.
                                        packetLength = mymsg.Length - 3;
                                        mymsg.Packet = new byte[packetLength];
                                        Buffer.BlockCopy(bufferDecoding, blockptr + 6, mymsg.Packet, 0, packetLength);

                                        //check for checksum
                                        if (mymsg.GetChecksum() == bufferDecoding[blockptr + mymsg.Length + 3])
                                        {
                                            // The checksum is the frame's last byte, at blockptr +
                                            // Length + 3. Only frames whose byte matches
                                            // GetChecksum reach the queue.
                                            mymsg.Checksum = bufferDecoding[blockptr + mymsg.Length + 3];
                                        
                                            // Writing the slot is bracketed by
                                            // WaitForUnLockTxBufferAliens and clearing
                                            // LockedTxBufferAliens.
                                            WaitForUnLockTxBufferAliens();

                                            // Existing slot objects are reused, and one is created
                                            // only the first time a slot is written.
                                            if (txbufferAliens[txptrWrite] == null)
                                                txbufferAliens[txptrWrite] = new TPGEAliens.TAliens();

                                            txbufferAliens[txptrWrite].Source = source;
                                            txbufferAliens[txptrWrite].Action = TPGEAliens.eAliensActions.TPGE;
                                            txbufferAliens[txptrWrite].Sender = sender;
                                            txbufferAliens[txptrWrite].Object = mymsg;

                                            // After slot maxBuffer - 1 the write index wraps to 0,
                                            // and txptrCircular records that the buffer has gone
                                            // round at least once.
                                            if (txptrWrite >= TPGEAliens.TAliens.maxBuffer - 1)
                                            {
                                                txptrWrite = 0;
                                                txptrCircular = true;
                                            }
                                            else
                                            {
                                                txptrWrite += 1;
                                            }

                                            // txdoInterpret is set after the slot and write index
                                            // are updated, so the consumer it signals finds the
                                            // new entry.
                                            txdoInterpret.Set();

                                            LockedTxBufferAliens = false;

                                            blockptr = blockptr + byteLength + 4;
                                        }
                                        else
                                        {//if a block is bad fomated it will not be transfered
                                            // A frame with a bad checksum is skipped by its
                                            // declared length, and scanning resumes at the next
                                            // frame position.
                                            blockptr = blockptr + mymsg.Length + 4;
                                        }
                                }
                            }
                            else
                            {
                                // For an incomplete frame, the rest of the buffer is saved, and
                                // setting blockptr past loclength ends the scan.
                                Buffer.BlockCopy(bufferDecoding, blockptr, bufferTruncate, truncatedBlockLength, loclength - blockptr);
                                truncatedBlockLength += loclength - blockptr;
                                blockptr = loclength + 1;
                            }
                        }
                        else
                        {
                            // Too few bytes to read the length: the tail from the sync byte on is
                            // saved the same way.
                            Buffer.BlockCopy(bufferDecoding, blockptr, bufferTruncate, truncatedBlockLength, loclength - blockptr);
                            truncatedBlockLength += loclength - blockptr;
                            blockptr = loclength + 1;
                        }
                    }
                    else
                    {
                        // A byte that is not the sync byte is skipped only when this call started
                        // with nothing held. If held bytes were prepended, everything from here on
                        // is kept for the next call instead.
                        if (dstOffset == 0)
                        {
                            blockptr += 1;
                        }
                        else
                        {
                            Buffer.BlockCopy(bufferDecoding, blockptr, bufferTruncate, truncatedBlockLength, loclength - blockptr);
                            truncatedBlockLength += loclength - blockptr;
                            blockptr = loclength + 1;
                        }
                    }
                }

                // The saved length becomes the offset at which the next read is appended.
                dstOffset = truncatedBlockLength;

                if (truncatedBlockLength > 0)
                {
                    //a truncated portion of the message is kept in the buffer bufferDecoding
                    //for further processing when new bytes are received
                    Buffer.BlockCopy(bufferTruncate, 0, bufferDecoding, 0, truncatedBlockLength);
                    // The saved tail has been moved to the start of bufferDecoding, so parsing on
                    // the next call begins at offset 0.
                    truncatedBlockLength = 0;
                }
            }
            else
            {
                // A read of zero or fewer bytes is passed to RemoteClientConnection and not
                // parsed.
                RemoteClientConnection(sender);
            }
        }


        private void MyTouchHost_HandleUpdateStatusEvent(ListenerClass.UserConnection sender)
        {
            // The "Touch" prefix is what BroadcastTouchScreen matches on, so this name makes the
            // connection a broadcast target.
            sender.Name = "Touch#" + sender.IPAddress + ":" + sender.PortNumber;
            TouchConnected = true;
            this.tbUIStatus.Image = global::BrireRex.Properties.Resources.lan_connect;
            myUserConnectionName.Add(sender.Name);
            // Name and connection are added at the same index in the two lists;
            // BroadcastTouchScreen relies on that pairing.
            myUserConnection.Add(sender);

            // Sends the current status to all Touch connections, including the new one: GPIB
            // state, USB, TCP/IP, product key, paths, version and DSP addresses.
            FromKernelToUI_Instruments_GPIB(WasSentGPIBRemote);
            if (this.serialPortUSB.IsOpen)
            {
                // CtsHolding is read only on an open port; on a closed port it would throw.
                FromKernelToUI_Instruments_USB(this.serialPortUSB.CtsHolding);
            }
            FromKernelToUI_Instruments_TCPIP(myIPHostEntries.Count > 0);
            FromKernelToUI_SystemStatus_ProductKey();
            FromUIToKernel_Instruments_GPIBAddress(TTG7000GPIBpad);
            FromUIToKernel_SystemStatus_KernelPathName();
            FromKernelToUI_SystemStatus_KernelVersion();
            FromUIToKernel_Instruments_IPHostEntries();
            FromKernelToUI_SystemStatus_DSPIPAddress();
            FromKernelToUI_SystemStatus_DSPGateway();

            // The dictionary notice is sent only after a dictionary has been loaded.
            if (LoadedDictionary == true)
                FromUIToKernel_SystemStatus_LoadedTTGDictionary();

        }


        private void MyTouchHost_HandleOnLineReceivedEvent(ListenerClass.UserConnection sender, byte[] readBuffer, int BytesRead)
        {
            // Touch traffic is parsed with source IR and blockingReceiver false. The dstOffset
            // field and decoding buffers are shared by every Touch connection.
            MyTouchHost_SplitReceiverBuffer(sender, TPGEAliens.eAliensSources.IR, readBuffer, BytesRead, false, ref dstOffset);
        }


        #endregion

        #region Kernel Host<->Host
        public void MyHost_SplitReceiverBuffer(ListenerClass.UserConnection sender, TPGEAliens.eAliensSources source, byte[] bufferRead, int bytesRead)
        {
            //Host separates its commands by <cr>=13
            //after reading the command we separate the string making use of ASCII code

            int dstOffset = 0;
            // Here dstOffset is a local that marks the start of the next line not yet consumed; it
            // hides the field of the same name used by the Touch parser.
            byte[] myBuffer;
            // A scratch buffer of maxBuffer bytes for moving the leftover tail to the front.
            byte[] bufferTruncate = new byte[TPGEAliens.TAliens.maxBuffer];
            string sDSPCommand = string.Empty;
            TPGEMessage.TMessage mymsg = new TPGEMessage.TMessage();
            int loclength = 0;
            bool terminated = false;

            try
            {
                // New bytes are appended after the myHost_mbufferOffset bytes left over from the
                // previous read.
                if (bytesRead > 0)
                {
                    //concatenation of truncated + bufferRead
                    Buffer.BlockCopy(bufferRead, 0, myHost_bufferDecoding, myHost_mbufferOffset, bytesRead);

                    //concatenated buffer length
                    loclength = myHost_mbufferOffset + bytesRead;

                    dstOffset = 0;
                    terminated = false;

                    // Scans for '\r'; each one ends a candidate command line that runs from
                    // dstOffset up to it.
                    for (int i = 0; i < loclength; i++)
                    {
                        //we look for a complete message until \r
                        if (myHost_bufferDecoding[i] == '\r')
                        {
                            // The raw bytes of the line, without the '\r', are kept for the queue
                            // and for the simulation payloads.
                            myBuffer = new byte[i - dstOffset];
                            Buffer.BlockCopy(myHost_bufferDecoding, dstOffset, myBuffer, 0, i - dstOffset);

                            //extracting the command line terminated with \r=13 and \n=<line feed>
                            string ss = Encoding.ASCII.GetString(myBuffer, 0, i - dstOffset).TrimStart('\n');
                            // Leading and trailing '\n' are removed, so a line starting right
                            // after the previous CRLF's '\n' is still recognised.
                            sDSPCommand = ss.TrimEnd('\n');
                            mymsg = new TPGEMessage.TMessage();

                            // **********************
                            // Handling SimulationMode, Fixed one -:
                            //----------------
                            if (SimulationStatus == TPGEUtilities.eRealSimStatus.Sim && (sDSPCommand.Contains(":TTG7000:SIM:DATA") || sDSPCommand.Contains(":TTG7000:SIMULATION:DATA") || sDSPCommand.Contains(":TTG:SIM:DATA") || sDSPCommand.Contains(":TTG:SIMULATION:DATA") || sDSPCommand.Contains(":TTG7000:LIVE:DATA") || sDSPCommand.Contains(":TTG:LIVE:DATA")))
                            {
                                // The line counts as complete only if '\r' is followed by '\n'
                                // within the bytes received so far.
                                bool validLivePacket = (i + 1 < loclength && myHost_bufferDecoding[i] == 0x0d && myHost_bufferDecoding[i + 1] == 0x0a);
                                // A data line must also span at least 178 bytes before '\r'. If it
                                // is shorter, or the '\n' has not arrived yet, it is neither
                                // queued nor consumed.
                                validLivePacket = ((i - dstOffset >= 178) && validLivePacket) ? true : false;//Validation for full string size after :DATA -removing CR\LF-

                                // Four int values of 4 bytes each, in host order, form a 16-byte
                                // time stamp (hour, minute, second, millisecond) placed in front
                                // of the payload.
                                List<byte> dateTimevalue = new List<byte>();
                                dateTimevalue.AddRange(BitConverter.GetBytes(DateTime.Now.Hour));
                                dateTimevalue.AddRange(BitConverter.GetBytes(DateTime.Now.Minute));
                                dateTimevalue.AddRange(BitConverter.GetBytes(DateTime.Now.Second));
                                dateTimevalue.AddRange(BitConverter.GetBytes(DateTime.Now.Millisecond));
                                byte[] dateTimeSimulation = dateTimevalue.ToArray();

                                if (sDSPCommand.Contains(":TTG7000:SIM:DATA") || sDSPCommand.Contains(":TTG7000:SIMULATION:DATA") || sDSPCommand.Contains(":TTG:SIM:DATA") || sDSPCommand.Contains(":TTG:SIMULATION:DATA"))
                                {
                                    // The payload starts after the first space (byte 32) in the
                                    // raw line. With no space, FindIndex gives -1 and the whole
                                    // line is kept.
                                    int fromIndex = Array.FindIndex(myBuffer, delegate(byte b)
                                    {
                                        return b == 32;
                                    });
                                    byte[] strippedMsg = new byte[myBuffer.Length - (fromIndex + 1)];
                                    Buffer.BlockCopy(myBuffer, fromIndex + 1, strippedMsg, 0, myBuffer.Length - (fromIndex + 1));

                                    // Packet = 16-byte time stamp followed by the stripped text
                                    // bytes.
                                    mymsg.Packet = new byte[strippedMsg.Length + dateTimeSimulation.Length];
                                    Buffer.BlockCopy(dateTimeSimulation, 0, mymsg.Packet, 0, dateTimeSimulation.Length);
                                    Buffer.BlockCopy(strippedMsg, 0, mymsg.Packet, dateTimeSimulation.Length, strippedMsg.Length);

                                    // Simulation data is queued as a binary TMessage with ID 0xc2
                                    // and sub-ID 0x0c. The routing step below keys on that pair.
                                    mymsg.SyncChr = 0xcc;
                                    mymsg.SourceChr = 7;
                                    mymsg.Length = (ushort)(mymsg.Packet.Length + 3);
                                    mymsg.MessageID = 0xc2;
                                    mymsg.MessageSubID = 0x0c;
                                    mymsg.Checksum = mymsg.GetChecksum();
                                }
                                else
                                {
                                    //for :TTG7000:LIVE:DATA or :TTG:LIVE:DATA cases
                                    byte[] hexDec = mytools.StringToByteArray(sDSPCommand.Split(' ')[1]);

                                    // hexDec is the second space-separated token decoded by
                                    // mytools.StringToByteArray. Split(' ')[1] throws when the
                                    // line has no space, and the catch below then ends the call
                                    // without advancing myHost_mbufferOffset.
                                    mymsg.Packet = new byte[hexDec.Length + dateTimeSimulation.Length];
                                    Buffer.BlockCopy(dateTimeSimulation, 0, mymsg.Packet, 0, dateTimeSimulation.Length);
                                    Buffer.BlockCopy(hexDec, 0, mymsg.Packet, dateTimeSimulation.Length, hexDec.Length);

                                    mymsg.SyncChr = 0xcc;
                                    mymsg.SourceChr = 7;
                                    mymsg.Length = (ushort)(mymsg.Packet.Length + 3);
                                    mymsg.MessageID = 0xc2;
                                    mymsg.MessageSubID = 0x0c;
                                    mymsg.Checksum = mymsg.GetChecksum();
                                }
                                // Data lines are committed only when the completeness check
                                // passed; otherwise dstOffset stays put and the same line is read
                                // again once more bytes arrive.
                                terminated = validLivePacket;
                            }
                            else
                            {
                                // **********************
                                // Handling VCOMSimulationMode, Fixed one -:
                                //----------------
                                if (VCOMStatus == TPGEUtilities.eRealSimStatus.Sim)
                                {
                                    // Recognised only while VCOMStatus is Sim; otherwise VCOM
                                    // lines are queued as plain commands.
                                    if (sDSPCommand.Contains(":TTG7000:VCOM:DATA") || sDSPCommand.Contains(":TTG:VCOM:DATA"))
                                    {
                                        int fromIndex = Array.FindIndex(myBuffer, delegate(byte b)
                                        {
                                            return b == 32;
                                        });
                                        byte[] strippedMsg = new byte[myBuffer.Length - (fromIndex + 1)];
                                        Buffer.BlockCopy(myBuffer, fromIndex + 1, strippedMsg, 0, myBuffer.Length - (fromIndex + 1));

                                        // The packet is the decoded second token, with no time
                                        // stamp, unlike the simulation data.
                                        mymsg.Packet = mytools.StringToByteArray(sDSPCommand.Split(' ')[1]);

                                        mymsg.SyncChr = 0xcc;
                                        mymsg.SourceChr = 6;//VCOM module
                                        mymsg.Length = (ushort)(mymsg.Packet.Length + 3);
                                        mymsg.MessageID = 0xb0;
                                        mymsg.MessageSubID = 0x01;
                                        mymsg.Checksum = mymsg.GetChecksum();
                                    }
                                }
                                // Every line that does not match the simulation data commands is
                                // committed as soon as its '\r' is found.
                                terminated = true;
                            }

                            if (terminated == true)
                            {
                                // For CRLF, the '\n' is skipped too, so the next line starts after
                                // it. A lone '\r' advances by one byte.
                                if (i + 1 < loclength && myHost_bufferDecoding[i] == 0x0d && myHost_bufferDecoding[i + 1] == 0x0a)
                                {
                                    i += 1;//jump blank string
                                    dstOffset = i + 1;

                                }
                                else
                                {
                                    dstOffset = i + 1;
                                }

                                // Slot writing is bracketed by WaitForUnLockBufferAliens and
                                // clearing LockedBufferAliens, as in the Touch path.
                                WaitForUnLockBufferAliens();

                                if (bufferAliens[ptrWrite] == null)
                                    bufferAliens[ptrWrite] = new TPGEAliens.TAliens();

                                if (mymsg != null)
                                {
                                    // Messages built above by the simulation or VCOM branches go
                                    // in as HostSimulation TMessages. Everything else goes in
                                    // under the caller's source.
                                    if ((mymsg.MessageID == 0xc2 && mymsg.MessageSubID == 0x0c) ||
                                        (mymsg.MessageID == 0xb0 && mymsg.MessageSubID == 0x01))
                                    {//for simulation and/or VCOM sim
                                        bufferAliens[ptrWrite].Source = TPGEAliens.eAliensSources.HostSimulation;
                                        bufferAliens[ptrWrite].Action = TPGEAliens.eAliensActions.Commands;
                                        bufferAliens[ptrWrite].Sender = sender;
                                        bufferAliens[ptrWrite].Object = mymsg;
                                    }
                                    else
                                    {
                                        bufferAliens[ptrWrite].Source = source;
                                        bufferAliens[ptrWrite].Action = TPGEAliens.eAliensActions.Commands;
                                        bufferAliens[ptrWrite].Sender = sender;
                                        // Plain commands are queued as the trimmed text together
                                        // with the raw bytes of the line.
                                        bufferAliens[ptrWrite].Object = new object[2] { sDSPCommand, myBuffer };
                                    }
                                }

                                // Wraps after slot maxBuffer - 1 and sets ptrCircular, as in the
                                // Touch queue.
                                if (ptrWrite >= TPGEAliens.TAliens.maxBuffer - 1)
                                {
                                    ptrWrite = 0;
                                    ptrCircular = true;
                                }
                                else
                                {
                                    ptrWrite += 1;
                                }

                                // doInterpret is set only after the slot and write index are
                                // updated.
                                doInterpret.Set();

                                LockedBufferAliens = false;
                            }
                        }
                    }

                    // Bytes after the last committed line are kept for the next read.
                    if (dstOffset < loclength)
                    {
                        // The tail length is myHost_mbufferOffset + bytesRead - dstOffset. For
                        // example, 5 held, 20 read and the next line starting at 12 leave 13
                        // bytes, and the new offset is 13. If that would reach maxBuffer, the tail
                        // is dropped instead.
                        if (myHost_mbufferOffset + (bytesRead - dstOffset) < TPGEAliens.TAliens.maxBuffer)
                        {
                            Buffer.BlockCopy(myHost_bufferDecoding, dstOffset, bufferTruncate, 0, loclength - dstOffset);
                            myHost_mbufferOffset += (bytesRead - dstOffset);
                            Buffer.BlockCopy(bufferTruncate, 0, myHost_bufferDecoding, 0, myHost_mbufferOffset);
                        }
                        else
                        {
                            myHost_mbufferOffset = 0;
                        }
                    }
                    else
                    {
                        // Every byte was consumed, so the next read starts at offset 0.
                        myHost_mbufferOffset = 0;
                    }
                }
                else
                {
                    // A read of zero or fewer bytes goes to RemoteClientConnection.
                    RemoteClientConnection(sender);
                }
            }
            catch (Exception ex)
            {
                // Any exception in parsing ends this call; the message text is read into a local
                // and nothing more is done with it.
                string msgException = ex.Message;
            }
        }

        private void MyFrontHost_HandleUpdateStatusEvent(ListenerClass.UserConnection sender)
        {
            // "Front" names do not contain "Touch", so BroadcastTouchScreen never writes to these
            // connections.
            sender.Name = "Front#" + sender.IPAddress + ":" + sender.PortNumber;
            myUserConnectionName.Add(sender.Name);
            myUserConnection.Add(sender);

            // Reports TCP/IP as active to the Touch clients once a front host connects.
            FromKernelToUI_Instruments_TCPIP(true);
        }

        private void MyFrontHost_HandleOnLineReceivedEvent(ListenerClass.UserConnection sender, byte[] readBuffer, int BytesRead)
        {
            // Front-host lines are text commands and go through the CR-delimited parser with
            // source ExternalAPI.
            MyHost_SplitReceiverBuffer(sender, TPGEAliens.eAliensSources.ExternalAPI, readBuffer, BytesRead);
        }

        #endregion

        #region HostKernel <-> HostBack
        private void MyBackHost_HandleUpdateStatusEvent(ListenerClass.UserConnection sender)
        {
            // The Back host is registered like the Front host, under a "Back" name.
            sender.Name = "Back#" + sender.IPAddress + ":" + sender.PortNumber;
            myUserConnectionName.Add(sender.Name);
            myUserConnection.Add(sender);

            FromKernelToUI_Instruments_TCPIP(true);
        }

        private void MyBackHost_HandleOnLineReceivedEvent(ListenerClass.UserConnection sender, byte[] readBuffer, int BytesRead)
        {
            // Parsed exactly as Front-host traffic, with the same ExternalAPI source.
            MyHost_SplitReceiverBuffer(sender, TPGEAliens.eAliensSources.ExternalAPI, readBuffer, BytesRead);
        }
        #endregion

        #region KernelBroadcast<-OwnConfig
        public void SetOwnBroadcastEndPoint(byte[] msgpacket)
        {
            // Packet layout: byte 0 is the on/off flag, byte 1 is the broadcast flag, bytes 2-3
            // are the port with the high byte first, byte 4 is the address length, and the ASCII
            // address follows from byte 5.
            if (msgpacket[0] == 0x01)//Enabling it on
            {
                // For example, port bytes 1F 90 give 31*256 + 144 = 8080.
                int portPos = msgpacket[2] * 256 + msgpacket[3];
                // The address is decoded in both modes. A length byte running past the packet
                // makes GetString throw even when broadcast mode ignores it.
                string addr = Encoding.ASCII.GetString(msgpacket, 5, msgpacket[4]);

                if (msgpacket[1] == 0x01)//Broadcast
                {
                    // In broadcast mode the endpoint uses IPAddress.Any and the given port.
                    myOwnBroadEP = new IPEndPoint(IPAddress.Any, portPos);
                }
                else
                {
                    // Outside broadcast mode the address must parse, or IPAddress.Parse throws
                    // before the endpoint is replaced.
                    IPAddress newIP = IPAddress.Parse(addr);
                    myOwnBroadEP = new IPEndPoint(newIP, portPos);
                }
                BeginOwnPosBroadcasting();
            }
            else//Disabling it on
            {
                // Turning broadcasting off only asks a running worker to cancel; a worker that is
                // not busy is left as it is.
                if (backOwnPosBroadcasting != null)
                {//Stop it gracefully
                    if (backOwnPosBroadcasting.IsBusy)
                    {
                        backOwnPosBroadcasting.CancelAsync();
                    }
                }
            }
        }

        public void BroadcastOwnPositionData(byte[] msgpacket)
        {
            // Only the array reference is stored, replacing the previous one.
            ownpostobroad = msgpacket;
        }
        #endregion

        #region Kernel<->UI


        public void BroadcastTouchScreen(TPGEMessage.TMessage msg)
        {
            // BroadcastLock keeps two broadcasts from walking the connection lists at once.
            lock (BroadcastLock)
            {
                //Broadcasting to Touch Screen
                for (int i = 0; i < myUserConnectionName.Count; i++)
                {
                    // Only connections whose stored name contains "Touch" receive the message;
                    // myUserConnection[i] is the connection paired with name i.
                    if (myUserConnectionName[i].ToString().Contains("Touch") == true)
                    {
                        ListenerClass.UserConnection sender = (ListenerClass.UserConnection)myUserConnection[i];
                        // The checksum is taken again just before each send.
                        msg.Checksum = msg.GetChecksum();
                        FromKernelToUI_SendMessage(sender, msg);
                    }
                }
            }
        }

        public void FromKernelToUI_SendMessage(ListenerClass.UserConnection sender, TPGEMessage.TMessage msg)
        {
            // thisLock makes each send run alone, so bytes from two messages are not interleaved
            // on one connection.
            lock (thisLock)
            {
                ushort offset=0;
                // Length + 4 = sync, source and two length bytes plus ID, sub-ID, packet and
                // checksum. For example, Length 11 gives a 15-byte frame with the checksum at
                // index 14.
                byte[] mybroadcast = new byte[msg.Length + 4];//packet + sync + source + 2 length = msgWithChecksum

                // A message whose sync byte is not syncTTG is not sent.
                if (msg.SyncChr == TPGEMessage.TMessage.syncTTG)
                {
                    mybroadcast[offset++] = msg.SyncChr;
                    mybroadcast[offset++] = msg.SourceChr;

                    // The length goes out high byte first, matching how the Touch parser reads it.
                    mybroadcast[offset++] = (byte)((msg.Length & 0xFF00) >> 8);
                    mybroadcast[offset++] = (byte)(msg.Length & 0x00FF);

                    mybroadcast[offset++] = msg.MessageID;
                    mybroadcast[offset++] = msg.MessageSubID;

                    // A null or empty packet adds nothing, and the checksum follows the sub-ID
                    // directly.
                    if (msg.Packet != null)
                    {
                        if (msg.Packet.Length > 0)
                        {
                            Buffer.BlockCopy(msg.Packet, 0, mybroadcast, offset, msg.Packet.Length);
                            offset += (ushort)msg.Packet.Length;
                        }
                    }
                    // The checksum always takes the last byte, at offset 6 + packet length.
                    mybroadcast[offset] = msg.Checksum;
                    sender.SendDataByte(mybroadcast);
                }
            }
        }



        public void FromKernelToUI_InterfaceAcknowledge_EnableOwnInput(byte value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x04;
            msg.MessageID = 0x90;
            msg.MessageSubID = 0x02;
            // A one-byte payload, so Length is 4.
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();

            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_SystemStatus_ProductKey()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x03;
            // GlobalConst.TTG7000ProductKey is sent as ASCII text, and Length follows its byte
            // count.
            msg.Packet = Encoding.ASCII.GetBytes(GlobalConst.TTG7000ProductKey);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_SystemStatus_KernelVersion()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x05;
            // The version text is a fixed string in the code, not read from the assembly.
            msg.Packet = Encoding.ASCII.GetBytes("26.02.1201");
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }
        public void FromUIToKernel_SystemStatus_KernelPathName()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x04;
            // Application.StartupPath is sent as ASCII, so characters outside ASCII are sent as
            // '?'.
            msg.Packet = Encoding.ASCII.GetBytes(Application.StartupPath);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }


        public void FromUIToKernel_SystemStatus_AbortedConnectionTTG()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            // Empty-payload notice under MessageID 0x65, sub-ID 0x09.
            msg.Length = 0x03;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x09;
            msg.Packet = new byte[]{};
            msg.Checksum = msg.GetChecksum();

            BroadcastTouchScreen(msg);
        }

        public void FromUIToKernel_SystemStatus_LoadedTTGDictionary()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x03;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x0b;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();

            BroadcastTouchScreen(msg);
        }

        public void FromUIToKernel_SystemStatus_StopAnyExcution()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x03;
            msg.MessageID = 0x65;
            // Empty-payload notice under MessageID 0x65, sub-ID 0x0c.
            msg.MessageSubID = 0x0c;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();

            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_SystemStatus_DSPIPAddress()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x0d;
            // The same DSP address string that ConnectToTPGE parses.
            msg.Packet = Encoding.ASCII.GetBytes(KernelDSPConversationHandle.ipAddress);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_SystemStatus_DSPGateway()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x0e;
            msg.Packet = Encoding.ASCII.GetBytes(KernelDSPConversationHandle.gateway);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_SystemStatus_ReportLogFail(string smsg)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x65;
            msg.MessageSubID = 0x11;
            // Caller text sent as ASCII; a null string throws before broadcasting.
            msg.Packet = Encoding.ASCII.GetBytes(smsg);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromUIToKernel_InterfaceAck_Message(string smsg)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x90;
            msg.MessageSubID = 0x01;
            // The acknowledge text goes under MessageID 0x90, the same ID as the EnableOwnInput
            // acknowledge with sub-ID 0x02.
            msg.Packet = Encoding.ASCII.GetBytes(smsg);
            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromUIToKernel_Instruments_IPHostEntries()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x0b;

            // Entries are joined with commas and the trailing comma removed: "a" and "b" give
            // "a,b". An empty list sends an empty packet.
            string ips = "";
            foreach (string it in myIPHostEntries)
            {
                ips += it + ",";
            }
            if (ips.Length > 0)
                msg.Packet = Encoding.ASCII.GetBytes(ips.Substring(0, ips.Length - 1));
            else
                msg.Packet = Encoding.ASCII.GetBytes(ips);

            msg.Length = (ushort)(msg.Packet.Length + 3);
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_Instruments_TCPIP(bool value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x04;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x03;
            // Convert.ToByte maps true to 1 and false to 0.
            msg.Packet = new byte[1] { Convert.ToByte(value) };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_Instruments_GPIB(bool value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            // The value is kept so that a Touch client connecting later receives the last GPIB
            // state from MyTouchHost_HandleUpdateStatusEvent.
            WasSentGPIBRemote = value;
            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x04;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x02;
            msg.Packet = new byte[1] { Convert.ToByte(value) };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromUIToKernel_Instruments_GPIBAddress(byte value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x04;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x01;
            // The address byte is sent as given, without range checks.
            msg.Packet = new byte[1]{ value };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromUIToKernel_Instruments_SetGPIBPAD(byte value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x04;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x13;
            // Same one-byte layout as the GPIB address message, under sub-ID 0x13.
            msg.Packet = new byte[1] { value };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_Instruments_USB(bool value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();

            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x04;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x04;
            // Reports the serial port's CTS line state as one byte.
            msg.Packet = new byte[1] { Convert.ToByte(value) };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }
       
        public void FromKernelToUI_Instruments_ReBoot()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x03;
            msg.MessageID = 0x80;
            // Empty-payload command under MessageID 0x80, sub-ID 0x11.
            msg.MessageSubID = 0x11;
            msg.Packet = new byte[]{};
            msg.Checksum = msg.GetChecksum();

            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_Instruments_Shutdown()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x03;
            msg.MessageID = 0x80;
            // Empty-payload command, sub-ID 0x1b.
            msg.MessageSubID = 0x1b;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();
            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_Instruments_SunPass()
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x03;
            msg.MessageID = 0x80;
            // Empty-payload command, sub-ID 0x12.
            msg.MessageSubID = 0x12;
            msg.Packet = new byte[] { };
            msg.Checksum = msg.GetChecksum();

            BroadcastTouchScreen(msg);
        }

        public void FromKernelToUI_Instruments_ThreadSleep(int value)
        {
            TPGEMessage.TMessage msg = new TPGEMessage.TMessage();
            msg.SyncChr = 0xcc;
            msg.SourceChr = 0x06;
            msg.Length = 0x07;
            msg.MessageID = 0x80;
            msg.MessageSubID = 0x17;
            msg.Packet = new byte[4];
            // The int is copied in BitConverter's host order, not high byte first like the HWEXEC
            // fields; 4 + 3 = 7.
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, msg.Packet, 0, 4);
            msg.Checksum = msg.GetChecksum();

            BroadcastTouchScreen(msg);
        }
        #endregion
    }
}
