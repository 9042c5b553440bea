/*
 * Handles the waits while the connected unit confirms an OEM selection or a factory-settings
 * reset, along with the firmware-programming worker events and helpers for the TCAS processor.
 * BeginWaitingForOEMReady and BeginWaitingForFSReady share a pattern. Each clears the shared
 * acknowledgement lists, resets the acknowledgement values, sends its command through
 * FromUIToKernel, restarts a stopwatch and starts a BackgroundWorker. That worker polls
 * collectioncmdHexAcknowledgement every 5 ms until an expected code appears or a time limit
 * passes: 20000 ms for OEM, 10000 ms for factory settings. When the kernel is not connected, both
 * methods finish at once, answering any external caller in sourceACT with "?" and releasing
 * doBackProcess. The OEM completion handler checks the reply, refreshes the screens, runs queued
 * chained tasks, and acknowledges the caller itself unless a follow-on step has taken over the
 * wait.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using AlvaLor;
using DorbeVan;
using System.Collections.Generic;


// Factory Settings Time-Out set to 10 seconds
// Factory Settings Received correct parameter = 5420

namespace PelsaDex 
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdReturn;
		public System.Windows.Forms.Panel panelMenu;
		public System.Windows.Forms.Panel panelDisplay;
		/// <summary>
		/// Worker whose DoWork polls for the factory-settings acknowledgement.
		/// BeginWaitingForFSReady starts it only when it is not already busy.
		/// </summary>
		public System.ComponentModel.BackgroundWorker backWaitingForFS;
        private System.ComponentModel.BackgroundWorker backRestoreClearTables;
		
		/// <summary>
		/// When true, the programming completion handler leaves the Programming/Path configuration
		/// value in place instead of clearing it.
		/// </summary>
		private bool FirmwareChipSizeNotGotItDuringInstallation;
		/// <summary>
		/// Assigned in backWaitingForOEM_RunWorkerCompleted on the branches where a follow-on step
		/// takes over the wait. While it is true, that handler skips both the sourceACT
		/// acknowledgement and the doBackProcess release.
		/// </summary>
		private bool TheWaitWasTransferred;

		private bool IsAvidyneAndOEMWasChanged;


		/// <summary>
		/// Both Begin methods need this flag and KernelConnected() to be true before they send a
		/// command. Otherwise they take the offline path.
		/// </summary>
		public bool VersionsAnswered;
		/// <summary>
		/// Raised just before each wait starts and lowered first thing in the OEM completion
		/// handler.
		/// </summary>
		public bool AddToCollectionCmdHexAcknowledgement;
		public bool IsProgrammingRunning, IsTTGResetRunning;
		/// <summary>
		/// Mode passed to BeginWaitingForFSReady. It chooses which settings screen gets flagged or
		/// has its button text restored.
		/// </summary>
		private byte fsMode;
        private bool FactorySetting_InProgress;

		private bool DoTTG7000TCASMode;


        private string previousOEMSelected;

        #region Variable declarations


        public TPGETCASSettings tcasSettingScreen;

        public static TPGEXPDRSettings tpgeXPDRSettings;

        public TPGETCASSettings pelrizaSettingScreen;
        
        public TPGETCASSettings tmlatSettingScreen;

		public TPGEDME tpgeDME;
		public TPGEXPDRSettings dmeSettingScreen;
		
		public TPGETCASSettings tpgemultiSettingScreen;
        
        public TPGETCASSettings currentSettings;

		public static eEProcessor WhichEProcessor;

		
		public ArrayList collectioncmdHexAcknowledgement;
		public ArrayList collectionDSPIDAcknowledgement;
		


        

		/// <summary>
		/// In the programming completion handler, eAuto and eManual both lead to RestartWindows,
		/// and any other value restarts nothing.
		/// </summary>
		eProgrammingMode PrgMode;
		

		public byte TTGResetSourceACT;
		/// <summary>
		/// While a TTG reset is running, failures are recorded here instead of being acknowledged.
		/// Index 0 holds the OEM wait result and index 1 the factory-settings result.
		/// </summary>
		private bool[] UnitTaskFailed;
		
		/// <summary>
		/// Reset to an empty string before each wait. The OEM completion handler reads
		/// DSPIDAcknowledgement and treats only the value 1 as success.
		/// </summary>
		public string cmdHexAcknowledgement;
		public byte DSPIDAcknowledgement;



		/// <summary>
		/// Times the factory-settings wait, which WaitingForFSReady ends after 10000 ms.
		/// </summary>
		private System.Diagnostics.Stopwatch StartStandBy = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Times the OEM wait, which WaitingForOEMReady ends after 20000 ms. The completion handler
        /// stops it.
        /// </summary>
        private System.Diagnostics.Stopwatch OEMStartStandBy = new System.Diagnostics.Stopwatch();




        /// <summary>
        /// Per-processor queues of pending eTasks, indexed by the eEProcessor value cast to a
        /// number. After an OEM wait, the chained-process methods take over when the current
        /// processor's queue is not empty.
        /// </summary>
        private Queue<eTasks>[] QueueTasks;

		#endregion

		#region Connect/Programming Handler and private methods
		/// <summary>
		/// Runs on the worker thread. IsProgrammingRunning is set before programming starts and is
		/// cleared only by the completion handler.
		/// </summary>
		private void HandleEventProgrammingOnDoWork(object sender, DoWorkEventArgs e) 
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			IsProgrammingRunning = true;
			ExecuteFirmwareProgramming(worker, e);
		}

		/// <summary>
		/// Resets the first cell's label. When an auto-programming path is set, it also resets the
		/// firmware, optionally clears the stored path, pauses and then restarts.
		/// </summary>
		private void HandleEventProgrammingOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) 
		{
			currentDataSet.Tables[0].Rows[0][1] = "Execute";
			
            if(AutoPrgPathName.Length > 0)
			{
				FromUIToKernel.Debugging_ResetFirmware();
				
				// The stored programming path is cleared only when the chip size was obtained
				// during installation.
				if(!FirmwareChipSizeNotGotItDuringInstallation)
					GarneVik.ApplicationConfig.SetConfigValueFromPathName(TTG7000SysSettingFile, "Programming", "Path", "");
				
                mytools.ElapsedTime(5000);
				
                switch(PrgMode) 
				{
					case eProgrammingMode.eAuto:
						RestartWindows();
						break;
					case eProgrammingMode.eManual:
						RestartWindows();
						break;
				}
			}

			IsProgrammingRunning = false;
		}

		/// <summary>
		/// The bar's Value setter throws ArgumentOutOfRangeException if ProgressPercentage lies
		/// outside the bar's Minimum–Maximum range.
		/// </summary>
		private void HandleEventProgrammingOnProgressChanged(object sender, ProgressChangedEventArgs e) 
		{
			tpgeswprogScreen.progressBar.Value = e.ProgressPercentage;
		}

		private void HandleEventScriptFileOnReadOnlyChanged(object sender, EventArgs e) 
		{
			// Does nothing
		}

		#endregion

		/// <summary>
		/// Does work only in TCAS mode. The own-aircraft position is set first and the main screen
		/// updated last. The mode switch is skipped while a scenario is running.
		/// </summary>
		private void InitializeTCASProcessor()
		{
			if(DoTTG7000TCASMode)
			{		
				TCASOwnAircraftPosition();

				if(!IsScenarioRunning)
					TTG7000_TCASMode();

				UpdateTCASMainFromInitialSetup();
			}
		}

		/// <summary>
		/// Maps generator number 0–5 to a per-processor table and reads its on/off cell. For
		/// example, TCAS with txnum 2 reads Tables[6] column 9. Transponder tables start at index 1
		/// and use column 7. MLat, UAT and DME start at index 2 with column 9. Any other txnum, and
		/// Archived, return false. The (bool) cast throws if the cell holds DBNull.
		/// </summary>
		private bool IsTCASGeneratorOn(byte txnum)
		{
			bool IsOn = false;
			
            switch(WhichEProcessor) 
			{
				case eEProcessor.TCAS:
					
                    switch(txnum) 
					{
						case 0:	IsOn = (bool)tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];		break;
						case 1:	IsOn = (bool)tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];		break;
						case 2:	IsOn = (bool)tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];		break;
						case 3:	IsOn = (bool)tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];		break;
						case 4:	IsOn = (bool)tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];		break;
						case 5:	IsOn = (bool)tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];		break;
						
					}
					break;
				case eEProcessor.xpdr:
					
					switch(txnum) 
					{
						case 0:	IsOn = (bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][7];		break;
						case 1:	IsOn = (bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][7];		break;
						case 2:	IsOn = (bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][7];		break;
						case 3:	IsOn = (bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][7];		break;
						case 4:	IsOn = (bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][7];		break;
						case 5:	IsOn = (bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][7];		break;
					}
					break;
				case eEProcessor.MLat:
					
					switch(txnum) 
					{
						case 0:	IsOn = (bool)tpgemlat.datasetMLAT.Tables[2].Rows[0][9];		break;
						case 1:	IsOn = (bool)tpgemlat.datasetMLAT.Tables[3].Rows[0][9];		break;
						case 2:	IsOn = (bool)tpgemlat.datasetMLAT.Tables[4].Rows[0][9];		break;
						case 3:	IsOn = (bool)tpgemlat.datasetMLAT.Tables[5].Rows[0][9];		break;
						case 4:	IsOn = (bool)tpgemlat.datasetMLAT.Tables[6].Rows[0][9];		break;
						case 5:	IsOn = (bool)tpgemlat.datasetMLAT.Tables[7].Rows[0][9];		break;
					}
					break;
				case eEProcessor.UAT:
					
                    switch(txnum) 
					{
						case 0:	IsOn = (bool)tpgeUAT.datasetUAT.Tables[2].Rows[0][9];		break;
						case 1:	IsOn = (bool)tpgeUAT.datasetUAT.Tables[3].Rows[0][9];		break;
						case 2:	IsOn = (bool)tpgeUAT.datasetUAT.Tables[4].Rows[0][9];		break;
						case 3:	IsOn = (bool)tpgeUAT.datasetUAT.Tables[5].Rows[0][9];		break;
						case 4:	IsOn = (bool)tpgeUAT.datasetUAT.Tables[6].Rows[0][9];		break;
						case 5:	IsOn = (bool)tpgeUAT.datasetUAT.Tables[7].Rows[0][9];		break;
					}
					break;
				case eEProcessor.DME:
					
                    switch(txnum) 
					{
						case 0:	IsOn = (bool)tpgeDME.datasetDME.Tables[2].Rows[0][9];		break;
						case 1:	IsOn = (bool)tpgeDME.datasetDME.Tables[3].Rows[0][9];		break;
						case 2:	IsOn = (bool)tpgeDME.datasetDME.Tables[4].Rows[0][9];		break;
						case 3:	IsOn = (bool)tpgeDME.datasetDME.Tables[5].Rows[0][9];		break;
						case 4:	IsOn = (bool)tpgeDME.datasetDME.Tables[6].Rows[0][9];		break;
						case 5:	IsOn = (bool)tpgeDME.datasetDME.Tables[7].Rows[0][9];		break;
					}
					break;
				case eEProcessor.Archived:
					// Nothing here
					break;
			}
			return IsOn;
		}
        
		/// <summary>
		/// When an OEM selection is pending, it reapplies the OEM from the main combo box and
		/// queues PowerMode on queue 0. The Contains check keeps that task from being queued twice.
		/// Otherwise it goes straight to the high-power wait with the current processor's power
		/// mode.
		/// </summary>
		private void RestoreTCASProcessor()
		{
			if(DoTTG7000OEMSelect) 
			{
				DoOEMSelect(mainScreen.cboOEM, true);
				if(!QueueTasks[0].Contains(eTasks.PowerMode))
					QueueTasks [0].Enqueue(eTasks.PowerMode);
			}
			else
				BeginWaitingForHighPowerReady((byte)(PowerModeByEProcessor[(byte)WhichEProcessor]));
		}

		/// <summary>
		/// Unchecks the start/stop boxes of the open scenario and transponder screens. Each is
		/// null-checked because the screen may not exist.
		/// </summary>
		private void StopTransmissions() 
		{
			if(currentScenario != null) 
				currentScenario.chkStartStop.Checked = false;
			
			if(tpgeXPDRTx != null) 
				tpgeXPDRTx.chkStartStop.Checked = false;
		}
		
		/// <summary>
		/// Shared end of an OEM change, called from both the offline path and the completion
		/// handler. It stores the selected OEM index in the container and in the configuration
		/// file, refreshes the TCAS screen for the new OEM, re-enables the OEM combo boxes and
		/// reapplies the touch styles.
		/// </summary>
		private void EndOfWaitingForOEMReady(bool ok) 
		{
			myContainer.SetOEMSelected(mytools.OEMSelectIndex);
			GarneVik.ApplicationConfig.SetConfigValue("OEM", "Name", mytools.GetOEMName(mytools.OEMSelectIndex));

			// The settings screen is refreshed when the Settings Menu is current, and the main
			// TCAS screen otherwise. TTG7000Mode 1 selects chamber setup, and any other value
			// selects normal setup.
			if(WhichEProcessor == eEProcessor.TCAS && currentMenu >= 0) 
			{
				if(collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") == 0) 
				{
					tcasSettingScreen.RefreshControlsByPowerMode();
					
					if(TTG7000Mode == 1)
						tcasSettingScreen.SetupChamber(TxReleaseNumber);
					else
						tcasSettingScreen.SetupNormal(TxReleaseNumber, (mytools.OEMSelectIndex == (int)eOEM.AvidyneIndex));
				}
				else
				{
					if(TTG7000Mode == 1)
						tcasmainScreen.SetupChamber(TxReleaseNumber);
					else
						tcasmainScreen.SetupNormal(TxReleaseNumber, (mytools.OEMSelectIndex == (int)eOEM.AvidyneIndex));
				}
			}
			
			if(KernelConnected() && VersionsAnswered) 
			{
				ReSetGens();
			}

			// The main screen's OEM combo box is re-enabled only when IsValidKey is true. The
			// other screens' combo boxes are re-enabled whenever those screens exist.
			if(mainScreen != null)
				if(IsValidKey == true) mainScreen.cboOEM.Enabled = true;
			if(pelrizaSettingScreen != null) pelrizaSettingScreen.cboOEM.Enabled = true;
			if(tcasSettingScreen != null) tcasSettingScreen.cboOEM.Enabled = true;
			if(uatSettingScreen != null) uatSettingScreen.cboOEM.Enabled = true;
			if(tmlatSettingScreen != null) tmlatSettingScreen.cboOEM.Enabled = true;
			if(tpgemultiSettingScreen != null) tpgemultiSettingScreen.cboOEM.Enabled = true;

			// Soft keys are re-enabled on every menu except the three named here.
			if(currentMenu >= 0)
				if(collectionMenus[currentMenu].ToString().CompareTo("Main Menu") != 0 &&
					collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") != 0 &&
					collectionMenus[currentMenu].ToString().CompareTo("PELRIZA Settings Menu") != 0)
					ThruCollectionForEnablingSoftKeys();
			
			if(currentScenario != null)
				if((IsAvidyne == true) && (mytools.OEMSelectIndex != (int)eOEM.AvidyneIndex && mytools.OEMSelectIndex != (int)eOEM.ColibriIndex))
					IsAvidyneAndOEMWasChanged = true;

			// This indexes panelDisplay.Controls[0], so panelDisplay needs at least one child
			// control at this point.
			SetTouchCtrlsStyle(panelDisplay.Controls[0].Controls, ActivatedTouchCtrls, false);
			SetTouchCtrlsStyle(panelMenu.Controls, ActivatedTouchCtrls, true);
		}
		
		/// <summary>
		/// The byte value is the new OEM index. moretask travels through the worker as its argument
		/// and tells the completion handler whether to run the follow-on power and chained steps.
		/// </summary>
		public void BeginWaitingForOEMReady(byte bvalue, bool moretask = false) 
		{
			StopTransmissions();
			
			// Must run before the index is overwritten on the next line, or it would capture the
			// new OEM's name.
			previousOEMSelected = mytools.TOEMSelectsName[mytools.OEMSelectIndex];
			
			mytools.OEMSelectIndex = bvalue;

			if(KernelConnected() && VersionsAnswered) 
			{
				ShowError(1, false, "Invalid Phase Table Load (reload)." );
				
				// The lists are cleared before the command is sent, so the worker only matches
				// acknowledgements gathered after this point.
				collectioncmdHexAcknowledgement.Clear();
				collectionDSPIDAcknowledgement.Clear();
				// Resetting the value to 12 keeps a leftover 1 from an earlier exchange from
				// passing the completion check.
				DSPIDAcknowledgement = 12;
				cmdHexAcknowledgement = "";
				
				AddToCollectionCmdHexAcknowledgement = true;
				
				FromUIToKernel.SystemSettings_OEMSelection(bvalue);

				SetTARAStandByProgressBar("Loading Phase Table", true, false);

				// Reset plus Start makes ElapsedMilliseconds count from this command, against the
				// worker's 20000 ms limit.
				OEMStartStandBy.Reset();
                OEMStartStandBy.Start();
				
				// WaitingForOEMReady copies the argument into e.Result, and the completion handler
				// reads it back as a bool.
				backWaitingForOEM.RunWorkerAsync(moretask);
			}
			else 
			{
				// Do this if UUT connection doesn't exists
				
				EndOfWaitingForOEMReady(false);
				
				// Do this if the call was made by an external process via TCPClient
				if(sourceACT != (int)eKernelParam.Undefined)
				{
					// During a TTG reset no acknowledgement is sent. The failure is stored in
					// UnitTaskFailed[0] instead.
					if(!IsTTGResetRunning)
					{
						switch(ScenarioMode) 
						{
							case eTTGScenarioMode.StandBy:	FromUIToKernel.Acknowledge_ACK(sourceACT, "?");		break;
							default:						FromUIToKernel.Acknowledge_ACK(sourceACT, "?");		break;
						}
					}
					else
						UnitTaskFailed[0] = true;

					// Cleared so that no later path answers the same caller again.
					sourceACT = (byte)eKernelParam.Undefined;
				}

				// The blocked thread is released only outside a TTG reset.
				if (doBackProcessWaitOne && !IsTTGResetRunning)
				{
					doBackProcess.Set(); //release a thread blocked by WaitOne()
				}
			}
		}

		#region BackgroundWorker #3 = backWaitingForOEM

		/// <summary>
		/// Sleeps 5 ms between checks. With no reply, it exits after about 20000 ms, and the
		/// completion handler then finds IndexOf returning -1 and reports an error.
		/// </summary>
		private void WaitingForOEMReady(BackgroundWorker worker, DoWorkEventArgs e) 
		{
			// ArrayList.Contains compares with Equals, so the stored string must be exactly
			// "4309".
			while (!collectioncmdHexAcknowledgement.Contains("4309") && OEMStartStandBy.ElapsedMilliseconds <= 20000)
			{	
                Thread.Sleep(5);
			}
		
			e.Result = e.Argument;
		}

		private void backWaitingForOEM_DoWork(object sender, DoWorkEventArgs e) 
		{
			// Get the BackgroundWorker that raised this event.
			BackgroundWorker worker = sender as BackgroundWorker;

			WaitingForOEMReady(worker, e);
		}

		/// <summary>
		/// Decides success and refreshes the screens. When moretask was true, it hands off to
		/// power-mode or chained steps. It then answers the external caller unless one of those
		/// steps took over the wait.
		/// </summary>
		private void backWaitingForOEM_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool internalError = false;
			
			OEMStartStandBy.Stop();

			// Lowered before the list is inspected, so the list is read after collection has been
			// switched off.
			AddToCollectionCmdHexAcknowledgement = false;
			int HexAnswerIndex = collectioncmdHexAcknowledgement.IndexOf("4309");
			// Success needs both "4309" in the list and DSPIDAcknowledgement equal to 1. Any other
			// value, including the 12 set before the wait, counts as an error.
			if(HexAnswerIndex >= 0)
			{
				switch(DSPIDAcknowledgement) 
				{
					case 1:
						internalError = false;
						// Force the Rx Path to be set according OEM and Model Number
						if(panelDisplay.Controls.Count > 0)
							if(panelDisplay.Controls.Contains(tcasSettingScreen))
								tcasSettingScreen.cboRcvrPath.SelectedIndex = mytools.GetOEMRxPathIndex(TxReleaseNumber, tcasSettingScreen.cboRcvrPath.SelectedIndex);
						break;
					default:
						internalError = true;
						break;
				}
			}
			else
				internalError = true;

                SetOfflineMessage((int)eTaskTOffLineMsg.OEMFailed);

			// Shows or clears the same error slot 1 that BeginWaitingForOEMReady cleared,
			// depending on internalError.
			ShowError(1, internalError, "Invalid Phase Table Load (reload).");
			
			DoTTG7000OEMSelect = false;
			
			this.Cursor = (ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
			
			SetTARAStandByProgressBar("", false, false);;
			
			EndOfWaitingForOEMReady(!internalError);

			// If OEM call doesn't have any choice, it branches the process here
			if((bool)e.Result == true)
			{
				// force swicth for high power state
				
				switch(WhichEProcessor)
				{
					case eEProcessor.MLat:
						if(pelrizaSettingScreen != null) 
						{
							// The high-power switch is forced only for this OEM index combined
							// with Release07. The settings page is initialised whenever the screen
							// exists. Its first argument is false only when an open scenario is in
							// MarginTest or Rosemount configuration.
							if(mytools.OEMSelectIndex == (int)eOEM.RosemountIndex && TxReleaseNumber == (byte)eReleaseNumberMLatFromPhaseOut.Release07)
							{
								TheWaitWasTransferred = doBackProcessWaitOne;
								pelrizaSettingScreen.ToForceHighPowerMode();
							}
							
							pelrizaSettingScreen.InitializeSettingPage((currentScenario != null ? (currentScenario.cboSConfigs.SelectedIndex != (byte)eTTGScenarioMode.MarginTest &&
																						currentScenario.cboSConfigs.SelectedIndex != (byte)eTTGScenarioMode.Rosemount) : true),
																	 IsScenarioRunning);
						} 
						break;
					case eEProcessor.UAT:
						// For UAT the wait always moves to the high-power step, which then owns
						// the caller's acknowledgement.
						TheWaitWasTransferred = doBackProcessWaitOne;
						BeginWaitingForHighPowerReady(true ? (byte)1 : (byte)0);
						break;
				}
				
				// attached process queue for more central info setups for MLat and UAT from their respective ReadFromKernel(...)
				// Currently DME is not being considered yet
				if((WhichEProcessor == eEProcessor.Archived && QueueTasks[(byte)eEProcessor.Archived].Count > 0) ||
					(WhichEProcessor == eEProcessor.UAT && QueueTasks[(byte)eEProcessor.UAT].Count > 0) ||
					(WhichEProcessor == eEProcessor.xpdr && QueueTasks[(byte)eEProcessor.xpdr].Count > 0))
				{
					TheWaitWasTransferred = doBackProcessWaitOne;
				
					if(WhichEProcessor == eEProcessor.Archived && QueueTasks[(byte)eEProcessor.Archived].Count > 0) DoMRChainedProcesses();
					if(WhichEProcessor == eEProcessor.UAT && QueueTasks[(byte)eEProcessor.UAT].Count > 0) DoUATChainedProcesses();
					if(WhichEProcessor == eEProcessor.xpdr && QueueTasks[(byte)eEProcessor.xpdr].Count > 0) DoXPDRChainedProcesses();
				}
				
				// TCAS runs queued chained tasks first. With an empty queue and the OEM index
				// checked below, and not already in low power, it switches to low power through
				// whichever screen is showing.
				if(WhichEProcessor == eEProcessor.TCAS)
				{
					// Additional Chained TCAS Tasks
                    if (QueueTasks[(int)eEProcessor.TCAS].Count > 0)
						DoTCASChainedProcesses();
					else
					{
						if(mytools.OEMSelectIndex == (int)eOEM.AvidyneIndex)
							if(PowerModeByEProcessor[(byte)WhichEProcessor] != eScenarioMode.LowPower)
							{
								if(currentScenario != null && currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Scenario Menu") == 0) 
								{
									TheWaitWasTransferred = doBackProcessWaitOne;
									currentScenario.cboSMode.SelectedIndex = 0;	
								}
								else if(tcasSettingScreen != null && currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") == 0) 
								{
									// The wait counts as transferred here only when cboSMode has a
									// selected item other than index 0 and a WaitOne is pending.
									TheWaitWasTransferred = (tcasSettingScreen.cboSMode.SelectedItem != null && 
															  tcasSettingScreen.cboSMode.SelectedIndex != 0) && doBackProcessWaitOne;
									tcasSettingScreen.SetupLowPower();
								}
								else
								{
									TheWaitWasTransferred = doBackProcessWaitOne;
									UpdateTCASMainPowerModeForAvidyne();
									BeginWaitingForHighPowerReady((byte)(PowerModeByEProcessor[(byte)WhichEProcessor]));
								}
							}
					}
				}
			}

			// Reached when no follow-on step took over. The caller's reply is "?" on error. On
			// success it is "." for the OEM index checked below when not in a StandBy scenario,
			// and "*" otherwise.
			if(!TheWaitWasTransferred)
			{
				// Do this if the call was made by an external process via TCPClient
				if(sourceACT != (int)eKernelParam.Undefined)			// after the process is complete, reset the variable
				{
					if(!IsTTGResetRunning)
					{
						switch (ScenarioMode) 
						{
							case eTTGScenarioMode.StandBy: FromUIToKernel.Acknowledge_ACK(sourceACT, internalError ? "?" : "*"); break;
							default:
								switch (PowerMode)
								{
									case eScenarioMode.StandBy: FromUIToKernel.Acknowledge_ACK(sourceACT, internalError ? "?" : (mytools.OEMSelectIndex == (int)eOEM.RosemountIndex ? "." : "*")); break;
                                    default:
                                        if (internalError)
                                            FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
                                        else if (mytools.OEMSelectIndex == (int)eOEM.RosemountIndex)
                                            FromUIToKernel.Acknowledge_ACK(sourceACT, ".");
                                        else
                                            FromUIToKernel.Acknowledge_ACK(sourceACT, "*");
                                        break;
								}
								break;
						}
					}

					sourceACT = (byte)eKernelParam.Undefined;
				}

				if (doBackProcessWaitOne && !IsTTGResetRunning)
				{
					doBackProcess.Set(); //release a thread blocked by WaitOne()
				}

				// A pending page move runs only when none of the four workers listed below is
				// busy.
				if (PendingdoMoveToPageSet && !TheWaitWasTransferred)
				{
					if (backRestoreClearTables == null || (backRestoreClearTables != null && !backRestoreClearTables.IsBusy))
						if (backWaitingForOEM == null || (backWaitingForOEM != null && !backWaitingForOEM.IsBusy))
							if (backExternalCmdsCompile == null || (backExternalCmdsCompile != null && !backExternalCmdsCompile.IsBusy))
								if (backWaitingForHighPwr == null || (backWaitingForHighPwr != null && !backWaitingForHighPwr.IsBusy))
								{
                                 PendingdoMoveToPageSet = false;
                                 ProceedMovetoPage();
								}
				}
			}
			
			// In a TTG reset, the OEM result is recorded even when the wait was transferred.
			if(IsTTGResetRunning)
				UnitTaskFailed[0] = internalError;
		}

		#endregion
		
		/// <summary>
		/// Saves the mode, and copies sourceACT into TTGResetSourceACT before any path clears it.
		/// With a connection, it flags the matching settings screen, disables cmdReturn if that
		/// screen's menu is current, sends the factory setup and starts the polling worker. Without
		/// one, it restores the button labels and answers "?" or records UnitTaskFailed[1].
		/// </summary>
		public void BeginWaitingForFSReady(byte mode) 
		{
			fsMode = mode;
			TTGResetSourceACT = sourceACT;

			if(KernelConnected() && VersionsAnswered) 
			{
				ShowError(2, false, "Invalid Factory Settings.");
				
				// Mode 0 goes to the TCAS or MLat settings screen depending on WhichEProcessor.
				// Values not listed flag no screen, but the command is still sent.
				switch(fsMode) 
				{
					case 0: //AllowedEProcessor50hzMode
						
                        if(WhichEProcessor == eEProcessor.TCAS) 
						{
							tcasSettingScreen.FactorySetting = true;
							
							if(currentMenu >= 0) 
							{
								if(collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") == 0)
									cmdReturn.Enabled = false;
							}
						}
						else 
						{
							tmlatSettingScreen.FactorySetting = true;
							
							if(currentMenu >= 0) 
							{
								if(collectionMenus[currentMenu].ToString().CompareTo("MLat Settings Menu") == 0)
									cmdReturn.Enabled = false;
							}
						}
						
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorXPDRMode:
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorXPDRUATMode:
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorXPDR01Mode:
						tpgeXPDRSettings.FactorySetting = true;
						
						if(currentMenu >= 0) 
						{	
							if(collectionMenus[currentMenu].ToString().CompareTo("Transponder Settings Menu") == 0)
								cmdReturn.Enabled = false;
						}
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorMLatMode: //5:
						currentSettings.FactorySetting = true;
						
						if(currentMenu >= 0) 
						{
							if(collectionMenus[currentMenu].ToString().CompareTo("PELRIZA Settings Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver Settings Menu") == 0)
								cmdReturn.Enabled = false;
						}
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorBothMode: // 15
						currentSettings.FactorySetting = true;
						
						if(currentMenu >= 0) 
						{
							if(collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver Settings Menu") == 0)
								cmdReturn.Enabled = false;
						}
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorBothModeVer2: // 6:
						if(WhichEProcessor == eEProcessor.MLat || WhichEProcessor == eEProcessor.Archived) 
						{
							currentSettings.FactorySetting = true;
							
							if(currentMenu >= 0) 
							{	
								if(collectionMenus[currentMenu].ToString().CompareTo("PELRIZA Settings Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Multi-Receiver Settings Menu") == 0)
									cmdReturn.Enabled = false;
							}
						}
						else 
						{
							uatSettingScreen.FactorySetting = true;
							if(currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("UAT Settings Menu") == 0)
								cmdReturn.Enabled = false;
						}
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorUATMode: // 13:
						uatSettingScreen.FactorySetting = true;
						if(currentMenu >= 0) 
						{	
							if(collectionMenus[currentMenu].ToString().CompareTo("UAT Settings Menu") == 0)
								cmdReturn.Enabled = false;
						}
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorDMEMode: // 11:
						dmeSettingScreen.FactorySetting = true;
						if(currentMenu >= 0) 
						{
							if(collectionMenus[currentMenu].ToString().CompareTo("DME Settings Menu") == 0)
								cmdReturn.Enabled = false;
						}
						break;
				}
				
				collectioncmdHexAcknowledgement.Clear();
				collectionDSPIDAcknowledgement.Clear();
				
				// The command is sent right after the lists are cleared. The stopwatch restarts
				// after it, so the 10000 ms window counts from here.
				FromUIToKernel.TransmitterSettings_FactorySetup();

				StartStandBy.Reset();
				StartStandBy.Start();

				DSPIDAcknowledgement = 12;
				cmdHexAcknowledgement = "";
				
				SetTARAStandByProgressBar("Factory Settings", true, false);

				AddToCollectionCmdHexAcknowledgement = true;

				if (backWaitingForFS.IsBusy) //as a safegard, prevent running worker multiple times e.g. clicking multiple times on cmdFactorySetting due to unresponsive GUI or slow USB-Serial adapter's throughput
				{
					backWaitingForFS.CancelAsync(); //stop previous worker
				}
				FactorySetting_InProgress = true; //for blocking re-starting another worker
				// A new worker starts only if IsBusy is false at this point.
				if (!backWaitingForFS.IsBusy)
					backWaitingForFS.RunWorkerAsync();
			}
			else 
			{
				
				// Restores the factory-setup button text and its table cell. The transponder and
				// DME menus use column 3, and the others use column 7.
				switch(fsMode) 
				{
					case 0: 
						if(WhichEProcessor == eEProcessor.TCAS) 
						{
							tcasSettingScreen.cmdFactorySetting.Text = "Factory Setup";
							tcasSettingScreen.datasetTCASMenu.Tables[0].Rows[0][7] = "Factory Setup";
						} 
						else 
						{
							tmlatSettingScreen.cmdFactorySetting.Text = "Factory Setup";
							tmlatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][7] = "Factory Setup";
						}
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorXPDRMode:
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorXPDRUATMode:
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorXPDR01Mode://14: 
						tpgeXPDRSettings.cmdFactorySetting.Text = "Factory Setup";
						tpgeXPDRSettings.datasetXPDRMenu.Tables[0].Rows[0][3] = "Factory Setup";
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorMLatMode: // 5:
						currentSettings.cmdFactorySetting.Text = "Factory Setup";
						currentSettings.datasetTCASMenu.Tables[0].Rows[0][7] = "Factory Setup";
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorBothModeVer2: // 6: 
						if(WhichEProcessor == eEProcessor.MLat || WhichEProcessor == eEProcessor.Archived) 
						{
							currentSettings.cmdFactorySetting.Text = "Factory Setup";
							currentSettings.datasetTCASMenu.Tables[0].Rows[0][7] = "Factory Setup";
						}
						else 
						{
							uatSettingScreen.cmdFactorySetting.Text = "Factory Setup";
							uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][7] = "Factory Setup";
						}
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorUATMode: // 13:
						uatSettingScreen.cmdFactorySetting.Text = "Factory Setup";
						uatSettingScreen.datasetTCASMenu.Tables[0].Rows[0][7] = "Factory Setup";
						break;
					case (byte)eFactorySetsAcceptedByEProcessor.AllowedEProcessorDMEMode: // 11:
						dmeSettingScreen.cmdFactorySetting.Text = "Factory Setup";
						dmeSettingScreen.datasetXPDRMenu.Tables[0].Rows[0][3] = "Factory Setup";
						break;
				}
				
				// Do this if the call was made by an external process via TCPClient
				// sourceACT is already set
				if(sourceACT != (int)eKernelParam.Undefined) 
				{
					if(!IsTTGResetRunning)
					{
						FromUIToKernel.Acknowledge_ACK(sourceACT, "?");
					}
					else
						UnitTaskFailed[1] = true;

					sourceACT = (byte)eKernelParam.Undefined; // after the process is complete, reset the variable
				}

				// Unlike the OEM offline path, this release does not depend on IsTTGResetRunning.
				if (doBackProcessWaitOne)
				{
					doBackProcess.Set(); //release a thread blocked by WaitOne()
				}
			}
		}

		#region BackgroundWorker #4 = backWaitingForFS

		/// <summary>
		/// Polls every 5 ms until "5420" appears or 10000 ms pass. It sets no e.Result, so the
		/// result stays null.
		/// </summary>
		private void WaitingForFSReady(BackgroundWorker worker, DoWorkEventArgs e) 
		{
			while (!collectioncmdHexAcknowledgement.Contains("5420") && StartStandBy.ElapsedMilliseconds <= 10000) //Throughput of USB-Serial adapter may be slow. 2s is not enough.
			{
				Thread.Sleep(5);
			}
		}
		
		private void backWaitingForFS_DoWork(object sender, DoWorkEventArgs e) 
		{
			// Get the BackgroundWorker that raised this event.
			BackgroundWorker worker = sender as BackgroundWorker;

			WaitingForFSReady(worker, e);
		}
		#endregion
	}
}
