/*
 * Routes transmitter, receiver and attenuator settings to the kernel, and drives the firmware
 * programming screen's buttons. Each Set method checks doBackProcessWaitOne and
 * doBackProcessForSettings. When both are true, it refills collectionCommandsToDSP with field and
 * argument pairs and calls BeginWaitingForDSPACK; otherwise it calls FromUIToKernel directly. The
 * programming handlers react to busy captions such as "Executing" or "Canceling". They build the
 * firmware index and image lists on tpgeswprogScreen, lock or unlock the grid, write four flags
 * into currentDataSet table 1 and call ThruCollectionForEnablingSoftKeys, then start or cancel the
 * backProgramming worker. Programming_GetFirmwareChipSize copies chip-size bytes into the static
 * myFirmwareChipSize and signals doScenarioMember from its finally block.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using Timer = System.Windows.Forms.Timer;
using GarneVik;
using SoltaVel;
using TPGEReedSol;
using TPGEUtilities;
using AlvaLor;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.IO;
using TPGEExportData;
#endregion


namespace PelsaDex
{
    /// <summary>
    /// Action codes for file load, save and select operations; the script handler below passes
    /// LoadConfig to ExplorerStyleViewer_Open when the user picks a programming script.
    /// </summary>
    public enum eLoadSaveActions { LoadConfig, SaveConfig,
        // the file dialogs the front end opens, in the order its handlers name them
        SelectAnyFileName, SelectTGFileName, SelectRTCAFileName, SelectSimulaFileName, LoadTGFileName, LoadTBlock, LoadMLatBlock,
        LoadScenarioMLatBlock, LoadXPDRTBlock, LoadXPDRSDX, ExportData, SaveErrorLog, ExecuteFile, loadSimulatedMSG, loadSimulatedPE,
        saveSimulatedMSG, saveSimulatedPE, LoadDO260Test, SaveDO260Test, ReportActivePassiveIntruders, LoadXPDRDBLTest, SaveMLatBlock,
        LoadMLatScenario, SaveMLatScenario, LoadSFruitTable, SaveSFruitTable, LoadVCOM, LoadTGCList, SaveTGCList, SaveUATScenario,
        LoadUATScenario, LoadMRScenario, SaveMRScenario, LoadDMETest, SaveDMETest, SaveXPDRSDX, LoadScenario, SaveScenario, LoadXPDRTest,
        SaveXPDRTest, SaveXPDRDBLTest };

    public partial class frmTMain : Form
    {
        #region Private Visual Control Variables

        #region Visual Controls on frmMain

        /// <summary>
        /// Only when this and doBackProcessForSettings are both true do the Set methods queue
        /// commands and wait for a DSP acknowledgement; in any other combination they call the
        /// kernel directly.
        /// </summary>
        public bool doBackProcessWaitOne = false;
        public bool doBackProcessForSettings = false;
        /// <summary>
        /// Holds object[] entries, each a settings field followed by its arguments; every Set
        /// method clears it before adding, so only the newest batch is pending.
        /// </summary>
        System.Collections.ArrayList collectionCommandsToDSP;
        /// <summary>
        /// Shared by all instances; DisconnectTouchScreen reads its sClient and asks it to drop the
        /// connection.
        /// </summary>
        static TSClientClass KernelConversationHandle;
        /// <summary>
        /// Filled byte by byte by Programming_GetFirmwareChipSize.
        /// </summary>
        public static TTGFirmwareChipSize myFirmwareChipSize;
        /// <summary>
        /// The programming screen. Most handlers here dereference it without a check;
        /// AutomaticProgramming is the only one that tests it for null.
        /// </summary>
        public TPGESWProg tpgeswprogScreen;
        /// <summary>
        /// Table 0 row 0 holds the button captions: column 0 "Select", 1 "Execute", 2 "Cancel", 3
        /// "Refresh Versions". Table 1 row 0 holds four booleans that the handlers always set
        /// together before refreshing the soft keys.
        /// </summary>
        public static System.Data.DataSet currentDataSet;
        public string TTG7000ProgrammingScriptFile;
        public string TTG7000KernelPathName;
        /// <summary>
        /// Empty means manual mode; any text makes a script-file change start programming at once
        /// in HandleEventScriptFileOnTextChanged.
        /// </summary>
        public string AutoPrgPathName = "";
        #endregion

        #endregion

        #region Public Variables
        #endregion

        #region Private Variables
        #endregion
               
        /// <summary>
        /// Enables or disables one transmitter and sets its frequency as value times ten, truncated
        /// to ushort: 1090.57 becomes 10905. It may also resend that transmitter's quarter-step
        /// attenuation.
        /// </summary>
        void SetSignalOnOff(ushort txnum, double value, byte state)
        {
            // Queued path: enable, frequency and the optional attenuation go out as one batch that
            // waits for the DSP acknowledgement.
            if (doBackProcessWaitOne && doBackProcessForSettings)
            {
                collectionCommandsToDSP.Clear(); // previous command may not have been received
                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.XMT_ENABLE,
                            new object[] { (byte)txnum, state } });
                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.XMT_FREQ,
                            new object[] { txnum, (ushort)(value * 10)} });
                // Attenuation is added only when the current WhichEProcessor is marked ready in
                // Ready25ByEProcessor, and only when SetAttQuarterResolution does not return 0xFF
                // in its first byte.
                if (Ready25ByEProcessor[(int)WhichEProcessor])
                {
                    byte[] bValue = SetAttQuarterResolution((byte)txnum);
                    if (bValue[0] != 0xFF)
                        collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.XMT_QUARTER_RES, bValue });
                }
                // The return keeps the direct kernel calls below from also sending the same
                // settings.
                BeginWaitingForDSPACK();
                return;
            }
            // Direct path: enable, then frequency, then the optional attenuation, with
            // mytools.ElapsedTime(10) called after each send.
            FromUIToKernel.TransmitterSettings_TxEnable((byte)txnum, state);
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxFrequency(txnum, (ushort)(value * 10));
            mytools.ElapsedTime(10);
            if (Ready25ByEProcessor[(int)WhichEProcessor])
            {
                byte[] bValue = SetAttQuarterResolution((byte)txnum);
                if (bValue[0] != 0xFF)
                {
                    FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(bValue);
                    mytools.ElapsedTime(10);
                }
            }
        }

        /// <summary>
        /// Sends the receiver path value as a single RX_PATH command, either queued or direct.
        /// </summary>
        void SetReceiverPath(byte value)
        {
            if (doBackProcessWaitOne && doBackProcessForSettings)
            {
                collectionCommandsToDSP.Clear(); // previous command may not have been received
                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.RX_PATH, 
                            new object[] {value} });
                BeginWaitingForDSPACK();
                return;
            }
            FromUIToKernel.SystemSettings_ReceiverPath(value);
        }

        /// <summary>
        /// Both paths send the result of mytools.GetWidthMode(value), not the raw value.
        /// </summary>
        void SetPulseWidth(short value)
        {
            if (doBackProcessWaitOne && doBackProcessForSettings)
            {
                collectionCommandsToDSP.Clear(); // previous command may not have been received
                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PULSE_WIDTH, 
                            new object[] { mytools.GetWidthMode(value) } });
                BeginWaitingForDSPACK();
                return;
            }
            FromUIToKernel.SystemSettings_PulseWidth(mytools.GetWidthMode(value));
        }

        /// <summary>
        /// Sends the phase-noise setting as a single command, queued or direct.
        /// </summary>
        void SetPhaseNoise(byte value)
        {
            if (doBackProcessWaitOne && doBackProcessForSettings)
            {
                collectionCommandsToDSP.Clear(); // previous command may not have been received
                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.PHASE_NOISE, 
                            new object[] { value } });
                BeginWaitingForDSPACK();
                return;
            }
            FromUIToKernel.TransmitterSettings_PhaseNoise(value);
        }

        /// <summary>
        /// Switches the debug receive path and then recomputes the quarter-step attenuation for
        /// each of generators 0 to 5 that IsGeneratorOn reports as on.
        /// </summary>
        void SetAntennaPowerSwitch(byte value)
        {
            if (doBackProcessWaitOne && doBackProcessForSettings)
            {
                collectionCommandsToDSP.Clear(); // previous command may not have been received
                collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.DBG_RX_PATH, 
                            new object[] { value } });
                // Each generator block matches the others except for its index. A 0xFF first byte
                // from SetAttQuarterResolution means no attenuation entry is added for that
                // generator.
                if (IsGeneratorOn(0))
                {
                    byte[] bNewValue = SetAttQuarterResolution(0);
                    if (bNewValue[0] != 0xFF)
                        collectionCommandsToDSP.Add(new object[] { 
                                eTcasSysSettingsFields.XMT_QUARTER_RES, bNewValue });
                }
                if (IsGeneratorOn(1))
                {
                    byte[] bNewValue = SetAttQuarterResolution(1);
                    if (bNewValue[0] != 0xFF)
                        collectionCommandsToDSP.Add(new object[] { 
                                eTcasSysSettingsFields.XMT_QUARTER_RES, bNewValue });
                }
                if (IsGeneratorOn(2))
                {
                    byte[] bNewValue = SetAttQuarterResolution(2);
                    if (bNewValue[0] != 0xFF)
                        collectionCommandsToDSP.Add(new object[] { 
                                eTcasSysSettingsFields.XMT_QUARTER_RES, bNewValue });
                }
                if (IsGeneratorOn(3))
                {
                    byte[] bNewValue = SetAttQuarterResolution(3);
                    if (bNewValue[0] != 0xFF)
                        collectionCommandsToDSP.Add(new object[] {
                                eTcasSysSettingsFields.XMT_QUARTER_RES, bNewValue });
                }
                if (IsGeneratorOn(4))
                {
                    byte[] bNewValue = SetAttQuarterResolution(4);
                    if (bNewValue[0] != 0xFF)
                        collectionCommandsToDSP.Add(new object[] {
                                eTcasSysSettingsFields.XMT_QUARTER_RES, bNewValue });
                }
                if (IsGeneratorOn(5))
                {
                    byte[] bNewValue = SetAttQuarterResolution(5);
                    if (bNewValue[0] != 0xFF)
                        collectionCommandsToDSP.Add(new object[] {
                                eTcasSysSettingsFields.XMT_QUARTER_RES, bNewValue });
                }
                // The path entry and all generator entries share one acknowledgement wait.
                BeginWaitingForDSPACK();
                return;
            }
            // Direct path: the power-range path goes first, then each active generator's
            // attenuation, with no ElapsedTime calls in between.
            FromUIToKernel.Debugging_PowerRangePath(value);
            if (IsGeneratorOn(0))
            {
                byte[] bNewValue = SetAttQuarterResolution(0);
                if (bNewValue[0] != 0xFF)
                    FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(bNewValue);
            }
            if (IsGeneratorOn(1))
            {
                byte[] bNewValue = SetAttQuarterResolution(1);
                if (bNewValue[0] != 0xFF)
                    FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(bNewValue);
            }
            if (IsGeneratorOn(2))
            {
                byte[] bNewValue = SetAttQuarterResolution(2);
                if (bNewValue[0] != 0xFF)
                    FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(bNewValue);
            }
            if (IsGeneratorOn(3))
            {
                byte[] bNewValue = SetAttQuarterResolution(3);
                if (bNewValue[0] != 0xFF)
                    FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(bNewValue);
            }
            if (IsGeneratorOn(4))
            {
                byte[] bNewValue = SetAttQuarterResolution(4);
                if (bNewValue[0] != 0xFF)
                    FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(bNewValue);
            }
            if (IsGeneratorOn(5))
            {
                byte[] bNewValue = SetAttQuarterResolution(5);
                if (bNewValue[0] != 0xFF)
                    FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(bNewValue);
            }
        }

        /// <summary>
        /// Opens the software update page, puts the command-line script path into the script box
        /// and stores it in the system settings file under section Programming, key Path.
        /// </summary>
        void AutomaticProgramming() // to be sent when Kernel.Connected = true
        {
            GoToPageName("Software Update Menu");
            // The screen may not exist yet, so the path is neither shown nor saved in that case.
            if (tpgeswprogScreen != null)
            {
                tpgeswprogScreen.txtScriptFile.Text = AutoPrgPathName;
                ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Programming",
                                     "Path", AutoPrgPathName);
            }
        }

        /// <summary>
        /// Runs when the Select button's caption changes. Only the "Selecting" caption opens the
        /// file dialog; afterwards the button and table 0 column 0 go back to "Select".
        /// </summary>
        void HandleEventOpenScriptOnTextChanged(object sender, EventArgs e)
        {
            Button btnClick = (Button)sender;
            try
            {
                if (btnClick.Text.ToString().Contains("Selecting"))
                {
                    tpgeswprogScreen.txtScriptFile.Text = "";
                    ExplorerStyleViewer_Open(sender, "Select Programming Script File to Open",
                                            eLoadSaveActions.LoadConfig, ".config");
                    btnClick.Text = "Select";
                    currentDataSet.Tables[0].Rows[0][0] = "Select";
                }
            }
            catch (Exception excp)
            {
                string excpMsg = excp.Message;
                // On any failure the caption is still reset to "Select", so the button does not
                // stay in its busy state.
                btnClick.Text = "Select";
                currentDataSet.Tables[0].Rows[0][0] = "Select";
            }

        }

        /// <summary>
        /// "Executing" builds the programming lists and starts the worker. "Execute" restores the
        /// editing state. The two captions do not contain each other, so at most one branch runs.
        /// </summary>
        void HandleEventExecuteOnTextChanged(object sender, EventArgs e)
        {
            Button btnClick = (Button)sender;
            try
            {
                if (btnClick.Text.ToString().Contains("Executing"))
                {
                    //initialize the selected ListBoxes and variables
                    tpgeswprogScreen.listLog.Items.Clear();
                    tpgeswprogScreen.LImageFiles.Clear();
                    tpgeswprogScreen.LFirmwareIndex.Clear();
                    tpgeswprogScreen.posLImageFiles = -1;
                    tpgeswprogScreen.primaryprgState = eProgrammingStates.Starting;
                    tpgeswprogScreen.secondaryprgState = eProgrammingStates.Starting;

                    // A row is queued when its checkbox in column 2 is ticked and its text in
                    // column 1 differs from column 3. Column 4 names the image file, and column 5
                    // is the status cell.
                    for (int i = 0; i < tpgeswprogScreen.dgdFirmWare.Rows.Count; i++)
                    {
                        // LFirmwareIndex and LImageFiles are filled in step, so equal positions in
                        // the two lists describe the same image.
                        if ((bool)tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[2].Value == true &&
                            tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[1].Value.ToString().
                                CompareTo(tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[3].Value.ToString()) != 0
                            )
                        {
                            // Row 9 gets special handling when it moves from a version below 4 to
                            // 4 or above.
                            if (i == 9) // receiver 4.0 version? // version 4.02+ therefore unknown SDRAM chip size
                            {
                                string cellValue = tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[1].Value.ToString();
                                string cellNewValue = tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[3].Value.ToString();
                                short cellValueInt = 0;
                                short cellNewValueInt = 0;
                                // This keeps the characters before the first dot. For "3.5"
                                // that is "3", which parses to 3. When either
                                // parse fails, the else branch queues the row's own image only.
                                if (Int16.TryParse(cellValue.Split('.')[0],
                                                    out cellValueInt) &&
                                    Int16.TryParse(cellNewValue.Split('.')[0],
                                                out cellNewValueInt))
                                {
                                    // The expression yields 4: "4.0" has length 3 and its dot is
                                    // at index 1, so Substring(0, 3 - 1 - 1) is "4". For example,
                                    // current "3.5" and new "4.02" give 3 < 4 and 4 >= 4, so the
                                    // extra image is queued first.
                                    if (cellValueInt < Convert.ToInt16("4.0".Substring(0, "4.0".Length - "4.0".IndexOf(".") - 1)) &&
                                        cellNewValueInt >= Convert.ToInt16("4.0".Substring(0, "4.0".Length - "4.0".IndexOf(".") - 1)))
                                    {
                                        //because 4.histo.bin as poor SDRAM space for 512KB chip size, you need to
                                        //flash the 4.0 version first. Then ask the user to flash the
                                        //histo version again.
                                        tpgeswprogScreen.LFirmwareIndex.Add(11); // flash the 512KB version first
                                        // The image directory is the script path up to its last
                                        // backslash. A path with no backslash makes Substring
                                        // throw, and the catch then resets the button to
                                        // "Execute".
                                        tpgeswprogScreen.LImageFiles.Add(
                                                        Path.Combine(
                                                        tpgeswprogScreen.txtScriptFile.Text.ToString().Substring(0,
                                                        tpgeswprogScreen.txtScriptFile.Text.ToString().LastIndexOf('\\')),
                                                        "TPG_E_TX_4_0.RPD"));
                                        tpgeswprogScreen.dgdFirmWare[5, i].Value = "";
                                        // After the intermediate image, row 9's own image is
                                        // queued under its own index.
                                        tpgeswprogScreen.LFirmwareIndex.Add(i);
                                        tpgeswprogScreen.LImageFiles.Add(
                                                    Path.Combine(
                                                        tpgeswprogScreen.txtScriptFile.Text.ToString().Substring(0,
                            tpgeswprogScreen.txtScriptFile.Text.ToString().LastIndexOf('\\')),
                                                        tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[4].Value.ToString()));
                                        tpgeswprogScreen.dgdFirmWare[5, i].Value = "";
                                    }
                                    else
                                    {
                                        tpgeswprogScreen.LFirmwareIndex.Add(i);
                                        tpgeswprogScreen.LImageFiles.Add(
                                                        Path.Combine(
                                                        tpgeswprogScreen.txtScriptFile.Text.ToString().Substring(0,
                                                            tpgeswprogScreen.txtScriptFile.Text.ToString().LastIndexOf('\\')),
                                                            tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[4].Value.ToString()));
                                        tpgeswprogScreen.dgdFirmWare[5, i].Value = "";
                                    }
                                }
                                else
                                {
                                    // When either version fails to parse as a number, row 9 is
                                    // queued like any other row.
                                    tpgeswprogScreen.LFirmwareIndex.Add(i);
                                    tpgeswprogScreen.LImageFiles.Add(
                                        Path.Combine(
                                            tpgeswprogScreen.txtScriptFile.Text.ToString().Substring(0,
                                                tpgeswprogScreen.txtScriptFile.Text.ToString().LastIndexOf('\\')),
                                            tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[4].Value.ToString()));
                                    tpgeswprogScreen.dgdFirmWare[5, i].Value = "";
                                }
                            }
                            else
                            {
                                tpgeswprogScreen.LFirmwareIndex.Add(i);
                                tpgeswprogScreen.LImageFiles.Add(
                                            Path.Combine(
                                                tpgeswprogScreen.txtScriptFile.Text.ToString().Substring(0,
                                                    tpgeswprogScreen.txtScriptFile.Text.ToString().LastIndexOf('\\')),
                                                    tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[4].Value.ToString()));
                                tpgeswprogScreen.dgdFirmWare[5, i].Value = "";
                            }
                        }
                        else
                            if ((bool)tpgeswprogScreen.dgdFirmWare.Rows[i].Cells[2].Value == true)
                            {
                                // The row is ticked but its versions already match, so it is
                                // marked "Not Required" in blue and not queued.
                                tpgeswprogScreen.dgdFirmWare[5, i].Value = "Not Required";
                                tpgeswprogScreen.dgdFirmWare[5, i].Style.ForeColor = System.Drawing.Color.Blue;
                            }
                            else
                                tpgeswprogScreen.dgdFirmWare[5, i].Value = "";
                    }
                    // The grid and script path are locked while the worker runs, and the log and
                    // progress panels are shown.
                    tpgeswprogScreen.dgdFirmWare.Enabled = false;
                    tpgeswprogScreen.dgdFirmWare.Columns[2].ReadOnly = true;
                    tpgeswprogScreen.txtScriptFile.ReadOnly = true;
                    tpgeswprogScreen.splitLog.Panel2Collapsed = false;
                    tpgeswprogScreen.splitProgressBar.Panel2Collapsed = false;

                    // Column 0 goes true and columns 1 to 3 go false; the "Execute" and cancel
                    // branches set the reverse.
                    currentDataSet.Tables[1].Rows[0][0] = true;
                    currentDataSet.Tables[1].Rows[0][2] = false;
                    currentDataSet.Tables[1].Rows[0][1] = false;
                    currentDataSet.Tables[1].Rows[0][3] = false;
                    ThruCollectionForEnablingSoftKeys();
                    // The worker starts only after the lists and controls are ready.
                    // RunWorkerAsync throws if the worker is already busy, and the catch below
                    // then resets the caption.
                    tpgeswprogScreen.backProgramming.RunWorkerAsync();
                }
                // Undoes every control and flag change made by the "Executing" branch.
                if (btnClick.Text.ToString().Contains("Execute"))
                {
                    tpgeswprogScreen.dgdFirmWare.Enabled = true;
                    tpgeswprogScreen.dgdFirmWare.Columns[2].ReadOnly = false;
                    tpgeswprogScreen.txtScriptFile.ReadOnly = false;
                    tpgeswprogScreen.splitLog.Panel2Collapsed = true;
                    tpgeswprogScreen.splitProgressBar.Panel2Collapsed = true;
                    currentDataSet.Tables[1].Rows[0][0] = false;
                    currentDataSet.Tables[1].Rows[0][2] = true;
                    currentDataSet.Tables[1].Rows[0][1] = true;
                    currentDataSet.Tables[1].Rows[0][3] = true;
                    ThruCollectionForEnablingSoftKeys();
                }
            }
            catch (Exception excp)
            {
                // Any exception in either branch returns the button and table 0 column 1 to
                // "Execute".
                string excpMsg = excp.Message;
                btnClick.Text = "Execute";
                currentDataSet.Tables[0].Rows[0][1] = "Execute";
            }

        }

        /// <summary>
        /// "Canceling" asks the worker to stop, unlocks the grid, hides the panels, restores the
        /// "Cancel" caption and resets the four soft-key flags.
        /// </summary>
        void HandleEventCancelOnTextChanged(object sender, EventArgs e)
        {
            Button btnClick = (Button)sender;
            try
            {
                if (btnClick.Text.ToString().Contains("Canceling"))
                {
                    // CancelAsync only requests a stop and does not wait for the worker. It throws
                    // if the worker does not support cancellation, and the catch then performs the
                    // same restore.
                    tpgeswprogScreen.backProgramming.CancelAsync();
                    btnClick.Text = "Cancel";
                    tpgeswprogScreen.dgdFirmWare.Enabled = true;
                    tpgeswprogScreen.dgdFirmWare.Columns[2].ReadOnly = false;
                    tpgeswprogScreen.txtScriptFile.ReadOnly = false;
                    tpgeswprogScreen.splitLog.Panel2Collapsed = true;
                    tpgeswprogScreen.splitProgressBar.Panel2Collapsed = true;
                    currentDataSet.Tables[0].Rows[0][2] = "Cancel";
                    currentDataSet.Tables[1].Rows[0][0] = false;
                    currentDataSet.Tables[1].Rows[0][1] = true;
                    currentDataSet.Tables[1].Rows[0][2] = true;
                    currentDataSet.Tables[1].Rows[0][3] = true;
                    ThruCollectionForEnablingSoftKeys();
                }
            }
            catch (Exception excp)
            {
                // The catch repeats the full restore, so the screen returns to editing state even
                // if a step above failed.
                string excpMsg = excp.Message;
                btnClick.Text = "Cancel";
                tpgeswprogScreen.dgdFirmWare.Enabled = true;
                tpgeswprogScreen.dgdFirmWare.Columns[2].ReadOnly = false;
                tpgeswprogScreen.txtScriptFile.ReadOnly = false;
                tpgeswprogScreen.splitLog.Panel2Collapsed = true;
                tpgeswprogScreen.splitProgressBar.Panel2Collapsed = true;
                currentDataSet.Tables[0].Rows[0][2] = "Cancel";
                currentDataSet.Tables[1].Rows[0][0] = false;
                currentDataSet.Tables[1].Rows[0][1] = true;
                currentDataSet.Tables[1].Rows[0][2] = true;
                currentDataSet.Tables[1].Rows[0][3] = true;
                ThruCollectionForEnablingSoftKeys();
            }

        }

        /// <summary>
        /// "Refreshing" asks the kernel for its versions. On failure, the button and table 0 column
        /// 3 go back to "Refresh Versions".
        /// </summary>
        void HandleEventSWUpdRefreshOnTextChanged(object sender, EventArgs e)
        {
            Button btnClick = (Button)sender;
            try
            {
                if (btnClick.Text.ToString().Contains("Refreshing"))
                {
                    FromUIToKernel.Versions();
                }
            }
            catch (Exception excp)
            {
                string excpMsg = excp.Message;
                btnClick.Text = "Refresh Versions";
                currentDataSet.Tables[0].Rows[0][3] = "Refresh Versions";
            }

        }

        void HandleEventOpenScriptOnClick(object sender, EventArgs e)
        {
        }

        void HandleEventExecuteOnClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Soft keys are re-evaluated on every script-path change.
        /// </summary>
        void HandleEventScriptFileOnTextChanged(object sender, EventArgs e)
        {
            ThruCollectionForEnablingSoftKeys();
            // In automatic mode, writing "Executing" into the screen's own dataset, then accepting
            // the change, moves the Execute button into its busy state with no click.
            if (AutoPrgPathName.Length > 0) // automatic state, because of command-line argument
            {
                tpgeswprogScreen.dataSetSWUpdate.Tables[0].Rows[0][1] = "Executing";
                tpgeswprogScreen.dataSetSWUpdate.Tables[0].AcceptChanges();
            }
        }

        /// <summary>
        /// Fills the script box with the configured default script file.
        /// </summary>
        void HandleEventSWAssignScriptFileOnClick(object sender, EventArgs e)
        {
            tpgeswprogScreen.txtScriptFile.Text = TTG7000ProgrammingScriptFile;
        }

        /// <summary>
        /// Acts only when a client socket exists and is connected. It passes the reason, together
        /// with true, to GetSocketExceptionError.
        /// </summary>
        void DisconnectTouchScreen(string reason)
        {
            if (KernelConversationHandle.sClient != null)
                if (KernelConversationHandle.sClient.Connected)
                    KernelConversationHandle.GetSocketExceptionError(reason, true);
        }

        /// <summary>
        /// The control service is started only if BrireRex.exe exists under
        /// TTG7000KernelPathName. Otherwise nothing happens.
        /// </summary>
        void RebootKernel()
        {
            Process rebootKernel = new Process();
            string StartApplication = TTG7000KernelPathName + "\\BrireRex.exe";

            if (File.Exists(StartApplication))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(StartApplication);
                // With UseShellExecute false the executable is started directly rather than
                // through the shell. Start returns without waiting for the process to end.
                startInfo.UseShellExecute = false;
                rebootKernel.StartInfo = startInfo;
                rebootKernel.Start();
            }
        }

        /// <summary>
        /// True for every byte except 0xFF, the value the attenuation code above treats as "nothing
        /// to send".
        /// </summary>
        static bool DifferentFF(byte bvalue)
        {
            return (bvalue != 0xFF);
        }

        /// <summary>
        /// Copies ten chip-size bytes, in order, into myFirmwareChipSize.
        /// </summary>
        private void Programming_GetFirmwareChipSize(object obj)
        {
            try
            {
                byte[] info = (byte[])obj;
                // Any array longer than one byte passes this check. An array of 2 to 9 bytes fills
                // the leading fields and then throws at the first missing index; the catch
                // swallows that, and also a non-byte[] argument.
                if (info.Length > 1)
                {
                    myFirmwareChipSize.RxIO = info[0];
                    myFirmwareChipSize.XMTIO = info[1];
                    myFirmwareChipSize.Chamber = info[2];
                    myFirmwareChipSize.RX1 = info[3];
                    myFirmwareChipSize.RX2 = info[4];
                    myFirmwareChipSize.TXB1 = info[5];
                    myFirmwareChipSize.TXB2 = info[6];
                    myFirmwareChipSize.TXB3 = info[7];
                    myFirmwareChipSize.Spare = info[8];
                    myFirmwareChipSize.AntennaSim = info[9];
                }
            }
            catch (Exception err)
            {
                string msg = err.Message;
            }
            finally
            {
                // Runs in every case, so doScenarioMember is signalled even when the data was
                // unusable.
                doScenarioMember.Set();
            }
        }

    }

}
