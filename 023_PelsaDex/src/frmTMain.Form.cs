// frmTMain's constructor and designer code: the controls, workers and timers the form's code uses, wired to its handlers; the kernel link and the message ring.
using System;
using System.Threading;
using TPGEMessage;

namespace PelsaDex
{
    /// <summary>
    /// Steps of the wake-up agenda that WakeUpStep and WakeUpStepDoing hold. ConnectToKernel moves
    /// the agenda from the kernel step to AccessToDBChecking once a connection is made.
    /// </summary>
    public enum eWakeUpAgenda { KernelConnection, OutSetDefaultDSPAdapterSettings, OutRestartWindows, EnableRawFrameForDSP, Transceivers, AccessToDBChecking, WebRequest, Ready, anEvent }

    public partial class frmTMain
    {
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker back429OwnPosition;
        private System.ComponentModel.BackgroundWorker backDBAccesible;
        private System.ComponentModel.BackgroundWorker backDMESettings;
        private System.ComponentModel.BackgroundWorker backDMETxFreq;
        private System.ComponentModel.BackgroundWorker backDMETxMode;
        private System.ComponentModel.BackgroundWorker backDisplayTargets;
        private System.ComponentModel.BackgroundWorker backHWEXECSendScenarioData;
        private System.ComponentModel.BackgroundWorker backMLatBlockSendData;
        private System.ComponentModel.BackgroundWorker backOwnPosition;
        private System.ComponentModel.BackgroundWorker backRefreshDSPIP;
        private System.ComponentModel.BackgroundWorker backRefreshIP;
        private System.ComponentModel.BackgroundWorker backRefreshPages;
        private System.ComponentModel.BackgroundWorker backSetRxTimeStampMode;
        private System.ComponentModel.BackgroundWorker backSetTxMode;
        private System.ComponentModel.BackgroundWorker backSimulaRePlay;
        private System.ComponentModel.BackgroundWorker backTxBlockSendData;
        private System.ComponentModel.BackgroundWorker backUATDynamicList;
        private System.ComponentModel.BackgroundWorker backWaitHWSendDataComplete;
        private System.ComponentModel.BackgroundWorker backWaitingForDSP;
        private System.ComponentModel.BackgroundWorker backWakeUpAgenda;
        private System.ComponentModel.BackgroundWorker backWebRequest;
        private System.ComponentModel.BackgroundWorker backXPDRSyncTo;
        private System.ComponentModel.BackgroundWorker backXPDRTestSendData;
        private System.Windows.Forms.SplitContainer splitTMain;
        private System.Windows.Forms.Panel panelStatusBar;
        private System.Windows.Forms.PictureBox picIconCompany;
        private System.Windows.Forms.LinkLabel lblZALLENIXWeb;
        private System.Windows.Forms.ProgressBar pbarConnection;
        private System.Windows.Forms.Button cmdCancelConnection;
        private System.Windows.Forms.Button cmdContinue;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.Button cmdTPGTPL;
        private System.Windows.Forms.Button cmdTouch;
        private System.Windows.Forms.PictureBox picExplorer;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.PictureBox picOSK;
        private System.Windows.Forms.PictureBox picSafeRemove;
        private System.Windows.Forms.Timer tmrCheckFanControllerModule;
        private System.Windows.Forms.Timer tmrReadUnitTemperature;
        private System.Windows.Forms.Label lblStandBy;
        private System.Windows.Forms.ProgressBar pbarStandBy;

        private System.IO.StreamWriter sw_mylogfails;
        /// <summary>
        /// A ring of 16384 received kernel messages. ptrRead and ptrWrite index into it, so both
        /// must stay in 0..16383.
        /// </summary>
        public TMessage[] bufferMsgs = new TMessage[16384];
        public int ptrRead;
        public int ptrWrite;
        public bool ptrCircular;
        /// <summary>
        /// Created unsignaled. Each Set releases one waiting thread, and the event then resets
        /// itself.
        /// </summary>
        public AutoResetEvent doInterpret = new AutoResetEvent(false);
        private Parser agentInterpret;
        private Thread threadInterpret;
        private Thread threadDoCommands;
        private eWakeUpAgenda WakeUpStep;
        private eWakeUpAgenda WakeUpStepDoing;
        private bool IsDBAccessible;
        private bool ReConnectToKernelAutoProgramming;

        public frmTMain()
        {
            // The controls are built first, so the later setup steps find them. The two parser
            // threads start last, after the dictionaries and menus are loaded and
            // IsDictionaryLoaded is set.
            InitializeComponent();
            OpenMyAppiLogFails();
            KernelConversationHandle = new TSClientClass(this);
            collectionCommandsToDSP = new System.Collections.ArrayList();
            collectioncmdHexAcknowledgement = new System.Collections.ArrayList();
            collectionDSPIDAcknowledgement = new System.Collections.ArrayList();
            ReadAppConfig();
            myTTG7000Dictionary = new SoltaVel.TDictionary();
            InitializeDictionaries();
            LoadMenus();
            IsDictionaryLoaded = true;
            CreateUtilityTimers();
            CreateNumericTouchControl();
            CreateListTouchControl();
            CreateKBTouchControl();
            agentInterpret = new Parser(this);
            // Both parser threads are background threads, so they do not keep the process alive
            // after the form closes.
            threadInterpret = new Thread(agentInterpret.DoDecoding) { IsBackground = true };
            threadInterpret.Start();
            threadDoCommands = new Thread(agentInterpret.DoCommands) { IsBackground = true };
            threadDoCommands.Start();
        }

        /// <summary>
        /// Every worker is wired to its DoWork handler and, for most, a RunWorkerCompleted handler.
        /// Only backExternalCmdsCompile also reports progress. The status bar is docked at the
        /// bottom with a height of 64. The split container fills the rest: the display on the left
        /// and the menu in the fixed right panel. The row of navigation controls is laid out 80
        /// pixels apart, 75 wide, at y 34. With 11 controls, the last one starts at x 800. Cancel
        /// calls CancelAsync on the agenda, database and web workers. Continue hides itself and
        /// ends the agenda. The agenda itself begins only when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.back429OwnPosition = new System.ComponentModel.BackgroundWorker();
            this.back429OwnPosition.WorkerSupportsCancellation = true;
            this.back429OwnPosition.DoWork += new System.ComponentModel.DoWorkEventHandler(this.back429OwnPosition_DoWork);
            this.back429OwnPosition.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.back429OwnPosition_RunWorkerCompleted);
            this.backABTGReplay = new System.ComponentModel.BackgroundWorker();
            this.backABTGReplay.WorkerSupportsCancellation = true;
            this.backABTGReplay.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backABTGReplay_DoWork);
            this.backABTGReplay.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backABTGReplay_RunWorkerCompleted);
            this.backDBAccesible = new System.ComponentModel.BackgroundWorker();
            this.backDBAccesible.WorkerSupportsCancellation = true;
            this.backDBAccesible.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDBAccesible_DoWork);
            this.backDBAccesible.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDBAccesible_RunWorkerCompleted);
            this.backDMESettings = new System.ComponentModel.BackgroundWorker();
            this.backDMESettings.WorkerSupportsCancellation = true;
            this.backDMESettings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDMESettings_DoWork);
            this.backDMESettings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDMESettings_RunWorkerCompleted);
            this.backDMETxFreq = new System.ComponentModel.BackgroundWorker();
            this.backDMETxFreq.WorkerSupportsCancellation = true;
            this.backDMETxFreq.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDMETxFreq_DoWork);
            this.backDMETxFreq.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDMETxFreq_RunWorkerCompleted);
            this.backDMETxMode = new System.ComponentModel.BackgroundWorker();
            this.backDMETxMode.WorkerSupportsCancellation = true;
            this.backDMETxMode.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDMETxMode_DoWork);
            this.backDMETxMode.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDMETxMode_RunWorkerCompleted);
            this.backXPDRTxMode = new System.ComponentModel.BackgroundWorker();
            this.backXPDRTxMode.WorkerSupportsCancellation = true;
            this.backXPDRTxMode.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backXPDRTxMode_DoWork);
            this.backXPDRTxMode.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backXPDRTxMode_RunWorkerCompleted);
            this.backDisplayTargets = new System.ComponentModel.BackgroundWorker();
            this.backDisplayTargets.WorkerSupportsCancellation = true;
            this.backDisplayTargets.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDisplayTargets_DoWork);
            this.backDisplayTargets.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDisplayTargets_RunWorkerCompleted);
            this.backExportData = new System.ComponentModel.BackgroundWorker();
            this.backExportData.WorkerSupportsCancellation = true;
            this.backExportData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backExportData_DoWork);
            this.backExportData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backExportData_RunWorkerCompleted);
            this.backExternalCmdsCompile = new System.ComponentModel.BackgroundWorker();
            this.backExternalCmdsCompile.WorkerSupportsCancellation = true;
            this.backExternalCmdsCompile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backExternalCmdsCompile_DoWork);
            this.backExternalCmdsCompile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backExternalCmdsCompile_RunWorkerCompleted);
            this.backExternalCmdsCompile.WorkerReportsProgress = true;
            this.backExternalCmdsCompile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backExternalCmdsCompile_ProgressChanged);
            this.backDO260SendScenarioData = new System.ComponentModel.BackgroundWorker();
            this.backDO260SendScenarioData.WorkerSupportsCancellation = true;
            this.backDO260SendScenarioData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDO260SendScenarioData_DoWork);
            this.backDO260SendScenarioData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDO260SendScenarioData_RunWorkerCompleted);
            this.backHWEXECSendScenarioData = new System.ComponentModel.BackgroundWorker();
            this.backHWEXECSendScenarioData.WorkerSupportsCancellation = true;
            this.backHWEXECSendScenarioData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backHWEXECSendScenarioData_DoWork);
            this.backHWEXECSendScenarioData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backHWEXECSendScenarioData_RunWorkerCompleted);
            this.backMLatBlockSendData = new System.ComponentModel.BackgroundWorker();
            this.backMLatBlockSendData.WorkerSupportsCancellation = true;
            this.backMLatBlockSendData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backMLatBlockSendData_DoWork);
            this.backMLatBlockSendData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backMLatBlockSendData_RunWorkerCompleted);
            this.backOwnPosition = new System.ComponentModel.BackgroundWorker();
            this.backOwnPosition.WorkerSupportsCancellation = true;
            this.backOwnPosition.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backOwnPosition_DoWork);
            this.backOwnPosition.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backOwnPosition_RunWorkerCompleted);
            this.backQueueStatusIndicator = new System.ComponentModel.BackgroundWorker();
            this.backQueueStatusIndicator.WorkerSupportsCancellation = true;
            this.backQueueStatusIndicator.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backQueueStatusIndicator_DoWork);
            this.backQueueStatusIndicator.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backQueueStatusIndicator_RunWorkerCompleted);
            this.backRefreshDSPIP = new System.ComponentModel.BackgroundWorker();
            this.backRefreshDSPIP.WorkerSupportsCancellation = true;
            this.backRefreshDSPIP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backRefreshDSPIP_DoWork);
            this.backRefreshDSPIP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backRefreshDSPIP_RunWorkerCompleted);
            this.backRefreshIP = new System.ComponentModel.BackgroundWorker();
            this.backRefreshIP.WorkerSupportsCancellation = true;
            this.backRefreshIP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backRefreshIP_DoWork);
            this.backRefreshIP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backRefreshIP_RunWorkerCompleted);
            this.backRefreshPages = new System.ComponentModel.BackgroundWorker();
            this.backRefreshPages.WorkerSupportsCancellation = true;
            this.backRefreshPages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backRefreshPages_DoWork);
            this.backRestoreClearTables = new System.ComponentModel.BackgroundWorker();
            this.backRestoreClearTables.WorkerSupportsCancellation = true;
            this.backRestoreClearTables.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backRestoreClearTables_DoWork);
            this.backRestoreClearTables.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backRestoreClearTables_RunWorkerCompleted);
            this.backSetRxTimeStampMode = new System.ComponentModel.BackgroundWorker();
            this.backSetRxTimeStampMode.WorkerSupportsCancellation = true;
            this.backSetRxTimeStampMode.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSetRxTimeStampMode_DoWork);
            this.backSetRxTimeStampMode.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSetRxTimeStampMode_RunWorkerCompleted);
            this.backWaitingForHighPwr = new System.ComponentModel.BackgroundWorker();
            this.backWaitingForHighPwr.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWaitingForHighPwr_DoWork);
            this.backWaitingForHighPwr.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWaitingForHighPwr_RunWorkerCompleted);
            this.backSetTxMode = new System.ComponentModel.BackgroundWorker();
            this.backSetTxMode.WorkerSupportsCancellation = true;
            this.backSetTxMode.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSetTxMode_DoWork);
            this.backSetTxMode.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSetTxMode_RunWorkerCompleted);
            this.backSimulaRePlay = new System.ComponentModel.BackgroundWorker();
            this.backSimulaRePlay.WorkerSupportsCancellation = true;
            this.backSimulaRePlay.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSimulaRePlay_DoWork);
            this.backSimulaRePlay.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSimulaRePlay_RunWorkerCompleted);
            this.backTxBlockSendData = new System.ComponentModel.BackgroundWorker();
            this.backTxBlockSendData.WorkerSupportsCancellation = true;
            this.backTxBlockSendData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backTxBlockSendData_DoWork);
            this.backTxBlockSendData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backTxBlockSendData_RunWorkerCompleted);
            this.backUATDynamicList = new System.ComponentModel.BackgroundWorker();
            this.backUATDynamicList.WorkerSupportsCancellation = true;
            this.backUATDynamicList.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backUATDynamicList_DoWork);
            this.backUATDynamicList.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backUATDynamicList_RunWorkerCompleted);
            this.backWaitHWSendDataComplete = new System.ComponentModel.BackgroundWorker();
            this.backWaitHWSendDataComplete.WorkerSupportsCancellation = true;
            this.backWaitHWSendDataComplete.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWaitHWSendDataComplete_DoWork);
            this.backWaitHWSendDataComplete.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWaitHWSendDataComplete_RunWorkerCompleted);
            this.backWaitingForDSP = new System.ComponentModel.BackgroundWorker();
            this.backWaitingForDSP.WorkerSupportsCancellation = true;
            this.backWaitingForDSP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWaitingForDSP_DoWork);
            this.backWaitingForDSP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWaitingForDSP_RunWorkerCompleted);
            this.backWaitingForFS = new System.ComponentModel.BackgroundWorker();
            this.backWaitingForFS.WorkerSupportsCancellation = true;
            this.backWaitingForFS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWaitingForFS_DoWork);
            this.backWaitingForOEM = new System.ComponentModel.BackgroundWorker();
            this.backWaitingForOEM.WorkerSupportsCancellation = true;
            this.backWaitingForOEM.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWaitingForOEM_DoWork);
            this.backWaitingForOEM.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWaitingForOEM_RunWorkerCompleted);
            this.backWakeUpAgenda = new System.ComponentModel.BackgroundWorker();
            this.backWakeUpAgenda.WorkerSupportsCancellation = true;
            this.backWakeUpAgenda.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWakeUpAgenda_DoWork);
            this.backWakeUpAgenda.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWakeUpAgenda_RunWorkerCompleted);
            this.backWebRequest = new System.ComponentModel.BackgroundWorker();
            this.backWebRequest.WorkerSupportsCancellation = true;
            this.backWebRequest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backWebRequest_DoWork);
            this.backWebRequest.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backWebRequest_RunWorkerCompleted);
            this.backXPDRSyncTo = new System.ComponentModel.BackgroundWorker();
            this.backXPDRSyncTo.WorkerSupportsCancellation = true;
            this.backXPDRSyncTo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backXPDRSyncTo_DoWork);
            this.backXPDRSyncTo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backXPDRSyncTo_RunWorkerCompleted);
            this.backXPDRTestSendData = new System.ComponentModel.BackgroundWorker();
            this.backXPDRTestSendData.WorkerSupportsCancellation = true;
            this.backXPDRTestSendData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backXPDRTestSendData_DoWork);
            this.backXPDRTestSendData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backXPDRTestSendData_RunWorkerCompleted);
            this.splitTMain = new System.Windows.Forms.SplitContainer();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelStatusBar = new System.Windows.Forms.Panel();
            this.txtMenuName = new System.Windows.Forms.TextBox();
            this.picIconCompany = new System.Windows.Forms.PictureBox();
            this.lblZALLENIXWeb = new System.Windows.Forms.LinkLabel();
            this.pbarConnection = new System.Windows.Forms.ProgressBar();
            this.cmdCancelConnection = new System.Windows.Forms.Button();
            this.cmdContinue = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.cmdDown = new System.Windows.Forms.Button();
            this.cmdReturn = new System.Windows.Forms.Button();
            this.cmdTPGTPL = new System.Windows.Forms.Button();
            this.cmdTouch = new System.Windows.Forms.Button();
            this.picERROR = new System.Windows.Forms.PictureBox();
            this.picExplorer = new System.Windows.Forms.PictureBox();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.picOSK = new System.Windows.Forms.PictureBox();
            this.picSafeRemove = new System.Windows.Forms.PictureBox();
            this.cmdRMT = new System.Windows.Forms.Button();
            this.lblStandBy = new System.Windows.Forms.Label();
            this.pbarStandBy = new System.Windows.Forms.ProgressBar();
            this.tmrCheckFanControllerModule = new System.Windows.Forms.Timer(this.components);
            this.tmrReadUnitTemperature = new System.Windows.Forms.Timer(this.components);
            this.tmrCheckFanControllerModule.Tick += new System.EventHandler(this.tmrCheckFanControllerModule_Tick);
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            this.cmdReturn.Click += new System.EventHandler(this.cmdReturn_Click);
            this.cmdTPGTPL.Click += new System.EventHandler(this.cmdTPGTPL_Click);
            this.cmdTouch.Click += new System.EventHandler(this.cmdTouch_Click);
            this.picExplorer.Click += new System.EventHandler(this.picExplorer_Click);
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            this.picOSK.Click += new System.EventHandler(this.picOSK_Click);
            this.picSafeRemove.Click += new System.EventHandler(this.picSafeRemove_Click);
            this.picERROR.VisibleChanged += new System.EventHandler(this.picERROR_VisibleChanged);
            this.splitTMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitTMain.Panel2.Controls.Add(this.panelMenu);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplay.AutoScroll = true;
            this.splitTMain.Panel1.Controls.Add(this.panelDisplay);
            this.panelStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatusBar.Height = 64;
            this.panelStatusBar.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtMenuName, this.pbarConnection, this.cmdCancelConnection, this.cmdContinue,
                this.cmdUp, this.cmdDown, this.cmdReturn, this.cmdTPGTPL, this.cmdTouch, this.picERROR, this.picExplorer, this.picHelp, this.picOSK, this.picSafeRemove, this.cmdRMT, this.lblStandBy, this.pbarStandBy });
            this.panelMenu.Controls.Add(this.picIconCompany);
            this.panelMenu.Controls.Add(this.lblZALLENIXWeb);
            this.txtMenuName.ReadOnly = true;
            this.txtMenuName.Width = 400;
            this.pbarConnection.Left = 410;
            this.pbarConnection.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.cmdCancelConnection.Left = 520;
            this.cmdCancelConnection.Text = "Cancel";
            this.cmdContinue.Left = 600;
            this.cmdContinue.Text = "Continue";
            this.cmdContinue.Enabled = false;
            this.cmdCancelConnection.Click += (s, e) => { this.backWakeUpAgenda.CancelAsync(); this.backDBAccesible.CancelAsync(); this.backWebRequest.CancelAsync(); };
            this.cmdContinue.Click += (s, e) => { this.cmdContinue.Visible = false; this.EndOfWakeUpAgenda(); };
            this.lblZALLENIXWeb.Top = 120;
            this.picSafeRemove.Visible = false;
            this.lblStandBy.Left = 680;
            this.lblStandBy.AutoSize = true;
            this.lblStandBy.Visible = false;
            this.pbarStandBy.Left = 820;
            this.pbarStandBy.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbarStandBy.Visible = false;
            this.picERROR.Visible = false;
            this.picERROR.Tag = "";
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.splitTMain);
            this.Controls.Add(this.panelStatusBar);
            this.splitTMain.SplitterDistance = 640;
            // the navigation buttons and pictures in a row under the wake-up's controls
            this.cmdUp.Text = "Up";
            this.cmdDown.Text = "Down";
            this.cmdReturn.Text = "Return";
            this.cmdTPGTPL.Text = "TPG/TPL";
            this.cmdTouch.Text = "Touch";
            int x = 0;
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.cmdUp, this.cmdDown, this.cmdReturn, this.cmdTPGTPL, this.cmdTouch,
                this.cmdRMT, this.picERROR, this.picExplorer, this.picHelp, this.picOSK, this.picSafeRemove })
            {
                c.SetBounds(x, 34, 75, 26);
                x += 80;
            }
            this.KeyPreview = true;
            this.Name = "frmTMain";
            this.Text = "Touch Screen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTMain_KeyDown);
            this.Shown += (s, e) => this.BeginWakeUpAgenda();
        }

        /// <summary>
        /// Matches ShowErrorIndicator, so the call can be queued on the form's thread through
        /// BeginInvoke.
        /// </summary>
        public delegate void ShowErrorIndicatorDelegate(System.Windows.Forms.Control ctrl, string msg, string strvalue, bool writetolog);

        /// <summary>
        /// Writes a failure, with date and time, to the fail log; called off the UI thread it is
        /// posted to the form's thread.
        /// </summary>
        public void ShowErrorIndicator(System.Windows.Forms.Control ctrl, string msg, string strvalue, bool writetolog)
        {
            // Tests the passed control's thread. When a marshal is needed, the call is reposted
            // through the form, which queues it and returns without waiting.
            if (!ctrl.InvokeRequired)
            {
                // Writes only when the caller asks for it and the fail log stream is open.
                if (writetolog && (sw_mylogfails != null) && (sw_mylogfails.BaseStream != null))
                {
                    // Each line has the short date, a comma, the long time, and then the message.
                    // Flush pushes each failure to the file at once.
                    sw_mylogfails.WriteLine(DateTime.Now.ToShortDateString() + ", " + DateTime.Now.ToLongTimeString() + " " + msg);
                    sw_mylogfails.Flush();
                }
            }
            else
            {
                this.BeginInvoke(new ShowErrorIndicatorDelegate(ShowErrorIndicator), new object[] { ctrl, msg, strvalue, writetolog });
            }
        }

        /// <summary>
        /// True only when the kernel client socket exists and reports itself connected.
        /// </summary>
        private bool KernelConnected()
        {
            return (KernelConversationHandle.sClient != null) && KernelConversationHandle.sClient.Connected;
        }

        /// <summary>
        /// One pass of the wake-up agenda's kernel step: connects, starts reading the kernel's
        /// frames and moves the agenda on; while the kernel does not answer it waits a second.
        /// </summary>
        private void ConnectToKernel()
        {
            // On success, reading of the kernel's frames starts before the agenda moves on to the
            // database check.
            if (KernelConversationHandle.connectToTCPServer())
            {
                KernelConversationHandle.clientTCPRead();
                WakeUpStep = eWakeUpAgenda.AccessToDBChecking;
            }
            else
            {
                // When the connection fails, WakeUpStep is left unchanged and the calling thread
                // blocks for one second.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Sends one message to the kernel: sync, source, length (high, low), message ID, sub-ID,
        /// packet and checksum; the length counts the packet, both IDs and the checksum.
        /// </summary>
        public static void FromUIToKernel_SendMessage(TMessage message)
        {
            // With no live connection the message is dropped silently.
            if ((KernelConversationHandle == null) || (KernelConversationHandle.sClient == null) || !KernelConversationHandle.sClient.Connected)
                return;
            // A null packet is sent as an empty one, so the length and the copy below still work.
            if (message.Packet == null)
                message.Packet = new byte[0];
            // Length counts the packet, the ID, the sub-ID and the checksum. For example, a 5-byte
            // packet gives Length 8 and a 12-byte frame with the checksum at index 11.
            message.Length = (ushort)(message.Packet.Length + 3);
            // The checksum is set after Length, so whatever GetChecksum reads already holds the
            // final length.
            message.Checksum = message.GetChecksum();
            byte[] frame = new byte[message.Length + 4];
            frame[0] = message.SyncChr;
            frame[1] = message.SourceChr;
            // The length is sent high byte first. For example, 300 (0x012C) goes out as 0x01, then
            // 0x2C.
            frame[2] = (byte)((message.Length & 0xFF00) >> 8);
            frame[3] = (byte)(message.Length & 0x00FF);
            frame[4] = message.MessageID;
            frame[5] = message.MessageSubID;
            // The packet fills bytes 6 up to the checksum byte.
            Buffer.BlockCopy(message.Packet, 0, frame, 6, message.Packet.Length);
            frame[frame.Length - 1] = message.Checksum;
            // Writers that lock on the same handle cannot interleave their frames on the socket.
            lock (KernelConversationHandle)
            {
                KernelConversationHandle.clientTCPWrite(frame);
            }
        }
    }
}
