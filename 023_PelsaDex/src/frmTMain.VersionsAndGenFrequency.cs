/*
 * Handles the main form's events for network adapter setup, the firmware version list, OEM
 * selection, the support check box, the browse and home buttons, and setting each generator's
 * transmit frequency. Several buttons act when their caption changes: a working caption starts the
 * action, and the idle caption is written back to both the button and cell of the page's data set
 * when it ends. RefreshVersions rebuilds the version grid from myVersions, showing any value that
 * contains "?" as a red "Fail". SetSinalFrequency first asks IsGeneratorOn, which reads an on flag
 * from the data set of the active processor type. It then either queues DSP commands in
 * collectionCommandsToDSP or sends them straight through FromUIToKernel, depending on the shared
 * doBackProcess flags.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.ComponentModel;
using System.ServiceModel;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using TPGEUtilities;
using TPGEMessage;
using TPGEReedSol;
using SoltaVel;
using SYTATIX;
using AlvaLor;
using CYVIDOR;
using TalsaVex;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
		/// <summary>
		/// Runs when the background adapter refresh ends: closes procExec, puts the network page's
		/// buttons back to their idle captions and re-enables cmdReturn.
		/// </summary>
		private void backRefreshIP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			procExec.Close();

			// The caption and row 0 of the page's first table are written together so both hold
			// the same text.
			this.tpgeSysNetworks.cmdSave.Text = "Set";
			this.tpgeSysNetworks.dataSetNetworks.Tables[0].Rows[0][0] = "Set";

			// The default button's caption is restored only while that button is shown.
			if (this.tpgeSysNetworks.cmdDefault.Visible)
			{
				this.tpgeSysNetworks.cmdDefault.Text = "Factory Setup";
				this.tpgeSysNetworks.dataSetNetworks.Tables[0].Rows[0][1] = "Factory Setup";
			}
			cmdReturn.Enabled = true;
		}

		/// <summary>
		/// Starts an adapter change only when the new caption contains "Setting", passing the text
		/// of grpNetName as the adapter name. Any other caption, such as "Set" written back after a
		/// run, only re-enables the page's controls.
		/// </summary>
		private void HandleEventNetSaveOnTextChanged(object sender, string ip, string subnet, string gateway, EventArgs e)
		{
			Button b;

			b = (Button)sender;
			try
			{
				if (b.Text.ToString().Contains("Setting"))
				{
					// Controls are disabled before the adapter change begins, and
					// ThruCollectionForEnablingSoftKeys is called after every enable change so the
					// soft keys follow.
					this.tpgeSysNetworks.SetEnableControls(false);
					ThruCollectionForEnablingSoftKeys();
					BeginSetAdpaterSettings(this.tpgeSysNetworks.grpNetName.Text, ip, subnet, gateway);
				}
				else
				{
					this.tpgeSysNetworks.SetEnableControls(true);
					ThruCollectionForEnablingSoftKeys();
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();

				// Any exception is swallowed, and both the caption and cell of currentDataSet
				// return to "Set", which does not contain "Setting".
				b.Text = "Set";
				currentDataSet.Tables[0].Rows[0][0] = "Set";
			}

		}

		/// <summary>
		/// Same pattern as the Set button, keyed on "Factory Setting". The idle caption "Factory
		/// Setup" does not contain that text, so writing it back only re-enables the controls.
		/// </summary>
		private void HandleEventNetDefaultOnTextChanged(object sender, string ip, string subnet, string gateway, EventArgs e)
		{
			Button b;

			b = (Button)sender;
			try
			{
				if (b.Text.ToString().Contains("Factory Setting"))
				{
					this.tpgeSysNetworks.SetEnableControls(false);
					ThruCollectionForEnablingSoftKeys();

					// Unlike the Set button, the adapter name comes from
					// mytools.TTGIntranetDefaultDSPConnection rather than from grpNetName.
					BeginSetDefaultAdpaterSettings(mytools.TTGIntranetDefaultDSPConnection, ip, subnet, gateway);
				}
				else
				{
					this.tpgeSysNetworks.SetEnableControls(true);
					ThruCollectionForEnablingSoftKeys();
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();

				// On failure the caption and column 1 of currentDataSet return to the idle
				// "Factory Setup".
				b.Text = "Factory Setup";
				currentDataSet.Tables[0].Rows[0][1] = "Factory Setup";
			}
		}

		/// <summary>
		/// Rebuilds the version grid from scratch as label and value rows. A single two-item array
		/// is refilled for each row, because Rows.Add copies the values into the new row's cells.
		/// </summary>
		public static void RefreshVersions()
		{
			string[] newValue = new[] { "", "" };
			int i;

			mainScreen.dgdVersions.Rows.Clear();
			newValue[0] = "Part Number:";
			// For these units the part number is built. With HW "A" and SW "12" it becomes
			// "90-7000-A12", or "90-5000-A12" when the release is not a 7000. A " DEMO" suffix is
			// added in demo mode.
			if (mytools.IsMadeInATG(TTG7000ProductKey))
			{
				if (mytools.Is7000(TxReleaseNumber))
					newValue[1] = "90-7000-" + myVersions.HW + myVersions.SW + (IsDEMO ? " DEMO" : "");
				else
					newValue[1] = "90-5000-" + myVersions.HW + myVersions.SW + (IsDEMO ? " DEMO" : "");
			}
			else
			{
				// Otherwise the stored part number is shown as it is, still with the demo suffix
				// when needed.
				newValue[1] = myVersions.PN + (IsDEMO ? " DEMO" : "");
			}

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			newValue[0] = "User Interface Version:";
			// This version is a fixed string in the code and is not read from the program.
			newValue[1] = "23.06.2001";
			mainScreen.dgdVersions.Rows.Add(newValue);
			newValue[0] = "Server Version:";
			// An empty kernel version is shown as "Fail". A null value would throw on Length.
			if (TPGE7000KernelVersion.Length > 0)
				newValue[1] = TPGE7000KernelVersion;
			else
				newValue[1] = "Fail";

			// Rows.Add returns the index of the new row, which is used to colour only that row's
			// value cell.
			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (TPGE7000KernelVersion.Length <= 0)
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Receiver DSP Version:";
			// A "?" anywhere in a version string marks that component as not answered. The row
			// then shows "Fail", and both ForeColor and SelectionForeColor are set red so it stays
			// red when selected. Every component row below follows this same rule.
			if (myVersions.RxDSP.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.RxDSP;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.RxDSP.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Receiver FPGA Version:";
			if (myVersions.RxFPGA.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.RxFPGA;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.RxFPGA.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Transmitter DSP Version:";
			if (myVersions.TxDSP.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.TxDSP;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.TxDSP.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Transmitter FPGA Version:";
			if (myVersions.TxFPGA.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.TxFPGA;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.TxFPGA.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Receiver Module #1 FPGA Version:";
			if (myVersions.RxMod1FPGA.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.RxMod1FPGA;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.RxMod1FPGA.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Receiver Module #2 FPGA Version:";
			if (myVersions.RxMod2FPGA.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.RxMod2FPGA;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.RxMod2FPGA.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Transmitter Module #1 FPGA Version:";
			if (myVersions.TxMod1FPGA.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.TxMod1FPGA;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.TxMod1FPGA.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Transmitter Module #2 FPGA Version:";
			if (myVersions.TxMod2FPGA.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.TxMod2FPGA;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.TxMod2FPGA.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			newValue[0] = "Transmitter Module #3 FPGA Version:";
			if (myVersions.TxMod3FPGA.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.TxMod3FPGA;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.TxMod3FPGA.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			// The switch assembly is still listed as "Fail" when its version contains "?".
			newValue[0] = "Antenna Simulator/Switch Assembly FPGA Version:";
			if (myVersions.Switch.Contains("?"))
				newValue[1] = "Fail";
			else
				newValue[1] = myVersions.Switch;

			i = mainScreen.dgdVersions.Rows.Add(newValue);
			if (myVersions.Switch.Contains("?"))
			{
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.ForeColor = Color.Red;
				mainScreen.dgdVersions.Rows[i].Cells[1].Style.SelectionForeColor = Color.Red;
			}

			// The chamber row is different: it is left out entirely when its version contains "?"
			// instead of being shown as "Fail".
			if (!myVersions.Chamber.Contains("?"))
			{
				newValue[0] = "Chamber Version:";
				newValue[1] = myVersions.Chamber;
				mainScreen.dgdVersions.Rows.Add(newValue);
			}
		}

		/// <summary>
		/// numberversionsanswered is set to 5 before the version request goes to the kernel, so the
		/// count is already in place when answers arrive.
		/// </summary>
		private void HandleEventRefreshVersionsOnClick(object sendr, EventArgs e)
		{
			numberversionsanswered = 5;
			FromUIToKernel.Versions();
		}

		/// <summary>
		/// Starts an OEM change only when AutoPrgPathName is empty; otherwise the call does
		/// nothing.
		/// </summary>
		private void DoOEMSelect(ComboBox lsb, bool moretask)
		{
			if (AutoPrgPathName.Length <= 0)
			{
				// If an earlier OEM wait is still running, the request is refused, an error is
				// shown and UnitTaskFailed[0] is set, with the combo left enabled.
				if (backWaitingForOEM != null && backWaitingForOEM.IsBusy)
				{
					ShowError(1, true, "Invalid Phase Table Load (reload).");
					UnitTaskFailed[0] = true;
					return;
				}

				lsb.Enabled = false;
				// The combo stays disabled while waiting. With no item selected, OEM code 0 is
				// sent. Both OEM select flags are cleared once the wait has started.
				BeginWaitingForOEMReady((lsb.SelectedItem != null) ? mytools.GetOEM(lsb.SelectedItem.ToString()) : (byte)0, moretask);
				DoTTG7000OEMSelect = false;
				UnSolicitedDoTTG7000OEMSelect = false;
				ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// The combo's Tag is split on commas: item 1 is the row and item 2 the column, so a Tag
		/// "x,0,OEM" gives row 0 and column "OEM". A Tag with fewer than three parts, or a row that
		/// is not a number, throws here.
		/// </summary>
		private void HandleEventMainOEMSelectOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox CB;
			string[] CBTag;
			int CBRow;
			string CBColumn;

			CB = (ComboBox)sender;
			CBTag = CB.Tag.ToString().Split(new char[] { ',' });
			CBRow = Convert.ToInt16(CBTag[1]);
			CBColumn = CBTag[2];

			// Changes made while the page is loading are ignored, so filling the combo does not
			// start an OEM change.
			if (CBRow >= 0 && CBColumn.Length > 0 && !mainScreen.LoadingPage)
			{
			
				// The selection goes through the binding when there is one. Otherwise it is
				// written to row 0 of table 1, and AcceptChanges then marks that table unchanged.
				if (CB.DataBindings["SelectedItem"].IsBinding)
					CB.DataBindings["SelectedItem"].WriteValue();
				else
					mainScreen.dataSetVersions.Tables[1].Rows[0][0] = CB.SelectedItem.ToString();
				mainScreen.dataSetVersions.Tables[1].AcceptChanges();
			
			
				// An OEM change runs only when the selected code differs from the current one, or
				// when ForceDoTTG7000OEMSelect is set. The force flag is cleared after one use.
				byte te = mytools.OEMSelectIndex;
				int se = (CB.SelectedItem == null ? 0 : mytools.GetOEM(CB.SelectedItem.ToString()));
				if (te != se
					|| ForceDoTTG7000OEMSelect)
				{
					DoOEMSelect(CB, false);
					ForceDoTTG7000OEMSelect = false;
				}
			}
		}

		/// <summary>
		/// Uses the same comma-separated Tag layout as the OEM combo.
		/// </summary>
		private void HandleEventSupportOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox CB;
			string[] CBTag;
			int CBRow;
			string CBColumn;

			CB = (CheckBox)sender;
			CBTag = CB.Tag.ToString().Split(new char[] { ',' });
			CBRow = Convert.ToInt16(CBTag[1]);
			CBColumn = CBTag[2];

			if (CBRow >= 0
				&& CBColumn.Length > 0)
			{
				// Without a binding, column 6 is stored as Checked OR IsMadeInATG, so for such
				// units it stays true even when the box is cleared.
				if (CB.DataBindings["Checked"].IsBinding)
					CB.DataBindings["Checked"].WriteValue();
				else
					mainScreen.dataSetVersions.Tables[0].Rows[0][6] = CB.Checked || mytools.IsMadeInATG(TTG7000ProductKey);
				// Accepting changes on the whole data set, then refreshing the soft keys, lets
				// keys that depend on support follow the new value.
				mainScreen.dataSetVersions.AcceptChanges();

				ThruCollectionForEnablingSoftKeys();
			}
		}

		/// <summary>
		/// Acts only when mainScreen.DoWebRequest is set.
		/// </summary>
		private void HandleEventTPCIPEntriesOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox CB;

			CB = (CheckBox)sender;
			if (mainScreen.DoWebRequest)
			{
				Cursor = Cursors.WaitCursor;
				// Checking the box sets chkSupport to the result of a web ping. Clearing it sets
				// chkSupport to false without any ping.
				mainScreen.chkSupport.Checked = (CB.Checked) ? mytools.OkWebPingRequest("www.testvendor.example") : CB.Checked;
				// The cursor goes back to the hand when touch controls are active and to the
				// default arrow otherwise.
				Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		/// <summary>
		/// A caption containing "Browsing" opens a file dialog filtered to ".exe" to run a file.
		/// The caption then returns to "Browse", which does not match, so writing it does not
		/// reopen the dialog.
		/// </summary>
		private void HandleEventBrowseOnTextChanged(object sender, EventArgs e)
		{
			Button b;

			b = (Button)sender;
			try
			{
				if (b.Text.ToString().Contains("Browsing"))
				{
					ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.ExecuteFile, ".exe");
					b.Text = "Browse";
					currentDataSet.Tables[0].Rows[0][0] = "Browse";
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();

				b.Text = "Browse";
				currentDataSet.Tables[0].Rows[0][0] = "Browse";
			}
		}

		/// <summary>
		/// A caption containing "Back to Home" reloads the support browser for this unit type and
		/// release. It then writes "Home" back to the button and to column 1 of currentDataSet,
		/// also when the reload throws.
		/// </summary>
		private void HandleEventHomeOnTextChanged(object sender, EventArgs e)
		{
			Button b;

			b = (Button)sender;
			try
			{
				if (b.Text.ToString().Contains("Back to Home"))
				{
					tpgeSupport.RefreshBrowser(mytools.IsMadeInATG(TTG7000ProductKey), TxReleaseNumber);
					b.Text = "Home";
					currentDataSet.Tables[0].Rows[0][1] = "Home";
				}
			}
			catch (Exception ex)
			{
				ex.Message.ToString();

				b.Text = "Home";
				currentDataSet.Tables[0].Rows[0][1] = "Home";
			}
		}

		/// <summary>
		/// Returns the on flag of generator txnum (0 to 5) for the active processor type. Any other
		/// txnum or processor type returns false, and so does any settings screen in factory mode.
		/// The cell must hold a bool, because the cast throws on anything else, including DBNull.
		/// </summary>
		private bool IsGeneratorOn(byte txnum)
		{
			bool On = false;

			switch (WhichEProcessor)
			{
				// Settings screens hold generator n in table n+1. The TCAS main screen holds it in
				// table n+4, so txnum 2 reads Tables[6].Rows[0][9].
				case eEProcessor.eTCAS2000:
					if (tcasSettingScreen != null)
					{
						// In factory mode the switch is left early, and the result stays false.
						if (tcasSettingScreen.FactorySetting)
							break;

						switch (txnum)
						{
							case 0:
								On = (bool)tcasSettingScreen.datasetTCASMenu.Tables[1].Rows[0][9];
								break;
							case 1:
								On = (bool)tcasSettingScreen.datasetTCASMenu.Tables[2].Rows[0][9];
								break;
							case 2:
								On = (bool)tcasSettingScreen.datasetTCASMenu.Tables[3].Rows[0][9];
								break;
							case 3:
								On = (bool)tcasSettingScreen.datasetTCASMenu.Tables[4].Rows[0][9];
								break;
							case 4:
								On = (bool)tcasSettingScreen.datasetTCASMenu.Tables[5].Rows[0][9];
								break;
							case 5:
								On = (bool)tcasSettingScreen.datasetTCASMenu.Tables[6].Rows[0][9];
								break;
						}
					}
					else
					{
						// The main screen is used only when no TCAS settings screen exists.
						switch (txnum)
						{
							case 0:
								On = (bool)tcasmainScreen.dataSetTCASMain.Tables[4].Rows[0][9];
								break;
							case 1:
								On = (bool)tcasmainScreen.dataSetTCASMain.Tables[5].Rows[0][9];
								break;
							case 2:
								On = (bool)tcasmainScreen.dataSetTCASMain.Tables[6].Rows[0][9];
								break;
							case 3:
								On = (bool)tcasmainScreen.dataSetTCASMain.Tables[7].Rows[0][9];
								break;
							case 4:
								On = (bool)tcasmainScreen.dataSetTCASMain.Tables[8].Rows[0][9];
								break;
							case 5:
								On = (bool)tcasmainScreen.dataSetTCASMain.Tables[9].Rows[0][9];
								break;
						}
					}
					break;

				// Transponder and DME tables keep the on flag in column 7; the other processor
				// types use column 9.
				case eEProcessor.eTransponder7000:
					if (tpgeXPDRSettings != null)
					{
						if (tpgeXPDRSettings.FactorySetting)
							break;

						switch (txnum)
						{
							case 0:
								On = (bool)tpgeXPDRSettings.datasetXPDRMenu.Tables[1].Rows[0][7];
								break;
							case 1:
								On = (bool)tpgeXPDRSettings.datasetXPDRMenu.Tables[2].Rows[0][7];
								break;
							case 2:
								On = (bool)tpgeXPDRSettings.datasetXPDRMenu.Tables[3].Rows[0][7];
								break;
							case 3:
								On = (bool)tpgeXPDRSettings.datasetXPDRMenu.Tables[4].Rows[0][7];
								break;
							case 4:
								On = (bool)tpgeXPDRSettings.datasetXPDRMenu.Tables[5].Rows[0][7];
								break;
							case 5:
								On = (bool)tpgeXPDRSettings.datasetXPDRMenu.Tables[6].Rows[0][7];
								break;
						}
					}
					else
					{
						// The transponder main data set uses the same table n+1 layout as its
						// settings screen.
						switch (txnum)
						{
							case 0:
								On = (bool)tpgeTransponder.dataSetXPDRMain.Tables[1].Rows[0][7];
								break;
							case 1:
								On = (bool)tpgeTransponder.dataSetXPDRMain.Tables[2].Rows[0][7];
								break;
							case 2:
								On = (bool)tpgeTransponder.dataSetXPDRMain.Tables[3].Rows[0][7];
								break;
							case 3:
								On = (bool)tpgeTransponder.dataSetXPDRMain.Tables[4].Rows[0][7];
								break;
							case 4:
								On = (bool)tpgeTransponder.dataSetXPDRMain.Tables[5].Rows[0][7];
								break;
							case 5:
								On = (bool)tpgeTransponder.dataSetXPDRMain.Tables[6].Rows[0][7];
								break;
						}
					}
					break;

				// The Pelriza settings screen exposes its tables as datasetTCASMenu, like the TCAS
				// screen.
				case eEProcessor.ePelriza:
					if (pelrizaSettingScreen != null)
					{
						if (pelrizaSettingScreen.FactorySetting)
							break;

						switch (txnum)
						{
							case 0:
								On = (bool)pelrizaSettingScreen.datasetTCASMenu.Tables[1].Rows[0][9];
								break;
							case 1:
								On = (bool)pelrizaSettingScreen.datasetTCASMenu.Tables[2].Rows[0][9];
								break;
							case 2:
								On = (bool)pelrizaSettingScreen.datasetTCASMenu.Tables[3].Rows[0][9];
								break;
							case 3:
								On = (bool)pelrizaSettingScreen.datasetTCASMenu.Tables[4].Rows[0][9];
								break;
							case 4:
								On = (bool)pelrizaSettingScreen.datasetTCASMenu.Tables[5].Rows[0][9];
								break;
							case 5:
								On = (bool)pelrizaSettingScreen.datasetTCASMenu.Tables[6].Rows[0][9];
								break;
						}
					}
					else
					{
						switch (txnum)
						{
							case 0:
								// When no Pelriza settings screen exists, this reads the
								// multilateration data set, whose generator tables start at index
								// 2.
								On = (bool)tpgemlat.datasetMLAT.Tables[2].Rows[0][9];
								break;
							case 1:
								On = (bool)tpgemlat.datasetMLAT.Tables[3].Rows[0][9];
								break;
							case 2:
								On = (bool)tpgemlat.datasetMLAT.Tables[4].Rows[0][9];
								break;
							case 3:
								On = (bool)tpgemlat.datasetMLAT.Tables[5].Rows[0][9];
								break;
							case 4:
								On = (bool)tpgemlat.datasetMLAT.Tables[6].Rows[0][9];
								break;
							case 5:
								On = (bool)tpgemlat.datasetMLAT.Tables[7].Rows[0][9];
								break;
						}
					}
					break;

				// With no settings screen, the multi-receiver data set holds generator n in table
				// n+2, so txnum 5 reads Tables[7].
				case eEProcessor.ePAD:
					if (tpgemultiSettingScreen != null)
					{
						if (tpgemultiSettingScreen.FactorySetting)
							break;

						switch (txnum)
						{
							case 0:
								On = (bool)tpgemultiSettingScreen.datasetTCASMenu.Tables[1].Rows[0][9];
								break;
							case 1:
								On = (bool)tpgemultiSettingScreen.datasetTCASMenu.Tables[2].Rows[0][9];
								break;
							case 2:
								On = (bool)tpgemultiSettingScreen.datasetTCASMenu.Tables[3].Rows[0][9];
								break;
							case 3:
								On = (bool)tpgemultiSettingScreen.datasetTCASMenu.Tables[4].Rows[0][9];
								break;
							case 4:
								On = (bool)tpgemultiSettingScreen.datasetTCASMenu.Tables[5].Rows[0][9];
								break;
							case 5:
								On = (bool)tpgemultiSettingScreen.datasetTCASMenu.Tables[6].Rows[0][9];
								break;
						}
					}
					else
					{
						switch (txnum)
						{
							case 0:
								On = (bool)tpgemulti.datasetMultiRx.Tables[2].Rows[0][9];
								break;
							case 1:
								On = (bool)tpgemulti.datasetMultiRx.Tables[3].Rows[0][9];
								break;
							case 2:
								On = (bool)tpgemulti.datasetMultiRx.Tables[4].Rows[0][9];
								break;
							case 3:
								On = (bool)tpgemulti.datasetMultiRx.Tables[5].Rows[0][9];
								break;
							case 4:
								On = (bool)tpgemulti.datasetMultiRx.Tables[6].Rows[0][9];
								break;
							case 5:
								On = (bool)tpgemulti.datasetMultiRx.Tables[7].Rows[0][9];
								break;
						}
					}
					break;

				// UAT follows the same layout: table n+1 on the settings screen and table n+2 on
				// the main data set.
				case eEProcessor.eUAT:
					if (uatSettingScreen != null)
					{
						if (uatSettingScreen.FactorySetting)
							break;

						switch (txnum)
						{
							case 0:
								On = (bool)uatSettingScreen.datasetTCASMenu.Tables[1].Rows[0][9];
								break;
							case 1:
								On = (bool)uatSettingScreen.datasetTCASMenu.Tables[2].Rows[0][9];
								break;
							case 2:
								On = (bool)uatSettingScreen.datasetTCASMenu.Tables[3].Rows[0][9];
								break;
							case 3:
								On = (bool)uatSettingScreen.datasetTCASMenu.Tables[4].Rows[0][9];
								break;
							case 4:
								On = (bool)uatSettingScreen.datasetTCASMenu.Tables[5].Rows[0][9];
								break;
							case 5:
								On = (bool)uatSettingScreen.datasetTCASMenu.Tables[6].Rows[0][9];
								break;
						}
					}
					else
					{
						switch (txnum)
						{
							case 0:
								On = (bool)tpgeUAT.datasetUAT.Tables[2].Rows[0][9];
								break;
							case 1:
								On = (bool)tpgeUAT.datasetUAT.Tables[3].Rows[0][9];
								break;
							case 2:
								On = (bool)tpgeUAT.datasetUAT.Tables[4].Rows[0][9];
								break;
							case 3:
								On = (bool)tpgeUAT.datasetUAT.Tables[5].Rows[0][9];
								break;
							case 4:
								On = (bool)tpgeUAT.datasetUAT.Tables[6].Rows[0][9];
								break;
							case 5:
								On = (bool)tpgeUAT.datasetUAT.Tables[7].Rows[0][9];
								break;
						}
					}
					break;

				// DME reads column 7 from table n+1 on its settings screen or table n+2 on its
				// main data set.
				case eEProcessor.eDME5107:
					if (dmeSettingScreen != null)
					{
						if (dmeSettingScreen.FactorySetting)
							break;

						switch (txnum)
						{
							case 0:
								On = (bool)dmeSettingScreen.datasetXPDRMenu.Tables[1].Rows[0][7];
								break;
							case 1:
								On = (bool)dmeSettingScreen.datasetXPDRMenu.Tables[2].Rows[0][7];
								break;
							case 2:
								On = (bool)dmeSettingScreen.datasetXPDRMenu.Tables[3].Rows[0][7];
								break;
							case 3:
								On = (bool)dmeSettingScreen.datasetXPDRMenu.Tables[4].Rows[0][7];
								break;
							case 4:
								On = (bool)dmeSettingScreen.datasetXPDRMenu.Tables[5].Rows[0][7];
								break;
							case 5:
								On = (bool)dmeSettingScreen.datasetXPDRMenu.Tables[6].Rows[0][7];
								break;
						}
					}
					else
					{
						switch (txnum)
						{
							case 0:
								On = (bool)tpgeDME.datasetDME.Tables[2].Rows[0][7];
								break;
							case 1:
								On = (bool)tpgeDME.datasetDME.Tables[3].Rows[0][7];
								break;
							case 2:
								On = (bool)tpgeDME.datasetDME.Tables[4].Rows[0][7];
								break;
							case 3:
								On = (bool)tpgeDME.datasetDME.Tables[5].Rows[0][7];
								break;
							case 4:
								On = (bool)tpgeDME.datasetDME.Tables[6].Rows[0][7];
								break;
							case 5:
								On = (bool)tpgeDME.datasetDME.Tables[7].Rows[0][7];
								break;
						}
					}
					break;
			}

			// Each path that is not matched leaves On at its initial false.
			return On;
		}

		/// <summary>
		/// Sets generator txnum's frequency only when IsGeneratorOn says it is on. The value is
		/// sent in tenths as a UInt16, so 1030.5 becomes 10305 and 1090 becomes 10900. The value
		/// must stay between 0 and 6553.5 for the result to fit. The transponder case and the
		/// default case send the same commands.
		/// </summary>
		private void SetSinalFrequency(byte txnum, double value)
		{
			if (IsGeneratorOn(txnum))
			{
				switch (WhichEProcessor)
				{
					case eEProcessor.eTransponder7000:
						// When both background flags are set, commands go into
						// collectionCommandsToDSP instead of being sent at once.
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							// With DoAllGensFrequency, each generator's commands are added to the
							// commands already queued, so several generators collect in one batch.
							if (DoAllGensFrequency)
							{
								collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.SetTxFrequencyTxDSP, new object[] { (UInt16)txnum, (UInt16)(value * 10) } });
								if (Ready25ByEProcessor[(int)WhichEProcessor])
								{
									byte[] of = SetAttQuarterResolution(txnum);
									if (of[0] != 0xff)
										collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.EnableTxTransmission, of });
								}
							}
							else
							{
								// For a single generator the queue is cleared first, so it holds
								// only this frequency command, plus the attenuation command when
								// one is added. BeginWaitingForDSPACK then starts the exchange.
								collectionCommandsToDSP.Clear();
								collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.SetTxFrequencyTxDSP, new object[] { (UInt16)txnum, (UInt16)(value * 10) } });
								if (Ready25ByEProcessor[(int)WhichEProcessor])
								{
									byte[] of = SetAttQuarterResolution(txnum);
									if (of[0] != 0xff)
										collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.EnableTxTransmission, of });
								}
								// BeginWaitingForDSPACK is called only after the queue is
								// complete.
								BeginWaitingForDSPACK();
							}
						}
						else
						{
							// Outside the background mode, the frequency goes straight to the
							// kernel.
							FromUIToKernel.TransmitterSettings_TxFrequency(txnum, (UInt16)(value * 10));
							// The attenuation bytes are used only when the active processor type
							// is marked ready in Ready25ByEProcessor. A first byte of 0xff means
							// no attenuation command is sent.
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] of = SetAttQuarterResolution(txnum);
								if (of[0] != 0xff)
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(of);
							}
						}
						break;

					// Every processor type other than the transponder follows the same
					// queue-or-send rules.
					default:
						if (doBackProcessWaitOne && doBackProcessForSettings)
						{
							if (DoAllGensFrequency)
							{
								collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.SetTxFrequencyTxDSP, new object[] { (UInt16)txnum, (UInt16)(value * 10) } });
								if (Ready25ByEProcessor[(int)WhichEProcessor])
								{
									byte[] of = SetAttQuarterResolution(txnum);
									if (of[0] != 0xff)
										collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.EnableTxTransmission, of });
								}
							}
							else
							{
								collectionCommandsToDSP.Clear();
								collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.SetTxFrequencyTxDSP, new object[] { (UInt16)txnum, (UInt16)(value * 10) } });
								if (Ready25ByEProcessor[(int)WhichEProcessor])
								{
									byte[] of = SetAttQuarterResolution(txnum);
									if (of[0] != 0xff)
										collectionCommandsToDSP.Add(new object[] { eTcasSysSettingsFields.EnableTxTransmission, of });
								}
								BeginWaitingForDSPACK();
							}
						}
						else
						{
							FromUIToKernel.TransmitterSettings_TxFrequency(txnum, (UInt16)(value * 10));
							if (Ready25ByEProcessor[(int)WhichEProcessor])
							{
								byte[] of = SetAttQuarterResolution(txnum);
								if (of[0] != 0xff)
									FromUIToKernel.TransmitterSettings_SetAtt25dBResolution(of);
							}
						}
						break;
				}
			}
			else
			{
				// When the generator is off, nothing is sent. Only in background mode is the
				// waiting process answered.
				if (doBackProcessWaitOne && doBackProcessForSettings)
				{
					// The acknowledgement and error are sent once per source. sourceACT is then
					// set to the TAWS value, so later calls skip them.
					if (sourceACT != (uint)eTEMSGDICT.eACTfromTAWSScreen)
					{
						// The acknowledgement is "." only when the scenario is not eATCRBS_TC7 and
						// OEMSelectIndex is 9; in every other case it is "*".
						FromUIToKernel.Acknowledge_ACK(sourceACT, (ScenarioMode != eTTGScenarioMode.eATCRBS_TC7) ? ((mytools.OEMSelectIndex == 9) ? "." : "*") : "*");
						sourceACT = (byte)eTEMSGDICT.eACTfromTAWSScreen;

						SetMessageError(txnum, "Update Frequency. Invalid operation.");
					}

					// After a 10 ms pause doBackProcess is signalled, whether or not an
					// acknowledgement was sent, so the waiting process goes on.
					Thread.Sleep(10);
					doBackProcess.Set();
				}
			}
		}
	}
}
