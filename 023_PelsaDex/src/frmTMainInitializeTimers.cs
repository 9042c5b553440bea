/*
 * Loads start-up settings, keeps the own-aircraft values in step with the database, runs two
 * one-second timers and switches Windows shell policies on or off for the current user.
 * ReadAppConfig fills the kernel connection fields, the path-loss lists, the BITE pulse timings
 * and the decrypted passwords from the application config and several path-named files, with fixed
 * defaults for the boolean and short settings. CreateUtilityTimers builds both timers disabled.
 * BeginConversationWithKernel logs in to the kernel and then enables only the background timer,
 * whose handler polls the kernel and the database depending on which screen panelDisplay holds.
 * The registry helpers come in pairs: one writes a policy value and the other removes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using GarneVik;
using DorbeVan;
using TPGEExportData;
using TPGEMessage;
using SYTATIX;
using TalsaVex;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain
    {
        #region "Read App & AppConfig File"
        /// <summary>
        /// Runs top to bottom with no overall try/catch, so a value that Convert cannot parse, or
        /// an impossible calibration date, stops it part way and leaves every later field at its
        /// previous value. Only the boolean and short settings use TryParse with a fixed default.
        /// </summary>
        private void ReadAppConfig()
        {
            // lpbIsSet and lpsWidth are shared out-targets for every TryParse below; each result
            // is read at once, so reusing them carries nothing from one setting to the next.
            bool lpbIsSet = false;
            short lpsWidth = 0;
        #region "Kernel"
            // TrimEnd removes only trailing spaces, so leading spaces or tabs stay in the address.
            KernelConversationHandle.ipAddress = ApplicationConfig.GetConfigValue("Kernel", "IPAddress").TrimEnd(' ');
            // Convert.ToInt32 throws FormatException for non-numeric text, which ends
            // ReadAppConfig here before any later setting is read.
            KernelConversationHandle.portNumber = Convert.ToInt32(ApplicationConfig.GetConfigValue("Kernel", "PortNumber"));
            // Only the address and port come from config; the transport is fixed to TCP with a
            // non-blocking receiver and no optimistic connection.
            KernelConversationHandle.protocolType = System.Net.Sockets.ProtocolType.Tcp;
            KernelConversationHandle.blockingReceiver = false;
            KernelConversationHandle.optimisticConnection = false;
        #endregion "Kernel"
        #region "Chamber"
            // The eight chamber path losses are added as text in 45-degree steps, so among these
            // eight the n-th added is the value for n*45 degrees, e.g. the third added (n = 2) is
            // PathLoss90.
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss0"));
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss45"));
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss90"));
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss135"));
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss180"));
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss225"));
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss270"));
            mytools.ChamberPathLoss.Add(ApplicationConfig.GetConfigValue("Chamber", "PathLoss315"));
        #endregion
        #region "Select OEM Adjust"
            // The OEM name, the scope ports and the ATE source below are turned into indexes by
            // mytools lookups rather than kept as text.
            mytools.OEMSelectIndex = mytools.GetOEM(ApplicationConfig.GetConfigValue("OEM", "Name").TrimEnd(' '));           
        #endregion "Select OEM Adjust"
        #region "Scope"
            mytools.ScopePort1Index = mytools.GetScopeIndex(ApplicationConfig.GetConfigValue("Scope", "Port1").TrimEnd(' '));
            mytools.ScopePort2Index = mytools.GetScopeIndex(ApplicationConfig.GetConfigValue("Scope", "Port2").TrimEnd(' '));
        #endregion "Scope"
        #region "ATESource"
            mytools.ATELineSourceIndex = mytools.GetATESourceIndex(ApplicationConfig.GetConfigValue("ATESource", "Name").TrimEnd(' '));
        #endregion "ATESource"
        #region "TTG7000"
            // From here on, values come from named files through GetConfigValueFromPathName
            // instead of from the application config.
            myVersions.SW = ApplicationConfig.GetConfigValueFromPathName(TTG7000ConfigFile, "SW", "Version");
            myVersions.SN = ApplicationConfig.GetConfigValueFromPathName(TTG7000PNSNFile, "SN", "Value");
            myVersions.PN = ApplicationConfig.GetConfigValueFromPathName(TTG7000PNSNFile, "PN", "Value");
            temp_setpoint = Convert.ToDouble(ApplicationConfig.GetConfigValueFromPathName(TTG7000TempFile, "TSP", "Value"));
            temp_kp = Convert.ToDouble(ApplicationConfig.GetConfigValueFromPathName(TTG7000TempFile, "TKP", "Value"));
            temp_ki = Convert.ToDouble(ApplicationConfig.GetConfigValueFromPathName(TTG7000TempFile, "TKI", "Value"));
            temp_kd = Convert.ToDouble(ApplicationConfig.GetConfigValueFromPathName(TTG7000TempFile, "TKD", "Value"));
            // The path-loss file is seeded from the config file only when it does not yet exist,
            // so later edits to the path-loss file are kept across restarts.
            if (!File.Exists(TTG7000PELRIZAPathLossFile))
            {
                File.Copy(TTG7000PELRIZAConfigFile, TTG7000PELRIZAPathLossFile, true);
            }
            // Path losses are added T1 to T4 and then B1 to B4, so within this group the first
            // four entries are the T values and the last four are the B values.
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "T1"));
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "T2"));
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "T3"));
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "T4"));
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "B1"));
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "B2"));
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "B3"));
            mytools.PELRIZAPathLoss.Add(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAPathLossFile, "PathLoss", "B4"));
            // The date is built from three integers; a month outside 1..12 or a day past the end
            // of the month, such as Month 2 with Day 30, throws ArgumentOutOfRangeException.
            verylowCalFrom = new DateTime(Convert.ToInt32(ApplicationConfig.GetConfigValueFromPathName(TTG7000TGSettingsFile, "VeryLowCalFrom", "Year")),
                                          Convert.ToInt32(ApplicationConfig.GetConfigValueFromPathName(TTG7000TGSettingsFile, "VeryLowCalFrom", "Month")),
                                          Convert.ToInt32(ApplicationConfig.GetConfigValueFromPathName(TTG7000TGSettingsFile, "VeryLowCalFrom", "Day")));
            // Each flag falls back when TryParse fails, that is when the text is missing or is not
            // "true" or "false" (case ignored). Touch controls and hexadecimal Mode S addresses
            // default to on, and the two supplier reports default to off.
            ActivatedTouchCtrls = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "Touch", "Enable"), out lpbIsSet) ? lpbIsSet : true;
            MSAddressHexFormat = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "MSAddressFormat", "Hexadecimal"), out lpbIsSet) ? lpbIsSet : true;
            DoUnitReportToSupplier = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "Status"), out lpbIsSet) ? lpbIsSet : false;
            DoUnitErrorsToSupplier = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "LogErrors"), out lpbIsSet) ? lpbIsSet : false;
            WCFIPAddress = ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "IPAddress");
            WCFPort = ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "Report", "Port");
            // Both passwords are stored encrypted and are decrypted here with the literal key
            // passed as the second argument; lcEncrypt is reused for the second one.
            string lcEncrypt = ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "Password", "ATG");
            ATGPassword = DataEncryptor.StringCipher.Decrypt(lcEncrypt, "CIPHER_KEY_PLACEHOLDER");
            lcEncrypt = ApplicationConfig.GetConfigValueFromPathName(TTG7000SysSettingFile, "Password", "ARX");
            AFXPassword = DataEncryptor.StringCipher.Decrypt(lcEncrypt, "CIPHER_KEY_PLACEHOLDER");
            // Touchscreen is swapped for Kernel whatever its case, the rest of the path kept as it
            // is. The product key is therefore read from the kernel's file.
            TTG7000ProductKey = ApplicationConfig.GetConfigValueFromPathName(System.Text.RegularExpressions.Regex.Replace(TTG7000ProductFile, "Touchscreen", "Kernel", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "Product", "ProductKey");
            // A failure while reading the Touch FileName entry is caught and replaced by a fixed
            // executable name, so a missing entry does not stop the BITE settings below from
            // loading.
            try
            {
                AlignExe = ApplicationConfig.GetConfigValue("Touch", "FileName").TrimEnd(' ');
            }
            catch (Exception GetConfigErr)
            {
                string lcString = GetConfigErr.Message;
                AlignExe = "EloVa.exe";
            }
#endregion
        #region "BITE"
            #region "TopATC-RBSWidth"
            // Every BITE width and start below uses short.TryParse with a default of 0. Text that
            // is not a whole number, or lies outside -32768..32767 (e.g. 40000), yields the
            // default instead of throwing.
            TopATCRBSP1Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P1 Width"), out lpsWidth) ? lpsWidth : (short)0;
            TopATCRBSP2Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P2 Width"), out lpsWidth) ? lpsWidth : (short)0;
            TopATCRBSP3Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P3 Width"), out lpsWidth) ? lpsWidth : (short)0;
            TopATCRBSP4Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSWidth", "P4 Width"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "TopATC-RBSWidth"
            #region "BottomATC-RBSWidth"
            BottomATCRBSP1Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P1 Width"), out lpsWidth) ? lpsWidth : (short)0;
            BottomATCRBSP2Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P2 Width"), out lpsWidth) ? lpsWidth : (short)0;
            BottomATCRBSP3Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P3 Width"), out lpsWidth) ? lpsWidth : (short)0;
            BottomATCRBSP4Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSWidth", "P4 Width"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "BottomATC-RBSWidth"
            #region "TopATC-RBSStart"
            TopATCRBSP1Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P1 Start"), out lpsWidth) ? lpsWidth : (short)0;
            TopATCRBSP2Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P2 Start"), out lpsWidth) ? lpsWidth : (short)0;
            TopATCRBSP3Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P3 Start"), out lpsWidth) ? lpsWidth : (short)0;
            TopATCRBSP4Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopATCRBSStart", "P4 Start"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "TopATC-RBSStart"
            #region "BottomATC-RBSStart"
            BottomATCRBSP1Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P1 Start"), out lpsWidth) ? lpsWidth : (short)0;
            BottomATCRBSP2Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P2 Start"), out lpsWidth) ? lpsWidth : (short)0;
            BottomATCRBSP3Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P3 Start"), out lpsWidth) ? lpsWidth : (short)0;
            BottomATCRBSP4Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomATCRBSStart", "P4 Start"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "BottomATC-RBSStart"
            #region "TopModeSWidth"
            // The Mode S width groups read P1, P2, P5 and P6, while the Mode S start groups below
            // read P2, P5, P6 and SPR, with no P1 start.
            TopModeSP1Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P1 Width"), out lpsWidth) ? lpsWidth : (short)0;
            TopModeSP2Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P2 Width"), out lpsWidth) ? lpsWidth : (short)0;
            TopModeSP5Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P5 Width"), out lpsWidth) ? lpsWidth : (short)0;
            TopModeSP6Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSWidth", "P6 Width"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "TopModeSWidth"
            #region "BottomModeSWidth"
            BottomModeSP1Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P1 Width"), out lpsWidth) ? lpsWidth : (short)0;
            BottomModeSP2Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P2 Width"), out lpsWidth) ? lpsWidth : (short)0;
            BottomModeSP5Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P5 Width"), out lpsWidth) ? lpsWidth : (short)0;
            BottomModeSP6Width = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSWidth", "P6 Width"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "BottomModeSWidth"
            #region "TopModeSStart"
            TopModeSP2Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P2 Start"), out lpsWidth) ? lpsWidth : (short)0;
            TopModeSP5Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P5 Start"), out lpsWidth) ? lpsWidth : (short)0;
            TopModeSP6Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "P6 Start"), out lpsWidth) ? lpsWidth : (short)0;
            TopModeSSPRStart = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "TopModeSStart", "SPR Start"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "TopModeSStart"
            #region "BottomModeSStart"
            BottomModeSP2Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P2 Start"), out lpsWidth) ? lpsWidth : (short)0;
            BottomModeSP5Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P5 Start"), out lpsWidth) ? lpsWidth : (short)0;
            BottomModeSP6Start = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "P6 Start"), out lpsWidth) ? lpsWidth : (short)0;
            BottomModeSSPRStart = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "BottomModeSStart", "SPR Start"), out lpsWidth) ? lpsWidth : (short)0;
            #endregion "BottomModeSStart"
            #region "LogVideo1090MTL"
            // When unreadable, the MTL settings default to 410 for top and 440 for bottom, unlike
            // the zero default of the pulse timings.
            LogVideo1090MTLTop = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1090MTLTop", "MTL"), out lpsWidth) ? lpsWidth : (short)410; 
            LogVideo1090MTLBottom = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1090MTLBottom", "MTL"), out lpsWidth) ? lpsWidth : (short)440;
            #endregion "LogVideo1090MTL"
            #region "LogVideo1030MTL"
            LogVideo1030MTLTop = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1030MTLTop", "MTL"), out lpsWidth) ? lpsWidth : (short)410;
            LogVideo1030MTLBottom = short.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000FCalibFile, "LogVideo1030MTLBottom", "MTL"), out lpsWidth) ? lpsWidth : (short)440;
            #endregion "LogVideo1030MTL"
            #region "RGS"
            // The RGS version is kept as raw text in myVersions, next to SW, SN and PN.
            myVersions.RGS2000 = ApplicationConfig.GetConfigValueFromPathName(TTG7000RGSFile, "RGS", "Version");
            #endregion
        #endregion "BITE"
        }
        #endregion
        private void InitializeDictionaries()
        {
            // Delegates entirely to TTG7000WP_AddItems on the shared dictionary object.
            myTTG7000Dictionary.TTG7000WP_AddItems();
        }
        /// <summary>
        /// Copies the own-aircraft values in mytools onto the traffic display, so those fields must
        /// be set first; ReadOwnAircraftPosition and TCASOwnAircraftPosition call it only after
        /// doing so.
        /// </summary>
        private void InitializeTrafficDisplay()
        {
            tcasdisplayScreen.trafficDisplay.numAltitude.Value = mytools.OwnAltitude;
            tcasdisplayScreen.trafficDisplay.numLatitude.Value = mytools.OwnLatitude;
            tcasdisplayScreen.trafficDisplay.numLongitude.Value = mytools.OwnLongitude;
            // The heading is passed through AdjustTrackTo180Interval for display, while
            // mytools.OwnHeading keeps the unadjusted value.
            tcasdisplayScreen.trafficDisplay.numHeading.Value = mytools.AdjustTrackTo180Interval(mytools.OwnHeading);
            // The hexadecimal flag read in ReadAppConfig selects HEX and otherwise octal, so
            // ReadAppConfig must run first for the configured format to show.
            tcasdisplayScreen.trafficDisplay.MSAddressFormat = (MSAddressHexFormat) ? TPGEUtilities.eMSAddressFormat.HEX : TPGEUtilities.eMSAddressFormat.OCT; ;
        }
        /// <summary>
        /// Checks the database link and caches the result in ItIsConnectedToDB. Only when connected
        /// does it load the full own-aircraft state, refresh the traffic display, clear the
        /// receiver ATE table and set the trap mask; when disconnected nothing else changes.
        /// </summary>
        private void ReadOwnAircraftPosition()
        {
            ItIsConnectedToDB = myContainer.IsConnectedToDB();
            if (ItIsConnectedToDB)
            {
                #region "Initialize Aircraft Altitude, Latitude, Longitude Components"
                mytools.OwnAltitude = myContainer.GetOwnAltitude();
                mytools.OwnLatitude = myContainer.GetOwnLatitude();
                mytools.OwnLongitude = myContainer.GetOwnLongitude();
                mytools.OwnNSVelocity = myContainer.GetOwnNSVelocity();
                mytools.OwnEWVelocity = myContainer.GetOwnEWVelocity();
                mytools.OwnVerticalRate = myContainer.GetOwnVerticalRate();
                mytools.OwnModeSAA = myContainer.GetOwnModeSAddress();
                mytools.OwnHeading = myContainer.GetOwnHeading();
                myContainer.SetRelativeTime(Convert.ToInt16(IsRcvdSetToRelativeTime));
                InitializeTrafficDisplay();
                #endregion
                #region "Rcvr ATE Lines- we need to clear here since we are sending the clean RcvdMessages"
                ClearRcvrATELinesTable();
                myContainer.SetTrapMask(1);
                #endregion
            }
        }
        /// <summary>
        /// Takes own position from the MLAT dataset instead of the database: table 2, row 0,
        /// columns 12, 13 and 14 give altitude, latitude and longitude, each 0.0 when its text is
        /// not a number. Velocities and heading are zeroed, and the traffic display is not
        /// refreshed here. Nothing happens when tpgemlat is null.
        /// </summary>
        private void MLatOwnAircraftPosition()
        {
            double lpdValue = 0f;
            if (tpgemlat != null)
            {
                // An empty table 2 makes Rows[0] throw IndexOutOfRangeException, which this method
                // does not catch.
                DataRow dr = tpgemlat.datasetMLAT.Tables[2].Rows[0];
                mytools.OwnAltitude = double.TryParse(dr[12].ToString(), out lpdValue) ? lpdValue : 0.0;
                mytools.OwnLatitude = double.TryParse(dr[13].ToString(), out lpdValue) ? lpdValue : 0.0; 
                mytools.OwnLongitude = double.TryParse(dr[14].ToString(), out lpdValue) ? lpdValue : 0.0;
                mytools.OwnNSVelocity = 0.0;
                mytools.OwnEWVelocity = 0.0;
                mytools.OwnVerticalRate = 0.0;
                mytools.OwnHeading = 0.0;
            }
        }
        /// <summary>
        /// Makes the same reads as ReadOwnAircraftPosition without re-checking the link, relying on
        /// the ItIsConnectedToDB value cached there. It neither reloads the Mode S address nor
        /// clears the ATE table.
        /// </summary>
        private void TCASOwnAircraftPosition()
        {
            if (ItIsConnectedToDB)
            {
                #region "Initialize Aircraft Altitude, Latitude, Longitude Components"
                mytools.OwnAltitude = myContainer.GetOwnAltitude();
                mytools.OwnLatitude = myContainer.GetOwnLatitude();
                mytools.OwnLongitude = myContainer.GetOwnLongitude();
                mytools.OwnNSVelocity = myContainer.GetOwnNSVelocity();
                mytools.OwnEWVelocity = myContainer.GetOwnEWVelocity();
                mytools.OwnVerticalRate = myContainer.GetOwnVerticalRate();
                mytools.OwnHeading = myContainer.GetOwnHeading();
                myContainer.SetRelativeTime(Convert.ToInt16(IsRcvdSetToRelativeTime));
                InitializeTrafficDisplay();
                #endregion
            }
        }
        /// <summary>
        /// Runs on each tick of the BackGroundOperations timer, set to 1000 ms. With no
        /// SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool thread, so
        /// this runs off the UI thread, and a tick that takes longer than a second can overlap the
        /// next. Each section checks its own condition, so one tick may make several kernel and
        /// database calls; any exception ends the rest of the tick and is shown through
        /// ShowErrorIndicator.
        /// </summary>
        public void HandleBackGroundOperationsTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                //*****************************************************************************************************************
                //* Report the block transmission runtime to the Kernel
                //*****************************************************************************************************************
                if(swatchtxblock.IsRunning)
                {
                    // The milliseconds are divided as whole numbers before the cast, so 2999 ms
                    // reports 2 seconds; nothing is sent while the stopwatch is stopped.
                    FromUIToKernel.BlockTransmission_Runtime((int)(swatchtxblock.ElapsedMilliseconds/1000)); // < --------
                }
                //*****************************************************************************************************************
                //* Clean Memory from time to time 
                //*****************************************************************************************************************
                tickMemory += 5;
                // tickMemory grows by 5 per tick, so starting from 0 it first exceeds 300 at 305
                // on the 61st tick, about once a minute at a 1000 ms interval, and is then reset.
                if(tickMemory > 300)
                {
                    Memory.ReduceMemory();
                    tickMemory = 0;
                }
                //*****************************************************************************************************************
                //* Rcvr Operations while Table For Received Squitters is running
                //*****************************************************************************************************************
                if ((panelDisplay.Controls.Count > 0) && panelDisplay.Controls.Contains(this.tcasrcvrScreen))
                {
                    // While the receiver screen is shown, TxRFRcvd_Activity is sent on every tick,
                    // but the last squitters are read from the database only while DisplayRcvrData
                    // is set.
                    FromUIToKernel.TxRFRcvd_Activity(); //  Kernel <-----
                    if(DisplayRcvrData)
                    {
                        FromUIToDB_ReadLastRcvdSquitters(); // DataBase <-------
                    }
                }
                //*****************************************************************************************************************
                //* DO-260 Operations while Table For Received Squitters is running
                //*****************************************************************************************************************
                if ((panelDisplay.Controls.Count > 0) && panelDisplay.Controls.Contains(this.tpgeTxDO260) && tpgeTxDO260.chkStartStop.Checked)
                {
                    // The DO-260 screen triggers the same kernel call only while its start/stop
                    // box is checked.
                    FromUIToKernel.TxRFRcvd_Activity(); //  Kernel <-----
                }
                //*******************************************************************************************************************************
                //*  Scope Operations while the scope screen is displayed and no one-shot measurement is busy                                   *
                //*******************************************************************************************************************************
                if (panelDisplay.Controls.Count > 0 && panelDisplay.Controls.Contains(currentScope))
                {
                    // The scope screen skips the kernel call while a one-shot measurement worker
                    // is busy, and also whenever the processor is TPGETALKER.
                    if (backMeasOneShot == null || (backMeasOneShot != null && !backMeasOneShot.IsBusy)) 
                    {
                        if (WhichEProcessor != TPGEUtilities.eEProcessor.TPGETALKER)
                        {
                            FromUIToKernel.TxRFRcvd_Activity(); //  Kernel <-----
                        }
                    }
                }
                //*******************************************************************************************************************************
                //* ATE Operations while Table For Received ATE Lineas is running
                //*******************************************************************************************************************************
                if ((panelDisplay.Controls.Count > 0) && panelDisplay.Controls.Contains(this.tcasATELines) && DisplayATELines)
                {
                   // ATE lines are read from the database only while that screen is shown and
                   // DisplayATELines is set.
                   FromUIToDB_ATELInes_ReadLastLines(); // DataBase <------
                }
                //*****************************************************************************************************************
                //* Add Control While TG connection is missing
                //*****************************************************************************************************************
                if (tcasATGMode != null)
                {
                    // Once a stopwatch has run for 10000 ms or more, its action repeats on every
                    // tick until the stopwatch is stopped or restarted; here that action sets the
                    // connection status control to "1".
                    if (watchTGConnection.IsRunning && watchTGConnection.ElapsedMilliseconds >= 10000)
                    {
                        RefreshControls(tcasATGMode.numConnectionStatus, "", 1.ToString(), "", null);

                    }
                    if (watchTGInactive.IsRunning && watchTGInactive.ElapsedMilliseconds >= 10000)
                    {
                        // watchTGInactive also drives the Simula timeout below, so one stopwatch
                        // serves both modes.
                        ABTG_CheckInactiveIntruders();
                    }
                }
                //*****************************************************************************************************************
                //*  Check the Intruders Squitters table from time to time
                //*****************************************************************************************************************
                if (tcasRTCAMode != null)
                {
                    // DO-317 targets are read only while a simulation runs, and only when
                    // tcasRTCAMode exists.
                    if (IsSimulationRunning)
                    {
                        FromUIToDB_ReadDO317Targets(); // DataBase <------
                    }
                }
                //*****************************************************************************************************************
                //*  Check the Intruders Squitters table from time to time
                //*****************************************************************************************************************
                if (tpgeSimMode != null)
                {
                    if (IsSimulationRunning)
                    {
                        // Targets are read only while the simulation runs, but the inactive
                        // timeout below is checked whatever the value of IsSimulationRunning.
                        FromUIToDB_ReadSimulaTargets(); // DataBase <-------
                    }
                    //*****************************************************************************************************************
                    //*  Add Control to time out all Inactive Intruders in Simula 
                    //*****************************************************************************************************************
                    if (watchTGInactive.IsRunning && watchTGInactive.ElapsedMilliseconds >= 10000)
                    {
                        Simula_AllInactiveIntruders();
                    }
                }
            }
            catch (Exception bgoEx)
            {
                // The message is prefixed with the operation name; the tick ends here, and the
                // timer keeps firing because its AutoReset stays at the default.
                this.ShowErrorIndicator(txtMenuName, "Background Operations - " + bgoEx.Message, "Commands Failed", true);
            }
        }
        /// <summary>
        /// Sends one Mode S intruder update of NumBytes to the kernel when the HWEXEC packet holds
        /// enough data past dataPacketOffset. The signal count is the scenario's numDynamic minus
        /// an offset chosen by the special test: 4 for test 8, 5 for test 9, 2 for test 24 and none
        /// otherwise.
        /// </summary>
        public void DoHwexecModeSIntruderUpdate()
        {
            int lpiSigType = 0;
            if (currentScenario != null)
            {
                switch (SpecialTestNumber)
                {
                    case 8: lpiSigType = (int)(currentScenario.numDynamic.Value - 4); break;
                    case 9: lpiSigType = (int)(currentScenario.numDynamic.Value - 5); break;
                    case 24: lpiSigType = (int)(currentScenario.numDynamic.Value - 2); break;
                    default: lpiSigType = (int)(currentScenario.numDynamic.Value); break;
                }
                // Each signal takes 7*10 = 70 bytes; for test 8 with numDynamic 6 this gives 2
                // signals and 140 bytes.
                int NumBytes = lpiSigType * 7 * 10;
                // The update is sent only if dataPacketOffset + NumBytes fits in the packet. With
                // a 500-byte packet and an offset of 400, 140 bytes gives 540 > 500, so nothing is
                // sent and countupdate does not change.
                if (((HwexecDataPacketMessage.Length) >= (dataPacketOffset + NumBytes)))
                {
                    FromUIToKernel.HWEXEC_ModeSIntruderUpdate(NumBytes);
                    countupdate = countupdate + 1;
                }
            }
        }
        /// <summary>
        /// Elapsed handler of PeriodicDataPacketMsg; it wraps DoHwexecModeSIntruderUpdate so that a
        /// failure is shown through ShowErrorIndicator with its own prefix.
        /// </summary>
        public void HandlePeriodicDataPacketMsgTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                DoHwexecModeSIntruderUpdate();
            }
            catch (Exception bgoEx)
            {
                this.ShowErrorIndicator(txtMenuName, "HWEXEC-Periodic Data Packet Messages - " + bgoEx.Message, "Commands Failed", true);
            }
        }
        /// <summary>
        /// Creates each timer only while it is null, so repeated calls neither build new timers nor
        /// attach a handler twice; both end up disabled with a 1000 ms interval. It must run before
        /// BeginConversationWithKernel, which enables BackGroundOperations.
        /// </summary>
        private void CreateUtilityTimers()
        {
            if (BackGroundOperations == null)
            {
                BackGroundOperations = new System.Timers.Timer();
                BackGroundOperations.Interval = 1000;
                BackGroundOperations.Elapsed += new System.Timers.ElapsedEventHandler(HandleBackGroundOperationsTimer);
            }
            BackGroundOperations.Enabled = false;
            if (PeriodicDataPacketMsg == null)
            {
                PeriodicDataPacketMsg = new System.Timers.Timer();
                PeriodicDataPacketMsg.Interval = 1000;
                PeriodicDataPacketMsg.Elapsed += new System.Timers.ElapsedEventHandler(HandlePeriodicDataPacketMsgTimer);
            }
            PeriodicDataPacketMsg.Enabled = false;
        }
        private void BeginConversationWithKernel()
        {
            FromUIToKernel.LogIn("Touch Screen API");
            // This call sits between the login and enabling the timer, so background polling
            // cannot begin before it returns.
            mytools.ElapsedTime(10);
            // Throws NullReferenceException if CreateUtilityTimers has not run yet.
            BackGroundOperations.Enabled = true;
        }
        /// <summary>
        /// Opens a file from the startup folder with the "Open" verb; filename is relative to that
        /// folder, so "Manual.pdf" becomes StartupPath\Manual.pdf.
        /// </summary>
        private void OpenPDFFile(string filename)
        {
            string lpcPDFFileName = Application.StartupPath + "\\" + filename;

            Process myProcessA = new Process();
            myProcessA.StartInfo.FileName = lpcPDFFileName;
            myProcessA.StartInfo.Verb = "Open";
            myProcessA.StartInfo.CreateNoWindow = true;
            myProcessA.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            myProcessA.Start();
        }
        private void RemovableDrive()
        {
            if (Array.Exists(DriveInfo.GetDrives(), s => s.DriveType == DriveType.Removable))
            {
                this.picSafeRemove.Tag = (this.picSafeRemove.Tag != null ? this.picSafeRemove.Tag.ToString() + "," : "") + "G://";
                this.picSafeRemove.Visible = true;
            }          
        }
        /// <summary>
        /// Maps drive T: to the Scripts subfolder of the startup folder by running subst through
        /// the procSubSt process field; the path is quoted so that spaces in StartupPath stay
        /// inside one argument.
        /// </summary>
        private void SubStScriptsFolder()
        {
            // subst and drive letters are Windows's alone.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            procSubSt.StartInfo.FileName = "subst";
            procSubSt.StartInfo.Arguments = "T: \"" + Application.StartupPath + "\\Scripts\"";
            procSubSt.Start();
        }
        /// <summary>
        /// Builds the Explorer NoDrives bit mask from a semicolon-separated list of drive letters
        /// and writes it for the current user. Each letter is one bit, from A = 1 up to Z =
        /// 33554432, and "ALL" is all 26 bits, 67108863. For "c;d" the upper-cased keys give 4 + 8
        /// = 12; unknown entries such as "1" or "" are skipped, so an empty string writes 0.
        /// </summary>
        private void HideDrives(string Drive)
        {
            Dictionary<string, string> Drives = new Dictionary<string, string> { { "A", "1" }, { "B", "2" },
            { "C", "4" }, { "D", "8" },
            { "E", "16" }, { "F", "32" },
            { "G", "64" }, { "H", "128" },
            { "I", "256" }, { "J", "512" },
            { "K", "1024" }, { "L", "2048" },
            { "M", "4096" }, { "N", "8192" },
            { "O", "16384" }, { "P", "32768" },
            { "Q", "65536" }, { "R", "131072" },
            { "S", "262144" }, { "T", "524288" },
            { "U", "1048576" }, { "V", "2097152" },
            { "W", "4194304" }, { "X", "8388608" },
            { "Y", "16777216" }, { "Z", "33554432" },
            { "ALL", "67108863" } };
            String[] split = Drive.Split(';');
            int HiddenDrive = 0;
            foreach (string s in split)
            {
                if (Drives.ContainsKey(s.ToUpper()))
                {
                    string output;
                    if (Drives.TryGetValue(s.ToUpper(), out output))
                    {
                        HiddenDrive += Convert.ToInt32(output);
                    }
                }
            }
            Microsoft.Win32.RegistryKey regkey;
            // OpenSubKey returns null when the Policies\Explorer key does not exist; then no mask
            // is written and the key is not created.
            regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
            {
                regkey.SetValue("NoDrives", HiddenDrive);
                regkey.Close();
            }
        }
        /// <summary>
        /// Removes NoDrives only when it is present, because DeleteValue(name) throws
        /// ArgumentException for a missing value; the key is closed afterwards in either case.
        /// </summary>
        private void UnHideAllDrives()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if ((regkey != null) && (regkey.GetValue("NoDrives") != null))
            {
                regkey.DeleteValue("NoDrives");
            }
            if (regkey != null) 
            {
                regkey.Close();
            }
        }
        /// <summary>
        /// Sets NoControlPanel to 1 only when the value is absent, so an existing value, even 0, is
        /// left as it is.
        /// </summary>
        private void WERestrictControlPanel()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if ((regkey != null) && (regkey.GetValue("NoControlPanel") == null))
            {
                regkey.SetValue("NoControlPanel", 1);
            }
        }
        /// <summary>
        /// Deletes NoControlPanel only when it is present, which avoids the ArgumentException that
        /// DeleteValue raises for a missing value.
        /// </summary>
        private void WEAllowControlPanel()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if ((regkey != null) && (regkey.GetValue("NoControlPanel") != null))
            {
                regkey.DeleteValue("NoControlPanel");
            }
        }
        /// <summary>
        /// Writes under Software\Policies\Microsoft\Windows\System, a different key from the
        /// Explorer and CurrentVersion\Policies\System helpers; if that key does not exist,
        /// OpenSubKey returns null and nothing is written.
        /// </summary>
        private void DisableCMD()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Policies\Microsoft\Windows\System\", true);
            if ((regkey != null) && (regkey.GetValue("DisableCMD") == null))
            {
                regkey.SetValue("DisableCMD", 1);
            }
        }
        /// <summary>
        /// Mirrors DisableCMD and removes the value only when it is present.
        /// </summary>
        private void EnableCMD()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Policies\Microsoft\Windows\System\", true);
            if ((regkey != null) && (regkey.GetValue("DisableCMD") != null))
            {
                regkey.DeleteValue("DisableCMD");
            }
        }
        /// <summary>
        /// Uses CurrentVersion\Policies\System and sets DisableRegedit to 1 only when it is absent.
        /// </summary>
        private void DisableRegedit()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System\", true);
            if ((regkey != null) && (regkey.GetValue("DisableRegedit") == null))
            {
                regkey.SetValue("DisableRegedit", 1);
            }
        }
        /// <summary>
        /// Removes DisableRegedit only when it is present, so a repeated call changes nothing more.
        /// </summary>
        private void EnableRegedit()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System\", true);
            if ((regkey != null) && (regkey.GetValue("DisableRegedit") != null))
            {
                regkey.DeleteValue("DisableRegedit");
            }
        }
        /// <summary>
        /// Adds NoStartMenuMorePrograms = 1 under the Explorer policies key only when it is absent;
        /// StartMenuMoreProgram removes it only when it is present.
        /// </summary>
        private void NoStartMenuMoreProgram()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if ((regkey != null) && (regkey.GetValue("NoStartMenuMorePrograms") == null))
            {
                regkey.SetValue("NoStartMenuMorePrograms", 1);
            }
        }
        private void StartMenuMoreProgram()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if ((regkey != null) && (regkey.GetValue("NoStartMenuMorePrograms") != null))
            {
                regkey.DeleteValue("NoStartMenuMorePrograms");
            }
        }
        /// <summary>
        /// Sets NoRun to 1 only when absent, and EnableRun deletes it only when present, so
        /// repeating either call changes nothing more.
        /// </summary>
        private void NoRun()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if ((regkey != null) && (regkey.GetValue("NoRun") == null)) 
            {
                regkey.SetValue("NoRun", 1);
            }
        }
        private void EnableRun()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if ((regkey != null) && (regkey.GetValue("NoRun") != null))
            {
                regkey.DeleteValue("NoRun");
            }
        }
    }
}
