/*
 * Runs the simulation screen. It keeps the intruder grid, whose row at ownRowNumber holds the own
 * aircraft, and a per-type count grid in step with it. It sends the own source, ID, position and
 * scenario start/stop to the kernel through FromUIToKernel, and opens and closes the binary reader
 * used for replay. myIntruderSIMIDList is used index for index with the grid rows, so both must be
 * changed together. The control handlers first write a bound value back to currentDataSet, then
 * act on the kernel and the grid. The own row must exist before any Scenario_OwnReport call,
 * because that call parses its cells.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Globalization;
using System.Xml.Linq;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

using GarneVik;
using DorbeVan;
using AlvaLor;
using SoltaVel;
using TPGEMessage;
using SYTATIX;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Sends the own source and the long-time-no-see value to the kernel, sets the own ID,
        /// makes sure an own row exists, and then reports the own row's latitude, longitude,
        /// altitude and heading.
        /// </summary>
        private void Simula_SetOwnAircraft()
        {
            FromUIToKernel.Simula_OwnAircraftSource((byte)tpgeSimMode.numOwnSource.Value);
            FromUIToKernel.Simula_LongTimeNoSee((byte)tpgeSimMode.numLongTimeNoSee.Value);
            SetOwnAircraftSource((byte)tpgeSimMode.numOwnSource.Value);

	// Any source other than AIRSPEED sends the fixed ID 16777215. AIRSPEED takes the ID from
	// cboOwnID, which must then have a selection.
	if (tpgeSimMode.numOwnSource.Value != (byte)eOwnAircraftPositionSource.AIRSPEED)
		FromUIToKernel.Simula_OwnID(16777215.ToString());
	else
                FromUIToKernel.Simula_OwnID(tpgeSimMode.cboOwnID.SelectedItem.ToString());

            // Existing cells are refreshed from mytools only for the INTERNAL source. Other
            // sources keep whatever the own row already holds. An empty grid gets a fresh own row
            // instead.
            if (tpgeSimMode.dgdIntruders.Rows.Count > 0)
            {
                if (tpgeSimMode.numOwnSource.Value == (byte)eOwnAircraftPositionSource.INTERNAL)
                {
                    // The Mode S value is cast to UInt32 because the ModeS case in
                    // Simula_UpdateOwnRow unboxes exactly that type.
                    Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESimModeModeS, (UInt32)mytools.OwnModeSAA);
                    Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESimModeLat, mytools.OwnLatitude);
                    Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESimModeLon, mytools.OwnLongitude);
                    Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESimModeAlt, mytools.OwnAltitude);
                    // The heading passes through mytools.AdjustTrackTo180Interval before it is
                    // stored. The other values are stored as given.
                    Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESimModeHdg, mytools.AdjustTrackTo180Interval(mytools.OwnHeading));
                }
            }
            else
            {
                Simula_AddOwnRow();
            }

            FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));

        }

        /// <summary>
        /// Adds sign to the Count cell of every summary row among 0 to 4 whose TCAS-column text
        /// equals name. If no row matches, nothing changes. For example, a matching row with count
        /// "3" and sign -1 becomes 2. Each Count cell must parse as an Int32.
        /// </summary>
        private void Simula_UpdateTypeSummary(string name, Int16 sign)
        {
            if(tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeTCAS,2].Value.ToString().CompareTo(name) == 0)
               tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 2].Value = Convert.ToInt32(tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 2].Value.ToString()) + sign;

            if (tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeTCAS, 0].Value.ToString().CompareTo(name) == 0)
               tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 0].Value = Convert.ToInt32(tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 0].Value.ToString()) + sign;

            if (tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeTCAS, 3].Value.ToString().CompareTo(name) == 0)
               tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 3].Value = Convert.ToInt32(tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 3].Value.ToString()) + sign;

            if (tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeTCAS, 1].Value.ToString().CompareTo(name) == 0)
               tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 1].Value = Convert.ToInt32(tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 1].Value.ToString()) + sign;

            if (tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeTCAS, 4].Value.ToString().CompareTo(name) == 0)
               tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 4].Value = Convert.ToInt32(tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 4].Value.ToString()) + sign;

        }

        /// <summary>
        /// Resets the Count cells of summary rows 0 to 4 to zero. These are the same five rows that
        /// Simula_UpdateTypeSummary adjusts.
        /// </summary>
        private void Simula_ClearTypeSummary()
        {
            tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 2].Value = 0;
            tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 0].Value = 0;
            tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 3].Value = 0;
            tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 1].Value = 0;
            tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, 4].Value = 0;
        }

        /// <summary>
        /// Clears the grid and the SimID list together so their indexes stay aligned. It then
        /// zeroes the type counts and adds the own row back if no rows are left.
        /// </summary>
        private void Simula_ClearIntruderGrid()
        {
            tpgeSimMode.dgdIntruders.Rows.Clear();
            myIntruderSIMIDList.Clear();

            Simula_ClearTypeSummary();

            if (tpgeSimMode.dgdIntruders.Rows.Count <= 0)
            {
                Simula_AddOwnRow();
            }
        }

        /// <summary>
        /// Writes one column of the own row; value must box the type each case casts to (double,
        /// UInt32 or a string-convertible ID). After any column change, when no scenario is running
        /// and the source is INTERNAL, the own row is reported to the kernel again.
        /// </summary>
        private void Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid col, object value)
        {
            int found = 0;

            switch (col)
            {
                // The SimID case has three outcomes. An ID found at a list index above 0 moves
                // that row into the own row. The text "OWN" with no match rebuilds the own row
                // from mytools. Anything else changes only the ID and Sel cells.
                case eTPGESIMModeIntruderGrid.eTPGESIMModeSimID:
                    found = myIntruderSIMIDList.IndexOf(value.ToString());
                    // found > 0 excludes both a miss (-1) and index 0. The old type count is
                    // decremented first because the own row's type is about to be overwritten.
                    if (found > 0)
                    {
                        Simula_UpdateTypeSummary(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeType, ownRowNumber].Value.ToString(), -1);

				// The copied type is not counted up here. This branch adjusts the summary only by
				// the decrement above.
				tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeSimID, ownRowNumber].Value = value.ToString();

				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeType, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeType, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeStatus, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeStatus, found].Value;
			        	tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeModeS, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeModeS, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeICAO24, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeICAO24, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModePath, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModePath, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAir, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAir, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelEW, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelEW, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelNS, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelNS, found].Value;
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelVert, ownRowNumber].Value = tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelVert, found].Value;
				        // Columns 15 and 16 are copied by number and have no enum name.
				        tpgeSimMode.dgdIntruders[15, ownRowNumber].Value = tpgeSimMode.dgdIntruders[15, found].Value;
				        tpgeSimMode.dgdIntruders[16, ownRowNumber].Value = tpgeSimMode.dgdIntruders[16, found].Value;

				        // Sel keeps the source row's value only for AIRSPEED. Every other source
				        // shows "N/A".
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeSel, ownRowNumber].Value = (tpgeSimMode.numOwnSource.Value != (byte)eOwnAircraftPositionSource.AIRSPEED) ? "N/A" : tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeSel, found].Value;


				        // The own list slot takes the new ID first. Then the source entry and its
				        // grid row are removed at the same index, so the list and the grid shift
				        // together.
				        myIntruderSIMIDList[ownRowNumber] = value.ToString();
				        myIntruderSIMIDList.RemoveAt(found);
				        tpgeSimMode.dgdIntruders.Rows.RemoveAt(found);

                                        // The intruder total is the list length, which includes
                                        // the own row's entry.
                                        tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, (byte)eTPGESIMModeISummaryRow.eTPGESimModeNumberOfIntruders].Value = myIntruderSIMIDList.Count.ToString();
                        }
                        else if (found < 0 && (value.ToString().CompareTo("OWN") == 0))
                        {
                            // Builds the own row from mytools. The old type is counted down here
                            // and "TCAS Only" is counted up further below, so the summary stays
                            // balanced.
                            Simula_UpdateTypeSummary(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeType, ownRowNumber].Value.ToString(), -1);

                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeSimID, ownRowNumber].Value = value.ToString();

                            // Mode S is shown as 6 hex digits or 8 octal digits. For example, 4096
                            // gives "001000" in hex and "00010000" in octal.
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeModeS, ownRowNumber].Value = MSAddressHexFormat ? mytools.OwnModeSAA.ToString("X").PadLeft(6, '0') : Convert.ToString(mytools.OwnModeSAA, 8).PadLeft(8, '0');
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeType, ownRowNumber].Value = "TCAS Only";
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeStatus, ownRowNumber].Value = "Active";
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeICAO24, ownRowNumber].Value = "N/A";
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAir, ownRowNumber].Value = "Airborne";

                            // Latitude and longitude use 6 decimals padded to width 11. For
                            // example, -122.5 becomes "-122.500000", which already fills 11
                            // characters.
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value = mytools.OwnLatitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value = mytools.OwnLongitude.ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, ownRowNumber].Value = mytools.OwnHeading.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, ownRowNumber].Value = mytools.OwnAltitude.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelEW, ownRowNumber].Value = mytools.OwnEWVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelNS, ownRowNumber].Value = mytools.OwnNSVelocity.ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelVert, ownRowNumber].Value = mytools.OwnVerticalRate.ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);

                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModePath, ownRowNumber].Value = "N/A";
                            tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeSel, ownRowNumber].Value = "N/A";

                            myIntruderSIMIDList[ownRowNumber] = value.ToString();

                            Simula_UpdateTypeSummary(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeType, ownRowNumber].Value.ToString(), +1);

                            tpgeSimMode.dgdISummary[(byte)eTPGESIMModeISummaryGrid.eTPGESimModeCount, (byte)eTPGESIMModeISummaryRow.eTPGESimModeNumberOfIntruders].Value = myIntruderSIMIDList.Count.ToString();
                        }
				        else
				        {
					        // This covers found == 0, or an ID that is not found and is not "OWN".
					        // Only the ID and Sel cells change; the other cells and the type
					        // counts stay as they were.
					        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeSimID, ownRowNumber].Value = value.ToString();
					        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeSel, ownRowNumber].Value = (tpgeSimMode.numOwnSource.Value != (byte)eOwnAircraftPositionSource.AIRSPEED) ? "N/A" : "0".PadLeft(8);
					        myIntruderSIMIDList[ownRowNumber] = value.ToString();
				        }
				        break;

			        // The kernel gets a full position only when the source is not AIRSPEED. The
			        // new latitude is paired with the longitude parsed from its cell, so that cell
			        // must already hold a number.
			        case eTPGESIMModeIntruderGrid.eTPGESimModeLat:
				        if (tpgeSimMode.numOwnSource.Value != (byte)eOwnAircraftPositionSource.AIRSPEED)
					        FromUIToKernel.Simula_OwnAircraftPosition((double)value, Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));

				        // The cell is written after the kernel call. The Lon case mirrors this
				        // order by reading the latitude cell as it stands.
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value = ((double)value).ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
				        break;

			        case eTPGESIMModeIntruderGrid.eTPGESimModeLon:
				        if (tpgeSimMode.numOwnSource.Value != (byte)eOwnAircraftPositionSource.AIRSPEED)
					        FromUIToKernel.Simula_OwnAircraftPosition(Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture), (double)value);

				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value = ((double)value).ToString("F6", CultureInfo.InvariantCulture).PadLeft(11);
				        break;

			        // value must be a boxed UInt32. Unboxing an int or a long here throws
			        // InvalidCastException.
			        case eTPGESIMModeIntruderGrid.eTPGESimModeModeS:
				        //convert to MS address
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeModeS, ownRowNumber].Value = MSAddressHexFormat ? ((UInt32)value).ToString("X").PadLeft(6, '0') : Convert.ToString((UInt32)value, 8).PadLeft(8, '0');
				        break;

			        case eTPGESIMModeIntruderGrid.eTPGESimModeAlt:
				        // F0 rounds to a whole number. For example, 35000.6 becomes "   35001"
				        // after padding to width 8.
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, ownRowNumber].Value = ((double)value).ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
				        break;

			        case eTPGESIMModeIntruderGrid.eTPGESimModeHdg:
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, ownRowNumber].Value = ((double)value).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
				        break;

			        case eTPGESIMModeIntruderGrid.eTPGESimModeHVelEW:
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelEW, ownRowNumber].Value = ((double)value).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
				        break;

			        case eTPGESIMModeIntruderGrid.eTPGESimModeHVelNS:
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelNS, ownRowNumber].Value = ((double)value).ToString("F3", CultureInfo.InvariantCulture).PadLeft(8);
				        break;

			        case eTPGESIMModeIntruderGrid.eTPGESimModeHVelVert:
				        tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHVelVert, ownRowNumber].Value = ((double)value).ToString("F0", CultureInfo.InvariantCulture).PadLeft(8);
				        break;

			        // Columns not listed here, such as Type or Status, are ignored. For them only
			        // the report below can take effect.
			        default:
				        break;

                }

            // The report is skipped while chkStartStop is checked. Edits made during a running
            // scenario therefore reach the kernel only through other paths.
            if (!tpgeSimMode.chkStartStop.Checked && (tpgeSimMode.numOwnSource.Value == (byte)eOwnAircraftPositionSource.INTERNAL))
            {
                FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Opens the replay file read-only into fs_abtgreplay and br_abtgreader and tells the
        /// kernel to turn on with 0x01. It returns true only on that path. A missing file or any
        /// exception posts a message and returns false.
        /// </summary>
        private bool Simula_OpenStreamReader(string path)
        {
            bool status = false;

            try
            {
                if (File.Exists(path))
                {
                    // These fields stay open until Simula_CloseStreamReader. The replay started
                    // after a true result reads from br_abtgreader.
                    fs_abtgreplay = new FileStream(path, FileMode.Open,FileAccess.Read);
                    br_abtgreader = new BinaryReader(fs_abtgreplay);
                    status = true;
                    FromUIToKernel.Simula_TurnOnOff(0x01);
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

        /// <summary>
        /// Closes the reader and then its stream, but only when a reader was created. The replay
        /// LED is switched off in every case, even if nothing was opened.
        /// </summary>
        private void Simula_CloseStreamReader()
        {
            if ( br_abtgreader != null)
            {
                br_abtgreader.Close();
                fs_abtgreplay.Close();
            }
            tpgeSimMode.ledRePlaying.Value = false;
        }

        /// <summary>
        /// Starts a kernel scenario and reports the own position from the grid. It returns true
        /// whenever it returns at all, because a parse failure throws instead.
        /// </summary>
        private bool Simula_StartScenario()
        {

            bool status = true;



            // The ARINC 429 own-position input is stopped before the scenario starts.
            // Simula_StopScenario restarts it under the same condition.
            if ((mytools.OwnInputEnable == 1) &&
                (tpgeSimMode.numOwnSource.Value == (byte)eOwnAircraftPositionSource.EXTERNAL429))
            {
                Stop429OwnPosition();
            }
            FromUIToKernel.Scenario_SimulationScenarioStartStop(1);

	        FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture));
	// The pause comes after the start and own report and before the main screen refresh.
	mytools.ElapsedTime(50);


	        RefreshControls(mainScreen, ((short)246).ToString(), GetRcvrMask().ToString(), "", null);

	        return status;

        }

        /// <summary>
        /// Clears both running flags and stops the kernel scenario. It then resumes 429 own input
        /// if own input is enabled and EXTERNAL429 is the source.
        /// </summary>
        private void Simula_StopScenario()
        {
            IsScenarioRunning = false;
            scenarioRunning = eScenarioType.TYPE_NONE;
            FromUIToKernel.Scenario_SimulationScenarioStartStop(0);

            if ((mytools.OwnInputEnable == 1) &&
                (tpgeSimMode.numOwnSource.Value == (byte)eOwnAircraftPositionSource.EXTERNAL429))
            {
                BeginEnable429Input((byte)tpgeSimMode.numOwnSource.Value);
            }
        }

        /// <summary>
        /// Marks intruder rows "Inactive" in the grid and in lISimStatus, and tells the kernel,
        /// when one of three things holds. Either a replay has just finished and nothing is
        /// replaying, or external simulation is inactive, or external simulation is active but
        /// silent longer than numLongTimeNoSee seconds. For example, with a limit of 10, data last
        /// seen 12 s ago triggers it.
        /// </summary>
        private void Simula_AllInactiveIntruders()
        {
            int row = 0;
            int sIDVal = 0;
            bool isReplaying = ((backSimulaRePlay != null) && backSimulaRePlay.IsBusy &&
                    tpgeSimMode.ledRePlaying.Value);

            if (((isReplaying == false) && (ReplayJustCompleted == true)) ||
                    (simStatus == eRealSimStatus.STAT_EXTERNAL_INACTIVE) ||
                    ((simStatus == eRealSimStatus.STAT_EXTERNAL_ACTIVE) && ((DateTime.Now - lastSimData).TotalSeconds > tpgeSimMode.numLongTimeNoSee.Value)))
            {
                    // The flag is cleared so a finished replay causes only one sweep.
                    ReplayJustCompleted = false;
                    // The own row is skipped unless the source is AIRSPEED, where the own row
                    // holds a simulated aircraft. For example, with ownRowNumber 0 and 5 rows,
                    // rows 1 to 4 are swept, or 0 to 4 for AIRSPEED.
                    row = ownRowNumber + 1;
                    if (tpgeSimMode.numOwnSource.Value == (byte)eOwnAircraftPositionSource.AIRSPEED)
                        row = ownRowNumber;

                while (row < tpgeSimMode.dgdIntruders.Rows.Count)
                {
                    tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeStatus, row].Value = "Inactive";
                    // Only numeric SimIDs below lISimStatus.Length touch the status array. Other
                    // IDs change only the grid text.
                    if (int.TryParse(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESIMModeSimID, row].Value.ToString(), out sIDVal))
                    {
                        if (sIDVal < lISimStatus.Length)
                        {
                            lISimStatus[sIDVal].Active = 0;
                        }
                    }
                    row++;
                }
                FromUIToKernel.Simula_AllInactiveIntruders();
                // An inactive external simulation moves to searching after the sweep. An active
                // one keeps its state.
                if (simStatus == eRealSimStatus.STAT_EXTERNAL_INACTIVE)
                {
                    simStatus = eRealSimStatus.STAT_EXTERNAL_SEARCHING;
                }
            }

            // The stopwatch restarts on every call, whether or not a sweep happened.
            watchTGInactive.Reset();
            watchTGInactive.Start();
        }

        /// <summary>
        /// Cell text is parsed in the format not currently selected (octal when hex is selected,
        /// hex otherwise); text that does not parse is left as it is.
        /// </summary>
        private void Simula_AllMSAddressFormattedIntruders()
        {
            int newMSAddress = 0;
            for (int row = 0; row < tpgeSimMode.dgdIntruders.Rows.Count; row++)
            {
                try
                {
                    // The cell is read in the radix of the format just left, so this must run
                    // after MSAddressHexFormat has been switched. For example, with hex now
                    // selected, "00010000" is read as octal 4096 and written as "001000".
                    newMSAddress = Convert.ToInt32(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeModeS, row].Value.ToString(), MSAddressHexFormat ? 8 : 16);
                    tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeModeS, row].Value = MSAddressHexFormat ? newMSAddress.ToString("X").PadLeft(6, '0') : Convert.ToString(newMSAddress, 8).PadLeft(8, '0');
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Tag is split on commas: part 1 is the table index and part 2 the column name, so it
        /// needs at least three parts. A source value of 0 disables own input.
        /// </summary>
        private void HandleEventSimOwnSourceOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numeric = (NumericEdit)sender;

            string[] tempTag = numeric.Tag.ToString().Split(',');
            Int16 tableIndex = Convert.ToInt16(tempTag[1]);
            string columnName = tempTag[2];

            if ((tableIndex >= 0) && (columnName.Length > 0))
            {
                mytools.OwnInputEnable = ((int)numeric.Value == 0) ? (short)0 : (short)1;

                if (numeric.DataBindings["Value"].IsBinding)
                {
                    // The bound column must hold a double. When the value is unchanged, it is not
                    // written back and only AuthorizedRefreshPages is set.
                    if ((double)currentDataSet.Tables[tableIndex].Rows[0][columnName] != numeric.Value)
                    {
                        numeric.DataBindings["Value"].WriteValue();
                        currentDataSet.AcceptChanges();

                        RefreshSplitCollectionButtonOptionsInPages(true);
                    }
                    else
                    {
                        AuthorizedRefreshPages = true;
                    }
 			        //	send to SimTG
			        FromUIToKernel.Simula_OwnAircraftSource((byte)tpgeSimMode.numOwnSource.Value);
			        // Non-AIRSPEED sources get the fixed ID and the "OWN" own row. INTERNAL also
			        // sends its position at once.
			        if (numeric.Value != (byte)eOwnAircraftPositionSource.AIRSPEED)
				    {
					    FromUIToKernel.Simula_OwnID(16777215.ToString());
                        Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESIMModeSimID, "OWN");

                        if (numeric.Value == (byte)eOwnAircraftPositionSource.INTERNAL)
                        {
                            FromUIToKernel.Scenario_OwnReport(Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLat, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeLon, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeAlt, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture),
                                                            Convert.ToDouble(tpgeSimMode.dgdIntruders[(byte)eTPGESIMModeIntruderGrid.eTPGESimModeHdg, ownRowNumber].Value.ToString(), CultureInfo.InvariantCulture)); 
                        }
				    }
				    else
				    {
					    // With no ID selected, only the selection is set to the first item. The
					    // own row is updated directly only when an ID is already selected.
					    if (tpgeSimMode.cboOwnID.SelectedItem == null)
						    tpgeSimMode.cboOwnID.SelectedIndex = 0;
					    else
					        Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESIMModeSimID, tpgeSimMode.cboOwnID.SelectedItem.ToString());
				    }

			        //	enable/disable Own Ship input
			        mytools.OwnInputEnable = (numeric.Value == 0) ? (short)0 : (short)1;
			        // The 429 input starts only when own input is enabled and the source is not
			        // AIRSPEED. Source 0 and AIRSPEED both stop it.
			        SetOwnAircraftSource((byte)numeric.Value);
			        if ((mytools.OwnInputEnable == 1) &&
					    (numeric.Value != (byte)eOwnAircraftPositionSource.AIRSPEED))
				    {
					    BeginEnable429Input((byte)numeric.Value);
				    }
				    else
				    {
					    Stop429OwnPosition();
				    }
			    }
		    }
        }

        /// <summary>
        /// The new value is written to the dataset and sent to the kernel only when the control is
        /// bound. An unbound control changes nothing.
        /// </summary>
        private void HandleEventSimLongTimeNoSeeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit numeric = (NumericEdit)sender;

            string[] tempTag = numeric.Tag.ToString().Split(',');
            Int16 tableIndex = Convert.ToInt16(tempTag[1]);
            string columnName = tempTag[2];

			if ((tableIndex >= 0) && (columnName.Length > 0))
			{
				if (numeric.DataBindings["Value"].IsBinding)
				{
					numeric.DataBindings["Value"].WriteValue();
					currentDataSet.AcceptChanges();
					FromUIToKernel.Simula_LongTimeNoSee((byte)numeric.Value);
            }
			}
        }

	    /// <summary>
	    /// Writes the bound selection back, then sends the ID to the kernel and moves the matching
	    /// intruder into the own row through Simula_UpdateOwnRow. SelectedItem must not be null.
	    /// </summary>
	    private void HandleEventSimOwnIDOnSelectedIndexChanged(object sender, EventArgs e)
	    {
            ComboBox combo = (ComboBox)sender;

            string[] tempTag = combo.Tag.ToString().Split(',');
            Int16 tableIndex = Convert.ToInt16(tempTag[1]);
            string columnName = tempTag[2];

            if ((tableIndex >= 0) && (columnName.Length > 0))
            {
                if (combo.DataBindings["SelectedItem"].IsBinding)
                {
                    combo.DataBindings["SelectedItem"].WriteValue();
		            currentDataSet.AcceptChanges();
                }
			    FromUIToKernel.Simula_OwnID(combo.SelectedItem.ToString());
			    Simula_UpdateOwnRow(eTPGESIMModeIntruderGrid.eTPGESIMModeSimID, combo.SelectedItem.ToString());
            }
	    }

        /// <summary>
        /// Sets the running flags before starting or stopping. Because of this, Simula_UpdateOwnRow
        /// stops re-reporting own edits as soon as the box is checked.
        /// </summary>
        private void HandleEventSimStartStopOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;

            string[] tempTag = checkBox.Tag.ToString().Split(',');
            Int16 tableIndex = Convert.ToInt16(tempTag[1]);
            string columnName = tempTag[2];

            if ((tableIndex >= 0) && 
                (columnName.Length > 0) &&
                checkBox.DataBindings["Checked"].IsBinding)
            {
                    checkBox.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
            }

            IsScenarioRunning = checkBox.Checked;
            scenarioRunning = (IsScenarioRunning == true) ? eScenarioType.SCENARIO : eScenarioType.TYPE_NONE;
            DoMakePowerPathEffect(Convert.ToByte(checkBox.Checked));

            if (checkBox.Checked == true)
            {
                // Generators are reset before the scenario starts. The own report in
                // Simula_StartScenario then goes to a freshly reset kernel state.
                TCAS_ResetGenerators();
                Simula_StartScenario();
            }
            else
            {
                Simula_StopScenario();
                // On stop, the traffic display lists are emptied and its timer disabled, but only
                // if that screen exists.
                if (tcasdisplayScreen != null)
                {
                    tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
                    tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();
                    tcasdisplayScreen.trafficDisplay.DisplayTimer.Enabled = false;
                }
                ScenarioMode = eTTGScenarioMode.REAL_SIMULATION;
                // doBackProcess is signalled only when its flag shows a wait is pending.
                if (doBackProcessWaitOne == true)
                {
                    doBackProcess.Set();
                }
            }
        }

        /// <summary>
        /// Logging and kernel reception follow the box, with 1 for checked and 0 for unchecked.
        /// Both are set before the bound value is written back.
        /// </summary>
        private void HandleEventSimCaptureOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;

            string[] tempTag = checkBox.Tag.ToString().Split(',');
            Int16 tableIndex = Convert.ToInt16(tempTag[1]);
            string columnName = tempTag[2];

            if ((tableIndex >= 0) && 
                (columnName.Length > 0))
            {
                IsDataLogging = checkBox.Checked;
		FromUIToKernel.ReceiverSettings_RcvdOnOff(Convert.ToByte(checkBox.Checked));

                if (checkBox.DataBindings["Checked"].IsBinding)
                {
                    checkBox.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
            }
        }

        private void HandleEventSimModeOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;

            string[] tempTag = checkBox.Tag.ToString().Split(',');
            Int16 tableIndex = Convert.ToInt16(tempTag[1]);
            string columnName = tempTag[2];

            if ((tableIndex >= 0) && 
                (columnName.Length > 0) &&
                checkBox.DataBindings["Checked"].IsBinding)
            {
                    // The handler acts only when the control is bound. Checked means external
                    // active, and unchecked means external inactive.
                    simStatus = (checkBox.Checked == false) ? eRealSimStatus.STAT_EXTERNAL_INACTIVE : eRealSimStatus.STAT_EXTERNAL_ACTIVE;
                    switch(simStatus)
                    {
                        case eRealSimStatus.STAT_EXTERNAL_ACTIVE:
                            // Resetting lastSimData to now makes the silence timeout in
                            // Simula_AllInactiveIntruders count from this moment instead of from
                            // old data.
                            SimReponseCounter = 1;
                            lastSimData = DateTime.Now;
                            FromUIToKernel.Scenario_SimulationModeEnableDisable(1,(byte)eSimulationMode.SIMULATION_MODE_EXTERNAL);
                            break;

                        case eRealSimStatus.STAT_EXTERNAL_INACTIVE:
                            FromUIToKernel.Scenario_SimulationModeEnableDisable(0, (byte)eSimulationMode.SIMULATION_MODE_EXTERNAL);
                            break;

                        default:
                            break;
                    }
                
                // The soft keys are refreshed only inside the bound branch.
                ProceedThruCollectionForEnablingSoftKeys();
            }
        }

        /// <summary>
        /// Reacts to the button text. Text containing "Recording" turns kernel recording on and
        /// "Paused" turns it off, and cell [0][4] records which. The two checks are independent,
        /// and any exception is swallowed.
        /// </summary>
        private void HandleEventSimRecordingOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            try
            {
                if (button.Text.ToString().Contains("Recording"))
                {
                    FromUIToKernel.Simula_TurnOnOffRecordingTo(1);
                    currentDataSet.Tables[0].Rows[0][4] = "Recording";
                }
                if (button.Text.ToString().Contains("Paused"))
                {
                    FromUIToKernel.Simula_TurnOnOffRecordingTo(0);
                    currentDataSet.Tables[0].Rows[0][4] = "Paused";
                }
            }
            catch(Exception x)
            {	String ignored = x.Message;
            }
        }

        private void HandleEventSimRecordingToOnTextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;

            try
            {
                if (textBox.Text.Contains("Local:Simulation Files"))
                {
                    // "Local:Simulation Files" text maps to StartupPath\Scripts\Simulation Files\
                    // plus the part after the last backslash. For example, "Local:Simulation
                    // Files\run1.bin" ends in "\run1.bin". Text with no backslash has LastIndexOf
                    // return -1, so the whole text is appended.
                    FromUIToKernel.Simula_RecordingToPathName(Application.StartupPath + @"\Scripts\Simulation Files\" + textBox.Text.Substring(textBox.Text.LastIndexOf(@"\") + 1));
                }
                else
                {
                    FromUIToKernel.Simula_RecordingToPathName(textBox.Text);
                }
                ThruCollectionForEnablingSoftKeys();
            }
            catch (Exception x)
            {	String ignored = x.Message;
            }
        }

        private void HandleEventSimRePlayFromOnTextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
        }

        /// <summary>
        /// Acts only on text containing "Replaying". It resolves the path as the recording handler
        /// does, opens the reader and then begins replay. A missing file or an exception puts the
        /// button and dataset column 8 back to "Replay".
        /// </summary>
        private void HandleEventSimPlayOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            String absolutePath = "";

            try
            {

                if (button.Text.ToString().Contains("Replaying"))
                {
                    if (tpgeSimMode.txtFileName.Text.Contains("Local:Simulation Files"))
                    {
                        absolutePath = Application.StartupPath + @"\Scripts\Simulation Files\" + tpgeSimMode.txtFileName.Text.Substring(tpgeSimMode.txtFileName.Text.LastIndexOf(@"\") + 1);
                    }
                    else
                    {
                        absolutePath = tpgeSimMode.txtFileName.Text;
                    }

                     if (File.Exists(absolutePath))
                     {
                        if (Simula_OpenStreamReader(absolutePath))
                        {
                            BeginSimulaRePlaying();
                        }
                     }
                     else
                     {
                        MessageBox.Show("The file does not exist.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Setting the text raises TextChanged again. "Replay" does not contain
                        // "Replaying", so that second call only refreshes the soft keys.
                        button.Text = "Replay";
                        tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][8] = "Replay";
                     }
                }
                ThruCollectionForEnablingSoftKeys();
            }
            catch (Exception x)
            {	String ignored = x.Message;
                button.Text = "Replay";
                tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][8] = "Replay";
            }
        }

        /// <summary>
        /// Acts only on text containing "Recording". An existing file needs a Yes before it is
        /// replaced, and the path is sent before recording is switched on. A No or an exception
        /// puts the button and dataset column 7 back to "Record".
        /// </summary>
        private void HandleEventSimRecordOnTextChanged(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            String absolutePath = "";

            try
            {

                if (button.Text.ToString().Contains("Recording"))
                {
                    if (tpgeSimMode.txtFileName.Text.Contains("Local:Simulation Files"))
                    {
                        absolutePath = Application.StartupPath + @"\Scripts\Simulation Files\" + tpgeSimMode.txtFileName.Text.Substring(tpgeSimMode.txtFileName.Text.LastIndexOf(@"\") + 1);
                    }
                    else
                    {
                        absolutePath = tpgeSimMode.txtFileName.Text;
                    }

                    if (File.Exists(absolutePath))
                    {
                        String message = "The file " + absolutePath + " already exists.\nDo you want to replace the existing file?" ;
                        DialogResult dr = MessageBox.Show(message, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                        if (dr == DialogResult.Yes)
                        {
                            tpgeSimMode.ledRecording.Value = true;
                            
                            FromUIToKernel.Simula_RecordingToPathName(absolutePath);
                            FromUIToKernel.Simula_TurnOnOffRecordingTo(1);
                        }
                        else
                        {
                            // "Record" does not contain "Recording", so the TextChanged raised by
                            // this assignment does not start recording.
                            button.Text = "Record";
                            tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][7] = "Record";
                        }    
                    }
                    else
                    {
                        tpgeSimMode.ledRecording.Value = true;
                            
                        FromUIToKernel.Simula_RecordingToPathName(absolutePath);
                        FromUIToKernel.Simula_TurnOnOffRecordingTo(1);
                     }
                }
                ThruCollectionForEnablingSoftKeys();
            }
            catch (Exception x)
            {	String ignored = x.Message;
                button.Text = "Record";
                tpgeSimMode.dataSetSIMMode.Tables[0].Rows[0][7] = "Record";
            }
        }
    }
}
