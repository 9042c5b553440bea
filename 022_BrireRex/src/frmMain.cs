/*
 * Main kernel window, and the hub that the instrument, network and DSP traffic runs through. The
 * constructor does startup in a fixed order. It builds the designer controls, hooks a process-wide
 * exception handler, reads configuration, opens the fail log and starts two decoding threads on
 * one shared IRSParser. It then opens TCP listeners, a UDP socket, the DB writer, timers, the TPGE
 * link and the USB port. Worker threads share state with the UI through public buffers, read/write
 * pointer pairs, busy flags and AutoResetEvents. They hand UI updates to ShowErrorIndicator and
 * RefreshControls, which re-post themselves to the UI thread with BeginInvoke. Network address
 * changes rebuild the list of host endpoints and create any front/back listener that is still
 * missing.
 */
using System;
using System.IO;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Timers;

using BrireRex.Properties;
using simulationMode;
using BrireRex;
using ListenerClass;
using TPGEUtilities;
using TPGEMessage;
using SoltaVel;
using DorbeVan;
using TPGEAliens;
using RGS2000;
using MELRITIX;
using ATC1400A;
using S1403DL;
using SDX2000;
using I4882SR;
using GPIB_488P2_Status_Reporting;
using GarneVik;

namespace BrireRex
{
    public partial class frmMain : Form
    {
        private tpgeMemory Memory = new tpgeMemory();

        //
        // Threads
        //
        ListenerClass.TPGETCPListener myTouchHost;
        /// <summary>
        /// Listener on port 2001 bound to the first usable host address; stays null until
        /// CreateListenerFrontBackSockets finds one.
        /// </summary>
        ListenerClass.TPGETCPListener myFrontHost;
        /// <summary>
        /// Second listener, also on port 2001, bound to a later usable host address than the front
        /// one; null while no such address exists.
        /// </summary>
        ListenerClass.TPGETCPListener myBackHost;

        /// <summary>
        /// One parser instance serves both decoding threads below, so its receive and transmit
        /// entry points run concurrently on the same object.
        /// </summary>
        IRSParser agentIRSParser;
        Thread threadIRSParser;
        Thread threadTxIRSParser;
        /// <summary>
        /// Created only by ReStartGPIBThread, which replaces it once the previous thread has
        /// stopped.
        /// </summary>
        Thread threadGPIBPoll;

        //
        // Timers
        //
        System.Timers.Timer BackGroundDualPortAddress;
        System.Timers.Timer BackGroundOperations;

        //
        // UPD to broadcast ownship information 
        //
        Socket myOwnUDP;
        IPEndPoint myOwnBroadEP;

        //
        // LogFails file
        //
        StreamWriter sw_mylogfails;
        /// <summary>
        /// Held so the constructor can attach MyHandler to the domain's UnhandledException event.
        /// </summary>
        AppDomain currentDomain;

        //
        // ABTG Recording
        //
        public System.IO.StreamWriter sw_abtgrecord;
        public System.IO.FileStream fs_abtgrecord;
        public System.IO.BinaryWriter bw_abtgrecord;

        //
        // GPIB SOCKET
        //
        public GPIBComm myGPIBComm;
        /// <summary>
        /// Created in the constructor before any thread starts; RefreshControls reads its
        /// sClient.Connected, so it must exist before any TPGE status refresh.
        /// </summary>
        public ClientClass KernelDSPConversationHandle;
        public ClientClass TGConversationHandle;

        //
        // Flag for Locked Alien Buffers
        //
        public bool LockedTxBufferAliens = false;
        /// <summary>
        /// Busy flags taken by WaitForUnLockTxBufferAliens and WaitForUnLockBufferAliens under
        /// AliensFlagLock; the holder releases by setting the flag back to false, and until then
        /// every other waiter keeps polling.
        /// </summary>
        public bool LockedBufferAliens = false;

        //
        // Flag for Executing Scenario
        //
        public bool ReadyToRunScenario = false;
        public bool ReadyToSendFile = false;
        public bool WriteToChamberFile = false;
        public bool WasSentScenarioData = false;
        public bool WasSentRequestToSendScenarioData = false;
        public bool WasSentGPIBRemote = false;
        public bool CancelBackTPGEConnection = false;
        public bool CancelBackMelritixTGConnection = false;
        public bool ABTGRecordingTo = false;
        public bool WasSentSimulationModeEnableToDSP = false;
        public bool ReadyToRemoveAllIntruders = false;
        public bool WasStoppedScenario = false;
        public bool HWEXECWaitingForEndRFLog = false;
        public bool ReadyToCreatingParsedDBTable = false;
        public bool IsValidKey = false;
        public bool ExportLikeHWReport = false;
        public bool SentMsgForSimNotEnabled = false;
        public bool WaitingForDSPACK = false;
        public bool IsRemoteControl = false;

        //
        // Intermediate flags
        //
        private bool GPIBConnected = false;
        private bool ABTGSocketBind = false;
        private bool LoadedDictionary = false;
        private bool TouchConnected = false;

        //
        // Control Flags for Circular
        //
        public bool ptrCircular = false;
        /// <summary>
        /// Each flag goes with the pointer pair of the same prefix below; the constructor resets
        /// the tx and db sets together with their flags.
        /// </summary>
        public bool txptrCircular = false;
        public bool dbptrCircular = false;
        public bool ptrSimIRCircular = false;

        //
        // Serial Ports
        //
        public string[] mySerialPorts;

        //
        //Source to abtg packets sent
        //
        public byte ABTGOwnSource;

        //
        // Content for intruders simulation
        //
        public eSimulationIntruderContent IntruderContent;

        //
        // Status System
        //
        public eRealSimStatus SimulationStatus;

        //
        //Port 380 status
        //
        public eRealSimStatus VCOMStatus;

        //
        // Source Freq mask Data Comm
        //
        public short FIFOMask = 0;

        //
        // Receiver Count from Network Adapter
        //
        public uint rcvrcount = 0;

        //
        // contaria
        //
        private Int32 counterrcvd = 0;

        //
        // Measuring Scenario Run-Time
        //
        public double scenarioruntime;

        //
        // Pointers for Buffer Lists
        //
        public int ptrRead = 0;
        public int ptrWrite = 0;

        public int txptrRead = 0;
        public int txptrWrite = 0;

        public int dbptrRead = 0;
        public int dbptrWrite = 0;
        /// <summary>
        /// Third db pointer, reset to 0 together with dbptrRead and dbptrWrite in the constructor.
        /// </summary>
        public int dbptrWriteToDB = 0;

        public int ptrSimIRRead = 0;
        public int ptrSimIRWrite = 0;

        //
        // Download buffers and time tags
        //
        public int senddlbuffertime;
        public int senddlbufferrwaid;
        public int sendttgdlbuffersquitterid;
        public int sendttgdlbufferrawid;
        public int TGCounter;
        public int TXBlockRuntime;
        public uint InitialTimeTag;
        public uint LastTimeTag;
        public DataTable DTInterrDataLog;
        private ushort tickMemory;

        //
        // Stopwaches TARA, INST, SQUITTER
        //
        public Stopwatch TARAStandby = new Stopwatch();
        private Stopwatch InstStatus = new Stopwatch();
        private Stopwatch WatchOwnBroadcasting = new Stopwatch();

        //
        // How many commands sent from GPIB
        //
        public int howmanycmds = 0;

        //
        // RGSStatusWord (default = 10h)
        //
        public int RGSStatusWord = 16;
        public int RGSFaultType = 0;

        //
        // count txref
        //
        public ArrayList countref = new ArrayList();
        public int pcountref = 0;

        //
        // abtg header id 04
        //
        public int ABTGHeaderID04 = 4;

        //
        // abtg header id 05
        //
        public int ABTGHeaderID05 = 5;

        //
        // TTG-7000 GPIB pad
        //
        public byte TTG7000GPIBpad = 9;
        public byte TxReleaseNumber = 53;

        //
        // TTG-7000 Scenario Mode
        //
        public eTTGScenarioMode ScenarioMode = eTTGScenarioMode.Changed_To_EKB;

        //
        // File Path.Name, ProductKEy files
        //
        public string RFFilePathName = Application.StartupPath + "\\rf_log.txt";
        /// <summary>
        /// Built from Application.StartupPath when the form is constructed, so the files are always
        /// looked up next to the executable.
        /// </summary>
        public string TTG7000ProductFile = Application.StartupPath + "\\Product\\Productkey.config";
        /// <summary>
        /// Target of MoveDSPConfigToProductFolder, which copies DSPProperties.config here from the
        /// startup folder when this file is absent.
        /// </summary>
        public string TTG7000DSPConnectionFile = Application.StartupPath + "\\Product\\DSPProperties.config";
        public string ABTGRecordingToPathName = "";
        /// <summary>
        /// Also used as the caption of the unhandled-exception message box in MyHandler.
        /// </summary>
        public string AppTitle = "Kernel - TTG-XXXX RF Test Set";
        public string InstrumentIDN = "ZALLENIX;TTG-XXXX RF Test Set;90-7000-0001";

        //
        // connections collections
        //
        public ArrayList myUserConnection = new ArrayList();
        public ArrayList myUserConnectionName = new ArrayList();
        /// <summary>
        /// Holds "address:port" strings for the front and back listeners only;
        /// UpdateNetworkInformation clears and rebuilds it, and IsIPAddressInUse searches it.
        /// </summary>
        public ArrayList myIPHostEntries = new ArrayList();

        //
        // Dual Port Memory Simulation Address
        //
        public uint[] DualPort = new uint[8192];

        //
        // some times are necessaries
        //
        public DateTime TimeActualSim = DateTime.Now;
        public DateTime TimePreviousSim = DateTime.Now;
        public string[] btc = { "GENA,0,CW", "GENC,0,CW", "GEND,0,CW" };

        //
        // DSP Interface
        //
        string dspnetinterfaceid = "";
        public short dspattempts = 1;
        // Not connected yet: the first time the DSP's adapter reads up, the kernel connects.
        eDSPNetAdapterTransitions dsptransition = eDSPNetAdapterTransitions.Disconnect;

        //
        // commands and tools
        //
        public Hashtable commands = new Hashtable();
        /// <summary>
        /// Supplies IsIPAddressValid, which GetNextIPAddressValid uses to filter host addresses.
        /// </summary>
        public TPGEUtilities.TPGEUtility mytools = new TPGEUtilities.TPGEUtility();

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuMainFile;
        private System.Windows.Forms.ToolStripMenuItem mnuMainFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
        private System.Windows.Forms.NotifyIcon ntfSystemInfo;
        private System.Windows.Forms.ContextMenuStrip mnuCtxt;
        private System.Windows.Forms.ToolStripMenuItem mnuCTxtAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuCTxtExit;
        private System.Windows.Forms.StatusStrip tbKernel;
        private System.Windows.Forms.ToolStripStatusLabel tbUIStatus;
        private System.Windows.Forms.ToolStripStatusLabel tbDictionaryStatus;
        private System.Windows.Forms.ToolStripStatusLabel tbGPIBStatus;
        private System.Windows.Forms.ToolStripStatusLabel tbUSBStatus;
        private System.Windows.Forms.SplitContainer splitMain;
        public System.Windows.Forms.ToolStripStatusLabel tbTPGEStatus;
        public System.Windows.Forms.Button cmdTray;
        private System.Windows.Forms.ToolStripStatusLabel tbMessage;
        private System.Windows.Forms.SplitContainer splitComm;
        private System.Windows.Forms.SplitContainer splitRS232;
        private System.Windows.Forms.GroupBox grpTCPIP;
        private System.Windows.Forms.GroupBox grpGPIB;
        private System.Windows.Forms.GroupBox grpUSB;
        private System.Windows.Forms.DataGridView dgdGPIBActivity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridView dgdUSBActivity;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label lblGPIBInst;
        private System.Windows.Forms.Label lblTCPClients;
        private System.Windows.Forms.ListBox lstUSBInst;
        private System.Windows.Forms.ListBox lstGPIBInst;
        private System.Windows.Forms.ListBox lstTCPClients;
        private System.Windows.Forms.Label lblUSBInst;
        public System.Windows.Forms.DataGridView dgdTCPActivity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Source;
        private System.Windows.Forms.DataGridViewTextBoxColumn Destination;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.ToolStripMenuItem mnuMainOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuMainOptionGPIB;
        private System.Windows.Forms.ToolStripMenuItem mnuMainOptionsUSB;
        /// <summary>
        /// Opened by OpenSerialPortGPIB; a failed open is swallowed there.
        /// </summary>
        public System.IO.Ports.SerialPort serialPortGPIB;
        /// <summary>
        /// Opened during construction by OpenSerialPortUSB, which sets its NewLine to an empty
        /// string after a successful open.
        /// </summary>
        public System.IO.Ports.SerialPort serialPortUSB;
        public System.ComponentModel.BackgroundWorker backWaitingTARAReady;
        public System.ComponentModel.BackgroundWorker backCreateRFFile;
        public System.Windows.Forms.TextBox txtCount;
        public System.Windows.Forms.TextBox txtReference;
        public System.ComponentModel.BackgroundWorker backDBWriter;
        public System.ComponentModel.BackgroundWorker backCreateDLBuffer;
        public System.ComponentModel.BackgroundWorker backInstsConnection;
        public System.ComponentModel.BackgroundWorker backWaitingACT;
        public System.ComponentModel.BackgroundWorker backTPGEConnection;
        public System.ComponentModel.BackgroundWorker backMelritixTGConnection;
        public System.ComponentModel.BackgroundWorker backCreateTTGDLBuffer;
        public System.ComponentModel.BackgroundWorker backCreateDBParsedTable;
        public System.ComponentModel.BackgroundWorker backSMIContentQueue;
        public System.ComponentModel.BackgroundWorker backLoadDictionary;
        public System.ComponentModel.BackgroundWorker backSimDataPacketDSP;
        public System.ComponentModel.BackgroundWorker backGPIBComm;
        public System.ComponentModel.BackgroundWorker backSimIntrudersReport;
        public System.ComponentModel.BackgroundWorker backOwnPosBroadcasting;
        private System.IO.Ports.SerialPort serialPortTempControl;
        private System.Windows.Forms.ToolStripStatusLabel tbDSPNetInterfaceState;
        private System.Windows.Forms.ToolStripStatusLabel tbDSPTransition;
        private System.Windows.Forms.ToolStripStatusLabel tbDSPAttempts;
        public System.ComponentModel.BackgroundWorker backExtractSquitters;

        #endregion

        #region Creating Dictionaries

        //
        // create dictionaries
        // 
        public Dictionaries myDictionary = new Dictionaries();
        public SoltaVel.TDictionary myTTG7000Dictionary = new SoltaVel.TDictionary();

        //
        // create commands interpreters
        //
        public RGS2000.RGSCommands myRGS2000Parser = new RGS2000.RGSCommands();
        public MELRITIX.MELRITIXCommand myTTG7000Parser = new MELRITIX.MELRITIXCommand();
        public ATC1400A.ATC1400ACommands myATC1400ACommands = new ATC1400A.ATC1400ACommands();
        public S1403DL.S1403DLCommands myS1403DLCommands = new S1403DL.S1403DLCommands();
        public SDX2000.SDX2000Commands mySDX2000Commands = new SDX2000.SDX2000Commands();

        //
        // create vcomparser and gpibesr
        //
        public simulationMode.vcomParser myVCOMParser = new simulationMode.vcomParser();
        /// <summary>
        /// The constructor subscribes HandleEventStatusByte to its Event_Status_Byte event.
        /// </summary>
        public GPIB_488P2_Status_Reporting.GPIBESR myGPIBESR = new GPIB_488P2_Status_Reporting.GPIBESR();
        public I4882SR.I4882 myI4882Parser = new I4882SR.I4882();
        public vcomParser mySimParser = new vcomParser();

        //
        // create containers
        //
        public TPGEContainer myContainer = new TPGEContainer();

        //
        // create a buffer alien asixs list
        //
        public TAliens[] bufferAliens = new TAliens[16384];
        public TAliens[] txbufferAliens = new TAliens[16384];
        public Queue<ArrayList> QueueIC = new Queue<ArrayList>();

        //
        // create a queue for dual port data in non air scenario
        //
        public Queue<byte[]> QueueSimDP = new Queue<byte[]>();

        //
        // create object[] for insert to dbTable
        //
        public object[] bufferDB = new object[16384];

        //
        // Queue for Simulation Intruders
        //
        public ArrayList[] bufferSimIR = new ArrayList[16384];
        public Queue<ArrayList> QueueSimIR = new Queue<ArrayList>();

        //
        // create TPGE buffers for Decoding
        //
        private byte[] bufferDecoding = new byte[65536];
        private byte[] bufferTruncate = new byte[16384];

        private byte[] myHost_bufferDecoding = new byte[65536];
        private byte[] MyHost_bufferTruncate = new byte[16384];

        //
        // GPIB placeholder
        //
        public byte[] GPIBbuffer = new byte[32768];

        //
        // Own Aircraft Position
        //
        private byte[] ownpostobroad;

        //
        // Locks
        //
        private object BroadcastLock = new object();
        private object thisLock = new object();
        private object ExtAPILock = new object();
        private object DSPLock = new object();
        /// <summary>
        /// Guards only the check-and-set of the two alien busy flags, so two threads cannot both
        /// see a flag as free and both take it.
        /// </summary>
        private object AliensFlagLock = new object();

        //
        // USB TPGE
        //
        private byte[] bufferUSBTruncate = new byte[16384];
        private object USBLock = new object();

        //
        // GPIB TPGE
        //
        private object GPIBLock = new object();

        //
        // Offsets for Decoding
        //
        private int dstOffset;
        private int myHost_mbufferOffset;

        //
        // Buffer offset for Decoding
        //
        private int mbufferOffset;

        //
        // DSP Control (Sim/VCOM)
        //
        public byte DSPIDAcknowledgement = 12;

        //
        // thread's control
        //
        public AutoResetEvent doInterpret = new AutoResetEvent(false);
        /// <summary>
        /// AutoResetEvents: each Set releases one waiting thread and then resets itself, so one
        /// signal wakes one consumer of the matching buffer.
        /// </summary>
        public AutoResetEvent txdoInterpret = new AutoResetEvent(false);
        public AutoResetEvent dbdoWriter = new AutoResetEvent(false);
        public AutoResetEvent doDSPCmdSignalization = new AutoResetEvent(false);
        public AutoResetEvent simdoIR = new AutoResetEvent(false);

        #endregion

        #region MainForm

        /// <summary>
        /// Startup order matters: controls first, then config and dictionary, the log file, decoder
        /// threads, sockets, DB writer and timers, the TPGE link and USB, and finally the event
        /// subscriptions that can call back into this state.
        /// </summary>
        public frmMain()
        {
            // Must come first because later steps use designer-created members such as
            // serialPortUSB and tbUSBStatus.
            InitializeComponent();

            currentDomain = AppDomain.CurrentDomain;
            // From here on, an exception escaping any thread reaches MyHandler.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);

            KernelDSPConversationHandle = new ClientClass(this);

            // The tx and db circular pointers restart at zero, not wrapped, before any decoder or
            // writer thread can touch them.
            txptrRead = 0; txptrWrite = 0; txptrCircular = false;
            dbptrRead = 0; dbptrWrite = 0; dbptrCircular = false; dbptrWriteToDB = 0;

            ReadAppConfig();
            LoadTTGDictionary();

            // ShowErrorIndicator and WriteGPIBCommandstoTextFile dereference sw_mylogfails
            // directly, so it has to be open before anything can report an error.
            OpenMyAppiLogFails();

            // Snapshot of the port names present at startup; ports attached later are not in it.
            mySerialPorts = SerialPort.GetPortNames();

            agentIRSParser = new IRSParser(this);
            // The field is always null at construction, so this branch always runs here; the guard
            // keeps a second decoder from starting if the code runs again on the same instance.
            if (threadIRSParser == null)
            {
                threadIRSParser = new Thread(new ThreadStart(agentIRSParser.DoDecoding));
                threadIRSParser.Priority = ThreadPriority.AboveNormal;
                threadIRSParser.Start();
                // Busy-waits without sleeping until the thread reports IsAlive, so the steps after
                // it run with the decoder already started.
                do
                {

                } while (!threadIRSParser.IsAlive);
            }

            if (threadTxIRSParser == null)
            {
                threadTxIRSParser = new Thread(new ThreadStart(agentIRSParser.TxDoDecoding));
                // Highest priority, one step above the receive decoder's AboveNormal, so transmit
                // decoding wins when both are runnable.
                threadTxIRSParser.Priority = ThreadPriority.Highest;
                threadTxIRSParser.Start();
                do
                {

                } while (!threadTxIRSParser.IsAlive);
            }

            // Listeners, UDP socket, DB writer and timers are set up only after both decoder
            // threads are alive.
            CreateListenerLocalHostSocket();
            CreateListenerFrontBackSockets();
            CreateOwnAircraftUDPSocket();
            BeginDBWriter();
            CreateUtilityTimers();

            ConnectToTPGE();

            // A failed open is swallowed inside, so startup continues without USB and the USB icon
            // stays unchanged.
            OpenSerialPortUSB();

            // This event is raised on a non-UI thread, which is why the handler marshals to the UI
            // thread with Invoke.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);

            myGPIBESR.Event_Status_Byte += new _StatusByte(HandleEventStatusByte);
        }

        #endregion

        #region NetworkChange and IPEntries

        /// <summary>
        /// Rebuilds the endpoint list after an address change. Existing listeners are listed again
        /// only while their address is still present, and a missing listener is created if a new
        /// usable address has appeared. The result is then pushed to the UI side.
        /// </summary>
        private void UpdateNetworkInformation()
        {
            myIPHostEntries.Clear();
            CreateListenerFrontBackSockets();
            FromUIToKernel_Instruments_IPHostEntries();
        }

        delegate void NetworkAddressChangedCallback();

        /// <summary>
        /// Invoke blocks the network-change thread until the UI thread has finished the rebuild, so
        /// two rebuilds never overlap.
        /// </summary>
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            this.Invoke(new NetworkAddressChangedCallback(UpdateNetworkInformation));
        }

        private bool IsIPAddressInUse(string saddress)
        {
            bool result = false;

            foreach (string ipaddress in myIPHostEntries)
            {
                if (ipaddress.Contains(saddress))
                {
                    result = true;

                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Scans from pos for the first address that passes IsIPAddressValid and is not already
        /// listed. On success pos becomes the index after the match, so the next call continues
        /// past it. Example: with three addresses where only index 1 qualifies, the call returns
        /// that address and sets pos to 2. When nothing qualifies, the result is "" and pos ends
        /// one past the array length.
        /// </summary>
        private string GetNextIPAddressValid(IPAddress[] laddress, ref int pos)
        {
            string result = "";

            int i = pos;
            for (; i < laddress.Length; i++)
            {
                if (mytools.IsIPAddressValid(laddress[i].ToString()) && !IsIPAddressInUse(laddress[i].ToString()))
                {
                    result = laddress[i].ToString();

                    break;
                }
            }

            pos = i + 1;

            return result;
        }

        /// <summary>
        /// True when any current host address contains sAddr as a substring, which is how an
        /// existing listener is judged still reachable.
        /// </summary>
        private bool IsIPAddressAlive(string sAddr, IPAddress[] laddress)
        {
            bool result = false;

            foreach (IPAddress item in laddress)
            {
                if (item.ToString().Contains(sAddr))
                {
                    result = true;

                    break;
                }
            }

            return result;
        }
        #endregion

        #region Start Socket

        /// <summary>
        /// Loopback listener on port 2050 with its own line and status handlers; unlike the front
        /// and back hosts it is never added to myIPHostEntries.
        /// </summary>
        private void CreateListenerLocalHostSocket()
        {
            myTouchHost = new ListenerClass.TPGETCPListener();
            myTouchHost.HandleOnLineReceived += new ListenerClass.EventOnLineReceived(MyTouchHost_HandleOnLineReceivedEvent);
            myTouchHost.HandleUpdateStatus += new ListenerClass.EventUpdateStatus(MyTouchHost_HandleUpdateStatusEvent);

            myTouchHost.LIPAddress = "127.0.0.1";
            myTouchHost.LPortNumber = 2050;

            myTouchHost.BeginListen();
        }

        /// <summary>
        /// Front and back listeners take successive usable addresses through one shared pos. If the
        /// front already exists, pos stays 0. The back search then starts again from the beginning,
        /// and IsIPAddressInUse skips the front's address only when the else branch has just listed
        /// it as alive. When no address is found, the listener stays null and is retried on the
        /// next network change.
        /// </summary>
        private void CreateListenerFrontBackSockets()
        {
            string sIPAddress = "";
            int pos = 0;

            IPHostEntry IPEntry = Dns.GetHostEntry(Dns.GetHostName());

            //If there is any available connection
            if (IPEntry.AddressList.Length > 0)
            {
                if (myFrontHost == null)
                {
                    sIPAddress = GetNextIPAddressValid(IPEntry.AddressList, ref pos);
                    // An empty result means no usable address was left, so no front listener is
                    // created on this pass.
                    if (sIPAddress.Length > 0)
                    {
                        myFrontHost = new ListenerClass.TPGETCPListener();
                        myFrontHost.HandleOnLineReceived += new ListenerClass.EventOnLineReceived(MyFrontHost_HandleOnLineReceivedEvent);
                        myFrontHost.HandleUpdateStatus += new ListenerClass.EventUpdateStatus(MyFrontHost_HandleUpdateStatusEvent);

                        myFrontHost.LIPAddress = sIPAddress;
                        myFrontHost.LPortNumber = 2001;

                        myFrontHost.BeginListen();

                        myIPHostEntries.Add(myFrontHost.LIPAddress + ":" + myFrontHost.LPortNumber.ToString());
                    }
                }
                else
                {
                    if (IsIPAddressAlive(myFrontHost.LIPAddress, IPEntry.AddressList))
                    {
                        myIPHostEntries.Add(myFrontHost.LIPAddress + ":" + myFrontHost.LPortNumber.ToString());
                    }
                }

                if (myBackHost == null)
                {
                    sIPAddress = GetNextIPAddressValid(IPEntry.AddressList, ref pos);
                    // Same rule as the front listener: an empty string leaves myBackHost null for
                    // a later retry.
                    if (sIPAddress.Length > 0)
                    {
                        myBackHost = new ListenerClass.TPGETCPListener();
                        myBackHost.HandleOnLineReceived += new ListenerClass.EventOnLineReceived(MyBackHost_HandleOnLineReceivedEvent);
                        myBackHost.HandleUpdateStatus += new ListenerClass.EventUpdateStatus(MyBackHost_HandleUpdateStatusEvent);

                        myBackHost.LIPAddress = sIPAddress;
                        myBackHost.LPortNumber = 2001;

                        myBackHost.BeginListen();

                        myIPHostEntries.Add(myBackHost.LIPAddress + ":" + myBackHost.LPortNumber);
                    }
                }
                else
                {
                    if (IsIPAddressAlive(myBackHost.LIPAddress, IPEntry.AddressList))
                    {
                        myIPHostEntries.Add(myBackHost.LIPAddress + ":" + myBackHost.LPortNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an IPv4 UDP datagram socket only; no bind, broadcast option or endpoint is set
        /// here.
        /// </summary>
        private void CreateOwnAircraftUDPSocket()
        {
            myOwnUDP = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        }

        #endregion

        #region Refresh IP Host Entries

        /// <summary>
        /// Republishes the current endpoint list without rescanning the host addresses.
        /// </summary>
        public void RefreshIPHostEntries()
        {
            FromUIToKernel_Instruments_IPHostEntries();
        }

        #endregion

        public void GetTcpConnections()
        {
            //
            // testing connections
            //
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            TcpConnectionInformation[] connections = properties.GetActiveTcpConnections();
            foreach (TcpConnectionInformation info in connections)
            {

            }

            Console.WriteLine();
        }

        #region USB Serial Port

        //
        // connect usbdigitizer one
        //
        private void OpenSerialPortUSB()
        {
            // Any failure to open (port absent or busy) is caught and discarded, so the icon and
            // NewLine are set only after a successful open.
            try
            {
                serialPortUSB.Open();
                tbUSBStatus.Image = Resources.usb;
                serialPortUSB.NewLine = "";
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion

        #region GPIB Serial Port

        private void OpenSerialPortGPIB()
        {
            try
            {
                serialPortGPIB.Open();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Starts DeviceLoop on a new thread when there is none or the previous one has ended; a
        /// live thread is left alone. myGPIBComm must already exist, which OpenGPIBComm ensures
        /// before calling this.
        /// </summary>
        public void ReStartGPIBThread()
        {
            if (threadGPIBPoll == null)
            {
                threadGPIBPoll = new Thread(new ThreadStart(myGPIBComm.DeviceLoop));
                threadGPIBPoll.Priority = ThreadPriority.Normal;
                threadGPIBPoll.Start();
                // Spins until the new thread reports IsAlive, so callers return with polling
                // already started.
                do
                {
                }
                while (!threadGPIBPoll.IsAlive);
            }
            else if (!threadGPIBPoll.IsAlive)
            {
                threadGPIBPoll = new Thread(new ThreadStart(myGPIBComm.DeviceLoop));
                threadGPIBPoll.Priority = ThreadPriority.Normal;
                threadGPIBPoll.Start();
                do
                {
                }
                while (!threadGPIBPoll.IsAlive);
            }
        }

        #endregion

        /// <summary>
        /// Creates the GPIB link only on the first call. It connects using TTG7000GPIBpad and a
        /// one-second NI-488.2 timeout, and starts the poll thread only when the connect succeeds.
        /// </summary>
        public void OpenGPIBComm()
        {
            try
            {
                if (myGPIBComm == null)
                {
                    myGPIBComm = new GPIBComm(this);

                    // The assignment stores the connect result in GPIBConnected. myGPIBComm stays
                    // non-null even when the connect returns false, so later calls skip the whole
                    // block.
                    if (GPIBConnected = myGPIBComm.GPIBConnect(0, this.TTG7000GPIBpad, 0, NationalInstruments.NI4882.TimeoutValue.T1s))
                    {
                        ReStartGPIBThread();
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg = ex.Message;
            }
        }

        /// <summary>
        /// Acquires the tx busy flag by polling: the test and set happen together under
        /// AliensFlagLock, and the thread sleeps 2 ms between failed attempts. On return the caller
        /// owns the flag and must set LockedTxBufferAliens back to false.
        /// </summary>
        public void WaitForUnLockTxBufferAliens()
        {
            while (true)
            {
                lock (AliensFlagLock)
                {
                    if (!LockedTxBufferAliens)
                    {
                        LockedTxBufferAliens = true;
                        break;
                    }
                }
                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// Same polling acquire for LockedBufferAliens; the caller releases it by assigning false.
        /// </summary>
        public void WaitForUnLockBufferAliens()
        {
            while (true)
            {
                lock (AliensFlagLock)
                {
                    if (!LockedBufferAliens)
                    {
                        LockedBufferAliens = true;
                        break;
                    }
                }
                Thread.Sleep(2);
            }
        }

        #region About

        private void mnuMainOptionGPIB_Click(object sender, EventArgs e)
        {
        }

        private void mnuMainOptionsUSB_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region TCPActivity Grid

        /// <summary>
        /// Appends a row to the TCP activity grid; it must run on the UI thread, which
        /// RefreshControls guarantees before calling it.
        /// </summary>
        void SaveMessage(string[] row, string statusMessage)
        {
            dgdTCPActivity.Rows.Add(row);
        }
        #endregion

        public delegate void ShowErrorIndicatorDelegate(System.Windows.Forms.Control ctrl, string msg, string strvalue, bool writetolog);

        #region LogFails

        /// <summary>
        /// Makes sure the "Log Fails" folder and file exist, then opens the file in append mode, so
        /// earlier entries survive restarts.
        /// </summary>
        void OpenMyAppiLogFails()
        {
            string sLogFailsPath = Application.StartupPath + "\\Log Fails";

            if (!Directory.Exists(sLogFailsPath))
            {
                Directory.CreateDirectory(sLogFailsPath);
            }

            sLogFailsPath += "\\MyAppiLogFails.txt";

            if (!File.Exists(sLogFailsPath))
            {
                // File.Create returns an open stream; closing it at once frees the file for the
                // StreamWriter opened below.
                FileStream f = File.Create(sLogFailsPath);
                f.Close();
            }

            sw_mylogfails = new StreamWriter(sLogFailsPath, true);
        }

        /// <summary>
        /// Callable from any thread. Off the UI thread it re-posts itself with BeginInvoke and
        /// returns without waiting. On the UI thread it can write a timestamped line to the fail
        /// log and forward the message through FromKernelToUI_SystemStatus_ReportLogFail. A message
        /// containing "GPIB Read Error" also raises a message box.
        /// </summary>
        public void ShowErrorIndicator(System.Windows.Forms.Control ctrl, string msg, string strvalue, bool writetolog)
        {
            if (!ctrl.InvokeRequired)
            {
                if (writetolog)
                {
                    string sDateTime = DateTime.Now.ToShortDateString() + ", " + DateTime.Now.ToLongTimeString() + " " + msg;

                    // StreamWriter.BaseStream reads null once the writer is closed, so this check
                    // skips writing after the log has been closed.
                    if (sw_mylogfails.BaseStream != null)
                    {
                        sw_mylogfails.WriteLine(sDateTime);
                    }

                    FromKernelToUI_SystemStatus_ReportLogFail(msg);
                }

                if (msg.Contains("GPIB Read Error"))
                {
                    MessageBox.Show("GPIB Read Error");
                }
            }
            else
            {
                ShowErrorIndicatorDelegate s = new ShowErrorIndicatorDelegate(ShowErrorIndicator);

                this.BeginInvoke(s, new object[] { ctrl, msg, strvalue, writetolog });
            }
        }

        public delegate void ShowGPIBDelegate(System.Windows.Forms.Control ctrl, string msg);

        /// <summary>
        /// Same threading pattern as ShowErrorIndicator, but it writes the message as-is, with no
        /// timestamp, into the fail log file.
        /// </summary>
        public void WriteGPIBCommandstoTextFile(System.Windows.Forms.Control ctrl, string msg)
        {
            if (!ctrl.InvokeRequired)
            {
                string msgg = msg;

                if (sw_mylogfails.BaseStream != null)
                {
                    sw_mylogfails.WriteLine(msgg);
                }
            }
            else
            {
                ShowGPIBDelegate s = new ShowGPIBDelegate(WriteGPIBCommandstoTextFile);
                this.BeginInvoke(s, new object[] { ctrl, msg });
            }
        }

        #endregion

        #region Refresh Controls

        public delegate void RefreshControlsShowDelegate(Control ctrl, string cmdname, string strvalue, string[] row);

        /// <summary>
        /// Central UI update entry for worker threads. Off the UI thread it re-posts itself with
        /// BeginInvoke. On the UI thread it switches on the control's exact runtime class name, so
        /// a subclass with a different name matches no case and nothing happens. Any exception
        /// thrown here is logged through ShowErrorIndicator.
        /// </summary>
        public void RefreshControls(Control ctrl, string cmdname, string strvalue, string[] row)
        {
            try
            {
                if (!ctrl.InvokeRequired)
                {
                    string cName = ctrl.GetType().Name;

                    switch (cName)
                    {
                        case "StatusStrip":
                            // For the TPGE status, the icon follows the DSP client socket. While
                            // it is connected, each refresh starts a hidden cmd.exe that adds a
                            // fixed static ARP entry with "arp -s", so every connected refresh
                            // launches another process.
                            if (cmdname.Contains("TPGE"))
                            {
                                if (ctrl is System.Windows.Forms.StatusStrip)
                                {
                                    tbTPGEStatus.Image = KernelDSPConversationHandle.sClient.Connected ? Resources.lan_connect : Resources.lan_disconnect;

                                    if (KernelDSPConversationHandle.sClient.Connected)
                                    {
                                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                                        System.Diagnostics.ProcessStartInfo ps = new System.Diagnostics.ProcessStartInfo();

                                        ps.WindowStyle = ProcessWindowStyle.Hidden;
                                        ps.FileName = "cmd.exe";
                                        ps.Arguments = "/C arp -s 192.168.0.2 00-50-C2-20-60-B9";

                                        p.StartInfo = ps;
                                        p.Start();
                                    }
                                }
                            }
                            else
                            {
                                // Any other StatusStrip request sets the window title to strvalue.
                                this.Text = strvalue;
                            }
                            break;

                        case "Button":
                            //
                            // has no use
                            //
                            System.Windows.Forms.Button myButton = (System.Windows.Forms.Button)ctrl;
                            break;

                        case "DataGridView":
                            System.Windows.Forms.DataGridView myDataGridView = (System.Windows.Forms.DataGridView)ctrl;
                            // Only the TCP activity grid is handled, matched by control name;
                            // other grids are ignored.
                            if (myDataGridView.Name.ToString() == dgdTCPActivity.Name.ToString())
                            {
                                SaveMessage(row, strvalue);
                            }
                            break;

                        case "ListBox":
                            System.Windows.Forms.ListBox myListBox = (System.Windows.Forms.ListBox)ctrl;
                            // cmdname is tested for both words, so a name containing "Add" and
                            // "Remove" adds the item and then removes the first matching entry.
                            if (cmdname.Contains("Add"))
                            {
                                myListBox.Items.Add(strvalue);
                            }
                            if (cmdname.Contains("Remove"))
                            {
                                myListBox.Items.Remove(strvalue);
                            }
                            break;

                        case "TextBox":
                            System.Windows.Forms.TextBox myTextBox = (System.Windows.Forms.TextBox)ctrl;
                            myTextBox.Text = strvalue;
                            break;

                        case "NumericUpDown":
                            System.Windows.Forms.NumericUpDown myNumericUpDown = (System.Windows.Forms.NumericUpDown)ctrl;
                            // strvalue is parsed with the current culture. A value outside the
                            // control's Minimum/Maximum throws, which the outer catch logs as a
                            // refresh failure.
                            myNumericUpDown.Value = (decimal)System.Convert.ToDouble(strvalue);
                            break;

                        case "CheckedListBox":
                            System.Windows.Forms.CheckedListBox myCheckListBox = (System.Windows.Forms.CheckedListBox)ctrl;
                            try
                            {
                                // strvalue is an item index parsed as a byte, so only 0–255 is
                                // accepted. A non-numeric or out-of-range value, or an index past
                                // the item count, is ignored silently by the inner catch.
                                byte bPos = byte.Parse(strvalue);
                                myCheckListBox.Items.RemoveAt(bPos);
                                myCheckListBox.Refresh();
                            }
                            catch { }
                            break;

                        case "CheckBox":
                            System.Windows.Forms.CheckBox myCheckBox = (System.Windows.Forms.CheckBox)ctrl;
                            try
                            {
                                byte bValue = byte.Parse(strvalue);
                                // Any nonzero byte checks the box and 0 clears it, so "2" checks
                                // it while "256" fails to parse and leaves it unchanged.
                                myCheckBox.Checked = System.Convert.ToBoolean(bValue);
                            }
                            catch { }
                            break;

                        case "RadioButton":
                            System.Windows.Forms.RadioButton myRadioButton = (System.Windows.Forms.RadioButton)ctrl;
                            try
                            {
                                byte bValue = byte.Parse(strvalue);
                                // Same byte-to-bool rule as the CheckBox case.
                                myRadioButton.Checked = System.Convert.ToBoolean(bValue);
                            }
                            catch { }
                            break;

                        case "ComboBox":
                            System.Windows.Forms.ComboBox myCB = (System.Windows.Forms.ComboBox)ctrl;
                            try
                            {
                                byte bSelIndex = byte.Parse(strvalue);
                            }
                            catch { }
                            break;

                        case "PictureBox":
                            System.Windows.Forms.PictureBox myPicBox = (System.Windows.Forms.PictureBox)ctrl;
                            switch (strvalue)
                            {
                                case "ON":
                                    break;

                                case "OFF":
                                    break;
                            }
                            break;

                        case "TabControl":
                            System.Windows.Forms.TabControl myTabControl = (System.Windows.Forms.TabControl)ctrl;
                            break;

                        case "Panel":
                            System.Windows.Forms.Panel myPanel = (System.Windows.Forms.Panel)ctrl;
                            break;

                        case "SplitContainer":
                            System.Windows.Forms.SplitContainer mySplitContainer = (System.Windows.Forms.SplitContainer)ctrl;
                            break;
                    }
                }
                else
                {
                    RefreshControlsShowDelegate s = new RefreshControlsShowDelegate(RefreshControls);
                    // The re-posted call runs later on the UI thread and goes through this same
                    // method, so its exceptions are caught by that invocation's own try block.
                    this.BeginInvoke(s, new object[] { ctrl, cmdname, strvalue, row });
                }
            }
            catch (Exception ex)
            {
                // cmdTray serves only to decide the thread; writetolog is true, so the failure
                // lands in the fail log.
                ShowErrorIndicator(cmdTray, "Refresh Controls - " + ex.Message, "Update Failed", true);
            }
        }
        #endregion

        #region Unhandled Exception

        /// <summary>
        /// Shows the exception message and stack trace in a modal box. When args.IsTerminating is
        /// true, the runtime still ends the process after this handler returns.
        /// </summary>
        void MyHandler(Object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            MessageBox.Show(e.Message + "\n" + e.StackTrace + "\nContact Administrator", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        public string GetUTCDateTime()
        {
            DateTime dt = System.DateTime.UtcNow;
            // Month/day/year, a dash, then 24-hour time with milliseconds; the "/" in a custom
            // format is replaced by the current culture's date separator.
            return dt.ToString("MM/dd/yyyy") + "-" + DateTime.UtcNow.ToString("HH:mm:ss.fff");
        }

        public string GetUTCDateMMDDYYYY()
        {
            // Date-only UTC string in the same month/day/year form as GetUTCDateTime.
            return System.DateTime.UtcNow.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Ensures the Product folder exists and, only when the target file is missing, copies
        /// DSPProperties.config there from the startup folder. File.Copy throws if the source file
        /// is absent, and nothing here catches it.
        /// </summary>
        private void MoveDSPConfigToProductFolder()
        {
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\Product"))
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Product");

            if (!System.IO.File.Exists(TTG7000DSPConnectionFile))
            {
                string s = System.IO.Path.Combine(Application.StartupPath, "DSPProperties.config");
                System.IO.File.Copy(s, TTG7000DSPConnectionFile, true);
            }
        }
    }
}
