/*
 * Synchronises the multi-receiver (MR) and simulation screens with their backing data sets, and
 * pushes MR signal-generator settings to the kernel. Button and combo event handlers treat a text
 * or selection change as a request: they act, then write the same value back into row 0 of the
 * screen's data set so the two stay in step. MR settings flow in three directions: from the
 * settings screen into the main MR data set, from the main data set back to the settings screen,
 * and from a named section of the TTG7000 config file into either one. TTG7000_MRMode then reads
 * the main MR data set and sends every generator's state, path, power, modulation, phase and
 * rise/fall to the hardware, followed by system-wide settings. Work that cannot run while the
 * high-power background worker is busy is added to the MainRx task queue, and the OEM and
 * PowerMode tasks are added only if not already queued.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Windows.Forms;
using System.Resources;
using TPGEUtilities;
using DorbeVan;
using TPGEMessage;
using SoltaVel;
using GarneVik;
using TPGEFruitPower;
using AlvaLor;
using _Runtime_ = System.Runtime;
namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Handles a text change on the simulation Stop button; a label containing "Stopping" is
		/// the request to stop. Setting the text back to "Stop" raises TextChanged again, but
		/// "Stop" does not contain "Stopping", so the second pass only refreshes the soft keys and
		/// does not loop.
		/// </summary>
		private void HandleEventSimStopOnTextChanged(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button cmdb = (System.Windows.Forms.Button) sender;
			try
			{
				if (cmdb.Text.ToString().Contains("Stopping"))
				{
					// Column 7 of row 0 mirrors the record button label; while it reads
					// "Recording", recording is turned off in the LED, the kernel (argument 0) and
					// both labels before the stop completes.
					if (tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][7].ToString().Contains("Recording"))
					{
						this.tpgeSimMode.ledRecording.Value = false;
						FromUIToKernel.Simula_TurnOnOffRecordingTo(0);
						tpgeSimMode.cmdRecord.Text = "Record";
						tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][7] = "Record";
					}
					// Column 8 mirrors the replay button label. The background replay is cancelled
					// only if the worker exists, is still busy and the replaying LED is lit; the
					// labels are reset to "Replay" in every case where the column said
					// "Replaying".
					if (tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][8].ToString().Contains("Replaying"))
					{
						if (backSimulaRePlay != null && backSimulaRePlay.IsBusy && this.tpgeSimMode.ledRePlaying.Value)
						{
							backSimulaRePlay.CancelAsync();
						}
						tpgeSimMode.cmdPlay.Text = "Replay";
						tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][8] = "Replay";
					}
					// Column 9 mirrors the Stop button label, so the button and the data set both
					// return to "Stop".
					cmdb.Text = "Stop";
					tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][9] = "Stop";
				}
				// Runs on every text change, not only on a stop, so soft-key enablement follows
				// whatever state the steps above left.
				ThruCollectionForEnablingSoftKeys();
			}
			catch (System.Exception err)
			{
				var x = err.Message;
				// If any step throws, the button and its data set column are still forced back to
				// "Stop" so the control is not left showing "Stopping".
				cmdb.Text = "Stop";
				tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][9] = "Stop";
			}
		}
		/// <summary>
		/// A change to the simulation file name only needs the soft keys re-evaluated, since their
		/// enablement can depend on the file name; errors from that pass are caught here.
		/// </summary>
		private void HandleEventSimFileNameOnTextChanged(System.Object sender, System.EventArgs e)
		{
			TextBox txtb = (TextBox) sender;
			try
			{
				ThruCollectionForEnablingSoftKeys();
			}
			catch (System.Exception err)
			{
				var x = err.Message;
			}
		}
		/// <summary>
		/// Re-evaluates soft-key enablement whenever the replaying LED changes state, so keys
		/// follow the replay starting or ending.
		/// </summary>
		private void HandleEventSimRePlayingOnStateChanged(System.Object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			ThruCollectionForEnablingSoftKeys();
		}
		/// <summary>
		/// A label containing "Clearing" is the request to empty the intruder grid. Resetting the
		/// label to "Clear Intruders Table" raises TextChanged again, but that text does not
		/// contain "Clearing", so the grid is cleared only once.
		/// </summary>
		private void HandleEventSimClearTableOnTextChanged(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button cmdb = (System.Windows.Forms.Button) sender;
			try
			{
				if (cmdb.Text.ToString().Contains("Clearing"))
				{
					Simula_ClearIntruderGrid();
					cmdb.Text = "Clear Intruders Table";
					// Column 12 of row 0 mirrors this button's label and is reset together with
					// it, also on failure below.
					tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][12] = "Clear Intruders Table";
				}
			}
			catch (System.Exception err)
			{
				var x = err.Message;
				cmdb.Text = "Clear Intruders Table";
				tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][12] = "Clear Intruders Table";
			}
		}
		/// <summary>
		/// Loads the main MR screen for the currently selected OEM name, then sends the MR settings
		/// to the hardware only when a TTG7000 MR update is pending and no scenario is running;
		/// otherwise the pending flag stays set for a later call.
		/// </summary>
		private void InitializeMRProcessor()
		{
			tpgemulti.UpdateMRMainFromInitialSetup(mytools.TOEMSelectsName[mytools.OEMSelectIndex]);
			if (DoTTG7000MRMode && !IsScenarioRunning)
			{
				// An empty config name skips the UAT rise/fall step inside TTG7000_MRMode, so only
				// the values already in the MR data set are sent.
				TTG7000_MRMode("");
			}
		}

		/// <summary>
		/// Sends the state of generators 0 to 5 from the main MR data set to the hardware, then the
		/// shared system settings. When configname is not empty, the UAT receivers named in that
		/// config section also get rise/fall 6 on their generator channel. Nothing is sent if
		/// tpgemulti is null.
		/// </summary>
		public void TTG7000_MRMode(string configname)
		{
			bool val = false;
			double freq = 0.0;
			ushort pha = 0;
			// Clears the pending flag first, so the request counts as handled even when tpgemulti
			// is null and nothing is sent.
			DoTTG7000MRMode = false;
			if (tpgemulti != null)
			{
				// For each generator, when its OnOff cell is true the Frequency cell is sent with
				// flag 1; when false, frequency 0.0 and flag 0 are sent. Both cells are cast
				// directly, so OnOff must hold a bool.
				SetSignalOnOff(0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? Convert.ToDouble(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.Frequency]) : 0.0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? (byte) 1 : (byte) 0);
				SetSignalOnOff(1, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorB].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? Convert.ToDouble(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorB].Rows[0][(int)eMultiRxSignalGenTableCols.Frequency]) : 0.0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorB].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? (byte) 1 : (byte) 0);
				SetSignalOnOff(2, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? Convert.ToDouble(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.Frequency]) : 0.0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? (byte) 1 : (byte) 0);
				SetSignalOnOff(3, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorD].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? Convert.ToDouble(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorD].Rows[0][(int)eMultiRxSignalGenTableCols.Frequency]) : 0.0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorD].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? (byte) 1 : (byte) 0);
				SetSignalOnOff(4, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? Convert.ToDouble(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.Frequency]) : 0.0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? (byte) 1 : (byte) 0);
				SetSignalOnOff(5, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorF].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? Convert.ToDouble(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorF].Rows[0][(int)eMultiRxSignalGenTableCols.Frequency]) : 0.0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorF].Rows[0][(int)eMultiRxSignalGenTableCols.OnOff] ? (byte) 1 : (byte) 0);
				// Paths come from column 2 of tables 2 to 7, one table per generator index 0 to 5,
				// and are mapped through mytools.GetPath for the current transmitter release.
				SetSignalPath(0, mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[2].Rows[0][2].ToString()));
				SetSignalPath(1, mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[3].Rows[0][2].ToString()));
				SetSignalPath(2, mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[4].Rows[0][2].ToString()));
				SetSignalPath(3, mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[5].Rows[0][2].ToString()));
				SetSignalPath(4, mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[6].Rows[0][2].ToString()));
				SetSignalPath(5, mytools.GetPath(TxReleaseNumber, tpgemulti.datasetMultiRx.Tables[7].Rows[0][2].ToString()));
				// A power cell that does not parse as a double is sent as -20.0. For example, an
				// empty cell gives -20.0 and "-35.5" gives -35.5. The variable freq only holds the
				// parsed power here.
				SetSignalPower(0, double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out freq) ? freq : -20.0);
				SetSignalPower(1, double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorB].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out freq) ? freq : -20.0);
				SetSignalPower(2, double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out freq) ? freq : -20.0);
				SetSignalPower(3, double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorD].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out freq) ? freq : -20.0);
				SetSignalPower(4, double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out freq) ? freq : -20.0);
				SetSignalPower(5, double.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorF].Rows[0][(int)eMultiRxSignalGenTableCols.Power].ToString(), out freq) ? freq : -20.0);
				// Modulation cells are cast straight to bool, and every generator gets false as
				// the second argument.
				SetSignalModulation(0, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.Modulation], false);
				SetSignalModulation(1, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorB].Rows[0][(int)eMultiRxSignalGenTableCols.Modulation], false);
				SetSignalModulation(2, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.Modulation], false);
				SetSignalModulation(3, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorD].Rows[0][(int)eMultiRxSignalGenTableCols.Modulation], false);
				SetSignalModulation(4, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.Modulation], false);
				SetSignalModulation(5, (bool) tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorF].Rows[0][(int)eMultiRxSignalGenTableCols.Modulation], false);
				// A phase cell that does not parse as an unsigned 16-bit value is sent as 0. For
				// example, "90" gives 90, while "-10" or "70000" gives 0.
				SetSignalPhase(0, (ushort) (ushort.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorA].Rows[0][(int)eMultiRxSignalGenTableCols.Phase].ToString(), out pha) ? pha : 0));
				SetSignalPhase(1, (ushort) (ushort.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorB].Rows[0][(int)eMultiRxSignalGenTableCols.Phase].ToString(), out pha) ? pha : 0));
				SetSignalPhase(2, (ushort) (ushort.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorC].Rows[0][(int)eMultiRxSignalGenTableCols.Phase].ToString(), out pha) ? pha : 0));
				SetSignalPhase(3, (ushort) (ushort.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorD].Rows[0][(int)eMultiRxSignalGenTableCols.Phase].ToString(), out pha) ? pha : 0));
				SetSignalPhase(4, (ushort) (ushort.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorE].Rows[0][(int)eMultiRxSignalGenTableCols.Phase].ToString(), out pha) ? pha : 0));
				SetSignalPhase(5, (ushort) (ushort.TryParse(tpgemulti.datasetMultiRx.Tables[(int)eMultiRxDataSetTables.SignalGeneratorF].Rows[0][(int)eMultiRxSignalGenTableCols.Phase].ToString(), out pha) ? pha : 0));
				// Rise/fall from column 8 is sent only for generator indexes 0, 2 and 4, read from
				// tables 2, 4 and 6.
				SetSignalRiseFall(0, mytools.GetRiseFall(tpgemulti.datasetMultiRx.Tables[2].Rows[0][8].ToString()));
				SetSignalRiseFall(2, mytools.GetRiseFall(tpgemulti.datasetMultiRx.Tables[4].Rows[0][8].ToString()));
				SetSignalRiseFall(4, mytools.GetRiseFall(tpgemulti.datasetMultiRx.Tables[6].Rows[0][8].ToString()));
				if (configname.Length > 0)
				{
					// The config section name is the config name with spaces removed. A missing or
					// non-boolean Enable value counts as enabled, so only an explicit "false"
					// skips that UAT receiver.
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname.Replace(" ", ""), "UATRX1 Enable"), out val) ? val : true))
					{
						// The generator name from the config is mapped to a transmitter channel
						// and given rise/fall 6. This runs after the per-generator rise/fall
						// above, so it takes precedence on that channel.
						SetSignalRiseFall(mytools.GetTxChannel(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname.Replace(" ", ""), "UATRX1 Generator")), 6);
					}
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname.Replace(" ", ""), "UATRX2 Enable"), out val) ? val : true))
					{
						SetSignalRiseFall(mytools.GetTxChannel(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname.Replace(" ", ""), "UATRX2 Generator")), 6);
					}
				}
				// Transmission suppression comes from table 1, column 2, and is off when the cell
				// does not parse as a bool; 100 is always passed with it.
				SetTransmissionSuppressionOut(bool.TryParse(tpgemulti.datasetMultiRx.Tables[1].Rows[0][2].ToString(), out val) ? val : false, 100);
				// Each of the system-wide kernel calls below is followed by
				// mytools.ElapsedTime(10), so these four calls go out one at a time in this order.
				mytools.ElapsedTime(10);
				// Phase noise is read from table 1, column 6, and converted to a byte; a value
				// outside 0 to 255 throws here, and nothing after this line is sent.
				FromUIToKernel.TransmitterSettings_PhaseNoise(Convert.ToByte(tpgemulti.datasetMultiRx.Tables[1].Rows[0][6]));
				mytools.ElapsedTime(10);
				FromUIToKernel.SystemSettings_ReceiverPath(mytools.GetReceiverPath(tpgemulti.datasetMultiRx.Tables[1].Rows[0][0].ToString()));
				mytools.ElapsedTime(10);
				// The pulse-width cell in table 1, column 7, must parse as a 16-bit integer before
				// GetWidthMode maps it.
				FromUIToKernel.SystemSettings_PulseWidth(mytools.GetWidthMode(Convert.ToInt16(tpgemulti.datasetMultiRx.Tables[1].Rows[0][7].ToString())));
				mytools.ElapsedTime(10);
			}
		}
		public void TTG_MRFrequency()
		{
		}
		/// <summary>
		/// Copies row 0 of main MR tables 1 through 7 into the settings screen, which is the
		/// reverse of UpdateMRMainFromMRSettings.
		/// </summary>
		private void UpdateMRSettingFromMRMain()
		{
			tpgemultiSettingScreen.UpdateDatatables(tpgemulti.datasetMultiRx.Tables[1].Rows[0], tpgemulti.datasetMultiRx.Tables[2].Rows[0], tpgemulti.datasetMultiRx.Tables[3].Rows[0], tpgemulti.datasetMultiRx.Tables[4].Rows[0], tpgemulti.datasetMultiRx.Tables[5].Rows[0], tpgemulti.datasetMultiRx.Tables[6].Rows[0], tpgemulti.datasetMultiRx.Tables[7].Rows[0]);
		}
		private void UpdateMRMainFromMRSettings()
		{
			this.Cursor = Cursors.WaitCursor;
			// Copies row 0 of the settings tables 0 through 6 into the main MR screen, with the
			// power mode name looked up for the processor currently in use.
			tpgemulti.UpdateMRDataTables(currentSettings.datasetTCASMenu.Tables[0].Rows[0], currentSettings.datasetTCASMenu.Tables[1].Rows[0], currentSettings.datasetTCASMenu.Tables[2].Rows[0], currentSettings.datasetTCASMenu.Tables[3].Rows[0], currentSettings.datasetTCASMenu.Tables[4].Rows[0], currentSettings.datasetTCASMenu.Tables[5].Rows[0], currentSettings.datasetTCASMenu.Tables[6].Rows[0], mytools.PowerModeName[(int) PowerModeByEProcessor[(int) WhichEProcessor]]);
			// Restores the hand cursor when touch controls are active, otherwise the default
			// cursor. Each handler in this file that sets the wait cursor restores it this way.
			this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}
		/// <summary>
		/// Handles the antenna power switch combo. Its Tag is split on commas; element 1 must parse
		/// as a column index and element 2 must name a destination, so a Tag with fewer than three
		/// parts throws before any check.
		/// </summary>
		private void HandleEventMRAPwrSwitchOnSelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox) sender;
			string[] objdestinationtable = cb.Tag.ToString().Split(Convert.ToChar(44));
			int iobjColumnIndex = Convert.ToInt16(objdestinationtable[1]);
			string strfromuidestinationtable = objdestinationtable[2];
			// Skipped while the settings page is loading, so filling the combo in code does not
			// write values back or switch the hardware.
			if (iobjColumnIndex >= 0 && strfromuidestinationtable.Length > 0 && !tpgemultiSettingScreen.LoadingPage)
			{
				if (cb.DataBindings["SelectedItem"].IsBinding)
				{
					// When the combo is data-bound the binding writes the value; otherwise it is
					// stored directly in column 14 of settings table 0.
					cb.DataBindings["SelectedItem"].WriteValue();
				}
				else
				{
					tpgemultiSettingScreen.datasetTCASMenu.Tables[0].Rows[0][14] = cb.SelectedItem.ToString();
				}
				tpgemultiSettingScreen.datasetTCASMenu.AcceptChanges();
				// The same selection is mirrored into column 10 of main MR table 1, so both data
				// sets agree before the hardware is switched.
				tpgemulti.datasetMultiRx.Tables[1].Rows[0][10] = cb.SelectedItem.ToString();
				tpgemulti.datasetMultiRx.Tables[1].AcceptChanges();
				// Navigates back to the MR settings page only when that page is in the menu
				// history and the current page is not "Settings Menu". If the page name is not
				// found, IndexOf gives -1, which the unchecked cast turns into byte 255 before the
				// Contains test.
				if (QueueLIFO_currentMenu.Contains(unchecked((byte) collectionMenus.IndexOf("Multi-Receiver Settings Menu"))) && currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Settings Menu") != 0)
				{
					GoToPageName("Multi-Receiver Settings Menu");
				}
				// The selected index is passed as a byte; an index of -1 becomes 255 under the
				// unchecked cast.
				SetAntennaPowerSwitch(unchecked((byte) cb.SelectedIndex));
			}
		}
		/// <summary>
		/// A button label containing "Settings" starts waiting for the factory-setup ready state,
		/// with a mode byte chosen from the current processor's power mode.
		/// </summary>
		public void HandleEventMRFactorySettingOnTextChanged(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.Button cmdb = (System.Windows.Forms.Button) sender;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				if (cmdb.Text.ToString().Contains("Settings"))
				{
					// The mode byte is 5 for Intruder, 15 for Maximum and 6 for any other power
					// mode. For example, a processor in Maximum mode starts the wait with 15.
					BeginWaitingForFSReady(Convert.ToByte(PowerModeByEProcessor[(int) WhichEProcessor] == TPGEUtilities.eScenarioMode.Intruder ? 5 : PowerModeByEProcessor[(int) WhichEProcessor] == TPGEUtilities.eScenarioMode.Maximum ? 15 : 6));
				}
			}
			catch (System.Exception err)
			{
				var x = err.Message;
				// On failure the label and column 7 of the current data set go back to "Factory
				// Setup", which does not contain "Settings", so the reset does not start another
				// wait.
				cmdb.Text = "Factory Setup";
				currentDataSet.Tables[0].Rows[0][7] = "Factory Setup";
			}
			this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}
		/// <summary>
		/// Applies the OEM selection for TTG7000 releases with a pending OEM select. It runs at
		/// once only when the high-power worker exists and is idle; when the worker is busy or
		/// null, a single OEM task is queued for the MainRx processor instead.
		/// </summary>
		private void UpdateMRDO260TestFromMainScreen()
		{
			if (mytools.Is7000(TxReleaseNumber) && DoTTG7000OEMSelect)
			{
				if (backWaitingForHighPwr != null && ! backWaitingForHighPwr.IsBusy)
				{
					DoOEMSelect(mainScreen.cboOEM, false);
				}
				else
				{
                    if (!(QueueTasks[(int) eProcessor.MainRx].Contains(eTasks.OEM)))
                        QueueTasks[(int) eProcessor.MainRx].Enqueue(eTasks.OEM);
				}
			}
		}
		/// <summary>
		/// Copies the scenario mode from main MR table 1, column 8, into the scenario combo, then
		/// applies the OEM, power mode and recompile steps directly or through the MainRx task
		/// queue.
		/// </summary>
		private void UpdateMRScenarioFromMainScreen()
		{
			this.Cursor = Cursors.WaitCursor;
			currentScenario.cboSMode.SelectedItem = tpgemulti.datasetMultiRx.Tables[1].Rows[0][8].ToString();
			if (mytools.Is7000(TxReleaseNumber) && DoTTG7000OEMSelect)
			{
				if (backWaitingForHighPwr != null && ! backWaitingForHighPwr.IsBusy)
				{
					// Same OEM handling as UpdateMRDO260TestFromMainScreen, except true is passed,
					// and a PowerMode task is always added to the queue if not already present.
					DoOEMSelect(mainScreen.cboOEM, true);
				}
				else
				{
                    if (!(QueueTasks[(int) eProcessor.MainRx].Contains(eTasks.OEM)))
                        QueueTasks[(int) eProcessor.MainRx].Enqueue(eTasks.OEM);
				}
				if (! (QueueTasks[(int) eProcessor.MainRx].Contains(eTasks.PowerMode)))
					QueueTasks[(int) eProcessor.MainRx].Enqueue(eTasks.PowerMode);
				// A pending scenario-message recompile is consumed: the flag is cleared and a
				// Compile task is queued, so it is not queued again on the next call.
				if (ReCompilePendingTask[(int) eReCompilePendingTasks.scenario_message] == true)
				{
					ReCompilePendingTask[(int) eReCompilePendingTasks.scenario_message] = false;
					if (!(QueueTasks[(int) eProcessor.MainRx].Contains(eTasks.Compile)))
                        QueueTasks[(int) eProcessor.MainRx].Enqueue(eTasks.Compile);
				}
			}
			else
			{
				// Outside the TTG7000 OEM path, the high-power wait is started with the selected
				// mode index only when the worker exists and is idle. A pending recompile is
				// turned into a Compile task in both branches.
				if (backWaitingForHighPwr != null && ! backWaitingForHighPwr.IsBusy)
				{
					BeginWaitingForHighPowerReady(unchecked((byte) currentScenario.cboSMode.SelectedIndex));
					if (ReCompilePendingTask[(int) eReCompilePendingTasks.scenario_message] == true)
					{
						ReCompilePendingTask[(int) eReCompilePendingTasks.scenario_message] = false;
						QueueTasks[(int) eProcessor.MainRx].Enqueue(eTasks.Compile);
					}
				}
				else
				{
					if (ReCompilePendingTask[(int) eReCompilePendingTasks.scenario_message] == true)
					{
						ReCompilePendingTask[(int) eReCompilePendingTasks.scenario_message] = false;
						QueueTasks[(int) eProcessor.MainRx].Enqueue(eTasks.Compile);
					}
				}
			}
			this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}
		/// <summary>
		/// Reads the generator settings for seven receiver entries from the named section of the
		/// TTG7000 config file. When fromscenario is true they go into the main MR screen and are
		/// then sent to hardware through TTG7000_MRMode; otherwise they go only into the settings
		/// screen. An empty config name skips every entry.
		/// </summary>
		private void UpdateGensByMRConfiguration(string configname, bool fromscenario)
		{
			double freq = 0.0;
			bool val = true;
			double outfreq = 0.0;
			string outpath = "";
			string gen = "";
			string rise = "";
			Type myenum = typeof (TPGEUtilities.eTxChannels);
			try {
				this.Cursor = Cursors.WaitCursor;
				if (configname.Length > 0)
				{
					// An entry is applied unless its Enable value parses as false; a missing or
					// unreadable value counts as enabled.
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Enable"), out val) ? val : true))
					{
						gen = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Generator");
						outpath = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Path");
						// A Frequency value that does not parse falls back to the band default:
						// 1090.0 for the four 1090 receivers, 1030.0 for the 1030 receiver and
						// 978.0 for the two UAT receivers.
						outfreq = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 Frequency"), out freq) ? freq : 1090.0;
						rise = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11090 RiseFall");
						if (fromscenario)
						{
							tpgemulti.UpdateGenFrequency(gen, outfreq);
							tpgemulti.UpdateGenPath(gen, outpath);
							// Rise/fall is applied only for the 1090 entries, only when
							// ValidRiseFall accepts the value, and only when the generator name,
							// with spaces removed, equals the enum name UATRX1, UATRX2 or
							// MULTIRX1. For example, "UAT RX1" becomes "UATRX1" and matches.
							if (mytools.ValidRiseFall(rise) && (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1)))
							{
								tpgemulti.UpdateGenRiseFall(gen, rise);
							}
						}
						else
						{
							// The settings-screen branch applies the same frequency, path and
							// rise/fall rules as the scenario branch above.
							tpgemultiSettingScreen.UpdateGenFrequency(gen, outfreq);
							tpgemultiSettingScreen.UpdateGenPath(gen, outpath);
							if (mytools.ValidRiseFall(rise))
							{
								if (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1))
								{
									tpgemultiSettingScreen.UpdateGenRiseFall(gen, rise);
								}
							}
						}
					}
				}
				if (configname.Length > 0)
				{
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Enable"), out val) ? val : true))
					{
						gen = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Generator");
						outpath = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Path");
						outfreq = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 Frequency"), out freq) ? freq : 1090.0;
						rise = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX21090 RiseFall");
						if (fromscenario)
						{
							tpgemulti.UpdateGenFrequency(gen, outfreq);
							tpgemulti.UpdateGenPath(gen, outpath);
							if (mytools.ValidRiseFall(rise) && (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1)))
							{
								tpgemulti.UpdateGenRiseFall(gen, rise);
							}
						}
						else
						{
							tpgemultiSettingScreen.UpdateGenFrequency(gen, outfreq);
							tpgemultiSettingScreen.UpdateGenPath(gen, outpath);
							if (mytools.ValidRiseFall(rise))
							{
								if (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1))
								{
									tpgemultiSettingScreen.UpdateGenRiseFall(gen, rise);
								}
							}
						}
					}
				}
				if (configname.Length > 0)
				{
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Enable"), out val) ? val : true))
					{
						gen = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Generator");
						outpath = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Path");
						outfreq = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 Frequency"), out freq) ? freq : 1090.0;
						rise = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX31090 RiseFall");
						if (fromscenario)
						{
							tpgemulti.UpdateGenFrequency(gen, outfreq);
							tpgemulti.UpdateGenPath(gen, outpath);
							if (mytools.ValidRiseFall(rise) && (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1)))
							{
								tpgemulti.UpdateGenRiseFall(gen, rise);
							}
						}
						else
						{
							tpgemultiSettingScreen.UpdateGenFrequency(gen, outfreq);
							tpgemultiSettingScreen.UpdateGenPath(gen, outpath);
							if (mytools.ValidRiseFall(rise))
							{
								if (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1))
								{
									tpgemultiSettingScreen.UpdateGenRiseFall(gen, rise);
								}
							}
						}
					}
				}
				if (configname.Length > 0)
				{
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Enable"), out val) ? val : true))
					{
						gen = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Generator");
						outpath = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Path");
						outfreq = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 Frequency"), out freq) ? freq : 1090.0;
						rise = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX41090 RiseFall");
						if (fromscenario)
						{
							tpgemulti.UpdateGenFrequency(gen, outfreq);
							tpgemulti.UpdateGenPath(gen, outpath);
							if (mytools.ValidRiseFall(rise) && (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1)))
							{
								tpgemulti.UpdateGenRiseFall(gen, rise);
							}
						}
						else
						{
							tpgemultiSettingScreen.UpdateGenFrequency(gen, outfreq);
							tpgemultiSettingScreen.UpdateGenPath(gen, outpath);
							if (mytools.ValidRiseFall(rise))
							{
								if (gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX1) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.UATRX2) || gen.Replace(" ", "") == Enum.GetName(myenum, TPGEUtilities.eTxChannels.MULTIRX1))
								{
									tpgemultiSettingScreen.UpdateGenRiseFall(gen, rise);
								}
							}
						}
					}
				}
				if (configname.Length > 0)
				{
					// The 1030 receiver and the two UAT receivers below set only frequency and
					// path; no rise/fall is read for them here.
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Enable"), out val) ? val : true))
					{
						gen = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Generator");
						outpath = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Path");
						outfreq = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "RX11030 Frequency"), out freq) ? freq : 1030.0;
						if (fromscenario)
						{
							tpgemulti.UpdateGenFrequency(gen, outfreq);
							tpgemulti.UpdateGenPath(gen, outpath);
						}
						else
						{
							tpgemultiSettingScreen.UpdateGenFrequency(gen, outfreq);
							tpgemultiSettingScreen.UpdateGenPath(gen, outpath);
						}
					}
				}
				if (configname.Length > 0)
				{
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Enable"), out val) ? val : true))
					{
						gen = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Generator");
						outpath = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Path");
						outfreq = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX1 Frequency"), out freq) ? freq : 978.0;
						if (fromscenario)
						{
							tpgemulti.UpdateGenFrequency(gen, outfreq);
							tpgemulti.UpdateGenPath(gen, outpath);
						}
						else
						{
							tpgemultiSettingScreen.UpdateGenFrequency(gen, outfreq);
							tpgemultiSettingScreen.UpdateGenPath(gen, outpath);
						}
					}
				}
				if (configname.Length > 0)
				{
					if ((bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Enable"), out val) ? val : true))
					{
						gen = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Generator");
						outpath = ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Path");
						outfreq = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000PELRIZAConfigFile, configname, "UATRX2 Frequency"), out freq) ? freq : 978.0;
						if (fromscenario)
						{
							tpgemulti.UpdateGenFrequency(gen, outfreq);
							tpgemulti.UpdateGenPath(gen, outpath);
						}
						else
						{
							tpgemultiSettingScreen.UpdateGenFrequency(gen, outfreq);
							tpgemultiSettingScreen.UpdateGenPath(gen, outpath);
						}
					}
				}
				// Only the scenario path sends values to hardware; this also runs with an empty
				// config name, sending the MR data set without the UAT rise/fall step.
				if (fromscenario)
				{
					TTG7000_MRMode(configname);
				}
			}
			catch (System.Exception err)
			{
				// Any failure while reading the config or updating a screen ends the remaining
				// entries without reporting; the finally block still restores the cursor.
				var x = err.Message;
			}
			finally
			{
				this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}
		/// <summary>
		/// Handles a change in the UAT MSO or step numeric box, using the same Tag layout as the
		/// combo handlers. Nothing happens while the box is hidden.
		/// </summary>
		private void HandleEventUATMSOAndStepOnAfterChangeValue(System.Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			NationalInstruments.UI.WindowsForms.NumericEdit ndged = (NationalInstruments.UI.WindowsForms.NumericEdit) sender;
			string[] objdestinationtable = ndged.Tag.ToString().Split(Convert.ToChar(44));
			int iobjColumnIndex = Convert.ToInt16(objdestinationtable[1]);
			string strfromuidestinationtable = objdestinationtable[2];
			if (iobjColumnIndex >= 0 && strfromuidestinationtable.Length > 0 && ndged.Visible)
			{
				// When bound, the new value is written through the binding and the current data
				// set's changes are accepted before the scenario reassigns UAT MSO values.
				if (ndged.DataBindings["Value"].IsBinding)
				{
					ndged.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
				}
				this.Cursor = Cursors.WaitCursor;
				currentScenario.ReAssignUATMSO();
				this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}
		/// <summary>
		/// Handles the interference-type combo, using the same Tag layout; there is no loading-page
		/// check here, so changes made in code are also written through.
		/// </summary>
		private void HandleEventInterrTypeOnSelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox) sender;
			string[] objdestinationtable = cb.Tag.ToString().Split(Convert.ToChar(44));
			int iobjColumnIndex = Convert.ToInt16(objdestinationtable[1]);
			string strfromuidestinationtable = objdestinationtable[2];
			if (iobjColumnIndex >= 0 && strfromuidestinationtable.Length > 0)
			{
				if (cb.DataBindings["SelectedItem"].IsBinding)
				{
					cb.DataBindings["SelectedItem"].WriteValue();
				}
				else
				{
					// When not data-bound, the selection is stored directly in column 7 of row 0
					// of the MR generator interference config table.
					currentScenario.dataSetScenario.Tables[(int) mEnums.TABLECOLLECTION.TablesMRGenInterferenceConfig].Rows[0][7] = cb.SelectedItem.ToString();
				}
				// Changes are accepted on the whole scenario data set, so its rows read as
				// unchanged after this update.
				currentScenario.dataSetScenario.AcceptChanges();
			}
		}
	}
}
