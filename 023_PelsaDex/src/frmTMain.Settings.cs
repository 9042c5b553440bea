// frmTMain's settings files (shipped under Settings, Configurations and Product beside the program), the values ReadAppConfig takes from them, and the form's state flags.
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Every path is built once, when the type is first used, by appending a
        /// backslash-separated subfolder to Application.StartupPath. The program folder therefore
        /// fixes where all settings files are looked for.
        /// </summary>
        public static string TTG7000FCalibFile = Application.StartupPath + "\\Settings\\TTGFCalib.config";
        public static string TTG7000XPDRSettingFile = Application.StartupPath + "\\Settings\\TTGXPDRSettings.config";
        public static string TTG7000MLatSettingFile = Application.StartupPath + "\\Settings\\TTGMLatSettings.config";
        public static string TTG7000PELRIZAPathLossFile = Application.StartupPath + "\\Settings\\TTGPELRIZAPathLoss.config";
        public static string TTG7000TempFile = Application.StartupPath + "\\Settings\\TTGTemp.config";
        public static string TTG7000RGSFile = Application.StartupPath + "\\Settings\\TTGRGS.config";
        /// <summary>
        /// The serial-number file sits in the Product folder, beside the product key, not under
        /// Settings.
        /// </summary>
        public static string TTG7000PNSNFile = Application.StartupPath + "\\Product\\PNSN.config";
        /// <summary>The kernel's product key file: ReadAppConfig reads it from the kernel's folder when the program runs from a Touchscreen folder.</summary>
        public static string TTG7000ProductFile = Application.StartupPath + "\\Product\\Productkey.config";

        // Factory calibration (TTG7000FCalibFile).
        public short TopATCRBSP1Width, TopATCRBSP2Width, TopATCRBSP3Width, TopATCRBSP4Width;
        public short BottomATCRBSP1Width, BottomATCRBSP2Width, BottomATCRBSP3Width, BottomATCRBSP4Width;
        public short TopATCRBSP1Start, TopATCRBSP2Start, TopATCRBSP3Start, TopATCRBSP4Start;
        public short BottomATCRBSP1Start, BottomATCRBSP2Start, BottomATCRBSP3Start, BottomATCRBSP4Start;
        public short TopModeSP1Width, TopModeSP2Width, TopModeSP5Width, TopModeSP6Width;
        public short BottomModeSP1Width, BottomModeSP2Width, BottomModeSP5Width, BottomModeSP6Width;
        public short TopModeSP2Start, TopModeSP5Start, TopModeSP6Start, TopModeSSPRStart;
        public short BottomModeSP2Start, BottomModeSP5Start, BottomModeSP6Start, BottomModeSSPRStart;
        /// <summary>
        /// The log-video values come as a top and bottom pair for 1090 and another pair for 1030.
        /// </summary>
        public short LogVideo1090MTLTop, LogVideo1090MTLBottom, LogVideo1030MTLTop, LogVideo1030MTLBottom;

        // System settings (TTG7000SysSettingFile) and App.config.
        public bool DoUnitReportToSupplier;
        public bool DoUnitErrorsToSupplier;
        /// <summary>
        /// The address, port and AlignExe start as empty strings rather than null, so they can be
        /// read before any file supplies them.
        /// </summary>
        public string WCFIPAddress = "";
        public string WCFPort = "";
        private string AlignExe = "";

        // State flags.
        private bool ItIsConnectedToDB;
        private bool IsDictionaryLoaded;
        public bool IsDataLogging;
        public bool SDX_RF_OUT_CW;
        private bool IgnoreTouchCtrls;
        private bool WaitingForDSPACK;
        private bool AddToMeasCollectionCmdHexAcknowledgement;
        /// <summary>
        /// ScenarioStartStop clears these two flags, together with the TCAS and UAT mode flags,
        /// while a scenario runs, and sets all four back to true when it stops.
        /// </summary>
        public bool DoTTG7000PELRIZAMode;
        public bool DoTTG7000MRMode;
        private bool DoTTG7000XPDRMode;
        private bool DoTTG7000DMEMode;
        private bool XPDRModeInitialize;
        private bool WaitingForTISISyncronization;
        private bool IsTISIScenario;
        private bool TTGResetErrors;
        private bool PendingRunPeriodicQueriesDMETxMode;
        private bool DMEDoPeriodicQueries;
        private bool DMEGotFrequency;
        private bool CheckingForUATFreqAck;
        private bool OkWebRequest;
        private bool DisplayRcvrData;
        private bool DisplayATELines;
        public bool PopulateBDSTable;
        public bool ScrollThruBDSTable;
        private bool IsSimulationRunning;
        private bool DoAllGensFrequency;
        private bool UnSolicitedDoTTG7000OEMSelect;
        /// <summary>
        /// The expected DSP acknowledgement for transmitter mode starts as an empty string.
        /// </summary>
        private string DSPACKForTransmitterMode = "";
        private double AntennaTopCableLoss;
        private double AntennaBottomCableLoss;
        public TPGEUtilities.eRealSimStatus VCOMStatus;
        /// <summary>
        /// The packet buffer starts as an empty array rather than null, so its Length reads 0
        /// before any packet is stored.
        /// </summary>
        public static byte[] HwexecDataPacketMessage = new byte[0];
    }
}
