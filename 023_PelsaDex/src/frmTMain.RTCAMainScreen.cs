/*
 * Keeps the RTCA mode screen of frmTMain in step with the kernel. The own-aircraft row of
 * tcasRTCAMode.dgdIntruders is rewritten field by field, and changes to own position, source, ID
 * and scenario state are sent through FromUIToKernel. Most handlers first split the control's Tag
 * into a table index and a column name. They then write a bound control's value back into
 * currentDataSet, accept the changes, and call the kernel. The replay, record, stop and clear
 * buttons use their own text as a state: a handler acts on a word such as "Replaying" or
 * "Stopping", then resets the text and the matching cell of dataSetRTCAMode. myIntruderRTCAIDList
 * is kept index-aligned with the grid rows, and ownRowNumber, set by Simula_AddOwnRow, is the row
 * index used for the own aircraft.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms ;

using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		#region Touch TCAS II main screen

		#region Touch TCAS II main screen's functions

		/// <summary>
		/// Writes one field of the own row (ownRowNumber) from value. The boxed type must suit the
		/// column: ID takes any object through ToString, Address a uint, and the position,
		/// altitude, heading and velocity columns a double; unboxing any other type throws
		/// InvalidCastException. Enum columns without a case change nothing in the switch but still
		/// reach the own-report step at the end.
		/// </summary>
		void RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid col, object value)
		{
			int iFound = 0;

			switch (col)
			{
				case eTPGERTCAModeIntruderGrid.ID:

					// The ID list mirrors the grid row by row, so a list index is also a grid row
					// index.
					iFound = myIntruderRTCAIDList.IndexOf(value.ToString());
					
					// An ID already held by an intruder row takes over that row: its cells move
					// into the own row and the intruder row is deleted. A match at index 0 does
					// not come here and falls through to the plain ID write below.
					if (iFound > 0)
					{
						//-1 own switching to intruder
						RTCA_UpdateTypeSummary(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Type, ownRowNumber].Value.ToString(), -1);

						// The -1 above drops the own row's old type from the summary. No +1
						// follows, because the intruder row is removed without its own -1, so its
						// type count carries over to the own row.
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.ID, ownRowNumber].Value = value.ToString();

						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Type     , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Type     , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Status   , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Status   , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Address  , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Address  , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Range    , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Range    , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Bearing  , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Bearing  , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vs       , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vs       , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude_reporting, ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude_reporting, iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Latitude , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Latitude , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Longitude, ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Longitude, iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Heading  , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Heading  , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vx       , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vx       , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vy       , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vy       , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vz       , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vz       , iFound].Value;
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Alert    , ownRowNumber].Value = tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Alert    , iFound].Value;

						// The own entry is renamed first, then the list and the grid both lose the
						// same index, so they stay aligned.
						myIntruderRTCAIDList[ownRowNumber] = value.ToString();
						myIntruderRTCAIDList.RemoveAt(iFound);
						tcasRTCAMode.dgdIntruders.Rows.RemoveAt(iFound);
						
						// Summary cell [1, 6] shows how many entries the ID list holds, the own
						// entry included.
						tcasRTCAMode.dgdISummary[1, 6].Value = myIntruderRTCAIDList.Count.ToString();
					}
					else if (iFound < 0 && value.ToString().CompareTo("OWN") == 0)
					{
						//-1 intruder switching to own
						RTCA_UpdateTypeSummary(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Type, ownRowNumber].Value.ToString(), -1);

						// Reached when the ID is unknown and equals "OWN". The own row is refilled
						// from mytools' own-aircraft values, typed "TCAS Only", and counted with
						// +1 after the old type's -1.
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.ID     , ownRowNumber].Value = value.ToString();

						// Hex shows six digits and octal eight; for example, an address of 255
						// reads "0000FF" in hex or "00000377" in octal.
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Address, ownRowNumber].Value = (MSAddressHexFormat ? mytools.OwnModeSAA.ToString("X").PadLeft(6, '0') : Convert.ToString(mytools.OwnModeSAA, 8).PadLeft(8, '0'));

						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Type, ownRowNumber].Value = "TCAS Only";
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Status, ownRowNumber].Value = "Active";
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Range, ownRowNumber].Value = "N/A";
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude_reporting, ownRowNumber].Value = "Airborne";
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Latitude,  ownRowNumber].Value = mytools.OwnLatitude.ToString("F6",  System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Longitude, ownRowNumber].Value = mytools.OwnLongitude.ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Heading,   ownRowNumber].Value = mytools.OwnHeading.ToString("F3",   System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude,  ownRowNumber].Value = mytools.OwnAltitude.ToString("F0",  System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);

						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vx, ownRowNumber].Value = mytools.OwnEWVelocity .ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vy, ownRowNumber].Value = mytools.OwnNSVelocity .ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vz, ownRowNumber].Value = mytools.OwnVerticalRate.ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);

						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vs, ownRowNumber].Value = "N/A";

						myIntruderRTCAIDList[ownRowNumber] = value.ToString();

						RTCA_UpdateTypeSummary(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Type, ownRowNumber].Value.ToString(), 1);
						
						tcasRTCAMode.dgdISummary[1, 6].Value = myIntruderRTCAIDList.Count.ToString();
					}
					else
					{
						// Any other ID, including a match at index 0 or an unknown value other
						// than "OWN", only renames the own row and its list entry. Its other cells
						// and the type summary stay as they were.
						tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.ID, ownRowNumber].Value = value.ToString();
						myIntruderRTCAIDList[ownRowNumber] = value.ToString();
					}

					break;

				case eTPGERTCAModeIntruderGrid.Latitude:

					// With own source 4 the kernel position call is skipped. Otherwise the kernel
					// gets the new latitude paired with the longitude currently shown in the grid,
					// which is updated only afterwards.
					if (tcasRTCAMode.numOwnSource.Value != 4)
					{
						FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftPosition((double)value, Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Longitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture));
					}

					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Latitude, ownRowNumber].Value = ((double)value).ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
						
					break;

				case eTPGERTCAModeIntruderGrid.Longitude:

					// Mirrors the latitude case: the latitude is read back from the grid text to
					// pair with the new longitude.
					if (tcasRTCAMode.numOwnSource.Value != 4)
					{
						FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftPosition(Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Latitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture), (double)value);
					}

					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Longitude, ownRowNumber].Value = ((double)value).ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);

					break;

				case eTPGERTCAModeIntruderGrid.Address:

					// value must be a boxed uint here, and the text follows the same six-hex or
					// eight-octal digit rule as the own address above.
					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Address, ownRowNumber].Value = (MSAddressHexFormat ? ((uint)value).ToString("X").PadLeft(6, '0') : Convert.ToString((uint)value, 8).PadLeft(8, '0'));

					break;

				case eTPGERTCAModeIntruderGrid.Altitude:

					// Altitude and Vz keep no decimals, while heading, Vx and Vy keep three; for
					// example, 35000.6 becomes "   35001" (rounded, then padded to 8).
					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude, ownRowNumber].Value = ((double)value).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);

					break;

				case eTPGERTCAModeIntruderGrid.Heading:

					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Heading, ownRowNumber].Value = ((double)value).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);

					break;

				case eTPGERTCAModeIntruderGrid.Vx:

					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vx, ownRowNumber].Value = ((double)value).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
						
					break;

				case eTPGERTCAModeIntruderGrid.Vy:

					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vy, ownRowNumber].Value = ((double)value).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
						
					break;

				case eTPGERTCAModeIntruderGrid.Vz:

					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Vz, ownRowNumber].Value = ((double)value).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
						
					break;
			}

			// The own report is sent only while the scenario check box is off and own source is 0.
			// Its four values are re-read from the grid text, so each of those cells must already
			// hold a number.
			if (!tcasRTCAMode.chkStartStop.Checked && tcasRTCAMode.numOwnSource.Value == 0)
			{
				FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Latitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 
												  Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Longitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 
												  Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 
												  Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Heading, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Opens path for binary reading into fs_abtgreplay and br_abtgreader, which
		/// RTCA_CloseStreamReader closes later, and turns the kernel's RTCA 317 mode on. Returns
		/// true once the reader exists. A missing file or any exception is reported through
		/// TTGInterface_Messages with a timestamp.
		/// </summary>
		bool RTCA_OpenStreamReader(string path)
		{
			bool bStatus = false;

			try
			{
				if (System.IO.File.Exists(path))
				{
					fs_abtgreplay = new System.IO.FileStream(path, FileMode.Open, FileAccess.Read);
					br_abtgreader = new BinaryReader(fs_abtgreplay);
					bStatus = true;
					
					FromUIToKernel.RTCA317_TurnOnOff(1);
				}
				else
				{
					TTGInterface_Messages(System.DateTime.Now.ToString() + " - The file <" + path + "> does not exist.", true);
				}
			}
			catch (Exception err)
			{
				TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + err.Message, true);
			}
			
			return (bStatus);
		}

		/// <summary>
		/// Closes the reader and then the stream, and only when a reader was opened; the fields
		/// keep their references afterwards. The replay LED is cleared in every case, and the
		/// inactive-marking and stop logic read that LED as part of the test for a running replay.
		/// </summary>
		void RTCA_CloseStreamReader()
		{
			if (br_abtgreader != null)
			{
				br_abtgreader.Close();
				fs_abtgreplay.Close();
			}

			tcasRTCAMode.ledRePlaying.Value = false;
		}

		/// <summary>
		/// Prepares intruder content, clears the receiver log, enables simulation mode, and only
		/// then starts the kernel scenario. Always returns true. RTCA_StopScenario undoes these
		/// steps in reverse.
		/// </summary>
		bool RTCA_StartScenario()
		{
			bool bStatus = true;

			BeginRTCAIntruderContent();

			Receiver_ClearLogFile();

			FromUIToKernel.Scenario_SimulationModeEnableDisable(1, 1);

			FromUIToKernel.Scenario_SimulationScenarioStartStop(1);

			return (bStatus);
		}

		/// <summary>
		/// Clears both running flags before any kernel call. It then stops the scenario before
		/// disabling simulation mode, which is the reverse of RTCA_StartScenario, and stops
		/// intruder content last.
		/// </summary>
		void RTCA_StopScenario()
		{
			IsScenarioRunning = false;
			scenarioRunning = eScenarioType.NoRunning;
			
			FromUIToKernel.Scenario_SimulationScenarioStartStop(0);

			FromUIToKernel.Scenario_SimulationModeEnableDisable(0, 1);

			StopRTCAIntuderContent();

		}

		#region Where the IntruderGrids are synchronized and displayed

		/// <summary>
		/// Marks every row below the own row "Inactive"; rows up to and including ownRowNumber are
		/// untouched. Nothing is marked while a replay runs, which means the replay worker exists,
		/// is busy, and the replay LED is on.
		/// </summary>
		void RTCA_AllInactiveIntruders()
		{
			bool bIsRTCARePlaying = (this.backRTCARePlay != null && this.backRTCARePlay.IsBusy == true && tcasRTCAMode.ledRePlaying.Value == true);

			if (bIsRTCARePlaying == false)
			{
				for (int i = ownRowNumber + 1; i < tcasRTCAMode.dgdIntruders.Rows.Count; i++)
				{
					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Status, i].Value = "Inactive";
				}
			}
		}
		
		/// <summary>
		/// Re-renders every intruder address after MSAddressHexFormat has been toggled, reading in
		/// the old base and writing in the new one.
		/// </summary>
		void RTCA_AllMSAddressFormattedIntruders()
		{
			int iTmp = 0;

			for (int i = ownRowNumber + 1; i < tcasRTCAMode.dgdIntruders.Rows.Count; i++)
			{
				// Address text is read in the format before the toggle (octal when hex is now
				// selected, hex otherwise). Rows whose text does not parse are left unchanged.
				try
				{
					// For example, with hex now selected, "00000377" is read in base 8 as 255 and
					// written as "0000FF". With octal selected, "0000FF" is read in base 16 and
					// written as "00000377".
					iTmp = Convert.ToInt32(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Address, i].Value.ToString(), MSAddressHexFormat ? 8 : 16);
					tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Address, i].Value = (MSAddressHexFormat ? iTmp.ToString("X").PadLeft(6, '0') : Convert.ToString(iTmp, 8).PadLeft(8, '0'));
				}
				catch (Exception)
				{
				}
			}
		}

		#endregion
		#endregion
		#region Event handlers on Touch TCAS II main screen's

		/// <summary>
		/// Runs after the own-source value changes. The Tag is a comma list whose items 1 and 2
		/// give the currentDataSet table index and column; a Tag with fewer than three items
		/// throws. A negative table or an empty column does nothing. Only a bound control goes
		/// further: it stores the value, tells the kernel the source, sets the own row and ID for
		/// that source, and starts or stops own 429 input.
		/// </summary>
		void HandleEventRTCAOwnSourceOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit ctrlSender = (NumericEdit)sender;
			string[] arrSplit = ctrlSender.Tag.ToString().Split(',');
			int tbl = Convert.ToInt16(arrSplit[1]);
			string col = arrSplit[2];

			if ((tbl >= 0) && (col.Length > 0))
			{
				// OwnInputEnable is 0 only for source 0, and the same rule is applied again
				// further down.
				mytools.OwnInputEnable = ((int)ctrlSender.Value == 0 ? (short)0 : (short)1);

				if (ctrlSender.DataBindings["Value"].IsBinding == true)
				{
					// The dataset cell is unboxed directly, so it must hold a double. An equal
					// value skips the write-back.
					if ((double)currentDataSet.Tables[tbl].Rows[0][col] != ctrlSender.Value)
					{
						ctrlSender.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
					}

					FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftSource((byte)tcasRTCAMode.numOwnSource.Value);

					// For every source except 4, the kernel gets the fixed own ID below and the
					// grid row shows "OWN".
					if (ctrlSender.Value != 4)
					{
						FromUIToKernel.OwnAircraft_OwnID("16777215");
						RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.ID, "OWN");

						// Source 0 also sends the own row's latitude, longitude, altitude and
						// heading, parsed back from the grid text, as the own report.
						if (ctrlSender.Value == 0)
						{
							FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Latitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 
															  Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Longitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 
															  Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Altitude, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture), 
															  Convert.ToDouble(tcasRTCAMode.dgdIntruders[(int)eTPGERTCAModeIntruderGrid.Heading, ownRowNumber].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture));
						}
					}
					else
					{
						// Source 4 takes the ID from cboOwnID. With nothing selected, the first
						// item is selected instead of updating the row here; setting SelectedIndex
						// raises the combo's SelectedIndexChanged event, and an empty combo makes
						// index 0 throw.
						if (tcasRTCAMode.cboOwnID.SelectedItem == null)
						{
							tcasRTCAMode.cboOwnID.SelectedIndex = 0;
						}
						else
						{
							RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.ID, tcasRTCAMode.cboOwnID.SelectedItem.ToString());
						}
					}

					mytools.OwnInputEnable = (ctrlSender.Value != 0 ? (short)1 : (short)0);
					
					SetOwnAircraftSource((byte)ctrlSender.Value);
					
					// With input enabled (any source but 0), 429 input starts for that source;
					// source 0 stops own-position input.
					if (mytools.OwnInputEnable == 1)
					{
						BeginEnable429Input((byte)ctrlSender.Value);
					}
					else
					{
						Stop429OwnPosition();
					}
				}
			}
		}

		/// <summary>
		/// Uses the same Tag rule. A bound control is always written back, with no compare, and its
		/// value is sent to the kernel cast to a byte.
		/// </summary>
		void HandleEventRTCALongTimeNoSeeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit ctrlSender = (NumericEdit)sender;
			string[] arrSplit = ctrlSender.Tag.ToString().Split(',');
			int tbl = Convert.ToInt16(arrSplit[1]);
			string col = arrSplit[2];

			if ((tbl >= 0) && (col.Length > 0))
			{
				if (ctrlSender.DataBindings["Value"].IsBinding == true)
				{
					ctrlSender.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();

					FromUIToKernel.MelriTixTrafficGenerator_LongTimeNoSee((byte)ctrlSender.Value);
				}
			}
		}

		/// <summary>
		/// Writes the selection back only when bound, but always sends the ID to the kernel and
		/// renames the own row. SelectedItem must not be null here.
		/// </summary>
		void HandleEventRTCAOwnIDOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox ctrlSender = (ComboBox)sender;
			string[] arrSplit = ctrlSender.Tag.ToString().Split(',');
			int tbl = Convert.ToInt16(arrSplit[1]);
			string col = arrSplit[2];

			if ((tbl >= 0) && (col.Length > 0))
			{
				if (ctrlSender.DataBindings["SelectedItem"].IsBinding == true)
				{
					ctrlSender.DataBindings["SelectedItem"].WriteValue();
					currentDataSet.AcceptChanges();
				}

				FromUIToKernel.OwnAircraft_OwnID(ctrlSender.SelectedItem.ToString());

				RTCA_UpdateOwnRow(eTPGERTCAModeIntruderGrid.ID, ctrlSender.SelectedItem.ToString());
			}
		}
		
		void HandleEventRTCAStartStopOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox ctrlSender = (CheckBox)sender;
			string[] arrSplit = ctrlSender.Tag.ToString().Split(',');
			int tbl = Convert.ToInt16(arrSplit[1]);
			string col = arrSplit[2];

			if ((tbl >= 0) && (col.Length > 0))
			{
				if (ctrlSender.DataBindings["Checked"].IsBinding == true)
				{
					ctrlSender.DataBindings["Checked"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}

			// The running flags and the power-path call follow the box state before the scenario
			// starts or stops.
			IsScenarioRunning = ctrlSender.Checked;
			scenarioRunning = (IsScenarioRunning ? eScenarioType.RTCA317 : eScenarioType.NoRunning);

			DoMakePowerPathEffect(Convert.ToByte(ctrlSender.Checked));

			if (ctrlSender.Checked)
			{
				// Generators are reset before the scenario starts, so it begins from a clean
				// generator state.
				TCAS_ResetGenerators();

				RTCA_StartScenario();
			}
			else
			{
				RTCA_StopScenario();

				// The traffic display may not be open; when it is, both of its intruder lists are
				// emptied and its timer stopped so no stale traffic stays drawn.
				if (frmTMain.tcasdisplayScreen != null)
				{
					frmTMain.tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
					frmTMain.tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();

					frmTMain.tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = false;
				}

				ScenarioMode = eTTGScenarioMode.Replay;

				// After the mode returns to Replay, Set is called on doBackProcess, but only when
				// doBackProcessWaitOne is true.
				if (doBackProcessWaitOne)
				{
					this.doBackProcess.Set();
				}
			}
		}

		void HandleEventRTCACaptureOnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox ctrlSender = (CheckBox)sender;
			string[] arrSplit = ctrlSender.Tag.ToString().Split(',');
			int tbl = Convert.ToInt16(arrSplit[1]);
			string col = arrSplit[2];

			if ((tbl >= 0) && (col.Length > 0))
			{
				// The logging flag and the receiver on/off call follow the box at once, before the
				// optional write-back.
				IsDataLogging = ctrlSender.Checked;

				FromUIToKernel.ReceiverSettings_RcvdOnOff(Convert.ToByte(ctrlSender.Checked));

				if (ctrlSender.DataBindings["Checked"].IsBinding == true)
				{
					ctrlSender.DataBindings["Checked"].WriteValue();
					currentDataSet.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// The button text is the state. Text containing "Recording" turns kernel recording on, and
		/// "Paused" turns it off; each stores its word in currentDataSet table 0, row 0, column 4.
		/// Any other text does nothing, and exceptions are dropped.
		/// </summary>
		void HandleEventRTCARecordingOnTextChanged(object sender, EventArgs e)
		{
			Button ctrlSender = (Button)sender;

			try
			{

				if (ctrlSender.Text.ToString().Contains("Recording"))
				{
					FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(1);

					currentDataSet.Tables[0].Rows[0][4] = "Recording";
				}

				if (ctrlSender.Text.ToString().Contains("Paused"))
				{
					FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(0);
					
					currentDataSet.Tables[0].Rows[0][4] = "Paused";
				}
			}
			catch (Exception err)
			{
				string sErrMsg = err.Message;
			}
		}

		void HandleEventRTCARecordingToOnTextChanged(object sender, EventArgs e)
		{
			TextBox ctrlSender = (TextBox)sender;

			try
			{
				// A text with "Local:RTCA 317 Files" keeps only the part after its last backslash
				// and is placed under Scripts\RTCA 317 Files in the startup path. For example,
				// "Local:RTCA 317 Files\run1" becomes StartupPath + "\Scripts\RTCA 317
				// Files\run1". With no backslash, LastIndexOf gives -1 and the whole text is kept.
				if (ctrlSender.Text.Contains("Local:RTCA 317 Files"))
				{
					FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(System.Windows.Forms.Application.StartupPath + @"\Scripts\RTCA 317 Files\" + ctrlSender.Text.Substring(ctrlSender.Text.LastIndexOf('\\') + 1));
				}
				else
				{
					FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(ctrlSender.Text);
				}

				ThruCollectionForEnablingSoftKeys();
			}
			catch (Exception err)
			{
				string sErrMsg = err.Message;
			}
		}

		void HandleEventRTCARePlayFromOnTextChanged(object sender, EventArgs e)
		{
			TextBox ctrlSender = (TextBox)sender;
		}

		/// <summary>
		/// Acts only when the text contains "Replaying". It resolves txtFileName the same way as
		/// the recording path, opens the file and starts the replay. A failure puts "Replay" back
		/// into the button and column 8. Setting Text raises TextChanged again, and that call finds
		/// no "Replaying" and only refreshes the soft keys.
		/// </summary>
		void HandleEventRTCAPlayOnTextChanged(object sender, EventArgs e)
		{
			Button ctrlSender = (Button)sender;
			string sFileName = "";

			try
			{
				if (ctrlSender.Text.ToString().Contains("Replaying"))
				{
					if (tcasRTCAMode.txtFileName.Text.Contains("Local:RTCA 317 Files"))
					{
						sFileName = System.Windows.Forms.Application.StartupPath + @"\Scripts\RTCA 317 Files\" + tcasRTCAMode.txtFileName.Text.Substring(tcasRTCAMode.txtFileName.Text.LastIndexOf('\\') + 1);
					}
					else
					{
						sFileName = tcasRTCAMode.txtFileName.Text;
					}

					// The existence check is repeated inside RTCA_OpenStreamReader. That method
					// reports its own failures and returns false, in which case no replay is
					// started.
					if (System.IO.File.Exists(sFileName))
					{
						if (RTCA_OpenStreamReader(sFileName))
						{
							BeginRTCARePlaying();
						}
					}
					else
					{
						MessageBox.Show("The file does not exist.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						ctrlSender.Text = "Replay";
						tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][8] = "Replay";
					}
				}

				ThruCollectionForEnablingSoftKeys();
				return;
			}
			catch(Exception err)
			{
				string sErrMsg = err.Message;
				
				ctrlSender.Text = "Replay";
				tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][8] = "Replay";
			}
		}

		/// <summary>
		/// Acts only on "Recording". An existing file is overwritten only after a Yes: the LED goes
		/// on, the kernel gets the path, and recording starts. A No, like any exception, puts
		/// "Record" back into the button and column 7. A new file records without asking.
		/// </summary>
		void HandleEventRTCARecordOnTextChanged(object sender, EventArgs e)
		{
			Button ctrlSender = (Button)sender;
			string sFileName = "";

			try
			{
				if (ctrlSender.Text.ToString().Contains("Recording"))
				{
					if (tcasRTCAMode.txtFileName.Text.Contains("Local:RTCA 317 Files"))
					{
						sFileName = System.Windows.Forms.Application.StartupPath + @"\Scripts\RTCA 317 Files\" + tcasRTCAMode.txtFileName.Text.Substring(tcasRTCAMode.txtFileName.Text.LastIndexOf('\\') + 1);
					}
					else
					{
						sFileName = tcasRTCAMode.txtFileName.Text;
					}
					
					if (System.IO.File.Exists(sFileName))
					{
						string sMsg = "The file " + sFileName + " already exists.\nDo you want to replace the existing file?";
						DialogResult dr = System.Windows.Forms.MessageBox.Show(sMsg, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
						
						if (dr == DialogResult.Yes)
						{
							tcasRTCAMode.ledRecording.Value = true;

							FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(sFileName);

							FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(1);
							
						}
						else
						{
							ctrlSender.Text = "Record";
							tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][7] = "Record";
						}	
					}
					else
					{
						tcasRTCAMode.ledRecording.Value = true;

						FromUIToKernel.MelriTixTrafficGenerator_RecordingToPathName(sFileName);
						
						FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(1);
					}

				}

				ThruCollectionForEnablingSoftKeys();
			}
			catch (Exception err)
			{
				string sErrMsg = err.Message;
				
				ctrlSender.Text = "Record";
				tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][7] = "Record";
			}
		}

		/// <summary>
		/// On "Stopping", ends whatever columns 7 and 8 show as active. Recording is turned off and
		/// the Record button reset. The replay worker is asked to cancel only when it is busy and
		/// the replay LED is on, but the Play button is reset either way.
		/// </summary>
		void HandleEventRTCAStopOnTextChanged(object sender, EventArgs e)
		{
			Button ctrlSender = (Button)sender;
			
			try
			{
				if (ctrlSender.Text.ToString().Contains("Stopping"))
				{
					if (tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][7].ToString().Contains("Recording"))
					{
						tcasRTCAMode.ledRecording.Value = false;

						FromUIToKernel.MelriTixTrafficGenerator_TurnOnOffRecordingTo(0);
						
						tcasRTCAMode.cmdRecord.Text = "Record";
						tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][7] = "Record";
					}

					if (tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][8].ToString().Contains("Replaying"))
					{
						if (this.backRTCARePlay != null && this.backRTCARePlay.IsBusy == true && tcasRTCAMode.ledRePlaying.Value == true)
						{
							this.backRTCARePlay.CancelAsync();
						}

						tcasRTCAMode.cmdPlay.Text = "Replay";
						tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][8] = "Replay";

					}

					// The re-raised TextChanged events find no "Stopping", "Recording" or
					// "Replaying" and only refresh the soft keys. Columns 7, 8, 9 and 12 of
					// dataSetRTCAMode hold the record, replay, stop and clear button texts.
					ctrlSender.Text = "Stop";
					tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][9] = "Stop";
				}

				ThruCollectionForEnablingSoftKeys();
				return;
			}
			catch (Exception err)
			{
				string sErrMsg = err.Message;
				
				ctrlSender.Text = "Stop";
				tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][9] = "Stop";
			}
		}

		/// <summary>
		/// File name edits only refresh the soft keys, and any exception there is dropped.
		/// </summary>
		void HandleEventRTCAFileNameOnTextChanged(object sender, EventArgs e)
		{
			TextBox ctrlSender = (TextBox)sender;

			try
			{
				ThruCollectionForEnablingSoftKeys();
			}
			catch (Exception err)
			{
				string sErrMsg = err.Message;
			}
		}

		/// <summary>
		/// The soft keys depend on the replay LED, so they are recomputed whenever its state
		/// changes.
		/// </summary>
		void HandleEventRTCARePlayingOnStateChanged(object sender, ActionEventArgs e)
		{
			ThruCollectionForEnablingSoftKeys();
		}

		/// <summary>
		/// "Clearing" empties the intruder grid, then restores the button text and column 12; an
		/// exception restores them too.
		/// </summary>
		void HandleEventRTCAClearTableOnTextChanged(object sender, EventArgs e)
		{
			Button ctrlSender = (Button)sender;

			try
			{
				if (ctrlSender.Text.ToString().Contains("Clearing"))
				{
					RTCA_ClearIntruderGrid();
					
					ctrlSender.Text = "Clear Intruders Table";
					tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][12] = "Clear Intruders Table";
				}

				return;
			}
			catch(Exception err)
			{
				string sErrMsg = err.Message;
				

				ctrlSender.Text = "Clear Intruders Table";
				tcasRTCAMode.dataSetRTCAMode.Tables[0].Rows[0][12] = "Clear Intruders Table";
			}
		}
		#endregion

	#endregion

		#region All Simulation functions

		/// <summary>
		/// Copies SIM table 0, row 0, column 0 into TCAS main table 3, row 0, column 9 as an Int16
		/// parsed from its text. Shows a wait cursor during the edit, then the Hand cursor if touch
		/// controls are active, else Default.
		/// </summary>
		void UpdateMainScreenFromSimula()
		{
			this.Cursor = Cursors.WaitCursor;

			DataRow dr;
			dr = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0];

			dr.BeginEdit();
			dr[9] = Convert.ToInt16(tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][0].ToString());
			dr.EndEdit();

			this.Cursor = (this.ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
		}

		/// <summary>
		/// The reverse copy, assigning the raw cell object with no conversion.
		/// </summary>
		void UpdateSimulaFromMainScreen()
		{
			this.Cursor = Cursors.WaitCursor;
			
			DataRow dr;
			dr = tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0];

			dr.BeginEdit();
			dr[0] = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0][9];
			dr.EndEdit();

			this.Cursor = (this.ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default);
		}
		
		/// <summary>
		/// Adds the own aircraft as a new simulation grid row and makes it the own row. The grid
		/// needs at least 18 columns; unset entries stay null and show empty. With source 4,
		/// cboOwnID must have a selection.
		/// </summary>
		void Simula_AddOwnRow()
		{
			string[] row = new string[tpgeSimMode.dgdIntruders.Columns.Count];
			
			if (tpgeSimMode.numOwnSource.Value != 4)
			{
				row[0] = "OWN";
			}
			else
			{
				row[0] = tpgeSimMode.cboOwnID.SelectedItem.ToString();
			}

			row[3] = (MSAddressHexFormat ? mytools.OwnModeSAA.ToString("X").PadLeft(6, '0') : Convert.ToString(mytools.OwnModeSAA, 8).PadLeft(8, '0'));

			row[1] = "TCAS Only";
			row[2] = "Active";
			row[4] = "N/A";
			row[6] = "Airborne";

			row[8] = mytools.OwnLatitude.ToString(	"F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
			row[9] = mytools.OwnLongitude.ToString( "F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
			row[7] = mytools.OwnAltitude.ToString(	"F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);

			row[10] = mytools.OwnHeading.ToString(	"F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
			row[11] = mytools.OwnEWVelocity.ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
			row[12] = mytools.OwnNSVelocity.ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
			row[13] = mytools.OwnVerticalRate.ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
			
			row[5] = "N/A";
			row[17]= "N/A";
			
			// Rows.Add returns the new row index. It is stored in ownRowNumber, which the RTCA
			// functions above also use as the own row index.
			ownRowNumber = tpgeSimMode.dgdIntruders.Rows.Add(row);
			
			tpgeSimMode.dgdIntruders.Rows[ownRowNumber].DefaultCellStyle.ForeColor = Color.Red;
			tpgeSimMode.dgdIntruders.Rows[ownRowNumber].DefaultCellStyle.BackColor = Color.White;
			// The ID is appended in the same order as the grid row, so list and grid indices
			// match.
			myIntruderSIMIDList.Add(row[0]);
			
			Simula_UpdateTypeSummary(row[1], 1);
			
			// The simulation summary keeps its count in cell [1, 5], where the RTCA summary uses
			// [1, 6].
			tpgeSimMode.dgdISummary[1, 5].Value = myIntruderSIMIDList.Count.ToString();
		}

		#endregion

        
	}
}
