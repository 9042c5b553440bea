/*
 * Moves intruder reports, simulation data packets, GPIB reception, own-position broadcasts and
 * squitter extraction off the UI thread using BackgroundWorker loops. Producers such as
 * AddToICQueue, AddToSimDataPacketQueue and AddToSimIntrudersReportQueue store items, and the
 * matching DoWork loops drain them. Content items and data packets go through Queues guarded by
 * locks on the queue objects. Simulation reports go through a 16384-slot ring buffer with separate
 * read and write indices, and an event, simdoIR, wakes the reader. Most Begin methods start a
 * worker only when it is idle, and the polling loops exit by checking CancellationPending and
 * setting e.Cancel. The file also finds network adapters by address or name, and Dispose shuts
 * down threads, GPIB and listeners in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using ListenerClass;
using System.Diagnostics;


using TPGEUtilities;
using SoltaVel;
using DorbeVan;
using SDX2000;
using GPIB_488P2_Status_Reporting;
using ATC1400A;
using RGS2000;
using MELRITIX;
using TPGEAliens;
using simulationMode;
using System.Net.NetworkInformation;


using GarneVik;
using TPGEMessage;

namespace BrireRex
{
    public partial class frmMain : Form
    {
        #region SMI IContent FIFO
        /// <summary>
        /// Enqueues each element of lparserresult as a separate intruder while holding the queue
        /// lock; source is not used. Each element must be an ArrayList or the foreach cast throws,
        /// and an empty list adds nothing.
        /// </summary>
        public void AddToICQueue(ArrayList lparserresult, eSourceChr source)
        {
            lock (this.QueueIC)
            {
                foreach (ArrayList intruder in lparserresult)
                {
                    this.QueueIC.Enqueue(intruder);
                }
            }
        }

        /// <summary>
        /// Only sets the cancellation flag; DoQueueIContent exits after finishing its current pass,
        /// which includes at most one item and a 10 ms sleep.
        /// </summary>
        public void StopIntruderContentQueue()
        {
            if (this.backSMIContentQueue != null && this.backSMIContentQueue.IsBusy) this.backSMIContentQueue.CancelAsync();
        }

        /// <summary>
        /// The IsBusy check matters because RunWorkerAsync on a running BackgroundWorker throws
        /// InvalidOperationException.
        /// </summary>
        public void BeginIntruderContentQueue()
        {
            if (this.backSMIContentQueue != null && !this.backSMIContentQueue.IsBusy)  this.backSMIContentQueue.RunWorkerAsync();
        }

        /// <summary>
        /// Intruder fields are read by position: index 2 is the aircraft ID, and indices 8, 9, 10
        /// and 15 are passed to the own report as doubles.
        /// </summary>
        private void QueueIContent(ArrayList intruder)
        {
            // The VCOM parser's own ID is used only when ABTGOwnSource is 4 and the content is
            // DB_RTCA_317; every other combination compares against mySimParser. For example,
            // ABTGOwnSource 4 with DB_Simula317 uses the sim parser.
            if (((ABTGOwnSource == 4) && (IntruderContent == eSimulationIntruderContent.DB_RTCA_317))
                ? Convert.ToInt32(intruder[2]) == this.myVCOMParser.OwnAircraftID
                : Convert.ToInt32(intruder[2]) == this.mySimParser.OwnAircraftID)
            {
                // The own-ship report is sent in addition to the normal routing below, so the own
                // aircraft also reaches the content sink.
                this.FromKernelToDSP_Scenario_OwnReport(eSourceChr.OwnShip_ABTG, Convert.ToDouble(intruder[8]), Convert.ToDouble(intruder[9]), Convert.ToDouble(intruder[10]), Convert.ToDouble(intruder[15]));
            }

            // Any IntruderContent value other than the two DB modes falls through to the
            // traffic-generator path.
            switch (IntruderContent)
            {
                case eSimulationIntruderContent.DB_RTCA_317:
                    this.FromKernelToDB_RTCA317_IntruderContent(intruder);
                    break;
                case eSimulationIntruderContent.DB_Simula317:
                    this.FromKernelToDB_Simula_IntruderContent(intruder);
                    break;
                default:
                    this.FromKernelToUI_MelriTixTrafficGenerator_IntruderContent(intruder);
                    break;
            }
        }

        /// <summary>
        /// Handles at most one item per pass and sleeps 10 ms on every pass, even after handling an
        /// item, so throughput stays below about 100 items per second.
        /// </summary>
        private void DoQueueIContent(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                // QueueIC is filled by AddToICQueue on another thread while this loop drains it;
                // both take the queue's lock around their access.
                ArrayList fetchIntruder = null;
                // The item is processed after the lock is released, so slow dispatch never blocks
                // AddToICQueue.
                bool fetchedIC = false;
                lock (this.QueueIC)
                {
                    if (this.QueueIC.Count > 0)
                    {
                        fetchIntruder = this.QueueIC.Dequeue();
                        fetchedIC = true;
                    }
                }
                if (fetchedIC)
                {
                    this.QueueIContent(fetchIntruder);
                }

                // Cancellation is checked only after a dequeued item has been dispatched, so a
                // removed item is not lost when stopping.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;

                }
                System.Threading.Thread.Sleep(10);
            }
        }

        private void backSMIContentQueue_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            this.DoQueueIContent(worker, e);
        }

        private void backSMIContentQueue_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }
        #endregion

        #region Initialize Dictionaries
        /// <summary>
        /// LoadedDictionary stays false until RunWorkerCompleted runs. This call is not guarded by
        /// IsBusy, so it must not be made while backLoadDictionary is still running.
        /// </summary>
        private void LoadTTGDictionary()
        {
            this.LoadedDictionary = false;
            this.backLoadDictionary.RunWorkerAsync(); //Load Dictionaries Background

        }

        private void backLoadDictionary_DoWork(object sender, DoWorkEventArgs e)
        {
            this.InitializeDictionaries();
        }

        /// <summary>
        /// When the worker is started from the UI thread, BackgroundWorker raises this on that
        /// thread, which allows the status image to be set directly.
        /// </summary>
        private void backLoadDictionary_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.LoadedDictionary = true;
            this.tbDictionaryStatus.Image = global::BrireRex.Properties.Resources.ni_ThreadPriority;
            if (this.TouchConnected) FromUIToKernel_SystemStatus_LoadedTTGDictionary();
        }
        #endregion

        #region Simula IR Report Queue 
        /// <summary>
        /// Passing true starts the reader. Passing false sets simdoIR before CancelAsync, because
        /// the reader may be blocked in simdoIR.WaitOne and would otherwise never reach its
        /// CancellationPending check.
        /// </summary>
        public void SimulaIntrudersReport(bool status)
        {
            if (status)
            {
                if (this.backSimIntrudersReport != null && !this.backSimIntrudersReport.IsBusy) this.backSimIntrudersReport.RunWorkerAsync();
            }
            else
            {
                if (this.backSimIntrudersReport != null && this.backSimIntrudersReport.IsBusy)
                {
                    this.simdoIR.Set();
                    this.backSimIntrudersReport.CancelAsync();
                }
            }

        }

        public void BeginSimDataPacketQueue()  // Goes to background
        {
            if (this.backSimDataPacketDSP != null && !this.backSimDataPacketDSP.IsBusy) this.backSimDataPacketDSP.RunWorkerAsync();
        }

        public void StopSimDataPacketQueue()
        {
            if (this.backSimDataPacketDSP != null && this.backSimDataPacketDSP.IsBusy) this.backSimDataPacketDSP.CancelAsync();
        }

        /// <summary>
        /// Null and empty arrays are accepted here; DoQueueSimDataPacket dequeues them and sends
        /// nothing.
        /// </summary>
        public void AddToSimDataPacketQueue(byte[] lbytes)
        {
            lock (QueueSimDP)
            {
                QueueSimDP.Enqueue(lbytes);
            }
        }

        /// <summary>
        /// Stores the report at ptrSimIRWrite and then advances the index, wrapping from 16383 to 0
        /// and setting ptrSimIRCircular. For example, a write at 16383 fills the last slot and the
        /// index becomes 0. A writer that gets a full lap ahead overwrites slots that have not been
        /// read. Setting simdoIR wakes a waiting reader.
        /// </summary>
        public void AddToSimIntrudersReportQueue(ArrayList intruderR)
        {
            this.bufferSimIR[this.ptrSimIRWrite] = intruderR;
            if (ptrSimIRWrite >= 16383)
            {
                ptrSimIRWrite = 0;
                ptrSimIRCircular = true;
            }
            else
            {
                ptrSimIRWrite++;
            }
            this.simdoIR.Set();
        }

        /// <summary>
        /// Sends one packet at a time and waits up to 5000 ms on doDSPCmdSignalization before
        /// sending the next one. Sending is therefore paced by DSP acknowledgements, and each
        /// unacknowledged packet costs 5 s.
        /// </summary>
        private void DoQueueSimDataPacket(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                byte[] fetchintruder = null;
                bool fetchedDP = false;
                lock (QueueSimDP)
                {
                    if (QueueSimDP.Count > 0)
                    {
                        fetchintruder = QueueSimDP.Dequeue();
                        fetchedDP = true;
                    }
                }
                if (fetchedDP)
                {
                    if (fetchintruder != null && fetchintruder.Length > 0)
                    {
                        // The expected acknowledgement ID and the waiting flag are set before the
                        // send, so they are in place before any reply can arrive.
                        this.DSPIDAcknowledgement = (byte)eUdpReceiveControlID.Simula_ReportACK;
                        this.WaitingForDSPACK = true;
                        // Only RTCA_317 uses RTCA_IntruderDefinition; every other content mode
                        // sends Simula_IntruderDefinition.
                        this.FromKernelToDSP_MelriTixTrafficGenerator_IntruderDefinition(
                            (this.IntruderContent == eSimulationIntruderContent.RTCA_317) ? (byte)((int)eUdpReceiveControlID.RTCA_IntruderDefinition) : (byte)((int)eUdpReceiveControlID.Simula_IntruderDefinition), fetchintruder);
                        // The result of WaitOne is ignored, so a timeout moves on exactly as an
                        // acknowledgement would.
                        this.doDSPCmdSignalization.WaitOne(5000);
                        this.WaitingForDSPACK = false;
                    }
                }
                else
                {
                    // Unlike the content loop, this loop sleeps only when the queue is empty, so
                    // it drains back-to-back packets without delay.
                    System.Threading.Thread.Sleep(2);
                }

                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }

        private void backSimDataPacketDSP_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            this.DoQueueSimDataPacket(worker, e);
        }

        /// <summary>
        /// Discards any packets left unsent at cancellation, so a restarted worker begins with an
        /// empty queue.
        /// </summary>
        private void backSimDataPacketDSP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (this.QueueSimDP)
            {
                this.QueueSimDP.Clear();
            }
        }

        /// <summary>
        /// Reads the slot at ptrSimIRRead whenever the read and write indices differ; each slot
        /// holds a list of intruder records. Records with exactly 19 fields are treated as Simula
        /// and checked against mySimParser, and all other records as RTCA, checked against
        /// myVCOMParser. Any exception ends the whole loop and shows only its stack trace, after
        /// which the worker completes.
        /// </summary>
        private void DoQueueSimIntrudersReport(BackgroundWorker worker, DoWorkEventArgs e)
        {

            try
            {
                while (!e.Cancel)
                {

                    if (this.ptrSimIRRead != this.ptrSimIRWrite && this.ptrSimIRRead < 16384)
                    {

                        
                        ArrayList lintruderR = this.bufferSimIR[this.ptrSimIRRead];

                        // A null slot is skipped, but the read index still advances past it.
                        if (lintruderR != null)
                        {
                            
                            for (int i = 0; i < lintruderR.Count; i++)
                            {
                                // A non-ArrayList element throws InvalidCastException here, which
                                // reaches the catch and stops the reader.
                                ArrayList lintruder = (ArrayList)lintruderR[i];
                                if (lintruder.Count == 19)
                                {
                                    // Unlike QueueIContent, the own-ship check here runs only when
                                    // ABTGOwnSource is 4.
                                    if ((this.ABTGOwnSource == 4) && (Convert.ToInt32(lintruder[2]) == this.mySimParser.OwnAircraftID))
                                    {
                                        this.FromKernelToDSP_Scenario_OwnReport(eSourceChr.OwnShip_Simula, Convert.ToDouble(lintruder[8]), Convert.ToDouble(lintruder[9]), Convert.ToDouble(lintruder[10]), Convert.ToDouble(lintruder[15]));
                                    }
                                    this.FromKernelToUI_Simula_IntruderContent(lintruder);
                                }
                                else
                                {
                                    if ((this.ABTGOwnSource == 4) && (Convert.ToInt32(lintruder[2]) == this.myVCOMParser.OwnAircraftID))
                                    {
                                        this.FromKernelToDSP_Scenario_OwnReport(eSourceChr.OwnShip_RTCA, Convert.ToDouble(lintruder[8]), Convert.ToDouble(lintruder[9]), Convert.ToDouble(lintruder[10]), Convert.ToDouble(lintruder[15]));

                                    }
                                    this.FromKernelToUI_MelriTixTrafficGenerator_IntruderContent(lintruder);
                                }
                            }
                        }

                        // Wraps the same way as the writer; clearing ptrSimIRCircular marks that
                        // the reader has followed the writer onto the new lap.
                        if (ptrSimIRRead >= 16383)
                        {
                            ptrSimIRRead = 0;
                            ptrSimIRCircular = false;
                        }
                        else
                        {
                            ptrSimIRRead++;
                        }

                    }
                    else
                    {
                        // Blocks until AddToSimIntrudersReportQueue or
                        // SimulaIntrudersReport(false) sets simdoIR. After waking, an index of
                        // 16384 or more is reset to 0.
                        this.simdoIR.WaitOne();
                        if (ptrSimIRRead >= 16384)
                        {
                            ptrSimIRRead = 0;
                            ptrSimIRCircular = false;
                        }

                    }

                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                    }
          
                }
            }
            catch (Exception ex)
            {
                String textException = ex.StackTrace;
                this.ShowErrorIndicator(this.cmdTray,
                    "DoQueueSimIntrudersReport - " + textException,
                    "Action Failed",
                    true);   
            }

  
        }

        private void backSimIntrudersReport_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            this.DoQueueSimIntrudersReport(worker, e);
        }

        private void backSimIntrudersReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        #endregion

        #region GPIB Communications
        public void BeginGPIBReceive()
        {
            if (this.backGPIBComm != null && !this.backGPIBComm.IsBusy)  this.backGPIBComm.RunWorkerAsync();
        }

        /// <summary>
        /// GPIBReceive is not checked for cancellation here, so this worker ends only when
        /// GPIBReceive returns, as Dispose expects after GPIBDisconnect.
        /// </summary>
        private void backGPIBComm_DoWork(object sender, DoWorkEventArgs e)
        {
            // runs in the background constantly
            this.myGPIBComm.GPIBReceive();
        }
        #endregion

        #region Own Position Broadcasting
        /// <summary>
        /// Restarting the stopwatch makes the first broadcast go out about one second after start
        /// rather than immediately. This call is not guarded by IsBusy.
        /// </summary>
        private void BeginOwnPosBroadcasting()
        {
            WatchOwnBroadcasting.Reset();
            WatchOwnBroadcasting.Start();
            this.backOwnPosBroadcasting.RunWorkerAsync();
        }

        private void DoOwnPosBroadcasting(BackgroundWorker worker, DoWorkEventArgs e)
        {
            while (!e.Cancel)
            {
                // The one-second stopwatch gate combined with the 10 ms sleep sends ownpostobroad
                // about once per second, up to roughly 10 ms late, using whatever bytes it holds
                // at that moment.
                if (WatchOwnBroadcasting.ElapsedMilliseconds >= 1000)
                {
                    WatchOwnBroadcasting.Reset();
                    WatchOwnBroadcasting.Start();
                    this.myOwnUDP.SendTo(ownpostobroad, this.myOwnBroadEP);
                }

                if (worker.CancellationPending)
                {
                    WatchOwnBroadcasting.Stop();
                    WatchOwnBroadcasting.Reset();
                    e.Cancel = true;
                }

                System.Threading.Thread.Sleep(10);
            }
        }

        private void backOwnPosBroadcasting_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            this.DoOwnPosBroadcasting(worker, e);
        }

        private void backOwnPosBroadcasting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #region Get DSP Network InterfaceId

        /// <summary>
        /// Scans the IPv4 unicast addresses of every adapter and returns the Id of the first
        /// adapter that owns dspip. Returns an empty string when nothing matches, including
        /// whenever dspip is an IPv6 address.
        /// </summary>
        private string GetDSPNetworkInterfaceId(IPAddress dspip)
        {
            string lnetid = "";

            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface interfaceu in interfaces)
            {
                foreach (UnicastIPAddressInformation ifip in interfaceu.GetIPProperties().UnicastAddresses)
                {
                    if (ifip.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        // IPAddress.Equals compares by value, so the adapter's address matches
                        // dspip even though they are different objects.
                        IPAddress hostip = IPAddress.Parse(ifip.Address.ToString());
                        if (hostip.Equals(dspip))
                        {
                            return interfaceu.Id;
                        }
                    }
                }
            }

            return lnetid;
        }

        /// <summary>
        /// Uses an exact, case-sensitive name match; the first matching adapter wins, and an empty
        /// string is returned when none matches.
        /// </summary>
        private string GetDSPNetworkInterfaceId(string name)
        {
            string lnetid = "";

            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface lni in interfaces)
            {
                if (lni.Name == name)
                {
                    lnetid = lni.Id;
                    break;
                }
            }

            return lnetid;
        }

        /// <summary>
        /// Returns Unknown when no adapter has the given Id, such as the empty string returned by
        /// the lookups above when they fail.
        /// </summary>
        private OperationalStatus GetDSPNetworkInterfaceState(string id)
        {
            OperationalStatus lnets = OperationalStatus.Unknown;

            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface lni in interfaces)
            {
                if (lni.Id.ToString() == id)
                {
                    // A loopback adapter is always up (Linux reports its state as unknown).
                    lnets = lni.NetworkInterfaceType == NetworkInterfaceType.Loopback ? OperationalStatus.Up : lni.OperationalStatus;
                    break;
                }
            }

            return lnets;
        }



        #endregion


        public void BeginStartExtractSquitters()
        {
            if ((this.backExtractSquitters != null) && (!this.backExtractSquitters.IsBusy))
                this.backExtractSquitters.RunWorkerAsync(); 
        }

        public void StopExtractSquitters()
        {
            this.backExtractSquitters.CancelAsync();
        
        }

        /// <summary>
        /// Calls ExtractXpdrSquitters about every 100 ms plus the call's own run time. Cancellation
        /// is checked after each call, so an extraction that has started always finishes.
        /// </summary>
        private void backExtractSquitters_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            while (!e.Cancel)
            {               
                this.myContainer.ExtractXpdrSquitters();
                Thread.Sleep(100);                
                if (worker.CancellationPending)
                    e.Cancel = true;
            }
        }

        private void backExtractSquitters_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Runs the shutdown only when disposing and components is non-null. The order is: the
            // DSP socket, then a stop request to the IRS parser followed by aborting its threads,
            // then GPIB disconnect before aborting its poll thread, then stopping the listeners
            // before aborting the touch listener thread, and finally closing the failure log.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (this.KernelDSPConversationHandle.sClient != null && this.KernelDSPConversationHandle.sClient.Connected)
                    this.KernelDSPConversationHandle.GetSocketExceptionError("", false);

                // The cooperative stop request plus a 500 ms pause gives the parser thread a
                // chance to exit before Abort. Each Join is limited to 500 ms.
                this.agentIRSParser.RequestStop();
                System.Threading.Thread.Sleep(500);
                if (null != this.threadIRSParser)
                {
                    this.threadIRSParser.Abort();
                    this.threadIRSParser.Join(500);
                }
                if (null != this.threadTxIRSParser)
                {
                    this.threadTxIRSParser.Abort();
                    this.threadTxIRSParser.Join(500);
                }

                if (this.backInstsConnection.IsBusy)
                    this.backInstsConnection.CancelAsync();

                if (this.myGPIBComm != null)
                {
                    // GPIB is disconnected before the poll thread is aborted and backGPIBComm is
                    // cancelled; the worker's GPIBReceive call depends on that to return.
                    myGPIBComm.GPIBDisconnect();
                    System.Threading.Thread.Sleep(500);
                    if (null != this.threadGPIBPoll)
                    {
                        this.threadGPIBPoll.Abort();
                        this.threadGPIBPoll.Join(500);
                    }
                    this.backGPIBComm.CancelAsync();
                }

                // myTouchHost must be non-null here, while the front and back hosts are optional
                // and checked for null.
                this.myTouchHost.listener.Stop();
                if (this.myFrontHost != null) this.myFrontHost.listener.Stop() ;
                if (this.myBackHost != null) 
                    this.myBackHost.listener.Stop();
                
                if (this.myTouchHost.listenerThread != null)
                {
                    this.myTouchHost.listenerThread.Abort();
                    this.myTouchHost.listenerThread.Join(500);
                }

                if (this.sw_mylogfails != null) this.sw_mylogfails.Close();
            }
            // The base class is disposed on every call, including when disposing is false and the
            // cleanup above is skipped.
            base.Dispose(disposing);
        }

    }
}
