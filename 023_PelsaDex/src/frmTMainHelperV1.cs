/*
 * Holds process-wide static state for the main form, and a set of methods that save factory
 * calibration values and send the same values to the kernel. The state covers simulation status,
 * menu lists, licence and mode flags, config file paths, DSP acknowledgement strings and
 * signalling events. Each calibration setter first writes its values under one named section of
 * the calibration file, then calls FromUIToKernel with a numeric group index: 1 to 7 for
 * transmitter pulse widths and starts, 0 to 3 for receiver MTL levels. Small helpers compare combo
 * box selections by text and order messages or waypoints by their Time.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TPGEUtilities;
using TPGEMessage;
using System.Xml.Serialization;
using System.Threading;
using DorbeVan;
using AlvaLor;
using System.Net.Sockets;
using System.ServiceProcess;
using TPGEReedSol;
using TalsaVex;
using SYTATIX;
using TPGEExportData;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Fields
        /// <summary>
        /// The simulation starts out suspended until code elsewhere assigns a new status.
        /// </summary>
        public static TPGEUtilities.eRealSimStatus simStatus = TPGEUtilities.eRealSimStatus.eSimulationSuspended;
        public static ArrayList QueueLIFO_currentMenu = new ArrayList();
        public static ArrayList collectionMenus = new ArrayList();
        public static bool IsValidKey = false;
        public static bool DoTTG7000OEMSelect = true;
        private static bool ForceDoTTG7000OEMSelect = false;
        public static bool IsATGTest = false;
        public static bool IsDEMO = true;

        public static bool IsAvidyne = false;


        public static bool GoToSettingsForAllScenarioType = true;
        public static bool MSAddressHexFormat = true;
        public static bool IsScenarioRunning = false;
        /// <summary>
        /// Thirty-three flags, all false until set, so any feature index from 0 to 32 reads as not
        /// included by default.
        /// </summary>
        public static bool[] PKeyIncludeFunctionality = new bool[33];
        /// <summary>
        /// Eight flags, all false at start; valid indexes are 0 to 7.
        /// </summary>
        public static bool[] ReadyVeryLowByEProcessor = new bool[8];
        public static string TTG7000ProductKey = "";
        public static string TPGE7000KernelVersion = "";
        /// <summary>
        /// The path is built once from the executable's startup folder when the type is
        /// initialised, so it does not follow later changes to the working directory.
        /// </summary>
        public static string TTG7000ConfigFile = System.Windows.Forms.Application.StartupPath + "\\Configurations\\TTG.config";
        public static string TTG7000SysSettingFile = System.Windows.Forms.Application.StartupPath + "\\Settings\\TTGSysSettings.config";
        /// <summary>
        /// Both DSP acknowledgement strings start empty.
        /// </summary>
        public static string ExpectACKFromDSP = "";
        public static string CommandACKFromDSP = "";
        public static string ATGPassword = "";
        public static string AFXPassword = "";
        public static byte TTG7000Mode = 0;
        public static byte TxReleaseNumber = 20;    
        public static byte TTG7000GPIBpad = 1;
        public static byte currentMenu = 0;
        public static short SpecialTestNumber = 0;
        /// <summary>
        /// Both events start unsignalled; each Set releases a single waiting thread, and the event
        /// then resets itself.
        /// </summary>
        public static System.Threading.AutoResetEvent doScenarioMember = new AutoResetEvent(false);
        public static System.Threading.AutoResetEvent doMoveToPage = new AutoResetEvent(false);
        public static double ESlevel = 0;

        public static int dataPacketOffset = 0;
        /// <summary>
        /// A private object used as a lock; every lock on it shares this one instance for the whole
        /// process, because it is static.
        /// </summary>
        private static object KernelLock = new object();
        #endregion

        #region Methods and Events

        #region Load
        /// <summary>
        /// Saves the four top Mode S pulse widths, then sends them to the kernel as group 1. The
        /// file entries are written in the order P1, P2, P5, P6, but the kernel call passes P6
        /// before P5, so both orders must stay as they are if either side is edited.
        /// </summary>
        public void SetTopModeSWidthFactoryCalibrationParameters()
        {
            // The wait cursor stays up during the file writes and the kernel call; the default
            // cursor returns only if both finish without throwing.
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P1 Width", TopModeSP1Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P2 Width", TopModeSP2Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P5 Width", TopModeSP5Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P6 Width", TopModeSP6Width.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(1, TopModeSP1Width, TopModeSP2Width, TopModeSP6Width, TopModeSP5Width);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the bottom ATCRBS widths P1 to P4 and sends them as group 2, in the same P1 to P4
        /// order for the file and the kernel.
        /// </summary>
        public void SetBottomATCRBSWidthFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P1 Width", BottomATCRBSP1Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P2 Width", BottomATCRBSP2Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P3 Width", BottomATCRBSP3Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P4 Width", BottomATCRBSP4Width.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(2, BottomATCRBSP1Width, BottomATCRBSP2Width, BottomATCRBSP3Width, BottomATCRBSP4Width);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the bottom Mode S widths and sends them as group 3. As in the top Mode S width
        /// setter, the kernel receives P6 before P5 while the file stores P5 before P6.
        /// </summary>
        public void SetBottomModeSWidthFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P1 Width", BottomModeSP1Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P2 Width", BottomModeSP2Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P5 Width", BottomModeSP5Width.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P6 Width", BottomModeSP6Width.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(3, BottomModeSP1Width, BottomModeSP2Width, BottomModeSP6Width, BottomModeSP5Width);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the top ATCRBS start values P1 to P4 and sends them as group 4, in matching order.
        /// </summary>
        public void SetTopATCRBSStartFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P1 Start", TopATCRBSP1Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P2 Start", TopATCRBSP2Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P3 Start", TopATCRBSP3Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P4 Start", TopATCRBSP4Start.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(4, TopATCRBSP1Start, TopATCRBSP2Start, TopATCRBSP3Start, TopATCRBSP4Start);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the top Mode S start values P2, P5, P6 and SPR, then sends them as group 5. The
        /// kernel order is P2, P6, P5, SPR, so the second and third arguments are swapped compared
        /// with the file order.
        /// </summary>
        public void SetTopModeSStartFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P2 Start", TopModeSP2Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P5 Start", TopModeSP5Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P6 Start", TopModeSP6Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "SPR Start", TopModeSSPRStart.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(5, TopModeSP2Start, TopModeSP6Start, TopModeSP5Start, TopModeSSPRStart);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the bottom ATCRBS start values P1 to P4 and sends them as group 6, in matching
        /// order.
        /// </summary>
        public void SetBottomATCRBSStartFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P1 Start", BottomATCRBSP1Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P2 Start", BottomATCRBSP2Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P3 Start", BottomATCRBSP3Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P4 Start", BottomATCRBSP4Start.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(6, BottomATCRBSP1Start, BottomATCRBSP2Start, BottomATCRBSP3Start, BottomATCRBSP4Start);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Saves the bottom Mode S start values and sends them as group 7, with P6 passed before
        /// P5, as in the top Mode S start setter.
        /// </summary>
        public void SetBottomModeSStartFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P2 Start", BottomModeSP2Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P5 Start", BottomModeSP5Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P6 Start", BottomModeSP6Start.ToString());
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "SPR Start", BottomModeSSPRStart.ToString());
            FromUIToKernel.TransmitterSettings_SetFactoryCalibrationParameters(7, BottomModeSP2Start, BottomModeSP6Start, BottomModeSP5Start, BottomModeSSPRStart);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Receiver setters each store a single MTL entry and pass one value to the kernel. Channel
        /// indexes run 1090 top = 0, 1030 top = 1, 1090 bottom = 2, 1030 bottom = 3.
        /// </summary>
        public void SetLogVideo1090MTLTopFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            // The section name matches the setting name, and the key is always "MTL", so each of
            // the four receiver values lives in its own section.
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1090MTLTop", "MTL", LogVideo1090MTLTop.ToString());
            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(0, LogVideo1090MTLTop);
            this.Cursor = Cursors.Default;
        }
        public void SetLogVideo1030MTLTopFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1030MTLTop", "MTL", LogVideo1030MTLTop.ToString());
            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(1, LogVideo1030MTLTop);
            this.Cursor = Cursors.Default;
        }
        public void SetLogVideo1090MTLBottomFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1090MTLBottom", "MTL", LogVideo1090MTLBottom.ToString());
            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(2, LogVideo1090MTLBottom);
            this.Cursor = Cursors.Default;
        }
        public void SetLogVideo1030MTLBottomFactoryCalibrationParameters()
        {
            this.Cursor = Cursors.WaitCursor;
            GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1030MTLBottom", "MTL", LogVideo1030MTLBottom.ToString());
            FromUIToKernel.ReceiverSettings_SetFactoryCalibrationParameters(3, LogVideo1030MTLBottom);
            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Returns true only when the schema's Mode is exactly 12.
        /// </summary>
        private static bool IsSchemaModeTwelve(TalsaVex.ISchema it)
        {
            return it.Mode == 12;
        }

        #endregion

        /// <summary>
        /// Exact, case-sensitive match against the text of the payload combo's current selection.
        /// If nothing is selected, SelectedItem is null and the ToString call throws a
        /// NullReferenceException.
        /// </summary>
        private bool IsSelectedPayload(string s)
        {
            return s == tcasIntruder.cboPayload.SelectedItem.ToString();
        }

        /// <summary>
        /// Same exact text match as the payload check, against the air/ground state combo, with the
        /// same failure when nothing is selected.
        /// </summary>
        private bool IsSelectedAGState(string s)
        {
            return s == tcasIntruder.cboAGState.SelectedItem.ToString();
        }

        /// <summary>
        /// Produces the same result as IsSelectedPayload for every input.
        /// </summary>
        private bool IsSelectedPayloadItem(string s)
        {
            return s == tcasIntruder.cboPayload.SelectedItem.ToString();
        }

        /// <summary>
        /// Produces the same result as IsSelectedAGState for every input.
        /// </summary>
        private bool IsSelectedAGStateItem(string s)
        {
            return s == tcasIntruder.cboAGState.SelectedItem.ToString();
        }

        /// <summary>
        /// Orders two messages by Time through CompareTo: negative when w1 is earlier, zero when
        /// equal, positive when later. This fits the Comparison&lt;T&gt; shape used for sorting;
        /// messages with equal times return 0, so their relative order after sorting is not fixed
        /// by this method.
        /// </summary>
        private static int CompareMessageTime(BMessage w1, BMessage w2)
        {
            return w1.Time.CompareTo(w2.Time);
        }

        /// <summary>
        /// Orders waypoints by ascending Time. Waypoints with equal Time compare as 0.
        /// </summary>
        private static int CompareWaypointTime(Waypoint w1, Waypoint w2)
        {
            return w1.Time.CompareTo(w2.Time);
        }

        /// <summary>
        /// Gives the same result as CompareWaypointTime for every pair of waypoints.
        /// </summary>
        private static int CompareWaypointTimeForSort(Waypoint w1, Waypoint w2)
        {
            return w1.Time.CompareTo(w2.Time);
        }

        /// <summary>
        /// Gives the same result as CompareWaypointTime for every pair. For example, waypoints at
        /// times 5 and 3 give a positive value, which places the later waypoint second.
        /// </summary>
        private static int CompareWaypointTimeForOrder(Waypoint w1, Waypoint w2)
        {
            return w1.Time.CompareTo(w2.Time);
        }

    }
}
