/*
 * Drives the traffic-generator mode screen of the main form. It keeps the own row of the intruder
 * grid in step with the chosen own-aircraft source and pushes own position, scenario start/stop,
 * recording and replay commands to the kernel through FromUIToKernel. Most control handlers read
 * the control's Tag as comma-separated text, with the table index at position 1 and the field name
 * at position 2, then write bound values back to currentDataSet and call AcceptChanges. Button
 * handlers act when the button text holds a busy word such as "Replaying", "Stopping" or
 * "Clearing", and most then write a resting label back to the button and to a column of the
 * screen's dataset row. The replay file is opened into fs_abtgreplay and br_abtgreader before
 * BeginRePlaying runs, and ABTG_CloseStreamReader closes it. ABTG_CheckInactiveIntruders marks
 * intruders inactive once the link or replay has gone quiet.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using System.Drawing;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Windows.Forms;
using System.ServiceModel;
using System.Diagnostics;
using Microsoft.Win32;
using System.Globalization;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		//////*** events handlers

		#region TG Mode
		#region void ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid col, object value)
		private void ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid col, object value)
		{
			// This index is used both for myIntruderIDList and for grid rows, because entries are
			// removed from the list and from the grid at the same index, which keeps the two in
			// row order together.
			int intIntruderProcessedRow	= 0;

			// Casts such as (double)value and (uint)value below require the boxed value to be of
			// exactly that type; a boxed int passed for a double column throws
			// InvalidCastException.
			switch (col)
			{
				case AlvaLor.eTPGEATGModeIntruderGrid.IntruderID:
					// IndexOf returns -1 when the ID is not listed. A positive index selects
					// another row to merge into the own row. Index 0, or an unlisted ID other than
					// "OWN", falls to the last branch.
					intIntruderProcessedRow = myIntruderIDList.IndexOf(value.ToString());
					if (intIntruderProcessedRow > 0) // intruder ID <> own
					{
						// cancel own type
						ABTG_UpdateTypeSummary(tcasATGMode.dgdIntruders[1, ownRowNumber].Value.ToString(), -1);

						// copy intruder information to own row
						tcasATGMode.dgdIntruders[0, ownRowNumber].Value = value.ToString();		// intruder ID
						// Columns 1 to 15 are copied from the intruder's row, which moves that
						// aircraft's type, status, address and kinematics into the own row. The
						// own row's old type was subtracted from the type summary just before this
						// overwrite.
						tcasATGMode.dgdIntruders[1, ownRowNumber].Value = tcasATGMode.dgdIntruders[1, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[2, ownRowNumber].Value = tcasATGMode.dgdIntruders[2, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[3, ownRowNumber].Value = tcasATGMode.dgdIntruders[3, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[4, ownRowNumber].Value = tcasATGMode.dgdIntruders[4, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[5, ownRowNumber].Value = tcasATGMode.dgdIntruders[5, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[6, ownRowNumber].Value = tcasATGMode.dgdIntruders[6, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[7, ownRowNumber].Value = tcasATGMode.dgdIntruders[7, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[8, ownRowNumber].Value = tcasATGMode.dgdIntruders[8, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[9, ownRowNumber].Value = tcasATGMode.dgdIntruders[9, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[10, ownRowNumber].Value = tcasATGMode.dgdIntruders[10, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[11, ownRowNumber].Value = tcasATGMode.dgdIntruders[11, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[12, ownRowNumber].Value = tcasATGMode.dgdIntruders[12, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[13, ownRowNumber].Value = tcasATGMode.dgdIntruders[13, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[14, ownRowNumber].Value = tcasATGMode.dgdIntruders[14, intIntruderProcessedRow].Value;
						tcasATGMode.dgdIntruders[15, ownRowNumber].Value = tcasATGMode.dgdIntruders[15, intIntruderProcessedRow].Value;

						// replace ID in intruderIdList at own row
						myIntruderIDList[ownRowNumber] = value.ToString();

						// remove intruder row
						myIntruderIDList.RemoveAt(intIntruderProcessedRow);
						// The merged intruder row is removed from the list and the grid at the
						// same index, so the aircraft is shown once, as own. Removing it from only
						// one of them would misalign every later row index.
						tcasATGMode.dgdIntruders.Rows.RemoveAt(intIntruderProcessedRow);

						// Summary cell [1,3] shows the number of listed IDs, and that count
						// includes the own entry.
						tcasATGMode.dgdISummary[1, 3].Value = myIntruderIDList.Count.ToString();
					}
					else if (intIntruderProcessedRow < 0 && value.ToString().CompareTo("OWN") == 0) { // intruder ID <> all
						ABTG_UpdateTypeSummary(tcasATGMode.dgdIntruders[1, ownRowNumber].Value.ToString(), -1);
						tcasATGMode.dgdIntruders[0, ownRowNumber].Value = value.ToString();		// intruder ID
						// The address is shown either as 6 hex digits or as 8 octal digits, both
						// zero-padded. For example, 256 becomes "000100" in hex and "00000400" in
						// octal.
						tcasATGMode.dgdIntruders[3, ownRowNumber].Value = MSAddressHexFormat ? mytools.OwnModeSAA.ToString("X").PadLeft(6, '0') : Convert.ToString(mytools.OwnModeSAA, 8).PadLeft(8, '0');
						tcasATGMode.dgdIntruders[1, ownRowNumber].Value = "TCAS Only";
						tcasATGMode.dgdIntruders[2, ownRowNumber].Value = "Active";
						tcasATGMode.dgdIntruders[4, ownRowNumber].Value = "N/A";
						tcasATGMode.dgdIntruders[6, ownRowNumber].Value = "Airborne";
						tcasATGMode.dgdIntruders[8, ownRowNumber].Value = mytools.OwnLatitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
						tcasATGMode.dgdIntruders[9, ownRowNumber].Value = mytools.OwnLongitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
						tcasATGMode.dgdIntruders[10, ownRowNumber].Value = mytools.AdjustTrackTo180Interval(mytools.OwnHeading).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
						tcasATGMode.dgdIntruders[7, ownRowNumber].Value = mytools.OwnAltitude.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
						tcasATGMode.dgdIntruders[11, ownRowNumber].Value = mytools.OwnEWVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
						tcasATGMode.dgdIntruders[12, ownRowNumber].Value = mytools.OwnNSVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
						tcasATGMode.dgdIntruders[13, ownRowNumber].Value = mytools.OwnVerticalRate.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
						tcasATGMode.dgdIntruders[5, ownRowNumber].Value = "N/A";

						// replace ID in intruderIdList at own row
						myIntruderIDList[ownRowNumber] = value.ToString();
						// The old type was decremented and "TCAS Only" is incremented here, so the
						// summary count moves from the previous type to this one.
						ABTG_UpdateTypeSummary(tcasATGMode.dgdIntruders[1, ownRowNumber].Value.ToString(), 1);
						tcasATGMode.dgdISummary[1, 3].Value = myIntruderIDList.Count.ToString();
					}
					else // intruder ID = own
					{
						// Only the ID cell and its list entry change here. The rest of the own row
						// keeps its current values.
						tcasATGMode.dgdIntruders[0, ownRowNumber].Value = value.ToString();		// intruder ID
						myIntruderIDList[ownRowNumber] = value.ToString();
					}
					break;
				// Unless the own source is Intruder, the kernel receives the new latitude together
				// with the longitude currently in column 9. The kernel call runs before the grid
				// cell is rewritten, so column 8 still holds the old latitude during the call.
				case AlvaLor.eTPGEATGModeIntruderGrid.Latitude:
					if (tcasATGMode.numOwnSource.Value != (double)TPGEUtilities.eOwnSource.Intruder) // 4 is autosource where the last intruder becomes own
					{
						FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftPosition((double)value, Convert.ToDouble(tcasATGMode.dgdIntruders[9, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));
					}
					tcasATGMode.dgdIntruders[8, ownRowNumber].Value = ((double)value).ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
					break;
				// This mirrors the latitude case. The latitude is parsed back from column 8 so
				// that both coordinates reach the kernel together.
				case AlvaLor.eTPGEATGModeIntruderGrid.Longitude:
					if (tcasATGMode.numOwnSource.Value != (double)TPGEUtilities.eOwnSource.Intruder) // 4 is autosource where the last intruder becomes own
					{
						FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftPosition(Convert.ToDouble(tcasATGMode.dgdIntruders[8, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), (double)value);
					}
					tcasATGMode.dgdIntruders[9, ownRowNumber].Value = ((double)value).ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
					break;
				// The value must be a boxed uint. Its text form follows MSAddressHexFormat in the
				// same way as the "OWN" branch.
				case AlvaLor.eTPGEATGModeIntruderGrid.SSR_Addr:
					tcasATGMode.dgdIntruders[3, ownRowNumber].Value = MSAddressHexFormat ? ((uint)value).ToString("X").PadLeft(6, '0') : Convert.ToString((uint)value, 8).PadLeft(8, '0');
					break;
				case AlvaLor.eTPGEATGModeIntruderGrid.Altitude:
					tcasATGMode.dgdIntruders[7, ownRowNumber].Value = ((double)value).ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
					break;
				case AlvaLor.eTPGEATGModeIntruderGrid.Heading:
					tcasATGMode.dgdIntruders[10, ownRowNumber].Value = ((double)value).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
					break;
				case AlvaLor.eTPGEATGModeIntruderGrid.Horizontal:
					tcasATGMode.dgdIntruders[11, ownRowNumber].Value = ((double)value).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
					break;
				case AlvaLor.eTPGEATGModeIntruderGrid.Vertical:
					tcasATGMode.dgdIntruders[12, ownRowNumber].Value = ((double)value).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
					break;
				case AlvaLor.eTPGEATGModeIntruderGrid.VS:
					tcasATGMode.dgdIntruders[13, ownRowNumber].Value = ((double)value).ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
					break;
			}
			if ((!tcasATGMode.chkStartStop.Checked) && (tcasATGMode.numOwnSource.Value == (double)TPGEUtilities.eOwnSource.Manual))
			{
				FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tcasATGMode.dgdIntruders[8, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[9, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[7, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[10, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));
			}
		}
		#endregion

		#region private bool ABTG_OpenStreamReader(string path)
		/// <summary>
		/// Returns true only when the file exists and both the stream and the reader were created.
		/// A missing file or an exception is logged with a timestamp through TTGInterface_Messages
		/// and gives false, leaving the reader fields unchanged.
		/// </summary>
		private bool ABTG_OpenStreamReader(string path)
		{
			bool status = false;
			try
			{
				if (File.Exists(path))
				{
					// open data file
					fs_abtgreplay = new FileStream(path, FileMode.Open, FileAccess.Read);
					br_abtgreader = new BinaryReader(fs_abtgreplay);
					status = true;
				}
				else
				{
					TTGInterface_Messages(DateTime.Now.ToString() + " - The file <" + path + "> does not exist.", true);
				}
			}
			catch (Exception ex)
			{
				TTGInterface_Messages(DateTime.Now.ToString() + " - " + ex.Message, true);
			}
			return status;
		}
		#endregion

		#region private void ABTG_CloseStreamReader()
		private void ABTG_CloseStreamReader()
		{
			// The reader is checked for null before both objects are closed. BinaryReader.Close
			// also closes the FileStream it wraps, so the second Close acts on an already-closed
			// stream. The replay LED is cleared whether or not a reader was open.
			if (br_abtgreader != null)
			{
				br_abtgreader.Close();
				fs_abtgreplay.Close();
			}
			tcasATGMode.ledRePlaying.Value = false;
		}
		#endregion

		#region true ABTG_StartScenario()
		/// <summary>
		/// Order of steps: clear the receiver log, enable simulation mode, call
		/// mytools.ElapsedTime, send the own report taken from the own row, call ElapsedTime again,
		/// then start the scenario. This method always returns true.
		/// </summary>
		private bool ABTG_StartScenario()
		{
			bool result = true;

			Receiver_ClearLogFile();

			FromUIToKernel.Scenario_SimulationModeEnableDisable(1, 0);
			mytools.ElapsedTime(200);

			FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tcasATGMode.dgdIntruders[8, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[9, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[7, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[10, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));
			mytools.ElapsedTime(50);

			FromUIToKernel.Scenario_SimulationScenarioStartStop(1);

			return result;
		}
		#endregion

		#region private void ABTG_StopScenario()
		/// <summary>
		/// Clears the running flags first, then stops the scenario before disabling simulation
		/// mode, which is the reverse of the start order.
		/// </summary>
		private void ABTG_StopScenario()
		{
			IsScenarioRunning = false;
			frmTMain.scenarioRunning = TPGEUtilities.eScenarioType.Stop;
			FromUIToKernel.Scenario_SimulationScenarioStartStop(0);
			FromUIToKernel.Scenario_SimulationModeEnableDisable(0, 0);
		}
		#endregion

		#region private void ABTG_AllInactiveIntruders()
		private void ABTG_AllInactiveIntruders()
		{
			// Only rows after the own row are marked, so the own row keeps its status. The loop
			// assumes that intruder rows follow ownRowNumber.
			for (int irow = ownRowNumber + 1; irow < tcasATGMode.dgdIntruders.Rows.Count; ++irow)
			{
				tcasATGMode.dgdIntruders[2, irow].Value = "Inactive";
			} 

			FromUIToKernel.MelriTixTrafficGenerator_AllInactiveIntruders();
		}
		#endregion

		#region private void ABTG_AllMSAddressFormattedIntruders()
		private void ABTG_AllMSAddressFormattedIntruders()
		{
			int mValue = 0;

			// Each address is read in the format before the toggle (octal when hex is now selected,
			// hex otherwise). Rows whose address does not parse are left unchanged.
			for (int iRow = 0; iRow < tcasATGMode.dgdIntruders.Rows.Count; ++iRow)
			{
				try
				{
					// For example, after switching to hex, "00000400" is parsed in base 8 as 256
					// and rewritten as "000100". A cell that does not parse in the old base throws
					// here and is skipped.
					mValue = Convert.ToInt32(tcasATGMode.dgdIntruders[3, iRow].Value.ToString(), MSAddressHexFormat ? 8 : 16);
					tcasATGMode.dgdIntruders[3, iRow].Value = MSAddressHexFormat ? mValue.ToString("X").PadLeft(6, '0') : Convert.ToString(mValue, 8).PadLeft(8, '0');
				}
				catch (Exception)
				{
				}
			}
		}
		#endregion

		#region private void ABTG_CheckInactiveIntruders()
		/// <summary>
		/// Intruders are removed by default. They are kept only when the connection status is 2, a
		/// replay is running, or no replay has just completed, and also, inside that case, the data
		/// is not stale and VCOMStatus is neither kMonitor nor kSimulation with stale data. For
		/// example, with a threshold of 10, a previous status of 2 and the last data 12 s ago, the
		/// data counts as stale and every intruder is marked inactive. watchTGInactive restarts on
		/// every call.
		/// </summary>
		private void ABTG_CheckInactiveIntruders()
		{
			bool isReplaying = ((backABTGReplay != null) && backABTGReplay.IsBusy && tcasATGMode.ledRePlaying.Value);
			bool isRemovingIntruders = true;

			if ((tcasATGMode.numConnectionStatus.Value == 2d) || isReplaying || (!ReplayJustCompleted))
			{
				bool isLongTimeNoSee = false;
				if (tcasATGMode.ConnectionStatusPrevious == 2d)
				{
					TimeSpan ts = DateTime.Now - lastSimData;
					if (ts.TotalSeconds > tcasATGMode.numLongTimeNoSee.Value)
					{
						isLongTimeNoSee = true;
					}
				}
				if (!isLongTimeNoSee && (VCOMStatus != TPGEUtilities.eRealSimStatus.kMonitor) && (VCOMStatus != TPGEUtilities.eRealSimStatus.kSimulation || ((DateTime.Now - lastSimData).TotalSeconds <= tcasATGMode.numLongTimeNoSee.Value)))
				{
					isRemovingIntruders = false;
				}
			}

			if (isRemovingIntruders)
			{
				// On removal, a completed replay is consumed once and VCOMStatus drops to kStandBy
				// before the intruders are marked inactive.
				if (ReplayJustCompleted)
				{
					ReplayJustCompleted = false;
				}
				VCOMStatus = TPGEUtilities.eRealSimStatus.kStandBy;
				ABTG_AllInactiveIntruders();
			}

			watchTGInactive.Reset();
			watchTGInactive.Start();
		}
		#endregion
		#endregion

		//////*** handlers
		#region TG Mode
		#region private void HandleEventOwnSourceOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		private void HandleEventOwnSourceOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			byte sourceSelected = 0;
			NumericEdit myControl = (NumericEdit)sender;

			// The Tag must hold at least three comma-separated parts, with a number second.
			// Otherwise indexing or Convert.ToInt16 throws, because this handler catches nothing.
			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0) && tagFieldName.Length > 0))
			{
				// OwnInputEnable is 0 for Manual and 1 for any other source. It is set again after
				// the own row has been updated.
				mytools.OwnInputEnable = ((int)myControl.Value == (int)TPGEUtilities.eOwnSource.Manual) ? (short)0 : (short)1;
				if (myControl.DataBindings["Value"].IsBinding)
				{
					// The cast requires the bound column to hold a double. The value is written
					// back, and the split-collection buttons refreshed, only when the stored value
					// differs from the control; otherwise the handler only sets
					// AuthorizedRefreshPages.
					if (((double)currentDataSet.Tables[tagTableIndex].Rows[0][tagFieldName]) != myControl.Value)
					{
						myControl.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
						RefreshSplitCollectionButtonOptionsInPages(true);
					}
					else
					{
						AuthorizedRefreshPages = true;
					}
					sourceSelected = (byte)myControl.Value;
					// The kernel is told the source read from numOwnSource, not from the sender.
					FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftSource((byte)tcasATGMode.numOwnSource.Value);
					// For any source other than Intruder, a fixed own ID is sent to the kernel and
					// the own row is passed through ABTG_UpdateOwnRow with "OWN". Manual also
					// sends the own report at once.
					if (myControl.Value != (double)TPGEUtilities.eOwnSource.Intruder)
					{
						FromUIToKernel.OwnAircraft_OwnID("16777215");
						ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.IntruderID, "OWN");
						if (myControl.Value == (double)TPGEUtilities.eOwnSource.Manual)
						{
							FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tcasATGMode.dgdIntruders[8, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[9, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[7, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), Convert.ToDouble(tcasATGMode.dgdIntruders[10, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));
						}
					}
					else
					{
						// bind own ID to sim. intruder ID
						ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.IntruderID, tcasATGMode.cboOwnID.SelectedItem.ToString());
					}
					// instruct TPGEmyTools on the source to take from a rcvd intruder record, to set the field own input
					mytools.OwnInputEnable = (myControl.Value == (double)TPGEUtilities.eOwnSource.Manual) ? (short)0 : (short)1;
					// instruct UI to refresh mysources when toggling ownsource
					SetOwnAircraftSource(sourceSelected);
					// A non-Manual source starts 429 input for the selected source, and Manual
					// stops the 429 own-position feed.
					if (mytools.OwnInputEnable == 1)
					{
						BeginEnable429Input(sourceSelected);
					}
					else
					{
						Stop429OwnPosition();
					}
				}
			}
		}
		#endregion

		#region void HandleEventOwnIDOnSelectedIndexChanged(object sender, EventArgs e)
		/// <summary>
		/// The selected ID is written to the bound field, sent to the kernel, and then applied to
		/// the own row. Choosing an intruder's ID copies that intruder into the own row and removes
		/// its own row.
		/// </summary>
		private void HandleEventOwnIDOnSelectedIndexChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.ComboBox myControl = (System.Windows.Forms.ComboBox)sender;

			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0) && tagFieldName.Length > 0))
			{
				if (myControl.DataBindings["SelectedItem"].IsBinding)
				{
					myControl.DataBindings["SelectedItem"].WriteValue();
					currentDataSet.AcceptChanges();
				}
				FromUIToKernel.OwnAircraft_OwnID(myControl.SelectedItem.ToString());
				ABTG_UpdateOwnRow(AlvaLor.eTPGEATGModeIntruderGrid.IntruderID, myControl.SelectedItem.ToString());
			}
		}
		#endregion

		#region private void HandleEventTGStartStopOnCheckedChanged(object sender, EventArgs e)
		/// <summary>
		/// The checkbox both records and drives the scenario. Checking it resets the generators and
		/// then starts the scenario. Unchecking it stops the scenario, empties the traffic display
		/// lists and stops their timer.
		/// </summary>
		private void HandleEventTGStartStopOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox myControl = (CheckBox)sender;

			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0) && tagFieldName.Length > 0))
			{
				if (myControl.DataBindings["Checked"].IsBinding)
				{
					myControl.DataBindings["Checked"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}
			// The flags are set before the start or stop call, so code that reads
			// IsScenarioRunning already sees the new state.
			IsScenarioRunning = myControl.Checked;
			frmTMain.scenarioRunning = IsScenarioRunning ? TPGEUtilities.eScenarioType.MelritixTrafficGenerator : TPGEUtilities.eScenarioType.Stop;
			DoMakePowerPathEffect(Convert.ToByte(myControl.Checked));
			if (myControl.Checked)
			{
				TCAS_ResetGenerators();
				ABTG_StartScenario();
			}
			else
			{
				ABTG_StopScenario();
				if (tcasdisplayScreen != null)
				{
					// remove traffic display objects
					tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
					tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();
					// stop timer
					tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = false;
				}
				ScenarioMode = TPGEUtilities.eTTGScenarioMode.SimulationStopped;
				// set backProcess continuation in wait mode
				if (doBackProcessWaitOne)
				{
					doBackProcess.Set();
				}
			}
		}
		#endregion

		#region private void HandleEventConnectionStatusOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		/// <summary>
		/// Status 1 starts watchTGConnection without resetting it and marks the screen connected.
		/// Status 2 restarts the watch from zero. Status 0 stops the watch, marks the screen
		/// disconnected, and clears the scenario flags unless the start/stop box is still checked.
		/// The soft keys are re-evaluated for every value.
		/// </summary>
		private void HandleEventConnectionStatusOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit myControl = (NumericEdit)sender;

			if (myControl.Value == 1d)
			{
				watchTGConnection.Start();
				tcasATGMode.IsConnected = true;
				tcasATGMode.ledRePlaying.OffColor = Color.LightGray;
			}

			if (myControl.Value == 2d)
			{
				watchTGConnection.Reset();
				watchTGConnection.Start();
			}

			if (myControl.Value == 0d)
			{
				watchTGConnection.Stop();
				tcasATGMode.IsConnected = false;
				if (!tcasATGMode.chkStartStop.Checked)
				{
					IsScenarioRunning = false;
					frmTMain.scenarioRunning = TPGEUtilities.eScenarioType.Stop;
				}
			}

			ThruCollectionForEnablingSoftKeys();
		}
		#endregion

		#region void HandleEventVCOMLoadOnTextChanged(object sender, EventArgs e)
		/// <summary>
		/// When the text contains "Loading", a file viewer opens for .xml files with the LoadVCOM
		/// action. The label is then restored on the button and in column 6 of table 0, on success
		/// or on an exception.
		/// </summary>
		private void HandleEventVCOMLoadOnTextChanged(object sender, EventArgs e)
		{
			Button myControl = (Button)sender;
			try
			{
				if (myControl.Text.ToString().Contains("Loading"))
				{
					ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadVCOM, ".xml");
					myControl.Text = "Load VCOM Files";
					currentDataSet.Tables[0].Rows[0][6] = "Load VCOM Files";
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
				myControl.Text = "Load VCOM Files";
				currentDataSet.Tables[0].Rows[0][6] = "Load VCOM Files";
			}
		}
		#endregion

		#region private void HandleEventTPPortOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		private void HandleEventTPPortOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit myControl = (NumericEdit)sender;

			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0)) && (tagFieldName.Length > 0))
			{
			}
		}
		#endregion

		#region private void HandleEventLongTimeNoSeeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		/// <summary>
		/// The timeout is stored and sent to the kernel only when the control is bound. The byte
		/// cast drops any fraction, so for example 12.7 is sent as 12.
		/// </summary>
		private void HandleEventLongTimeNoSeeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit myControl = (NumericEdit)sender;

			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0) && tagFieldName.Length > 0))
			{
				if (myControl.DataBindings["Value"].IsBinding)
				{
					myControl.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
					FromUIToKernel.MelriTixTrafficGenerator_LongTimeNoSee((byte)myControl.Value);
				}
			}
		}
		#endregion

		#region private void HandleEventTGProtocolTypeOnStateChanged(object sender, ActionEventArgs e)
		private void HandleEventTGProtocolTypeOnStateChanged(object sender, ActionEventArgs e)
		{
			NationalInstruments.UI.WindowsForms.Switch myControl = (NationalInstruments.UI.WindowsForms.Switch)sender;

			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0)) && (tagFieldName.Length > 0))
			{
			}
		}
		#endregion

		#region private void HandleEventTPIPOnTextChanged(object sender, EventArgs e)
		private void HandleEventTPIPOnTextChanged(object sender, EventArgs e)
		{
			TextBox myControl = (TextBox)sender;

			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0)) && (tagFieldName.Length > 0))
			{
			}
		}
		#endregion

		#region private void HandleEventTGCaptureOnCheckedChanged(object sender, EventArgs e)
		/// <summary>
		/// Logging and the kernel receiver are switched before the bound value is written back, so
		/// they follow the checkbox even when the dataset field has no binding.
		/// </summary>
		private void HandleEventTGCaptureOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox myControl = (CheckBox)sender;

			string[] tagValues = myControl.Tag.ToString().Split(new[] { ',' });
			Int16 tagTableIndex = Convert.ToInt16(tagValues[1]);
			string tagFieldName = tagValues[2];

			if (((tagTableIndex >= 0) && tagFieldName.Length > 0))
			{
				IsDataLogging = myControl.Checked;
				FromUIToKernel.ReceiverSettings_RcvdOnOff(Convert.ToByte(myControl.Checked));
				if (myControl.DataBindings["Checked"].IsBinding)
				{
					myControl.DataBindings["Checked"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}
		}
		#endregion

		#region private void HandleEventTGRecordingOnTextChanged(object sender, EventArgs e)
		/// <summary>
		/// Text containing "Recording" turns recording on and text containing "Paused" turns it
		/// off, each storing the label in column 11 of currentDataSet table 0. Any other text does
		/// nothing, and the button label is not reset here.
		/// </summary>
		private void HandleEventTGRecordingOnTextChanged(object sender, EventArgs e)
		{
			Button myControl = (Button)sender;
			try
			{
				if (myControl.Text.ToString().Contains("Recording"))
				{
					FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(1);
					currentDataSet.Tables[0].Rows[0][11] = "Recording";
				}

				if (myControl.Text.ToString().Contains("Paused"))
				{
					FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(0);
					currentDataSet.Tables[0].Rows[0][11] = "Paused";
				}
			}
			catch (Exception ex)
			{
				string message = ex.Message;
			}
		}
		#endregion

		#region void HandleEventRecordingToOnTextChanged(object sender, EventArgs e)
		private void HandleEventRecordingToOnTextChanged(object sender, EventArgs e)
		{
			TextBox myControl = (TextBox)sender;
			try
			{
				// "Local:MELRITIX TG Files" paths are mapped to the application's Scripts folder,
				// and only the file name after the last backslash is kept.
				if (myControl.Text.Contains("Local:MELRITIX TG Files"))
				{
					// For example, "Local:MELRITIX TG Files\run1.bin" becomes
					// StartupPath\Scripts\MELRITIX TG Files\run1.bin.
					FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(Application.StartupPath + "\\Scripts\\MELRITIX TG Files\\" + myControl.Text.Substring(myControl.Text.LastIndexOf('\\') + 1));
				}
				else
				{
					FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(myControl.Text);
				}

				ThruCollectionForEnablingSoftKeys();
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
			}
		}
		#endregion

		#region void HandleEventRePlayFromOnTextChanged(object sender, EventArgs e)
		private void HandleEventRePlayFromOnTextChanged(object sender, EventArgs e)
		{
			TextBox myControl = (TextBox)sender;
		}
		#endregion

		#region void HandleEventPlayOnTextChanged(object sender, EventArgs e)
		/// <summary>
		/// Replay starts only while the connection status is 0. Any other status shows a message
		/// and puts "Replay" back on the button and in column 15.
		/// </summary>
		private void HandleEventPlayOnTextChanged(object sender, EventArgs e)
		{
			Button myControl = (Button)sender;
			string myFileName = "";

			try
			{
				if (myControl.Text.ToString().Contains("Replaying"))
				{
					if (tcasATGMode.numConnectionStatus.Value != 0d)
					{
						MessageBox.Show("Unable to replay with the current connection status.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						myControl.Text = "Replay";
						tcasATGMode.dataSetTGMode.Tables[0].Rows[0][15] = "Replay";
					}
					else
					{
						// The file name uses the same mapping as the recording path: the
						// "Local:MELRITIX TG Files" prefix maps to the Scripts folder and only the
						// last path segment is kept.
						if (tcasATGMode.txtFileName.Text.Contains("Local:MELRITIX TG Files"))
						{
							myFileName = Application.StartupPath + "\\Scripts\\MELRITIX TG Files\\" + tcasATGMode.txtFileName.Text.Substring(tcasATGMode.txtFileName.Text.LastIndexOf('\\') + 1);
						}
						else
						{
							myFileName = tcasATGMode.txtFileName.Text;
						}

						if (System.IO.File.Exists(myFileName))
						{
							// The reader fields must be open before BeginRePlaying, which consumes
							// them in the background.
							if (ABTG_OpenStreamReader(myFileName))
							{
								// use asynchronous bg re-play
								BeginRePlaying();
							}
						}
						else
						{
							MessageBox.Show("The file does not exist.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							myControl.Text = "Replay";
							tcasATGMode.dataSetTGMode.Tables[0].Rows[0][15] = "Replay";
						}
					}
				}

				ThruCollectionForEnablingSoftKeys();
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
				myControl.Text = "Replay";
				tcasATGMode.dataSetTGMode.Tables[0].Rows[0][15] = "Replay";
			}
		}
		#endregion

		#region private void HandleEventTGRecordOnTextChanged(object sender, EventArgs e)
		/// <summary>
		/// Recording starts only after the target path is chosen. An existing file needs a Yes to
		/// be replaced, and No resets the label in column 14.
		/// </summary>
		private void HandleEventTGRecordOnTextChanged(object sender, EventArgs e)
		{
			Button myControl = (Button)sender;
			string myFileName = "";

			try
			{
				if (myControl.Text.ToString().Contains("Recording"))
				{
					if (tcasATGMode.txtFileName.Text.Contains("Local:MELRITIX TG Files"))
					{
						myFileName = Application.StartupPath + "\\Scripts\\MELRITIX TG Files\\" + tcasATGMode.txtFileName.Text.Substring(tcasATGMode.txtFileName.Text.LastIndexOf('\\') + 1);
					}
					else
					{
						myFileName = tcasATGMode.txtFileName.Text;
					}

					// check file existance and prompt for overwrite

					if (System.IO.File.Exists(myFileName))
					{
						string myMessage = "The file " + myFileName + " already exists." + "\n" + "Do you want to replace the existing file?";
						DialogResult response = MessageBox.Show(myMessage, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if (response == System.Windows.Forms.DialogResult.Yes)
						{
							tcasATGMode.ledRecording.Value = true;
							// The path is sent before recording is turned on, so the kernel starts
							// writing to the chosen file.
							FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(myFileName);
							FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(1);
						}
						else
						{
							myControl.Text = "Record";
							tcasATGMode.dataSetTGMode.Tables[0].Rows[0][14] = "Record";
						}
					}
					else
					{
						tcasATGMode.ledRecording.Value = true;
						FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(myFileName);
						FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(1);
					}
				}
				ThruCollectionForEnablingSoftKeys();
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
				myControl.Text = "Record";
				tcasATGMode.dataSetTGMode.Tables[0].Rows[0][14] = "Record";
			}
		}
		#endregion

		#region private void HandleEventTGStopOnTextChanged(object sender, EventArgs e)
		/// <summary>
		/// Stop checks the dataset labels rather than the buttons. Column 14 showing "Recording"
		/// stops recording, and column 15 showing "Replaying" turns VCOM off and resets the replay
		/// label. After that, column 16 and the button return to "Stop".
		/// </summary>
		private void HandleEventTGStopOnTextChanged(object sender, EventArgs e)
		{
			Button myControl = (Button)sender;
			try
			{
				if (myControl.Text.ToString().Contains("Stopping"))
				{
					if (tcasATGMode.dataSetTGMode.Tables[0].Rows[0][14].ToString().Contains("Recording"))
					{
						tcasATGMode.ledRecording.Value = false;
						FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(0);
						tcasATGMode.cmdRecord.Text = "Record";
						tcasATGMode.dataSetTGMode.Tables[0].Rows[0][14] = "Record";
					}

					if (tcasATGMode.dataSetTGMode.Tables[0].Rows[0][15].ToString().Contains("Replaying"))
					{
						FromUIToKernel.MelriTixTrafficGenerator_VCOMConnectOnOff("OFF");
						// CancelAsync only requests cancellation, and the background replay must
						// observe CancellationPending to end. It is called only while the worker
						// is busy and the replay LED is lit.
						if (backABTGReplay != null && backABTGReplay.IsBusy && tcasATGMode.ledRePlaying.Value)
						{
							backABTGReplay.CancelAsync();
						}
						tcasATGMode.cmdPlay.Text = "Replay";
						tcasATGMode.dataSetTGMode.Tables[0].Rows[0][15] = "Replay";
					}

					myControl.Text = "Stop";
					tcasATGMode.dataSetTGMode.Tables[0].Rows[0][16] = "Stop";
				}

				ThruCollectionForEnablingSoftKeys();
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
				myControl.Text = "Stop";
				tcasATGMode.dataSetTGMode.Tables[0].Rows[0][16] = "Stop";
			}
		}
		#endregion

		#region void HandleEventTGFileNameOnTextChanged(object sender, EventArgs e)
		private void HandleEventTGFileNameOnTextChanged(object sender, EventArgs e)
		{
			TextBox myControl = (TextBox)sender;
			try
			{
				// A file name change only re-evaluates which soft keys are enabled, and any
				// exception is swallowed.
				ThruCollectionForEnablingSoftKeys();
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
			}
		}
		#endregion

		#region private void HandleEventRePlayingOnStateChanged(object sender, ActionEventArgs e)
		private void HandleEventRePlayingOnStateChanged(object sender, ActionEventArgs e)
		{
			ThruCollectionForEnablingSoftKeys();
		}
		#endregion

		#region private void HandleEventTGClearTableOnTextChanged(object sender, EventArgs e)
		private void HandleEventTGClearTableOnTextChanged(object sender, EventArgs e)
		{
			Button myControl = (Button)sender;
			try
			{
				// The grid is cleared by ABTG_ClearIntruderGrid, then the label is restored in
				// column 19. An exception restores the label as well.
				if (myControl.Text.ToString().Contains("Clearing"))
				{
					ABTG_ClearIntruderGrid();
					myControl.Text = "Clear Intruders Table";
					tcasATGMode.dataSetTGMode.Tables[0].Rows[0][19] = "Clear Intruders Table";
				}
			}
			catch (System.Exception ex)
			{
				string message = ex.Message;
				myControl.Text = "Clear Intruders Table";
				tcasATGMode.dataSetTGMode.Tables[0].Rows[0][19] = "Clear Intruders Table";
			}
		}
		#endregion
		#endregion
	}
}
