// frmTMain's screen fields (each created by its Initialize…ControlEvents method when its page is first shown) and the form's working fields its code reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    /// <summary>Last status the kernel reported for one simulated intruder.</summary>
    public struct ISimStatus
    {
        /// <summary>
        /// Active, Reply and Squitter are kept as bytes, and Arrived is a time stamp. A new array
        /// of these structs starts with every byte at 0 and every Arrived at DateTime's default.
        /// </summary>
        public byte Active;
        public byte Reply;
        public byte Squitter;
        public DateTime Arrived;
    }

    public partial class frmTMain
    {
        // Screens; null until their page is first built.
        public static TPGEDMETx tpgeDMETx;
        /// <summary>
        /// The static screens are shared through the class itself. The instance ones belong to this
        /// form object.
        /// </summary>
        public static TPGETCASDisplay tcasdisplayScreen;
        public static CYVIDOR.TPGEXPDRSDXITable tpgeXPDRSDXITable;
        public static TPGETrueMLat tpgeTrueMLat;
        public TPGERTCAScenario tcasRTCAMode;
        public NumericEntry.NumEntry tpgeNumEntry;
        public TPGESimula tpgeSimMode;
        public TPGETransmitter transmitterScreen;
        public TPGEUF0 tcasUF0;
        public TPGEDF16Replies tcasDF16Replies;
        public TPGEVTs tcasSVTVideoBlock;
        public TPGEMLatMSSchedule tpgeMSSchedule;
        public TPGETxDO260Gens tpgeTxDO260Gens;
        public TPGEVideoTemplate tcasVideoTemplate;
        public TPGEModeSSquitter tcasModeSSquitter;
        public TPGENetworkSys tpgeSysNetworks;
        public TPGEScenario tpgeUATScenario;
        /// <summary>
        /// One screen class, TPGEScenario, serves four scenario pages: UAT, TCAS, multi and ground
        /// station. This is why the shared Multi handlers can serve any of them.
        /// </summary>
        public TPGEScenario tcasScenario;
        public TPGEScenario tpgemultiscenario;
        public TPGEScenario ttgGrndStationScenario;
        public static TPGESystem tpgesystemScreen;
        public uctrlScope.rtcaScope tpgeMeasScope;
        public TPGETxDO260SpecialTest tpgeTxDO260ST;
        public TPGEUATADSB tpgeUATGUpLink;
        public TPGEModeSPulse tcasModeSPulse;
        public TPGEModeSPulse tcasTxDO260GensModeSPulse;
        public TPGEGndStationInterrogation tcasGndInterrogation;
        public TPGEATCRBSPulse tcasATCRBSPulse;
        public TPGEATCRBSPulse tcasSATCRBSPulse;
        public TPGEATCRBSPulse tpgeTxDO260GensATCRBSPulse;
        public TPGETCASRcvrCustomMask tcasrcvrCustomMask;
        public TPGEUATGUplinkAD tpgeUATUPLinkAD;
        public TPGEGndStation tcasGndStation;
        public TPGE429Config tpge429Config;
        public TPGEScenarioVT tcasScenarioVT;
        public CYVIDOR.TPGEXPDRRInfo tpgeXPDRSDXRxInfo;
        public CYVIDOR.TPGEXPDRSDXRxInfoSetup tpgeXPDRSDXRxInfoSetup;
        public TPGETxDO260Timing tpgeTxDO260Timing;
        public TPGEOwnBroadcast tpgeOwnBroadcast;
        public TPGECalibration tpgeSysCalibration;
        public TPGEVideoAmplitude tcasVTAmplitude;
        public TPGESupport tpgeSupport;
        public TPGEChamber tpgeChamberMode;
        public TPGESysIPHost tpgeSysIPHost;
        public TPGESPathLoss tpgeSPathLoss;
        public TPGEHelp tpgeUserManual;
        public TPGEInterrogator tpgeInterrogator;
        public TPGEMLatSettings tpgemlatsettings;
        // Fields screens: the frame details of the screen they belong to.
        public TPGETCASTxFields tcastxfieldsScreen;
        /// <summary>
        /// TPGETCASTxFields is reused for all ten frame-details screens, each kept in its own
        /// field.
        /// </summary>
        public TPGETCASTxFields tcasrxfieldsScreen;
        public TPGETCASTxFields tpgeUATGUplinkHeaderFields;
        public TPGETCASTxFields tcasModeSSquitterME;
        public TPGETCASTxFields tcasGndIFrameDetails;
        public TPGETCASTxFields tcasDF16ReplyMV;
        public TPGETCASTxFields tcasBroadcastMU;
        public TPGETCASTxFields tpgeTxDO260FrameDetails;
        public TPGETCASTxFields tpgeSMLatBFields;
        public TPGETCASTxFields tpgeXPDRSDXITableIntrFields;

        // Workers started by the code that needs them.
        private BackgroundWorker backMeasOneShot;
        /// <summary>
        /// Each worker or timer is null until the code that needs it creates it.
        /// PeriodicDataPacketMsg is disabled by the stop path of ScenarioStartStop.
        /// </summary>
        private BackgroundWorker backKernelConnection;
        private BackgroundWorker backXPDRTxMode;
        private BackgroundWorker backDO260SendScenarioData;
        private BackgroundWorker backRTCARePlay;
        private System.Timers.Timer BackGroundOperations;
        private System.Timers.Timer PeriodicDataPacketMsg;
        private System.Windows.Forms.Button cmdRMT;

        // Soft keys and menus.
        public ArrayList collectionSoftkeyByMenuSplittedinPages = new ArrayList();
        public ArrayList collectionDisplayByMenu = new ArrayList();
        /// <summary>
        /// The last menu shown is kept as a byte.
        /// </summary>
        private byte previousMenu;
        public bool doMoveToPageWaitOne;

        // Kernel, DSP and page-read hand-shakes.
        private Stopwatch swatch = new Stopwatch();
        private int waitnumberOfMilliseconds;
        private eSetIPAddressStates primarydspIPState;
        private eSetIPAddressStates secondarydspIPState;
        /// <summary>
        /// Both events start unsignaled, so a WaitOne blocks until Set is called. Each Set releases
        /// one waiter and then resets on its own.
        /// </summary>
        private AutoResetEvent doReadPage = new AutoResetEvent(false);
        private AutoResetEvent doDSPCmdSignalization = new AutoResetEvent(false);
        /// <summary>
        /// DSP IDs (as bytes) and command acknowledgements (as hex strings) are collected in two
        /// separate lists.
        /// </summary>
        private List<byte> meascollectionDSPIDAcknowledgement = new List<byte>();
        private List<string> meascollectioncmdHexAcknowledgement = new List<string>();
        private int numberversionsanswered;
        private FileStream fstream;
        private FileStream fs_abtgreplay;
        private BinaryReader binReader;
        private byte[] pageRead;
        private int bytesPageRead;

        // Intruders and scenarios.
        private int ownRowNumber;
        private ArrayList myIntruderIDList = new ArrayList();
        private ArrayList myIntruderRTCAIDList = new ArrayList();
        private ArrayList myIntruderSIMIDList = new ArrayList();
        /// <summary>
        /// Sized 51, so valid indexes run from 0 to 50.
        /// </summary>
        private ISimStatus[] lISimStatus = new ISimStatus[51];
        private byte SimReponseCounter;
        private DateTime lastSimData;
        private Stopwatch watchTGInactive = new Stopwatch();
        private Stopwatch watchTGConnection = new Stopwatch();
        private byte ownPAR;
        private double rxGain;
        private double antennaGain;
        private eActionEvent actionTouchEvent;
        private eActionEvent modecreplyactionEvent;
        private short previousmask;
        /// <summary>
        /// The Reed-Solomon, UAT encoder and VCOM helpers are each created once with the form and
        /// reused.
        /// </summary>
        private TPGEReedSol.TPGEReedSolomon myReedS = new TPGEReedSol.TPGEReedSolomon();
        private UATencoding.CUatEncoder myUATEncoder = new UATencoding.CUatEncoder();
        private SYTATIX.VCOMInfo myVCOMInfo = new SYTATIX.VCOMInfo();
        /// <summary>
        /// A first-in, first-out queue: waypoint lists leave in the order they were queued.
        /// </summary>
        public Queue<List<Waypoint>> QueueUATL = new Queue<List<Waypoint>>();
        public bool IsScenarioRunningAndReadyForUATDynamic;
        public int myprivateruntime;
        private DateTime verylowCalFrom;

        // Scope averages.
        private bool avgOnWid;
        /// <summary>
        /// One averaging switch for each scope measurement: width, power, position, jitter,
        /// frequency and delay.
        /// </summary>
        private bool avgOnPwr;
        private bool avgOnPos;
        private bool avgOnJitter;
        private bool avgOnFreq;
        private bool avgOnDelay;

        // Unit: temperature control, memory check, helper processes.
        private double temp_setpoint;
        /// <summary>
        /// The temperature settings are held as doubles alongside two flags. All of them are false
        /// or 0 until set.
        /// </summary>
        private double temp_kp;
        private double temp_ki;
        private double temp_kd;
        private bool temp_record_settings;
        private bool temp_control_detected;
        private int tickMemory;
        private int countupdate;
        /// <summary>
        /// Each helper process gets one Process object, created when the form is and reused for
        /// later runs of that helper.
        /// </summary>
        private Process procExec = new Process();
        private Process procSubSt = new Process();
        private Process procCPanel = new Process();
    }
}
